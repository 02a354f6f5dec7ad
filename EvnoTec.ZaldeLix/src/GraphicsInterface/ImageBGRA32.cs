/*
 * Wraps a native BGRA32 image whose lifetime DisposableWrapper manages, and leaves construction to
 * derived classes through the protected constructor.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiImageBGRA32")]
	public class ImageBGRA32 : DisposableWrapper
	{
		internal unsafe ZcGiImageBGRA32* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiImageBGRA32*)((void*)intPtr);
		}

		protected ImageBGRA32(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		protected unsafe override void DeleteUnmanagedObject()
		{
			ZcGiImageBGRA32* value = (ZcGiImageBGRA32*)((void*)UnmanagedObject);
			// Releases the native image by handing its pointer to Module1.delete along with the
			// constant 16.
			Module1.delete((void*)value, 16uL);
		}
	}
}
