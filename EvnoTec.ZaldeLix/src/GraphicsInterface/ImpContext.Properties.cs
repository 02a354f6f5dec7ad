using System;
using System.Drawing;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    // The members of the native-backed graphics wrappers (ImpContext.cs, ImpGdiDrawObject.cs,
    // ImpGlyph.cs), each forwarded to the native object.
    internal sealed partial class ImpContext
    {
        public override unsafe Database Database => Database.Create((IntPtr)Module1.GiContextDatabase(GetUnmanagedObject()), false);
        public override unsafe bool IsPlotGeneration => Module1.GiContextIsPlotGeneration(GetUnmanagedObject());
        public override unsafe bool IsPostScriptOut => Module1.GiContextIsPostScriptOut(GetUnmanagedObject());
        public override unsafe bool IsBoundaryClipping => Module1.GiContextIsBoundaryClipping(GetUnmanagedObject());
    }


}
