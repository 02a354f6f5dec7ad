/*
 * Abstract base for persistent subentity identifiers wrapped around native objects. Every concrete
 * subclass must report whether the id is null and what subentity type it denotes for a given
 * entity.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{

    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocPersSubentId")]
    public abstract partial class AssocPersSubentityId :
        EvnoTec.ZaldeLix.Runtime.RXObject
    {
        private bool mbImpObjIsRCW;

        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocPersSubentId* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocPersSubentId*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// The answer depends on the entity passed in, so the same id may report different types
        /// for different entities.
        /// </summary>
        public abstract EvnoTec.ZaldeLix.DatabaseServices.SubentityType SubentType(EvnoTec.ZaldeLix.DatabaseServices.Entity entity);
        public abstract bool IsNull
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }
    }
}
