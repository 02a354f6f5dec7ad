/*
 * Value type holding from and to points, an up direction and a 2D view field; the constructor
 * stores them unchecked and the getters return them.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
    using EvnoTec.ZaldeLix.Geometry;

    public struct SpatialFilterVolume
  {
    internal Point3d m_fromPoint;
    internal Point3d m_toPoint;
    internal Vector3d m_upDir;
    internal Vector2d m_viewField;

    public SpatialFilterVolume(
        Point3d fromPoint,
        Point3d toPoint,
        Vector3d upDir,
        Vector2d viewField
    )
    {
      // No validation is done, so, for example, equal from and to points are accepted as given.
      m_fromPoint = fromPoint;
      m_toPoint = toPoint;
      m_upDir = upDir;
      m_viewField = viewField;
    }

    public Point3d FromPoint
    {
      get
      {
        return m_fromPoint;
      }
    }

    public Point3d ToPoint
    {
      get
      {
        return m_toPoint;
      }
    }

    public Vector3d UpDirection
    {
      get
      {
        return m_upDir;
      }
    }

    public Vector2d ViewField
    {
      get
      {
        return m_viewField;
      }
    }
  }
}
