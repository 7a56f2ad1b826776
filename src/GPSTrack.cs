/*
 * Holds the samples of one trip in time order and answers queries against them: the sample at a
 * time, an interpolated position at a time, and the nearest route point to a coordinate.
 * buildSpeed derives each sample's speed and distances plus the track totals, so those totals are
 * valid only after it has run on the finished list. Time lookups scan from the start and rely on
 * ascending times. getPoint by time caches its last segment in lastSegIndex, so calls with slowly
 * rising times test nearby segments before scanning.
 */
using System;
using System.Collections;

namespace GoogleMap
{
    class GPSTrack
    {
        /// <summary>
        /// Zero ticks until setStartTime is called.
        /// </summary>
        DateTime startTime = new DateTime(0);
        public ArrayList pointArray = new ArrayList();
        GeomTransform distTransformer = new GeomTransform();
        int totalDist = 0;
        int maxSpeed = 0;
        int minSpeed = 0;
        int avgSpeed = 0;


        /// <summary>
        /// Index of the end sample of the segment last used by getPoint(time); 0 means no usable
        /// cache.
        /// </summary>
        int lastSegIndex = 0;

        public void addPoint(double lat, double lon, double time)
        {
            pointArray.Add(new GPSPoint(lat, lon, time));
        }

        public void addPoint(double lat, double lon, double time,short gsx,short gsy,short gsz)
        {
            pointArray.Add(new GPSPoint(lat, lon, time, gsx, gsy, gsz));
        }

        public void setStartTime(DateTime time)
        {
            startTime = time;
        }

        public DateTime getStartTime()
        {
            return startTime;
        }

        public bool isEmpty()
        {
            return pointArray.Count <= 0;
        }

        /// <summary>
        /// Returns the index of the sample just before the first one at or after time, so an exact
        /// match gives the previous sample. With times 0,1,2: time 1.5 gives 1 and time 1 gives 0.
        /// Times at or before the first sample give 0, later than all give Count-1, and an empty
        /// list gives -1.
        /// </summary>
        public int getIndex(double time)
        {
            for (int i = 0; i < pointArray.Count; i++)
            {
                GPSPoint myPoint = (GPSPoint)pointArray[i];
                if (myPoint.time < time)
                    continue;

                if (i == 0) return i;

                return (i - 1);
            }
            return pointArray.Count - 1;
        }

        /// <summary>
        /// Fills point with the position linearly interpolated at time, clamping to the first or
        /// last sample outside the track; false only for an empty list. Example: pre at t=10, lon 2
        /// and cur at t=20, lon 4, time 15 gives lon 2 + 2*5/10 = 3.
        /// </summary>
        public bool getPoint(double time, GPSPoint point)
        {
            if (pointArray.Count <= 0)
                return false;

            // The cache needs samples on both sides of lastSegIndex, so the initial 0 and the last
            // index go straight to the scan.
            if (0 < lastSegIndex && lastSegIndex < pointArray.Count - 1)
            {
                GPSPoint pre, cur, aft;
                pre = (GPSPoint)pointArray[lastSegIndex - 1];
                cur = (GPSPoint)pointArray[lastSegIndex];
                aft = (GPSPoint)pointArray[lastSegIndex + 1];

                if (cur.time >= time && pre.time < time)
                {
                    point.lon = pre.lon + (cur.lon - pre.lon) * (time - pre.time) / (cur.time - pre.time);
                    point.lat = pre.lat + (cur.lat - pre.lat) * (time - pre.time) / (cur.time - pre.time);
                    point.time = time;
                    return true;
                }

                if (aft.time >= time && cur.time < time)
                {
                    point.lon = cur.lon + (aft.lon - cur.lon) * (time - cur.time) / (aft.time - cur.time);
                    point.lat = cur.lat + (aft.lat - cur.lat) * (time - cur.time) / (aft.time - cur.time);
                    point.time = time;
                    // Time moved into the next segment, so the cache advances with it.
                    lastSegIndex++;
                    return true;
                }
            }

            for (int i = 0; i < pointArray.Count; i++)
            {
                GPSPoint myPoint = (GPSPoint)pointArray[i];
                if (myPoint.time < time)
                    continue;

                // Time at or before the first sample clamps to that sample.
                if (i == 0)
                {
                    point.lon = myPoint.lon;
                    point.lat = myPoint.lat;
                    point.time = myPoint.time;
                    return true;
                }

                GPSPoint prePoint = (GPSPoint)pointArray[i - 1];
                // prePoint was skipped because its time is below time, and myPoint's time is at or
                // above it, so the divisor is positive.
                point.lon = prePoint.lon + (myPoint.lon - prePoint.lon) * (time - prePoint.time) / (myPoint.time - prePoint.time);
                point.lat = prePoint.lat + (myPoint.lat - prePoint.lat) * (time - prePoint.time) / (myPoint.time - prePoint.time);
                point.time = time;

                lastSegIndex = i;
                return true;
            }

            // Every sample is earlier than time, so the result clamps to the last one.
            GPSPoint lastPoint = (GPSPoint)pointArray[pointArray.Count - 1];
            point.lon = lastPoint.lon;
            point.lat = lastPoint.lat;
            point.time = lastPoint.time;
            return true;
        }

