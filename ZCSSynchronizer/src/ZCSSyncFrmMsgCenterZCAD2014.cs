/*
 * Runs as a hidden window that receives custom window messages and drives a ZCSSyncCommander from
 * them. An hourly Windows Forms timer calls the commander's pulse handler. Result messages either
 * go to the commander or, in manual (debug) mode, set its state to Idle and pass the result byte
 * to the debugger. Manual mode opens a named mutex and a named memory-mapped file that another
 * process must already have created, and writes to that shared memory are made while holding the
 * mutex. Commands that arrive while the commander is busy are re-posted to this window until it is
 * idle.
 */
#region Sect 17
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.MemoryMappedFiles;
using uint_32 = System.Int32; // actually is windows form wParam/lParam type

namespace ZCSSynchronizer
{
    public partial class ZCSSyncFrmMsgCenterZCAD2014 : Form
    {
        #region Message Constants
        // This message is sent to ZCSSyncFrmMsgCenterZCAD2014 to exit process
        public const uint_32 sMCExitProcess = 0x1000;
        // This message is sent to ZCSSyncFrmMsgCenterZCAD2014 to inform it receiving a result
        public const uint_32 sMCResultReceived = sMCExitProcess + 1;
        // This message is sent to trigger state transist into manual mode
        public const uint_32 sMCDBGTriggerManually = sMCExitProcess + 32;
        // This message is sent to trigger state transist into auto mode
        public const uint_32 sMCDBGTriggerByTimer = sMCExitProcess + 33;
        // This message is sent to excute compare operation
        public const uint_32 sMCDBGTriggerCompare = sMCExitProcess + 37;
        // This message is sent to excute export operation
        public const uint_32 sMCDBGTriggerExport = sMCExitProcess + 38;
        // This message is sent to excute import operation
        public const uint_32 sMCDBGTriggerImport = sMCExitProcess + 39;
        // Interval of the timer pulse in milliseconds (one hour)
        public const int ciPulseInterval = 3600000;
        #endregion

        #region Private Data Entry
        // name of the window.
        // Don't change the name of window unless you explictly find the corresponding
        // codes inside the AutoCAD .net addin.
        public static string WindowName { get { return "ZCSSyncFrmMsgCenterZCAD2014"; } }
        #endregion

        #region Private Constant Data
        /// <summary>
        /// Both names must match the objects the debugger process creates, because the code only
        /// opens them with OpenExisting and never creates them.
        /// </summary>
        private static readonly string sDBGMutexName = "ZCSSyncDebugger2014SharedMemoryMutex";
        private static readonly string sDBGSharedMemoryName = "ZCSSyncDebugger2014SharedMemory";

        #endregion

        #region Public Methods
        // constructor
        public ZCSSyncFrmMsgCenterZCAD2014()
        {
            // The window is kept minimized, invisible, disabled and off the taskbar, because it
            // exists only to have a handle that messages can be posted to; FrmMesCenter_Load also
            // hides it.
            InitializeComponent();
            ControlBox = false;
            WindowState = FormWindowState.Minimized;
            this.Visible = false;
            ShowInTaskbar = false;
            ShowIcon = true;
            this.Enabled = false;

            // The hourly pulse starts as soon as the form is built, so automatic mode is the
            // default until a manual-mode message arrives.
            InitializeTimer();
        }

        // We can implement this method to exit the application from code.
        // Make sure all the remaining communications with AutoCAD .net addin are finished,
        // otherwise AutoCAD .net addin will not exit appropriately.
        protected void ExitProcessByMsg()
        {
            // Closing the form and then exiting the application ends the message loop that
            // Application.Run started in Main.
            Close();
            Application.Exit();
        }
        #endregion

