using System;
using ZalvaVia.SyncTask;

namespace ZalvaVia.Utility
{
    /// <summary>
    /// Runs the sync tasks SyncManager hands it; given to SyncManager.CreateSyncManager by its host.
    /// </summary>
    public interface ITaskScheduler : IDisposable
    {
        bool StopHasRequired { get; }
        bool IsBusy { get; }

        void Run();
        void Pause();
        void StartSycnTask(ISyncTask task);
        /// <summary>
        /// False when the scheduler is still busy when the time is up.
        /// </summary>
        bool WaitIdle(TimeSpan timeout);
        bool WaitStop(int ms);
        /// <summary>
        /// Called at the end of each heartbeat, once every task of it is done.
        /// </summary>
        void AllTaskDone();
        void HandleException(Exception e);
    }
}
