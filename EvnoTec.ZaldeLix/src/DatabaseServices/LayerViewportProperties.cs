/*
 * Exposes per-viewport overrides of one layer's properties. Every member forwards to the held
 * LayerTableRecord together with the stored viewport ObjectId, so the layer record keeps the
 * override data and this object stores no property values itself. Setting an Is...Overridden flag
 * to true installs the layer's own current value as the override, and setting it to false removes
 * that override. Only transparency can be read back; the other members are write-only.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed class LayerViewportProperties
    {
        private LayerTableRecord m_ltr;

        private ObjectId m_vpId;

        /// <summary>
        /// Neither argument is checked, so a null layer record fails only when a member is first
        /// used.
        /// </summary>
        internal LayerViewportProperties(LayerTableRecord ltr, ObjectId vp)
        {
            m_ltr = ltr;
            m_vpId = vp;
        }

        /// <summary>
        /// Delegates to the layer record's viewport override removal for this viewport rather than
        /// clearing any single property.
        /// </summary>
        public void RemoveOverrides()
        {
            m_ltr.RemoveViewportOverrides(m_vpId);
        }

        public Colors.Color Color
        {
            set
            {
                m_ltr.SetColorOverride(value, m_vpId);
            }
        }

        public bool IsColorOverridden
        {
            set
            {
                // True seeds the override with the layer's current color, so the override starts
                // out equal to the layer's own value.
                if (value)
                {
                    Colors.Color color = m_ltr.Color;
                    m_ltr.SetColorOverride(color, m_vpId);
                    return;
                }
                m_ltr.RemoveColorOverride(m_vpId);
            }
        }

        public bool IsLinetypeOverridden
        {
            set
            {
                if (value)
                {
                    ObjectId linetypeObjectId = m_ltr.LinetypeObjectId;
                    m_ltr.SetLinetypeObjectIdOverride(linetypeObjectId, m_vpId);
                    return;
                }
                m_ltr.RemoveLinetypeOverride(m_vpId);
            }
        }

        public bool IsLineWeightOverridden
        {
            set
            {
                if (value)
                {
                    LineWeight lineWeight = m_ltr.LineWeight;
                    m_ltr.SetLineWeightOverride(lineWeight, m_vpId);
                    return;
                }
                m_ltr.RemoveLineWeightOverride(m_vpId);
            }
        }

        public bool IsPlotStyleOverridden
        {
            set
            {
                if (value)
                {
                    ObjectId plotStyleNameId = m_ltr.PlotStyleNameId;
                    m_ltr.SetPlotStyleNameIdOverride(plotStyleNameId, m_vpId);
                    return;
                }
                m_ltr.RemovePlotStyleOverride(m_vpId);
            }
        }

        public ObjectId LinetypeObjectId
        {
            set
            {
                m_ltr.SetLinetypeObjectIdOverride(value, m_vpId);
            }
        }

        public LineWeight LineWeight
        {
            set
            {
                m_ltr.SetLineWeightOverride(value, m_vpId);
            }
        }

        /// <summary>
        /// Plot style can be overridden by name here or by ObjectId below; both forward to the
        /// layer record for this viewport.
        /// </summary>
        public string PlotStyleName
        {
            set
            {
                m_ltr.SetPlotStyleNameOverride(value, m_vpId);
            }
        }

        public ObjectId PlotStyleNameId
        {
            set
            {
                m_ltr.SetPlotStyleNameIdOverride(value, m_vpId);
            }
        }

        public bool IsTransparencyOverridden
        {
            get
            {
                bool isOverridden;
				// Only the out flag is used; the returned transparency value is discarded.
				m_ltr.GetTransparencyOverride(m_vpId, out isOverridden);
                return isOverridden;
            }
            set
            {
                if (value)
                {
                    Colors.Transparency transparency = m_ltr.Transparency;
                    // Goes through the Transparency setter below instead of calling the layer
                    // record directly, so both paths share one call to SetTransparencyOverride.
                    Transparency = transparency;
                    return;
                }
                m_ltr.RemoveTransparencyOverride(m_vpId);
            }
        }

        public Colors.Transparency Transparency
        {
            get
            {
                // Unlike IsTransparencyOverridden, this getter returns the override value itself
                // for this viewport.
                return m_ltr.GetTransparencyOverride(m_vpId, true);
            }
            set
            {
                m_ltr.SetTransparencyOverride(value, m_vpId);
            }
        }
    }
}
