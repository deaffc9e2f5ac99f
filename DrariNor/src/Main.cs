/*
 * Runs the main window of a media compressor with image, video and audio panes. Each pane lists
 * files from a chosen folder through a filter, queues files that pass a check, and compresses the
 * queue with a chosen format, a 0..4 quality step and an output folder. Images pass the check only
 * if FreeImage can decode them, and audio or video only if the shared _venc encoder can read their
 * media info; a file dropped on any list goes to the same-role list of the type its extension maps
 * to. Each Compress button hands its queue to a progress window and pumps messages until that
 * window reports it is done, and Compress All gathers every ready pane into one CompressAll
 * window. Start-up order matters: the constructor binds the filters and restores folders,
 * SetControlOptions sets slider ranges, restores the last session and shows the form, and only
 * then are saved settings applied.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FreeImageAPI;
using VideoEncoder;
using System.Drawing;
using System.Threading;
using System.ComponentModel;

namespace DrariNor
{
    /// <summary>
    /// This is the main window. It holds three tabs, each with a source browser, a target queue,
    /// format and quality settings, an output folder, and compress and preview actions. It also
    /// wires up the tray icon, the splash screen and session persistence.
    /// </summary>
    public class Main : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Backs the image source view. FillList clears it together with imageList, has FillFiles
        /// scan the folder into it, then copies its Items into the view.
        /// </summary>
        readonly FilesList _sourceImageList = new FilesList();
        // Video
        Encoder _venc = new Encoder();
        /// <summary>
        /// Same role as _sourceImageList, for the video pane; FillVideoList is the only method here
        /// that clears and refills it.
        /// </summary>
        readonly FilesList _sourceVideoList = new FilesList();
        /// <summary>
        /// Same role for the audio pane, refilled only by FillAudioList.
        /// </summary>
        readonly FilesList _sourceAudioList = new FilesList();

        /// <summary>
        /// Set once from the constructor argument; Main_Shown reads it to decide whether the
        /// registration dialog must run before the form can be used.
        /// </summary>
        private bool _expired = false;

        /// <summary>
        /// Owns the non-control components made in InitializeComponent (tray icon, tooltip, binding
        /// sources, image lists, context menu, Krypton manager and check set); Dispose releases
        /// them through it.
        /// </summary>
        private IContainer components = null;

        // ReSharper disable InconsistentNaming
        private System.Windows.Forms.SplitContainer splitC;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton bnImage;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton bnMusic;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton bnVideo;
        /// <summary>
        /// Its page order (image, video, audio) is fixed by the Controls.Add calls in
        /// InitializeComponent, and HighlightButton maps SelectedIndex by that order.
        /// </summary>
        private TablessControl tab;
        private System.Windows.Forms.TabPage tabImage;
        private System.Windows.Forms.TabPage tabAudio;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbUpdates;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbHome;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnThumbnails;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnSmallIcons;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnDetails;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnRefresh;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnImageUp;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnImageBrowse;
        private System.Windows.Forms.TextBox tImageFolder;
        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnClearImages;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnRemoveImage;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnAddAllImages;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnAddImage;
        private System.Windows.Forms.ComboBox cFilterImage;
        private System.Windows.Forms.BindingSource filterImageSource;
        private System.Windows.Forms.FolderBrowserDialog fBrowse;
        private System.Windows.Forms.ImageList fileListLarge;
        private System.Windows.Forms.ImageList fileListSmall;
        /// <summary>
        /// The image source list. Its items come from FillList, from a restored session, or from
        /// drops routed by extension.
        /// </summary>
        private Manina.Windows.Forms.ImageListView imageList;
        private System.Windows.Forms.ComboBox cThumbSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txImageOutputFolder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cImageOutputFormat;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The image queue. Items reach it only through AddItems, a routed drop or a restored
        /// session; its selection drives the preview in picTarget.
        /// </summary>
        private Manina.Windows.Forms.ImageListView targetList;
        /// <summary>
        /// Shows an encoded preview of the first selected queue item; ShowImage disposes the old
        /// image before each new one.
        /// </summary>
        private System.Windows.Forms.PictureBox picTarget;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnGalery;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCompressAll;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnBrowseTarget;
        private System.Windows.Forms.CheckBox chTargetFolder;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCompress;
        private BackgroundWorker bgAdding;
        /// <summary>
        /// Shared by the preview and by every image compress path; its value is a step from 0 to 4,
        /// not a percentage.
        /// </summary>
        private XComponent.SliderBar.MACTrackBar qualityTrack;
        /// <summary>
        /// Visible only while the form is minimized; its balloon texts are overwritten by the
        /// completion message and restored in tray_BalloonTipClosed.
        /// </summary>
        private NotifyIcon tray;
        private ToolTip tt;
        private ContextMenuStrip picMenu;
        private ToolStripMenuItem bnNormal;
        private ToolStripMenuItem bnStretch;
        private ToolStripMenuItem bnZoom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabPage tabVideo;
        private Manina.Windows.Forms.ImageListView sourceVideo;
        private TextBox tVideoFolder;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bVideoBrowse;
        private Manina.Windows.Forms.ImageListView targetVideo;
        private ComboBox cFilterVideo;
        private BindingSource filterVideoSource;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnAddVideo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnRemoveVideo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnRemoveAllVideos;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnAddAllVideos;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnPreview;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnConvertV;
        /// <summary>
        /// The video pane's Test button. Its Name is compared in bnConvertV_Click to decide the
        /// fiveMins flag, so renaming it in the designer changes that test.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton bFive;
        private Label label10;
        private TextBox tOutVideo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnOutVideo;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox tAudioFolder;
        private Manina.Windows.Forms.ImageListView sourceAudio;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCompressAudio;
        private Label label21;
        private Manina.Windows.Forms.ImageListView targetAudio;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnAddAudio;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnRemoveAudio;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bAudioBrowse;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnClearAudio;
        private ComboBox cFilterAudio;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnAddAllAudio;
        private TextBox tOutAudio;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnOutAudio;
        /// <summary>
        /// The designer sets Maximum 10, but SetControlOptions lowers it to 4 before any saved
        /// value is applied.
        /// </summary>
        private XComponent.SliderBar.MACTrackBar videoQ;
        private XComponent.SliderBar.MACTrackBar qualityAudio;
        private BindingSource filterAudioSource;
        private ToolStripButton bnOptions;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton bnAbout;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnPreviewAudio;
        private Label label4;
        /// <summary>
        /// Item 0 is Original; the compress and preview paths pass the raw index on, so item order
        /// must match what Helper and the progress windows expect.
        /// </summary>
        private ComboBox cVideoC;
        private Label label5;
        /// <summary>
        /// Item 0 is Original, followed by the four target formats in designer order; the index
        /// goes unchanged to AudioProgress and CompressAll.
        /// </summary>
        private ComboBox cAudioFormat;
        /// <summary>
        /// Labelled DONATE in the designer. The constructor shows it, and Main_Shown hides it again
        /// once registration succeeds.
        /// </summary>
        private ToolStripButton tsbRegister;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        /// <summary>
        /// Keeps exactly one of the three side buttons checked; the designer starts it on bnVideo.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet kryptonCheckSet;
        private LinkLabel lIdeas;
        // ReSharper restore InconsistentNaming

        public Main(bool expired)
        {
            // The splash runs on its own background thread while this constructor builds the form.
            // The form stays hidden until SetControlOptions calls Show and closes the splash.
            // Being a background thread, the splash cannot keep the process alive after the main
            // form is gone.
            _expired = expired;
            Hide();

            // Start the splash screen
            var startScreen = new Thread(SplashScreenThreaded.SplashScreen.ShowSplashScreen) {IsBackground = true};
            startScreen.Start();

            SplashScreenThreaded.SplashScreen.UpdateStatusText("Initializing UI");

            // Every control is created and every event handler wired here, so from this line on
            // any property assigned below can raise handlers such as FillList or ShowImage.
            InitializeComponent();

            // Forced visible at each start; only Main_Shown hides it, after a successful
            // registration.
            tsbRegister.Visible = true;
            
            // Given as a bare file name rather than a full path.
            _venc.FFmpegPath = "ffmpeg.exe";
            // _venc is the one Encoder on this form; AudioVideoValid also uses it to read media
            // info before a file may enter a video or audio queue.
            _venc.OnEncodeProgress += _enc_OnEncodeProgress;
            _venc.OnEncodeFinished += _enc_OnEncodeFinished;
            // Replaces the designer's placeholder title.
            Text = Helper.TitleVersion;

            // Binding a data source raises SelectedIndexChanged, which calls FillList. The folder
            // boxes are still empty at this point, so those calls stop at the Directory.Exists
            // check before they read SelectedValue. The folder text must stay assigned after this
            // binding block.
            filterImageSource.DataSource = FilterImageComboSource.Data;
            // The combo is bound to the same list the BindingSource holds, so the combo and the
            // source show identical filter items.
            cFilterImage.DataSource = filterImageSource.DataSource;
            cFilterImage.DisplayMember = "Name";
            // FillList and its siblings pass SelectedValue through Convert.ToInt32, so the Value
            // member of each filter item must convert to an int.
            cFilterImage.ValueMember = "Value";
            
            // Same binding pattern as the image filter; the SelectedIndexChanged it raises reaches
            // FillVideoList, which stops at the empty folder box.
            filterVideoSource.DataSource = FilterVideoComboSource.Data;
            cFilterVideo.DataSource = filterVideoSource.DataSource;
            cFilterVideo.DisplayMember = "Name";
            cFilterVideo.ValueMember = "Value";

            // Same again for audio, reaching FillAudioList, which also stops at the empty folder
            // box.
            filterAudioSource.DataSource = FilterAudioComboSource.Data;
            cFilterAudio.DataSource = filterAudioSource.DataSource;
            cFilterAudio.DisplayMember = "Name";
            cFilterAudio.ValueMember = "Value";

            // Index 0 of every output-format combo is "Original". The rest of the form treats
            // index 0 as "keep the source format".
            cImageOutputFormat.SelectedItem = cImageOutputFormat.Items[0];
            cVideoC.SelectedItem = cVideoC.Items[0];
            cAudioFormat.SelectedItem = cAudioFormat.Items[0];
            // Selecting index 0 raises cThumbSize_SelectedIndexChanged, which sets 96 by 96
            // thumbnails.
            cThumbSize.SelectedItem = cThumbSize.Items[0];

            // Source - target image
            if (Directory.Exists(Helper.LastImageFolder)) tImageFolder.Text = Helper.LastImageFolder;
            // Assigning a source folder box raises its TextChanged handler, which fills that
            // pane's list at once. An output folder is restored only when it still exists;
            // otherwise the box stays empty and Compress warns about it.
            if (Directory.Exists(Helper.OutputImageFolder)) txImageOutputFolder.Text = Helper.OutputImageFolder;
            // Source - target video
            if (Directory.Exists(Helper.LastVideoFolder)) tVideoFolder.Text = Helper.LastVideoFolder;
            // Only an existing output folder is put back; a removed one leaves tOutVideo empty.
            if (Directory.Exists(Helper.OutputVideoFolder)) tOutVideo.Text = Helper.OutputVideoFolder;
            // Source - target audio
            if (Directory.Exists(Helper.LastAudioFolder)) tAudioFolder.Text = Helper.LastAudioFolder;
            if (Directory.Exists(Helper.OutputAudioFolder)) tOutAudio.Text = Helper.OutputAudioFolder;

            SplashScreenThreaded.SplashScreen.UpdateStatusText("Loading options");

            // This must run before LoadCompressionSetting. It lowers every quality slider's
            // Maximum to 4 (the designer sets 10 for video and audio), so saved quality values are
            // applied against the 0..4 range.
            SetControlOptions();

            SplashScreenThreaded.SplashScreen.UpdateStatusText("Loading settings");
            // Runs after SetControlOptions has already shown the form, so the restored format
            // index and slider values are applied while the form is visible.
            LoadCompressionSetting();
            // This matches kryptonCheckSet.CheckedButton = bnVideo from the designer, so the
            // highlighted side button and the visible tab agree at start.
            tab.SelectTab(tabVideo);

            SplashScreenThreaded.SplashScreen.UpdateStatusText("Checking for updates");


            // Called with true at start-up and with false from the toolbar button.
            Helper.Update(true);
        }

        /// <summary>
        /// Adds the list-view columns, sets the slider ranges and labels, restores the last
        /// session, then shows the form and closes the splash. The constructor calls it exactly
        /// once; each call adds its columns and text items again.
        /// </summary>
        private void SetControlOptions()
        {
            // Setup image columns
            imageList.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Name));
            imageList.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Format));
            imageList.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Dimensions));
            imageList.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Resolution));
            imageList.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.FileSize));

            // The image queue gets the same columns as the source view except FileSize.
            targetList.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Name));
            targetList.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Format));
            targetList.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Dimensions));
            targetList.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Resolution));

            // Nine columns for video, covering both the video stream (codec, FPS) and the audio
            // stream (sample rate, codec).
            sourceVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Name));
            sourceVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Format));
            sourceVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Dimensions));
            sourceVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Length));
            sourceVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.VideoCodec));
            sourceVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.FPS));
            sourceVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Bitrate));
            sourceVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.SampleRate));
            sourceVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.AudioCodec));
            // The video queue repeats the source view's nine columns in the same order.
            targetVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Name));
            targetVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Format));
            targetVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Dimensions));
            targetVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Length));
            targetVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.VideoCodec));
            targetVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.FPS));
            targetVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Bitrate));
            targetVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.SampleRate));
            targetVideo.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.AudioCodec));

            // Audio views have no Dimensions column, since audio files have no frame size.
            sourceAudio.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Name));
            sourceAudio.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Format));
            sourceAudio.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Length));
            sourceAudio.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Bitrate));
            sourceAudio.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.SampleRate));
            targetAudio.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Name));
            targetAudio.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Format));
            targetAudio.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Length));
            targetAudio.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Bitrate));
            targetAudio.Columns.Add(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.SampleRate));

            // Quality
            videoQ.Maximum = 4;
            // Each step from 0 to 4 gets a label from 20% to 100% in steps of 20; the designer
            // default value of 3 therefore shows as 80%.
            videoQ.AddTextItem(0, "20%");
            videoQ.AddTextItem(1, "40%");
            videoQ.AddTextItem(2, "60%");
            videoQ.AddTextItem(3, "80%");
            videoQ.AddTextItem(4, "100%");

            // Same five labels on the audio slider, after its Maximum is lowered from the
            // designer's 10.
            qualityAudio.Maximum = 4;
            qualityAudio.AddTextItem(0, "20%");
            qualityAudio.AddTextItem(1, "40%");
            qualityAudio.AddTextItem(2, "60%");
            qualityAudio.AddTextItem(3, "80%");
            qualityAudio.AddTextItem(4, "100%");

            // The designer already gives this slider Maximum 4; the labels match the other two
            // sliders.
            qualityTrack.Maximum = 4;
            qualityTrack.AddTextItem(0, "20%");
            qualityTrack.AddTextItem(1, "40%");
            qualityTrack.AddTextItem(2, "60%");
            qualityTrack.AddTextItem(3, "80%");
            qualityTrack.AddTextItem(4, "100%");

            SplashScreenThreaded.SplashScreen.UpdateStatusTextAndWait("Loading previous session", 3000);
            // Runs before Show, so restored items are already in every list when the form first
            // appears.
            LoadPreviousSession();

            SplashScreenThreaded.SplashScreen.UpdateStatusTextAndWait("Done", 500);
            // Show comes before the splash closes, so a window is always on screen. Activate is
            // called after the splash is gone so that the main form takes the foreground.
            Show();
            SplashScreenThreaded.SplashScreen.CloseSplashScreen();
            Activate();
        }

        /// <summary>
        /// Raised by _venc when an encode finishes; nothing in this form reacts to it.
        /// </summary>
        void _enc_OnEncodeFinished(object sender, EncodeFinishedEventArgs e)
        {
        }

        /// <summary>
        /// Raised by _venc while encoding; nothing in this form reacts to it.
        /// </summary>
        void _enc_OnEncodeProgress(object sender, EncodeProgressEventArgs e)
        {
        }

        #region Browse
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the folder box and the list as they were. fBrowse is
            // shared by every browse button in the form.
            if (fBrowse.ShowDialog() != DialogResult.OK) return;
            tImageFolder.Text = fBrowse.SelectedPath;
            // The constructor restores the folder from Helper.LastImageFolder, provided it still
            // exists.
            Helper.LastImageFolder = tImageFolder.Text;
            FillList();
        }
		#endregion

        #region Form events
        /// <summary>
        /// Minimizing sends the app to the tray, and returning to Normal hides the tray icon again.
        /// Maximizing leaves the tray icon alone.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            // Only Minimized and Normal are handled; a Maximized resize leaves the tray icon and
            // the window as they are.
            if (FormWindowState.Minimized == WindowState)
            {
                tray.Visible = true;
                // Shows whatever BalloonTipTitle and BalloonTipText hold right now, which
                // tray_BalloonTipClosed keeps at the minimize hint.
                tray.ShowBalloonTip(500);
                // Hiding the form takes it off the taskbar, so the tray icon becomes the way back.
                Hide();
            }
            else if (FormWindowState.Normal == WindowState)
            {
                // Also runs when tray_MouseDoubleClick restores the window, which clears the icon.
                tray.Visible = false;
            }
        }

        /// <summary>
        /// Show comes before WindowState is set. Setting Normal raises Resize, and that hides the
        /// tray icon.
        /// </summary>
        private void tray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Settings are saved on every close. The tray icon is disposed so it does not stay in the
        /// notification area after exit.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved before the tray is disposed; the tray is the only object released
            // here by hand.
            SaveCompressionSettings();
            tray?.Dispose();
        }

		/// <summary>
		/// Writes each pane's choices to Properties.Settings and saves them. The keep-source flags
		/// are derived from the combo index: with JPEG (index 1) selected, ImageKeepSource becomes
		/// false and ImageOutput becomes 1.
		/// </summary>
		private void SaveCompressionSettings()
        {
            // Images
            Properties.Settings.Default.ImageKeepSource = cImageOutputFormat.SelectedIndex == 0;
            Properties.Settings.Default.ImageOutput = cImageOutputFormat.SelectedIndex;
            Properties.Settings.Default.ImageQuality = qualityTrack.Value;
            // Video
            Properties.Settings.Default.VideoQuality = videoQ.Value;
            // Audio
            Properties.Settings.Default.AudioQuality = qualityAudio.Value;
            // Keep original
            Properties.Settings.Default.VideoKeepSource = cVideoC.SelectedIndex == 0;
            // Index 0 of both combos is Original, so these flags are true exactly when Original is
            // chosen.
            Properties.Settings.Default.AudioKeepSource = cAudioFormat.SelectedIndex == 0;

            // Persists all values set above in one write.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Must run after SetControlOptions, which sets the slider ranges. Setting the format index
        /// raises cOutputFormat_SelectedIndexChanged, and ShowImage returns early because nothing
        /// is selected yet.
        /// </summary>
        private void LoadCompressionSetting()
        {
            // Saved slider values must lie in 0..4, since SetControlOptions has already set
            // Maximum to 4.
            cImageOutputFormat.SelectedIndex = Properties.Settings.Default.ImageOutput;
            // A saved value above 4 would not fit the slider's range, so ImageQuality must have
            // been written by SaveCompressionSettings.
            qualityTrack.Value = Properties.Settings.Default.ImageQuality;
            videoQ.Value = Properties.Settings.Default.VideoQuality;
            qualityAudio.Value = Properties.Settings.Default.AudioQuality;
            // Of the three keep-source flags, only the audio one is read back here.
            if (Properties.Settings.Default.AudioKeepSource) cAudioFormat.SelectedIndex = 0;
        }
        #endregion

        #region File Browser
        /// <summary>
        /// Both lists are cleared before the existence check, so a bad folder leaves an empty list
        /// instead of the previous folder's files.
        /// </summary>
        private void FillList()
        {
            // Clear list
            imageList.Items.Clear();
            // The backing list is cleared together with the view, so the two never hold different
            // folders.
            _sourceImageList.Clear();

            if (!Directory.Exists(tImageFolder.Text)) return;

            // Layout is suspended while the whole batch is added in one AddRange.
            imageList.SuspendLayout();

            // SelectedValue is the filter item's Value member, turned into the int that FillFiles
            // takes along with the folder and the media type.
            _sourceImageList.FillFiles(tImageFolder.Text, Convert.ToInt32(cFilterImage.SelectedValue), Helper.ConversionType.Image);
            // All found files go into the view in one call, taken from the backing list's Items.
            imageList.Items.AddRange(_sourceImageList.Items);

            imageList.ResumeLayout();
        }

        /// <summary>
        /// Same steps as FillList for the video pane: clear both lists, stop on a missing folder,
        /// scan with the video filter, add in one batch.
        /// </summary>
        private void FillVideoList()
        {
            sourceVideo.Items.Clear();
            _sourceVideoList.Clear();

            // An empty or mistyped path leaves the video source list empty rather than stale.
            if (!Directory.Exists(tVideoFolder.Text)) return;

            sourceVideo.SuspendLayout();

            // The Video type is passed so FillFiles treats the folder's files as video.
            _sourceVideoList.FillFiles(tVideoFolder.Text, Convert.ToInt32(cFilterVideo.SelectedValue), Helper.ConversionType.Video);
            sourceVideo.Items.AddRange(_sourceVideoList.Items);

            sourceVideo.ResumeLayout();
        }

        /// <summary>
        /// Same steps again for the audio pane, using cFilterAudio and the Audio type.
        /// </summary>
        private void FillAudioList()
        {
            sourceAudio.Items.Clear();
            _sourceAudioList.Clear();

            if (!Directory.Exists(tAudioFolder.Text)) return;

            sourceAudio.SuspendLayout();

            // The audio filter's Value converts to the int FillFiles takes, just as on the other
            // panes.
            _sourceAudioList.FillFiles(tAudioFolder.Text, Convert.ToInt32(cFilterAudio.SelectedValue), Helper.ConversionType.Audio);
            sourceAudio.Items.AddRange(_sourceAudioList.Items);

            sourceAudio.ResumeLayout();
        }
        #endregion

        #region Filebrowser Options
        /// <summary>
        /// The last image folder that existed. It is set only by tFolder_TextChanged, and
        /// bnUp_Click climbs from it when the box holds a half-typed path.
        /// </summary>
        private string _currentValidFolder;
        private void bnDetails_Click(object sender, EventArgs e)
        {
            // Details shows the five columns added in SetControlOptions.
            imageList.View = Manina.Windows.Forms.View.Details;
        }

        private void bnSmallIcons_Click(object sender, EventArgs e)
        {
            // The button whose tooltip reads Pane View switches the source list to Gallery.
            imageList.View = Manina.Windows.Forms.View.Gallery;
        }

        private void bnThumbnails_Click(object sender, EventArgs e)
        {
            // The button whose tooltip reads Thumbnail View switches the source list to Pane.
            imageList.View = Manina.Windows.Forms.View.Pane;
        }

        /// <summary>
        /// The Up button starts from the last folder that existed, not the raw text. Assigning the
        /// parent below raises TextChanged, which refreshes the list. At a drive root Parent is
        /// null and nothing changes.
        /// </summary>
        private void bnUp_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_currentValidFolder))
                _currentValidFolder = tImageFolder.Text;

            // Covers a remembered folder that has been deleted since it was stored.
            if (string.IsNullOrEmpty(_currentValidFolder) || !Directory.Exists(_currentValidFolder)) return;
            var d = new DirectoryInfo(_currentValidFolder);
            if (d.Parent == null) return;
            // For example, C:\Photos\Trip becomes C:\Photos. The TextChanged handler then stores
            // the new folder and refills the list.
            tImageFolder.Text = d.Parent.FullName;
        }

        /// <summary>
        /// Selection on the source list has no effect; only the queue's selection drives the
        /// preview.
        /// </summary>
        private void imageList_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Index 0..2 maps to 96, 120 and 200 pixel squares. Any other index leaves the size
        /// unchanged.
        /// </summary>
        private void cThumbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cThumbSize.SelectedIndex == 0) imageList.ThumbnailSize = new Size(96, 96);
            if (cThumbSize.SelectedIndex == 1) imageList.ThumbnailSize = new Size(120, 120);
            if (cThumbSize.SelectedIndex == 2) imageList.ThumbnailSize = new Size(200, 200);
        }

        private void bnGalery_Click(object sender, EventArgs e)
        {
            // The button whose tooltip reads Gallery View switches the source list to Thumbnails.
            imageList.View = Manina.Windows.Forms.View.Thumbnails;
        }

        private void tFolder_TextChanged(object sender, EventArgs e)
        {
            // Only a path that exists is remembered, so a half-typed path in the box does not
            // break the Up button.
            if (Directory.Exists(tImageFolder.Text)) _currentValidFolder = tImageFolder.Text;
            // Runs on every keystroke, so the list is cleared and refilled as the path changes;
            // paths that do not exist just leave it empty.
            FillList();
        }
        #endregion

        #region Target List Drag Drop

        private void targetList_DragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Drops on the image queue are routed by extension, so an audio file dropped here lands in
        /// targetAudio, not in targetList.
        /// </summary>
        private void targetList_DropFiles(object sender, Manina.Windows.Forms.DropFileEventArgs e)
        {
            DropFiles(e, false);
        }

        /// <summary>
        /// Changes to the queue's items do not update anything else on the form.
        /// </summary>
        private void targetList_ItemCollectionChanged(object sender, Manina.Windows.Forms.ItemCollectionChangedEventArgs e)
        {
        }
        #endregion

        #region Background Thread
        private void bgAdding_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void bgAdding_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void bgAdding_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        #endregion

        #region source listview

        /// <summary>
        /// A file passes only if FreeImage can decode it. The flag is read before UnloadEx releases
        /// the native bitmap.
        /// </summary>
        private bool ImageValid(string fileName)
        {
            // A missing file is reported to the user; a file that exists but will not decode fails
            // quietly.
            if (!File.Exists(fileName))
            {
                Helper.ShowWarning("Unable to find file!");
                return false;
            }
            // LoadEx works out the file's format itself, so the extension does not decide whether
            // the file counts as an image.
            var fib = FreeImage.LoadEx(fileName);
            // IsNull has to be captured here, because UnloadEx below releases fib.
            var temp = fib.IsNull;
            FreeImage.UnloadEx(ref fib);
            return !temp;
        }

        /// <summary>
        /// Also raised while the constructor binds the filter source; FillList then stops at the
        /// empty folder box.
        /// </summary>
        void cFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillList();
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            // Only the current selection is checked and queued; bnAddAll_Click passes every item
            // instead.
            AddItems(imageList.SelectedItems);
        }

        /// <summary>
        /// The wait cursor is restored in finally, so a throw during validation does not leave it
        /// stuck.
        /// </summary>
        private void AddItems(IEnumerable<Manina.Windows.Forms.ImageListViewItem> items)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (var item in items)
                {
                    // Items that fail validation are skipped without a message, apart from the
                    // missing-file warning ImageValid shows.
                    if (!ImageValid(item.FileName)) continue;
                    // The checked item is added to the queue as is; no new item is built for it.
                    targetList.Items.Add(item);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void bnAddAll_Click(object sender, EventArgs e)
        {
            // Every source item is decoded to check it, so a large folder takes a while; the wait
            // cursor covers that time.
            AddItems(imageList.Items);
        }

        private void bnRemove_Click(object sender, EventArgs e)
        {
            // ToList copies the selection first, since removing items while enumerating the live
            // SelectedItems would change the collection being walked.
            foreach (var item in targetList.SelectedItems.ToList())
            {
                targetList.Items.Remove(item);
            }
        }

        private void bnClear_Click(object sender, EventArgs e)
        {
            // Empties the queue only; the source list and the files on disk are not touched.
            targetList.Items.Clear();
        }

        private void bnRemoveAllVideos_Click(object sender, EventArgs e)
        {
            targetVideo.Items.Clear();
        }

        private void bnRemoveVideo_Click(object sender, EventArgs e)
        {
            // The selection is copied to a list first, for the same reason as in bnRemove_Click.
            foreach (var item in targetVideo.SelectedItems.ToList())
                targetVideo.Items.Remove(item);
        }

        private void bnAddAllVideos_Click(object sender, EventArgs e)
        {
            // Every source video is probed for media info before it is queued, which can be slow
            // for a large folder.
            AddVideo(sourceVideo.Items);
        }

        private void bnAddVideo_Click(object sender, EventArgs e)
        {
            AddVideo(sourceVideo.SelectedItems);
        }

        /// <summary>
        /// Mirrors AddItems for video, but the check is AudioVideoValid; items that fail it are
        /// skipped with no message unless the file is missing.
        /// </summary>
        private void AddVideo(IEnumerable<Manina.Windows.Forms.ImageListViewItem> items)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (var item in items)
                {
                    // Each file is probed through _venc before it is queued.
                    if (!AudioVideoValid(item.FileName)) continue;
                    targetVideo.Items.Add(item);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same pattern for audio: probe each file, queue the ones that pass, and restore the
        /// cursor in finally.
        /// </summary>
        private void AddAudio(IEnumerable<Manina.Windows.Forms.ImageListViewItem> items)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (var item in items)
                {
                    if (!AudioVideoValid(item.FileName)) continue;
                    targetAudio.Items.Add(item);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void bnAddAudio_Click(object sender, EventArgs e)
        {
            AddAudio(sourceAudio.SelectedItems);
        }

        private void bnAddAllAudio_Click(object sender, EventArgs e)
        {
            AddAudio(sourceAudio.Items);
        }

        private void bnRemoveAudio_Click(object sender, EventArgs e)
        {
            // The selection is copied first, as with the other remove buttons.
            foreach (var item in targetAudio.SelectedItems.ToList())
                targetAudio.Items.Remove(item);
        }

        private void bnClearAudio_Click(object sender, EventArgs e)
        {
            targetAudio.Items.Clear();
        }
        #endregion

        #region Preview

        /// <summary>
        /// The preview follows the queue's selection. Index 0 of the format combo means Original,
        /// so that choice turns keepSource on.
        /// </summary>
        private void targetList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                ShowImage(cImageOutputFormat.SelectedIndex == 0, cImageOutputFormat.SelectedIndex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Encodes the first selected queue item with the current format and quality and shows the
        /// result. formatIndex is used only when keepSource is false; a null formatIndex converts
        /// to 0.
        /// </summary>
        private void ShowImage(bool keepSource, int? formatIndex)
        {
            // The preview is cleared first, so a missing file or a failed encode leaves it blank
            // rather than showing the previous image, which is freed.
            var previous = picTarget.Image;
            picTarget.Image = null;
            if (previous != null) previous.Dispose();
            // No selection leaves the preview blank, as the clear above already did.
            var items = targetList.SelectedItems;
            if (items == null || items.Count < 1) return;
            // Only the first selected item is previewed when several are selected.
            var item = items[0];
            // A queued file that has been deleted since it was added also leaves the preview
            // blank.
            if (!File.Exists(item.FileName)) return;

            // Determine which encoder to use
            var format = keepSource ? Helper.GetTargetImageFormat(0, true, item.FileName) : Helper.GetTargetImageFormat(Convert.ToInt32(formatIndex), false, null);


            // A null result means the source or the encoded copy could not be read, and the
            // preview stays blank.
            var bit = GetEncodedImage(item.FileName, format);
            if (bit != null)
                picTarget.Image = bit;
        }

        /// <summary>
        /// Encodes the image in the chosen format and quality and returns the encoded picture.
        /// </summary>
        /// <returns>Null when the source or the encoded file can't be read.</returns>
        private Image GetEncodedImage(string fileName, FREE_IMAGE_FORMAT format)
        {
            // The preview is built by really encoding to a temp file and reading that file back,
            // so the picture shows the loss from the chosen format and quality, not the source
            // pixels.
            var bit = FreeImageBitmap.FromFile(fileName);
            // A file that cannot be read as an image yields no preview.
            if (bit == null) return null;

            // Format the temp file; the empty .tmp file that names it is not used.
            var tempFile = Path.GetTempFileName();
            Helper.DeleteFile(tempFile);
            // The name gets the extension for the chosen format, so the encoder and the later
            // read-back both see the right type.
            tempFile = Helper.ChangeOutExtension(tempFile, format, false);

            // Delete the TEMP file
            Helper.DeleteFile(tempFile);

            // Save the image
            Helper.ReduceImageColor(ref bit);
            // qualityTrack.Value is the 0..4 step, the same value the Compress paths pass to
            // ImageProgress.
            Helper.SaveCompressed(tempFile, format, bit, qualityTrack.Value, false);
            // The source bitmap is released once the encoded file has been written.
            bit.Dispose();

            // Show in the preview
            try
            {
                // Reads back the encoded file so the preview shows what the format and quality
                // step did to it.
                var fib = FreeImage.LoadEx(tempFile);
                // Converts the FreeImage bitmap into a System.Drawing image that the PictureBox
                // can show.
                return FreeImage.GetBitmap(fib);
            }
            catch
            {
                // Any failure while reading the encoded file gives null, which leaves the preview
                // blank.
                return null;
            }
            finally
            {
                // The preview holds its own copy of the pixels, so the encoded file goes.
                Helper.DeleteFile(tempFile);
            }
        }

        /// <summary>
        /// This returns true when the new file is no larger than the original. Equal sizes count
        /// (500 KB against 500 KB gives true). It also returns true when either file is missing.
        /// </summary>
        private bool NewSmaller(string tempFile, string oriFile)
        {
            if (File.Exists(tempFile) && File.Exists(oriFile))
            {
                var nInfo = new FileInfo(tempFile);
                var nLength = nInfo.Length;
                var oInfo = new FileInfo(oriFile);
                var oLength = oInfo.Length;

                return oLength >= nLength;
            }
            return true;
        }

        #endregion

        #region Link

        /// <summary>
        /// The browser is started through the shell. A failure, such as no registered browser, is
        /// caught and ignored so the click cannot end the app.
        /// </summary>
        private void link_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.product-site.example");
            }
            catch
            {
                //
            }
        }

        #endregion

        #region Compression Setting
        /// <summary>
        /// Changing the format re-encodes the preview so it shows the new format's loss. It also
        /// fires while settings load, when nothing is selected yet.
        /// </summary>
        private void cOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                ShowImage(cImageOutputFormat.SelectedIndex == 0, cImageOutputFormat.SelectedIndex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void bnCompress_Click(object sender, EventArgs e)
        {
            // The DoEvents loop below keeps the UI live, so this button can be clicked again while
            // a batch runs. A non-null _ip marks a batch in progress and turns the second click
            // away.
            if (_ip != null) return;
            // When the checkbox is checked, output goes to the chosen folder. Otherwise it goes to
            // the folder the images were browsed from.
            var outFol = chTargetFolder.Checked ? txImageOutputFolder.Text : tImageFolder.Text;

            // The checks run in order: empty queue, then empty folder, then missing folder; only
            // the first one that fails is reported.
            if (targetList.Items.Count < 1)
            {
                Helper.ShowWarning("Source list is empty!");
            }
            else if (string.IsNullOrEmpty(outFol))
            {
                Helper.ShowWarning("Output folder is empty!");
            }
            else if (!Directory.Exists(outFol))
            {
                Helper.ShowWarning("Output folder does not exist!");
            }
            else
            {
                // Built from the live targetList.Items, not from a copy.
                _ip = GetImageProgress(outFol);
                // Shown modeless and owned by this form, so it stays above the main window while
                // the loop below runs.
                _ip.Show(this);
                // Disabling the button is a visual cue; the _ip check at the top is what blocks a
                // second run.
                bnCompress.Enabled = false;

                // This polls every 50 ms and pumps messages so the progress window and the rest of
                // the form keep repainting until ImageProgress reports it is no longer working.
                while (_ip.Working)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // Cleared only after the window reports it has stopped, which lets the next click
                // start a new batch.
                _ip = null;
                bnCompress.Enabled = true;

                // This overload overwrites tray.BalloonTipTitle and BalloonTipText.
                // tray_BalloonTipClosed puts the minimize message back.
                tray.ShowBalloonTip(1000, "DrariNor", "Conversion is complete.", ToolTipIcon.Info);
            }
        }

        private ImageProgress _ip;
        /// <summary>
        /// Builds an ImageProgress from the queue and the current format and quality. An index from
        /// 1 up is turned into a FREE_IMAGE_FORMAT by Helper.GetTargetImageFormat.
        /// </summary>
        private ImageProgress GetImageProgress(string outFolder)
        {
            // With "Original" selected, FIF_UNKNOWN is passed with keepSource true, so each file
            // keeps its own format.
            var items = targetList.Items;
            // Declared here and assigned in exactly one of the two branches below.
            ImageProgress cp;
            if (cImageOutputFormat.SelectedIndex == 0)
                cp = new ImageProgress(items, qualityTrack.Value, outFolder, true, FREE_IMAGE_FORMAT.FIF_UNKNOWN);
            else
                cp = new ImageProgress(items, qualityTrack.Value, outFolder, false, Helper.GetTargetImageFormat(cImageOutputFormat.SelectedIndex, false, null));

            return cp;
        }

        private void bnBrowseTarget_Click(object sender, EventArgs e)
        {
            if (fBrowse.ShowDialog() != DialogResult.OK) return;
            txImageOutputFolder.Text = fBrowse.SelectedPath;
            // The constructor restores this folder from Helper.OutputImageFolder, provided it
            // still exists.
            Helper.OutputImageFolder = txImageOutputFolder.Text;
            // Settings are written at once, not only when the form closes.
            Helper.SaveSettings();
        }

        /// <summary>
        /// The combo state is captured here on the UI thread and handed to the worker as its
        /// argument.
        /// </summary>
        private struct Arguments
        {
            /// <summary>
            /// Raw index of cImageOutputFormat at the moment the slider moved.
            /// </summary>
            public int SelectedIndex;
            /// <summary>
            /// True when index 0 (Original) was selected.
            /// </summary>
            public bool KeepSource;
        }

        /// <summary>
        /// Each slider change refreshes the preview. The new worker does nothing but marshal
        /// ShowImage back with Invoke, so the encode itself runs on the UI thread; the value
        /// argument is not read.
        /// </summary>
        private void qualityTrack_ValueChanged(object sender, decimal value)
        {
            // A new worker is made for every change, so sliding across several steps queues
            // several previews, each of which encodes again.
            var worker = new BackgroundWorker();
            worker.DoWork += worker_DoWork;
            var args = new Arguments
                           {
                               SelectedIndex = cImageOutputFormat.SelectedIndex,
                               KeepSource = cImageOutputFormat.SelectedIndex == 0
                           };

            // The struct is boxed into the argument, so the worker gets its own copy of the
            // captured combo state.
            worker.RunWorkerAsync(args);
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Unboxing requires the exact Arguments type, which qualityTrack_ValueChanged always
            // supplies.
            var args = (Arguments)e.Argument;

            // The preview and the queue's selection belong to the UI thread.
            Invoke(new MethodInvoker(() => ShowImage(args.KeepSource, args.SelectedIndex)));
        }

        private void chTargetFolder_CheckedChanged(object sender, EventArgs e)
        {
            // Hidden controls mean images go back into the folder they were browsed from; see the
            // outFol choice in bnCompress_Click and bnCompressAll_Click.
            bnBrowseTarget.Visible = txImageOutputFolder.Visible = chTargetFolder.Checked;
        }

        private void tray_BalloonTipClosed(object sender, EventArgs e)
        {
            // The completion balloon in bnCompress_Click replaced these texts. They are restored
            // here so the next minimize shows the usual hint.
            tray.BalloonTipText = "DrariNor is minimized, double click to show.";
            // These values must match the designer's, since the minimize path in frmMain_Resize
            // reuses them.
            tray.BalloonTipTitle = "DrariNor";
            tray.Text = "DrariNor";
        }

        private void bnRefresh_Click(object sender, EventArgs e)
        {
            // Thumbnails are rebuilt from the files, but the folder is not scanned again; new
            // files appear only through FillList.
            imageList.ClearThumbnailCache();
        }

        /// <summary>
        /// Opens the product home page in the default browser; failures are ignored, as in
        /// link_Click.
        /// </summary>
        private void tsbHome_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.product-site.example");
            }
            catch
            {
                //
            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Help page in the default browser; a failed start is ignored.
                System.Diagnostics.Process.Start("http://www.product-site.example/help/");
            }
            catch
            {
                //
            }
        }

        private void tsbUpdates_Click(object sender, EventArgs e)
        {
            // The manual check passes false, unlike the start-up call.
            Helper.Update(false);
        }

        /// <summary>
        /// Nothing happens while there is no preview image. Each case must match a menu item's Name
        /// from the designer. Any other name throws.
        /// </summary>
        private void picMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (picTarget.Image == null)
                return;

            // The menu items are matched by their designer Name, not by their text.
            var item = e.ClickedItem;

            switch (item.Name)
            {
                case "bnNormal":
                    picTarget.SizeMode = PictureBoxSizeMode.Normal;
                    break;

                case "bnStretch":
                    picTarget.SizeMode = PictureBoxSizeMode.StretchImage;
                    break;

                case "bnZoom":
                    picTarget.SizeMode = PictureBoxSizeMode.Zoom;
                    break;

                default:
                    throw new DrariNorException(@"PicMenuClick: Unknown size mode");

            }
        }


        /// <summary>
        /// Routed by extension like any other target drop, so an image dropped here goes to
        /// targetList.
        /// </summary>
        private void targetVideo_DropFiles(object sender, Manina.Windows.Forms.DropFileEventArgs e)
        {
            DropFiles(e, false);
        }

        /// <summary>
        /// A file counts as valid only if the encoder managed to gather its media info. A missing
        /// file also shows a warning.
        /// </summary>
        private bool AudioVideoValid(string name)
        {
            // A missing file warns; a file that exists but yields no media info fails quietly.
            if (!File.Exists(name))
            {
                Helper.ShowWarning("Unable to find file!");
                return false;
            }
            // Wraps the path so the encoder can fill in its media details.
            var vf = new VideoFile(name);
            // The probe uses the shared _venc and its FFmpegPath from the constructor.
            _venc.GetVideoInfo(vf);
            // infoGathered is the one signal read here; the details it gathered are not used by
            // this check.
            return vf.infoGathered;
        }
        #endregion

        #region Video File
        private void bVideoBrowse_Click(object sender, EventArgs e)
        {
            if (fBrowse.ShowDialog() != DialogResult.OK) return;
            tVideoFolder.Text = fBrowse.SelectedPath;
            // The constructor reads this back on the next start if the folder still exists.
            Helper.LastVideoFolder = tVideoFolder.Text;
            FillVideoList();
        }

        /// <summary>
        /// Refilled on every keystroke, as on the image pane.
        /// </summary>
        private void tVideoFolder_TextChanged(object sender, EventArgs e)
        {
            FillVideoList();
        }

        private void cFilterVideo_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillVideoList();
        }
        #endregion

        #region Video Preview
        private void bnPreview_Click(object sender, EventArgs e)
        {
            // Only the queue's selection can be previewed, not the source list's.
            var items = targetVideo.SelectedItems;
            // Exactly one selected item is required. targetVideo_SelectionChanged enables the
            // button on the same rule.
            if (items.Count != 1) return;

            var item = items[0];
            var fileName = item.FileName;

            // Prepare output file name; the empty .tmp file that names it is not used.
            var tempFile = Path.GetTempFileName();
            Helper.DeleteFile(tempFile);
            var index = cVideoC.SelectedIndex;
            // Index 0 means "Original". A null extension from VideoExtension falls back to the
            // source file's own extension, without the dot.
            if (cVideoC.SelectedIndex == 0)
                index = 0;
            // Helper.VideoExtension maps the combo index to the output extension; a null means
            // keep the source's type, as for Original.
            var vExt = Helper.VideoExtension(index);
            if (vExt == null)
            {
                vExt = Path.GetExtension(fileName);
                if (vExt != null) vExt = vExt.TrimStart('.');
            }
            // For example a temp name ending tmp3F.tmp with vExt "mp4" becomes tmp3F.mp4;
            // Path.ChangeExtension accepts the extension with or without its dot.
            tempFile = Path.ChangeExtension(tempFile, vExt);

            // Prepare encoding profile
            var profile = Helper.BuildVideoProfile(item, videoQ.Value, true, item.VideoFormat, index, false);

            // Video file
            var file = new VideoFile(fileName);

            // Show the encoding preview
            var vp = new VideoPreview(file, tempFile, profile);
            // The dialog is modal, so Success is final by the time it is read.
            vp.ShowDialog();

            // Error checker
            if (vp.Success == true)
            {
                // Play the file
                System.Diagnostics.Process.Start(tempFile);
            }
            else
            {
                // Show error message
                Helper.ShowWarning("Could not show preview!");
            }
        }

        private void targetVideo_SelectionChanged(object sender, EventArgs e)
        {
            // Preview needs exactly one selected item; zero or several disable it.
            bnPreview.Enabled = targetVideo.SelectedItems.Count == 1;
        }
        #endregion


        /// <summary>
        /// Video
        /// </summary>
        private void bnOutVideo_Click(object sender, EventArgs e)
        {
            if (fBrowse.ShowDialog() != DialogResult.OK) return;
            tOutVideo.Text = fBrowse.SelectedPath;
            // Stored and saved at once, like the image output folder.
            Helper.OutputVideoFolder = tOutVideo.Text;
            Helper.SaveSettings();
        }

        /// <summary>
        /// Shared by the Compress and Test buttons. The validation order matches the image pane:
        /// empty queue, then empty folder, then missing folder.
        /// </summary>
        private void bnConvertV_Click(object sender, EventArgs e)
        {
            // fiveMins is true only when the sender is the bFive ("Test") button, which
            // bFive_Click passes in. The regular Compress button always runs with it false.
            var fiveMins = (sender is ComponentFactory.Krypton.Toolkit.KryptonButton) && ((ComponentFactory.Krypton.Toolkit.KryptonButton)sender).Name == bFive.Name;
            // The DoEvents loop below keeps the buttons live while a batch runs; a second click
            // is turned away, as on images.
            if (_videoWorking) return;
            // The checks use tOutVideo's text directly; video output always goes to that folder,
            // with no source-folder option.
            if (targetVideo.Items.Count < 1)
            {
                Helper.ShowWarning("Source list is empty!");
            }
            else if (string.IsNullOrEmpty(tOutVideo.Text))
            {
                Helper.ShowWarning("Output folder is empty!");
            }
            else if (!Directory.Exists(tOutVideo.Text))
            {
                Helper.ShowWarning("Output folder does not exist!");
            }
            else
            {
                // The video log is cleared before each batch starts.
                Helper.DeleteVideoLog();
                // The queue is copied into a new list, so edits to targetVideo while the batch
                // runs do not change what VideoProgress processes.
                var items = new List<Manina.Windows.Forms.ImageListViewItem>();
                foreach (var item in targetVideo.Items)
                    items.Add(item);

                // i ends equal to the combo index in every case: 0 for Original, 1 for the MP4
                // item, and so on in the combo's item order.
                var i = cVideoC.SelectedIndex;
                if (cVideoC.SelectedIndex == 0)
                    i = 0;

                // Gets the copied queue, the 0..4 quality step, the output folder, the format
                // index and the test flag.
                var vp = new VideoProgress(items, videoQ.Value, tOutVideo.Text, i, fiveMins);
                // Set just before the window opens, so any click made during the batch hits the
                // guard above.
                _videoWorking = true;
                vp.Show(this);
                // This polls every 50 ms and pumps messages until VideoProgress sets AllDone.
                while (!vp.AllDone)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // Cleared once AllDone turns true, which lets the next run start.
                _videoWorking = false;
                // The upload prompt appears only when the batch did not succeed and the user has
                // not turned it off through ShowUpload.
                if (!vp.Success && Properties.Settings.Default.ShowUpload)
                {
                    ShowUpload(Helper.ConversionType.Video);
                }
            }
        }

        /// <summary>
        /// This is modal and saves the user's choice straight away, so it survives even if the app
        /// is closed before the next save.
        /// </summary>
        private static void ShowUpload(Helper.ConversionType type)
        {
            // Built for the media type whose batch failed.
            var uploader = new UploadError(type);
            uploader.ShowDialog();
            // Whatever the user picks in the dialog decides whether later failures prompt again.
            Properties.Settings.Default.ShowUpload = uploader.ShowUpload;
            Helper.SaveSettings();
        }

        #region Switch Tabs
        /// <summary>
        /// Switches the page first, so HighlightButton reads the new SelectedIndex.
        /// </summary>
        private void bnVideo_Click(object sender, EventArgs e)
        {
            tab.SelectTab(tabVideo);
            HighlightButton();
        }

        /// <summary>
        /// The cases follow the order the tab pages are added to tab in InitializeComponent: image
        /// 0, video 1, audio 2. Reordering those Controls.Add calls changes which button lights up.
        /// </summary>
        private void HighlightButton()
        {
            // Any index other than 0, 1 or 2 leaves the colours unchanged.
            switch (tab.SelectedIndex)
            {
                case 1:
                    HighlightVideo();
                    break;
                case 2:
                    HighlightAudio();
                    break;
                case 0:
                    HighlightImage();
                    break;
            }
        }

        /// <summary>
        /// The selected pane's button gets the Highlight colour and the other two get
        /// ControlDarkDark; the video and audio variants below follow the same pattern.
        /// </summary>
        private void HighlightImage()
        {
            bnVideo.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
            bnMusic.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
            bnImage.BackColor = Color.FromKnownColor(KnownColor.Highlight);
        }

        private void HighlightAudio()
        {
            bnVideo.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
            bnMusic.BackColor = Color.FromKnownColor(KnownColor.Highlight);
            bnImage.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
        }

        private void HighlightVideo()
        {
            bnVideo.BackColor = Color.FromKnownColor(KnownColor.Highlight);
            bnMusic.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
            bnImage.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
        }

        /// <summary>
        /// Audio is page 2 in tab's order, which HighlightButton maps to HighlightAudio.
        /// </summary>
        private void bnMusic_Click(object sender, EventArgs e)
        {
            tab.SelectTab(tabAudio);
            HighlightButton();
        }

        private void bnImage_Click(object sender, EventArgs e)
        {
            tab.SelectTab(tabImage);
            HighlightButton();
        }
        #endregion


        #region Audio File
        /// <summary>
        /// Audio
        /// </summary>
        private void bAudioBrowse_Click(object sender, EventArgs e)
        {
            // Same flow as the other browse buttons: cancel changes nothing, and the chosen path
            // is kept in Helper for the next start.
            if (fBrowse.ShowDialog() != DialogResult.OK) return;
            tAudioFolder.Text = fBrowse.SelectedPath;
            Helper.LastAudioFolder = tAudioFolder.Text;
            FillAudioList();
        }

        /// <summary>
        /// A new filter rescans the current audio folder from scratch.
        /// </summary>
        private void cFilterAudio_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillAudioList();
        }
        #endregion

        /// <summary>
        /// Routed by extension, so a video dropped on the audio queue goes to targetVideo.
        /// </summary>
        private void targetAudio_DropFiles(object sender, Manina.Windows.Forms.DropFileEventArgs e)
        {
            DropFiles(e, false);
        }

        /// <param name="e"></param>
        /// <param name="sourceList">False if Target list</param>
        private void DropFiles(Manina.Windows.Forms.DropFileEventArgs e, bool sourceList)
        {
            // Handles drops for all six lists. Each file is sorted by extension into image, audio
            // or video, checked like a manual add, then added to the source or target list of its
            // type.
            try
            {
                Cursor = Cursors.WaitCursor;
                // Several files can arrive in one drop; each one is handled on its own.
                var files = e.FileNames;
                foreach (var name in files)
                {
                    // Path.GetExtension keeps the dot, e.g. ".png" for a.png, and is empty for a
                    // name without one; GetConversionType receives that form.
                    var ext = Path.GetExtension(name);

                    // The type decides both the check and the destination list, whichever list
                    // received the drop.
                    var type = Helper.GetConversionType(ext);
                    // Extensions that map to no conversion type are left alone, and Cancel stays
                    // as the control set it.
                    if (type == Helper.ConversionType.None) continue;
                    if (type == Helper.ConversionType.Image)
                    {
                        if (!ImageValid(name))
                        {
                            e.Cancel = true;
                            continue;
                        }
                    }
                    else
                    {
                        // Audio and video share this check, since both go through the encoder's
                        // media probe.
                        if (!AudioVideoValid(name))
                        {
                            e.Cancel = true;
                            continue;
                        }
                    }

                    // sourceList is true only for drops coming through DropSourceFiles.
                    if (sourceList)
                        AddFilesToSource(name, type);
                    else
                        AddFilesToTarget(name, type);
                    // This is set after the file has been added, so the control's own drop
                    // handling never adds a second copy.
                    e.Cancel = true;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// A new item is built from the path for the list matching the type; ConversionType.None
        /// never gets here because DropFiles skips it.
        /// </summary>
        private void AddFilesToTarget(string name, Helper.ConversionType type)
        {
            switch (type)
            {
                case Helper.ConversionType.Audio:
                    targetAudio.Items.Add(new Manina.Windows.Forms.ImageListViewItem(name));
                    break;
                case Helper.ConversionType.Video:
                    targetVideo.Items.Add(new Manina.Windows.Forms.ImageListViewItem(name));
                    break;
                case Helper.ConversionType.Image:
                    targetList.Items.Add(new Manina.Windows.Forms.ImageListViewItem(name));
                    break;
            }
        }

        /// <summary>
        /// Source-side twin of AddFilesToTarget, writing into the three source views instead of the
        /// queues.
        /// </summary>
        private void AddFilesToSource(string name, Helper.ConversionType type)
        {
            switch (type)
            {
                case Helper.ConversionType.Audio:
                    sourceAudio.Items.Add(new Manina.Windows.Forms.ImageListViewItem(name));
                    break;
                case Helper.ConversionType.Video:
                    sourceVideo.Items.Add(new Manina.Windows.Forms.ImageListViewItem(name));
                    break;
                case Helper.ConversionType.Image:
                    imageList.Items.Add(new Manina.Windows.Forms.ImageListViewItem(name));
                    break;
            }
        }

        /// <summary>
        /// Stored and saved at once, like the other output folders.
        /// </summary>
        private void bnOutAudio_Click(object sender, EventArgs e)
        {
            if (fBrowse.ShowDialog() != DialogResult.OK) return;
            tOutAudio.Text = fBrowse.SelectedPath;
            Helper.OutputAudioFolder = tOutAudio.Text;
            Helper.SaveSettings();
        }

        #region Audio Preview
        /// <summary>
        /// Same rule as the video preview: exactly one selected item.
        /// </summary>
        private void targetAudio_SelectionChanged(object sender, EventArgs e)
        {
            bnPreviewAudio.Enabled = targetAudio.SelectedItems.Count == 1;
        }

        private void bnPreviewAudio_Click(object sender, EventArgs e)
        {
            // The audio preview works only from the queue's selection.
            var items = targetAudio.SelectedItems;
            if (items.Count != 1) return;

            var item = items[0];
            var fileName = item.FileName;

            // Format file - create temp
            var tempFile = Path.GetTempFileName();
            // tempFile is replaced by the renamed path through the ref argument.
            var ffProfile = FfProfile(fileName, ref tempFile, item.BitRate);

            // Original file
            var of = new VideoFile(fileName);

            // Show the encoding preview
            var vp = new VideoPreview(of, tempFile, ffProfile);
            // Modal, so Success is final once the dialog returns.
            vp.ShowDialog();

            // Error checker
            if (vp.Success == true)
            {
                // Play the file
                System.Diagnostics.Process.Start(tempFile);
            }
            else
            {
                // Show error message
                Helper.ShowWarning("Could not show preview!");
            }
        }

        /// <summary>
        /// tmp is passed by ref so the caller receives the temp name with the audio extension. If
        /// AudioExtension gives nothing, the input file's extension is used. The returned profile
        /// string is empty.
        /// </summary>
        private string FfProfile(string input, ref string tmp, double origBitrate)
        {
            // The extension is taken from index 0, not from the combo's current selection.
            var ext = Helper.AudioExtension(0);
            // For example, with no extension for index 0, an input named song.wma makes the temp
            // file end in .wma.
            if (string.IsNullOrEmpty(ext)) ext = Path.GetExtension(input);
            // Path.ChangeExtension accepts the extension with or without its leading dot.
            tmp = Path.ChangeExtension(tmp, ext);
            // The caller passes this empty string on to VideoPreview as the profile.
            return String.Empty;
        }

        /// <summary>
        /// Refilled on every keystroke, as on the other panes.
        /// </summary>
        private void tAudioFolder_TextChanged(object sender, EventArgs e)
        {
            FillAudioList();
        }
        #endregion

        /// <summary>
        /// True while a video batch window is open; checked at the top of bnConvertV_Click.
        /// </summary>
        private bool _videoWorking;
        /// <summary>
        /// True while an audio batch window is open; checked at the top of bnCompressAudio_Click.
        /// </summary>
        private bool _audioWorking;

        private void bnCompressAudio_Click(object sender, EventArgs e)
        {
            // A click while a batch runs is turned away, as on video.
            if (_audioWorking) return;
            if (targetAudio.Items.Count < 1)
            {
                Helper.ShowWarning("Source list is empty!");
            }
            else if (string.IsNullOrEmpty(tOutAudio.Text))
            {
                Helper.ShowWarning("Output folder is empty!");
            }
            else if (!Directory.Exists(tOutAudio.Text))
            {
                Helper.ShowWarning("Output folder does not exist!");
            }
            else
            {
                // The audio log is cleared before each batch, as the video log is for video.
                Helper.DeleteAudioLog();
                // The queue is copied, so editing targetAudio during the run does not change the
                // batch.
                var items = new List<Manina.Windows.Forms.ImageListViewItem>();
                foreach (var item in targetAudio.Items)
                    items.Add(item);

                // As on video, i ends equal to the combo index whatever is selected.
                var i = cAudioFormat.SelectedIndex;
                if (cAudioFormat.SelectedIndex == 0)
                    i = 0;

                // The queue is copied into a fresh list, and the wait loop polls AllDone every 50
                // ms just as the video path does.
                var cp = new AudioProgress(qualityAudio.Value, tOutAudio.Text, items, i);
                _audioWorking = true;
                cp.Show(this);
                // Keeps the form responsive while the batch runs; a click on Compress during that
                // time is refused by _audioWorking.
                while (!cp.AllDone)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                _audioWorking = false;
                // A successful batch never shows the upload prompt, nor does a failed one when
                // ShowUpload is off.
                if (!cp.Success && Properties.Settings.Default.ShowUpload)
                {
                    ShowUpload(Helper.ConversionType.Audio);
                }
            }
        }

        /// <summary>
        /// Both logs are cleared up front, before any list is checked, even when nothing ends up
        /// being compressed.
        /// </summary>
        private void bnCompressAll_Click(object sender, EventArgs e)
        {
            // CompressAll takes each pane's settings through its own Set call; a pane is left out
            // unless its flag is set.
            Helper.DeleteAudioLog();
            Helper.DeleteVideoLog();
            // Sections are filled in image, video, audio order, and a No on any missing file stops
            // the rest.
            var all = new CompressAll();
            // Images
            var outFol = chTargetFolder.Checked ? txImageOutputFolder.Text : tImageFolder.Text;
            // A pane that has an empty queue, an empty folder or a missing folder is left out with
            // no warning, unlike the per-pane Compress buttons.
            if (targetList.Items.Count > 0 && !string.IsNullOrEmpty(outFol) && Directory.Exists(outFol))
            {
                var list = new List<Manina.Windows.Forms.ImageListViewItem>();
                foreach (var item in targetList.Items)
                {
                    if (!File.Exists(item.FileName))
                    {
                        // For example, with three queued images where the second is gone: Yes
                        // gives a list of two files, and No leaves the method with nothing shown.
                        var result = Helper.YesNo("File not found", "File" + Environment.NewLine + item.FileName + Environment.NewLine + "does not exists, do you want to skip this file" +
                                         Environment.NewLine + "and continue?");
                        if (result == DialogResult.Yes)
                        {
                            continue;
                        }
                        // A "No" for any missing file abandons the whole run. Sections already
                        // prepared are dropped and the CompressAll window is never shown.
                        return;
                    }
                
                    list.Add(item);
                }
                // The flag is set even when every file was skipped, so the image section may
                // receive an empty list.
                all.Image = true;
                // Index 0 is Original, so the FIF_UNKNOWN plus keep-source pair is passed, as in
                // GetImageProgress.
                if (cImageOutputFormat.SelectedIndex == 0)
                    all.SetImage(list, qualityTrack.Value, outFol, true, FREE_IMAGE_FORMAT.FIF_UNKNOWN);
                else
                    all.SetImage(list, qualityTrack.Value, outFol, false, Helper.GetTargetImageFormat(cImageOutputFormat.SelectedIndex, false, null));
            }
            // Videos
            if (targetVideo.Items.Count > 0 && !string.IsNullOrEmpty(tOutVideo.Text) && Directory.Exists(tOutVideo.Text))
            {
                // Same missing-file handling as the image section: Yes skips the file and No
                // abandons the run.
                var list = new List<Manina.Windows.Forms.ImageListViewItem>();
                foreach (var item in targetVideo.Items)
                {
                    if (!File.Exists(item.FileName))
                    {
                        var result = Helper.YesNo("File not found", "File" + Environment.NewLine +item.FileName + Environment.NewLine + "does not exists, do you want to skip this file" +
                                         Environment.NewLine + "and continue?");
                        if (result == DialogResult.Yes)
                        {
                            continue;
                        }
                        return;
                    }
                
                    list.Add(item);
                }
                // Set only after the whole video queue has been checked.
                all.Video = true;
                var i = cVideoC.SelectedIndex;
                if (cVideoC.SelectedIndex == 0)
                    i = 0;
                // Same index and quality values the video Compress button passes to VideoProgress.
                all.SetVideo(list, videoQ.Value, tOutVideo.Text, i);
            }
            // Audio
            // Create audio list
            if (targetAudio.Items.Count > 0 && !string.IsNullOrEmpty(tOutAudio.Text) && Directory.Exists(tOutAudio.Text))
            {
                var list = new List<Manina.Windows.Forms.ImageListViewItem>();
                foreach (var item in targetAudio.Items)
                {
                    if (!File.Exists(item.FileName))
                    {
                        var result = Helper.YesNo("File not found", "File" + Environment.NewLine + item.FileName + Environment.NewLine + "does not exists, do you want to skip this file" +
                                         Environment.NewLine + "and continue?");
                        if (result == DialogResult.Yes)
                        {
                            continue;
                        }
                        return;
                    }
                    
                    list.Add(item);
                }
                // Marks the audio section as prepared, once every queued file has been checked.
                all.Audio = true;
                // The combo index goes in directly; bnCompressAudio_Click ends with the same
                // number.
                all.SetAudio(qualityAudio.Value, tOutAudio.Text, list, cAudioFormat.SelectedIndex);
            }
            // The window opens only if at least one section was prepared.
            if (all.Video || all.Audio || all.Image) all.Show(this);
        }

        /// <summary>
        /// Drops on any source view go through DropSourceFiles and are routed by extension, so an
        /// image dropped on a video list lands in imageList.
        /// </summary>
        private void imageList_DropFiles(object sender, Manina.Windows.Forms.DropFileEventArgs e)
        {
            DropSourceFiles(e);
        }

        private void sourceAudio_DropFiles(object sender, Manina.Windows.Forms.DropFileEventArgs e)
        {
            DropSourceFiles(e);
        }

        private void sourceVideo_DropFiles(object sender, Manina.Windows.Forms.DropFileEventArgs e)
        {
            DropSourceFiles(e);
        }

        /// <summary>
        /// Marks the drop as aimed at the source side.
        /// </summary>
        private void DropSourceFiles(Manina.Windows.Forms.DropFileEventArgs e)
        {
            DropFiles(e, true);
        }

        /// <summary>
        /// These return the live collections, so callers see and change the lists exactly as shown.
        /// </summary>
        public Manina.Windows.Forms.ImageListView.ImageListViewItemCollection SourceImageItems
        {
            get
            {
                // Any Add or Remove made through the returned collection shows up in the view at
                // once.
                return imageList.Items;
            }
        }

        /// <summary>
        /// The live image queue, the same collection Compress and Compress All read.
        /// </summary>
        public Manina.Windows.Forms.ImageListView.ImageListViewItemCollection TargetImageItems
        {
            get
            {
                return targetList.Items;
            }
        }

        public Manina.Windows.Forms.ImageListView.ImageListViewItemCollection SourceAudioItems
        {
            get
            {
                return sourceAudio.Items;
            }
        }

        public Manina.Windows.Forms.ImageListView.ImageListViewItemCollection TargetAudioItems
        {
            get
            {
                return targetAudio.Items;
            }
        }

        public Manina.Windows.Forms.ImageListView.ImageListViewItemCollection SourceVideoItems
        {
            get
            {
                return sourceVideo.Items;
            }
        }

        public Manina.Windows.Forms.ImageListView.ImageListViewItemCollection TargetVideoItems
        {
            get
            {
                return targetVideo.Items;
            }
        }

        /// <summary>
        /// This runs once the form is on screen. If the registration dialog ends without Reged
        /// being set, the app closes. Otherwise the Donate button is hidden.
        /// </summary>
        private void Main_Shown(object sender, EventArgs e)
        {
            // Only an expired start forces registration; otherwise nothing happens here.
            if (_expired)
            {
                // Modal, so the check below runs only after the dialog has closed.
                var def = new RegForm(_expired);
                def.ShowDialog();
                // The dialog's result is read from the Reged setting alone, so RegForm must store
                // it there.
                if (!Properties.Settings.Default.Reged) Close();
                else tsbRegister.Visible = false;
            }
        }

        /// <summary>
        /// Saved paths whose files no longer exist are dropped without notice.
        /// </summary>
        private void LoadPreviousSession()
        {
            // Image
            var items = Helper.LoadSrcImages();
            // Source lists skip a path already present, since the constructor's folder restore may
            // have filled them. Target lists take every saved path that still exists, duplicates
            // included.
            foreach (var file in items)
            {
                // Added by path string, so the view builds its own item from the file.
                if (File.Exists(file) && !imageList.Items.Any(i => i.FileName == file)) imageList.Items.Add(file);
            }
            items = Helper.LoadTargetImages();
            foreach (var file in items)
            {
                // Only existence is checked here; a restored queue file is not decoded the way
                // AddItems checks it.
                if (File.Exists(file)) targetList.Items.Add(file);
            }
            // Audio
            var auds = Helper.LoadSrcAudio();
            // Audio follows the same rules: duplicate-free source list, unchecked target list.
            foreach (var file in auds)
            {
                if (File.Exists(file) && !sourceAudio.Items.Any(i => i.FileName == file)) sourceAudio.Items.Add(file);
            }
            auds = Helper.LoadTargetAudio();
            foreach (var file in auds)
            {
                if (File.Exists(file)) targetAudio.Items.Add(file);
            }
            // Video
            var vids = Helper.LoadSrcVideo();
            // Video follows the same rules as image and audio.
            foreach (var file in vids)
            {
                if (File.Exists(file) && !sourceVideo.Items.Any(i => i.FileName == file)) sourceVideo.Items.Add(file);
            }
            vids = Helper.LoadTargetVideo();
            foreach (var file in vids)
            {
                if (File.Exists(file)) targetVideo.Items.Add(file);
            }
        }



        /// <summary>
        /// Modal; settings changed in the dialog are not re-read by this form afterwards.
        /// </summary>
        private void bnOptions_Click(object sender, EventArgs e)
        {
            var def = new Options();
            def.ShowDialog();
        }

        /// <summary>
        /// Modal about box.
        /// </summary>
        private void bnAbout_Click(object sender, EventArgs e)
        {
            var def = new About();
            def.ShowDialog();
        }

        /// <summary>
        /// Opens the donation page in the default browser; any failure is ignored.
        /// </summary>
        private void tsbRegister_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor-site.example/donate/");
            }
            catch
            {
                //
            }
        }

        /// <summary>
        /// bFive is passed as sender on purpose, since bnConvertV_Click compares the sender's Name
        /// to turn on fiveMins.
        /// </summary>
        private void bFive_Click(object sender, EventArgs e)
        {
            // e is passed as null; bnConvertV_Click never reads it.
            bnConvertV_Click(bFive, null);
        }

        /// <summary>
        /// Opens the ideas page in the default browser; any failure is ignored.
        /// </summary>
        private void lIdeas_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor-site.example/ideas/");
            }
            catch
            {
                //
            }
        }

        /// <summary>
        /// Disposing components releases the designer's non-control components; the base call
        /// disposes the form's child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always runs, whether or not components was disposed.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This is designer code for creating controls and laying them out. The order of
        /// tab.Controls.Add fixes the page indexes HighlightButton relies on. Each
        /// PersistentCacheFile is set to "" on the list views.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Main));
            splitC = new SplitContainer();
            bnCompressAll = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            pictureBox1 = new PictureBox();
            bnImage = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            bnMusic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            bnVideo = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            imageList = new Manina.Windows.Forms.ImageListView();
            targetList = new Manina.Windows.Forms.ImageListView();
            picMenu = new ContextMenuStrip(components);
            bnNormal = new ToolStripMenuItem();
            bnStretch = new ToolStripMenuItem();
            bnZoom = new ToolStripMenuItem();
            sourceVideo = new Manina.Windows.Forms.ImageListView();
            targetVideo = new Manina.Windows.Forms.ImageListView();
            sourceAudio = new Manina.Windows.Forms.ImageListView();
            targetAudio = new Manina.Windows.Forms.ImageListView();
            fileListLarge = new ImageList(components);
            fileListSmall = new ImageList(components);
            toolStrip1 = new ToolStrip();
            toolStripSeparator6 = new ToolStripSeparator();
            bnAbout = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            bnOptions = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbUpdates = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsbHelp = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            tsbHome = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            tsbRegister = new ToolStripButton();
            panel1 = new Panel();
            fBrowse = new FolderBrowserDialog();
            openFileDialog1 = new OpenFileDialog();
            bgAdding = new BackgroundWorker();
            tray = new NotifyIcon(components);
            tt = new ToolTip(components);
            filterImageSource = new BindingSource(components);
            filterVideoSource = new BindingSource(components);
            filterAudioSource = new BindingSource(components);
            kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(components);
            kryptonCheckSet = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(components);
            lIdeas = new LinkLabel();
            tab = new TablessControl();
            tabImage = new TabPage();
            tableLayoutPanel1 = new TableLayoutPanel();
            tImageFolder = new TextBox();
            bnAddImage = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnRemoveImage = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnClearImages = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnThumbnails = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnSmallIcons = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnDetails = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnRefresh = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnImageUp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnImageBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            cFilterImage = new ComboBox();
            label3 = new Label();
            cThumbSize = new ComboBox();
            label1 = new Label();
            bnAddAllImages = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            label2 = new Label();
            chTargetFolder = new CheckBox();
            txImageOutputFolder = new TextBox();
            bnGalery = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnCompress = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            cImageOutputFormat = new ComboBox();
            picTarget = new PictureBox();
            bnBrowseTarget = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            qualityTrack = new XComponent.SliderBar.MACTrackBar();
            tabVideo = new TabPage();
            tableLayoutPanel2 = new TableLayoutPanel();
            tVideoFolder = new TextBox();
            bnAddVideo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnRemoveVideo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bVideoBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnRemoveAllVideos = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            cFilterVideo = new ComboBox();
            bnAddAllVideos = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            label10 = new Label();
            label4 = new Label();
            tOutVideo = new TextBox();
            videoQ = new XComponent.SliderBar.MACTrackBar();
            bnPreview = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnConvertV = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnOutVideo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            cVideoC = new ComboBox();
            bFive = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            tabAudio = new TabPage();
            tableLayoutPanel3 = new TableLayoutPanel();
            tAudioFolder = new TextBox();
            bnAddAudio = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnRemoveAudio = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bAudioBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnClearAudio = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            cFilterAudio = new ComboBox();
            bnAddAllAudio = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            qualityAudio = new XComponent.SliderBar.MACTrackBar();
            label21 = new Label();
            bnOutAudio = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            label5 = new Label();
            tOutAudio = new TextBox();
            bnPreviewAudio = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bnCompressAudio = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            cAudioFormat = new ComboBox();
            splitC.Panel1.SuspendLayout();
            splitC.Panel2.SuspendLayout();
            splitC.SuspendLayout();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            picMenu.SuspendLayout();
            toolStrip1.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)(filterImageSource)).BeginInit();
            ((ISupportInitialize)(filterVideoSource)).BeginInit();
            ((ISupportInitialize)(filterAudioSource)).BeginInit();
            ((ISupportInitialize)(kryptonCheckSet)).BeginInit();
            tab.SuspendLayout();
            tabImage.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(picTarget)).BeginInit();
            tabVideo.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tabAudio.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // splitC
            // 
            splitC.BackColor = Color.Transparent;
            splitC.Dock = DockStyle.Fill;
            splitC.FixedPanel = FixedPanel.Panel1;
            splitC.Location = new Point(0, 0);
            splitC.Name = "splitC";
            splitC.Panel1.BackColor = Color.Transparent;
            splitC.Panel1.Controls.Add(lIdeas);
            splitC.Panel1.Controls.Add(bnCompressAll);
            splitC.Panel1.Controls.Add(pictureBox1);
            splitC.Panel1.Controls.Add(bnImage);
            splitC.Panel1.Controls.Add(bnMusic);
            splitC.Panel1.Controls.Add(bnVideo);
            splitC.Panel2.BackColor = Color.Transparent;
            splitC.Panel2.Controls.Add(tab);
            splitC.Size = new Size(884, 601);
            splitC.SplitterDistance = 209;
            splitC.TabIndex = 0;
            // 
            // bnCompressAll
            // 
            bnCompressAll.BackgroundImage = Properties.Resources.All;
            bnCompressAll.BackgroundImageLayout = ImageLayout.Zoom;
            bnCompressAll.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            bnCompressAll.ForeColor = SystemColors.ButtonFace;
            bnCompressAll.Location = new Point(12, 292);
            bnCompressAll.Name = "bnCompressAll";
            bnCompressAll.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleOrange;
            bnCompressAll.Size = new Size(188, 85);
            bnCompressAll.StateCommon.Back.Image = Properties.Resources.All;
            bnCompressAll.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterLeft;
            bnCompressAll.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            bnCompressAll.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            bnCompressAll.StateDisabled.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            bnCompressAll.TabIndex = 4;
            bnCompressAll.Values.Text = "Compress\r\n       All";
            bnCompressAll.Click += bnCompressAll_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBox1.Image = Properties.Resources.logo_smaller;
            pictureBox1.Location = new Point(12, 383);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(188, 168);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            // 
            // bnImage
            // 
            bnImage.BackgroundImage = Properties.Resources.Pictures;
            bnImage.BackgroundImageLayout = ImageLayout.Zoom;
            bnImage.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            bnImage.ForeColor = SystemColors.ButtonFace;
            bnImage.Location = new Point(12, 191);
            bnImage.Name = "bnImage";
            bnImage.Size = new Size(188, 85);
            bnImage.StateCommon.Back.Image = Properties.Resources.Pictures;
            bnImage.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TopRight;
            bnImage.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            bnImage.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            bnImage.StateDisabled.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            bnImage.TabIndex = 2;
            bnImage.Values.Text = "     Image\r\nCompressor";
            bnImage.Click += bnImage_Click;
            // 
            // bnMusic
            // 
            bnMusic.BackgroundImage = Properties.Resources.Ear_Phone;
            bnMusic.BackgroundImageLayout = ImageLayout.Zoom;
            bnMusic.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            bnMusic.ForeColor = SystemColors.ButtonFace;
            bnMusic.Location = new Point(12, 100);
            bnMusic.Name = "bnMusic";
            bnMusic.Size = new Size(188, 85);
            bnMusic.StateCommon.Back.Image = Properties.Resources.Ear_Phone;
            bnMusic.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            bnMusic.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            bnMusic.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            bnMusic.StateDisabled.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            bnMusic.TabIndex = 1;
            bnMusic.Values.Text = "      Audio\r\nCompressor";
            bnMusic.Click += bnMusic_Click;
            // 
            // bnVideo
            // 
            bnVideo.BackgroundImage = Properties.Resources.Cam;
            bnVideo.BackgroundImageLayout = ImageLayout.Zoom;
            bnVideo.Checked = true;
            bnVideo.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            bnVideo.ForeColor = SystemColors.ButtonFace;
            bnVideo.Location = new Point(12, 9);
            bnVideo.Name = "bnVideo";
            bnVideo.Size = new Size(188, 85);
            bnVideo.StateCommon.Back.Image = Properties.Resources.Cam;
            bnVideo.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TopRight;
            bnVideo.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            bnVideo.StateDisabled.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            bnVideo.TabIndex = 0;
            bnVideo.Values.Text = "     Video\r\nCompressor";
            bnVideo.Click += bnVideo_Click;
            // 
            // imageList
            // 
            imageList.AllowDrag = true;
            imageList.AllowDrop = true;
            imageList.BorderStyle = BorderStyle.FixedSingle;
            imageList.ColumnHeaderFont = new Font("Microsoft Sans Serif", 8.25F);
            tableLayoutPanel1.SetColumnSpan(imageList, 17);
            imageList.DefaultImage = Properties.Resources.default_user_300x300;
            imageList.Dock = DockStyle.Fill;
            imageList.ErrorImage = Properties.Resources.symbol_error;
            imageList.GroupHeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            imageList.Location = new Point(3, 33);
            imageList.Name = "imageList";
            imageList.PersistentCacheFile = "";
            imageList.PersistentCacheSize = 100L;
            imageList.Size = new Size(660, 200);
            imageList.TabIndex = 15;
            imageList.DropFiles += imageList_DropFiles;
            imageList.SelectionChanged += imageList_SelectionChanged;
            // 
            // targetList
            // 
            targetList.AllowDrop = true;
            targetList.BorderStyle = BorderStyle.FixedSingle;
            targetList.ColumnHeaderFont = new Font("Microsoft Sans Serif", 8.25F);
            tableLayoutPanel1.SetColumnSpan(targetList, 11);
            targetList.DefaultImage = Properties.Resources.default_user_300x300;
            targetList.Dock = DockStyle.Fill;
            targetList.ErrorImage = Properties.Resources.symbol_error;
            targetList.GroupHeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            targetList.Location = new Point(3, 271);
            targetList.Name = "targetList";
            targetList.PersistentCacheFile = "";
            targetList.PersistentCacheSize = 100L;
            tableLayoutPanel1.SetRowSpan(targetList, 2);
            targetList.Size = new Size(474, 228);
            targetList.TabIndex = 16;
            targetList.View = Manina.Windows.Forms.View.Details;
            targetList.DropFiles += targetList_DropFiles;
            targetList.SelectionChanged += targetList_SelectionChanged;
            targetList.ItemCollectionChanged += targetList_ItemCollectionChanged;
            targetList.DragOver += targetList_DragOver;
            // 
            // picMenu
            // 
            picMenu.Items.AddRange(new ToolStripItem[] {
                bnNormal,
                bnStretch,
                bnZoom});
            picMenu.Name = "picMenu";
            picMenu.Size = new Size(115, 70);
            picMenu.ItemClicked += picMenu_ItemClicked;
            // 
            // bnNormal
            // 
            bnNormal.ForeColor = SystemColors.ButtonFace;
            bnNormal.Image = Properties.Resources.spin_alt_16x16;
            bnNormal.Name = "bnNormal";
            bnNormal.Size = new Size(114, 22);
            bnNormal.Text = "Normal";
            // 
            // bnStretch
            // 
            bnStretch.ForeColor = SystemColors.ButtonFace;
            bnStretch.Image = Properties.Resources.move_alt1_16x16;
            bnStretch.Name = "bnStretch";
            bnStretch.Size = new Size(114, 22);
            bnStretch.Text = "Stretch";
            // 
            // bnZoom
            // 
            bnZoom.ForeColor = SystemColors.ButtonFace;
            bnZoom.Image = Properties.Resources.magnifying_glass_16x16;
            bnZoom.Name = "bnZoom";
            bnZoom.Size = new Size(114, 22);
            bnZoom.Text = "Zoom";
            // 
            // sourceVideo
            // 
            sourceVideo.AllowDrag = true;
            sourceVideo.AllowDrop = true;
            sourceVideo.ColumnHeaderFont = new Font("Microsoft Sans Serif", 8.25F);
            tableLayoutPanel2.SetColumnSpan(sourceVideo, 11);
            sourceVideo.Dock = DockStyle.Fill;
            sourceVideo.GroupHeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            sourceVideo.Location = new Point(3, 33);
            sourceVideo.Name = "sourceVideo";
            sourceVideo.PersistentCacheFile = "";
            sourceVideo.PersistentCacheSize = 100L;
            tableLayoutPanel2.SetRowSpan(sourceVideo, 2);
            sourceVideo.Size = new Size(665, 204);
            sourceVideo.TabIndex = 0;
            sourceVideo.View = Manina.Windows.Forms.View.Details;
            sourceVideo.DropFiles += sourceVideo_DropFiles;
            // 
            // targetVideo
            // 
            targetVideo.AllowDrop = true;
            targetVideo.ColumnHeaderFont = new Font("Microsoft Sans Serif", 8.25F);
            tableLayoutPanel2.SetColumnSpan(targetVideo, 11);
            targetVideo.Dock = DockStyle.Fill;
            targetVideo.GroupHeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            targetVideo.Location = new Point(3, 273);
            targetVideo.Name = "targetVideo";
            targetVideo.PersistentCacheFile = "";
            targetVideo.PersistentCacheSize = 100L;
            tableLayoutPanel2.SetRowSpan(targetVideo, 2);
            targetVideo.Size = new Size(665, 205);
            targetVideo.TabIndex = 8;
            targetVideo.View = Manina.Windows.Forms.View.Details;
            targetVideo.DropFiles += targetVideo_DropFiles;
            targetVideo.SelectionChanged += targetVideo_SelectionChanged;
            // 
            // sourceAudio
            // 
            sourceAudio.AllowDrag = true;
            sourceAudio.AllowDrop = true;
            sourceAudio.ColumnHeaderFont = new Font("Microsoft Sans Serif", 8.25F);
            tableLayoutPanel3.SetColumnSpan(sourceAudio, 11);
            sourceAudio.Dock = DockStyle.Fill;
            sourceAudio.GroupHeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            sourceAudio.Location = new Point(3, 33);
            sourceAudio.Name = "sourceAudio";
            sourceAudio.PersistentCacheFile = "";
            sourceAudio.PersistentCacheSize = 100L;
            tableLayoutPanel3.SetRowSpan(sourceAudio, 2);
            sourceAudio.Size = new Size(665, 204);
            sourceAudio.TabIndex = 0;
            sourceAudio.View = Manina.Windows.Forms.View.Details;
            sourceAudio.DropFiles += sourceAudio_DropFiles;
            // 
            // targetAudio
            // 
            targetAudio.AllowDrop = true;
            targetAudio.ColumnHeaderFont = new Font("Microsoft Sans Serif", 8.25F);
            tableLayoutPanel3.SetColumnSpan(targetAudio, 11);
            targetAudio.Dock = DockStyle.Fill;
            targetAudio.GroupHeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            targetAudio.Location = new Point(3, 273);
            targetAudio.Name = "targetAudio";
            targetAudio.PersistentCacheFile = "";
            targetAudio.PersistentCacheSize = 100L;
            tableLayoutPanel3.SetRowSpan(targetAudio, 2);
            targetAudio.Size = new Size(665, 204);
            targetAudio.TabIndex = 8;
            targetAudio.View = Manina.Windows.Forms.View.Details;
            targetAudio.DropFiles += targetAudio_DropFiles;
            targetAudio.SelectionChanged += targetAudio_SelectionChanged;
            // 
            // fileListLarge
            // 
            fileListLarge.ColorDepth = ColorDepth.Depth8Bit;
            fileListLarge.ImageSize = new Size(16, 16);
            fileListLarge.TransparentColor = Color.Transparent;
            // 
            // fileListSmall
            // 
            fileListSmall.ColorDepth = ColorDepth.Depth8Bit;
            fileListSmall.ImageSize = new Size(16, 16);
            fileListSmall.TransparentColor = Color.Transparent;
            // 
            // toolStrip1
            // 
            toolStrip1.Font = new Font("Segoe UI", 9F);
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripSeparator6,
                bnAbout,
                toolStripSeparator4,
                bnOptions,
                toolStripSeparator1,
                tsbUpdates,
                toolStripSeparator2,
                tsbHelp,
                toolStripSeparator3,
                tsbHome,
                toolStripSeparator5,
                tsbRegister});
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(884, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Alignment = ToolStripItemAlignment.Right;
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(6, 25);
            // 
            // bnAbout
            // 
            bnAbout.Alignment = ToolStripItemAlignment.Right;
            bnAbout.Image = Properties.Resources.aperture_alt_16x16;
            bnAbout.ImageTransparentColor = Color.Magenta;
            bnAbout.Name = "bnAbout";
            bnAbout.Size = new Size(60, 22);
            bnAbout.Text = "About";
            bnAbout.Click += bnAbout_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Alignment = ToolStripItemAlignment.Right;
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 25);
            // 
            // bnOptions
            // 
            bnOptions.Alignment = ToolStripItemAlignment.Right;
            bnOptions.Image = Properties.Resources.wrench_16x16;
            bnOptions.ImageTransparentColor = Color.Magenta;
            bnOptions.Margin = new Padding(0, 1, 1, 2);
            bnOptions.Name = "bnOptions";
            bnOptions.Size = new Size(69, 22);
            bnOptions.Text = "Options";
            bnOptions.Click += bnOptions_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Alignment = ToolStripItemAlignment.Right;
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsbUpdates
            // 
            tsbUpdates.Alignment = ToolStripItemAlignment.Right;
            tsbUpdates.Image = Properties.Resources.Billboard16;
            tsbUpdates.ImageTransparentColor = Color.Magenta;
            tsbUpdates.Margin = new Padding(0, 1, 1, 2);
            tsbUpdates.Name = "tsbUpdates";
            tsbUpdates.Size = new Size(124, 22);
            tsbUpdates.Text = "Check for Updates";
            tsbUpdates.Click += tsbUpdates_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Alignment = ToolStripItemAlignment.Right;
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            // 
            // tsbHelp
            // 
            tsbHelp.Alignment = ToolStripItemAlignment.Right;
            tsbHelp.Image = Properties.Resources.Info16;
            tsbHelp.ImageTransparentColor = Color.Magenta;
            tsbHelp.Name = "tsbHelp";
            tsbHelp.Size = new Size(90, 22);
            tsbHelp.Text = "Help Online";
            tsbHelp.Click += tsbHelp_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Alignment = ToolStripItemAlignment.Right;
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);
            // 
            // tsbHome
            // 
            tsbHome.Alignment = ToolStripItemAlignment.Right;
            tsbHome.Image = Properties.Resources.Home16;
            tsbHome.ImageTransparentColor = Color.Magenta;
            tsbHome.Name = "tsbHome";
            tsbHome.Size = new Size(86, 22);
            tsbHome.Text = "Homepage";
            tsbHome.Click += tsbHome_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Alignment = ToolStripItemAlignment.Right;
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 25);
            // 
            // tsbRegister
            // 
            tsbRegister.Alignment = ToolStripItemAlignment.Right;
            tsbRegister.Image = Properties.Resources.aperture_alt_16x16;
            tsbRegister.ImageTransparentColor = Color.Magenta;
            tsbRegister.Name = "tsbRegister";
            tsbRegister.Size = new Size(74, 22);
            tsbRegister.Text = "DONATE";
            tsbRegister.Click += tsbRegister_Click;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ControlDark;
            panel1.Controls.Add(splitC);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 25);
            panel1.Name = "panel1";
            panel1.Size = new Size(884, 601);
            panel1.TabIndex = 2;
            // 
            // fBrowse
            // 
            fBrowse.ShowNewFolderButton = false;
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // bgAdding
            // 
            bgAdding.WorkerReportsProgress = true;
            bgAdding.DoWork += bgAdding_DoWork;
            bgAdding.ProgressChanged += bgAdding_ProgressChanged;
            bgAdding.RunWorkerCompleted += bgAdding_RunWorkerCompleted;
            // 
            // tray
            // 
            tray.BalloonTipText = "DrariNor is minimized, double click to show.";
            tray.BalloonTipTitle = "DrariNor";
            tray.Icon = ((System.Drawing.Icon)(resources.GetObject("tray.Icon")));
            tray.Text = "DrariNor";
            tray.BalloonTipClosed += tray_BalloonTipClosed;
            tray.MouseDoubleClick += tray_MouseDoubleClick;
            // 
            // tt
            // 
            tt.ForeColor = SystemColors.ButtonFace;
            // 
            // kryptonManager
            // 
            kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.SparkleBlue;
            // 
            // kryptonCheckSet
            // 
            kryptonCheckSet.CheckButtons.Add(bnImage);
            kryptonCheckSet.CheckButtons.Add(bnMusic);
            kryptonCheckSet.CheckButtons.Add(bnVideo);
            kryptonCheckSet.CheckedButton = bnVideo;
            // 
            // lIdeas
            // 
            lIdeas.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lIdeas.AutoSize = true;
            lIdeas.Location = new Point(8, 554);
            lIdeas.Name = "lIdeas";
            lIdeas.Size = new Size(159, 39);
            lIdeas.TabIndex = 6;
            lIdeas.TabStop = true;
            lIdeas.Text = "Submit your ideas\r\nVote for the next APP\r\nWe'll make it FREE to the world!";
            lIdeas.LinkClicked += lIdeas_LinkClicked;
            // 
            // tab
            // 
            tab.Controls.Add(tabImage);
            tab.Controls.Add(tabVideo);
            tab.Controls.Add(tabAudio);
            tab.Dock = DockStyle.Fill;
            tab.Location = new Point(0, 0);
            tab.Name = "tab";
            tab.SelectedIndex = 0;
            tab.Size = new Size(671, 601);
            tab.TabIndex = 0;
            // 
            // tabImage
            // 
            tabImage.BackColor = SystemColors.ControlDark;
            tabImage.Controls.Add(tableLayoutPanel1);
            tabImage.Location = new Point(0, 0);
            tabImage.Name = "tabImage";
            tabImage.Padding = new Padding(3);
            tabImage.Size = new Size(671, 601);
            tabImage.TabIndex = 0;
            tabImage.Text = "Image";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = SystemColors.ControlDark;
            tableLayoutPanel1.ColumnCount = 17;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 34F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 101F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 109F));
            tableLayoutPanel1.Controls.Add(tImageFolder, 0, 0);
            tableLayoutPanel1.Controls.Add(imageList, 0, 1);
            tableLayoutPanel1.Controls.Add(bnAddImage, 0, 2);
            tableLayoutPanel1.Controls.Add(bnRemoveImage, 4, 2);
            tableLayoutPanel1.Controls.Add(bnClearImages, 5, 2);
            tableLayoutPanel1.Controls.Add(bnThumbnails, 11, 0);
            tableLayoutPanel1.Controls.Add(bnSmallIcons, 10, 0);
            tableLayoutPanel1.Controls.Add(bnDetails, 9, 0);
            tableLayoutPanel1.Controls.Add(bnRefresh, 8, 0);
            tableLayoutPanel1.Controls.Add(targetList, 0, 3);
            tableLayoutPanel1.Controls.Add(bnImageUp, 7, 0);
            tableLayoutPanel1.Controls.Add(bnImageBrowse, 6, 0);
            tableLayoutPanel1.Controls.Add(cFilterImage, 14, 2);
            tableLayoutPanel1.Controls.Add(label3, 14, 0);
            tableLayoutPanel1.Controls.Add(cThumbSize, 15, 0);
            tableLayoutPanel1.Controls.Add(label1, 0, 5);
            tableLayoutPanel1.Controls.Add(bnAddAllImages, 1, 2);
            tableLayoutPanel1.Controls.Add(label2, 0, 6);
            tableLayoutPanel1.Controls.Add(chTargetFolder, 1, 6);
            tableLayoutPanel1.Controls.Add(txImageOutputFolder, 2, 6);
            tableLayoutPanel1.Controls.Add(bnGalery, 12, 0);
            tableLayoutPanel1.Controls.Add(bnCompress, 16, 7);
            tableLayoutPanel1.Controls.Add(cImageOutputFormat, 1, 5);
            tableLayoutPanel1.Controls.Add(picTarget, 11, 3);
            tableLayoutPanel1.Controls.Add(bnBrowseTarget, 8, 6);
            tableLayoutPanel1.Controls.Add(qualityTrack, 11, 5);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 8;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.Size = new Size(665, 595);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // tImageFolder
            // 
            tImageFolder.Anchor = AnchorStyles.None;
            tableLayoutPanel1.SetColumnSpan(tImageFolder, 6);
            tImageFolder.Location = new Point(3, 5);
            tImageFolder.Name = "tImageFolder";
            tImageFolder.Size = new Size(314, 20);
            tImageFolder.TabIndex = 2;
            tImageFolder.TextChanged += tFolder_TextChanged;
            // 
            // bnAddImage
            // 
            bnAddImage.Anchor = AnchorStyles.None;
            bnAddImage.ForeColor = SystemColors.ActiveCaptionText;
            bnAddImage.Location = new Point(10, 239);
            bnAddImage.Name = "bnAddImage";
            bnAddImage.Size = new Size(64, 26);
            bnAddImage.TabIndex = 11;
            bnAddImage.Values.Text = "Add";
            bnAddImage.Click += bnAdd_Click;
            // 
            // bnRemoveImage
            // 
            bnRemoveImage.Anchor = AnchorStyles.None;
            bnRemoveImage.ForeColor = SystemColors.ActiveCaptionText;
            bnRemoveImage.Location = new Point(176, 239);
            bnRemoveImage.Name = "bnRemoveImage";
            bnRemoveImage.Size = new Size(64, 26);
            bnRemoveImage.TabIndex = 13;
            bnRemoveImage.Values.Text = "Remove";
            bnRemoveImage.Click += bnRemove_Click;
            // 
            // bnClearImages
            // 
            bnClearImages.Anchor = AnchorStyles.None;
            bnClearImages.ForeColor = SystemColors.ActiveCaptionText;
            bnClearImages.Location = new Point(259, 239);
            bnClearImages.Name = "bnClearImages";
            bnClearImages.Size = new Size(58, 26);
            bnClearImages.TabIndex = 14;
            bnClearImages.Values.Text = "Clear";
            bnClearImages.Click += bnClear_Click;
            // 
            // bnThumbnails
            // 
            bnThumbnails.Anchor = AnchorStyles.None;
            bnThumbnails.BackgroundImage = Properties.Resources.thumbs;
            bnThumbnails.BackgroundImageLayout = ImageLayout.Zoom;
            bnThumbnails.ForeColor = SystemColors.ControlDarkDark;
            bnThumbnails.Location = new Point(483, 3);
            bnThumbnails.Name = "bnThumbnails";
            bnThumbnails.Size = new Size(25, 24);
            bnThumbnails.StateCommon.Back.Image = Properties.Resources.thumbs;
            bnThumbnails.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            bnThumbnails.TabIndex = 8;
            tt.SetToolTip(bnThumbnails, "Thumbnail View");
            bnThumbnails.Values.Text = "";
            bnThumbnails.Click += bnThumbnails_Click;
            // 
            // bnSmallIcons
            // 
            bnSmallIcons.Anchor = AnchorStyles.None;
            bnSmallIcons.BackgroundImage = Properties.Resources.pane;
            bnSmallIcons.BackgroundImageLayout = ImageLayout.Zoom;
            bnSmallIcons.ForeColor = SystemColors.ControlDarkDark;
            bnSmallIcons.Location = new Point(451, 3);
            bnSmallIcons.Name = "bnSmallIcons";
            bnSmallIcons.Size = new Size(25, 24);
            bnSmallIcons.StateCommon.Back.Image = Properties.Resources.pane;
            bnSmallIcons.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            bnSmallIcons.TabIndex = 7;
            tt.SetToolTip(bnSmallIcons, "Pane View");
            bnSmallIcons.Values.Text = "";
            bnSmallIcons.Click += bnSmallIcons_Click;
            // 
            // bnDetails
            // 
            bnDetails.Anchor = AnchorStyles.None;
            bnDetails.BackgroundImage = Properties.Resources.Details;
            bnDetails.BackgroundImageLayout = ImageLayout.Stretch;
            bnDetails.ForeColor = SystemColors.ControlDarkDark;
            bnDetails.Location = new Point(419, 3);
            bnDetails.Name = "bnDetails";
            bnDetails.Size = new Size(25, 24);
            bnDetails.StateCommon.Back.Image = Properties.Resources.Details;
            bnDetails.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            bnDetails.TabIndex = 6;
            tt.SetToolTip(bnDetails, "Details View");
            bnDetails.Values.Text = "";
            bnDetails.Click += bnDetails_Click;
            // 
            // bnRefresh
            // 
            bnRefresh.Anchor = AnchorStyles.None;
            bnRefresh.BackgroundImage = Properties.Resources.reload;
            bnRefresh.BackgroundImageLayout = ImageLayout.Zoom;
            bnRefresh.ForeColor = SystemColors.ControlDarkDark;
            bnRefresh.Location = new Point(387, 3);
            bnRefresh.Name = "bnRefresh";
            bnRefresh.Size = new Size(25, 24);
            bnRefresh.StateCommon.Back.Image = Properties.Resources.reload;
            bnRefresh.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            bnRefresh.TabIndex = 5;
            tt.SetToolTip(bnRefresh, "Refresh");
            bnRefresh.Values.Text = "";
            bnRefresh.Click += bnRefresh_Click;
            // 
            // bnImageUp
            // 
            bnImageUp.Anchor = AnchorStyles.None;
            bnImageUp.BackgroundImage = Properties.Resources.folder_up;
            bnImageUp.BackgroundImageLayout = ImageLayout.Stretch;
            bnImageUp.ForeColor = SystemColors.ControlDarkDark;
            bnImageUp.Location = new Point(355, 3);
            bnImageUp.Name = "bnImageUp";
            bnImageUp.Size = new Size(25, 24);
            bnImageUp.StateCommon.Back.Image = Properties.Resources.folder_up;
            bnImageUp.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            bnImageUp.TabIndex = 4;
            tt.SetToolTip(bnImageUp, "Folder Up");
            bnImageUp.Values.Text = "";
            bnImageUp.Click += bnUp_Click;
            // 
            // bnImageBrowse
            // 
            bnImageBrowse.Anchor = AnchorStyles.None;
            bnImageBrowse.ForeColor = SystemColors.ControlDarkDark;
            bnImageBrowse.Location = new Point(323, 3);
            bnImageBrowse.Name = "bnImageBrowse";
            bnImageBrowse.Size = new Size(25, 24);
            bnImageBrowse.TabIndex = 3;
            bnImageBrowse.Values.Text = "...";
            bnImageBrowse.Click += bnBrowse_Click;
            // 
            // cFilterImage
            // 
            cFilterImage.Anchor = AnchorStyles.None;
            tableLayoutPanel1.SetColumnSpan(cFilterImage, 3);
            cFilterImage.DropDownStyle = ComboBoxStyle.DropDownList;
            cFilterImage.FlatStyle = FlatStyle.System;
            cFilterImage.FormattingEnabled = true;
            cFilterImage.Location = new Point(494, 241);
            cFilterImage.Name = "cFilterImage";
            cFilterImage.Size = new Size(162, 21);
            cFilterImage.TabIndex = 10;
            cFilterImage.SelectedIndexChanged += cFilter_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.None;
            label3.AutoSize = true;
            label3.Location = new Point(503, 8);
            label3.Name = "label3";
            label3.Size = new Size(64, 13);
            label3.TabIndex = 21;
            label3.Text = "Thumb size:";
            label3.Visible = false;
            // 
            // cThumbSize
            // 
            cThumbSize.Anchor = AnchorStyles.None;
            tableLayoutPanel1.SetColumnSpan(cThumbSize, 2);
            cThumbSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cThumbSize.FlatStyle = FlatStyle.System;
            cThumbSize.ForeColor = SystemColors.ButtonFace;
            cThumbSize.FormattingEnabled = true;
            cThumbSize.Items.AddRange(new object[] {
                "96 x 96",
                "120 x 120",
                "200 x 200"});
            cThumbSize.Location = new Point(595, 4);
            cThumbSize.Name = "cThumbSize";
            cThumbSize.Size = new Size(61, 21);
            cThumbSize.TabIndex = 22;
            cThumbSize.SelectedIndexChanged += cThumbSize_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.None;
            label1.AutoSize = true;
            label1.Location = new Point(5, 510);
            label1.Name = "label1";
            label1.Size = new Size(74, 13);
            label1.TabIndex = 17;
            label1.Text = "Output format:";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // bnAddAllImages
            // 
            bnAddAllImages.Anchor = AnchorStyles.None;
            tableLayoutPanel1.SetColumnSpan(bnAddAllImages, 3);
            bnAddAllImages.ForeColor = SystemColors.ActiveCaptionText;
            bnAddAllImages.Location = new Point(90, 239);
            bnAddAllImages.Name = "bnAddAllImages";
            bnAddAllImages.Size = new Size(64, 26);
            bnAddAllImages.TabIndex = 12;
            bnAddAllImages.Values.Text = "Add All";
            bnAddAllImages.Click += bnAddAll_Click;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.None;
            label2.AutoSize = true;
            label2.Location = new Point(6, 541);
            label2.Name = "label2";
            label2.Size = new Size(71, 13);
            label2.TabIndex = 19;
            label2.Text = "Output folder:";
            // 
            // chTargetFolder
            // 
            chTargetFolder.AutoSize = true;
            chTargetFolder.Checked = true;
            chTargetFolder.CheckState = CheckState.Checked;
            chTargetFolder.Dock = DockStyle.Left;
            chTargetFolder.Location = new Point(87, 534);
            chTargetFolder.Name = "chTargetFolder";
            chTargetFolder.Size = new Size(15, 27);
            chTargetFolder.TabIndex = 27;
            chTargetFolder.CheckedChanged += chTargetFolder_CheckedChanged;
            // 
            // txImageOutputFolder
            // 
            txImageOutputFolder.Anchor = AnchorStyles.None;
            tableLayoutPanel1.SetColumnSpan(txImageOutputFolder, 6);
            txImageOutputFolder.Location = new Point(110, 537);
            txImageOutputFolder.Name = "txImageOutputFolder";
            txImageOutputFolder.Size = new Size(271, 20);
            txImageOutputFolder.TabIndex = 20;
            // 
            // bnGalery
            // 
            bnGalery.Anchor = AnchorStyles.None;
            bnGalery.BackgroundImage = Properties.Resources.galery;
            bnGalery.BackgroundImageLayout = ImageLayout.Zoom;
            bnGalery.ForeColor = SystemColors.ControlDarkDark;
            bnGalery.Location = new Point(515, 3);
            bnGalery.Name = "bnGalery";
            bnGalery.Size = new Size(25, 24);
            bnGalery.StateCommon.Back.Image = Properties.Resources.galery;
            bnGalery.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            bnGalery.TabIndex = 23;
            tt.SetToolTip(bnGalery, "Gallery View");
            bnGalery.Values.Text = "";
            bnGalery.Click += bnGalery_Click;
            // 
            // bnCompress
            // 
            bnCompress.Anchor = AnchorStyles.None;
            bnCompress.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            bnCompress.ForeColor = SystemColors.ActiveCaptionText;
            bnCompress.Location = new Point(562, 567);
            bnCompress.Name = "bnCompress";
            bnCompress.Size = new Size(99, 24);
            bnCompress.TabIndex = 14;
            tt.SetToolTip(bnCompress, "Compress Images");
            bnCompress.Values.Text = "Compress";
            bnCompress.Click += bnCompress_Click;
            // 
            // cImageOutputFormat
            // 
            tableLayoutPanel1.SetColumnSpan(cImageOutputFormat, 7);
            cImageOutputFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cImageOutputFormat.FlatStyle = FlatStyle.System;
            cImageOutputFormat.FormattingEnabled = true;
            cImageOutputFormat.Items.AddRange(new object[] {
                "Original",
                "JPEG Format (*.jpeg)",
                "BMP Format (*.bmp)",
                "GIF Format (*.gif)",
                "PNG Format (*.png)",
                "JPEG2000 Format (*.jp2)",
                "TIFF Format (*.tif)"});
            cImageOutputFormat.Location = new Point(87, 505);
            cImageOutputFormat.Name = "cImageOutputFormat";
            cImageOutputFormat.Size = new Size(294, 21);
            cImageOutputFormat.TabIndex = 18;
            cImageOutputFormat.SelectedIndexChanged += cOutputFormat_SelectedIndexChanged;
            // 
            // picTarget
            // 
            picTarget.BorderStyle = BorderStyle.FixedSingle;
            tableLayoutPanel1.SetColumnSpan(picTarget, 6);
            picTarget.ContextMenuStrip = picMenu;
            picTarget.Dock = DockStyle.Fill;
            picTarget.Location = new Point(483, 271);
            picTarget.Name = "picTarget";
            tableLayoutPanel1.SetRowSpan(picTarget, 2);
            picTarget.Size = new Size(180, 228);
            picTarget.SizeMode = PictureBoxSizeMode.StretchImage;
            picTarget.TabIndex = 25;
            picTarget.TabStop = false;
            // 
            // bnBrowseTarget
            // 
            bnBrowseTarget.Anchor = AnchorStyles.None;
            tableLayoutPanel1.SetColumnSpan(bnBrowseTarget, 3);
            bnBrowseTarget.ForeColor = SystemColors.ActiveCaptionText;
            bnBrowseTarget.Location = new Point(387, 534);
            bnBrowseTarget.Name = "bnBrowseTarget";
            bnBrowseTarget.Size = new Size(90, 27);
            bnBrowseTarget.TabIndex = 29;
            bnBrowseTarget.Values.Text = "Browse";
            bnBrowseTarget.Click += bnBrowseTarget_Click;
            // 
            // qualityTrack
            // 
            qualityTrack.AutoTickText = false;
            qualityTrack.BackColor = Color.Transparent;
            qualityTrack.BorderColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel1.SetColumnSpan(qualityTrack, 6);
            qualityTrack.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            qualityTrack.ForeColor = SystemColors.ButtonFace;
            qualityTrack.IndentHeight = 6;
            qualityTrack.Location = new Point(490, 505);
            qualityTrack.Margin = new Padding(10, 3, 10, 3);
            qualityTrack.Maximum = 4;
            qualityTrack.Minimum = 0;
            qualityTrack.Name = "qualityTrack";
            qualityTrack.Padding = new Padding(10, 0, 10, 0);
            qualityTrack.Size = new Size(166, 42);
            qualityTrack.TabIndex = 35;
            qualityTrack.TabStop = false;
            qualityTrack.TextTickStyle = TickStyle.TopLeft;
            qualityTrack.TickColor = SystemColors.ButtonFace;
            qualityTrack.TickHeight = 3;
            qualityTrack.TickStyle = TickStyle.TopLeft;
            qualityTrack.TrackerColor = Color.FromArgb(24, 130, 198);
            qualityTrack.TrackerSize = new Size(12, 12);
            qualityTrack.TrackLineColor = Color.FromArgb(90, 93, 90);
            qualityTrack.TrackLineHeight = 3;
            qualityTrack.Value = 3;
            qualityTrack.ValueChanged += qualityTrack_ValueChanged;
            // 
            // tabVideo
            // 
            tabVideo.Controls.Add(tableLayoutPanel2);
            tabVideo.Location = new Point(0, 0);
            tabVideo.Name = "tabVideo";
            tabVideo.Size = new Size(671, 601);
            tabVideo.TabIndex = 2;
            tabVideo.Text = "Video";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = SystemColors.ControlDark;
            tableLayoutPanel2.ColumnCount = 11;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 19F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 111F));
            tableLayoutPanel2.Controls.Add(tVideoFolder, 0, 0);
            tableLayoutPanel2.Controls.Add(sourceVideo, 0, 1);
            tableLayoutPanel2.Controls.Add(targetVideo, 0, 4);
            tableLayoutPanel2.Controls.Add(bnAddVideo, 0, 3);
            tableLayoutPanel2.Controls.Add(bnRemoveVideo, 3, 3);
            tableLayoutPanel2.Controls.Add(bVideoBrowse, 4, 0);
            tableLayoutPanel2.Controls.Add(bnRemoveAllVideos, 4, 3);
            tableLayoutPanel2.Controls.Add(cFilterVideo, 8, 3);
            tableLayoutPanel2.Controls.Add(bnAddAllVideos, 1, 3);
            tableLayoutPanel2.Controls.Add(label10, 0, 7);
            tableLayoutPanel2.Controls.Add(label4, 0, 6);
            tableLayoutPanel2.Controls.Add(tOutVideo, 1, 7);
            tableLayoutPanel2.Controls.Add(videoQ, 7, 6);
            tableLayoutPanel2.Controls.Add(bnPreview, 9, 8);
            tableLayoutPanel2.Controls.Add(bnConvertV, 10, 8);
            tableLayoutPanel2.Controls.Add(bnOutVideo, 5, 7);
            tableLayoutPanel2.Controls.Add(cVideoC, 1, 6);
            tableLayoutPanel2.Controls.Add(bFive, 5, 8);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 9;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 167F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            tableLayoutPanel2.Size = new Size(671, 601);
            tableLayoutPanel2.TabIndex = 36;
            // 
            // tVideoFolder
            // 
            tVideoFolder.Anchor = AnchorStyles.None;
            tableLayoutPanel2.SetColumnSpan(tVideoFolder, 4);
            tVideoFolder.Location = new Point(3, 5);
            tVideoFolder.Name = "tVideoFolder";
            tVideoFolder.Size = new Size(246, 20);
            tVideoFolder.TabIndex = 5;
            tVideoFolder.TextChanged += tVideoFolder_TextChanged;
            // 
            // bnAddVideo
            // 
            bnAddVideo.Anchor = AnchorStyles.None;
            bnAddVideo.ForeColor = SystemColors.ActiveCaptionText;
            bnAddVideo.Location = new Point(10, 243);
            bnAddVideo.Name = "bnAddVideo";
            bnAddVideo.Size = new Size(64, 24);
            bnAddVideo.TabIndex = 17;
            bnAddVideo.Values.Text = "Add";
            bnAddVideo.Click += bnAddVideo_Click;
            // 
            // bnRemoveVideo
            // 
            bnRemoveVideo.Anchor = AnchorStyles.None;
            bnRemoveVideo.ForeColor = SystemColors.ActiveCaptionText;
            bnRemoveVideo.Location = new Point(178, 243);
            bnRemoveVideo.Name = "bnRemoveVideo";
            bnRemoveVideo.Size = new Size(64, 24);
            bnRemoveVideo.TabIndex = 19;
            bnRemoveVideo.Values.Text = "Remove";
            bnRemoveVideo.Click += bnRemoveVideo_Click;
            // 
            // bVideoBrowse
            // 
            bVideoBrowse.Anchor = AnchorStyles.Left;
            bVideoBrowse.ForeColor = SystemColors.ControlDarkDark;
            bVideoBrowse.Location = new Point(255, 3);
            bVideoBrowse.Name = "bVideoBrowse";
            bVideoBrowse.Size = new Size(25, 24);
            bVideoBrowse.TabIndex = 6;
            bVideoBrowse.Values.Text = "...";
            bVideoBrowse.Click += bVideoBrowse_Click;
            // 
            // bnRemoveAllVideos
            // 
            bnRemoveAllVideos.Anchor = AnchorStyles.None;
            bnRemoveAllVideos.ForeColor = SystemColors.ActiveCaptionText;
            bnRemoveAllVideos.Location = new Point(265, 243);
            bnRemoveAllVideos.Name = "bnRemoveAllVideos";
            bnRemoveAllVideos.Size = new Size(58, 24);
            bnRemoveAllVideos.TabIndex = 20;
            bnRemoveAllVideos.Values.Text = "Clear";
            bnRemoveAllVideos.Click += bnRemoveAllVideos_Click;
            // 
            // cFilterVideo
            // 
            cFilterVideo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.SetColumnSpan(cFilterVideo, 3);
            cFilterVideo.DropDownStyle = ComboBoxStyle.DropDownList;
            cFilterVideo.FlatStyle = FlatStyle.System;
            cFilterVideo.FormattingEnabled = true;
            cFilterVideo.Location = new Point(459, 244);
            cFilterVideo.Name = "cFilterVideo";
            cFilterVideo.Size = new Size(209, 21);
            cFilterVideo.TabIndex = 11;
            cFilterVideo.SelectedIndexChanged += cFilterVideo_SelectedIndexChanged;
            // 
            // bnAddAllVideos
            // 
            bnAddAllVideos.Anchor = AnchorStyles.None;
            tableLayoutPanel2.SetColumnSpan(bnAddAllVideos, 2);
            bnAddAllVideos.ForeColor = SystemColors.ActiveCaptionText;
            bnAddAllVideos.Location = new Point(94, 243);
            bnAddAllVideos.Name = "bnAddAllVideos";
            bnAddAllVideos.Size = new Size(64, 24);
            bnAddAllVideos.TabIndex = 18;
            bnAddAllVideos.Values.Text = "Add All";
            bnAddAllVideos.Click += bnAddAllVideos_Click;
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.None;
            label10.AutoSize = true;
            label10.Location = new Point(6, 532);
            label10.Name = "label10";
            label10.Size = new Size(71, 13);
            label10.TabIndex = 32;
            label10.Text = "Output folder:";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.None;
            label4.AutoSize = true;
            label4.Location = new Point(5, 494);
            label4.Name = "label4";
            label4.Size = new Size(74, 13);
            label4.TabIndex = 36;
            label4.Text = "Output format:";
            // 
            // tOutVideo
            // 
            tableLayoutPanel2.SetColumnSpan(tOutVideo, 4);
            tOutVideo.Dock = DockStyle.Fill;
            tOutVideo.Location = new Point(87, 529);
            tOutVideo.Margin = new Padding(3, 8, 3, 3);
            tOutVideo.Name = "tOutVideo";
            tOutVideo.Size = new Size(246, 20);
            tOutVideo.TabIndex = 33;
            // 
            // videoQ
            // 
            videoQ.AutoTickText = false;
            videoQ.BackColor = Color.Transparent;
            videoQ.BorderColor = SystemColors.ActiveBorder;
            tableLayoutPanel2.SetColumnSpan(videoQ, 4);
            videoQ.Dock = DockStyle.Fill;
            videoQ.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            videoQ.ForeColor = SystemColors.ButtonFace;
            videoQ.IndentHeight = 6;
            videoQ.Location = new Point(375, 484);
            videoQ.Maximum = 10;
            videoQ.Minimum = 0;
            videoQ.Name = "videoQ";
            videoQ.Size = new Size(293, 46);
            videoQ.TabIndex = 13;
            videoQ.TextTickStyle = TickStyle.TopLeft;
            videoQ.TickColor = SystemColors.ButtonFace;
            videoQ.TickHeight = 3;
            videoQ.TickStyle = TickStyle.TopLeft;
            videoQ.TrackerColor = Color.FromArgb(24, 130, 198);
            videoQ.TrackerSize = new Size(16, 16);
            videoQ.TrackLineColor = Color.FromArgb(90, 93, 90);
            videoQ.TrackLineHeight = 3;
            videoQ.Value = 3;
            // 
            // bnPreview
            // 
            bnPreview.Anchor = AnchorStyles.Right;
            bnPreview.Enabled = false;
            bnPreview.Location = new Point(491, 565);
            bnPreview.Name = "bnPreview";
            bnPreview.Size = new Size(66, 28);
            bnPreview.TabIndex = 22;
            bnPreview.Values.Text = "Preview";
            bnPreview.Click += bnPreview_Click;
            // 
            // bnConvertV
            // 
            bnConvertV.Anchor = AnchorStyles.Right;
            bnConvertV.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            bnConvertV.Location = new Point(563, 563);
            bnConvertV.Name = "bnConvertV";
            bnConvertV.Size = new Size(105, 32);
            bnConvertV.TabIndex = 21;
            bnConvertV.Values.Text = "Compress";
            bnConvertV.Click += bnConvertV_Click;
            // 
            // bnOutVideo
            // 
            bnOutVideo.Anchor = AnchorStyles.Left;
            bnOutVideo.ForeColor = SystemColors.ActiveCaptionText;
            bnOutVideo.Location = new Point(339, 527);
            bnOutVideo.Name = "bnOutVideo";
            bnOutVideo.Size = new Size(31, 24);
            bnOutVideo.TabIndex = 35;
            bnOutVideo.Values.Text = "...";
            bnOutVideo.Click += bnOutVideo_Click;
            // 
            // cVideoC
            // 
            cVideoC.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.SetColumnSpan(cVideoC, 4);
            cVideoC.DropDownStyle = ComboBoxStyle.DropDownList;
            cVideoC.FormattingEnabled = true;
            cVideoC.Items.AddRange(new object[] {
                "Original",
                "MP4 Format (.mp4)",
                "3GP Format (.3gp)",
                "FLV Format (.flv)",
                "AVI Format (.avi)",
                "MPG Format (.mpg)",
                "WMV Format (.wmv)",
                "MOV Format (.mov)",
                "MKV Format (.mkv)"});
            cVideoC.Location = new Point(87, 490);
            cVideoC.Name = "cVideoC";
            cVideoC.Size = new Size(246, 21);
            cVideoC.TabIndex = 37;
            // 
            // bFive
            // 
            bFive.Anchor = AnchorStyles.Right;
            tableLayoutPanel2.SetColumnSpan(bFive, 3);
            bFive.Location = new Point(378, 565);
            bFive.Name = "bFive";
            bFive.Size = new Size(75, 28);
            bFive.TabIndex = 38;
            bFive.Values.Text = "Test";
            bFive.Click += bFive_Click;
            // 
            // tabAudio
            // 
            tabAudio.Controls.Add(tableLayoutPanel3);
            tabAudio.Location = new Point(0, 0);
            tabAudio.Name = "tabAudio";
            tabAudio.Size = new Size(671, 601);
            tabAudio.TabIndex = 1;
            tabAudio.Text = "Audio";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.BackColor = SystemColors.ControlDark;
            tableLayoutPanel3.ColumnCount = 11;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 31F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 117F));
            tableLayoutPanel3.Controls.Add(tAudioFolder, 0, 0);
            tableLayoutPanel3.Controls.Add(sourceAudio, 0, 1);
            tableLayoutPanel3.Controls.Add(targetAudio, 0, 4);
            tableLayoutPanel3.Controls.Add(bnAddAudio, 0, 3);
            tableLayoutPanel3.Controls.Add(bnRemoveAudio, 3, 3);
            tableLayoutPanel3.Controls.Add(bAudioBrowse, 4, 0);
            tableLayoutPanel3.Controls.Add(bnClearAudio, 4, 3);
            tableLayoutPanel3.Controls.Add(cFilterAudio, 8, 3);
            tableLayoutPanel3.Controls.Add(bnAddAllAudio, 1, 3);
            tableLayoutPanel3.Controls.Add(qualityAudio, 7, 6);
            tableLayoutPanel3.Controls.Add(label21, 0, 7);
            tableLayoutPanel3.Controls.Add(bnOutAudio, 5, 7);
            tableLayoutPanel3.Controls.Add(label5, 0, 6);
            tableLayoutPanel3.Controls.Add(tOutAudio, 1, 7);
            tableLayoutPanel3.Controls.Add(bnPreviewAudio, 9, 8);
            tableLayoutPanel3.Controls.Add(bnCompressAudio, 10, 8);
            tableLayoutPanel3.Controls.Add(cAudioFormat, 1, 6);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(0, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 9;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.Size = new Size(671, 601);
            tableLayoutPanel3.TabIndex = 37;
            // 
            // tAudioFolder
            // 
            tAudioFolder.Anchor = AnchorStyles.None;
            tableLayoutPanel3.SetColumnSpan(tAudioFolder, 4);
            tAudioFolder.Location = new Point(3, 5);
            tAudioFolder.Name = "tAudioFolder";
            tAudioFolder.Size = new Size(246, 20);
            tAudioFolder.TabIndex = 5;
            tAudioFolder.TextChanged += tAudioFolder_TextChanged;
            // 
            // bnAddAudio
            // 
            bnAddAudio.Anchor = AnchorStyles.None;
            bnAddAudio.ForeColor = SystemColors.ActiveCaptionText;
            bnAddAudio.Location = new Point(10, 243);
            bnAddAudio.Name = "bnAddAudio";
            bnAddAudio.Size = new Size(64, 24);
            bnAddAudio.TabIndex = 17;
            bnAddAudio.Values.Text = "Add";
            bnAddAudio.Click += bnAddAudio_Click;
            // 
            // bnRemoveAudio
            // 
            bnRemoveAudio.Anchor = AnchorStyles.None;
            bnRemoveAudio.ForeColor = SystemColors.ActiveCaptionText;
            bnRemoveAudio.Location = new Point(178, 243);
            bnRemoveAudio.Name = "bnRemoveAudio";
            bnRemoveAudio.Size = new Size(64, 24);
            bnRemoveAudio.TabIndex = 19;
            bnRemoveAudio.Values.Text = "Remove";
            bnRemoveAudio.Click += bnRemoveAudio_Click;
            // 
            // bAudioBrowse
            // 
            bAudioBrowse.Anchor = AnchorStyles.Left;
            bAudioBrowse.ForeColor = SystemColors.ControlDarkDark;
            bAudioBrowse.Location = new Point(255, 3);
            bAudioBrowse.Name = "bAudioBrowse";
            bAudioBrowse.Size = new Size(25, 24);
            bAudioBrowse.TabIndex = 6;
            bAudioBrowse.Values.Text = "...";
            bAudioBrowse.Click += bAudioBrowse_Click;
            // 
            // bnClearAudio
            // 
            bnClearAudio.Anchor = AnchorStyles.None;
            bnClearAudio.ForeColor = SystemColors.ActiveCaptionText;
            bnClearAudio.Location = new Point(265, 243);
            bnClearAudio.Name = "bnClearAudio";
            bnClearAudio.Size = new Size(58, 24);
            bnClearAudio.TabIndex = 20;
            bnClearAudio.Values.Text = "Clear";
            bnClearAudio.Click += bnClearAudio_Click;
            // 
            // cFilterAudio
            // 
            cFilterAudio.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel3.SetColumnSpan(cFilterAudio, 3);
            cFilterAudio.DropDownStyle = ComboBoxStyle.DropDownList;
            cFilterAudio.FlatStyle = FlatStyle.System;
            cFilterAudio.FormattingEnabled = true;
            cFilterAudio.Location = new Point(410, 244);
            cFilterAudio.Name = "cFilterAudio";
            cFilterAudio.Size = new Size(258, 21);
            cFilterAudio.TabIndex = 11;
            cFilterAudio.SelectedIndexChanged += cFilterAudio_SelectedIndexChanged;
            // 
            // bnAddAllAudio
            // 
            bnAddAllAudio.Anchor = AnchorStyles.None;
            tableLayoutPanel3.SetColumnSpan(bnAddAllAudio, 2);
            bnAddAllAudio.ForeColor = SystemColors.ActiveCaptionText;
            bnAddAllAudio.Location = new Point(94, 243);
            bnAddAllAudio.Name = "bnAddAllAudio";
            bnAddAllAudio.Size = new Size(64, 24);
            bnAddAllAudio.TabIndex = 18;
            bnAddAllAudio.Values.Text = "Add All";
            bnAddAllAudio.Click += bnAddAllAudio_Click;
            // 
            // qualityAudio
            // 
            qualityAudio.AutoTickText = false;
            qualityAudio.BackColor = Color.Transparent;
            qualityAudio.BorderColor = SystemColors.ActiveBorder;
            tableLayoutPanel3.SetColumnSpan(qualityAudio, 4);
            qualityAudio.Dock = DockStyle.Fill;
            qualityAudio.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            qualityAudio.ForeColor = SystemColors.ButtonFace;
            qualityAudio.IndentHeight = 6;
            qualityAudio.Location = new Point(379, 483);
            qualityAudio.Maximum = 10;
            qualityAudio.Minimum = 0;
            qualityAudio.Name = "qualityAudio";
            qualityAudio.Size = new Size(289, 46);
            qualityAudio.TabIndex = 38;
            qualityAudio.TextTickStyle = TickStyle.TopLeft;
            qualityAudio.TickColor = SystemColors.ButtonFace;
            qualityAudio.TickHeight = 3;
            qualityAudio.TickStyle = TickStyle.TopLeft;
            qualityAudio.TrackerColor = Color.FromArgb(24, 130, 198);
            qualityAudio.TrackerSize = new Size(16, 16);
            qualityAudio.TrackLineColor = Color.FromArgb(90, 93, 90);
            qualityAudio.TrackLineHeight = 3;
            qualityAudio.Value = 3;
            // 
            // label21
            // 
            label21.Anchor = AnchorStyles.None;
            label21.AutoSize = true;
            label21.Location = new Point(6, 533);
            label21.Name = "label21";
            label21.Size = new Size(71, 13);
            label21.TabIndex = 32;
            label21.Text = "Output folder:";
            // 
            // bnOutAudio
            // 
            bnOutAudio.Anchor = AnchorStyles.Left;
            bnOutAudio.ForeColor = SystemColors.ActiveCaptionText;
            bnOutAudio.Location = new Point(339, 528);
            bnOutAudio.Name = "bnOutAudio";
            bnOutAudio.Size = new Size(25, 24);
            bnOutAudio.TabIndex = 35;
            bnOutAudio.Values.Text = "...";
            bnOutAudio.Click += bnOutAudio_Click;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.None;
            label5.AutoSize = true;
            label5.Location = new Point(5, 493);
            label5.Name = "label5";
            label5.Size = new Size(74, 13);
            label5.TabIndex = 39;
            label5.Text = "Output format:";
            // 
            // tOutAudio
            // 
            tOutAudio.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel3.SetColumnSpan(tOutAudio, 4);
            tOutAudio.Location = new Point(87, 530);
            tOutAudio.Name = "tOutAudio";
            tOutAudio.Size = new Size(246, 20);
            tOutAudio.TabIndex = 33;
            // 
            // bnPreviewAudio
            // 
            bnPreviewAudio.Anchor = AnchorStyles.Right;
            bnPreviewAudio.Enabled = false;
            bnPreviewAudio.Location = new Point(485, 566);
            bnPreviewAudio.Name = "bnPreviewAudio";
            bnPreviewAudio.Size = new Size(66, 28);
            bnPreviewAudio.TabIndex = 22;
            bnPreviewAudio.Values.Text = "Preview";
            bnPreviewAudio.Click += bnPreviewAudio_Click;
            // 
            // bnCompressAudio
            // 
            bnCompressAudio.Anchor = AnchorStyles.Right;
            bnCompressAudio.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            bnCompressAudio.Location = new Point(563, 563);
            bnCompressAudio.Name = "bnCompressAudio";
            bnCompressAudio.Size = new Size(105, 34);
            bnCompressAudio.TabIndex = 21;
            bnCompressAudio.Values.Text = "Compress";
            bnCompressAudio.Click += bnCompressAudio_Click;
            // 
            // cAudioFormat
            // 
            cAudioFormat.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel3.SetColumnSpan(cAudioFormat, 4);
            cAudioFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cAudioFormat.FormattingEnabled = true;
            cAudioFormat.Items.AddRange(new object[] {
                "Original",
                "MP3",
                "WMA",
                "AAC",
                "AMR"});
            cAudioFormat.Location = new Point(87, 489);
            cAudioFormat.Name = "cAudioFormat";
            cAudioFormat.Size = new Size(246, 21);
            cAudioFormat.TabIndex = 40;
            // 
            // Main
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(884, 626);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            DoubleBuffered = true;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MinimumSize = new Size(900, 650);
            Name = "Main";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Form1";
            FormClosing += Main_FormClosing;
            Shown += Main_Shown;
            Resize += frmMain_Resize;
            splitC.Panel1.ResumeLayout(false);
            splitC.Panel1.PerformLayout();
            splitC.Panel2.ResumeLayout(false);
            splitC.ResumeLayout(false);
            ((ISupportInitialize)(pictureBox1)).EndInit();
            picMenu.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)(filterImageSource)).EndInit();
            ((ISupportInitialize)(filterVideoSource)).EndInit();
            ((ISupportInitialize)(filterAudioSource)).EndInit();
            ((ISupportInitialize)(kryptonCheckSet)).EndInit();
            tab.ResumeLayout(false);
            tabImage.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(picTarget)).EndInit();
            tabVideo.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tabAudio.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
