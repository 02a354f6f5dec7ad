using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
	[Wrapper("ZcGeVector2d")]
	public partial struct Vector2d : IFormattable
	{
		internal double m_x;

		internal double m_y;

		//
		// Summary:
		//     Returns the string representation of this vector. This method is used implicitly
		//     when cast the vector as a string.
		//
		// Returns:
		//     The string representation of this vector.
		public string ToString(IFormatProvider provider)
		{
			// Delegates with a null format, so only the provider affects the output.
			string s = ToString(null, provider);
			return s;
		}

		//
		// Summary:
		//     Returns the string representation of this vector. This method is used implicitly
		//     when cast the vector as a string.
		//
		//
		// Returns:
		//     The string representation of this vector.
		public override string ToString()
		{
			// Null format and null provider make the output depend on the current culture.
			string s = ToString(null, null);
			return s;
		}

		//
		// Summary:
		//     Vecotr in the X direction.
		public static Vector2d XAxis
		{
			get
			{
				// A new unit vector along +X is built on every read; being a struct, callers get
				// their own copy.
				Vector2d vector2d = new Vector2d(1, 0);
				return vector2d;
			}
		}

		//
		// Summary:
		//     Vecotr in the Y direction.
		public static Vector2d YAxis
		{
			get
			{
				// A new unit vector along +Y is built on every read; being a struct, callers get
				// their own copy.
				Vector2d vector2d = new Vector2d(0, 1);
				return vector2d;
			}
		}
	}

	[Wrapper("ZcGePoint2d")]
	public partial struct Point2d : IFormattable
	{
		internal double x;

		internal double y;

		//
		// Summary:
		//     Constructs a new Autodesk.AutoCAD.Geometry.Point2d from two doubles.
		//
		// Parameters:
		//   x:
		//     X.
		//
		//   y:
		//     Y.
		public Point2d(double x, double y)
		{
			// Coordinates are stored as given; NaN or infinity are not rejected.
			this.x = x;
			this.y = y;
		}

		//
		// Summary:
		//     Constructs a new Autodesk.AutoCAD.Geometry.Point2d from an array of doubles.
		//
		// Parameters:
		//   xy:
		//     X,Y coordinates of the Point.
		public Point2d(double[] xy)
		{
			// The array must hold at least two values: a null array throws NullReferenceException,
			// a shorter one throws IndexOutOfRangeException, and values after index 1 are ignored.
			// For example, {3, 4, 9} gives the point (3, 4).
			this.x = xy[0];
			this.y = xy[1];
		}

		//
		// Summary:
		//     Returns the string representation of this Point.
		//
		// Parameters:
		//   provider:
		//
		// Returns:
		//     The string representation of this Point.
		public string ToString(IFormatProvider provider)
		{
			// Delegates with a null format, so only the provider affects the output.
			string s = ToString(null, provider);
			return s;
		}

		//
		// Summary:
		//     Returns the string representation of this Point.
		//     This method is used implicitly when cast the Point as a string.
		//
		// Returns:
		//     The string representation of this Point.
		public override string ToString()
		{
			// Null format and null provider make the output depend on the current culture.
			string s = ToString(null, null);
			return s;
		}

		//
		// Summary:
		//     Gets the X or Y of the Point using an index.
		//
		// Parameters:
		//   i:
		//     0 for X, 1 for Y
		//
		// Returns:
		//     X or Y coordinate of the Point.
		[IndexerName("Coordinate")]
		public double this[int i]
		{
			get
			{
				// Any index greater than 1 throws ArgumentOutOfRangeException.
				if (i > 1)
				{
					throw new ArgumentOutOfRangeException("i");
				}

				double result;
				// Index 0 selects x; every other index that passes the check above selects y.
				if (i == 0)
				{
					result = x;
				}
				else
				{
					result = y;
				}
				return result;
			}
		}

		//
		// Summary:
		//     The origin of the Autodesk.AutoCAD.Geometry.Point2d (0,0).
		public static Point2d Origin
		{
			get
			{
				// A new (0, 0) value is built on every read, so callers get their own copy.
				Point2d point2d = new Point2d(0.0, 0.0);
				return point2d;
			}
		}

		//
		// Summary:
		//     Gets the X of the Point.
		public double X
		{
			get
			{
				return this.x;
			}
		}

		//
		// Summary:
		//     Gets the Y of the Point.
		public double Y
		{
			get
			{
				return this.y;
			}
		}
	}

	//
	// Summary:
	//     This the base class for 2-d entities in the 2-d space.
	//
	// Remarks:
	//     This class and its derives are the .NET wrappers for ObjectARX sites GeEntity2d
	//     class and its derives.
	[Wrapper("ZcGeEntity2d")]
	public abstract partial class Entity2d : DisposableWrapper, System.ICloneable
	{
		/// <summary>
		/// Returns the native pointer held by the base wrapper, cast to the 2D entity type.
		/// </summary>
		internal unsafe ZcGeEntity2d* GetUnmanagedObject()
		{
			if (this == null)
            {
				return null;
            }
			IntPtr wrapperObject = base.UnmanagedObject;
			return (ZcGeEntity2d*)wrapperObject.ToPointer();
		}

		/// <summary>
		/// private protected limits derivation to types in this assembly that derive from this
		/// class.
		/// </summary>
		private protected Entity2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}

	//
	// Summary:
	//     Interval objects are ranges between two doubles. The range can be open at one
	//     or both ends if one (or both) ends are at a infinity. The type of the interval
	//     described by the unbounded, bounded, boundLow, or boundHigh. The range property
	//     indicates the range covered by the interval. The use of infinities means an interval
	//     can never be empty.
	[Wrapper("ZcGeInterval")]
	public sealed partial class Interval : DisposableWrapper
	{
		internal static unsafe ZcGeInterval* GetUnmanagedObject(Interval value)
		{
			// A null Interval maps to a null native pointer, so a native call can receive "no
			// interval".
			if (value == null)
            {
				return null;
            }
			return value.GetUnmanagedObject();
		}

		/// <summary>
		/// Returns the native pointer held by the wrapper, cast to the interval type.
		/// </summary>
		internal unsafe ZcGeInterval* GetUnmanagedObject()
		{
			if (this == null)
            {
				return null;
            }
			IntPtr wrapperObject = UnmanagedObject;
			return (ZcGeInterval*)wrapperObject.ToPointer();
		}

		//
		// Summary:
		//     Intrnal constructor.
		internal Interval(IntPtr obj, bool autoDelete) : base(obj, autoDelete)
		{
		}

		//
		// Summary:
		//     Static property to retrieve an interval that is (-inf, +inf).
		//
		// Returns:
		//     The unbounded interval.
		public static Interval Unbounded
		{
			get
			{
				// A new wrapper is created on every read, so each caller owns and should dispose
				// its own instance.
				return new Interval();
			}
		}
	}

	//
	// Summary:
	//     This is the base class for the 3-d entities, i.e. Line3d, Plane, Point3d, BoundBlock3d..
	//
	// Remarks:
	//     This class is the .NET wrapper for the ObjectARX GeEntity3d.h class on which varioues
	//     other classes are implicitly dependant.
	[Wrapper("ZcGeEntity3d")]
	public abstract partial class Entity3d : DisposableWrapper, System.ICloneable
	{
		/// <summary>
		/// Returns the native pointer held by the base wrapper, cast to the 3D entity type.
		/// </summary>
		internal unsafe ZcGeEntity3d* GetUnmanagedObject()
		{
			if (this == null)
            {
				return null;
            }
			IntPtr wrapperObject = base.UnmanagedObject;
			return (ZcGeEntity3d*)wrapperObject.ToPointer();
		}

		/// <summary>
		/// private protected limits derivation to types in this assembly that derive from this
		/// class.
		/// </summary>
		private protected Entity3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}

	//
	// Summary:
	//     This class is a .NET wrapper for the ObjectARX GeSurface class. This class encapsulates
	//     all type of surface be it a planar surface or a nonplanar surface. <seealso cref="T:Autodesk.AutoCAD.Geometry.PlanarSurface"/>
	[Wrapper("ZcGeSurface")]
	public abstract partial class Surface : Entity3d
	{
		/// <summary>
		/// Returns the native pointer held by the base wrapper, cast to the surface type.
		/// </summary>
		internal unsafe ZcGeSurface* GetUnmanagedObject()
		{
			if (this == null)
			{
				return null;
			}
			IntPtr wrapperObject = base.UnmanagedObject;
			return (ZcGeSurface*)wrapperObject.ToPointer();
		}

		internal Surface(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// Wraps an existing native surface without taking ownership.
		/// </summary>
		internal unsafe static Surface Create(ZcGeSurface* unmanagedPointer)
		{
			IntPtr wrapperObject = new IntPtr(unmanagedPointer);
			// autoDelete is false, so disposing the returned wrapper leaves the native surface to
			// its owner. The cast throws InvalidCastException if Entity3d.Create returns a type
			// that is not a Surface.
			Surface result = (Surface)Entity3d.Create(wrapperObject, false);
			return result;
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d tolerance(global)
		//     as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Surface.ClosestPointTo(Autodesk.AutoCAD.Geometry.Point3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified point and tolerances.
		//
		// Parameters:
		//   point:
		//     User defined point
		//
		// Returns:
		//     A surface that is closest to the specified tolerance from the User suppplied point
		//     is returned.
		public Point3d ClosestPointTo(Point3d point)
		{
			// Tolerance.Global is read at call time, so a change to the global tolerance affects
			// every tolerance-free overload in these classes from then on.
			Tolerance tolerance = Tolerance.Global;
			return ClosestPointTo(point, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the distance
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Surface.DistanceTo(Autodesk.AutoCAD.Geometry.Point3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified point and tolerances.
		//
		// Parameters:
		//   point:
		//     The point whose distance to this surface function should return.
		//
		// Returns:
		//     Returns the minimum distance between the specified point and this surface.
		public double DistanceTo(Point3d point)
		{
			// Same global tolerance as the other overloads; pass a Tolerance explicitly to get
			// results that do not depend on global state.
			Tolerance tolerance = Tolerance.Global;
			return DistanceTo(point, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Surface.GetClosestPointTo(Autodesk.AutoCAD.Geometry.Point3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified point and tolerances.
		//
		// Parameters:
		//   point:
		//     User defined point
		//
		// Returns:
		//     A instance of the Autodesk.AutoCAD.Geometry.PointOnSurface class is returned
		//     which details the point on the surface closest to the specified point, its parameter
		//     etc.
		public PointOnSurface GetClosestPointTo(Point3d point)
		{
			// The returned PointOnSurface comes from the overload that takes a Tolerance; this
			// method only supplies the global tolerance.
			Tolerance tolerance = Tolerance.Global;
			return GetClosestPointTo(point, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Surface.IsClosedInU(Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the tolerances.
		//
		// Returns:
		//     True if this is closed in u else returns false..
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsClosedInU()
		{
			// A surface that closes only within a looser tolerance reports false here unless the
			// global tolerance is loose enough.
			Tolerance tolerance = Tolerance.Global;
			bool result = IsClosedInU(tolerance);
			return result;
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Surface.IsClosedInV(Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the tolerances.
		//
		// Returns:
		//     True if the surface is closedin V else returns false.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsClosedInV()
		{
			// A surface that closes only within a looser tolerance reports false here unless the
			// global tolerance is loose enough.
			Tolerance tolerance = Tolerance.Global;
			bool result = IsClosedInV(tolerance);
			return result;
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Surface.IsOn(Autodesk.AutoCAD.Geometry.Point3d,Autodesk.AutoCAD.Geometry.Point2d@,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified point and tolerances.
		//
		// Parameters:
		//   point:
		//     The point being tested for lying on the surface.
		//
		//   parameterPoint:
		//     The equilant point on the surface in 2d space based on the paramaters.
		//
		// Returns:
		//     Returns true if the specified point is on the surface within the specified tolerances,
		//     else returns false.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsOn(Point3d point, out Point2d parameterPoint)
		{
			// parameterPoint is set by the overload that takes a Tolerance; this method adds
			// nothing to it.
			Tolerance tolerance = Tolerance.Global;
			bool result = IsOn(point, out parameterPoint, tolerance);
			return result;
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Surface.ParameterOf(Autodesk.AutoCAD.Geometry.Point3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified point and tolerances.
		//
		// Parameters:
		//   point:
		//     The point whose equivalent parameter is requested.
		//
		// Returns:
		//     Returns the parameter corresponding to the point on the surface.
		public Point2d ParameterOf(Point3d point)
		{
			// Forwards to the overload that takes a Tolerance with the global tolerance; the
			// result is a (u, v) parameter pair in a Point2d.
			Tolerance tolerance = Tolerance.Global;
			return ParameterOf(point, tolerance);
		}
	}

	/// <summary>
	/// Coefficients of the plane equation A*x + B*y + C*z + D = 0. For example, the plane z = 5 is
	/// (0, 0, 1, -5).
	/// </summary>
	public struct PlanarEquationCoefficients
	{
		internal double m_a;

		internal double m_b;

		internal double m_c;

		internal double m_d;

		//
		// Summary:
		//     Constructs a new Autodesk.AutoCAD.Geometry.PlanarEquationCoefficients object
		//     from its four components.
		//
		// Parameters:
		//   a:
		//     A component.
		//
		//   b:
		//     B component.
		//
		//   c:
		//     C component.
		//
		//   d:
		//     D component.
		//
		// Remarks:
		//     It is the caller's responsibility to ensure that a, b, and c are not all zero.
		public PlanarEquationCoefficients(double a, double b, double c, double d)
		{
			// Values are stored without checks; all-zero a, b and c do not describe a plane, and
			// the constructor does not reject them.
			this.m_a = a;
			this.m_b = b;
			this.m_c = c;
			this.m_d = d;
		}

		//
		// Summary:
		//     A component.
		public double A
		{
			get
			{
				return this.m_a;
			}
		}

		//
		// Summary:
		//     B component.
		public double B
		{
			get
			{
				return this.m_b;
			}
		}

		//
		// Summary:
		//     C component.
		public double C
		{
			get
			{
				return this.m_c;
			}
		}

		//
		// Summary:
		//     D component.
		public double D
		{
			get
			{
				return this.m_d;
			}
		}
	}

	//
	// Summary:
	//     This class is a .NET wrapper for the ObjectARX planar entity. This class represents
	//     a planar entity in 3-Dimentional space. This class inturn is inheritted from the
	//     abstract Autodesk.AutoCAD.Geometry.Surface class.
	[Wrapper("ZcGePlanarEnt")]
	public abstract partial class PlanarEntity : Surface
	{
		/// <summary>
		/// Returns the native pointer held by the base wrapper, cast to the planar entity type.
		/// </summary>
		internal unsafe ZcGePlanarEnt* GetUnmanagedObject()
		{
			if (this == null)
            {
				return null;
            }
			IntPtr wrapperObject = base.UnmanagedObject;
			return (ZcGePlanarEnt*)wrapperObject.ToPointer();
		}

		/// <summary>
		/// private protected limits derivation to types in this assembly that derive from this
		/// class.
		/// </summary>
		private protected PlanarEntity(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.PlanarEntity.ClosestPointToLinearEntity(Autodesk.AutoCAD.Geometry.LinearEntity3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified line and tolerances.
		//
		// Parameters:
		//   line:
		//     The Autodesk.AutoCAD.Geometry.LinearEntity3d instance representing the line whose
		//     closet points on this plane are requested.
		//
		// Returns:
		//     An array of points on this planar entity that is closest to the specified line
		//     is returned. In the presence of tolerances, there may be a set of closest points.
		public Point3d[] ClosestPointToLinearEntity(LinearEntity3d line)
		{
			// With a non-zero tolerance more than one point can qualify, which is why an array is
			// returned.
			Tolerance tolerance = Tolerance.Global;
			return ClosestPointToLinearEntity(line, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.PlanarEntity.ClosestPointToPlanarEntity(Autodesk.AutoCAD.Geometry.PlanarEntity,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified plane and tolerances.
		//
		// Parameters:
		//   otherPlane:
		//     The other PlanarEntity instance which is being tested for closet points to this
		//     plane.
		//
		// Returns:
		//     An array of points on this surface which is close to the specified plane entity
		//     is returned. In the presence of tolerances, there may be a set of points.
		public Point3d[] ClosestPointToPlanarEntity(PlanarEntity otherPlane)
		{
			// With a non-zero tolerance more than one point can qualify, which is why an array is
			// returned.
			Tolerance tolerance = Tolerance.Global;
			return ClosestPointToPlanarEntity(otherPlane, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.PlanarEntity.IntersectWith(Autodesk.AutoCAD.Geometry.LinearEntity3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified line entity and tolerances.
		//
		// Parameters:
		//   linearEntity:
		//     The line entity whose intersection points with this plane.
		//
		// Returns:
		//     The intersection points, one is returned if you have specified absolute tolerance,
		//     an array of points would be returned if you had specified a fuzz tolerance.
		public Point3d[] IntersectWith(LinearEntity3d linearEntity)
		{
			// How many points come back depends on the global tolerance passed on here.
			Tolerance tolerance = Tolerance.Global;
			return IntersectWith(linearEntity, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.PlanarEntity.IsCoplanarTo(Autodesk.AutoCAD.Geometry.PlanarEntity,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified object and tolerances.
		//
		// Parameters:
		//   otherPlanarEntity:
		//     The other planar entity being tested for coplanarity with this plane.
		//
		// Returns:
		//     Returns true if the specified planar entity is coplanar with this planar entity,
		//     else returns false.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsCoplanarTo(PlanarEntity otherPlanarEntity)
		{
			// Coplanarity is decided under the global tolerance, so nearly coplanar entities may
			// count as coplanar.
			Tolerance tolerance = Tolerance.Global;
			bool result = IsCoplanarTo(otherPlanarEntity, tolerance);
			return result;
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.PlanarEntity.IsParallelTo(Autodesk.AutoCAD.Geometry.PlanarEntity,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified plane and tolerances.
		//
		// Parameters:
		//   otherPlanarEntity:
		//     The other plane being tests for being parallel to this plane.
		//
		// Returns:
		//     Returns true if the specified plane is parallel to this plane, else returns false.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsParallelTo(PlanarEntity otherPlanarEntity)
		{
			// This overload takes a plane; the LinearEntity3d overload below uses the same global
			// tolerance.
			Tolerance tolerance = Tolerance.Global;
			bool result = IsParallelTo(otherPlanarEntity, tolerance);
			return result;
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.PlanarEntity.IsParallelTo(Autodesk.AutoCAD.Geometry.LinearEntity3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified line and tolerances.
		//
		// Parameters:
		//   linearEntity:
		//     The line being tested for being parallel to this plane.
		//
		// Returns:
		//     Returns true if the specified line is parallel to this plane.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsParallelTo(LinearEntity3d linearEntity)
		{
			// This overload takes a line; overload resolution picks it when the argument is a
			// LinearEntity3d.
			Tolerance tolerance = Tolerance.Global;
			bool result = IsParallelTo(linearEntity, tolerance);
			return result;
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.PlanarEntity.IsPerpendicularTo(Autodesk.AutoCAD.Geometry.PlanarEntity,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified plane and tolerances.
		//
		// Parameters:
		//   linearEntity:
		//     The plane being tested for being perpendicular to this plane.
		//
		// Returns:
		//     Returns true if the specified plane is perpendicular to this plane, else returns
		//     false.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsPerpendicularTo(PlanarEntity linearEntity)
		{
			// The parameter is a PlanarEntity even though it is named linearEntity.
			Tolerance tolerance = Tolerance.Global;
			bool result = IsPerpendicularTo(linearEntity, tolerance);
			return result;
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.PlanarEntity.IsPerpendicularTo(Autodesk.AutoCAD.Geometry.LinearEntity3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified line and tolerances.
		//
		// Parameters:
		//   linearEntity:
		//     The line being tests for being perpendicular to this plane.
		//
		// Returns:
		//     True is returned if the specified line is perpendicular to this plante.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsPerpendicularTo(LinearEntity3d linearEntity)
		{
			// This overload takes a line; overload resolution picks it when the argument is a
			// LinearEntity3d.
			Tolerance tolerance = Tolerance.Global;
			bool result = IsPerpendicularTo(linearEntity, tolerance);
			return result;
		}
	}

	//
	// Summary:
	//     This class is a .NET wrapper for the ObjectARX GeCurve3d class. This class represents
	//     the 3-Dimensional curve entities in the AutoCAD framework.
	[Wrapper("ZcGeCurve3d")]
	public abstract partial class Curve3d : Entity3d
	{
		/// <summary>
		/// Returns the native pointer held by the base wrapper, cast to the curve type.
		/// </summary>
		internal unsafe ZcGeCurve3d* GetUnmanagedObject()
		{
			if (this == null)
            {
				return null;
            }
			IntPtr wrapperObject = base.UnmanagedObject;
			return (ZcGeCurve3d*)wrapperObject.ToPointer();
		}

		internal Curve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.GetArea(System.Double,System.Double,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified parameters and tolerances.
		public double GetArea(double startingParameter, double endingParameter)
		{
			// The area between the two parameters is computed under the global tolerance.
			Tolerance tolerance = Tolerance.Global;
			double result = GetArea(startingParameter, endingParameter, tolerance);
			return result;
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.GetNormalPoint(Autodesk.AutoCAD.Geometry.Point3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified point and tolerances.
		public PointOnCurve3d GetNormalPoint(Point3d point)
		{
			// Forwards the point with the global tolerance to the overload that takes a Tolerance.
			Tolerance tolerance = Tolerance.Global;
			return GetNormalPoint(point, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.GetOrthoProjectEntity(Autodesk.AutoCAD.Geometry.Plane,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified Autodesk.AutoCAD.Geometry.Plane and tolerances.
		public Entity3d GetOrthoProjectEntity(Plane projectionPlane)
		{
			// The returned entity comes from the overload that takes a Tolerance, and the caller
			// handles it as with that overload.
			Tolerance tolerance = Tolerance.Global;
			return GetOrthoProjectEntity(projectionPlane, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.GetParameterOf(Autodesk.AutoCAD.Geometry.Point3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified point and tolerances.
		public double GetParameterOf(Point3d point)
		{
			// A point off the curve is handled as the overload that takes a Tolerance handles it;
			// the global tolerance decides what counts as on the curve.
			Tolerance tolerance = Tolerance.Global;
			return GetParameterOf(point, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.GetProjectedClosestPointTo(Autodesk.AutoCAD.Geometry.Point3d,Autodesk.AutoCAD.Geometry.Vector3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified point, projecton direction and tolerances.
		public PointOnCurve3d GetProjectedClosestPointTo(Point3d point, Vector3d projectDirection)
		{
			// This overload projects a point and returns one result; the Curve3d overload below
			// returns an array.
			Tolerance tolerance = Tolerance.Global;
			return GetProjectedClosestPointTo(point, projectDirection, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.GetProjectedClosestPointTo(Autodesk.AutoCAD.Geometry.Curve3d,Autodesk.AutoCAD.Geometry.Vector3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified curve, projection direction, and tolerances.
		public PointOnCurve3d[] GetProjectedClosestPointTo(Curve3d curve3d, Vector3d projectDirection)
		{
			// This overload projects a curve and can return several points, hence the array.
			Tolerance tolerance = Tolerance.Global;
			return GetProjectedClosestPointTo(curve3d, projectDirection, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.GetProjectedEntity(Autodesk.AutoCAD.Geometry.Plane,Autodesk.AutoCAD.Geometry.Vector3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified plane, projection direction, and tolerances.
		public Entity3d GetProjectedEntity(Plane projectionPlane, Vector3d projectDirection)
		{
			// Forwards plane, direction and the global tolerance to the overload that takes a
			// Tolerance.
			Tolerance tolerance = Tolerance.Global;
			return GetProjectedEntity(projectionPlane, projectDirection, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.GetTrimmedOffset(System.Double,Autodesk.AutoCAD.Geometry.Vector3d,Autodesk.AutoCAD.Geometry.OffsetCurveExtensionType,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified arguments and tolerances.
		public Curve3d[] GetTrimmedOffset(double distance, Vector3d planeNormal, OffsetCurveExtensionType extensionType)
		{
			// Offsetting can split a curve into several pieces, which is why an array is returned.
			Tolerance tolerance = Tolerance.Global;
			return GetTrimmedOffset(distance, planeNormal, extensionType, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.IsClosed(Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the tolerances.
		//
		// Returns:
		//     Callsthe the IsClosed functon with teh specified tolerances..
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsClosed()
		{
			// A curve whose ends differ by less than the global tolerance can report true.
			Tolerance tolerance = Tolerance.Global;
			bool result = IsClosed(tolerance);
			return result;
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.IsCoplanarWith(Autodesk.AutoCAD.Geometry.Curve3d,Autodesk.AutoCAD.Geometry.Plane@,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified curve, plane, and tolerances.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsCoplanarWith(Curve3d curve3d, out Plane plane)
		{
			// plane is set by the overload that takes a Tolerance; this method adds nothing to it.
			Tolerance tolerance = Tolerance.Global;
			return IsCoplanarWith(curve3d, out plane, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.IsDegenerate(Autodesk.AutoCAD.Geometry.Entity3d@,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the tolerances.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsDegenerate(out Entity3d result)
		{
			// result is set by the overload that takes a Tolerance; this method adds nothing to
			// it.
			Tolerance tolerance = Tolerance.Global;
			return IsDegenerate(out result, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.IsLinear(Autodesk.AutoCAD.Geometry.Line3d@,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the tolerances and a out parameter of type Autodesk.AutoCAD.Geometry.Line3d.
		//
		// Returns:
		//     Returns true if the curve is linear within the specified tolerances, and returns
		//     the formal representation of the curve as a line in the line argument.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsLinear(out Line3d line)
		{
			// line is set by the overload that takes a Tolerance; this method adds nothing to it.
			Tolerance tolerance = Tolerance.Global;
			return IsLinear(out line, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.IsOn(Autodesk.AutoCAD.Geometry.Point3d,System.Double@,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified point, tolerances, and the curve parameter.
		//
		// Returns:
		//     Returns true if the specified point is within the spefified tolerances.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsOn(Point3d point, out double value)
		{
			// value receives the curve parameter from the overload that takes a Tolerance.
			Tolerance tolerance = Tolerance.Global;
			return IsOn(point, out value, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.IsOn(System.Double,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified parameter and tolerances.
		//
		// Parameters:
		//   value:
		//     The paramater on the curve.
		//
		// Returns:
		//     Returns true if the curve parameter corresponds to a point on the curve.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsOn(double value)
		{
			// This overload tests a parameter value, not a point; the Point3d overloads are
			// separate.
			Tolerance tolerance = Tolerance.Global;
			return IsOn(value, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.IsOn(Autodesk.AutoCAD.Geometry.Point3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified point and tolerances.
		//
		// Returns:
		//     Returns true if the specified point is on the curve within the specified tolerance.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsOn(Point3d point)
		{
			// Unlike IsOn(Point3d, out double), this overload does not return the parameter.
			Tolerance tolerance = Tolerance.Global;
			return IsOn(point, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.Curve3d.IsPlanar(Autodesk.AutoCAD.Geometry.Plane@,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the tolerances and the out plane parameter.
		//
		// Returns:
		//     Returns true if the curve in planar with this a plane.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsPlanar(out Plane plane)
		{
			// plane is set by the overload that takes a Tolerance; this method adds nothing to it.
			Tolerance tolerance = Tolerance.Global;
			return IsPlanar(out plane, tolerance);
		}
	}

	//
	// Summary:
	//     This class is a .NET wrapper for the ObjectARX GeLinearEnt3d class. This class
	//     represents the LinearEntity3d entities in the AutoCAD framework.
	[Wrapper("ZcGeLinearEnt3d")]
	public abstract partial class LinearEntity3d : Curve3d
	{
		/// <summary>
		/// Returns the native pointer held by the base wrapper, cast to the linear entity type.
		/// </summary>
		internal unsafe ZcGeLinearEnt3d* GetUnmanagedObject()
		{
			if (this == null)
            {
				return null;
            }
			IntPtr wrapperObject = base.UnmanagedObject;
			return (ZcGeLinearEnt3d*)wrapperObject.ToPointer();
		}

		/// <summary>
		/// autoDelete is passed through to the base wrapper and decides whether disposing this
		/// wrapper also deletes the native line.
		/// </summary>
		internal LinearEntity3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.LinearEntity3d.IntersectWith(Autodesk.AutoCAD.Geometry.PlanarEntity,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the plane and tolerances.
		//
		// Parameters:
		//   plane:
		//     The plane which this line/curve may intersect.
		//
		// Returns:
		//     An array of Autodesk.AutoCAD.Geometry.Point3d instances is returned.
		public Point3d[] IntersectWith(PlanarEntity plane)
		{
			// This overload hides the PlanarEntity.IntersectWith direction; here the line is this
			// object and the plane is the argument.
			Tolerance tolerance = Tolerance.Global;
			return IntersectWith(plane, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.LinearEntity3d.IntersectWith(Autodesk.AutoCAD.Geometry.LinearEntity3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified line, and tolernaces.
		//
		// Parameters:
		//   line:
		//     The line with which the intersection with this line is tested.
		//
		// Returns:
		//     An array of points is returned.
		public Point3d[] IntersectWith(LinearEntity3d line)
		{
			// Overload resolution picks this when the argument is a LinearEntity3d rather than a
			// PlanarEntity.
			Tolerance tolerance = Tolerance.Global;
			return IntersectWith(line, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.LinearEntity3d.isColinearTo(Autodesk.AutoCAD.Geometry.LinearEntity3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the line and tolerances.
		//
		// Parameters:
		//   line:
		//     The line entity being tested for colinearity with this line entity.
		//
		// Returns:
		//     Returns true if the specified line is colinear with this line, else returns false.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsColinearTo(LinearEntity3d line)
		{
			Tolerance tolerance = Tolerance.Global;
			// Colinearity is decided under the global tolerance.
			return IsColinearTo(line, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.LinearEntity3d.IsOn(Autodesk.AutoCAD.Geometry.Plane,Autodesk.AutoCAD.Geometry.Tolerance)
		//     function with the specified plane and tolerances.
		//
		// Parameters:
		//   plane:
		//     The plane being tested for whether this line lies in it.
		//
		// Returns:
		//     If the line is within the specified tolerances from the plane, the function returns
		//     true, else returns false.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsOn(Plane plane)
		{
			Tolerance tolerance = Tolerance.Global;
			// The whole line must lie in the plane within the global tolerance.
			return IsOn(plane, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.LinearEntity3d.IsParallelTo(Autodesk.AutoCAD.Geometry.PlanarEntity,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified plane and tolerances.
		//
		// Parameters:
		//   plane:
		//     The plane being ckecked for being parallel to this linear entity.
		//
		// Returns:
		//     True is returned if the line is parallel to the specified plane within the specified
		//     tolerances.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsParallelTo(PlanarEntity plane)
		{
			Tolerance tolerance = Tolerance.Global;
			// This overload takes a plane; overload resolution picks it when the argument is a
			// PlanarEntity.
			return IsParallelTo(plane, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.LinearEntity3d.IsParallelTo(Autodesk.AutoCAD.Geometry.LinearEntity3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified line, and tolerances.
		//
		// Parameters:
		//   line:
		//     The line being tested for being parallel to this line.
		//
		// Returns:
		//     Returns true if the specified line is parallel to this line, else returns false.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsParallelTo(LinearEntity3d line)
		{
			Tolerance tolerance = Tolerance.Global;
			// This overload takes a line; overload resolution picks it when the argument is a
			// LinearEntity3d.
			return IsParallelTo(line, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.LinearEntity3d.IsPerpendicularTo(Autodesk.AutoCAD.Geometry.PlanarEntity,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified plane and tolerances.
		//
		// Parameters:
		//   plane:
		//     The plane being tested for whether this line is perpendicular to the specified
		//     plane.
		//
		// Returns:
		//     True is returned if this line is perpendicular to the specified planar entity.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsPerpendicularTo(PlanarEntity plane)
		{
			Tolerance tolerance = Tolerance.Global;
			// This overload takes a plane; overload resolution picks it when the argument is a
			// PlanarEntity.
			return IsPerpendicularTo(plane, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.LinearEntity3d.IsPerpendicularTo(Autodesk.AutoCAD.Geometry.LinearEntity3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified line and tolerances.
		//
		// Parameters:
		//   line:
		//     The line being tested for being perpendicular to this line.
		//
		// Returns:
		//     Returns true if the specified line is perpendicular to this line, else returns
		//     false.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsPerpendicularTo(LinearEntity3d line)
		{
			Tolerance tolerance = Tolerance.Global;
			// This overload takes a line; overload resolution picks it when the argument is a
			// LinearEntity3d.
			return IsPerpendicularTo(line, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.LinearEntity3d.Overlap(Autodesk.AutoCAD.Geometry.LinearEntity3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specified line and tolerances.
		//
		// Parameters:
		//   line:
		//     The line whose overlap with this line is being tested.
		//
		// Returns:
		//     A more generic linearentity instance is returned (the return value is upcasted
		//     to its base class), if there is no overlap, a NULL object is returned.
		public LinearEntity3d Overlap(LinearEntity3d line)
		{
			Tolerance tolerance = Tolerance.Global;
			// Callers must check the result for null, which means no overlap.
			return Overlap(line, tolerance);
		}

		//
		// Summary:
		//     Overload provideing this function where one doesnot specify tolerances. This function
		//     creates a Autodesk.AutoCAD.Geometry.Tolerance object which holds the Point3d
		//     tolerance(global) as specified in ObjectARX using the GeContext class. Calls Autodesk.AutoCAD.Geometry.LinearEntity3d.ProjectedIntersectWith(Autodesk.AutoCAD.Geometry.LinearEntity3d,Autodesk.AutoCAD.Geometry.Vector3d,Autodesk.AutoCAD.Geometry.Tolerance)
		//     with the specifie argument values.
		//
		// Parameters:
		//   line:
		//     The line being testing against for intersections with this line.
		//
		//   projectionDirection:
		//     The projection direction is represented by this vector.
		//
		// Returns:
		//     An array of Point3d isntances is returned.
		public Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection)
		{
			Tolerance tolerance = Tolerance.Global;
			// Both lines are projected along projectionDirection before the intersection test,
			// using the global tolerance.
			return ProjectedIntersectWith(line, projectionDirection, tolerance);
		}
	}
}
