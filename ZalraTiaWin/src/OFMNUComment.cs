/*
 * Writes MNUComment elements back out as text. Each element arrives as a single line through
 * SubWriteElementLine, which writes its value passed through Rules.EntityRefToPunctuaton and then
 * a blank line. The begin/end element, value and document hooks all throw
 * ExcutingUnreachableCodeException, so the element-line path is the one this formatter supports.
 * m_bFirstTime and EndOfSegment are flipped only around that write, so IsWritingStarted reads true
 * just while a comment is being written.
 */
using System.Collections.Generic;
using System.Text;
using ZwBase;
using System.Windows.Forms;
using System.Resources;
using ZwBase.Metadata;
using ZalraTia;
using ZwWinBase;

namespace ZalraTiaWin
{
    [ProgramInfo("Developer One", "0.1")]
    public class OFMNUComment : OutputTextFormatter
    {
        /// <summary>
        /// False only while SubWriteElementLine is writing; IsWritingStarted reports its inverse.
        /// </summary>
        private bool m_bFirstTime = true;

        public OFMNUComment()
            : base()
        {
        }

        public override bool IsWritingStarted
        {
            get
            {
                return !m_bFirstTime;
            }
            // Writes are ignored; the state comes from m_bFirstTime.
            protected set { }
        }

        public override System.Text.Encoding Encoding
        {
            get
            {
                return Writer.Encoding;
            }
            // Setting is ignored; the encoding is always that of Writer.
            set { }
        }

        protected override bool SubBeginWriteElement(tagContext ctx, 
            string cls, string id, string name,
            string nssymble, string ns, Dictionary<string, string> atts, out object obj)
        {
            obj = null;
            throw new ExcutingUnreachableCodeException(GetType().FullName,
                "SubBeginWriteElement");
        }

        protected override void SubEndWriteElement(tagContext ctx)
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName,
                "SubEndWriteElement");
        }

        protected override void SubWriteValue(string value)
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName,
                "SubWriteValue");
        }

        protected override void SubWriteElementLine(tagContext ctx,
            string cls, string id, string name,
            string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            // Only elements with the class name produced by IFMNUComment can be written here.
            if (cls != IFMNUComment.m_ElmClassName)
            {//preparing tag's value is wrong.
                throw new LogicalException(GetType().FullName,
                    "SubWriteElementLine", string.Format("unmatched class name \"{0}\"", cls));
            }
            EndOfSegment = false;
            m_bFirstTime = false;
            Writer.OutputLine(Rules.EntityRefToPunctuaton(value));
            // The empty line separates this comment from whatever is written next.
            Writer.OutputLine();
            m_bFirstTime = true;
            EndOfSegment = true;
        }

        protected override void SubBeginWriteDocument()
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName,
                "SubBeginWriteDocument");
        }

        protected override void SubEndWriteDocument()
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName,
                "SubEndWriteDocument");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public override void Flush()
        {
            Writer.Flush();
        }

        /// <summary>
        /// Does nothing, so Writer is left open here.
        /// </summary>
        public override void Close()
        {
            
        }

        /// <summary>
        /// The comment text itself is the key for MNUComment elements; any other class gets an
        /// empty key.
        /// </summary>
        public override string GetKeyField(string cls, string id, string name,
            string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            if (cls == IFMNUComment.m_ElmClassName)
            {
                return value;
            }
            return string.Empty;
        }
    }
}
