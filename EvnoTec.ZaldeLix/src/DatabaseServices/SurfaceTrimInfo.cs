using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// This interface class describes how to set relation of the target surface or curve to the
    /// tool body.
    /// </summary>
    [Wrapper("ZcDbSurfaceTrimInfo")]
    public class SurfaceTrimInfo : DisposableWrapper
    {
        /// <summary>
        /// Yields the raw native pointer every native call below works on; the wrapper must not be
        /// disposed while that pointer is in use.
        /// </summary>
        internal unsafe ZcDbSurfaceTrimInfo* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            else
                return (ZcDbSurfaceTrimInfo*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Internal constructor for the SurfaceTrimInfo class.
        /// </summary>
        protected internal SurfaceTrimInfo(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        /// <summary>
        /// Specifies that new surface inside or outside 
        /// of tool body.
        /// </summary>
        public enum TrimRelation
        {
            /// <summary>
            /// A new surface faces inside a tool body, if they have the 
            /// same orientation.
            /// </summary>
            InsideTool = 0,
            /// <summary>
            /// A new surface faces outside a tool body, if they have the same orientation.
            /// </summary>
            OutsideTool = 1,
        }
        /// <summary>
        /// Sets new surface that will be placed relatively to tool body.
        /// </summary>
        public TrimRelation Relation
        {
            // The native value is cast straight to the managed enum, so a native value outside 0
            // and 1 comes back as an unnamed TrimRelation.
            get { unsafe { return (TrimRelation)NativeMethods.SurfaceTrimInfoRelation(GetUnmanagedObject()); } }
            // The managed and native enums must keep the same numeric values, because the value is
            // cast across without mapping.
            set { unsafe { NativeMethods.SurfaceTrimInfoSetRelation(GetUnmanagedObject(), (ZcDbSurfaceTrimInfo.TrimRelation)value); } }
        }
        /// <summary>
        /// Sets tool body
        /// </summary>
        public CompoundObjectId ToolBodyId
        {
            // Write-only: the id is handed to the native object, and there is no getter on this
            // wrapper.
            set { unsafe { NativeMethods.SurfaceTrimInfoSetToolBodyId(GetUnmanagedObject(), value.GetUnmanagedObject()); } }
        }

        /// <summary>
        /// Determines whether curve or surface is going to trimmed
        /// </summary>
        public bool IsCurve
        {
            // Read-only; the native object decides whether a curve or a surface is trimmed.
            [return: MarshalAs(UnmanagedType.U1)]
            get { unsafe { return NativeMethods.SurfaceTrimInfoIsCurve(GetUnmanagedObject()); } }
        }
    }
}
