/*
 * Builds a Gokuai storage device from a configuration section: DeviceHelper reads the section into
 * ConfigData, a null result yields a null device, and otherwise every ConfigData field is passed
 * to the GokuaiDevice constructor.
 */
using Ralbezo.DeviceUtility;
using ZalvaVia;
using ZalvaVia.Device;
using DaldaVo;

namespace LorraRen
{
    /// <summary>
    /// 工厂模式构造，通过配置生成设备
    /// </summary>
    public class Factory : IStorageDeviceFactory
    {
        public IStorageDevice CreateDevice(IConfigSectionProtocol config)
        {
            ConfigData dd = DeviceHelper.GetConfig(config);
            if (dd == null) return null;
            SolbeRo.GokuaiDevice device = new SolbeRo.GokuaiDevice(dd.id, dd.name, dd.path, dd.desc, dd.exts, dd.bIgnore,
                dd.bTopDirOnly, dd.bCanWrite, dd.bSyncDelete, dd.appTokenFilePath, dd.userTokenFilePath);
            return device;
        }
    }
}
