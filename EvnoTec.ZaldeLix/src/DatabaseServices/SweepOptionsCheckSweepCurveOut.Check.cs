using System;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class SweepOptionsCheckSweepCurveOut
    {
        /// <summary>
        /// Checks the entity as a curve to sweep with the options; a failing check throws.
        /// </summary>
        internal unsafe SweepOptionsCheckSweepCurveOut(SweepOptions options, Entity sweepEnt, bool displayErrorMessages)
        {
            int planarity = 0;
            // The result fields are pinned so the native call can write them straight into this
            // object.
            fixed (double* pLength = &m_approxArcLength)
            fixed (bool* pClosed = &m_closed)
            fixed (Point3d* pPoint = &m_pnt)
            fixed (Vector3d* pVector = &m_vec)
            {
                Runtime.Interop.Check((int)Module1.SweepOptionsCheckSweepCurve(options.GetUnmanagedObject(), sweepEnt.GetUnmanagedObject(), &planarity, (ZcGePoint3d*)pPoint, (ZcGeVector3d*)pVector, pClosed, pLength, displayErrorMessages));
            }
            // Planarity is the one result not written in place: it goes through an int local and
            // is cast after the call.
            m_planarity = (Planarity)planarity;
        }
    }
}
