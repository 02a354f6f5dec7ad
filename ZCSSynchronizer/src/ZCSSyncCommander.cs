/*
 * Drives one synchronization cycle by launching the helper executable and reacting to the results
 * it reports. OnNewPulse disables the message center's trigger and starts a Compare. OnResult
 * routes each reported result by the current state: a compare answer starts an export or import or
 * ends the cycle, and a finished export or import returns to Idle and re-enables the trigger.
 * Unexpected results throw, and ResetOnException puts the commander back to Idle with the trigger
 * enabled. The state changes only after the helper process has started.
 */
using System;
using System.Diagnostics;

namespace ZCSSynchronizer
{
    enum eState
    {
        Idle,
        Comparing,
        Exporting,
        Importing,
    }

    enum eCommand
    {
        /// <summary>
        /// Each member's name is sent verbatim as the /operation argument, so renaming one changes
        /// what the helper receives.
        /// </summary>
        SilentExport = 3, 
        SilentImport = 4, 
        Compare = 5,
        None=6,
    }

    class ZCSSyncCommander
    {
        eState m_state;
        ZCSSyncFrmMsgCenterZCAD2014 m_msgCenter;

        eCommand m_cachedCmd = eCommand.None;

        public ZCSSyncCommander(ZCSSyncFrmMsgCenterZCAD2014 msgCenter)
        {
            m_msgCenter = msgCenter;
        }

        /// <summary>
        /// The trigger is disabled first, so no further pulse starts a cycle while this one is
        /// pending. A pulse outside Idle throws, and an already running helper makes the method
        /// return; both leave the trigger disabled.
        /// </summary>
        public void OnNewPulse()
        {
            m_msgCenter.DisableTrigger( );
            if (eState.Idle != m_state)
                throw new Exception("Wrong state");

            if (ZCSSyncApp.Instance.IsMigratorRunning)
                return;

            DoCommand(eCommand.Compare);
        }

        /// <summary>
        /// Both values are compared with SilentCallResult codes, and wResult is checked for the
        /// process-running and disk-space codes. Results arriving while Idle are ignored.
        /// </summary>
        public void OnResult(int lResult, int wResult)
        {
            switch (m_state)
            {
                case eState.Comparing:
                    OnCompareResult(lResult, wResult);
                    return;

                case eState.Exporting:
                    OnExportResult(lResult, wResult);
                    return;

                case eState.Importing:
                    OnImportResult(lResult, wResult);
                    return;

                default:
                    throw new Exception("unrecognized state " + m_state.ToString());

                case eState.Idle:
                    return;
            }
        }

        protected void ThrowResetException( )
        {
            throw new Exception("reset exception");
        }

        protected void CommonResultHandler(int lResult, int wResult)
        {
            // Any lResult of sSwitchIsOff or lower fails, so sException (0) and sUnused (-111)
            // both throw. A wResult of sProcessRunning or sInsufficientDiskSpace throws even when
            // lResult is, say, sEqual (9).
            if (SilentCallResult.sSwitchIsOff >= lResult
                || (SilentCallResult.sProcessRunning == wResult)
                || (SilentCallResult.sInsufficientDiskSpace == wResult))
                ThrowResetException();
        }

        protected void OnCompareResult(int lResult, int wResult)
        {
            CommonResultHandler(lResult, wResult);

            // sNotSure and sCloudFileBroken are handled like sLocalIsNewer, and sEqual ends the
            // cycle without launching anything.
            if (SilentCallResult.sLocalIsNewer == lResult)
            {
                DoCommand(eCommand.SilentExport);
            }
            else if (SilentCallResult.sCloudIsNewer == lResult)
            {
                DoCommand(eCommand.SilentImport);
            }
            else if (SilentCallResult.sEqual == lResult)
            {
                m_state = eState.Idle;
                m_msgCenter.EnableTrigger();
            }
            else if (SilentCallResult.sNotSure == lResult)
            {
                DoCommand(eCommand.SilentExport);
            }
            else if (SilentCallResult.sCloudFileBroken == lResult)
            {
                DoCommand(eCommand.SilentExport);
            }
            else
            {
                ThrowResetException();
            }
        }

        protected void OnExportResult(int lResult, int wResult)
        {
            CommonResultHandler(lResult, wResult);
            // Only sJobDone completes the export; any other code above sSwitchIsOff throws.
            if (SilentCallResult.sJobDone == lResult)
            {
                m_state = eState.Idle;
                m_msgCenter.EnableTrigger();
            }
            else
            {
                ThrowResetException();
            }
        }

