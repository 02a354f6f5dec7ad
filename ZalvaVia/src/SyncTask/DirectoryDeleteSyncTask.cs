/*
 * Deletes, on the destination device, the directory that matches a source path. Execute returns
 * without action when the path, the source device or the destination device is missing.
 */
using ZalvaVia.File;
using ZalvaVia.Device;

namespace ZalvaVia.SyncTask
{
    public class DirectoryDeleteSyncTask : DirectorySyncTaskBase
    {
        public DirectoryDeleteSyncTask(ZalvaVia.Device.IStorageDevice dev, string path)
            : base(dev, path)
        {
        }

        public override FileSystemEventType TaskType
        {
            get
            {
                return FileSystemEventType.Delete;
            }
        }

        public override void Execute(byte[] cache, int offset, int lenght)
        {
            if (string.IsNullOrEmpty(Path)
                || SourceDevice == null
                || DestDevice == null)
            {
                return;
            }

            // The state is marked Executing only after the guards pass, just before the delete
            // call.
            State = SyncTaskState.Executing;
            DestDevice.DeleteDirectory(
                SyncTaskUtility.PathTranslate(SourceDevice, DestDevice, Path));
        }
    }
}
