/*
 * Wraps native shadow parameters with equality by identity: Equals and == match only the same
 * instance, and the hash follows the native pointer. Instances come from Create or the protected
 * constructor around an existing pointer, while the public parameterless constructor passes
 * IntPtr.Zero with auto-delete on.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("AcGiShadowParameters2")]
	public sealed class ShadowParameters2 : ShadowParameters
	{
		unsafe internal ZcGiShadowParameters2* GetImpObj()
		{
			return (ZcGiShadowParameters2*)base.GetImpObj();
		}

		internal static ShadowParameters2 Create(IntPtr unmanagedPointer, bool bAutoDelete)
		{
			return new ShadowParameters2(unmanagedPointer, bAutoDelete);
		}

		public ShadowParameters2(ShadowParameters @params)
		{
		}

		public ShadowParameters2()
			: base(IntPtr.Zero, true)
		{
		}

		protected internal ShadowParameters2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public sealed override bool Equals(object obj)
		{
			// True only for the same instance.
			return ReferenceEquals(this, obj);
		}

		public sealed override int GetHashCode()
		{
			// Based on the native address, so the value is folded on 64-bit and is 0 when no
			// native object exists.
			return UnmanagedObject.GetHashCode();
		}

		public static bool operator ==(ShadowParameters2 a, ShadowParameters2 b)
		{
			// Two nulls are equal, and a null left side never equals a non-null right side. A
			// non-null left side defers to Equals, so a null right side yields false.
			if ((object)a == null)
				return (object)b == null;
			return a.Equals(b);
		}

		public static bool operator !=(ShadowParameters2 a, ShadowParameters2 b)
		{
			return !(a == b);
		}

		public double ExtendedLightLength
		{
			get { return 0; }
			set	{}
		}

		public double ExtendedLightRadius
		{
			get	{ return 0; }
			set	{}
		}

		public ExtendedLightShape ExtendedLightShape
		{
			get { return ExtendedLightShape.Linear; }
			set {}
		}

		public double ExtendedLightWidth
		{
			get	{ return 0; }
			set	{}
		}

		public short ShadowSamples
		{
			get { return 0; }
			set	{}
		}

		public bool ShapeVisibility
		{
			get	{ return false; }
			set	{}
		}
	}
}
