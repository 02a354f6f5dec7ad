/*
 * Wraps a native block table as a SymbolTable, with only a pass-through constructor.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbBlockTable")]
	public class BlockTable : SymbolTable
	{
		internal BlockTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
