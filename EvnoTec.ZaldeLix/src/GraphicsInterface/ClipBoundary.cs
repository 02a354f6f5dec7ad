/*
 * Wraps a native clip boundary object whose lifetime DisposableWrapper manages, and exposes its
 * normal as a managed Vector3d.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiClipBoundary")]
	public sealed class ClipBoundary : DisposableWrapper
	{
		internal ClipBoundary(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe ZcGiClipBoundary* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiClipBoundary*)((void*)intPtr);
		}

		public unsafe Vector3d NormalVector
		{
			get
			{
				// The wrapped pointer itself is reinterpreted as a vector and handed to the
				// Vector3d constructor.
				Vector3d result = new Vector3d((ZcGeVector3d*)this.GetUnmanagedObject());
				return result;
			}
		}
	}
}
