using System;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	// The settings of ImpRapidRTRenderSettingsTraits (ImpRapidRTRenderSettingsTraits.cs), each read from and written to the native traits.
	internal sealed partial class ImpRapidRTRenderSettingsTraits
	{
		/// <summary>
		/// Filter sizes are float here, not double as in the other traits, and go across without
		/// conversion.
		/// </summary>
		public override unsafe float FilterHeight
		{
			get => Module1.RapidRTRenderSettingsFilterHeightGet(GetUnmanagedObject());
			set => Module1.RapidRTRenderSettingsFilterHeightSet(GetUnmanagedObject(), value);
		}

		public override unsafe float FilterWidth
		{
			get => Module1.RapidRTRenderSettingsFilterWidthGet(GetUnmanagedObject());
			set => Module1.RapidRTRenderSettingsFilterWidthSet(GetUnmanagedObject(), value);
		}

		/// <summary>
		/// Enum settings cross as int; an undefined value is rejected neither on set nor on get.
		/// </summary>
		public override unsafe RapidRTFilterType FilterType
		{
			get => (RapidRTFilterType)Module1.RapidRTRenderSettingsFilterTypeGet(GetUnmanagedObject());
			set => Module1.RapidRTRenderSettingsFilterTypeSet(GetUnmanagedObject(), (int)value);
		}

		public override unsafe RapidRTLightingMode LightingMode
		{
			get => (RapidRTLightingMode)Module1.RapidRTRenderSettingsLightingModeGet(GetUnmanagedObject());
			set => Module1.RapidRTRenderSettingsLightingModeSet(GetUnmanagedObject(), (int)value);
		}

		/// <summary>
		/// RenderLevel and RenderTime are passed as given; no range or sign check is made here.
		/// </summary>
		public override unsafe int RenderLevel
		{
			get => Module1.RapidRTRenderSettingsRenderLevelGet(GetUnmanagedObject());
			set => Module1.RapidRTRenderSettingsRenderLevelSet(GetUnmanagedObject(), value);
		}

		public override unsafe int RenderTime
		{
			get => Module1.RapidRTRenderSettingsRenderTimeGet(GetUnmanagedObject());
			set => Module1.RapidRTRenderSettingsRenderTimeSet(GetUnmanagedObject(), value);
		}

		public override unsafe RapidRTQuitCondition QuitCondition
		{
			get => (RapidRTQuitCondition)Module1.RapidRTRenderSettingsQuitConditionGet(GetUnmanagedObject());
			set => Module1.RapidRTRenderSettingsQuitConditionSet(GetUnmanagedObject(), (int)value);
		}
	}
}
