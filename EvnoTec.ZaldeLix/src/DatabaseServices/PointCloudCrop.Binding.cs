using System;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The binding of a PointCloudCrop (PointCloudCrop.cs) to the native crop it describes: its
    // settings are read once, when it is bound; the point cloud keeps owning the native crop.
    public partial class PointCloudCrop
    {
        private unsafe void BindCropObj(IntPtr unmanagedObjPtr)
        {
            m_pBindedObj = unmanagedObjPtr;
            m_pCrop = (ZcDbPointCloudCrop*)unmanagedObjPtr.ToPointer();
            if (m_pCrop != null)
            {
                m_eCropType = (PointCloudCropType)Module1.PointCloudCropGetType(m_pCrop);
                m_bIsInside = Module1.PointCloudCropIsInside(m_pCrop);
                m_bIsInverted = Module1.PointCloudCropIsInverted(m_pCrop);
                m_cropPlane = (Plane)Entity3d.Create((IntPtr)Module1.PointCloudCropGetPlane(m_pCrop), true);
                m_vertices = new Point3dCollection((IntPtr)Module1.PointCloudCropGetVertices(m_pCrop), true);
            }
        }

        /// <summary>
        /// Lets go of the native crop, which the point cloud owns.
        /// </summary>
        private unsafe void DestroyCrop()
        {
            m_pCrop = null;
            m_pBindedObj = IntPtr.Zero;
        }
    }
}
