using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// This type is for the geo position marker. It has the same values as TextAlignmentType but is
    /// a separate type, so converting between them needs a cast.
    /// </summary>
    [Wrapper("ZcDbGeoPositionMarker::TextAlignmentType")]
    public enum TextAlignment
    {
        //
        // Summary:
        //     (left side of text along leader line)
        LeftAlignment = 0,
        //
        // Summary:
        //     (centered on leader line)
        CenterAlignment = 1,
        //
        // Summary:
        //     (right side of text along leader line)
        RightAlignment = 2
    }
}
