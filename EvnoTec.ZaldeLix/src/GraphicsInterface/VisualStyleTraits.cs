/*
 * Extends DrawableTraits with an abstract visual style property that derived traits must supply,
 * and exposes the wrapped native pointer typed as visual style traits.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiVisualStyleTraits")]
	public abstract class VisualStyleTraits : DrawableTraits
	{
		public abstract VisualStyle AcGiVisualStyle {get; set;}

		protected internal VisualStyleTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe ZcGiVisualStyleTraits* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiVisualStyleTraits*)((void*)intPtr);
		}
	}
}
