/*
 * Carries three read-only results of a revolve-curve check: whether the curve is closed, whether
 * its end points lie on the axis, and whether it is planar. The flags are internal fields set
 * within the assembly, and a parameterless instance reports false for all three.
 */
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Summary description for RevolveOptionsCheckRevolveCurveOut.  
  /// </summary>
  public partial class RevolveOptionsCheckRevolveCurveOut
  {
    internal bool m_closed;
    internal bool m_endPointsOnAxis;
    internal bool m_planar;

    
    public RevolveOptionsCheckRevolveCurveOut() { }

    public bool Closed
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_closed; }
    }

    public bool EndPointsOnAxis
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_endPointsOnAxis; }
    }

    public bool Planar
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_planar; }
    }
  }
}
