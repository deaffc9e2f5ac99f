namespace DrariNor
{
    partial class CompressAll
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bnVideoProgress = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bnAudioProgress = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bnImageProgress = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tab = new TablessControl();
            this.tabVideo = new System.Windows.Forms.TabPage();
            this.innerVideo = new TablessControl();
            this.tabProgressVideo = new System.Windows.Forms.TabPage();
            this.pbAllVideo = new System.Windows.Forms.ProgressBar();
            this.pbCurrentVideo = new System.Windows.Forms.ProgressBar();
            this.bnCancelVideo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lOutOfVideo = new System.Windows.Forms.Label();
            this.lbNameVideo = new System.Windows.Forms.Label();
            this.tReportVideo = new System.Windows.Forms.TabPage();
            this.dgvVideo = new System.Windows.Forms.DataGridView();
            this.tabAudio = new System.Windows.Forms.TabPage();
            this.innerAudio = new TablessControl();
            this.tabProgressAudio = new System.Windows.Forms.TabPage();
            this.pbAllAudio = new System.Windows.Forms.ProgressBar();
            this.pbCurrentAudio = new System.Windows.Forms.ProgressBar();
            this.bnCancelAudio = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lOutOfAudio = new System.Windows.Forms.Label();
            this.lbNameAudio = new System.Windows.Forms.Label();
            this.tReportAudio = new System.Windows.Forms.TabPage();
            this.dgvAudio = new System.Windows.Forms.DataGridView();
            this.tabImage = new System.Windows.Forms.TabPage();
            this.innerImage = new TablessControl();
            this.tProgressImage = new System.Windows.Forms.TabPage();
            this.bnCancelImage = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label7 = new System.Windows.Forms.Label();
            this.pbConvertingImage = new System.Windows.Forms.ProgressBar();
            this.lStarted = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sourcePb = new System.Windows.Forms.PictureBox();
            this.lbNameImage = new System.Windows.Forms.Label();
            this.lbResolution = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbDimensions = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbTaken = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lFinish = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lOutOfImage = new System.Windows.Forms.Label();
            this.tReportImage = new System.Windows.Forms.TabPage();
            this.dgvImage = new System.Windows.Forms.DataGridView();
            this.bnToTray = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bnCancelAll = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bgConvertImage = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            this.tab.SuspendLayout();
            this.tabVideo.SuspendLayout();
            this.innerVideo.SuspendLayout();
            this.tabProgressVideo.SuspendLayout();
            this.tReportVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVideo)).BeginInit();
            this.tabAudio.SuspendLayout();
            this.innerAudio.SuspendLayout();
            this.tabProgressAudio.SuspendLayout();
            this.tReportAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAudio)).BeginInit();
            this.tabImage.SuspendLayout();
            this.innerImage.SuspendLayout();
            this.tProgressImage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourcePb)).BeginInit();
            this.tReportImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tableLayoutPanel1.Controls.Add(this.bnVideoProgress, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.bnAudioProgress, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.bnImageProgress, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tab, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.bnToTray, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.bnCancelAll, 2, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(475, 329);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // bnVideoProgress
            // 
            this.bnVideoProgress.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bnVideoProgress.BackgroundImage = global::DrariNor.Properties.Resources.Cam;
            this.bnVideoProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnVideoProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bnVideoProgress.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.bnVideoProgress.Location = new System.Drawing.Point(359, 3);
            this.bnVideoProgress.Name = "bnVideoProgress";
            this.bnVideoProgress.Size = new System.Drawing.Size(113, 44);
            this.bnVideoProgress.TabIndex = 20;
            this.bnVideoProgress.Values.Text = "Video progress";
            this.bnVideoProgress.Click += new System.EventHandler(this.bnVideoProgress_Click);
            // 
            // bnAudioProgress
            // 
            this.bnAudioProgress.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bnAudioProgress.BackgroundImage = global::DrariNor.Properties.Resources.Ear_Phone;
            this.bnAudioProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnAudioProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bnAudioProgress.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.bnAudioProgress.Location = new System.Drawing.Point(359, 53);
            this.bnAudioProgress.Name = "bnAudioProgress";
            this.bnAudioProgress.Size = new System.Drawing.Size(113, 44);
            this.bnAudioProgress.TabIndex = 21;
            this.bnAudioProgress.Values.Text = "Audio progress";
            this.bnAudioProgress.Click += new System.EventHandler(this.bnAudioProgress_Click);
            // 
            // bnImageProgress
            // 
            this.bnImageProgress.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bnImageProgress.BackgroundImage = global::DrariNor.Properties.Resources.Pictures;
            this.bnImageProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnImageProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bnImageProgress.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.bnImageProgress.Location = new System.Drawing.Point(359, 103);
            this.bnImageProgress.Name = "bnImageProgress";
            this.bnImageProgress.Size = new System.Drawing.Size(113, 44);
            this.bnImageProgress.TabIndex = 22;
            this.bnImageProgress.Values.Text = "Image progress";
            this.bnImageProgress.Click += new System.EventHandler(this.bnImageProgress_Click);
            // 
            // tab
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tab, 2);
            this.tab.Controls.Add(this.tabVideo);
            this.tab.Controls.Add(this.tabAudio);
            this.tab.Controls.Add(this.tabImage);
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.Location = new System.Drawing.Point(3, 3);
            this.tab.Name = "tab";
            this.tableLayoutPanel1.SetRowSpan(this.tab, 6);
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(350, 323);
            this.tab.TabIndex = 2;
            this.tab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // tabVideo
            // 
            this.tabVideo.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabVideo.Controls.Add(this.innerVideo);
            this.tabVideo.Location = new System.Drawing.Point(0, 0);
            this.tabVideo.Name = "tabVideo";
            this.tabVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tabVideo.Size = new System.Drawing.Size(350, 323);
            this.tabVideo.TabIndex = 0;
            this.tabVideo.Text = "Videos";
            // 
            // innerVideo
            // 
            this.innerVideo.Controls.Add(this.tabProgressVideo);
            this.innerVideo.Controls.Add(this.tReportVideo);
            this.innerVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.innerVideo.Location = new System.Drawing.Point(3, 3);
            this.innerVideo.Name = "innerVideo";
            this.innerVideo.SelectedIndex = 0;
            this.innerVideo.Size = new System.Drawing.Size(344, 317);
            this.innerVideo.TabIndex = 24;
            // 
            // tabProgressVideo
            // 
            this.tabProgressVideo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tabProgressVideo.Controls.Add(this.pbAllVideo);
            this.tabProgressVideo.Controls.Add(this.pbCurrentVideo);
            this.tabProgressVideo.Controls.Add(this.bnCancelVideo);
            this.tabProgressVideo.Controls.Add(this.label2);
            this.tabProgressVideo.Controls.Add(this.label1);
            this.tabProgressVideo.Controls.Add(this.lOutOfVideo);
            this.tabProgressVideo.Controls.Add(this.lbNameVideo);
            this.tabProgressVideo.Location = new System.Drawing.Point(0, 0);
            this.tabProgressVideo.Name = "tabProgressVideo";
            this.tabProgressVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tabProgressVideo.Size = new System.Drawing.Size(344, 317);
            this.tabProgressVideo.TabIndex = 0;
            this.tabProgressVideo.Text = "Progress";
            // 
            // pbAllVideo
            // 
            this.pbAllVideo.Location = new System.Drawing.Point(16, 27);
            this.pbAllVideo.Name = "pbAllVideo";
            this.pbAllVideo.Size = new System.Drawing.Size(298, 17);
            this.pbAllVideo.Step = 1;
            this.pbAllVideo.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbAllVideo.TabIndex = 12;
            // 
            // pbCurrentVideo
            // 
            this.pbCurrentVideo.Location = new System.Drawing.Point(16, 74);
            this.pbCurrentVideo.Name = "pbCurrentVideo";
            this.pbCurrentVideo.Size = new System.Drawing.Size(298, 11);
            this.pbCurrentVideo.Step = 1;
            this.pbCurrentVideo.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbCurrentVideo.TabIndex = 19;
            // 
            // bnCancelVideo
            // 
            this.bnCancelVideo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnCancelVideo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnCancelVideo.Location = new System.Drawing.Point(239, 110);
            this.bnCancelVideo.Name = "bnCancelVideo";
            this.bnCancelVideo.Size = new System.Drawing.Size(75, 31);
            this.bnCancelVideo.TabIndex = 14;
            this.bnCancelVideo.Values.Text = "Cancel";
            this.bnCancelVideo.Visible = false;
            this.bnCancelVideo.Click += new System.EventHandler(this.bnCancelVideo_Click);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Location = new System.Drawing.Point(21, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Current";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Location = new System.Drawing.Point(21, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "All";
            // 
            // lOutOfVideo
            // 
            this.lOutOfVideo.AutoSize = true;
            this.lOutOfVideo.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lOutOfVideo.Location = new System.Drawing.Point(236, 10);
            this.lOutOfVideo.Name = "lOutOfVideo";
            this.lOutOfVideo.Size = new System.Drawing.Size(27, 13);
            this.lOutOfVideo.TabIndex = 16;
            this.lOutOfVideo.Text = "N/A";
            // 
            // lbNameVideo
            // 
            this.lbNameVideo.AutoEllipsis = true;
            this.lbNameVideo.AutoSize = true;
            this.lbNameVideo.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbNameVideo.Location = new System.Drawing.Point(21, 88);
            this.lbNameVideo.Name = "lbNameVideo";
            this.lbNameVideo.Size = new System.Drawing.Size(35, 13);
            this.lbNameVideo.TabIndex = 1;
            this.lbNameVideo.Text = "Name";
            // 
            // tReportVideo
            // 
            this.tReportVideo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tReportVideo.Controls.Add(this.dgvVideo);
            this.tReportVideo.Location = new System.Drawing.Point(0, 0);
            this.tReportVideo.Name = "tReportVideo";
            this.tReportVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tReportVideo.Size = new System.Drawing.Size(344, 317);
            this.tReportVideo.TabIndex = 1;
            this.tReportVideo.Text = "Results";
            // 
            // dgvVideo
            // 
            this.dgvVideo.AllowUserToAddRows = false;
            this.dgvVideo.AllowUserToDeleteRows = false;
            this.dgvVideo.AllowUserToResizeRows = false;
            this.dgvVideo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVideo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVideo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvVideo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVideo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVideo.Location = new System.Drawing.Point(3, 3);
            this.dgvVideo.Name = "dgvVideo";
            this.dgvVideo.ReadOnly = true;
            this.dgvVideo.RowHeadersVisible = false;
            this.dgvVideo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVideo.ShowCellErrors = false;
            this.dgvVideo.ShowEditingIcon = false;
            this.dgvVideo.ShowRowErrors = false;
            this.dgvVideo.Size = new System.Drawing.Size(338, 311);
            this.dgvVideo.TabIndex = 0;
            // 
            // tabAudio
            // 
            this.tabAudio.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabAudio.Controls.Add(this.innerAudio);
            this.tabAudio.Location = new System.Drawing.Point(0, 0);
            this.tabAudio.Name = "tabAudio";
            this.tabAudio.Padding = new System.Windows.Forms.Padding(3);
            this.tabAudio.Size = new System.Drawing.Size(352, 323);
            this.tabAudio.TabIndex = 1;
            this.tabAudio.Text = "Music";
            // 
            // innerAudio
            // 
            this.innerAudio.Controls.Add(this.tabProgressAudio);
            this.innerAudio.Controls.Add(this.tReportAudio);
            this.innerAudio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.innerAudio.Location = new System.Drawing.Point(3, 3);
            this.innerAudio.Name = "innerAudio";
            this.innerAudio.SelectedIndex = 0;
            this.innerAudio.Size = new System.Drawing.Size(346, 317);
            this.innerAudio.TabIndex = 25;
            // 
            // tabProgressAudio
            // 
            this.tabProgressAudio.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tabProgressAudio.Controls.Add(this.pbAllAudio);
            this.tabProgressAudio.Controls.Add(this.pbCurrentAudio);
            this.tabProgressAudio.Controls.Add(this.bnCancelAudio);
            this.tabProgressAudio.Controls.Add(this.label3);
            this.tabProgressAudio.Controls.Add(this.label4);
            this.tabProgressAudio.Controls.Add(this.lOutOfAudio);
            this.tabProgressAudio.Controls.Add(this.lbNameAudio);
            this.tabProgressAudio.Location = new System.Drawing.Point(0, 0);
            this.tabProgressAudio.Name = "tabProgressAudio";
            this.tabProgressAudio.Padding = new System.Windows.Forms.Padding(3);
            this.tabProgressAudio.Size = new System.Drawing.Size(346, 317);
            this.tabProgressAudio.TabIndex = 0;
            this.tabProgressAudio.Text = "Progress";
            // 
            // pbAllAudio
            // 
            this.pbAllAudio.Location = new System.Drawing.Point(16, 27);
            this.pbAllAudio.Name = "pbAllAudio";
            this.pbAllAudio.Size = new System.Drawing.Size(298, 17);
            this.pbAllAudio.Step = 1;
            this.pbAllAudio.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbAllAudio.TabIndex = 12;
            // 
            // pbCurrentAudio
            // 
            this.pbCurrentAudio.Location = new System.Drawing.Point(16, 74);
            this.pbCurrentAudio.Name = "pbCurrentAudio";
            this.pbCurrentAudio.Size = new System.Drawing.Size(298, 11);
            this.pbCurrentAudio.Step = 1;
            this.pbCurrentAudio.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbCurrentAudio.TabIndex = 19;
            // 
            // bnCancelAudio
            // 
            this.bnCancelAudio.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnCancelAudio.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnCancelAudio.Location = new System.Drawing.Point(239, 110);
            this.bnCancelAudio.Name = "bnCancelAudio";
            this.bnCancelAudio.Size = new System.Drawing.Size(75, 31);
            this.bnCancelAudio.TabIndex = 14;
            this.bnCancelAudio.Values.Text = "Cancel";
            this.bnCancelAudio.Visible = false;
            this.bnCancelAudio.Click += new System.EventHandler(this.bnCancelAudio_Click);
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Location = new System.Drawing.Point(21, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Current";
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.Location = new System.Drawing.Point(21, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "All";
            // 
            // lOutOfAudio
            // 
            this.lOutOfAudio.AutoSize = true;
            this.lOutOfAudio.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lOutOfAudio.Location = new System.Drawing.Point(236, 10);
            this.lOutOfAudio.Name = "lOutOfAudio";
            this.lOutOfAudio.Size = new System.Drawing.Size(27, 13);
            this.lOutOfAudio.TabIndex = 16;
            this.lOutOfAudio.Text = "N/A";
            // 
            // lbNameAudio
            // 
            this.lbNameAudio.AutoEllipsis = true;
            this.lbNameAudio.AutoSize = true;
            this.lbNameAudio.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbNameAudio.Location = new System.Drawing.Point(21, 88);
            this.lbNameAudio.Name = "lbNameAudio";
            this.lbNameAudio.Size = new System.Drawing.Size(35, 13);
            this.lbNameAudio.TabIndex = 1;
            this.lbNameAudio.Text = "Name";
            // 
            // tReportAudio
            // 
            this.tReportAudio.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tReportAudio.Controls.Add(this.dgvAudio);
            this.tReportAudio.Location = new System.Drawing.Point(0, 0);
            this.tReportAudio.Name = "tReportAudio";
            this.tReportAudio.Padding = new System.Windows.Forms.Padding(3);
            this.tReportAudio.Size = new System.Drawing.Size(346, 317);
            this.tReportAudio.TabIndex = 1;
            this.tReportAudio.Text = "Results";
            // 
            // dgvAudio
            // 
            this.dgvAudio.AllowUserToAddRows = false;
            this.dgvAudio.AllowUserToDeleteRows = false;
            this.dgvAudio.AllowUserToResizeRows = false;
            this.dgvAudio.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAudio.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAudio.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAudio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAudio.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAudio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAudio.Location = new System.Drawing.Point(3, 3);
            this.dgvAudio.Name = "dgvAudio";
            this.dgvAudio.ReadOnly = true;
            this.dgvAudio.RowHeadersVisible = false;
            this.dgvAudio.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAudio.ShowCellErrors = false;
            this.dgvAudio.ShowEditingIcon = false;
            this.dgvAudio.ShowRowErrors = false;
            this.dgvAudio.Size = new System.Drawing.Size(340, 311);
            this.dgvAudio.TabIndex = 0;
            // 
            // tabImage
            // 
            this.tabImage.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabImage.Controls.Add(this.innerImage);
            this.tabImage.Location = new System.Drawing.Point(0, 0);
            this.tabImage.Name = "tabImage";
            this.tabImage.Size = new System.Drawing.Size(352, 323);
            this.tabImage.TabIndex = 2;
            this.tabImage.Text = "Images";
            // 
            // innerImage
            // 
            this.innerImage.Controls.Add(this.tProgressImage);
            this.innerImage.Controls.Add(this.tReportImage);
            this.innerImage.Location = new System.Drawing.Point(3, 3);
            this.innerImage.Name = "innerImage";
            this.innerImage.SelectedIndex = 0;
            this.innerImage.Size = new System.Drawing.Size(346, 317);
            this.innerImage.TabIndex = 23;
            // 
            // tProgressImage
            // 
            this.tProgressImage.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tProgressImage.Controls.Add(this.bnCancelImage);
            this.tProgressImage.Controls.Add(this.label7);
            this.tProgressImage.Controls.Add(this.pbConvertingImage);
            this.tProgressImage.Controls.Add(this.lStarted);
            this.tProgressImage.Controls.Add(this.groupBox1);
            this.tProgressImage.Controls.Add(this.lFinish);
            this.tProgressImage.Controls.Add(this.label9);
            this.tProgressImage.Controls.Add(this.lOutOfImage);
            this.tProgressImage.Location = new System.Drawing.Point(0, 0);
            this.tProgressImage.Name = "tProgressImage";
            this.tProgressImage.Padding = new System.Windows.Forms.Padding(3);
            this.tProgressImage.Size = new System.Drawing.Size(346, 317);
            this.tProgressImage.TabIndex = 0;
            this.tProgressImage.Text = "Progress";
            // 
            // bnCancelImage
            // 
            this.bnCancelImage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnCancelImage.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnCancelImage.Location = new System.Drawing.Point(257, 234);
            this.bnCancelImage.Name = "bnCancelImage";
            this.bnCancelImage.Size = new System.Drawing.Size(75, 24);
            this.bnCancelImage.TabIndex = 10;
            this.bnCancelImage.Values.Text = "Cancel";
            this.bnCancelImage.Visible = false;
            this.bnCancelImage.Click += new System.EventHandler(this.bnCancelImage_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label7.Location = new System.Drawing.Point(164, 218);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Will finish at:";
            // 
            // pbConvertingImage
            // 
            this.pbConvertingImage.Location = new System.Drawing.Point(7, 6);
            this.pbConvertingImage.Name = "pbConvertingImage";
            this.pbConvertingImage.Size = new System.Drawing.Size(330, 12);
            this.pbConvertingImage.Step = 1;
            this.pbConvertingImage.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbConvertingImage.TabIndex = 8;
            // 
            // lStarted
            // 
            this.lStarted.AutoSize = true;
            this.lStarted.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lStarted.Location = new System.Drawing.Point(74, 218);
            this.lStarted.Name = "lStarted";
            this.lStarted.Size = new System.Drawing.Size(27, 13);
            this.lStarted.TabIndex = 20;
            this.lStarted.Text = "N/A";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.sourcePb);
            this.groupBox1.Controls.Add(this.lbNameImage);
            this.groupBox1.Controls.Add(this.lbResolution);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lbDimensions);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lbTaken);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox1.Location = new System.Drawing.Point(7, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(325, 178);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Current";
            // 
            // sourcePb
            // 
            this.sourcePb.Location = new System.Drawing.Point(18, 33);
            this.sourcePb.Name = "sourcePb";
            this.sourcePb.Size = new System.Drawing.Size(120, 120);
            this.sourcePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sourcePb.TabIndex = 0;
            this.sourcePb.TabStop = false;
            // 
            // lbNameImage
            // 
            this.lbNameImage.AutoEllipsis = true;
            this.lbNameImage.AutoSize = true;
            this.lbNameImage.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbNameImage.Location = new System.Drawing.Point(18, 158);
            this.lbNameImage.Name = "lbNameImage";
            this.lbNameImage.Size = new System.Drawing.Size(35, 13);
            this.lbNameImage.TabIndex = 1;
            this.lbNameImage.Text = "Name";
            // 
            // lbResolution
            // 
            this.lbResolution.AutoSize = true;
            this.lbResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbResolution.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbResolution.Location = new System.Drawing.Point(154, 118);
            this.lbResolution.Name = "lbResolution";
            this.lbResolution.Size = new System.Drawing.Size(11, 13);
            this.lbResolution.TabIndex = 7;
            this.lbResolution.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Location = new System.Drawing.Point(144, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Taken";
            // 
            // lbDimensions
            // 
            this.lbDimensions.AutoSize = true;
            this.lbDimensions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDimensions.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbDimensions.Location = new System.Drawing.Point(154, 84);
            this.lbDimensions.Name = "lbDimensions";
            this.lbDimensions.Size = new System.Drawing.Size(11, 13);
            this.lbDimensions.TabIndex = 6;
            this.lbDimensions.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label6.Location = new System.Drawing.Point(144, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Dimension";
            // 
            // lbTaken
            // 
            this.lbTaken.AutoSize = true;
            this.lbTaken.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTaken.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbTaken.Location = new System.Drawing.Point(154, 50);
            this.lbTaken.Name = "lbTaken";
            this.lbTaken.Size = new System.Drawing.Size(11, 13);
            this.lbTaken.TabIndex = 5;
            this.lbTaken.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label8.Location = new System.Drawing.Point(143, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Resolution";
            // 
            // lFinish
            // 
            this.lFinish.AutoSize = true;
            this.lFinish.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lFinish.Location = new System.Drawing.Point(236, 218);
            this.lFinish.Name = "lFinish";
            this.lFinish.Size = new System.Drawing.Size(27, 13);
            this.lFinish.TabIndex = 19;
            this.lFinish.Text = "N/A";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label9.Location = new System.Drawing.Point(12, 218);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Started at:";
            // 
            // lOutOfImage
            // 
            this.lOutOfImage.AutoSize = true;
            this.lOutOfImage.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lOutOfImage.Location = new System.Drawing.Point(12, 21);
            this.lOutOfImage.Name = "lOutOfImage";
            this.lOutOfImage.Size = new System.Drawing.Size(27, 13);
            this.lOutOfImage.TabIndex = 17;
            this.lOutOfImage.Text = "N/A";
            // 
            // tReportImage
            // 
            this.tReportImage.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tReportImage.Controls.Add(this.dgvImage);
            this.tReportImage.Location = new System.Drawing.Point(0, 0);
            this.tReportImage.Name = "tReportImage";
            this.tReportImage.Padding = new System.Windows.Forms.Padding(3);
            this.tReportImage.Size = new System.Drawing.Size(346, 317);
            this.tReportImage.TabIndex = 1;
            this.tReportImage.Text = "Results";
            // 
            // dgvImage
            // 
            this.dgvImage.AllowUserToAddRows = false;
            this.dgvImage.AllowUserToDeleteRows = false;
            this.dgvImage.AllowUserToResizeRows = false;
            this.dgvImage.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvImage.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvImage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvImage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvImage.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvImage.Location = new System.Drawing.Point(3, 3);
            this.dgvImage.Name = "dgvImage";
            this.dgvImage.ReadOnly = true;
            this.dgvImage.RowHeadersVisible = false;
            this.dgvImage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvImage.ShowCellErrors = false;
            this.dgvImage.ShowEditingIcon = false;
            this.dgvImage.ShowRowErrors = false;
            this.dgvImage.Size = new System.Drawing.Size(340, 311);
            this.dgvImage.TabIndex = 0;
            // 
            // bnToTray
            // 
            this.bnToTray.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bnToTray.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnToTray.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnToTray.Location = new System.Drawing.Point(363, 264);
            this.bnToTray.Name = "bnToTray";
            this.bnToTray.Size = new System.Drawing.Size(104, 26);
            this.bnToTray.TabIndex = 23;
            this.bnToTray.Values.Text = "To Tray";
            this.bnToTray.Click += new System.EventHandler(this.bnToTray_Click);
            // 
            // bnCancelAll
            // 
            this.bnCancelAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bnCancelAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnCancelAll.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnCancelAll.Location = new System.Drawing.Point(363, 297);
            this.bnCancelAll.Name = "bnCancelAll";
            this.bnCancelAll.Size = new System.Drawing.Size(104, 27);
            this.bnCancelAll.TabIndex = 24;
            this.bnCancelAll.Values.Text = "Cancel All";
            this.bnCancelAll.Click += new System.EventHandler(this.bnCancelAll_Click);
            // 
            // bgConvertImage
            // 
            this.bgConvertImage.WorkerReportsProgress = true;
            this.bgConvertImage.WorkerSupportsCancellation = true;
            this.bgConvertImage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgConvertImage_DoWork);
            this.bgConvertImage.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgConvertImage_ProgressChanged);
            this.bgConvertImage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgConvertImage_RunWorkerCompleted);
            // 
            // CompressAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(475, 329);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CompressAll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compressing all";
            this.Load += new System.EventHandler(this.CompressAll_Load);
            this.Shown += new System.EventHandler(this.CompressAll_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.tabVideo.ResumeLayout(false);
            this.innerVideo.ResumeLayout(false);
            this.tabProgressVideo.ResumeLayout(false);
            this.tabProgressVideo.PerformLayout();
            this.tReportVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVideo)).EndInit();
            this.tabAudio.ResumeLayout(false);
            this.innerAudio.ResumeLayout(false);
            this.tabProgressAudio.ResumeLayout(false);
            this.tabProgressAudio.PerformLayout();
            this.tReportAudio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAudio)).EndInit();
            this.tabImage.ResumeLayout(false);
            this.innerImage.ResumeLayout(false);
            this.tProgressImage.ResumeLayout(false);
            this.tProgressImage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourcePb)).EndInit();
            this.tReportImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnVideoProgress;
        private TablessControl tab;
        private System.Windows.Forms.TabPage tabVideo;
        private TablessControl innerVideo;
        private System.Windows.Forms.TabPage tabProgressVideo;
        private System.Windows.Forms.ProgressBar pbAllVideo;
        private System.Windows.Forms.ProgressBar pbCurrentVideo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCancelVideo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lOutOfVideo;
        private System.Windows.Forms.Label lbNameVideo;
        private System.Windows.Forms.TabPage tReportVideo;
        private System.Windows.Forms.DataGridView dgvVideo;
        private System.Windows.Forms.TabPage tabAudio;
        private System.Windows.Forms.TabPage tabImage;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnToTray;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCancelAll;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnAudioProgress;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnImageProgress;
        private TablessControl innerAudio;
        private System.Windows.Forms.TabPage tabProgressAudio;
        private System.Windows.Forms.ProgressBar pbAllAudio;
        private System.Windows.Forms.ProgressBar pbCurrentAudio;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCancelAudio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lOutOfAudio;
        private System.Windows.Forms.Label lbNameAudio;
        private System.Windows.Forms.TabPage tReportAudio;
        private System.Windows.Forms.DataGridView dgvAudio;
        private TablessControl innerImage;
        private System.Windows.Forms.TabPage tProgressImage;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCancelImage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ProgressBar pbConvertingImage;
        private System.Windows.Forms.Label lStarted;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox sourcePb;
        private System.Windows.Forms.Label lbNameImage;
        private System.Windows.Forms.Label lbResolution;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbDimensions;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbTaken;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lFinish;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lOutOfImage;
        private System.Windows.Forms.TabPage tReportImage;
        private System.Windows.Forms.DataGridView dgvImage;
        private System.ComponentModel.BackgroundWorker bgConvertImage;
    }
}
