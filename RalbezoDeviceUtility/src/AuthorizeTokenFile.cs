using System;
using DaldaVo;

namespace Ralbezo.DeviceUtility
{
    /// <summary>
    /// A token pair kept in a file, as DaldaVo's CloudStorageDeviceAuthorizeTokenFile keeps it with no
    /// key: each part a line of Base64 of its UTF-8 text, so that values may hold line breaks.
    /// </summary>
    public class AuthorizeTokenFile : CloudStorageDeviceAuthorizeTokenFile
    {
        public readonly string fileName;

        public AuthorizeTokenFile(string fileName)
            : base(fileName, new SimpleStringEncryptor(Int32.MaxValue, null))
        {
            this.fileName = fileName;
        }
    }
}
