using System;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed partial class ImpSolidBackgroundTraits
	{
		/// <summary>
		/// Crosses as the packed m_whole value; each read builds a new EntityColor.
		/// </summary>
		public override unsafe EntityColor ColorSolid
		{
			get => new EntityColor { m_whole = Module1.SolidBackgroundTraitsGetColor(GetUnmanagedObject()) };
			set => Module1.SolidBackgroundTraitsSetColor(GetUnmanagedObject(), value.m_whole);
		}
	}
}
