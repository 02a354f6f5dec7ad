using ZalvaVia.File;
using ZalvaVia.Device;

namespace ZalvaVia.SyncTask
{
    /// <summary>
    /// A modification is replayed exactly like a creation: the whole file is copied again when the
    /// source is newer. Only TaskType differs.
    /// </summary>
    public class FileModifiedSyncTask : FileCreateSyncTask
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dev">the source device</param>
        /// <param name="file">the new file info object</param>
        public FileModifiedSyncTask(ZalvaVia.Device.IStorageDevice dev, ZalvaVia.File.IFile file)
            : base(dev, file)
        {
        }

        public override FileSystemEventType TaskType
        {
            get
            {
                return FileSystemEventType.Modify;
            }
        }
    }
}
