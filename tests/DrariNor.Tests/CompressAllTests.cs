/*
 * Tests the batch that compresses queued images, songs and clips together from one button, run
 * against a live Main form. Each test resets the saved settings, starts Main through Ui, fills the
 * image, audio and video queues with generated files, and sets output folders and formats through
 * controls looked up by name. It then clicks bnCompressAll and polls the private _allDone flag of
 * the one CompressAll window before checking the written files and that window's report table. A
 * callback set on Dialogs.Other is handed each window shown and returns true once it has answered
 * that window; the tests use it to fill in Options and to answer YesNo overwrite questions.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace DrariNor.Tests
{
    public class CompressAllTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own source folder,
        /// Main and Dialogs.
        /// </summary>
        private readonly string _folder = Ui.NewFolder();
        private readonly Main _main;
        private readonly Dialogs _dialogs = new Dialogs();

        public CompressAllTests()
        {
            // Reset comes before StartMain so options saved by an earlier test don't carry into
            // the Main started here.
            Properties.Settings.Default.Reset();
            _main = Ui.StartMain();
        }

        public void Dispose()
        {
            _dialogs.Dispose();
            Ui.CloseAll(_main);
        }

        /// <summary>
        /// Sorted so the asserts can compare with fixed arrays whatever order Directory.GetFiles
        /// returns.
        /// </summary>
        private static string[] Files(string folder)
        {
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// The same batch is run once with CompressParallel off and once with it on.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CompressAllRunsImagesSongsAndClips(bool parallel)
        {
            Properties.Settings.Default.CompressParallel = parallel;
            string images = Ui.NewFolder(), songs = Ui.NewFolder(), clips = Ui.NewFolder();
            _main.TargetImageItems.Add(Ui.Picture(_folder, "p.jpg", ImageFormat.Jpeg));
            _main.TargetAudioItems.Add(Ui.Media(_folder, "s.mp3", video: false));
            _main.TargetVideoItems.Add(Ui.Media(_folder, "c.mp4"));
            // With chTargetFolder checked the output folder boxes are used; the last test unchecks
            // it to write beside the sources.
            Ui.Get<CheckBox>(_main, "chTargetFolder").Checked = true;
            Ui.Get<TextBox>(_main, "txImageOutputFolder").Text = images;
            // Index 2 is the format that yields .bmp, index 3 below yields .aac and index 4 yields
            // .avi, as the asserts check.
            Ui.Get<ComboBox>(_main, "cImageOutputFormat").SelectedIndex = 2;
            Ui.Get<TextBox>(_main, "tOutAudio").Text = songs;
            Ui.Get<ComboBox>(_main, "cAudioFormat").SelectedIndex = 3;
            Ui.Get<TextBox>(_main, "tOutVideo").Text = clips;
            Ui.Get<ComboBox>(_main, "cVideoC").SelectedIndex = 4;

            Ui.Click(_main, "bnCompressAll");
            // Single throws if a CompressAll window from elsewhere is still open, so exactly one
            // must exist.
            var all = Application.OpenForms.OfType<CompressAll>().Single();
            Ui.WaitFor(() => Ui.Get<bool>(all, "_allDone"), 120);

            Assert.Equal(new[] { "p.bmp" }, Files(images));
            Assert.Equal(new[] { "s.aac" }, Files(songs));
            Assert.Equal(new[] { "c.avi" }, Files(clips));
            // Once the batch is done, the cancel button reads Close.
            Assert.Equal("Close", Ui.Get<KryptonButton>(all, "bnCancelAll").Text);
        }

        [Fact]
        public void OptionsAreSavedAndUsedByTheNextCompress()
        {
            string output = Ui.NewFolder();
            _main.TargetImageItems.Add(Ui.Picture(_folder, "p.png", ImageFormat.Png));
            Ui.Get<CheckBox>(_main, "chTargetFolder").Checked = true;
            Ui.Get<TextBox>(_main, "txImageOutputFolder").Text = output;

            SetOptions(options =>
            {
                Ui.Get<TextBox>(options, "txAppend").Text = "_v2_";
                Ui.Get<RadioButton>(options, "rbAll").Checked = true;
                Ui.Get<KryptonCheckBox>(options, "chUpload").Checked = false;
            });
            // Reload rereads the stored settings, so these asserts prove the OK button saved rbAll
            // as CompressParallel and the unchecked upload box as ShowUpload, not only set them in
            // memory.
            Properties.Settings.Default.Reload();
            Assert.True(Properties.Settings.Default.CompressParallel);
            Assert.False(Properties.Settings.Default.ShowUpload);
            // The first run writes p.png; the second finds it there and, by the append rule,
            // writes p_v2_.png.
            CompressImages();
            CompressImages();
            Assert.Equal(new[] { "p.png", "p_v2_.png" }, Files(output));

            SetOptions(options => Ui.Get<RadioButton>(options, "rbAsk").Checked = true);
            // In ask mode the question is answered No, so it is recorded as "<path> exists" and no
            // third file appears.
            _dialogs.YesNoAnswer = DialogResult.No;
            CompressImages();
            Assert.Contains(Path.Combine(output, "p.png") + " exists", _dialogs.Seen);
            Assert.Equal(new[] { "p.png", "p_v2_.png" }, Files(output));
        }

        [Fact]
        public void ImageReportLeavesOutADeclinedOverwrite()
        {
            string output = Ui.NewFolder();
            foreach (string name in new[] { "a.png", "b.png" })
            {
                _main.TargetImageItems.Add(Ui.Picture(_folder, name, ImageFormat.Png));
                // Both targets already exist, so each picture raises an overwrite question.
                File.WriteAllText(Path.Combine(output, name), "old " + name);
            }
            Ui.Get<CheckBox>(_main, "chTargetFolder").Checked = true;
            Ui.Get<TextBox>(_main, "txImageOutputFolder").Text = output;
            Properties.Settings.Default.TargetOverWrite = false;
            Properties.Settings.Default.TargetAppend = false;
            Properties.Settings.Default.TargetAsk = true;
            _dialogs.Other = form =>
            {
                var ask = form as YesNo;
                if (ask == null) return false;
                // The question naming a.png is declined and the one naming b.png accepted, so only
                // b.png is rewritten.
                ask.DialogResult = Ui.Get<Label>(ask, "lbQuestion").Text.Contains("a.png") ? DialogResult.No : DialogResult.Yes;
                return true;
            };

            Ui.Click(_main, "bnCompressAll");
            var all = Application.OpenForms.OfType<CompressAll>().Single();
            Ui.WaitFor(() => Ui.Get<bool>(all, "_allDone"), 120);

            var report = (DataTable)Ui.Get<DataGridView>(all, "dgvImage").DataSource;
            // The declined a.png gets no row here, unlike the image window's report in
            // ImageJobTests, where a declined picture keeps a row.
            Assert.Equal("b.png", Assert.Single(report.Rows.Cast<DataRow>())["File Name"]);
            Assert.Equal(Helper.FormatSize(new FileInfo(Path.Combine(output, "b.png")).Length), report.Rows[0]["Target Size"]);
            Assert.Equal("old a.png", File.ReadAllText(Path.Combine(output, "a.png")));
        }

        [Fact]
        public void ImagesGoToTheSourceFolderAndOneThatFailsDoesNotStopTheRest()
        {
            // With chTargetFolder unchecked and an empty output box, targets go to this source
            // folder.
            Ui.Get<TextBox>(_main, "tImageFolder").Text = _folder;
            // The first picture, shown at once, is a JPEG 2000 one, which GDI+ can't read.
            string first = Path.Combine(_folder, "b.jp2");
            Assert.Equal(0, Ui.Run("ffmpeg", string.Format("-v error -y -f lavfi -i testsrc=size=64x48 -frames 1 \"{0}\"", first)));
            _main.TargetImageItems.Add(first);
            foreach (string name in new[] { "a.png", "c.png" }) _main.TargetImageItems.Add(Ui.Picture(_folder, name, ImageFormat.Png));
            // a.png is replaced with text after it was queued, so it can no longer be decoded at
            // compress time.
            File.WriteAllText(Path.Combine(_folder, "a.png"), "no longer a picture");
            // A folder named b.bmp occupies the path of b.jp2's target, so that target can't be
            // written as a file.
            Directory.CreateDirectory(Path.Combine(_folder, "b.bmp"));
            Ui.Get<CheckBox>(_main, "chTargetFolder").Checked = false;
            Ui.Get<TextBox>(_main, "txImageOutputFolder").Text = "";
            Ui.Get<ComboBox>(_main, "cImageOutputFormat").SelectedIndex = 2;

            Ui.Click(_main, "bnCompressAll");
            var all = Application.OpenForms.OfType<CompressAll>().Single();
            Ui.WaitFor(() => Ui.Get<bool>(all, "_allDone"), 120);

            Assert.True(File.Exists(Path.Combine(_folder, "c.bmp")));
            var report = (DataTable)Ui.Get<DataGridView>(all, "dgvImage").DataSource;
            // a.png has no row, and b.jp2's row reports that its output is missing while c.png's
            // gives c.bmp's size.
            Assert.Equal(new[] { "b.jp2", "c.png" }, report.Rows.Cast<DataRow>().Select(r => r["File Name"]).ToArray());
            Assert.Equal("Output file does not exist.", report.Rows[0]["Target Size"]);
            Assert.Equal(Helper.FormatSize(new FileInfo(Path.Combine(_folder, "c.bmp")).Length), report.Rows[1]["Target Size"]);
        }

        /// <summary>
        /// Arms the hook for the Options window only, so choose runs on it and OK is clicked, then
        /// swaps in a hook that handles nothing so later windows aren't caught.
        /// </summary>
        private void SetOptions(Action<Options> choose)
        {
            _dialogs.Other = form =>
            {
                var options = form as Options;
                if (options == null) return false;
                choose(options);
                Ui.Click(options, "bnOk");
                return true;
            };
            Ui.Click(_main, "bnOptions");
            _dialogs.Other = form => false;
        }

        private void CompressImages()
        {
            Ui.Click(_main, "bnCompress");
            // The ImageProgress window is closed so the next call's Single finds just the new one.
            Ui.Close(Application.OpenForms.OfType<ImageProgress>().Single());
        }
    }
}
