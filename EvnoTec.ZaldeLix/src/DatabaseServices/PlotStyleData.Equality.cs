using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public partial struct PlotStyleData
	{
		/// <summary>
		/// Equal when every setting is equal.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(PlotStyleData a, PlotStyleData b)
		{
			// The color compares by its packed whole value. The doubles compare exactly, with no
			// tolerance.
			return a.bAdaptiveLinetype == b.bAdaptiveLinetype && a.bGrayScaleOn == b.bGrayScaleOn && a.bDitherOn == b.bDitherOn
				&& a.dLinePatternSize == b.dLinePatternSize && a.dLineweight == b.dLineweight && a.iScreening == b.iScreening
				&& a.iColorPolicy == b.iColorPolicy && a.iPhysicalPenNumber == b.iPhysicalPenNumber && a.iVirtualPenNumber == b.iVirtualPenNumber
				&& a.enLineType == b.enLineType && a.enFillStyle == b.enFillStyle && a.enLineEndStyle == b.enLineEndStyle
				&& a.enLineJoinStyle == b.enLineJoinStyle && a.entColor.m_whole == b.entColor.m_whole;
		}
	}
}
