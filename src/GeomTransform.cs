using System;

namespace GoogleMap
{
    /// <summary>
    /// Ground distances between WGS84 positions.
    /// </summary>
    class GeomTransform
    {
        const double earthRadius = 6371008.8;

        /// <summary>
        /// Great-circle distance in metres, by the haversine formula on the mean earth radius.
        /// </summary>
        public double getDistance(double lon1, double lat1, double lon2, double lat2)
        {
            double dlat = (lat2 - lat1) * Math.PI / 180;
            double dlon = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dlat / 2) * Math.Sin(dlat / 2) +
                Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dlon / 2) * Math.Sin(dlon / 2);
            return 2 * earthRadius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }
    }
}
