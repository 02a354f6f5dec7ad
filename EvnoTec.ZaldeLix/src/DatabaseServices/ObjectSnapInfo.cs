using System;

using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// The context info of the mouse's object snap before execution of ZaldeLix snap.
	/// </summary>
	public sealed partial class ObjectSnapInfo
	{
		unsafe internal ObjectSnapInfo_Params* m_pImp;
		unsafe internal ObjectSnapInfo(ObjectSnapInfo_Params* p)
		{
			this.m_pImp = p;
		}
		/// <summary>
		/// The snap result points where the already picked object or objects intersect the object under the cursor.
		/// </summary>
		unsafe public Point3dCollection SnapPoints
		{
			get
			{
				Point3d_Params* p = this.SnapPoints_Get(ref *this.m_pImp);
				// The collection wraps the native points without taking ownership, so they are
				// valid only while the snap data lives.
				return new Point3dCollection((IntPtr)p, false);
			}
		}
	}
}
