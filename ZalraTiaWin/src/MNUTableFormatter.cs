/*
 * Turns a "***"-headed table section into a three-level element tree, one element per call. The
 * first call emits the section named by the Hint and pushes it as the context. Each "**" line
 * becomes a group element under the section, and every other non-empty line becomes a leaf whose
 * value is the line. A flag tracks whether a group context sits above the section on the stack, so
 * that it can be popped before the next group or when the section ends. The section ends at a
 * "***" line, which is kept in ExitString, or at the end of input.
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
    public class MNUTableFormatter : TextFileFormatter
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
        private static readonly string ThreeAsterisksNode = "ZwMNUTable";
        private static readonly string TwoAsterisksNode = "TwoAsterisks";
        private static readonly string SubNode = "SubNode";

        private bool m_bFirstRead = true;
        /// <summary>
        /// True while a group context is on top of the section context; it decides whether one or
        /// two pops are needed.
        /// </summary>
        private bool m_bGroupOpen = false;

        public MNUTableFormatter()
            : base()
        {
        }
        public MNUTableFormatter(InputTextFileFormatterContainer parent, IInputer reader, string hint)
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

                // An empty line ends the call with all out values null and no change to the stack
                // or the flags.
                if (string.Empty == line)
                {
                    return;
                }

                // This is tested before "**" because every "***" line also starts with "**".
                if (line.StartsWith(SegmentSymbleConstans.m_ThreeAsterisks))
                {
                    IsEOS = true;
                    // Resetting the phase flag lets this instance start a new section on its next
                    // call.
                    m_bFirstRead = true;
                    ExitString = line;
                    // The open group, if any, and the section are popped from the stack.
                    if (m_bGroupOpen)
                        PopContext();
                    m_bGroupOpen = false;
                    PopContext();
                    return;
                }
                else if (line.StartsWith(SegmentSymbleConstans.m_TwoAsterisks))
                {
                    // Each "**" closes the previous group, if any, before pushing a new one.
                    if (m_bGroupOpen)
                        PopContext();
                    cls = TwoAsterisksNode;
                    name = line;
                    // The previous group was just popped, so Context is the section and the new
                    // group becomes its child.
                    parentId = Context.szId;
                    id = doc.GenerateReasonableId();
                    PushContext(cls, id, null);
                    // Later leaf lines are attached under this group until the next "**" or the
                    // end of the section.
                    m_bGroupOpen = true;
                }
                else
                {
                    cls = SubNode;
                    value = line;
                    id = doc.GenerateReasonableId();
                    // A leaf goes under the open group or, before the first "**", under the
                    // section; for "**A", "x", "**B", "y", x is a child of A and y a child of B.
                    parentId = Context.szId;
                }
            }
            else
            {
                // End of input returns no element; ExitString is null because no line is left
                // over.
                IsEOS = true;
                m_bFirstRead = true;
                ExitString = null;
                // Same pops as above; end of input also closes the open group and the section.
                if (m_bGroupOpen)
                    PopContext();
                m_bGroupOpen = false;
                PopContext();
            }

            return;
        }
    }
}
