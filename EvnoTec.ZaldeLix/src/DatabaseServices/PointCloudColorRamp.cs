/*
 * Disposable wrapper for a native point cloud color ramp: SetFrom, SetVisibility and Visibility
 * pass the typed pointer and their arguments unchanged to NativeMethods, and the overridden
 * DeleteUnmanagedObject releases the native object.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbPointCloudColorRamp")]
    public class PointCloudColorRamp : DisposableWrapper
    {
        protected internal PointCloudColorRamp(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
        protected override unsafe void DeleteUnmanagedObject()
        {
            var ptr = GetUnmanagedObject();
            // Destroy runs before the memory is freed, and a null pointer skips both calls, so an
            // empty wrapper never reaches native cleanup.
            if (ptr != null)
            {
                NativeMethods.DestroyPointCloudColorRamp(ptr);
                NativeMethods.delete(ptr, 8ul);
            }
        }
        internal unsafe ZcDbPointCloudColorRamp* GetUnmanagedObject() {
            if (null == this)
                return null;

            IntPtr ptr = UnmanagedObject;
            return (ZcDbPointCloudColorRamp*)ptr.ToPointer();
        }

        public virtual unsafe void SetFrom(PointCloudColorRamp source) {
            // A null source throws NullReferenceException before the native call.
            NativeMethods.PointCloudColorRampSetFrom(this.GetUnmanagedObject(), source.GetUnmanagedObject());
        }
        public virtual unsafe void SetVisibility(int c, bool bVisible) {
            NativeMethods.PointCloudColorRampSetVisibility(this.GetUnmanagedObject(), c, bVisible);
        }
        public virtual unsafe bool Visibility(int c) {
            return NativeMethods.PointCloudColorRampVisibility(this.GetUnmanagedObject(), c);
        }
    }
}
