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
        public void ListsAndSettingsAtCloseAreRestoredAtTheNextStart()
        {
            string folder = Ui.NewFolder();
            string picture = Ui.Picture(folder, "a.png", ImageFormat.Png);
            string song = Ui.Media(folder, "s.mp3", video: false);
            string clip = Ui.Media(folder, "c.mp4");
            System.IO.File.Delete(Helper.SaveFile);

            // The program as it starts: once its window is up, fill three lists and close it.
            using (var user = new Timer { Interval = 200 })
            {
                user.Tick += (sender, e) =>
                {
                    Main main = Application.OpenForms.OfType<Main>().FirstOrDefault(f => f.Visible);
                    if (main == null) return;
                    user.Stop();
                    main.TargetImageItems.Add(picture);
                    main.SourceAudioItems.Add(song);
                    main.TargetVideoItems.Add(clip);
                    Ui.Get<XComponent.SliderBar.MACTrackBar>(main, "videoQ").Value = 1;
                    main.Close();
                };
                user.Start();
                typeof(Main).Assembly.GetType("DrariNor.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }

            Main second = Ui.StartMain(keepSession: true);
            try
            {
                Assert.Equal(new[] { "a.png" }, Ui.Names(second.TargetImageItems));
                Assert.Equal(new[] { "s.mp3" }, Ui.Names(second.SourceAudioItems));
                Assert.Equal(new[] { "c.mp4" }, Ui.Names(second.TargetVideoItems));
                Assert.Empty(second.SourceImageItems);
                Assert.Empty(second.TargetAudioItems);
                Assert.Equal(1, Ui.Get<XComponent.SliderBar.MACTrackBar>(second, "videoQ").Value);
            }
            finally
            {
                Ui.Close(second);
            }
        }
    }
}
