using System;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	// The lamp color and physical intensity of ImpDistantLightTraits2 (DistantLightTraits2.cs), over the native light traits.
	internal sealed partial class ImpDistantLightTraits2
	{
		public override unsafe ColorRGB LampColor
		{
			get
			{
				ColorRGB color = default;
				Module1.DistantLightTraits2GetLampColor(GetImpObj(), (ZcGiColorRGB*)&color);
				return color;
			}
			set => Module1.DistantLightTraits2SetLampColor(GetImpObj(), (ZcGiColorRGB*)&value);
		}

		public override unsafe double PhysicalIntensity
		{
			get => Module1.DistantLightTraits2GetPhysicalIntensity(GetImpObj());
			set => Module1.DistantLightTraits2SetPhysicalIntensity(GetImpObj(), value);
		}
	}
}
