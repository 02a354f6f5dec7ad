using System;
using ZwBase;

namespace WelroVex
{
    /// <summary>
    /// Encapsulated the informaiton of the installed ZALDELIX edition
    /// </summary>
    public class InstalledProductObject
    {
        private ZaldeLixVer m_ver = ZaldeLixVer.Unkown;
        private AppLanguage m_lan = AppLanguage.unkown;
        private string m_dispalyname = string.Empty;
        public InstalledProductObject(ZaldeLixVer ver, AppLanguage lan, string dispalyname)
        {
            m_ver = ver;
            m_lan = lan;
            m_dispalyname = dispalyname;
        }

        /// <summary>
        /// ZALDELIX edition version
        /// </summary>
        public ZaldeLixVer Version
        {
            get { return m_ver; }
        }

        /// <summary>
        /// ZALDELIX edition language
        /// </summary>
        public AppLanguage Language
        {
            get { return m_lan; }
        }

        /// <summary>
        /// Return a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(m_dispalyname))
                return m_dispalyname;
            // Versions outside the open range from Unkown to Latest have no display name.
            if ((int)m_ver >= (int)ZaldeLixVer.Later ||
                (int)m_ver <= (int)ZaldeLixVer.Unkown)
                return "unkown";

            // Indexes the name table by the enum's integer value, so the table must stay aligned
            // with ZaldeLixVer.
            return MigrateVersioning.sVersionDispNames[(int)m_ver] + " - " + MigrateVersioning.MappingAppLanguateToDisplayName(m_lan);
        }
    }
}
