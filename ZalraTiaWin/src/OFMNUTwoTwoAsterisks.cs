/*
 * Writes a two-level layout: an outer element's name on one line, then its sub-entries, each as a
 * name line optionally followed by a value line and a blank line. SubBeginWriteElement opens the
 * outer element and SubEndWriteElement closes it, and sub-entries arrive between them through
 * SubWriteElementLine. m_bFirstTime tracks whether an outer element is open, and EndOfSegment
 * stays false for the whole span from begin to end. Bare values and document begin and end throw
 * ExcutingUnreachableCodeException. GetKeyField keys only the outer element, by its name.
 */
using System.Text;
using System.Collections.Generic;
using ZwBase.Metadata;
using ZwBase;
using ZalraTia;
using Encoding = System.Text.Encoding;

namespace ZalraTiaWin
{
    [ProgramInfo("SampleAuthor", "0.1")]
    public class OFMNUTwoTwoAsterisks : OutputTextFormatter
    {
        /// <summary>
        /// Stays true from an outer element's begin until the end of that class, unlike the
        /// single-line formatters, where it resets within one call.
        /// </summary>
        public override bool IsWritingStarted
        {
            get { return !m_bFirstTime; }
            protected set { }
        }
        public override Encoding Encoding
        {
            get { return Writer.Encoding; }
            set { }
        }
        private bool m_bFirstTime = true;
        public OFMNUTwoTwoAsterisks() { }
        protected override bool SubBeginWriteElement(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, out object obj)
        {
            obj = null;
            // Unlike the one-block layout, an empty class is rejected even when an outer element
            // is already open.
            if (string.IsNullOrEmpty(cls))
                throw new LogicalException(GetType().FullName, "SubBeginWriteElement", "null or empty class name");
            // A second begin while an outer element is still open throws, so outer elements cannot
            // nest and sub-entries must not come through this path.
            if (m_bFirstTime)
            {
                if (cls != IFMNUTwoTwoAsterisks.m_ElmClassName)
                    throw new LogicalException(GetType().FullName, "SubBeginWriteElement",
                        string.Format("unmatched class name \"{0}\"", cls));
                m_bFirstTime = false;
                // Only the name is written when the element opens; its id and attributes are not
                // output.
                this.Writer.OutputLine(Rules.EntityRefToPunctuaton(name));
                this.EndOfSegment = false;
                return true;
            }
            else
                throw new LogicalException(GetType().FullName, "SubBeginWriteElement", "default output formatter logical conflict");
        }
        /// <summary>
        /// The ending element is identified by ctx.curCls, since this method receives no class
        /// parameter.
        /// </summary>
        protected override void SubEndWriteElement(tagContext ctx)
        {
            // Only the end of the outer element closes the segment; ends of other classes leave
            // the open state unchanged.
            if (ctx.curCls == IFMNUTwoTwoAsterisks.m_ElmClassName)
            {
                this.EndOfSegment = true;
                m_bFirstTime = true;
            }
        }
        protected override void SubWriteValue(string value)
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName, "SubWriteValue");
        }
        protected override void SubWriteElementLine(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            // This method does not check m_bFirstTime, so it writes whether or not an outer
            // element is open.
            if (cls != IFMNUTwoTwoAsterisks.m_SubElmClassName)
                throw new LogicalException(GetType().FullName, "SubWriteElementLine",
                    string.Format("unmatched class name \"{0}\"", cls));
            // For sub-entries A with value x and B with an empty value, the output is A, x, a
            // blank line, then B.
            this.Writer.OutputLine(Rules.EntityRefToPunctuaton(name));
            // The blank separator follows only when a body was written, so consecutive names
            // without bodies come out on adjacent lines.
            if (!string.IsNullOrEmpty(value))
            {
                this.Writer.OutputLine(Rules.EntityRefToPunctuaton(value));
                this.Writer.OutputLine();
            }
        }
        protected override void SubBeginWriteDocument()
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName, "SubBeginWriteDocument");
        }
        protected override void SubEndWriteDocument()
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName, "SubEndWriteDocument");
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        public override void Flush()
        {
            this.Writer.Flush();
        }
        public override void Close()
        {
        }

        public override string GetKeyField(string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            // Only the outer element name serves as the key; any other class gives an empty key.
            if (cls == IFMNUTwoTwoAsterisks.m_ElmClassName)
                return name;
            return string.Empty;
        }
    }
}
