/*
 * Managed wrapper for a native wipeout object, built on the raster image wrapper, which exposes
 * the handle stored by the base class as a typed native pointer.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<Wipeout>))]
    [Wrapper("ZcDbWipeout")]
    public class Wipeout : RasterImage
    {
        /// <summary>
        /// Reinterprets the base class's stored handle as the native wipeout pointer type.
        /// </summary>
        internal unsafe ZcDbWipeout* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcDbWipeout*)this.UnmanagedObject.ToPointer();
        }

        protected internal Wipeout(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
