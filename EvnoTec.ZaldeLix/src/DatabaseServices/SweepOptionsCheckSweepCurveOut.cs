using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using System.Windows.Media.Media3D;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Provides the output value for the call to
    /// Entity.CheckSweepCurve.
    /// </summary>
    public partial class SweepOptionsCheckSweepCurveOut
    {
        /// <summary>
        /// The fields are internal so the checking call can fill them; this class offers no public
        /// way to set them.
        /// </summary>
        internal double m_approxArcLength;
        internal bool m_closed;
        internal Point3d m_pnt;
        internal Vector3d m_vec;
        internal Planarity m_planarity;

        /// <summary>
        /// A new instance holds zero, false and default values until the fields are filled.
        /// </summary>
        public SweepOptionsCheckSweepCurveOut()
        {

        }

        /// <summary>
        /// Specifies the approximate arc length of the path entity.
        /// </summary>
        public double ApproximateArcLength
        {
            get { return m_approxArcLength; }
        }

        /// <summary>
        /// Specifies if the curve is closed or not.
        /// If so, it also indicates the planarity of the polyline. 
        /// </summary>
        public bool Closed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_closed; }
        }

        public Point3d Point
        {
            get { return m_pnt; }
        }
        public Vector3d Vector
        {
            get { return m_vec; }
        }
        /// <summary>
        /// Specifies if the curve is planar.
        /// </summary>
        public Planarity Planarity
        {
            // Reflects only whatever the filling code stored; by default it is the enum's zero
            // value.
            get { return m_planarity; }
        }
    }
}
