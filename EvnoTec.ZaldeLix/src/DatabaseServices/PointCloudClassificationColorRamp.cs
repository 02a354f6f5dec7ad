/*
 * Disposable wrapper around a native classification color ramp whose public methods pass the typed
 * pointer and their arguments straight to NativeMethods. DeleteUnmanagedObject overrides the base
 * cleanup and tears the native object down in two steps.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbPointCloudClassificationColorRamp")]
    public class PointCloudClassificationColorRamp : DisposableWrapper
    {
        protected internal PointCloudClassificationColorRamp(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
        protected override unsafe void DeleteUnmanagedObject()
        {
            ZcDbPointCloudClassificationColorRamp* ptr = this.GetUnmanagedObject();
            // A null pointer skips both native calls. Otherwise the object is destroyed first and
            // its memory released only afterwards, because releasing first would leave the destroy
            // call working on freed memory.
            if (ptr != null)
            {
                NativeMethods.DestroyPointCloudClassificationColorRamp(ptr);
                NativeMethods.delete(ptr, 8ul);
            }
        }
        internal unsafe ZcDbPointCloudClassificationColorRamp* GetUnmanagedObject() {
            if (null == this)
                return null;

            IntPtr ptr = UnmanagedObject;
            return (ZcDbPointCloudClassificationColorRamp*)ptr.ToPointer();                
        }

        public virtual unsafe void SetFrom(PointCloudClassificationColorRamp source)
        {
            // A null source throws NullReferenceException when its pointer is fetched, before any
            // native call is made.
            NativeMethods.PointCloudClassificationColorRampSetFrom(this.GetUnmanagedObject(), source.GetUnmanagedObject());
        }
        public virtual unsafe void SetVisibility(int c, bool bVisible)
        {
            NativeMethods.PointCloudClassificationColorRampSetVisibility(this.GetUnmanagedObject(), c, bVisible);
        }
        public virtual unsafe bool Visibility(int c)
        {
            return NativeMethods.PointCloudClassificationColorRampVisibility(this.GetUnmanagedObject(), c);
        }
    }
}
