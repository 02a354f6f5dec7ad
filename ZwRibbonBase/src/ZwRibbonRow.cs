/*
 * Holds one ribbon row: ordered elements plus a UID, a version stamp and a line number used only
 * for display. Clone copies the elements deeply.
 */
using System;
using System.Collections.Generic;

namespace ZwRibbonBase
{
    public class ZwRibbonRow
    {
        public string UID;

        public MDVersion ModifiedRev = new MDVersion();
        public List<ZwRibbonElement> SubElements = new List<ZwRibbonElement>();

        public int LineNum = -1;

        public override string ToString()
        {
            // 0 and the default -1 both yield an empty string.
            if (this.LineNum > 0)
            {
                return string.Format("第 {0} 行", this.LineNum);
            }
            return string.Empty;
        }

        /// <summary>
        /// The copy gets a fresh UID but keeps the default LineNum of -1.
        /// </summary>
        public ZwRibbonRow Clone()
        {
            ZwRibbonRow clone = new ZwRibbonRow();
            clone.UID = Guid.NewGuid().ToString("N");
            clone.ModifiedRev = this.ModifiedRev.Clone();

            foreach (ZwRibbonElement subNode in this.SubElements)
            {
                clone.SubElements.Add(subNode.Clone() as ZwRibbonElement);
            }

            return clone;
        }

        public ZwRibbonRow() { }
        /// <summary>
        /// Only a true flag assigns a UID; either way the version comes from
        /// MDVersion.NewMDVersion().
        /// </summary>
        public ZwRibbonRow(bool bFlag)
        {
            if (bFlag)
            {
                this.UID = System.Guid.NewGuid().ToString("N");
            }
            this.ModifiedRev = MDVersion.NewMDVersion();
        }
    }
}
