/*
 * Adds abstract target, lamp color, physical intensity, shadow parameter and target location
 * properties to PointLightTraits, and reads the base native pointer as a ZcGiPointLightTraits2.
 * The internal implementation overrides only ShadowParameters, returning null from its getter and
 * discarding assigned values, so callers must handle a null result.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("AcGiPointLightTraits2")]
	public abstract class PointLightTraits2 : PointLightTraits
	{
		public abstract bool HasTarget
		{
			get;
			set;
		}

		public abstract ColorRGB LampColor
		{
			get;
			set;
		}

		unsafe internal ZcGiPointLightTraits2* GetImpObj()
		{
			return (ZcGiPointLightTraits2*)base.GetImpObj();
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

		public abstract Point3d TargetLocation
		{
			get;
			set;
		}

		protected internal PointLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

	}

	internal sealed partial class ImpPointLightTraits2 : PointLightTraits2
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

		public ImpPointLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
