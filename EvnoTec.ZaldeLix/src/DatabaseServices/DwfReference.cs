/*
 * Wraps a native DWF underlay reference, adding only a typed pointer accessor to
 * UnderlayReference.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbDwfReference")]
	public class DwfReference : UnderlayReference
	{
		/// <summary>
		/// autoDelete decides whether disposing this wrapper frees the native reference.
		/// </summary>
		protected internal DwfReference(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		/// <summary>
		/// Typed view of the native DWF reference; null when this wrapper reference is null.
		/// </summary>
		internal unsafe ZcDbDwfReference* GetUnmanagedObject()
		{
			ZcDbDwfReference* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbDwfReference*)(void*)base.UnmanagedObject) : ((ZcDbDwfReference*)0L);
			return result;
		}
	}
}
