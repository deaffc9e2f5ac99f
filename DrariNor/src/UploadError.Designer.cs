namespace DrariNor
{
    partial class UploadError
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

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.bnView = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.Upload = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pbUpload = new System.Windows.Forms.ProgressBar();
            this.chDontShow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.bgUpload = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(12, 12);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleBlue;
            this.kryptonLabel1.Size = new System.Drawing.Size(355, 68);
            this.kryptonLabel1.StateCommon.LongText.Color1 = System.Drawing.SystemColors.ButtonFace;
            this.kryptonLabel1.StateCommon.LongText.Color2 = System.Drawing.SystemColors.ButtonFace;
            this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.SystemColors.ButtonFace;
            this.kryptonLabel1.StateNormal.ShortText.Color2 = System.Drawing.SystemColors.ButtonShadow;
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "We detected that there was an error during compression.\r\nPlease upload compression log file so we can improve DrariNor.\r\nAbsolutely no private data will be uploaded.\r\nThank you.";
            // 
            // bnView
            // 
            this.bnView.Location = new System.Drawing.Point(12, 123);
            this.bnView.Name = "bnView";
            this.bnView.Size = new System.Drawing.Size(90, 25);
            this.bnView.TabIndex = 1;
            this.bnView.Values.Text = "View Log";
            this.bnView.Click += new System.EventHandler(this.bnView_Click);
            // 
            // Upload
            // 
            this.Upload.Location = new System.Drawing.Point(264, 123);
            this.Upload.Name = "Upload";
            this.Upload.Size = new System.Drawing.Size(90, 25);
            this.Upload.TabIndex = 2;
            this.Upload.Values.Text = "Upload";
            this.Upload.Click += new System.EventHandler(this.Upload_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.Location = new System.Drawing.Point(168, 123);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(90, 25);
            this.bnCancel.TabIndex = 3;
            this.bnCancel.Values.Text = "Cancel";
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // pbUpload
            // 
            this.pbUpload.Location = new System.Drawing.Point(12, 108);
            this.pbUpload.Name = "pbUpload";
            this.pbUpload.Size = new System.Drawing.Size(342, 10);
            this.pbUpload.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbUpload.TabIndex = 4;
            this.pbUpload.Visible = false;
            // 
            // chDontShow
            // 
            this.chDontShow.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chDontShow.Location = new System.Drawing.Point(12, 82);
            this.chDontShow.Name = "chDontShow";
            this.chDontShow.Size = new System.Drawing.Size(141, 20);
            this.chDontShow.TabIndex = 8;
            this.chDontShow.Text = "Don't show this again";
            this.chDontShow.Values.Text = "Don't show this again";
            // 
            // bgUpload
            // 
            this.bgUpload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgUpload_DoWork);
            this.bgUpload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgUpload_RunWorkerCompleted);
            // 
            // UploadError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(359, 153);
            this.Controls.Add(this.chDontShow);
            this.Controls.Add(this.pbUpload);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.Upload);
            this.Controls.Add(this.bnView);
            this.Controls.Add(this.kryptonLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "UploadError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UploadError";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadError_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnView;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Upload;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCancel;
        private System.Windows.Forms.ProgressBar pbUpload;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chDontShow;
        private System.ComponentModel.BackgroundWorker bgUpload;
    }
}
