/*
 * Writes each record of the default simple-file class as a single line holding its value, with no
 * blank line between records, and throws LogicalException for any other class. Element begin and
 * end, bare values and document begin and end all throw ExcutingUnreachableCodeException, so every
 * record must arrive through SubWriteElementLine. Each call sets EndOfSegment and m_bFirstTime
 * around its one write, and both are back in their closed state between records. There is no
 * GetKeyField override, so keys come from the base class.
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
    public class OFDefaultSimpleFile : OutputTextFormatter
    {
        /// <summary>
        /// Returns true only during the write in SubWriteElementLine, or afterwards if that write
        /// threw before the flag was reset.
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
        public OFDefaultSimpleFile() { }
        protected override bool SubBeginWriteElement(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, out object obj)
        {
            obj = null;
            // Records arrive only as single element lines, so the begin, end and value paths throw
            // if reached.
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
            // Only the default file element class is accepted; a mismatched class throws.
            if (cls != IFDefaultSimpleFile.m_ElmClassName)
                throw new LogicalException(GetType().FullName, "SubWriteElementLine",
                    string.Format("unmatched class name \"{0}\"", cls));
            // Each call is a whole segment, opened before the write and closed after it.
            this.EndOfSegment = false;
            m_bFirstTime = false;
            // Only the value is written, so the record's name, id and attributes do not reach the
            // output.
            this.Writer.OutputLine(Rules.EntityRefToPunctuaton(value));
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
        /// Close is empty, so the writer stays open and is not flushed; call Flush to push pending
        /// output.
        /// </summary>
        public override void Close()
        {
        }
    }
}
