/*
 * Wraps a native database dictionary as a non-generic IDictionary with string keys and DBObject
 * values. Reads go through GetAt and writes through SetAt, while enumeration, CopyTo, Keys and
 * Values all walk the DbDictionaryEnumerator made by GetEnumerator. That enumerator gets the
 * wrapper's SkipDeleted flag, which starts true, so erased entries stay hidden. IncludingErased
 * hands back a second, non-owning wrapper over the same native dictionary with the flag cleared.
 * The explicit interface members only cast their arguments and forward to the public or protected
 * members.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
using System;
using System.Collections;
using System.Collections.Specialized;
using EvnoTec.ZaldeLix.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

/// <summary>
/// The wrapper class of AcDbDictionary.
/// </summary>
[WrapperAttribute("AcDbDictionary")]
public partial class DBDictionary : DBObject, IDictionary
{
  #region Constructors and Wrapper Internal operations 

  /// <summary>
  /// If anything before the flag is cleared throws, the finally block disposes the base wrapper so
  /// a half-built object does not keep the native handle.
  /// </summary>
  protected internal DBDictionary(IntPtr obj, bool autoDelete) 
                                                   : base(obj, autoDelete)
  {
    bool bInvalidHandle = true;
    try 
    {
      m_bSkipDeleted = true;
      bInvalidHandle = false;
    }	
    finally 
    {
      if (bInvalidHandle)
        base.Dispose(true);
    }
  }

  #endregion

  #region Methods

  /// <summary>
  /// Entry i is written to arr[index + i], and the walk always runs to the end of the enumerator.
  /// For example, with 3 entries, a 5-slot array and index 2, the entries land in arr[2], arr[3]
  /// and arr[4].
  /// </summary>
  public void CopyTo(DBDictionaryEntry[] arr, int index)
  {
    int index1 = 0;
    DbDictionaryEnumerator enumerator = GetEnumerator();
    if (enumerator.MoveNext())
    {
      do
      {
        if (index1 < arr.Length)
        {
          DBDictionaryEntry entry = enumerator.Entry;
          arr[index1 + index] = entry;
          index1++;
        }
      }
      while (enumerator.MoveNext());
    }
  }

  /// <summary>
  /// Each call asks native code for a fresh iterator and gives the enumerator ownership of it
  /// (true). Passing SkipDeleted decides whether erased entries are returned.
  /// </summary>
  public unsafe DbDictionaryEnumerator GetEnumerator()
  {
    IntPtr enumerator = new IntPtr(NativeRXObjectMethods.DictionaryNewIterator(this.GetUnmanagedObject()));
    return new DbDictionaryEnumerator(enumerator, true, SkipDeleted);
  }

  /// <summary>
  /// The copy wraps the same native pointer with autoDelete false, so it does not own the native
  /// object.
  /// </summary>
  protected virtual unsafe DBDictionary Copy()
	{
		DBDictionary dbDictionary;
		dbDictionary = (DBDictionary)EvnoTec.ZaldeLix.Runtime.RXObject.Create(new IntPtr(GetUnmanagedObject()), false);
		dbDictionary.m_bSkipDeleted = this.m_bSkipDeleted;
		return dbDictionary;
	}

  /// <summary>
  /// Uses Array.SetValue, so any array type that can hold a DBDictionaryEntry is accepted. The
  /// offset works as in the typed CopyTo.
  /// </summary>
  void ICollection.CopyTo(Array array, int size)
  {
    int index = 0;
    DbDictionaryEnumerator enumerator = GetEnumerator();
    if (enumerator.MoveNext())
    {
      do
      {
        if (index < array.Length)
        {
          DBDictionaryEntry entry = enumerator.Entry;
          array.SetValue(entry, index + size);
          index++;
        }
      }
      while (enumerator.MoveNext());
    }
  }

  /// <summary>
  /// Keys that are not strings, or values that are not DBObject, fail at the cast before SetAt
  /// runs.
  /// </summary>
  void IDictionary.Add(object key, object value)
  {
    SetAt((String) key, (DBObject) value);
    return;
  }

  void IDictionary.Clear()
  {
	throw new NotSupportedException();
  }

  bool IDictionary.Contains(object key)
  {
        return Contains((string)(key));
  }

  void IDictionary.Remove(object key)
  {
    Remove((String) key);
    return;
  }

  IDictionaryEnumerator IDictionary.GetEnumerator()
  {
    return GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator()
  {
    return (this as IDictionary).GetEnumerator();
  }

  #endregion
  #region Internal & private methods

  internal unsafe ZcDbDictionary* GetUnmanagedObject()
  {
    return (ZcDbDictionary*) base.GetUnmanagedObject();
  }

  #endregion
 
  #region Property utilities

  /// <summary>
  /// Read straight from the native entry count, without walking the enumerator, so SkipDeleted does
  /// not affect it.
  /// </summary>
  public virtual unsafe int Count
  {
     get
     {
       return (int) NativeRXObjectMethods.DictionaryNumEntries(GetUnmanagedObject());
     }
  }
  
  /// <summary>
  /// Each access makes a new wrapper over the same native dictionary, so enumerating it includes
  /// erased entries. The flag on this instance is left unchanged.
  /// </summary>
  public DBDictionary IncludingErased
  {
    get
    {
      DBDictionary dbDic = Copy();
      dbDic.m_bSkipDeleted = false;
      return dbDic;
    }
  }

  /// <summary>
  /// override base Merge Style
  /// </summary>
  public override DuplicateRecordCloning MergeStyle
  {
    get
    {
      return base.MergeStyle;
    }
  }

  public unsafe bool TreatElementsAsHard
  {
    // The native flag crosses the boundary as a one-byte boolean.
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
		return NativeRXObjectMethods.DictionaryIsTreatElementsAsHard(this.GetUnmanagedObject()) ? true : false;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
		NativeRXObjectMethods.DictionarySetTreatElementsAsHard(this.GetUnmanagedObject(), value);
	}
  }
  
  public object this[String key]
  {
    get
    {
      return GetAt(key);
    }
    set
    {
    // The value must be a DBObject, otherwise the cast throws.
    SetAt(key, (DBObject)value);
    }
  }


  protected internal bool SkipDeleted 
  {
    [return:MarshalAs(UnmanagedType.U1)]
    get
    {
      return m_bSkipDeleted;
    }
  }

  protected virtual bool IsFixedSize
  {
    get
    {
      return false;
    }
  }

  protected virtual bool IsReadOnly
  {
    get
    {
      return false;
    }
  }

  protected virtual bool IsSynchronized
  {
    get
    {
      return false;
    }
  }

  protected virtual object SyncRoot
  {
    get
    {
      return null;
    }
  }

  /// <summary>
  /// Builds a snapshot of the names at call time, so later changes to the dictionary do not show in
  /// it. It follows SkipDeleted like any enumeration.
  /// </summary>
  protected virtual ICollection Keys
  {
    get
    {
      IDictionaryEnumerator enumerator = GetEnumerator();
      StringCollection alNames = new StringCollection();
      if (enumerator.MoveNext())
      {
        do
        {
          alNames.Add((String)enumerator.Key);
        }
        while (enumerator.MoveNext());
      }
      return alNames;
    }
  }

  /// <summary>
  /// Snapshot of the values in enumeration order, matching the order of Keys when no change happens
  /// between the two calls.
  /// </summary>
  protected virtual ICollection Values
  {
    get
    {
      IDictionaryEnumerator enumerator = GetEnumerator();
      ArrayList alValues = new ArrayList();
      if (enumerator.MoveNext())
      {
        do
        {
          alValues.Add(enumerator.Value);
        }
        while (enumerator.MoveNext());
      }
      return alValues;
    }
  }

  bool IDictionary.IsFixedSize
  {
    get
    {
      return IsFixedSize;
    }
  }

  bool IDictionary.IsReadOnly
  {
    get
    {
      return IsReadOnly;
    }
  }

  bool ICollection.IsSynchronized
  {
    get
    {
      return IsSynchronized;
    }
  }

  object ICollection.SyncRoot
  {
    get
    {
      return SyncRoot;
    }
  }

  ICollection IDictionary.Keys
  {
    get
    {
      return Keys;
    }
  }

  ICollection IDictionary.Values
  {
    get
    {
      return Values;
    }
  }

  /// <summary>
  /// Casts the object key to string and forwards to GetAt or SetAt.
  /// </summary>
  object IDictionary.this[object key]
  {
    get
    {
      return GetAt((String) key);
    }
    set
    {
		SetAt((string)key, (DBObject)value);
    }
  }

  #endregion
}
}
