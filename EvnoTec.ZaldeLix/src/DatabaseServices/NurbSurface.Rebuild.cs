using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class NurbSurface
    {
        /// <summary>
        /// Rebuilds the surface with the given degrees and control point counts; restore keeps the
        /// old surface's shape as closely as it can.
        /// </summary>
        public unsafe void Rebuild(int iUDegree, int iVDegree, int iNumUCtrlPts, int iNumVCtrlPts, bool restore)
        {
            Interop.Check((int)Module1.NurbSurfaceRebuild(GetUnmanagedObject(), iUDegree, iVDegree, iNumUCtrlPts, iNumVCtrlPts, restore));
        }
    }
}
