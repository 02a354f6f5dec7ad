using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Values mirror the wrapped native type, so changing one breaks the mapping. Null is zero, so
    /// a default-initialised value reads as no subentity.
    /// </summary>
    [Wrapper("ZcDb::SubentType")]
    public enum SubentityType : int
    {
        //
        // Summary:
        //     Defines a null SubentityType.
        Null = 0,
        //
        // Summary:
        //     Defines a face within the subentity path.
        Face = 0x1,
        //
        // Summary:
        //     Defines an edge within the subentity path.
        Edge = 0x2,
        //
        // Summary:
        //     Defines a vertex within the subentity path.
        Vertex = 0x3,
        //
        // Summary:
        //     Defines an AcDbMlineCacheSubent.
        MlineCache = 0x4,
        //
        // Summary:
        //     Defines an AcDbClassSubent.
        Class = 0x5
    }
}
