using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using GoogleMap;

namespace GeoVideo
{
    /// <summary>
    /// One trip of the library: its folder, its base name and when it began.
    /// </summary>
    public class MovieInfo
    {
        public String dir;
        public String filename;
        public DateTime date;
    }

    /// <summary>
    /// The trips under basedir + Form1.videodir, one MovieInfo per base name whether its video,
    /// its .GMAP or both are there, listed in the list box and counted in the label.
    /// </summary>
    public class MovieLoader
    {
        ListBox listBox;
        Label label;
        String basedir;
        ArrayList movies = new ArrayList();

        public MovieLoader(ListBox listBox, Label label, String basedir)
        {
            this.listBox = listBox;
            this.label = label;
            this.basedir = basedir;
        }

        public int Count
        {
            get { return this.movies.Count; }
        }

        public object this[int index]
        {
            get { return this.movies[index]; }
        }

        public void reflesh()
        {
            this.movies.Clear();
            Hashtable names = new Hashtable();
            long size = 0;
            if (Directory.Exists(this.basedir + Form1.videodir))
            {
                String[] files = Directory.GetFiles(this.basedir + Form1.videodir, "*", SearchOption.AllDirectories);
                Array.Sort(files);
                foreach (String file in files)
                {
                    String ext = Path.GetExtension(file).ToUpper();
                    if (ext != Form1.videoext && ext != Form1.geoext)
                        continue;
                    size += new FileInfo(file).Length;
                    MovieInfo mi = new MovieInfo();
                    mi.dir = Path.GetDirectoryName(file);
                    mi.filename = Path.GetFileNameWithoutExtension(file);
                    if (names.ContainsKey(mi.dir + "\\" + mi.filename))
                        continue;
                    names.Add(mi.dir + "\\" + mi.filename, mi);
                    try
                    {
                        mi.date = FormImpMov.getDate(mi.dir, mi.filename + Form1.geoext, mi.filename + Form1.videoext);
                    }
                    catch (Exception)
                    {
                        // A log that can't be read leaves the date unknown.
                    }
                    this.movies.Add(mi);
                }
            }
            this.listBox.Items.Clear();
            this.listBox.Items.AddRange(this.movies.ToArray());
            this.label.Text = this.movies.Count + " Videos Total " + (size / 1048576.0).ToString("0.0") + "M";
        }
    }
}
