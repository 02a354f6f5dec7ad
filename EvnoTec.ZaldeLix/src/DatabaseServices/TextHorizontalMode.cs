using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Values mirror the native enum. TextAlign and TextFit both fit text between two points and
    /// differ only in how the height is handled.
    /// </summary>
    [Wrapper("ZcDb::TextHorzMode")]
    public enum TextHorizontalMode
    {
        //
        // Summary:
        //     Defines the text as horizontally left-justified.
        TextLeft = 0,
        //
        // Summary:
        //     Defines the text as horizontally center-justified.
        TextCenter = 1,
        //
        // Summary:
        //     Defines the text as horizontally right-justified.
        TextRight = 2,
        //
        // Summary:
        //     Stretches or shrinks the text to fit between two points. 
        //     The text height is preserved.
        TextAlign = 3,
        //
        // Summary:
        //     Defines the text as horizontally aligned at its middle.
        TextMid = 4,
        //
        // Summary:
        //     Stretches or shrinks the text to fit between two points. 
        //     The text height is adjusted to preserve the height-to-width ratio.
        TextFit = 5
    }
}
