/*
 * Shows a progress window while image files are copied from a chosen directory into dated folders
 * under the program's image directory. startImport shows the window, clears the exit flag and runs
 * start on a new thread. start sums the bytes still to copy, then copies each file in chunks
 * through copyFile, which marshals update onto the parent form's UI thread after every chunk. The
 * shared exit flag, set by Cancel or by closing the window, stops the work between files or
 * chunks. At the end the parent's image list is refreshed and the window hides.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Imaging;

namespace GoogleMap
{
    public class FormImpImg : Form
    {
        #region designer
        private Button buttonCancel;
        private Label labelFile;
        private Label LabelTotal;
        private ProgressBar progressBarFile;
        private ProgressBar progressBarTotal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormImpImg));
            this.buttonCancel = new Button();
            this.labelFile = new Label();
            this.LabelTotal = new Label();
            this.progressBarFile = new ProgressBar();
            this.progressBarTotal = new ProgressBar();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(428, 144);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(87, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelFile.Location = new Point(16, 85);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new Size(38, 19);
            this.labelFile.TabIndex = 8;
            this.labelFile.Text = "File:";
            // 
            // LabelTotal
            // 
            this.LabelTotal.AutoSize = true;
            this.LabelTotal.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabelTotal.Location = new Point(16, 25);
            this.LabelTotal.Name = "LabelTotal";
            this.LabelTotal.Size = new Size(75, 19);
            this.LabelTotal.TabIndex = 7;
            this.LabelTotal.Text = "Progress:";
            // 
            // progressBarFile
            // 
            this.progressBarFile.Location = new Point(16, 107);
            this.progressBarFile.Name = "progressBarFile";
            this.progressBarFile.Size = new Size(500, 16);
            this.progressBarFile.TabIndex = 6;
            // 
            // progressBarTotal
            // 
            this.progressBarTotal.Location = new Point(16, 47);
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Size = new Size(500, 16);
            this.progressBarTotal.TabIndex = 5;
            // 
            // FormImpImg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(524, 189);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.LabelTotal);
            this.Controls.Add(this.progressBarFile);
            this.Controls.Add(this.progressBarTotal);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(540, 227);
            this.MinimumSize = new Size(540, 227);
            this.Name = "FormImpImg";
            this.Text = "Importing Images...";
            this.FormClosing += new FormClosingEventHandler(this.FormProgress_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region event handler

        void FormProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close reason sets exit, so a running import stops at its next check.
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
            exit = true;
            Hide();
        }
        #endregion

        #region private members
        /// <summary>
        /// Starts true so nothing counts as running until startImport clears it; it is read by the
        /// worker thread and set from the UI thread.
        /// </summary>
        private bool exit = true;
        /// <summary>
        /// Held by start for the whole import, so a second import begun while one runs waits until
        /// the first finishes.
        /// </summary>
        private object thisLock = new object();
        /// <summary>
        /// Byte counters written by the worker thread and turned into percentages by update.
        /// </summary>
        private long totalSize2Copy, currentSizeCopyed;
        private long copyingFileSize, currentFileSizeCopyed;
        private string curfilename;
        private IContainer components;
        private Form1 parentForm;
        private string srcdir;
        #endregion

        #region private methods
        void update()
        {
            // The bars are clamped to 0-100 while the labels show the raw percentage; 512 of 2048
            // bytes gives 25.
            progressBarTotal.Value = Math.Min(100, Math.Max(0, (int)((currentSizeCopyed * 100.0) / totalSize2Copy)));
            progressBarFile.Value = Math.Min(100, Math.Max(0, (int)((currentFileSizeCopyed * 100.0) / copyingFileSize)));
            LabelTotal.Text = "Total Progress: " + (int)((currentSizeCopyed * 100.0) / totalSize2Copy) + "%";
            labelFile.Text = "File: " + curfilename + " Progress: " + (int)((currentFileSizeCopyed * 100.0) / copyingFileSize) + "%";
        }
        #endregion

        #region public methods
        public FormImpImg(Form1 parForm)
        {
            parentForm = parForm;
            InitializeComponent();
        }

        public void startImport(string srcdir)
        {
            this.srcdir = srcdir;
            Show();
            BringToFront();
            exit = false;

             // The copy runs off the UI thread so the window stays responsive; srcdir is passed as
             // the thread argument.
             Thread t = new Thread(new ParameterizedThreadStart(start));
             t.Start(srcdir);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Uses the first image property with one of the three listed ids. Its bytes are read as
        /// characters and split on spaces and colons into year, month, day, hour, minute and
        /// second. Without such a property, the file's creation time is used instead.
        /// </summary>
        internal static DateTime getDate(string srcdir, string imgfilename)
        {
            Image img = new Bitmap((srcdir + "\\" + imgfilename).Replace('\\', Path.DirectorySeparatorChar));
            foreach (PropertyItem i in img.PropertyItems)
            {
                if (i.Id == 0x0132 || i.Id == 0x9003 || i.Id == 0x9004)
                {
                    char[] c = new char[i.Len];
                    for (int j = 0; j < i.Len; j++)
                    {
                        c[j] = (char)i.Value[j];
                    }
                    char[] split = { ' ', ':' };
                    string[] strs = (new string(c)).Split(split);
                    img.Dispose();
                    return new DateTime(int.Parse(strs[0]), int.Parse(strs[1]), int.Parse(strs[2]),
                       int.Parse(strs[3]), int.Parse(strs[4]), int.Parse(strs[5]));
                }
            }
            img.Dispose();
            return File.GetCreationTime(srcdir + "\\" + imgfilename);
        }

        string getFileDir(string srcdir, string imgfilename)
        {
            DateTime date = getDate(srcdir, imgfilename);
            // Files land in a folder per day named yyyyMMdd, with a subfolder per minute named
            // HHmm, such as 1405 for a 14:05 timestamp.
            return Form1.basedir + Form1.imagedir + "\\" + date.ToString("yyyyMMdd") + "\\" + date.ToString("HHmm");
        }

        private void start(Object dirs)
        {
            lock (thisLock)
            {
                string dir = (string)dirs;

                curfilename = null;
                // calc total size to copy
                totalSize2Copy = 0;
                currentSizeCopyed = 0;
                DirectoryInfo d = new DirectoryInfo(dir);
                FileInfo[] files = d.GetFiles("*" + Form1.imageext);
                int i;
                for (i = 0; i < files.Length; i++)
                {
                    String filedir = getFileDir(dir, files[i].Name);
                    // Files already present at the destination are skipped, so the total counts
                    // only bytes that will be copied.
                    if (File.Exists(dir + "\\" + files[i].Name) && !File.Exists(filedir + "\\" + files[i].Name))
                    {
                        totalSize2Copy += new FileInfo(dir + "\\" + files[i].Name).Length;
                    }
                }
                // A cancel during the sizing pass returns before any copy and without refreshing
                // the image list.
                if (exit)
                {
                    return;
                }
                for (i = 0; i < files.Length; i++)
                {
                    copyingFileSize = 0;
                    currentFileSizeCopyed = 0;
                    String filedir = getFileDir(dir, files[i].Name);

                    if (File.Exists(dir + "\\" + files[i].Name))
                    {
                        copyingFileSize += new FileInfo(dir + "\\" + files[i].Name).Length;
                    }
                    // calc free space left on the destination drive
                    long freespace = 0;
                    // The destination drive is found by comparing the first character of its full
                    // path with each drive name; if none matches, freespace stays 0 and any
                    // non-empty file raises the dialog.
                    char drive = Path.GetFullPath(filedir)[0];
                    DriveInfo[] dr = DriveInfo.GetDrives();
                    for (int diIndex = 0; diIndex < dr.Length; diIndex++)
                    {
                        if (dr[diIndex].Name[0] == drive)
                        {
                            freespace = dr[diIndex].AvailableFreeSpace;
                            break;
                        }
                    }
                    if (copyingFileSize > freespace)
                    {
                        // Disk Space Not Enough!
                        if (DialogResult.Retry != MessageBox.Show("Disk Space Not Enough!", "Info", MessageBoxButtons.RetryCancel))
                        {
                            break;
                        }
                        // Retry steps i back so the same file is checked again; Cancel ends the
                        // loop.
                        i--;
                        continue;
                    }

                    if (exit)
                    {
                        break;
                    }

                    if (!Directory.Exists(filedir))
                    {
                        Directory.CreateDirectory(filedir);
                    }
                    bool copied = false;
                    curfilename = files[i].Name;
                    // copy this file
                    if (File.Exists(dir + "\\" + files[i].Name) && !File.Exists(filedir + "\\" + files[i].Name))
                    {
                        copied = true;
                        copyFile(dir + "\\" + files[i].Name, filedir + "\\" + files[i].Name);
                    }
                    // When cancelled after this file's copy began, the destination file is deleted
                    // so no partial copy is left.
                    if (exit)
                    {
                        if (copied)
                        {
                            File.Delete(filedir + "\\" + files[i].Name);
                        }
                    }
                }
                // The list is refreshed on the UI thread even after a cancel, since files copied
                // earlier remain.
                parentForm.Invoke(new MethodInvoker(parentForm.imageList.reflesh));
                if (exit)
                {
                    return;
                }
            }
            // Hiding goes through the parent's Invoke because this runs on the worker thread.
            parentForm.Invoke(new MethodInvoker(Hide));
        }

        private void copyFile(string srcfile, string desfile)
        {
            int bytesread = 0;
            // Copies in 1024-byte chunks. exit is checked after each write, so the chunk just read
            // is always written first. Each update call blocks until the UI thread runs it.
            byte[] buffer = new byte[1024];
            using (Stream sour = File.OpenRead(srcfile))
            using (Stream dest = File.OpenWrite(desfile))
            {
                while ((bytesread = sour.Read(buffer, 0, 1024)) > 0)
                {
                    dest.Write(buffer, 0, bytesread);
                    currentSizeCopyed += bytesread;
                    currentFileSizeCopyed += bytesread;
                    if (exit)
                    {
                        break;
                    }
                    parentForm.Invoke(new MethodInvoker(update));
                }
            }
        }
        #endregion
    }
}
