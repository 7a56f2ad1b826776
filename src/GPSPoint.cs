/*
 * One track sample holding its position, time, three sensor readings and the speed and distances
 * that GPSTrack.buildSpeed fills in, with planar helpers for comparison and distance.
 */
using System;

namespace GoogleMap
{
	class GPSPoint
	{
		public double lon; 
		public double lat;
		public double time;
        public int speed;
        public int distFromSrc;
        public int distToDes;

        /// <summary>
        /// Raw sensor readings; GSensorTab shows them divided by 100 as G, so 150 reads 1.5G.
        /// </summary>
        public short gsX, gsY, gsZ;

		public GPSPoint()
		{
		}

        public GPSPoint(double lat, double lon, double time)
        {
            this.lon = lon;
            this.lat = lat;
            this.time = time;
        }

        public GPSPoint(double lat, double lon, double time,short gsx,short gsy,short gsz)
        {
            this.lon = lon;
            this.lat = lat;
            this.time = time;
            gsX = gsx;
            gsY = gsy;
            gsZ = gsz;
        }

        public bool equals(GPSPoint other)
        {
            // Compares position only; time is ignored.
            return other.lat == lat && other.lon == lon;
        }

        public double distance(GPSPoint other)
        {
            // Planar distance in degree units (lon as x, lat as y), not a ground distance.
            return Math.Sqrt((other.lon - lon) * (other.lon - lon) + (other.lat - lat) * (other.lat - lat));
        }

	}
}
