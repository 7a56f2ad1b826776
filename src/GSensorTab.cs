/*
 * Draws a scrolling chart of the three sensor axes onto a panel and shows the current readings in
 * three labels. Each update redraws the whole panel through CreateGraphics: frame, ticks, row
 * labels -2G to 2G, then one 8-pixel step per sample starting at the track's sample for the given
 * time, for as many samples as fit the width. Without a track, or when the time maps to no usable
 * sample, only the empty grid is drawn and the labels are cleared.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GoogleMap
{
    class GSensorTab
    {
        GPSTrack track = null;
        Label labelGSX;
        Label labelGSY;
        Label labelGSZ;
        Panel panelToDraw;

        public GSensorTab(Panel p, Label labelGSX, Label labelGSY, Label labelGSZ)
        {
            this.panelToDraw = p;
            this.labelGSX = labelGSX;
            this.labelGSY = labelGSY;
            this.labelGSZ = labelGSZ;
        }

        public void setGPSTrack(GPSTrack t)
        {
            track = t;
        }

        public void update(float time)
        {
            // Nothing is drawn unless the panel and all three labels were supplied.
            if (labelGSX == null || labelGSY == null || labelGSZ == null || panelToDraw == null)
                return;

            int height, width, originx, num_of_intervals, dist_of_intervals;

            height = panelToDraw.Size.Height- 7;
            width = panelToDraw.Size.Width- 27;
            originx = 15;
            num_of_intervals = 5;
            // Five rows spaced evenly from y=4; a plot height of 107 gives (107-8)/4 = 24, so rows
            // at 4, 28, 52, 76 and 100.
            dist_of_intervals = (height - 8) / (num_of_intervals - 1);

            Graphics g;
            Pen backgroundPen, p, p2;       
            int i, j;

            g = panelToDraw.CreateGraphics();
            g.Clear(Color.Gray);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            backgroundPen = new Pen(Color.Black, 4);
            g.DrawRectangle(backgroundPen, new Rectangle(originx + 20, 1, width - originx, height));

            backgroundPen.Dispose();
            backgroundPen = new Pen(Color.Blue, 1);
            for (i = 0; i <= width; i += 8)
                g.DrawLine(backgroundPen, new Point(originx + i + 20, height - 3), new Point(originx + i + 20, height));

            // Label font size follows the row spacing but is kept between 3 and 9.
            int mY = Math.Max(3, Math.Min(dist_of_intervals, 9));
            Font font = new Font("Cambria", mY, FontStyle.Regular);
            SolidBrush drawDrush = new SolidBrush(Color.Black);

            p2 = new Pen(Color.Blue, 2);
            for (int k = 0; k < num_of_intervals; k++)
            {
                // Row k is labelled k-2, so -2G is at the top; traces are drawn at height/2 +
                // value/scale, so positive readings also go downward.
                float mX = g.MeasureString((k-2) + "G", font).Width;
                g.DrawString((k-2) + "G", font, drawDrush, new Point((int)((originx + 14 - mX) / 2), 4 + k * dist_of_intervals - mY / 2 - 2));

                g.DrawLine(p2, new Point(originx + 12, 4 + k * dist_of_intervals), new Point(originx + 18, 4 + k * dist_of_intervals));
            }

            backgroundPen.Dispose();
            backgroundPen = new Pen(Color.LightGray, 1);


            // Only the three inner rows get grid lines; the outer two lie on the frame.
            for (int k = 0; k < num_of_intervals - 2; k++)
                g.DrawLine(backgroundPen, new Point(originx + 22, 4 + (k + 1) * dist_of_intervals), new Point(width + 17, 4 + (k + 1) * dist_of_intervals));

            for (i = 0; i <= width - 10; i += 40)
                g.DrawLine(p2, new Point(originx + i + 20, height - 5), new Point(originx + i + 20, height));
            backgroundPen.Dispose();
            p2.Dispose();
            font.Dispose();
            drawDrush.Dispose();

            if (track == null)
            {
                labelGSX.Text = "";
                labelGSY.Text = "";
                labelGSZ.Text = "";
                g.Dispose();
                return;
            }
            
            p = new Pen(Color.Yellow, 3);

            int index = track.getIndex(time);
            // An empty track gives -1 and the last sample gives Count-1; neither leaves a next
            // sample to draw to.
            if (index < 0 || index >= track.pointArray.Count - 1)
            {
                labelGSX.Text = "";
                labelGSY.Text = "";
                labelGSZ.Text = "";
                p.Dispose();
                g.Dispose();
                return;
            }

            // Raw units per pixel, at least 1; a plot height of 100 gives 5, so a reading of 200
            // (2G) lands 40 pixels below the centre.
            float scale = Math.Max(1, 500f / height);
            GPSPoint point = (GPSPoint)track.pointArray[index];
            int old = point.gsX;
            p.Dispose();
            p = new Pen(Color.Purple, 2);
            // Each segment joins sample j-1 to sample j, with at most width/8 segments, so the
            // trace stops at the frame's right edge.
            for (j = index+1; j < track.pointArray.Count && j < index + width / 8+1; j++)
            {
                int cur = ((GPSPoint)track.pointArray[j]).gsX;
                g.DrawLine(p, new PointF(originx + 12 + (j - index) * 8, height / 2 + old / scale), new PointF(originx + 12 + (j - index) * 8 + 8, height / 2 + cur / scale));
                old = cur;
            }

            old = point.gsY;
            p.Dispose();
            p = new Pen(Color.Chocolate, 2);
            for (j = index+1; j < track.pointArray.Count && j < index + width / 8 +1; j++)
            {
                int cur = ((GPSPoint)track.pointArray[j]).gsY;
                g.DrawLine(p, new PointF(originx + 12 + (j - index) * 8, height / 2 + old / scale), new PointF(originx + 12 + (j - index) * 8 + 8, height / 2 + cur / scale));
                old = cur;
            }

            old = point.gsZ;
            p.Dispose();
            p = new Pen(Color.Maroon, 2);
            for (j = index+1; j < track.pointArray.Count && j < index + width / 8 + 1; j++)
            {
                int cur = ((GPSPoint)track.pointArray[j]).gsZ;
                g.DrawLine(p, new PointF(originx + 12 + (j - index) * 8, height / 2 + old / scale), new PointF(originx + 12 + (j - index) * 8 + 8, height / 2 + cur / scale));
                old = cur;
            }
            p.Dispose();
            g.Dispose();

            // Labels show the sample at index, the last one before time, without interpolation.
            point = (GPSPoint)track.pointArray[index];
            labelGSX.Text = "X: " + ((float)point.gsX / 100) + "G";
            labelGSY.Text = "Y: " + ((float)point.gsY / 100) + "G";
            labelGSZ.Text = "Z: " + ((float)point.gsZ / 100) + "G";

        }

    }
}
