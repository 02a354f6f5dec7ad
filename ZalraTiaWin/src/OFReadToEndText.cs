/*
 * Writes the whole-file text record as one OutputLine call of its value, and throws
 * LogicalException for any other class. Element begin and end, bare values and document begin and
 * end throw ExcutingUnreachableCodeException, so SubWriteElementLine is the only writing path.
 * m_bFirstTime and EndOfSegment bracket each write and are back in their closed state when it
 * returns. There is no GetKeyField override, so the key comes from the base class.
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
    public class  OFReadToEndText : OutputTextFormatter
    {
        /// <summary>
        /// Can only be true mid-write, or after an OutputLine call that threw before m_bFirstTime
        /// was reset.
        /// </summary>
        public override bool IsWritingStarted
        {
            get { return !m_bFirstTime; }
            protected set { }
        }
        /// <summary>
        /// Reports the writer's encoding; the setter ignores its value.
        /// </summary>
        public override Encoding Encoding
        {
            get { return Writer.Encoding; }
            set { }
        }
        private bool m_bFirstTime = true;
        public OFReadToEndText() { }
        protected override bool SubBeginWriteElement(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, out object obj)
        {
            obj = null;
            // The whole file comes as one flat record, so element pairs and bare values never
            // occur.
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
            // Records of any class other than the whole-file text class throw instead of being
            // written.
            if (cls != IFReadToEndText.m_ElmClassName)
                throw new LogicalException(GetType().FullName, "SubWriteElementLine",
                    string.Format("unmatched class name \"{0}\"", cls));
            // The segment flags are set and reset inside this call, so IsWritingStarted is false
            // again once the method returns.
            this.EndOfSegment = false;
            m_bFirstTime = false;
            // Only the value is output; the record's name, id and attributes are dropped.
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
        /// <summary>
        /// Flush only forwards to Writer, and Close below does nothing, so Flush is the only way
        /// this class pushes output through.
        /// </summary>
        public override void Flush()
        {
            this.Writer.Flush();
        }
        public override void Close()
        {
        }
    }
}
