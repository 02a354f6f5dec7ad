/*
 * Declares the world-coordinate drawing surface on top of Geometry, requiring derived classes to
 * accept extents and start an attributes segment, and exposes the wrapped native pointer.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiWorldGeometry")]
	public abstract class WorldGeometry : Geometry
	{
		public abstract void SetExtents(Extents3d extents);

		public abstract void StartAttributesSegment();

		protected WorldGeometry(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe ZcGiWorldGeometry* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiWorldGeometry*)((void*)intPtr);
		}
	}
}