        protected void OnImportResult(int lResult, int wResult)
        {
            CommonResultHandler(lResult, wResult);
            if (SilentCallResult.sJobDone == lResult)
            {
                m_state = eState.Idle;
                m_msgCenter.EnableTrigger();
            }
            else
            {
                ThrowResetException();
            }
        }

        /// <summary>
        /// Returns to Idle and re-enables the trigger without touching any helper process that may
        /// still be running.
        /// </summary>
        public void ResetOnException( )
        {
            m_state = eState.Idle;
            m_msgCenter.EnableTrigger();
        }

        protected void CacheCommand(eCommand cmd, bool bForceCache)
        {
            if (bForceCache)
            {
                m_cachedCmd = cmd;
            }
            else
            {
                if (eCommand.None != m_cachedCmd)
                    m_cachedCmd = cmd;
            }
        }

        protected void ClearCacheCommand()
        {
            CacheCommand(eCommand.None, true);
        }

        protected string GetCommandParamString(eCommand cmd)
        {
            string strLang = ZCSSyncApp.Instance.LanguageDesc;
            if (string.IsNullOrEmpty(strLang))
                throw new Exception("missing language description");

            string strVersion = ZCSSyncApp.Instance.VersionDesc;
            if (string.IsNullOrEmpty(strVersion))
                throw new Exception("missing version description");

            string strZCSPath = ZCSSyncApp.Instance.ZCSFilePathOnCloud;
            if (string.IsNullOrEmpty(strZCSPath))
                throw new Exception("missing zcs file path");

            string strProduct = ZCSSyncApp.Instance.ProductName;
            if (string.IsNullOrEmpty(strProduct))
                throw new Exception("missing product name");

            // Reading Handle creates the form's window if needed, and its numeric value goes out
            // as the /feedback argument.
            string strMCHandle = m_msgCenter.Handle.ToString();
            if (string.IsNullOrEmpty(strMCHandle))
                throw new Exception("fail to get the id of message center");

            string strRlt = null;
            switch (cmd)
            {
                case eCommand.SilentExport:
                case eCommand.SilentImport:
                case eCommand.Compare:
                    // Example for Compare: /product "P" /language "en" /version "..." /operation
                    // "Compare" /filepath "C:\Sync\CustomSettings\P\2015\en\CSSyncPack.zcs"
                    // /feedback "1234". Each value is quoted so that paths with spaces survive.
                    strRlt = "/product \"" + strProduct + "\" /language \"" + strLang + "\" /version \"" + strVersion + "\" /operation \"" + cmd.ToString() +
                                             "\" /filepath \"" + strZCSPath + "\" /feedback \"" + strMCHandle + "\"";
                    break;

                default:
                    throw new Exception("unrecognized command " + cmd.ToString());
            }

            return strRlt;
        }

        public void DoCommand(eCommand cmd)
        {
            // Polls once a second until no helper started from this directory is running, blocking
            // the calling thread meanwhile.
            while (ZCSSyncApp.Instance.IsMigratorRunning)
                SafeSleep(1 * 1000);

            if ( !System.IO.File.Exists(ZCSSyncApp.Instance.MigratorPath) )
                throw new Exception(string.Format("missing file {0}", ZCSSyncApp.sMigratorFileName) );

            Process p = new Process();
            ProcessStartInfo pStartInfo = new ProcessStartInfo(ZCSSyncApp.Instance.MigratorPath, GetCommandParamString(cmd));
            p.StartInfo = pStartInfo;
            // If Start fails or throws, the state is left unchanged.
            bool bRlt = p.Start();
            if (!bRlt)
                throw new Exception(string.Format("unable to start process {0}", ZCSSyncApp.sMigratorFileName));

            // The state records which kind of result OnResult should expect next.
            switch (cmd)
            {
                case eCommand.Compare:
                    m_state = eState.Comparing;
                    return;

                case eCommand.SilentExport:
                    m_state = eState.Exporting;
                    return;

                case eCommand.SilentImport:
                    m_state = eState.Importing;
                    return;

                default:
                    throw new Exception("unrecognized command " + cmd.ToString());
            }
        }

        public bool IsOnIdle
        {
            get
            {
                return (m_state == eState.Idle);
            }
        }

        public eState State
        {
            get
            {
                return m_state;
            }
            // The internal setter lets code in this assembly set the state directly, bypassing
            // DoCommand.
            internal set
            {
                m_state = value;
            }
        }

        protected void SafeSleep(int ms)
        {
            System.Threading.Thread.Sleep(ms);
        }
    }
}
