/*
 * Turns each section of a menu text file into a series of elements (class, id, parent id, name,
 * attributes, value) that a caller adds to a Document. Each formatter class handles one kind of
 * section. On its first call it emits a section root, then it emits one element per line. A
 * context stack (PushContext and PopContext) decides which element is the parent of the next line.
 * A line starting with three asterisks, or the end of the stream, ends the section: IsEOS is set,
 * the first-read flag is reset so the formatter can start again, and ExitString hands the header
 * line back to the container. MNUFileParse.ParseLine splits "name[info]value" lines for the pop-up
 * and toolbar formatters, and the accelerator formatter uses its own variant that stores the
 * bracket text as HotKey.
 */
using System;
using System.Collections.Generic;

using ZalraTia;
using ZwBase;
using ZwBase.Metadata;

namespace ZalraTiaWin
{
    /// <summary>
    /// MNU File parser.
    /// For MNU xml file format, its a File xml Element Deserializer
    /// </summary>
    [ProgramInfo("AuthorTwo", "0.1")]
    internal static class MNUFileParse
    {
        //标识键名。此项值为重字符串，用以标识一个两星标的子树。
        public static readonly string TwoAsterisks = @"TwoAsterisks";

        //标识键名。此项值为“菜单字符串样式类项”以外的所用有其他项目的标识符。
        public static readonly string SubNode = @"SubNode";

        //标识键名。此项使用于一级菜单类项，标识符。
        public static readonly string Space = @"Space";

        //标识键名。此项用于标识含有中括号的行的中括号的内容字符串。
        public static readonly string DisplaySymble = @"Info";

        //标识键名。此项表示菜单子项对应的键盘快捷键。
        public static readonly string HotKey = @"HotKey";

        /// <summary>
        /// Splits a line of the form "name[info]rest" into the text before '[', the bracket content
        /// (stored under DisplaySymble) and the text after ']'. For example, "File [&amp;Open]^C^O"
        /// gives name "File", Info "&amp;Open" and value "^C^O". A line without both brackets
        /// becomes value only, with atts left null.
        /// </summary>
        public static void ParseLine(string line, out string name, out Dictionary<string, string> atts, out string value)
        {
            // All three outputs are cleared first so that every path leaves unassigned outputs
            // null; the pop-up formatter tests atts for null to learn whether the line had
            // brackets at all.
            name = null;
            atts = null;
            value = null;

            string s1 = null;
            //找中括号
            if (line.Contains("[") && line.Contains("]")) 
            {
                // Both brackets are known to be present here, so neither index can be -1 and the
                // Substring calls below get non-negative starts.
                int i1 = line.IndexOf('[');
                // Only the first '[' and the first ']' are used; any later brackets stay in the
                // value.
                int i2 = line.IndexOf(']');

                // A ']' before the first '[' is rejected rather than producing a negative
                // Substring length: for "a]b[c", i1 is 3 and i2 is 1, so this throws.
                if (i2 < i1)
                {
                    throw new InputStreamException("MNUFileParse"
                                                   , "ParseSubNode"
                                                   , @"the character '[' must be in front of the character ']'");
                }

                // Only trailing whitespace is trimmed from the name, so leading spaces stay, and
                // the bracket text and value are not trimmed at all: "Open  [&O] x" gives name
                // "Open", Info "&O" and value " x".
                name = line.Substring(0, i1).TrimEnd();
                s1 = line.Substring(i1 + 1, i2 - i1 - 1);
                
                if (atts == null) atts = new Dictionary<string, string>();
                atts.Add(MNUFileParse.DisplaySymble, s1);

                // When ']' is the last character, Substring(i2 + 1) returns an empty string, so
                // value is "" rather than null.
                value = line.Substring(i2 + 1);
            }
            else value = line;
        }
    }

