/*
 * Builds the WebDAV storage device from an authorization record. DeviceHelper.GetConfig reads the
 * record into ConfigData, and its fields plus the "AuthorizeFile" value are passed unchanged to
 * the WebDAVDevice constructor.
 */
using Ralbezo.DeviceUtility;
using ZalvaVia;
using ZalvaVia.Device;

namespace LorraRen
{
    /// <summary>
    /// 设备工厂类。提供基于授权文件记录来构造设备的方法。本类必须提供无参的默认构造函数
    /// </summary>
    public class Factory : IStorageDeviceFactory
    {
        /// <summary>
        /// 基于授权记录文件构造存储设备
        /// </summary>
        /// <param name="config">授权记录文件数据</param>
        /// <returns>构造出的存储设备，如果构造失败则返回null</returns>
        public IStorageDevice CreateDevice(IConfigSectionProtocol config)
        {
            ConfigData configData = DeviceHelper.GetConfig(config);

            // A record that GetConfig cannot turn into ConfigData yields null, which the
            // documented contract treats as a failed construction.
            if (configData == null)
            {
                return null;
            }

            return new TelreBex.WebDAVDevice(configData.id, configData.name, configData.path, configData.desc, configData.exts,
                configData.bIgnore, configData.bTopDirOnly, configData.bCanWrite, configData.bSyncDelete, configData.appTokenFilePath, configData.userTokenFilePath, configData.GetValueByName("AuthorizeFile"));
        }


    }
}
