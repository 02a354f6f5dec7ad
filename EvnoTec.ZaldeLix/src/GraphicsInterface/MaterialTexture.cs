/*
 * Base wrapper for unmanaged material textures, derived from RXObject and extended by
 * ProceduralTexture. It adds only a constructor that forwards the pointer and autoDelete, and a
 * typed cast of the inherited handle.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Windows;
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiMaterialTexture")]
	public class MaterialTexture : RXObject
	{
		internal unsafe ZcGiMaterialTexture* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiMaterialTexture*)((void*)intPtr);
		}

		protected internal MaterialTexture(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
