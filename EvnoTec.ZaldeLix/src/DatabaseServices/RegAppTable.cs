/*
 * Wraps the native registered-application table as a sealed SymbolTable.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbRegAppTable")]
  public sealed class RegAppTable : SymbolTable
  {
    internal RegAppTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
