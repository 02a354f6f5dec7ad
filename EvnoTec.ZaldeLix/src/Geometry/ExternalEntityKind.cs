namespace EvnoTec.ZaldeLix.Geometry
{
    // Summary:
    //     Specifies the kind of external entity.
    public enum ExternalEntityKind
    {
        //
        // Summary:
        //     The external entity is an ACIS entity.
        AcisEntity = 0,
        //
        // Summary:
        //     The external entity is not defined.
        ExternalEntityUndefined = 1
    }
}
