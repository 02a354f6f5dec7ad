/*
 * Mutable holder pairing a 2D point with a unitless bulge value; both are set in the constructor
 * and can be replaced through the properties, with no checking of either value.
 */
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed class BulgeVertex
    {
        public BulgeVertex(Point2d point, double bulge)
        {
            m_vertex = point;
            m_bulge = bulge;
        }
        [UnitType(UnitType.Unitless)]
        public double Bulge
        {
            get
            {
                return m_bulge;
            }
            set
            {
                m_bulge = value;
            }
        }
        public Point2d Vertex
        {
            get
            {
                return m_vertex;
            }
            set
            {
                m_vertex = value;
            }
        }

        private double m_bulge;
        private Point2d m_vertex;
    }
}
