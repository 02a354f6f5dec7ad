/*
 * Writes a plain text stream in segments, where each segment is one root element followed by item
 * lines. A segment opens only with an element whose class equals
 * DefaultTextFileFormatter.sRootClassName; its name becomes the header line. After that, only
 * item-class lines are accepted, and each writes its bare value. When the element stack empties
 * again, EndOfSegment is set and the next root is accepted. Document-level begin and end throw,
 * because this formatter is driven per element.
 */
namespace ZalraTiaWin
{
    using System.Collections.Generic;
    using ZwBase;
    using ZwBase.Metadata;
    using ZwWinBase.Utilities;
    using ZalraTia;

    [ProgramInfo("JaneRoe", "0.1")]
    public class DefaultOutputTextFileFormatter : OutputTextFormatter
    {
        /// <summary>
        /// True while the next begin call must be a segment root. SubBeginWriteElement clears it,
        /// and SubEndWriteElement restores it once the stack is empty.
        /// </summary>
        bool m_bFirstTime = true;

        public DefaultOutputTextFileFormatter()
        {
        }

        protected override bool SubBeginWriteElement(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, out object obj)
        {
            obj = null;
            // After the root has been accepted, any further nested begin falls through to the
            // throw below. Content inside a segment therefore has to arrive through
            // SubWriteElementLine.
            if (m_bFirstTime)
            {
                if (string.IsNullOrEmpty(cls))
                {
                    throw new LogicalException(GetType().FullName, "SubBeginWriteElement", "null or empty class name");
                }
                if (DefaultTextFileFormatter.sRootClassName == cls)
                {
                    m_bFirstTime = false;
                    // The root's name, not its class, is written as the segment's header line.
                    Writer.OutputLine(name);
                    return true;
                }
            }
            throw new LogicalException(this.GetType().FullName, "SubBeginWriteElement", "default output formatter logical conflict");
        }

        protected override void SubEndWriteElement(tagContext ctx)
        {
            // A depth of zero or less means the root itself has just closed. Resetting the flag
            // here lets a following segment start with a fresh root.
            if (StackDepth <= 0)
            {
                EndOfSegment = true;
                m_bFirstTime = true;
            }
        }

        protected override void SubWriteValue(string value)
        {
            Writer.OutputString(value);
        }

        protected override void SubWriteElementLine(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            // Id, name and attributes are ignored, and the value is written with no tags and no
            // newline.
            if (string.IsNullOrEmpty(cls) || cls != DefaultTextFileFormatter.sFormatterItemName)
            {
                throw new LogicalException(GetType().FullName, "SubWriteElementLine", string.Format("unmatched class name \"{0}\"", cls));
            }
            Writer.OutputString(value);
        }

        protected override void SubBeginWriteDocument()
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName, "SubBeginWriteDocument");
        }

        protected override void SubEndWriteDocument()
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName, "SubEndWriteDocument");
        }
        #region XMLSerializer.Default

        public override void Flush()
        {
            Writer.Flush();
        }

        public override void Close()
        {
        }

        public override bool IsWritingStarted
        {
            get
            {
                // True only between a root's begin and the end that empties the stack.
                return !m_bFirstTime;
            }
            protected set
            {
                // ignore
            }
        }

        public override System.Text.Encoding Encoding
        {
            get
            {
                return Writer.Encoding;
            }
            // Assignments are discarded, so the encoding always comes from Writer.
            set
            {
                // ignore
            }
        }

        #endregion


        protected override void Dispose(bool disposing) { base.Dispose(disposing); }
    }
}
