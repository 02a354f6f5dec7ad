/*
 * Abstract wrapper for native ground-plane background settings, declaring six colors for a
 * subclass to implement: the far and near ground plane, the sky horizon and zenith, and the
 * underground azimuth and horizon.
 */
using System.Runtime.CompilerServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiGroundPlaneBackgroundTraits")]
	public abstract partial class GroundPlaneBackgroundTraits : NonEntityTraits
	{
		public abstract EntityColor ColorGroundPlaneFar { get; set; }

		public abstract EntityColor ColorGroundPlaneNear { get; set; }

		public abstract EntityColor ColorSkyHorizon { get; set; }

		public abstract EntityColor ColorSkyZenith { get; set; }

		public abstract EntityColor ColorUndergroundAzimuth { get; set; }

		public abstract EntityColor ColorUndergroundHorizon { get; set; }

		/// <summary>
		/// Returns null when this is null, else UnmanagedObject cast to the native ground-plane
		/// background type.
		/// </summary>
		internal unsafe ZcGiGroundPlaneBackgroundTraits* GetUnmanagedObject()
		{
			bool flag = null == this;
			ZcGiGroundPlaneBackgroundTraits* result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = (ZcGiGroundPlaneBackgroundTraits*)this.UnmanagedObject.ToPointer();
			}
			return result;
		}
	}
}
