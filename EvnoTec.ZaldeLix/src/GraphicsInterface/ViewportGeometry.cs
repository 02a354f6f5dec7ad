/*
 * Declares the viewport-specific drawing surface on top of Geometry. Derived classes must
 * implement polygons and polylines in device-context and eye coordinates, plus raster image
 * output, while the base keeps the wrapped native pointer.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiViewportGeometry")]
	public abstract class ViewportGeometry : Geometry
	{
		public abstract bool DeviceContextPolygon(Point3dCollection points);
		public abstract bool DeviceContextPolyline(Point3dCollection points);
		/// <summary>
		/// Besides placement and pixel mapping, the image call carries a second, unrotated set of
		/// direction, organization, pixel matrix and dimensions.
		/// </summary>
		public abstract bool DeviceContextRasterImage(Point3d origin, Vector3d u, Vector3d v, Matrix2d pixel, ObjectId entityId, ImageOrg imageOrg, int imageWidth, int imageHeight, short imageColorDepth, bool transparency, ImageSource source, Vector3d unRotated, ImageOrg originalImage, Matrix2d unRotatedPixel, int unRotatedImageWidth, int unRotatedImageHeight);
		public abstract bool PolygonEye(Point3dCollection points);
		public abstract bool PolylineEye(Point3dCollection points);

		internal unsafe ZcGiViewportGeometry* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiViewportGeometry*)((void*)intPtr);
		}

		protected ViewportGeometry(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
