using System;
using ZalvaVia.SyncTask;
using ZalvaVia.Utility;

namespace Tests.ZalvaViaEngine
{
    // The part the sync agent plays: runs each task at once, on the heartbeat's thread.
    class InlineScheduler : ITaskScheduler
    {
        public readonly System.Threading.ManualResetEventSlim CycleDone = new System.Threading.ManualResetEventSlim();
        public Exception Error;

        public bool StopHasRequired { get; private set; }
        public bool IsBusy { get { return false; } }
        public void Run() { StopHasRequired = false; }
        public void Pause() { }
        /// <summary>
        /// The task runs at once on the caller's thread with a fresh 4096-byte buffer, so it has
        /// finished before the heartbeat goes on.
        /// </summary>
        public void StartSycnTask(ISyncTask task) { SyncTaskUtility.ExecuteSyncTask(new ParamObject(task, new byte[4096])); }
        public bool WaitIdle(TimeSpan timeout) { return true; }
        public bool WaitStop(int ms) { StopHasRequired = true; return true; }
        /// <summary>
        /// This wakes the test waiting on CycleDone. The event stays set, so any later Wait returns
        /// at once.
        /// </summary>
        public void AllTaskDone() { CycleDone.Set(); }
        public void HandleException(Exception e) { Error = e; }
        public void Dispose() { }
    }
}
