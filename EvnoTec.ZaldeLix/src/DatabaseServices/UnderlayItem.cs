/*
 * Base wrapper for a native underlay item, extended by DgnUnderlayItem, that derives directly from
 * DisposableWrapper and can be built only inside the assembly.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbUnderlayItem")]
	public class UnderlayItem : DisposableWrapper
	{
		internal unsafe ZcDbUnderlayItem* GetUnmanagedObject()
		{
			// Gives a null pointer when this compares as null.
			ZcDbUnderlayItem* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbUnderlayItem*)(void*)base.UnmanagedObject) : ((ZcDbUnderlayItem*)0L);
			return result;
		}

		internal UnderlayItem(nint pImpObj, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(pImpObj, autoDelete)
		{
		}
	}
}
