/*
 * Disposable wrapper for a native coordinate system transformer, created only inside its assembly
 * through the internal constructor; GetUnmanagedObject returns the stored pointer typed as
 * ZcDbGeoCoordinateSystemTransformer*.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGeoCoordinateSystemTransformer")]
	public class GeoCoordinateSystemTransformer : DisposableWrapper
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

		internal GeoCoordinateSystemTransformer(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
