using System;
using ZalvaVia.Device;
using ZalvaVia.File;

namespace ZalvaVia.SyncTask
{
    /// <summary>
    /// Waiting until the scheduler runs the task, then Deciding, Executing once it changes the
    /// destination, and Done or Error.
    /// </summary>
    public enum SyncTaskState
    {
        Waiting,
        Deciding,
        Executing,
        Done,
        Error,
    }

    /// <summary>
    /// One change to replay on the destination device. SyncTaskBase implements it.
    /// </summary>
    public interface ISyncTask
    {
        string Path { get; }
        FileSystemEventType TaskType { get; }
        SyncTaskState State { get; set; }
        Exception SyncException { get; set; }
        DateTime Finish { get; set; }
        /// <summary>
        /// The source device, to which a failed task is fed back.
        /// </summary>
        IStorageDevice Device { get; }

        void Execute(byte[] cache, int offset, int length);
    }
}
