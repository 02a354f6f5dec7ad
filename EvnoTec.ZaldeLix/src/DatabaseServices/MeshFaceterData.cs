/*
 * Holds eight faceting settings in a mutable value type: surface and normal deviation, grid ratio,
 * maximum edge length, three unsigned grid counts and a signed mesh type code. Every property
 * reads or writes its field directly with no range checks, and because this is a struct each copy
 * changes independently of the original.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// MeshFaceterData
  /// </summary>
  public struct MeshFaceterData
  {
    internal double devNormal;
    internal double devSurface;
    internal double gridRatio;
    internal double maxEdgeLength;
    internal ushort maxGrid;
    internal ushort minUGrid;
    internal ushort minVGrid;
    internal short meshType;

    /// <summary>
    /// Parameters map in order to devSurface, devNormal, gridRatio, maxEdgeLength, maxGrid,
    /// minUGrid, minVGrid and meshType; note that numGrid is stored as maxGrid.
    /// </summary>
    public MeshFaceterData(double surface, double normal, double gRatio, double eLength, ushort numGrid, ushort uGrid, ushort vGrid, short mType)
    {
      devSurface = surface;
      devNormal = normal;
      gridRatio = gRatio;
      maxEdgeLength = eLength;
      maxGrid = numGrid;
      minUGrid = uGrid;
      minVGrid = vGrid;
      meshType = mType;
    }

    public double FaceterDevSurface
    {
      get { return devSurface; }
      set { devSurface = value; }
    }

    public double FaceterDevNormal
    {
      get { return devNormal; }
      set { devNormal = value; }
    }

    public double FaceterGridRatio
    {
      get { return gridRatio; }
      set { gridRatio = value; }
    }

    public double FaceterMaxEdgeLength
    {
      get { return maxEdgeLength; }
      set { maxEdgeLength = value; }
    }
    public ushort FaceterMaxGrid
    {
      get { return maxGrid; }
      set { maxGrid = value; }
    }
    public ushort FaceterMinUGrid
    {
      get { return minUGrid; }
      set { minUGrid = value; }
    }

    public ushort FaceterMinVGrid
    {
      get { return minVGrid; }
      set { minVGrid = value; }
    }

    public short FaceterMeshType
    {
      get { return meshType; }
      set { meshType = value; }
    }
  }
}
