/*
 * Reads a star-marked menu section from the text input in two calls. The first call emits the
 * section element named by the Hint line and pushes it as the context. The second call takes all
 * the following lines up to a "***" line, a "//" line straight after a blank line, or the end of
 * input, and returns them as the value of one content element. That element's name is the last
 * "**" line seen, and its parent is the section. One flag carries across lines and records whether
 * the previous line was blank; the other chooses which of the two calls comes next.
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
    public class IFMNUOneTwoAsterisks : TextFileFormatter
    {
        public static readonly string m_ElmClassName = "MNUOneTwoAsterisks";
        public static readonly string m_SubElmClassName = "MNUContent";

        /// <summary>
        /// True only while the line just read was empty, which arms the "//" test in the loop.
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
        /// <summary>
        /// Selects the phase: true emits the section element, false reads the body; it is set back
        /// to true when the section closes.
        /// </summary>
        private bool m_bFirstRead = true;

        public IFMNUOneTwoAsterisks()
            : base()
        {
        }
        public IFMNUOneTwoAsterisks(InputTextFileFormatterContainer parent, IInputer reader, string hint)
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
            // On the first call only the section element is returned; no line is read from the
            // input yet.
            if (m_bFirstRead)
            {

                cls = m_ElmClassName;
                name = Hint;
                m_bFirstRead = false;
                parentId = Parent.RootID;
                id = doc.GenerateReasonableId();
                // The pushed context is what the body phase reads back as Context.szClass and
                // Context.szId.
                PushContext(cls, id, null);
                return;
            }

            // Everything after the first call is read in a single pass and returned as one
            // element.
            m_UpIsEmptyString = false;
            string line = null;

            while (!Reader.EndOfStream)
            {
                line = Reader.ReadLine();
                if (line.StartsWith(SegmentSymbleConstans.m_ThreeAsterisks) ||
                    (m_UpIsEmptyString && line.StartsWith(SegmentSymbleConstans.m_SlashComment))
                    )
                {
                    // The end of input closes the section in the same way, below.
                    cls = m_SubElmClassName;
                    // Trailing whitespace of the collected lines is dropped before the element is
                    // returned.
                    value = null == value ? null : value.TrimEnd();
                    IsEOS = true;
                    // The terminating line is not part of the body; it is stored in ExitString
                    // rather than added to the value.
                    ExitString = line;
                    m_bFirstRead = true;
                    m_UpIsEmptyString = false;
                    // Pops the section context pushed on the first call, because the section is
                    // now complete.
                    PopContext();
                    return;
                }
                else if (line.StartsWith(SegmentSymbleConstans.m_TwoAsterisks))
                {
                    // The section element must still be the current context; the message reports a
                    // second "**" as the likely cause.
                    if (Context.szClass != m_ElmClassName)
                    {
                        throw new InputStreamException(GetType().FullName, "ReadNextElement",
                            string.Format("the input string with a wrong format,it may contain \"{0}\" more than one",
                            SegmentSymbleConstans.m_TwoAsterisks)
                            );
                    }
                    // The content element hangs under the section, whose id was stored when it was
                    // pushed.
                    parentId = Context.szId;
                    // The "**" line itself becomes the child's name, and its text is not added to
                    // the value.
                    name = line;
                }
                else
                {
                    // The blank-line flag lets a following "//" line end the body, in the same way
                    // as the other segment readers.
                    if (string.Empty == line)
                    {
                        m_UpIsEmptyString = true;
                    }
                    else
                    {
                        m_UpIsEmptyString = false;
                    }
                    // Each kept line is appended with a separator; a body that has only "**" lines
                    // leaves value null.
                    value = value + line + SegmentSymbleConstans.m_NewLine;
                }
            }

            // Reached only when the input runs out; ExitString is left unchanged because no
            // terminating line exists.
            cls = m_SubElmClassName;
            value = null == value ? null : value.TrimEnd();
            IsEOS = true;
            m_bFirstRead = true;
            PopContext();
        }
    }
}
