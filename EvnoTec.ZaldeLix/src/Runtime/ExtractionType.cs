namespace EvnoTec.ZaldeLix.Runtime
{
    //
    // Summary:
    //     Enumeration to denote posible point cloud extraction types
    public enum ExtractionType
    {
        // Summary:
        //     Extractionally only the outline of the points
        OutLine,
        //
        // Summary:
        //     Extraction all the line
        AllLine
    }
}
