/*
 * Wraps a ResourceManager over this assembly's "ZwMigRes.Properties.Res" resources, keeping one
 * shared instance that holds the ResourceSet loaded for its chosen culture. LoadResource creates
 * that instance on the first non-null culture, or switches its culture later. Instance returns it,
 * and stays null until LoadResource has been given a non-null culture. String and object lookups
 * read the loaded set, while icon and stream lookups go through the ResourceManager itself.
 */
using System.IO;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Drawing;

namespace ZwMigRes
{
    public class Manager
    {
        /// <summary>
        /// Protected, so outside callers reach it through LoadResource. A null culture falls back
        /// to sDefaultCulture. GetResourceSet with tryParents true walks parent cultures, so fr-CA
        /// can resolve to fr or the neutral set.
        /// </summary>
        protected Manager(CultureInfo reqCul)
        {
            Assembly curAssembly = Assembly.GetAssembly(GetType());
            if (null == curAssembly)
            {
                throw new System.Exception("Assembly error!");
            }
            m_resMgr = new ResourceManager("ZwMigRes.Properties.Res", curAssembly);
            if (m_resMgr == null)
            {
                throw new System.Exception("Fail to construct resource manager");
            }
            // 使用请求的资源
            if (reqCul == null)
            {
                reqCul = sDefaultCulture;
            }

            if (reqCul == null)
            {
                throw new System.Exception("null CultureInfo");
            }

            m_usedCul = reqCul;

            m_curResSet = m_resMgr.GetResourceSet(m_usedCul, true, true);
            if (m_curResSet == null)
            {
                throw new System.Exception(string.Format("Language of culture \"{0}\" was not found!", m_usedCul.Name));
            }
        }

        public static Manager Instance()
        {
            return sResManager;
        }

        /// <summary>
        /// A null culture returns the existing instance, which may itself be null, without creating
        /// one. The culture is switched only when it differs, which avoids releasing and reloading
        /// the same set.
        /// </summary>
        public static Manager LoadResource(CultureInfo destCul)
        {
            if (destCul == null)
            {
                return sResManager;
            }

            if (sResManager == null)
            {
                sResManager = new Manager(destCul);
            }

            else if (!sResManager.CurrentCulture.Equals(destCul))
            {
                sResManager.SwitchCulture(destCul);
            }

            return sResManager;
        }

        public string BaseName
        {
            get
            {
                return m_resMgr.BaseName;
            }
        }

        public CultureInfo CurrentCulture
        {
            get
            {
                return m_usedCul;
            }
            set
            {
                SwitchCulture(value);
            }
        }

        public void SwitchCulture(CultureInfo newCul)
        {
            // 若newCul为nul, 则使用系统默认的语言
            if (newCul == null)
            {
                newCul = sDefaultCulture;
            }

            // The old sets are released (closed and dropped from the manager's cache) before the
            // new one is fetched, so if the lookup below throws, the instance is left holding a
            // closed set.
            if (m_curResSet != null)
            {
                m_resMgr.ReleaseAllResources();
            }
            m_usedCul = newCul;
            m_curResSet = m_resMgr.GetResourceSet(m_usedCul, true, true);
            if (m_curResSet == null)
            {
                throw new System.Exception(string.Format("Language of culture \"{0}\" was not found!", m_usedCul.Name));
            }
        }

        /// <summary>
        /// Reads m_curResSet, so after ReleaseAllResources a set must be loaded again through
        /// SwitchCulture or CurrentCulture before this is called.
        /// </summary>
        public string GetString(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return string.Empty;
            }
            return m_curResSet.GetString(resName);
        }

        public object this[string resName]
        {
            get
            {
                return GetObject(resName);
            }
        }

        public object GetObject(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return null;
            }
            return m_curResSet.GetObject(resName);
        }

        /// <summary>
        /// Queries the ResourceManager without a culture, so the lookup uses the thread's
        /// CurrentUICulture rather than m_usedCul. A resource of another type gives null through
        /// the as cast.
        /// </summary>
        public Icon GetIco(string icoName)
        {
            if (string.IsNullOrEmpty(icoName))
            {
                return null;
            }
            object obj = m_resMgr.GetObject(icoName);
            if (obj == null)
            {
                return null;
            }
            return obj as Icon;
        }

        public UnmanagedMemoryStream GetStream(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return null;
            }
            // Unlike GetIco, this passes m_usedCul, so the stream follows the culture selected on
            // this instance.
            return m_resMgr.GetStream(resName, m_usedCul);
        }

        /// <summary>
        /// Setting m_curResSet to null lets a later SwitchCulture skip its own release step.
        /// </summary>
        public void ReleaseAllResources()
        {
            m_resMgr.ReleaseAllResources();
            m_curResSet = null;
        }

        #region
        /// <summary>
        /// Captured once when the type initialises, so later changes to the thread's UI culture do
        /// not change this fallback.
        /// </summary>
        private static readonly CultureInfo sDefaultCulture = CultureInfo.CurrentUICulture;
        private ResourceManager m_resMgr;
        private CultureInfo m_usedCul;
        private ResourceSet m_curResSet;
        #endregion

        private static Manager sResManager = null;
    }
}
