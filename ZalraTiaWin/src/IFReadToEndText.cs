/*
 * Reads everything that is left of the input as one element under the root, with the Hint line
 * placed before it when Hint is not null. It returns the element in one call and then marks the
 * formatter as finished.
 */
using System;
using System.Collections.Generic;
using ZwBase;
using System.Windows.Forms;
using System.Resources;
using ZwBase.Metadata;
using ZalraTia;
using ZwWinBase;

namespace ZalraTiaWin
{
    [ProgramInfo("Developer One", "0.1")]
    public class IFReadToEndText : TextFileFormatter
    {
        public static readonly string m_ElmClassName = "ReadToEndText";
        #region file helpers
        public override TerminalType Terminal
        {
            get
            {
                return TerminalType.Combine;
            }
        }

        public override IValidatorFactory CustomVF
        {
            get { return null; }
        }
        #endregion file helpers

        public IFReadToEndText()
            : base()
        {
        }
        public IFReadToEndText(InputTextFileFormatterContainer parent, IInputer reader, string hint)
            : base(parent, reader, hint)
        {
        }

        public override void ReadNextElement(
             Document doc,
            out string cls, out string id, out string parentId, out string name,
            out string nssymble, out string ns, out Dictionary<string, string> atts, out string value
            )
        {
            cls = null;
            id = null;
            name = null;
            nssymble = null;
            ns = null;
            parentId = null;
            value = null;
            atts = null;

            cls = m_ElmClassName;
            // ReadToEnd returns an empty string when nothing is left, so the element may have an
            // empty value.
            value = Reader.ReadToEnd();
            // With a Hint, the value becomes the Hint, a separator, then the remaining text;
            // without one it is the remaining text alone.
            if (Hint != null)
                value = Hint + SegmentSymbleConstans.m_NewLine + value;
            // Trailing whitespace is trimmed, so an empty remainder leaves only the Hint in the
            // value.
            value = value.TrimEnd();
            parentId = Parent.RootID;
            // Every call produces a new element with a freshly generated id under the root.
            id = doc.GenerateReasonableId();
            // No ExitString is set, because no line is left over for another formatter.
            IsEOS = true;
        }
    }
}
