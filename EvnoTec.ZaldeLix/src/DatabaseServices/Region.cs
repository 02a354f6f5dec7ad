/*
 * Managed wrapper for a native region entity: the protected internal constructor lets derived
 * wrappers chain their pointer and ownership flag to Entity, and GetUnmanagedObject returns that
 * stored pointer as a typed native pointer.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [System.ComponentModel.TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<Region>))]
    [Wrapper("ZcDbRegion")]
    public class Region : Entity
    {
        #region Wrapper framework code != referenced outside wrapper framework

        internal unsafe ZcDbRegion* GetUnmanagedObject()
        {
            if (null == this)
                return null;

            System.IntPtr ptr = this.UnmanagedObject;
            return (ZcDbRegion*)ptr.ToPointer();
        }

        protected internal Region(System.IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        { }
        #endregion
    }
}
