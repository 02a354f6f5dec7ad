/*
 * Turns a text input into a series of document elements. The first call emits a configured root
 * element, and later calls delegate to one text-file formatter at a time. When no formatter is
 * active, or the active one reports its end, a hint string is matched against an ordered list of
 * regex entries, and the default formatter is used when none match. Each Regular2Type entry builds
 * its formatter once and reuses it. While a formatter with its own validator factory is active,
 * that factory replaces the document's original, which is restored later. Element ids that are
 * missing or already taken are replaced with generated ones.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using ZwBase;
using ZwBase.Metadata;
using ZalraTia;

namespace ZalraTiaWin
{
    /// <summary>
    /// 限定类型的输入格式器容器
    /// </summary>
    [ProgramInfo("AuthorTwo", "0.1")]
    public abstract class InputFormatterContainer : CommonStackService
    {
        /// <summary>正则表达式匹配类型
        /// </summary>
        [ProgramInfo("AuthorTwo", "0.1")]
        public class Regular2Type : IDisposable
        {
            /// <summary>构造
            /// </summary>
            /// <param name="regex">被匹配的正则表达式</param>
            /// <param name="fmtType">被匹配的输入格式类型</param>
            public Regular2Type(string regex, Type fmtType)
            {
                // Setting the pattern through Regexp compiles it at once, so a null or empty
                // pattern or a null type makes construction throw InvalidOperationException, and
                // an invalid pattern raises the Regex constructor's ArgumentException.
                Regexp = regex;
                FormatterType = fmtType;
            }

            /// <summary>正则表达式对象
            /// </summary>
            public Regex RegularExpression
            {
                get
                {
                    return m_regex;
                }
                set
                {
                    if (null == value)
                        throw new InvalidOperationException("regular expression must not be null");
                    m_regex = value;
                }
            }

            /// <summary>正则表达式
            /// </summary>
            public string Regexp
            {
                get
                {
                    // The pattern text comes back from the compiled Regex, so it is null only
                    // after Dispose has cleared the regex.
                    if (null != RegularExpression)
                        return RegularExpression.ToString();
                    return null;
                }
                set
                {
                    if (string.IsNullOrEmpty(value))
                        throw new InvalidOperationException("regular expression must not be null");
                    m_regex = new Regex(value);
                }
            }

            /// <summary>输入格式类型
            /// </summary>
            public Type FormatterType
            {
                get
                {
                    return m_formatterType;
                }
                set
                {
                    if (null == value)
                        throw new InvalidOperationException("formatter type must not be null");
                    m_formatterType = value;
                }
            }


            /// <summary>
            /// get type instance
            /// </summary>
            public TextFileFormatter Instance
            {
                get { return m_instance; }
            }

            /// <summary>匹配方法
            /// </summary>
            /// <param name="value">字符串数据 用来验证正则表达式</param>
            /// <returns>如果验证成功 就返回匹配的类型 否则返回null</returns>
            public TextFileFormatter MatchType(string value)
            {
                // A null or empty hint, as when the reader has no more lines, never matches and
                // never reaches the regex.
                if(string.IsNullOrEmpty(value))
                    return null;
                // Regex.Match succeeds if the pattern occurs anywhere in the hint, not only over
                // the whole string, unless the pattern itself is anchored.
                if (RegularExpression.Match(value).Success)
                {
                    if (null != m_instance)
                        return m_instance;
                    if (null == FormatterType)
                        throw new LogicalException(GetType().FullName, "MatchType", "null type object");
                    // Type.EmptyTypes selects a public parameterless constructor; a type without
                    // one, or one whose instance is not a TextFileFormatter, raises
                    // LogicalException.
                    System.Reflection.ConstructorInfo cinfo = FormatterType.GetConstructor(Type.EmptyTypes);
                    if (null == cinfo)
                        throw new LogicalException(GetType().FullName, "MatchType",
                            string.Format("unable to construct instance of type \"{0}\"", typeof(TextFileFormatter).FullName));
                    TextFileFormatter formatter = cinfo.Invoke(null) as TextFileFormatter; 
                    if (null == formatter)
                        throw new LogicalException(GetType().FullName, "MatchType",
                            string.Format("unable to construct instance of type \"{0}\"", typeof(TextFileFormatter).FullName));
                    // The cache belongs to this entry, not to the type: two entries naming the
                    // same formatter type each build their own instance, and an instance keeps its
                    // state from one section to the next.
                    m_instance = formatter; // 限制唯一性 如果一个类型许知道被构造一个实例 可以用于上下文传递信息或者流程控制
                    return formatter;
                }
                return null;
            }

            /// <summary>实现IDisposable接口
            /// </summary>
		    public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>实现IDisposable接口带参数版本
            /// </summary>
            /// <param name="disposing"></param>
		    protected virtual void Dispose(bool disposing)
            {
                // Disposing the entry also disposes its cached formatter, so a container still
                // holding that formatter as current must not use it afterwards.
                if (disposing)
                {
                    m_regex = null;
                    m_formatterType = null;
                    if (null != m_instance)
                        m_instance.Dispose();
                    m_instance = null;
                }
            }

            private Regex m_regex;
            private Type m_formatterType;
            private TextFileFormatter m_instance;
        }

        /// <summary>
        /// type define of formatter info
        /// </summary>
        protected Regular2Type[] FormatterInfo
        {
            get
            {
                return m_formatterInfo;
            }
            set
            {
                m_formatterInfo = value;
            }
        }

        /// <summary>
        /// default formatter  when no matches in m_formatterInfo is the one will be used
        /// </summary>
        protected TextFileFormatter DefaultFormatter
        {
            get
            {
                // The default formatter is built on first access from DefaultFormatterType and
                // then reused for every unmatched section. When the type has no public
                // parameterless constructor, the getter returns null and tries again on the next
                // access.
                if (null == m_defaultFormatter && null != m_defaultFmtType)
                {
                    System.Reflection.ConstructorInfo cinfo = m_defaultFmtType.GetConstructor(Type.EmptyTypes);
                    if (null == cinfo)
                        return null;
                    m_defaultFormatter = cinfo.Invoke(null) as TextFileFormatter;
                    if (null == m_defaultFormatter)
                        throw new System.InvalidOperationException("unable to construct default formatter");
                    m_defaultFormatter.Parent = this;
                }
                return m_defaultFormatter;
            }
        }

        /// <summary>
        /// the terminal type given at construction
        /// </summary>
        public override TerminalType Terminal // 查询终端类型
        {
            get
            {
                return m_terminal;
            }
        }

        /// <summary>
        /// 文件转化器的默认类型
        /// </summary>
        public Type DefaultFormatterType
        {
            get
            {
                return m_defaultFmtType;
            }
            set
            {
                if (null == value)
                    throw new System.InvalidOperationException("type of default formatter must not be null");
                // IsSubclassOf is false for TextFileFormatter itself, so only strictly derived
                // types such as DefaultTextFileFormatter are accepted.
                if (false == value.IsSubclassOf(typeof(TextFileFormatter)))
                    throw new InvalidOperationException(string.Format("default formatter must be derived from \"{0}\"", typeof(TextFileFormatter).FullName));
                m_defaultFmtType = value;
            }
        }

        /// <summary>id of the generated root element
        /// </summary>
        public override string RootID
        {
            get
            {
                return m_rootId;
            }
        }

        /// <summary>
        /// it is define as the inner reader is end of stream
        /// </summary>
        public override bool IsEOS
        {
            get
            {
                // End is reported only when the reader is exhausted and no formatter is still
                // pending. For example, a finished formatter with a non-empty exit string keeps
                // this false, so one more call can pick the next formatter from that string.
                if (false == this.Reader.EndOfStream)
                    return false;
                if (null == m_curFormatter)
                    return true;
                return m_curFormatter.IsEOS && string.IsNullOrEmpty(m_curFormatter.ExitString);
            }
        }

        /// <summary>
        /// Container always be false
        /// </summary>
        public override bool IsContainer
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// define as the encoding of inner reader, maybe encoding.default
        /// </summary>
        public override System.Text.Encoding Encoding
        {
            get
            {
                return Reader.Encoding;
            }
        }

        /// <summary>构造
        /// </summary>
        /// <param name="formatters">格式器匹配信息</param>
        /// <param name="defFmtType">默认格式器类型</param>
        /// <param name="parent">构造器类型</param>
        /// <param name="rootCls">根元素类型</param>
        /// <param name="rootName">根元素名</param>
        /// <param name="rootNSSymbl">根元素名前缀</param>
        /// <param name="rootNS">根元素名前缀的命名空间定义</param>
        /// <param name="rootAtts">根元素属性</param>
        /// <param name="tt">终端类型</param>
        public InputFormatterContainer(Regular2Type[] formatters, Type defFmtType,
            IDeserializer parent, string rootCls, string rootName, string rootNSSymbl, string rootNS,
            Dictionary<string, string> rootAtts, TerminalType tt)
            : base(parent)
        {
            FormatterInfo = formatters;
            // Assigning through the property setter means a null or non-derived default type makes
            // construction fail. A null formatters array is accepted and sends every section to
            // the default formatter.
            DefaultFormatterType = defFmtType;
            m_rootCls = rootCls;
            m_rootName = rootName;
            m_rootNSSymbl = rootNSSymbl;
            m_rootNS = rootNS;
            m_rootAtts = rootAtts;
            m_terminal = tt;
        }

        /// <summary>
        /// SIMPLE implement as following:
        /// if IsEOS then return null or empty strings
        /// at first pos Read() then ReadNextElement() use as instructions ahead.
        /// </summary>
        /// <param name="doc">文档类</param>
        /// <param name="cls">阅读到的下一个元素的类型</param>
        /// <param name="id">阅读到的下一个元素的ID</param>
        /// <param name="parentId">阅读到的下一个元素的父元素ID</param>
        /// <param name="name">阅读到的下一个元素的名字</param>
        /// <param name="nssymble">阅读到的下一个元素的名字的前缀</param>
        /// <param name="ns">阅读到的下一个元素的名字前缀的命名空间定义</param>
        /// <param name="atts">阅读到的下一个元素的属性</param>
        /// <param name="value">阅读到的下一个元素的值</param>
        public override void ReadNextElement(Document doc, out string cls, out string id, out string parentId, out string name
            , out string nssymble, out string ns, out Dictionary<string, string> atts, out string value)
        {
            // The doc check comes before anything else, so even the root call rejects a null
            // document.
            if (null == doc)
                throw new InvalidArgException(GetType().FullName, "ReadNextElement", "null doc");
            cls = null; id = null; name = null; nssymble = null; ns = null; parentId = null; value = null;
            atts = null;
            // The first call only emits the configured root. Its generated id becomes RootID,
            // which formatters read through Parent, and the document is kept so Close can restore
            // its validator factory.
            if (m_atRoot)
            {
                m_doc = doc;
                cls = m_rootCls;
                id = doc.GenerateReasonableId();
                m_rootId = id;
                parentId = null;
                name = m_rootName;
                nssymble = m_rootNSSymbl;
                ns = m_rootNS;
                atts = m_rootAtts;
                value = null;
                m_atRoot = false;
                return;
            }

            // Once the end is reached, every further call returns with all outputs left null.
            if (IsEOS)
                return; // return again

            // A formatter is chosen at the start and whenever the current one reports its own end;
            // otherwise the same formatter keeps producing elements.
            if (null == m_curFormatter || m_curFormatter.IsEOS)
            {
                // A non-empty exit string left by the previous formatter serves as the hint in
                // place of reading a new line.
                string hint = null == m_curFormatter? null: m_curFormatter.ExitString;
                if (string.IsNullOrEmpty(hint))
                    hint = Reader.ReadLine(); // decide current formatter
                if (null == FormatterInfo)
                {
                    m_curFormatter = DefaultFormatter;
                }
                else
                {
                    // Entries are tried in array order and the first match wins. When none match,
                    // the loop leaves m_curFormatter null and the default formatter below takes
                    // over.
                    foreach (Regular2Type t2t in FormatterInfo)
                    {
                        m_curFormatter = t2t.MatchType(hint);
                        if (null != m_curFormatter)
                            break; // cur formatter been decided
                    }
                }

                if (null == m_curFormatter)
                    m_curFormatter = DefaultFormatter;

                // A reused instance gets its parent, the shared reader and the hint again for each
                // section. The hint line has already been consumed, so a formatter that needs it
                // must take it from Hint, as the default text formatter does for its root name.
                m_curFormatter.Parent = this;
                m_curFormatter.Reader = Reader;
                m_curFormatter.Hint = hint;

                // Suppose sections A, B and C come in order, with custom factories fA and fC and
                // none for B. At A the document's original factory is saved once and fA is set. At
                // B the original is put back. At C, fC is set. Close then restores the original
                // again.
                IValidatorFactory fact = m_curFormatter.CustomVF;
                if (null != fact)
                {
                    if (null == m_vfKeeper)
                        m_vfKeeper = doc.ValidatorFactory;
                    doc.ValidatorFactory = fact;
                }
                else if (null != m_vfKeeper)
                    doc.ValidatorFactory = m_vfKeeper;
            }

            // A formatter may leave the id empty or return one already in the document; either way
            // a newly generated id replaces it, so each emitted element has an id unique in doc.
            m_curFormatter.ReadNextElement(doc, out cls, out id, out parentId, out name, out nssymble, out ns, out atts, out value);
            // generates id if need
            if (string.IsNullOrEmpty(id) || doc.HasId(id))
                id = doc.GenerateReasonableId();
        }

        /// <summary>
        /// restore the validator factory of the document
        /// </summary>
        public override void Close()
        {
            // Restoring happens only if the root was read and some formatter supplied its own
            // factory; otherwise the document's factory was never replaced.
            if (null != m_doc && null != m_vfKeeper)
                m_doc.ValidatorFactory = m_vfKeeper;
        }

        /// <summary>
        /// root class name
        /// </summary>
        private string m_rootCls = "TFFContainer";
        /// <summary>
        /// Stays empty until the first ReadNextElement call emits the root.
        /// </summary>
        private string m_rootId = string.Empty;
        private string m_rootName = string.Empty;
        private string m_rootNSSymbl = string.Empty;
        private string m_rootNS = string.Empty;
        private Dictionary<string, string> m_rootAtts;
        private bool m_atRoot = true;
        /// <summary>
        /// Type define of formatters
        /// </summary>
        private Regular2Type[] m_formatterInfo;
        /// <summary>service object formatter
        /// </summary>
        private TextFileFormatter m_curFormatter;
        /// <summary>
        /// default formatter
        /// </summary>
        private TextFileFormatter m_defaultFormatter;
        /// <summary>
        /// type define of default formatter type
        /// </summary>
        private Type m_defaultFmtType;
        private TerminalType m_terminal;
        /// <summary>
        /// Holds the document's factory from before the first swap. Null means no swap has
        /// happened, and later swaps do not overwrite it.
        /// </summary>
        private IValidatorFactory m_vfKeeper;
        private Document m_doc;
    }
}
