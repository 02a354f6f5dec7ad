/*
 * Lazily creates a separate AppDomain, loads DaldaVo.dll from the folder of the executing assembly
 * into it, and keeps a proxy to the DynamicAppDomainService created there, so config managers are
 * built inside that domain. Load sets up the domain and proxy once and reuses them on later calls.
 * Unload releases the service, unloads the domain and clears both fields, so the next Load starts
 * over.
 */
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Reflection;

namespace DaldaVo
{
    public class DaldaVoAppDomainLoader
    {

        public DaldaVoAppDomainLoader()
        {
        }

        public IConfigManager Load(String cfgFilePath, GlobalConfigerContext ctx, String LanguageString)
        {
            IConfigManager retObj = null;
            // lazy load configer app domain
            try
            {
                // Setup runs only on the first call, or after m_appDomain was cleared; later calls
                // go straight to Create on the cached proxy.
                if (m_appDomain == null)
                {
                    m_appDomain = AppDomain.CreateDomain("DaldaVoApp", AppDomain.CurrentDomain.Evidence);
                    if (m_appDomain == null)
                    {
                        return null;
                    }

                    String dllFilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    if (String.IsNullOrEmpty(dllFilePath))
                    {
                        return null;
                    }
                    // DaldaVo.dll must sit in the same folder as this library.
                    dllFilePath = Path.Combine(Path.GetDirectoryName(dllFilePath), "DaldaVo.dll");

                    if (!File.Exists(dllFilePath))
                    {
                        return null;
                    }

                    // The object is created inside the new domain and a proxy to it comes back; it
                    // is usable only if it implements IDynamicAppDomainService.
                    Object obj = m_appDomain.CreateInstanceFromAndUnwrap(
                                    dllFilePath, "DaldaVo.DynamicAppDomainService");
                    if (obj == null)
                    {
                        m_appDomain = null;
                        return null;
                    }

                    m_service = obj as IDynamicAppDomainService;
                    if (m_service == null)
                    {
                        obj = null;
                        AppDomain.Unload(m_appDomain);
                        m_appDomain = null;
                        return null;
                    }

                }

                // Covers a domain that exists without a service, for example when setup threw
                // after CreateDomain; Load then returns null until Unload clears the domain.
                if (m_service == null)
                {
                    return null;
                }
                retObj = m_service.Create(cfgFilePath, ctx, LanguageString);
            }
            catch (Exception)
            {
                return null;
            }
            return retObj;
        }

        /// <summary>
        /// Even if releasing or unloading throws, both fields end up null, so a later Load builds a
        /// fresh domain.
        /// </summary>
        public void Unload()
        {
            try
            {
                if (m_service != null)
                {
                    m_service.Release();
                }
                m_service = null;
                if (m_appDomain != null)
                {
                    AppDomain.Unload(m_appDomain);

                }
                m_appDomain = null;
                System.GC.Collect();
            }
            catch (Exception)
            {
                m_service = null;
                m_appDomain = null;
            }
        }

        private AppDomain m_appDomain;
        private IDynamicAppDomainService m_service;
    }
}
