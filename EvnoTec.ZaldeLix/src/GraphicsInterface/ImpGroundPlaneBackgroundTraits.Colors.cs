using System;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	// The settings of ImpGroundPlaneBackgroundTraits (ImpGroundPlaneBackgroundTraits.cs), each read from and written to the native traits.
	internal sealed partial class ImpGroundPlaneBackgroundTraits
	{
		/// <summary>
		/// Each color crosses as its packed m_whole value and is read fresh on every get; changing
		/// a returned EntityColor does not write back, so assign the property again.
		/// </summary>
		public override unsafe EntityColor ColorGroundPlaneFar
		{
			get => new EntityColor { m_whole = Module1.GroundPlaneBackgroundColorGroundPlaneFarGet(GetUnmanagedObject()) };
			set => Module1.GroundPlaneBackgroundColorGroundPlaneFarSet(GetUnmanagedObject(), value.m_whole);
		}

		public override unsafe EntityColor ColorGroundPlaneNear
		{
			get => new EntityColor { m_whole = Module1.GroundPlaneBackgroundColorGroundPlaneNearGet(GetUnmanagedObject()) };
			set => Module1.GroundPlaneBackgroundColorGroundPlaneNearSet(GetUnmanagedObject(), value.m_whole);
		}

		/// <summary>
		/// The sky and underground colors follow the same pattern, with no conversion or validation
		/// here.
		/// </summary>
		public override unsafe EntityColor ColorSkyHorizon
		{
			get => new EntityColor { m_whole = Module1.GroundPlaneBackgroundColorSkyHorizonGet(GetUnmanagedObject()) };
			set => Module1.GroundPlaneBackgroundColorSkyHorizonSet(GetUnmanagedObject(), value.m_whole);
		}

		public override unsafe EntityColor ColorSkyZenith
		{
			get => new EntityColor { m_whole = Module1.GroundPlaneBackgroundColorSkyZenithGet(GetUnmanagedObject()) };
			set => Module1.GroundPlaneBackgroundColorSkyZenithSet(GetUnmanagedObject(), value.m_whole);
		}

		public override unsafe EntityColor ColorUndergroundAzimuth
		{
			get => new EntityColor { m_whole = Module1.GroundPlaneBackgroundColorUndergroundAzimuthGet(GetUnmanagedObject()) };
			set => Module1.GroundPlaneBackgroundColorUndergroundAzimuthSet(GetUnmanagedObject(), value.m_whole);
		}

		public override unsafe EntityColor ColorUndergroundHorizon
		{
			get => new EntityColor { m_whole = Module1.GroundPlaneBackgroundColorUndergroundHorizonGet(GetUnmanagedObject()) };
			set => Module1.GroundPlaneBackgroundColorUndergroundHorizonSet(GetUnmanagedObject(), value.m_whole);
		}
	}

}
