/*
 * Exposes a native runtime dictionary through the non-generic IDictionary interface, with string
 * keys and RXObject values. Lookups go to At and stores go to AtPut. Keys, Values and both CopyTo
 * overloads walk the enumerator taken through the IDictionary interface. Clear is not supported,
 * and the capability properties report a mutable, unsynchronized collection with no SyncRoot.
 */
namespace EvnoTec.ZaldeLix.Runtime
{
using System;
using System.Collections;
using System.Collections.Specialized;
using EvnoTec.ZaldeLix.Geometry;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
/// <summary>
/// A class that wraps the runtime class AcRxDictionary.
/// </summary>
[Wrapper("AcRxDictionary")]
public partial class Dictionary : RXObject, IDictionary 
{
  /// <param name="unmanagedPointer">Internal use only</param>
  /// <param name="autoDelete">Internal use only</param>
  public Dictionary(IntPtr unmanagedPointer, bool autoDelete) : 
          base(unmanagedPointer, autoDelete)
  {
  }

  bool IDictionary.Contains(object key)
  {
    return Contains((String) key);
  }

  /// <summary>
  /// Entry i goes to array[size + i], despite the parameter name. For example, 2 entries copied
  /// with size 1 fill array[1] and array[2]. Array.SetValue lets any compatible array type receive
  /// the DictionaryEntry values.
  /// </summary>
  void ICollection.CopyTo(Array array, int size)
  {
    int index = 0;
    IDictionaryEnumerator enumerator = (this as IDictionary).GetEnumerator();
    if (enumerator.MoveNext())
    {
      do
      {
        if (index < array.Length)
        {
          DictionaryEntry entry = enumerator.Entry;
          array.SetValue(entry, (int) (index + size));
          index++;
        }
      }
      while (enumerator.MoveNext());
    }
  }

  /// <summary>
  /// Typed version of the copy above, using the same offset and writing into arr[index + size].
  /// </summary>
  public void CopyTo(DictionaryEntry[] arr, int size)
  {
    int index = 0;
    IDictionaryEnumerator enumerator = (this as IDictionary).GetEnumerator();
    if (enumerator.MoveNext())
    {
      do
      {
        if (index < arr.Length)
        {
          DictionaryEntry entry = enumerator.Entry;
          arr[index + size] = entry;
          index++;
        }
      }
      while (enumerator.MoveNext());
    }
  }

  void IDictionary.Remove(object key)
  {
    Remove((String) key);
  }

  /// <summary>
  /// The cast to RXObject throws for other value types before AtPut runs.
  /// </summary>
  void IDictionary.Add(object key, object value)
  {
    AtPut((String) key, (RXObject) value);
  }

  /// <summary>
  /// Clear is not supported, so entries have to be removed one by one with Remove.
  /// </summary>
  void IDictionary.Clear()
  {
	  throw new NotSupportedException();
  }

  IEnumerator IEnumerable.GetEnumerator()
  {
    return GetEnumerator();
  }

  /// <summary>
  /// Reinterprets the stored UnmanagedObject handle as a typed native pointer. It is only
  /// meaningful while the wrapper still holds a live native object.
  /// </summary>
  internal unsafe ZcRxDictionary* GetUnmanagedObject()
  {
    return (ZcRxDictionary*) this.UnmanagedObject.ToPointer();
  }

  public RXObject this[String key]
  {
    get
    {
      return At(key);
    }
    set
    {
      AtPut(key, value);
    }
  }
  
  /// <summary>
  /// Returns a StringCollection snapshot taken at call time. Later changes to the dictionary do not
  /// show in it.
  /// </summary>
  protected virtual ICollection Keys
  {
    get
    {
      StringCollection alNames = new StringCollection();
      IDictionaryEnumerator enumerator = (this as IDictionary).GetEnumerator();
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
  /// Snapshot of the values in enumeration order.
  /// </summary>
  protected virtual ICollection Values
  {
    get
    {
      IDictionaryEnumerator enumerator = (this as IDictionary).GetEnumerator();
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

  /// <summary>
  /// Returning null means callers cannot lock on SyncRoot, since lock on null throws
  /// ArgumentNullException.
  /// </summary>
  protected virtual object SyncRoot
  {
	get
	{
      return null;
	}
  }

  /// <summary>
  /// This property always returns false.
  /// </summary>
  protected virtual bool IsFixedSize
  {
    get
    {
      return false;
    }
  }

  /// <summary>
  /// This property always returns false.
  /// </summary>
  protected virtual bool IsSynchronized
  {
    get
    {
      return false;
    }
  }

  /// <summary>
  /// This property always returns false.
  /// </summary>
  protected virtual bool IsReadOnly
  {
    get
    {
      return false;
    }
  }

  object ICollection.SyncRoot
  {
    get
    {
      return SyncRoot;
    }
  }

  bool IDictionary.IsFixedSize
  {
    get
    {
      return IsFixedSize;
    }
  }

  bool ICollection.IsSynchronized
  {
    get
    {
      return IsSynchronized;
    }
  }

  bool IDictionary.IsReadOnly
  {
    get
    {
      return IsReadOnly;
    }
  }

  /// <summary>
  /// Goes through the typed indexer, so At and AtPut apply. A value that is not an RXObject throws
  /// at the cast.
  /// </summary>
  object IDictionary.this[object key]
  {
    get
    {
      return this[(String) key];
    }
    set
    {
		this[(String)key] = (RXObject)value;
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
}
}
