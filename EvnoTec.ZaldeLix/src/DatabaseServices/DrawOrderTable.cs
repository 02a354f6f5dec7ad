/*
 * Wraps a native sort-entities table as a DBObject, adding only a constructor and a typed native
 * pointer accessor for other wrapper code.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;

  /// <summary>Defines a sortents table ZRX Class SortentsTable.</summary>
  [Wrapper("ZcDbSortentsTable")]
  public class DrawOrderTable : DBObject
  {
    internal unsafe ZcDbSortentsTable* GetUnmanagedObject() => this == null ? null : (ZcDbSortentsTable*) this.UnmanagedObject.ToPointer();

    protected internal DrawOrderTable(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
