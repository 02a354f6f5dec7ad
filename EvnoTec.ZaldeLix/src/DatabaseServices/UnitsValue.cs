/*
 * Drawing units 0 to 24 with Undefined as zero; 21 to 24 are US survey units.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum UnitsValue
    {
        Undefined = 0,
        Inches = 1,
        Feet = 2,
        Miles = 3,
        Millimeters = 4,
        Centimeters = 5,
        Meters = 6,
        Kilometers = 7,
        MicroInches = 8,
        Mils = 9,
        Yards = 10,
        Angstroms = 11,
        Nanometers = 12,
        Microns = 13,
        Decimeters = 14,
        Dekameters = 15,
        Hectometers = 16,
        Gigameters = 17,
        Astronomical = 18,
        LightYears = 19,
        Parsecs = 20,
        /// <summary>
        /// Up to 20 the names track Unit but the numbers differ: Meters is 6 here and Meter is 3 in
        /// Unit.
        /// </summary>
        USSurveyFeet = 21,
        USSurveyInch = 22,
        USSurveyYard = 23,
        USSurveyMile = 24
    }
}
