/*
 * A thin wrapper over a native data link object. Beyond construction it only exposes the base
 * wrapper's pointer, cast to the native data link type.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcDbDataLink")]
    public sealed class DataLink : DBObject
    {
        internal unsafe ZcDbDataLink* GetUnmanagedObject()
        {
            if (null == this)
            {
                return null;
            }
            return (ZcDbDataLink*) base.UnmanagedObject.ToPointer();
        }

        protected internal DataLink(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
