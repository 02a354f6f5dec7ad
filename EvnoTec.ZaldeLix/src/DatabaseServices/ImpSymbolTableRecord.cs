/*
 * Sealed concrete SymbolTableRecord with no members, so the assembly can wrap native symbol table
 * records directly.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;

  internal sealed class ImpSymbolTableRecord : SymbolTableRecord
  {
    protected internal ImpSymbolTableRecord(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
