/*
 * Abstract base for managed wrappers of native 2d curves. GetUnmanagedObject casts the stored
 * pointer to the native curve type, returning null when the DisposableWrapper comparison with null
 * succeeds.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeCurve2d")]
    public abstract partial class Curve2d : Entity2d
    {
        internal unsafe ZcGeCurve2d* GetUnmanagedObject()
        {
            checked
            {
                if (null == (DisposableWrapper)this)
                {
                    return null;
                }
                return (ZcGeCurve2d*)(UnmanagedObject).ToPointer();
            }
        }

        private protected Curve2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }

}
