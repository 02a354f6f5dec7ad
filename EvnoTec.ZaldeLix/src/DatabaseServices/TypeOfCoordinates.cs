/*
 * Coordinate kinds 0 to 3, declared from highest value to lowest.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum TypeOfCoordinates
    {
        CoordinateTypeGeographic = 3,
        CoordinateTypeGrid = 2,
        CoordinateTypeLocal = 1,
        CoordinateTypeUnknown = 0
    }
}
