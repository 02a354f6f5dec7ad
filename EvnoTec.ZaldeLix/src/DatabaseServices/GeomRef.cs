/*
 * Abstract RXObject wrapper around a native ZcDbGeomRef pointer. Its attribute registers
 * TypeDescriptionProvider<GeomRef> with TypeDescriptor. SubentRef derives from it and hides
 * GetUnmanagedObject with its own cast of the same stored pointer.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- GeomRef.cs : Declaration of the GeomRef
    //-----------------------------------------------------------------------------
    [TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<GeomRef>))]
    [Wrapper("ZcDbGeomRef")]
    public abstract class GeomRef : RXObject
    {
        internal GeomRef(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        internal unsafe ZcDbGeomRef* GetUnmanagedObject()
        {
            return (ZcDbGeomRef*)UnmanagedObject.ToPointer();
        }
    };
}
