/*
 * Wraps an unmanaged polygon node and stores, in m_parent, a raw pointer to the unmanaged polygon
 * that owns it.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbMPolygonNode")]
	public sealed class MPolygonNode : DisposableWrapper
	{
		private unsafe ZcDbMPolygon* m_parent;

		internal unsafe ZcDbMPolygonNode* GetUnmanagedObject()
		{
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcDbMPolygonNode*)((void*)intPtr);
		}

		internal unsafe MPolygonNode(IntPtr parentUnmanagedObj, IntPtr unmanagedObj, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObj, autoDelete)
		{
			// If storing the parent pointer throws, flag stays false and the finally block
			// disposes the base wrapper before the exception leaves the constructor.
			bool flag = false;
			try
			{
				this.m_parent = (ZcDbMPolygon*)((void*)parentUnmanagedObj);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		protected sealed override void DeleteUnmanagedObject()
		{
			throw new NotSupportedException();
		}
	}
}
