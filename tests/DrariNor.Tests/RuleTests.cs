/*
 * Checks Helper's conversion rules and the filter and list classes against fixed results. These
 * cover the ffmpeg argument strings for audio and video at each quality level, the choice of image
 * format, the conversion type for each extension, filter patterns, output naming under the append,
 * ask and overwrite settings, size text and folder listing. Some tests make real media with ffmpeg
 * or System.Drawing, convert it and require that ffmpeg or FreeImage reads the result back.
 * Several tests change Properties.Settings.Default, so each test starts from reset settings, and
 * test parallelization is turned off for the assembly.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using FreeImageAPI;
using Manina.Windows.Forms;
using Xunit;

namespace DrariNor.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this reset clears TargetAppend, TargetAsk,
        /// TargetOverWrite and IncludeSubfolders left over from earlier tests.
        /// </summary>
        public RuleTests()
        {
            Properties.Settings.Default.Reset();
        }

        /// <summary>
        /// The source is always 44100 Hz, 2 channels and 128k, and preview is off. Levels cap those
        /// values: mp3 at level 0 gives 8000 Hz mono 8k, and at level 4 it matches the source. wma
        /// stays at 16000 Hz from level 1 up, amr has no bitrate part and ogg has an empty middle.
        /// </summary>
        [Theory]
        [InlineData("mp3", 0, "-ar 8000 -ac 1 -ab 8k ")]
        [InlineData("mp3", 1, "-ar 16000 -ac 1 -ab 40k ")]
        [InlineData("aac", 2, "-ar 22050 -ac 2 -ab 72k ")]
        [InlineData("mp3", 3, "-ar 24000 -ac 2 -ab 104k ")]
        [InlineData("mp3", 4, "-ar 44100 -ac 2 -ab 128k ")]
        [InlineData("wma", 0, "-ar 8000 -ac 1 -ab 24k ")]
        [InlineData("wma", 1, "-ar 16000 -ac 1 -ab 56k ")]
        [InlineData("wma", 3, "-ar 16000 -ac 2 -ab 120k ")]
        [InlineData("wma", 4, "-ar 16000 -ac 2 -ab 128k ")]
        [InlineData("amr", 2, "-ar 8000 -ac 1 ")]
        [InlineData("ogg", 1, "")]
        public void AudioProfilePerLevelAndFormat(string extension, int quality, string middle)
        {
            // Every result starts with "-y " and ends with "-y", so the rows give only the part
            // between.
            Assert.Equal("-y " + middle + "-y", Helper.BuildAudioProfile(extension, quality, 44100, 2, 128, false));
        }

        [Fact]
        public void AudioProfileFallsBackForMissingSourceValuesAndLimitsPreviews()
        {
            // With zero source rate, channels and bitrate, level 4 yields 44100 Hz, 2 channels and
            // 128k. Preview adds a start at 00:00:00 and a 5-second length ahead of them.
            Assert.Equal("-y -ss 00:00:00 -t 00:00:05 -ar 44100 -ac 2 -ab 128k -y", Helper.BuildAudioProfile("mp3", 4, 0, 0, 0, true));
        }

        [Fact]
        public void ImageFormatsComeFromTheIndexOrTheSourceExtension()
        {
            // With the keep-source flag false, indexes 1 to 6 map in order to JPEG, BMP, GIF, PNG,
            // JPEG 2000 and TIFF.
            var byIndex = Enumerable.Range(1, 6).Select(i => Helper.GetTargetImageFormat(i, false, null)).ToArray();
            Assert.Equal(new[] { FREE_IMAGE_FORMAT.FIF_JPEG, FREE_IMAGE_FORMAT.FIF_BMP, FREE_IMAGE_FORMAT.FIF_GIF, FREE_IMAGE_FORMAT.FIF_PNG,
                FREE_IMAGE_FORMAT.FIF_JP2, FREE_IMAGE_FORMAT.FIF_TIFF }, byIndex);
            // With the flag true the index is ignored: index 3 alone would give GIF, but the .tif
            // source gives TIFF.
            Assert.Equal(FREE_IMAGE_FORMAT.FIF_TIFF, Helper.GetTargetImageFormat(3, true, "/x/a.tif"));
            // Index 0 has no format, and the upper-case ".JPG" extension is not matched, so both
            // calls throw DrariNorException.
            Assert.Throws<DrariNorException>(() => Helper.GetTargetImageFormat(0, false, null));
            Assert.Throws<DrariNorException>(() => Helper.GetTargetImageFormat(1, true, "/x/a.JPG"));
        }

        [Fact]
        public void ConversionTypesFollowTheExtension()
        {
            // A leading dot is optional, as "mkv" shows. Matching is case-sensitive, so ".MP3"
            // gives None, and ".tiff" is not listed even though ".tif" maps to TIFF above.
            Assert.Equal(Helper.ConversionType.Image, Helper.GetConversionType(".jp2"));
            Assert.Equal(Helper.ConversionType.Video, Helper.GetConversionType("mkv"));
            Assert.Equal(Helper.ConversionType.Audio, Helper.GetConversionType(".amr"));
            Assert.Equal(Helper.ConversionType.None, Helper.GetConversionType(".tiff"));
            Assert.Equal(Helper.ConversionType.None, Helper.GetConversionType(".MP3"));
        }

        [Fact]
        public void EveryFilterChoiceHasPatternsAndUnknownCodesThrow()
        {
            foreach (var item in FilterImageComboSource.Data) Assert.NotEmpty(FilterImageComboSource.GetFilterStr(item.Value));
            foreach (var item in FilterVideoComboSource.Data) Assert.NotEmpty(FilterVideoComboSource.GetFilterStr(item.Value));
            foreach (var item in FilterAudioComboSource.Data) Assert.NotEmpty(FilterAudioComboSource.GetFilterStr(item.Value));
            // Image code 0 yields eight patterns, and code 1 yields the three JPEG spellings.
            // Codes past the last entry, or negative codes, throw.
            Assert.Equal(8, FilterImageComboSource.GetFilterStr(0).Count);
            Assert.Equal(new[] { "*.jpg", "*.jpeg", "*.jpe" }, FilterImageComboSource.GetFilterStr(1));
            Assert.Equal(new[] { "*.amr" }, FilterAudioComboSource.GetFilterStr(4));
            Assert.Throws<DrariNorException>(() => FilterImageComboSource.GetFilterStr(7));
            Assert.Throws<DrariNorException>(() => FilterVideoComboSource.GetFilterStr(9));
            Assert.Throws<DrariNorException>(() => FilterAudioComboSource.GetFilterStr(-1));
        }

        [Fact]
        public void OutputNamesFollowAppendAskAndOverwrite()
        {
            // The folder already holds the plain target names and the first suffixed picture name,
            // so every call below meets an existing file.
            string folder = Ui.NewFolder();
            File.WriteAllText(Path.Combine(folder, "a.png"), "");
            File.WriteAllText(Path.Combine(folder, "a_drarinor_.png"), "");
            File.WriteAllText(Path.Combine(folder, "c.mkv"), "");
            File.WriteAllText(Path.Combine(folder, "s.mp3"), "");
            bool ask;
            string extension;

            // Append is on by default. Both "a.png" and "a_drarinor_.png" exist, so the suffix is
            // added twice and no question is set.
            Assert.Equal(Path.Combine(folder, "a_drarinor__drarinor_.png"), Helper.CreateOutFileImage("/src/a.jpg", folder, out ask, false, FREE_IMAGE_FORMAT.FIF_PNG));
            Assert.False(ask);
            // Keeping the source format returns the source name "a.jpg" in the target folder and
            // ignores the PNG format passed in.
            Assert.Equal(Path.Combine(folder, "a.jpg"), Helper.CreateOutFileImage("/src/a.jpg", folder, out ask, true, FREE_IMAGE_FORMAT.FIF_PNG));
            // Container 8 gives .mkv, and "c.mkv" exists, so the suffix is added. The test flag
            // then appends "_test", and container 0 keeps the source's .mp4.
            Assert.Equal(Path.Combine(folder, "c_drarinor_.mkv"), Helper.CreateVideoOutFile("/src/c.mp4", 8, folder, out ask, false));
            Assert.Equal(Path.Combine(folder, "c_drarinor__test.mkv"), Helper.CreateVideoOutFile("/src/c.mp4", 8, folder, out ask, true));
            Assert.Equal(Path.Combine(folder, "c.mp4"), Helper.CreateVideoOutFile("/src/c.mp4", 0, folder, out ask, false));
            // Level 1 turns the wma source into mp3. The extension comes back without a dot, and
            // since "s.mp3" exists the name is suffixed.
            Assert.Equal(Path.Combine(folder, "s_drarinor_.mp3"), Helper.CreateAudioOutFile("/src/s.wma", 1, out extension, folder, out ask));
            Assert.Equal("mp3", extension);

            // With append off and ask on, each kind of file returns its existing plain name and
            // sets ask to true.
            Properties.Settings.Default.TargetAppend = false;
            Properties.Settings.Default.TargetAsk = true;
            Assert.Equal(Path.Combine(folder, "a.png"), Helper.CreateOutFileImage("/src/a.jpg", folder, out ask, false, FREE_IMAGE_FORMAT.FIF_PNG));
            Assert.True(ask);
            Assert.Equal(Path.Combine(folder, "c.mkv"), Helper.CreateVideoOutFile("/src/c.mp4", 8, folder, out ask, false));
            Assert.True(ask);
            Helper.CreateAudioOutFile("/src/s.mp3", 0, out extension, folder, out ask);
            Assert.True(ask);

            // Overwrite comes first for pictures: the existing path, nothing to ask.
            Properties.Settings.Default.TargetOverWrite = true;
            Assert.Equal(Path.Combine(folder, "a.png"), Helper.CreateOutFileImage("/src/a.jpg", folder, out ask, false, FREE_IMAGE_FORMAT.FIF_PNG));
            Assert.False(ask);
        }

        /// <summary>
        /// Up to 1024 bytes the size stays in bytes. 1536 bytes, which is 1.5 KB, is rounded to "2
        /// KB", and 3 MB plus one byte shows "3 MB".
        /// </summary>
        [Theory]
        [InlineData(1024L, "1024 B")]
        [InlineData(1536L, "2 KB")]
        [InlineData(3L * 1024 * 1024 + 1, "3 MB")]
        public void SizesAreShownInWholeUnits(long size, string text)
        {
            Assert.Equal(text, Helper.FormatSize(size));
        }

        [Fact]
        public void FilesListListsAFolderByFilter()
        {
            string folder = Ui.NewFolder();
            Ui.Picture(folder, "a.jpg", ImageFormat.Jpeg);
            Ui.Picture(folder, "b.jpeg", ImageFormat.Jpeg);
            Ui.Picture(folder, "c.png", ImageFormat.Png);
            File.WriteAllText(Path.Combine(folder, "d.txt"), "");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            Ui.Picture(Path.Combine(folder, "sub"), "e.png", ImageFormat.Png);

            var list = new FilesList();
            // Filter 1 without subfolders lists only a.jpg and b.jpeg. Names are sorted before
            // comparing, so the order of the list is not checked.
            list.FillFiles(folder, 1, Helper.ConversionType.Image);
            Assert.Equal(new[] { "a.jpg", "b.jpeg" }, list.Items.Select(Path.GetFileName).OrderBy(n => n).ToArray());
            // A row's FileName is the bare name taken from its FullPath.
            Assert.Equal(Path.GetFileName(list.Rows[1].FullPath), list.Rows[1].FileName);

            list.Clear();
            Properties.Settings.Default.IncludeSubfolders = true;
            // After clearing, with subfolders on, filter 5 finds the PNG at the top level and the
            // one in "sub".
            list.FillFiles(folder, 5, Helper.ConversionType.Image);
            Assert.Equal(new[] { "c.png", "e.png" }, list.Items.Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.Equal(FilesList.ItemType.Image, list.Rows[0].Type);
        }

        /// <summary>
        /// Each container from 1 to 8 is tried at level 0 or 4, and container 0 at level 1.
        /// </summary>
        [Theory]
        [InlineData(1, 0)]
        [InlineData(2, 4)]
        [InlineData(3, 0)]
        [InlineData(4, 4)]
        [InlineData(5, 0)]
        [InlineData(6, 4)]
        [InlineData(7, 0)]
        [InlineData(8, 4)]
        [InlineData(0, 1)]
        public void VideoProfilesMakeFilesFfmpegReadsBack(int container, int quality)
        {
            string folder = Ui.NewFolder();
            var item = new ImageListViewItem(Ui.Media(folder, "clip.mp4"));
            string profile = Helper.BuildVideoProfile(item, quality, false, item.VideoFormat, container, false);
            // When VideoExtension gives null, the output is written as .mp4.
            string output = Path.Combine(folder, "out." + (Helper.VideoExtension(container) ?? "mp4"));
            // The first run converts the clip with the built profile. The second decodes the
            // output to ffmpeg's null muxer, so exit code 0 from both means the arguments were
            // accepted and the file reads back.
            Assert.Equal(0, Ui.Run("ffmpeg", string.Format("-v error -i \"{0}\" {1} \"{2}\"", item.FileName, profile, output)));
            Assert.Equal(0, Ui.Run("ffmpeg", string.Format("-v error -i \"{0}\" -f null -", output)));
            // The clip's own video format is passed in, and for container 0 the profile must name
            // the h264 encoder.
            if (container == 0) Assert.Contains("-c:v h264 ", profile);
        }

        [Fact]
        public void VideoRatesAreTheSourcesShareOrTheLevelsDefault()
        {
            // Level 1 takes 40% of the source's 1000 and 100 kbps, giving 400k and 40k, and frame
            // rate 25 adds -r. Level 0 with zero inputs falls back to 80k and 8k, and a zero rate
            // adds no -r.
            Assert.Equal("-c:v mpeg4 -b:v 400k -c:a libmp3lame -b:a 40k -r 25 ", VideoParams.CreateEncString(1, 1000, 100, "avi", "mp4", "h264", 25));
            Assert.Equal("-c:v libx264 -pix_fmt yuv420p -b:v 80k -c:a aac -b:a 8k ", VideoParams.CreateEncString(0, 0, 0, "mkv", "mp4", "h264", 0));
        }

        [Fact]
        public void PicturesGoIntoEveryFormatAtLowAndHighQuality()
        {
            string folder = Ui.NewFolder();
            string jpeg = Ui.Picture(folder, "rgb.jpg", ImageFormat.Jpeg);
            string png = Path.Combine(folder, "argb.png");
            // The second source is 32-bit with one half-transparent pixel, next to the 24-bit
            // JPEG.
            using (var bitmap = new System.Drawing.Bitmap(64, 48, PixelFormat.Format32bppArgb))
            {
                bitmap.SetPixel(3, 3, System.Drawing.Color.FromArgb(128, 200, 10, 10));
                bitmap.Save(png, ImageFormat.Png);
            }
            foreach (string source in new[] { jpeg, png })
            {
                foreach (int index in Enumerable.Range(1, 6))
                {
                    foreach (int quality in new[] { 0, 4 })
                    {
                        FREE_IMAGE_FORMAT format = Helper.GetTargetImageFormat(index, false, null);
                        // Output names such as "argb-4-0" get their extension from the chosen
                        // format.
                        string target = Helper.ChangeOutExtension(Path.Combine(folder, string.Format("{0}-{1}-{2}", Path.GetFileNameWithoutExtension(source), index, quality)), format, false);
                        FreeImageBitmap bitmap = FreeImageBitmap.FromFile(source);
                        // The bitmap is passed by ref, so this call can replace it before saving.
                        Helper.ReduceImageColor(ref bitmap);
                        Helper.SaveCompressed(target, format, bitmap, quality, false);
                        FIBITMAP back = FreeImage.LoadEx(target);
                        // The target path is the failure message, so a failed load names its file.
                        Assert.False(back.IsNull, target);
                        FreeImage.UnloadEx(ref back);
                    }
                }
            }
        }
    }
}
