/*
 * Wraps a native ZcDbMline as an Entity and exposes its justification, converting between the
 * MlineJustification enum and the native value on each access.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbMline")]
    public partial class Mline : Entity
    {
        protected internal Mline(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }

        internal unsafe ZcDbMline* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDbMline*)this.UnmanagedObject.ToPointer();
        }

        public unsafe MlineJustification Justification
        {
            get
            { return (MlineJustification)Mline.NativeJustification(this.GetUnmanagedObject()); }
            // The setter narrows the enum to sbyte, and the getter casts the native result back to
            // MlineJustification.
            set
            { Mline.NativeSetJustification(this.GetUnmanagedObject(), (sbyte)value); }
        }
    }
}
