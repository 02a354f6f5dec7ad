/*
 * Entity subclass bound to a native light object. Its constructor forwards pointer and ownership
 * to Entity, and GetUnmanagedObject casts the inherited handle to the typed native pointer.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbLight")]
public class Light : Entity
{
    protected internal Light(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe ZcDbLight* GetUnmanagedObject()
    {
        if (null == this)
        {
            return null;
        }
        return (ZcDbLight*)UnmanagedObject.ToPointer();
    }
}
