/*
 * Wraps a native ZcDbHomeView. Clone builds a fresh native object, copies this one into it and
 * hands it to a new wrapper. The == and != operators compare the underlying native objects through
 * Module1.opx, while Equals compares managed references only.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows;

    [Wrapper("ZcDbHomeView")]
    public class DbHomeView : DisposableWrapper, ICloneable
    {
        internal unsafe ZcDbHomeView* GetUnmanagedObject()
        {
            // Casting to DisposableWrapper keeps this test off DbHomeView's own operator ==, which
            // calls GetUnmanagedObject on both operands and would re-enter this method.
            if (null == (DisposableWrapper) this)
            {
                return null;
            }
            return (ZcDbHomeView*) this.UnmanagedObject.ToPointer();
        }

        protected internal DbHomeView(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        public virtual unsafe object Clone()
        {
            ZcDbHomeView* objPtr;
            // Module1.@new reserves the native block with the same size value that is later given
            // to Module1.delete if construction fails.
            ZcDbHomeView* tPtr = (ZcDbHomeView*) Module1.@new((ulong) 0x10L);
            bool flag = false;
            try
            {
                if (tPtr != null)
                {
                    objPtr = Module1.oog(tPtr);
                    flag = true;
                }
                else
                {
                    objPtr = null;
                    flag = true;
                }
            }
            finally
            {
                // flag is set only after Module1.oog returns, so the block is freed here only when
                // that call throws; on success the block lives on as objPtr.
                if (!flag)
                {
                    Module1.delete(tPtr, (ulong) 0x10L);
                }
            }
            // Copies the state of this native object into the new one, which is then wrapped with
            // autoDelete passed as true.
            Module1.opy(objPtr, this.GetUnmanagedObject());
            IntPtr unmanagedPtr = new IntPtr((void*) objPtr);
            return new DbHomeView(unmanagedPtr, true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            DbHomeView rhOb = obj as DbHomeView;
            // True only when obj is this very instance; unlike ==, no native comparison is made,
            // so two distinct wrappers never compare Equal here.
            return (((object) rhOb != null) && ((object) this == obj));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(DbHomeView lhvw, DbHomeView rhvw)
        {
            return Module1.opx(lhvw.GetUnmanagedObject(), rhvw.GetUnmanagedObject());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(DbHomeView lhvw, DbHomeView rhvw)
        {
            return !(lhvw == rhvw);
        }

        public unsafe void ToggleDefaultSettings()
        {
            Module1.opw(this.GetUnmanagedObject());
        }
    }
}
