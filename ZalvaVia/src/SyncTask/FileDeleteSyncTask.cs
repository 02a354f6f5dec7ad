/*
 * Sync task that removes a file's counterpart on the destination device.
 */
using ZalvaVia.File;
using ZalvaVia.Device;

namespace ZalvaVia.SyncTask
{
    public class FileDeleteSyncTask:FileSyncTaskBase
    {
        public FileDeleteSyncTask(IStorageDevice dev, string path)
            :base(dev,path)
        {

        }
        public FileDeleteSyncTask(IStorageDevice dev, IFile file)
            :base(dev,file)
        {
        }

        public override FileSystemEventType TaskType
        {
            get { return FileSystemEventType.Delete; }
        }

        /// <summary>
        /// Returns without effect when there is no destination, the destination does not sync
        /// deletions, or the translated path holds no file; only after these checks does State
        /// become Executing.
        /// </summary>
        public override void Execute(byte[] cache, int offset, int length)
        {
            
            if (DestDevice == null || !DestDevice.SyncDelete)
            {
                return;
            }
            // Path is mapped from the source device's layout to the destination's before the
            // existence check.
            string filePath = SyncTaskUtility.PathTranslate(SourceDevice, DestDevice, Path);
            if (!DestDevice.HasFile(filePath))
            {
                return;
            }
            State = SyncTaskState.Executing;
            DestDevice.DeleteFile(filePath);
        }
    }
}
