/*
 * Wrapper over a native persistent-subentity-id protocol extension, exposing only its native
 * pointer cast.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocPersSubentIdPE")]
    public class AssocPersSubentityIdPE :
        EvnoTec.ZaldeLix.Runtime.RXObject
    {
        private bool mbImpObjIsRCW;

        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocPersSubentIdPE* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocPersSubentIdPE*)UnmanagedObject.ToPointer();
        }

    }
}
