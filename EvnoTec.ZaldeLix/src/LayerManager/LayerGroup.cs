/*
 * Wraps a native layer group. LayerIds builds a new LayerCollection on every read, over this
 * group's own native pointer and passing the group along with it.
 */
using System;

using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.LayerManager
{
	[Wrapper("ZcLyLayerGroup")]
	public class LayerGroup : LayerFilter
	{
		public unsafe LayerCollection LayerIds => new LayerCollection((IntPtr)GetUnmanagedObject(), this);

		internal unsafe ZcLyLayerGroup* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			return (ZcLyLayerGroup*)UnmanagedObject.ToPointer();
		}

		internal LayerGroup(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
