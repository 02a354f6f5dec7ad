using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	// The settings of ImpMaterialTraits2 (MaterialTraits2.cs), each read from and written to the native traits.
	internal sealed partial class ImpMaterialTraits2
	{
		/// <summary>
		/// ColorBleedScale and the other double settings are passed as given; no range is checked
		/// on this side.
		/// </summary>
		public override unsafe double ColorBleedScale
		{
			get => Module1.MaterialTraits2ColorBleedScaleGet(GetImpObj());
			set => Module1.MaterialTraits2ColorBleedScaleSet(GetImpObj(), value);
		}

		/// <summary>
		/// Enum settings cross as int: a value with no named member is passed on and read back by
		/// cast, without an error.
		/// </summary>
		public override unsafe FinalGatherMode FinalGather
		{
			get => (FinalGatherMode)Module1.MaterialTraits2FinalGatherGet(GetImpObj());
			set => Module1.MaterialTraits2FinalGatherSet(GetImpObj(), (int)value);
		}

		public override unsafe GlobalIlluminationMode GlobalIllumination
		{
			get => (GlobalIlluminationMode)Module1.MaterialTraits2GlobalIlluminationGet(GetImpObj());
			set => Module1.MaterialTraits2GlobalIlluminationSet(GetImpObj(), (int)value);
		}

		public override unsafe double IndirectBumpScale
		{
			get => Module1.MaterialTraits2IndirectBumpScaleGet(GetImpObj());
			set => Module1.MaterialTraits2IndirectBumpScaleSet(GetImpObj(), value);
		}

		public override unsafe double Luminance
		{
			get => Module1.MaterialTraits2LuminanceGet(GetImpObj());
			set => Module1.MaterialTraits2LuminanceSet(GetImpObj(), value);
		}

		/// <summary>
		/// LuminanceMode and Luminance are set by separate native calls; on this side neither
		/// setter touches the other.
		/// </summary>
		public override unsafe LuminanceMode LuminanceMode
		{
			get => (LuminanceMode)Module1.MaterialTraits2LuminanceModeGet(GetImpObj());
			set => Module1.MaterialTraits2LuminanceModeSet(GetImpObj(), (int)value);
		}

		public override unsafe double ReflectanceScale
		{
			get => Module1.MaterialTraits2ReflectanceScaleGet(GetImpObj());
			set => Module1.MaterialTraits2ReflectanceScaleSet(GetImpObj(), value);
		}

		public override unsafe double TransmittanceScale
		{
			get => Module1.MaterialTraits2TransmittanceScaleGet(GetImpObj());
			set => Module1.MaterialTraits2TransmittanceScaleSet(GetImpObj(), value);
		}

		public override unsafe bool TwoSided
		{
			get => Module1.MaterialTraits2TwoSidedGet(GetImpObj());
			set => Module1.MaterialTraits2TwoSidedSet(GetImpObj(), value);
		}
	}
}
