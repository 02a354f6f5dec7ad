/*
 * Managed wrapper for a native trace entity, whose TypeDescriptionProvider attribute routes type
 * descriptor queries through the generic provider for Trace.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<Trace>))]
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbTrace")]
	public class Trace : Entity
	{
		internal unsafe ZcDbTrace* GetUnmanagedObject()
		{
			// Gives null when this compares as null, and otherwise the base pointer cast to the
			// trace type.
			ZcDbTrace* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbTrace*)(void*)base.UnmanagedObject) : ((ZcDbTrace*)0L);
			return result;
		}

		protected internal Trace(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
