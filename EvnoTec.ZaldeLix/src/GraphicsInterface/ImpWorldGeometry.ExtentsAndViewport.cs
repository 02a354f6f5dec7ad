using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	// The world and viewport geometry members ImpWorldGeometry.cs and ImpViewportGeometry.cs do not
	// write, each forwarded to the native geometry object.
	internal sealed partial class ImpWorldGeometry
	{
		/// <summary>
		/// Extents3d is reinterpreted as the native extents through the address of the by-value
		/// copy.
		/// </summary>
		public sealed override unsafe void SetExtents(Extents3d extents) => GetUnmanagedObject()->setExtents((ZcDbExtents*)&extents);
		public sealed override unsafe void StartAttributesSegment() => GetUnmanagedObject()->startAttributesSegment();
	}

	internal sealed partial class ImpViewportGeometry
	{
		/// <summary>
		/// Each collection goes by its UnmanagedObject; a null collection throws
		/// NullReferenceException before any native call.
		/// </summary>
		public sealed override unsafe bool DeviceContextPolygon(Point3dCollection points) => GetUnmanagedObject()->polygonDc(points.UnmanagedObject);
		public sealed override unsafe bool DeviceContextPolyline(Point3dCollection points) => GetUnmanagedObject()->polylineDc(points.UnmanagedObject);
		public sealed override unsafe bool PolygonEye(Point3dCollection points) => GetUnmanagedObject()->polygonEye(points.UnmanagedObject);
		public sealed override unsafe bool PolylineEye(Point3dCollection points) => GetUnmanagedObject()->polylineEye(points.UnmanagedObject);
		/// <summary>
		/// Sixteen arguments go across in this order, with enums as int and the id as OldIdPtr.
		/// Swapping same-typed ones, such as u and v, still compiles.
		/// </summary>
		public sealed override unsafe bool DeviceContextRasterImage(Point3d origin, Vector3d u, Vector3d v, Matrix2d pixel, ObjectId entityId, ImageOrg imageOrg, int imageWidth, int imageHeight, short imageColorDepth, bool transparency, ImageSource source, Vector3d unRotated, ImageOrg originalImage, Matrix2d unRotatedPixel, int unRotatedImageWidth, int unRotatedImageHeight)
			=> GetUnmanagedObject()->rasterImageDc((ZcGePoint3d*)&origin, (ZcGeVector3d*)&u, (ZcGeVector3d*)&v, (ZcGeMatrix2d*)&pixel, entityId.OldIdPtr, (int)imageOrg, imageWidth, imageHeight, imageColorDepth, transparency, (int)source, (ZcGeVector3d*)&unRotated, (int)originalImage, (ZcGeMatrix2d*)&unRotatedPixel, unRotatedImageWidth, unRotatedImageHeight);
	}
}
