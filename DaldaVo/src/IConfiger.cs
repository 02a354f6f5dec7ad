using System;
using System.Collections.Generic;
using ZalvaVia;

namespace DaldaVo 
{
    /// <summary>
    /// class IConfigManager that presents configer management interface
    /// </summary>
    public interface IConfigManager 
    {
        /// <summary>
        /// providers in setting file
        /// </summary>
        IList<String> Providers { get; }

        /// <summary>
        /// whether syble is enabled
        /// </summary>
        Boolean IsSybleEnabled { get; set; }

        /// <summary>
        /// whether custom setting should be synced among computers
        /// </summary>
        Boolean SyncCustomSettings { get; set; }

        /// <summary>
        /// which provider is active currently
        /// </summary>
        String ActiveProvider { get; set; }

        /// <summary>
        /// whether authorization is required for current configurations
        /// </summary>
        Boolean IsAuthorizationRequired { get; }

        /// <summary>
        /// user information
        /// </summary>
        Dictionary<String, String> AuthorizedUserInfo { get; }

        /// <summary>
        /// get the global settings
        /// </summary>
        GlobalConfigerContext GlobalContext { get; }

        /// <summary>
        /// current sync root path in the cfg file
        /// </summary>
        string SyncRootPath { get; set; }

        /// <summary>
        /// set extension types either to be ignored or to be synced
        /// </summary>
        /// <param name="bIgnore">true if ignore</param>
        /// <param name="exts">extension types</param>
        void SetExtensions(Boolean bIgnore, string exts);

        /// <summary>
        /// get the user information of a given field
        /// </summary>
        /// <param name="fieldName">name of the field</param>
        /// <returns>the field value</returns>
        String GetUserInfoField(String fieldName);

        /// <summary>
        /// get the user information of a given field, and fill it into the result
        /// field in the callback function. we do not guarantee that the operation is completed synchronously.
        /// </summary>
        /// <param name="fieldName">name of the field</param>
        /// <param name="callback">callback receiving the value</param>
        void GetUserInfoFieldSync(String fieldName, IntPtr callback);

        /// <summary>
        /// sweep auto-run item in the registry
        /// </summary>
        void SweepAutoRun();

        /// <summary>
        /// check if a product require authorization
        /// </summary>
        Boolean RequireAuthorization(String pub, String priv);

        /// <summary>
        /// make a synchronize path between provider1 and provider2
        /// if provider1 is empty, insert a new path pair in the setting file
        /// </summary>
        void MakeSynchronizePair(String provider1, String provider2);

        /// <summary>
        /// check if the current configurations are valid or helpful
        /// </summary>
        Boolean ValidateSettings();

        /// <summary>
        /// save the configurations into the setting file
        /// </summary>
        void SaveSettings();

        /// <summary>
        /// discard current configurations
        /// </summary>
        void DiscardSettings();

        /// <summary>
        /// the device section of a provider, null when there is none
        /// </summary>
        IConfigSectionProtocol DeviceSection(String provider);

        /// <summary>
        /// the device section whose destination is the provider
        /// </summary>
        IConfigSectionProtocol PairOf(String provider);

    }

    /// <summary>
    /// service that creates and releases IConfigManager instances in a separate app domain
    /// </summary>
    public interface IDynamicAppDomainService
    {
        /// <summary>
        /// return an instance of IConfigManager
        /// </summary>
        /// <param name="cfgFilePath">the path of setting file</param>
        /// <param name="ctx">settings context</param>
        /// <param name="LanguageString">language configuration to use</param>
        /// <returns>the created IConfigManager</returns>
        IConfigManager Create(String cfgFilePath, GlobalConfigerContext ctx, String LanguageString);

        /// <summary>
        /// return an instance of IConfigManager
        /// </summary>
        IConfigManager Instance();

        /// <summary>
        /// release a IConfigManager instance
        /// </summary>
        void Release();
    }

}
