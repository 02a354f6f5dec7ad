/*
 * Wraps a native swept-surface action body. It exposes three read-only numbers: twist angle, align
 * angle and scale factor. Each getter makes its own Module1 call on every access, so reading all
 * three makes three separate native calls.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocSweptSurfaceActionBody")]
    public class AssocSweptSurfaceActionBody : EvnoTec.ZaldeLix.DatabaseServices.AssocPathBasedSurfaceActionBody
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocSweptSurfaceActionBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocSweptSurfaceActionBody*)UnmanagedObject.ToPointer();
        }

        protected internal AssocSweptSurfaceActionBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Fetched through Module1.rse on every get; the wrapper never caches it.
        /// </summary>
        public unsafe double TwistAngle
        {
            get
            {
                return Module1.rse(GetUnmanagedObject(), Module1.dummyString(), Module1.dummyString());
            }
        }

        /// <summary>
        /// Uses a different entry point, Module1.rsg, from TwistAngle and ScaleFactor.
        /// </summary>
        public unsafe double AlignAngle
        {
            get
            {
                return Module1.rsg(GetUnmanagedObject(), Module1.dummyString(), Module1.dummyString());
            }
        }

        /// <summary>
        /// Fetched through Module1.rsf on every get, with no status check.
        /// </summary>
        public unsafe double ScaleFactor
        {
            get
            {
                return Module1.rsf(GetUnmanagedObject(), Module1.dummyString(), Module1.dummyString());
            }
        }
    }
}
