/*
 * Reads a layer's own color, linetype, lineweight, plot style and transparency, and sets, reads
 * and removes their overrides for one viewport, each by a direct call on the native layer record.
 * Each ObjectId crosses to native code as a new ZcDbObjectId whose m_val is the id's m_id, and
 * each setter and remover passes the native status to Interop.Check. Transparency crosses as its
 * mWhole value both ways, so a transparency read back holds the raw native value.
 */
using System;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The layer's own properties and its per-viewport overrides that LayerViewportProperties reads and sets.
    public partial class LayerTableRecord
    {
        public unsafe Color Color
        {
            get
            {
                // The native call fills the native object of this new Color, so each read returns
                // a fresh Color.
                Color color = new Color();
                Module1.LayerTableRecordColor(GetUnmanagedObject(), color.GetUnmanagedObject());
                return color;
            }
        }

        public unsafe ObjectId LinetypeObjectId
        {
            get
            {
                // The native id comes back by value; the ObjectId is built from the address of
                // this local copy.
                ZcDbObjectId id = Module1.LayerTableRecordLinetypeObjectId(GetUnmanagedObject());
                return new ObjectId(&id);
            }
        }

        public unsafe LineWeight LineWeight
        {
            // The native integer is cast to LineWeight as it stands.
            get { return (LineWeight)Module1.LayerTableRecordLineWeight(GetUnmanagedObject()); }
        }

        public unsafe ObjectId PlotStyleNameId
        {
            get
            {
                ZcDbObjectId id = Module1.LayerTableRecordPlotStyleNameId(GetUnmanagedObject());
                return new ObjectId(&id);
            }
        }

        public unsafe Transparency Transparency
        {
            get { return new Transparency { mWhole = Module1.LayerTableRecordTransparency(GetUnmanagedObject()) }; }
        }

        public unsafe void SetColorOverride(Color color, ObjectId viewportId)
        {
            Interop.Check((int)Module1.LayerTableRecordSetColorOverride(GetUnmanagedObject(), color.GetUnmanagedObject(), new ZcDbObjectId { m_val = viewportId.m_id }));
        }

        public unsafe void SetLinetypeObjectIdOverride(ObjectId linetypeId, ObjectId viewportId)
        {
            Interop.Check((int)Module1.LayerTableRecordSetLinetypeOverride(GetUnmanagedObject(), new ZcDbObjectId { m_val = linetypeId.m_id }, new ZcDbObjectId { m_val = viewportId.m_id }));
        }

        public unsafe void SetLineWeightOverride(LineWeight lineWeight, ObjectId viewportId)
        {
            Interop.Check((int)Module1.LayerTableRecordSetLineWeightOverride(GetUnmanagedObject(), (int)lineWeight, new ZcDbObjectId { m_val = viewportId.m_id }));
        }

        public unsafe void SetPlotStyleNameIdOverride(ObjectId plotStyleNameId, ObjectId viewportId)
        {
            // A plot style override can be set by the id of a plot style name or, below, by the
            // name itself; both name the viewport by id.
            Interop.Check((int)Module1.LayerTableRecordSetPlotStyleNameIdOverride(GetUnmanagedObject(), new ZcDbObjectId { m_val = plotStyleNameId.m_id }, new ZcDbObjectId { m_val = viewportId.m_id }));
        }

        public unsafe void SetPlotStyleNameOverride(string plotStyleName, ObjectId viewportId)
        {
            // The name is pinned for the native call; a null name gives a null pointer.
            fixed (char* pName = plotStyleName)
            {
                Interop.Check((int)Module1.LayerTableRecordSetPlotStyleNameOverride(GetUnmanagedObject(), pName, new ZcDbObjectId { m_val = viewportId.m_id }));
            }
        }

        public unsafe void SetTransparencyOverride(Transparency transparency, ObjectId viewportId)
        {
            Interop.Check((int)Module1.LayerTableRecordSetTransparencyOverride(GetUnmanagedObject(), transparency.mWhole, new ZcDbObjectId { m_val = viewportId.m_id }));
        }

        /// <summary>
        /// The transparency the viewport shows the layer in; with no override, the layer's own.
        /// </summary>
        public unsafe Transparency GetTransparencyOverride(ObjectId viewportId, bool useLayerValueIfNotOverridden)
        {
            // Both overloads call LayerTableRecordTransparencyOverride; this one passes the flag
            // by value, the internal one passes the address of a bool that the call sets.
            return new Transparency { mWhole = Module1.LayerTableRecordTransparencyOverride(GetUnmanagedObject(), new ZcDbObjectId { m_val = viewportId.m_id }, useLayerValueIfNotOverridden) };
        }

        /// <summary>
        /// The same transparency, and whether the viewport overrides the layer's own.
        /// </summary>
        internal unsafe Transparency GetTransparencyOverride(ObjectId viewportId, out bool isOverridden)
        {
            // A local bool is used because the address of an out parameter can't be taken without
            // fixed; its value is copied to isOverridden after the call.
            bool overridden = false;
            Transparency transparency = new Transparency { mWhole = Module1.LayerTableRecordTransparencyOverride(GetUnmanagedObject(), new ZcDbObjectId { m_val = viewportId.m_id }, &overridden) };
            isOverridden = overridden;
            return transparency;
        }

        public unsafe void RemoveColorOverride(ObjectId viewportId)
        {
            Interop.Check((int)Module1.LayerTableRecordRemoveColorOverride(GetUnmanagedObject(), new ZcDbObjectId { m_val = viewportId.m_id }));
        }

        public unsafe void RemoveLinetypeOverride(ObjectId viewportId)
        {
            Interop.Check((int)Module1.LayerTableRecordRemoveLinetypeOverride(GetUnmanagedObject(), new ZcDbObjectId { m_val = viewportId.m_id }));
        }

        public unsafe void RemoveLineWeightOverride(ObjectId viewportId)
        {
            Interop.Check((int)Module1.LayerTableRecordRemoveLineWeightOverride(GetUnmanagedObject(), new ZcDbObjectId { m_val = viewportId.m_id }));
        }

        public unsafe void RemovePlotStyleOverride(ObjectId viewportId)
        {
            Interop.Check((int)Module1.LayerTableRecordRemovePlotStyleOverride(GetUnmanagedObject(), new ZcDbObjectId { m_val = viewportId.m_id }));
        }

        public unsafe void RemoveTransparencyOverride(ObjectId viewportId)
        {
            Interop.Check((int)Module1.LayerTableRecordRemoveTransparencyOverride(GetUnmanagedObject(), new ZcDbObjectId { m_val = viewportId.m_id }));
        }

        public unsafe void RemoveViewportOverrides(ObjectId viewportId)
        {
            // One native call covers the viewport's overrides on this layer, where each Remove
            // method above covers one property.
            Interop.Check((int)Module1.LayerTableRecordRemoveViewportOverrides(GetUnmanagedObject(), new ZcDbObjectId { m_val = viewportId.m_id }));
        }
    }
}
