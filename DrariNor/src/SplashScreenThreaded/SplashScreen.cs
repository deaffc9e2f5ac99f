using System;
using System.Drawing;
using System.Windows.Forms;

namespace SplashScreenThreaded
{
    /// <summary>
    /// The splash window, shown on its own thread while the main window is built. It shows the
    /// program's name and the current status text. Calls made before the window exists are kept:
    /// the last status is shown when it opens, and a close that came first keeps it from opening.
    /// </summary>
    public class SplashScreen : Form
    {
        private static readonly object Sync = new object();
        private static SplashScreen _instance;
        private static string _status = "";
        private static bool _closeRequested;

        private Label lbTitle;
        private Label lbStatus;

        private SplashScreen()
        {
            InitializeComponent();
            lbTitle.Text = DrariNor.Helper.TitleVersion;
            // The last status given before the window existed.
            HandleCreated += (sender, e) => lbStatus.Text = _status;
        }

        /// <summary>
        /// Runs the splash window; the thread it runs on stays in it until CloseSplashScreen.
        /// </summary>
        public static void ShowSplashScreen()
        {
            var splash = new SplashScreen();
            lock (Sync)
            {
                if (_closeRequested) return;
                _instance = splash;
            }
            Application.Run(splash);
        }

        public static void UpdateStatusText(string text)
        {
            lock (Sync)
            {
                _status = text;
                if (_instance == null || !_instance.IsHandleCreated) return;
                _instance.BeginInvoke(new Action(() => _instance.lbStatus.Text = text));
            }
        }

        /// <summary>
        /// Shows the text, then holds the calling thread for the given time so it can be read.
        /// </summary>
        public static void UpdateStatusTextAndWait(string text, int milliseconds)
        {
            UpdateStatusText(text);
            System.Threading.Thread.Sleep(milliseconds);
        }

        public static void CloseSplashScreen()
        {
            lock (Sync)
            {
                _closeRequested = true;
                if (_instance == null) return;
                SplashScreen splash = _instance;
                _instance = null;
                if (splash.IsHandleCreated) splash.BeginInvoke(new Action(splash.Close));
                else splash.Load += (sender, e) => splash.Close();
            }
        }

        private void InitializeComponent()
        {
            this.lbTitle = new Label();
            this.lbStatus = new Label();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lbTitle.ForeColor = SystemColors.ButtonFace;
            this.lbTitle.Location = new Point(12, 30);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(336, 32);
            this.lbTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbStatus.ForeColor = SystemColors.ButtonFace;
            this.lbStatus.Location = new Point(12, 100);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(336, 20);
            this.lbStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            this.ClientSize = new Size(360, 140);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbStatus);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
