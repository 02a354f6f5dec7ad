/*
 * Wraps a native network-surface action body. GetUnmanagedObject casts the base pointer to this
 * specific native type, and the constructor forwards the pointer and the autoDelete flag to
 * AssocPathBasedSurfaceActionBody. It declares no other members.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocNetworkSurfaceActionBody")]
    [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocNetworkSurfaceActionBody, acdbmgd]], acdbmgd")]
    public class AssocNetworkSurfaceActionBody : EvnoTec.ZaldeLix.DatabaseServices.AssocPathBasedSurfaceActionBody
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocNetworkSurfaceActionBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocNetworkSurfaceActionBody*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Protected internal, so only this assembly or a subclass can wrap an existing native
        /// pointer.
        /// </summary>
        protected internal AssocNetworkSurfaceActionBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
