/*
 * Public-field settings for point cloud extraction, with ExtractType choosing outline-only or
 * all-line output.
 */
namespace EvnoTec.ZaldeLix.Runtime
{
    public class ExtractOption
    {
        public ExtractionType ExtractType;
        public uint ProcessPoints;
        public double FillGap;
        public uint SnapAngle;
        public double MiniumSegmentLength;
        public bool UseLineSegmentOnly;
    }
}
