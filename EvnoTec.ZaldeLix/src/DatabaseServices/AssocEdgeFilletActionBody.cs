/*
 * Wraps a native edge-fillet action body. It derives from AssocSurfaceActionBody rather than from
 * the path-based base, and it exposes a read-only radius read from the native object.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocEdgeFilletActionBody")]
    public class AssocEdgeFilletActionBody : EvnoTec.ZaldeLix.DatabaseServices.AssocSurfaceActionBody
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocEdgeFilletActionBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocEdgeFilletActionBody*)UnmanagedObject.ToPointer();
        }

        protected internal AssocEdgeFilletActionBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Each get calls Module1.rni again, so the value is never cached in the wrapper.
        /// </summary>
        public unsafe double Radius
        {
            get
            {
                return Module1.rni(GetUnmanagedObject(), Module1.dummyString(), Module1.dummyString());
            }
        }
    }
}
