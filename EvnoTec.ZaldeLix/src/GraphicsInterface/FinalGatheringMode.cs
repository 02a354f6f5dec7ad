/*
 * Final gathering off 0, on 1 or automatic 2; default is off.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum FinalGatheringMode
    {
        FinalGatherOff = 0,
        FinalGatherOn = 1,
        FinalGatherAuto = 2
    }
}
