using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Runtime
{
  // The entries of Dictionary (Dictionary.Interfaces.cs) by key, over the native dictionary: the
  // objects are wrapped without taking ownership.
  public partial class Dictionary
  {
    public unsafe int Count => (int)Module1.RxDictionaryNumEntries(GetUnmanagedObject());

    // The members only the other copies (Dictionary.cs, Dictionary.Repeat.cs,
    // Dictionary.GetMethods.cs) hold, as they hold them.

    /// <summary>
    /// This base class reports false; derived classes may override it.
    /// </summary>
    public virtual bool DeletesObjects => false;

    /// <summary>
    /// This base class reports sorted enumeration; derived classes may override it.
    /// </summary>
    public virtual bool IsSorted => true;

    protected virtual IEnumerator IEnumerable_GetEnumerator()
    {
      return GetEnumerator();
    }

    protected virtual void IDictionary_Add(object key, object value)
    {
      // Keys must be strings and values RXObject; other types make the casts throw
      // InvalidCastException.
      AtPut((String)key, (RXObject)value);
    }

    protected virtual void IDictionary_Clear()
    {
      // Clear is not offered through IDictionary and always throws NotSupportedException.
      throw new NotSupportedException();
    }

    protected virtual bool IDictionary_Contains(object key)
    {
      // A non-string key makes the cast throw rather than return false.
      return Contains((String)key);
    }

    protected virtual void IDictionary_Remove(object key)
    {
      Remove((String)key);
    }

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
