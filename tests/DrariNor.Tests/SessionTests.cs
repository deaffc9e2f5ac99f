using System.IO;
using System.Drawing.Imaging;
using Xunit;

namespace DrariNor.Tests
{
    public class SessionTests
    {
        [Fact]
        public void ListsAtCloseAreRestoredAtTheNextStart()
        {
            string folder = Ui.NewFolder();
            string picture = Ui.Picture(folder, "a.png", ImageFormat.Png);
            string song = Ui.Media(folder, "s.mp3", video: false);
            string clip = Ui.Media(folder, "c.mp4");

            Main first = Ui.StartMain();
            first.TargetImageItems.Add(picture);
            first.SourceAudioItems.Add(song);
            first.TargetVideoItems.Add(clip);
            Ui.Close(first);
            // As Program does once the main window has closed.
            Helper.SaveItems(first.SourceImageItems, first.TargetImageItems, first.SourceAudioItems, first.TargetAudioItems,
                first.SourceVideoItems, first.TargetVideoItems);

            Main second = Ui.StartMain();
            try
            {
                Assert.Equal(new[] { "a.png" }, Ui.Names(second.TargetImageItems));
                Assert.Equal(new[] { "s.mp3" }, Ui.Names(second.SourceAudioItems));
                Assert.Equal(new[] { "c.mp4" }, Ui.Names(second.TargetVideoItems));
                Assert.Empty(second.SourceImageItems);
                Assert.Empty(second.TargetAudioItems);
            }
            finally
            {
                Ui.Close(second);
            }
        }
    }
}
