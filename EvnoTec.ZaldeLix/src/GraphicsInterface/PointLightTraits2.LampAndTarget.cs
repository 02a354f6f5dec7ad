using System;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	// The lamp color and physical intensity of ImpPointLightTraits2 (PointLightTraits2.cs), over the native light traits.
	internal sealed partial class ImpPointLightTraits2
	{
		public override unsafe ColorRGB LampColor
		{
			get
			{
				// Starts zeroed, and the native call fills it through its address.
				ColorRGB color = default;
				Module1.PointLightTraits2GetLampColor(GetImpObj(), (ZcGiColorRGB*)&color);
				return color;
			}
			// Passes the address of the by-value copy, so the caller's color is not changed.
			set => Module1.PointLightTraits2SetLampColor(GetImpObj(), (ZcGiColorRGB*)&value);
		}

		public override unsafe double PhysicalIntensity
		{
			get => Module1.PointLightTraits2GetPhysicalIntensity(GetImpObj());
			set => Module1.PointLightTraits2SetPhysicalIntensity(GetImpObj(), value);
		}

		/// <summary>
		/// HasTarget and TargetLocation are set by separate calls; this side does not link them.
		/// </summary>
		public override unsafe bool HasTarget
		{
			get => Module1.PointLightTraits2HasTarget(GetImpObj());
			set => Module1.PointLightTraits2SetHasTarget(GetImpObj(), value);
		}

		public override unsafe Point3d TargetLocation
		{
			get
			{
				Point3d target = default;
				Module1.PointLightTraits2GetTargetLocation(GetImpObj(), (ZcGePoint3d*)&target);
				return target;
			}
			set => Module1.PointLightTraits2SetTargetLocation(GetImpObj(), (ZcGePoint3d*)&value);
		}
	}
}
