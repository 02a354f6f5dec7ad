using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    // Summary:
    //     Specifies the type of deviation being applied from its exact curve.
    [Wrapper("ZcGiDeviationType")]
    public enum DeviationType
    {
        //
        // Summary:
        //     Max deviation of the circle from a regular polygon, for main volume generation.
        MaxDevForBoundary = 2,
        //
        // Summary:
        //     Max deviation of the circle from a regular polygon, this represents the maximum
        //     allowable angle, in radians, between a facet's normal and a true circle's
        //     normal, used for both main volume and lower volumes generation.
        MaxDevForCircle = 0,
        //
        // Summary:
        //     Max deviation of a curve when generating isolines for a surface, for main volume
        //     generation.
        MaxDevForCurve = 1,
        //
        // Summary:
        //     Max deviation of a planar face from its mathematical exact form, for main
        //     volume generation.
        MaxDevForFacet = 4,
        //
        // Summary:
        //     Max deviation of a exact isoline from a nonrational NURBS, for main volume
        //     generation.
        MaxDevForIsoline = 3
    }
}
