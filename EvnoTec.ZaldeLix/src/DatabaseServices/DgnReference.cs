/*
 * Wraps a native DGN underlay reference, inheriting all behavior from UnderlayReference.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbDgnReference")]
	public class DgnReference : UnderlayReference
	{
		/// <summary>
		/// autoDelete decides whether disposing this wrapper frees the native reference.
		/// </summary>
		protected internal DgnReference(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
