using System;
using System.Globalization;
using ZalraTia;
using ZalvaVia;


namespace DaldaVo
{
    /// <summary>
    /// An item in a config section: an element without sub-elements, its text being the value
    /// </summary>
    public class ConfigItem : MarshalByRefObject, IConfigItemProtocol
    {
        /// <summary>
        /// Like ConfigSection, holds only a reference to the element of the shared document tree.
        /// </summary>
        internal ConfigItem(ConfigSection parent, Element elm)
        {
            m_parent = parent;
            m_data = elm;
        }

        /// <summary>
        /// The element behind this item
        /// </summary>
        internal Element InternalElement
        {
            get { return m_data; }
        }

        /// <summary>
        /// Section holding this item
        /// </summary>
        public IConfigSectionProtocol Parent
        {
            get { return m_parent; }
        }

        /// <summary>
        /// Name of this item
        /// </summary>
        public string Name
        {
            get { return m_data.Name; }
        }

        /// <summary>
        /// Return the specified attribute
        /// </summary>
        public string this[string name]
        {
            get
            {
                if (string.IsNullOrEmpty(name) || m_data.Attributs == null || !m_data.Attributs.ContainsKey(name))
                {
                    return null;
                }
                return m_data.Attributs[name];
            }
        }

        /// <summary>
        /// Text of the item
        /// </summary>
        public string Value
        {
            get { return m_data.Value; }
            set { m_data.Value = value; }
        }

        //////////////////////////////////////////////////////////////////////////
        //Typed values: a value that does not parse reads as 0 or false
        public int IntValue
        {
            get
            {
                int v;
                int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v);
                return v;
            }
            set { Value = value.ToString(CultureInfo.InvariantCulture); }
        }

        public long LongValue
        {
            get
            {
                long v;
                long.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v);
                return v;
            }
            set { Value = value.ToString(CultureInfo.InvariantCulture); }
        }

        public double DoubleValue
        {
            get
            {
                double v;
                double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
                return v;
            }
            set { Value = value.ToString("R", CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Stored as "True" or "False", like DeviceConfigService writes it
        /// </summary>
        public bool BoolValue
        {
            get
            {
                bool v;
                bool.TryParse(Value, out v);
                return v;
            }
            set { Value = value.ToString(); }
        }

        //////////////////////////////////////////////////////////////////////////
        private Element m_data;
        private ConfigSection m_parent;
    }
}