        /// <summary>
        /// Fills point with the nearest point on the polyline through all samples, with a time
        /// interpolated along that segment; false only for an empty list.
        /// </summary>
        public bool getPoint(double lat, double lon, GPSPoint point)
        {
            if (pointArray.Count <= 0)
                return false;

            GPSPoint p = new GPSPoint();

            p.lon = lon;
            p.lat = lat;

            double minDist = double.MaxValue;
            GPSPoint tmpPoint = new GPSPoint();
            // The first pass tests the first sample alone, so a track of one sample gives it.
            for (int i = 0; i < pointArray.Count; i++)
            {
                double dist = distancePointLine(p, (GPSPoint)pointArray[Math.Max(0, i - 1)], (GPSPoint)pointArray[i], tmpPoint);
                // Strict less-than keeps the earliest segment when distances tie.
                if (dist < minDist)
                {
                    minDist = dist;
                    point.lon = tmpPoint.lon;
                    point.lat = tmpPoint.lat;
                    point.time = tmpPoint.time;
                }

            }

            return true;
        }

        /// <summary>
        /// Speed per sample is distance times 3600 over the time gap, and SpeedTab shows it as
        /// km/h. Interior samples use both neighbours, or only the side whose gap is at least 1.
        /// Example: speed1 = (int)3.6 = 3 and speed2 = (int)7.2 = 7 average to 5. A sample with
        /// both gaps under 1 keeps its speed and distFromSrc. Needs at least two samples.
        /// </summary>
        public void buildSpeed()
        {
            if (pointArray.Count <= 1)
                return;

            maxSpeed = 0;
            totalDist = 0;
            // Stays int.MaxValue when no interior sample passes the gap test, as with a two-sample
            // track.
            minSpeed = int.MaxValue;

            GPSPoint p, p1, p2;

            for (int i = 1; i < pointArray.Count - 1; i++)
            {
                p = (GPSPoint)pointArray[i];
                p1 = (GPSPoint)pointArray[i - 1];
                p2 = (GPSPoint)pointArray[i + 1];

                double dist1 = distTransformer.getDistance(p.lon, p.lat, p1.lon, p1.lat);
                double dist2 = distTransformer.getDistance(p.lon, p.lat, p2.lon, p2.lat);

                if (Math.Abs(p.time - p1.time) >= 1 || Math.Abs(p.time - p2.time) >= 1)
                {
                    int speed1 = (int)(dist1 * 3600 / Math.Abs(p.time - p1.time));
                    int speed2 = (int)(dist2 * 3600 / Math.Abs(p.time - p2.time));
                    if (Math.Abs(p.time - p1.time) < 1)
                        p.speed = speed2;
                    else if (Math.Abs(p.time - p2.time) < 1)
                        p.speed = speed1;
                    else
                        p.speed = (speed1 + speed2) / 2;

                    if (p.speed > maxSpeed) maxSpeed = p.speed;
                    if (p.speed < minSpeed) minSpeed = p.speed;

                    // The distance to the previous sample is truncated to int before being added,
                    // and only for samples that pass the gap test.
                    totalDist += (int)dist1;
                    p.distFromSrc = totalDist;
                }

            }

            p = (GPSPoint)pointArray[0];
            p2 = (GPSPoint)pointArray[1];

            // Under 1 apart, the first sample copies the second sample's speed instead of dividing
            // by a tiny gap.
            if (p2.time - p.time < 1)
            {
                p.speed = p2.speed;
            }
            else
            {
                p.speed = (int)(distTransformer.getDistance(p.lon, p.lat, p2.lon, p2.lat) * 3600 / Math.Abs(p2.time - p.time));
            }


            p.distFromSrc = 0;

            p = (GPSPoint)pointArray[pointArray.Count - 1];
            p1 = (GPSPoint)pointArray[pointArray.Count - 2];

            if (p.time - p1.time < 1)
            {
                p.speed = p1.speed;
            }
            else
            {
                p.speed = (int)(distTransformer.getDistance(p.lon, p.lat, p1.lon, p1.lat) * 3600 / Math.Abs(p1.time - p.time));
            }
            // The final segment is added here because the loop stops before the last sample.
            totalDist += (int)distTransformer.getDistance(p.lon, p.lat, p1.lon, p1.lat);
            // Uses the last sample's time as the elapsed time, so it treats times as counting from
            // zero.
            avgSpeed = (int)(totalDist * 3600 / p.time);

            p.distFromSrc = totalDist;
            // Samples that never got distFromSrc keep 0, so their distToDes equals totalDist.
            for (int i = pointArray.Count - 1; i >= 0; i--)
            {
                p = (GPSPoint)pointArray[i];
                p.distToDes = totalDist - p.distFromSrc;
            }
        }

