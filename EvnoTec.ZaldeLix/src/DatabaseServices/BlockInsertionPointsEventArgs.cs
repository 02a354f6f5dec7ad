/*
 * Carries the data of a block insertion-points notification: a block table record, a collection of
 * insertion points and a matching collection of alignment vectors, each exposed read-only. The
 * class does not derive from EventArgs, and only the three-argument constructor can be called from
 * outside.
 */
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Provides access to data about a SetBlockInstertionPoints event.
  /// </summary>
  public class BlockInsertionPointsEventArgs
  {
    #region fields

    BlockTableRecord m_pBTR;
    Vector3dCollection m_pDirs;
    Point3dCollection m_pPts;

    #endregion

    #region constructors

    public BlockInsertionPointsEventArgs(BlockTableRecord blockTableRecord, Point3dCollection points, Vector3dCollection alignmentVectors)
    {
      m_pBTR = blockTableRecord;
      m_pDirs = alignmentVectors;
      m_pPts = points;
    }

    private BlockInsertionPointsEventArgs() { }

    #endregion

    #region properties

    public Vector3dCollection AlignmentVectors
    {
      get { return m_pDirs; }
    }

    public BlockTableRecord BlockTableRecord
    {
      get { return m_pBTR; }
    }

    public Point3dCollection InsertionPoints
    {
      get { return m_pPts; }
    }

    #endregion
  }
}
