using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// The kind of a hatch loop, as the native hatch numbers it: a set of flags, of which the
    /// polyline flag (2) says the loop is a polyline rather than curves.
    /// </summary>
    [Flags]
    [Wrapper("ZcDbHatch::HatchLoopType")]
    public enum HatchLoopTypes
    {
    }

    public sealed partial class HatchLoop
    {
        private BulgeVertexCollection m_polyline;
    }

}
