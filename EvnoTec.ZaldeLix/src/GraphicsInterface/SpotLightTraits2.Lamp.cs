using System;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	// The lamp color and physical intensity of ImpSpotLightTraits2 (SpotLightTraits2.cs), over the native light traits.
	internal sealed partial class ImpSpotLightTraits2
	{
		public override unsafe ColorRGB LampColor
		{
			get
			{
				ColorRGB color = default;
				Module1.SpotLightTraits2GetLampColor(GetImpObj(), (ZcGiColorRGB*)&color);
				return color;
			}
			set => Module1.SpotLightTraits2SetLampColor(GetImpObj(), (ZcGiColorRGB*)&value);
		}

		public override unsafe double PhysicalIntensity
		{
			get => Module1.SpotLightTraits2GetPhysicalIntensity(GetImpObj());
			set => Module1.SpotLightTraits2SetPhysicalIntensity(GetImpObj(), value);
		}
	}
}
