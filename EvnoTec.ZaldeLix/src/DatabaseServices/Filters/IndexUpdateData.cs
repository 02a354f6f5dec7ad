/*
 * Wraps a native ZcDbIndexUpdateData pointer for use inside the assembly.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
    //-----------------------------------------------------------------------------
    //----- IndexUpdateData.cs : Declaration of the IndexUpdateData
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbIndexUpdateData")]
    public sealed class IndexUpdateData : DisposableWrapper
    {
        /// <summary>
        /// Always passes false as autoDelete, unlike the other wrappers here, which take that flag
        /// from the caller.
        /// </summary>
        internal IndexUpdateData(IntPtr unmanagedPointer)
            : base(unmanagedPointer, false)
        {
        }
        internal unsafe ZcDbIndexUpdateData* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbIndexUpdateData*)UnmanagedObject.ToPointer();
        }
    };
}
