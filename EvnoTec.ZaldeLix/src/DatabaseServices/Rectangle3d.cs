/*
 * Value type holding four corner points, set once by the constructor and read-only outside its
 * assembly.
 */
using System;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public struct Rectangle3d
    {
        internal Point3d m_ll;
        internal Point3d m_lr;
        internal Point3d m_ul;
        internal Point3d m_ur;
        
        /// <summary>
        /// The arguments come as upper-left, upper-right, lower-left, lower-right, which is not the
        /// order in which the fields are declared.
        /// </summary>
        public Rectangle3d(Point3d upperLeft, Point3d upperRight, Point3d lowerLeft, Point3d lowerRight)
        {
            m_ul = upperLeft;
            m_ur = upperRight;
            m_ll = lowerLeft;
            m_lr = lowerRight;
        }
        public string ToString(IFormatProvider provider)
        {
            // Joins the corners in upper-then-lower order with no separator between them. Each
            // corner is formatted with a null format and the given provider, and ToString() passes
            // a null provider.
            return m_ul.ToString(null, provider) +
            m_ur.ToString(null, provider) +
            m_ll.ToString(null, provider) +
            m_lr.ToString(null, provider)
            ;

        }
        public override string ToString()
        {
            return ToString(null);
        }

		public Point3d LowerLeft
		{
			get { return m_ll; }
		}
		
		public Point3d LowerRight
		{
			get { return m_lr; }
		}
		
		public Point3d UpperLeft
		{
			get { return m_ul; }
		}
		
		public Point3d UpperRight
		{
			get { return m_ur; }
		}
	}
}
