/*
 * Abstract DBObject wrapper around a native ZcDbIndex pointer. Because its constructor is
 * internal, only code that can see that constructor can derive from it. GetUnmanagedObject
 * reinterprets the stored pointer as ZcDbIndex.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
    //-----------------------------------------------------------------------------
    //----- Index.cs : Declaration of the Index
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbIndex")]
    public abstract class Index : DBObject
    {

        internal unsafe ZcDbIndex* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbIndex*)UnmanagedObject.ToPointer();
        }

        internal Index(IntPtr unmanagedPointer, bool autoDelete) : base (unmanagedPointer, autoDelete)
        {
        }
    };
}
