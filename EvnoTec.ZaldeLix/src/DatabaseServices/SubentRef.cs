/*
 * Abstract GeomRef subtype that wraps a native ZcDbSubentRef. EdgeRef and FaceRef derive from it
 * and hide GetUnmanagedObject again with their own casts of the same stored pointer.
 */
using System;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using System.ComponentModel;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- SubentRef.cs : Declaration of the Abstract Class SubentRef
    //-----------------------------------------------------------------------------
    [TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<SubentRef>))]
    [Wrapper("ZcDbSubentRef")]
    public abstract class SubentRef : GeomRef
    {
        /// <summary>
        /// The new modifier hides GeomRef's version, so callers typed as SubentRef get a
        /// ZcDbSubentRef pointer. The underlying stored pointer is the same in both cases.
        /// </summary>
        internal unsafe new ZcDbSubentRef* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbSubentRef*)UnmanagedObject.ToPointer();
        }
        internal SubentRef(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        public CompoundObjectId Entity
        {
            get
            {
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    };
}
