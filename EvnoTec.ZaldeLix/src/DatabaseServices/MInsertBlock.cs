/*
 * Managed wrapper over a native ZcDbMInsertBlock, built on BlockReference. It adds only two
 * things: a typed accessor that reinterprets the inherited UnmanagedObject handle, and a
 * constructor that hands the pointer and autoDelete flag to the base.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.ComponentModel;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbMInsertBlock")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<MInsertBlock>))]
    public class MInsertBlock : BlockReference
    {
        internal unsafe ZcDbMInsertBlock* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDbMInsertBlock*)this.UnmanagedObject.ToPointer();
        }

        protected internal MInsertBlock(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
