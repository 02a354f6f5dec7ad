/*
 * Exposes a native transform overrule to managed code by reading the wrapper's stored handle as a
 * typed pointer, which SetIdFilter hands with the ids to OverruleWrapper.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbTransformOverrule")]
    public abstract class TransformOverrule : Overrule
    {
        internal TransformOverrule(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ZcDbTransformOverrule* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper)(object)this)
            {
                return (ZcDbTransformOverrule*)(void*)((IntPtr)0);
            }
            return (ZcDbTransformOverrule*)(void*)UnmanagedObject;
        }

        /// <summary>
        /// Sealed, so subclasses cannot change how the id filter reaches the native overrule.
        /// </summary>
        public sealed override unsafe void SetIdFilter(ObjectId[] ids)
        {
            OverruleWrapper.SetIdFilter((NativeTransformOverrule*)GetUnmanagedObject(), ids);
        }
    }
}
