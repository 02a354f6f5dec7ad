/*
 * Sits between MaterialTexture and GenericTexture in the texture chain. Each level declares its
 * own GetUnmanagedObject that hides the parent's, so the pointer type a caller gets follows the
 * static type of the reference it holds.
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
	[Wrapper("ZcGiProceduralTexture")]
	public class ProceduralTexture : MaterialTexture
	{
		internal unsafe ZcGiProceduralTexture* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiProceduralTexture*)((void*)intPtr);
		}

		protected internal ProceduralTexture(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
