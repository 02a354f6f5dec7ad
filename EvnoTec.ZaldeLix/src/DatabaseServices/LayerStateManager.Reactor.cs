using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class LayerStateManager
    {
        /// <summary>
        /// The native reactor is created only on the first add-ref and holds a weak handle, so it
        /// does not keep this manager alive.
        /// </summary>
        internal unsafe void reactorAddRef(long flag)
        {
            if (m_pReactor == null)
            {
                m_pReactor = Module1.LayerStateManagerReactorCreate(GetUnmanagedObject(), GCHandle.ToIntPtr(GCHandle.Alloc(this, GCHandleType.Weak)));
            }
            Module1.LayerStateManagerReactorAddRef(m_pReactor, flag);
        }

        /// <summary>
        /// Before any add-ref there is no reactor, and the release is skipped.
        /// </summary>
        internal unsafe void reactorRelease(long flag)
        {
            if (m_pReactor != null)
            {
                Module1.LayerStateManagerReactorRelease(m_pReactor, flag);
            }
        }
    }
}
