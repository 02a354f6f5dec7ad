using System;
using System.Collections.Generic;
using System.Text;

using ZwBase;
using ZwBase.Metadata;

using ZalraTia;

using Encoding = System.Text.Encoding;

namespace ZalraTiaWin
{
    /// <summary>
    /// to be a deserializer, first it is a xml parser, like xml reader
    /// and a deserializer whose SerializerType is plain text file
    /// its input flow is text file, and its output xml object is ZalraTia.Document
    /// </summary>
    [ProgramInfo("EvdeVio", "0.1")]
    public abstract class TextFileFormatter : ZalraTia.IDeserializer, IDisposable
    {
        /// <summary>
        /// flow reader for fromatter
        /// </summary>
        private IInputer m_reader;
        /// <summary>
        /// a parent interface pointer for xml tree's root
        /// mostly used by "DestributeSerializer"
        /// </summary>
        private InputTextFileFormatterContainer m_parent;

        /// <summary>
        /// used in fromatter custom decoding parser,
        /// because fromatter parse a string into a ZalraTia.Document
        /// must parse the input something related to structure of xml
        /// so using a stack to setup the xml element nesting context
        /// </summary>
        private Stack<FromatterContext> m_ctxStack;

        #region Fromatter Hint
        // readonly for fromatter receive a hint to constract itself
        // also it sholud be readonly because private Stack infomation is
        // content on constructing the fromatter
        // if replaced, the Stack must changed with it
        // that's scared at all

        /// <summary>
        /// a string user applied as a guidance when regenerate Document
        /// </summary>
        private string m_strHint;

        #endregion

        /// <summary>
        /// flag to setup by sub class to indicate reach the end of data stream
        /// </summary>
        private bool m_bIsEOS;

        /// <summary>
        /// store the last block text which could not be readed,
        /// here suffix "Exit" means exit ReadNextElement, because we
        /// should read multi-xml element at once, so, if reading a xml element
        /// met a termination text, say "<", then it means reading should termination
        /// for a conclusion of a xml element, store that text into this property
        /// and next call of ReadNextElement knows what happen last slot
        /// and what next read will be like
        /// </summary>
        private string m_exitString;

        /// <summary>
        /// every fromatter has a terminal type, Document.FromatterType
        /// this is a fromatter's type category at same layer as class attribute
        /// </summary>
        public abstract TerminalType Terminal { get; }

        /// <summary>
        /// every fromatter decide how its value chars readed should be validated
        /// not only document root's attribute's, also elements, 
        /// so it is a property for application simple and prevention double cast
        /// </summary>
        public abstract IValidatorFactory CustomVF { get; }

        /// <summary>
        /// realization decoder for each TextFileFormatter
        /// </summary>
        /// <param name="doc">target DOM for decoding</param>
        /// <param name="cls">1st param is class of node</param>
        /// <param name="id">2nd param is id of element</param>
        /// <param name="parentId">3nd param is id of father of this element</param>
        /// <param name="name">4rd param is name of element</param>
        /// <param name="nssymble">5th param is a raw string define namespace's prefix</param>
        /// <param name="ns">6th param is a raw string define namespace's url</param>
        /// <param name="atts">7st param is attributes of the node</param>
        /// <param name="value">8th param is a string storing content of full element XML(if one pass)</param>
        public abstract void ReadNextElement(Document doc, 
            out string cls, out string id, out string parentId, out string name,
            out string nssymble, out string ns,
            out Dictionary<string, string> atts,
            out string value
            );

        /// <summary>
        /// The parameterless constructor leaves reader, parent and hint null. Encoding returns null
        /// until Reader is assigned.
        /// </summary>
        public TextFileFormatter()
        {

        }

        /// <summary>
        /// The parent is typed as the container class here, so it always meets the type rule that
        /// the Parent setter enforces.
        /// </summary>
        public TextFileFormatter(InputTextFileFormatterContainer parent, IInputer reader, string hint)
        {
            // IsEOS stays false and ExitString stays null here, while the Reader setter resets
            // ExitString to an empty string instead.
            m_reader = reader;
            m_parent = parent;
            m_strHint = hint;
        }

