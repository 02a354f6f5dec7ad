/*
 * Serializes elements as indented XML text through an abstract Writer that subclasses supply. Tag
 * strings are built from Constan pieces by MakeElementHeadString and MakeElementTailString. Each
 * element is prefixed with tabs chosen by GetTableString from the current Level. Begin, end, value
 * and single-line element calls each emit exactly one line. Beginning the document writes an XML
 * declaration naming the current encoding. Flush acts only once writing has started, and Close
 * closes the writer and clears that flag.
 */
namespace ZalraTiaWin
{
    using System.Collections.Generic;
    using System.Text;
    using ZwBase;
    using ZwBase.Metadata;
    using ZwWinBase.Utilities;
    using ZalraTia;

    [ProgramInfo("JaneRoe", "0.1")]
    public abstract class XMLSerializerBase : SerializerBase
    {
        /// <summary>
        /// Backs IsWritingStarted. Close sets it back to false, and Flush does nothing while it is
        /// false.
        /// </summary>
        private bool m_bWritingStarted;

        public XMLSerializerBase()
        {
        }

        #region properties

        protected abstract IOutputer Writer
        {
            get;
        }

        public override TerminalType Terminal
        {
            get
            {
                return TerminalType.XML;
            }
        }

        public override bool IsWritingStarted
        {
            get
            {
                return m_bWritingStarted;
            }
            protected set
            {
                m_bWritingStarted = value;
            }
        }

        #endregion

        /// <summary>
        /// Builds an opening tag in a fixed order: class, id, name, namespace declaration, then
        /// every attribute in dictionary order. An id is included whenever it is non-null, even if
        /// empty, while a name needs to be non-empty. Values are inserted exactly as given. For
        /// example, cls "Item", id "3", a null name and atts {k: v} produce Item, then the id
        /// attribute with 3, then k="v".
        /// </summary>
        protected static string MakeElementHeadString(string cls,
            string id, string name, string nssymble, string ns, Dictionary<string, string> atts)
        {
            if (null == cls)
            {
                throw new InvalidArgException("SerializerBase", "MakeElementHeadString", "null class name 'cls'");
            }
            string strret = Constan.s_strLt + cls;
            if (null != id) { strret += Constan.s_strSpace + Constan.s_strId + id + Constan.s_strDQuotation; }
            if (!string.IsNullOrEmpty(name)) { strret += Constan.s_strSpace + Constan.s_strName + name + Constan.s_strDQuotation; }
            if (null != nssymble)
            {
                if (null == ns)
                {
                    throw new LogicalException("SerializerBase", "MakeElementHeadString", "a namespace has no value");
                }
                strret += Constan.s_strSpace + Constan.s_strXMLNS + Constan.s_strColon + nssymble + Constan.s_strEqual + Constan.s_strDQuotation + ns + Constan.s_strDQuotation;
            }
            if (null != atts)
            {
                foreach (KeyValuePair<string, string> kvp in atts)
                {
                    strret += Constan.s_strSpace + kvp.Key + Constan.s_strEqual + Constan.s_strDQuotation + kvp.Value + Constan.s_strDQuotation;
                }
            }
            strret += Constan.s_strGt;
            return strret;
        }

        protected static string MakeElementTailString(string cls)
        {
            if (cls == null)
            {
                throw new LogicalException("SerializerBase", "MakeElementTailString", "null class name of element");
            }
            return Constan.s_strEndLtSlash + cls + Constan.s_strGt;
        }

        protected override void Dispose(bool disposing) { base.Dispose(disposing); }

        #region for outputting

        protected void WriteRaw(string str)
        {
            WriteString(str);
        }

        protected void WriteString(string str)
        {
            Writer.OutputString(str);
        }

        protected void WriteLine(string str)
        {
            Writer.OutputLine(str);
        }

        public void WriteReasonableTabs()
        {
            WriteString(GetTableString(Level));
        }
        /// <summary>
        /// Returns the indentation for a level. Negative levels give an empty string, and levels 0
        /// to 10 come from the s_strTabs table. Deeper levels start from entry 10 and add one tab
        /// per level beyond 10. For level 12, iAppend is 1, so the loop runs for 1 and 0 and
        /// appends two tabs.
        /// </summary>
        public static string GetTableString(int level)
        {
            if (level < 0)
            {
                return string.Empty;
            }
            if (level < 11)
            {
                return Constan.s_strTabs[level];
            }
            else
            {
                int iAppend = level - 11;
                // Appending with += creates new strings, so the shared table entry is never
                // altered.
                string ret = (Constan.s_strTabs[10]).Clone().ToString();
                for (; iAppend >= 0; iAppend--)
                {
                    ret += Constan.s_strTab;
                }
                return ret;
            }
        }
        #endregion

        #region Element writting

        protected override bool SubBeginWriteElement(tagContext ctx, string cls,
            string id, string name, string nssymble, string ns, Dictionary<string, string> atts, out object obj)
        {
            obj = null;
            WriteLine(GetTableString(Level) + MakeElementHeadString(cls,
                   id, name, nssymble, ns, atts));
            return true;
        }

        protected override void SubEndWriteElement(tagContext ctx)
        {
            // The closing tag takes its class from ctx.curCls, so the context must still describe
            // the element being closed.
            WriteLine(GetTableString(Level) + MakeElementTailString(ctx.curCls));
        }

        protected override void SubWriteValue(string value)
        {
            // A null value writes nothing at all, not even an indented blank line.
            if (value == null) { return; }
            WriteLine(GetTableString(Level) + value);
        }

        protected override void SubWriteElementLine(tagContext ctx, string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            // Head, optional value and tail go on one line. A null value gives an empty open/close
            // pair.
            string strEleLine = GetTableString(Level) + MakeElementHeadString(cls, id,
                name, nssymble, ns, atts);
            if (null != value)
            {
                strEleLine += value;
            }
            WriteLine(strEleLine + MakeElementTailString(cls));
        }
        #endregion
        #region header and tail

        protected override void SubBeginWriteDocument()
        {
            // The encoding name is read from the Encoding property at this moment, so the encoding
            // should be set before the document begins.
            WriteLine(Constan.s_strXMLHMark + Constan.s_strSpace + Constan.s_strEncoding + ZwWinBase.Utilities.Encoding.GetXMLEncodingName(Encoding) + Constan.s_strDQuotation + Constan.s_strXMLTMark);
        }

        protected override void SubEndWriteDocument() { }

        public override void Flush()
        {
            // Before writing has started there is nothing to flush, so Writer is left alone.
            if (IsWritingStarted)
            {
                Writer.Flush();
            }
        }

        public override void Close()
        {
            // The writer is closed before the flag is cleared, so any later Flush call is skipped.
            Writer.Close();
            IsWritingStarted = false;
        }

        #endregion
    }
}
