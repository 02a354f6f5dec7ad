/*
 * Gathers a run of '//' comment lines into one MNUComment element under Parent.RootID. The hint
 * line opens the value, and each following line that starts with '//' is added after a CRLF. The
 * first line that does not start with '//' ends the element and is left in ExitString instead of
 * the value, while the end of input leaves ExitString null.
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
    public class IFMNUComment : TextFileFormatter
    {
        #region file helpers
        public override TerminalType Terminal
        {
            get
            {
                return TerminalType.Simple;
            }
        }

        public override IValidatorFactory CustomVF
        {
            get { return null; }
        }
        #endregion file helpers
        public static readonly string m_ElmClassName = "MNUComment";

        public IFMNUComment()
            : base()
        {
        }
        public IFMNUComment(InputTextFileFormatterContainer parent, IInputer reader, string hint)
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
            // Hint is taken without a trailing newline because the separator is put before each
            // added line.
            value = Hint;
            parentId = Parent.RootID;
            id = doc.GenerateReasonableId();
            

            string line = null;

            while (!Reader.EndOfStream)
            {
                line = Reader.ReadLine();
                // Example: hint "// a" followed by "// b" and "x = 1" gives value "// a" CRLF "//
                // b" and ExitString "x = 1".
                if (line.StartsWith(SegmentSymbleConstans.m_SlashComment))
                {
                    value += SegmentSymbleConstans.m_NewLine + line;
                }
                else
                {
                    value = null == value ? null : value.TrimEnd();
                    IsEOS = true;
                    ExitString = line;
                    return;
                }
            }

            value = null == value ? null : value.TrimEnd();
            IsEOS = true;
            ExitString = null;
        }
    }
}
