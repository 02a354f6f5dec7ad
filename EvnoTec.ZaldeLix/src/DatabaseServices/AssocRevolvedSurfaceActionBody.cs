/*
 * Wraps a native revolved-surface action body. It exposes a read-only revolve angle that is read
 * from the native object on every access.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{

    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocRevolvedSurfaceActionBody")]
    public class AssocRevolvedSurfaceActionBody : EvnoTec.ZaldeLix.DatabaseServices.AssocPathBasedSurfaceActionBody
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocRevolvedSurfaceActionBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocRevolvedSurfaceActionBody*)UnmanagedObject.ToPointer();
        }

        protected internal AssocRevolvedSurfaceActionBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Each get calls Module1.rrs again; nothing is cached, so repeated reads repeat the native
        /// call.
        /// </summary>
        public unsafe double RevolveAngle
        {
            get
            {
                return Module1.rrs(GetUnmanagedObject(), Module1.dummyString(), Module1.dummyString());
            }
        }
    }
}
