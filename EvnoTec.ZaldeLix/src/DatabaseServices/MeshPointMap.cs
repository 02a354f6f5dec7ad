/*
 * Value type pairing a source point with the destination point it maps to. Its constructor takes
 * the source first even though it stores the destination first, and both properties are plain
 * read-write accessors over the fields.
 */
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public struct MeshPointMap
    {
        internal Point2d m_destPt;
        internal Point2d m_sourcePt;

        public MeshPointMap(Point2d sourcePt, Point2d destPt)
        {
            m_destPt = destPt;
            m_sourcePt = sourcePt;
        }

        public Point2d DestPoint
        {
            get
            {
                return m_destPt;
            }
            set
            {
                m_destPt = value;
            }
        }
        public Point2d SourcePoint
        {
            get
            {
                return m_sourcePt;
            }
            set
            {
                m_sourcePt = value;
            }
        }
    }
}