        public int getMaxSpeed()
        {
            return maxSpeed;
        }

        public int getMinSpeed()
        {
            return minSpeed;
        }

        public int getAvgSpeed()
        {
            return avgSpeed;
        }

        public int getTotalDist()
        {
            return totalDist;
        }

        /// <summary>
        /// Distance from p to segment AB in coordinate units. res receives the nearest point on the
        /// segment, with its time interpolated. A segment whose ends coincide falls back to A.
        /// </summary>
        public static double distancePointLine(GPSPoint p, GPSPoint A, GPSPoint B, GPSPoint res)
        {
            if (A.equals(B))
            {
                res.lon = A.lon;
                res.lat = A.lat;
                res.time = A.time;
                return p.distance(A);
            }

            // side is the projection of p onto AB as a fraction of AB (lon as x, lat as y).
            // Example: A(0,0), B(2,0), p(1,1) gives (1*2)/4 = 0.5, so res is (1,0) with time
            // halfway between A and B.
            double side = ((p.lon - A.lon) * (B.lon - A.lon) + (p.lat - A.lat) * (B.lat - A.lat)) / ((B.lon - A.lon) * (B.lon - A.lon) + (B.lat - A.lat) * (B.lat - A.lat));
            if (side <= 0)
            {
                res.lon = A.lon;
                res.lat = A.lat;
                res.time = A.time;
                return p.distance(A);
            }

            if (side >= 1)
            {
                res.lon = B.lon;
                res.lat = B.lat;
                res.time = B.time;
                return p.distance(B);
            }

            res.lon = A.lon + side * (B.lon - A.lon);
            res.lat = A.lat + side * (B.lat - A.lat);
            res.time = A.time + side * (B.time - A.time);

            double d = ((A.lat - p.lat) * (B.lon - A.lon) - (A.lon - p.lon) * (B.lat - A.lat)) / ((B.lon - A.lon) * (B.lon - A.lon) + (B.lat - A.lat) * (B.lat - A.lat));
            // d is the cross product over |AB|², so |d|·|AB| is the perpendicular distance; in the
            // example d = -0.5, giving 0.5*2 = 1.
            return Math.Abs(d) * Math.Sqrt((B.lon - A.lon) * (B.lon - A.lon) + (B.lat - A.lat) * (B.lat - A.lat));
        }

    }
}
