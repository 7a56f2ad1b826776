/*
 * Checks GPSTrack's lookups by time and by position, its speed and distance figures,
 * GeomTransform's ground distance, and reading a .GMAP file through App. The two helpers build a
 * track from flat (lat, lon, time) triples and compare points to six decimal places. The .GMAP
 * test writes a file to a fresh temp folder, asks App to load it, waits for App's one message, and
 * then inspects the loaded track.
 */
using System;
using System.IO;
using System.Text;
using GoogleMap;
using Xunit;

namespace GeoVideo.Tests
{
    /// <summary>
    /// The track's lookups and figures, the ground distance and the .GMAP reading.
    /// </summary>
    public class TrackTests
    {
        /// <summary>
        /// A track of (lat, lon, time) triples.
        /// </summary>
        static GPSTrack track(params double[] points)
        {
            GPSTrack t = new GPSTrack();
            // Points are read three at a time, so the array length must be a multiple of three.
            for (int i = 0; i < points.Length; i += 3)
                t.addPoint(points[i], points[i + 1], points[i + 2]);
            return t;
        }

        static void assertPoint(GPSPoint p, double lat, double lon, double time)
        {
            // The precision of 6 compares values rounded to six decimal places.
            Assert.Equal(lat, p.lat, 6);
            Assert.Equal(lon, p.lon, 6);
            Assert.Equal(time, p.time, 6);
        }

        [Fact]
        public void getIndex_givesTheLastPointBeforeTheTime()
        {
            GPSTrack t = track(0, 0, 0, 1, 0, 1000, 2, 0, 2000);
            // A sample exactly at the time does not count: 1000 gives index 0, not 1. Times before
            // the start clamp to 0, times after the end clamp to the last index, and an empty
            // track gives -1.
            Assert.Equal(1, t.getIndex(1500));
            Assert.Equal(0, t.getIndex(1000));
            Assert.Equal(0, t.getIndex(-5));
            Assert.Equal(2, t.getIndex(5000));
            Assert.Equal(-1, new GPSTrack().getIndex(1));
        }

        [Fact]
        public void getPointByTime_interpolatesHoldsTheEndsAndFollowsTheCachedSegment()
        {
            GPSTrack t = track(0, 0, 0, 1, 2, 1000, 3, 2, 2000, 3, 6, 3000);
            GPSPoint p = new GPSPoint();
            // Times outside the track hold the first or last point, and an empty track returns
            // false.
            Assert.True(t.getPoint(-10, p));
            assertPoint(p, 0, 0, 0);
            t.getPoint(9999, p);
            assertPoint(p, 3, 6, 3000);

            t.getPoint(500, p);
            assertPoint(p, 0.5, 1, 500);
            t.getPoint(1500, p);
            assertPoint(p, 2, 2, 1500);
            t.getPoint(2500, p);
            assertPoint(p, 3, 4, 2500);
            // Going back from 2500 to 250 means the cached segment must still give the right
            // answer out of order.
            t.getPoint(250, p);
            assertPoint(p, 0.25, 0.5, 250);
            t.getPoint(1200, p);
            // For 1200, the segment from (1,2) at 1000 to (3,2) at 2000 has fraction 0.2, so lat =
            // 1 + 0.2·2 = 1.4.
            assertPoint(p, 1.4, 2, 1200);

            Assert.False(new GPSTrack().getPoint(1, p));
        }

        [Fact]
        public void getPointByPosition_findsTheNearestSpotAndItsTime()
        {
            GPSTrack t = track(0, 0, 0, 0, 2, 2000, 2, 2, 4000);
            GPSPoint p = new GPSPoint();
            Assert.True(t.getPoint(0.5, 1, p));
            // (0.5,1) projects onto (0,1), halfway along the first segment, so its time is 1000.
            // (1.5,2.5) projects onto (1.5,2), three quarters of the way from 2000 to 4000, giving
            // 3500.
            assertPoint(p, 0, 1, 1000);
            t.getPoint(1.5, 2.5, p);
            assertPoint(p, 1.5, 2, 3500);
            Assert.False(new GPSTrack().getPoint(1, 1, p));

            // A stop: the first two samples share a position, and the nearest spot is there.
            track(1, 1, 500, 1, 1, 1000, 1, 3, 3000).getPoint(1.1, 0.5, p);
            // The first segment has zero length, so the match is its first sample, with time 500.
            assertPoint(p, 1, 1, 500);
        }