    /// <summary>
    /// MNU buttons and aux Formatter
    /// For MNU xml file format.
    /// </summary>
    [ProgramInfo("AuthorTwo","0.1")]
    public class MNUButtonsAndAUXFormatter
        : TextFileFormatter
    {
        /// <summary>
        /// Class name of the section root element; the end-of-section checks compare the top of the
        /// context stack against it to confirm that nesting closed properly.
        /// </summary>
        private static readonly string ThreeAsterisksNode = @"ZwMNUButtonsAndAUX";
        private static readonly string SubNode = MNUFileParse.SubNode;
        
        /// <summary>
        /// Terminal and CustomVF read the same in all four formatters: text-file input and a null
        /// custom validator factory.
        /// </summary>
        public override TerminalType Terminal
        {
            get { return TerminalType.TextFile; }
        }

        public override ZalraTia.IValidatorFactory CustomVF
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// True when the next call must emit the section root. It is set back to true whenever the
        /// section ends, so the same formatter can emit a fresh root when it is used for another
        /// section.
        /// </summary>
        private bool m_bFirstRead = true;

        public MNUButtonsAndAUXFormatter()            
        {
        }

        /// <summary>
        /// The container, line reader and hint passed here feed Parent.RootID, Reader and Hint,
        /// which ReadNextElement uses for the root's parent, its input lines and the root's name.
        /// </summary>
        public MNUButtonsAndAUXFormatter(InputTextFileFormatterContainer parent, IInputer reader, string hint)
            : base(parent, reader, hint)
        {
        }
        
        /// <summary>
        /// Returns at most one element per call. A null cls without an exception means nothing was
        /// produced: either a blank line was skipped, or the section ended, in which case IsEOS is
        /// also set.
        /// </summary>
        public override void ReadNextElement(Document doc
                                             , out string cls
                                             , out string id
                                             , out string parentId
                                             , out string name
                                             , out string nssymble
                                             , out string ns
                                             , out Dictionary<string, string> atts
                                             , out string value)
        {
            // Clearing every output up front lets the early returns and the section-end paths
            // leave all unassigned outputs null.
            cls = null; id = null; name = null; nssymble = null; ns = null; parentId = null; value = null; atts = null;
            // Each section begins with a synthetic root node named after the Hint and placed under
            // the container's root; all lines that follow hang beneath it.
            if (m_bFirstRead)
            {
                m_bFirstRead = false;
                cls = ThreeAsterisksNode;

                // The root element is named after the hint, hangs under the container's root, and
                // is pushed so that later lines take its id as their parentId.
                name = this.Hint;
                parentId = Parent.RootID;
                id = doc.GenerateReasonableId();
                PushContext(cls, id, null);
            }
            else 
            {
                if (!Reader.EndOfStream)
                {
                    string line = Reader.ReadLine();
                    // Blank lines produce no element; the caller sees cls as null.
                    if (line == string.Empty) return;

                    // A line starting with three asterisks closes this section. The line is kept
                    // in ExitString so that the container can start the next section from it.
                    if (line.StartsWith(SegmentSymbleConstans.m_ThreeAsterisks))
                    {
                        // Ending a section yields no element: cls stays null, and the header line
                        // is passed on through ExitString rather than being stored as content.
                        IsEOS = true;
                        m_bFirstRead = true;
                        this.ExitString = line;

                        // Only the section root may be open here; anything else means the nesting
                        // in the input is unbalanced.
                        if (Context.szClass != ThreeAsterisksNode)
                        {
                            throw new InputStreamException(GetType().FullName
                                                           , @"ReadNextElement"
                                                           , @"the input characters can not be formatted");
                        }
                        // The single pop matches the single push made for the root on the first
                        // read.
                        PopContext();
                    }
                    else 
                    {
                        // Every other line becomes a leaf under the section root with its whole
                        // text as value. This section does no bracket parsing and never pushes, so
                        // the stack holds only the root.
                        cls = SubNode;
                        id = doc.GenerateReasonableId();
                        parentId = Context.szId;
                        value = line;
                    }
                }
                else 
                {
                    IsEOS = true;
                    m_bFirstRead = true;
                    // At end of stream, ExitString is null, which tells the container that no
                    // further section header follows.
                    this.ExitString = null;

                    // Because this section never pushes beyond the root, anything else on top here
                    // means the stack is not in the state the first read left it in.
                    if (Context.szClass != ThreeAsterisksNode)
                    {
                        throw new InputStreamException(GetType().FullName
                                                       , @"ReadNextElement"
                                                       , @"the input characters can not be formatted");
                    }
                    PopContext();
                }
            }
        }
    }
    
    ///////////////////////////////////////////////////////////////

