/*
 * Wraps a native fillet-surface action body. It has a readable and writable trim mode and a
 * read-only radius, and each access goes to Module1 again, with nothing stored in the wrapper.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocFilletSurfaceActionBody")]
    public class AssocFilletSurfaceActionBody : EvnoTec.ZaldeLix.DatabaseServices.AssocSurfaceActionBody
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocFilletSurfaceActionBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocFilletSurfaceActionBody*)UnmanagedObject.ToPointer();
        }

        protected internal AssocFilletSurfaceActionBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// The getter casts Module1.rnq's result straight to FilletTrimMode. A native number with
        /// no matching managed member still comes back as an unnamed enum value rather than
        /// failing.
        /// </summary>
        public unsafe EvnoTec.ZaldeLix.DatabaseServices.FilletTrimMode TrimMode
        {
            get
            {
                return (EvnoTec.ZaldeLix.DatabaseServices.FilletTrimMode)
                    Module1.rnq(GetUnmanagedObject());
            }
            // The setter converts value to the native ZcDb.FilletTrimMode by number, so both enums
            // must keep matching values, and it checks the status from Module1.rnp.
            set
            {
                EvnoTec.ZaldeLix.Runtime.Interop.Check(
                    Module1.rnp(
                        GetUnmanagedObject(),
                        ((EvnoTec.ZaldeLix.ZcDb.FilletTrimMode)(value))));
            }
        }

        /// <summary>
        /// Read-only, and fetched anew through Module1.rnt on every get.
        /// </summary>
        public unsafe double Radius
        {
            get
            {
                return Module1.rnt(GetUnmanagedObject(), Module1.dummyString(), Module1.dummyString());
            }
        }
    }
}
