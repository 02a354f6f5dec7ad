namespace EvnoTec.ZaldeLix.Geometry
{
    // Summary:
    //     Describes the result of clipping a polygon or body by a ClipBoundary The
    //     condition that results from attempting to clip a Polygon or Body. A clip boundary
    //     can be improper, be of 0 length or of 0 area, or its inner and outer parts
    //     might intersect the object being clipped, or one of its parts might not
    //     intersect with it.
    public enum ClipCondition
    {
        //
        // Summary:
        //     Indicates that the clip boundary was not set properly.
        Invalid,
        //
        // Summary:
        //     Entirely inside, not outside.
        AllSegmentsInside,
        //
        // Summary:
        //     Partially inside, partially outside.
        SegmentsIntersect,
        //
        // Summary:
        //     Entirely outside, via zero-windings rule.
        AllSegmentsOutsideZeroWinds,
        //
        // Summary:
        //     Entirely outside, via odd windings rule.
        AllSegmentsOutsideOddWinds,
        //
        // Summary:
        //     Entirely outside, via even windings rule.
        AllSegmentsOutsideEvenWinds
    }
}
