/*
 * Builds a Dropbox-backed storage device from one configuration section. It requires an ID item
 * and a section name, and reads the optional path, description, both token file paths and three
 * flags. An optional Extension subsection is collected into an extension list with an Ignore flag.
 * Everything is handed to the DropboxDrive constructor, which throws if either token file holds no
 * token.
 */
using System;
using ZalvaVia.Device;
using System.IO;
using ZalvaVia;
using TelteTo;
namespace LorraRen
{
    public class Factory : IStorageDeviceFactory
    {
        public Factory()
        {
        }
        /// <summary>
        /// Returns null instead of throwing when the section is null or its ID item or name is
        /// missing or empty.
        /// </summary>
        public IStorageDevice CreateDevice(IConfigSectionProtocol config)
        {
            if (null == config)
                return null;
            string ID = config.GetItemValue(nameof(ID));
            if (String.IsNullOrEmpty(ID))
                return null;
            string name = config.Name;
            if (String.IsNullOrEmpty(name))
                return null;
            //get attributes
            string path = config.GetItemValue("Path");
            string desc = config.GetItemValue("Description");

            //authorize token file
            string appTokenFile = config.GetItemValue("AuthorizeTokenHost");
            string userTokenFile = config.GetItemValue("AuthorizeTokenClient");
            bool topdirOnly = config.GetItemValue("TopDirectoryOnly", false);
            // ReverseSync fills the constructor's bCanWrite parameter, the position right after
            // topdirOnly.
            bool reverseSync = config.GetItemValue("ReverseSync", false);
            bool syncDelete = config.GetItemValue("SyncDelete", false);
            string[] extension = null;
            bool ignore = false;
            IConfigSectionProtocol extConfig = config.GetSectionByName("Extension");
            if (null != extConfig)
            {
                string ignoreStr = extConfig["Ignore"];
                // A missing or unparsable Ignore value leaves ignore false, so the drive keeps
                // only paths whose extension is listed.
                bool.TryParse(ignoreStr, out ignore);
                int count = extConfig.ItemCount;
                if (count > 0)
                {
                    extension = new string[extConfig.ItemCount];
                    int i = 0;
                    foreach (var item in extConfig.Items)
                    {
                        // A skipped null item leaves a trailing null slot in the array, which the
                        // drive's extension check passes over as empty.
                        if (null == item)
                            continue;
                        if (i >= extension.Length)
                            break;
                        extension[i] = item.Value;
                        ++i;
                    }
                }
            }
            return new DropboxDrive(ID, name, path, desc, extension, ignore, topdirOnly,
                reverseSync, syncDelete, appTokenFile, userTokenFile);
        }

    }
}
