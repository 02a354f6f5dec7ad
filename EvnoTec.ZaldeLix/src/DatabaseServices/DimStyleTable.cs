/*
 * Wraps a native dimension style table as a SymbolTable, with an internal-only constructor.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbDimStyleTable")]
  public sealed class DimStyleTable : SymbolTable
  {
    internal DimStyleTable(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
