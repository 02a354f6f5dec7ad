using System;
using System.Drawing;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	// The members of View (View.cs) that its shorter overloads call, each forwarded to the native
	// view.
	public partial class View
	{
		/// <summary>
		/// A native copy of the view, owned by the new wrapper.
		/// </summary>
		public unsafe View Clone(bool cloneViewParameters, bool cloneGeometry)
		{
			return new View((IntPtr)Module1.GsViewClone(GetUnmanagedObject(), cloneViewParameters, cloneGeometry), true, true);
		}

		public unsafe void EnableDefaultLighting(bool bEnable, DefaultLightingType type)
		{
			Module1.GsViewEnableDefaultLighting(GetUnmanagedObject(), bEnable, (int)type);
		}

		public unsafe Point2d GetNumPixelsInUnitSquare(Point3d givenWorldpt, bool usePerspective)
		{
			Point2d pixels = default;
			Module1.GsViewGetNumPixelsInUnitSquare(GetUnmanagedObject(), (ZcGePoint3d*)&givenWorldpt, (ZcGePoint2d*)&pixels, usePerspective);
			return pixels;
		}

		public unsafe void SetView(Point3d position, Point3d target, Vector3d upVector, double fieldWidth, double fieldHeight, Projection projection)
		{
			Module1.GsViewSetView(GetUnmanagedObject(), (ZcGePoint3d*)&position, (ZcGePoint3d*)&target, (ZcGeVector3d*)&upVector, fieldWidth, fieldHeight, (int)projection);
		}

		/// <summary>
		/// The rectangle of the device the view covers, in pixels.
		/// </summary>
		public unsafe Rectangle Viewport
		{
			get
			{
				int left = 0, top = 0, right = 0, bottom = 0;
				Module1.GsViewGetViewport(GetUnmanagedObject(), &left, &top, &right, &bottom);
				return Rectangle.FromLTRB(left, top, right, bottom);
			}
		}
	}
}
