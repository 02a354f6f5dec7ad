/*
 * Wraps a native compound object id and hands validity checks, comparison, remapping and clearing
 * to native calls through the pointer held by the RXObject base. NullId and op_Assign follow the
 * same pattern. Each allocates a 0x10-byte native block and passes it to a native call together
 * with either another native call's result or the other instance's pointer. If that call throws,
 * the block is freed and the exception is rethrown. Both wrap the resulting pointer with
 * autoDelete true. op_Assign returns a new wrapper and leaves this instance unchanged.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using System.ComponentModel;
    using EvnoTec.ZaldeLix.ComponentModel;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcDbCompoundObjectId")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<CompoundObjectId>))]
    public class CompoundObjectId : RXObject
    {
        protected internal CompoundObjectId(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        internal unsafe ZcDbCompoundObjectId* GetUnmanagedObject()
        {
            if (null == this)
            {
                return null;
            }
            return (ZcDbCompoundObjectId*) base.UnmanagedObject.ToPointer();
        }

        public unsafe bool IsValid(int validityCheckingLevel) =>
            ((bool) Module1.oib(this.GetUnmanagedObject(), validityCheckingLevel));

        public static unsafe CompoundObjectId NullId()
        {
            ZcDbCompoundObjectId* ptr;
            ZcDbCompoundObjectId* ptr2 = (ZcDbCompoundObjectId*) Module1.@new(0x10);
            try
            {
                // If allocation gives a null block, the native call is skipped and a null pointer
                // is what gets wrapped.
                if (ptr2 == null)
                {
                    ptr = null;
                }
                else
                {
                    ptr = Module1.oig(ptr2, Module1.oia());
                }
            }
            catch
            {
                // Only the raw block is freed here, because nothing has been wrapped yet. The
                // original exception is then rethrown to the caller.
                Module1.delete((void*) ptr2, 0x10);
                throw;
            }
            IntPtr unmanagedObjPtr = new IntPtr(ptr);
            // Goes through RXObject.Create and casts the result, with autoDelete true.
            return (CompoundObjectId) RXObject.Create(unmanagedObjPtr, true);
        }

        public unsafe CompoundObjectId op_Assign(CompoundObjectId other)
        {
            ZcDbCompoundObjectId* ptr;
            ZcDbCompoundObjectId* ptr2 = (ZcDbCompoundObjectId*) Module1.@new(0x10);
            try
            {
                if (ptr2 == null)
                {
                    ptr = null;
                }
                else
                {
                    ptr = Module1.oig(ptr2, other.GetUnmanagedObject());
                }
            }
            catch
            {
                Module1.delete((void*) ptr2, 0x10);
                throw;
            }
            IntPtr unmanagedObjPtr = new IntPtr(ptr);
            // Unlike NullId, this builds the wrapper directly with the constructor rather than
            // through RXObject.Create.
            return new CompoundObjectId(unmanagedObjPtr, true);
        }

        public unsafe bool op_Equality(CompoundObjectId other)
        {
            // A null other gives false instead of being passed to the native comparison.
            if (null == other)
            {
                return false;
            }
            return (bool) Module1.oin(this.GetUnmanagedObject(), other.GetUnmanagedObject());
        }

        /// <summary>
        /// A null other gives true, the opposite of equality against null.
        /// </summary>
        public unsafe bool op_Inequality(CompoundObjectId other)
        {
            if (null == other)
            {
                return true;
            }
            ZcDbCompoundObjectId* pbm = other.GetUnmanagedObject();
            return !(bool) Module1.oin(this.GetUnmanagedObject(), pbm);
        }

        public unsafe bool Remap(IdMapping idMap) =>
            ((bool) Module1.ohz(this.GetUnmanagedObject(), idMap.GetUnmanagedObject()));

        public unsafe void SetEmpty()
        {
            Module1.ohx(this.GetUnmanagedObject());
        }

        /// <summary>
        /// Valid is 0 and the resolution outcomes run from 1 to 4. IncompatibleldType stands apart
        /// at 0x3e8, which is 1000.
        /// </summary>
        public enum StatusType
        {
            IncompatibleldType = 0x3e8,
            CouldNotResolveNonTerminal = 2,
            CouldNotResolveTerminal = 3,
            CouldNotResolveTooEarly = 4,
            Valid = 0,
            WasLoadedNowUnloaded = 1
        }
    }
}
