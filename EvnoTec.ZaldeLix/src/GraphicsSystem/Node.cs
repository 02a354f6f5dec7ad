/*
 * Wraps a native graphics node; with no factory, only code inside the assembly or a derived class
 * can construct one.
 */
using System;

using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	[Wrapper("ZcGsNode")]
	public class Node : DisposableWrapper
	{
		protected internal Node(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe ZcGsNode* GetUnmanagedObject()
		{
			return (ZcGsNode*)UnmanagedObject.ToPointer();
		}
	}
}
