/*
 * Turns a parenthesised text block into one BracketBeginText element under Parent.RootID.
 * ReadNextElement starts from the hint line and keeps reading lines from Reader until every '('
 * seen has been closed by a ')'. It returns all those lines joined by CRLF as the value.
 * BracketMatch updates the shared m_bracketcount depth once per line, and each call ends by
 * setting IsEOS after one element.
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
    public class IFBracketBeginText : TextFileFormatter
    {
        public static readonly string m_ElmClassName = "BracketBeginText";

        /// <summary>
        /// Running bracket depth shared by BracketMatch and ReadNextElement; reset to zero at the
        /// start of each element.
        /// </summary>
        private int m_bracketcount;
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

        public IFBracketBeginText()
            : base()
        {
        }
        public IFBracketBeginText(InputTextFileFormatterContainer parent, IInputer reader, string hint)
            : base(parent, reader, hint)
        {
        }

        /// <summary>
        /// Adds one for each '(' and subtracts one for each ')', comparing against the first
        /// character of the bracket constants. The negative check runs only after the whole line,
        /// so from zero the line ")(" ends back at zero and passes, while "a)" throws.
        /// </summary>
        protected void BracketMatch(string line)
        {
            for (int i = 0; i < line.Length; ++i)
            {
                if (SegmentSymbleConstans.m_LeftBracket.ToCharArray()[0] == line[i])
                {
                    m_bracketcount++;
                }
                else if (SegmentSymbleConstans.m_RightBracket.ToCharArray()[0] == line[i])
                {
                    m_bracketcount--;
                }
            }

            if (m_bracketcount < 0)
            {
                throw new InputStreamException(GetType().FullName, "BracketMatch",
                    "the bracket do not match"
                    );
            }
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
            value = Hint + SegmentSymbleConstans.m_NewLine;
            parentId = Parent.RootID;
            id = doc.GenerateReasonableId();
            // Starts from the brackets found in the Hint line itself.
            m_bracketcount = 0;
            BracketMatch(Hint);
            string line = null;

            // Example: Hint "f(a, (b" leaves depth 2; reading "c))" brings it to 0, so the value
            // becomes "f(a, (b" CRLF "c))" after TrimEnd. A balanced Hint skips the loop entirely.
            while (0 != m_bracketcount)
            {
                if (!Reader.EndOfStream)
                {
                    line = Reader.ReadLine();
                }
                else
                {
                    // Running out of input while a bracket is still open is a format error, not a
                    // partial element.
                    throw new InputStreamException(GetType().FullName,
                        "ReadNextElement",
                        "the input string with a wrong format,because the bracket do not match"
                        );
                }
                BracketMatch(line);
                value = value + line + SegmentSymbleConstans.m_NewLine;
            }

            // Drops the CRLF appended after the last line.
            value = null == value ? null : value.TrimEnd();
            IsEOS = true;
        }
    }
}
