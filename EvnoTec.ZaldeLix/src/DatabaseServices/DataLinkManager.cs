/*
 * Wraps a native ZcDbDataLinkManager and reports its link count by passing the native pointer to
 * Module1.opc.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Wrapper("ZcDbDataLinkManager")]
    public sealed class DataLinkManager : RXObject
    {
        internal unsafe ZcDbDataLinkManager* GetUnmanagedObject()
        {
            // The cast makes the null test use DisposableWrapper's comparison; when that reports
            // null, callers get a null pointer instead of a reinterpreted handle.
            if (null == (DisposableWrapper) this)
            {
                return null;
            }
            return (ZcDbDataLinkManager*) this.UnmanagedObject.ToPointer();
        }

        internal DataLinkManager(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe int DataLinkCount =>
            Module1.opc(this.GetUnmanagedObject());
    }
}
