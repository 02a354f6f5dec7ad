/*
 * Wraps a native plane-surface action body. It only casts the base pointer to its own native type
 * and forwards construction to AssocPathBasedSurfaceActionBody.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{

    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocPlaneSurfaceActionBody")]
    public class AssocPlaneSurfaceActionBody : EvnoTec.ZaldeLix.DatabaseServices.AssocPathBasedSurfaceActionBody
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocPlaneSurfaceActionBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocPlaneSurfaceActionBody*)UnmanagedObject.ToPointer();
        }

        protected internal AssocPlaneSurfaceActionBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
