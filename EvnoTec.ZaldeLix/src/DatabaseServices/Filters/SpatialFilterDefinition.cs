/*
 * Value type that bundles a spatial filter's boundary points, normal, elevation, front and back
 * clip values and enabled flag. The constructor stores them unchecked, and each getter returns its
 * field.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;

    public struct SpatialFilterDefinition
  {
        internal double m_backClip;
        internal double m_elevation;
        internal bool m_enabled;
        internal double m_frontClip;
        internal Vector3d m_normal;
        internal Point2dCollection m_pts;

        public SpatialFilterDefinition(
            Point2dCollection pts,
            Vector3d normal,
            double elevation,
            double frontClip,
            double backClip,
            bool enabled
        )
        {
            // Point2dCollection is a class, so only the reference is stored, and later edits to
            // pts show through GetPoints.
            m_pts = pts;
            m_normal = normal;
            m_elevation = elevation;
            m_frontClip = frontClip;
            m_backClip = backClip;
            m_enabled = enabled;
        }

        public Point2dCollection GetPoints()
        {
            // Returns the stored reference, not a copy; it is null for
            // default(SpatialFilterDefinition).
            return m_pts;
        }

        public bool Enabled
        {
            get
            {
                return m_enabled;
            }
        }

        public double BackClip
        {
            get
            {
                return m_backClip;
            }
        }

        public double Elevation
        {
            get
            {
                return m_elevation;
            }
        }

        public double FrontClip
        {
            get
            {
                return m_frontClip;
            }
        }

        public Vector3d Normal
        {
            get
            {
                return m_normal;
            }
        }
  }
}
