/*
 * Wraps a native viewport table record, reading its viewport number through a native call on the
 * typed pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbViewportTableRecord")]
	public class ViewportTableRecord : AbstractViewTableRecord
	{
		/// <summary>
		/// Native viewport number, read only.
		/// </summary>
		public unsafe int Number
		{
			get
			{
				// A null wrapper reference hands a null pointer to this native getter.
				return Module1.sfr(GetUnmanagedObject());
			}
		}

		/// <summary>
		/// Typed view of the native viewport record; null for a null wrapper.
		/// </summary>
		internal unsafe ZcDbViewportTableRecord* GetUnmanagedObject()
		{
			ZcDbViewportTableRecord* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbViewportTableRecord*)(void*)base.UnmanagedObject) : ((ZcDbViewportTableRecord*)0L);
			return result;
		}

		/// <summary>
		/// autoDelete decides whether disposing this wrapper frees the native record.
		/// </summary>
		protected internal ViewportTableRecord(nint obj, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(obj, autoDelete)
		{
		}
	}
}
