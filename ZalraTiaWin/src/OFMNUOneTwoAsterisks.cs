/*
 * Writes a two-level text layout to Writer. A begin call for class
 * IFMNUOneTwoAsterisks.m_ElmClassName outputs that element's name line. Each following element
 * line of class m_SubElmClassName then outputs its name, its value when non-empty, and an empty
 * line. Calls must come as SubBeginWriteElement, any number of SubWriteElementLine, then
 * SubEndWriteElement. m_bFirstTime is true while no outer element is open, and EndOfSegment is
 * false from begin until end. The document callbacks and SubWriteValue throw.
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
    public class OFMNUOneTwoAsterisks : OutputTextFormatter
    {
        /// <summary>
        /// Reports true while an outer element is open, from a successful SubBeginWriteElement
        /// until SubEndWriteElement.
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
        public OFMNUOneTwoAsterisks() { }
        /// <summary>
        /// Returns true after writing the outer name. A second begin before SubEndWriteElement
        /// finds m_bFirstTime false and throws, so outer elements cannot nest.
        /// </summary>
        protected override bool SubBeginWriteElement(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, out object obj)
        {
            obj = null;
            if (m_bFirstTime)
            {
                // A null or empty class gets its own message here, and any other wrong class gets
                // the unmatched-name message.
                if (string.IsNullOrEmpty(cls))
                    throw new LogicalException(GetType().FullName, "SubBeginWriteElement", "null or empty class name");
                if (cls != IFMNUOneTwoAsterisks.m_ElmClassName)
                    throw new LogicalException(GetType().FullName, "SubBeginWriteElement",
                        string.Format("unmatched class name \"{0}\"", cls));
                m_bFirstTime = false;
                this.Writer.OutputLine(Rules.EntityRefToPunctuaton(name));
                // EndOfSegment stays false until SubEndWriteElement closes the outer element.
                this.EndOfSegment = false;
                return true;
            }
            else
                throw new LogicalException(GetType().FullName, "SubBeginWriteElement", "default output formatter logical conflict");
        }
        /// <summary>
        /// Restores both flags with no checks, so an end call without a matching begin leaves the
        /// same state as a fresh instance.
        /// </summary>
        protected override void SubEndWriteElement(tagContext ctx)
        {
            this.EndOfSegment = true;
            m_bFirstTime = true;
        }
        protected override void SubWriteValue(string value)
        {
            throw new ExcutingUnreachableCodeException(GetType().FullName, "SubWriteValue");
        }
        protected override void SubWriteElementLine(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            // This method checks only the class name, which must be the sub-element class and not
            // the outer one. For example, sub-element "b" with value "v" after outer "a" gives the
            // lines "a", "b", "v", "".
            if (cls != IFMNUOneTwoAsterisks.m_SubElmClassName)
                throw new LogicalException(GetType().FullName, "SubWriteElementLine",
                    string.Format("unmatched class name \"{0}\"", cls));
            this.Writer.OutputLine(Rules.EntityRefToPunctuaton(name));
            if (!string.IsNullOrEmpty(value))
                this.Writer.OutputLine(Rules.EntityRefToPunctuaton(value));
            this.Writer.OutputLine();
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
        /// Only the outer element class yields its name as a key, so sub-element lines get an empty
        /// key.
        /// </summary>
        public override string GetKeyField(string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            if (cls == IFMNUOneTwoAsterisks.m_ElmClassName)
                return name;
            return string.Empty;
        }
    }
}
