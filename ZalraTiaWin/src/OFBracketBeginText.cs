/*
 * Writes each record of the bracket-begin-text class as its value line followed by a blank line,
 * and throws LogicalException for any other class. Only SubWriteElementLine writes; the element
 * begin and end hooks, the document hooks and SubWriteValue all throw
 * ExcutingUnreachableCodeException, so callers must send every record through it. m_bFirstTime and
 * EndOfSegment are toggled around each record, so between calls the formatter reports a closed
 * segment and no writing in progress. GetKeyField uses the record's value text as its key.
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
    public class OFBracketBeginText : OutputTextFormatter
    {
        /// <summary>
        /// True only while SubWriteElementLine is between its flag changes; if a write throws,
        /// m_bFirstTime stays false and this keeps returning true.
        /// </summary>
        public override bool IsWritingStarted
        {
            get { return !m_bFirstTime; }
            protected set { }
        }
        /// <summary>
        /// Reports the writer's encoding; assignments are ignored, so the encoding can only come
        /// from Writer.
        /// </summary>
        public override Encoding Encoding
        {
            get { return Writer.Encoding; }
            set { }
        }
        private bool m_bFirstTime = true;
        public OFBracketBeginText() { }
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
            if (cls != IFBracketBeginText.m_ElmClassName)
                throw new LogicalException(GetType().FullName, "SubWriteElementLine",
                    string.Format("unmatched class name \"{0}\"", cls));
            // Each call opens and closes its own segment, so no state carries over to the next
            // record.
            this.EndOfSegment = false;
            m_bFirstTime = false;
            this.Writer.OutputLine(Rules.EntityRefToPunctuaton(value));
            // The blank line is written even for an empty value, so every record takes exactly two
            // lines.
            this.Writer.OutputLine();
            m_bFirstTime = true;
            this.EndOfSegment = true;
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
        /// <summary>
        /// Close does nothing here, so this call neither flushes nor closes the writer.
        /// </summary>
        public override void Close()
        {
        }

        public override string GetKeyField(string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            // The block text is the key, because these records carry no name.
            if (cls == IFBracketBeginText.m_ElmClassName)
                return value;
            // Any other class gets an empty key rather than the exception that SubWriteElementLine
            // throws for it.
            return string.Empty;
        }
    }
}
