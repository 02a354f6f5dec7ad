using System;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	// The settings of the native sky and solid background traits (ImpSkyBackgroundTraits.cs,
	// ImpSolidBackgroundTraits.cs).
	internal sealed partial class ImpSkyBackgroundTraits
	{
		/// <summary>
		/// A copy of the native sky parameters, owned by the wrapper returned.
		/// </summary>
		public override unsafe SkyParameters SkyParameters
		{
			get => SkyParameters.Create((IntPtr)Module1.SkyBackgroundTraitsGetSkyParameters(GetUnmanagedObject()), true);
			set => Module1.SkyBackgroundTraitsSetSkyParameters(GetUnmanagedObject(), (ZcGiSkyParameters*)value.UnmanagedObject.ToPointer());
		}
	}

}
