namespace EvnoTec.ZaldeLix.Geometry
{
    // Summary:
    //     Indicates the clip boundary error that was encountered while trying to clip
    //     a Polygon or Body. The error that results when attempting to clip a Polygon
    //     or Body. The error might be that the clip boundary was not set properly.
    public enum ClipError
    {
        //
        // Summary:
        //     No error.
        OK,
        //
        // Summary:
        //     The clip boundary was not set properly.
        InvalidClipBoundary,
        //
        // Summary:
        //     The clipping data was not initialized.
        NotInitialized
    }
}
