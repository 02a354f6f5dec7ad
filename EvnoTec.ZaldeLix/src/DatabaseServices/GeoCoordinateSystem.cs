/*
 * Disposable wrapper around a native coordinate system implementation; the constructor is
 * internal, so only code in the same assembly can create one from a pointer, and
 * GetUnmanagedObject retypes the stored pointer as ZcDbGeoCoordinateSystemImp*.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGeoCoordinateSystemImp")]
	public class GeoCoordinateSystem : DisposableWrapper
	{
		internal unsafe ZcDbGeoCoordinateSystemImp* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbGeoCoordinateSystemImp*)(void*)unmanagedObject;
		}

		internal GeoCoordinateSystem(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
