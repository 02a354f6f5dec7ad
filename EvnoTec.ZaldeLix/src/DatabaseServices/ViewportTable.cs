/*
 * Wraps the native viewport symbol table, relying on SymbolTable for all behavior.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbViewportTable")]
	public class ViewportTable : SymbolTable
	{
		/// <summary>
		/// autoDelete decides whether disposing this wrapper frees the native table.
		/// </summary>
		protected internal ViewportTable(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
