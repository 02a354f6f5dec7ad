/*
 * Stores a tooltip title's Text with xlate and UID; Clone copies Text and xlate but always issues
 * a fresh dashless GUID as UID.
 */
using System;

namespace ZwRibbonBase
{
    public class ZwToolTipTitle
    {
        public string xlate;
        public string UID;
        public string Text;

        public ZwToolTipTitle Clone()
        {
            return new ZwToolTipTitle
            {
                xlate = this.xlate,
                UID = System.Guid.NewGuid().ToString("N"),
                Text = this.Text,
            };
        }
    }
}
