using System;

namespace de.jalrolor.docstop.win8.Util
{
    /// <summary>
    /// Distances on the earth's surface, built once on first use like StaticFieldUtil.
    /// </summary>
    class GeoLocationUtil
    {
        private const double EarthRadiusKilometres = 6371.0;

        private static GeoLocationUtil instance = null;

        private GeoLocationUtil()
        {
        }

        public static GeoLocationUtil Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GeoLocationUtil();
                }

                return instance;
            }
        }

        /// <summary>
        /// Great-circle distance in kilometres between two points given in degrees (haversine
        /// formula), rounded to the given number of decimals.
        /// </summary>
        public double CalculateDistance(double longitude1, double latitude1, double longitude2, double latitude2, int decimals)
        {
            double deltaLatitude = ToRadians(latitude2 - latitude1);
            double deltaLongitude = ToRadians(longitude2 - longitude1);

            double a = Math.Sin(deltaLatitude / 2) * Math.Sin(deltaLatitude / 2) +
                Math.Cos(ToRadians(latitude1)) * Math.Cos(ToRadians(latitude2)) *
                Math.Sin(deltaLongitude / 2) * Math.Sin(deltaLongitude / 2);
            double distance = EarthRadiusKilometres * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));

            return Math.Round(distance, decimals);
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
