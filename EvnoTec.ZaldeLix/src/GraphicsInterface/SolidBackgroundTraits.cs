/*
 * Abstract wrapper for native solid-color background settings, with one abstract ColorSolid
 * property and a helper that exposes the native pointer to code in the same assembly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiSolidBackgroundTraits")]
	public abstract class SolidBackgroundTraits : NonEntityTraits
	{
		public abstract EntityColor ColorSolid { get; set; }

		/// <summary>
		/// Gives null when this is null, else UnmanagedObject cast to the native solid background
		/// type.
		/// </summary>
		internal unsafe ZcGiSolidBackgroundTraits* GetUnmanagedObject()
		{
			bool flag = null == this;
			ZcGiSolidBackgroundTraits* result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = (ZcGiSolidBackgroundTraits*)this.UnmanagedObject.ToPointer();
			}
			return result;
		}

		protected internal SolidBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
