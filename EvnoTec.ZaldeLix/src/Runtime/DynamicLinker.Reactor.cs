using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.Runtime
{
    public sealed partial class DynamicLinker
    {
        private unsafe void addEvent(int flag)
        {
            if (m_reactor == null)
            {
                m_reactor = Module1.DynamicLinkerReactorCreate(GetUnmanagedObject(), GCHandle.ToIntPtr(GCHandle.Alloc(this, GCHandleType.Weak)));
            }
            Module1.DynamicLinkerReactorAddEvent(m_reactor, flag);
        }

        private unsafe void removeEvent(int flag)
        {
            if (m_reactor != null)
            {
                Module1.DynamicLinkerReactorRemoveEvent(m_reactor, flag);
            }
        }
    }
}
