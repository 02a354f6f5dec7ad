/*
 * Wraps a native dimension dependency body for managed code. It adds nothing to
 * AssocDimDependencyBodyBase except a pointer cast to its own native type and a constructor that
 * passes the pointer and autoDelete flag straight to the base.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocDimDependencyBody")]
    public partial class AssocDimDependencyBody : EvnoTec.ZaldeLix.DatabaseServices.AssocDimDependencyBodyBase
    {
        /// <summary>
        /// This is a plain reinterpretation of the base pointer; an IntPtr.Zero base pointer comes
        /// back as a null native pointer.
        /// </summary>
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBody*)UnmanagedObject.ToPointer();
        }

        protected internal AssocDimDependencyBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
