/*
 * Wraps a native spatial index as an Index subclass, adding only a constructor that forwards the
 * pointer and autoDelete flag.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
	[Wrapper("ZcDbSpatialIndex")]
	public class SpatialIndex : Index
	{
		protected internal SpatialIndex(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
