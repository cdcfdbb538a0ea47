// Stands in for Shorthand.Geodesy (GeodeticCoordinate, DistanceCalculator.Haversine): the great-circle distance
// in metres between two coordinates by the haversine formula on a sphere of the Earth's mean radius.
using System;

namespace Shorthand.Geodesy
{
    public class GeodeticCoordinate
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public static class DistanceCalculator
    {
        const double EarthMeanRadiusMetres = 6371008.8;

        public static double Haversine(GeodeticCoordinate a, GeodeticCoordinate b)
        {
            double lat1 = ToRadians(a.Latitude), lat2 = ToRadians(b.Latitude);
            double dLat = lat2 - lat1, dLon = ToRadians(b.Longitude - a.Longitude);
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                     + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * EarthMeanRadiusMetres * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }

        static double ToRadians(double degrees) => degrees * Math.PI / 180;
    }
}
