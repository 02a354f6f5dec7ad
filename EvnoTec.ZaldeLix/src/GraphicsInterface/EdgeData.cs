/*
 * Holds six attribute arrays (colors, true colors, layers, linetypes, selection markers and
 * visibility) as plain managed fields, each with a Get and Set pair. No native object is involved.
 * A setter stores the caller's array reference, and the getter hands back that same reference. The
 * caller and this object therefore share one array, so later edits made by either side are seen by
 * the other.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using EvnoTec.ZaldeLix.Colors;
    using EvnoTec.ZaldeLix.DatabaseServices;

    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcGiEdgeData")]
    public class EdgeData
    {
        // Fields
        internal short[] m_colors;
        internal EntityColor[] m_entityColors;
        internal ObjectId[] m_layers;
        internal ObjectId[] m_linetypes;
        internal IntPtr[] m_selectionMarkers;
        internal byte[] m_visibility;

        // Methods

        public EdgeData()
        {
        }

        /// <summary>
        /// Getters return the stored reference untouched: an attribute whose setter never ran reads
        /// back as null, and nothing checks that the arrays share a length.
        /// </summary>
        public short[] GetColors()
        {
            return m_colors;
        }

        public ObjectId[] GetLayers()
        {
            return m_layers;
        }

        public ObjectId[] GetLineTypes()
        {
            return m_linetypes;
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

        public void SetColors(short[] colors)
        {
            m_colors = colors;
        }

        public void SetLayers(ObjectId[] layers)
        {
            m_layers = layers;
        }

        public void SetLineTypes(ObjectId[] lineTypes)
        {
            m_linetypes = lineTypes;
        }

        public void SetSelectionMarkers(IntPtr[] selectionMarkers)
        {
            m_selectionMarkers = selectionMarkers;
        }

        public void SetTrueColors(EntityColor[] colors)
        {
            m_entityColors = colors;
        }

        public void SetVisibility(byte[] visibility)
        {
            m_visibility = visibility;
        }
    }

}
