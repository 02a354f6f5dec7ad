/*
 * Wraps a native ground-plane background as a Background subclass. The only additions are a
 * constructor that passes the pointer and autoDelete flag to the base, and a typed pointer
 * accessor.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbGroundPlaneBackground")]
    public class GroundPlaneBackground : Background
    {
        /// <summary>
        /// The null test goes through DisposableWrapper, so any equality operator defined on that
        /// type decides whether null is returned instead of the pointer.
        /// </summary>
        internal unsafe ZcDbGroundPlaneBackground* GetUnmanagedObject()
        {
            checked
            {
                if (null == (DisposableWrapper)this)
                {
                    return null;
                }

                return (ZcDbGroundPlaneBackground*)(UnmanagedObject).ToPointer();
            }
        }
        protected internal GroundPlaneBackground(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