        [Fact]
        public void distancePointLine_projectsOntoTheSegmentOrItsEnds()
        {
            GPSPoint a = new GPSPoint(0, 0, 0);
            GPSPoint b = new GPSPoint(0, 2, 2000);
            GPSPoint res = new GPSPoint();
            // Distances are in raw degrees. (1,1) projects to the middle of a–b, giving time 1000.
            // Points past either end snap to that end.
            Assert.Equal(1, GPSTrack.distancePointLine(new GPSPoint(1, 1, 0), a, b, res), 6);
            assertPoint(res, 0, 1, 1000);
            Assert.Equal(1, GPSTrack.distancePointLine(new GPSPoint(0, 3, 0), a, b, res), 6);
            assertPoint(res, 0, 2, 2000);
            Assert.Equal(1, GPSTrack.distancePointLine(new GPSPoint(0, -1, 0), a, b, res), 6);
            assertPoint(res, 0, 0, 0);

            res = new GPSPoint(9, 9, 9);
            // This segment has zero length. The distance is the 3‑4‑5 hypotenuse, and res takes
            // a's time of 0, not 50.
            Assert.Equal(5, GPSTrack.distancePointLine(new GPSPoint(3, 4, 0), a, new GPSPoint(0, 0, 50), res), 6);
            assertPoint(res, 0, 0, 0);
        }

        [Fact]
        public void getDistance_matchesKnownGroundDistances()
        {
            GeomTransform g = new GeomTransform();
            Assert.InRange(g.getDistance(0, 0, 0, 1), 111150, 111250);
            Assert.InRange(g.getDistance(-0.1278, 51.5074, 2.3522, 48.8566), 342500, 344500);
        }

        /// <summary>
        /// 0.001 degree of latitude is 111.195 m: 400 km/h over a second, 0.002 degree 800 km/h.
        /// </summary>
        [Fact]
        public void buildSpeed_givesSpeedsDistancesAndTheTrackFigures()
        {
            GPSTrack t = track(0, 0, 0, 0.001, 0, 1000, 0.003, 0, 2000, 0.005, 0, 3000, 0.006, 0, 4000);
            t.buildSpeed();
            // Each end gets the speed of its one segment. Inner points average both sides, so
            // point 1 is (400+800)/2 = 600.
            int[] speeds = { 400, 600, 800, 600, 400 };
            // Each segment's metres are truncated before summing: 111 + 222 + 222 + 111 = 666, not
            // 667.
            int[] fromStart = { 0, 111, 333, 555, 666 };
            for (int i = 0; i < 5; i++)
            {
                GPSPoint p = (GPSPoint)t.pointArray[i];
                Assert.Equal(speeds[i], p.speed);
                Assert.Equal(fromStart[i], p.distFromSrc);
                Assert.Equal(666 - fromStart[i], p.distToDes);
            }
            Assert.Equal(666, t.getTotalDist());
            Assert.Equal(800, t.getMaxSpeed());
            // A minimum of 600 shows the 400 at each end is left out.
            Assert.Equal(600, t.getMinSpeed());
            // 666 m over 4 s is 599.4 km/h, truncated to 599.
            Assert.Equal(599, t.getAvgSpeed());

            t = track(1, 1, 0);
            t.buildSpeed();
            Assert.Equal(0, t.getTotalDist());
        }

        [Fact]
        public void loadVideo_readsPositionsSamplesAndTheStartTimeFromTheGmap()
        {
            using (App app = new App())
            {
                // A new GUID folder per run keeps test runs from sharing files.
                string dir = Path.Combine(Path.GetTempPath(), "geovideo-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string gmap = "X" + new string('0', 31) + App.start.ToString("yyyyMMddHHmmss") + "\x0C"
                    + App.record(25.5, 121.25, App.start.AddSeconds(2), 0, 0, 0, false)
                    + App.record(-33.75, -70.5, App.start.AddSeconds(4), 50, 125, 1600, true)
                    + "hello\x03N25\x03";
                File.WriteAllText(dir + "/T.GMAP", gmap, Encoding.ASCII);
                // T.MOV is never created, so the missing-video message is expected, yet the track
                // is still loaded from the GMAP.
                app.call("loadVideo", dir + "/T.MOV", dir + "/T.GMAP");
                app.pumpUntil(() => app.messages.Count == 1);
                Assert.Equal("No video for this GPS infomation!", app.messages[0]);

                Assert.Equal(App.start, app.track.getStartTime());
                Assert.Equal(2, app.track.pointArray.Count);
                // Record times are stored as milliseconds after the start, so +2 s becomes 2000.
                assertPoint((GPSPoint)app.track.pointArray[0], 25.5, 121.25, 2000);
                GPSPoint p = (GPSPoint)app.track.pointArray[1];
                assertPoint(p, -33.75, -70.5, 4000);
                // The last three integers of a record become gsX, gsY and gsZ.
                Assert.Equal(new int[] { 50, 125, 1600 }, new int[] { p.gsX, p.gsY, p.gsZ });
                Directory.Delete(dir, true);
            }
        }
    }
}
