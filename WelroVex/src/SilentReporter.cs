using System;
using ZwBase;


namespace WelroVex
{
    #region Silent report
    /// <summary>
    /// Silent reporter
    /// </summary>
    class SilentReporter : IZwMigrateReporter, IExceptionMedia
    {
        #region members
        /// <summary>
        /// I need to call the SilentFeedback method of WelroVexApp
        /// </summary>
        private WelroVexApp m_app;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="app"></param>
        public SilentReporter(WelroVexApp app)
        {
            m_app = app;
        }
        #endregion

        #region IZwMigrateReporter 成员

        /// <summary>
        /// 返回异常结果，并退出
        /// </summary>
        public ExceptionResult SystemNoise(Exception se)
        {
            // Any system-level exception is reported as an exception result and always ends the
            // application.
            Feedback((int)SilentCallResult.sUnused, (int)SilentCallResult.sException);
            return ExceptionResult.zwerExitApp;
        }

        /// <summary>
        /// 仅处理Error级别的异常
        /// </summary>
        public ExceptionResult Noise(IException e)
        {
            /// 如果异常为空，或者异常的级别不是Error，不做处理
            if (null == e)
            {
                return ExceptionResult.zwerNoWarn;
            }

            if (FaultLevel.Error != e.Level)
            {
                return ExceptionResult.zwerNoWarn;
            }
            Feedback((int)SilentCallResult.sUnused, (int)SilentCallResult.sException);
            return ExceptionResult.zwerExitApp;
        }

        /// <summary>
        /// 不记录
        /// </summary>
        public void RecordSilently(IException e)
        {
        }


        /// <summary>
        /// 不记录
        /// </summary>
        public void RecordEvent(String message)
        {
        }


        /// <summary>
        /// 不记录
        /// </summary>
        public void RecordWarning(String message)
        {
        }


        /// <summary>
        /// 不记录
        /// </summary>
        public void RecordError(String message)
        {

        }

        /// <summary>
        /// 返回迁移进度和结果，用于以Callback方式执行时的返回
        /// </summary>
        public void Feedback(Int32 wResult, Int32 lResult)
        {
            // With no application attached, the feedback is dropped.
            if (null != m_app)
            {
                m_app.SilentFeedback(wResult, lResult);
            }
        }

        /// <summary>
        /// 这个功能在静默迁移器中无意义
        /// </summary>
        /// <param name="logFileName"></param>
        public void Flush(string logFileName)
        {

        }

        /// <summary>
        /// 这个功能在静默迁移器中无意义
        /// </summary>
        public void ResetRecord()
        {

        }

        #endregion
    }
    #endregion
}
