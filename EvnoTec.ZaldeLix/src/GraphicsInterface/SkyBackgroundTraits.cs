/*
 * Abstract wrapper for native sky background settings, declaring a single SkyParameters property
 * for subclasses and a helper that returns the native pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiSkyBackgroundTraits")]
	public abstract class SkyBackgroundTraits : NonEntityTraits
	{
		public abstract SkyParameters SkyParameters { get; set; }

		/// <summary>
		/// Null pointer when this is null, else UnmanagedObject cast to the native sky background
		/// type.
		/// </summary>
		internal unsafe ZcGiSkyBackgroundTraits* GetUnmanagedObject()
		{
			bool flag = null == this;
			ZcGiSkyBackgroundTraits* result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = (ZcGiSkyBackgroundTraits*)this.UnmanagedObject.ToPointer();
			}
			return result;
		}

		protected internal SkyBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
