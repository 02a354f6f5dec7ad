using System;
using ZalvaVia;

namespace Ralbezo.DeviceUtility
{
    /// <summary>
    /// The settings of one device section, as a driver's Factory hands them to its device.
    /// </summary>
    public class ConfigData
    {
        public string id;
        public string name;
        public string path;
        public string desc;
        public string[] exts;
        public bool bIgnore;
        public bool bTopDirOnly;
        public bool bCanWrite;
        public bool bSyncDelete;
        public string appTokenFilePath;
        public string userTokenFilePath;

        private IConfigSectionProtocol m_section;

        public ConfigData(IConfigSectionProtocol section)
        {
            m_section = section;
        }

        /// <summary>
        /// Any other item of the section, such as a driver's own "AuthorizeFile".
        /// </summary>
        public string GetValueByName(string name)
        {
            return m_section.GetItemValue(name);
        }
    }
}
