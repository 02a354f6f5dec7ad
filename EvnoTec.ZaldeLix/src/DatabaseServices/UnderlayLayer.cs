/*
 * Wraps a native underlay layer. CopyFromUnmanagedObject requests 8 bytes from native new, builds
 * a copy there and returns a wrapper with autoDelete true. DeleteUnmanagedObject calls a native
 * routine on the pointer and then deletes the same 8-byte block.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("OdUnderlayLayer")]
	public class UnderlayLayer : DisposableWrapper
	{
		internal unsafe ZcUnderlayLayer* GetUnmanagedObject()
		{
			ZcUnderlayLayer* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcUnderlayLayer*)(void*)base.UnmanagedObject) : ((ZcUnderlayLayer*)0L);
			return result;
		}

		internal UnderlayLayer(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe static UnderlayLayer CopyFromUnmanagedObject(System.IntPtr unmanagedPointer)
		{
			ZcUnderlayLayer* ptr = (ZcUnderlayLayer*)Module1.@new(8uL);
			bool constructed = false;
			ZcUnderlayLayer* copy;
			try
			{
				// If building the copy throws, constructed stays false and the finally block frees
				// the raw block. On success the block is kept for the returned wrapper.
				copy = (ptr == null) ? null : Module1.sdu(ptr, (ZcUnderlayLayer*)unmanagedPointer.ToPointer());
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)ptr, 8uL);
				}
			}
			return new UnderlayLayer(new System.IntPtr(copy), true);
		}

		protected unsafe override void DeleteUnmanagedObject()
		{
			ZcUnderlayLayer* unmanagedObject = GetUnmanagedObject();
			// A null pointer, such as when this compares as null, is skipped, and the delete size
			// matches the 8 bytes allocated in CopyFromUnmanagedObject.
			if (unmanagedObject != null)
			{
				Module1.sdt(unmanagedObject);
				Module1.delete((void*)unmanagedObject, 8uL);
			}
		}
	}
}
