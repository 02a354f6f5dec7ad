/*
 * Wraps a native trim-surface action body. It offers two operations that go through Interop.Check
 * and a read-only trimmed area, each forwarding this body's pointer to its own Module1 entry
 * point.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocTrimSurfaceActionBody")]
    public class AssocTrimSurfaceActionBody : EvnoTec.ZaldeLix.DatabaseServices.AssocPathBasedSurfaceActionBody
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocTrimSurfaceActionBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocTrimSurfaceActionBody*)UnmanagedObject.ToPointer();
        }

        protected internal AssocTrimSurfaceActionBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Passes the native pointer to Module1.rsn and checks the returned status.
        /// </summary>
        public unsafe void MakeTrimPermanent()
        {
            EvnoTec.ZaldeLix.Runtime.Interop.Check(
                Module1.rsn(GetUnmanagedObject()));
        }

        /// <summary>
        /// Passes the native pointer to Module1.rsl and checks the returned status.
        /// </summary>
        public unsafe void Untrim()
        {
            EvnoTec.ZaldeLix.Runtime.Interop.Check(
                Module1.rsl(GetUnmanagedObject()));
        }

        /// <summary>
        /// Read directly from Module1.rsk on every get, with no status check.
        /// </summary>
        public unsafe double TrimmedArea
        {
            get
            {
                return Module1.rsk(GetUnmanagedObject());
            }
        }
    }
}
