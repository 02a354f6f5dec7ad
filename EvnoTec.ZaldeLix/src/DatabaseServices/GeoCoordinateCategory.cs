/*
 * Disposable wrapper around a native coordinate system category; it holds only the pointer kept by
 * DisposableWrapper, which GetUnmanagedObject retypes as ZcDbGeoCoordinateSystemCategory*, the
 * same native type GeoCoordinateSystemCategory wraps.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGeoCoordinateSystemCategory")]
	public class GeoCoordinateCategory : DisposableWrapper
	{
		internal unsafe ZcDbGeoCoordinateSystemCategory* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbGeoCoordinateSystemCategory*)(void*)unmanagedObject;
		}

		protected internal GeoCoordinateCategory(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
