namespace EvnoTec.ZaldeLix.Geometry
{
    // Summary:
    //     Extension type for offsetting the curves.
    public enum OffsetCurveExtensionType
    {
        //
        // Summary:
        //     Create a fillet between the two offset curves.
        Fillet = 0,
        //
        // Summary:
        //     Create a chamfer between the two offset curves.
        Chamfer = 1,
        //
        // Summary:
        //     Trim and extend the offset curves.
        Extend = 2
    }
}
