/*
 * Value type holding a source and a destination point collection, with the constructor taking
 * sources first. DestPonints and SourcePonints read and replace the stored collection references
 * without checking them for null or for matching counts.
 */
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public struct MeshPointMaps
    {
        internal Point2dCollection m_destPts;
        internal Point2dCollection m_sourcePts;

        public MeshPointMaps(Point2dCollection sourcePts, Point2dCollection destPts)
        {
            m_destPts = destPts;
            m_sourcePts = sourcePts;
        }

        public Point2dCollection DestPonints
        {
            get
            {
                return m_destPts;
            }
            set
            {
                m_destPts = value;
            }
        }
        public Point2dCollection SourcePonints
        {
            get
            {
                return m_sourcePts;
            }
            set
            {
                m_sourcePts = value;
            }
        }
    }
}
