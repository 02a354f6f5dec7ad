/*
 * Wraps a native PDF underlay reference, adding only a typed pointer accessor to
 * UnderlayReference.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbPdfReference")]
	public class PdfReference : UnderlayReference
	{
		/// <summary>
		/// autoDelete decides whether disposing this wrapper frees the native reference.
		/// </summary>
		protected internal PdfReference(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		/// <summary>
		/// Typed view of the native PDF reference; null when this wrapper reference is null.
		/// </summary>
		internal unsafe ZcDbPdfReference* GetUnmanagedObject()
		{
			ZcDbPdfReference* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbPdfReference*)(void*)base.UnmanagedObject) : ((ZcDbPdfReference*)0L);
			return result;
		}
	}
}
