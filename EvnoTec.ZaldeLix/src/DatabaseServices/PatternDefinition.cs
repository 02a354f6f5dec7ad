/*
 * Holds one hatch pattern line definition as plain values: an angle, a base point and an offset
 * vector, each split into x and y doubles, and a dash collection that GetDashes returns.
 */
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public struct PatternDefinition
    {
        internal double angle;
        internal double baseX;
        internal double baseY;
        internal double offsetX;
        internal double offsetY;
        internal DoubleCollection dashes;
        /// <summary>
        /// The two points are split into separate doubles, so BaseX/BaseY and OffsetX/OffsetY
        /// return the x and y components of basePoint and offsetVector.
        /// </summary>
        public PatternDefinition(double patternAngle, Point2d basePoint, Point2d offsetVector, DoubleCollection dashOffsets)
        {
            angle = patternAngle;
            baseX = basePoint.x;
            baseY = basePoint.y;
            offsetX = offsetVector.x;
            offsetY = offsetVector.y;
            dashes = dashOffsets;
        }
        public double Angle
        {
            get { return angle; }
        }
        public double BaseX
        {
            get { return baseX; }
        }
        public double BaseY
        {
            get { return baseY; }
        }
        public double OffsetX
        {
            get { return offsetX; }
        }
        public double OffsetY
        {
            get { return offsetY; }
        }
        public DoubleCollection GetDashes()
        {
            return dashes;
        }
    }
}
