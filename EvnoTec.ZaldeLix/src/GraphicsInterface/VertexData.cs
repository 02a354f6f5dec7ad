/*
 * Holds per-vertex data as plain managed arrays: mapping coordinates for two channel selections,
 * normals, true colors and an orientation flag, each set and read back by reference.
 */
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{ 
	[Wrapper("ZcGiVertexData")]
	public sealed class VertexData
	{
		internal Point3d[] m_AllCoords;
		internal EntityColor[] m_entityColors;
		internal Point3d[] m_MapCoords;
		internal Vector3d[] m_normals;
		internal OrientationType m_orientationFlag;

		public Point3d[] get_MappingCoords(MapChannel mapChannel)
		{
			// Only AllChannels and MapChannels have storage here, so any other channel value
			// returns null, and set_MappingCoords ignores it.
			if (MapChannel.AllChannels == mapChannel)
			{
				return this.m_AllCoords;
			}
			if (MapChannel.MapChannels == mapChannel)
			{
				return this.m_MapCoords;
			}
			return null;
		}

		public Vector3d[] GetNormalVectors()
		{
			return this.m_normals;
		}

		public EntityColor[] GetTrueColors()
		{
			return this.m_entityColors;
		}

		public void set_MappingCoords(MapChannel mapChannel, Point3d[] coords)
		{
			if (MapChannel.AllChannels == mapChannel)
			{
				this.m_AllCoords = coords;
			}
			else if (MapChannel.MapChannels == mapChannel)
			{
				this.m_MapCoords = coords;
			}
		}

		public void SetNormalVectors(Vector3d[] normal)
		{
			// The caller's array is kept rather than copied, so later edits to it show through
			// GetNormalVectors.
			this.m_normals = normal;
		}

		public void SetTrueColors(EntityColor[] colors)
		{
			this.m_entityColors = colors;
		}

		public OrientationType OrientationFlag
		{
			get
			{
				return this.m_orientationFlag;
			}
			set
			{
				this.m_orientationFlag = value;
			}
		}
	}
}
