/*
 * Reads one OneStarBeginText element under Parent.RootID. The hint line starts the value, and each
 * following line is added after a CRLF. The block ends at a line beginning with '*' or at whatever
 * line comes after the first empty line. That line is left in ExitString rather than in the value,
 * and IsEOS is set.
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
    public class IFOneStarBeginText : TextFileFormatter
    {
        public static readonly string m_ElmClassName = "OneStarBeginText";

        /// <summary>
        /// True once an empty line has been read; after that, the next line of any kind ends the
        /// block.
        /// </summary>
        private bool m_UpIsEmptyString = false;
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

        public IFOneStarBeginText()
            : base()
        {
        }
        public IFOneStarBeginText(InputTextFileFormatterContainer parent, IInputer reader, string hint)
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
            value = Hint;
            parentId = Parent.RootID;
            id = doc.GenerateReasonableId();
            m_UpIsEmptyString = false;

            string line = null;

            while (!Reader.EndOfStream)
            {
                line = Reader.ReadLine();
                // Example: hint "* Title", then "body", "", "next" gives value "* Title" CRLF
                // "body" CRLF and ExitString "next". A second empty line in a row would itself
                // become the ExitString.
                if (string.Empty == line && !m_UpIsEmptyString)
                {
                    value = value + SegmentSymbleConstans.m_NewLine;
                    m_UpIsEmptyString = true;
                }
                else
                {
                    if (m_UpIsEmptyString || line.StartsWith(SegmentSymbleConstans.m_OneStar))
                    {
                        IsEOS = true;
                        ExitString = line;
                        return;
                    }
                    else
                    {
                        value = value + SegmentSymbleConstans.m_NewLine + line;
                    }
                }
            }

            // Only reached when input runs out before a stopping line.
            value = null == value ? null : value.TrimEnd();
            IsEOS = true;
        }
    }
}
