/*
 * Exterior daylight setting: off 0, on 1 or automatic 2; default is off.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    [Wrapper("ZcGiToneOperatorParameters::ExteriorDaylightMode")]
    public enum ExteriorDaylightMode
    {
        DaylightOff = 0,
        DaylightOn = 1,
        DaylightAuto = 2
    }
}
