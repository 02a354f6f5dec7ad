using System;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class RevolveOptionsCheckRevolveCurveOut
    {
        /// <summary>
        /// Checks the entity as a curve to revolve about the axis with the options; a failing check throws.
        /// </summary>
        internal unsafe RevolveOptionsCheckRevolveCurveOut(RevolveOptions options, Entity ent, Point3d axisPnt, Vector3d axisDir, bool displayErrorMessages)
        {
            fixed (bool* pClosed = &m_closed)
            fixed (bool* pEndPointsOnAxis = &m_endPointsOnAxis)
            fixed (bool* pPlanar = &m_planar)
            {
                Runtime.Interop.Check(Module1.RevolveOptionsCheckRevolveCurve(options.GetUnmanagedObject(), ent.GetUnmanagedObject(), (ZcGePoint3d*)&axisPnt, (ZcGeVector3d*)&axisDir, pClosed, pEndPointsOnAxis, pPlanar, displayErrorMessages));
            }
        }
    }
}
