/*
 * Drives the main window, Form1, from xunit tests and builds the files the tests feed it. An App
 * clears the test day's folders under the shared library and then opens the form. It pumps the
 * form's message loop with pump and pumpUntil, and reaches its private fields, handlers and list
 * entries by reflection. A 50 ms WinForms timer closes every Mono message box with answer and
 * records its text in messages, even while a handler is blocked inside the box. The static helpers
 * write .GMAP logs, zero-filled .MOV files and JPEG photos with hand-built EXIF tags into the
 * dated folders that videos and images name, so a test calls reflesh on the form's list after
 * writing them. Tests run one at a time because every App shares that library folder and the
 * screen.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxQTOControlLib;
using GoogleMap;
using QTOLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeoVideo.Tests
{
    /// <summary>
    /// The main window shown as the program shows it, with its library folder cleared of the
    /// test's day before and after, and its message boxes answered and recorded.
    /// </summary>
    class App : IDisposable
    {
        /// <summary>
        /// start falls on day at 04:05, so logs and photos dated from start land in the 0405 folder
        /// that videos and images end in; start plus 70 s, 04:06:16, falls in 0406.
        /// </summary>
        public const string day = "20010203";
        public static readonly DateTime start = new DateTime(2001, 2, 3, 4, 5, 6);
        /// <summary>
        /// The library sits under the machine-wide application data folder and may hold other trips
        /// and photos, which is why tests compare list counts with what was listed before rather
        /// than with fixed numbers.
        /// </summary>
        public static readonly string basedir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\GeoVideo\\";
        public static readonly string videos = basedir + Form1.videodir + "\\" + day + "\\0405";
        public static readonly string images = basedir + Form1.imagedir + "\\" + day + "\\0405";

        public Form1 form;
        /// <summary>
        /// messages holds the text of each box in the order shown; answer is the result every box
        /// gets, OK unless a test sets it before the click that raises the box.
        /// </summary>
        public ArrayList messages = new ArrayList();
        public DialogResult answer = DialogResult.OK;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread from any message loop that runs, the modal
        /// loop inside MessageBox.Show included, so boxes raised by the form's handlers get
        /// answered while those handlers wait on them.
        /// </summary>
        System.Windows.Forms.Timer boxTimer = new System.Windows.Forms.Timer();

        public App()
        {
            // Clearing before the form exists removes a test day left by a run that stopped before
            // Dispose, so counts taken at the start of a test include none of it.
            clean();
            this.form = new Form1();
            this.boxTimer.Interval = 50;
            this.boxTimer.Tick += new EventHandler(this.answerBoxes);
            this.boxTimer.Start();
            this.form.Show();
            // Showing the form and pumping for 100 ms let it handle its load and first paint
            // before a test reads its controls.
            this.pump(100);
        }

        public void Dispose()
        {
            this.boxTimer.Stop();
            if (!this.form.IsDisposed)
                this.form.Close();
            // The pump lets the close and its handlers run before the test day's folders are
            // deleted.
            this.pump(50);
            clean();
        }

        static void clean()
        {
            // Only the test day's folder under each library folder goes, with everything in it;
            // other days in the shared library stay.
            foreach (string dir in new string[] { Form1.videodir, Form1.imagedir })
                if (Directory.Exists(basedir + dir + "\\" + day))
                    Directory.Delete(basedir + dir + "\\" + day, true);
        }

        /// <summary>
        /// A trip in the library, listed and opened.
        /// </summary>
        public static App openTrip()
        {
            App app = new App();
            // The trip is written after the window opens, so reflesh is needed before it is
            // listed. Its 40 samples lie 0.0002 degrees apart in both latitude and longitude, and
            // sample i is timed i seconds after start.
            trip(videos, "TRIP", 40, 0.0002, 1000);
            app.form.movieList.reflesh();
            app.select("listBoxVideos", "TRIP");
            return app;
        }

        /// <summary>
        /// A new folder outside the library to import from.
        /// </summary>
        public static string source()
        {
            // Format N gives 32 hex digits without hyphens, so every call makes a new folder; the
            // caller deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "geovideo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public T get<T>(string name)
        {
            // GetField gives null for an unknown name, so a misspelt field ends in
            // NullReferenceException here, and a field of another type in InvalidCastException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(this.form);
        }

        public object call(string name, params object[] args)
        {
            // The first method with this name and argument count wins. Only the first argument's
            // type is checked, and a null or absent first argument matches any overload of that
            // count.
            foreach (MethodInfo m in typeof(Form1).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
                if (m.Name == name && m.GetParameters().Length == args.Length && (args.Length == 0 || args[0] == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(args[0])))
                    return m.Invoke(this.form, args);
            throw new MissingMethodException(name);
        }

        public void click(string button)
        {
            // PerformClick runs the click handler at once; the short pump lets whatever it posts
            // or repaints be handled before the test checks.
            this.get<Button>(button).PerformClick();
            this.pump(10);
        }

        /// <summary>
        /// Presses key as the keyboard does under Mono: its message is posted to the control that
        /// holds the focus and goes through the message loop.
        /// </summary>
        public void press(Keys key)
        {
            // XplatUI and Msg are internal to Mono's System.Windows.Forms, so they are looked up
            // by name. 0x100 is the Windows WM_KEYDOWN message, with the key code as its wParam.
            // The key goes to whichever control holds the focus, so the test must focus one first.
            Type xplatui = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            MethodInfo post = xplatui.GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(IntPtr), typeof(Control).Assembly.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null);
            object focus = xplatui.GetMethod("GetFocus", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            post.Invoke(null, new object[] { focus, Enum.ToObject(post.GetParameters()[1].ParameterType, 0x100), (IntPtr)key, IntPtr.Zero });
            this.pump(10);
        }

        public AxQTControl player
        {
            get { return this.get<AxQTControl>("axQTControl1"); }
        }

        public QTMovie movie
        {
            get { return this.player.Movie; }
        }

        public GPSTrack track
        {
            // Read afresh on each use, since the form replaces its track as videos change; it is
            // null after the last video is deleted.
            get { return this.get<GPSTrack>("track"); }
        }

        public string text(string label)
        {
            return this.get<Label>(label).Text;
        }

        /// <summary>
        /// Whether a pixel of the control as it is on screen has a colour that passes test.
        /// </summary>
        public bool drawn(string control, Func<Color, bool> test)
        {
            // CopyFromScreen reads what is actually on screen, so the control must be shown and
            // not covered by another window. The scan stops at the first pixel that passes, and at
            // worst calls GetPixel Width times Height times.
            Control c = this.get<Control>(control);
            using (Bitmap screen = new Bitmap(c.Width, c.Height))
            {
                using (Graphics g = Graphics.FromImage(screen))
                    g.CopyFromScreen(c.PointToScreen(Point.Empty), Point.Empty, c.Size);
                for (int x = 0; x < c.Width; x++)
                    for (int y = 0; y < c.Height; y++)
                        if (test(screen.GetPixel(x, y)))
                            return true;
            }
            return false;
        }

        public void pump(int ms)
        {
            // The do loop runs DoEvents at least once, so pump(0) still handles queued messages,
            // and Sleep(1) keeps the wait from spinning a core.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(1);
            } while (DateTime.Now < end);
        }

        public void pumpUntil(Func<bool> done)
        {
            // done is checked before each pump, so a condition that already holds returns at once;
            // after 30 s the assertion fails the test with "timed out".
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        void answerBoxes(object sender, EventArgs e)
        {
            // OpenForms is copied first because closing boxes changes that collection.
            // MessageBoxForm and its msgbox_text field are Mono internals, matched by name.
            foreach (Form box in new ArrayList(Application.OpenForms))
                if (box.GetType().Name == "MessageBoxForm")
                {
                    this.messages.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = this.answer;
                }
        }

        /// <summary>
        /// Selects the list entry whose file name is name, as a click on it does.
        /// </summary>
        public void select(string list, string name)
        {
            // Entries match by prefix on their public filename field, and the first match wins, so
            // select of TRIP would take a TRIP2 listed before it. Setting SelectedIndex raises the
            // list's selection event, as a click on the entry does.
            ListBox box = this.get<ListBox>(list);
            for (int i = 0; i < box.Items.Count; i++)
                if (((string)box.Items[i].GetType().GetField("filename").GetValue(box.Items[i])).StartsWith(name))
                {
                    box.SelectedIndex = i;
                    this.pump(10);
                    return;
                }
            throw new ArgumentException(name + " is not listed");
        }

        public static string coord(double value, string pos, string neg, string degrees)
        {
            // For example, coord(25.5, "N", "S", "00"): a = 25.5, d = 25, and 0.5 * 600000 =
            // 300000, giving N25300000. The six digits are minutes with four decimals (30.0000),
            // and a negative value takes neg and its absolute value, so -70.5 with "000" gives
            // W070300000.
            double a = Math.Abs(value);
            int d = (int)a;
            return (value < 0 ? neg : pos) + d.ToString(degrees) + ((int)Math.Round((a - d) * 600000)).ToString("000000");
        }

        /// <summary>
        /// A .GMAP record: a short one, or one with 16 G-sensor samples of x, y and z.
        /// </summary>
        public static string record(double lat, double lon, DateTime time, int gx, int gy, int gz, bool gsensor)
        {
            // A short record is 9 latitude + 10 longitude + 13 zeros + 14 time characters + the
            // 0x03 terminator = 47. A G-sensor record has 8 zeros and 16 × 12 sample digits in
            // place of the 13 zeros, 234 in all. gx, gy and gz must lie from 0 to 9999 to stay
            // four digits.
            StringBuilder sb = new StringBuilder(coord(lat, "N", "S", "00") + coord(lon, "E", "W", "000"));
            if (!gsensor)
                sb.Append('0', 13);
            else
            {
                sb.Append('0', 8);
                for (int j = 0; j < 16; j++)
                    sb.Append(gx.ToString("0000") + gy.ToString("0000") + gz.ToString("0000"));
            }
            return sb.Append(time.ToString("yyyyMMddHHmmss")).ToString() + "\x03";
        }

        /// <summary>
        /// A trip of n positions a second apart, heading north-east, lat growing by step a second.
        /// </summary>
        public static void trip(string dir, string name, int n, double step, int movBytes)
        {
            Directory.CreateDirectory(dir);
            StringBuilder sb = new StringBuilder();
            // Odd samples carry G-sensor data and even ones do not, so both record kinds are read
            // back. gx of sample i is 10 * i, at most 390 for 40 samples; with n 0 the log is an
            // empty file.
            for (int i = 0; i < n; i++)
                sb.Append(record(25.5 + i * step, 121.5 + i * step, start.AddSeconds(i), 10 * i, 50, 100, i % 2 == 1));
            File.WriteAllText(dir + "\\" + name + Form1.geoext, sb.ToString(), Encoding.ASCII);
            // The video is movBytes zero bytes, which sets its size for the list total and the
            // import checks.
            File.WriteAllBytes(dir + "\\" + name + Form1.videoext, new byte[movBytes]);
        }

        /// <summary>
        /// A JPEG photo of noise with an EXIF DateTime and, unless lat and lon are 0, the GPS tags
        /// that the program writes into its snapshots. The APP1 segment is written here, since
        /// libgdiplus saves no EXIF tags.
        /// </summary>
        public static void photo(string path, DateTime date, double lat, double lon, int size)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            MemoryStream jpeg = new MemoryStream();
            using (Bitmap img = new Bitmap(size, size))
            {
                BitmapData data = img.LockBits(new Rectangle(0, 0, size, size), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                byte[] noise = new byte[size * size * 4];
                // The noise is seeded by size, so photos of one size have the same pixels, and
                // noise compresses poorly, so large sizes give large files.
                new Random(size).NextBytes(noise);
                System.Runtime.InteropServices.Marshal.Copy(noise, 0, data.Scan0, noise.Length);
                img.UnlockBits(data);
                img.Save(jpeg, ImageFormat.Jpeg);
            }
            bool gps = lat != 0 || lon != 0;
            MemoryStream tiff = new MemoryStream();
            BinaryWriter w = new BinaryWriter(tiff);
            // A little-endian TIFF header: II, 42, then the first IFD at offset 8. Every offset
            // below counts from this header, which is why the TIFF block follows Exif\0\0 directly
            // in the APP1 segment.
            w.Write(new byte[] { (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0 });
            // IFD0 holds its count at 8 and entries of 12 bytes from 10, then a 4-byte zero
            // next-IFD offset. With the GPS pointer that ends at 38; without it at 26, and 12 zero
            // bytes pad it to 38. Either way the GPS IFD starts at 38, the date at 92 and the
            // rationals at 112 and 136. Without gps the GPS IFD is still written, but nothing
            // points to it.
            w.Write((short)(gps ? 2 : 1));
            // Tag 0x0132 is DateTime: ASCII, 20 bytes (19 characters and the terminating zero), at
            // offset 92.
            entry(w, 0x0132, 2, 20, 92);
            if (gps)
                entry(w, 0x8825, 4, 1, 38);
            w.Write(0);
            w.Write(new byte[gps ? 0 : 12]);
            // GPS IFD at 38: the count, four entries reaching 88, then the zero next-IFD offset to
            // 92. Tags 1 and 3 are the latitude and longitude refs, two ASCII bytes kept in the
            // value field itself: the letter in the low byte, then a zero. Tags 2 and 4 are three
            // RATIONALs each.
            w.Write((short)4);
            entry(w, 0x0001, 2, 2, lat < 0 ? 'S' : 'N');
            entry(w, 0x0002, 5, 3, 112);
            entry(w, 0x0003, 2, 2, lon < 0 ? 'W' : 'E');
            entry(w, 0x0004, 5, 3, 136);
            w.Write(0);
            w.Write(Encoding.ASCII.GetBytes(date.ToString("yyyy:MM:dd HH:mm:ss") + "\0"));
            // Each coordinate is written as degrees/1, minutes × 10000/10000 and 0/1 seconds. For
            // -33.75 that is 33/1, 450000/10000 (45 minutes) and 0/1, with S as its ref.
            foreach (double v in new double[] { Math.Abs(lat), Math.Abs(lon) })
            {
                w.Write((uint)v);
                w.Write(1);
                w.Write((uint)Math.Round((v - (uint)v) * 600000));
                w.Write(10000);
                w.Write(0);
                w.Write(1);
            }
            byte[] exif = tiff.ToArray();
            using (FileStream fs = File.Create(path))
            {
                byte[] body = jpeg.ToArray();
                // APP1 goes right after the 2-byte start-of-image marker. Its big-endian length
                // counts the two length bytes, the 6 of Exif\0\0 and the TIFF block, here 2 + 6 +
                // 160 = 168, so the total must fit in 16 bits.
                fs.Write(body, 0, 2);
                int length = 2 + 6 + exif.Length;
                fs.Write(new byte[] { 0xFF, 0xE1, (byte)(length >> 8), (byte)length }, 0, 4);
                fs.Write(Encoding.ASCII.GetBytes("Exif\0\0"), 0, 6);
                fs.Write(exif, 0, exif.Length);
                fs.Write(body, 2, body.Length - 2);
            }
        }

        static void entry(BinaryWriter w, int tag, int type, int count, int value)
        {
            // A 12-byte IFD entry: tag, type, count, then a value or offset in the last four
            // bytes, where values shorter than four bytes sit in the low bytes.
            w.Write((short)tag);
            w.Write((short)type);
            w.Write(count);
            w.Write(value);
        }
    }
}
