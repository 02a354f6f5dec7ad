/*
 * Holds one curve boundary as a value: parallel 3d and 2d curve arrays, an element count and two
 * orientation flags, which CurveBoundary.Contour unpacks field by field.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    public struct CurveBoundaryData
    {
        internal Curve2d[] curve2ds;
        internal Entity3d[] curve3ds;
        internal int numElements;
        internal bool orientation2d;
        internal bool orientation3d;

        public override bool Equals(object obj)
        {
            return ((obj is CurveBoundaryData) && this.IsEqualTo((CurveBoundaryData) obj));
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so edits to its elements are seen through
        /// this value.
        /// </summary>
        public Curve2d[] GetCurve2ds()
        {
            return this.curve2ds;
        }

        public Entity3d[] GetCurve3ds()
        {
            return this.curve3ds;
        }

        public bool IsEqualTo(CurveBoundaryData a)
        {
            // Arrays are matched by reference and numElements is not compared, so two values built
            // from separate arrays holding the same curves are unequal.
            return ((((this.orientation3d == a.orientation3d) && (this.orientation2d == a.orientation2d)) && (this.curve3ds == a.curve3ds)) && (this.curve2ds == a.curve2ds));
        }

        public static bool operator ==(CurveBoundaryData a, CurveBoundaryData b)
        {
            return a.IsEqualTo(b);
        }

        public static bool operator !=(CurveBoundaryData a, CurveBoundaryData b)
        {
            return !a.IsEqualTo(b);
        }

        public bool Orientation2d
        {
            get
            {
                return this.orientation2d;
            }
        }

        public bool Orientation3d
        {
            get
            {
                return this.orientation3d;
            }
        }
    }
}
