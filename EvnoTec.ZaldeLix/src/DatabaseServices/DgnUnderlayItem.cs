/*
 * Managed wrapper for a native DGN underlay item that adds to UnderlayItem only a typed native
 * pointer accessor and an internal constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbDgnUnderlayItem")]
	public class DgnUnderlayItem : UnderlayItem
	{
		internal unsafe ZcDbDgnUnderlayItem* GetUnmanagedObject()
		{
			// Reinterprets the base pointer as the DGN item type, and gives null when this wrapper
			// compares as null.
			ZcDbDgnUnderlayItem* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbDgnUnderlayItem*)(void*)base.UnmanagedObject) : ((ZcDbDgnUnderlayItem*)0L);
			return result;
		}

		internal DgnUnderlayItem(nint pImpObj, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(pImpObj, autoDelete)
		{
		}
	}
}
