/*
 * Raster image length units numbered 0 to 20, with None as zero.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcGiRasterImage::Units")]
    public enum Unit
    {
        None = 0,
        Millimeter = 1,
        Centimeter = 2,
        Meter = 3,
        Kilometer = 4,
        /// <summary>
        /// Numbers differ from UnitsValue: Inch is 5 here but Inches is 1 there, so map between the
        /// two by name.
        /// </summary>
        Inch = 5,
        Foot = 6,
        Yard = 7,
        Mile = 8,
        Microinches = 9,
        Mils = 10,
        Angstroms = 11,
        Nanometers = 12,
        Microns = 13,
        Decimeters = 14,
        Dekameters = 15,
        Hectometers = 16,
        GigaMeters = 17,
        Astronomical = 18,
        LightYears = 19,
        Parsecs = 20
    }
}
