using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public partial class PolyFaceMesh
  {
    /// <summary>
    /// The ids of the vertices, through a new native vertex iterator.
    /// </summary>
    public unsafe IEnumerator GetEnumerator()
    {
      return new ObjectIterator((IntPtr)UnsafeNativeMethods.ZcPolyFaceMesh.CreateVertexIterator(GetUnmanagedObject()), true);
    }
  }
}
