using System;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class MlineStyleElementCollection
    {
        /// <summary>
        /// A copy of the style's element at index: its offset, color and linetype.
        /// </summary>
        public unsafe MlineStyleElement this[int index]
        {
            get
            {
                // The index is checked against Count here, before any native call.
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                double offset = 0;
                ZcDbObjectId linetype = new ZcDbObjectId();
                Color color = new Color();
                // The native call fills the offset, color and linetype locals that make up the
                // returned element.
                MlineStyle.NativeGetElementAt(this.m_style.GetUnmanagedObject(), index, &offset, color.GetUnmanagedObject(), &linetype);
                return new MlineStyleElement(offset, color, new ObjectId(&linetype));
            }
        }
    }
}
