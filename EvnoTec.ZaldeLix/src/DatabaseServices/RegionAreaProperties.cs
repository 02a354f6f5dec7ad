/*
 * Value type that bundles a region's area, perimeter, extents, centroid and inertia results. The
 * constructor fills them once and getters read them; the principal axes are kept in a separate
 * array that only the indexer reaches.
 */
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public struct RegionAreaProperties
	{
		internal Extents2d m_Extents;
		internal Vector2d  m_RadiiOfGyration;
		internal Vector2d  m_PrincipalMoments;
		internal double	   m_ProductOfInertia;
		internal Vector2d  m_MomentsOfInertia;
		internal Point2d   m_Centroid;
		internal double	   m_Area;
		internal double	   m_Perimeter;
        internal Vector2d[] m_PrinAxes;
		
		public RegionAreaProperties(Extents2d extents,
			Vector2d radiiOfGyration, Vector2d principalMoments,
			double productOfInertia,
			Vector2d momentsOfInertia,
			Point2d centroid,
			double area, double perimeter)
		{
			m_Extents = extents;
			m_RadiiOfGyration = radiiOfGyration;
			m_PrincipalMoments = principalMoments;
			m_ProductOfInertia = productOfInertia;
			m_MomentsOfInertia = momentsOfInertia;
			m_Centroid = centroid;
			m_Area = area;
			m_Perimeter = perimeter;
			// The constructor takes no axes and leaves the array null, so the indexer works only
			// after code in the assembly assigns m_PrinAxes; until then it throws
			// NullReferenceException.
			m_PrinAxes = null;
		}

		public Extents2d Extents
		{
			get { return m_Extents; }
		}
		
		public Vector2d RadiiOfGyration
		{
			get { return m_RadiiOfGyration; }
		}
		
		public Vector2d PrincipalMoments
		{
			get { return m_PrincipalMoments; }
		}
		
		public double ProductOfInertia
		{
			get { return m_ProductOfInertia; }
		}
		
		public Vector2d MomentsOfInertia
		{
			get { return m_MomentsOfInertia; }
		}
		
		public Point2d Centroid
		{
			get { return m_Centroid; }
		}
		
		public double Area
		{
			get { return m_Area; }
		}
		
		public double Perimeter
		{
			get { return m_Perimeter; }
		}

        /// <summary>
        /// IndexerName makes this indexer appear to other .NET languages as a property named
        /// PrincipalAxes instead of Item.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("PrincipalAxes")]
		public Vector2d this[int c]
		{
			get	
			{
				return m_PrinAxes[c];
			}
		}
	}
}
