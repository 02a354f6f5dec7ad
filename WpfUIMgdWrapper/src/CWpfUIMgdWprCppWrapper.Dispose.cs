namespace WpfUIMgdWrapper
{
    public partial class CWpfUIMgdWprCppWrapper
    {
        ~CWpfUIMgdWprCppWrapper()
        {
            Dispose(false);
        }

        /// <summary>
        /// Deletes the native UI object once; Dispose and the finalizer both come here.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (m_pUnMgdObj != null)
            {
                UnmanagedWpfUiNative.Destroy(m_pUnMgdObj);
                m_pUnMgdObj = null;
            }
        }
    }
}
