/*
 * Wraps a native offset-surface action body, deriving from AssocSurfaceActionBody. It exposes a
 * read-only distance that is read from the native object on every access.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocOffsetSurfaceActionBody")]
    public class AssocOffsetSurfaceActionBody : EvnoTec.ZaldeLix.DatabaseServices.AssocSurfaceActionBody
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocOffsetSurfaceActionBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocOffsetSurfaceActionBody*)UnmanagedObject.ToPointer();
        }

        protected internal AssocOffsetSurfaceActionBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Each get calls Module1.rqn again, so the wrapper never caches the distance.
        /// </summary>
        public unsafe double Distance
        {
            get
            {
                return Module1.rqn(GetUnmanagedObject(), Module1.dummyString(), Module1.dummyString());
            }
        }
    }
}
