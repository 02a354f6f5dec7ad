/*
 * Carries three read-only flags from the loft curve checks: all closed, all open and all planar.
 * The backing fields are internal, so code inside the assembly sets them and callers only read
 * them through the properties.
 */
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices;

public class LoftOptionsCheckCurvesOut
{
    internal bool m_allClosed;

    internal bool m_allOpen;

    internal bool m_allPlanar;

    public bool AllClosed
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_allClosed;
        }
    }

    public bool AllOpen
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_allOpen;
        }
    }

    public bool AllPlanar
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_allPlanar;
        }
    }

    public LoftOptionsCheckCurvesOut()
    {
    }

    internal LoftOptionsCheckCurvesOut(LoftOptions loftOptions, Entity[] crossSectionCurves, Entity[] guideCurves, Entity pPathCurve, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
    {
    }

    internal LoftOptionsCheckCurvesOut(LoftOptions loftOptions, Entity[] crossSectionCurves, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
    {
    }
}
