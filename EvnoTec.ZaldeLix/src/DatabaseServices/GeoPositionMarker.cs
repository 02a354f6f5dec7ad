/*
 * Exposes a geo-position marker entity to managed code by forwarding each property get and set to
 * a Module1 function that receives the typed unmanaged pointer from GetUnmanagedObject. The
 * wrapper keeps no values of its own. Every read and write goes to the unmanaged object at the
 * moment of the call, so two reads can differ if native code changes the marker in between.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGeoPositionMarker")]
	public class GeoPositionMarker : Entity
	{
		/// <summary>
		/// Casts the handle held by the Entity base to the typed pointer that each Module1 call
		/// below expects.
		/// </summary>
		internal unsafe ZcDbGeoPositionMarker* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcDbGeoPositionMarker*)((void*)intPtr);
		}

		protected internal GeoPositionMarker(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

		/// <summary>
		/// The managed and unmanaged alignment enums are converted by plain casts, so their numeric
		/// values must match member for member.
		/// </summary>
		public unsafe TextAlignment TextAlignmentType
		{
			get
			{
				return (TextAlignment)Module1.pnu(this.GetUnmanagedObject());
			}
			set
			{
				Module1.pns(this.GetUnmanagedObject(), (ZcDbGeoPositionMarker.TextAlignmentType)value);
			}
		}

		public unsafe bool EnableFrameText
		{
			// MarshalAs U1 makes the bool cross the interop boundary as a single byte, in both the
			// getter and the setter below.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.pnr(this.GetUnmanagedObject());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.pnq(this.GetUnmanagedObject(), value);
			}
		}

		public unsafe bool MTextVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.pnp(this.GetUnmanagedObject());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.pno(this.GetUnmanagedObject(), value);
			}
		}

		public unsafe MText MText
		{
			get
			{
				// Each read builds a new MText wrapper around the pointer returned by pnn and
				// passes true as autoDelete.
				IntPtr unmanagedPointer = new IntPtr((void*)Module1.pnn(this.GetUnmanagedObject()));
				return new MText(unmanagedPointer, true);
			}
			set
			{
				// A null MText is sent on as a null pointer.
				Module1.pnm(this.GetUnmanagedObject(), (value == null) ? null : value.GetUnmanagedObject());
			}
		}

		public unsafe double LandingGap
		{
			get
			{
				return Module1.pnj(this.GetUnmanagedObject());
			}
			set
			{
				Module1.pni(this.GetUnmanagedObject(), value);
			}
		}

		public unsafe double Radius
		{
			get
			{
				return Module1.pnh(this.GetUnmanagedObject());
			}
			set
			{
				Module1.png(this.GetUnmanagedObject(), value);
			}
		}
	}
}
