/*
 * Left, center and right text alignment as 0, 1 and 2.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Values match TextAlignment one for one, so a numeric cast keeps the name.
    /// </summary>
    [Wrapper("ZcDbMLeaderStyle::TextAlignmentType")]
    public enum TextAlignmentType
    {
        //
        // Summary:
        //     Left
        LeftAlignment = 0,
        //
        // Summary:
        //     Center
        CenterAlignment = 1,
        //
        // Summary:
        //     Right
        RightAlignment = 2
    }
}
