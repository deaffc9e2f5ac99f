/*
 * Tests Main's image page: the source list browsing a folder through a filter, the queue
 * (targetList) filled by buttons or drops, the encoded preview of a queued picture, and the
 * Compress button with the report in its ImageProgress window. The constructor resets settings,
 * writes three pictures and an empty sub folder, starts Main and switches to the image page with
 * bnImage. Source and Queue look the lists up by control name on each use. SelectAll and Drop
 * reach non-public ImageListView and Control methods through reflection to imitate a user's
 * selection and a drag-drop from outside, and Compress clicks, reads the report table and closes
 * the window.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Manina.Windows.Forms;
using Xunit;

namespace DrariNor.Tests
{
    public class ImageJobTests : IDisposable
    {
        private readonly string _folder = Ui.NewFolder();
        private readonly Main _main;
        private readonly Dialogs _dialogs = new Dialogs();

        public ImageJobTests()
        {
            Properties.Settings.Default.Reset();
            Ui.Picture(_folder, "one.jpg", ImageFormat.Jpeg);
            Ui.Picture(_folder, "two.png", ImageFormat.Png);
            Ui.Picture(_folder, "three.bmp", ImageFormat.Bmp);
            // The sub folder holds no pictures and serves as the empty folder to go up from.
            Directory.CreateDirectory(Path.Combine(_folder, "sub"));
            _main = Ui.StartMain();
            Ui.Click(_main, "bnImage");
        }

        public void Dispose()
        {
            _dialogs.Dispose();
            Ui.CloseAll(_main);
        }

        private ImageListView Source { get { return Ui.Get<ImageListView>(_main, "imageList"); } }
        private ImageListView Queue { get { return Ui.Get<ImageListView>(_main, "targetList"); } }

        private void Browse(string folder)
        {
            // Setting the text alone reloads the source list, as the assertions after each call
            // rely on.
            Ui.Get<TextBox>(_main, "tImageFolder").Text = folder;
        }

        [Fact]
        public void SourceListShowsTheFoldersPicturesByFilterAndGoesUp()
        {
            Browse(_folder);
            Assert.Equal(new[] { "one.jpg", "three.bmp", "two.png" }, Ui.Names(Source.Items).OrderBy(n => n).ToArray());

            // The filter whose value is 5 leaves only two.png.
            Ui.Get<ComboBox>(_main, "cFilterImage").SelectedValue = 5;
            Assert.Equal(new[] { "two.png" }, Ui.Names(Source.Items));

            Browse(Path.Combine(_folder, "sub"));
            Assert.Empty(Source.Items);
            // Going up returns to the parent folder and the filter stays in effect, so still only
            // two.png shows.
            Ui.Click(_main, "bnImageUp");
            Assert.Equal(_folder, Ui.Get<TextBox>(_main, "tImageFolder").Text);
            Assert.Equal(new[] { "two.png" }, Ui.Names(Source.Items));
        }

        [Fact]
        public void QueueTakesReadablePicturesAndDropsLandByKind()
        {
            // A text file with a picture's extension.
            File.WriteAllText(Path.Combine(_folder, "broken.gif"), "not a picture");
            Browse(_folder);
            Ui.Click(_main, "bnAddAllImages");
            Assert.Equal(new[] { "one.jpg", "three.bmp", "two.png" }, Ui.Names(Queue.Items).OrderBy(n => n).ToArray());
            // The source list still holds four items including broken.gif, while the queue took
            // only the three that can be read.
            Assert.Equal(4, Source.Items.Count);

            Queue.Items.Clear();
            // Both lists are emptied so that select-all picks only two.png.
            Source.Items.Clear();
            Source.Items.Add(Path.Combine(_folder, "two.png"));
            SelectAll(Source);
            Ui.Click(_main, "bnAddImage");
            Assert.Equal(new[] { "two.png" }, Ui.Names(Queue.Items));

            SelectAll(Queue);
            Ui.Click(_main, "bnRemoveImage");
            Assert.Empty(Queue.Items);

            string song = Ui.Media(_folder, "song.mp3", video: false);
            // The picture lands in the image queue, the song goes to the audio queue and the
            // unreadable gif is dropped.
            Drop(Queue, Path.Combine(_folder, "one.jpg"), song, Path.Combine(_folder, "broken.gif"));
            Assert.Equal(new[] { "one.jpg" }, Ui.Names(Queue.Items));
            Assert.Equal(new[] { "song.mp3" }, Ui.Names(_main.TargetAudioItems));

            Ui.Click(_main, "bnClearImages");
            Assert.Empty(Queue.Items);
        }

        [Fact]
        public void SelectingAQueuedPictureShowsItEncoded()
        {
            Queue.Items.Add(Path.Combine(_folder, "two.png"));
            Ui.Get<ComboBox>(_main, "cImageOutputFormat").SelectedIndex = 1;
            var preview = Ui.Get<PictureBox>(_main, "picTarget");
            // Nothing is shown before a queued picture is selected.
            Assert.Null(preview.Image);
            SelectAll(Queue);
            Assert.NotNull(preview.Image);
            Assert.Equal(new System.Drawing.Size(64, 48), preview.Image.Size);

            // The slider encodes again, in the background, and shows it from the UI thread.
            var shown = preview.Image;
            var quality = Ui.Get<XComponent.SliderBar.MACTrackBar>(_main, "qualityTrack");
            // With this on, WinForms throws when a control is touched from a thread other than its
            // own, so a background encode that set the image directly would fail the test.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // Toggling between 1 and 2 always changes the value, whatever it was.
                quality.Value = quality.Value == 1 ? 2 : 1;
                Ui.WaitFor(() => preview.Image != null && preview.Image != shown, 20);
            }
            finally
            {
                // Restored so other tests keep running with the check off.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void CompressWritesEachPictureAndShowsTheReport()
        {
            string output = Ui.NewFolder();
            Ui.Click(_main, "bnCompress");
            // With an empty queue only the message is shown.
            Assert.Equal(new[] { "Source list is empty!" }, _dialogs.Seen);

            Queue.Items.Add(Path.Combine(_folder, "one.jpg"));
            Queue.Items.Add(Path.Combine(_folder, "two.png"));
            Ui.Get<CheckBox>(_main, "chTargetFolder").Checked = true;
            Ui.Get<TextBox>(_main, "txImageOutputFolder").Text = "";
            Ui.Click(_main, "bnCompress");
            Assert.Equal("Output folder is empty!", _dialogs.Seen.Last());
            // The empty-folder message stops the run before anything is written.
            Assert.Empty(Directory.GetFiles(output));

            Ui.Get<TextBox>(_main, "txImageOutputFolder").Text = output;
            // Index 4 writes PNG for both, so one.jpg becomes one.png.
            Ui.Get<ComboBox>(_main, "cImageOutputFormat").SelectedIndex = 4;
            DataTable report = Compress();
            Assert.Equal(new[] { "one.png", "two.png" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.Equal(2, report.Rows.Count);
            double ratio = (double)new FileInfo(Path.Combine(output, "two.png")).Length / new FileInfo(Path.Combine(_folder, "two.png")).Length;
            Assert.Equal("two.png", report.Rows[1]["File Name"]);
            // Ratio is target size over source size as a rounded percentage; a 12,000-byte target
            // from a 30,000-byte source gives 0.4, so "40%".
            Assert.Equal(Math.Round(ratio * 100) + "%", report.Rows[1]["Ratio"]);

            // An existing target is renamed by the Options' rule; "Original" keeps each format.
            Ui.Get<ComboBox>(_main, "cImageOutputFormat").SelectedIndex = 0;
            Compress();
            // one.png from the first run stays untouched, and "_drarinor_" is the append suffix
            // after the settings reset.
            Assert.Equal(new[] { "one.jpg", "one.png", "two.png", "two_drarinor_.png" },
                Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void ReportKeepsARowForEachQueuedPictureWhenSomeAreSkipped()
        {
            string output = Ui.NewFolder();
            File.Copy(Path.Combine(_folder, "one.jpg"), Path.Combine(output, "one.jpg"));
            // The copies make the targets for one.jpg and two.png exist before the run.
            File.Copy(Path.Combine(_folder, "two.png"), Path.Combine(output, "two.png"));
            Properties.Settings.Default.TargetOverWrite = false;
            Properties.Settings.Default.TargetAppend = false;
            Properties.Settings.Default.TargetAsk = true;
            _dialogs.Other = form =>
            {
                var ask = form as YesNo;
                // Only the question about one.jpg is handled here, and it is declined.
                if (ask == null || !Ui.Get<Label>(ask, "lbQuestion").Text.Contains("one.jpg")) return false;
                ask.DialogResult = DialogResult.No;
                return true;
            };
            Ui.Picture(_folder, "four.gif", ImageFormat.Gif);
            foreach (string name in new[] { "one.jpg", "three.bmp", "four.gif", "two.png" }) Queue.Items.Add(Path.Combine(_folder, name));
            File.Delete(Path.Combine(_folder, "three.bmp"));
            // After queuing, three.bmp is deleted and four.gif turned into text, so neither can be
            // compressed.
            File.WriteAllText(Path.Combine(_folder, "four.gif"), "no longer a picture");
            Ui.Get<CheckBox>(_main, "chTargetFolder").Checked = true;
            Ui.Get<TextBox>(_main, "txImageOutputFolder").Text = output;

            DataTable report = Compress();
            // All four queued pictures keep a row, in queue order; the three skipped ones report a
            // missing output.
            Assert.Equal(new[] { "one.jpg", "three.bmp", "four.gif", "two.png" }, report.Rows.Cast<DataRow>().Select(r => r["File Name"]).ToArray());
            Assert.Equal("Output file does not exist.", report.Rows[0]["Target Size"]);
            Assert.Equal("Output file does not exist.", report.Rows[1]["Target Size"]);
            Assert.Equal("Output file does not exist.", report.Rows[2]["Target Size"]);
            Assert.Equal(Helper.FormatSize(new FileInfo(Path.Combine(output, "two.png")).Length), report.Rows[3]["Target Size"]);
        }

        [Fact]
        public void ProgressPagesFillTheirTablessControlWithNoHeaderBand()
        {
            // A JPEG 2000 picture, which GDI+ can't read, is the first one shown.
            string jp2 = Path.Combine(_folder, "four.jp2");
            // ffmpeg writes a one-frame 64x48 test picture, and exit code 0 shows it was created.
            Assert.Equal(0, Ui.Run("ffmpeg", string.Format("-v error -y -f lavfi -i testsrc=size=64x48 -frames 1 \"{0}\"", jp2)));
            Queue.Items.Add(jp2);
            Ui.Get<CheckBox>(_main, "chTargetFolder").Checked = true;
            Ui.Get<TextBox>(_main, "txImageOutputFolder").Text = Ui.NewFolder();
            Ui.Click(_main, "bnCompress");
            // Last picks the window this click opened; each page's bounds equal the tab control's
            // client area, so no band of headers takes space.
            var tab = Ui.Get<TabControl>(Application.OpenForms.OfType<ImageProgress>().Last(), "tab");
            foreach (TabPage page in tab.TabPages) Assert.Equal(tab.ClientRectangle, page.Bounds);
        }

        private DataTable Compress()
        {
            Ui.Click(_main, "bnCompress");
            var progress = Application.OpenForms.OfType<ImageProgress>().Last();
            // The table is taken before the window is closed.
            var table = (DataTable)Ui.Get<DataGridView>(progress, "dgv").DataSource;
            Ui.Close(progress);
            return table;
        }

        /// <summary>
        /// Selects every item through the private Select(int, Keys): the first with no key replaces
        /// the selection and the rest with Control add to it, so three items give Select(0, None),
        /// Select(1, Control), Select(2, Control).
        /// </summary>
        private static void SelectAll(ImageListView list)
        {
            list.Focus();
            var select = typeof(ImageListView).GetMethod("Select", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new[] { typeof(int), typeof(Keys) }, null);
            for (int i = 0; i < list.Items.Count; i++) select.Invoke(list, new object[] { i, i == 0 ? Keys.None : Keys.Control });
        }

        /// <summary>
        /// Files dropped on a list from outside.
        /// </summary>
        internal static void Drop(ImageListView list, params string[] files)
        {
            // Calling the protected OnDragDrop directly runs the list's drop handler with these
            // paths, with Copy allowed and chosen, without a real drag.
            var data = new DataObject(DataFormats.FileDrop, files);
            var drop = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list, new object[] { drop });
        }
    }
}
