using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrariNor.Tests
{
    /// <summary>
    /// Drives DrariNor's own windows as a user does: their controls, their click handlers as the
    /// designers wired them, and the dialogs they open.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        /// <summary>
        /// Raises the control's Click event, so the handlers the designer attached run.
        /// </summary>
        public static void Click(object owner, string control)
        {
            var target = Get<System.ComponentModel.Component>(owner, control);
            var item = target as ToolStripItem;
            if (item != null) item.PerformClick();
            else typeof(Control).GetMethod("OnClick", Members).Invoke(target, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Pumps the window messages until the condition holds; fails after the timeout.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The main window, with the lists of the saved session (none unless keepSession).
        /// </summary>
        public static Main StartMain(bool keepSession = false)
        {
            if (!keepSession) File.Delete(Helper.SaveFile);
            var main = new Main(false);
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Closes the windows a job left open, then the main window.
        /// </summary>
        public static void CloseAll(Main main)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList()) Close(form);
            Close(main);
        }

        public static void Close(Form form)
        {
            form.Close();
            form.Dispose();
            Application.DoEvents();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "drarinor-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Picture(string folder, string name, ImageFormat format, int width = 64, int height = 48)
        {
            string path = Path.Combine(folder, name);
            using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.SteelBlue);
                    g.FillEllipse(Brushes.Orange, 4, 4, width / 2, height / 2);
                }
                bitmap.Save(path, format);
            }
            return path;
        }

        /// <summary>
        /// A clip (test picture and a tone) or, with video false, a song, made by ffmpeg.
        /// </summary>
        public static string Media(string folder, string name, bool video = true, int seconds = 2)
        {
            string path = Path.Combine(folder, name);
            string sources = video
                ? string.Format("-f lavfi -i testsrc=size=160x120:rate=25:duration={0} -f lavfi -i sine=frequency=440:duration={0} -pix_fmt yuv420p", seconds)
                : string.Format("-f lavfi -i sine=frequency=440:duration={0} -ac 2 -b:a 128k", seconds);
            Assert.Equal(0, Run("ffmpeg", string.Format("-v error -y {0} -shortest \"{1}\"", sources, path)));
            return path;
        }

        public static int Run(string program, string arguments)
        {
            using (var p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        public static string[] Names(IEnumerable<Manina.Windows.Forms.ImageListViewItem> items)
        {
            return items.Select(i => Path.GetFileName(i.FileName)).ToArray();
        }
    }

    /// <summary>
    /// Answers the dialogs the program opens while it lives: Warning with OK, YesNo with the
    /// given answer. It keeps the texts it saw.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
        public readonly List<string> Seen = new List<string>();
        public DialogResult YesNoAnswer = DialogResult.Yes;
        /// <summary>Fills in any other window; true when it did.</summary>
        public Func<Form, bool> Other = form => false;

        public Dialogs()
        {
            _timer.Tick += (sender, e) => Answer();
            _timer.Start();
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || Other(form)) continue;
                if (form is Warning)
                {
                    Seen.Add(Ui.Get<Label>(form, "lbWarning").Text);
                    form.Close();
                }
                else if (form is UploadError)
                {
                    Seen.Add("upload prompt");
                    form.Close();
                }
                else if (form is YesNo)
                {
                    Seen.Add(Ui.Get<Label>(form, "lbQuestion").Text);
                    form.DialogResult = YesNoAnswer;
                }
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
