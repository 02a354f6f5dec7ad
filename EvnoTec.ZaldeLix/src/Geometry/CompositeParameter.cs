/*
 * Locates a point on a composite curve by segment index plus a parameter local to that segment.
 * Two values are equal when the indices match and the parameters differ by less than the
 * tolerance's equal-point value. ==, Equals and the one-argument IsEqualTo use Tolerance.Global.
 */
using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    public struct CompositeParameter
    {
        public CompositeParameter(int segmentIndex, double localParameter)
        {
            this.m_si = segmentIndex;
            this.m_param = localParameter;
        }

        /// <summary>
        /// Chains to the default initializer, which leaves index 0 and parameter 0.
        /// </summary>
        private CompositeParameter(int dummy) : this()
        {
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CompositeParameter))
            {
                return false;
            }
            CompositeParameter na = (CompositeParameter)obj;
            // Uses the tolerance-based == below, so Equals is approximate.
            return this == na;
        }

        public override int GetHashCode()
        {
            // Uses ValueType hashing, which does not apply the tolerance.
            return base.GetHashCode();
        }

        public bool IsEqualTo(CompositeParameter a, Tolerance tolerance)
        {
            // Uses strict less-than: with equal-point 1e-10, (2, 0.5) and (2, 0.5+1e-12) match, a
            // gap of exactly 1e-10 does not, and (3, 0.5) never matches (2, 0.5).
            return this.m_si == a.m_si && Math.Abs(this.m_param - a.m_param) < tolerance.m_equalPoint;
        }

        public bool IsEqualTo(CompositeParameter a)
        {
            Tolerance global = Tolerance.Global;
            return this.IsEqualTo(a, global);
        }

        public static bool operator ==(CompositeParameter a, CompositeParameter b)
        {
            Tolerance global = Tolerance.Global;
            // Repeats the IsEqualTo test inline, with the global tolerance.
            return a.m_si == b.m_si && Math.Abs(a.m_param - b.m_param) < global.m_equalPoint;
        }

        public static bool operator !=(CompositeParameter a, CompositeParameter b)
        {
            return !(a == b);
        }

        public double LocalParameter
        {
            get
            {
                return this.m_param;
            }
        }

        public int SegmentIndex
        {
            get
            {
                return this.m_si;
            }
        }

        internal double m_param;

        internal int m_si;
    }
}
