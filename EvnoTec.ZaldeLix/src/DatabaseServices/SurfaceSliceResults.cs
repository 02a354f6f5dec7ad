using System;
using EvnoTec.ZaldeLix.Geometry;
using System.Windows.Media.Media3D;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Defines the output and results from a call to the
    /// EvnoTec.ZaldeLix.DatabaseServices.Surface.Slice method, both EvnoTec.ZaldeLix.DatabaseServices.Surface
    /// objects representing the pieces of the Surface instance on which
    /// it is called, as intersected by a EvnoTec.ZaldeLix.Geometry.Plane (the planar or
    /// 3D solid object, in Slice jargon, the "Cut Plane", below).
    /// </summary>
    public struct SurfaceSliceResults
    {
        /// <summary>
        /// Fields stay internal so the slicing code can fill them while callers see read-only
        /// properties.
        /// </summary>
        internal Surface m_negativeHalfSurface;
        internal Surface m_newSurface;

        /// <summary>
        /// Defines the output and results from a call to the
        /// EvnoTec.ZaldeLix.DatabaseServices.Surface.Slice method.
        /// </summary>
        /// <param name="negativeHalfSurface">EvnoTec.ZaldeLix.DatabaseServices.Surface object including normals opposite the cut plane</param>
        /// <param name="newSurface">EvnoTec.ZaldeLix.DatabaseServices.Surface object, the piece of the original coplanar with the cut plane</param>
        public SurfaceSliceResults(Surface negativeHalfSurface, Surface newSurface)
        {
            // Either argument may be null; nothing is checked here.
            m_negativeHalfSurface = negativeHalfSurface;
            m_newSurface = newSurface;
        }

        /// <summary>
        /// The Surface properties of the halves; Get only, can't set
        /// </summary>
        public Surface NegativeHalfSurface
        {
            get
            {
                return m_negativeHalfSurface;
            }
            // The setter accepts only the value already held, so assigning the same surface is a
            // no-op and anything else throws.
            set
            {
                // Uses Surface's != operator, so what counts as the same value depends on that
                // operator, not necessarily on reference identity.
                if (value != m_negativeHalfSurface)
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
            }
        }
        /// <summary>
        /// The Surface properties of the halves; Get only, can't set
        /// </summary>
        public Surface NewSurface
        {
            get
            {
                return m_newSurface;
            }
            // Same rule as NegativeHalfSurface: only reassigning the current value is allowed.
            set
            {
                if (value != m_newSurface)
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
            }
        }
    }
}
