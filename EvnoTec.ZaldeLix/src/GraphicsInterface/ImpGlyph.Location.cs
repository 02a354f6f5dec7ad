using System;
using System.Drawing;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    internal sealed partial class ImpGlyph
    {
        /// <summary>
        /// Passes the address of the by-value parameter, reinterpreted as the native point type.
        /// </summary>
        public override unsafe void SetLocation(Point3d point) => Module1.GiGlyphSetLocation(GetUnmanagedObject(), (ZcGePoint3d*)&point);
    }
}
