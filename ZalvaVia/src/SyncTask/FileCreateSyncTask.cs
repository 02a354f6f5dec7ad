/*
 * Copies a source file to the destination device using the buffer supplied by the base Execute;
 * FileModifiedSyncTask reuses this logic for modifications. The task skips missing source files,
 * an unset destination device and untranslatable paths.
 */
using ZalvaVia.File;
using ZalvaVia.Device;

namespace ZalvaVia.SyncTask
{
    public class FileCreateSyncTask : BufferedFileSyncTaskBase
    {
        public FileCreateSyncTask(ZalvaVia.Device.IStorageDevice dev, ZalvaVia.File.IFile file)
            : base(dev, file)
        {
        }

        public override FileSystemEventType TaskType
        {
            get
            {
                return FileSystemEventType.Create;
            }
        }

        protected override void SubExecute(byte[] cache, int offset, int length)
        {
            IFile sf = SourceFile;
            if (sf == null || !sf.Exists)
            {
                return;
            }

            if (DestDevice == null)
            {
                return;
            }

            string destPath = SyncTaskUtility.PathTranslate(SourceDevice, DestDevice, sf.RelativePathWithName);
            if (string.IsNullOrEmpty(destPath))
            {
                return;
            }

            IFile df = DestDevice.GetFile(destPath);
            // An existing destination file at least as new as the source is left alone; equal
            // timestamps also mean no copy.
            if (df != null
                && sf.LastModify <= df.LastModify)
            {
                return;
            }

            State = SyncTaskState.Executing;

            // An older destination file is deleted before the copy, so the new file is created in
            // its place.
            if (df != null)
            {
                DestDevice.DeleteFile(destPath);
            }
            SyncTaskUtility.CreateFileOnDevice(this, sf, DestDevice, cache, offset, length);
        }
    }
}
