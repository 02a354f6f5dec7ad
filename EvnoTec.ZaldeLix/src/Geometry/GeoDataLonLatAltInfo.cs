/*
 * Holds a longitude, latitude and altitude triple as a mutable value with read-write properties
 * and no range checks.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    public struct GeoDataLonLatAltInfo
    {
        internal double alt;
        internal double lat;
        internal double lon;

        /// <summary>
        /// Arguments come in longitude, latitude, altitude order, the reverse of the field order;
        /// for (10, 20, 5), Longitude is 10 and Altitude is 5.
        /// </summary>
        public GeoDataLonLatAltInfo(double dbLong, double dbLat, double dbAlt)
        {
            this.lon = dbLong;
            this.lat = dbLat;
            this.alt = dbAlt;
        }

        public double Altitude
        {
            get
            {
                return this.alt;
            }
            set
            {
                this.alt = value;
            }
        }

        public double Latitude
        {
            get
            {
                return this.lat;
            }
            set
            {
                this.lat = value;
            }
        }

        public double Longitude
        {
            get
            {
                return this.lon;
            }
            set
            {
                this.lon = value;
            }
        }
    }
}
