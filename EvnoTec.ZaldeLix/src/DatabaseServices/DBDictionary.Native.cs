using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  // The entries of DBDictionary (DBDictionary.Built.cs) by key, over the native dictionary; then
  // the interface hooks only DBDictionary.cs holds, as it holds them.
  public partial class DBDictionary
  {
    bool m_bSkipDeleted;

    internal unsafe ZcDbDictionary* GetImpObj() => GetUnmanagedObject();

    /// <summary>
    /// The id stored under key; throws when there is none.
    /// </summary>
    public unsafe ObjectId GetAt(string entryName)
    {
      ZcDbObjectId id = new ZcDbObjectId();
      fixed (char* pName = entryName)
      {
        Interop.Check((int)NativeRXObjectMethods.DictionaryGetAt(GetUnmanagedObject(), pName, &id));
      }
      return new ObjectId(&id);
    }

    /// <summary>
    /// Stores the object under key (the dictionary then owns it); returns its id.
    /// </summary>
    public unsafe ObjectId SetAt(string searchKey, DBObject newValue)
    {
      ZcDbObjectId id = new ZcDbObjectId();
      fixed (char* pKey = searchKey)
      {
        Interop.Check((int)NativeRXObjectMethods.DictionarySetAt(GetUnmanagedObject(), pKey, newValue.GetUnmanagedObject(), &id));
      }
      return new ObjectId(&id);
    }

    public unsafe bool Contains(string entryName)
    {
      fixed (char* pName = entryName)
      {
        return NativeRXObjectMethods.DictionaryHas(GetUnmanagedObject(), pName);
      }
    }

    /// <summary>
    /// Takes the entry out of the dictionary; returns the id it held.
    /// </summary>
    public unsafe ObjectId Remove(string key)
    {
      ZcDbObjectId id = new ZcDbObjectId();
      fixed (char* pKey = key)
      {
        Interop.Check((int)NativeRXObjectMethods.DictionaryRemove(GetUnmanagedObject(), pKey, &id));
      }
      return new ObjectId(&id);
    }

    protected virtual IEnumerator IEnumerable_GetEnumerator() { return (IEnumerator)GetEnumerator(); }

    /// <summary>
    /// Stops at whichever ends first, the array or the entries; surplus entries are dropped
    /// silently instead of throwing as ICollection.CopyTo usually does. An empty dictionary
    /// writes nothing.
    /// </summary>
    protected virtual void ICollection_CopyTo(Array arr,int index)
    {
      DbDictionaryEnumerator it = GetEnumerator();
      if (it.MoveNext())
      {
        for (; index < arr.Length; ++index)
        {
          DBDictionaryEntry entry = it.Entry;
          arr.SetValue(entry, index);
          if (!it.MoveNext())
            break;
        }
      }
    }

    protected virtual void IDictionary_Add(Object key, Object value) { SetAt((string)key, (DBObject)value); }

    /// <summary>
    /// Clearing is not offered; remove entries one at a time by key.
    /// </summary>
    protected virtual void IDictionary_Clear() { throw new NotSupportedException(); }

    /// <summary>
    /// Throws InvalidCastException when the key is not a string.
    /// </summary>
    protected virtual bool IDictionary_Contains(Object key) { return Contains((string)key); }

    protected virtual IDictionaryEnumerator IDictionary_GetEnumerator() { return GetEnumerator(); }

    protected virtual void IDictionary_Remove(object key) { Remove((string)key); }
  }
}
