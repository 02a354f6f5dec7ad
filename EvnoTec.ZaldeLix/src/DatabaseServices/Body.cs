/*
 * Managed wrapper for a native ZcDbBody entity; it adds only a typed view of the held native
 * pointer and a constructor that passes the pointer and ownership flag to Entity.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.Interop;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbBody")]
    public class Body : Entity
    {
        internal unsafe ZcDbBody* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            return (ZcDbBody*)UnmanagedObject.ToPointer();
        }
        protected internal Body(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
