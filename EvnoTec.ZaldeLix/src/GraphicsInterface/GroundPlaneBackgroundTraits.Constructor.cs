using System;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	public abstract partial class GroundPlaneBackgroundTraits
	{
		/// <summary>
		/// Hands the native pointer and the autoDelete flag to the base wrapper unchanged.
		/// </summary>
		protected internal GroundPlaneBackgroundTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
