namespace DrariNor
{
    partial class ImageProgress
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bgConvert = new System.ComponentModel.BackgroundWorker();
            this.tab = new DrariNor.TablessControl();
            this.tProgress = new System.Windows.Forms.TabPage();
            this.bnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label7 = new System.Windows.Forms.Label();
            this.pbConverting = new System.Windows.Forms.ProgressBar();
            this.lStarted = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sourcePb = new System.Windows.Forms.PictureBox();
            this.lbName = new System.Windows.Forms.Label();
            this.lbResolution = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbDimensions = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbTaken = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lFinish = new System.Windows.Forms.Label();
            this.bnTray = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lOutOf = new System.Windows.Forms.Label();
            this.tReport = new System.Windows.Forms.TabPage();
            this.bnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.tab.SuspendLayout();
            this.tProgress.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourcePb)).BeginInit();
            this.tReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // bgConvert
            // 
            this.bgConvert.WorkerReportsProgress = true;
            this.bgConvert.WorkerSupportsCancellation = true;
            this.bgConvert.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgConvert_DoWork);
            this.bgConvert.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgConvert_ProgressChanged);
            this.bgConvert.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgConvert_RunWorkerCompleted);
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tProgress);
            this.tab.Controls.Add(this.tReport);
            this.tab.Location = new System.Drawing.Point(1, 0);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(343, 266);
            this.tab.TabIndex = 22;
            // 
            // tProgress
            // 
            this.tProgress.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tProgress.Controls.Add(this.bnCancel);
            this.tProgress.Controls.Add(this.label7);
            this.tProgress.Controls.Add(this.pbConverting);
            this.tProgress.Controls.Add(this.lStarted);
            this.tProgress.Controls.Add(this.groupBox1);
            this.tProgress.Controls.Add(this.lFinish);
            this.tProgress.Controls.Add(this.bnTray);
            this.tProgress.Controls.Add(this.label1);
            this.tProgress.Controls.Add(this.lOutOf);
            this.tProgress.Location = new System.Drawing.Point(0, 0);
            this.tProgress.Name = "tProgress";
            this.tProgress.Padding = new System.Windows.Forms.Padding(3);
            this.tProgress.Size = new System.Drawing.Size(343, 266);
            this.tProgress.TabIndex = 0;
            this.tProgress.Text = "Progress";
            // 
            // bnCancel
            // 
            this.bnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnCancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnCancel.Location = new System.Drawing.Point(262, 234);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 26);
            this.bnCancel.TabIndex = 10;
            this.bnCancel.Values.Text = "Cancel";
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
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
            // pbConverting
            // 
            this.pbConverting.Location = new System.Drawing.Point(7, 6);
            this.pbConverting.Name = "pbConverting";
            this.pbConverting.Size = new System.Drawing.Size(330, 12);
            this.pbConverting.Step = 1;
            this.pbConverting.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbConverting.TabIndex = 8;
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
            this.groupBox1.Controls.Add(this.lbName);
            this.groupBox1.Controls.Add(this.lbResolution);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbDimensions);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbTaken);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox1.Location = new System.Drawing.Point(7, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 178);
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
            // lbName
            // 
            this.lbName.AutoEllipsis = true;
            this.lbName.AutoSize = true;
            this.lbName.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbName.Location = new System.Drawing.Point(18, 158);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(35, 13);
            this.lbName.TabIndex = 1;
            this.lbName.Text = "Name";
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Location = new System.Drawing.Point(144, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Taken";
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Location = new System.Drawing.Point(144, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Dimension";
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
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.Location = new System.Drawing.Point(143, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Resolution";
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
            // bnTray
            // 
            this.bnTray.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnTray.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnTray.Location = new System.Drawing.Point(7, 234);
            this.bnTray.Name = "bnTray";
            this.bnTray.Size = new System.Drawing.Size(75, 26);
            this.bnTray.TabIndex = 11;
            this.bnTray.Values.Text = "To Tray";
            this.bnTray.Click += new System.EventHandler(this.bnTray_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Location = new System.Drawing.Point(12, 218);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Started at:";
            // 
            // lOutOf
            // 
            this.lOutOf.AutoSize = true;
            this.lOutOf.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lOutOf.Location = new System.Drawing.Point(12, 21);
            this.lOutOf.Name = "lOutOf";
            this.lOutOf.Size = new System.Drawing.Size(27, 13);
            this.lOutOf.TabIndex = 17;
            this.lOutOf.Text = "N/A";
            // 
            // tReport
            // 
            this.tReport.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tReport.Controls.Add(this.bnClose);
            this.tReport.Controls.Add(this.dgv);
            this.tReport.Location = new System.Drawing.Point(0, 0);
            this.tReport.Name = "tReport";
            this.tReport.Padding = new System.Windows.Forms.Padding(3);
            this.tReport.Size = new System.Drawing.Size(343, 266);
            this.tReport.TabIndex = 1;
            this.tReport.Text = "Results";
            // 
            // bnClose
            // 
            this.bnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnClose.Location = new System.Drawing.Point(257, 235);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(75, 24);
            this.bnClose.TabIndex = 11;
            this.bnClose.Values.Text = "Close";
            this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgv.Location = new System.Drawing.Point(3, 3);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.ShowCellErrors = false;
            this.dgv.ShowEditingIcon = false;
            this.dgv.ShowRowErrors = false;
            this.dgv.Size = new System.Drawing.Size(329, 226);
            this.dgv.TabIndex = 0;
            // 
            // ImageProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(342, 266);
            this.ControlBox = false;
            this.Controls.Add(this.tab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImageProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Converting";
            this.Shown += new System.EventHandler(this.ImageProgress_Shown);
            this.tab.ResumeLayout(false);
            this.tProgress.ResumeLayout(false);
            this.tProgress.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourcePb)).EndInit();
            this.tReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox sourcePb;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbTaken;
        private System.Windows.Forms.Label lbDimensions;
        private System.Windows.Forms.Label lbResolution;
        private System.Windows.Forms.ProgressBar pbConverting;
        private System.Windows.Forms.GroupBox groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCancel;
        private System.ComponentModel.BackgroundWorker bgConvert;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnTray;
        private System.Windows.Forms.Label lOutOf;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lFinish;
        private System.Windows.Forms.Label lStarted;
        private System.Windows.Forms.Label label7;
        private TablessControl tab;
        private System.Windows.Forms.TabPage tProgress;
        private System.Windows.Forms.TabPage tReport;
        private System.Windows.Forms.DataGridView dgv;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnClose;
    }
}
