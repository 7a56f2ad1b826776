/*
 * Draws a speed trace from the track onto a panel and writes the current, average, maximum and
 * minimum speeds in a label, in km/h or mph. Each update redraws the whole panel and remembers
 * time, so setUnit can redraw at the same position after a unit change. The vertical scale is the
 * track's maximum speed in the chosen unit rounded up to the next multiple of 10, or 60 without a
 * track.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GoogleMap
{
    class SpeedTab
    {
        GPSTrack track = null;
        Label label;
        Panel panelToDraw;
        /// <summary>
        /// Last time passed to update, reused by setUnit.
        /// </summary>
        float lastTime;

        bool useMetric = true;

        public SpeedTab(Panel p,Label lab)
        {
            label = lab;
            this.panelToDraw = p;
        }

        public void setGPSTrack(GPSTrack t)
        {
            track = t;
        }

        public void setUnit(Boolean useMetric)
        {
            this.useMetric = useMetric;
            update(lastTime);
        }

        public void update(float time)
        {
            label.ForeColor = Color.Green;

            int height, width;

            height = panelToDraw.Size.Height - 7;
            width = panelToDraw.Size.Width - 27;
            lastTime = time;

            float maxScale = 60;
            float scaleF = 1;

            // Converts km/h to mph.
            if (!useMetric) scaleF = 0.6215f;

            if (track != null)
            {
                maxScale = track.getMaxSpeed() * scaleF;
                int tmp = (int)maxScale;

                // Always moves up one step: a maximum of 57 gives 60, and 60 gives 70.
                tmp = (tmp / 10 + 1) * 10;
                maxScale = tmp;
            }
            int originx = 15;

            Graphics g;

            g = panelToDraw.CreateGraphics();
            g.Clear(Color.Gray);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Pen p = new Pen(Color.Black, 4);
            g.DrawRectangle(p, new Rectangle(originx + 20, 1, width - originx, height));

            p.Dispose();
            p = new Pen(Color.Blue, 1);
            for (int i = 0; i <= height; i += 4)
                g.DrawLine(p, new Point(originx + 15, height - i), new Point(originx + 17, height - i));

            for (int i = 0; i <= width - 10; i += 8)
                g.DrawLine(p, new Point(originx + i + 20, height - 3), new Point(originx + i + 20, height));

            p.Dispose();
            p = new Pen(Color.Blue, 2);
            Font font = new Font("Cambria", 9, FontStyle.Regular);
            SolidBrush brush = new SolidBrush(Color.Black);
            // A tick every 20 pixels labelled i*maxScale/(height-5); with a height of 105 and a
            // maxScale of 60, the tick at 20 reads 12.
            for (int i = 0; i <= height; i += 20)
            {
                g.DrawLine(p, new Point(originx + 12, height - i), new Point(originx + 18, height - i));
                g.DrawString(((int)(i * maxScale / (height - 5))).ToString(), font, brush, new Point(8, height - 7 - i));
            }
            font.Dispose();
            brush.Dispose();

            for (int i = 0; i <= width - 10; i += 40)
                g.DrawLine(p, new Point(originx + i + 20, height - 5), new Point(originx + i + 20, height));
            p.Dispose();

            if (track == null)
            {
                label.Text = "";
                g.Dispose();
                return;
            }

            p = new Pen(Color.Green, 3);

            int index = track.getIndex(time);
            // No track samples, or time mapping to the last sample, leaves nothing to draw from.
            if (index < 0 || index >= track.pointArray.Count - 1)
            {
                label.Text = "";
                p.Dispose();
                g.Dispose();
                return;
            }

            GPSPoint point = (GPSPoint)track.pointArray[index];
            int old = (int)(point.speed * scaleF);
            for (int i = index + 1; i < track.pointArray.Count && i < index + width / 8 + 1; i++)
            {
                int cur = (int)(((GPSPoint)track.pointArray[i]).speed * scaleF);
                // y = height - 2 - speed*(height-5)/maxScale, so 0 sits 2 pixels above the bottom
                // and maxScale sits 3 pixels from the top.
                g.DrawLine(p, new Point(originx + 12 + (i - index) * 8, (int)(height - 2 - old * (height - 5) / maxScale)), new Point(originx + 12 + (i - index) * 8 + 8, (int)(height - 2 - cur * (height - 5) / maxScale)));
                old = cur;
            }
            p.Dispose();
            g.Dispose();

            point = (GPSPoint)track.pointArray[index];

            // Metric shows the stored integers; imperial converts each value and truncates it.
            if (useMetric)
                label.Text = "Now: " + point.speed + "km/h" + "  Avg: " + track.getAvgSpeed() + "km/h" + "  Max: " + track.getMaxSpeed()+ "km/h" + "  Min: " + track.getMinSpeed()+ " km/h";
            else
                label.Text = "Now: " + (int)(point.speed * scaleF) + "mph" + "  Avg: " + (int)(track.getAvgSpeed() * scaleF) + "mph" + "  Max: " + (int)(track.getMaxSpeed() * scaleF) + "mph" + "  Min: " + (int)(track.getMinSpeed() * scaleF) + " mph";
        }

    }
}
