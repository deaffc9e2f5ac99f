/*
 * Tests Main's video and audio pages: source lists with their filters, queues that take only files
 * ffmpeg can read, the convert and compress batches with their progress windows, logs and reports,
 * and previews. The constructor writes two clips and two songs through Ui.Media plus fake.mkv and
 * fake.aac holding text, then starts Main; each test gets its own source and output folder. Tests
 * click a button and then look at the single progress window it left open, expecting the batch to
 * be finished by then. The Dialogs.Other hook lets a test act while a progress window is shown, to
 * click again, delete a file or end a wait.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Manina.Windows.Forms;
using Xunit;

namespace DrariNor.Tests
{
    public class MediaJobTests : IDisposable
    {
        private readonly string _folder = Ui.NewFolder();
        private readonly string _output = Ui.NewFolder();
        private readonly Main _main;
        private readonly Dialogs _dialogs = new Dialogs();

        public MediaJobTests()
        {
            Properties.Settings.Default.Reset();
            Ui.Media(_folder, "clip.mp4");
            Ui.Media(_folder, "clip.avi");
            Ui.Media(_folder, "song.mp3", video: false);
            Ui.Media(_folder, "song.wma", video: false);
            // The fakes carry media extensions, so they appear in the source lists, but their
            // content can't be read, so the queues refuse them.
            File.WriteAllText(Path.Combine(_folder, "fake.mkv"), "not a video");
            File.WriteAllText(Path.Combine(_folder, "fake.aac"), "not a song");
            _main = Ui.StartMain();
        }

        public void Dispose()
        {
            _dialogs.Dispose();
            Ui.CloseAll(_main);
        }

        private ImageListView List(string name)
        {
            return Ui.Get<ImageListView>(_main, name);
        }

        [Fact]
        public void SourceListsFilterAndQueuesTakeOnlyWhatFfmpegReads()
        {
            Ui.Click(_main, "bnVideo");
            Ui.Get<TextBox>(_main, "tVideoFolder").Text = _folder;
            Assert.Equal(new[] { "clip.avi", "clip.mp4", "fake.mkv" }, Ui.Names(List("sourceVideo").Items).OrderBy(n => n).ToArray());
            // The filter whose value is 5 keeps only clip.avi, and value 0 shows all again before
            // adding.
            Ui.Get<ComboBox>(_main, "cFilterVideo").SelectedValue = 5;
            Assert.Equal(new[] { "clip.avi" }, Ui.Names(List("sourceVideo").Items));
            Ui.Get<ComboBox>(_main, "cFilterVideo").SelectedValue = 0;
            Ui.Click(_main, "bnAddAllVideos");
            Assert.Equal(new[] { "clip.avi", "clip.mp4" }, Ui.Names(List("targetVideo").Items).OrderBy(n => n).ToArray());
            // Queued items carry the codec ffmpeg reports, h264 for the mp4 clip.
            Assert.Equal("h264", List("targetVideo").Items.First(i => i.FileName.EndsWith(".mp4")).VideoFormat);

            Ui.Click(_main, "bnMusic");
            Ui.Get<TextBox>(_main, "tAudioFolder").Text = _folder;
            Assert.Equal(new[] { "fake.aac", "song.mp3", "song.wma" }, Ui.Names(List("sourceAudio").Items).OrderBy(n => n).ToArray());
            Ui.Get<ComboBox>(_main, "cFilterAudio").SelectedValue = 1;
            Assert.Equal(new[] { "song.mp3" }, Ui.Names(List("sourceAudio").Items));
            Ui.Get<ComboBox>(_main, "cFilterAudio").SelectedValue = 0;
            Ui.Click(_main, "bnAddAllAudio");
            Assert.Equal(new[] { "song.mp3", "song.wma" }, Ui.Names(List("targetAudio").Items).OrderBy(n => n).ToArray());
            Ui.Click(_main, "bnClearAudio");
            Assert.Empty(List("targetAudio").Items);
        }

        [Fact]
        public void VideoConvertWritesTheClipsTheLogAndTheReport()
        {
            // The log is deleted so the "Processor type:" check reads only this run's log.
            Helper.DeleteVideoLog();
            List("targetVideo").Items.Add(Path.Combine(_folder, "clip.mp4"));
            // Index 8 writes Matroska, so clip.mp4 becomes clip.mkv.
            Ui.Get<ComboBox>(_main, "cVideoC").SelectedIndex = 8;
            Ui.Get<TextBox>(_main, "tOutVideo").Text = _output;
            // The extra click while the window is open must not start a second batch: one window
            // and one output file are expected.
            ClickAgainWhileRunning<VideoProgress>("bnConvertV");
            Ui.Click(_main, "bnConvertV");

            var progress = Application.OpenForms.OfType<VideoProgress>().Single();
            Assert.True(progress.Success);
            // A successful batch doesn't show the upload prompt, unlike the failing one below.
            Assert.DoesNotContain("upload prompt", _dialogs.Seen);
            Assert.Equal(new[] { "clip.mkv" }, Directory.GetFiles(_output).Select(Path.GetFileName));
            // ffmpeg decodes the output into the null muxer; exit code 0 shows the file is
            // readable.
            Assert.Equal(0, Ui.Run("ffmpeg", string.Format("-v error -i \"{0}\" -f null -", Path.Combine(_output, "clip.mkv"))));
            Assert.Contains("Processor type:", File.ReadAllText(Helper.VideoLog));
            var report = (DataTable)Ui.Get<DataGridView>(progress, "dgv").DataSource;
            Assert.Equal("clip.mp4", report.Rows[0]["File Name"]);
            Assert.EndsWith("%", (string)report.Rows[0]["Ratio"]);
            Ui.Close(progress);

            // Test makes a short "_test" file, removed when its window closes.
            Ui.Click(_main, "bFive");
            // The first window was closed, so Single finds only the one Test opened.
            progress = Application.OpenForms.OfType<VideoProgress>().Single();
            Assert.Single(Directory.GetFiles(_output, "*_test.mkv"));
            Ui.Close(progress);
            Assert.Empty(Directory.GetFiles(_output, "*_test.*"));
        }

        [Fact]
        public void AudioCompressWritesTheSongsTheLogAndTheReport()
        {
            Helper.DeleteAudioLog();
            List("targetAudio").Items.Add(Path.Combine(_folder, "song.wma"));
            List("targetAudio").Items.Add(Path.Combine(_folder, "song.mp3"));
            // Index 1 writes MP3. Queue order matters: song.wma is written as song.mp3 first, so
            // song.mp3 then finds its target taken and gets song_drarinor_.mp3.
            Ui.Get<ComboBox>(_main, "cAudioFormat").SelectedIndex = 1;
            Ui.Get<TextBox>(_main, "tOutAudio").Text = _output;
            ClickAgainWhileRunning<AudioProgress>("bnCompressAudio");
            Ui.Click(_main, "bnCompressAudio");

            var progress = Application.OpenForms.OfType<AudioProgress>().Single();
            Assert.True(progress.Success);
            Assert.Equal(new[] { "song.mp3", "song_drarinor_.mp3" }, Directory.GetFiles(_output).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.Contains("Processor type:", File.ReadAllText(Helper.AudioLog));
            var report = (DataTable)Ui.Get<DataGridView>(progress, "dgv").DataSource;
            Assert.Equal(2, report.Rows.Count);
            Assert.EndsWith("%", (string)report.Rows[1]["Ratio"]);
        }

        [Fact]
        public void VideoReportPairsEachClipWithItsOwnResultAfterASkippedOne()
        {
            foreach (string name in new[] { "a.mp4", "b.mp4", "c.mp4" })
            {
                // Three copies of the same clip, so each one encodes alike.
                File.Copy(Path.Combine(_folder, "clip.mp4"), Path.Combine(_folder, name));
                List("targetVideo").Items.Add(Path.Combine(_folder, name));
            }
            // b.mp4 goes while a.mp4 is encoded; the question about it is answered Yes, skip.
            _dialogs.Other = form =>
            {
                // Returning false leaves the window to the usual handling.
                if (form is VideoProgress) File.Delete(Path.Combine(_folder, "b.mp4"));
                return false;
            };
            Ui.Get<ComboBox>(_main, "cVideoC").SelectedIndex = 8;
            Ui.Get<TextBox>(_main, "tOutVideo").Text = _output;
            Ui.Click(_main, "bnConvertV");

            var report = (DataTable)Ui.Get<DataGridView>(Application.OpenForms.OfType<VideoProgress>().Single(), "dgv").DataSource;
            // b.mp4 has no row, and c.mp4's row gives c.mkv's own size, not a result shifted from
            // the skipped clip.
            Assert.Equal(new[] { "a.mp4", "c.mp4" }, report.Rows.Cast<DataRow>().Select(r => r["File Name"]).ToArray());
            Assert.Equal(Helper.FormatSize(new FileInfo(Path.Combine(_output, "c.mkv")).Length), report.Rows[1]["Target Size"]);
        }

        [Fact]
        public void ABatchWhoseLogCannotBeOpenedEndsAsAFailure()
        {
            List("targetAudio").Items.Add(Path.Combine(_folder, "song.mp3"));
            List("targetVideo").Items.Add(Path.Combine(_folder, "clip.mp4"));
            Ui.Get<TextBox>(_main, "tOutAudio").Text = _output;
            Ui.Get<TextBox>(_main, "tOutVideo").Text = _output;
            Helper.DeleteAudioLog();
            Helper.DeleteVideoLog();
            // A folder at each log's path means the log file can't be opened as a file.
            Directory.CreateDirectory(Helper.AudioLog);
            Directory.CreateDirectory(Helper.VideoLog);
            var clock = System.Diagnostics.Stopwatch.StartNew();
            bool stuck = false;
            // Ends a wait that never ends by itself, so the test fails instead of hanging.
            _dialogs.Other = form =>
            {
                if (clock.Elapsed.TotalSeconds < 30) return false;
                // After 30 seconds the window is marked done to end the wait, and stuck records
                // that this was needed.
                if (form is AudioProgress) stuck = ((AudioProgress)form).AllDone = true;
                if (form is VideoProgress) stuck = ((VideoProgress)form).AllDone = true;
                return false;
            };
            try
            {
                Ui.Click(_main, "bnCompressAudio");
                Ui.Click(_main, "bnConvertV");
            }
            finally
            {
                // The folders are removed even on failure, so later tests can write the logs.
                Directory.Delete(Helper.AudioLog);
                Directory.Delete(Helper.VideoLog);
            }
            Assert.False(stuck);
            // Each failed batch showed the upload prompt once.
            Assert.Equal(new[] { "upload prompt", "upload prompt" }, _dialogs.Seen);
            Assert.False(Application.OpenForms.OfType<AudioProgress>().Single().Success);
            Assert.False(Application.OpenForms.OfType<VideoProgress>().Single().Success);
        }

        /// <summary>
        /// Clicks the button once more while the batch's window is open.
        /// </summary>
        private void ClickAgainWhileRunning<TProgress>(string button)
        {
            bool clicked = false;
            _dialogs.Other = form =>
            {
                // The clicked flag limits this to one extra click, on the first progress window of
                // that type.
                if (!(form is TProgress) || clicked) return false;
                clicked = true;
                Ui.Click(_main, button);
                return false;
            };
        }

        [Fact]
        public void PreviewsEncodeAShortFile()
        {
            List("targetVideo").Items.Add(Path.Combine(_folder, "clip.avi"));
            List("targetAudio").Items.Add(Path.Combine(_folder, "song.mp3"));
            foreach (var pair in new[] { new[] { "targetVideo", "bnPreview" }, new[] { "targetAudio", "bnPreviewAudio" } })
            {
                var list = List(pair[0]);
                // Selecting the first item through the private Select(int, Keys), as
                // ImageJobTests.SelectAll does.
                typeof(ImageListView).GetMethod("Select", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(int), typeof(Keys) }, null)
                    .Invoke(list, new object[] { 0, Keys.None });
                try
                {
                    // An exception from the click arrives wrapped in TargetInvocationException;
                    // only one raised while starting a process is accepted.
                    Ui.Click(_main, pair[1]);
                }
                catch (TargetInvocationException e)
                {
                    // The encode succeeded; this Mono can't open the file with a player.
                    Assert.Contains("Process", e.InnerException.StackTrace);
                }
                // The preview must never report failure, whether or not a player could be started.
                Assert.DoesNotContain("Could not show preview!", _dialogs.Seen);
            }
        }
    }
}
