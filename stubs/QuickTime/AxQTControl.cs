// Stand-in for QuickTime's ActiveX control (AxQTOControlLib.AxQTControl). It is a plain Control,
// since ActiveX does not run under Mono: it opens a movie clock for a file, paints its area black
// or the picture of an image file, and raises QTEvent for the movie's listeners.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QTOLibrary;

namespace AxQTOControlLib
{
    public delegate void _IQTControlEvents_QTEventEventHandler(object sender, _IQTControlEvents_QTEventEvent e);

    public class _IQTControlEvents_QTEventEvent
    {
        public int eventID;
        public QTEventObject eventObject;

        public _IQTControlEvents_QTEventEvent(int eventID, QTEventObject eventObject)
        {
            this.eventID = eventID;
            this.eventObject = eventObject;
        }
    }

    public class AxQTControl : Control, ISupportInitialize
    {
        string url = "";
        QTMovie movie = null;
        QTQuickTime quickTime = new QTQuickTime();

        public event _IQTControlEvents_QTEventEventHandler QTEvent;

        public AxQTControl()
        {
            this.BackColor = Color.Black;
        }

        public AxHost.State OcxState { get; set; }

        public bool MovieControllerVisible { get; set; }

        public QTQuickTime QuickTime
        {
            get { return this.quickTime; }
        }

        public QTMovie Movie
        {
            get { return this.movie; }
        }

        /// <summary>
        /// A path of an existing file opens a movie for it, shown as its picture when it is an
        /// image; anything else closes the movie.
        /// </summary>
        public string URL
        {
            get { return this.url; }
            set
            {
                if (this.movie != null && this.movie.Picture != null)
                    this.movie.Picture.Dispose();
                this.movie = null;
                this.url = value;
                if (value != null && File.Exists(value))
                    this.movie = new QTMovie(loadPicture(value), this.raise);
                this.Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.movie != null && this.movie.Picture != null)
                e.Graphics.DrawImage(this.movie.Picture, this.ClientRectangle);
        }

        static Image loadPicture(string path)
        {
            try
            {
                using (FileStream fs = File.OpenRead(path))
                using (Image image = Image.FromStream(fs))
                    return new Bitmap(image);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        void raise(QTEventIDsEnum eventID, float rate)
        {
            if (this.QTEvent != null)
                this.QTEvent(this, new _IQTControlEvents_QTEventEvent((int)eventID, new QTEventObject(rate)));
        }
    }
}
