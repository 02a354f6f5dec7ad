/*
 * Value type holding the result of a 2D clip: the clipped vertices, a source label for each
 * clipped segment, and the clip condition. The fields are internal, so only this assembly fills
 * them; outside code just reads them. Equals, ==, != and IsEqualTo all go through one comparison,
 * which uses the == operators of the two collections and of the condition.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    public struct ClipBoundary2dData
    {
        public override bool Equals(object obj)
        {
            // Any other type, including null, gives false.
            if (!(obj is ClipBoundary2dData))
            {
                return false;
            }
            ClipBoundary2dData other = (ClipBoundary2dData)obj;
            return this.IsEqualTo(other);
        }

        public override int GetHashCode()
        {
            // Uses ValueType's hashing of the fields, not the IsEqualTo comparison.
            return base.GetHashCode();
        }

        public bool IsEqualTo(ClipBoundary2dData a)
        {
            // Compares vertices, then labels, then condition, and stops at the first mismatch.
            return this.clippedVertices == a.clippedVertices && this.clippedSegmentSourceLabel == a.clippedSegmentSourceLabel && this.clipCondition == a.clipCondition;
        }

        /// <summary>
        /// Both operators delegate to IsEqualTo, so they always agree with Equals.
        /// </summary>
        public static bool operator ==(ClipBoundary2dData a, ClipBoundary2dData b)
        {
            return a.IsEqualTo(b);
        }

        public static bool operator !=(ClipBoundary2dData a, ClipBoundary2dData b)
        {
            return !a.IsEqualTo(b);
        }

        public Point2dCollection ClippedVertices
        {
            // Returns the stored collection itself, so callers share it with this value.
            get
            {
                return this.clippedVertices;
            }
        }

        public IntegerCollection ClippedSegmentSourceLabel
        {
            get
            {
                return this.clippedSegmentSourceLabel;
            }
        }

        public ClipCondition ClipCondition
        {
            get
            {
                return this.clipCondition;
            }
        }

        /// <summary>
        /// Left at default for a default-constructed value; the collection fields are then null.
        /// </summary>
        internal ClipCondition clipCondition;

        internal IntegerCollection clippedSegmentSourceLabel;

        internal Point2dCollection clippedVertices;
    }
}
