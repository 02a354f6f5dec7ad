using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using ZalvaVia.SyncTask;
using ZalvaVia.Utility;

namespace CyneTia
{
    /// <summary>
    /// The agent's scheduler: the sync tasks SyncManager hands it wait in a queue that one worker
    /// thread runs, one at a time, through SyncTaskUtility.ExecuteSyncTask while it is not paused.
    /// What it has to tell goes to report.
    /// </summary>
    class SyncTaskScheduler : ITaskScheduler
    {
        readonly Queue<ISyncTask> m_tasks = new Queue<ISyncTask>();
        readonly byte[] m_cache = new byte[BufferedFileSyncTaskBase.sDefaultMemSize];
        readonly Action<string> m_report;
        bool m_paused = true, m_executing, m_disposed;
        int m_done;

        public SyncTaskScheduler(Action<string> report)
        {
            m_report = report;
            new Thread(Work) { IsBackground = true, Name = "SyncTaskScheduler" }.Start();
        }

        public bool StopHasRequired { get; private set; }

        public bool IsBusy
        {
            get { lock (m_tasks) return m_executing || m_tasks.Count > 0; }
        }

        public void Run()
        {
            lock (m_tasks)
            {
                StopHasRequired = m_paused = false;
                Monitor.PulseAll(m_tasks);
            }
        }

        public void Pause()
        {
            lock (m_tasks) m_paused = true;
        }

        public void StartSycnTask(ISyncTask task)
        {
            lock (m_tasks)
            {
                if (task == null || StopHasRequired) return;
                m_tasks.Enqueue(task);
                Monitor.PulseAll(m_tasks);
            }
        }

        /// <summary>
        /// Waits until nothing is queued or running, or a stop is asked for; a negative timeout
        /// waits as long as it takes.
        /// </summary>
        public bool WaitIdle(TimeSpan timeout)
        {
            Stopwatch watch = Stopwatch.StartNew();
            lock (m_tasks)
            {
                while ((m_executing || m_tasks.Count > 0) && !StopHasRequired)
                {
                    if (timeout >= TimeSpan.Zero && watch.Elapsed >= timeout) return false;
                    Monitor.Wait(m_tasks, 100);
                }
            }
            return true;
        }

        /// <summary>
        /// Drops the queued tasks; true when the running one, if any, ends within ms.
        /// </summary>
        public bool WaitStop(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            lock (m_tasks)
            {
                StopHasRequired = true;
                m_tasks.Clear();
                Monitor.PulseAll(m_tasks);
                while (m_executing)
                {
                    if (watch.ElapsedMilliseconds >= ms) return false;
                    Monitor.Wait(m_tasks, 100);
                }
            }
            return true;
        }

        /// <summary>
        /// The end of a heartbeat that ran tasks is reported as done.
        /// </summary>
        public void AllTaskDone()
        {
            if (Interlocked.Exchange(ref m_done, 0) > 0)
                m_report(Res.FISyncDone);
        }

        public void HandleException(Exception e)
        {
            m_report(Res.Error + ": " + e.Message);
        }

        public void Dispose()
        {
            lock (m_tasks)
            {
                m_disposed = true;
                Monitor.PulseAll(m_tasks);
            }
        }

        void Work()
        {
            while (true)
            {
                ISyncTask task;
                lock (m_tasks)
                {
                    while (!m_disposed && (m_paused || m_tasks.Count == 0))
                        Monitor.Wait(m_tasks);
                    if (m_disposed) return;
                    task = m_tasks.Dequeue();
                    m_executing = true;
                }
                try
                {
                    SyncTaskUtility.ExecuteSyncTask(new ParamObject(task, m_cache));
                    Interlocked.Increment(ref m_done);
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
                finally
                {
                    lock (m_tasks)
                    {
                        m_executing = false;
                        Monitor.PulseAll(m_tasks);
                    }
                }
            }
        }
    }
}
