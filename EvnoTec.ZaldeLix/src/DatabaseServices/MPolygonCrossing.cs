/*
 * Wraps an unmanaged polygon crossing in a DisposableWrapper whose cleanup goes through
 * DeleteUnmanagedObject. The CrossingPoint, EdgeIndex and LoopIndex accessors each throw
 * NotSupportedException on both get and set.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbMPolygonCrossing")]
    public sealed class MPolygonCrossing : DisposableWrapper
	{
		internal unsafe ZcDbMPolygonCrossing* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcDbMPolygonCrossing*)((void*)intPtr);
		}

		internal MPolygonCrossing(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : 
			base(unmanagedObjPtr, autoDelete)
		{
		}

		/// <summary>
		/// Does nothing for a null pointer. Otherwise plx runs on the object before delete releases
		/// its memory, because the pointer must not be used once delete has run.
		/// </summary>
		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			ZcDbMPolygonCrossing* unmanagedObject = this.GetUnmanagedObject();
			if (unmanagedObject != null)
			{
				Module1.plx(unmanagedObject);
				Module1.delete((void*)unmanagedObject, 8UL);
			}
		}

		public Point2d CrossingPoint
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public int EdgeIndex
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public int LoopIndex
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}
	}
}
