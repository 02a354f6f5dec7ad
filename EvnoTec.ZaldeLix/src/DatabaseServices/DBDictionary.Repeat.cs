/*
 * Wraps a native database dictionary as a .NET IDictionary of string keys to DBObject values.
 * Entry count, iteration and the hard-element flag come from native calls on the pointer that
 * GetImpObj returns. The explicit interface members cast keys to string and values to DBObject and
 * forward to the typed members, so a wrong type throws InvalidCastException. A per-instance flag
 * decides whether enumerators skip erased entries; IncludingErased hands back a second wrapper
 * with that flag off.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Collections;
using System.Collections.Specialized;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Implements the CAD Database NonGraphObject Dictionary (Name-value dictitionary).
  /// </summary>
  [Wrapper("AcDbDictionary")]
  public partial class DBDictionary : EvnoTec.ZaldeLix.DatabaseServices.DBObject, IDictionary
  {
    /// <summary>
    /// Reinterprets the base class's native pointer as the dictionary type; every native call in
    /// this class goes through it.
    /// </summary>
    internal unsafe ZcDbDictionary* GetImpObj()
    {
      return (ZcDbDictionary*)base.GetImpObj();
    }

    protected internal DBDictionary(IntPtr obj, 
                                    bool autoDelete) 
                                    : base(obj, autoDelete) 
    {
      // If setup throws, the half-built wrapper is disposed before the exception is rethrown.
      try
      {
        m_bSkipDeleted = true;
      }
      catch (Exception)
      {
        Dispose();
        throw;
      }
    }

    protected virtual unsafe DBDictionary Copy()
    {      
      // Wraps the same native pointer again with autoDelete false, and carries over the
      // erased-entry setting.
      DBDictionary dict = (DBDictionary)RXObject.Create(new IntPtr(GetImpObj()), false);      
      dict.m_bSkipDeleted = m_bSkipDeleted;
      return dict;
    }
    
    /// <summary>
    /// Copies the key, value pairs of the dictionary into the array, starting at index.
    /// </summary>
    public void CopyTo(DBDictionaryEntry[] arr, int index)
    {
      // Entry n of the enumeration goes to arr[index + n]; for example, index 2 with three entries
      // fills slots 2, 3 and 4.
      DbDictionaryEnumerator eDict = GetEnumerator();
      int nIdx = 0;
      if (eDict.MoveNext())
        do
        {
          if (nIdx < arr.Length)
            arr[nIdx + index] = eDict.Entry;
          ++nIdx;
        }
        while (eDict.MoveNext());
    }
    public unsafe DbDictionaryEnumerator GetEnumerator()
    {
      // Each call makes a new native iterator, and the enumerator gets this instance's SkipDeleted
      // setting.
      return new DbDictionaryEnumerator(new IntPtr(ZcDbDictionary_newIterator(GetImpObj())), true, SkipDeleted);
    }

    #region ICollection Members

    /// <summary>
    /// Same walk as the typed CopyTo, but it stores each entry through Array.SetValue.
    /// </summary>
    void ICollection.CopyTo(Array array, int index)
    {
      DbDictionaryEnumerator eDict = GetEnumerator();
      int nIdx = 0;
      if (eDict.MoveNext())
        do
        {
          if (nIdx < array.Length)
            array.SetValue(eDict.Entry, nIdx + index);
          ++nIdx;
        }
        while (eDict.MoveNext());
    }

    bool ICollection.IsSynchronized
    {
      get { return IsSynchronized; }
    }

    object ICollection.SyncRoot
    {
      get { return SyncRoot; }
    }

    #endregion

    #region IDictionary Members

    /// <summary>
    /// Forwards to SetAt after the casts; a non-string key or a non-DBObject value throws
    /// InvalidCastException.
    /// </summary>
    void IDictionary.Add(object key, object value)
    {
      SetAt((string)key, (DBObject)value);
    }

    void IDictionary.Clear()
    {
      // No way. Not Supported
      throw new NotSupportedException();
    }

    bool IDictionary.Contains(object key)
    {
      return Contains((string)key);
    }

    void IDictionary.Remove(object key)
    {
      Remove((string)key);
    }

    IDictionaryEnumerator IDictionary.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    bool IDictionary.IsFixedSize
    {
      get { return IsFixedSize; }
    }

    bool IDictionary.IsReadOnly
    {
      get { return IsReadOnly; }
    }

    ICollection IDictionary.Keys
    {
      get { return Keys; }
    }

    ICollection IDictionary.Values
    {
      get { return Values; }
    }

    #endregion

    #region IEnumerable Members

    IEnumerator IEnumerable.GetEnumerator()
    {
      return ((IDictionary)this).GetEnumerator();
    }

    #endregion

    #region IDictioanry Properties

    public virtual unsafe int Count
    {
      get
      {
        // The native entry count is cast to int.
        return (int)ZcDbDictionary_numEntries(GetImpObj());
      }
    }

    public DBDictionary IncludingErased
    {
      get
      {
        // The copy's flag is cleared and this instance keeps its own, so only enumerators made
        // from the returned wrapper show erased entries.
        DBDictionary dict = Copy();
        dict.m_bSkipDeleted = false;
        return dict;
      }
    }

     public override DuplicateRecordCloning MergeStyle
     {
       get { return base.MergeStyle; }
     }
     
    public unsafe bool TreatElementsAsHard
    {
      get
      {
        return ZcDbDictionary_isTreatElementsAsHard(GetImpObj());
      }
      set
      {
        ZcDbDictionary_setTreatElementsAsHard(GetImpObj(), value);
      }
    }
    
    #endregion
    
    #region IDictionary Indexer
    public object this[string key]
    {
      get 
      {
        return GetAt(key);
      }

      set
      {
        // Values that are not DBObject throw InvalidCastException here.
        SetAt(key, (DBObject)value);
      }
    }

    object IDictionary.this[object key]
    {
      get { return GetAt((string)key); }
      set { SetAt((string)key, (DBObject)value);}
    }

    #endregion

    #region IDictioanry Virtual Properties
    protected virtual bool IsFixedSize
    {
      get { return false; }
    }

    protected virtual bool IsReadOnly
    {
      get { return false; }
    }

    protected virtual bool IsSynchronized
    {
      get { return false; }
    }

    protected virtual object SyncRoot
    {
      // No synchronization object is given, and IsSynchronized is false.
      get { return null;}
    }

    /// <summary>
    /// Gets an ICollection containing the keys of the instance.
    /// </summary>
    protected virtual ICollection Keys
    {
      get
      {
        // Builds a new snapshot each time by enumerating; an empty dictionary gives an empty
        // collection, since the first MoveNext fails.
        IDictionaryEnumerator enumer = ((IDictionary)this).GetEnumerator();
        StringCollection result = new StringCollection();
        if (enumer.MoveNext())
          do 
          {
            result.Add((string)enumer.Key);
          }
          while (enumer.MoveNext());
        return result;
      }
    }

    /// <summary>
    /// Gets an ICollection containing the values of the instance.
    /// </summary>
    protected virtual ICollection Values
    {
      get
      {
        // A snapshot like Keys, in the same enumeration order, so the nth value goes with the nth
        // key.
        IDictionaryEnumerator enumer = ((IDictionary)this).GetEnumerator();
        ArrayList result = new ArrayList();
        if (enumer.MoveNext())
          do 
          {
            result.Add(enumer.Value);
          }
          while (enumer.MoveNext());
        return result;
      }
    }

    #endregion

    protected internal bool SkipDeleted
    {
      get { return m_bSkipDeleted; }
    }
  }
}
