using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  // The entries of DBDictionary (DBDictionary.3.cs) by key, over the native dictionary.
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
  }
}
