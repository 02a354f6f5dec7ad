using System;

namespace DaldaVo
{
    /// <summary>
    /// What DaldaVoAppDomainLoader creates in its app domain: hands out the domain's ConfigManager.
    /// </summary>
    public class DynamicAppDomainService : MarshalByRefObject, IDynamicAppDomainService
    {
        public IConfigManager Create(String cfgFilePath, GlobalConfigerContext ctx, String LanguageString)
        {
            return ConfigManager.Create(cfgFilePath, ctx, LanguageString);
        }

        public IConfigManager Instance()
        {
            return ConfigManager.Instance();
        }

        public void Release()
        {
            ConfigManager.Release();
        }

        /// <summary>
        /// Lives as long as its app domain.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
