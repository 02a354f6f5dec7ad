/*
 * Splits a '***' section into a parent MNUTwoTwoAsterisks element and one MNUContent child per
 * '**' heading, returning one element per ReadNextElement call. The first call returns the
 * section, named by the hint, and pushes it as the context. Later calls read lines and keep the
 * current '**' line as custObject of a content context. That content is returned, with the lines
 * below it as value and the section id as parent, once the next heading or the section end
 * arrives. The section end pops both contexts and sets m_bFirstRead again.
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
    public class IFMNUTwoTwoAsterisks : TextFileFormatter
    {
        public static readonly string m_ElmClassName = "MNUTwoTwoAsterisks";
        public static readonly string m_SubElmClassName = "MNUContent";

        /// <summary>
        /// True when the previous line was empty, so that a following '//' line closes the section.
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
        /// True means the next call returns the section element instead of reading lines.
        /// </summary>
        private bool m_bFirstRead = true;

        public IFMNUTwoTwoAsterisks()
            : base()
        {
        }
        public IFMNUTwoTwoAsterisks(InputTextFileFormatterContainer parent, IInputer reader, string hint)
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
                cls = m_ElmClassName;
                name = Hint;
                m_bFirstRead = false;
                parentId = Parent.RootID;
                id = doc.GenerateReasonableId();
                PushContext(cls, id, null);
                return;
            }

            m_UpIsEmptyString = false;
            string line = null;

            while (true)
            {
                // The end of input closes the section as a "***" line does.
                line = Reader.EndOfStream ? null : Reader.ReadLine();
                // Example: hint "*** Menu", then "** File", "open", "** Edit", "cut", "***". The
                // calls return the section, then MNUContent "** File" with value "open", then "**
                // Edit" with value "cut". The last call also ends the stream with ExitString
                // "***".
                if (null == line || line.StartsWith(SegmentSymbleConstans.m_ThreeAsterisks) ||
                    (m_UpIsEmptyString && line.StartsWith(SegmentSymbleConstans.m_SlashComment))
                    )
                {
                    // An open content is returned now, so the section end also delivers the last
                    // '**' block before the section context is popped below.
                    if (Context.szClass == m_SubElmClassName)
                    {
                        cls = Context.szClass;
                        id = Context.szId;
                        name = Context.custObject as string;
                        if (string.IsNullOrEmpty(name))
                        {
                            throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                "the name does not exist or the object can not be as type of string"
                                );
                        }
                        PopContext();
                        if(Context.szClass != m_ElmClassName)
                        {
                            throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                "the input string can not be formatted"
                                );
                        }
                        parentId = Context.szId;
                    }

                    

                    value = null == value ? null : value.TrimEnd();
                    IsEOS = true;
                    ExitString = line;
                    m_bFirstRead = true;
                    PopContext();
                    return;
                }
                else if (line.StartsWith(SegmentSymbleConstans.m_TwoAsterisks))
                {
                    // The first heading in a section only opens a content context, and reading
                    // goes on without returning anything yet.
                    if (Context.szClass == m_ElmClassName)
                    {
                        PushContext(m_SubElmClassName, null, line);
                    }
                    else if(Context.szClass == m_SubElmClassName)
                    {
                        cls = Context.szClass;
                        id = Context.szId;
                        name = Context.custObject as string;
                        if (string.IsNullOrEmpty(name))
                        {
                            throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                "the name does not exist or the object can not be as type of string"
                                );
                        }
                        PopContext();
                        if (Context.szClass != m_ElmClassName)
                        {
                            throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                "the input string can not be formatted"
                                );
                        }
                        parentId = Context.szId;
                        value = null == value ? null : value.TrimEnd();
                        // The new heading becomes the next content context, so the following call
                        // keeps collecting lines under it.
                        PushContext(m_SubElmClassName, null, line);
                        return;
                    }
                    else
                    {
                        throw new InputStreamException(GetType().FullName, "ReadNextElement",
                            "the input string can not be formatted"
                            );
                    }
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
        }
    }
}
