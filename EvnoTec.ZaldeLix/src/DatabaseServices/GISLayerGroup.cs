/*
 * Wraps a native GIS layer group. Each member fetches the native pointer and makes one native
 * call; move and removeAt pass the call's status to Interop.Check, while the two read-only
 * properties cast the native result with no status check.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGISLayerGroup")]
	public class GISLayerGroup : DBObject
	{
		protected internal GISLayerGroup(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		internal unsafe ZcDbGISLayerGroup* GetUnmanagedObject()
		{
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbGISLayerGroup*)(void*)unmanagedObject;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool move(int form, int to)
		{
			ZcDbGISLayerGroup* unmanagedObject = GetUnmanagedObject();
			// form and to go through unchanged; no range check happens on the managed side.
			int num = (int)NativeMethods.Move(unmanagedObject, form, to);
			Interop.Check(num);
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool removeAt(int idx)
		{
			ZcDbGISLayerGroup* unmanagedObject = GetUnmanagedObject();
			// The cast turns a negative index into a large unsigned one, so -1 becomes 4294967295.
			uint idx2 = (uint)idx;
			int num = (int)NativeMethods.RemoveAt(unmanagedObject, idx2);
			Interop.Check(num);
			// true is returned whenever Interop.Check returns, so the value itself tells callers
			// nothing beyond the call having completed.
			return true;
		}

		public unsafe GISLayerType LayerType => (GISLayerType)NativeMethods.GetGISLayerType(GetUnmanagedObject());

		public unsafe int GISLayerCount => (int)NativeMethods.GisLayerCount(GetUnmanagedObject());
	}
}
