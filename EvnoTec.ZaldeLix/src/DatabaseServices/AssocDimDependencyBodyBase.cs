/*
 * Exposes a native dimension dependency body to managed code. Each instance member gets the native
 * pointer from GetUnmanagedObject and passes it to a Module1 entry point. The void methods and the
 * IsReferenceOnly setter, except DragStatus, hand the returned status to Interop.Check; the
 * property getters return Module1's value directly. The two static members call Module1 without
 * any body pointer. Subclasses must implement the attachment-changed flag, the measurement
 * override and the text override. The nested NotificationIgnorerDotNet stores one native ignorer
 * pointer per instance.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocDimDependencyBodyBase")]
    public abstract partial class AssocDimDependencyBodyBase : EvnoTec.ZaldeLix.DatabaseServices.AssocDependencyBody
    {
        private bool mbImpObjIsRCW;

        /// <summary>
        /// Casts the pointer held in UnmanagedObject to this level's native type without checking
        /// it, so an IntPtr.Zero base pointer yields a null pointer that is passed on to Module1.
        /// </summary>
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Wraps the native pointer returned by Module1.rlt in a new managed object through
        /// RXObject.Create. The explicit cast throws InvalidCastException if that object is not an
        /// ExplicitConstraint.
        /// </summary>
        public unsafe EvnoTec.ZaldeLix.DatabaseServices.ExplicitConstraint Constraint()
        {
            return
                (EvnoTec.ZaldeLix.DatabaseServices.ExplicitConstraint)
                EvnoTec.ZaldeLix.Runtime.RXObject.Create(
                    new System.IntPtr(Module1.rlt(GetUnmanagedObject())), false);
        }

        /// <summary>
        /// Passes this body's native pointer to Module1.rls and gives the returned status to
        /// Interop.Check; nothing is returned to the caller.
        /// </summary>
        public unsafe void DeactivateConstraint()
        {
            EvnoTec.ZaldeLix.Runtime.Interop.Check(
                Module1.rls(GetUnmanagedObject()));
        }

        /// <summary>
        /// The managed DragStatus is cast to the native ZcDb.DragStat by numeric value, so both
        /// enums must keep matching member values. Unlike the other void calls here, no status is
        /// checked.
        /// </summary>
        public unsafe void DragStatus(EvnoTec.ZaldeLix.DatabaseServices.DragStatus status)
        {
            Module1.rlr(GetUnmanagedObject(), ((EvnoTec.ZaldeLix.ZcDb.DragStat)(status)));
        }

        public override EvnoTec.ZaldeLix.Runtime.ErrorStatus DwgInFields(EvnoTec.ZaldeLix.DatabaseServices.DwgFiler filer)
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
        }

        public override EvnoTec.ZaldeLix.Runtime.ErrorStatus DwgOutFields(EvnoTec.ZaldeLix.DatabaseServices.DwgFiler filer)
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
        }

        public override EvnoTec.ZaldeLix.Runtime.ErrorStatus DxfInFields(EvnoTec.ZaldeLix.DatabaseServices.DxfFiler filer)
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
        }

        public override EvnoTec.ZaldeLix.Runtime.ErrorStatus DxfOutFields(EvnoTec.ZaldeLix.DatabaseServices.DxfFiler filer)
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Static, so the result from Module1.rln does not depend on any instance. The U1 attribute
        /// marshals the bool as a single byte.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool GetEraseDimensionIfDependencyIsErased()
        {
            return Module1.rln();
        }

        public unsafe void ReactivateConstraint()
        {
            EvnoTec.ZaldeLix.Runtime.Interop.Check(
                Module1.rlj(GetUnmanagedObject()));
        }

        /// <summary>
        /// Static: passes yesNo to Module1.rlh as a single byte and returns its bool unchanged,
        /// with no Interop.Check.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool SetEraseDimensionIfDependencyIsErased([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool yesNo)
        {
            return Module1.rlh(yesNo);
        }

        /// <summary>
        /// Forwards this body's pointer to Module1.rle and checks the status it returns.
        /// </summary>
        public unsafe void SetVariableValueToMeasuredValue()
        {
            EvnoTec.ZaldeLix.Runtime.Interop.Check(
                Module1.rle(GetUnmanagedObject()));
        }

        /// <summary>
        /// Abstract, so every non-abstract subclass must implement it, together with
        /// EntityMeasurementOverride and EntityTextOverride.
        /// </summary>
        public abstract bool IsEntityAttachmentChangedOverride
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Despite the Get prefix this is a read-only property. It returns Module1.rlc's int for
        /// this body on every access, with no status check.
        /// </summary>
        public unsafe int GetCurrentlyUsedEntityNameFormat
        {
            get
            {
                return Module1.rlc(GetUnmanagedObject());
            }
        }

        public abstract double EntityMeasurementOverride
        {
            get;
        }

        /// <summary>
        /// Both accessors come from the subclass, so any handling of null text is up to it.
        /// </summary>
        public abstract string EntityTextOverride
        {
            get;
            set;
        }

        /// <summary>
        /// Write-only: with no getter, the value cannot be read back through this property. The
        /// setter marshals value as one byte and checks the status from Module1.rlb.
        /// </summary>
        public unsafe bool IsReferenceOnly
        {
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                EvnoTec.ZaldeLix.Runtime.Interop.Check(
                    Module1.rlb(
                        GetUnmanagedObject(), value));
            }
        }

        /// <summary>
        /// Read-only; returns Module1.rkz's answer for this body directly, without Interop.Check.
        /// </summary>
        public unsafe bool IsConstraintActive
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return Module1.rkz(GetUnmanagedObject());
            }
        }

        /// <summary>
        /// Allocates a native ignorer through Module1.@new(1) and keeps its pointer.
        /// </summary>
        public class NotificationIgnorerDotNet
        {
            /// <summary>
            /// Set once, at the end of the constructor; it stays null when the allocation returns
            /// null.
            /// </summary>
            private unsafe EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase.NotificationIgnorer* mpImpObj;

            internal unsafe EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase.NotificationIgnorer* GetUnmanagedObject()
            {
                return mpImpObj;
            }

            /// <summary>
            /// The native block is used only when non-null. In that case the pointer kept is the
            /// one Module1.rlw returns, not the raw block.
            /// </summary>
            public unsafe NotificationIgnorerDotNet()
            {
                EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase.NotificationIgnorer* pZoCadValNotifyIgnore =
                    (EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase.NotificationIgnorer*)Module1.@new(1);
                bool mustDelete = true;
                EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase.NotificationIgnorer* mpImpObj;
                try
                {
                    // A null block is never passed to Module1.rlw.
                    if (pZoCadValNotifyIgnore != null)
                    {
                        mpImpObj = Module1.rlw(pZoCadValNotifyIgnore);
                        mustDelete = false;
                    }
                    else
                    {
                        mpImpObj = null;
                        mustDelete = false;
                    }
                }
                finally
                {
                    if (mustDelete)
                        Module1.delete(pZoCadValNotifyIgnore, 1);
                }

                // The local variable of the same name shadows the field, so the this. qualifier is
                // what stores the result.
                this.mpImpObj = mpImpObj;
            }

            /// <summary>
            /// Static, so it queries Module1.rlv without using any ignorer instance or its pointer.
            /// </summary>
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            public static unsafe bool IsIgnoringNotifications()
            {
                return Module1.rlv();
            }
        }
    }
}
