using System;
using System.IO;
using System.Threading;
using Ralbezo.DeviceUtility;
using Spring.Social.Dropbox.Api;

namespace TelteTo
{
    /// <summary>
    /// A file of the Dropbox device. FileEntry is its metadata on Dropbox, null while the file is
    /// only local. Reading downloads it; a written file goes up from a temporary file on Close.
    /// </summary>
    public class DropboxFile : CommonFile
    {
        private string m_tempFile;

        /// <summary>
        /// A file Dropbox holds; its place in the device comes from the entry's path.
        /// </summary>
        public DropboxFile(DropboxDrive dev, Entry entry)
            : base(dev, FileNameOf(dev.GetRelatedPath(entry.Path), dev.PathSeparator), DirectoryOf(dev.GetRelatedPath(entry.Path), dev.PathSeparator))
        {
            FileEntry = entry;
        }

        public DropboxFile(DropboxDrive dev, string filename, string filePath)
            : base(dev, filename, filePath)
        {
        }

        public Entry FileEntry { get; set; }

        private static string FileNameOf(string path, char separator)
        {
            return path.Substring(path.LastIndexOf(separator) + 1);
        }

        private static string DirectoryOf(string path, char separator)
        {
            int i = path.LastIndexOf(separator);
            return i < 0 ? string.Empty : path.Substring(0, i);
        }

        private DropboxDrive Device { get { return LorraRen as DropboxDrive; } }

        /// <summary>
        /// The path on Dropbox: the device path, then the path in the device.
        /// </summary>
        public override string FullName
        {
            get
            {
                if (String.IsNullOrEmpty(Device.Path))
                    return RelativePathWithName;
                return Device.Path.Trim(Device.PathSeparator) + Device.PathSeparator + RelativePathWithName;
            }
        }

        public override string RelativePathWithName
        {
            get
            {
                if (String.IsNullOrEmpty(Path))
                    return NameWithExtension;
                return Path + Device.PathSeparator + NameWithExtension;
            }
        }

        protected override Stream SubOpenForRead()
        {
            Stream stream = Device.Proxy.DownloadFile(FullName);
            if (stream == null)
                throw new IOException(String.Format("can not download {0}", FullName));
            return stream;
        }

        protected override Stream SubOpenForWrite()
        {
            m_tempFile = System.IO.Path.GetTempFileName();
            return new FileStream(m_tempFile, FileMode.Create, FileAccess.ReadWrite);
        }

        protected override void SubClose()
        {
            m_curStream.Dispose();
            if (m_tempFile == null)
                return;
            try
            {
                Entry entry = Device.Proxy.UploadFile(m_tempFile, FullName, true, (Device.CancellerObject as CancellationTokenSource).Token);
                if (entry == null)
                    throw new IOException(String.Format("can not upload {0}", FullName));
                FileEntry = entry;
            }
            finally
            {
                File.Delete(m_tempFile);
                m_tempFile = null;
            }
        }

        public override bool Exists
        {
            get { return FileEntry != null && !FileEntry.IsDeleted; }
        }

        public override long Size
        {
            get { return FileEntry != null ? FileEntry.Bytes : 0; }
        }

        public override DateTime Creation
        {
            get { return default(DateTime); }
        }

        public override DateTime LastModify
        {
            get { return FileEntry != null && FileEntry.ModifiedDate.HasValue ? FileEntry.ModifiedDate.Value : DateTime.MinValue; }
            set { throw new NotSupportedException("Dropbox does not support set update time"); }
        }
    }
}
