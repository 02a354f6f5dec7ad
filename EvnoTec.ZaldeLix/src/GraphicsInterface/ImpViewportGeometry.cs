/*
 * Provides an internal ViewportGeometry whose overrides do no native drawing. Polygon input is
 * reported as successful, polylines are passed one by one to Polyline, and every push-transform
 * call returns a default Matrix3d without using its arguments.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed partial class ImpViewportGeometry : ViewportGeometry
	{
		public ImpViewportGeometry(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		public override bool PolyPolygon(UInt32Collection numPolygonPositions, Point3dCollection polygonPositions, UInt32Collection numPolygonPoints, Point3dCollection polygonPoints, EntityColorCollection outlineColors, LinetypeCollection outlineTypes, EntityColorCollection fillColors, TransparencyCollection fillOpacities)
		{
			// The internal array of numPolygonPositions is fetched and discarded, and none of the
			// other collections are read before success is reported.
			numPolygonPositions.GetInternalArray();
			return true;
		}

		public override bool PolyPolyline(PolylineCollection polylineCollection)
		{
			int count = polylineCollection.Count;
			// Polylines go to Polyline in index order, and the result of each call is ignored, so
			// true is returned even for an empty collection.
			for (int i = 0; i < count; i++)
			{
				this.Polyline(polylineCollection[i]);
			}
			return true;
		}

		public override Matrix3d PushOrientationTransform(OrientationBehavior behavior)
		{
			Matrix3d result = default(Matrix3d);
			return result;
		}

		public override Matrix3d PushPositionTransform(PositionBehavior behavior, Point3d offset)
		{
			Matrix3d result = default(Matrix3d);
			return result;
		}

		public override Matrix3d PushPositionTransform(PositionBehavior behavior, Point2d offset)
		{
			Matrix3d result = default(Matrix3d);
			return result;
		}

		public override Matrix3d PushScaleTransform(ScaleBehavior behavior, Point3d extents)
		{
			Matrix3d result = default(Matrix3d);
			return result;
		}

		public override Matrix3d PushScaleTransform(ScaleBehavior behavior, Point2d extents)
		{
			Matrix3d result = default(Matrix3d);
			return result;
		}
	}
}
