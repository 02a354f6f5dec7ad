/*
 * Wraps a native ZcDbFilteredBlockIterator pointer in a sealed disposable object that only this
 * assembly can construct. The constructor hands the pointer and its autoDelete flag to
 * DisposableWrapper. GetUnmanagedObject casts the stored pointer back for native calls.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.DatabaseServices;
namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
    //-----------------------------------------------------------------------------
    //----- FilteredBlockIterator.cs : Declaration of the FilteredBlockIterator
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbFilteredBlockIterator")]
    public sealed class FilteredBlockIterator : DisposableWrapper
    {
        internal FilteredBlockIterator(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        internal unsafe ZcDbFilteredBlockIterator* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbFilteredBlockIterator*)UnmanagedObject.ToPointer();
        }
    };
}
