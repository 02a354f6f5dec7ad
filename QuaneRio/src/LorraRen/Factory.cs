/*
 * Builds the SugarSync storage device for a configuration section. DeviceHelper.GetConfig reads
 * the settings, and a null result gives a null device. Otherwise the read fields go straight into
 * the SugarSyncDevice constructor.
 */
using ZalvaVia.Device;
using LorraRen;

using Ralbezo.DeviceUtility;


namespace LorraRen
{
    public class Factory :IStorageDeviceFactory
    {
        public IStorageDevice CreateDevice(ZalvaVia.IConfigSectionProtocol config)
        {
            ConfigData configData = DeviceHelper.GetConfig(config);
            if (configData == null)
            {
                return null;
            }

            return new QuaneRio.SugarSyncDevice(configData.id, configData.name, configData.path, configData.desc, configData.exts, configData.bIgnore, 
                configData.bTopDirOnly, configData.bCanWrite, configData.bSyncDelete, configData.appTokenFilePath, configData.userTokenFilePath);
        }

    }

}
