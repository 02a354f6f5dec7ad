/*
 * Wraps the same native transformer type as GeoCoordinateSystemTransformer, but with a protected
 * internal constructor, so derived classes in other assemblies may construct it;
 * GetUnmanagedObject returns the stored pointer with that native type.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGeoCoordinateSystemTransformer")]
	public class GeoCoordinateTransformer : DisposableWrapper
	{
		internal unsafe ZcDbGeoCoordinateSystemTransformer* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbGeoCoordinateSystemTransformer*)(void*)unmanagedObject;
		}

		protected internal GeoCoordinateTransformer(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
