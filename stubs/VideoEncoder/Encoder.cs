// Replacement for the VideoEncoder ffmpeg wrapper: reads media details from ffmpeg's output and
// runs encodes as a child ffmpeg process, reporting each line it prints and the end.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace VideoEncoder
{
    public class Encoder
    {
        private readonly object _lock = new object();
        private Process _running;
        private bool _stopped;

        public Encoder()
        {
            FFmpegPath = "ffmpeg.exe";
        }

        /// <summary>
        /// A relative path is taken from the program's own folder.
        /// </summary>
        public string FFmpegPath { get; set; }

        public event EncodeProgressEventHandler OnEncodeProgress;
        public event EncodeFinishedEventHandler OnEncodeFinished;

        private string FFmpeg
        {
            get { return Path.IsPathRooted(FFmpegPath) ? FFmpegPath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FFmpegPath); }
        }

        private Process StartFFmpeg(string arguments)
        {
            var info = new ProcessStartInfo(FFmpeg, arguments)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                CreateNoWindow = true,
            };
            var process = Process.Start(info);
            process.StandardInput.Close();
            process.StandardOutput.ReadToEndAsync();
            return process;
        }

        private static string Quote(string path)
        {
            return "\"" + path.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Runs ffmpeg on the file and reads its details; infoGathered is set only when ffmpeg
        /// recognised the file as audio or video.
        /// </summary>
        public void GetVideoInfo(VideoFile file)
        {
            string output;
            using (Process process = StartFFmpeg("-hide_banner -i " + Quote(file.Path)))
            {
                output = process.StandardError.ReadToEnd();
                process.WaitForExit();
            }
            ParseInfo(file, output);
        }

        private static double Number(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// The time of a match whose groups 1 to 3 are hours, minutes and seconds.
        /// </summary>
        private static TimeSpan Clock(Match time)
        {
            return TimeSpan.FromSeconds(Number(time.Groups[1].Value) * 3600 + Number(time.Groups[2].Value) * 60 + Number(time.Groups[3].Value));
        }

        private static void ParseInfo(VideoFile file, string output)
        {
            if (!output.Contains("Input #0")) return;
            Match duration = Regex.Match(output, @"Duration: (\d+):(\d+):(\d+(?:\.\d+)?)");
            if (duration.Success)
                file.Duration = Clock(duration);
            Match bitrate = Regex.Match(output, @"Duration: .*?bitrate: (\d+) kb/s");
            if (bitrate.Success) file.BitRate = Number(bitrate.Groups[1].Value);

            bool media = false;
            Match video = Regex.Match(output, @"Stream #0:\d+.*?: Video: (\w+)(.*)");
            if (video.Success)
            {
                media = true;
                string rest = video.Groups[2].Value;
                file.VideoFormat = video.Groups[1].Value;
                Match size = Regex.Match(rest, @"\b(\d{2,5})x(\d{2,5})\b");
                if (size.Success)
                {
                    file.Width = (int)Number(size.Groups[1].Value);
                    file.Height = (int)Number(size.Groups[2].Value);
                }
                Match fps = Regex.Match(rest, @"([\d.]+)k? fps");
                if (!fps.Success) fps = Regex.Match(rest, @"([\d.]+)k? tbr");
                if (fps.Success) file.FrameRate = Number(fps.Groups[1].Value);
                Match vrate = Regex.Match(rest, @"(\d+) kb/s");
                if (vrate.Success) file.VideoBitRate = Number(vrate.Groups[1].Value);
                file.TotalFrames = (long)Math.Round(file.Duration.TotalSeconds * file.FrameRate);
            }
            Match audio = Regex.Match(output, @"Stream #0:\d+.*?: Audio: (\w+)(.*)");
            if (audio.Success)
            {
                media = true;
                string rest = audio.Groups[2].Value;
                file.AudioFormat = audio.Groups[1].Value;
                Match hz = Regex.Match(rest, @"(\d+) Hz");
                if (hz.Success) file.AudioSampling = (int)Number(hz.Groups[1].Value);
                Match channels = Regex.Match(rest, @"Hz, ([^,]+)");
                if (channels.Success) file.AudioChannels = Channels(channels.Groups[1].Value.Trim());
                Match arate = Regex.Match(rest, @"(\d+) kb/s");
                if (arate.Success) file.AudioBitRate = Number(arate.Groups[1].Value);
            }
            file.infoGathered = media;
        }

        private static int Channels(string layout)
        {
            if (layout == "mono") return 1;
            if (layout == "stereo") return 2;
            Match count = Regex.Match(layout, @"^(\d+) channels");
            if (count.Success) return (int)Number(count.Groups[1].Value);
            Match surround = Regex.Match(layout, @"^(\d+)\.(\d+)");
            if (surround.Success) return (int)(Number(surround.Groups[1].Value) + Number(surround.Groups[2].Value));
            return 0;
        }

        /// <summary>
        /// Starts "ffmpeg -i input options outputFile" in the background. The events are raised on
        /// the thread of control. passes is the number of encoding passes: one, a plain encode.
        /// </summary>
        public void EncodeVideoAsync(VideoFile input, string options, string outputFile, Control control, int passes)
        {
            Process process;
            lock (_lock)
            {
                _stopped = false;
                process = StartFFmpeg(string.Format("-hide_banner -nostdin -i {0} {1} {2}", Quote(input.Path), options, Quote(outputFile)));
                _running = process;
            }
            var reader = new Thread(() => Follow(process, outputFile, control)) { IsBackground = true };
            reader.Start();
        }

        /// <summary>
        /// Reports every line ffmpeg prints (progress lines end in a carriage return), then the end
        /// once the child is gone and the encoder is free again.
        /// </summary>
        private void Follow(Process process, string outputFile, Control control)
        {
            long frame = 0;
            TimeSpan time = TimeSpan.Zero;
            var line = new StringBuilder();
            var buffer = new char[4096];
            int read;
            while ((read = process.StandardError.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < read; i++)
                {
                    char c = buffer[i];
                    if (c != '\r' && c != '\n')
                    {
                        line.Append(c);
                        continue;
                    }
                    if (line.Length == 0) continue;
                    string text = line.ToString();
                    line.Clear();
                    Match f = Regex.Match(text, @"frame=\s*(\d+)");
                    if (f.Success) frame = long.Parse(f.Groups[1].Value);
                    Match t = Regex.Match(text, @"time=\s*(\d+):(\d+):(\d+(?:\.\d+)?)");
                    if (t.Success)
                        time = Clock(t);
                    var progress = new EncodeProgressEventArgs { RawOutputLine = text, CurrentFrame = frame, CurrentTime = time };
                    Raise(control, () => OnEncodeProgress?.Invoke(this, progress));
                }
            }
            process.WaitForExit();
            bool success;
            int exitCode = process.ExitCode;
            lock (_lock)
            {
                success = exitCode == 0 && !_stopped && File.Exists(outputFile);
                if (_running == process) _running = null;
            }
            process.Dispose();
            var finished = new EncodeFinishedEventArgs
            {
                EncodedVideoInfo = new EncodedVideo { Success = success, EncodedVideoPath = outputFile }
            };
            Raise(control, () => OnEncodeFinished?.Invoke(this, finished));
        }

        private static void Raise(Control control, Action action)
        {
            if (control != null && control.IsHandleCreated && !control.IsDisposed)
            {
                try
                {
                    control.BeginInvoke(action);
                    return;
                }
                catch (InvalidOperationException)
                {
                }
            }
            action();
        }

        /// <summary>
        /// Ends the running ffmpeg, if any; its finished event then reports no success.
        /// </summary>
        public void Stop()
        {
            lock (_lock)
            {
                if (_running == null) return;
                _stopped = true;
                try
                {
                    _running.Kill();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
    }
}
