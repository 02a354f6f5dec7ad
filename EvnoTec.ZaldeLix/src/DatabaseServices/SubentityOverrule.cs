/*
 * Exposes a native subentity overrule to managed code. GetUnmanagedObject turns the wrapper's
 * stored handle into a typed pointer, and SetIdFilter passes that pointer with the ids to
 * OverruleWrapper.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbSubentityOverrule")]
    public abstract class SubentityOverrule : Overrule
    {
        internal SubentityOverrule(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ZcDbSubentityOverrule* GetUnmanagedObject()
        {
            // The comparison is made as DisposableWrapper, so that type's equality decides; a
            // match yields a null pointer instead of the handle.
            if (null == (DisposableWrapper)(object)this)
            {
                return (ZcDbSubentityOverrule*)(void*)((IntPtr)0);
            }
            return (ZcDbSubentityOverrule*)(void*)UnmanagedObject;
        }

        public sealed override unsafe void SetIdFilter(ObjectId[] ids)
        {
            OverruleWrapper.SetIdFilter((NativeSubentityOverrule*)GetUnmanagedObject(), ids);
        }
    }
}
