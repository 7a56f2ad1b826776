using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using GoogleMap;

namespace GeoVideo
{
    /// <summary>
    /// One photo of the library: its folder, its file name, when it was taken and where, 0 and 0
    /// when it holds no position.
    /// </summary>
    public class ImageInfo
    {
        public String dir;
        public String filename;
        public DateTime date;
        public double lat;
        public double lon;
    }

    /// <summary>
    /// The photos under basedir + Form1.imagedir, listed in the list box and counted in the label.
    /// </summary>
    public class ImageLoader
    {
        ListBox listBox;
        Label label;
        String basedir;
        ArrayList images = new ArrayList();

        public ImageLoader(ListBox listBox, Label label, String basedir)
        {
            this.listBox = listBox;
            this.label = label;
            this.basedir = basedir;
        }

        public int Count
        {
            get { return this.images.Count; }
        }

        public object this[int index]
        {
            get { return this.images[index]; }
        }

        public void reflesh()
        {
            this.images.Clear();
            long size = 0;
            if (Directory.Exists(this.basedir + Form1.imagedir))
            {
                String[] files = Directory.GetFiles(this.basedir + Form1.imagedir, "*", SearchOption.AllDirectories);
                Array.Sort(files);
                foreach (String file in files)
                {
                    if (Path.GetExtension(file).ToUpper() != Form1.imageext)
                        continue;
                    size += new FileInfo(file).Length;
                    ImageInfo ii = new ImageInfo();
                    ii.dir = Path.GetDirectoryName(file);
                    ii.filename = Path.GetFileName(file);
                    try
                    {
                        ii.date = FormImpImg.getDate(ii.dir, ii.filename);
                        readPosition(file, ii);
                    }
                    catch (Exception)
                    {
                        // A picture that can't be read is listed without date or position.
                    }
                    this.images.Add(ii);
                }
            }
            this.listBox.Items.Clear();
            this.listBox.Items.AddRange(this.images.ToArray());
            this.label.Text = this.images.Count + " Images Total " + (size / 1048576.0).ToString("0.0") + "M";
        }

        /// <summary>
        /// Reads the EXIF GPS tags: 0x0001 and 0x0003 hold N/S and E/W, 0x0002 and 0x0004 the
        /// degrees, minutes and seconds as three rationals.
        /// </summary>
        static void readPosition(String file, ImageInfo ii)
        {
            using (Image img = new Bitmap(file.Replace('\\', Path.DirectorySeparatorChar)))
            {
                char latRef = 'N', lonRef = 'E';
                foreach (PropertyItem item in img.PropertyItems)
                {
                    if (item.Id == 0x0001)
                        latRef = (char)item.Value[0];
                    else if (item.Id == 0x0002)
                        ii.lat = toDegrees(item.Value);
                    else if (item.Id == 0x0003)
                        lonRef = (char)item.Value[0];
                    else if (item.Id == 0x0004)
                        ii.lon = toDegrees(item.Value);
                }
                if (latRef == 'S')
                    ii.lat = -ii.lat;
                if (lonRef == 'W')
                    ii.lon = -ii.lon;
            }
        }

        static double toDegrees(byte[] value)
        {
            double degrees = 0;
            for (int i = 0; i < 3; i++)
                degrees += (double)BitConverter.ToUInt32(value, i * 8) / BitConverter.ToUInt32(value, i * 8 + 4) / Math.Pow(60, i);
            return degrees;
        }
    }
}
