using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// A native array of object ids, owned by the wrapper, that native calls fill or read.
    /// </summary>
    [Wrapper("ZcDbObjectIdArray")]
    public sealed class ObjectIdCollection : DisposableWrapper
    {
        public unsafe ObjectIdCollection() : base((IntPtr)ZcDbObjectIdArray.create(), true)
        {
        }

        internal unsafe ZcDbObjectIdArray* GetUnmanagedObject()
        {
            return (ZcDbObjectIdArray*)UnmanagedObject.ToPointer();
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            ZcDbObjectIdArray.delete(GetUnmanagedObject());
        }
    }
}
