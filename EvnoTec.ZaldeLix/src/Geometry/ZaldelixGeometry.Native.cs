using System;
using System.Reflection;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
	// The members of the geometry wrappers (ZaldelixGeometry.cs) that their tolerance-free
	// overloads call, each forwarded to the native geometry with the tolerance given; results that
	// are native entities come back wrapped in their managed classes (Entity3d.Create).
	public abstract partial class Entity2d
	{
		public unsafe object Clone()
		{
			// autoDelete is true, so the new wrapper owns the native copy.
			return GeometryWrappers.Create((IntPtr)Module1.GeEntity2dCopy(GetUnmanagedObject()), true);
		}
	}

	public abstract partial class Entity3d
	{
		public unsafe object Clone()
		{
			// autoDelete is true, so the new wrapper owns the native copy.
			return Create((IntPtr)Module1.GeEntity3dCopy(GetUnmanagedObject()), true);
		}

		/// <summary>
		/// Wraps a native entity in the managed class whose [Wrapper] names its native class; null
		/// for a null pointer or a class nobody wraps.
		/// </summary>
		internal static unsafe Entity3d Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// A native class mapped to a managed type outside Entity3d makes this cast throw
			// InvalidCastException.
			return (Entity3d)GeometryWrappers.Create(unmanagedPointer, autoDelete);
		}
	}

	public sealed partial class Interval
	{
		/// <summary>
		/// A new unbounded interval of its own.
		/// </summary>
		public unsafe Interval() : base((IntPtr)Module1.GeIntervalNew(), true)
		{
		}
	}

	public abstract partial class Surface
	{
		public unsafe Point3d ClosestPointTo(Point3d point, Tolerance tolerance)
		{
			// result starts zeroed and the native call writes the closest point into it through a
			// ZcGePoint3d pointer.
			Point3d result = default;
			Module1.GeSurfaceClosestPointTo(GetUnmanagedObject(), (ZcGePoint3d*)&result, (ZcGePoint3d*)&point, (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe double DistanceTo(Point3d point, Tolerance tolerance)
		{
			double result = Module1.GeSurfaceDistanceTo(GetUnmanagedObject(), (ZcGePoint3d*)&point, (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe PointOnSurface GetClosestPointTo(Point3d point, Tolerance tolerance)
		{
			// The wrapper owns the native result. A null native result gives null, because Create
			// returns null and casting null succeeds.
			PointOnSurface result = (PointOnSurface)Entity3d.Create((IntPtr)Module1.GeSurfaceGetClosestPointTo(GetUnmanagedObject(), (ZcGePoint3d*)&point, (ZcGeTol*)&tolerance), true);
			return result;
		}

		public unsafe bool IsClosedInU(Tolerance tolerance)
		{
			bool result = Module1.GeSurfaceIsClosedInU(GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsClosedInV(Tolerance tolerance)
		{
			bool result = Module1.GeSurfaceIsClosedInV(GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsOn(Point3d point, out Point2d parameterPoint, Tolerance tolerance)
		{
			bool result;
			parameterPoint = default;
			// An out parameter may live on the heap, so its address is taken under fixed.
			fixed (Point2d* pParameterPoint = &parameterPoint)
			{
				result = Module1.GeSurfaceIsOn(GetUnmanagedObject(), (ZcGePoint3d*)&point, (ZcGePoint2d*)pParameterPoint, (ZcGeTol*)&tolerance);
			}
			return result;
		}

		public unsafe Point2d ParameterOf(Point3d point, Tolerance tolerance)
		{
			Point2d result = default;
			Module1.GeSurfaceParameterOf(GetUnmanagedObject(), (ZcGePoint2d*)&result, (ZcGePoint3d*)&point, (ZcGeTol*)&tolerance);
			return result;
		}
	}

	public abstract partial class PlanarEntity
	{
		public unsafe Point3d[] ClosestPointToLinearEntity(LinearEntity3d line, Tolerance tolerance)
		{
			ZcGePoint3d* pPoints = null;
			// The output pointer comes before the other entity here, unlike in the elliptical arc
			// calls.
			int count = Module1.GePlanarEntityClosestPointToLinearEntity(GetUnmanagedObject(), &pPoints, line.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return GeArrays.TakePoints(pPoints, count);
		}

		public unsafe Point3d[] ClosestPointToPlanarEntity(PlanarEntity otherPlane, Tolerance tolerance)
		{
			ZcGePoint3d* pPoints = null;
			int count = Module1.GePlanarEntityClosestPointToPlanarEntity(GetUnmanagedObject(), &pPoints, otherPlane.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return GeArrays.TakePoints(pPoints, count);
		}

		public unsafe Point3d[] IntersectWith(LinearEntity3d linearEntity, Tolerance tolerance)
		{
			ZcGePoint3d* pPoints = null;
			int count = Module1.GePlanarEntityIntersectWith(GetUnmanagedObject(), &pPoints, linearEntity.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return GeArrays.TakePoints(pPoints, count);
		}

		public unsafe bool IsCoplanarTo(PlanarEntity otherPlanarEntity, Tolerance tolerance)
		{
			bool result = Module1.GePlanarEntityIsCoplanarTo(GetUnmanagedObject(), otherPlanarEntity.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsParallelTo(PlanarEntity otherPlanarEntity, Tolerance tolerance)
		{
			bool result = Module1.GePlanarEntityIsParallelTo(GetUnmanagedObject(), otherPlanarEntity.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsParallelTo(LinearEntity3d linearEntity, Tolerance tolerance)
		{
			// This overload shares its native name with the plane one. The C# overload is picked
			// by the pointer type of the second argument.
			bool result = Module1.GePlanarEntityIsParallelTo(GetUnmanagedObject(), linearEntity.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsPerpendicularTo(PlanarEntity otherPlanarEntity, Tolerance tolerance)
		{
			bool result = Module1.GePlanarEntityIsPerpendicularTo(GetUnmanagedObject(), otherPlanarEntity.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsPerpendicularTo(LinearEntity3d linearEntity, Tolerance tolerance)
		{
			bool result = Module1.GePlanarEntityIsPerpendicularTo(GetUnmanagedObject(), linearEntity.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}
	}

	public abstract partial class Curve3d
	{
		public unsafe double GetArea(double startingParameter, double endingParameter, Tolerance tolerance)
		{
			double result = Module1.GeCurve3dGetArea(GetUnmanagedObject(), startingParameter, endingParameter, (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe PointOnCurve3d GetNormalPoint(Point3d point, Tolerance tolerance)
		{
			// The wrapper owns the native point (autoDelete true), and a null native result comes
			// back as null.
			PointOnCurve3d result = (PointOnCurve3d)Entity3d.Create((IntPtr)Module1.GeCurve3dGetNormalPoint(GetUnmanagedObject(), (ZcGePoint3d*)&point, (ZcGeTol*)&tolerance), true);
			return result;
		}

		public unsafe Entity3d GetOrthoProjectEntity(Plane projectionPlane, Tolerance tolerance)
		{
			Entity3d result = (Entity3d)Entity3d.Create((IntPtr)Module1.GeCurve3dGetOrthoProjectEntity(GetUnmanagedObject(), projectionPlane.GetUnmanagedObject(), (ZcGeTol*)&tolerance), true);
			return result;
		}

		public unsafe double GetParameterOf(Point3d point, Tolerance tolerance)
		{
			double result = Module1.GeCurve3dGetParameterOf(GetUnmanagedObject(), (ZcGePoint3d*)&point, (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe PointOnCurve3d GetProjectedClosestPointTo(Point3d point, Vector3d projectDirection, Tolerance tolerance)
		{
			PointOnCurve3d result = (PointOnCurve3d)Entity3d.Create((IntPtr)Module1.GeCurve3dGetProjectedClosestPointTo(GetUnmanagedObject(), (ZcGePoint3d*)&point, (ZcGeVector3d*)&projectDirection, (ZcGeTol*)&tolerance), true);
			return result;
		}

		public unsafe PointOnCurve3d[] GetProjectedClosestPointTo(Curve3d curve3d, Vector3d projectDirection, Tolerance tolerance)
		{
			// Each native entity pointer is wrapped with autoDelete true. GeFreeArray releases the
			// pointer array only after every element has been read.
			ZcGePointOnCurve3d** pEntities = null;
			int count = Module1.GeCurve3dGetProjectedClosestPointTo(GetUnmanagedObject(), &pEntities, curve3d.GetUnmanagedObject(), (ZcGeVector3d*)&projectDirection, (ZcGeTol*)&tolerance);
			PointOnCurve3d[] result = new PointOnCurve3d[count];
			for (int i = 0; i < count; i++)
			{
				result[i] = (PointOnCurve3d)Entity3d.Create((IntPtr)pEntities[i], true);
			}
			Module1.GeFreeArray(pEntities);
			return result;
		}

		public unsafe Entity3d GetProjectedEntity(Plane projectionPlane, Vector3d projectDirection, Tolerance tolerance)
		{
			Entity3d result = (Entity3d)Entity3d.Create((IntPtr)Module1.GeCurve3dGetProjectedEntity(GetUnmanagedObject(), projectionPlane.GetUnmanagedObject(), (ZcGeVector3d*)&projectDirection, (ZcGeTol*)&tolerance), true);
			return result;
		}

		public unsafe Curve3d[] GetTrimmedOffset(double distance, Vector3d planeNormal, OffsetCurveExtensionType extensionType, Tolerance tolerance)
		{
			ZcGeCurve3d** pEntities = null;
			// extensionType goes as its int value, so the enum values must match the native
			// numbering.
			int count = Module1.GeCurve3dGetTrimmedOffset(GetUnmanagedObject(), &pEntities, distance, (ZcGeVector3d*)&planeNormal, (int)extensionType, (ZcGeTol*)&tolerance);
			Curve3d[] result = new Curve3d[count];
			for (int i = 0; i < count; i++)
			{
				result[i] = (Curve3d)Entity3d.Create((IntPtr)pEntities[i], true);
			}
			Module1.GeFreeArray(pEntities);
			return result;
		}

		public unsafe bool IsClosed(Tolerance tolerance)
		{
			bool result = Module1.GeCurve3dIsClosed(GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsCoplanarWith(Curve3d curve3d, out Plane plane, Tolerance tolerance)
		{
			ZcGePlane* pPlane = null;
			bool result = Module1.GeCurve3dIsCoplanarWith(GetUnmanagedObject(), curve3d.GetUnmanagedObject(), &pPlane, (ZcGeTol*)&tolerance);
			// If the native call leaves pPlane null, plane comes back null while result still
			// carries the answer.
			plane = (Plane)Entity3d.Create((IntPtr)pPlane, true);
			return result;
		}

		public unsafe bool IsDegenerate(out Entity3d entity, Tolerance tolerance)
		{
			ZcGeEntity3d* pEntity = null;
			bool result = Module1.GeCurve3dIsDegenerate(GetUnmanagedObject(), &pEntity, (ZcGeTol*)&tolerance);
			// A null pEntity gives a null entity, and a non-null one is owned by its wrapper.
			entity = Entity3d.Create((IntPtr)pEntity, true);
			return result;
		}

		public unsafe bool IsLinear(out Line3d line, Tolerance tolerance)
		{
			ZcGeLine3d* pLine = null;
			bool result = Module1.GeCurve3dIsLinear(GetUnmanagedObject(), &pLine, (ZcGeTol*)&tolerance);
			// If the native call leaves pLine null, line comes back null.
			line = (Line3d)Entity3d.Create((IntPtr)pLine, true);
			return result;
		}

		public unsafe bool IsOn(Point3d point, out double value, Tolerance tolerance)
		{
			bool result;
			value = default;
			// An out parameter may live on the heap, so its address is taken under fixed.
			fixed (double* pValue = &value)
			{
				result = Module1.GeCurve3dIsOn(GetUnmanagedObject(), (ZcGePoint3d*)&point, (double*)pValue, (ZcGeTol*)&tolerance);
			}
			return result;
		}

		public unsafe bool IsOn(double value, Tolerance tolerance)
		{
			// A parameter value is tested here, not a point. The native overload is picked by the
			// double argument.
			bool result = Module1.GeCurve3dIsOn(GetUnmanagedObject(), value, (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsOn(Point3d point, Tolerance tolerance)
		{
			bool result = Module1.GeCurve3dIsOn(GetUnmanagedObject(), (ZcGePoint3d*)&point, (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsPlanar(out Plane plane, Tolerance tolerance)
		{
			ZcGePlane* pPlane = null;
			bool result = Module1.GeCurve3dIsPlanar(GetUnmanagedObject(), &pPlane, (ZcGeTol*)&tolerance);
			// If the native call leaves pPlane null, plane comes back null.
			plane = (Plane)Entity3d.Create((IntPtr)pPlane, true);
			return result;
		}
	}

	public abstract partial class LinearEntity3d
	{
		public unsafe Point3d[] IntersectWith(PlanarEntity plane, Tolerance tolerance)
		{
			ZcGePoint3d* pPoints = null;
			int count = Module1.GeLinearEntity3dIntersectWith(GetUnmanagedObject(), &pPoints, plane.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return GeArrays.TakePoints(pPoints, count);
		}

		public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tolerance)
		{
			ZcGePoint3d* pPoints = null;
			// This shares its native name with the plane overload. The pointer type of the other
			// entity selects the native overload.
			int count = Module1.GeLinearEntity3dIntersectWith(GetUnmanagedObject(), &pPoints, line.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return GeArrays.TakePoints(pPoints, count);
		}

		public unsafe bool IsColinearTo(LinearEntity3d line, Tolerance tolerance)
		{
			bool result = Module1.GeLinearEntity3dIsColinearTo(GetUnmanagedObject(), line.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsOn(Plane plane, Tolerance tolerance)
		{
			bool result = Module1.GeLinearEntity3dIsOn(GetUnmanagedObject(), plane.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsParallelTo(PlanarEntity plane, Tolerance tolerance)
		{
			bool result = Module1.GeLinearEntity3dIsParallelTo(GetUnmanagedObject(), plane.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsParallelTo(LinearEntity3d line, Tolerance tolerance)
		{
			bool result = Module1.GeLinearEntity3dIsParallelTo(GetUnmanagedObject(), line.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsPerpendicularTo(PlanarEntity plane, Tolerance tolerance)
		{
			bool result = Module1.GeLinearEntity3dIsPerpendicularTo(GetUnmanagedObject(), plane.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe bool IsPerpendicularTo(LinearEntity3d line, Tolerance tolerance)
		{
			bool result = Module1.GeLinearEntity3dIsPerpendicularTo(GetUnmanagedObject(), line.GetUnmanagedObject(), (ZcGeTol*)&tolerance);
			return result;
		}

		public unsafe LinearEntity3d Overlap(LinearEntity3d line, Tolerance tolerance)
		{
			// A null native overlap gives a null result, and a non-null one is owned by the
			// wrapper.
			LinearEntity3d result = (LinearEntity3d)Entity3d.Create((IntPtr)Module1.GeLinearEntity3dOverlap(GetUnmanagedObject(), line.GetUnmanagedObject(), (ZcGeTol*)&tolerance), true);
			return result;
		}

		public unsafe Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection, Tolerance tolerance)
		{
			ZcGePoint3d* pPoints = null;
			int count = Module1.GeLinearEntity3dProjectedIntersectWith(GetUnmanagedObject(), &pPoints, line.GetUnmanagedObject(), (ZcGeVector3d*)&projectionDirection, (ZcGeTol*)&tolerance);
			return GeArrays.TakePoints(pPoints, count);
		}
	}

	/// <summary>
	/// Maps a native entity to a managed wrapper type by the class name the native side reports.
	/// </summary>
	internal static class GeometryWrappers
	{
		/// <summary>
		/// Wraps a native geometry entity in the managed class whose [Wrapper] names its native
		/// class; null for a null pointer or a class nobody wraps.
		/// </summary>
		internal static unsafe object Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// A zero pointer returns null before the class name is asked, so GeEntityClassName
			// never gets a null entity.
			if (unmanagedPointer == IntPtr.Zero)
			{
				return null;
			}
			char* name = Module1.GeEntityClassName((void*)unmanagedPointer);
			// A null native name is passed on as a null string. A null type from ManagedType gives
			// null below.
			Type type = RXClass.ManagedType(name == null ? null : new string(name));
			if (type == null)
			{
				return null;
			}
			// NonPublic lets Activator reach the internal (IntPtr, bool) constructors of the
			// wrappers, and every call builds a new wrapper. A type without that constructor
			// throws MissingMethodException.
			return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { unmanagedPointer, autoDelete }, null);
		}
	}
}

namespace EvnoTec.ZaldeLix.Geometry
{
	public abstract partial class Curve3d
	{
		internal static unsafe Curve3d Create(ZcGeCurve3d* unmanagedPointer)
		{
			// autoDelete is false, so the wrapper does not own the native curve, as for items of a
			// native array.
			return (Curve3d)Entity3d.Create((IntPtr)unmanagedPointer, false);
		}
	}



}
