/*
 * Wraps a native ZcTransaction. Adding a newly created object is not done here but passed to this
 * instance's TransactionManager, so calling either one behaves the same.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Wrapper("ZcTransaction")]
    public partial class Transaction : RXObject
    {
        internal unsafe ZcTransaction* GetUnmanagedObject() => 
            (ZcTransaction*) base.GetUnmanagedObject();

        protected internal Transaction(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public virtual void AddNewlyCreatedDBObject(DBObject obj, [MarshalAs(UnmanagedType.U1)] bool add)
        {
            this.TransactionManager.AddNewlyCreatedDBObject(obj, add);
        }
    }
}
