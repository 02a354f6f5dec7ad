using System;
using System.Drawing;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    internal sealed partial class ImpGdiDrawObject
    {
        /// <summary>
        /// Height and width are read from the native object on every access; nothing is cached
        /// here.
        /// </summary>
        public override unsafe int Height => Module1.GiGdiDrawObjectHeight((ZcGiGdiDrawObject*)UnmanagedObject.ToPointer());
        public override unsafe int Width => Module1.GiGdiDrawObjectWidth((ZcGiGdiDrawObject*)UnmanagedObject.ToPointer());

        /// <summary>
        /// The rectangle goes across as X, Y, Width and Height, not as two corners.
        /// </summary>
        public override unsafe bool Draw(IntPtr hDC, Rectangle bounds) =>
            Module1.GiGdiDrawObjectDraw((ZcGiGdiDrawObject*)UnmanagedObject.ToPointer(), (void*)hDC, bounds.X, bounds.Y, bounds.Width, bounds.Height);
    }
}
