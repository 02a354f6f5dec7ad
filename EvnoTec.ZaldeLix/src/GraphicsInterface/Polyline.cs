/*
 * Describes a polyline by its points, normal and BaseSubEntMarker value, kept in managed fields
 * that the properties read and write directly. The two public constructors fill those fields
 * without touching a native object. The protected internal constructor only wraps an existing
 * native pointer and leaves the fields unset.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using System.Runtime.InteropServices;
    using EvnoTec.ZaldeLix.DatabaseServices;
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;

    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcGiPolyline")]
    public class Polyline : DisposableWrapper
    {
        internal IntPtr m_ipBaseSubEntMarker;
        internal Vector3d m_vNormal;
        internal Point3dCollection m_arPoints;
        internal unsafe ZcGiPolyline* GetUnmanagedObject()
        {
            if (null == (object)this) return (ZcGiPolyline*)0;
            System.IntPtr intPtr = UnmanagedObject;
            return (ZcGiPolyline*)intPtr.ToPointer();

        }
        public Polyline(Point3dCollection pPoints, Vector3d normal, IntPtr pBaseSubEntMarker)
        {
            // flag turns true only after every assignment finishes. If a step throws first, the
            // finally block disposes the partly built wrapper and the exception still propagates.
            bool flag = false;
            try
            {
                m_ipBaseSubEntMarker = pBaseSubEntMarker;
                m_vNormal = normal;
                m_arPoints = pPoints;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    this.Dispose(true);
                }
            }
        }

        public Polyline()
        {
            bool flag = false;
            try
            {
                // Defaults are a marker of -1, a normal of (0,0,0) and an empty point collection.
                m_ipBaseSubEntMarker = new IntPtr(-1);
                m_vNormal = new Vector3d(0.0, 0.0, 0.0);
                m_arPoints = new Point3dCollection();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    this.Dispose(true);
                }
            }
        }
        /// <summary>
        /// No field is set here, so Points stays null and the marker is IntPtr.Zero, unlike the -1
        /// given by the parameterless constructor.
        /// </summary>
        protected internal Polyline(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        { }
        public IntPtr BaseSubEntMarker
        {
            get
            {
                return m_ipBaseSubEntMarker;
            }
            set
            {
                m_ipBaseSubEntMarker = value;
            }
        }

        public Vector3d Normal
        {
            get
            {
                return m_vNormal;
            }
            set
            {
                m_vNormal = value;
            }
        }

        public Point3dCollection Points
        {
            get
            {
                return m_arPoints;
            }
            set
            {
                m_arPoints = value;
            }
        }
    }


}
