using System;
using System.Collections.Generic;
using ZalraTia;
using ZwBase;
using ZalvaVia;


namespace DaldaVo
{
    /// <summary>
    /// A section in config; handed out of the app domain of its ConfigManager by reference
    /// </summary>
    public class ConfigSection : MarshalByRefObject, IConfigSectionProtocol
    {
        /// <summary>
        /// Holds only a reference to the element, so changes made through this wrapper go straight
        /// into the shared document tree.
        /// </summary>
        internal ConfigSection(ConfigSection parent, Element elm)
        {
            m_parent = parent;
            m_data = elm;
        }

        //////////////////////////////////////////////////////////////////////////
        //IConfigSectionProtocol
        /// <summary>
        /// Configer section name
        /// </summary>
        public string SectionName
        {
            get { return m_data.Class; }
        }

        /// <summary>
        /// Name of this section
        /// </summary>
        public string Name
        {
            get
            {
                return m_data.Name;
            }
            set
            {
                m_data.Name = value;
            }
        }

        /// <summary>
        /// Parent IConfigSectionProtocol
        /// </summary>
        public IConfigSectionProtocol ParentSection
        {
            get
            {
                return m_parent;
            }
        }

        /// <summary>
        /// Compared without regard to case. When GetSection or GetItem is asked for "name", they
        /// match against the element's Name instead of an attribute.
        /// </summary>
        public static readonly string sNameAtt = "name";
        /// <summary>
        /// Return the specified attribute
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string this[string name]
        {
            get
            {
                // A null or empty key reads as null and is ignored on write, so a ContainsKey call
                // never receives a null key.
                if (string.IsNullOrEmpty(name) || m_data.Attributs == null)
                {
                    return null;
                }
                if (m_data.Attributs.ContainsKey(name))
                {
                    return m_data.Attributs[name];
                }
                return null;
            }
            set
            {
                if (string.IsNullOrEmpty(name))
                {
                    return;
                }
                if (m_data.Attributs.ContainsKey(name))
                {
                    m_data.Attributs[name] = value;
                }
                else
                {
                    m_data.Attributs.Add(name, value);
                }
            }
        }

