using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Values mirror the native enum. Zero is TextBase, so a default-initialised value aligns text
    /// to the baseline.
    /// </summary>
    [Wrapper("ZcDb::TextVertMode")]
    public enum TextVerticalMode
    {
        //
        // Summary:
        //     Defines the text as vertically base-justified.
        TextBase = 0,
        //
        // Summary:
        //     Defines the text as vertically bottom-justified.
        TextBottom = 1,
        //
        // Summary:
        //     Defines the text as vertically middle-justified.
        TextVerticalMid = 2,
        //
        // Summary:
        //     Defines the text as vertically top-justified.
        TextTop = 3
    }
}
