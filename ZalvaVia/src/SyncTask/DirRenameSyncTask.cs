/*
 * Replays a directory rename on the destination device. Execute does nothing unless the event
 * argument is a DirRenameEventArg and a destination device is set.
 */
using ZalvaVia.File;
using ZalvaVia.Device;

namespace ZalvaVia.SyncTask
{
    public class DirRenameSyncTask : DirectorySyncTaskBase
    {
        public DirRenameSyncTask(ZalvaVia.Device.IStorageDevice dev, ZalvaVia.File.DirRenameEventArg arg)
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
            DirRenameEventArg arg = EventArg as DirRenameEventArg;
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
