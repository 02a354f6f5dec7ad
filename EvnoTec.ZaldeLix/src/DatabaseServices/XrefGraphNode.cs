/*
 * A GraphNode subclass whose accessor returns the native pointer typed as an xref graph node; its
 * internal constructor only passes through to GraphNode.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbXrefGraphNode")]
	public class XrefGraphNode : GraphNode
	{
		internal unsafe ZcDbXrefGraphNode* GetUnmanagedObject()
		{
			return (ZcDbXrefGraphNode*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}

		internal XrefGraphNode(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
