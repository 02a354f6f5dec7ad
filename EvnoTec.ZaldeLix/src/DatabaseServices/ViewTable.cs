/*
 * Wraps the native view symbol table; all behavior comes from SymbolTable.
 */
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbViewTable")]
	public class ViewTable : SymbolTable
	{
		/// <summary>
		/// autoDelete decides whether disposing this wrapper frees the native table.
		/// </summary>
		internal ViewTable(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
