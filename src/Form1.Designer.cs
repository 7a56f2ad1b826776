namespace GoogleMap
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importVideosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useMetricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.buttonImportImage = new System.Windows.Forms.Button();
            this.buttonImportVideo = new System.Windows.Forms.Button();
            this.buttonDelVideo = new System.Windows.Forms.Button();
            this.buttonDelImage = new System.Windows.Forms.Button();
            this.labelImageCnt = new System.Windows.Forms.Label();
            this.labelVideoCnt = new System.Windows.Forms.Label();
            this.listBoxImages = new System.Windows.Forms.ListBox();
            this.listBoxVideos = new System.Windows.Forms.ListBox();
            this.buttonPre = new System.Windows.Forms.Button();
            this.buttonBW = new System.Windows.Forms.Button();
            this.buttonFW = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonSnapshot = new System.Windows.Forms.Button();
            this.buttonFullScreen = new System.Windows.Forms.Button();
            this.buttonExitFullScreen = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.axQTControl1 = new AxQTOControlLib.AxQTControl();
            this.panelBrowser = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.ESConn = new System.ServiceProcess.ServiceController("ESConnService");
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.panelGSensor = new System.Windows.Forms.Panel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.labelGSensor = new System.Windows.Forms.Label();
            this.labelGSX = new System.Windows.Forms.Label();
            this.labelGSY = new System.Windows.Forms.Label();
            this.labelGSZ = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.panelSpdDst = new System.Windows.Forms.Panel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDiscribe = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonDistance = new System.Windows.Forms.RadioButton();
            this.radioButtonSpeed = new System.Windows.Forms.RadioButton();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axQTControl1)).BeginInit();
            this.panelBrowser.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importVideosToolStripMenuItem,
            this.importImagesToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // importVideosToolStripMenuItem
            // 
            this.importVideosToolStripMenuItem.Name = "importVideosToolStripMenuItem";
            this.importVideosToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.importVideosToolStripMenuItem.Text = "Import Videos...";
            this.importVideosToolStripMenuItem.Click += new System.EventHandler(this.importVideosToolStripMenuItem_Click);
            // 
            // importImagesToolStripMenuItem
            // 
            this.importImagesToolStripMenuItem.Name = "importImagesToolStripMenuItem";
            this.importImagesToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.importImagesToolStripMenuItem.Text = "Import Images...";
            this.importImagesToolStripMenuItem.Click += new System.EventHandler(this.importImagesToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.useMetricToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // useMetricToolStripMenuItem
            // 
            this.useMetricToolStripMenuItem.Checked = true;
            this.useMetricToolStripMenuItem.CheckOnClick = true;
            this.useMetricToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useMetricToolStripMenuItem.Name = "useMetricToolStripMenuItem";
            this.useMetricToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.useMetricToolStripMenuItem.Text = "Use Metric";
            this.useMetricToolStripMenuItem.Click += new System.EventHandler(this.useMetricToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.updateToolStripMenuItem.Text = "Update";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // buttonPlay
            // 
            this.buttonPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPlay.Enabled = false;
            this.buttonPlay.Font = new System.Drawing.Font("Cambria", 9F);
            this.buttonPlay.Location = new System.Drawing.Point(125, 3);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(55, 23);
            this.buttonPlay.TabIndex = 4;
            this.buttonPlay.Text = "Play";
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonStop.Enabled = false;
            this.buttonStop.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStop.Location = new System.Drawing.Point(186, 3);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(56, 23);
            this.buttonStop.TabIndex = 5;
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // buttonImportImage
            // 
            this.buttonImportImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonImportImage.Font = new System.Drawing.Font("Cambria", 9F);
            this.buttonImportImage.Location = new System.Drawing.Point(158, 3);
            this.buttonImportImage.Name = "buttonImportImage";
            this.buttonImportImage.Size = new System.Drawing.Size(39, 23);
            this.buttonImportImage.TabIndex = 14;
            this.buttonImportImage.Text = "Imp";
            this.buttonImportImage.UseVisualStyleBackColor = true;
            this.buttonImportImage.Click += new System.EventHandler(this.buttonImportImage_Click);
            // 
            // buttonImportVideo
            // 
            this.buttonImportVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonImportVideo.Font = new System.Drawing.Font("Cambria", 9F);
            this.buttonImportVideo.Location = new System.Drawing.Point(158, 3);
            this.buttonImportVideo.Name = "buttonImportVideo";
            this.buttonImportVideo.Size = new System.Drawing.Size(39, 23);
            this.buttonImportVideo.TabIndex = 12;
            this.buttonImportVideo.Text = "Imp";
            this.buttonImportVideo.UseVisualStyleBackColor = true;
            this.buttonImportVideo.Click += new System.EventHandler(this.buttonImportVideo_Click);
            // 
            // buttonDelVideo
            // 
            this.buttonDelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDelVideo.Enabled = false;
            this.buttonDelVideo.Font = new System.Drawing.Font("Cambria", 9F);
            this.buttonDelVideo.Location = new System.Drawing.Point(203, 3);
            this.buttonDelVideo.Name = "buttonDelVideo";
            this.buttonDelVideo.Size = new System.Drawing.Size(39, 23);
            this.buttonDelVideo.TabIndex = 13;
            this.buttonDelVideo.Text = "Del";
            this.buttonDelVideo.UseVisualStyleBackColor = true;
            this.buttonDelVideo.Click += new System.EventHandler(this.buttonDelVideo_Click);
            // 
            // buttonDelImage
            // 
            this.buttonDelImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDelImage.Enabled = false;
            this.buttonDelImage.Font = new System.Drawing.Font("Cambria", 9F);
            this.buttonDelImage.Location = new System.Drawing.Point(203, 3);
            this.buttonDelImage.Name = "buttonDelImage";
            this.buttonDelImage.Size = new System.Drawing.Size(39, 23);
            this.buttonDelImage.TabIndex = 15;
            this.buttonDelImage.Text = "Del";
            this.buttonDelImage.UseVisualStyleBackColor = true;
            this.buttonDelImage.Click += new System.EventHandler(this.buttonDelImage_Click);
            // 
            // labelImageCnt
            // 
            this.labelImageCnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelImageCnt.Font = new System.Drawing.Font("Cambria", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelImageCnt.Location = new System.Drawing.Point(3, 0);
            this.labelImageCnt.Name = "labelImageCnt";
            this.labelImageCnt.Size = new System.Drawing.Size(149, 29);
            this.labelImageCnt.TabIndex = 5;
            this.labelImageCnt.Text = "0 Images Total 0.0M";
            this.labelImageCnt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVideoCnt
            // 
            this.labelVideoCnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelVideoCnt.Font = new System.Drawing.Font("Cambria", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVideoCnt.Location = new System.Drawing.Point(3, 0);
            this.labelVideoCnt.Name = "labelVideoCnt";
            this.labelVideoCnt.Size = new System.Drawing.Size(149, 29);
            this.labelVideoCnt.TabIndex = 4;
            this.labelVideoCnt.Text = "0 Videos Total 0.0M";
            this.labelVideoCnt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBoxImages
            // 
            this.listBoxImages.ColumnWidth = 103;
            this.listBoxImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxImages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBoxImages.Font = new System.Drawing.Font("Cambria", 12F);
            this.listBoxImages.FormattingEnabled = true;
            this.listBoxImages.ItemHeight = 24;
            this.listBoxImages.Location = new System.Drawing.Point(254, 38);
            this.listBoxImages.Name = "listBoxImages";
            this.listBoxImages.Size = new System.Drawing.Size(245, 127);
            this.listBoxImages.TabIndex = 11;
            this.listBoxImages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxImages_DrawItem);
            this.listBoxImages.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBoxImages_MeasureItem);
            this.listBoxImages.SelectedIndexChanged += new System.EventHandler(this.listBoxImages_SelectedIndexChanged);
            // 
            // listBoxVideos
            // 
            this.listBoxVideos.ColumnWidth = 103;
            this.listBoxVideos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxVideos.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBoxVideos.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxVideos.FormattingEnabled = true;
            this.listBoxVideos.ItemHeight = 24;
            this.listBoxVideos.Location = new System.Drawing.Point(3, 38);
            this.listBoxVideos.Name = "listBoxVideos";
            this.listBoxVideos.Size = new System.Drawing.Size(245, 127);
            this.listBoxVideos.TabIndex = 10;
            this.listBoxVideos.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxVideos_DrawItem);
            this.listBoxVideos.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBoxVideos_MeasureItem);
            this.listBoxVideos.SelectedIndexChanged += new System.EventHandler(this.listBoxVideos_SelectedIndexChanged);
            // 
            // buttonPre
            // 
            this.buttonPre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPre.Enabled = false;
            this.buttonPre.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPre.Location = new System.Drawing.Point(3, 3);
            this.buttonPre.Name = "buttonPre";
            this.buttonPre.Size = new System.Drawing.Size(55, 23);
            this.buttonPre.TabIndex = 2;
            this.buttonPre.Text = "|<";
            this.buttonPre.UseVisualStyleBackColor = true;
            this.buttonPre.Click += new System.EventHandler(this.buttonPre_Click);
            // 
            // buttonBW
            // 
            this.buttonBW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonBW.Enabled = false;
            this.buttonBW.Font = new System.Drawing.Font("Cambria", 9F);
            this.buttonBW.Location = new System.Drawing.Point(64, 3);
            this.buttonBW.Name = "buttonBW";
            this.buttonBW.Size = new System.Drawing.Size(55, 23);
            this.buttonBW.TabIndex = 3;
            this.buttonBW.Text = "<<";
            this.buttonBW.UseVisualStyleBackColor = true;
            this.buttonBW.Click += new System.EventHandler(this.buttonBW_Click);
            // 
            // buttonFW
            // 
            this.buttonFW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFW.Enabled = false;
            this.buttonFW.Font = new System.Drawing.Font("Cambria", 9F);
            this.buttonFW.Location = new System.Drawing.Point(3, 3);
            this.buttonFW.Name = "buttonFW";
            this.buttonFW.Size = new System.Drawing.Size(55, 23);
            this.buttonFW.TabIndex = 6;
            this.buttonFW.Text = ">>";
            this.buttonFW.UseVisualStyleBackColor = true;
            this.buttonFW.Click += new System.EventHandler(this.buttonFW_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonNext.Enabled = false;
            this.buttonNext.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNext.Location = new System.Drawing.Point(64, 3);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(55, 23);
            this.buttonNext.TabIndex = 7;
            this.buttonNext.Text = ">|";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonSnapshot
            // 
            this.buttonSnapshot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSnapshot.Enabled = false;
            this.buttonSnapshot.Font = new System.Drawing.Font("Cambria", 9F);
            this.buttonSnapshot.Location = new System.Drawing.Point(186, 3);
            this.buttonSnapshot.Name = "buttonSnapshot";
            this.buttonSnapshot.Size = new System.Drawing.Size(56, 23);
            this.buttonSnapshot.TabIndex = 9;
            this.buttonSnapshot.Text = "Cap";
            this.buttonSnapshot.UseVisualStyleBackColor = true;
            this.buttonSnapshot.Click += new System.EventHandler(this.buttonSnapshot_Click);
            // 
            // buttonFullScreen
            // 
            this.buttonFullScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFullScreen.Enabled = false;
            this.buttonFullScreen.Font = new System.Drawing.Font("Cambria", 9F);
            this.buttonFullScreen.Location = new System.Drawing.Point(125, 3);
            this.buttonFullScreen.Name = "buttonFullScreen";
            this.buttonFullScreen.Size = new System.Drawing.Size(55, 23);
            this.buttonFullScreen.TabIndex = 8;
            this.buttonFullScreen.Text = "[       ]";
            this.buttonFullScreen.UseVisualStyleBackColor = true;
            this.buttonFullScreen.Click += new System.EventHandler(this.buttonFullScreen_Click);
            // 
            // buttonExitFullScreen
            // 
            this.buttonExitFullScreen.BackColor = System.Drawing.Color.Transparent;
            this.buttonExitFullScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonExitFullScreen.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExitFullScreen.Location = new System.Drawing.Point(986, -2);
            this.buttonExitFullScreen.Margin = new System.Windows.Forms.Padding(0);
            this.buttonExitFullScreen.Name = "buttonExitFullScreen";
            this.buttonExitFullScreen.Size = new System.Drawing.Size(31, 26);
            this.buttonExitFullScreen.TabIndex = 8;
            this.buttonExitFullScreen.Text = "]  [";
            this.buttonExitFullScreen.UseVisualStyleBackColor = false;
            this.buttonExitFullScreen.Visible = false;
            this.buttonExitFullScreen.Click += new System.EventHandler(this.buttonExitFullScreen_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.axQTControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelBrowser, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 63.8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.2F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1016, 577);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // axQTControl1
            // 
            this.axQTControl1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.axQTControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axQTControl1.Enabled = true;
            this.axQTControl1.Location = new System.Drawing.Point(0, 0);
            this.axQTControl1.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.axQTControl1.Name = "axQTControl1";
            this.axQTControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axQTControl1.OcxState")));
            this.axQTControl1.Size = new System.Drawing.Size(504, 368);
            this.axQTControl1.TabIndex = 1;
            this.axQTControl1.QTEvent += new AxQTOControlLib._IQTControlEvents_QTEventEventHandler(this.axQTControl1_QTEvent);
            // 
            // panelBrowser
            // 
            this.panelBrowser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelBrowser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelBrowser.Controls.Add(this.webBrowser1);
            this.panelBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBrowser.Location = new System.Drawing.Point(512, 0);
            this.panelBrowser.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.panelBrowser.Name = "panelBrowser";
            this.panelBrowser.Size = new System.Drawing.Size(504, 368);
            this.panelBrowser.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(500, 364);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.TabStop = false;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.listBoxVideos, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.listBoxImages, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 1, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 371);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(502, 203);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.Controls.Add(this.buttonPre, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonBW, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonPlay, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonStop, 3, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(245, 29);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.Controls.Add(this.buttonFW, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonNext, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonSnapshot, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonFullScreen, 2, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(254, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(245, 29);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel6.Controls.Add(this.labelVideoCnt, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonDelVideo, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonImportVideo, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 171);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(245, 29);
            this.tableLayoutPanel6.TabIndex = 12;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel7.Controls.Add(this.buttonDelImage, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.buttonImportImage, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelImageCnt, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(254, 171);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(245, 29);
            this.tableLayoutPanel7.TabIndex = 13;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel9, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(508, 368);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(508, 209);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Controls.Add(this.panelGSensor, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel10, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 104);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(508, 105);
            this.tableLayoutPanel9.TabIndex = 1;
            // 
            // panelGSensor
            // 
            this.panelGSensor.BackColor = System.Drawing.Color.Gray;
            this.panelGSensor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelGSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGSensor.Location = new System.Drawing.Point(3, 20);
            this.panelGSensor.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.panelGSensor.Name = "panelGSensor";
            this.panelGSensor.Size = new System.Drawing.Size(502, 81);
            this.panelGSensor.TabIndex = 0;
            this.panelGSensor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGSensor_Paint);
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 4;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.Controls.Add(this.labelGSensor, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelGSX, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelGSY, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelGSZ, 3, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(508, 20);
            this.tableLayoutPanel10.TabIndex = 1;
            // 
            // labelGSensor
            // 
            this.labelGSensor.AutoSize = true;
            this.labelGSensor.Font = new System.Drawing.Font("Cambria", 12F);
            this.labelGSensor.ForeColor = System.Drawing.Color.Crimson;
            this.labelGSensor.Location = new System.Drawing.Point(3, 0);
            this.labelGSensor.Name = "labelGSensor";
            this.labelGSensor.Size = new System.Drawing.Size(72, 19);
            this.labelGSensor.TabIndex = 0;
            this.labelGSensor.Text = "G-Sensor";
            this.labelGSensor.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelGSX
            // 
            this.labelGSX.AutoSize = true;
            this.labelGSX.Font = new System.Drawing.Font("Cambria", 12F);
            this.labelGSX.ForeColor = System.Drawing.Color.Purple;
            this.labelGSX.Location = new System.Drawing.Point(81, 0);
            this.labelGSX.Name = "labelGSX";
            this.labelGSX.Size = new System.Drawing.Size(69, 19);
            this.labelGSX.TabIndex = 1;
            this.labelGSX.Text = "labelGSX";
            this.labelGSX.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelGSY
            // 
            this.labelGSY.AutoSize = true;
            this.labelGSY.Font = new System.Drawing.Font("Cambria", 12F);
            this.labelGSY.ForeColor = System.Drawing.Color.Chocolate;
            this.labelGSY.Location = new System.Drawing.Point(156, 0);
            this.labelGSY.Name = "labelGSY";
            this.labelGSY.Size = new System.Drawing.Size(69, 19);
            this.labelGSY.TabIndex = 2;
            this.labelGSY.Text = "labelGSY";
            this.labelGSY.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelGSZ
            // 
            this.labelGSZ.AutoSize = true;
            this.labelGSZ.Font = new System.Drawing.Font("Cambria", 12F);
            this.labelGSZ.ForeColor = System.Drawing.Color.Maroon;
            this.labelGSZ.Location = new System.Drawing.Point(231, 0);
            this.labelGSZ.Name = "labelGSZ";
            this.labelGSZ.Size = new System.Drawing.Size(69, 19);
            this.labelGSZ.TabIndex = 3;
            this.labelGSZ.Text = "labelGSZ";
            this.labelGSZ.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Controls.Add(this.panelSpdDst, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel11, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(508, 104);
            this.tableLayoutPanel8.TabIndex = 2;
            // 
            // panelSpdDst
            // 
            this.panelSpdDst.BackColor = System.Drawing.Color.Gray;
            this.panelSpdDst.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSpdDst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpdDst.Location = new System.Drawing.Point(3, 20);
            this.panelSpdDst.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelSpdDst.Name = "panelSpdDst";
            this.panelSpdDst.Size = new System.Drawing.Size(502, 84);
            this.panelSpdDst.TabIndex = 0;
            this.panelSpdDst.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSpdDst_Paint);
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel11.Controls.Add(this.labelDiscribe, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(508, 20);
            this.tableLayoutPanel11.TabIndex = 1;
            // 
            // labelDiscribe
            // 
            this.labelDiscribe.AutoEllipsis = true;
            this.labelDiscribe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDiscribe.Font = new System.Drawing.Font("Cambria", 12F);
            this.labelDiscribe.ForeColor = System.Drawing.Color.Green;
            this.labelDiscribe.Location = new System.Drawing.Point(173, 0);
            this.labelDiscribe.Name = "labelDiscribe";
            this.labelDiscribe.Size = new System.Drawing.Size(332, 20);
            this.labelDiscribe.TabIndex = 0;
            this.labelDiscribe.Text = "Label";
            this.labelDiscribe.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.radioButtonDistance);
            this.panel1.Controls.Add(this.radioButtonSpeed);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 20);
            this.panel1.TabIndex = 1;
            // 
            // radioButtonDistance
            // 
            this.radioButtonDistance.AutoSize = true;
            this.radioButtonDistance.Font = new System.Drawing.Font("Cambria", 12F);
            this.radioButtonDistance.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonDistance.Location = new System.Drawing.Point(81, -2);
            this.radioButtonDistance.Name = "radioButtonDistance";
            this.radioButtonDistance.Size = new System.Drawing.Size(86, 23);
            this.radioButtonDistance.TabIndex = 1;
            this.radioButtonDistance.TabStop = true;
            this.radioButtonDistance.Text = "Distance";
            this.radioButtonDistance.UseVisualStyleBackColor = true;
            this.radioButtonDistance.CheckedChanged += new System.EventHandler(this.radioButtonSpdDst_CheckedChanged);
            // 
            // radioButtonSpeed
            // 
            this.radioButtonSpeed.AutoSize = true;
            this.radioButtonSpeed.Checked = true;
            this.radioButtonSpeed.Font = new System.Drawing.Font("Cambria", 12F);
            this.radioButtonSpeed.ForeColor = System.Drawing.Color.Green;
            this.radioButtonSpeed.Location = new System.Drawing.Point(6, -2);
            this.radioButtonSpeed.Name = "radioButtonSpeed";
            this.radioButtonSpeed.Size = new System.Drawing.Size(69, 23);
            this.radioButtonSpeed.TabIndex = 0;
            this.radioButtonSpeed.TabStop = true;
            this.radioButtonSpeed.Text = "Speed";
            this.radioButtonSpeed.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 601);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.buttonExitFullScreen);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GeoVideo";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axQTControl1)).EndInit();
            this.panelBrowser.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelVideoCnt;
        private System.Windows.Forms.ListBox listBoxImages;
        private System.Windows.Forms.ListBox listBoxVideos;
        private System.Windows.Forms.Label labelImageCnt;
        private System.Windows.Forms.Button buttonDelVideo;
        private System.Windows.Forms.Button buttonDelImage;
        private System.Windows.Forms.Button buttonPre;
        private System.Windows.Forms.Button buttonBW;
        private System.Windows.Forms.Button buttonFW;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.Button buttonSnapshot;
        private System.Windows.Forms.Button buttonFullScreen;
        private System.Windows.Forms.Button buttonExitFullScreen;
        private System.Windows.Forms.ToolStripMenuItem importVideosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importImagesToolStripMenuItem;
        private System.Windows.Forms.Button buttonImportVideo;
        private System.Windows.Forms.Button buttonImportImage;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useMetricToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private AxQTOControlLib.AxQTControl axQTControl1;
        private System.Windows.Forms.Panel panelBrowser;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.ServiceProcess.ServiceController ESConn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Panel panelGSensor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label labelGSensor;
        private System.Windows.Forms.Label labelGSX;
        private System.Windows.Forms.Label labelGSY;
        private System.Windows.Forms.Label labelGSZ;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Panel panelSpdDst;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label labelDiscribe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonDistance;
        private System.Windows.Forms.RadioButton radioButtonSpeed;

    }
}
