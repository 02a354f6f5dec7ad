/*
 * Wraps a native ZcDbDimData pointer in a disposable managed object. The internal constructor and
 * Create both pass the pointer and the autoDelete flag straight to DisposableWrapper.
 * GetUnmanagedObject casts the stored pointer back to the native type for native calls.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- DynamicDimensionData.cs : Declaration of the DynamicDimensionData
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbDimData")]
    public sealed class DynamicDimensionData : DisposableWrapper
    {
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal DynamicDimensionData(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        internal unsafe ZcDbDimData* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbDimData*)UnmanagedObject.ToPointer();
        }
        /// <summary>
        /// Public factory with the same effect as the internal constructor, so callers outside the
        /// assembly can also wrap a native pointer.
        /// </summary>
        public static DynamicDimensionData Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new DynamicDimensionData(unmanagedPointer, autoDelete);
        }
    };
}
