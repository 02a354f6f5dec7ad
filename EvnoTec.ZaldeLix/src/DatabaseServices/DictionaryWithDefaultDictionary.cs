/*
 * Wraps a native dictionary object as a DBDictionary subclass, adding only a typed native pointer
 * accessor; DefaultMember names Item as the default member for reflection-based callers.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using System.Reflection;
  using EvnoTec.ZaldeLix.Runtime;

  [DefaultMember("Item")]
  [Wrapper("ZcDbDictionaryWithDefault")]
  public class DictionaryWithDefaultDictionary : DBDictionary
  {
    internal unsafe ZcDbDictionaryWithDefault* GetUnmanagedObject() => this == null ? null : (ZcDbDictionaryWithDefault*) this.UnmanagedObject.ToPointer();

    protected internal DictionaryWithDefaultDictionary(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