    /// <summary>
    /// MNU POP Formatter
    /// For MNU xml file format.
    /// </summary>
    [ProgramInfo("AuthorTwo", "0.1")]
    public class MNUPOPFormatter
        : TextFileFormatter
    {
        /// <summary>
        /// Root class for pop-up menu sections; "**" groups and "-&gt;" items can be stacked above
        /// it while lines are read.
        /// </summary>
        private static readonly string ThreeAsterisksNode = @"ZwMNUPOP";
        private static readonly string TwoAsterisksNode = MNUFileParse.TwoAsterisks;
        private static readonly string SubNode = MNUFileParse.SubNode;

        public override TerminalType Terminal
        {
            get { return TerminalType.TextFile; }
        }

        public override ZalraTia.IValidatorFactory CustomVF
        {
            get
            {
                return null;
            }
        }

        private bool m_bFirstRead = true;

        public MNUPOPFormatter()
        {
        }

        public MNUPOPFormatter(InputTextFileFormatterContainer parent, IInputer reader, string hint)
            : base(parent, reader, hint)
        {
        }

        public override void ReadNextElement(Document doc
                                             , out string cls
                                             , out string id
                                             , out string parentId
                                             , out string name
                                             , out string nssymble
                                             , out string ns
                                             , out Dictionary<string, string> atts
                                             , out string value)
        {
            cls = null; id = null; name = null; nssymble = null; ns = null; parentId = null; value = null; atts = null;
            if (m_bFirstRead) 
            {
                m_bFirstRead = false;
                cls = ThreeAsterisksNode;

                name = this.Hint;
                parentId = Parent.RootID;
                id = doc.GenerateReasonableId();
                PushContext(cls, id, null);
            }
            else 
            {
                if (!Reader.EndOfStream)
                {
                    string line = Reader.ReadLine();
                    // Blank lines are skipped here and do not close a "**" group, unlike in the
                    // toolbar section.
                    if (line == string.Empty) return;

                    if (line.StartsWith(SegmentSymbleConstans.m_ThreeAsterisks))
                    {
                        IsEOS = true;
                        m_bFirstRead = true;
                        this.ExitString = line;

                        // Any open "**" groups or "->" submenus are closed implicitly, and then
                        // the section root itself is popped.
                        while (Context.szClass != ThreeAsterisksNode)
                        {
                            // Depth zero means the section root is no longer on the stack, so the
                            // loop stops with an exception instead of popping further.
                            if (ContextStackDepth() == 0)
                            {
                                throw new InputStreamException(GetType().FullName
                                                               , @"ReadNextElement"
                                                               , @"the input characters can not be formatted");
                            }
                            this.PopContext();
                        }
                        // After the loop the section root is on top, and this pop removes it.
                        this.PopContext();
                    }
                    else if (line.StartsWith(SegmentSymbleConstans.m_TwoAsterisks))
                    {
                        // A line starting with two asterisks opens a named group; the lines after
                        // it become its children until the section ends.
                        cls = TwoAsterisksNode;
                        // The whole line, asterisks included, becomes the group's name; the group
                        // carries no value and no attributes.
                        name = line;
                        parentId = Context.szId;
                        id = doc.GenerateReasonableId();
                        // A later "**" line is pushed on top of this one and so becomes its child;
                        // groups are closed only when the section ends.
                        this.PushContext(cls, id, null);
                    }
                    else 
                    {
                        cls = SubNode;
                        // For "Open [&Open...]^C^O", ParseLine gives name "Open", Info "&Open..."
                        // and value "^C^O", and the check below then adds HotKey "O".
                        MNUFileParse.ParseLine(line, out name, out atts, out value);

                        id = doc.GenerateReasonableId();
                        // parentId is read before any push or pop below. As a result, a "->" item
                        // sits under the current parent and a "<-" item sits under the submenu it
                        // closes.
                        parentId = Context.szId;
                        if (atts != null)
                        {   //获得快捷键
                            // The hot key is the single character after the first '&' in the
                            // bracket text: "&File" gives "F". Substring throws if '&' is the last
                            // character.
                            string ss = atts[MNUFileParse.DisplaySymble];
                            if (ss.Contains("&"))
                            {
                                // Only the first '&' counts: for Info "E&x&it", IndexOf gives 1
                                // and HotKey becomes "x".
                                atts.Add(MNUFileParse.HotKey, ss.Substring(ss.IndexOf('&') + 1, 1));
                            }

                            // A "->" prefix opens a cascading submenu, so this item becomes the
                            // parent of the lines that follow.
                            if (atts[MNUFileParse.DisplaySymble].StartsWith(@"->"))
                            {
                                // The item is pushed with class SubNode, which is the class the
                                // "<-" check below requires on top of the stack.
                                PushContext(cls, id, null);
                            }
                            else if (atts[MNUFileParse.DisplaySymble].StartsWith(@"<-"))
                            {
                                // A "<-" line closes the innermost submenu, but the line itself is
                                // still emitted under that submenu before the pop, because
                                // parentId was taken first.
                                if (Context.szClass != SubNode)
                                {
                                    // Reached when no "->" submenu is open, for example when the
                                    // top of the stack is a "**" group or the section root itself.
                                    throw new InputStreamException(GetType().FullName
                                                                   , @"ReadNextElement"
                                                                   , @"the input characters can not be formatted");
                                }
                                PopContext();
                            }
                        }
                    }
                }
                else 
                {
                    IsEOS = true;
                    m_bFirstRead = true;
                    this.ExitString = null;
                                           
                    // At end of stream, open groups and submenus are unwound in the same way as
                    // for a "***" line before the root is popped.
                    while (Context.szClass != ThreeAsterisksNode)
                    {
                        if (ContextStackDepth() == 0)
                        {
                            throw new InputStreamException(GetType().FullName
                                                           , @"ReadNextElement"
                                                           , @"the input characters can not be formatted");
                        }
                        this.PopContext();
                    }
                    this.PopContext();
                }
            }
        }
    }
    ///////////////////////////////////////////////////////////////

