/*
 * Extends the distant light traits with abstract lamp color, physical intensity, shadow and sky
 * properties, reaching the same native object through a ZcGiDistantLightTraits2 pointer. The
 * internal implementation answers ShadowParameters and SkyParameters with null and discards values
 * assigned to them.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("AcGiDistantLightTraits2")]
	public abstract class DistantLightTraits2 : DistantLightTraits
	{
		public abstract ColorRGB LampColor
		{
			get;
			set;
		}

		unsafe internal ZcGiDistantLightTraits2* GetImpObj()
		{
			// No conversion happens: the pointer held by the base class is reinterpreted as the
			// derived native type.
			return (ZcGiDistantLightTraits2*)base.GetImpObj();
		}

		public abstract double PhysicalIntensity
		{
			get;
			set;
		}

		public abstract ShadowParameters2 ShadowParameters
		{
			get;
			set;
		}

		public abstract SkyParameters SkyParameters
		{
			get;
			set;
		}

		protected internal DistantLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

	}

	internal sealed partial class ImpDistantLightTraits2 : DistantLightTraits2
	{
		public override ShadowParameters2 ShadowParameters
		{
			get
			{
				return null;
			}
			set
			{ }
		}

		public override SkyParameters SkyParameters
		{
			get
			{
				return null;
			}
			set
			{ }
		}

		public ImpDistantLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
