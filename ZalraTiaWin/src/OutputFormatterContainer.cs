/*
 * Sends a document's serializer calls to a changing set of text formatters, choosing one at the
 * start of each segment. Each table entry builds a new formatter, asks it for the element's key
 * field and tests its regular expression against that field; the default formatter type is the
 * fallback. Whichever formatter is chosen is pointed at the subclass-supplied Writer. A depth
 * counter keeps the outermost element from reaching any formatter. A formatter stays current until
 * it reports EndOfSegment, and Document drives the container through static callbacks that expect
 * the container as user data.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ZwBase;
using ZwBase.Metadata;
using ZalraTia;
using Encoding = System.Text.Encoding;

namespace ZalraTiaWin
{
    /// <summary>
    /// formatter container as serializer, to output elements.
    /// output formatter is a type, when output an element,
    /// first match it and then construct it.
    /// 
    /// for this reason, serializer doesn't contain any state
    /// about elements, except undercurrent element list in its
    /// container.
    /// 
    /// implementation of this class doesn't prepare IO,
    /// all things are prepared by subclasses.
    /// </summary>
    [ProgramInfo("EvdeVio", "0.1")]
    public abstract class OutputFormatterContainer: ISerializer
    {
        /// <summary>
        /// Pairs a compiled pattern with a formatter type. The formatter type decides, through its
        /// GetKeyField, which text of an element the pattern is tested against.
        /// </summary>
        [ProgramInfo("EvdeVio", "0.1")]
        public class Regular2Type: IDisposable
        {
            /// <summary>
            /// Both setters refuse null, so after construction this is null only once Dispose has
            /// run.
            /// </summary>
            private Regex m_regex;
            public Regex RegularExpression
            {
                get
                {
                    return m_regex;
                }
                set
                {
                    if (null == value)
                    {
                        throw new InvalidOperationException("regular expression must not be null");
                    }
                    m_regex = value;
                }
            }
            /// <summary>
            /// String form of the pattern. Reading gives null only after Dispose. The setter
            /// compiles a new Regex and also rejects an empty string.
            /// </summary>
            public string Regexp
            {
                get
                {
                    if(null != RegularExpression)
                    {
                        return RegularExpression.ToString();
                    }
                    return null;
                }
                set
                {
                    if(string.IsNullOrEmpty(value))
                    {
                        throw new InvalidOperationException("regular expression must not be null");
                    }
                    m_regex = new Regex(value);
                }
            }
            private Type m_formatterType;
            public Type FormatterType
            {
                get
                {
                    return m_formatterType;
                }
                set
                {
                    if (null == value)
                    {
                        throw new InvalidOperationException("formatter type must not be null");
                    }
                    m_formatterType = value;
                }
            }
            /// <summary>
            /// Last formatter built by MatchType. It is kept whether or not the pattern matched,
            /// and it is disposed together with this entry.
            /// </summary>
            private OutputTextFormatter m_instance;
            public OutputTextFormatter Instance
            {
                get
                {
                    return m_instance;
                }
            }
            /// <summary>
            /// Both arguments go through the validating setters, so a null or empty pattern, or a
            /// null type, throws InvalidOperationException here.
            /// </summary>
            public Regular2Type(string regex, Type fmtType)
            {
                Regexp = regex;
                FormatterType = fmtType;
            }
            /// <summary>
            /// Builds a new formatter of FormatterType on every call, takes the key field it
            /// reports for the element, and returns that formatter only if the pattern matches
            /// somewhere in the field; otherwise it returns null. Regex.Match finds a match
            /// anywhere in the text unless the pattern itself is anchored. A null key field makes
            /// Regex.Match throw ArgumentNullException.
            /// </summary>
            public OutputTextFormatter MatchType(
                string cls,
                string id,
                string name,
                string nssymble,
                string ns,
                Dictionary<string, string> atts,
                string value
                )
            {
                m_instance = ConstructFormatter(FormatterType);
                Match m = RegularExpression.Match(
                    m_instance.GetKeyField(
                    cls,
                    id,
                    name,
                    nssymble,
                    ns,
                    atts,
                    value
                    ));
                return m.Success ? m_instance : null;
            }
            #region IDisposable members
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            /// <summary>
            /// Drops the pattern and the type and disposes the held formatter. Afterwards Regexp
            /// reads null, which MatchAFormatter treats as an entry to skip.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if(disposing)
                {
                    m_regex = null;
                    m_formatterType = null;
                    if(null != m_instance)
                    {
                        m_instance.Dispose();
                    }
                    m_instance = null;
                }
            }
            #endregion
        }
        /// <summary>
        /// Ordered match table. It may be null or contain null slots; MatchAFormatter and Dispose
        /// both handle either case.
        /// </summary>
        private Regular2Type[] m_formatterTable;
        /// <summary>
        /// Number of open elements as counted by this container. A value of 1 means only the
        /// outermost element is open, and 0 means none is.
        /// </summary>
        private int m_atRoot;
        public abstract Encoding Encoding
        {
            get;
            set;
        }

        /// <summary>
        /// Fixed at Terminal. A subclass can change what is reported only by overriding the
        /// Terminal property.
        /// </summary>
        private ZalraTia.TerminalType m_terminal = ZalraTia.TerminalType.Terminal;
        public OutputFormatterContainer(Regular2Type[] r2ts, Type defaultSeriType)
        {
            this.Formatters = r2ts;
            this.DefaultFormatterType = defaultSeriType;
        }
        public virtual TerminalType Terminal
        {
            get 
            {
                return m_terminal;
            }
        }
        /// <summary>
        /// Always reads false, and the setter discards the value.
        /// </summary>
        public virtual bool OutputID
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        private bool m_bWritingStarted;
        public bool IsWritingStarted
        {
            get
            {
                return m_bWritingStarted;
            }
        }
        public bool IsContainer
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Read by MatchAFormatter at every match, so a replaced array takes effect at the next
        /// segment. Entries are tried in array order, and the first match wins.
        /// </summary>
        public Regular2Type[] Formatters
        {
            get
            {
                return m_formatterTable;
            }
            set
            {
                m_formatterTable = value;
            }
        }

        private Type m_defaultFormatterType;
        /// <summary>
        /// default output formatter type
        /// should never be null
        /// </summary>
        public Type DefaultFormatterType
        {
            get
            {
                if(null == m_defaultFormatterType)
                {
                    throw new InvalidOperationException("null default output formatter type");
                }
                return m_defaultFormatterType;
            }
            set
            {
                if(null == value)
                {
                    throw new InvalidOperationException("default output formatter type should never be null");
                }
                m_defaultFormatterType = value;
            }
        }

        private OutputTextFormatter m_defaultFormatter;
        /// <summary>
        /// Built once, on first read, from DefaultFormatterType and then reused for every fallback.
        /// Matched formatters, by contrast, are built anew for each match.
        /// </summary>
        public OutputTextFormatter DefaultFormatter
        {
            get
            {
                if(null == m_defaultFormatter)
                {
                    m_defaultFormatter = ConstructFormatter(DefaultFormatterType);
                }
                return m_defaultFormatter;
            }
        }

        /// <summary>
        /// Both pass straight to the subclass Writer. EndWriteDocument calls the same pair, in the
        /// same order.
        /// </summary>
        public virtual void Flush()
        {
            Writer.Flush();
        }
        public virtual void Close()
        {
            Writer.Close();
        }

        /// <summary>
        /// Receives the begin, write and value calls until it reports EndOfSegment. It is null
        /// until the first element below the outermost one arrives.
        /// </summary>
        private OutputTextFormatter m_currentFormatter;
        /// <summary>
        /// Supplied by the subclass. Every chosen formatter is assigned this writer before it is
        /// used.
        /// </summary>
        protected abstract IOutputer Writer
        {
            get;
        }

        /// <summary>
        /// Creates an instance by reflection through a public parameterless constructor. It throws
        /// InvalidArgException for a null type, and LogicalException when there is no such
        /// constructor or the new object is not an OutputTextFormatter, so it never returns null.
        /// </summary>
        public static OutputTextFormatter ConstructFormatter(Type fmtType)
        {
            if(null == fmtType)
            {
                throw new InvalidArgException(
                    "OutputFormatterContainer",
                    "ConstructFormatter",
                    "null output formatter type"
                    );
            }
            // GetConstructor with Type.EmptyTypes finds only a public instance constructor that
            // takes no arguments.
            ConstructorInfo ctor = fmtType.GetConstructor(Type.EmptyTypes);
            if(null == ctor)
            {
                throw new LogicalException(
                    "OutputFormatterContainer",
                    "ConstructFormatter",
                    string.Format("unable to construct instance of type \"{0}\"", fmtType.FullName)
                    );
            }
            OutputTextFormatter fmt = ctor.Invoke(null) as OutputTextFormatter;
            if(null == fmt)
            {
                throw new LogicalException(
                    "OutputFormatterContainer",
                    "ConstructFormatter",
                    string.Format("wrong type \"{0}\" to be constructed", fmtType.FullName)
                    );
            }
            return fmt;
        }
        /// <summary>
        /// Picks the formatter for the element that starts a segment: the first table entry whose
        /// pattern matches, or else the default formatter. Either way, the returned formatter gets
        /// this container's Writer. Example: with entries A then B, where only B matches, A builds
        /// a formatter it keeps but does not return, and B's newly built instance is returned.
        /// </summary>
        protected OutputTextFormatter MatchAFormatter(
            string cls,
            string id,
            string name,
            string nssymble,
            string ns,
            Dictionary<string, string> atts,
            string value
            )
        {
            // With no table at all, every segment goes to the single shared default formatter.
            if (null == Formatters)
            {
                DefaultFormatter.Writer = Writer;
                return DefaultFormatter;
            }
            OutputTextFormatter fmt = null;
            foreach (Regular2Type r2t in Formatters)
            {
                // Null slots are passed over, and so are disposed entries, whose Regexp reads
                // null.
                if (null == r2t || null == r2t.Regexp)
                {
                    continue;
                }
                fmt = r2t.MatchType(cls, id, name, nssymble, ns, atts, value);
                if (null != fmt)
                {
                    fmt.Writer = Writer;
                    return fmt;
                }
            }
            // Reached when nothing matched, including when every entry was skipped.
            fmt = DefaultFormatter;
            if (null == fmt)
            {
                throw new LogicalException(
                    this.GetType().FullName,
                    "MatchAFormatter",
                    "no output formatter matched"
                    );
            }
            fmt.Writer = Writer;
            return fmt;
        }
        #region ISerializer members
        /// <summary>
        /// Returns true for the outermost element without using any formatter, so the caller goes
        /// on into its children. Deeper elements go to the current formatter, which is matched
        /// again first if there is none or it has ended its segment. Trace: for the root, m_atRoot
        /// goes from 0 to 1 and true is returned; for its child, it goes from 1 to 2 and the call
        /// is forwarded.
        /// </summary>
        public bool BeginWriteElement(
            string cls,
            string id,
            string name,
            string nssymble,
            string ns,
            Dictionary<string, string> atts)
        {
            // Increment returns the new value, so subtracting one gives the depth before this
            // element. Zero means this is the outermost element.
            if (0 == Interlocked.Increment(ref m_atRoot) - 1)
            {
                return true;
            }
            if (null == m_currentFormatter || m_currentFormatter.EndOfSegment)
            {
                // The value argument is null here because an element's content is not available
                // when it begins.
                m_currentFormatter = MatchAFormatter(cls, id, name, nssymble, ns, atts, null);
            }
            return m_currentFormatter.BeginWriteElement(cls, id, name, nssymble, ns, atts);
        }
        /// <summary>
        /// Mirrors the counting in BeginWriteElement. The decrement that reaches zero closes the
        /// outermost element and is dropped, so formatters receive begin and end pairs only for
        /// nested elements. Trace: the child's end takes 2 to 1 and is forwarded; the root's end
        /// takes 1 to 0 and returns.
        /// </summary>
        public void EndWriteElement(bool bElmWasBypassed)
        {
            if(0 == Interlocked.Decrement(ref m_atRoot))
            {
                return;
            }
            // A nested end with no formatter means no begin was ever forwarded, so the calls came
            // out of order.
            if (null == m_currentFormatter)
            {
                throw new LogicalException(
                    this.GetType().FullName,
                    "EndWriteElement",
                    "current output formatter should not be null, but it is"
                    );
            }
            m_currentFormatter.EndWriteElement(bElmWasBypassed);
        }
        /// <summary>
        /// Unlike the other element writes, this neither counts depth nor checks for the outermost
        /// level, so it always reaches a formatter.
        /// </summary>
        public void WriteElement(
            string cls,
            string id,
            string name,
            string nssymble,
            string ns,
            Dictionary<string, string> atts,
            string value)
        {
            if (null == m_currentFormatter || m_currentFormatter.EndOfSegment)
            {
                // The value is passed so that a formatter's key field can be taken from the
                // element's content.
                m_currentFormatter = MatchAFormatter(cls, id, name, nssymble, ns, atts, value);
            }
            m_currentFormatter.WriteElement(cls, id, name, nssymble, ns, atts, value);
        }
        public void WriteElementLine(
            string cls,
            string id,
            string name,
            string nssymble,
            string ns,
            Dictionary<string, string> atts,
            string value
            )
        {
            // An outermost element without children comes here instead of to BeginWriteElement,
            // and goes to no formatter either.
            if (0 == m_atRoot)
            {
                return;
            }
            if (null == m_currentFormatter || m_currentFormatter.EndOfSegment)
            {
                m_currentFormatter = MatchAFormatter(cls, id, name, nssymble, ns, atts, value);
            }
            m_currentFormatter.WriteElementLine(cls, id, name, nssymble, ns, atts, value);
        }
        /// <summary>
        /// Values are never matched against patterns. They go to whichever formatter handled the
        /// enclosing element, so one must already be current.
        /// </summary>
        public void WriteValue(string value)
        {
            if (null == m_currentFormatter)
            {
                throw new LogicalException(
                    this.GetType().FullName,
                    "WriteValue",
                    "current output formatter should not be null, but it is"
                    );
            }
            m_currentFormatter.WriteValue(value);
        }
        /// <summary>
        /// Nothing to prepare here, because IO setup belongs to the subclass.
        /// </summary>
        public void BeginWriteDocument()
        {
        }
        /// <summary>
        /// Flushes and then closes the subclass Writer, the same steps as Flush followed by Close.
        /// </summary>
        public void EndWriteDocument()
        {
            Writer.Flush();
            Writer.Close();
        }
        #endregion
        #region IDisposable members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes every table entry, each of which disposes the formatter it last built, and then
        /// disposes the shared default formatter.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(null != Formatters)
                {
                    foreach(Regular2Type r2t in Formatters)
                    {
                        if(null == r2t)
                        {
                            continue;
                        }
                        r2t.Dispose();
                    }
                }
                m_formatterTable = null;
                m_defaultFormatterType = null;
                if(null != m_defaultFormatter)
                {
                    m_defaultFormatter.Dispose();
                    m_defaultFormatter = null;
                }
            }
        }
        #endregion
        #region ISerializer delegates
        /// <summary>
        /// Each accessor hands Document a static callback. The instance reaches that callback only
        /// through udata, so Document must be given this container as the user data.
        /// </summary>
        public Document.BeginDocumentCallbacker BeginDocumentDelegate()
        {
            return BeginDocumentCB;
        }
        public Document.EndDocumentCallbacker EndDocumentDelegate()
        {
            return EndDocumentCB;
        }
        public Document.BeginElementCallbacker BeginElementCallbacker()
        {
            return BeginElementCB;
        }
        public Document.ValueCallbacker ValueDelegate()
        {
            return ValueCB;
        }
        public Document.EndElementCallbacker EndElementDelegate()
        {
            return EndElementCB;
        }
        public Document.ElementLineCallbacker ElementLineDelegate()
        {
            return ElementLineCB;
        }
        #endregion
        #region ISerializer delegates implement
        /// <summary>
        /// Every callback follows the same pattern: cast udata back to the container, throw
        /// InvalidArgException for null or any other type, then forward the call to the instance
        /// method.
        /// </summary>
        private static void BeginDocumentCB(Document doc, Object udata)
        {
            OutputFormatterContainer fmtfmt = udata as OutputFormatterContainer;
            if (null == fmtfmt)
            {
                throw new InvalidArgException(
                    "OutputFormatterContainer",
                    "BeginDocumentCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            fmtfmt.BeginWriteDocument();
        }
        private static void EndDocumentCB(Document doc, Object udata)
        {
            OutputFormatterContainer fmtfmt = udata as OutputFormatterContainer;
            if (null == fmtfmt)
            {
                throw new InvalidArgException(
                    "OutputFormatterContainer",
                    "EndDocumentCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            fmtfmt.EndWriteDocument();
        }
        /// <summary>
        /// Also rejects a null element. It returns the result of BeginWriteElement unchanged, so
        /// Document learns whether the element was accepted.
        /// </summary>
        private static bool BeginElementCB(Element elm, Object udata)
        {
            OutputFormatterContainer fmtfmt = udata as OutputFormatterContainer;
            if(null == fmtfmt)
            {
                throw new InvalidArgException(
                    "OutputFormatterContainer",
                    "BeginElementCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            if(null == elm)
            {
                throw new InvalidArgException(
                    "OutputFormatterContainer",
                    "BeginElementCB",
                    "null element 'elm'"
                    );
            }
            return fmtfmt.BeginWriteElement(elm.Class, elm.Id, elm.Name, elm.NamespaceSymble, elm.Namespace, elm.Attributs);
        }
        private static void ValueCB(string value, Object udata)
        {
            OutputFormatterContainer fmtfmt = udata as OutputFormatterContainer;
            if (null == fmtfmt)
            {
                throw new InvalidArgException(
                    "OutputFormatterContainer",
                    "ValueCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            fmtfmt.WriteValue(value);
        }
        /// <summary>
        /// The element argument is not used; only the bypass flag is forwarded.
        /// </summary>
        private static void EndElementCB(bool bElmWasBypassed, Element elm, Object udata)
        {
            OutputFormatterContainer fmtfmt = udata as OutputFormatterContainer;
            if (null == fmtfmt)
            {
                throw new InvalidArgException(
                    "OutputFormatterContainer",
                    "EndElementCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            fmtfmt.EndWriteElement(bElmWasBypassed);
        }
        /// <summary>
        /// Forwards elm.Value so the childless element can be matched and written in a single call.
        /// </summary>
        private static void ElementLineCB(Element elm, Object udata)
        {
            OutputFormatterContainer fmtfmt = udata as OutputFormatterContainer;
            if (null == fmtfmt)
            {
                throw new InvalidArgException(
                    "OutputFormatterContainer",
                    "ElementLineCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            if(null == elm)
            {
                throw new InvalidArgException(
                    "OutputFormatterContainer",
                    "ElementLineCB",
                    "null element 'elm'"
                    );
            }
            fmtfmt.WriteElementLine(elm.Class, elm.Id, elm.Name, elm.NamespaceSymble, elm.Namespace, elm.Attributs, elm.Value);
        }
        #endregion
    }
}
