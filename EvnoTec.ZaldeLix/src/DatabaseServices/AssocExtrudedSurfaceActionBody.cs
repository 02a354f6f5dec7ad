/*
 * Wraps a native extruded-surface action body. GetUnmanagedObject casts the base pointer to this
 * specific native type, and the constructor forwards the pointer and the autoDelete flag to
 * AssocPathBasedSurfaceActionBody. It declares no other members.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocExtrudedSurfaceActionBody")]
    [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocExtrudedSurfaceActionBody, acdbmgd]], acdbmgd")]
    public class AssocExtrudedSurfaceActionBody : EvnoTec.ZaldeLix.DatabaseServices.AssocPathBasedSurfaceActionBody
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocExtrudedSurfaceActionBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocExtrudedSurfaceActionBody*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Protected internal, so only this assembly or a subclass can wrap an existing native
        /// pointer.
        /// </summary>
        protected internal AssocExtrudedSurfaceActionBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
