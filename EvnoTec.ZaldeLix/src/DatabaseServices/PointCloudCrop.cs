/*
 * Holds a crop definition for a point cloud: Create builds an instance with default state and then
 * binds the given native pointer through BindCropObj. Its properties only read back stored fields,
 * and Dispose runs DestroyCrop through the standard dispose pattern.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class PointCloudCrop : IDisposable
    {
        private unsafe ZcDbPointCloudCrop* m_pCrop;
        private IntPtr m_pBindedObj;
        private PointCloudCropType m_eCropType;
        private Boolean m_bIsInside;
        private Boolean m_bIsInverted;
        private Plane m_cropPlane;
        private Point3dCollection m_vertices;

        public static PointCloudCrop Create(IntPtr unmanagedObjPtr) {
            PointCloudCrop pc = new PointCloudCrop();
            pc.BindCropObj(unmanagedObjPtr);
            return pc;
        }

        /// <summary>
        /// Defaults before binding: no native crop or bound object, no plane or vertices, and a
        /// rectangular crop that keeps the inside and is not inverted. CropPlane and Vertices
        /// return null until they are set.
        /// </summary>
        private unsafe PointCloudCrop() {
            m_pCrop = null;
            m_pBindedObj = IntPtr.Zero;
            m_cropPlane = null;
            m_vertices = null;
            m_eCropType = PointCloudCropType.Rectangular;
            m_bIsInside = true;
            m_bIsInverted = false;
        }
        internal unsafe ZcDbPointCloudCrop* GetCropUnmanagedObj() {
            return m_pCrop;
        }

        public Boolean Inverted { get { return m_bIsInverted; } }
        public Boolean Inside { get { return m_bIsInside; } }
        public PointCloudCropType CropType { get { return m_eCropType; } }
        public Point3dCollection Vertices{ get { return m_vertices; } }
        public Plane CropPlane { get { return m_cropPlane; } }

        /// <summary>
        /// Only the disposing path releases the crop; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose(Boolean disposing) {
            if (disposing) {
                DestroyCrop();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
