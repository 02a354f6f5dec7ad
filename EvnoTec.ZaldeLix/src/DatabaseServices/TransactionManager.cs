/*
 * Wraps a native ZcDbTransactionManager. The GetObject overloads fill in false for omitted flags
 * and pass the native pointer to GetObjectInternal, while StartOpenCloseTransaction builds a
 * managed OpenCloseTransaction linked back to this manager.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Wrapper("ZcDbTransactionManager")]
    public partial class TransactionManager : RXObject
    {
        public virtual OpenCloseTransaction StartOpenCloseTransaction()
        {
            // No native call is made here; the new transaction only records this manager through
            // its TransactionManager property.
            return new OpenCloseTransaction { TransactionManager = this };
        }

        protected internal TransactionManager(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ZcDbTransactionManager* GetUnmanagedObject() => 
            (ZcDbTransactionManager*) base.GetUnmanagedObject();

        public virtual unsafe DBObject GetObject(ObjectId id, OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErasedObject, [MarshalAs(UnmanagedType.U1)] bool forceOpenOnLockedLayer) =>
            this.GetObjectInternal(this.GetUnmanagedObject(), id, mode, openErasedObject, forceOpenOnLockedLayer);

        public virtual unsafe DBObject GetObject(ObjectId id, OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErasedObject) =>
            this.GetObjectInternal(this.GetUnmanagedObject(), id, mode, openErasedObject, false);

        /// <summary>
        /// Opening with just id and mode is the same as passing false for both openErasedObject and
        /// forceOpenOnLockedLayer.
        /// </summary>
        public virtual unsafe DBObject GetObject(ObjectId id, OpenMode mode) =>
            this.GetObjectInternal(this.GetUnmanagedObject(), id, mode, false, false);
    }
}
