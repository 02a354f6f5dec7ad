using System;

namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// Holds a pointer to a native object. When AutoDelete is set, the native object is deleted once,
    /// on Dispose or on finalization, whichever comes first.
    /// </summary>
    public abstract class DisposableWrapper : MarshalByRefObject, IDisposable
    {
        private IntPtr m_imp;
        private bool m_autoDelete;

        protected DisposableWrapper()
        {
        }

        protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
        {
            m_imp = unmanagedPointer;
            m_autoDelete = autoDelete;
        }

        ~DisposableWrapper()
        {
            Dispose(false);
        }

        public IntPtr UnmanagedObject => m_imp;

        /// <summary>
        /// Takes over a native object (for a wrapper built empty).
        /// </summary>
        protected internal void Attach(IntPtr unmanagedPointer, bool autoDelete)
        {
            m_imp = unmanagedPointer;
            m_autoDelete = autoDelete;
        }

        public bool AutoDelete
        {
            get { return m_autoDelete; }
            set { m_autoDelete = value; }
        }

        public bool IsDisposed => m_imp == IntPtr.Zero;

        /// <summary>Deletes the native object; a wrapper of an object it does not own deletes nothing.</summary>
        protected virtual void DeleteUnmanagedObject()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_imp != IntPtr.Zero && m_autoDelete)
            {
                DeleteUnmanagedObject();
            }
            m_imp = IntPtr.Zero;
        }
    }
}
