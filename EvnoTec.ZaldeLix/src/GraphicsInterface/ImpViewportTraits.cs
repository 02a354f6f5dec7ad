/*
 * Adapts an unmanaged viewport traits handle to the managed ViewportTraits type, refusing layer
 * flag changes.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed class ImpViewportTraits : ViewportTraits
	{
		/// <summary>
		/// Setting layer flags on viewport traits always throws NotSupportedException.
		/// </summary>
		protected override void SetLayerFlags(DrawableTraits.LayerFlags flags)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Passes both arguments unchanged to the base constructor and adds no state of its own.
		/// </summary>
		public ImpViewportTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
