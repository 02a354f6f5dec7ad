/*
 * Managed wrapper for a native ZcDbSubDMesh entity that adds only a typed pointer accessor on top
 * of Entity.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [TypeDescriptionProviderAttribute(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<SubDMesh>))]
    [Wrapper("ZcDbSubDMesh")]
    public class SubDMesh : Entity
    {
        /// <summary>
        /// Reinterprets the base class's UnmanagedObject handle as a ZcDbSubDMesh pointer, with no
        /// check of the native type.
        /// </summary>
        internal unsafe ZcDbSubDMesh* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            else
                return (ZcDbSubDMesh*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Passes the pointer and autoDelete flag unchanged to Entity.
        /// </summary>
        protected internal SubDMesh(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
