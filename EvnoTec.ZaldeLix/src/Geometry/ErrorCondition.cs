using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    //
    // Summary:
    //     The error conditions that can be thrown by classes in the geometry library.
    //
    // Remarks:
    //     Normally the "this" or "Arg1" parameter is referred to and there is no "Arg2"
    //     or "Arg3", but sometimes two arguments are relevant, as in two vectors, so
    //     when the function is called as a binary operator it is "Arg1" and when as
    //     a function "this" is treated as Arg2 but isn't actually passed. When there
    //     are three arguments relevant, as in three points, the third one is "Arg3",
    //     the second is "Arg2" and the first is 'Arg1' or 'This'.
    [Wrapper("ZcGe::ErrorCondition")]
    public enum ErrorCondition
    {
        //
        // Summary:
        //     An empty or usable error condition.
        OK = 0,
        //
        // Summary:
        //     First argument is 0.
        This = 1,
        //
        // Summary:
        //     First argument is zero-length.
        Arg1 = 2,
        //
        // Summary:
        //     Second argument is zero-length.
        Arg2 = 3,
        //
        // Summary:
        //     First argument is perpendicular to the second argument.
        PerpendicularArg1Arg2 = 4,
        //
        // Summary:
        //     First argument equals the second argument.
        EqualArg1Arg2 = 5,
        //
        // Summary:
        //     First argument equals the third argument.
        EqualArg1Arg3 = 6,
        //
        // Summary:
        //     Second argument equals the third argument.
        EqualArg2Arg3 = 7,
        //
        // Summary:
        //     The three arguments are linearly dependent.
        LinearlyDependentArg1Arg2Arg3 = 8,
        //
        // Summary:
        //     First argument is too big.
        Arg1TooBig = 9,
        //
        // Summary:
        //     The first argument is on the "this" entity.
        Arg1OnThis = 10,
        //
        // Summary:
        //     The first argument is in the interior of the "this" entity.
        Arg1InsideThis = 11
    }
}
