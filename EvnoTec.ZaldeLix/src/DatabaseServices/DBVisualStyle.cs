/*
 * Wraps a native database visual style object. Create builds a wrapper around an existing native
 * pointer, handing the auto-delete flag to the DBObject base constructor.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbVisualStyle")]
  public class DBVisualStyle : DBObject
  {
    protected internal DBVisualStyle(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal static DBVisualStyle Create(IntPtr unmanagedPointer, bool bAutoDelete) => new DBVisualStyle(unmanagedPointer, bAutoDelete);

    internal unsafe ZcDbVisualStyle* GetUnmanagedObject() => this == null ? null : (ZcDbVisualStyle*) this.UnmanagedObject.ToPointer();
  }
}
