/*
 * Runs the main window of a video player that pairs each video with a GPS track file and shows the
 * route on an embedded map page beside the player. Form1_Load attaches a MovieLoader and an
 * ImageLoader to the two lists. Selecting an entry calls loadVideo or loadImage, which load the
 * player, parse the track file into track and lineArray, and draw them on the map. Player time
 * divided by timefactor is the shared clock: timer1 during playback and the debounced evtTimer
 * after seeks use it to move the map marker and redraw the sdgTabs panels, while the page's script
 * calls the public on... methods to seek the movie from the map. buttonSnapshot_Click saves the
 * current frame as a JPEG with EXIF date and GPS tags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using QTOLibrary;
using GeoVideo;
using System.IO;
using System.Security.Permissions;
using System.Timers;
using System.Collections;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace GoogleMap
{
    [ComVisible(true)]
    public partial class Form1 : Form
    {
        /// <summary>
        /// Extensions are compared against upper-cased paths, so they must stay upper case; a video
        /// and its track file share a base name and differ only in videoext versus geoext, e.g.
        /// run.MOV with run.GMAP.
        /// </summary>
        public static String videoext = ".MOV";
        public static String geoext = ".GMAP";
        public static String imageext = ".JPG";
        public static String videodir = "Videos";
        /// <summary>
        /// Snapshots are written under basedir + imagedir, in one folder per day and one per
        /// hour-minute.
        /// </summary>
        public static String imagedir = "Images";

        /// <summary>
        /// Copies a pixel block between two device contexts; used only by the screen-grab path of
        /// buttonSnapshot_Click.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, Int32 dwRop);

        /// <summary>
        /// Set in Form1_Load to a GeoVideo folder under the common application data directory, with
        /// a trailing backslash so imagedir can be appended directly.
        /// </summary>
        public static String basedir;
        /// <summary>
        /// Player time is divided by this to get the time passed to track, panels and map, and
        /// gp.time is multiplied by it when seeking from the map, so both directions must use the
        /// same value.
        /// </summary>
        private float timefactor = 91.000f;
        
        private GMapAPI gmap = null;
        /// <summary>
        /// Null until a video is loaded, and null again after an image is loaded or the last video
        /// or image is deleted; timer1_Tick and refleshMovieTime return early while it is null.
        /// </summary>
        private GPSTrack track = null;
        /// <summary>
        /// Index into movieList of the loaded video, or -1. Selecting in either list sets the other
        /// list's index to -1, and buttonNext_Click and buttonPre_Click use that to choose which
        /// list to step through.
        /// </summary>
        private int curSelVideoIndex = -1;
        private int curSelImageIndex = -1;
        /// <summary>
        /// A 500 ms one-shot timer (AutoReset is set false in Form1_Load). Each time-change event
        /// from the player stops and restarts it, so refleshMovieTime runs once, 500 ms after the
        /// last of a burst of seeks.
        /// </summary>
        private System.Timers.Timer evtTimer = new System.Timers.Timer(500);

        /// <summary>
        /// Creation time of the loaded movie file; buttonSnapshot_Click dates the picture from it
        /// when the track has no start time.
        /// </summary>
        private DateTime curMovieCreatedDate;
        private Tabs sdgTabs;
        private FormImpMov progessForm;
        private FormImpImg imgImpForm;

        public MovieLoader movieList = null;
        public ImageLoader imageList = null;
        /// <summary>
        /// Set by onJSLoaded once the map page reports it is ready. Until then loadVideo only
        /// stores lineArray and firstPoint, and onJSLoaded draws them later, which covers a video
        /// opened from the command line before the page has loaded.
        /// </summary>
        private bool isJSLoaded = false;
        /// <summary>
        /// Cleared by a seek from the map, so the next refleshMovieTime moves the marker without
        /// recentering the map on it.
        /// </summary>
        private bool tobeSetCenter = true;
        private bool isVideoFullScreen = false;

        /// <summary>
        /// Latitude and longitude strings of the first parsed position of the loaded track, or null
        /// when none parsed; the map flies to it.
        /// </summary>
        private Object[] firstPoint = null;
        /// <summary>
        /// Flat list of alternating latitude and longitude strings, one pair per parsed position,
        /// handed to gmap.addPline as the track's line.
        /// </summary>
        private ArrayList lineArray = null;
        /// <summary>
        /// Remembers that the movie was playing when a marker press began, so onMyPosMouseUp
        /// resumes it at normal rate.
        /// </summary>
        private bool tobeContinue = false;
    
        /// <summary>
        /// Any failure in InitializeComponent, including the creation of the QuickTime ActiveX
        /// player, is rethrown as NoQTException with the original exception kept as inner. A null
        /// player is reported the same way, so callers can handle a missing player in one place.
        /// </summary>
        public Form1()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                throw new NoQTException(e.Message, e);
            }

            if (axQTControl1 == null)
                throw new NoQTException("QTError", new Exception("No QT"));
        }

        /// <summary>
        /// Wires up the map page and both media lists, optionally opens a video named on the
        /// command line, creates the import forms, then starts the one-shot event timer. Setting
        /// ObjectForScripting to this (the class is ComVisible) lets the page's script call the
        /// public on... methods through window.external.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            base.OnShown(e);

            gmap = new GMapAPI(this.webBrowser1);
            webBrowser1.ObjectForScripting = this;
            webBrowser1.Navigate(Path.GetFullPath(Application.StartupPath + "\\GoogleMap.html").Replace(Path.DirectorySeparatorChar, '\\'));

            basedir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + "GeoVideo\\";
            movieList = new MovieLoader(listBoxVideos, labelVideoCnt, basedir);
            movieList.reflesh();

            imageList = new ImageLoader(listBoxImages, labelImageCnt, basedir);
            imageList.reflesh();

            sdgTabs = new Tabs(panelSpdDst, labelDiscribe, panelGSensor, labelGSX, labelGSY, labelGSZ);

            // The first argument may name either file of a pair, and the other name is made by
            // swapping the extension: "run.gmap" upper-cases to end in ".GMAP", so movname becomes
            // "run" + ".MOV". Empty or single-space arguments are ignored.
            string[] cmdlinearg = System.Environment.GetCommandLineArgs();
            if (cmdlinearg != null && cmdlinearg.Length > 1 && cmdlinearg[1] != null && cmdlinearg[1].Length != 0 && !cmdlinearg[1].Equals(" "))
            {
                string mapname = null;
                string movname = null;
                if (cmdlinearg[1].ToUpper().EndsWith(geoext))
                {
                    mapname = cmdlinearg[1];
                    movname = mapname.Substring(0, mapname.ToUpper().IndexOf(geoext)) + videoext;
                }
                else if (cmdlinearg[1].ToUpper().EndsWith(videoext))
                {
                    movname = cmdlinearg[1];
                    mapname = movname.Substring(0, movname.ToUpper().IndexOf(videoext)) + geoext;
                }
                if (mapname != null && movname != null)
                {
                    this.loadVideo(movname, mapname);
                    // Playback starts only if the player produced a movie from movname.
                    if (this.axQTControl1.Movie != null)
                        this.axQTControl1.Movie.Play(1.0F);
                }
            }
            // These forms must exist before importVideos or importImages runs, since both hand the
            // chosen folder to them.
            progessForm = new FormImpMov(this);
            imgImpForm = new FormImpImg(this);

            try
            {
                // Any failure to send this custom command to the ESConnService service, such as
                // the service being absent, is swallowed so the window still opens.
                this.ESConn.ExecuteCommand(130);
            }
            catch (Exception)
            {

            }

            // Enabling the timer here gives one refleshMovieTime call shortly after load; after
            // that it runs only when axQTControl1_QTEvent restarts it.
            evtTimer.Elapsed += new ElapsedEventHandler(evtTimer_Elapsed);
            evtTimer.Enabled = true;
            evtTimer.AutoReset = false;
        }

        /// <summary>
        /// Sends the closing command to the same service, again ignoring failures, and stops any
        /// loaded movie.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            base.OnClosing(e);

            try
            {
                this.ESConn.ExecuteCommand(131);
            }
            catch (Exception)
            {
            }
            if (this.axQTControl1 != null && this.axQTControl1.Movie != null)
                this.axQTControl1.Movie.Stop();
        }

        /// <summary>
        /// The button text doubles as the play state. "Play" starts normal-rate playback and starts
        /// timer1 to follow the track every 400 ms; "Pause" pauses and stops the timer.
        /// axQTControl1_QTEvent also rewrites this text when the rate changes through the player's
        /// own controller.
        /// </summary>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            if (this.axQTControl1.Movie == null)
            {
                MessageBox.Show("Please import videos and select one first!");
                return;
            }
            if (this.buttonPlay.Text.Equals("Play"))
            {
                this.buttonPlay.Text = "Pause";
                this.axQTControl1.Movie.Play(1.0F);
                this.timer1.Interval = 400;
                this.timer1.Start();
            }
            else
            {
                this.buttonPlay.Text = "Play";
                this.axQTControl1.Movie.Pause();
                this.timer1.Stop();
            }
        }

        /// <summary>
        /// Resets the label even when no movie is loaded, then stops, rewinds to the start and
        /// stops following the track.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            this.buttonPlay.Text = "Play";
            if (this.axQTControl1.Movie == null)
                return;
            this.axQTControl1.Movie.Stop();
            this.axQTControl1.Movie.Rewind();
            this.timer1.Stop();
        }

        /// <summary>
        /// Plays backwards at 2.5 times normal speed. If the player reports this rate change
        /// through axQTControl1_QTEvent, the negative rate there sets the label to "Play" and stops
        /// timer1.
        /// </summary>
        private void buttonBW_Click(object sender, EventArgs e)
        {
            if (this.axQTControl1.Movie == null)
                return;
            this.axQTControl1.Movie.Play(-2.5F);
            this.timer1.Interval = 400;
            this.timer1.Start();
        }

        /// <summary>
        /// Plays forward at 2.5 times normal speed while timer1 keeps the marker following.
        /// </summary>
        private void buttonFW_Click(object sender, EventArgs e)
        {
            if (this.axQTControl1.Movie == null)
                return;
            this.axQTControl1.Movie.Play(2.5F);
            this.timer1.Interval = 400;
            this.timer1.Start();
        }

        /// <summary>
        /// Every 400 ms during playback: converts player time through timefactor, looks up the
        /// track position at that time, moves the marker and recenters the map, then updates the
        /// panels. If getPoint returns false nothing moves, the panels included.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.track == null || this.axQTControl1.Movie == null)
                return;
            float showtime = this.axQTControl1.Movie.Time / timefactor;
            GPSPoint point = new GPSPoint();
            if (!this.track.getPoint(showtime, point))
                return;
            object[] arr = new object[] { point.lat.ToString(), point.lon.ToString() };
            webBrowser1.Document.InvokeScript("moveMyPosition", arr);
            arr = new object[] { point.lat.ToString(), point.lon.ToString() };
            webBrowser1.Document.InvokeScript("setCenter", arr);
            sdgTabs.update(showtime);
        }

        /// <summary>
        /// After confirmation, unloads the player and deletes both the video and its track file
        /// from disk, then reloads the list.
        /// </summary>
        private void buttonDelVideo_Click(object sender, EventArgs e)
        {
            if (this.curSelVideoIndex < 0 || this.curSelVideoIndex > this.movieList.Count - 1)
                return;
            if (MessageBox.Show("Delete Video?", "Unrecoverable Operation!", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                MovieInfo mi = (MovieInfo)(this.movieList[this.curSelVideoIndex]);
                this.axQTControl1.URL = "";
                if (File.Exists(mi.dir + "\\" + mi.filename + videoext))
                    File.Delete(mi.dir + "\\" + mi.filename + videoext);
                if (File.Exists(mi.dir + "\\" + mi.filename + geoext))
                    File.Delete(mi.dir + "\\" + mi.filename + geoext);
                this.movieList.reflesh();
                // With no videos left, the map, track and panels are cleared and nothing stays
                // selected.
                if (this.movieList.Count <= 0)
                {
                    this.gmap.clearPoints();
                    this.track = null;
                    this.sdgTabs.setGPSTrack(this.track);
                    this.sdgTabs.update(0);
                    this.buttonDelVideo.Enabled = false;
                    this.curSelVideoIndex = -1;
                }
                else
                {
                    // After the last entry is deleted, the index equals the new Count and steps
                    // back one: with 3 videos, deleting index 2 makes Count 2 and the index 1.
                    // Setting SelectedIndex fires SelectedIndexChanged, which returns early
                    // because curSelVideoIndex already matches, so loadVideo is called directly.
                    if (this.curSelVideoIndex == this.movieList.Count)
                        this.curSelVideoIndex--;
                    this.listBoxVideos.SelectedIndex = this.curSelVideoIndex;
                    this.loadVideo(this.curSelVideoIndex);
                }
            }
        }

        /// <summary>
        /// Same flow as buttonDelVideo_Click for the image list, deleting only the image file and
        /// then clearing everything or loading the neighbouring image.
        /// </summary>
        private void buttonDelImage_Click(object sender, EventArgs e)
        {
            if (this.curSelImageIndex < 0 || this.curSelImageIndex > this.imageList.Count - 1)
                return;
            if (MessageBox.Show("Delete Image?", "Unrecoverable Operation!", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ImageInfo mi = (ImageInfo)(this.imageList[this.curSelImageIndex]);
                this.axQTControl1.URL = "";
                if (File.Exists(mi.dir + "\\" + mi.filename))
                    File.Delete(mi.dir + "\\" + mi.filename);
                this.imageList.reflesh();
                if (this.imageList.Count <= 0)
                {
                    this.gmap.clearPoints();
                    this.track = null;
                    this.sdgTabs.setGPSTrack(this.track);
                    this.sdgTabs.update(0);
                    this.buttonDelImage.Enabled = false;
                    this.curSelImageIndex = -1;
                }
                else
                {
                    if (this.curSelImageIndex == this.imageList.Count)
                        this.curSelImageIndex--;
                    this.listBoxImages.SelectedIndex = this.curSelImageIndex;
                    this.loadImage(this.curSelImageIndex);
                }
            }
        }

        /// <summary>
        /// Steps to the next entry of whichever list holds the selection: the video list whenever
        /// curSelVideoIndex is set, the image list only when it is -1. The image branch wraps the
        /// same way, so at the last image the index becomes -1 and entry 0 is selected next.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (this.curSelVideoIndex == -1)
            {
                if (this.curSelImageIndex == -1)
                    return;
                if (this.curSelImageIndex >= this.imageList.Count - 1)
                    this.curSelImageIndex = -1;
                this.listBoxImages.SelectedIndex = this.curSelImageIndex + 1;
                this.curSelImageIndex = this.listBoxImages.SelectedIndex;
                return;
            }
            // Wraps to the start. Setting SelectedIndex fires the list's SelectedIndexChanged,
            // which does the loading. Re-selecting the only entry fires nothing, so the index is
            // taken back from the list.
            if (this.curSelVideoIndex >= this.movieList.Count - 1)
                this.curSelVideoIndex = -1;
            this.listBoxVideos.SelectedIndex = this.curSelVideoIndex + 1;
            this.curSelVideoIndex = this.listBoxVideos.SelectedIndex;
        }

        /// <summary>
        /// Mirror of buttonNext_Click. At index 0 the index is set to Count, so Count - 1, the last
        /// entry, gets selected; e.g. with 4 images at index 0, index 3 is selected. The
        /// selection-change handler does the loading.
        /// </summary>
        private void buttonPre_Click(object sender, EventArgs e)
        {
            if (this.curSelVideoIndex == -1)
            {
                if (this.curSelImageIndex == -1)
                    return;
                if (this.curSelImageIndex == 0)
                    this.curSelImageIndex = this.imageList.Count;
                this.listBoxImages.SelectedIndex = this.curSelImageIndex - 1;
                this.curSelImageIndex = this.listBoxImages.SelectedIndex;
                return;
            }
            if (this.curSelVideoIndex == 0)
                this.curSelVideoIndex = this.movieList.Count;
            this.listBoxVideos.SelectedIndex = this.curSelVideoIndex - 1;
            this.curSelVideoIndex = this.listBoxVideos.SelectedIndex;
        }

        /// <summary>
        /// Draws each item on two lines: the filename in 16 pt at the top, and the date 22 px lower
        /// in 10 pt. The date is skipped when it is the default DateTime(0), whose ToBinary is 0.
        /// </summary>
        private void listBoxVideos_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            e.DrawBackground();
            e.DrawFocusRectangle();
            MovieInfo mi = (MovieInfo)(this.movieList[e.Index]);
            Font font = new Font("Cambria", 16, FontStyle.Regular);
            e.Graphics.DrawString(
                mi.filename, 
                font,
                Brushes.Black, 
                e.Bounds.X, e.Bounds.Y);
            font.Dispose();
            font = new Font("Cambria", 10, FontStyle.Regular);
            if (mi.date.ToBinary() != 0L)
                e.Graphics.DrawString(mi.date.ToString(), font, Brushes.Black, e.Bounds.X, e.Bounds.Y + 22);
            font.Dispose();
        }

        /// <summary>
        /// A fixed 36 px per item leaves room for both text lines drawn by listBoxVideos_DrawItem.
        /// </summary>
        private void listBoxVideos_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            e.ItemHeight = 16 + 20;
        }

        /// <summary>
        /// Same two-line drawing for images, read from imageList.
        /// </summary>
        private void listBoxImages_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            e.DrawBackground();
            e.DrawFocusRectangle();
            ImageInfo mi = (ImageInfo)(this.imageList[e.Index]);
            Font font = new Font("Cambria", 16, FontStyle.Regular);
            e.Graphics.DrawString(
                mi.filename,
                font,
                Brushes.Black,
                e.Bounds.X, e.Bounds.Y);
            font.Dispose();
            font = new Font("Cambria", 10, FontStyle.Regular);
            if (mi.date.ToBinary() != 0L)
                e.Graphics.DrawString(mi.date.ToString(), font, Brushes.Black, e.Bounds.X, e.Bounds.Y + 22);
            font.Dispose();
        }

        /// <summary>
        /// Same fixed 36 px height as the video list.
        /// </summary>
        private void listBoxImages_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            e.ItemHeight = 16 + 20;
        }

        /// <summary>
        /// Selecting a video clears the image selection and its Del button. Setting
        /// listBoxImages.SelectedIndex to -1 fires that list's handler, which returns at once on
        /// -1. Selecting the video that is already loaded does not reload it.
        /// </summary>
        private void listBoxVideos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (-1 == listBoxVideos.SelectedIndex)
                return;
            this.buttonDelImage.Enabled = false;
            this.curSelImageIndex = -1;
            listBoxImages.SelectedIndex = -1;
            if (this.curSelVideoIndex == listBoxVideos.SelectedIndex)
                return;
            if (listBoxVideos.SelectedIndex < 0 || listBoxVideos.SelectedIndex > this.movieList.Count - 1)
                return;
            this.buttonDelVideo.Enabled = true;
            this.curSelVideoIndex = listBoxVideos.SelectedIndex;
            this.loadVideo(this.curSelVideoIndex);
        }

        /// <summary>
        /// Mirror of listBoxVideos_SelectedIndexChanged for images.
        /// </summary>
        private void listBoxImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (-1 == listBoxImages.SelectedIndex)
                return;
            this.buttonDelVideo.Enabled = false;
            this.curSelVideoIndex = -1;
            listBoxVideos.SelectedIndex = -1;
            if (this.curSelImageIndex == listBoxImages.SelectedIndex)
                return;
            if (listBoxImages.SelectedIndex < 0 || listBoxImages.SelectedIndex > this.imageList.Count - 1)
                return;
            this.buttonDelImage.Enabled = true;
            this.curSelImageIndex = listBoxImages.SelectedIndex;
            this.loadImage(this.curSelImageIndex);
        }

        /// <summary>
        /// Shows or hides the player's own controller and enables the video-only buttons. Previous,
        /// Next and full screen are enabled either way, since loadImage calls this with false and
        /// image browsing still uses them.
        /// </summary>
        private void enableMovieController(bool en)
        {
            if (this.axQTControl1 == null)
                return;
            this.axQTControl1.MovieControllerVisible = en;
            this.buttonPlay.Enabled = en;
            this.buttonStop.Enabled = en;
            this.buttonBW.Enabled = en;
            this.buttonFW.Enabled = en;
            this.buttonSnapshot.Enabled = en;
            this.buttonPre.Enabled = true;
            this.buttonNext.Enabled = true;
            this.buttonFullScreen.Enabled = true;
        }

        /// <summary>
        /// Shows an image in the player, drops any track, resets the panels to time 0 and clears
        /// the map, then marks the image's stored position. An image counts as having a position
        /// when either coordinate is nonzero.
        /// </summary>
        private void loadImage(int index)
        {
            if (index < 0 || index > this.imageList.Count - 1)
                return;
            ImageInfo mi = (ImageInfo)(this.imageList[index]);
            this.axQTControl1.URL = mi.dir + "\\" + mi.filename;
            // If the player made a movie object from the image, its video controls are turned off.
            if (this.axQTControl1.Movie != null)
                this.enableMovieController(false);
            this.track = null;
            sdgTabs.setGPSTrack(this.track);
            sdgTabs.update(0);
            this.gmap.clearPoints();
            if (0.0 != mi.lon || 0.0 != mi.lat)
            {
                object[] mypos = new object[] { mi.lat.ToString(), mi.lon.ToString() };
                webBrowser1.Document.InvokeScript("moveMyStaticPosition", mypos);
                webBrowser1.Document.InvokeScript("flyto", mypos);
            }
            else
            {
                MessageBox.Show("No GPS infomation for this image!", "Info", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds both paths from the entry's folder and base name plus videoext and geoext.
        /// </summary>
        private void loadVideo(int index)
        {
            if (index < 0 || index > this.movieList.Count - 1)
                return;
            MovieInfo mi = (MovieInfo)(this.movieList[index]);
            loadVideo(mi.dir + "/" + mi.filename + videoext, mi.dir + "/" + mi.filename + geoext);
        }

        /// <summary>
        /// Opens movname, reads mapname into a fresh track and line, hands the track to the panels,
        /// draws on the map if the page is ready, and reports which half of the pair is missing.
        /// All earlier track state is replaced even when mapname does not exist, which leaves an
        /// empty track.
        /// </summary>
        private void loadVideo(String movname, String mapname)
        {
            if (this.axQTControl1 == null)
                return;
            this.axQTControl1.URL = movname;
            if (this.axQTControl1.Movie != null)
            {
                this.enableMovieController(true);
                this.axQTControl1.Movie.AllowEditing = false;
                this.axQTControl1.Movie.CanModify = false;
            }
            // Playback state is reset: a new movie is loaded paused, and timer1 waits for Play or
            // a rate change.
            this.buttonPlay.Text = "Play";
            this.timer1.Stop();
            // Registers for rate and time-change events so that axQTControl1_QTEvent fires for
            // this movie.
            this.addMovieEventListeners(this.axQTControl1.Movie);
            this.firstPoint = null;
            this.track = new GPSTrack();
            this.lineArray = new ArrayList();
            curMovieCreatedDate = File.GetCreationTime(movname);
            if (File.Exists(mapname))
            {
                // The whole file is read as ASCII and split into records on two control
                // characters. The piece after the last separator is never parsed, because the loop
                // stops at Length - 1.
                StreamReader sr = new StreamReader(mapname, Encoding.ASCII);
                string mapdata = sr.ReadToEnd();
                sr.Close();
                char[] spilt = { (Char)3, (Char)12 };
                string[] lines = mapdata.Split(spilt);
                // dt1 stays DateTime(0) until one record's last 14 characters parse as a
                // timestamp. That first timestamp becomes the track's start time, and each point's
                // time is counted in seconds from it. A record that fails here is skipped by the
                // catch, and the next record tries again.
                DateTime dt1 = new DateTime(0);
                for (int i = 0; i < lines.Length - 1; i++)
                {
                    try
                    {
                        if (dt1.ToBinary() == 0L)
                        {
                            int length = lines[i].Length;
                            dt1 = new DateTime(
                                Int32.Parse(lines[i].Substring(length - 14, 4)),
                                Int32.Parse(lines[i].Substring(length - 10, 2)),
                                Int32.Parse(lines[i].Substring(length - 8, 2)),
                                Int32.Parse(lines[i].Substring(length - 6, 2)),
                                Int32.Parse(lines[i].Substring(length - 4, 2)),
                                Int32.Parse(lines[i].Substring(length - 2, 2)));
                            this.track.setStartTime(dt1);
                        }
                        // Only records with N or S at index 0 and E or W at index 9 are positions;
                        // other records can still supply the start time above.
                        if (lines[i][0] != 'N' && lines[i][0] != 'S')
                            continue;
                        if (lines[i][9] != 'E' && lines[i][9] != 'W')
                            continue;
                        // The last 14 characters hold a four-digit year followed by two digits
                        // each for month, day, hour, minute and second.
                        int base1 = lines[i].Length - 14;
                        DateTime dt2 = new DateTime(
                            Int32.Parse(lines[i].Substring(base1 + 0, 4)),
                            Int32.Parse(lines[i].Substring(base1 + 4, 2)),
                            Int32.Parse(lines[i].Substring(base1 + 6, 2)),
                            Int32.Parse(lines[i].Substring(base1 + 8, 2)),
                            Int32.Parse(lines[i].Substring(base1 + 10, 2)),
                            Int32.Parse(lines[i].Substring(base1 + 12, 2)));
                        double time = dt2.Subtract(dt1).TotalSeconds;
                        double lat = 0;
                        double lng = 0;
                        // Latitude: characters 1-2 are whole degrees and 3-8 a six-digit count,
                        // which is divided by 600000 to give degrees; e.g. "N22300000" gives 22 +
                        // 300000/600000 = 22.5. S makes both parts negative.
                        if (lines[i][0] == 'N')
                        {
                            lat = Double.Parse(lines[i].Substring(1, 2));
                            lat += Double.Parse(lines[i].Substring(3, 6)) / 600000.0;
                        }
                        else if (lines[i][0] == 'S')
                        {
                            lat = -Double.Parse(lines[i].Substring(1, 2));
                            lat -= Double.Parse(lines[i].Substring(3, 6)) / 600000.0;
                        }

                        // Longitude is read the same way, with three degree digits at 10-12 and
                        // six digits at 13-18; e.g. "E114060000" gives 114 + 60000/600000 = 114.1.
                        // W negates.
                        if (lines[i][9] == 'E')
                        {
                            lng = Double.Parse(lines[i].Substring(10, 3));
                            lng += Double.Parse(lines[i].Substring(13, 6)) / 600000.0;
                        }
                        else if (lines[i][9] == 'W')
                        {
                            lng = -Double.Parse(lines[i].Substring(10, 3));
                            lng -= Double.Parse(lines[i].Substring(13, 6)) / 600000.0;
                        }

                        this.lineArray.Add(lat.ToString());
                        this.lineArray.Add(lng.ToString());

                        if (this.firstPoint == null)
                        {
                            this.firstPoint = new object[] { lat.ToString(), lng.ToString() };
                        }
                        // Records shorter than 64 characters carry no sensor block; the time is
                        // passed in milliseconds.
                        if (lines[i].Length < 64)
                        {
                            this.track.addPoint(lat, lng, time * 1000.0);
                        }
                        else
                        {
                            // Longer records hold 16 sensor samples from character 27, 12
                            // characters each, with three 4-digit fields for x, y and z. Each
                            // value is divided by 1600 and summed, so sum * 100 is the mean raw
                            // reading: 16 x readings of 0800 sum to 8.0, and 800 is passed. A
                            // record too short for all 16 groups throws and is skipped by the
                            // catch.
                            int sensorpos = 27;
                            double sx = 0, sy = 0, sz = 0;
                            for (int j = 0; j < 16; j++)
                            {
                                string sensor = lines[i].Substring(sensorpos + 0, 4);
                                sx += Double.Parse(sensor) / 1600.0;
                                sensor = lines[i].Substring(sensorpos + 4, 4);
                                sy += Double.Parse(sensor) / 1600.0;
                                sensor = lines[i].Substring(sensorpos + 8, 4);
                                sz += Double.Parse(sensor) / 1600.0;
                                sensorpos += 12;
                            }
                            this.track.addPoint(lat, lng, time * 1000.0, (short)(sx * 100), (short)(sy * 100), (short)(sz * 100));
                        }
                    }
                    catch (Exception e)
                    {
                        // Parse failures are written to the console and the record is skipped;
                        // loading continues with the next record.
                        Console.Out.WriteLine(e);
                    }
                }
            }
            // Called once after all records are read, before the track goes to the panels.
            this.track.buildSpeed();
            sdgTabs.setGPSTrack(this.track);

            // If the page is not ready yet, onJSLoaded draws lineArray and firstPoint later.
            if (this.isJSLoaded)
            {
                if (this.lineArray.Count > 0)
                {
                    this.gmap.addPline(this.lineArray.ToArray());
                }
                else
                    this.gmap.clearPoints();
                // The marker and the view jump to the first recorded position.
                if (this.firstPoint != null)
                {
                    object[] arr = new object[] { this.firstPoint[0].ToString(), this.firstPoint[1].ToString() };
                    webBrowser1.Document.InvokeScript("moveMyPosition", arr);
                    webBrowser1.Document.InvokeScript("flyto", this.firstPoint);
                }
            }
            if (this.axQTControl1.Movie != null)
            {
                this.sdgTabs.update(this.axQTControl1.Movie.Time/timefactor);
            }
            // Checked in order, so only one message shows: both missing, then an empty track, then
            // a missing video.
            if(this.track.isEmpty() && !File.Exists(movname))
                MessageBox.Show("No GPS or video infomation!", "Info", MessageBoxButtons.OK);
            else if (this.track.isEmpty())
                MessageBox.Show("No GPS infomation for this video!", "Info", MessageBoxButtons.OK);
            else if (!File.Exists(movname))
                MessageBox.Show("No video for this GPS infomation!", "Info", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Repaints redraw the G-sensor chart at the player's current track time, or at 0 with no
        /// movie. The null checks cover paints that arrive before Form1_Load creates sdgTabs.
        /// </summary>
        private void panelGSensor_Paint(object sender, PaintEventArgs e)
        {
            if (this.axQTControl1 == null || this.sdgTabs == null)
                return;
            if (this.axQTControl1.Movie != null)
                this.sdgTabs.paintGSensor(this.axQTControl1.Movie.Time / timefactor);
            else
                this.sdgTabs.paintGSensor(0);
        }

        /// <summary>
        /// Same as panelGSensor_Paint for the speed/distance chart.
        /// </summary>
        private void panelSpdDst_Paint(object sender, PaintEventArgs e)
        {
            if (this.axQTControl1 == null || this.sdgTabs == null)
                return;
            if (this.axQTControl1.Movie != null)
                this.sdgTabs.paintSpeedDistance(this.axQTControl1.Movie.Time / timefactor);
            else
                this.sdgTabs.paintSpeedDistance(0);
        }

        /// <summary>
        /// Resizing redraws the panels at the current track time.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            if (this.axQTControl1 == null || this.sdgTabs == null || this.buttonExitFullScreen == null)
                return;
            if (this.axQTControl1.Movie != null)
                this.sdgTabs.update(this.axQTControl1.Movie.Time / timefactor);
            else
                this.sdgTabs.update(0);
            // buttonExitFullScreen is kept 30 px from the right edge as the window resizes.
            this.buttonExitFullScreen.Location = new Point(this.ClientSize.Width - 30, this.buttonExitFullScreen.Location.Y);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Saves the current frame as a JPEG tagged with the frame's date and, if the track has a
        /// point at this time, its position.
        /// </summary>
        private void buttonSnapshot_Click(object sender, EventArgs e)
        {
            double dlon = 0;
            double dlat = 0;
            if (this.axQTControl1 == null || this.axQTControl1.Movie == null)
                return;
            float showtime = this.axQTControl1.Movie.Time / timefactor;
            DateTime dt;
            GPSPoint gpt = new GPSPoint();
            // Without a point, dlon and dlat stay 0, and setImageProperty then writes no position
            // tags.
            if (track.getPoint(showtime, gpt))
            {
                dlon = gpt.lon;
                dlat = gpt.lat;
            }
            String savetime;
            // The picture's date is the track start (or the movie file's creation time when no
            // start was parsed) plus showtime, taken as milliseconds.
            if (0 != this.track.getStartTime().ToBinary())
                dt = this.track.getStartTime().AddMilliseconds(showtime);
            else
                dt = this.curMovieCreatedDate.AddMilliseconds(showtime);
            savetime = dt.ToString("yyyy:MM:dd HH:mm:ss");
            // Gives basedir\Images\<yyyyMMdd>\<HHmm>\cap_<yyyyMMddHHmmss>.jpg. The folders follow
            // the frame's date, while the file name follows the moment of capture.
            String dir = basedir + imagedir + "\\" + dt.ToString("yyyyMMdd") + "\\" + dt.ToString("HHmm");
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            String savename = (dir + "\\cap_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg").Replace('\\', Path.DirectorySeparatorChar);

            // The screen grab is used only when the player area lies fully inside the working area
            // and no import form is shown; otherwise the frame is exported through QuickTime.
            Rectangle rcWorkArea = Screen.GetWorkingArea(this);
            if (this.DesktopLocation.X + this.axQTControl1.Location.X + 5 < rcWorkArea.Left ||
                this.DesktopLocation.Y + this.axQTControl1.Location.Y + 28 < rcWorkArea.Top ||
                this.DesktopLocation.X + 5 + this.axQTControl1.Size.Width > rcWorkArea.Right ||
                this.DesktopLocation.Y + 28 + this.axQTControl1.Size.Height > rcWorkArea.Bottom ||
                this.progessForm.Visible || this.imgImpForm.Visible)
            {
                ///////// QT Cap Method
                QTQuickTime miQT = this.axQTControl1.QuickTime;
                // An exporter is added if none exists, and index 1 is used as the first one.
                if (miQT.Exporters.Count == 0)
                    miQT.Exporters.Add();
                QTExporter inQT_JPEG = (QTExporter)miQT.Exporters[1];
                inQT_JPEG.TypeName = "JPEG";
                inQT_JPEG.ShowProgressDialog = false;
                inQT_JPEG.SetDataSource(this.axQTControl1.Movie);
                inQT_JPEG.DestinationFileName = savename + ".inter";
                // The frame goes to the intermediate file savename + ".inter", which is loaded,
                // tagged and resaved as JPEG. The bitmap is disposed before the delete because
                // GDI+ keeps the source file open while an image loaded from it is alive.
                inQT_JPEG.BeginExport();

                Image jpegimg = new Bitmap(savename + ".inter");
                this.setImageProperty(jpegimg, dlon, dlat, savetime);
                jpegimg.Save(savename, System.Drawing.Imaging.ImageFormat.Jpeg);
                jpegimg.Dispose();
                File.Delete(savename + ".inter");
            }
            else
            {
                ////////// Screen Shot Method
                Graphics dc = this.CreateGraphics();
                // The bitmap is the player size less 4 px in width and 24 px in height, copied
                // from the form's drawing surface starting at (2, 26). 0x00CC0020 is the GDI
                // SRCCOPY raster code, a plain copy.
                Image myImage = new Bitmap(this.axQTControl1.Size.Width - 4, this.axQTControl1.Size.Height - 4 - 20, dc);
                Graphics gMyGraph = Graphics.FromImage(myImage);
                IntPtr a = dc.GetHdc();
                IntPtr dcqt1 = gMyGraph.GetHdc();
                BitBlt(dcqt1, 0, 0, this.axQTControl1.Size.Width - 4, this.axQTControl1.Size.Height - 4 - 20,
                    a, 2, 2 + 24, 0x00CC0020);
                dc.ReleaseHdc(a);
                gMyGraph.ReleaseHdc(dcqt1);
                gMyGraph.Dispose();
                dc.Dispose();
                try
                {
                    setImageProperty(myImage, dlon, dlat, savetime);
                }
                catch (NotSupportedException)
                {
                    // libgdiplus sets no tags on a picture made in memory; it is saved without them.
                }
                myImage.Save(savename, System.Drawing.Imaging.ImageFormat.Jpeg);
                myImage.Dispose();
            }
            MessageBox.Show("picture saved: " + savename, "Info", MessageBoxButtons.OK);
            imageList.reflesh();
        }

        /// <summary>
        /// Writes EXIF tags: a 20-byte ASCII time (the 19 characters of "yyyy:MM:dd HH:mm:ss" plus
        /// a zero byte) under the DateTime, DateTimeOriginal and DateTimeDigitized ids, then the
        /// GPS reference letters and coordinates. The position tags are skipped when either
        /// coordinate is exactly 0.
        /// </summary>
        void setImageProperty(Image MyImage, double lon, double lat, String time)
        {
            int i;
            PropertyItem myItem = CreatePropertyItem();
            myItem.Id = 0x0132;
            myItem.Type = 2;
            myItem.Len = 20;
            myItem.Value = new byte[myItem.Len];
            // Copies at most 20 characters and pads the rest with zero bytes.
            for (i = 0; i < myItem.Len && i < time.Length; i++)
                myItem.Value[i] = (byte)time[i];
            while (i < myItem.Len)
                myItem.Value[i++] = 0;
            MyImage.SetPropertyItem(myItem);
            myItem.Id = 0x9003;
            MyImage.SetPropertyItem(myItem);
            myItem.Id = 0x9004;
            MyImage.SetPropertyItem(myItem);
            // Each coordinate is written as three unsigned rationals (type 5): degrees/1, minutes
            // times 10000 over 10000, and 0/1 seconds. For lat 22.5: d1 = 22 and d2 = 0.5 * 600000
            // = 300000, so 300000/10000 = 30 minutes.
            if (0.0 != lon && 0.0 != lat)
            {
                myItem = CreatePropertyItem();
                myItem.Id = 0x0001;
                myItem.Type = 0x0002;
                myItem.Len = 2;
                myItem.Value = new byte[myItem.Len];
                // The reference tag is one letter plus a zero terminator: N when lat >= 0, else S.
                if (lat >= 0)
                    myItem.Value[0] = (byte)'N';
                else
                    myItem.Value[0] = (byte)'S';
                myItem.Value[1] = 0;
                MyImage.SetPropertyItem(myItem);
                myItem = CreatePropertyItem();
                myItem.Id = 0x0002;
                myItem.Type = 0x0005;
                myItem.Len = 24;
                myItem.Value = new byte[myItem.Len];
                // The writer writes straight into myItem.Value through a fixed-size MemoryStream;
                // six 4-byte values fill exactly the 24 bytes.
                BinaryWriter binWri = new BinaryWriter(new MemoryStream(myItem.Value));
                UInt32 d1 = (UInt32)Math.Abs(lat);
                binWri.Write(d1); binWri.Write((UInt32)1);
                UInt32 d2 = (UInt32)((Math.Abs(lat) - d1) * 600000); // to min
                binWri.Write(d2); binWri.Write((UInt32)10000);
                binWri.Write((UInt32)0); binWri.Write((UInt32)1); // to sec
                binWri.Close();
                MyImage.SetPropertyItem(myItem);
                myItem = CreatePropertyItem();
                myItem.Id = 0x0003;
                myItem.Type = 0x0002;
                myItem.Len = 2;
                myItem.Value = new byte[myItem.Len];
                // E when lon >= 0, else W.
                if (lon >= 0)
                    myItem.Value[0] = (byte)'E';
                else
                    myItem.Value[0] = (byte)'W';
                myItem.Value[1] = 0;
                MyImage.SetPropertyItem(myItem);
                myItem = CreatePropertyItem();
                myItem.Id = 0x0004;
                myItem.Type = 0x0005;
                myItem.Len = 24;
                myItem.Value = new byte[myItem.Len];
                binWri = new BinaryWriter(new MemoryStream(myItem.Value));
                UInt32 d4 = (UInt32)Math.Abs(lon);
                binWri.Write(d4); binWri.Write((UInt32)1);
                UInt32 d5 = (UInt32)((Math.Abs(lon) - d4) * 600000); // to min
                binWri.Write(d5); binWri.Write((UInt32)10000);
                binWri.Write((UInt32)0); binWri.Write((UInt32)1); // to sec
                binWri.Close();
                MyImage.SetPropertyItem(myItem);
            }
        }

        /// <summary>
        /// PropertyItem has no public constructor, so an instance is made through its non-public
        /// parameterless constructor by reflection; setImageProperty then sets Id, Type, Len and
        /// Value itself.
        /// </summary>
        PropertyItem CreatePropertyItem()

        {
            // Get the internal parameterless constructor.
            System.Reflection.ConstructorInfo ctor = typeof(PropertyItem).GetConstructor(
              System.Reflection.BindingFlags.NonPublic |
              System.Reflection.BindingFlags.Instance |
              System.Reflection.BindingFlags.Public, null, new Type[0], null);

            // Invoke the constructor and return the PropertyItem.
            return (PropertyItem)ctor.Invoke(null);

        }

        /// <summary>
        /// Needs a loaded movie and does nothing when already in full screen. The player keeps its
        /// designer Dock of Fill, so on the form it fills the client area, and it takes focus.
        /// </summary>
        private void buttonFullScreen_Click(object sender, EventArgs e)
        {
            if (this.axQTControl1 == null || this.axQTControl1.Movie == null || this.isVideoFullScreen)
                return;
            this.buttonExitFullScreen.Visible = true;
            this.isVideoFullScreen = true;
            // In full screen the player is moved out of the layout table onto the form itself and
            // brought to the front. Escape or buttonExitFullScreen puts it back in cell (0,0).
            this.Controls.Remove(this.tableLayoutPanel1);
            this.Controls.Add(this.axQTControl1);
            this.Controls.SetChildIndex(this.axQTControl1, 0);
            this.axQTControl1.Focus();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even while the player has focus; outside
        /// full screen, keys are ignored. Adding the player back to cell (0,0) takes it off the
        /// form again.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.axQTControl1 == null || this.axQTControl1.Movie == null || !this.isVideoFullScreen)
                return;
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.isVideoFullScreen = false;
                    this.buttonExitFullScreen.Visible = false;
                    this.Controls.Remove(this.axQTControl1);
                    this.tableLayoutPanel1.Controls.Add(this.axQTControl1, 0, 0);
                    this.Controls.Add(this.tableLayoutPanel1);
                    this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
                    break;
            }
        }

        /// <summary>
        /// Does the same restore as Escape in Form1_KeyDown, and is also allowed when no movie is
        /// loaded.
        /// </summary>
        private void buttonExitFullScreen_Click(object sender, EventArgs e)
        {
            if (this.axQTControl1 == null)
                return;
            this.isVideoFullScreen = false;
            this.buttonExitFullScreen.Visible = false;
            this.Controls.Remove(this.axQTControl1);
            this.tableLayoutPanel1.Controls.Add(this.axQTControl1, 0, 0);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
        }

        /// <summary>
        /// Handles the events registered by addMovieEventListeners. A time change restarts evtTimer
        /// so refleshMovieTime runs after seeking settles. A rate change keeps the Play/Pause label
        /// and timer1 in step with playback, wherever it was started or stopped.
        /// </summary>
        private void axQTControl1_QTEvent(object sender, AxQTOControlLib._IQTControlEvents_QTEventEvent e)
        {
            switch (e.eventID)
            {
                case (int)QTEventIDsEnum.qtEventTimeWillChange:
                    evtTimer.Stop();
                    evtTimer.Start();
                    break;
                case (int)QTEventIDsEnum.qtEventRateWillChange:
                    // The rate arrives as an object and is parsed from its string form; any
                    // positive rate counts as playing, and zero or negative as stopped.
                    float rate = float.Parse(e.eventObject.GetParam(QTEventObjectParametersEnum.qtEventParamMovieRate).ToString());
                    if (rate > 0.0f)
                    {
                        this.buttonPlay.Text = "Pause";
                        if (!this.timer1.Enabled)
                        {
                            this.timer1.Interval = 400;
                            this.timer1.Start();
                        }
                    }
                    else
                    {
                        this.buttonPlay.Text = "Play";
                        if (this.timer1.Enabled)
                            this.timer1.Stop();
                    }
                    break;
                // Event id 27 clears the full-screen flag and puts the player at fixed bounds of
                // 640 x 400 at (4, 27).
                case 27:
                    this.isVideoFullScreen = false;
                    this.axQTControl1.SetBounds(4, 27, 640, 400);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Deferred refresh after seeks: moves the marker, recenters unless a map seek cleared
        /// tobeSetCenter, and updates the panels. When getPoint fails it returns before resetting
        /// the flag, so the flag stays cleared until a later refresh finds a point.
        /// </summary>
        private void refleshMovieTime()
        {
            if (this.track == null || this.axQTControl1 == null || this.axQTControl1.Movie == null)
                return;
            float showtime = this.axQTControl1.Movie.Time / timefactor;
            GPSPoint point = new GPSPoint();
            if (!this.track.getPoint(showtime, point))
                return;
            object[] arr;
            arr = new object[] { point.lat.ToString(), point.lon.ToString() };
            webBrowser1.Document.InvokeScript("moveMyPosition", arr);

            if (this.tobeSetCenter)
            {
                arr = new object[] { point.lat.ToString(), point.lon.ToString() };
                webBrowser1.Document.InvokeScript("setCenter", arr);
            }
            // A seek from the map clears the flag until this deferred refresh has passed.
            this.tobeSetCenter = true;
            sdgTabs.update(showtime);
        }

        /// <summary>
        /// Elapsed fires on a thread pool thread, so Invoke runs the refresh on the UI thread that
        /// owns the player and the browser.
        /// </summary>
        private void evtTimer_Elapsed(object source, ElapsedEventArgs e)
        {
            this.Invoke(new MethodInvoker(refleshMovieTime));
        }

        /// <summary>
        /// Listens for rate changes in the state-change class and for time changes in the temporal
        /// class, so axQTControl1_QTEvent receives both.
        /// </summary>
        private void addMovieEventListeners(QTMovie myMovie)
        {
            if (myMovie == null)
                return;
            myMovie.EventListeners.Add(
                QTEventClassesEnum.qtEventClassStateChange,
                QTEventIDsEnum.qtEventRateWillChange, 0, null);
            myMovie.EventListeners.Add(QTEventClassesEnum.qtEventClassTemporal, QTEventIDsEnum.qtEventTimeWillChange, 0, null);

        }

        private void importVideosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            importVideos();
        }

        private void buttonImportVideo_Click(object sender, EventArgs e)
        {
            importVideos();
        }

        private void buttonImportImage_Click(object sender, EventArgs e)
        {
            importImages();
        }

        private void importImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            importImages();
        }

        /// <summary>
        /// Lets the user pick a folder and hands it to the video import form; Cancel does nothing.
        /// </summary>
        public void importVideos()
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.progessForm.startImport(dlg.SelectedPath);
            }
        }

        /// <summary>
        /// Lets the user pick a folder and hands it to the image import form; Cancel does nothing.
        /// </summary>
        public void importImages()
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.imgImpForm.startImport(dlg.SelectedPath);
            }
        }

        /// <summary>
        /// Only forwards to sdgTabs; the menu's check mark flips by itself through CheckOnClick.
        /// </summary>
        private void useMetricToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sdgTabs.switchUnit();
        }

        /// <summary>
        /// Called by the page script when the map is ready, and draws whatever loadVideo has
        /// already parsed. Before any video is loaded, lineArray is null and nothing is drawn.
        /// </summary>
        public void onJSLoaded()
        {
            this.isJSLoaded = true;
            if (this.lineArray != null)
            {
                if (this.lineArray.Count > 0)
                {
                    this.gmap.addPline(this.lineArray.ToArray());
                }
                else
                    this.gmap.clearPoints();
            }
            if (this.firstPoint != null)
            {
                object[] arr = new object[] { this.firstPoint[0].ToString(), this.firstPoint[1].ToString() };
                webBrowser1.Document.InvokeScript("moveMyPosition", arr);
                webBrowser1.Document.InvokeScript("flyto", this.firstPoint);
            }
        }

        /// <summary>
        /// Called by the page when the marker is pressed. If the movie is playing it is paused for
        /// the drag, and tobeContinue records that playback should resume.
        /// </summary>
        public void onMyPosMouseDown()
        {
            if(this.axQTControl1 == null || this.axQTControl1.Movie == null)
                return;
            if (this.axQTControl1.Movie.Rate > 0.0f)
            {
                this.tobeContinue = true;
                this.axQTControl1.Movie.Pause();
            }
        }

        /// <summary>
        /// Resumes at normal rate only if onMyPosMouseDown paused the movie, then clears the flag.
        /// </summary>
        public void onMyPosMouseUp()
        {
            if (this.axQTControl1.Movie == null)
                return;
            if (this.tobeContinue)
                this.axQTControl1.Movie.Play(1.0F);
            this.tobeContinue = false;
        }

        /// <summary>
        /// Seeks the movie to the track time at the dragged marker. pos is split at the comma, the
        /// first part loses its first character and the second loses its first and last, so "(22.5,
        /// 114.1)" gives 22.5 and 114.1. Multiplying by timefactor undoes the division used for
        /// showtime.
        /// </summary>
        public void onMyPosDrag(String pos)
        {
            if (this.axQTControl1 == null || this.axQTControl1.Movie == null)
                return;
            string[] t = pos.Split(new Char[] { ',' });
            double lat = Double.Parse(t[0].Substring(1, t[0].Length - 1));
            double lon = Double.Parse(t[1].Substring(1, t[1].Length - 2));
            GPSPoint gp = new GPSPoint();
            // If no track point matches, the movie is not moved.
            if (!this.track.getPoint(lat, lon, gp))
                return;
            this.tobeSetCenter = false;
            this.axQTControl1.Movie.Time = (int)(gp.time * this.timefactor);
        }

        /// <summary>
        /// Uses the same parsing and seek as onMyPosDrag, for a click on the track line.
        /// </summary>
        public void onPathClicked(String pos)
        {
            if (this.axQTControl1 == null || this.axQTControl1.Movie == null)
                return;
            string[] t = pos.Split(new Char[] { ',' });
            double lat = Double.Parse(t[0].Substring(1, t[0].Length - 1));
            double lon = Double.Parse(t[1].Substring(1, t[1].Length - 2));
            GPSPoint gp = new GPSPoint();
            if (!this.track.getPoint(lat, lon, gp))
                return;
            this.tobeSetCenter = false;
            this.axQTControl1.Movie.Time = (int)(gp.time * this.timefactor);
        }

        public void onMyPosDragStart()
        {
        }

        public void onMyPosDragEnd()
        {
        }

        /// <summary>
        /// Wired only to radioButtonDistance, which fires on both checking and unchecking, so a
        /// switch either way lands here. It sets the display mode, then redraws the speed/distance
        /// chart at the current time.
        /// </summary>
        private void radioButtonSpdDst_CheckedChanged(object sender, EventArgs e)
        {
            if (this.sdgTabs == null || this.axQTControl1 == null)
                return;
            if (this.radioButtonSpeed.Checked)
                this.sdgTabs.setShowSpeed(true);
            else
                this.sdgTabs.setShowSpeed(false);
            if (this.axQTControl1.Movie != null)
                this.sdgTabs.paintSpeedDistance(this.axQTControl1.Movie.Time / timefactor);
            else
                this.sdgTabs.paintSpeedDistance(0);
        }

    }
}
