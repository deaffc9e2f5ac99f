/*
 * Runs a batch of video encodes one file at a time while this dialog is open, then shows a
 * per-file size report. The Shown handler opens an appended log, runs RunCompress on the UI thread
 * and then calls Summarize. RunCompress starts each asynchronous encode and pumps messages until
 * the encoder's finished event clears _working. Progress events write output lines to the log and
 * move the current bar, and a failed finish marks that output path false in _result. Summarize
 * pairs each remaining item with its result by index, and Success and AllDone tell the owner how
 * the batch ended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Manina.Windows.Forms;
using VideoEncoder;

namespace DrariNor
{
    public class VideoProgress : KryptonForm
    {     
        /// <summary>
        /// Source items as filtered by Helper.CheckExists; RunCompress removes skipped files from
        /// this list so item indexes line up with _result entries.
        /// </summary>
        private List<ImageListViewItem> _items;
        private int _vqValue;
        private string _targetFolder;
        private readonly Encoder _venc = new Encoder();
        private int _vcodecIndex;
        /// <summary>
        /// One entry per output path that reaches the encode step, added as true and set false only
        /// when the finish event reports a failure; Summarize reads it by position.
        /// </summary>
        private readonly Dictionary<string, bool> _result = new Dictionary<string, bool>(); 
        StreamWriter _logWriter;
        /// <summary>
        /// Set after each encode starts and cleared by the finish handler; RunCompress polls it to
        /// know when the current file is done.
        /// </summary>
        private bool _working;
        private bool _stopped;
        public delegate void ReportResult(bool success);

        private IContainer components = null;
        private KryptonButton bnTray;
        private KryptonButton bnCancel;
        private Label lbName;
        private ProgressBar pbAll;
        private Label lOutOf;
        private Label label1;
        private Label label2;
        private ProgressBar pbCurrent;
        private BackgroundWorker bgCompress;
        private TablessControl tab;
        private TabPage tProgress;
        private TabPage tReport;
        private KryptonButton bnClose;
        private DataGridView dgv;
        private bool _allDone;
        public bool AllDone
        {
            get { return _allDone; }
            set { _allDone = value; }
        }

        private KryptonButton bnOpenLog;
        /// <summary>
        /// When set, the current bar is sized for three minutes of frames instead of the whole
        /// video, and the flag is also passed to the output-name and profile helpers.
        /// </summary>
        private bool _fiveMins;

        public VideoProgress()
        {
            InitializeComponent();          
        }

        /// <summary>
        /// Success starts true and becomes false only through a failed file in Summarize or an
        /// exception in the Shown handler.
        /// </summary>
        public VideoProgress(List<ImageListViewItem> items, int vqValue, string targetFolder, int vCodec,bool fiveMins) 
            : this()
        {
            _fiveMins = fiveMins;
            _items = Helper.CheckExists(items);
            _vqValue = vqValue;
            _targetFolder = targetFolder;
            _vcodecIndex = vCodec;
            _venc.OnEncodeProgress += _enc_OnEncodeProgress;
            _venc.OnEncodeFinished += _enc_OnEncodeFinished;
            AllDone = false;
            Success = true;
        }

        /// <summary>
        /// Clearing _working is what releases the wait loop in RunCompress for the next file. Any
        /// exception here is caught and dropped.
        /// </summary>
        private void _enc_OnEncodeFinished(object sender, EncodeFinishedEventArgs e)
        {
            try
            {
                _working = false;
                pbCurrent.Value = 0;

                // Only failures are written; a success keeps the true entry added before the
                // encode began.
                if (!e.EncodedVideoInfo.Success) _result[e.EncodedVideoInfo.EncodedVideoPath] = false;
            }
            catch (Exception)
            {
            }        
        }      
   
        private delegate void ReportCurrent(float totalFrames);

        /// <summary>
        /// Null lines are dropped; _logWriter must already be open.
        /// </summary>
        private void SaveLog(string log)
        {
            if (log == null) return;
            _logWriter.WriteLine(log);
        }

        private void _enc_OnEncodeProgress(object sender, EncodeProgressEventArgs e)
        {
            try
            {
                if (_logWriter != null)
                {
                    // Lines beginning with "frame" are kept out of the log; every other line is
                    // flushed at once, so the log is current while encoding is still running.
                    if (!e.RawOutputLine.StartsWith("frame"))
                    {
                        SaveLog(e.RawOutputLine);
                        _logWriter.Flush();
                    }
                }
                // A frame past the bar's Maximum, as happens when the maximum is a three-minute
                // estimate, leaves the bar unchanged instead of making the Value setter throw.
                if (!(e.CurrentFrame > pbCurrent.Maximum)) pbCurrent.Value = Convert.ToInt32(e.CurrentFrame);
            }
            catch (Exception)
            {
            }         
        }

        /// <summary>
        /// The log is opened in append mode here and closed in finally, whether the batch finishes,
        /// is stopped or throws.
        /// </summary>
        private void VideoProgress_Shown(object sender, EventArgs e)
        {
            lbName.Text = Path.GetFileName(_items[0].FileName);
            pbAll.Maximum = _items.Count;

            try
            {
                _logWriter = new StreamWriter(Helper.VideoLog,true);
                _logWriter.WriteLine(Helper.LogHeader());
                RunCompress();
                // After Cancel, Close is requested and Summarize still runs to fill the report.
                if (_stopped) Close();
                   
                Summarize();
            }
            catch (Exception ee)
            {                
                Console.WriteLine(ee.Message);
                // The batch ends as a failure, so the owner's wait ends and the report page shows.
                Success = false;
                tab.SelectedTab = tReport;
                AllDone = true;
            }
            finally
            {
                if (_logWriter != null)  _logWriter.Close();
            }
        }

        private bool _success;
        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }
        /// <summary>
        /// Builds the report table from _items and _result; an item with no result at its index or
        /// an empty result key gets no row, and a missing output file counts as size 0.
        /// </summary>
        private void Summarize()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("File Name");
            dt.Columns.Add("Source Size");
            dt.Columns.Add("Target Size");
            dt.Columns.Add("Ratio");

            for (int i = 0; i < _items.Count; i++)
            {
                if (i >= _result.Count) continue;
                ImageListViewItem item = _items[i];
                KeyValuePair<string, bool> p = Helper.GetResultPair(i, _result);
                if(string.IsNullOrEmpty(p.Key)) continue;
                FileInfo fi = new FileInfo(p.Key);
                long size = 0;
                if (fi.Exists) size = fi.Length;

                DataRow dr = dt.NewRow();
                dr["File Name"] = Path.GetFileName(item.FileName);
                dr["Source Size"] = Helper.FormatSize(item.FileSize);

                if (p.Value)
                {
                    dr["Target Size"] = Helper.FormatSize(size);
                    // Scaled before rounding, so the percent is whole. For example, 25 MB of 100 MB
                    // gives "25%". A zero source size yields Infinity or NaN, not an exception.
                    dr["Ratio"] = Math.Round(Convert.ToDouble(size) / Convert.ToDouble(item.FileSize) * 100).ToString() + "%";   
                }
                else
                {
                    dr["Target Size"] = "ERROR, check log for details.";
                    dr["Ratio"] = "N/A";
                    // Failures after Cancel leave Success unchanged.
                    if (!_stopped) Success = false;
                }
                dt.Rows.Add(dr);
            }
            dgv.DataSource = dt;
            // The dialog grows from its initial 337x142 client area so the report grid fits.
            Size = new System.Drawing.Size(343, 292);
            tab.SelectedTab = tReport;
            AllDone = true;
        }

        public bool Working
        {
            get { return _working; }
        }

        private delegate void ReportOverall(int count, string name);
        /// <summary>
        /// Runs on the UI thread, so label and bar updates are queued with BeginInvoke and the wait
        /// loop pumps messages to keep the form responsive and let Cancel run.
        /// </summary>
        private void RunCompress()
        {
            for (int i = 0; i < _items.Count; i++)
            {
                if (_stopped) return;
                var item = _items[i];
                var fileName = item.FileName;
                if (!File.Exists(fileName))
                {
                    // Yes skips this file; No stops the whole batch. A skipped file leaves the list, so
                    // each later item keeps the index of its own result.
                    var askResult = Helper.YesNo("File not found", string.Format("File{0}{1}{0}does not exists, do you want to skip this file?", 
                                                             Environment.NewLine, fileName));
                    if(askResult==DialogResult.Yes) { _items.RemoveAt(i--); continue; }
                    return;
                }
                pbAll.BeginInvoke(new ReportOverall(ShowOverall), new object[] { i, fileName });
                float nFrames = item.TotalFrames;
                if (_fiveMins)
                {
                    // For a 5-minute clip of 9,000 frames, durationInMin is 5, framePerMin is
                    // 1,800 and nFrames is 5,400. A clip shorter than a minute gives 0 and keeps
                    // the full frame count.
                    var durationInMin = item.Duration.Hours*60 + item.Duration.Minutes + item.Duration.Seconds/60;
                    if (durationInMin != 0)
                    {
                        var framePerMin = (float) item.TotalFrames/durationInMin;
                        nFrames = framePerMin*3;
                    }
                }

                pbCurrent.BeginInvoke(new ReportCurrent(ShowCurrent), new object[] { nFrames });

                var vOutfile = Helper.CreateVideoOutFile(fileName, _vcodecIndex, _targetFolder,out var ask, _fiveMins);
                // _result is keyed by output path, so two sources that map to the same output
                // would make Add throw. The name gets "_drariNor_" prefixed until it is unique.
                while (_result.ContainsKey(vOutfile))
                {
                    var of = Path.GetFileName(vOutfile);
                    var od = Path.GetDirectoryName(vOutfile);
                    of = $"_drariNor_{of}"; 
                    vOutfile = od != null ? Path.Combine(od, of) : of;
                } 

                _result.Add(vOutfile, true); // will be updated if an error occurs


                var vProfile = Helper.BuildVideoProfile(item, _vqValue, false, item.VideoFormat, _vcodecIndex, _fiveMins);


                // When the helper sets ask, a No answer skips the encode for this file, and its
                // _result entry stays true.
                if (ask)
                {
                    var answer = new YesNo(vOutfile).ShowDialog();
                    if (answer == DialogResult.No) continue;
                }
                var vf = new VideoFile(fileName);

                _venc.EncodeVideoAsync(vf, vProfile, vOutfile, pbCurrent, 1);
                _working = true;
                // DoEvents lets progress events, Cancel clicks and repaints run, and the loop ends
                // once the finish handler clears _working.
                while (_working)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }

                Thread.Sleep(5000);
            }
        }

        private void ShowCurrent(float totalframes)
        {
            // The float frame count is rounded to an int by Convert.ToInt32.
            pbCurrent.Maximum = Convert.ToInt32(totalframes);
        }

        private void ShowOverall(int count, string name)
        {
            // count is zero-based: for i = 0 in a batch of 3 the bar shows 1 and the label reads
            // "1 out of 3". _items.Count can shrink as files are skipped.
            pbAll.Value = count+1;
            lOutOf.Text = string.Format("{0} out of {1}", count+1, _items.Count);
            lbName.Text = Path.GetFileName(name);
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            // The loop checks _stopped before the next file, and Stop ends the current encode.
            _stopped = true;
            _venc.Stop();
        }

        private void bnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bnTray_Click(object sender, EventArgs e)
        {
            // Minimizes the owning form, not this dialog.
            Owner.WindowState = FormWindowState.Minimized;
        }

        private void bgCompress_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void bgCompress_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
                
        }

        private void bgCompress_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
           
        }

        private void bnOpenLog_Click(object sender, EventArgs e)
        {
            Helper.OpenLog(Helper.ConversionType.Video);
        }

        private void VideoProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Files matching "*_test.*" in the target folder are deleted on every close, whatever
            // the batch outcome.
            var files = Directory.GetFiles(_targetFolder, "*_test.*");
            foreach (var file in files) Helper.DeleteFile(file);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two pages in a TablessControl with the progress page selected first; the form
        /// starts just tall enough for the progress controls.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.bgCompress = new BackgroundWorker();
            this.tab = new TablessControl();
            this.tProgress = new TabPage();
            this.pbAll = new ProgressBar();
            this.pbCurrent = new ProgressBar();
            this.bnCancel = new KryptonButton();
            this.label2 = new Label();
            this.bnTray = new KryptonButton();
            this.label1 = new Label();
            this.lOutOf = new Label();
            this.lbName = new Label();
            this.tReport = new TabPage();
            this.bnOpenLog = new KryptonButton();
            this.bnClose = new KryptonButton();
            this.dgv = new DataGridView();
            this.tab.SuspendLayout();
            this.tProgress.SuspendLayout();
            this.tReport.SuspendLayout();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // bgCompress
            // 
            this.bgCompress.WorkerReportsProgress = true;
            this.bgCompress.WorkerSupportsCancellation = true;
            this.bgCompress.DoWork += new DoWorkEventHandler(this.bgCompress_DoWork);
            this.bgCompress.ProgressChanged += new ProgressChangedEventHandler(this.bgCompress_ProgressChanged);
            this.bgCompress.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgCompress_RunWorkerCompleted);
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tProgress);
            this.tab.Controls.Add(this.tReport);
            this.tab.Location = new System.Drawing.Point(1, 3);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(342, 266);
            this.tab.TabIndex = 23;
            // 
            // tProgress
            // 
            this.tProgress.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tProgress.Controls.Add(this.pbAll);
            this.tProgress.Controls.Add(this.pbCurrent);
            this.tProgress.Controls.Add(this.bnCancel);
            this.tProgress.Controls.Add(this.label2);
            this.tProgress.Controls.Add(this.bnTray);
            this.tProgress.Controls.Add(this.label1);
            this.tProgress.Controls.Add(this.lOutOf);
            this.tProgress.Controls.Add(this.lbName);
            this.tProgress.Location = new System.Drawing.Point(0, 0);
            this.tProgress.Name = "tProgress";
            this.tProgress.Padding = new Padding(3);
            this.tProgress.Size = new System.Drawing.Size(342, 266);
            this.tProgress.TabIndex = 0;
            this.tProgress.Text = "Progress";
            // 
            // pbAll
            // 
            this.pbAll.Location = new System.Drawing.Point(16, 27);
            this.pbAll.Name = "pbAll";
            this.pbAll.Size = new System.Drawing.Size(298, 17);
            this.pbAll.Step = 1;
            this.pbAll.Style = ProgressBarStyle.Continuous;
            this.pbAll.TabIndex = 12;
            // 
            // pbCurrent
            // 
            this.pbCurrent.Location = new System.Drawing.Point(16, 74);
            this.pbCurrent.Name = "pbCurrent";
            this.pbCurrent.Size = new System.Drawing.Size(298, 11);
            this.pbCurrent.Step = 1;
            this.pbCurrent.Style = ProgressBarStyle.Continuous;
            this.pbCurrent.TabIndex = 19;
            // 
            // bnCancel
            // 
            this.bnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnCancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnCancel.Location = new System.Drawing.Point(239, 110);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 24);
            this.bnCancel.TabIndex = 14;
            this.bnCancel.Values.Text = "Cancel";
            this.bnCancel.Click += new EventHandler(this.bnCancel_Click);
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
            // bnTray
            // 
            this.bnTray.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnTray.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnTray.Location = new System.Drawing.Point(16, 110);
            this.bnTray.Name = "bnTray";
            this.bnTray.Size = new System.Drawing.Size(75, 24);
            this.bnTray.TabIndex = 15;
            this.bnTray.Values.Text = "To Tray";
            this.bnTray.Click += new EventHandler(this.bnTray_Click);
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
            // lOutOf
            // 
            this.lOutOf.AutoSize = true;
            this.lOutOf.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lOutOf.Location = new System.Drawing.Point(236, 10);
            this.lOutOf.Name = "lOutOf";
            this.lOutOf.Size = new System.Drawing.Size(27, 13);
            this.lOutOf.TabIndex = 16;
            this.lOutOf.Text = "N/A";
            // 
            // lbName
            // 
            this.lbName.AutoEllipsis = true;
            this.lbName.AutoSize = true;
            this.lbName.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbName.Location = new System.Drawing.Point(21, 88);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(35, 13);
            this.lbName.TabIndex = 1;
            this.lbName.Text = "Name";
            // 
            // tReport
            // 
            this.tReport.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tReport.Controls.Add(this.bnOpenLog);
            this.tReport.Controls.Add(this.bnClose);
            this.tReport.Controls.Add(this.dgv);
            this.tReport.Location = new System.Drawing.Point(0, 0);
            this.tReport.Name = "tReport";
            this.tReport.Padding = new Padding(3);
            this.tReport.Size = new System.Drawing.Size(342, 266);
            this.tReport.TabIndex = 1;
            this.tReport.Text = "Results";
            // 
            // bnOpenLog
            // 
            this.bnOpenLog.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.bnOpenLog.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnOpenLog.Location = new System.Drawing.Point(3, 235);
            this.bnOpenLog.Name = "bnOpenLog";
            this.bnOpenLog.Size = new System.Drawing.Size(75, 24);
            this.bnOpenLog.TabIndex = 24;
            this.bnOpenLog.Values.Text = "Open log";
            this.bnOpenLog.Click += new EventHandler(this.bnOpenLog_Click);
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
            this.bnClose.Click += new EventHandler(this.bnClose_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerStyle.ForeColor = System.Drawing.SystemColors.ButtonFace;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.False;
            this.dgv.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ButtonFace;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = cellStyle;
            this.dgv.Location = new System.Drawing.Point(3, 3);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.ShowCellErrors = false;
            this.dgv.ShowEditingIcon = false;
            this.dgv.ShowRowErrors = false;
            this.dgv.Size = new System.Drawing.Size(329, 226);
            this.dgv.TabIndex = 0;
            // 
            // VideoProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(337, 142);
            this.ControlBox = false;
            this.Controls.Add(this.tab);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "VideoProgress";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Converting Video";
            this.FormClosing += new FormClosingEventHandler(this.VideoProgress_FormClosing);
            this.Shown += new EventHandler(this.VideoProgress_Shown);
            this.tab.ResumeLayout(false);
            this.tProgress.ResumeLayout(false);
            this.tProgress.PerformLayout();
            this.tReport.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
