// Stand-in for QuickTime's type library QTOLibrary: a movie that keeps a clock and raises its
// events, and an exporter that writes the shown frame as a JPEG. Nothing is decoded or played.
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace QTOLibrary
{
    public enum QTEventIDsEnum
    {
        qtEventRateWillChange = 1,
        qtEventTimeWillChange = 2
    }

    public enum QTEventClassesEnum
    {
        qtEventClassStateChange = 1,
        qtEventClassTemporal = 2
    }

    public enum QTEventObjectParametersEnum
    {
        qtEventParamMovieRate = 1
    }

    /// <summary>
    /// Carries an event's parameters; only the rate of a rate change is kept.
    /// </summary>
    public class QTEventObject
    {
        float rate;

        public QTEventObject(float rate)
        {
            this.rate = rate;
        }

        public object GetParam(QTEventObjectParametersEnum param)
        {
            return this.rate;
        }
    }

    /// <summary>
    /// The event ids that a movie raises; an id not added is not raised.
    /// </summary>
    public class QTEventListeners
    {
        ArrayList ids = new ArrayList();

        public void Add(QTEventClassesEnum eventClass, QTEventIDsEnum eventID, int options, object target)
        {
            this.ids.Add(eventID);
        }

        public bool Contains(QTEventIDsEnum eventID)
        {
            return this.ids.Contains(eventID);
        }
    }

    /// <summary>
    /// A movie clock of 90000 units a second that runs at Rate, never below 0. A rate change and
    /// a seek are handed to the control on the calling thread, as they happen.
    /// </summary>
    public class QTMovie
    {
        public const int TimeScale = 90000;

        QTEventListeners eventListeners = new QTEventListeners();
        Action<QTEventIDsEnum, float> raise;
        Stopwatch clock = new Stopwatch();
        double startTime = 0;
        float rate = 0;

        public QTMovie(Image picture, Action<QTEventIDsEnum, float> raise)
        {
            this.Picture = picture;
            this.raise = raise;
        }

        /// <summary>
        /// The frame that the movie shows: the opened picture, or null for a video.
        /// </summary>
        public Image Picture { get; private set; }

        public QTEventListeners EventListeners
        {
            get { return this.eventListeners; }
        }

        public bool AllowEditing { get; set; }

        public bool CanModify { get; set; }

        public int Time
        {
            get { return (int)Math.Max(0, this.startTime + this.clock.Elapsed.TotalSeconds * TimeScale * this.rate); }
            set
            {
                this.startTime = value;
                this.clock.Restart();
                this.fire(QTEventIDsEnum.qtEventTimeWillChange);
            }
        }

        public float Rate
        {
            get { return this.rate; }
            set
            {
                this.startTime = this.Time;
                this.clock.Restart();
                this.rate = value;
                this.fire(QTEventIDsEnum.qtEventRateWillChange);
            }
        }

        public void Play(float rate)
        {
            this.Rate = rate;
        }

        public void Pause()
        {
            this.Rate = 0;
        }

        public void Stop()
        {
            this.Rate = 0;
        }

        public void Rewind()
        {
            this.Time = 0;
        }

        void fire(QTEventIDsEnum eventID)
        {
            if (this.eventListeners.Contains(eventID))
                this.raise(eventID, this.rate);
        }
    }

    public class QTExporter
    {
        QTMovie source;

        public string TypeName { get; set; }

        public bool ShowProgressDialog { get; set; }

        public string DestinationFileName { get; set; }

        public void SetDataSource(object movie)
        {
            this.source = (QTMovie)movie;
        }

        /// <summary>
        /// Writes the current frame as a JPEG: the movie's picture, else a black 640x480 image.
        /// </summary>
        public void BeginExport()
        {
            Image frame = this.source != null ? this.source.Picture : null;
            if (frame == null)
            {
                frame = new Bitmap(640, 480);
                Graphics.FromImage(frame).Clear(Color.Black);
            }
            using (FileStream fs = new FileStream(this.DestinationFileName, FileMode.Create))
                frame.Save(fs, ImageFormat.Jpeg);
        }
    }

    /// <summary>
    /// Exporters is 1-based, as QuickTime's collections are.
    /// </summary>
    public class QTExporters
    {
        ArrayList exporters = new ArrayList();

        public int Count
        {
            get { return this.exporters.Count; }
        }

        public void Add()
        {
            this.exporters.Add(new QTExporter());
        }

        public QTExporter this[int index]
        {
            get { return (QTExporter)this.exporters[index - 1]; }
        }
    }

    public class QTQuickTime
    {
        QTExporters exporters = new QTExporters();

        public QTExporters Exporters
        {
            get { return this.exporters; }
        }
    }
}
