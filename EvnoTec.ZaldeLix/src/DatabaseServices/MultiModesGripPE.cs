/*
 * Abstract RXObject wrapper around a native ZcDbMultiModesGripPE. It adds a typed pointer
 * accessor, a base-forwarding constructor and a GripType enum whose two values are Primary and
 * Secondary.
 */
using System;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbMultiModesGripPE")]
    public abstract class MultiModesGripPE : RXObject
    {
        public enum GripType
        {
            Primary,
            Secondary
        }

        internal unsafe ZcDbMultiModesGripPE* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDbMultiModesGripPE*)this.UnmanagedObject.ToPointer();
        }

        protected internal MultiModesGripPE(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
