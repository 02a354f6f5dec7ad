/*
 * Wraps a native layer index as a subclass of Index; the managed object keeps only the pointer
 * held by the base, which GetUnmanagedObject retypes as ZcDbLayerIndex*.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
	[Wrapper("ZcDbLayerIndex")]
	public class LayerIndex : Index
	{
		internal unsafe ZcDbLayerIndex* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbLayerIndex*)(void*)unmanagedObject;
		}

		protected internal LayerIndex(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
