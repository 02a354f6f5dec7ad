/*
 * Adds abstract lamp color, physical intensity and shadow parameter properties to SpotLightTraits,
 * and reinterprets the base native pointer as a ZcGiSpotLightTraits2. The internal implementation
 * overrides only ShadowParameters, whose getter returns null and whose setter discards the value.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("AcGiSpotLightTraits2")]
	public abstract class SpotLightTraits2 : SpotLightTraits
	{
		public abstract ColorRGB LampColor
		{
			get;
			set;
		}

		unsafe internal ZcGiSpotLightTraits2* GetImpObj()
		{
			return (ZcGiSpotLightTraits2*)base.GetImpObj();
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


		protected internal SpotLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

	}

	internal sealed partial class ImpSpotLightTraits2 : SpotLightTraits2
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

		public ImpSpotLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
