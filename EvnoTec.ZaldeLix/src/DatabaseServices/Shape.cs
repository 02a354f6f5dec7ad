/*
 * Entity subclass wrapping a native shape object. GetUnmanagedObject casts the inherited
 * UnmanagedObject handle to the typed native pointer. The constructor forwards the pointer and
 * auto-delete flag to Entity. The TypeDescriptionProvider attribute routes component-model
 * property lookup through TypeDescriptionProvider<Shape>.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbShape")]
[TypeDescriptionProvider(typeof(TypeDescriptionProvider<Shape>))]
public class Shape : Entity
{
    internal unsafe ZcDbShape* GetUnmanagedObject()
    {
        if (null == this)
        {
            return null;
        }
        return (ZcDbShape*)UnmanagedObject.ToPointer();
    }

    protected internal Shape(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
