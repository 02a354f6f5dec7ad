/*
 * Wraps a native ZcDbMLeaderStyle as a DBObject and exposes two style settings. The text
 * attachment type goes through the direction-taking getter and setter, and the
 * extend-leader-to-text flag goes straight to native calls.
 */
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.ComponentModel;
using System;
using System.ComponentModel;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbMLeaderStyle")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<MLeaderStyle>))]
    public partial class MLeaderStyle : DBObject
    {
        internal unsafe ZcDbMLeaderStyle* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDbMLeaderStyle*)this.UnmanagedObject.ToPointer();
        }

        protected internal MLeaderStyle(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }

        public TextAttachmentType TextAttachmentType
        {
            get
            {
                // Both the getter and the setter pass LeaderDirectionType.UnknownLeader, so this
                // property reads and writes the value that GetTextAttachmentType and
                // SetTextAttachmentType handle for that one direction.
                return GetTextAttachmentType(LeaderDirectionType.UnknownLeader);
            }
            [Category("Mtext")]
            set
            {
                SetTextAttachmentType(value, LeaderDirectionType.UnknownLeader);
            }
        }

        public unsafe Boolean ExtendLeaderToText
        {
            get
            { return MLeaderStyle.NativeExtendLeaderToText(this.GetUnmanagedObject()); }
            set
            { MLeaderStyle.NativeSetExtendLeaderToText(this.GetUnmanagedObject(), value); }
        }
    }
}
