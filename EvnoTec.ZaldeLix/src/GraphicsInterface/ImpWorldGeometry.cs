/*
 * Overrides the WorldGeometry drawing and transform calls for a geometry object backed by a native
 * pointer, and none of these overrides draws anything or changes state. The four drawing calls
 * (owner draw, polyline, polygon sets and polyline sets) return false without reading their
 * arguments. The five push-transform overloads each return a newly constructed Matrix3d, whatever
 * behavior, offset or extents they receive. The constructor passes the pointer and the autoDelete
 * flag straight to the base, so ownership of the native object follows that flag.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed partial class ImpWorldGeometry : WorldGeometry
	{

		public ImpWorldGeometry(global::System.IntPtr unmanagedPointer, global::System.Boolean autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// Returns false for every input; gdiDrawObject, position and the u and v vectors are not
		/// read.
		/// </summary>
		public sealed override global::System.Boolean OwnerDraw(GdiDrawObject gdiDrawObject, global::EvnoTec.ZaldeLix.Geometry.Point3d position, global::EvnoTec.ZaldeLix.Geometry.Vector3d u, global::EvnoTec.ZaldeLix.Geometry.Vector3d v)
		{
			return false;
		}

		/// <summary>
		/// No bounds check is made on fromIndex or segments, so a pair such as fromIndex 5 on a
		/// three-vertex polyline also yields false rather than an exception.
		/// </summary>
		public sealed override global::System.Boolean Polyline(global::EvnoTec.ZaldeLix.DatabaseServices.Polyline value, global::System.Int32 fromIndex, global::System.Int32 segments)
		{
			return false;
		}

		/// <summary>
		/// None of the eight parallel collections is read or checked for matching lengths, so the
		/// result is false even when they are null or mismatched.
		/// </summary>
		public sealed override global::System.Boolean PolyPolygon(global::EvnoTec.ZaldeLix.Geometry.UInt32Collection numPolygonPositions, global::EvnoTec.ZaldeLix.Geometry.Point3dCollection polygonPositions, global::EvnoTec.ZaldeLix.Geometry.UInt32Collection numPolygonPoints, global::EvnoTec.ZaldeLix.Geometry.Point3dCollection polygonPoints, global::EvnoTec.ZaldeLix.Colors.EntityColorCollection outlineColors, global::EvnoTec.ZaldeLix.GraphicsInterface.LinetypeCollection outlineTypes, global::EvnoTec.ZaldeLix.Colors.EntityColorCollection fillColors, global::EvnoTec.ZaldeLix.Colors.TransparencyCollection fillOpacities)
		{
			return false;
		}

		public sealed override global::System.Boolean PolyPolyline(global::EvnoTec.ZaldeLix.GraphicsInterface.PolylineCollection polylineCollection)
		{
			return false;
		}

		/// <summary>
		/// A new Matrix3d is built on each call, and behavior has no effect on it.
		/// </summary>
		public sealed override global::EvnoTec.ZaldeLix.Geometry.Matrix3d PushOrientationTransform(global::EvnoTec.ZaldeLix.GraphicsInterface.OrientationBehavior behavior)
		{
			global::EvnoTec.ZaldeLix.Geometry.Matrix3d m;
			m = new global::EvnoTec.ZaldeLix.Geometry.Matrix3d();
			return m;
		}

		/// <summary>
		/// Gives the same result as the Point2d overload below, because the offset is ignored.
		/// </summary>
		public sealed override global::EvnoTec.ZaldeLix.Geometry.Matrix3d PushPositionTransform(global::EvnoTec.ZaldeLix.GraphicsInterface.PositionBehavior behavior, global::EvnoTec.ZaldeLix.Geometry.Point3d offset)
		{
			global::EvnoTec.ZaldeLix.Geometry.Matrix3d m;
			m = new global::EvnoTec.ZaldeLix.Geometry.Matrix3d();
			return m;
		}

		public sealed override global::EvnoTec.ZaldeLix.Geometry.Matrix3d PushPositionTransform(global::EvnoTec.ZaldeLix.GraphicsInterface.PositionBehavior behavior, global::EvnoTec.ZaldeLix.Geometry.Point2d offset)
		{
			global::EvnoTec.ZaldeLix.Geometry.Matrix3d m;
			m = new global::EvnoTec.ZaldeLix.Geometry.Matrix3d();
			return m;
		}

		/// <summary>
		/// The extents argument (3d here, 2d in the next overload) does not affect the returned
		/// matrix.
		/// </summary>
		public sealed override global::EvnoTec.ZaldeLix.Geometry.Matrix3d PushScaleTransform(global::EvnoTec.ZaldeLix.GraphicsInterface.ScaleBehavior behavior, global::EvnoTec.ZaldeLix.Geometry.Point3d extents)
		{
			global::EvnoTec.ZaldeLix.Geometry.Matrix3d m;
			m = new global::EvnoTec.ZaldeLix.Geometry.Matrix3d();
			return m;
		}

		public sealed override global::EvnoTec.ZaldeLix.Geometry.Matrix3d PushScaleTransform(global::EvnoTec.ZaldeLix.GraphicsInterface.ScaleBehavior behavior, global::EvnoTec.ZaldeLix.Geometry.Point2d extents)
		{
			global::EvnoTec.ZaldeLix.Geometry.Matrix3d m;
			m = new global::EvnoTec.ZaldeLix.Geometry.Matrix3d();
			return m;
		}
	}
}
