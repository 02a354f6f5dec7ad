using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Values mirror the native enum and must not be renumbered. AttachmentAllLine applies only
    /// with a horizontal attachment direction.
    /// </summary>
    [Wrapper("ZcDbMLeaderStyle::TextAttachmentType")]
    public enum TextAttachmentType
    {
        //
        // Summary:
        //     Attachment point is at top of top text line
        AttachmentTopOfTop = 0,
        //
        // Summary:
        //     Attachment point is at middle of top text line
        AttachmentMiddleOfTop = 1,
        //
        // Summary:
        //     Attachment point is at middle of the whole text
        AttachmentMiddle = 2,
        //
        // Summary:
        //     Attachment point is at middle of bottom text line
        AttachmentMiddleOfBottom = 3,
        //
        // Summary:
        //     Attachment point is at bottom of bottom text line
        AttachmentBottomOfBottom = 4,
        //
        // Summary:
        //     Attachment point is at bottom of text line
        AttachmentBottomLine = 5,
        //
        // Summary:
        //     Attachment point is at bottom of top text line
        AttachmentBottomOfTopLine = 6,
        //
        // Summary:
        //     Attachment point is at bottom of top text line(underline top line)
        AttachmentBottomOfTop = 7,
        //
        // Summary:
        //     Entire text (used only with a horizontal text attachment direction)
        AttachmentAllLine = 8
    }
}
