/*
 * Wraps one Thread created from a parameterized entry point, with an optional stored argument.
 * Start passes either the stored argument or a given one, and the static Start builds and starts a
 * worker in one call. As with any Thread, a worker can be started only once. Abort aborts and
 * joins the thread, then drops both the thread and the argument, after which IsWorking reports
 * false.
 */
using System;
using System.Linq;
using System.Threading;
using ZwBase;

namespace WelroVex
{
    /// <summary>
    /// 附属程序执行线程包装。
    /// </summary>
    public class ZwThreadWorker
    {
        Thread m_workThread;
        object m_threadParam;

        public ZwThreadWorker(ParameterizedThreadStart entry)
        {
            m_workThread = new Thread(entry);
        }
        public ZwThreadWorker(ParameterizedThreadStart entry, object param)
        {
            m_workThread = new Thread(entry);
            m_threadParam = param;
        }

        /// <summary>
        /// 该线程的参数。
        /// </summary>
        public object Parameter { get { return m_threadParam; } }

        /// <summary>
        /// 启动黑色助手。
        /// </summary>
        public void Start()
        {
            m_workThread.Start(m_threadParam);
        }
        /// <summary>
        /// 启动黑色助手。
        /// </summary>
        /// <param name="param">要传递给执行入口函数用的参数。</param>
        public void Start(object param)
        {
            m_workThread.Start(param);
        }
        /// <summary>
        /// 显式启动与指定参数对应的后台线程。
        /// </summary>
        /// <param name="entry">线程入口函数。</param>
        /// <param name="param">要传递给线程用的参数。</param>
        /// <returns>一个新创建的黑色助手。</returns>
        public static ZwThreadWorker Start(ParameterizedThreadStart entry, object param)
        {
            ZwThreadWorker worker = new ZwThreadWorker(entry, param);
            worker.Start();
            return worker;
        }

        /// <summary>
        /// 返回黑色助手是否在执行。
        /// </summary>
        /// <returns></returns>
        public bool IsWorking()
        {
            // A thread counts as working once started and until it is aborted or stopped.
            // Background, sleeping or waiting threads still count, since only those three flags
            // are tested.
            return (m_workThread != null
                && !m_workThread.ThreadState.HasFlag(ThreadState.Unstarted)
                && !m_workThread.ThreadState.HasFlag(ThreadState.Aborted)
                && !m_workThread.ThreadState.HasFlag(ThreadState.Stopped));
        }

        /// <summary>
        /// 终止黑色助手。
        /// </summary>
        /// <remarks>如果该线程正在休眠或Join则抛出`ThreadState.AbortRequested`状态。
        /// 此时只能通过`Wait()`使其返回。
        /// </remarks>
        public void Abort()
        {
            if (IsWorking())
            {
                // When an abort is already pending, a second Abort is not issued. The call instead
                // blocks until the thread ends and leaves both fields set.
                if (!m_workThread.ThreadState.HasFlag(ThreadState.AbortRequested))
                {
                    m_workThread.Abort();
                    // Join makes Abort return only after the thread has actually terminated and
                    // before the references are cleared.
                    m_workThread.Join();                        // 等待它完成
                    m_workThread = null;
                    m_threadParam = null;
                }
                else
                {
                    Wait(TimeSpan.FromMilliseconds(-1));
                }
            }
        }
        /// <summary>
        /// 阻塞调用线程、监视此黑色助手的状态并在执行完成前一直报告。
        /// </summary>
        /// <param name="timeOut">等待超时时间。假如该值为负数则认为是没有超时限制。</param>
        /// <returns>如果线程已终止，则为 true；否则为 false。</returns>
        public bool Wait(TimeSpan timeOut)
        {
            // TimeSpan.FromMilliseconds(-1) waits without limit. With any other timeout, the
            // result is false if the thread is still running when timeOut elapses.
            return m_workThread.Join(timeOut);
        }

        /// <summary>
        /// 获取当前线程的状态。
        /// </summary>
        public ThreadState ThreadState
        {
            get { return m_workThread.ThreadState; }
        }
    }
}
