using System;
using System.Collections.Generic;

using ZwBase;
using ZwBase.Metadata;

namespace ZalraTia
{
    /// <summary>
    /// A tree of elements with one root, each element found by its id. Readers fill it through
    /// Deserialize, writers get it through Serialize; every element added passes the validators of
    /// the document's validator factory.
    /// </summary>
    [ProgramInfo("AlexSample", "0.1")]
    public class Document : IDisposable
    {
        #region walking callbacks
        public delegate void BeginDocumentCallbacker(Document doc, object udata);
        public delegate void EndDocumentCallbacker(Document doc, object udata);
        /// <summary>
        /// Called for an element with children; false skips its children.
        /// </summary>
        public delegate bool BeginElementCallbacker(Element elm, object udata);
        public delegate void ValueCallbacker(string value, object udata);
        public delegate void EndElementCallbacker(bool bElmWasBypassed, Element elm, object udata);
        /// <summary>
        /// Called for an element without children, in place of Begin/EndElement.
        /// </summary>
        public delegate void ElementLineCallbacker(Element elm, object udata);
        #endregion

        private IValidatorFactory m_vf;
        private Element m_root;
        private Dictionary<string, Element> m_ids = new Dictionary<string, Element>();
        private int m_nextId = 1;

        public Document(IValidatorFactory vf)
        {
            ValidatorFactory = vf;
        }

        /// <summary>
        /// Factory of the validators for the elements added from now on.
        /// </summary>
        public IValidatorFactory ValidatorFactory
        {
            get { return m_vf; }
            set
            {
                if (null == value)
                    throw new InvalidArgException("Document", "ValidatorFactory", "null validator factory");
                m_vf = value;
            }
        }

        public Element Root
        {
            get { return m_root; }
        }

        public bool HasId(string id)
        {
            return null != id && m_ids.ContainsKey(id);
        }

        /// <summary>
        /// A number not yet used as an id; each call gives a new one.
        /// </summary>
        public string GenerateReasonableId()
        {
            string id;
            do
            {
                id = (m_nextId++).ToString();
            } while (m_ids.ContainsKey(id));
            return id;
        }

        public Element GetElementById(string id)
        {
            Element elm;
            if (null == id || !m_ids.TryGetValue(id, out elm))
                return null;
            return elm;
        }

        /// <summary>
        /// First element with this name and, unless cls is null, this class: the root, then with
        /// bRecursive the whole tree depth first.
        /// </summary>
        public Element GetElementByName(string name, bool bRecursive, string cls)
        {
            return FindByName(m_root, name, bRecursive, cls);
        }

