using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Runtime
{
  // The entries of Dictionary (Dictionary.5.cs) by key, over the native dictionary: the objects
  // are wrapped without taking ownership.
  public partial class Dictionary
  {
    public unsafe int Count => (int)Module1.RxDictionaryNumEntries(GetUnmanagedObject());

    // The two members only the other copies (Dictionary.cs, Dictionary.3.cs) hold, as they hold them.

    /// <summary>
    /// This base class reports false; derived classes may override it.
    /// </summary>
    public virtual bool DeletesObjects => false;

    /// <summary>
    /// This base class reports sorted enumeration; derived classes may override it.
    /// </summary>
    public virtual bool IsSorted => true;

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
