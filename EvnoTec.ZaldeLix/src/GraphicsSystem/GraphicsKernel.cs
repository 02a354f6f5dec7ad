/*
 * Non-owning wrapper over a native graphics kernel: the constructor always passes autoDelete
 * false, and a protected accessor exposes the pointer as the native type.
 */
using System;

using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	[Wrapper("ZcGiGraphicsKernel")]
	public class GraphicsKernel : DisposableWrapper
	{
		public GraphicsKernel(IntPtr unmanagedPointer)
			: base(unmanagedPointer, autoDelete: false)
		{
		}

		protected unsafe ZcGiGraphicsKernel* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			return (ZcGiGraphicsKernel*)UnmanagedObject.ToPointer();
		}
	}
}
