/*
 * Owns a native ZcRxClass pointer and releases it through deleteZcRxClass when disposed. Dispose
 * runs the disposing path and suppresses finalization. That path clears the pointer after deleting
 * it, so a repeated Dispose finds null and does nothing.
 */
using System;

class ZcRxClassDisposer : IDisposable
{
    unsafe private ZcRxClass* m_pClass;
    
    unsafe public ZcRxClassDisposer(ZcRxClass* p)
    {
        m_pClass = p;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    unsafe protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (m_pClass != null)
            {
                EvnoTec.ZaldeLix.DatabaseServices.ImpMethods.deleteZcRxClass(m_pClass);
                m_pClass = null;
            }
        }
        else
        {
            imp();
        }
    }

    private void imp()
    {
        unsafe
        {
            EvnoTec.ZaldeLix.DatabaseServices.ImpMethods.deleteZcRxClass(m_pClass);
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
