/*
 * Managed wrapper for a native UCS table record that adds to SymbolTableRecord a typed accessor,
 * whose native type ZcDbUCSTableRecord is cased differently from the name in the Wrapper
 * attribute.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbUcsTableRecord")]
	public class UcsTableRecord : SymbolTableRecord
	{
		internal unsafe ZcDbUCSTableRecord* GetUnmanagedObject()
		{
			// Gives a null result when this compares as null.
			ZcDbUCSTableRecord* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbUCSTableRecord*)(void*)base.UnmanagedObject) : ((ZcDbUCSTableRecord*)0L);
			return result;
		}

		protected internal UcsTableRecord(nint obj, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(obj, autoDelete)
		{
		}
	}
}
