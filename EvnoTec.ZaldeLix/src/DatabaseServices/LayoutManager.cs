using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The native reactors behind the events of LayoutManager (Geometry/Class1.cs), LayerStateManager
    // and DynamicLinker: made on the first handler, told which notification (flag bit) gained or
    // lost a handler; the native reactor counts them and calls back through the weak handle.
    public partial class LayoutManager
    {
        /// <summary>
        /// The host application's layout manager, over the working database; its layout events are
        /// those of the layouts the user switches between.
        /// </summary>
        public static unsafe LayoutManager Current => new LayoutManager((IntPtr)Module1.zcdbLayoutManager(), null);

        internal unsafe void reactorAddRef(long flag)
        {
            if (m_pReactor == null)
            {
                m_pReactor = Module1.LayoutManagerReactorCreate(GetUnmanagedObject(), GCHandle.ToIntPtr(GCHandle.Alloc(this, GCHandleType.Weak)));
            }
            Module1.LayoutManagerReactorAddRef(m_pReactor, flag);
        }

        internal unsafe void reactorRelease(long flag)
        {
            if (m_pReactor != null)
            {
                Module1.LayoutManagerReactorRelease(m_pReactor, flag);
            }
        }
    }

}

