using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Values mirror the multileader style native enum, so keep the numbering.
    /// </summary>
    [Wrapper("ZcDbMLeaderStyle::TextAngleType")]
    public enum TextAngleType
    {
        //
        // Summary:
        //     Use insert angle
        InsertAngle = 0,
        //
        // Summary:
        //     Horizontal, left to right
        HorizontalAngle = 1,
        //
        // Summary:
        //     Always right reading
        AlwaysRightReadingAngle = 2
    }
}
