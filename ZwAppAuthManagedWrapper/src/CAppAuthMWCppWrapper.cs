/*
 * Holds an unmanaged object pointer and implements IDisposable by routing Dispose to the virtual
 * Dispose(true).
 */
using System;

namespace ZwAppAuthManagedWrapper {
    public class CAppAuthMWCppWrapper : IDisposable {
        unsafe private CZwAppAuthUnmanagedClass* m_pAppAuthUnmanagedObj;

        void gz()
        {
        }
 
            protected virtual void Dispose(bool t)
            {
            }

            public void Dispose()
            {
                Dispose(true);
                // Tells the GC to skip finalizing this instance once it has been disposed.
                GC.SuppressFinalize(this);
            }
    }
}
