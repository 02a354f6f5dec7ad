/*
 * Thin wrapper for a face action parameter. It casts the base pointer to its own native type and
 * passes construction arguments straight to AssocActionParam, adding no behaviour.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocFaceActionParam")]
    public class AssocFaceActionParam : EvnoTec.ZaldeLix.DatabaseServices.AssocActionParam
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocFaceActionParam* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocFaceActionParam*)UnmanagedObject.ToPointer();
        }

        protected internal AssocFaceActionParam(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
