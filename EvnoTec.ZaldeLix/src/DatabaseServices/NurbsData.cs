/*
 * A read-only value type describing a spline's NURBS form: degree, closed, periodic and rational
 * flags, control points, knots, weights, and the control-point and knot tolerances. Equality
 * requires the same degree and flags, and both tolerance pairs within 1E-15 of each other. Control
 * points must match within this instance's control-point tolerance, knots within its knot
 * tolerance, and weights within 1E-15.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;

    public struct NurbsData
    {
        internal bool closed;
        internal Point3dCollection controlPoints;
        internal double controlPtTol;
        internal int degree;
        internal DoubleCollection knots;
        internal double knotTol;
        internal bool periodic;
        internal bool rational;
        internal DoubleCollection weights;

        /// <summary>
        /// init sets only controlPoints, so knots and weights stay null after it.
        /// </summary>
        internal void init()
        {
            this.controlPoints = new Point3dCollection();
        }

        public Point3dCollection GetControlPoints() => 
            this.controlPoints;

        public override int GetHashCode() => 
            base.GetHashCode();

        public DoubleCollection GetKnots() => 
            this.knots;

        public DoubleCollection GetWeights() => 
            this.weights;

        public bool IsEqualTo(NurbsData other, Tolerance tolerance)
        {
            // Every tolerance used here comes from this instance's fields or the fixed 1E-15; none
            // is taken from the tolerance argument. The checks short-circuit in order, so the
            // cheap scalar comparisons run before any collection is walked.
            return ((((this.degree == other.degree) && (this.rational == other.rational)) && ((this.closed == other.closed) && (this.periodic == other.periodic))) && ((fuzzyZeroHighPrec((this.controlPtTol - other.controlPtTol)) && fuzzyZeroHighPrec((this.knotTol - other.knotTol))) && (Point3dCollection.IsEqualTo(this.controlPoints, other.controlPoints, new Tolerance(this.controlPtTol, this.controlPtTol)) && (DoubleCollection.IsEqualTo(this.knots, other.knots, this.knotTol) && DoubleCollection.IsEqualTo(this.weights, other.weights, 1E-15)))));
        }

        public bool IsEqualTo(NurbsData other) => 
            this.IsEqualTo(other, Tolerance.Global);

        public static bool operator ==(NurbsData a, NurbsData b) => 
            a.IsEqualTo(b, Tolerance.Global);

        public static bool operator !=(NurbsData a, NurbsData b) => 
            !a.IsEqualTo(b, Tolerance.Global);

        /// <summary>
        /// Both bounds are strict, so 1E-15 itself is not treated as zero while 5E-16 is.
        /// </summary>
        internal static bool fuzzyZeroHighPrec(double num) => 
            ((num < 1E-15) && (num > -1E-15));

        public bool Closed =>
            this.closed;

        public double ControlPointTolerance =>
            this.controlPtTol;

        public int Degree =>
            this.degree;

        public double KnotTolerance =>
            this.knotTol;

        public bool Periodic =>
            this.periodic;

        public bool Rational =>
            this.rational;
    }
}
