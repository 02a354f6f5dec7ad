using System;
using System.IO;
using System.Threading;
using Common.Logging;
using Ralbezo.DeviceUtility;

namespace TelreBex.WebDAV
{
    /// <summary>
    /// A file of the WebDAV device. Data is its entry on the server, null while the file is only
    /// local; reading downloads it into a temp stream, closing a written stream uploads it.
    /// </summary>
    public class WebDAVFile : CommonFile
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(WebDAVFile));

        public Entry Data { get; set; }

        /// <summary>
        /// The open stream was opened for write (a read one is a read-write temp file too).
        /// </summary>
        private bool m_writing;

        public WebDAVFile(WebDAVDevice dev, string fileName, string filePath)
            : base(dev, fileName, filePath)
        {
        }

        private WebDAVDevice Device { get { return LorraRen as WebDAVDevice; } }
        private CancellationToken Token { get { return (LorraRen.CancellerObject as CancellationTokenSource).Token; } }

        /// <summary>
        /// The path on the server: the device path, then the path in the device.
        /// </summary>
        private string ServerPath
        {
            get { return (Device.Path + Device.PathSeparator + RelativePathWithName).Trim(Device.PathSeparator); }
        }

        protected override Stream SubOpenForRead()
        {
            Stream stream = DeviceHelper.GetTempStream();
            try
            {
                Device.Proxy.Client.DownloadSync(Data.Path, stream).Wait(Token);
                stream.Seek(0, SeekOrigin.Begin);
            }
            catch (Exception e)
            {
                stream.Dispose();
                Log.Error(e);
                throw;
            }
            return stream;
        }

        protected override Stream SubOpenForWrite()
        {
            m_writing = true;
            return DeviceHelper.GetTempStream();
        }

        protected override bool SubDelete()
        {
            Device.Proxy.Client.DeleteSync(Data.Path).Wait(Token);
            Data = null;
            return true;
        }

        /// <summary>
        /// A written stream goes up to the server; a read stream is only closed.
        /// </summary>
        protected override void SubClose()
        {
            try
            {
                if (m_writing)
                {
                    m_curStream.Seek(0, SeekOrigin.Begin);
                    string path = Data != null ? Data.Path : ServerPath;
                    if (Data == null && !String.IsNullOrEmpty(Path))
                        Device.GetNodeEntry(Path); // makes the folders the server lacks (MKCOL)
                    Device.Proxy.Client.UploadSync(path, m_curStream).Wait(Token);
                    Data = new Entry(path, Device.Proxy.Client);
                }
            }
            finally
            {
                m_writing = false;
                m_curStream.Dispose();
            }
        }

        public override string RelativePathWithName
        {
            get
            {
                if (String.IsNullOrEmpty(Path))
                {
                    return NameWithExtension;
                }
                return Path + LorraRen.PathSeparator + NameWithExtension;
            }
        }

        public override bool Exists
        {
            get { return Data != null; }
        }

        public override long Size
        {
            get { return Data != null ? Data.Size : 0; }
        }

        public override DateTime Creation
        {
            get { return default(DateTime); }
        }

        public override DateTime LastModify
        {
            get { return Data != null ? Data.LastModified : DateTime.MinValue; }
            set { throw new NotSupportedException("WebDAV does not support set update time"); }
        }
    }
}