        private static Element FindByName(Element elm, string name, bool bRecursive, string cls)
        {
            if (null == elm)
                return null;
            if (elm.Name == name && (null == cls || elm.Class == cls))
                return elm;
            if (bRecursive)
            {
                foreach (Element sub in elm.SubElements.Values)
                {
                    Element found = FindByName(sub, name, true, cls);
                    if (null != found)
                        return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The element whose names from the root match the path, or null.
        /// </summary>
        public Element SearchByPath(XMLPath path)
        {
            if (null == path || path.Depth == 0 || null == m_root || m_root.Name != path.GetAt(0))
                return null;
            Element elm = m_root;
            for (int i = 1; i < path.Depth && null != elm; i++)
                elm = elm.GetSubElementByName(path.GetAt(i), false);
            return elm;
        }

        /// <summary>
        /// Walks the tree below searchFrom (the root when null) with a SearchPolicy and returns
        /// what it found, or null.
        /// </summary>
        public Element[] SearchElements(Element.Fields fields, XMLPath searchFrom, string searchFor,
            SearchPolicy.SearchMethod method, bool bLeafOnly, bool bExitWhenFound)
        {
            Element start = null == searchFrom ? m_root : SearchByPath(searchFrom);
            using (SearchPolicy policy = new SearchPolicy(fields, searchFrom, searchFor, method, bLeafOnly, bExitWhenFound))
            {
                SearchPolicy.BeginDocument(this, policy);
                if (null != start)
                    Walk(start, SearchPolicy.BeginElement, SearchPolicy.Value, SearchPolicy.EndElement,
                        SearchPolicy.ElementLine, policy);
                SearchPolicy.EndDocument(this, policy);
                return policy.Result;
            }
        }

        #region adding and removing elements
        public Element AddElement(string cls, string id, string name, string value, Element parent)
        {
            return AddElement(cls, id, name, null, null, null, value, parent);
        }

        public Element AddElement(string cls, string id, string name, Dictionary<string, string> atts,
            string value, Element parent)
        {
            return AddElement(cls, id, name, null, null, atts, value, parent);
        }

        /// <summary>
        /// A null or empty id gets a generated one. A null parent makes the element the root.
        /// </summary>
        private Element AddElement(string cls, string id, string name, string nssymble, string ns,
            Dictionary<string, string> atts, string value, Element parent)
        {
            IDocumentValidator docValidator = m_vf.CreateDocumentValidator(this);
            id = string.IsNullOrEmpty(id) ? GenerateReasonableId() : docValidator.VerifyId(id);

            Element elm = new Element(this, id, parent, m_vf);
            IElementValidator v = elm.Validator;
            elm.Class = v.VerifyClass(cls);
            v.VerifyParentModify(parent);
            elm.NamespaceSymble = v.VerifyNamespaceSymble(nssymble);
            elm.Namespace = v.VerifyNamespace(ns);
            int colon = elm.Class.IndexOf(Constan.s_strColon[0]);
            if (colon > 0)
                v.VerifyNamespaceReference(elm.Class.Substring(0, colon));
            elm.Name = name;
            if (null != atts)
            {
                elm.Attributs = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> att in atts)
                    elm.Attributs.Add(att.Key, v.VerifyAddAttribut(att.Key, att.Value));
            }
            elm.Value = value;

            if (null == parent)
                m_root = docValidator.VerifyRootElement(elm);
            v.VerifyAddElement(parent, elm);
            if (null != parent)
                parent.SubElements.Add(id, elm);
            m_ids.Add(id, elm);
            return elm;
        }

        /// <summary>
        /// Takes the element and its subtree out of the document; removing the root empties it.
        /// </summary>
        public void RemoveElement(Element elm)
        {
            if (null == elm || elm.Doc != this)
                throw new InvalidArgException("Document", "RemoveElement", "the element is not in this document");
            if (null == elm.Parent)
                m_root = null;
            else
                elm.Parent.SubElements.Remove(elm.Id);
            Forget(elm);
        }

        /// <summary>
        /// Drops the ids of a removed subtree; its elements no longer belong to the document.
        /// </summary>
        internal void Forget(Element elm)
        {
            foreach (Element sub in elm.SubElements.Values)
                Forget(sub);
            m_ids.Remove(elm.Id);
            elm.Doc = null;
        }
        #endregion

        #region reading and writing
        /// <summary>
        /// Adds every element the reader gives, under the element its parent id names.
        /// </summary>
        public void Deserialize(IDeserializer deser)
        {
            if (null == deser)
                throw new InvalidArgException("Document", "Deserialize", "null deserializer");
            while (!deser.IsEOS)
            {
                string cls, id, parentId, name, nssymble, ns, value;
                Dictionary<string, string> atts;
                deser.ReadNextElement(this, out cls, out id, out parentId, out name, out nssymble, out ns, out atts, out value);
                if (null == cls)
                    continue;
                Element parent = null;
                if (null != parentId)
                {
                    parent = GetElementById(parentId);
                    if (null == parent)
                        throw new InputStreamException("Document", "Deserialize",
                            string.Format("element \"{0}\" names an unknown parent \"{1}\"", cls, parentId));
                }
                AddElement(cls, id, name, nssymble, ns, atts, value, parent);
            }
        }

        /// <summary>
        /// Walks the tree into the writer's callbacks, the writer being their user data.
        /// </summary>
        public void Serialize(ISerializer ser)
        {
            if (null == ser)
                throw new InvalidArgException("Document", "Serialize", "null serializer");
            ser.BeginDocumentDelegate()(this, ser);
            if (null != m_root)
                Walk(m_root, ser.BeginElementCallbacker(), ser.ValueDelegate(), ser.EndElementDelegate(),
                    ser.ElementLineDelegate(), ser);
            ser.EndDocumentDelegate()(this, ser);
        }

        /// <summary>
        /// Children are walked from a copy taken after BeginElement, skipping those removed meanwhile,
        /// so callbacks may change the tree.
        /// </summary>
        private void Walk(Element elm, BeginElementCallbacker begin, ValueCallbacker value,
            EndElementCallbacker end, ElementLineCallbacker line, object udata)
        {
            if (elm.GetSubElementCount() == 0)
            {
                line(elm, udata);
                return;
            }
            bool bEntered = begin(elm, udata);
            if (bEntered)
            {
                if (!string.IsNullOrEmpty(elm.Value))
                    value(elm.Value, udata);
                foreach (Element sub in new List<Element>(elm.SubElements.Values))
                {
                    if (sub.Doc == this)
                        Walk(sub, begin, value, end, line, udata);
                }
            }
            end(!bEntered, elm, udata);
        }
        #endregion

        /// <summary>
        /// Same tree: classes, names, values, namespaces and attributes alike, children alike in
        /// order; ids only when bCompareId. A null text counts as empty.
        /// </summary>
        public bool ContentEqualTo(Document doc, bool bCompareId)
        {
            if (null == doc)
                return false;
            if (null == m_root || null == doc.m_root)
                return m_root == doc.m_root;
            return ElementEqual(m_root, doc.m_root, bCompareId);
        }

        private static bool ElementEqual(Element a, Element b, bool bCompareId)
        {
            if (a.Class != b.Class || !TextEqual(a.Name, b.Name) || !TextEqual(a.Value, b.Value)
                || !TextEqual(a.Namespace, b.Namespace) || !TextEqual(a.NamespaceSymble, b.NamespaceSymble)
                || (bCompareId && a.Id != b.Id))
                return false;
            int attCount = null == a.Attributs ? 0 : a.Attributs.Count;
            if (attCount != (null == b.Attributs ? 0 : b.Attributs.Count))
                return false;
            if (attCount > 0)
            {
                foreach (KeyValuePair<string, string> att in a.Attributs)
                {
                    string other;
                    if (!b.Attributs.TryGetValue(att.Key, out other) || !TextEqual(att.Value, other))
                        return false;
                }
            }
            if (a.GetSubElementCount() != b.GetSubElementCount())
                return false;
            using (IEnumerator<Element> ea = a.SubElements.Values.GetEnumerator())
            using (IEnumerator<Element> eb = b.SubElements.Values.GetEnumerator())
            {
                while (ea.MoveNext() && eb.MoveNext())
                {
                    if (!ElementEqual(ea.Current, eb.Current, bCompareId))
                        return false;
                }
            }
            return true;
        }

        private static bool TextEqual(string a, string b)
        {
            return (a ?? string.Empty) == (b ?? string.Empty);
        }

        public void Dispose()
        {
            if (null != m_root)
                Forget(m_root);
            m_root = null;
            m_ids.Clear();
        }
    }
}
