/*
 * Wraps a native single-edge persistent subentity id. It only casts the base pointer to its own
 * native type and forwards construction to AssocPersSubentityId.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{

    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocSingleEdgePersSubentId")]
    public partial class AssocSingleEdgePersSubentId : EvnoTec.ZaldeLix.DatabaseServices.AssocPersSubentityId
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocSingleEdgePersSubentId* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocSingleEdgePersSubentId*)UnmanagedObject.ToPointer();
        }

        protected internal AssocSingleEdgePersSubentId(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
