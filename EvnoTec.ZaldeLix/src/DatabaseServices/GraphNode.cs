/*
 * Wraps a native graph node in a DisposableWrapper, adding only a typed native-pointer accessor
 * and a pass-through constructor.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbGraphNode")]
	public class GraphNode : DisposableWrapper
	{
		internal unsafe ZcDbGraphNode* GetUnmanagedObject()
		{
			return (ZcDbGraphNode*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}

		protected internal GraphNode(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
