namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class MLeaderStyle
    {
        /// <summary>
        /// Each leader direction has its own attachment type. The direction is passed as its int
        /// value.
        /// </summary>
        public unsafe TextAttachmentType GetTextAttachmentType(LeaderDirectionType leaderDirection)
        {
            return (TextAttachmentType)MLeaderStyle.NativeTextAttachmentType(this.GetUnmanagedObject(), (int)leaderDirection);
        }

        public unsafe void SetTextAttachmentType(TextAttachmentType textAttachmentType, LeaderDirectionType leaderDirection)
        {
            // Only the given direction's type changes.
            Runtime.Interop.Check((int)MLeaderStyle.NativeSetTextAttachmentType(this.GetUnmanagedObject(), (int)textAttachmentType, (int)leaderDirection));
        }
    }
}
