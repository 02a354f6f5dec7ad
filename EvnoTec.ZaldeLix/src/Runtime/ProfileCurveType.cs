using System;

namespace EvnoTec.ZaldeLix.Runtime
{
    // Summary:
    //     Enumeration describing possible profile curve types
    public enum ProfileCurveType
    {
        // Summary:
        //     Profile Curve Type Line
        LineSeg,
        //
        // Summary:
        //     Profile Curve Type Arc
        Arc
    }
}
