using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Runtime
{
  // The entries of Dictionary (Dictionary.5.cs) by key, over the native dictionary: the objects
  // are wrapped without taking ownership.
  public partial class Dictionary
  {
    public unsafe int Count => (int)Module1.RxDictionaryNumEntries(GetUnmanagedObject());

    public unsafe RXObject At(string key)
    {
      fixed (char* pKey = key)
      {
        return RXObject.Create((IntPtr)Module1.RxDictionaryAt(GetUnmanagedObject(), pKey), false);
      }
    }

    /// <summary>
    /// Stores value under key; returns the object it replaces, or null.
    /// </summary>
    public unsafe RXObject AtPut(string key, RXObject value)
    {
      fixed (char* pKey = key)
      {
        return RXObject.Create((IntPtr)Module1.RxDictionaryAtPut(GetUnmanagedObject(), pKey, value == null ? null : value.GetUnmanagedObject()), false);
      }
    }

    public unsafe bool Contains(string key)
    {
      fixed (char* pKey = key)
      {
        return Module1.RxDictionaryHas(GetUnmanagedObject(), pKey);
      }
    }

    /// <summary>
    /// Takes the entry out; returns its object, or null when there was none.
    /// </summary>
    public unsafe RXObject Remove(string key)
    {
      fixed (char* pKey = key)
      {
        return RXObject.Create((IntPtr)Module1.RxDictionaryRemove(GetUnmanagedObject(), pKey), false);
      }
    }

    public unsafe IDictionaryEnumerator GetEnumerator()
    {
      return new DictionaryIterator((nint)Module1.RxDictionaryNewIterator(GetUnmanagedObject()), true);
    }
  }
}
