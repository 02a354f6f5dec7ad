/*
 * Keeps nine face attribute arrays in managed fields, each reached through a matching Get and Set
 * pair: colors, true colors, layers, mappers, materials, normal vectors, selection markers,
 * visibility and transparency. No native call is made. A setter stores the array reference it is
 * given and the getter returns that reference, so the caller and this object work on one shared
 * array.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using EvnoTec.ZaldeLix.Colors;
    using EvnoTec.ZaldeLix.DatabaseServices;
    using EvnoTec.ZaldeLix.Geometry;

    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcGiFaceData")]
    public sealed class FaceData
    {
        // Fields
        internal short[] m_colors;
        internal EntityColor[] m_entityColors;
        internal ObjectId[] m_layers;
        internal Mapper[] m_mappers;
        internal ObjectId[] m_materials;
        internal Vector3d[] m_normals;
        internal IntPtr[] m_selectionMarkers;
        internal byte[] m_visibility;
        internal Transparency[] m_transparency;

        // Methods

        public FaceData()
        {
        }

        /// <summary>
        /// An attribute that was never set reads back as null; the class neither compares array
        /// lengths nor requires any attribute to be present before use.
        /// </summary>
        public short[] GetColors()
        {
            return m_colors;
        }

        public ObjectId[] GetLayers()
        {
            return m_layers;
        }

        public Mapper[] GetMappers()
        {
            return m_mappers;
        }

        public ObjectId[] GetMaterials()
        {
            return m_materials;
        }

        public Vector3d[] GetNormalVectors()
        {
            return m_normals;
        }

        public IntPtr[] GetSelectionMarkers()
        {
            return m_selectionMarkers;
        }

        public EntityColor[] GetTrueColors()
        {
            return m_entityColors;
        }

        public byte[] GetVisibility()
        {
            return m_visibility;
        }

        public Transparency[] GetTransparency()
        {
            return m_transparency;
        }

        public void SetColors(short[] colors)
        {
            m_colors = colors;
        }

        public void SetLayers(ObjectId[] layers)
        {
            m_layers = layers;
        }

        public void SetMappers(Mapper[] mappers)
        {
            m_mappers = mappers;
        }

        public void SetMaterials(ObjectId[] materials)
        {
            m_materials = materials;
        }

        /// <summary>
        /// The parameter is named normal but takes the whole array of normal vectors, which is
        /// stored as-is in m_normals.
        /// </summary>
        public void SetNormalVectors(Vector3d[] normal)
        {
            m_normals = normal;
        }

        public void SetSelectionMarkers(IntPtr[] selectionMarker)
        {
            m_selectionMarkers = selectionMarker;
        }

        public void SetTrueColors(EntityColor[] colors)
        {
            m_entityColors = colors;
        }

        public void SetVisibility(byte[] visibility)
        {
            m_visibility = visibility;
        }

        /// <summary>
        /// Passing null here puts transparency back in the same state as never having been set,
        /// since the field simply takes the given reference.
        /// </summary>
        public void SetTransparency(Transparency[] transparency)
        {
            m_transparency = transparency;
        }
    }

}
