/*
 * Copies each video in a source folder, plus its same-stem geo file, into a library folder named
 * after the trip's start time, and shows progress on two bars. startImport shows the form, clears
 * exit and runs start on a new thread. start first sums the bytes still to copy. It then handles
 * each video in turn: it checks free space, creates the target folder and streams the files
 * through copyFile. copyFile marshals update onto the parent form's thread after every block.
 * Cancel or closing sets exit, which the worker polls, and files begun in the interrupted
 * iteration are deleted; finally the parent's movie list is refreshed and the form hides.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;

namespace GoogleMap
{
    public partial class FormImpMov : Form
    {
        /// <summary>
        /// Bytes of source files not yet present at their destination, summed in start's first
        /// pass; the denominator of the total bar.
        /// </summary>
        long totalSize2Copy = 0;
        /// <summary>
        /// Bytes written so far across the whole import, advanced by copyFile after each block.
        /// </summary>
        long currentSizeCopyed = 0;
        /// <summary>
        /// Combined source size of the current video and its geo file, so the file bar spans both
        /// copies of one iteration.
        /// </summary>
        long copyingFileSize = 0;
        /// <summary>
        /// Bytes written for the current video/geo pair; reset at the top of each iteration.
        /// </summary>
        long currentFileSizeCopyed = 0;
      

        /// <summary>
        /// Name shown in labelFile; start sets it to the video name and then to the geo name before
        /// each copy.
        /// </summary>
        string curfilename = null;
       
        /// <summary>
        /// Starts true so nothing counts as running; startImport clears it, and Cancel or closing
        /// sets it, and the worker checks it between steps and after each block.
        /// </summary>
        bool exit = true;
        /// <summary>
        /// start holds this for its whole run, so a second import's thread waits until the first
        /// one has finished.
        /// </summary>
        Object thisLock = new Object();

        /// <summary>
        /// Used to marshal UI work onto the form's thread through Invoke, and to reach movieList
        /// after an import.
        /// </summary>
        Form1 parentForm;
        string srcdir;

        public FormImpMov(Form1 parForm)
        {
            parentForm = parForm;

            InitializeComponent();

           
        }

        void FormProgress_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Any close reason stops a running copy at its next check of exit.
            exit = true;
            // Closed by the user, the window only hides, as Cancel does, so the next import can
            // show it again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only flags and hides; the worker thread notices exit at its next check and stops
            // there.
            exit = true;
            this.Hide();
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from copyFile. Bar values are clamped to 0..100
        /// because ProgressBar rejects values outside its range; the label percentages are not
        /// clamped. Example: 3,000,000 of 12,000,000 bytes gives 25.
        /// </summary>
        void update()
        {
            progressBarTotal.Value = Math.Min(100,Math.Max(0,(int)(currentSizeCopyed * 100.0 / totalSize2Copy)));
            progressBarFile.Value = Math.Min(100, Math.Max(0,(int)(currentFileSizeCopyed * 100.0 / copyingFileSize)));

            LabelTotal.Text = "Total Progress: " + (int)(currentSizeCopyed * 100.0 / totalSize2Copy) + "%";
            labelFile.Text = "File: " + curfilename + " Progress: " + (int)(currentFileSizeCopyed * 100.0 / copyingFileSize) + "%";
        }


        public void startImport(string srcdir)
        {
            this.srcdir = srcdir;

            Show();
            BringToFront();

            // Cleared before the thread starts so start's first exit check does not abort the new
            // import.
            exit = false;
            new Thread(new ParameterizedThreadStart(start)).Start(srcdir);
        }

        /// <summary>
        /// Trip start time comes from the log file's first line when the file exists, else from the
        /// video's creation time. The first field holds it as yyyyMMddHHmmss from character 32; an
        /// empty log or a shorter first field also falls back to the video.
        /// </summary>
        internal static DateTime getDate(string srcdir,string mapfilename,string videofilename )
        {
            DateTime date;
            if (File.Exists(srcdir + "\\" + mapfilename))
            {
                StreamReader sr = new StreamReader(srcdir + "\\" + mapfilename, Encoding.ASCII);
                string line = sr.ReadLine() ?? "";
                sr.Close();

                // The line is cut at the control characters 0x3 and 0xC, and only the first field
                // is read.
                char[] delimiter = new char[] { '\x3', '\xC' };
                string[] scrarray = line.Split(delimiter);

                // Length 46 guarantees characters 32 to 45 exist: year 32-35, month 36-37, day
                // 38-39, hour 40-41, minute 42-43, second 44-45. Non-digit characters there make
                // int.Parse throw a FormatException.
                if (scrarray != null && scrarray.Length > 0 && scrarray[0].Length >= 46)
                {
                    date = new DateTime(int.Parse(scrarray[0].Substring(32, 4)), int.Parse(scrarray[0].Substring(36, 2)),
                        int.Parse(scrarray[0].Substring(38, 2)), int.Parse(scrarray[0].Substring(40, 2)),
                            int.Parse(scrarray[0].Substring(42, 2)), int.Parse(scrarray[0].Substring(44, 2)));
                    
                }
                else
                {
                    date = File.GetCreationTime(srcdir + "\\" + videofilename);
                }
            }
            else
            {
                date = File.GetCreationTime(srcdir + "\\" + videofilename);
            }

            return date;
        }

        string getFileDir(string srcdir, string mapfilename, string videofilename)
        {
            DateTime date = getDate(srcdir, mapfilename, videofilename);
            // Target is basedir + videodir, then a yyyyMMdd folder and an HHmm folder; a trip
            // starting at 14:05 lands in ...\<yyyyMMdd>\1405.
            return Form1.basedir + Form1.videodir + "\\" + date.ToString("yyyyMMdd") + "\\" + date.ToString("HHmm");
        }

        void start(Object dirs)
        {
            lock (thisLock)
            {
                string srcdir = (string)dirs;
                curfilename = null;
               
                totalSize2Copy = 0;
                currentSizeCopyed = 0;

                DirectoryInfo srcInfo = new DirectoryInfo(srcdir);
                // Only files whose names end in videoext drive the import; geo files are found
                // from each video's name.
                FileInfo[] arrayFiles = srcInfo.GetFiles("*" + Form1.videoext);

                for (int i = 0; i < arrayFiles.Length; i++)
                {
                    // The stem is everything before the first occurrence of videoext in the
                    // upper-cased name, and geoext is appended to it.
                    string mapfilename = arrayFiles[i].Name.Substring(0, arrayFiles[i].Name.ToUpper().IndexOf(Form1.videoext)) + Form1.geoext;
                    string desdir = getFileDir(srcdir,mapfilename,arrayFiles[i].Name);

                    // Counts only files that exist and are not already at the destination, the
                    // same test the second pass uses before copying.
                    if (File.Exists(srcdir + "\\" + arrayFiles[i].Name) && !File.Exists(desdir + "\\" + arrayFiles[i].Name))
                        totalSize2Copy += new FileInfo(srcdir + "\\" + arrayFiles[i].Name).Length;

                    if (File.Exists(srcdir + "\\" + mapfilename) && !File.Exists(desdir + "\\" + mapfilename))
                        totalSize2Copy += new FileInfo(srcdir + "\\" + mapfilename).Length;
                }

                if (exit) return;

                for (int i = 0; i < arrayFiles.Length; i++)
                {
                     // Per-pair counters restart so the file bar measures only this iteration.
                     copyingFileSize = 0;
                     currentFileSizeCopyed = 0;
                    string mapfilename = arrayFiles[i].Name.Substring(0, arrayFiles[i].Name.ToUpper().IndexOf(Form1.videoext)) + Form1.geoext;
                    string desdir = getFileDir(srcdir,mapfilename,arrayFiles[i].Name);

                    if (File.Exists(srcdir + "\\" + arrayFiles[i].Name))
                        copyingFileSize += new FileInfo(srcdir + "\\" + arrayFiles[i].Name).Length;

                    if (File.Exists(srcdir + "\\" + mapfilename))
                        copyingFileSize += new FileInfo(srcdir + "\\" + mapfilename).Length;

                   

                    // Free space comes from the drive whose name starts with the same letter as
                    // the full destination path; if no drive matches, spaceLeft stays 0 and the
                    // check below reports too little space.
                    long spaceLeft = 0;
                    System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
                    char letter = System.IO.Path.GetFullPath(desdir)[0];
                    for (int j = 0; j < drives.Length; j++)
                    {
                        if (drives[j].Name[0] == letter)
                        {
                            spaceLeft = drives[j].AvailableFreeSpace;
                            break;
                        }

                    }

                    if (copyingFileSize > spaceLeft)
                    {
                        // Retry decrements i so that continue repeats the same video; Cancel ends
                        // the loop. The message box is shown from the worker thread.
                        if (DialogResult.Retry == MessageBox.Show("Disk Space Not Enough!", "Info", MessageBoxButtons.RetryCancel))
                        {
                            i--;
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }



                    // Checked before any folder or file is created for this iteration.
                    if (exit) break;

                    if (!Directory.Exists(desdir))
                        Directory.CreateDirectory(desdir);

                    // These flags record which files this iteration began to copy, so that only
                    // those are deleted if the import was cancelled.
                    bool copyvideo = false;
                    curfilename = arrayFiles[i].Name;
                    if (File.Exists(srcdir + "\\" + arrayFiles[i].Name) && !File.Exists(desdir + "\\" + arrayFiles[i].Name))
                    {
                        copyvideo = true;
                        copyFile(srcdir + "\\" + arrayFiles[i].Name, desdir + "\\" + arrayFiles[i].Name);
                    }

                    bool copygeofile = false;
                    curfilename = mapfilename;
                    if (File.Exists(srcdir + "\\" + mapfilename) && !File.Exists(desdir + "\\" + mapfilename))
                    {
                        copygeofile = true;
                        copyFile(srcdir + "\\" + mapfilename, desdir + "\\" + mapfilename);
                    }


                    // A copy interrupted by exit is left partial, so it is removed along with any
                    // finished file from the same iteration.
                    if (exit)
                    {
                        if (copyvideo)
                            File.Delete(desdir + "\\" + arrayFiles[i].Name);

                        if (copygeofile)
                            File.Delete(desdir + "\\" + mapfilename);
                    }
                }
                // Runs even after a cancel or a disk-space break, so the list shows whatever was
                // imported.
                parentForm.Invoke(new MethodInvoker(parentForm.movieList.reflesh));


                // On cancel the form has already been hidden by Cancel or closing.
                if (exit) return;
            }

            // The worker thread cannot touch the form directly, so Hide is marshalled through the
            // parent.
            parentForm.Invoke(new MethodInvoker(Hide));
        }

        /// <summary>
        /// Streams srcfile into desfile in 1024-byte blocks and advances both byte counters by each
        /// block. Each Invoke waits until update has run on the UI thread. A set exit stops the
        /// copy after the current block and leaves a partial file for start to delete.
        /// </summary>
        void copyFile(string srcfile, string desfile)
        {
            int r = 0;
            byte[] buff = new byte[1024];
            using (Stream source = File.OpenRead(srcfile))
            using (Stream dest = File.OpenWrite(desfile))
            {
                while ((r = source.Read(buff, 0, 1024)) > 0)
                {
                    dest.Write(buff, 0, r);
                    currentSizeCopyed += r;
                    currentFileSizeCopyed += r;

                    if (exit) break;

                    parentForm.Invoke(new MethodInvoker(update));
                }
            }
        }
    }
}
