/*
 * Gives file sync tasks a byte buffer before their work runs: Execute checks the caller's buffer
 * and passes it, or a fresh default one, to the subclass's SubExecute.
 */
using ZalvaVia.File;
using ZalvaVia.Device;

namespace ZalvaVia.SyncTask
{
    public abstract class BufferedFileSyncTaskBase : FileSyncTaskBase
    {
        public static readonly int sDefaultMemSize = 1024 * 1024 * 5;

        public BufferedFileSyncTaskBase(IStorageDevice dev, IFile file)
            : base(dev, file)
        { }

        public override void Execute(byte[] cache, int offset, int length)
        {
            // A null buffer, negative offset or non-positive length swaps in a new 5 MiB buffer
            // (5242880 bytes), used from offset 0.
            if (cache == null || offset < 0 || length <= 0)
            {
                cache = new byte[sDefaultMemSize];
                offset = 0;
                length = sDefaultMemSize;
            }

            SubExecute(
                cache,
                offset,
                length);
        }

        protected abstract void SubExecute(byte[] cache, int offset, int length);
    }
}