    /// <summary>
    /// MNU Toolbars Formatter.
    /// For MNU xml file format.
    /// </summary>
    [ProgramInfo("AuthorTwo", "0.1")]
    public class MNUToolbarsFormatter
        : TextFileFormatter
    {
        /// <summary>
        /// Root class for toolbar sections; only "**" groups are ever pushed above it.
        /// </summary>
        private static readonly string ThreeAsterisksNode = @"ZwMNUToolbars";
        private static readonly string TwoAsterisksNode = MNUFileParse.TwoAsterisks;
        private static readonly string SubNode = MNUFileParse.SubNode;

        public override TerminalType Terminal
        {
            get
            {
                return TerminalType.TextFile;
            }
        }

        public override ZalraTia.IValidatorFactory CustomVF
        {
            get
            {
                return null;
            }
        }

        private bool m_bFirstRead = true;

        public MNUToolbarsFormatter()
        {
        }

        public MNUToolbarsFormatter(InputTextFileFormatterContainer parent, IInputer reader, string hint)
            : base(parent, reader, hint)
        {
        }

        public override void ReadNextElement(Document doc
                                             , out string cls
                                             , out string id
                                             , out string parentId
                                             , out string name
                                             , out string nssymble
                                             , out string ns
                                             , out Dictionary<string, string> atts
                                             , out string value)
        {
            cls = null; id = null; name = null; nssymble = null; ns = null; parentId = null; value = null; atts = null;
            if (m_bFirstRead)
            {
                m_bFirstRead = false;
                cls = ThreeAsterisksNode;

                name = this.Hint;
                parentId = Parent.RootID;
                id = doc.GenerateReasonableId();
                PushContext(cls, id, null);
            }
            else
            {
                if (!Reader.EndOfStream)
                {
                    string line = Reader.ReadLine(); 
                    if (line == string.Empty) 
                    {
                        // In toolbars, a blank line ends every open "**" group, so the following
                        // lines go back to the section root.
                        if (Context.szClass == ThreeAsterisksNode) return;
                        // Only "**" groups are popped. The toolbar formatter never pushes SubNode,
                        // so the loop stops at the section root.
                        while (Context.szClass == TwoAsterisksNode) 
                        {
                            this.PopContext();
                        }
                        return;
                    }

                    if (line.StartsWith(SegmentSymbleConstans.m_ThreeAsterisks))
                    {
                        IsEOS = true;
                        m_bFirstRead = true;
                        this.ExitString = line;

                        // Since no groups are unwound here, an open "**" group must first be
                        // closed by a blank line. Otherwise a "***" line reached with the group
                        // still on top throws.
                        if (Context.szClass != ThreeAsterisksNode)
                        {
                            throw new InputStreamException(GetType().FullName
                                                           , @"ReadNextElement"
                                                           , @"the input characters can not be formatted");
                        }
                        PopContext();
                    }
                    else if (line.StartsWith(SegmentSymbleConstans.m_TwoAsterisks))
                    {
                        cls = TwoAsterisksNode;
                        name = line;
                        parentId = Context.szId;
                        id = doc.GenerateReasonableId();
                        this.PushContext(cls, id, null);
                    }
                    else
                    {
                        cls = SubNode;
                        // Toolbar lines are bracket-parsed like pop-up lines, but no hot key is
                        // derived, and "->" or "<-" text has no effect on nesting.
                        MNUFileParse.ParseLine(line, out name, out atts, out value);
                        id = doc.GenerateReasonableId();
                        parentId = Context.szId;
                    }                                      
                }
                else
                {
                    IsEOS = true;
                    m_bFirstRead = true;
                    this.ExitString = null;

                    // At end of stream, only one context is popped with no class check, so any
                    // "**" group left open when the stream ends stays on the stack.
                    PopContext();
                }
            }
        }
    }
    ///////////////////////////////////////////////////////////////

