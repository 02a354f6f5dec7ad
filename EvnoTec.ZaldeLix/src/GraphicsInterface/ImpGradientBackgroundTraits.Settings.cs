using System;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	// The settings of ImpGradientBackgroundTraits (ImpGradientBackgroundTraits.cs), each read from and written to the native traits.
	internal sealed partial class ImpGradientBackgroundTraits
	{
		/// <summary>
		/// Colors cross as the packed m_whole value, and each read builds a new EntityColor, so
		/// editing a returned color does not reach the native traits; assign the property again.
		/// </summary>
		public override unsafe EntityColor ColorBottom
		{
			get => new EntityColor { m_whole = Module1.GradientBackgroundColorBottomGet(GetUnmanagedObject()) };
			set => Module1.GradientBackgroundColorBottomSet(GetUnmanagedObject(), value.m_whole);
		}

		public override unsafe EntityColor ColorMiddle
		{
			get => new EntityColor { m_whole = Module1.GradientBackgroundColorMiddleGet(GetUnmanagedObject()) };
			set => Module1.GradientBackgroundColorMiddleSet(GetUnmanagedObject(), value.m_whole);
		}

		public override unsafe EntityColor ColorTop
		{
			get => new EntityColor { m_whole = Module1.GradientBackgroundColorTopGet(GetUnmanagedObject()) };
			set => Module1.GradientBackgroundColorTopSet(GetUnmanagedObject(), value.m_whole);
		}

		/// <summary>
		/// Height, Horizon and Rotation go across as given; no range is checked on this side.
		/// </summary>
		public override unsafe double Height
		{
			get => Module1.GradientBackgroundHeightGet(GetUnmanagedObject());
			set => Module1.GradientBackgroundHeightSet(GetUnmanagedObject(), value);
		}

		public override unsafe double Horizon
		{
			get => Module1.GradientBackgroundHorizonGet(GetUnmanagedObject());
			set => Module1.GradientBackgroundHorizonSet(GetUnmanagedObject(), value);
		}

		public override unsafe double Rotation
		{
			get => Module1.GradientBackgroundRotationGet(GetUnmanagedObject());
			set => Module1.GradientBackgroundRotationSet(GetUnmanagedObject(), value);
		}
	}
}
