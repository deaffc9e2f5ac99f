/*
 * Runs one batch of image, audio and video compression in a single window, each kind with its own
 * queue, settings, progress page and results grid. The caller fills the queues through SetImage,
 * SetAudio and SetVideo before showing the form. Shown then starts images on a BackgroundWorker,
 * and starts audio and video on encoders that chain one file after another from their finished
 * events. With the CompressParallel setting off, Shown pumps messages until each kind's stopped
 * flag is set before it starts the next kind; with it on, all kinds run together and summaries are
 * built as the flags turn true. The stopped flags, indices and result maps are shared by the
 * starters, the event handlers and the cancel buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using FreeImageAPI;
using Manina.Windows.Forms;
using System.IO;
using System.ComponentModel;
using VideoEncoder;
using System.Drawing;

namespace DrariNor
{
    public partial class CompressAll : KryptonForm
    {
        /// <summary>
        /// Carries the overwrite question from the image worker thread to the UI thread through
        /// BeginInvoke; the answer comes back in _askResultImage.
        /// </summary>
        private delegate void AskOverwriteImage(string name);
        /// <summary>
        /// These delegates wrap the progress setters, so RunCompressAudio and RunCompressVideo can
        /// queue them with BeginInvoke onto the thread that owns the progress bars.
        /// </summary>
        private delegate void ReportCurrentAudio(TimeSpan duration);
        private delegate void ReportCurrentVideo(float totalFrames);
        private delegate void ReportOverallAudio(int count, string name);
        private delegate void ReportOverallVideo(int count, string name);
        /// <summary>
        /// One image step sent from the worker to ProgressChanged. It holds the queued item to show
        /// and the output path; ItemNew stays null when the file was skipped, so _resultImage
        /// follows queue order entry for entry.
        /// </summary>
        private struct Reporting
        {
            public ImageListViewItem ItemOld;
            public string ItemNew;
        }

        /// <summary>
        /// Set at the end of Shown; from then on Cancel All closes the form instead of stopping
        /// work.
        /// </summary>
        private bool _allDone;
        /// <summary>
        /// Set by Cancel All. Shown checks it before it starts each kind and before each wait.
        /// </summary>
        private bool _allCanceled;
        /// <summary>
        /// These two flags keep the parallel wait loop from building the same summary on every 50
        /// ms pass once that kind has stopped.
        /// </summary>
        private bool _videoSummaryDone = false;
        private bool _audioSummaryDone = false;

        #region Video
        /// <summary>
        /// The constructor disables all three kinds, Load disables again the kinds left false, and
        /// Shown enables only the kinds it starts.
        /// </summary>
        public bool Video { get; set; }
        /// <summary>
        /// One encoder serves the whole video queue; each finished event starts the next file on
        /// it.
        /// </summary>
        private Encoder _vencVideo = new Encoder();
        private List<ImageListViewItem> _itemsVideo;
        private int _vqValue;
        private string _targetFolderVideo;
        /// <summary>
        /// Queue position of the file being encoded. The finished handler raises it, and so does a
        /// declined overwrite, because no finished event comes for that file.
        /// </summary>
        private int _videoIndex = 0;
        /// <summary>
        /// Maps each target path to its success. SummarizeVideo asks Helper.GetResultPair for the
        /// entry at each queue index, so entries are added in queue order, one per file started.
        /// </summary>
        private Dictionary<string, bool> _resultVideo = new Dictionary<string, bool>();
        private int _vCodecIndex;
        /// <summary>
        /// True whenever nothing more will run for video. DisableVideo, the cancel buttons and the
        /// finished handler after the last file set it; Shown's wait loops poll it.
        /// </summary>
        private bool _stoppedVideo = false;
        #endregion

        #region Audio
        public bool Audio { get; set; }
        private Encoder _vencAudio = new Encoder();
        private List<ImageListViewItem> _itemsAudio;
        private string _targetFolderAudio;
        private int _aqValue;
        /// <summary>
        /// Queue position of the audio file being encoded; it is advanced by the finished handler
        /// or by a declined overwrite.
        /// </summary>
        private int _audioIndex = 0;
        /// <summary>
        /// Target path to success for audio. It is built and read the same way as _resultVideo.
        /// </summary>
        private Dictionary<string, bool> _resultAudio = new Dictionary<string, bool>();
        private int _aCodecIndex;
        private bool _stoppedAudio = false;
        #endregion

        #region Image
        public bool Image { get; set; }
        /// <summary>
        /// The image queue. It is read by the worker thread during DoWork and by UI handlers for
        /// progress and the summary.
        /// </summary>
        private List<ImageListViewItem> _forConversion;
        /// <summary>
        /// Set when the worker completes. Shown combines it with IsBusy before it calls
        /// RunWorkerAsync.
        /// </summary>
        private bool _doneImage;
        private int _qualityImage;
        private string _targetFolderImage;
        private FREE_IMAGE_FORMAT _formatImage;
        private bool _stoppedImage = false;
        /// <summary>
        /// Receives one output path per progress report, null for a skipped file.
        /// RunWorkerCompleted reads it by queue index.
        /// </summary>
        private List<String> _resultImage = new List<string>();
        /// <summary>
        /// Set when SetImage runs. The finish estimate divides the time elapsed since then by the
        /// number of files reached.
        /// </summary>
        private DateTime _startedImage;
        private bool _keepSourceImage;
        /// <summary>
        /// Handshake with the worker. The worker resets it to None, the dialog on the UI thread
        /// sets Yes or No, and the worker polls until it is no longer None.
        /// </summary>
        private DialogResult _askResultImage = DialogResult.None;
        #endregion

        /// <summary>
        /// Starts with every kind hidden and marked stopped, so a kind that is never started cannot
        /// hold up the wait loops in Shown.
        /// </summary>
        public CompressAll()
        {
            InitializeComponent();
            DisableVideo();
            DisableAudio();
            DisableImage();
        }

        #region Button bar
        private void bnVideoProgress_Click(object sender, EventArgs e)
        {
            tab.SelectedTab = tabVideo;
        }

        private void bnAudioProgress_Click(object sender, EventArgs e)
        {
            tab.SelectedTab = tabAudio;
        }

        private void bnImageProgress_Click(object sender, EventArgs e)
        {
            tab.SelectedTab = tabImage;
        }

        /// <summary>
        /// Minimizes the owner window, not this form.
        /// </summary>
        private void bnToTray_Click(object sender, EventArgs e)
        {
            Owner.WindowState = FormWindowState.Minimized;
        }
        #endregion

        /// <summary>
        /// Drives the whole batch from the UI thread. Images start first on the worker; audio and
        /// video start only their first file, and the later files follow from the finished events.
        /// The waits pump messages with DoEvents in 50 ms steps, so progress events and dialogs are
        /// still handled while Shown loops.
        /// </summary>
        private void CompressAll_Shown(object sender, EventArgs e)
        {
            // Off means one kind after another; on means all chosen kinds run at once.
            var parallel = Properties.Settings.Default.CompressParallel;
            if (Image && !_allCanceled)
            {
                EnableImage();
                _stoppedImage = false;
                tab.SelectedTab = tabImage;
                // Returns from Shown altogether when the worker is still busy from an earlier run,
                // since RunWorkerAsync on a busy worker throws InvalidOperationException.
                if (!_doneImage && bgConvertImage.IsBusy) return;
                bgConvertImage.RunWorkerAsync();
            }
            if (!parallel && !_allCanceled && Image)
            {
                // Serial mode waits here until RunWorkerCompleted sets _stoppedImage. DoEvents is
                // what lets the worker's progress reports and overwrite prompts run meanwhile.
                while (!_stoppedImage)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
            if (Audio && !_allCanceled)
            {
                EnableAudio();
                tab.SelectedTab = tabAudio;
                innerAudio.SelectedTab = tabProgressAudio;
                // Reads the first item before anything is encoded, so the audio queue must not be
                // empty here.
                lbNameAudio.Text = Path.GetFileName(_itemsAudio[0].FileName);
                pbAllAudio.Maximum = _itemsAudio.Count;
                _stoppedAudio = false;
                RunCompressAudio();
            }
            if (!parallel && !_allCanceled && Audio)
            {
                while (!_stoppedAudio)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // In serial mode the audio report is built right after its wait, before video
                // starts.
                SummarizeAudio();
            }
            if (Video && !_allCanceled)
            {
                EnableVideo();
                tab.SelectedTab = tabVideo;
                innerVideo.SelectedTab = tabProgressVideo;
                lbNameVideo.Text = Path.GetFileName(_itemsVideo[0].FileName);
                pbAllVideo.Maximum = _itemsVideo.Count;
                _stoppedVideo = false;
                RunCompressVideo();
            }
            if (!parallel && !_allCanceled && Video)
            {
                while (!_stoppedVideo)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                SummarizeVideo();
            }
            // Waits on all three flags. Kinds that were never chosen were already marked stopped
            // by the Disable methods, so they do not hold the loop.
            if (parallel && !_allCanceled)
            {
                while (!_stoppedImage || !_stoppedVideo || !_stoppedAudio)
                {
                    if (_stoppedVideo && Video && !_videoSummaryDone)
                    {
                        SummarizeVideo();
                        _videoSummaryDone = true;
                    }
                    if (_stoppedAudio && Audio && !_audioSummaryDone)
                    {
                        SummarizeAudio();
                        _audioSummaryDone = true;
                    }
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // Rebuilds each chosen summary once more after every kind has stopped.
                if (Video) SummarizeVideo();
                if (Audio) SummarizeAudio();
            }
            // Reached after every wait, or at once after a cancel.
            _allDone = true;
            bnCancelAll.Text = "Close";
        }

        /// <summary>
        /// Load runs after the caller has set the flags and before Shown, so unused kinds are
        /// hidden before the first paint.
        /// </summary>
        private void CompressAll_Load(object sender, EventArgs e)
        {
            if (!Video)
            {
                DisableVideo();
            }
            if (!Audio)
            {
                DisableAudio();
            }
            if (!Image)
            {
                DisableImage();
            }
        }

        /// <summary>
        /// Marking the kind stopped is what lets the wait loops in Shown pass over it.
        /// </summary>
        private void DisableImage()
        {
            tabImage.Visible = false;
            bnImageProgress.Enabled = false;
            _stoppedImage = true;
        }

        private void DisableAudio()
        {
            tabAudio.Visible = false;
            bnAudioProgress.Enabled = false;
            _stoppedAudio = true;
        }

        private void DisableVideo()
        {
            tabVideo.Visible = false;
            bnVideoProgress.Enabled = false;
            _stoppedVideo = true;
        }

        /// <summary>
        /// Leaves the stopped flag alone; Shown clears it separately, just before it starts the
        /// kind.
        /// </summary>
        private void EnableImage()
        {
            tabImage.Visible = true;
            bnImageProgress.Enabled = true;
        }

        private void EnableAudio()
        {
            tabAudio.Visible = true;
            bnAudioProgress.Enabled = true;
        }

        private void EnableVideo()
        {
            tabVideo.Visible = true;
            bnVideoProgress.Enabled = true;
        }

        /// <summary>
        /// Before the batch ends, this stops both encoders and asks the image worker to cancel,
        /// which the worker only sees after its current file. _allCanceled then keeps Shown from
        /// starting any kind it has not reached yet.
        /// </summary>
        private void bnCancelAll_Click(object sender, EventArgs e)
        {
            if (!_allDone)
            {
                _stoppedVideo = true;
                _vencVideo.Stop();
                _stoppedAudio = true;
                _vencAudio.Stop();
                if (bgConvertImage.IsBusy) bgConvertImage.CancelAsync();
                _allCanceled = true;
            }
            else Close();
         }

        #region Video
        /// <summary>
        /// Call before the form is shown. Each call adds another pair of encoder handlers.
        /// </summary>
        public void SetVideo(List<ImageListViewItem> items, int vqValue, string targetFolder, int codecIndex)
        {
            _itemsVideo = Helper.CheckExists(items);
            _vqValue = vqValue;
            _targetFolderVideo = targetFolder;
            _vCodecIndex = codecIndex;
            _vencVideo.OnEncodeProgress += _enc_OnEncodeVideoProgress;
            _vencVideo.OnEncodeFinished += _enc_OnEncodeVideoFinished;
        }

        /// <summary>
        /// Runs once per encoded video. It advances the index, records a failure, then either
        /// starts the next file or marks video stopped after the last one.
        /// </summary>
        private void _enc_OnEncodeVideoFinished(object sender, EncodeFinishedEventArgs e)
        {
            _videoIndex++;
            pbCurrentVideo.Value = 0;
            // Only failures are written here; RunCompressVideo added the success entry before
            // encoding, and the indexer replaces it when the encoder reports the same path.
            if (!e.EncodedVideoInfo.Success) _resultVideo[e.EncodedVideoInfo.EncodedVideoPath] = false; 
            if (_itemsVideo.Count > _videoIndex) RunCompressVideo();
            else _stoppedVideo = true;
        }

        /// <summary>
        /// Frames beyond the Maximum set by ShowCurrentVideo are ignored, and any exception from
        /// setting Value is swallowed.
        /// </summary>
        private void _enc_OnEncodeVideoProgress(object sender, EncodeProgressEventArgs e)
        {
            try
            {
                if (e.CurrentFrame <= pbCurrentVideo.Maximum) 
                    pbCurrentVideo.Value = Convert.ToInt32(e.CurrentFrame);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds the video report. The target size is read from disk when the report is built and
        /// counts as 0 if the file is gone; failed entries show an error text instead of a size.
        /// </summary>
        private void SummarizeVideo()
        {
            var tbl = new DataTable();
            tbl.Columns.Add("File Name");
            tbl.Columns.Add("Source Size");
            tbl.Columns.Add("Target Size");
            tbl.Columns.Add("Ratio");
            for (int index = 0; index < _itemsVideo.Count; index++)
            {
                // Queue items with no result entry never started, for example after a cancel, so
                // they get no row.
                if (index >= _resultVideo.Count) continue;
                var item = _itemsVideo[index];
                var res = Helper.GetResultPair(index, _resultVideo);
                if (string.IsNullOrEmpty(res.Key)) continue;
                var fi = new FileInfo(res.Key);
                long fl = 0;
                if (fi.Exists) fl = fi.Length;
                var newRow = tbl.NewRow();
                newRow["File Name"] = Path.GetFileName(item.FileName);
                newRow["Source Size"] = Helper.FormatSize(item.FileSize);
                if (res.Value)
                {
                    newRow["Target Size"] = Helper.FormatSize(fl);
                    // Ratio is target over source, scaled and then rounded to a whole percent: 50
                    // MB from 200 MB gives 0.25, shown as 25%. A zero source size is a double
                    // division and yields Infinity or NaN rather than an exception.
                    newRow["Ratio"] = Math.Round(Convert.ToDouble(fl)/Convert.ToDouble(item.FileSize)*100) + "%";
                }
                else
                {
                    newRow["Target Size"] = "ERROR, check log for details.";
                    newRow["Ratio"] = "N/A";
                }
                tbl.Rows.Add(newRow);
            }
            dgvVideo.DataSource = tbl;
            innerVideo.SelectedTab = tReportVideo;
        }

        /// <summary>
        /// Starts one file and returns. The next file is started by the finished event, or by the
        /// recursive calls here for skipped or declined files.
        /// </summary>
        private void RunCompressVideo()
        {
            // Past the end of the queue, this stops video through the cancel handler.
            if (_itemsVideo.Count <= _videoIndex)
            {
                bnCancelVideo_Click(null, null);
                return;
            }
            if (_stoppedVideo) return;
            var itemv = _itemsVideo[_videoIndex];
            var fileNamev = itemv.FileName;
            if (!File.Exists(fileNamev))
            {
                // Yes moves on to the next item. Only that branch continues the queue. The skipped
                // item leaves the list, so each later item keeps the index of its own result.
                var askResultv = Helper.YesNo("File not found", string.Format("File{0}{1}{0}does not exists, do you want to skip this file?", Environment.NewLine, fileNamev));
                if (askResultv == DialogResult.Yes)
                {
                    _itemsVideo.RemoveAt(_videoIndex);
                    RunCompressVideo();
                }
            }
            else
            {
                // BeginInvoke queues the updates onto the controls' thread and does not wait for
                // them.
                pbAllVideo.BeginInvoke(new ReportOverallVideo(ShowOverallVideo), new object[] { _videoIndex, fileNamev });
                pbCurrentVideo.BeginInvoke(new ReportCurrentVideo(ShowCurrentVideo), new object[] { itemv.TotalFrames });
                bool neworiginalv;
                var targetv = Helper.CreateVideoOutFile(fileNamev, _vCodecIndex, _targetFolderVideo, out neworiginalv, false);
                // Prefixes "_drariNor_" until the target is not already used in this batch. Two
                // sources mapping to out.mp4 give out.mp4 and _drariNor_out.mp4. Only this
                // batch's own targets are checked here.
                while (_resultVideo.ContainsKey(targetv))
                {
                    var locNamev = Path.GetFileName(targetv);
                    var locPathv = Path.GetDirectoryName(targetv);
                    locNamev = String.Format("_drariNor_{0}", locNamev);
                    targetv = locPathv != null ? Path.Combine(locPathv, locNamev) : locNamev;
                }
                // Added before the overwrite prompt, so a declined file still holds its slot in
                // the index pairing that SummarizeVideo relies on.
                _resultVideo.Add(targetv, true);
                var profilev = Helper.BuildVideoProfile(itemv, _vqValue, false, itemv.VideoFormat, _vCodecIndex, false);
                // neworiginalv from Helper.CreateVideoOutFile decides whether the user is asked
                // before the target is written.
                if (neworiginalv)
                {
                    var frmv = new YesNo(targetv);
                    var dlgreslv = frmv.ShowDialog();
                    // No moves past this file without encoding it; the index is raised here
                    // because no finished event will arrive for it.
                    if (dlgreslv == DialogResult.No)
                    {
                        _videoIndex++;
                        _vencVideo.Stop();
                        RunCompressVideo();
                        return;
                    }
                }
                var vfilev = new VideoFile(fileNamev);
                // Returns at once; completion arrives through OnEncodeFinished, which carries the
                // queue on.
                _vencVideo.EncodeVideoAsync(vfilev, profilev, targetv, pbCurrentVideo, 1);
            }
        }

        private void ShowCurrentVideo(float totalframes)
        {
            // The bar is scaled in frames, the same unit the progress handler reads from
            // CurrentFrame.
            pbCurrentVideo.Maximum = Convert.ToInt32(totalframes);
        }

        private void ShowOverallVideo(int count, string name)
        {
            // count is the zero-based queue index, shown one-based: index 0 of 5 gives "1 out of
            // 5".
            pbAllVideo.Value = count + 1;
            lOutOfVideo.Text = string.Format("{0} out of {1}", count+1, _itemsVideo.Count);
            lbNameVideo.Text = Path.GetFileName(name);
        }

        /// <summary>
        /// The flag is set before Stop, so any finished event that follows finds it set, and
        /// RunCompressVideo returns without starting the next file.
        /// </summary>
        private void bnCancelVideo_Click(object sender, EventArgs e)
        {
            _stoppedVideo = true;
            _vencVideo.Stop();
        }
        #endregion

        #region Audio
        /// <summary>
        /// Same contract as SetVideo, with quality first and the items third; each call also adds
        /// handlers.
        /// </summary>
        public void SetAudio(int quality, string targetFolder, List<ImageListViewItem> items, int codecIndex)
        {
            _itemsAudio = Helper.CheckExists(items);
            _targetFolderAudio = targetFolder; 
            _aqValue = quality;
            _vencAudio.OnEncodeProgress += _enc_OnEncodeAudioProgress;
            _vencAudio.OnEncodeFinished += _enc_OnEncodeAudioFinished;
            _aCodecIndex = codecIndex;
        }

        /// <summary>
        /// Works like the video finished handler, on the audio queue and _resultAudio.
        /// </summary>
        private void _enc_OnEncodeAudioFinished(object sender, EncodeFinishedEventArgs e)
        {
            _audioIndex++;
            pbCurrentAudio.Value = 0;
            if (!e.EncodedVideoInfo.Success) _resultAudio[e.EncodedVideoInfo.EncodedVideoPath] = false;
            if (_itemsAudio.Count > _audioIndex) RunCompressAudio();
            else _stoppedAudio = true;
        }

        private void _enc_OnEncodeAudioProgress(object sender, EncodeProgressEventArgs e)
        {
            // Works in whole seconds, to match the Maximum set by ShowCurrentAudio.
            if (ToSeconds(e.CurrentTime) <= pbCurrentAudio.Maximum) 
                pbCurrentAudio.Value = ToSeconds(e.CurrentTime);
        }

        private void SummarizeAudio()
        {
            var tbl = new DataTable();
            tbl.Columns.Add("File Name");
            tbl.Columns.Add("Source Size");
            tbl.Columns.Add("Target Size");
            tbl.Columns.Add("Ratio");
            for (int index = 0; index < _itemsAudio.Count; index++)
            {
                if (index >= _resultAudio.Count) continue;
                var item = _itemsAudio[index];
                var res = Helper.GetResultPair(index, _resultAudio);
                if (string.IsNullOrEmpty(res.Key)) continue;
                var fi = new FileInfo(res.Key);
                long fl = 0;
                if (fi.Exists) fl = fi.Length;
                var newRow = tbl.NewRow();
                newRow["File Name"] = Path.GetFileName(item.FileName);
                newRow["Source Size"] = Helper.FormatSize(item.FileSize);
                if (res.Value)
                {
                    newRow["Target Size"] = Helper.FormatSize(fl);
                    newRow["Ratio"] = Math.Round(Convert.ToDouble(fl) / Convert.ToDouble(item.FileSize) * 100) + "%";
                }
                else
                {
                    newRow["Target Size"] = "ERROR, check log for details.";
                    newRow["Ratio"] = "N/A";
                }
                tbl.Rows.Add(newRow);
            }
            dgvAudio.DataSource = tbl;
            innerAudio.SelectedTab = tReportAudio;
        }

        /// <summary>
        /// Unlike the video path, this checks the stopped flag before the end of the queue and
        /// never asks about a missing source file.
        /// </summary>
        private void RunCompressAudio()
        {
            if (_stoppedAudio) return;
            if (_itemsAudio.Count <= _audioIndex)
            {
                bnCancelAudio_Click(null, null);
                return;
            }
            var item = _itemsAudio[_audioIndex];
            var fileName = item.FileName;
            pbAllAudio.BeginInvoke(new ReportOverallAudio(ShowOverallAudio), new object[] { _audioIndex, fileName });
            pbCurrentAudio.BeginInvoke(new ReportCurrentAudio(ShowCurrentAudio), new object[] { item.Duration });
            string format;
            bool newoutput;
            // format comes back from Helper.CreateAudioOutFile and is passed on to the audio
            // profile.
            var target = Helper.CreateAudioOutFile(fileName, _aCodecIndex, out format, _targetFolderAudio, out newoutput);
            while (_resultAudio.ContainsKey(target))
            {
                var locName = Path.GetFileName(target);
                var locPath = Path.GetDirectoryName(target);
                locName = String.Format("_drariNor_{0}", locName);
                target = locPath != null ? Path.Combine(locPath, locName) : locName;
            }
            _resultAudio.Add(target, true);
            if (newoutput)
            {
                var frm = new YesNo(target);
                var dlgresl = frm.ShowDialog();
                if (dlgresl == DialogResult.No)
                {
                    // A declined overwrite advances the index itself, because no finished event
                    // comes for a file that was never encoded.
                    _audioIndex++;
                    RunCompressAudio();
                    return;
                }
            }
            
            var vfile = new VideoFile(fileName);
            // Blocks the calling thread, polling every 30 ms, until the encoder has filled in the
            // stream info. The profile is built from its sampling rate, channel count and bit
            // rate.
            _vencAudio.GetVideoInfo(vfile);
            while (!vfile.infoGathered) Thread.Sleep(30);
            var profile = Helper.BuildAudioProfile(format, _aqValue, vfile.AudioSampling, vfile.AudioChannels, vfile.AudioBitRate, false);
            _vencAudio.EncodeVideoAsync(vfile, profile, target, pbCurrentAudio, 1);
        }

        private void ShowCurrentAudio(TimeSpan duration)
        {
            pbCurrentAudio.Maximum = ToSeconds(duration);
        }

        /// <summary>
        /// Counts only hours, minutes and seconds; whole days drop out, so a TimeSpan of 1.00:02:05
        /// gives 125.
        /// </summary>
        private int ToSeconds(TimeSpan duration)
        {
            return ToSeconds(new DateTime(1999, 1, 1, duration.Hours, duration.Minutes, duration.Seconds));
        }

        private int ToSeconds(DateTime time)
        {
            // For example, 01:02:05 gives 3600 + 120 + 5 = 3725.
            return time.Hour*60*60 + time.Minute*60 + time.Second;
        }

        private void ShowOverallAudio(int count, string name)
        {
            // Zero-based index shown one-based, as on the video page.
            pbAllAudio.Value = count + 1;
            lOutOfAudio.Text = string.Format("{0} out of {1}", count + 1, _itemsAudio.Count);
            lbNameAudio.Text = Path.GetFileName(name);
        }

        private void bnCancelAudio_Click(object sender, EventArgs e)
        {
            _stoppedAudio = true;
            _vencAudio.Stop();
        }
        #endregion

        #region Image
        /// <summary>
        /// Needs a non-empty queue, because it reads the first item. It also starts the clock and
        /// shows the first picture before the worker runs.
        /// </summary>
        public void SetImage(List<ImageListViewItem> forConversion, int quality, string targetFolder, bool keepSource, FREE_IMAGE_FORMAT format)
        {
            _forConversion = Helper.CheckExists(forConversion);
            _qualityImage = quality;
            _targetFolderImage = targetFolder;
            _formatImage = format;
            pbConvertingImage.Maximum = _forConversion.Count;
            // Start reporting
            var first = _forConversion[0];
            _startedImage = DateTime.Now;
            lStarted.Text = _startedImage.ToLongTimeString();
            _keepSourceImage = keepSource;
            LayoutCurrentImage(first);
        }

        private void LayoutCurrentImage(ImageListViewItem item)
        {
            // Read through FreeImage, as the queue checks it, so every queued format shows (GDI+
            // reads no JPEG 2000) and the file is not held open; the picture it replaces is freed.
            var previous = sourcePb.Image;
            var dib = FreeImage.LoadEx(item.FileName);
            sourcePb.Image = FreeImage.GetBitmap(dib);
            FreeImage.UnloadEx(ref dib);
            if (previous != null) previous.Dispose();
            // The labels come from the list item's stored metadata, not from the decoded picture.
            lbNameImage.Text = Path.GetFileName(item.FileName);
            lbDimensions.Text = FormatDimension(item.Dimensions);
            lbResolution.Text = FormatResolution(item.Resolution);
            lbTaken.Text = FormatDateTaken(item.DateTaken);
            lbNameImage.Refresh();
        }

        /// <summary>
        /// Goes through ToString and TryParse, so any object works; null and text that won't parse
        /// both give "-".
        /// </summary>
        private string FormatDateTaken(object dateTime)
        {
            if (dateTime == null) return "-";
            try
            {
                DateTime ft;
                if (!DateTime.TryParse(dateTime.ToString(), out ft)) return "-";
                return ft.ToShortDateString();
            }
            catch
            {
                return "-";
            }
        }

        private string FormatResolution(SizeF sizeF)
        {
            return string.Format("{0} x {1}", sizeF.Width, sizeF.Height);
        }

        private string FormatDimension(Size size)
        {
            return string.Format("{0} x {1}", size.Width, size.Height);
        }
        
        /// <summary>
        /// Runs on the worker thread and touches no control directly. Each file reached without an
        /// exception gives one progress report. An exception outside the inner try, such as one
        /// from FromFile, ends the loop, and the worker completes normally. Cancellation is checked
        /// only after a file is saved.
        /// </summary>
        private void bgConvertImage_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                for (var index = 0; index < _forConversion.Count; index++)
                {
                    var fileInfo = _forConversion[index];
                    
                    var source = FreeImageBitmap.FromFile(fileInfo.FileName);
                    // A file that can't be read as a picture is reported with no new name too.
                    if (source == null)
                    {
                        bgConvertImage.ReportProgress(index, new Reporting { ItemOld = fileInfo });
                        continue;
                    }
                    bool isoriginal;
                    // With keepSource set, the target format is taken from the source file through
                    // Helper.GetTargetImageFormat; otherwise the chosen _formatImage is used.
                    var toFormat = _keepSourceImage ? Helper.GetTargetImageFormat(0, true, fileInfo.FileName) : _formatImage;
                    var targetFile = Helper.CreateOutFileImage(fileInfo.FileName, _targetFolderImage, out isoriginal, _keepSourceImage, toFormat);
                    if (targetFile == null)
                    {
                        source.Dispose();
                        bgConvertImage.ReportProgress(index, new Reporting { ItemOld = fileInfo });
                        continue;
                    }
                    // isoriginal from Helper.CreateOutFileImage decides whether to prompt before
                    // writing.
                    if (isoriginal)
                    {
                        // Reset before the dialog is queued, so the wait cannot read the answer
                        // given for an earlier file.
                        _askResultImage = DialogResult.None;
                        BeginInvoke(new AskOverwriteImage(ReallyAskOverwriteImage), targetFile);
                        while (_askResultImage == DialogResult.None) Thread.Sleep(50);
                        if (_askResultImage == DialogResult.No)
                        {
                            source.Dispose();
                            bgConvertImage.ReportProgress(index, new Reporting { ItemOld = fileInfo });
                            continue;
                        }
                    }

                    // The report goes out before saving, so the UI shows this file while it is
                    // being written.
                    bgConvertImage.ReportProgress(index, new Reporting { ItemOld = fileInfo, ItemNew = Helper.ChangeOutExtension(targetFile, toFormat, _keepSourceImage) });
                    // A failed save leaves no output, which the report shows, and the batch goes on.
                    try
                    {
                        // Passed by ref because the helper may replace the bitmap. The one
                        // disposed below is whatever source holds afterwards.
                        Helper.ReduceImageColor(ref source);
                        Helper.SaveCompressed(targetFile, toFormat, source, _qualityImage, false);
                    }
                    catch (Exception)
                    {
                    }
                    source.Dispose();
                    if (bgConvertImage.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ReallyAskOverwriteImage(string name)
        {
            var frm = new YesNo(string.Format("{0} exists", name));
            var dlgresl = frm.ShowDialog();
            // Anything but No counts as Yes, so the handshake always leaves None and the worker's
            // wait ends.
            _askResultImage = dlgresl == DialogResult.No ? DialogResult.No : DialogResult.Yes;
        }
        /// <summary>
        /// Runs on the UI thread once DoWork returns, cancelled or not. Setting _stoppedImage
        /// releases Shown's wait. Success is judged by the output having a size above zero, since
        /// images keep no success flag.
        /// </summary>
        private void bgConvertImage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _stoppedImage = true;
            _doneImage = true;
            var tbl = new DataTable();
            tbl.Columns.Add("File Name");
            tbl.Columns.Add("Source Size");
            tbl.Columns.Add("Target Size");
            tbl.Columns.Add("Ratio");
            for (int index = 0; index < _forConversion.Count; index++)
            {
                if (index >= _resultImage.Count) continue;
                // A null result (no output name, an unreadable picture or a declined overwrite) gets
                // no row.
                if (string.IsNullOrEmpty(_resultImage[index])) continue;
                var item = _forConversion[index];
                var fi = new FileInfo(_resultImage[index]);
                var fl = fi.Exists ? fi.Length : 0;
                var newRow = tbl.NewRow();
                newRow["File Name"] = Path.GetFileName(item.FileName);
                newRow["Source Size"] = Helper.FormatSize(item.FileSize);
                if (fl > 0)
                {
                    newRow["Target Size"] = Helper.FormatSize(fl);
                    newRow["Ratio"] = Math.Round(Convert.ToDouble(fl) / Convert.ToDouble(item.FileSize) * 100) + "%";
                }
                else
                {
                    newRow["Target Size"] = "Output file does not exist.";
                    newRow["Ratio"] = "N/A";
                }
                tbl.Rows.Add(newRow);
            }
            dgvImage.DataSource = tbl;
            innerImage.SelectedTab = tReportImage;
        }

        /// <summary>
        /// Runs on the UI thread for each report. Any exception, including a failed cast of
        /// UserState, is swallowed. The finish time is a linear estimate: 4 of 10 files after 20 s
        /// gives 5 s per file, so 6 files left means 30 s from now.
        /// </summary>
        private void bgConvertImage_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // ProgressPercentage carries the zero-based file index here, not a percentage, so
                // Value becomes the number of files reached.
                pbConvertingImage.Value = e.ProgressPercentage + 1;
                var report = (Reporting)e.UserState;
                _resultImage.Add(report.ItemNew);
                LayoutCurrentImage(report.ItemOld);
                lOutOfImage.Text = string.Format("{0} out of {1}", pbConvertingImage.Value, _forConversion.Count);
                var ts = DateTime.Now - _startedImage;
                // Run X files in ts time
                // Remains Y Files
                var secondsPerFile = ts.TotalSeconds/pbConvertingImage.Value;
                var remains = (_forConversion.Count - pbConvertingImage.Value)*secondsPerFile;
                var remaining = TimeSpan.FromSeconds(remains);
                lFinish.Text = DateTime.Now.AddSeconds(remaining.TotalSeconds).ToLongTimeString();
            }
            catch { }
        }

        private void bnCancelImage_Click(object sender, EventArgs e)
        {
            // Only sets CancellationPending; the worker finishes its current file before it stops.
            bgConvertImage.CancelAsync();
        }
        #endregion

        /// <summary>
        /// Any tab other than video or audio highlights the image button.
        /// </summary>
        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab.SelectedTab == tabVideo)
            {
                HighlightVideo();
            }
            else if (tab.SelectedTab == tabAudio)
            {
                HighlightAudio();
            }
            else
            {
                HighlightImage();
            }
        }

        private void HighlightImage()
        {
            bnImageProgress.BackColor = Color.FromKnownColor(KnownColor.Highlight);
            bnAudioProgress.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
            bnVideoProgress.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
        }

        private void HighlightAudio()
        {
            bnImageProgress.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
            bnAudioProgress.BackColor = Color.FromKnownColor(KnownColor.Highlight);
            bnVideoProgress.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
        }

        private void HighlightVideo()
        {
            bnImageProgress.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
            bnAudioProgress.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
            bnVideoProgress.BackColor = Color.FromKnownColor(KnownColor.Highlight);
        }
    }
}