        #region Template Pattern Methods

        /// <summary>
        /// reader for the input that generates doc
        /// </summary>
        public IInputer Reader
        {
            get { return m_reader; }

            /// <summary>
            /// reader system
            /// each formatter has its parser to process the certain flow reader
            /// we just attach a reader to each formatter and apply the method "ReadNextElement"
            /// </summary>
            set
            {
                // Attaching a reader starts a fresh stream. The end flag and the text left over
                // from the previous reader are cleared so ReadNextElement does not carry them
                // over. The context stack is not reset.
                m_reader = value;
                IsEOS = false;
                ExitString = string.Empty;
            }
        }

        /// <summary>
        /// version of the formatter
        /// </summary>
        public string Version { get { return "1.0"; } }
        /// <summary>
        /// TextFileFormatter is not container, leaves has decoded flow for real source type
        /// </summary>
        public bool IsContainer { get { return false; } }

        /// <summary>
        /// if is a container, means it has its own roore element of its target generated doc target
        /// <example>
        /// for "XML_logformater", the root element already can be wrote to output, just like "XmlDocFormatter.WriteStartDocument()"
        /// though it ouputs a serial text flow, not a DOM, but a sub strin set has a root element, which is
        /// need be build and add to the result Document
        /// </example>
        /// </summary>
        public virtual string RootID
        { get { return null; } }

        /// <summary>
        /// string suggestness decode process of Document
        /// </summary>
        public string Hint
        { get { return m_strHint; } set { m_strHint = value; } }

        /// <summary>
        /// "ZalraTia.IDeserializer.Encoding"
        /// encoding just means file encoding, because flow format's string or char encoding will
        /// decode by common reader
        /// </summary>
        public Encoding Encoding
        {
            get
            {
                // This is the detected file encoding of the attached reader, or null while none is
                // attached.
                if (null != Reader)
                    return m_reader.Encoding;
                else
                    return null;
            }
        }

        /// <summary>
        /// parent chain is mostly for tree format like xml stream
        /// by this member, application can find nearest generated document root
        /// so it can decide its child element's id, assure identify uniqueness
        /// </summary>
        public IDeserializer Parent
        {
            get { return m_parent; }

            set
            {
                // Assigning null detaches the formatter from its parent.
                if (null == value)
                    m_parent = null;
                else
                {
                    // Only InputTextFileFormatterContainer is accepted. Any other IDeserializer
                    // throws InvalidOperationException and leaves the current parent unchanged.
                    InputTextFileFormatterContainer btffp = value as InputTextFileFormatterContainer;
                    
                    if (null == btffp)
                        throw new InvalidOperationException(string.Format("Wrong type for parent of TextFileFormatter, type is \"{0}\"", value.GetType().FullName));
                    else
                        m_parent = btffp;
                }
            }
        }

        #endregion

        /// <summary>
        /// container of context used by fromatter to decode xml element inside
        /// it manages a stack, elements in it a called context, for there is always only one stuff
        /// for any xml token
        /// </summary>
        private Stack<FromatterContext> ContextStack
        {
            get
            {
                // The stack is created on first use. After Dispose nulls it, the next access
                // builds a new empty one.
                if (null == m_ctxStack)
                    m_ctxStack = new Stack<FromatterContext>();
                return m_ctxStack;
            }
        }

        /// <summary>
        /// context on top in stack
        /// </summary>
        public FromatterContext Context
        {
            get
            {
                // Peek throws InvalidOperationException on an empty stack, so check
                // ContextStackDepth() first. The value returned is a copy of the struct, so
                // changing its fields does not alter the stacked entry; pop and push again
                // instead.
                return ContextStack.Peek();
            }
        }

