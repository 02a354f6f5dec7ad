/*
 * Disposable wrapper over the native coordinate system category type that GeoCoordinateCategory
 * also wraps; here the constructor is internal rather than protected internal, so subclasses in
 * other assemblies cannot call it.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGeoCoordinateSystemCategory")]
	public class GeoCoordinateSystemCategory : DisposableWrapper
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

		internal GeoCoordinateSystemCategory(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
