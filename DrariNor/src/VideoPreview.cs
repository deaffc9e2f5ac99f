/*
 * A small window that runs one encode through VideoEncoder's Encoder. The constructor keeps the
 * file, profile and output path and hooks the progress and finish events; Shown starts
 * EncodeVideoAsync; progress events write the current time into the label; the finish event
 * records Success and closes the window. Close is called only from the finish handler, and the
 * window has no control box, while Cancel only calls Stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using VideoEncoder;

namespace DrariNor
{
    /// <summary>
    /// Encodes a file with a profile into the preview file once shown, shows the progress, and
    /// closes itself when done. Success is true only when the encode made the file.
    /// </summary>
    public class VideoPreview : KryptonForm
    {
        private readonly VideoFile _file;
        private readonly string _outputFile;
        private readonly string _profile;
        private readonly Encoder _venc = new Encoder();

        private Label lbStatus;
        private ProgressBar pbPreview;
        private KryptonButton bnCancel;

        public VideoPreview(VideoFile file, string outputFile, string profile)
        {
            InitializeComponent();
            _file = file;
            _outputFile = outputFile;
            _profile = profile;
            _venc.OnEncodeProgress += _enc_OnEncodeProgress;
            _venc.OnEncodeFinished += _enc_OnEncodeFinished;
        }

        public bool Success { get; private set; }

        private void VideoPreview_Shown(object sender, EventArgs e)
        {
            _venc.EncodeVideoAsync(_file, _profile, _outputFile, pbPreview, 1);
        }

        private void _enc_OnEncodeProgress(object sender, EncodeProgressEventArgs e)
        {
            lbStatus.Text = string.Format("Encoding preview: {0:hh\\:mm\\:ss}", e.CurrentTime);
        }

        private void _enc_OnEncodeFinished(object sender, EncodeFinishedEventArgs e)
        {
            // Success keeps its default of false unless this handler runs and the encode reports
            // success.
            Success = e.EncodedVideoInfo.Success;
            Close();
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            _venc.Stop();
        }

        private void InitializeComponent()
        {
            this.lbStatus = new Label();
            this.pbPreview = new ProgressBar();
            this.bnCancel = new KryptonButton();
            this.SuspendLayout();
            // 
            // lbStatus
            // 
            this.lbStatus.ForeColor = SystemColors.ButtonFace;
            this.lbStatus.Location = new Point(16, 10);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(298, 13);
            this.lbStatus.TabIndex = 0;
            this.lbStatus.Text = "Encoding preview";
            // 
            // pbPreview
            // 
            this.pbPreview.Location = new Point(16, 30);
            this.pbPreview.MarqueeAnimationSpeed = 30;
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new Size(298, 17);
            this.pbPreview.Style = ProgressBarStyle.Marquee;
            this.pbPreview.TabIndex = 1;
            // 
            // bnCancel
            // 
            this.bnCancel.BackColor = SystemColors.ButtonFace;
            this.bnCancel.ForeColor = SystemColors.ActiveCaptionText;
            this.bnCancel.Location = new Point(239, 58);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(75, 24);
            this.bnCancel.TabIndex = 2;
            this.bnCancel.Values.Text = "Cancel";
            this.bnCancel.Click += new EventHandler(this.bnCancel_Click);
            // 
            // VideoPreview
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            this.ClientSize = new Size(330, 92);
            this.ControlBox = false;
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.pbPreview);
            this.Controls.Add(this.lbStatus);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "VideoPreview";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Preview";
            this.Shown += new EventHandler(this.VideoPreview_Shown);
            this.ResumeLayout(false);
        }
    }
}
