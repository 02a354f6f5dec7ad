using System;
using System.IO;
using System.Text;
using ZalvaVia;
using ZalvaVia.File;

namespace Ralbezo.DeviceUtility
{
    public static class DeviceHelper
    {
        /// <summary>
        /// Reads a device section. Returns null when the section is missing or has no ID or name.
        /// ReverseSync is what makes the device writable; an Extension section gives the filter and
        /// its Ignore attribute.
        /// </summary>
        public static ConfigData GetConfig(IConfigSectionProtocol config)
        {
            if (null == config)
                return null;
            ConfigData data = new ConfigData(config);
            data.id = config.GetItemValue("ID");
            data.name = config.Name;
            if (String.IsNullOrEmpty(data.id) || String.IsNullOrEmpty(data.name))
                return null;
            data.path = config.GetItemValue("Path");
            data.desc = config.GetItemValue("Description");
            data.appTokenFilePath = config.GetItemValue("AuthorizeTokenHost");
            data.userTokenFilePath = config.GetItemValue("AuthorizeTokenClient");
            data.bTopDirOnly = GetBool(config, "TopDirectoryOnly");
            data.bCanWrite = GetBool(config, "ReverseSync");
            data.bSyncDelete = GetBool(config, "SyncDelete");
            IConfigSectionProtocol extConfig = config.GetSectionByName("Extension");
            if (null != extConfig)
            {
                bool.TryParse(extConfig["Ignore"], out data.bIgnore);
                if (extConfig.ItemCount > 0)
                {
                    data.exts = new string[extConfig.ItemCount];
                    int i = 0;
                    foreach (IConfigItemProtocol item in extConfig.Items)
                    {
                        if (null == item || i >= data.exts.Length)
                            continue;
                        data.exts[i++] = item.Value;
                    }
                }
            }
            return data;
        }

        private static bool GetBool(IConfigSectionProtocol config, string name)
        {
            bool ret;
            return bool.TryParse(config.GetItemValue(name), out ret) && ret;
        }

        /// <summary>
        /// A read/write stream over a new temporary file that is removed when the stream closes.
        /// </summary>
        public static Stream GetTempStream()
        {
            return new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.None,
                4096, FileOptions.DeleteOnClose);
        }

        private const string RandomChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        private static readonly Random s_random = new Random();

        /// <summary>
        /// Letters and digits, for the OAuth state parameter.
        /// </summary>
        public static string GetRandomString(int length)
        {
            StringBuilder sb = new StringBuilder(length);
            lock (s_random)
            {
                for (int i = 0; i < length; ++i)
                    sb.Append(RandomChars[s_random.Next(RandomChars.Length)]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC, as local time.
        /// </summary>
        public static DateTime ConvertFromUnixTimestamp(long timestamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timestamp).ToLocalTime();
        }

        /// <summary>
        /// The root directory of a device tree.
        /// </summary>
        public static DirectoryNode FindDirectory(this FileTree tree)
        {
            return tree.FindDirectory(null);
        }
    }
}
