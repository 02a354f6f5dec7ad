/*
 * A value type for a numerator and denominator scale pair with fuzzy equality. Equals and both
 * operators compare against the global tolerance. IsEqualTo takes the distance between the two
 * pairs, treated as 2D points, and compares it with the tolerance's equal-vector value.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Geometry;

    public struct CustomScale
    {
        internal double m_denominator;
        internal double m_numerator;
        public CustomScale(double numerator, double denominator)
        {
            this.m_numerator = numerator;
            this.m_denominator = denominator;
        }

        public override bool Equals(object obj) => 
            ((obj is CustomScale) && this.IsEqualTo((CustomScale) obj, Tolerance.Global));

        public override int GetHashCode() => 
            base.GetHashCode();

        public bool IsEqualTo(CustomScale a, Tolerance tolerance)
        {
            bool flag;
            double num = (this.m_numerator - a.m_numerator);
            double num2 = (this.m_denominator - a.m_denominator);
            // The distance is Euclidean over both parts. For example, (1,2) against (1,2.5) gives
            // 0.5, which counts as equal only if the equal-vector tolerance exceeds 0.5. A
            // distance exactly at the tolerance counts as unequal.
            if (Math.Sqrt(((num2 * num2) + (num * num))) >= tolerance.m_equalVector)
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }

        public bool IsEqualTo(CustomScale a) => 
            this.IsEqualTo(a, Tolerance.Global);

        public static bool operator ==(CustomScale a, CustomScale b) => 
            a.IsEqualTo(b, Tolerance.Global);

        public static bool operator !=(CustomScale a, CustomScale b) => 
            !a.IsEqualTo(b, Tolerance.Global);

        /// <summary>
        /// A scale of 1 over 48 prints "(1,48)". Passing a null provider, as the parameterless
        /// overload does, formats with the current culture.
        /// </summary>
        public string ToString(IFormatProvider provider) => 
            string.Format(provider, "({0},{1})", new object[] { this.m_numerator, this.m_denominator });

        public override string ToString() => 
            this.ToString(null);

        public double Denominator =>
            this.m_denominator;

        public double Numerator =>
            this.m_numerator;
    }
}
