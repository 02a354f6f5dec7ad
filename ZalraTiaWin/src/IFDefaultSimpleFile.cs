/*
 * Collects a paragraph of plain text into one DefaultSimpleFile element. ReadNextElement starts
 * with the hint line and appends each following line from Reader with CRLF. It stops at the first
 * empty line or at the end of input, returns the joined text under Parent.RootID and sets IsEOS.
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
    public class IFDefaultSimpleFile : TextFileFormatter
    {
        public static readonly string m_ElmClassName = "DefaultSimpleFile";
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

        public IFDefaultSimpleFile()
            : base()
        {
        }
        public IFDefaultSimpleFile(InputTextFileFormatterContainer parent, IInputer reader, string hint)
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

            // An empty hint yields no element: every out value stays null and the stream is marked
            // finished.
            if (string.Empty == Hint)
            {
                IsEOS = true;
                return;
            }

            cls = m_ElmClassName;
            value = Hint + SegmentSymbleConstans.m_NewLine;
            parentId = Parent.RootID;
            id = doc.GenerateReasonableId();


            string line = null;

            while (!Reader.EndOfStream)
            {
                line = Reader.ReadLine();
                // The blank line that ends the paragraph is consumed and is kept neither in the
                // value nor in ExitString.
                if (string.Empty == line)
                {
                    value = null == value ? null : value.TrimEnd();
                    IsEOS = true;
                    return;
                }
                else
                {
                    value = value + line + SegmentSymbleConstans.m_NewLine;
                }
            }

            // End of input without a blank line still returns the gathered text, trimmed of its
            // final CRLF.
            value = null == value ? null : value.TrimEnd();
            IsEOS = true;
        }
    }
}
