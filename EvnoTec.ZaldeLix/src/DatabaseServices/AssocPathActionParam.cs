/*
 * Thin wrapper for a path action parameter, derived from AssocCompoundActionParam. It casts the
 * base pointer to its own native type and passes construction arguments straight to the base,
 * adding no behaviour.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{

    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocPathActionParam")]
    public class AssocPathActionParam : EvnoTec.ZaldeLix.DatabaseServices.AssocCompoundActionParam
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocPathActionParam* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocPathActionParam*)UnmanagedObject.ToPointer();
        }

        protected internal AssocPathActionParam(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
