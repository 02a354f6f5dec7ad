/*
 * Writes each element of class IFMNUNoTwoAsterisks.m_ElmClassName to Writer as a plain text block:
 * the name line, then the value line when the value is non-empty, then an empty line. Both texts
 * first pass through Rules.EntityRefToPunctuaton. Output happens only through SubWriteElementLine,
 * because the document callbacks, the element begin/end callbacks and SubWriteValue all throw, so
 * each element must arrive as one whole line call. The m_bFirstTime flag is the only state it
 * keeps, and it is cleared only while one of those line writes is in progress.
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
    public class OFMNUNoTwoAsterisks : OutputTextFormatter
    {
        /// <summary>
        /// Reports true only between the start and the end of SubWriteElementLine, because
        /// m_bFirstTime is cleared before the writes and set back after them.
        /// </summary>
        public override bool IsWritingStarted
        {
            get { return !m_bFirstTime; }
            protected set { }
        }
        /// <summary>
        /// The encoding always follows Writer, and the setter ignores the assigned value.
        /// </summary>
        public override Encoding Encoding
        {
            get { return Writer.Encoding; }
            set { }
        }
        private bool m_bFirstTime = true;
        public OFMNUNoTwoAsterisks() { }
        /// <summary>
        /// Reaching any of the begin/end or value callbacks raises
        /// ExcutingUnreachableCodeException.
        /// </summary>
        protected override bool SubBeginWriteElement(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, out object obj)
        {
            obj = null;
            throw new ExcutingUnreachableCodeException(GetType().FullName, "SubBeginWriteElement");
        }
        protected override void SubEndWriteElement(tagContext ctx)
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName, "SubEndWriteElement");
        }
        protected override void SubWriteValue(string value)
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName, "SubWriteValue");
        }
        protected override void SubWriteElementLine(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            // Any other class, including null, is rejected with a LogicalException before anything
            // is written.
            if (cls != IFMNUNoTwoAsterisks.m_ElmClassName)
                throw new LogicalException(GetType().FullName, "SubWriteElementLine",
                    string.Format("unmatched class name \"{0}\"", cls));
            m_bFirstTime = false;
            this.Writer.OutputLine(Rules.EntityRefToPunctuaton(name));
            // For example, name "A" with value "x" gives the lines "A", "x", "", while name "A"
            // with an empty or null value gives only "A", "".
            if (!string.IsNullOrEmpty(value))
                this.Writer.OutputLine(Rules.EntityRefToPunctuaton(value));
            this.Writer.OutputLine();
            m_bFirstTime = true;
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

        /// <summary>
        /// The element name serves as the key only for the handled element class, and every other
        /// class gets an empty key.
        /// </summary>
        public override string GetKeyField(string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            if (cls == IFMNUNoTwoAsterisks.m_ElmClassName)
                return name;
            return string.Empty;
        }
    }
}
