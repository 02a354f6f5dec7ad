/*
 * Checks proposed changes to one element of a document against XML-style naming, value and
 * structure rules before they are applied. Each Verify method returns its input unchanged when it
 * passes and throws ValidateFailException on the first rule it breaks. Character-level rules come
 * from Rules, and CheckEntityRef adds a check that every '&' starts a known entity reference for
 * namespaces, names, values and attribute values. Structural checks read the bound element's
 * current children, attributes, parent chain and the document root, so each check reflects the
 * state before the change.
 */
using System;
using ZwBase;
using ZwBase.Metadata;
using ZalraTia;

namespace ZalraTiaWin
{
    /// <summary>
    /// Bound to one element and its document at construction; the binding never changes afterwards,
    /// so a new validator is needed for each element.
    /// </summary>
    [ProgramInfo("DevTwo", "0.1")]
    public class XMLElementRuleValidator : IElementValidator
    {
        #region Field
        /// <summary>
        /// The element whose changes are checked; its Parent, Attributs, Value and sub-element
        /// count are read by the Verify methods.
        /// </summary>
        private Element m_element;
        /// <summary>
        /// Used only for the Root checks in VerifyNameModify and VerifyAddElement;
        /// VerifyParentModify reads m_element.Doc instead.
        /// </summary>
        private Document m_doc;
        #endregion

        #region Constructor
        /// <summary>
        /// Internal, so only code in the same assembly creates validators; both references are
        /// stored as given.
        /// </summary>
        internal XMLElementRuleValidator(Element elm, Document doc)
        {
            m_element = elm;
            m_doc = doc;
        }
        #endregion

        #region Member Function
        /// <summary>
        /// Both accessors expose the bound references to subclasses that override the virtual
        /// Verify methods.
        /// </summary>
        protected Element ValidatorElement
        {
            get { return m_element; }
        }
        protected Document ValidatorDocument
        {
            get { return m_doc; }
        }

        /// <summary>
        /// Every '&amp;' must start one of the five predefined entity references, ending at the
        /// next ';'. For example "a &amp;amp; b" passes and "a &amp; b" fails.
        /// </summary>
        protected bool CheckEntityRef(string value)
        {
            int index = value.IndexOf('&');
            while (index > -1)
            {
                // The search for ';' starts at the '&' itself, so a found end is always past
                // index; e.g. in "x&lt;y" index is 1, end is 4, and the checked span is "&lt;".
                int end = value.IndexOf(";", index);
                // A missing ';' gives -1, which is less than index, so the check fails.
                if (!((end >= index) && Rules.IsEntityRef(value.Substring(index, end - index + 1))))
                {
                    return false;
                }
                // Scanning resumes after the ';', so an '&' inside a span is checked as part of
                // it: "&a&b;" tests "&a&b;" as one span and fails.
                index = value.IndexOf("&", end + 1);
            }
            // Reached when no unmatched or unknown reference remains, which includes a string with
            // no '&' at all, such as "".
            return true;
        }

        /// <summary>
        /// Calculate the count of ':' in s, and return the count.
        /// </summary>
        /// <returns>the number of ':' in s</returns>
        protected int ColonCount(string s)
        {
            int i = 0;
            int index = 0;
            // Each pass moves index just past the colon found; "a:b:c" sets index to 2, then 4,
            // giving 2. The length check stops once a colon is the last character, so "a:" gives
            // 1.
            while (index < s.Length && s.IndexOf(":", index) > -1)
            {
                index = s.IndexOf(":", index) + 1;
                i++;
            }
            return i;
        }

        /// <summary>
        /// A symbol counts as defined if this element or any ancestor declares it.
        /// </summary>
        protected bool IsNamespaceDefined(string ns)
        {
            // The element's own symbol is tested first, before any ancestor.
            string namespaceS = m_element.NamespaceSymble;
            if (!string.IsNullOrEmpty(namespaceS)
                && namespaceS == ns)
            {
                return true;
            }

            // Walks up the parent chain until an element with no parent, which is the top of the
            // tree.
            for (Element e = m_element.Parent; (e != null); e = e.Parent)
            {
                namespaceS = e.NamespaceSymble;
                if (!string.IsNullOrEmpty(namespaceS)
                    && namespaceS == ns)
                {
                    return true;
                }
            }
            return false;
        }
        
