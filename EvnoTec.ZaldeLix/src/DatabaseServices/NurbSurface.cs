/*
 * Wraps a native ZcDbNurbSurface as a Surface and adds a four-argument Rebuild convenience
 * overload.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.ComponentModel;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbNurbSurface")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<NurbSurface>))]
    public partial class NurbSurface : Surface
    {
        internal unsafe ZcDbNurbSurface* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDbNurbSurface*)this.UnmanagedObject.ToPointer();
        }

        protected internal NurbSurface(IntPtr unmanagedPointer, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
        {
        }

        public void Rebuild(
          Int32 iUDegree,
          Int32 iVDegree,
          Int32 iNumUCtrlPts,
          Int32 iNumVCtrlPts
        )
        {
            // The U and V degrees and control point counts go unchanged to the five-argument
            // Rebuild, with false supplied as the final argument.
            Rebuild(iUDegree, iVDegree, iNumUCtrlPts, iNumVCtrlPts, false);
        }
    }
}
