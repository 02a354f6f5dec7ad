/*
 * Wraps a native raster image as an Image subclass that GeomapImage extends. The
 * TypeDescriptionProvider attribute names its provider by an assembly-qualified string, so the
 * component model loads that generic provider, closed over RasterImage, at run time.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbRasterImage")]
	[TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.DatabaseServices.RasterImage, EvtaRen]], EvtaRen")]
	public class RasterImage : Image
	{
		internal unsafe ZcDbRasterImage* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbRasterImage*)(void*)unmanagedObject;
		}

		protected internal RasterImage(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