    [ProgramInfo("AuthorTwo", "0.1")]
    public class MNUAcceleratorsFormatter
        : TextFileFormatter
    {
        /// <summary>
        /// Root class for accelerator sections; accelerator lines never push, so the stack holds
        /// only this root.
        /// </summary>
        private static readonly string ThreeAsterisksNode = @"ZwMNUAccelerators";
        private static readonly string SubNode = MNUFileParse.SubNode;

        public override TerminalType Terminal
        {
            get { return TerminalType.TextFile; }
        }

        public override ZalraTia.IValidatorFactory CustomVF
        {
            get
            {
                return null;
            }
        }

        private bool m_bFirstRead = true;

        public MNUAcceleratorsFormatter()
        {
        }

        public MNUAcceleratorsFormatter(InputTextFileFormatterContainer parent
                                          , IInputer reader
                                          , string hint)
            : base(parent, reader, hint)
        {
        }

        /// <summary>
        /// Differs from MNUFileParse.ParseLine in three ways: only '[' has to be present, the name
        /// is trimmed at both ends, and the bracket text is stored under the key "HotKey" instead
        /// of Info.
        /// </summary>
        protected void ParseLine(string line, out string name, out Dictionary<string, string> atts, out string value)
        {
            name = null;
            atts = null;
            value = null;

            string s1 = null;
            //找中括号
            int i1 = line.IndexOf('[');
            // As in MNUFileParse.ParseLine, a line with no '[', such as a comment, is kept as value
            // only.
            int i2 = line.IndexOf(']');

            if (i1 < 0)
            {
                value = line;
                return;
            }

            // A '[' with no ']' also throws, because i2 is then -1 and less than i1. For "Save
            // [Ctrl+S]", i1 is 5 and i2 is 12, giving name "Save", HotKey "Ctrl+S" and value "".
            if (i2 < i1)
            {
                throw new InputStreamException(GetType().FullName
                                               , @"ParseLine"
                                               , @"the character '[' must be in front of the character ']'");
            }

            name = line.Substring(0, i1).Trim();
            s1 = line.Substring(i1 + 1, i2 - i1 - 1);

            // Each bracketed line gets its own dictionary holding exactly one entry.
            atts = new Dictionary<string, string>();
            // In an accelerator line, the bracket text is the shortcut itself, so it is stored
            // directly as HotKey.
            atts.Add(@"HotKey", s1);

            value = line.Substring(i2 + 1);
        }

        public override void ReadNextElement(Document doc, out string cls, out string id, out string parentId, out string name, out string nssymble, out string ns, out Dictionary<string, string> atts, out string value)
        {
            cls = null; id = null; name = null; nssymble = null; ns = null; parentId = null; value = null; atts = null;
            if (m_bFirstRead)
            {
                m_bFirstRead = false;
                cls = ThreeAsterisksNode;

                name = this.Hint;
                parentId = Parent.RootID;
                id = doc.GenerateReasonableId();
                PushContext(cls, id, null);
            }
            else
            {
                if (!Reader.EndOfStream)
                {
                    string line = Reader.ReadLine();
                    if (line == string.Empty) return;

                    if (line.StartsWith(SegmentSymbleConstans.m_ThreeAsterisks))
                    {
                        IsEOS = true;
                        m_bFirstRead = true;
                        this.ExitString = line;

                        if (Context.szClass != ThreeAsterisksNode)
                        {
                            throw new InputStreamException(GetType().FullName
                                                           , @"ReadNextElement"
                                                           , @"the input characters can not be formatted");
                        }
                        PopContext();
                    }
                    else
                    {
                        cls = SubNode;
                        // This class's own ParseLine is used, so accelerator elements carry HotKey
                        // but never Info.
                        ParseLine(line, out name, out atts, out value);

                        id = doc.GenerateReasonableId();
                        parentId = Context.szId;
                        
                    }
                }
                else
                {
                    IsEOS = true;
                    m_bFirstRead = true;
                    this.ExitString = null;

                    // Because accelerator lines never push a context, the root must be on top
                    // here, just as in the "***" case.
                    if (Context.szClass != ThreeAsterisksNode)
                    {
                        throw new InputStreamException(GetType().FullName
                                                       , @"ReadNextElement"
                                                       , @"the input characters can not be formatted");
                    }
                    PopContext();
                }
            }
            
        }
    }
}
