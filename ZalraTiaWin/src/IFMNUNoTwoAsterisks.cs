/*
 * Reads one MNUNoTwoAsterisks section. The hint line becomes the element name, and the lines after
 * it, joined by CRLF and trimmed at the end, become its value under Parent.RootID. Reading stops
 * at a line starting with '***', or at a '//' line that comes straight after an empty line. That
 * stopping line goes to ExitString, not to the value.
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
    public class IFMNUNoTwoAsterisks : TextFileFormatter
    {
        public static readonly string m_ElmClassName = "MNUNoTwoAsterisks";

        /// <summary>
        /// True when the previous line read was empty; reset at the start of each ReadNextElement
        /// so the state from an earlier call does not carry into the next.
        /// </summary>
        private bool m_UpIsEmptyString = false;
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

        public IFMNUNoTwoAsterisks()
            : base()
        {
        }
        public IFMNUNoTwoAsterisks(InputTextFileFormatterContainer parent, IInputer reader, string hint)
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
            name = Hint;
            parentId = Parent.RootID;
            id = doc.GenerateReasonableId();
            m_UpIsEmptyString = false;

            string line = null;

            while (!Reader.EndOfStream)
            {
                line = Reader.ReadLine();
                // A '//' line right after text stays in the section; only one that follows a blank
                // line ends it. Example: "a", "", "// c" stops at "// c" and gives value "a" once
                // TrimEnd removes the two CRLFs.
                if (line.StartsWith(SegmentSymbleConstans.m_ThreeAsterisks) ||
                    (m_UpIsEmptyString && line.StartsWith(SegmentSymbleConstans.m_SlashComment))
                    )
                {
                    value = null == value ? null : value.TrimEnd();
                    IsEOS = true;
                    ExitString = line;
                    return;
                }
                else
                {
                    if (string.Empty == line)
                    {
                        m_UpIsEmptyString = true;
                    }
                    else
                    {
                        m_UpIsEmptyString = false;
                    }
                    value = value + line + SegmentSymbleConstans.m_NewLine;
                }
            }

            value = null == value ? null : value.TrimEnd();
            IsEOS = true;
        }
    }
}
