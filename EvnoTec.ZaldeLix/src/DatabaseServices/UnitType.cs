/*
 * Unit categories as bits; AngleNotTransformed is 65536, bit 16, far above Percentage 32.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum UnitType
    {
        Unitless = 0,
        Distance = 1,
        Angle = 2,
        Area = 4,
        Volume = 8,
        Currency = 16,
        Percentage = 32,
        AngleNotTransformed = 65536
    }
}
