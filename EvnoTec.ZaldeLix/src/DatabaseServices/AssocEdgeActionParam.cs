/*
 * Thin wrapper for an edge action parameter. It casts the base pointer to its own native type and
 * passes construction arguments straight to AssocActionParam, adding no behaviour.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocEdgeActionParam")]
    public class AssocEdgeActionParam : EvnoTec.ZaldeLix.DatabaseServices.AssocActionParam
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocEdgeActionParam* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocEdgeActionParam*)UnmanagedObject.ToPointer();
        }

        protected internal AssocEdgeActionParam(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
