using System;
using System.Collections.Generic;

using ZwBase.Metadata;

namespace ZalraTia
{
    /// <summary>
    /// One element of a Document. Elements are made by Document.AddElement; the name and the value
    /// pass the element's validator each time they are set.
    /// </summary>
    [ProgramInfo("AlexSample", "0.1")]
    public class Element
    {
        /// <summary>
        /// Fields of an element a SearchPolicy can look in; Tag is the class name, NSS the namespace
        /// symbol.
        /// </summary>
        [Flags]
        public enum Fields
        {
            Name = 1,
            Value = 2,
            Tag = 4,
            Id = 8,
            AttributeName = 16,
            AttributeValue = 32,
            Namespace = 64,
            NSS = 128,
        }

        private Document m_doc;
        private Element m_parent;
        private string m_id;
        private string m_cls;
        private string m_name;
        private string m_value;
        private string m_ns;
        private string m_nssymble;
        private Dictionary<string, string> m_atts;
        private Dictionary<string, Element> m_subs = new Dictionary<string, Element>();
        private IElementValidator m_validator;

        internal Element(Document doc, string id, Element parent, IValidatorFactory vf)
        {
            m_doc = doc;
            m_id = id;
            m_parent = parent;
            m_validator = vf.CreateElementValidator(this, doc);
        }

        internal IElementValidator Validator
        {
            get { return m_validator; }
        }

        public Document Doc
        {
            get { return m_doc; }
            internal set { m_doc = value; }
        }

        public Element Parent
        {
            get { return m_parent; }
        }

        public string Id
        {
            get { return m_id; }
        }

        public string Class
        {
            get { return m_cls; }
            internal set { m_cls = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = null == value ? null : m_validator.VerifyNameModify(value); }
        }

        public string Value
        {
            get { return m_value; }
            set { m_value = m_validator.VerifyValueModify(value); }
        }

        public string Namespace
        {
            get { return m_ns; }
            internal set { m_ns = value; }
        }

        public string NamespaceSymble
        {
            get { return m_nssymble; }
            internal set { m_nssymble = value; }
        }

        /// <summary>
        /// Null when the element was made without attributes.
        /// </summary>
        public Dictionary<string, string> Attributs
        {
            get { return m_atts; }
            internal set { m_atts = value; }
        }

        /// <summary>
        /// The children by id, in the order they were added.
        /// </summary>
        public Dictionary<string, Element> SubElements
        {
            get { return m_subs; }
        }

        /// <summary>
        /// The names from the root down to this element; null when one of them has no name.
        /// </summary>
        public XMLPath Path
        {
            get
            {
                List<string> names = new List<string>();
                for (Element e = this; e != null; e = e.Parent)
                {
                    if (string.IsNullOrEmpty(e.Name))
                        return null;
                    names.Insert(0, e.Name);
                }
                return new XMLPath(names);
            }
        }

        public int GetSubElementCount()
        {
            return m_subs.Count;
        }

        /// <summary>
        /// First child with this name; with bRecursive the children's descendants are searched too,
        /// depth first.
        /// </summary>
        public Element GetSubElementByName(string name, bool bRecursive)
        {
            foreach (Element sub in m_subs.Values)
            {
                if (string.Equals(sub.Name, name, StringComparison.Ordinal))
                    return sub;
                if (bRecursive)
                {
                    Element found = sub.GetSubElementByName(name, true);
                    if (null != found)
                        return found;
                }
            }
            return null;
        }

        public void RemoveAllSubElement()
        {
            foreach (Element sub in m_subs.Values)
                m_doc.Forget(sub);
            m_subs.Clear();
        }
    }
}
