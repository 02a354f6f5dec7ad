/*
 * Wraps a native graphics view and defines StereoParameters, an immutable pair of magnitude and
 * parallax. Most View methods here forward to a fuller overload with one fixed extra argument,
 * such as TwoLights lighting, parallel projection or a true flag. Image capture returns null, Mode
 * reads as None and ignores writes, and IsInteractive is false.
 */
using System;
using System.Drawing;

using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	public struct StereoParameters
	{
		internal double m_magnitude;
		internal double m_parallax;

		public double Magnitude => m_magnitude;

		public double Parallax => m_parallax;

		public StereoParameters(double magnitude, double parallax)
		{
			m_magnitude = magnitude;
			m_parallax = parallax;
		}
	}

	[Wrapper("ZcGsView")]
	public partial class View : DisposableWrapper
	{
		/// <summary>
		/// Set once, from the constructor's zaldelixView argument.
		/// </summary>
		private bool m_bZaldeLixView;

		internal unsafe ZcGsView* GetUnmanagedObject()
		{
			return (ZcGsView*)UnmanagedObject.ToPointer();
		}

		protected internal View(IntPtr unmanagedPointer, bool autoDelete, bool zaldelixView)
			: base(unmanagedPointer, autoDelete)
		{
			// flag becomes true only after the field is assigned. If anything before that throws,
			// the finally block disposes the base wrapper before the exception leaves the
			// constructor.
			bool flag = false;
			try
			{
				m_bZaldeLixView = zaldelixView;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public View Clone()
		{
			return Clone(true, false);
		}

		/// <summary>
		/// graphicsKernelPointer is ignored and autoCADView becomes the zaldelixView flag, so this
		/// overload matches the three-argument one.
		/// </summary>
		public static View Create(IntPtr unmanagedPointer, bool autoDelete, bool autoCADView, IntPtr graphicsKernelPointer)
		{
			return new View(unmanagedPointer, autoDelete, autoCADView);
		}

		public static View Create(IntPtr unmanagedPointer, bool autoDelete, bool zaldeLixView)
		{
			return new View(unmanagedPointer, autoDelete, zaldeLixView);
		}

		public void EnableDefaultLighting(bool bEnable)
		{
			EnableDefaultLighting(bEnable, DefaultLightingType.TwoLights);
		}

		public Point2d GetNumPixelsInUnitSquare(Point3d givenWorldpt)
		{
			return GetNumPixelsInUnitSquare(givenWorldpt, true);
		}

		public Bitmap GetSnapshot(Rectangle rectangle)
		{
			return null;
		}

		public Bitmap RenderToImage(Drawable settings, Rectangle rectScreen, bool flipImage)
		{
			return null;
		}

		public Bitmap RenderToImage(Drawable settings, Rectangle rectScreen)
		{
			return null;
		}

		/// <summary>
		/// Passes the current Viewport with null settings; that overload returns null, so this one
		/// does as well.
		/// </summary>
		public Bitmap RenderToImage()
		{
			Rectangle viewport = Viewport;
			return RenderToImage(null, viewport);
		}

		public void SetView(Point3d position, Point3d target, Vector3d upVector, double fieldWidth, double fieldHeight)
		{
			SetView(position, target, upVector, fieldWidth, fieldHeight, Projection.Parallel);
		}

		/// <summary>
		/// The getter always returns None and the setter discards its value, so a read after any
		/// write still gives None.
		/// </summary>
		public RenderMode Mode
		{
			get
			{
				return RenderMode.None;
			}
			set
			{
			}
		}

		public bool IsInteractive => false;
	}
}
