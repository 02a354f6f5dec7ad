/*
 * Wraps a native transient manager and gives out its native pointer through GetUnmanagedObject.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using EvnoTec.ZaldeLix.DatabaseServices;
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;

    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcGiTransientManager")]
    public class TransientManager : DisposableWrapper
    {
        /// <summary>
        /// Always passes false as autoDelete, so this wrapper is created without the auto-release
        /// setting that other wrappers receive as a parameter.
        /// </summary>
        protected internal TransientManager(IntPtr unmanagedPointer) : base(unmanagedPointer, false)
        {
        }
        unsafe internal ZcGiTransientManager* GetUnmanagedObject()
        {
            if (null == (object)this) return (ZcGiTransientManager*)0;
            System.IntPtr intPtr = UnmanagedObject;
            return (ZcGiTransientManager*)intPtr.ToPointer();

        }
    }


}
