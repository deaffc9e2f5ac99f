/*
 * Starts a local FTP server as a Python module on a free loopback port, points UploadAddress at
 * it, and checks the error-log upload. One test breaks an audio batch, answers the upload prompt
 * and requires exactly one gzipped file whose content equals the audio log, with ShowUpload then
 * off. The other deletes the video log and requires a warning and an empty folder. Dialogs answers
 * other windows, and the server process is killed after each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace DrariNor.Tests
{
    /// <summary>
    /// The error-log upload after a failed batch, to Debian's pyftpdlib as the bug server.
    /// </summary>
    public class UploadTests : IDisposable
    {
        private readonly string _received = Ui.NewFolder();
        private readonly Process _server;
        private readonly Dialogs _dialogs = new Dialogs();

        public UploadTests()
        {
            Properties.Settings.Default.Reset();
            // Port 0 makes the system choose a free port, and the listener is stopped so the
            // server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d \"{1}\" -u bugs@vendor.example -P \"<FTP_PASSWORD>\"", port, _received))
                { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is read and discarded, so the redirected pipe keeps draining.
            _server.ErrorDataReceived += (sender, e) => { };
            _server.BeginErrorReadLine();
            // Polls for up to 20 seconds until the server accepts a connection.
            Ui.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 20);
            Properties.Settings.Default.UploadAddress = string.Format("ftp://127.0.0.1:{0}/", port);
        }

        public void Dispose()
        {
            _dialogs.Dispose();
            _server.Kill();
        }

        [Fact]
        public void AFailedBatchsLogIsUploadedGzippedAndThePromptCanBeTurnedOff()
        {
            string folder = Ui.NewFolder();
            Main main = Ui.StartMain();
            try
            {
                main.TargetAudioItems.Add(Ui.Media(folder, "s.mp3", video: false));
                Ui.Get<TextBox>(main, "tOutAudio").Text = folder;
                // This ffmpeg has no AMR encoder, so the batch fails.
                Ui.Get<ComboBox>(main, "cAudioFormat").SelectedIndex = 4;
                _dialogs.Other = form =>
                {
                    var prompt = form as UploadError;
                    // Only the prompt before uploading starts, with its progress bar hidden, is
                    // answered, so the later state of the same window is left to Dialogs.
                    if (prompt == null || Ui.Get<ProgressBar>(prompt, "pbUpload").Visible) return false;
                    // Ticking this box is what must leave ShowUpload false afterwards.
                    Ui.Get<KryptonCheckBox>(prompt, "chDontShow").Checked = true;
                    // Clicked after this answer returns, so the next answers can come.
                    prompt.BeginInvoke(new Action(() => Ui.Click(prompt, "Upload")));
                    return true;
                };
                Ui.Click(main, "bnCompressAudio");
            }
            finally
            {
                Ui.CloseAll(main);
            }

            Assert.Contains("Upload successful, thank you.", _dialogs.Seen);
            Assert.False(Properties.Settings.Default.ShowUpload);
            // Single fails unless exactly one file arrived, and its name must start with "Audio_".
            string sent = Directory.GetFiles(_received).Single();
            Assert.StartsWith("Audio_", Path.GetFileName(sent));
            using (var unzip = new StreamReader(new GZipStream(File.OpenRead(sent), CompressionMode.Decompress)))
                Assert.Equal(File.ReadAllText(Helper.AudioLog), unzip.ReadToEnd());
        }

        [Fact]
        public void AMissingLogIsReportedAndNothingIsSent()
        {
            Helper.DeleteVideoLog();
            // Returning true for UploadError leaves the prompt to this test, so the only text
            // Dialogs records is the missing-log warning.
            _dialogs.Other = form => form is UploadError;
            using (var prompt = new UploadError(Helper.ConversionType.Video))
            {
                prompt.Show();
                Ui.Click(prompt, "Upload");
            }
            Assert.Equal(new[] { "Can't find log file" }, _dialogs.Seen);
            Assert.Empty(Directory.GetFiles(_received));
        }
    }
}