        /// <summary>
        /// Section's count
        /// </summary>
        public int SectionCount
        {
            get
            {
                int result = 0;
                // An element counts as a section if it has children or has an empty value. This is
                // the same test GetSectionByName uses.
                foreach (var item in m_data.SubElements)
                {
                    if (item.Value != null)
                    {
                        // A childless element with an empty value is counted here, and ItemCount
                        // also counts it as an item.
                        if (item.Value.SubElements.Count > 0)
                        {
                            result++;
                        }
                        else if(string.IsNullOrEmpty(item.Value.Value))
                        {
                            result++;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Sections
        /// </summary>
        public IEnumerable<IConfigSectionProtocol> Sections
        {
            get
            {
                int cnt = SectionCount;
                if (cnt <= 0)
                {
                    return new ConfigSection[] { };
                }

                // Slots that are not filled stay null if the sub-elements change between counting
                // and filling, so callers must skip null entries, as RemoveAllSection does.
                ConfigSection[] css = new ConfigSection[cnt];
                int nIdx = 0;
                foreach (var item in m_data.SubElements)
                {
                    if (item.Value != null)
                    {
                        if (nIdx >= css.Length)
                        {
                            break;
                        }
                        // Same test as SectionCount, so childless empty elements also become
                        // entries here.
                        if (item.Value.SubElements.Count > 0 || string.IsNullOrEmpty(item.Value.Value))
                        {
                            css[nIdx] = new ConfigSection(this, item.Value);
                            nIdx++;
                        }
                    }
                }
                return css;
            }
        }

        /// <summary>
        /// Config item's count
        /// </summary>
        public int ItemCount
        {
            get
            {
                int result = 0;
                foreach (var item in m_data.SubElements)
                {
                    // Any childless element counts as an item, whether or not it has a value.
                    // Empty childless elements are therefore also counted by SectionCount.
                    if (item.Value != null && item.Value.SubElements.Count <= 0)
                    {
                        result++;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Config items in this section
        /// </summary>
        public IEnumerable<IConfigItemProtocol> Items
        {
            get
            {
                int cnt = ItemCount;
                if (cnt <= 0)
                {
                    return new ConfigItem[] { };
                }

                ConfigItem[] cis = new ConfigItem[cnt];
                int nIdx = 0;
                foreach (var item in m_data.SubElements)
                {
                    if (item.Value != null && item.Value.SubElements.Count <= 0)
                    {
                        // This guard stops an out-of-range write if the sub-elements change
                        // between counting and filling.
                        if (nIdx >= cnt)
                        {
                            break;
                        }
                        cis[nIdx] = new ConfigItem(this, item.Value);
                        nIdx++;
                    }
                }
                return cis;
            }
        }

        /// <summary>
        /// Get the sub-section according to the specified name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IConfigSectionProtocol GetSectionByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            foreach (var item in m_data.SubElements)
            {
                if (item.Value != null)
                {
                    // Childless elements with an empty value also match, so an empty item whose
                    // class equals the name can be returned here as a section.
                    if (item.Value.SubElements.Count > 0 || string.IsNullOrEmpty(item.Value.Value))
                    {
                        // The comparison uses the current culture and ignores case, so the result
                        // may depend on the thread's culture.
                        if (!string.IsNullOrEmpty(item.Value.Class) && name.Equals(item.Value.Class, StringComparison.CurrentCultureIgnoreCase))
                        {
                            return new ConfigSection(this, item.Value);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Get the sub-section according to the specified name
        /// If the attName is exist in the attributes of the section, and the attValue is same to it, it had been matched
        /// When the attName is name, it will be compared with the Name of the section
        /// </summary>
        /// <param name="secName"></param>
        /// <param name="attName"></param>
        /// <param name="attValue"></param>
        /// <returns></returns>
        public IConfigSectionProtocol GetSection(string secName, string attName, string attValue)
        {
            if (string.IsNullOrEmpty(secName) || string.IsNullOrEmpty(attName))
            {
                return null;
            }
            // A null expected value is treated as empty, so it matches sections whose attribute is
            // missing, null or empty.
            if (attValue == null)
            {
                attValue = string.Empty;
            }

            bool bNameAtt = false;
            if (attName.Equals(sNameAtt, StringComparison.CurrentCultureIgnoreCase))
            {
                bNameAtt = true;
            }

            string v = null;
            foreach (var item in m_data.SubElements)
            {
                if (item.Value != null)
                {
                    if (item.Value.SubElements.Count > 0 || string.IsNullOrEmpty(item.Value.Value))
                    {
                        if (!string.IsNullOrEmpty(item.Value.Class))
                        {
                            // When matching by name there is no need for the attribute to exist,
                            // because the element's Name is read instead.
                            if (bNameAtt || item.Value.Attributs.ContainsKey(attName))
                            {
                                if (secName.Equals(item.Value.Class, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    v = bNameAtt ? item.Value.Name : item.Value.Attributs[attName];
                                    if (v == null)
                                    {
                                        v = string.Empty;
                                    }
                                    if (attValue.Equals(v, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        return new ConfigSection(this, item.Value);
                                    }
                                }
                            }
                        }
                    }
                }    
            }
            return null;
        }

        /// <summary>
        /// Get the item in this section, according to the item name
        /// For the same section, the item's name can not be exist
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IConfigItemProtocol GetItemByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            foreach (var item in m_data.SubElements)
            {
                if (item.Value != null)
                {
                    // The first childless element with the given class wins. Later duplicates
                    // cannot be reached by name.
                    if (item.Value.SubElements.Count <= 0 && !string.IsNullOrEmpty(item.Value.Class))
                    {
                        if (name.Equals(item.Value.Class, StringComparison.CurrentCultureIgnoreCase))
                        {
                            return new ConfigItem(this, item.Value);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Get the item in this section
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="attName"></param>
        /// <param name="attValue"></param>
        /// <returns></returns>
        public IConfigItemProtocol GetItem(string itemName, string attName, string attValue)
        {
            if (string.IsNullOrEmpty(itemName) || string.IsNullOrEmpty(attName))
            {
                return null;
            }
            if (attValue == null)
            {
                attValue = string.Empty;
            }

            bool bNameAtt = false;
            if (attName.Equals(sNameAtt, StringComparison.CurrentCultureIgnoreCase))
            {
                bNameAtt = true;
            }

            string v = null;
            foreach (var item in m_data.SubElements)
            {
                if (item.Value != null)
                {
                    if (item.Value.SubElements.Count <= 0 && !string.IsNullOrEmpty(item.Value.Class))
                    {
                        if (itemName.Equals(item.Value.Class, StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (bNameAtt || item.Value.Attributs.ContainsKey(attName))
                            {
                                v = bNameAtt ? item.Value.Name : item.Value.Attributs[attName];
                                if (v == null)
                                {
                                    v = string.Empty;
                                }
                                if (v.Equals(attValue, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    return new ConfigItem(this, item.Value);
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Get value of config item
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public string GetItemValue(string itemName)
        {
            IConfigItemProtocol cip = GetItemByName(itemName);
            if (cip == null)
            {
                return null;
            }
            return cip.Value;
        }

        /// <summary>
        /// Get value of config item
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="defWhenFault">return this default value while parse is fault</param>
        /// <returns></returns>
        public int GetItemValue(string itemName, int defWhenFault)
        {
            IConfigItemProtocol cip = GetItemByName(itemName);
            if (cip == null)
            {
                return defWhenFault;
            }
            // The default applies only when the item is missing. A value that fails to parse gets
            // whatever IntValue returns, not defWhenFault.
            return cip.IntValue;
        }

        /// <summary>
        /// Get value of config item
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="defWhenFault">return this default value while parse is fault</param>
        /// <returns></returns>
        public long GetItemValue(string itemName, long defWhenFault)
        {
            IConfigItemProtocol cip = GetItemByName(itemName);
            if (cip == null)
            {
                return defWhenFault;
            }
            return cip.LongValue;
        }

        /// <summary>
        /// Get value of config item
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="defWhenFault">return this default value while parse is fault</param>
        /// <returns></returns>
        public double GetItemValue(string itemName, double defWhenFault)
        {
            IConfigItemProtocol cip = GetItemByName(itemName);
            if (cip == null)
            {
                return defWhenFault;
            }
            return cip.DoubleValue;
        }

        /// <summary>
        /// Get value of config item
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="defWhenFault">return this default value while parse is fault</param>
        /// <returns></returns>
        public bool GetItemValue(string itemName, bool defWhenFault)
        {
            IConfigItemProtocol cip = GetItemByName(itemName);
            if (cip == null)
            {
                return defWhenFault;
            }
            return cip.BoolValue;
        }

        /// <summary>
        /// Add a new section
        /// </summary>
        /// <param name="sectionName"></param>
        /// <returns></returns>
        public IConfigSectionProtocol AddNewSection(string sectionName)
        {
            // An element made without attributes can never take one, so a section gets an empty set.
            return AddNewSection(sectionName, null, new Dictionary<string, string>());
        }

        /// <summary>
        /// Add a new section
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="name"></param>
        /// <param name="atts"></param>
        /// <returns></returns>
        public IConfigSectionProtocol AddNewSection(string sectionName, string name, Dictionary<string, string> atts)
        {
            if (string.IsNullOrEmpty(sectionName))
            {
                return null;
            }

            Element e = null;

            try
            {
                if (atts == null)
                {
                    // Null atts chooses the overload without attributes. The section element is
                    // added with a null value.
                    e = m_data.Doc.AddElement(sectionName, null, name, null, m_data);
                }
                else
                {
                    e = m_data.Doc.AddElement(sectionName, null, name, atts, null, m_data);
                }
            }
            catch (ZwException)
            {
                return null;
            }
            
            return new ConfigSection(this, e);
        }

        /// <summary>
        /// Add a new item
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public IConfigItemProtocol AddNewItem(string itemName)
        {
            return AddNewItem(itemName, null, null, null);
        }

        /// <summary>
        /// Add a new item
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="name"></param>
        /// <param name="atts"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public IConfigItemProtocol AddNewItem(string itemName, string name, Dictionary<string, string> atts, string value)
        {
            if (string.IsNullOrEmpty(itemName))
            {
                return null;
            }

            Element e = null;

            try
            {
                if (atts == null)
                {
                    e = m_data.Doc.AddElement(itemName, null, name, value, m_data);
                }
                else
                {
                    e = m_data.Doc.AddElement(itemName, null, name, atts, value, m_data);
                }
            }
            catch (ZwException)
            {
                return null;
            }

            return new ConfigItem(this, e);
        }

        /// <summary>
        /// Remove section
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="attName"></param>
        /// <param name="attValue"></param>
        public void RemoveSection(string sectionName, string attName, string attValue)
        {
            RemoveSection(GetSection(sectionName, attName, attValue));
        }

        /// <summary>
        /// Remove section
        /// </summary>
        /// <param name="cs"></param>
        public void RemoveSection(IConfigSectionProtocol cs)
        {
            if (cs == null)
            {
                return;
            }
            ConfigSection s = cs as ConfigSection;
            if (s == null)
            {
                return;
            }

            // Only direct children of this section are removed. A section wrapper from a different
            // parent is silently ignored.
            if (!object.ReferenceEquals(s.m_data.Parent, m_data))
            {
                return;
            }

            m_data.Doc.RemoveElement(s.m_data);
        }

        /// <summary>
        /// Remove item
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="attName"></param>
        /// <param name="attValue"></param>
        public void RemoveItem(string itemName, string attName, string attValue)
        {
            RemoveItem(GetItem(itemName, attName, attValue));
        }

        /// <summary>
        /// Remove item
        /// </summary>
        /// <param name="itm"></param>
        public void RemoveItem(IConfigItemProtocol itm)
        {
            if (itm == null)
            {
                return;
            }
            ConfigItem ci = itm as ConfigItem;
            if (ci == null)
            {
                return;
            }

            // Compares against this wrapper instance, but lookups build a new wrapper each time.
            // An item found through another wrapper of the same element is ignored.
            if (!object.ReferenceEquals(ci.Parent, this))
            {
                return;
            }

            m_data.Doc.RemoveElement(ci.InternalElement);
        }

        /// <summary>
        /// Remove all items
        /// </summary>
        public void RemoveAllItem()
        {
            // Items returns a snapshot array, so removing elements inside the loop does not change
            // what is being iterated.
            foreach (IConfigItemProtocol i in this.Items)
            {
                if (i != null)
                {
                    RemoveItem(i);
                }
            }
        }

        /// <summary>
        /// Remove all sections
        /// </summary>
        public void RemoveAllSection()
        {
            foreach (IConfigSectionProtocol s in this.Sections)
            {
                if (s != null)
                {
                    RemoveSection(s);
                }
            }
        }

        /// <summary>
        /// Remove all sections and items
        /// </summary>
        public void RemoveAll()
        {
            // Removes every child element, sections and items alike. Attributes on this element
            // are kept.
            m_data.RemoveAllSubElement();
        }


        //////////////////////////////////////////////////////////////////////////
        private Element m_data;
        ConfigSection m_parent = null;
    }
}
