/*
 * Names four ways a swept entity and its path can be aligned; zero means none.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbSweepOptions::AlignOption")]
    public enum SweepOptionsAlignOption
    {
        NoAlignment = 0,
        AlignSweepEntityToPath = 1,
        TranslateSweepEntityToPath = 2,
        TranslatePathToSweepEntity = 3
    }
}
