/*
 * Lists the predefined linetypes, and the Wrapper attribute ties this enum to ZcGiLineType, with
 * each member's trailing comment naming its ZcGiLineType counterpart.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// This enumeration defines all the available pre-defined linetypes.
    /// </summary>
    [Wrapper("ZcGiLineType")]
    public enum Linetype
    {
        /// <summary>
        /// Only Solid has an explicit value, and each later member is one more than the member
        /// before it. The numbers therefore depend on declaration order, and inserting or
        /// reordering a member shifts every value after it.
        /// </summary>
        Solid = 0,                    // ZcGiLineType::Solid
        Dashed,                        // ZcGiLineType::Dashed
        Dotted,                        // ZcGiLineType::Dotted
        DashDot,                        // ZcGiLineType::DashDot
        ShortDash,                        // ZcGiLineType::ShortDash
        MediumDash,                        // ZcGiLineType::MediumDash
        LongDash,                        // ZcGiLineType::LongDash
        ShortDashX2, // ZcGiLineType::ShortDashX2
        MediumDashX2,                        // ZcGiLineType::MediumDashX2
        LongDashX2,                        // ZcGiLineType::LongDashX2
        MediumLongDash,                        // ZcGiLineType::MediumLongDash
        MediumDashShortDashShortDash, // ZcGiLineType::MediumDashShortDashShortDash
        LongDashShortDash,                        // ZcGiLineType::LongDashShortDash
        LongDashDotDot,                        // ZcGiLineType::LongDashDotDot
        LongDashDot,                        // ZcGiLineType::LongDashDot
        MediumDashDotShortDashDot, // ZcGiLineType::MediumDashDotShortDashDot
        SparseDot,                        // ZcGiLineType::SparseDot
        /// <summary>
        /// ISODash comes to 17 by implicit counting, since Solid is 0 and ISODash is the eighteenth
        /// member.
        /// </summary>
        ISODash,                        // ZcGiLineType::ISODash
        ISODashSpace,                        // ZcGiLineType::ISODashSpace
        ISOLongDashDot,                        // ZcGiLineType::ISOLongDashDot
        ISOLongDashDoubleDot,                        // ZcGiLineType::ISOLongDashDoubleDot
        ISOLongDashTripleDot,                        // ZcGiLineType::ISOLongDashTripleDot
        ISODot,                        // ZcGiLineType::ISODot
        ISOLongDashShortDash,                        // ZcGiLineType::ISOLongDashShortDash
        ISOLongDashDoubleShortDash, // ZcGiLineType::ISOLongDashDoubleShortDash
        ISODashDot,                        // ZcGiLineType::ISODashDot
        ISODoubleDashDot,                        // ZcGiLineType::ISODoubleDashDot
        ISODashDoubleDot,                        // ZcGiLineType::ISODashDoubleDot
        ISODoubleDashDoubleDot,                        // ZcGiLineType::ISODoubleDashDoubleDot
        ISODashTripleDot,                        // ZcGiLineType::ISODashTripleDot
        ISODoubleDashTripleDot,                        // ZcGiLineType::ISODoubleDashTripleDot
        /// <summary>
        /// LineTypeNone is 31, not 0, so a default-initialized Linetype is Solid rather than
        /// LineTypeNone.
        /// </summary>
        LineTypeNone,                        // ZcGiLineType::LineTypeNone
        /// <summary>
        /// As the last member, Solid6PixelsBlank6Pixels has the highest value, 32, and any member
        /// added below it would continue from 33.
        /// </summary>
        Solid6PixelsBlank6Pixels, // ZcGiLineType::Solid6PixelsBlank6Pixels
    }
}
