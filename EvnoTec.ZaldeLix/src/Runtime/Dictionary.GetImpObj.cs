/*
 * Wraps a native runtime dictionary that maps string keys to RXObject values and exposes it as an
 * IDictionary. The string indexer reads through At and writes through AtPut. The explicit
 * interface members cast keys to string and values to RXObject and forward to these members. Keys,
 * Values and CopyTo each walk a fresh enumerator to build their results.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using System.Collections;

namespace EvnoTec.ZaldeLix.Runtime
{
  [Wrapper("AcRxDictionary")] 
  public partial class Dictionary : RXObject, IDictionary
  {
    internal unsafe ZcRxDictionary* GetImpObj()
    {
      // Reads the native pointer straight from UnmanagedObject, not through a base GetImpObj.
      return (ZcRxDictionary*)UnmanagedObject.ToPointer();
    }
    
    public Dictionary(IntPtr unmanagedPointer, bool autoDelete) : 
      base(unmanagedPointer, autoDelete)
    {

    }

    #region IDictioanry Members

    void IDictionary.Remove(object key)
    {
      Remove((string)key);
    }

    bool IDictionary.Contains(object key)
    {
      return Contains((string)key);
    }
    
    public RXObject this[string key]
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

    #endregion

    #region ICollection Members

    void ICollection.CopyTo(Array array, int size)
    {
      // The enumerator is cast to DictionaryIterator to reach Entry; the size parameter is the
      // start offset, so entry n lands at size + n.
      DictionaryIterator iter = (DictionaryIterator)((IDictionary)this).GetEnumerator();
      int nIdx = 0;
      if (iter.MoveNext())
        do
        {
          if (nIdx < array.Length)
            array.SetValue(iter.Entry, nIdx + size);
          ++nIdx;
        }
        while (iter.MoveNext());
    }

    public void CopyTo(DictionaryEntry[] array, int size)
    {
      // Typed variant of the copy above, with size again acting as the start index in the array.
      DictionaryIterator iter = (DictionaryIterator)((IDictionary)this).GetEnumerator();
      int nIdx = 0;
      if (iter.MoveNext())
        do
        {
          if (nIdx < array.Length)
            array[nIdx + size] = iter.Entry;
          ++nIdx;
        }
        while (iter.MoveNext());
    }

    object ICollection.SyncRoot
    {
      get { return SyncRoot; }
    }

    bool ICollection.IsSynchronized
    {
      get { return IsSynchronized; }
    }

    #endregion

    #region IDictionary Members

    void IDictionary.Add(object key, object value)
    {
      // A non-string key or a non-RXObject value throws InvalidCastException before AtPut runs.
      AtPut((string)key, (RXObject)value);
    }

    void IDictionary.Clear()
    {
      // No way. Not Supported
      throw new NotSupportedException();
    }

    bool IDictionary.IsFixedSize
    {
      get { return IsFixedSize; }
    }

    bool IDictionary.IsReadOnly
    {
      get { return IsReadOnly; }
    }

    #endregion

    #region IEnumerable Members

    IEnumerator IEnumerable.GetEnumerator()
    {
      // Returns the public GetEnumerator, which IDictionary.GetEnumerator also relies on for Keys,
      // Values and CopyTo.
      return GetEnumerator();
    }

    #endregion

    #region IDictionary Indexer

    object IDictionary.this[object key]
    {
      get
      {
        // Goes through the string indexer, so reads use At and writes use AtPut.
        return this[(string)key];
      }
      set
      {
        this[(string)key] = (RXObject)value;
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

    #endregion
    
    #region IDictionary Virtual Properties

    protected virtual ICollection Keys
    {
      get
      {
        // Enumerates again on each access and copies the keys into a new StringCollection, which
        // is empty when there are no entries.
        IDictionaryEnumerator enumer = ((IDictionary)this).GetEnumerator();
        System.Collections.Specialized.StringCollection result = new System.Collections.Specialized.StringCollection();
        if (enumer.MoveNext())
          do 
          {
            result.Add((string)enumer.Key);
          }
          while (enumer.MoveNext());
        return result;
      }
    }

    protected virtual ICollection Values
    {
      get
      {
        IDictionaryEnumerator enumer = ((IDictionary)this).GetEnumerator();
        // Values come back in enumeration order, in step with Keys.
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
    
    protected virtual object SyncRoot
    {
      get { return null;}
    }
    
    protected virtual bool IsSynchronized
    {
      get { return false; }
    }
    
    protected virtual bool IsFixedSize
    {
      get { return false; }
    }
    
    protected virtual bool IsReadOnly
    {
      get { return false; }
    }

    #endregion
  }
}
