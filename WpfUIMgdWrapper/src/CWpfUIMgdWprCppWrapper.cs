/*
 * Wraps a pointer to a natively created UnmanagedWpfUi and follows the standard IDisposable
 * pattern.
 */
using System;

namespace WpfUIMgdWrapper
{
    public partial class CWpfUIMgdWprCppWrapper : IDisposable
    {
        private unsafe UnmanagedWpfUi* m_pUnMgdObj;

        unsafe public CWpfUIMgdWprCppWrapper()
        {
            m_pUnMgdObj = null;
            m_pUnMgdObj = UnmanagedWpfUiNative.Create();
        }

        public void Dispose()
        {
            Dispose(true);
            // Runs after Dispose(true) so the garbage collector skips finalizing this
            // already-disposed object.
            GC.SuppressFinalize(this);
        }
    }
}
