/*
 * Abstract wrapper for native gradient background settings: bottom, middle and top colors plus
 * height, horizon and rotation, all left for a subclass to implement, with a helper that exposes
 * the native pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiGradientBackgroundTraits")]
	public abstract class GradientBackgroundTraits : NonEntityTraits
	{
		public abstract EntityColor ColorBottom { get; set; }

		public abstract EntityColor ColorMiddle { get; set; }

		public abstract EntityColor ColorTop { get; set; }

		public abstract double Height { get; set; }

		public abstract double Horizon { get; set; }

		public abstract double Rotation { get; set; }

		protected internal GradientBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// Returns null when this is null, else the UnmanagedObject address cast to the native
		/// gradient background type.
		/// </summary>
		internal unsafe ZcGiGradientBackgroundTraits* GetUnmanagedObject()
		{
			bool flag = null == this;
			ZcGiGradientBackgroundTraits* result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = (ZcGiGradientBackgroundTraits*)this.UnmanagedObject.ToPointer();
			}
			return result;
		}
	}
}
