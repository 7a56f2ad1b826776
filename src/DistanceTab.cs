/*
 * Draws a chart of a GPS track's distance onto a panel and writes the current distances into a
 * label. After setGPSTrack, each update call repaints the axes and ticks and scales the vertical
 * axis to the track's total distance. It then plots the distance from the start of each point,
 * beginning at the point that matches the given time. setUnit switches between metres and feet and
 * redraws at the last time passed to update.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;

namespace GoogleMap
{
    class DistanceTab
    {
        GPSTrack track;
        Label label;
        Panel panelToDraw;
        /// <summary>
        /// Time of the last update call, kept so setUnit can redraw the same position.
        /// </summary>
        float lastTime;
        bool useMetric = true;

        public DistanceTab(Panel p, Label lab)
        {
            label = lab;
            panelToDraw = p;
        }

        public void setGPSTrack(GPSTrack t)
        {
            track = t;
        }

        public void setUnit(bool useMetric)
        {
            this.useMetric = useMetric;
            update(lastTime);
        }

        public void update(float time)
        {
            label.ForeColor = Color.DarkOrange;
            lastTime = time;
            float total = 6000;
            float ratio = 1.0f;
            if (!useMetric)
            {
                ratio = 3.28f; // m=3.28 feet
            }
            if (track != null)
            {
                total = track.getTotalDist() * ratio;
                int totalint = (int)total;
                // Rounds the total up to the next multiple of ten, always above it: 1234.5 ft
                // truncates to 1234, then 124 tens, so 1240; an exact 1230 also becomes 1240.
                totalint = (totalint / 10 + 1) * 10;
                total = totalint;
            }

            // The panel is shrunk by fixed margins, and shiftX moves the chart right so the tick
            // labels fit on the left.
            int height = panelToDraw.Size.Height - 7;
            int width = panelToDraw.Size.Width - 27;
            int shiftX = 15;

            Graphics g = panelToDraw.CreateGraphics();
            g.Clear(Color.Gray);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Pen pen = new Pen(Color.Black, 4);
            g.DrawRectangle(pen, new Rectangle(shiftX + 20, 1, width - shiftX, height));

            pen.Dispose();
            pen = new Pen(Color.Blue, 1);
            for (int i = 0; i <= height; i += 4)
                g.DrawLine(pen, new Point(shiftX + 15, height - i), new Point(shiftX + 17, height - i));
            for (int i = 0; i <= width - 10; i += 8)
                g.DrawLine(pen, new Point(shiftX + i + 20, height - 3), new Point(shiftX + i + 20, height));

            pen.Dispose();
            pen = new Pen(Color.Blue, 2);
            Font font = new Font("Cambria", 9, FontStyle.Regular);
            SolidBrush brush = new SolidBrush(Color.Black);
            for (int i = 0; i <= height; i += 20)
            {
                g.DrawLine(pen, new Point(shiftX + 12, height - i), new Point(shiftX + 18, height - i));
                // Each major tick, every 20 pixels, is labelled with i * total / (height - 5);
                // with height 100 and total 1240, the tick at i = 20 reads 261.
                g.DrawString(((int)(i * total / (height - 5))).ToString(), font, brush, new Point(-2, height - 7 - i));
            }
            font.Dispose();
            brush.Dispose();
            for (int i = 0; i <= width - 10; i += 40)
                g.DrawLine(pen, new Point(shiftX + i + 20, height - 5), new Point(shiftX + i + 20, height));
            pen.Dispose();

            if (track == null)
            {
                label.Text = "";
                g.Dispose();
                return;
            }

            pen = new Pen(Color.DarkOrange, 3);
            int ind = track.getIndex(time);
            // The curve needs the point at ind and at least one after it, so a missing index or
            // the last point clears the label and draws no curve.
            if (ind < 0 || ind >= track.pointArray.Count - 1)
            {
                label.Text = "";
                pen.Dispose();
                g.Dispose();
                return;
            }
            GPSPoint p1 = (GPSPoint)track.pointArray[ind];
            int d1 = (int)(p1.distFromSrc * ratio);
            // Each later point advances 8 pixels, and at most width / 8 segments are drawn.
            for (int i = ind + 1; i < track.pointArray.Count && i < ind + width / 8 + 1; ++i)
            {
                GPSPoint p2 = (GPSPoint)track.pointArray[i];
                int d2 = (int)(p2.distFromSrc * ratio);
                // A distance maps to y as height - d * (height - 5) / total; with height 100 and
                // total 1240, d = 620 lands at y 52.
                g.DrawLine(pen, new Point(shiftX + 12 + (i - ind) * 8, (int)(height - d1 * (height - 5) / total)),
                    new Point(shiftX + 12 + (i - ind) * 8 + 8, (int)(height - d2 * (height - 5) / total)));
                d1 = d2;
            }
            pen.Dispose();
            g.Dispose();

            p1 = (GPSPoint)track.pointArray[ind];
            // Metric shows the stored distances as they are; feet values are scaled by ratio and
            // truncated to integers.
            if (useMetric)
            {
                label.Text = "FromStart: " + p1.distFromSrc
                     + " m  ToEnd: " + p1.distToDes + " m";
            }
            else
            {
                label.Text = "FromStart: " + (int)(p1.distFromSrc * ratio)
                     + " ft  ToEnd: " + (int)(p1.distToDes * ratio) + " ft";
            }
        }
    }
}
