using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// The Wrapper attribute names the raster image definition type, matching the type the getter
	/// casts to.
	/// </summary>
	[Wrapper("ZcDbRasterImageDef")]
	public class RasterImageDef : DBObject
	{
		internal unsafe ZcDbRasterImageDef* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbRasterImageDef*)(void*)unmanagedObject;
		}

		protected internal RasterImageDef(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
