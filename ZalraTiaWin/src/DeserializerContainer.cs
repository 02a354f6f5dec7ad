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
    /// container for deserializers
    /// search node of specific class linear in container;
    /// this way avoid complicated control so that application like decompress algorithm is simple to use,
    /// though this type container is not efficient for inter match
    /// </summary>
    [ProgramInfo("EvdeVio", "0.1")]
    public class DeserializerContainer : ZalraTia.IDeserializer, IDisposable
    {
        private List<IDeserializer> m_deserializers;

        /// <summary>
        /// root element's fields
        /// </summary>
        private string m_rootCls;
        private string m_rootId;
        private string m_rootName;
        private string m_rootNSSymbl;
        private string m_rootNS;
        private Dictionary<string, string> m_rootAtts;

        /// <summary>
        /// associated flag with atts
        /// </summary>
        private bool m_atRoot;

        /// <summary>
        /// container formatter must have this attribute, for example, beside "EncodingExtractor"
        /// "ZalraTia_DOC_FormatterContinaer" for "ZalraTia::Document"
        /// </summary>
        private IDeserializer m_parent;

        /// <summary>
        /// it is better set root element as a property of container formatter
        /// </summary>
        public DeserializerContainer()
        {
            m_deserializers = null;

            m_rootCls = null;
            m_rootId = null;
            m_rootName = null;
            m_rootNSSymbl = null;
            m_rootNS = null;

            m_rootAtts = null;

            // The first ReadNextElement call returns the root element fields instead of reading a
            // child.
            m_atRoot = true;
        }

        public DeserializerContainer(List<IDeserializer> deserializers,
            string rootCls, string rootId, string rootName, string rootNSSymbl, string rootNS, 
            Dictionary<string, string> rootAtts)
        {
            // An empty or null list is rejected so that m_deserializers[0], used by Encoding,
            // Version and ReadNextElement, exists at construction.
            if (null == deserializers || deserializers.Count <= 0)
            {
                throw new InvalidArgException("DeserializerContainer", "DeserializerContainer",
                    "DeserializerContainer needs at least one child 'deserializers'");
            }
            m_parent = null;

            // The list is kept by reference, not copied. ReadNextElement removes exhausted
            // children from it, so the caller's list shrinks too.
            m_deserializers = deserializers;

            m_rootCls = rootCls;
            m_rootId = rootId;
            m_rootName = rootName;
            m_rootNSSymbl = rootNSSymbl;
            m_rootNS = rootNS;

            // The attribute dictionary is also kept by reference. ReadNextElement hands this same
            // instance out for the root, and Dispose clears it.
            m_rootAtts = rootAtts;

            m_atRoot = true;
        }

        #region IDeserializer members


        /// <summary>
        /// type of formatter, formatter is not document, all our document IO is based on formatter
        /// </summary>
        public TerminalType Terminal { get {
            // This reports XmlContainer whatever the children are.
            return TerminalType.XmlContainer;
        } }


        #region Template Pattern Methods

        /// <summary>
        /// encoding of resource for formatting
        /// </summary>
        public Encoding Encoding { get { return m_deserializers[0].Encoding; } }

        /// <summary>
        /// version of current IDeserializer
        /// </summary>
        public string Version { get { return m_deserializers[0].Version; } }

        /// <summary>
        /// flag indicate that no more element can be read from src of deserializer
        /// for some reason, like encoding, external system's logic
        /// </summary>
        public bool IsEOS { get {
            // Children are consumed front to back, so only the last one decides. With two children
            // where the first has ended, IsEOS stays false until the last child reports its end.
            return m_deserializers.Count <= 0 || m_deserializers[m_deserializers.Count - 1].IsEOS;
        } }

        /// <summary>
        /// is a container style
        /// </summary>
        public bool IsContainer { get { return true; } }

        /// <summary>
        /// for tree expression of document hierarchy
        /// </summary>
        public ZalraTia.IDeserializer Parent { get { return m_parent; } set { m_parent = value; } }

        /// <summary>
        /// like root element id for XML, etc
        /// </summary>
        public string RootID { get { return m_rootId; } }

        #endregion


        /// <summary>
        /// formatter's main function: decode element and append it to "Doc"
        /// </summary>
        /// <remarks>
        /// general way used by all derived class for IDeserializer, especial XML
        /// generates element for "Document" method "ReadNextElement" use
        /// attribute semantic is formatted here
        /// </remarks>
        /// <param name="doc">document generated is argument, so value's assigned to out paramteer</param>
        /// <param name="cls">particular attribute in xml, for generic specialization and optimization, same as schema usage</param>
        /// <param name="id">universal id for each element, match as hash(associate_array) style with other element</param>
        /// <param name="parentId">hierarchy element</param>
        /// <param name="name">for class "Element"'s attribute"szXmlns", indicate its abbr in its domain</param>
        /// <param name="nssymble">namespace symbol of element in xml</param>
        /// <param name="ns">namespace url of element which domain it belongs to in xml</param>
        /// <param name="atts">char-string associate-arry storing element's attributes</param>
        /// <param name="value">tag-enclosed storing all details of element in string, defind as well as D-LL</param>
        public void ReadNextElement(Document doc,
            out string cls, out string id, out string parentId, out string name,
            out string nssymble, out string ns,
            out Dictionary<string, string> atts,
            out string value)
        {
            // if reach end of current container's elements
            // !!! rootElement created by formatter outside the container
            if (m_atRoot)
            {
                // The root has no parent id and no value. m_atRoot only ever goes from true to
                // false, so the root is returned exactly once per container, before any child
                // element.
                cls = m_rootCls; id = m_rootId;
                parentId = null; name = m_rootName;
                nssymble = m_rootNSSymbl; ns = m_rootNS;
                atts = m_rootAtts;
                value = null;

                // one time
                m_atRoot = false;
            }
            else
            {
                // firstly, check ahead if appendent stream ends
                if (m_deserializers[0].IsEOS)
                {
                    // delete stream from container for feed back to original is normally danger
                    m_deserializers[0].Close();
                    ((IDisposable)m_deserializers[0]).Dispose();
                    // At most one child is dropped per call. It is closed and disposed first, so
                    // removed children must not be reused. Every child must implement IDisposable
                    // or the cast throws InvalidCastException. If the next child already reports
                    // end of stream, the check below throws rather than skipping it.
                    m_deserializers.RemoveAt(0);
                }
                // had to read next-element while container has no element any more flag out
                if (m_deserializers.Count <= 0 || m_deserializers[0].IsEOS)
                    throw new LogicalException("DeserializerContainer", "ReadNextElement", "attempt to read after EOF flag");

                // The child's outputs pass straight through, except that an id which is null,
                // empty or already present in doc is replaced by doc.GenerateReasonableId(). Ids
                // from different sources therefore need not be unique among themselves.
                m_deserializers[0].ReadNextElement(doc, out cls, out id, out parentId, out name, out nssymble, out ns, out atts, out value);
                // firstly this is never used, and app using ho to invoke it, must guarantee realization functionacy
                // 1) no conflict id is returned by IDeserializer
                // 2) this can be used wenn there is no a unite rule for generating all id
                // so nothing app could do if this is the case that xml return id, not null == szId
                if (null == id || string.IsNullOrEmpty(id) || doc.HasId(id))
                    id = doc.GenerateReasonableId();
            }
            return;
        }

        /// <summary>
        /// forbid dispose frome outer world, for multiple object optimization technic
        /// </summary>
        public void Close()
        {
            // Each child is closed but kept in the list, and null entries are skipped. Children
            // are not disposed here.
            if (null != m_deserializers)
            {
                foreach (IDeserializer item in m_deserializers)
                {
                    if (null != item)
                        item.Close();
                }
            }
        }

        #endregion

        #region IDispose techs

        /// <summary>
        /// pair with "Closer" method of stream usage pattern, like Writer for file stream
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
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
                // Children are closed before the list is cleared. Clearing only drops the
                // references, so the children themselves are not disposed.
                Close();
                // Dispose managed resources.
                if (null != m_deserializers)
                    m_deserializers.Clear();
                m_deserializers = null;

                m_rootCls = null;
                m_rootId = null;
                m_rootName = null;
                m_rootNSSymbl = null;
                m_rootNS = null;
                // Because the dictionary is shared by reference, this also empties the one passed
                // to the constructor.
                if (null != m_rootAtts)
                    m_rootAtts.Clear();
                m_rootAtts = null;
            }
        }

        #endregion
    }
}