        public virtual string VerifyNamespace(string ns)
        {
            // An absent namespace is allowed and skips all checks.
            if (string.IsNullOrEmpty(ns))
            {
                return ns;
            }
            // The Rules check runs before the entity check, so a value failing both reports the
            // Rules message.
            if (Rules.CheckNamespaceValueRuleFail(ns))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyNamespace",
                    "namespace is not the effective url");
            }
            if (!CheckEntityRef(ns))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyNamespace",
                	"character '&' not character a char ';' or entity reference not define");
            }
            return ns;
        }

        public virtual string VerifyNamespaceSymble(string symble)
        {
            // An absent symbol is allowed; otherwise only the Rules symbol check applies, with no
            // entity check.
            if (string.IsNullOrEmpty(symble))
            {
                return symble;
            }
            if (Rules.CheckNamespaceSymbleRuleFail(symble))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyNamespaceSymble",
                    string.Format("namespace symble \"{0}\" begins with string 'xml' or contains illegal characters", symble));
            }
            return symble;
        }

        public virtual string VerifyClass(string cls)
        {
            string temp = cls;
            if (string.IsNullOrEmpty(cls))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyClass",
                    "class name is null or empty");
            }
            
            // Allows at most one colon, used as a prefix separator; only the part after the colon
            // is checked against the name rule, e.g. "ns:item" checks "item".
            if (cls[0] == ':')
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyClass",
                    "class name start with character ':'");
            }

            // One colon splits prefix from local name, and more than one is rejected after this
            // count.
            int iCount = ColonCount(cls);
            if (iCount == 1)
            {
                // Only the part after the colon is passed on, so "ns:" passes an empty string to
                // Rules.CheckClassNameRuleFail.
                temp = cls.Substring(cls.IndexOf(":") + 1);
            }
            if (iCount > 1)
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyClass",
                    "class name contains more than one colon");
            }

            if (Rules.CheckClassNameRuleFail(temp))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyClass",
                    "class name begins with string 'xml' or contains illegal characters");
            }
            // The full name, prefix included, is returned even though only the local part was
            // checked.
            return cls;
        }

        public virtual string VerifyNameModify(string name)
        {

            // Character rules and entity references are checked before uniqueness, so a name
            // failing both reports the character error.
            if (Rules.CheckNameRuleFail(name))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyNameModify",
                    "element name contains character '\"' '<' or '>'");
            }
            
            if (!CheckEntityRef(name))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyNameModify",
                    "character '&' not match a character ';' or entity reference not define");
            }

            // Non-empty names must be unique among the parent's children. The Root check skips
            // this while the document has no root yet.
            if (!string.IsNullOrEmpty(name) && m_doc.Root != null && m_element.Parent != null
                && (m_element.Parent.GetSubElementByName(name, false) != null))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyNameModify",
                    string.Format("duplicate element name {0}", name));
            }
            return name;
        }

        public virtual string VerifyValueModify(string value)
        {
            // A null value clears the element's value and is accepted without checks, even on an
            // element that has children.
            if (value == null)
            {
                return null;
            }
            // Elements with children cannot hold a value, and in VerifyAddElement parents that
            // hold a value cannot get children.
            if (m_element.GetSubElementCount() != 0)
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyValueModify",
                    "value can not be set to element containers");
            }

            // Checked only after the container test, so a container is rejected whatever the value
            // holds.
            if (Rules.CheckValueRuleFail(value))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyValueModify",
                    "value contains character '\"' '<' or '>'");
            }
            
            if (!CheckEntityRef(value))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyValueModify",
                    "character '&' not character a char ';' or entity reference not define");
            }
            return value;
        }

        public virtual string VerifyAttribut(string att, string value)
        {
            // Unlike namespaces, attributes cannot be cleared through this method: both name and
            // value must be non-empty.
            if (string.IsNullOrEmpty(att) || string.IsNullOrEmpty(value))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    "attribute name or its value is null or empty");
            }

            // "id" and "name" are kept for the element's own id and name, so they cannot be
            // attributes.
            if (att.Equals("id", StringComparison.CurrentCultureIgnoreCase)
                || att.Equals("name", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    "attribute name can't be \"id\" or \"name\"");
            }

            // Changing an attribute requires it to exist already; adding one requires that it does
            // not.
            if (!m_element.Attributs.ContainsKey(att))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    string.Format("attribute '{0}' was not existed", att));
            }

            // The name rule is still applied to an attribute that already exists.
            if (Rules.CheckAttributeSymbleRuleFail(att))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    string.Format("attribute name '{0}' is begin with string 'xml' or contains illegal character", att));
            }
            if (Rules.CheckAttributeValueRuleFail(value))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    string.Format("value '{0}' contains character '\"' '<' or '>'", value));
              
            }
           
            // Attribute values get the same entity-reference check as element values.
            if (!CheckEntityRef(value))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    string.Format("value '{0}' contains character '&' but not match with a character ';' or entity reference not define", value));
            }
            return value;
        }

        public virtual Element VerifyAddElement(Element parent, Element newElm)
        {
            // The checks below run in order and stop at the first failure.
            if (newElm == null)
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAddElement",
                    "newElm is null");
            }
            // Only the document root may have no parent.
            if ((parent == null) && (m_doc.Root != newElm))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAddElement",
                    "newElm has no parent and it isn't root element neither");
            }
            if ((parent != null) && (!string.IsNullOrEmpty(parent.Value)))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAddElement",
                    "parent element has value, it can't add sub-elements");
            }
            // Rejects making an element its own parent; deeper cycles such as adding an ancestor
            // are not tested here.
            if ((parent != null) && (parent == newElm))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAddElement",
                    "newElm and it's parent are same element");
            }
            if ((parent != null) && !string.IsNullOrEmpty(parent.Value))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAddElement",
                    "parent element has value");
            }
            // Unnamed elements are exempt, so any number of unnamed children may share a parent,
            // while named ones must differ from every existing child's name.
            if ((parent != null) && (parent.GetSubElementByName(newElm.Name, false) != null)
                && (!string.IsNullOrEmpty(newElm.Name)))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAddElement",
                    string.Format("duplicate element name '{0}'", newElm.Name));
            }
            // The same element is returned, unchanged.
            return newElm;
        }

        public virtual string VerifyAddAttribut(string att, string value)
        {
            if (string.IsNullOrEmpty(att) || string.IsNullOrEmpty(value))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    "attribute name or its value is null or empty");
            }

            // Same reserved-name rule as VerifyAttribut, applied here by lowercasing the name;
            // "ID" and "Name" are both rejected.
            if (att.ToLower() == "id" || att.ToLower() == "name")
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    "attribute name can't be \"id\" or \"name\"");
            }

            // The opposite of VerifyAttribut: adding fails when the key is already present.
            if (m_element.Attributs.ContainsKey(att))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    string.Format("duplicated attribute name '{0}'",att));
            }

            // Name and value rules follow the same order as in VerifyAttribut, so the same inputs
            // fail at the same step.
            if (Rules.CheckAttributeSymbleRuleFail(att))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    "attribute name begins with string 'xml' or contains illegal characters");
            }

            if (Rules.CheckAttributeValueRuleFail(value))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    "attribute value contains character '\"' '<' or '>'");
            }

            if (!CheckEntityRef(value))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyAttribut",
                    "attribute value contains character '&' but not match with a character ';' or entity reference not define");
            }
            return value;
        }

        public virtual Element VerifyParentModify(Element parent)
        {
            // A non-null parent must be in the same document; references are compared, so a
            // different Document object fails even with identical content.
            if (parent != null)
            {
                if (m_element.Doc != parent.Doc)
                {
                    throw new ValidateFailException(this.GetType().FullName, "VerifyParentModify",
                        "the parent to be modified belongs to a different document");
                }
            }
            else
            {
                // A null parent is accepted only while the document has no root, so the element
                // can become the root.
                if (m_element.Doc.Root != null)
                {
                    throw new ValidateFailException(this.GetType().FullName, "VerifyParentModify",
                        "Document Root have existed, the parent can not be null");
                }
            }
            return parent;
        }

        public virtual string VerifyNamespaceReference(string nsr)
        {
            if (string.IsNullOrEmpty(nsr))
            {
                return nsr;
            }
            // Uses the same symbol rule as VerifyNamespaceSymble before checking that the symbol
            // is declared.
            if (Rules.CheckNamespaceSymbleRuleFail(nsr))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyNamespaceReference",
                    string.Format("namespace symble \"{0}\" begins with string 'xml' or contains illegal characters", nsr));
            }

            // For example, if the element declares no symbol and its parent declares "a", then "a"
            // passes and "b" fails.
            if (!IsNamespaceDefined(nsr))
            {
                throw new ValidateFailException(this.GetType().FullName, "VerifyNamespaceReference",
                    string.Format("namespace reference \"{0}\" was undefined", nsr));
            }
            // Returned unchanged once it is both well-formed and declared in scope.
            return nsr;
        }
        #endregion
    }
}
