/*
 * Replays a file rename on the destination device. Execute does nothing unless the event argument
 * is a FileRenameEventArg and a destination device is set.
 */
using ZalvaVia.File;
using ZalvaVia.Device;

namespace ZalvaVia.SyncTask
{
    public class FileRenameSyncTask : FileSyncTaskBase
    {
        public FileRenameSyncTask(ZalvaVia.Device.IStorageDevice dev, ZalvaVia.File.FileRenameEventArg arg)
            : base(dev, arg)
        {
        }

        public override FileSystemEventType TaskType
        {
            get
            {
                return FileSystemEventType.Rename;
            }
        }

        public override void Execute(byte[] cache, int offset, int length)
        {
            FileRenameEventArg arg = EventArg as FileRenameEventArg;
            if (arg == null || DestDevice == null)
            {
                return;
            }

            // The old path is mapped from the source layout to the destination layout first; the
            // new name is passed as given.
            DestDevice.Rename(
                SyncTaskUtility.PathTranslate(SourceDevice, DestDevice, arg.OriginalPath),
                arg.Name);
        }
    }
}
