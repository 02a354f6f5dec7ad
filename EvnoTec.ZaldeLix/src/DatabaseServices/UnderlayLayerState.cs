/*
 * Off (0) or On (1) state of an underlay layer; default is Off.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("OdUnderlayLayer::State")]
    public enum UnderlayLayerState
    {
        Off = 0,
        On = 1
    }
}
