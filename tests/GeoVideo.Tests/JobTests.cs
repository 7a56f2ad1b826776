/*
 * Exercises each action a user takes in the main window from end to end. Each test opens an App,
 * often one with a 40-sample trip already selected, and acts through clicks, keys, reflection, the
 * player's movie or the form's map callbacks. It then checks labels, lists, files on disk and
 * recorded message boxes. Since the library is shared with whatever else it holds, list counts are
 * read before the test's files are written and expected to grow by just those. Movie times are set
 * and read as trip milliseconds times 91, so 20000 * 91 is sample 20, 20 s after start. Work the
 * form finishes later is awaited with pumpUntil, which fails after 30 s.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GoogleMap;
using Xunit;

namespace GeoVideo.Tests
{
    /// <summary>
    /// One test for each thing the user does in the main window, driven through its own controls
    /// and handlers.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void start_opensMainWindowWithListsPlayerMapAndCharts()
        {
            using (App app = new App())
            {
                Assert.Equal("GeoVideo", app.form.Text);
                foreach (string part in new string[] { "listBoxVideos", "listBoxImages", "axQTControl1", "webBrowser1", "panelSpdDst", "panelGSensor" })
                    Assert.True(app.get<Control>(part).Visible, part);
                // With the mono-webkit engine, Document is set only once Go has reported a page
                // loaded, so a non-null Document shows that the form navigated its browser at
                // start.
                Assert.NotNull(app.get<WebBrowser>("webBrowser1").Document);
                // No box opened during start-up.
                Assert.Empty(app.messages);
            }
        }

        [Fact]
        public void videoList_showsTripsWithCountAndSize()
        {
            using (App app = new App())
            {
                // The count is taken before the trip is written, because other trips may already
                // be listed.
                int before = app.form.movieList.Count;
                App.trip(App.videos, "TRIP", 5, 0.001, 1048576);
                app.form.movieList.reflesh();
                Assert.Equal(before + 1, app.get<ListBox>("listBoxVideos").Items.Count);
                Assert.StartsWith((before + 1) + " Videos Total ", app.text("labelVideoCnt"));
                app.select("listBoxVideos", "TRIP");
                MovieInfo mi = (MovieInfo)app.form.movieList[app.get<ListBox>("listBoxVideos").SelectedIndex];
                // A trip's date is the time of its first record, start, and not the time its files
                // were written.
                Assert.Equal(App.start, mi.date);
            }
        }

        [Fact]
        public void photoList_showsPhotosWithCountAndDate()
        {
            using (App app = new App())
            {
                int before = app.form.imageList.Count;
                // The photo is listed under its EXIF DateTime, start, which App.photo writes into
                // the file.
                App.photo(App.images + "\\IMG1.JPG", App.start, 25.5, 121.5, 16);
                app.form.imageList.reflesh();
                Assert.Equal(before + 1, app.get<ListBox>("listBoxImages").Items.Count);
                Assert.StartsWith((before + 1) + " Images Total ", app.text("labelImageCnt"));
                app.select("listBoxImages", "IMG1");
                ImageInfo ii = (ImageInfo)app.form.imageList[app.get<ListBox>("listBoxImages").SelectedIndex];
                Assert.Equal(App.start, ii.date);
            }
        }

        [Fact]
        public void importVideos_copiesIntoDateFoldersAndSkipsWhatIsThere()
        {
            using (App app = new App())
            {
                string src = App.source();
                App.trip(src, "A", 3, 0.001, 5000);
                FormImpMov imp = app.get<FormImpMov>("progessForm");
                // startImport shows the import window, which hides once the copy ends; pumpUntil
                // waits for that.
                imp.startImport(src);
                app.pumpUntil(() => !imp.Visible);
                // The log is copied byte for byte into the folder for the day and hour-minute of
                // its first record.
                Assert.Equal(File.ReadAllText(src + "\\A.GMAP"), File.ReadAllText(App.videos + "\\A.GMAP"));
                Assert.Equal(5000, new FileInfo(App.videos + "\\A.MOV").Length);
                app.select("listBoxVideos", "A");

                // After the copy is cut to 10 bytes, a second import leaves it as it is, so a file
                // already in the library is skipped, not overwritten.
                File.WriteAllBytes(App.videos + "\\A.MOV", new byte[10]);
                imp.startImport(src);
                app.pumpUntil(() => !imp.Visible);
                Assert.Equal(10, new FileInfo(App.videos + "\\A.MOV").Length);

                // An empty log files the trip by its video's date; Mono takes the last write for it.
                App.trip(src, "EMPTY", 0, 0, 10);
                File.SetCreationTime(src + "\\EMPTY.MOV", App.start);
                File.SetLastWriteTime(src + "\\EMPTY.MOV", App.start);
                imp.startImport(src);
                app.pumpUntil(() => !imp.Visible);
                // The empty log still lands in start's folder, so the date came from the video's
                // file times.
                Assert.Equal(0, new FileInfo(App.videos + "\\EMPTY.GMAP").Length);
                Directory.Delete(src, true);
            }
        }

        [Fact]
        public void importPhotos_copiesIntoExifDateFolders()
        {
            using (App app = new App())
            {
                string src = App.source();
                // The photo has no GPS tags, only the EXIF date, and that date alone chooses its
                // folder.
                App.photo(src + "\\P1.JPG", App.start, 0, 0, 16);
                FormImpImg imp = app.get<FormImpImg>("imgImpForm");
                imp.startImport(src);
                app.pumpUntil(() => !imp.Visible);
                Assert.True(File.Exists(App.images + "\\P1.JPG"));
                app.select("listBoxImages", "P1");
                Directory.Delete(src, true);
            }
        }

        [Fact]
        public void openTrip_readsTrackDrawsChartsAndReportsMissingHalves()
        {
            using (App app = App.openTrip())
            {
                // One point for each of the 40 records.
                Assert.Equal(40, app.track.pointArray.Count);
                Assert.True(app.track.getTotalDist() > 0);
                Assert.StartsWith("Now: ", app.text("labelDiscribe"));
                Assert.Equal("X: 0G", app.text("labelGSX"));
                Assert.Empty(app.messages);

                File.Delete(App.videos + "\\TRIP.GMAP");
                App.trip(App.videos, "TRIPNOGPS", 0, 0, 10);
                app.form.movieList.reflesh();
                app.select("listBoxVideos", "TRIPNOGPS");
                // TRIPNOGPS has an empty log. Its box arrives through the message loop, so the
                // test waits for it to be recorded.
                app.pumpUntil(() => app.messages.Count == 1);
                Assert.Equal("No GPS infomation for this video!", app.messages[0]);
            }
        }

        [Fact]
        public void playback_buttonsDriveTheClockAndTheTimerMovesTheCharts()
        {
            using (App app = App.openTrip())
            {
                app.click("buttonPlay");
                Assert.Equal("Pause", app.get<Button>("buttonPlay").Text);
                Assert.Equal(1.0f, app.movie.Rate);
                app.get<RadioButton>("radioButtonDistance").Checked = true;
                // The label starts at the start-of-trip text, so waiting for it to change shows
                // that the form's timer moves the charts as the movie plays.
                app.pumpUntil(() => app.text("labelDiscribe") != "FromStart: 0 m  ToEnd: " + app.track.getTotalDist() + " m");
                Assert.True(app.movie.Time > 0);

                app.click("buttonPlay");
                Assert.Equal("Play", app.get<Button>("buttonPlay").Text);
                Assert.Equal(0.0f, app.movie.Rate);
                // From a paused movie, Forward and Back set 2.5 times speed in either direction;
                // Stop rewinds to 0 and leaves the movie stopped.
                app.click("buttonFW");
                Assert.Equal(2.5f, app.movie.Rate);
                app.click("buttonBW");
                Assert.Equal(-2.5f, app.movie.Rate);
                app.click("buttonStop");
                Assert.Equal(0, app.movie.Time);
                Assert.Equal(0.0f, app.movie.Rate);
            }
        }

        [Fact]
        public void charts_switchUnitsAndSpeedOrDistance()
        {
            using (App app = App.openTrip())
            {
                // The menu item toggles the units: km/h becomes mph, and on the distance chart m
                // becomes ft and back again.
                Assert.EndsWith(" km/h", app.text("labelDiscribe"));
                app.get<ToolStripMenuItem>("useMetricToolStripMenuItem").PerformClick();
                Assert.EndsWith(" mph", app.text("labelDiscribe"));
                app.get<RadioButton>("radioButtonDistance").Checked = true;
                Assert.EndsWith(" ft", app.text("labelDiscribe"));
                app.get<ToolStripMenuItem>("useMetricToolStripMenuItem").PerformClick();
                Assert.EndsWith(" m", app.text("labelDiscribe"));

                // The label is cleared and the form resized, so the label coming back shows that a
                // resize redraws the G-sensor chart.
                app.get<Label>("labelGSX").Text = "";
                app.form.Width += 20;
                app.pump(50);
                Assert.Equal("X: 0G", app.text("labelGSX"));

                // At the second-to-last sample each chart still draws the segment to the last one.
                app.movie.Time = (int)(38500 * 91.0f);
                // 38500 ms falls between samples 38 and 39, and the label then shows sample 38's
                // distance.
                GPSPoint p = (GPSPoint)app.track.pointArray[38];
                app.pumpUntil(() => app.text("labelDiscribe").StartsWith("FromStart: " + p.distFromSrc + " m"));
                // drawn needs both panels on screen. The distance and G-sensor charts must have a
                // pixel whose red exceeds its green by at least 61 levels, and the speed chart one
                // where green exceeds red by as much.
                Assert.True(app.drawn("panelSpdDst", c => c.R > c.G + 60), "distance");
                Assert.True(app.drawn("panelGSensor", c => c.R > c.G + 60), "G-sensor");
                app.get<RadioButton>("radioButtonSpeed").Checked = true;
                Assert.True(app.drawn("panelSpdDst", c => c.G > c.R + 60), "speed");
            }
        }

        [Fact]
        public void previousAndNext_wrapRoundTheVideos()
        {
            using (App app = App.openTrip())
            {
                // TRIP2 makes sure at least two trips are listed. From the last entry Next wraps
                // to 0, and from 0 Pre wraps back to the last.
                App.trip(App.videos, "TRIP2", 3, 0.001, 10);
                app.form.movieList.reflesh();
                ListBox box = app.get<ListBox>("listBoxVideos");
                app.select("listBoxVideos", "TRIP2");
                int last = box.Items.Count - 1;
                box.SelectedIndex = last;
                app.click("buttonNext");
                Assert.Equal(0, box.SelectedIndex);
                app.click("buttonPre");
                Assert.Equal(last, box.SelectedIndex);

                // A library of one trip: it stays selected, and can still be deleted.
                string lib = App.source() + "/";
                // The second library keeps its trip straight under its video folder, and its
                // loader replaces the form's movieList, so ONE is all the list holds.
                App.trip(lib + Form1.videodir, "ONE", 3, 0.001, 10);
                app.form.movieList = new MovieLoader(box, app.get<Label>("labelVideoCnt"), lib);
                app.form.movieList.reflesh();
                app.select("listBoxVideos", "ONE");
                app.click("buttonNext");
                app.click("buttonPre");
                // Yes answers the confirmation box the delete raises.
                app.answer = DialogResult.Yes;
                app.click("buttonDelVideo");
                Assert.False(File.Exists(lib + Form1.videodir + "\\ONE.MOV"));
                Directory.Delete(lib, true);
            }
        }

        [Fact]
        public void delete_removesTheVideoAfterConfirmingAndClearsWhenNoneIsLeft()
        {
            using (App app = App.openTrip())
            {
                int count = app.form.movieList.Count;
                // The delete first asks through a box, answered Yes here, then removes both halves
                // of the trip.
                app.answer = DialogResult.Yes;
                app.click("buttonDelVideo");
                Assert.Equal("Delete Video?", app.messages[0]);
                Assert.False(File.Exists(App.videos + "\\TRIP.MOV") || File.Exists(App.videos + "\\TRIP.GMAP"));
                Assert.Equal(count - 1, app.form.movieList.Count);
                // The emptied state is checked only when TRIP was the library's only video, since
                // other trips may be listed.
                if (count == 1)
                {
                    Assert.Null(app.track);
                    Assert.Equal("", app.text("labelDiscribe"));
                    Assert.False(app.get<Button>("buttonDelVideo").Enabled);
                }
            }
        }

        [Fact]
        public void snapshot_savesTheFrameIntoTheLibraryAndListsIt()
        {
            using (App app = App.openTrip())
            {
                // The whole player on screen: the form is copied; 60 s later, off screen: exported.
                int count = app.form.imageList.Count;
                // 10 s into the trip the capture goes to start's 0405 folder. The saved path is
                // reported with forward slashes, and Substring(15) strips "picture saved: " so the
                // file's existence can be checked.
                app.movie.Time = (int)(10000 * 91.0f);
                app.click("buttonSnapshot");
                Assert.StartsWith("picture saved: " + App.images.Replace('\\', '/') + "/cap_", (string)app.messages[0]);
                Assert.True(File.Exists(((string)app.messages[0]).Substring(15)));
                Assert.Equal(count + 1, app.form.imageList.Count);

                // 70 s in is 04:06:16, so this capture goes to 0406; Left -100 moves part of the
                // player off screen.
                app.movie.Time = (int)(70000 * 91.0f);
                app.form.Left = -100;
                app.click("buttonSnapshot");
                Assert.StartsWith("picture saved: " + App.images.Replace("0405", "0406").Replace('\\', '/') + "/cap_", (string)app.messages[1]);
                Assert.Equal(count + 2, app.form.imageList.Count);
                // The prefix cap_ selects whichever capture is listed first.
                app.select("listBoxImages", "cap_");
            }
        }

        [Fact]
        public void fullScreen_andBackByEscOrButton()
        {
            using (App app = App.openTrip())
            {
                app.get<Button>("buttonFullScreen").Focus(); // as a click with the mouse does
                app.click("buttonFullScreen");
                // Full screen moves the player onto the form itself and takes tableLayoutPanel1
                // off it. Escape, posted to the focused button, puts the player back in the panel.
                Assert.Same(app.form, app.player.Parent);
                Assert.Null(app.get<Control>("tableLayoutPanel1").Parent);
                app.press(Keys.Escape);
                Assert.Same(app.get<Control>("tableLayoutPanel1"), app.player.Parent);

                app.click("buttonFullScreen");
                // The exit button undoes full screen too, and is hidden again.
                app.click("buttonExitFullScreen");
                Assert.Same(app.form, app.get<Control>("tableLayoutPanel1").Parent);
                Assert.False(app.get<Button>("buttonExitFullScreen").Visible);
            }
        }

        [Fact]
        public void viewPhoto_showsItOrSaysItHasNoPosition()
        {
            using (App app = new App())
            {
                App.photo(App.images + "\\GPS.JPG", App.start, 25.5, 121.5, 16);
                App.photo(App.images + "\\NOGPS.JPG", App.start, 0, 0, 16);
                app.form.imageList.reflesh();
                // Selecting the photo with a position shows it as a picture in the player with
                // Play disabled. The 100 ms pump gives a box time to appear before checking that
                // none did.
                app.select("listBoxImages", "GPS");
                Assert.NotNull(app.movie.Picture);
                Assert.False(app.get<Button>("buttonPlay").Enabled);
                app.pump(100);
                Assert.Empty(app.messages);
                app.select("listBoxImages", "NOGPS");
                // The box for the photo without a position arrives through the message loop, so
                // the test waits for it.
                app.pumpUntil(() => app.messages.Count == 1);
                Assert.Equal("No GPS infomation for this image!", app.messages[0]);
            }
        }

        [Fact]
        public void map_draggingTheMarkerOrClickingTheRouteSeeks()
        {
            using (App app = App.openTrip())
            {
                app.click("buttonPlay");
                // Pressing the marker pauses the playing movie, and releasing it resumes at rate
                // 1.
                app.form.onMyPosMouseDown();
                Assert.Equal(0.0f, app.movie.Rate);
                app.form.onMyPosDragStart();
                // The drag target is sample 20's position, in the "(lat, lon)" form the map
                // passes, so the time lands within 100 units of 20 s.
                app.form.onMyPosDrag("(" + (25.5 + 20 * 0.0002) + ", " + (121.5 + 20 * 0.0002) + ")");
                Assert.InRange(app.movie.Time, 20000 * 91 - 100, 20000 * 91 + 100);
                app.form.onMyPosDragEnd();
                app.form.onMyPosMouseUp();
                Assert.Equal(1.0f, app.movie.Rate);

                // A route click at sample 30's position seeks there, within 1000 units, about 11
                // ms.
                app.form.onPathClicked("(" + (25.5 + 30 * 0.0002) + ", " + (121.5 + 30 * 0.0002) + ")");
                Assert.InRange(app.movie.Time, 30000 * 91 - 1000, 30000 * 91 + 1000);
            }
        }

        [Fact]
        public void exit_closesTheWindowAndStopsTheMovie()
        {
            using (App app = App.openTrip())
            {
                // The movie is playing first, so its rate of 0 after Exit shows that Exit stopped
                // it.
                app.click("buttonPlay");
                app.get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                app.pump(50);
                Assert.False(app.form.Visible);
                Assert.Equal(0.0f, app.movie.Rate);
            }
        }
    }
}
