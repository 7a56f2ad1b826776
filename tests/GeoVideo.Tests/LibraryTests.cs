/*
 * Checks the rules beneath the user's actions: an import cancelled or closed mid-copy, how the
 * video and photo loaders list and read a folder, unit changes on the charts, and the form
 * following the player's own events. Private members, such as the import windows' byte counter and
 * their Cancel handler, are reached by name through reflection. App supplies the window, the test
 * files and the waits.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GoogleMap;
using Xunit;

namespace GeoVideo.Tests
{
    /// <summary>
    /// The rules under the library, the import, the charts and the player's events.
    /// </summary>
    public class LibraryTests
    {
        static long copied(Form form)
        {
            // Bytes an import window has copied so far, read from its private
            // currentFileSizeCopyed field; above 0 means a copy is under way.
            return (long)form.GetType().GetField("currentFileSizeCopyed", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static double megabytes(string label)
        {
            // The fourth space-separated word of the count label, less its trailing M: "3 Videos
            // Total 12.5M" gives 12.5, parsed in the current culture.
            return double.Parse(label.Split(' ')[3].TrimEnd('M'));
        }

        [Fact]
        public void importVideos_cancelStopsAndRemovesThePartialCopy()
        {
            using (App app = new App())
            {
                string src = App.source();
                // A 4,000,000-byte video gives the copy time to be interrupted after it has begun.
                App.trip(src, "BIG", 3, 0.001, 4000000);
                FormImpMov imp = app.get<FormImpMov>("progessForm");
                imp.startImport(src);
                app.pumpUntil(() => copied(imp) > 0);
                // The Cancel handler is called with a null sender, as the button would call it,
                // and hides the window at once.
                imp.GetType().GetMethod("buttonCancel_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(imp, new object[] { null, EventArgs.Empty });
                Assert.False(imp.Visible);
                app.pumpUntil(() => !File.Exists(App.videos + "\\BIG.MOV") && !File.Exists(App.videos + "\\BIG.GMAP"));
                // Once both halves are gone, a further 100 ms shows that the video is not written
                // again afterwards.
                app.pump(100);
                Assert.False(File.Exists(App.videos + "\\BIG.MOV"));
                Directory.Delete(src, true);
            }
        }

        [Fact]
        public void importPhotos_closingTheWindowStopsAndRemovesThePartialCopy()
        {
            using (App app = new App())
            {
                string src = App.source();
                // A 700-pixel noise photo compresses poorly, so its copy can be caught part way.
                App.photo(src + "\\BIG.JPG", App.start, 0, 0, 700);
                FormImpImg imp = app.get<FormImpImg>("imgImpForm");
                imp.startImport(src);
                app.pumpUntil(() => copied(imp) > 0);
                imp.Close();
                app.pumpUntil(() => !File.Exists(App.images + "\\BIG.JPG"));
                app.pump(100);
                Assert.False(File.Exists(App.images + "\\BIG.JPG"));

                // After being closed, the same window can import again, and this time the copy
                // completes.
                imp.startImport(src);
                app.pumpUntil(() => !imp.Visible);
                Assert.True(File.Exists(App.images + "\\BIG.JPG"));
                Directory.Delete(src, true);
            }
        }

        [Fact]
        public void movieLoader_listsEachBaseNameOnceWhateverHalvesAndCaseAreThere()
        {
            using (App app = new App())
            {
                int count = app.form.movieList.Count;
                double size = megabytes(app.text("labelVideoCnt"));
                // BOTH gets a lower-case .mov, GMAPONLY loses its video, MOVONLY has no log and
                // NOTES.TXT is no trip. So three entries are expected, and the size total grows
                // only by BOTH.mov's 1 MiB, compared to one decimal place.
                App.trip(App.videos, "BOTH", 2, 0.001, 1048576);
                File.Move(App.videos + "\\BOTH.MOV", App.videos + "\\BOTH.mov");
                App.trip(App.videos, "GMAPONLY", 2, 0.001, 10);
                File.Delete(App.videos + "\\GMAPONLY.MOV");
                File.WriteAllBytes(App.videos + "\\MOVONLY.MOV", new byte[10]);
                File.WriteAllBytes(App.videos + "\\NOTES.TXT", new byte[1048576]);
                app.form.movieList.reflesh();

                Assert.Equal(count + 3, app.form.movieList.Count);
                Assert.StartsWith((count + 3) + " Videos Total ", app.text("labelVideoCnt"));
                Assert.Equal(size + 1.0, megabytes(app.text("labelVideoCnt")), 1);
                // Each select throws unless its name is listed; the last leaves MOVONLY selected.
                foreach (string name in new string[] { "BOTH", "GMAPONLY", "MOVONLY" })
                    app.select("listBoxVideos", name);
                MovieInfo mi = (MovieInfo)app.form.movieList[app.get<ListBox>("listBoxVideos").SelectedIndex];
                Assert.Equal("MOVONLY", mi.filename);
                // With no log, a video's date is its file's creation time.
                Assert.Equal(File.GetCreationTime(App.videos + "\\MOVONLY.MOV"), mi.date);
            }
        }

        [Fact]
        public void imageLoader_readsPositionsAndListsPhotosItCannotRead()
        {
            using (App app = new App())
            {
                // SOUTHWEST.jpg has a lower-case extension and negative coordinates, written as S
                // and W refs; BROKEN.JPG is 100 zero bytes and no JPEG at all.
                App.photo(App.images + "\\SOUTHWEST.jpg", App.start, -33.75, -70.5, 16);
                App.photo(App.images + "\\NOGPS.JPG", App.start.AddHours(1), 0, 0, 16);
                File.WriteAllBytes(App.images + "\\BROKEN.JPG", new byte[100]);
                app.form.imageList.reflesh();

                ImageInfo[] infos = new ImageInfo[3];
                string[] names = { "SOUTHWEST", "NOGPS", "BROKEN" };
                for (int i = 0; i < 3; i++)
                {
                    app.select("listBoxImages", names[i]);
                    infos[i] = (ImageInfo)app.form.imageList[app.get<ListBox>("listBoxImages").SelectedIndex];
                }
                // Rounded to 6 places, 45 and 30 minutes read back as .75 and .5, with signs taken
                // from the S and W refs.
                Assert.Equal(new double[] { -33.75, -70.5 }, new double[] { Math.Round(infos[0].lat, 6), Math.Round(infos[0].lon, 6) });
                Assert.Equal(App.start, infos[0].date);
                Assert.Equal(new double[] { 0, 0 }, new double[] { infos[1].lat, infos[1].lon });
                Assert.Equal(App.start.AddHours(1), infos[1].date);
                // A photo that cannot be read is still listed, with the default DateTime, whose
                // ToBinary is 0.
                Assert.Equal(0L, infos[2].date.ToBinary());
            }
        }

        [Fact]
        public void switchUnit_keepsThePlaybackTimeOfTheChosenChart()
        {
            using (App app = App.openTrip())
            {
                app.movie.Time = (int)(20000 * 91.0f);
                app.get<RadioButton>("radioButtonDistance").Checked = true;
                GPSPoint p = (GPSPoint)app.track.pointArray[app.track.getIndex(app.movie.Time / 91.0f)];
                Assert.True(p.distFromSrc > 0);
                // At 20 s the distance label shows sample p's distances in metres.
                Assert.Equal("FromStart: " + p.distFromSrc + " m  ToEnd: " + p.distToDes + " m", app.text("labelDiscribe"));
                app.get<ToolStripMenuItem>("useMetricToolStripMenuItem").PerformClick();
                // After the switch the label shows the same p in feet, each distance the metres
                // times 3.28 cut to an int, so the chart stays at the same time.
                Assert.Equal("FromStart: " + (int)(p.distFromSrc * 3.28f) + " ft  ToEnd: " + (int)(p.distToDes * 3.28f) + " ft", app.text("labelDiscribe"));

                app.get<RadioButton>("radioButtonSpeed").Checked = true;
                app.get<ToolStripMenuItem>("useMetricToolStripMenuItem").PerformClick();
                // Back on speed and metric, the label before its double space shows p's speed in
                // km/h.
                Assert.Equal("Now: " + p.speed + "km/h", app.text("labelDiscribe").Substring(0, app.text("labelDiscribe").IndexOf("  ")));
            }
        }

        [Fact]
        public void playerEvents_keepPlayPauseInStepAndRefreshOnceAfterASeek()
        {
            using (App app = App.openTrip())
            {
                // Play and Pause go to the movie, not the button, so the button text and timer1
                // change only through the player's events.
                app.movie.Play(1.0f);
                Assert.Equal("Pause", app.get<Button>("buttonPlay").Text);
                Assert.True(app.get<Timer>("timer1").Enabled);
                app.movie.Pause();
                Assert.Equal("Play", app.get<Button>("buttonPlay").Text);
                Assert.False(app.get<Timer>("timer1").Enabled);

                app.get<RadioButton>("radioButtonDistance").Checked = true;
                // The seek happens while paused with timer1 off, so the label reaching sample 30
                // comes from the refresh after the seek, not from the timer.
                app.movie.Time = (int)(30000 * 91.0f);
                GPSPoint p = (GPSPoint)app.track.pointArray[app.track.getIndex(30000)];
                app.pumpUntil(() => app.text("labelDiscribe").StartsWith("FromStart: " + p.distFromSrc + " m"));
            }
        }

        [Fact]
        public void photos_previousAndNextWrapAndDeleteMovesTheSelectionOn()
        {
            using (App app = new App())
            {
                foreach (string name in new string[] { "P1", "P2", "P3" })
                    App.photo(App.images + "\\" + name + ".JPG", App.start, 25.5, 121.5, 16);
                app.form.imageList.reflesh();
                ListBox box = app.get<ListBox>("listBoxImages");
                app.select("listBoxImages", "P3");
                int last = box.SelectedIndex;
                app.click("buttonNext");
                // The three photos share one date, so the expected index allows for P3 being the
                // last entry, from which Next wraps to 0.
                Assert.Equal(last == box.Items.Count - 1 ? 0 : last + 1, box.SelectedIndex);
                app.click("buttonPre");
                Assert.Equal(last, box.SelectedIndex);

                app.select("listBoxImages", "P2");
                int index = box.SelectedIndex;
                // No keeps the file. Yes deletes it, and the selection stays at the same index,
                // which now holds P3, the entry that followed P2, and the player shows P3.JPG.
                app.answer = DialogResult.No;
                app.click("buttonDelImage");
                Assert.True(File.Exists(App.images + "\\P2.JPG"));
                app.answer = DialogResult.Yes;
                app.click("buttonDelImage");
                Assert.False(File.Exists(App.images + "\\P2.JPG"));
                Assert.Equal(index, box.SelectedIndex);
                Assert.StartsWith("P3", ((ImageInfo)app.form.imageList[index]).filename);
                Assert.EndsWith("P3.JPG", app.player.URL);
            }
        }
    }
}
