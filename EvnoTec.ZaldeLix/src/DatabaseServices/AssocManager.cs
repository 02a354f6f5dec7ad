/*
 * Wraps the native AcDbAssocManager as a database object and offers two static entry points that
 * need no instance: one returns the global evaluation multi-callback as a managed callback, the
 * other runs native initialization.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocManager")]
    public class AssocManager :
        EvnoTec.ZaldeLix.DatabaseServices.DBObject
    {
        /// <summary>
        /// Casts the stored handle to the native manager type; the pointer is only valid while that
        /// native object is alive.
        /// </summary>
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocManager* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocManager*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Wrapped with autoDelete false, so the managed side never frees the shared native
        /// multi-callback.
        /// </summary>
        public static unsafe EvnoTec.ZaldeLix.DatabaseServices.AssocEvaluationCallback GlobalEvaluationMultiCallback()
        {
            // Fetched by a static native call, so no AssocManager instance is needed.
            EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* pMultiCallback =
                Module1.rpo();
            return
                new EvnoTec.ZaldeLix.DatabaseServices.ImpAssocEvaluationCallback(pMultiCallback, false);
        }

        /// <summary>
        /// Failure raises an exception through Interop.Check.
        /// </summary>
        public static unsafe void Initialize()
        {
            EvnoTec.ZaldeLix.Runtime.Interop.Check(
                Module1.rpm());
        }

        /// <summary>
        /// autoDelete is passed to the base class, which decides whether this wrapper owns the
        /// native object.
        /// </summary>
        protected internal AssocManager(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
