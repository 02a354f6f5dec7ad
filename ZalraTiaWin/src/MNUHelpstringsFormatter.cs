/*
 * Parses a '***' help-string section into a ZwMNUHelpstrings parent and one SubNode child per
 * line. The first ReadNextElement call returns the parent, named by the hint, and pushes it as the
 * context. Each later call reads a single line and returns one child whose name and Info attribute
 * come from ParseLine, with the parent id taken from that context. A '***' line or the end of
 * input closes the section: it checks the context, pops it and sets m_bFirstRead again for the
 * next section.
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
    public class MNUHelpstringsFormatter : TextFileFormatter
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
        private static readonly string ThreeAsterisksNode = "ZwMNUHelpstrings";
        private static readonly string SubNode = "SubNode";

        /// <summary>
        /// True until the parent element has been returned; reset when the section closes, so the
        /// same instance can read another section.
        /// </summary>
        private bool m_bFirstRead = true;

        public MNUHelpstringsFormatter()
            : base()
        {
        }
        public MNUHelpstringsFormatter(InputTextFileFormatterContainer parent, IInputer reader, string hint)
            : base(parent, reader, hint)
        {
        }

        /// <summary>
        /// Splits "name [info]" at the first '[' and the first ']'. For example, "Open file [Opens
        /// a document]" gives name "Open file" and Info "Opens a document", with value left null.
        /// Text after ']' is ignored.
        /// </summary>
        protected void ParseLine(
            string line,
            out string name, out Dictionary<string, string> atts, out string value
            )
        {
            name = null;
            atts = null;
            value = null;

            string comment = null;
            int beginBracket = line.IndexOf('[');
            int endBracket = line.IndexOf(']');
            
            // A ']' before '[' or a missing ']' (IndexOf gives -1) lands here; a line with no '['
            // at all instead fails in Substring with ArgumentOutOfRangeException.
            if (endBracket < beginBracket)
            {
                throw new InputStreamException(GetType().FullName, "ParseLine",
                    "the character '[' must be in front of the character ']'"
                    );
            }

            name = line.Substring(0, beginBracket).Trim();
            comment = line.Substring(beginBracket + 1, endBracket - beginBracket - 1);
            atts = new Dictionary<string, string>();
            atts.Add("Info", comment);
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
            if (m_bFirstRead)
            {
                m_bFirstRead = false;
                cls = ThreeAsterisksNode;
                name = Hint;
                parentId = Parent.RootID;
                id = doc.GenerateReasonableId();
                PushContext(cls, id, null);
                return;
            }

            if (!Reader.EndOfStream)
            {
                string line = Reader.ReadLine();

                // An empty line makes the call return with every out value null and IsEOS
                // unchanged, so blank lines between entries are skipped one per call.
                if (string.Empty == line)
                {
                    return;
                }

                if (line.StartsWith(SegmentSymbleConstans.m_ThreeAsterisks))
                {
                    IsEOS = true;
                    m_bFirstRead = true;
                    ExitString = line;

                    // The '***' line belongs to the next section and is handed back through
                    // ExitString, not parsed.
                    if (Context.szClass != ThreeAsterisksNode)
                    {
                        throw new InputStreamException(GetType().FullName, "ReadNextElement",
                            "the input characters can not be formatted"
                            );
                    }
                    PopContext();
                    return;
                }
                else
                {
                    cls = SubNode;
                    ParseLine(line, out name, out atts, out value);
                    id = doc.GenerateReasonableId();
                    parentId = Context.szId;
                }
            }
            else
            {
                IsEOS = true;
                m_bFirstRead = true;
                ExitString = null;
                if (Context.szClass != ThreeAsterisksNode)
                {
                    throw new InputStreamException(GetType().FullName, "ReadNextElement",
                        "the input characters can not be formatted"
                        );
                }
                PopContext();
            }

            return;
        }
    }
}
