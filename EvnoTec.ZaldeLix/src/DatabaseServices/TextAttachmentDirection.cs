/*
 * Picks horizontal (0) or vertical (1) text attachment direction.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Zero is horizontal, so an unset value means horizontal attachment.
    /// </summary>
    [Wrapper("ZcDbMLeaderStyle::TextAttachmentDirection")]
    public enum TextAttachmentDirection
    {
        //
        // Summary:
        //     Horizontal
        AttachmentHorizontal = 0,
        //
        // Summary:
        //     Vertical
        AttachmentVertical = 1
    }
}
