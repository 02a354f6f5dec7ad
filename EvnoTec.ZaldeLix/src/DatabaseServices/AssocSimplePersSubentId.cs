/*
 * Wraps a native simple persistent subentity id. It only casts the base pointer to its own native
 * type and forwards construction to AssocPersSubentityId.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{

    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocSimplePersSubentId")]
    public partial class AssocSimplePersSubentId : EvnoTec.ZaldeLix.DatabaseServices.AssocPersSubentityId
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocSimplePersSubentId* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocSimplePersSubentId*)UnmanagedObject.ToPointer();
        }

        protected internal AssocSimplePersSubentId(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
