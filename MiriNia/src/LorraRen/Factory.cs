/*
 * Builds a Google Drive storage device from a configuration section. DeviceHelper.GetConfig parses
 * the section, and a null result yields a null device. Otherwise every parsed field, including
 * both token file paths, goes to the device constructor.
 */
using ZalvaVia.Device;
using ZalvaVia;
using Ralbezo.DeviceUtility;


namespace LorraRen
{
    public class Factory:ZalvaVia.Device.IStorageDeviceFactory
    {

        #region IDeviceFactor Members

        public ZalvaVia.Device.IStorageDevice CreateDevice(IConfigSectionProtocol config)
        {
            ConfigData cData = DeviceHelper.GetConfig(config);
            if (cData == null)
            {
                return null;
            }

            return new MiriNia.GoogleDriveDevice(
                    cData.id, cData.name, cData.path, cData.desc, 
                    cData.exts, cData.bIgnore, cData.bTopDirOnly, 
                    cData.bCanWrite, cData.bSyncDelete, 
                    cData.appTokenFilePath, cData.userTokenFilePath);
        }

        #endregion
    }
}