        #region Proprety
        /// <summary>
        /// The commander is created lazily on first use and given this form, and the same instance
        /// is reused for every later call.
        /// </summary>
        internal ZCSSyncCommander Commander
        {
            get
            {
                if (m_commander == null)
                {
                    m_commander = new ZCSSyncCommander(this);
                }
                return m_commander;
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Any earlier timer is stopped and disposed before it is replaced, so calling this twice
        /// never leaves two timers firing OnTrigger.
        /// </summary>
        protected void InitializeTimer()
        {
            if (m_trigger != null)
            {
                m_trigger.Stop();
                m_trigger.Dispose();
            }
            m_trigger = new System.Windows.Forms.Timer();
            m_trigger.Interval = ciPulseInterval;
            m_trigger.Tick += new EventHandler(OnTrigger);
            m_trigger.Start();
        }
        /// <summary>
        /// Stopping before starting restarts the interval, so the next pulse comes a full hour
        /// after this call.
        /// </summary>
        public void EnableTrigger()
        {
            m_trigger.Stop();
            m_trigger.Start();
        }
        public void DisableTrigger()
        {
            m_trigger.Stop();
        }
        /// <summary>
        /// If this is called from another thread, the call is marshalled to the UI thread through
        /// Invoke.
        /// </summary>
        protected void OnTrigger(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(OnTrigger), new object[] { sender, e });
            }
            else
            {
                try
                {
                    // Any exception from the pulse is swallowed here, and ResetOnException is
                    // called instead, so the timer keeps running.
                    Commander.OnNewPulse();
                }
                catch (Exception)
                {
                    Commander.ResetOnException();
                }
            }
        }
        /// <summary>
        /// Returns true when the commander is idle. Otherwise it blocks the UI thread for 100 ms
        /// and posts the same message, with the same arguments, back to this window, then returns
        /// false. The caller then stops, and the message loop retries the operation later.
        /// </summary>
        protected bool WaitForIdle(int sMsgToPost, int wParam, int lParam)
        {
            if (!Commander.IsOnIdle)
            {
                Thread.Sleep(100);
                PostMessage((int)this.Handle, sMsgToPost, (IntPtr)wParam, (IntPtr)lParam);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing unless both the mutex and the view stream are open. It writes one byte at
        /// offset 0 of the shared memory while holding the mutex, so the other process never reads
        /// a half-finished update.
        /// </summary>
        protected void WriteDebugFeedback(byte feedback)
        {
            if (m_dbgSharedMemStream == null || m_dbgMutex == null)
                return;
            m_dbgMutex.WaitOne();
            m_dbgSharedMemStream.Seek(0, SeekOrigin.Begin);
            m_dbgSharedMemStream.WriteByte(feedback);
            m_dbgMutex.ReleaseMutex();
        }
        protected void SwitchToManualMode()
        {
            // The timer is stopped before the idle check, so no new pulse can start while this
            // message keeps being re-posted.
            DisableTrigger();
            if (!WaitForIdle(sMCDBGTriggerManually, 0, 0))
                return;
            if (m_dbgMutex != null)
            {
                m_dbgMutex.Dispose();
                m_dbgMutex = null;
            }
            try
            {
                // OpenExisting throws if the debugger has not created the mutex. The exception is
                // swallowed, m_dbgMutex stays null, and the next check leaves debug mode off.
                m_dbgMutex = Mutex.OpenExisting(sDBGMutexName);
            }
            catch (Exception)
            {
                ;
            }
            if (m_dbgMutex == null)
            {
                return;
            }
            AttachGlobalMemory();
            // The debug flag is set even when AttachGlobalMemory failed to open the stream; in
            // that case WriteDebugFeedback simply does nothing.
            m_bIsInDebugMode = true;
        }
        protected void SwitchOffManualMode()
        {
            // Leaving manual mode also waits for idle, so a running debug command is not cut off
            // while the shared memory is released.
            if (!WaitForIdle(sMCDBGTriggerByTimer, 0, 0))
                return;
            DettachGlobalMemory();
            if (m_dbgMutex != null)
            {
                m_dbgMutex.Close();
                m_dbgMutex = null;
            }
            // Restarting the timer returns the program to hourly automatic pulses.
            EnableTrigger();
            m_bIsInDebugMode = false;
        }
        protected void AttachGlobalMemory()
        {
            if (m_dbgMutex == null)
            {
                return;
            }
            if (m_dbgSharedMemStream != null)
            {
                // Any earlier view is closed first, so only one stream to the shared memory is
                // held at a time.
                m_dbgSharedMemStream.Close();
                m_dbgSharedMemStream = null;
            }
            try
            {
                m_dbgSharedMemStream = MemoryMappedFile.OpenExisting(sDBGSharedMemoryName).CreateViewStream();
            }
            catch (Exception)
            {
                return;
            }
            // Feedback needs both writing and seeking to offset 0. If the stream lacks either, the
            // mutex is also dropped, so WriteDebugFeedback later returns at once.
            if (m_dbgSharedMemStream == null || !m_dbgSharedMemStream.CanWrite || !m_dbgSharedMemStream.CanSeek)
            {
                m_dbgMutex.Dispose();
                m_dbgMutex = null;
                return;
            }
            // Writes 1 at offset 0 to tell the debugger that the connection is made.
            WriteDebugFeedback(1);
        }
        protected void DettachGlobalMemory()
        {
            if (m_dbgSharedMemStream != null)
            {
                // Writes a final byte of 1 while holding the mutex before the view is closed.
                m_dbgMutex.WaitOne();
                m_dbgSharedMemStream.WriteByte(1);
                m_dbgSharedMemStream.Close();
                m_dbgSharedMemStream = null;
                m_dbgMutex.ReleaseMutex();
            }
        }
        protected void ExcuteSilentExport()
        {
            // Outside debug mode this message is ignored, and a busy commander causes it to be
            // re-posted instead of run. The two import and compare methods below work the same
            // way.
            if (!m_bIsInDebugMode)
                return;

            if (!WaitForIdle(sMCDBGTriggerExport, 0, 0))
                return;

            Commander.DoCommand(eCommand.SilentExport);
        }
        protected void OnExportResult(int wResult, int lResult)
        {
            // The commander goes back to Idle before the result is reported, so the next debug
            // command passes WaitForIdle. The cast keeps only the low 8 bits of lResult: for
            // example, 257 becomes 1. wResult is not used. The import and compare handlers below
            // do the same.
            Commander.State = eState.Idle;
            WriteDebugFeedback((byte)lResult);
        }
        protected void ExcuteSilentImport()
        {
            if (!m_bIsInDebugMode)
                return;

            if (!WaitForIdle(sMCDBGTriggerImport, 0, 0))
                return;

            Commander.DoCommand(eCommand.SilentImport);
        }
        protected void OnImportResult(int wResult, int lResult)
        {
            Commander.State = eState.Idle;
            WriteDebugFeedback((byte)lResult);
        }
        protected void ExcuteCompare()
        {
            if (!m_bIsInDebugMode)
                return;

            if (!WaitForIdle(sMCDBGTriggerCompare, 0, 0))
                return;

            Commander.DoCommand(eCommand.Compare);
        }
        protected void OnCompareResult(int wResult, int lResult)
        {
            Commander.State = eState.Idle;
            WriteDebugFeedback((byte)lResult);
        }
        #endregion

        #region Private Data Entry
        private ZCSSyncCommander m_commander;
        private System.Windows.Forms.Timer m_trigger;
        private bool m_bIsInDebugMode;
        private Mutex m_dbgMutex;
        private Stream m_dbgSharedMemStream;
        #endregion
        #region Windows Message
        [DllImport("User32.dll", EntryPoint = "PostMessage")]
        private static extern IntPtr PostMessage(int hWnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Override base window message call
        /// </summary>
        /// <param name="msg"></param>
        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            // The private message numbers start at 0x1000 (4096). The result message is 4097, the
            // manual and timer mode switches are 4128 and 4129, and compare, export and import are
            // 4133 to 4135.
            switch (msg.Msg)
            {
                case (int)sMCExitProcess:
                    {
                        try
                        {
                            ExitProcessByMsg();
                            // The result is 1 after a successful exit and 0 if closing threw.
                            msg.Result = (IntPtr)1;
                        }
                        catch (Exception)
                        {
                            msg.Result = (IntPtr)0;
                        }
                    }
                    break;
                case (int)sMCResultReceived:
                    {
                        // in debug mode
                        if (m_bIsInDebugMode)
                        {
                            // In debug mode the result is routed by the commander's current state.
                            // A result that arrives in any other state is dropped.
                            switch (Commander.State)
                            {
                                case eState.Comparing:
                                    {
                                        OnCompareResult((int)msg.WParam, (int)msg.LParam);
                                    }
                                    break;
                                case eState.Exporting:
                                    {
                                        OnExportResult((int)msg.WParam, (int)msg.LParam);
                                    }
                                    break;
                                case eState.Importing:
                                    {
                                        OnImportResult((int)msg.WParam, (int)msg.LParam);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            try
                            {
                                // lParam is passed first and wParam second. Exceptions reset the
                                // commander, as they do for timer pulses.
                                Commander.OnResult((int)msg.LParam, (int)msg.WParam);
                            }
                            catch (Exception)
                            {
                                Commander.ResetOnException();
                            }
                        }
                    }
                    break;
                case (int)sMCDBGTriggerManually:
                    {
                        SwitchToManualMode();
                    }
                    break;
                case (int)sMCDBGTriggerByTimer:
                    {
                        SwitchOffManualMode();
                    }
                    break;
                case (int)sMCDBGTriggerCompare:
                case (int)sMCDBGTriggerExport:
                case (int)sMCDBGTriggerImport:
                    {
                        switch (msg.Msg)
                        {
                            case (int)sMCDBGTriggerCompare:
                                {
                                    ExcuteCompare();
                                }
                                break;
                            case (int)sMCDBGTriggerExport:
                                {
                                    ExcuteSilentExport();
                                }
                                break;
                            case (int)sMCDBGTriggerImport:
                                {
                                    ExcuteSilentImport();
                                }
                                break;
                        }
                    }
                    // Returning here has the same effect as break, since nothing follows the
                    // switch. base.WndProc is not called for any of the three command messages.
                    return;
                default:
                    {
                        // Every other message goes to the default Form handling, which the window
                        // needs to work normally.
                        base.WndProc(ref msg);
                    }
                    break;
            }
        }
        #endregion
        #region Windows Form Generated Code
        private void FrmMesCenter_Load(object sender, EventArgs e)
        {
            // Hiding on load keeps the window from appearing when Application.Run shows the main
            // form.
            Hide();
        }
        #endregion
    }
}
#endregion
