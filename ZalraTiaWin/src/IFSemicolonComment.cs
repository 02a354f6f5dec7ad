/*
 * Collects a run of ';' comment lines into one SemicolonComment element under Parent.RootID. The
 * hint line starts the value, and each following line starting with ';' is added after a CRLF. The
 * first line without ';', or any line after an empty line, ends the element and goes to
 * ExitString, and IsEOS is set.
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
    public class IFSemicolonComment : TextFileFormatter
    {
        public static readonly string m_ElmClassName = "SemicolonComment";

        /// <summary>
        /// Marks that the previous line was empty. One empty line is kept in the value, but it
        /// closes the comment for the next line.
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

        public IFSemicolonComment()
            : base()
        {
        }
        public IFSemicolonComment(InputTextFileFormatterContainer parent, IInputer reader, string hint)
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
            m_UpIsEmptyString = false;
            parentId = Parent.RootID;
            id = doc.GenerateReasonableId();

            string line = null;

            while (!Reader.EndOfStream)
            {
                line = Reader.ReadLine();
                if (string.Empty == line && !m_UpIsEmptyString)
                {
                    value = value + SegmentSymbleConstans.m_NewLine;
                    m_UpIsEmptyString = true;
                }
                else
                {
                    // Example: hint "; a", then "; b", "", "; c" gives value "; a" CRLF "; b" CRLF
                    // and ExitString "; c", since a blank line separates comment blocks.
                    if (m_UpIsEmptyString || !line.StartsWith(SegmentSymbleConstans.m_SemiColon))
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

            // Input ended inside the comment, so a trailing CRLF left by a final empty line is
            // removed.
            value = null == value ? null : value.TrimEnd();
            IsEOS = true;
        }
    }
}
