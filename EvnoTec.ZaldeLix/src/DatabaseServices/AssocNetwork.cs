/*
 * Wraps a native association network derived from AssocAction. Its three methods add actions,
 * report an owned action's status change and remove all actions. Each one forwards this network's
 * pointer to Module1 and hands the returned status to Interop.Check.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{

    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocNetwork")]
    public class AssocNetwork :
        EvnoTec.ZaldeLix.DatabaseServices.AssocAction
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocNetwork* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocNetwork*)UnmanagedObject.ToPointer();
        }

        protected internal AssocNetwork(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// The collection's native pointer is taken before the call, so a null actionIds throws
        /// NullReferenceException before anything reaches native code. alsoSetAsDatabaseOwner is
        /// marshaled as one byte.
        /// </summary>
        public unsafe void AddActions(EvnoTec.ZaldeLix.DatabaseServices.ObjectIdCollection actionIds, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool alsoSetAsDatabaseOwner)
        {
            EvnoTec.ZaldeLix.Runtime.Interop.Check(
                Module1.rqa(GetUnmanagedObject(), actionIds.GetUnmanagedObject(), alsoSetAsDatabaseOwner));
        }

        /// <summary>
        /// ownedAction is dereferenced the same way, so it must not be null. previousStatus is cast
        /// by number to the native ZcDbAssocStatus, so both enums must keep matching values.
        /// </summary>
        public unsafe void OwnedActionStatusChanged(EvnoTec.ZaldeLix.DatabaseServices.AssocAction ownedAction, EvnoTec.ZaldeLix.DatabaseServices.AssocStatus previousStatus)
        {
            EvnoTec.ZaldeLix.Runtime.Interop.Check(
                Module1.rpx(GetUnmanagedObject(),
                    ownedAction.GetUnmanagedObject(), ((EvnoTec.ZaldeLix.ZcDbAssocStatus)(previousStatus))));
        }

        /// <summary>
        /// alsoEraseThem is passed unchanged, as a one-byte bool, together with this network's
        /// pointer.
        /// </summary>
        public unsafe void RemoveAllActions([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool alsoEraseThem)
        {
            EvnoTec.ZaldeLix.Runtime.Interop.Check(
                Module1.rpv(GetUnmanagedObject(), alsoEraseThem));
        }
    }
}
