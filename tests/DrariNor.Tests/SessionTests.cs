/*
 * Runs the real program entry point three times and checks that each tab's source folders, queued
 * targets and the video quality slider survive closing and reopening. The first run browses all
 * three tabs to one folder, queues a picture and a clip and moves the slider. The second run does
 * nothing, and the third window is built directly with keepSession, so its lists must have gone
 * through two saves.
 */
using System;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DrariNor.Tests
{
    public class SessionTests
    {
        [Fact]
        public void ListsAndSettingsAtCloseAreRestoredAtTheNextStarts()
        {
            string folder = Ui.NewFolder();
            string picture = Ui.Picture(folder, "a.png", ImageFormat.Png);
            Ui.Media(folder, "s.mp3", video: false);
            string clip = Ui.Media(folder, "c.mp4");
            // Deleting the save file makes the first run start with no session.
            System.IO.File.Delete(Helper.SaveFile);

            // The program as it starts: once its window is up, browse to the folder on each tab,
            // queue two files and close it; then start and close it again.
            RunProgram(main =>
            {
                Helper.LastImageFolder = Helper.LastAudioFolder = Helper.LastVideoFolder = folder;
                foreach (string box in new[] { "tImageFolder", "tAudioFolder", "tVideoFolder" }) Ui.Get<TextBox>(main, box).Text = folder;
                main.TargetImageItems.Add(picture);
                main.TargetVideoItems.Add(clip);
                Ui.Get<XComponent.SliderBar.MACTrackBar>(main, "videoQ").Value = 1;
            });
            // A run with no user action must save again what it loaded.
            RunProgram(main => { });

            Main third = Ui.StartMain(keepSession: true);
            try
            {
                Assert.Equal(new[] { "a.png" }, Ui.Names(third.SourceImageItems));
                Assert.Equal(new[] { "s.mp3" }, Ui.Names(third.SourceAudioItems));
                Assert.Equal(new[] { "c.mp4" }, Ui.Names(third.SourceVideoItems));
                Assert.Equal(new[] { "a.png" }, Ui.Names(third.TargetImageItems));
                Assert.Equal(new[] { "c.mp4" }, Ui.Names(third.TargetVideoItems));
                // No audio file was queued, so that target list stays empty even though its folder
                // is restored.
                Assert.Empty(third.TargetAudioItems);
                Assert.Equal(1, Ui.Get<XComponent.SliderBar.MACTrackBar>(third, "videoQ").Value);
            }
            finally
            {
                Ui.Close(third);
            }
        }

        /// <summary>
        /// The timer ticks on the UI thread once Program.Main's message loop runs. It waits for a
        /// visible Main, stops itself so the action runs once, then closes that window.
        /// </summary>
        private static void RunProgram(Action<Main> user)
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Main main = Application.OpenForms.OfType<Main>().FirstOrDefault(f => f.Visible);
                    if (main == null) return;
                    timer.Stop();
                    user(main);
                    main.Close();
                };
                timer.Start();
                // Program.Main is static and non-public, so reflection finds it. The call returns
                // only after the window is closed, and then the timer is disposed.
                typeof(Main).Assembly.GetType("DrariNor.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
        }
    }
}
