/*
 * Wraps a native lofted-surface action body and defines ProfileType. The ProfileType members are
 * the distinct powers of two 1, 2, 4 and 8. Apart from that, the class only casts the base pointer
 * and forwards construction to AssocPathBasedSurfaceActionBody.
 */
using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocLoftedSurfaceActionBody")]
    [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocLoftedSurfaceActionBody, acdbmgd]], acdbmgd")]
    public class AssocLoftedSurfaceActionBody : EvnoTec.ZaldeLix.DatabaseServices.AssocPathBasedSurfaceActionBody
    {
        public enum ProfileType
        {
            StartCrossSection = 1,
            /// <summary>
            /// With no explicit value this member takes the next one after 1, so EndCrossSection is
            /// 2 and the four members stay separate bits.
            /// </summary>
            EndCrossSection,
            StartGuide = 4,
            EndGuide = 8
        }

        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocLoftedSurfaceActionBody* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocLoftedSurfaceActionBody*)UnmanagedObject.ToPointer();
        }

        protected internal AssocLoftedSurfaceActionBody(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
