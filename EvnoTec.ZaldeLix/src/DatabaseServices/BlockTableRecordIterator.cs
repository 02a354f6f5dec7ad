/*
 * Adapts a native block table record iterator to IEnumerator, tracking with m_bBeforeFirst whether
 * any step has been taken yet. The constructor and Reset both call start and set the flag, so the
 * first MoveNext only clears the flag and tests done. Each later MoveNext steps once and then
 * tests done.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    #pragma warning disable 1591
    
    [Wrapper("AcDbBlockTableRecordIterator")]
    internal partial class BlockTableRecordIterator: DisposableWrapper, IEnumerator
    {
        private bool m_bBeforeFirst;

        // AcDbBlockTableRecordIterator
        unsafe internal ZcDbBlockTableRecordIterator* GetImpObj()
        {
            return (ZcDbBlockTableRecordIterator*) UnmanagedObject.ToPointer();
        }
        
        internal unsafe BlockTableRecordIterator(IntPtr unmanagedPointer, bool autoDelete)
            : base (unmanagedPointer, autoDelete)
        {
            bool fSuccess = false;
            try
            {
                ImpMethods.ZcDbBlockTableRecordIterator_start(GetImpObj(), true, true);
                m_bBeforeFirst = true;
                fSuccess = true;
            }
            finally
            {
                // If start throws, fSuccess stays false and the wrapper disposes itself before the
                // exception leaves the constructor.
                if (!fSuccess)
                    Dispose(true);
            }
        }
        
		public virtual unsafe bool MoveNext()
		{
			if (m_bBeforeFirst)
				m_bBeforeFirst = false;
			else
                ImpMethods.ZcDbBlockTableRecordIterator_step(GetImpObj(), true, true);
			return !ImpMethods.ZcDbBlockTableRecordIterator_done(GetImpObj());
		}

        public virtual unsafe void Reset()
		{
            m_bBeforeFirst = true;
            ImpMethods.ZcDbBlockTableRecordIterator_start(GetImpObj(), true, true);
        }
    }

    #pragma warning restore 1591
}