        /// <summary>
        /// flag indicates the end of stream (xml like)
        /// </summary>
        public bool IsEOS
        {
            get { return m_bIsEOS; }
            // Only derived formatters may mark the end of the stream. The public Reader setter
            // clears the flag.
            protected set { m_bIsEOS = value; }
        }

        /// <summary>
        /// ending string leave on previous reading round
        /// </summary>
        public string ExitString
        {
            get { return m_exitString; }
            protected set { m_exitString = value; }
        }

        /// <summary>
        /// expression for test for exiting
        /// 
        /// maybe the end of a substring of the content of a text formatter
        /// because the container can setup several "ZalraTia.IInputter" to write
        /// xml content to it, when one used out, which means gets an EOF,
        /// should continue another one, until has no one left
        /// </summary>
        protected virtual System.Text.RegularExpressions.Regex EndExpression { get { return null; } }

        /// <summary>
        /// associated context data with a custom char filter delegate for an element that will decode
        /// </summary>
        /// <remarks>
        /// we use stack to locate an element's beginning and end
        /// each context record an element's information
        /// by attribute pointer to its associated filter, formatter can control decoding pattern
        /// </remarks>
        public struct FromatterContext
        {
            /// <summary>
            /// class of xml node(element)
            /// </summary>
            public string szClass;

            /// <summary>
            /// id of node in document world
            /// normally, decode is because serialization, and during serialization, id should already be there
            /// so internal id is always in used(tableId).
            /// </summary>
            public string szId;

            /// <summary>
            /// custom character filter for characters between tag and element
            /// </summary>
            public Object custObject;

            /// <summary>
            /// store a context
            /// </summary>
            /// <param name="cls"></param>
            /// <param name="id"></param>
            /// <param name="custObj"></param>
            public void init(string cls, string id, Object custObj)
            {
                // Values are stored as given, including null, with no checks.
                szClass = cls;
                szId = id;
                custObject = custObj;
            }

        }

        /// <summary>
        /// when a next element get decoded, should call this function
        /// to record its information
        /// </summary>
        /// <param name="cls">class of element</param>
        /// <param name="id">id of element</param>
        /// <param name="custObj">user character filter mehtod</param>
        public void PushContext(string cls, string id, Object custObj)
        {
            // The stack holds a value copy, so later changes to ctx or to a Context result never
            // reach the stored entry.
            FromatterContext ctx = new FromatterContext();
            ctx.init(cls, id, custObj);
            ContextStack.Push(ctx);
        }

        /// <summary>
        /// for testing whether "ctxStack" has been initialized
        /// used legacy "ContextDepth()"
        /// </summary>
        /// <returns></returns>
        public int ContextStackDepth()
        {
            // This also creates the stack if it is missing, so it never fails and returns 0 before
            // the first push.
            return ContextStack.Count;
        }

        /// <summary>
        /// remove context
        /// </summary>
        /// <returns></returns>
        public FromatterContext PopContext()
        {
            // An empty pop is caught here so that an unbalanced push and pop surfaces as the
            // library's LogicalException rather than Stack's InvalidOperationException.
            if (ContextStack.Count > 0)
                return ContextStack.Pop();

            throw new LogicalException(this.GetType().FullName, "PopContext", "try to pop stack while stack is empty");
        }

        /// <summary>
        /// Close does nothing, and Dispose only drops the context stack. The attached reader is
        /// never closed by this class, so whoever supplied it must close it.
        /// </summary>
        public void Close()
        {

        }

        #region IDispose techs

        // Implement IDisposable.
        /// <summary>
        /// pair with "Closer" method of stream usage pattern, like Writer for file stream
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Explicit disposal has already released what a finalizer would, so the GC can skip
            // finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// release resource that object contains in
        /// </summary>
        /// <param name="disposing">free status</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose managed resources.
                if (null != m_ctxStack)
                    m_ctxStack.Clear();
                // The formatter remains usable after Dispose because ContextStack recreates an
                // empty stack on demand.
                m_ctxStack = null;
            }
        }

        #endregion
    }
}
