/*
 * Read-only result of a hit test on a section: a segment index, the point on that segment and the
 * sub-item that was hit. The fields are internal and set within the assembly, and a default
 * instance reports index 0.
 */
using System;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Summary description for SectionHitTestInfo.  
  /// </summary>
  /// 
  public struct SectionHitTestInfo
  {
    internal int m_index;
    internal Point3d m_ptOnSegment;
    internal SectionSubItem m_subItem;

    public int Index
    {
      get { return m_index; }
    }

    public Point3d PtOnSegment
    {
      get { return m_ptOnSegment; }
    }

    public SectionSubItem SubItem
    {
      get { return m_subItem; }
    }
  }
}
