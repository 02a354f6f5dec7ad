using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  // The slices of Solid3d (Solid3d.cs): the solid keeps the part on the positive side; with
  // negativeHalfToo the other part comes back as a new solid, else null.
  public partial class Solid3d
  {
    public virtual unsafe Solid3d Slice(Surface surface, bool negativeHalfToo)
    {
      ZcDb3dSolid* pNegative = null;
      Interop.Check((int)Module1.Solid3dSliceBySurface(GetUnmanagedObject(), surface.GetUnmanagedObject(), negativeHalfToo, &pNegative));
      return pNegative == null ? null : (Solid3d)RXObject.Create((IntPtr)pNegative, true);
    }

    public virtual unsafe Solid3d Slice(Plane plane, bool negativeHalfToo)
    {
      ZcDb3dSolid* pNegative = null;
      Interop.Check((int)Module1.Solid3dSliceByPlane(GetUnmanagedObject(), plane.GetUnmanagedObject(), negativeHalfToo, &pNegative));
      return pNegative == null ? null : (Solid3d)RXObject.Create((IntPtr)pNegative, true);
    }
  }
}
