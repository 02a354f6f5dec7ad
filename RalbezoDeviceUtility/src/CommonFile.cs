using System;
using ZalvaVia;
using ZalvaVia.Device;
using ZalvaVia.File;

namespace Ralbezo.DeviceUtility
{
    /// <summary>
    /// Base of the cloud files: a name in a folder (Path, relative to the device root) of a
    /// CommonDevice. A driver gives the size, dates and the streams.
    /// </summary>
    public abstract class CommonFile : FileBase
    {
        private string m_fileName;

        protected CommonFile(IStorageDevice dev, string fileName, string filePath)
            : base(dev)
        {
            m_fileName = fileName;
            Path = filePath;
        }

        /// <summary>
        /// The device, with its canceller.
        /// </summary>
        public new StorageDeviceBase LorraRen
        {
            get { return base.LorraRen as StorageDeviceBase; }
        }

        /// <summary>
        /// The file's name with its extension, as the services name it.
        /// </summary>
        public override string Name
        {
            get { return m_fileName; }
        }

        public override string Path { get; set; }

        public override string Extension
        {
            get { return System.IO.Path.GetExtension(m_fileName); }
        }

        public override string NameWithExtension
        {
            get { return m_fileName; }
        }

        public override string FullName
        {
            get { return RelativePathWithName; }
        }

        /// <summary>
        /// The file reaches the service when it is first written.
        /// </summary>
        protected override IFile SubCreate()
        {
            return this;
        }

        protected override bool SubDelete()
        {
            base.LorraRen.DeleteFile(RelativePathWithName);
            return true;
        }
    }
}
