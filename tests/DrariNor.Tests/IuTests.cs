/*
 * Runs IU.exe under mono as a child process whose http_proxy points at a local port, so its
 * statistics requests reach a test server instead of the network. The first test starts a Python
 * stats server that writes each request it gets to a file, runs IU with install, with no argument
 * and with remove, and checks the recorded lines and the answer IU printed. The second test puts a
 * listener on the port that counts connections and closes each at once, and checks that IU tries
 * twice and prints something.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace DrariNor.Tests
{
    /// <summary>
    /// IU as it runs: the program under mono, reaching the statistics server through http_proxy.
    /// </summary>
    public class IuTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        private static int FreePort()
        {
            // Binding port 0 lets the system choose a free port, which is read back and released
            // for the server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string RunIu(int port, string arguments)
        {
            var info = new ProcessStartInfo("mono", Path.Combine(Bin, "IU.exe") + " " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + port;
            using (var iu = Process.Start(info))
            {
                // All output is read before waiting, so the child can't block on a full pipe.
                string output = iu.StandardOutput.ReadToEnd();
                // IU must exit within 60 seconds.
                Assert.True(iu.WaitForExit(60000));
                return output.Trim();
            }
        }

        [Fact]
        public void InstallAndUninstallAreReportedWithThisMachinesDetails()
        {
            int port = FreePort();
            string received = Path.Combine(Ui.NewFolder(), "received.txt");
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(Bin, "..", "stubs", "StatsServer", "stats_server.py"), port, received)) { UseShellExecute = false });
            try
            {
                // Waits until the server accepts connections, so IU's first request isn't refused.
                Ui.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 20);
                string answer = RunIu(port, "install");
                // With no argument IU prints nothing.
                Assert.Equal("", RunIu(port, ""));
                RunIu(port, "remove");

                string[] lines = File.ReadAllLines(received);
                Assert.Equal(2, lines.Length);
                // The install line carries a MAC of 12 hex digits and an os value, and ends with
                // install=1.
                Match install = Regex.Match(lines[0], "^http://www.stats-server.example/app/orders/stats.php mac=([0-9A-F]{12}) locale=.* os=(.+) install=1$");
                Assert.True(install.Success, lines[0]);
                Assert.Matches("-bit$", install.Groups[2].Value);
                // IU prints "recorded " followed by the recorded line from "mac=" on.
                Assert.Equal("recorded " + lines[0].Substring(lines[0].IndexOf("mac=")), answer);
                Assert.EndsWith("install=0", lines[1]);
            }
            finally
            {
                // The server is killed even when an assert fails.
                server.Kill();
            }
        }

        [Fact]
        public void WithNoServerIuTriesTwiceAndPrintsTheError()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            int connections = 0;
            var refuser = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // The loop ends when listener.Stop makes AcceptTcpClient throw
                        // SocketException; as a background thread it can't keep the process alive.
                        TcpClient client = listener.AcceptTcpClient();
                        Interlocked.Increment(ref connections);
                        client.Close();
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true };
            refuser.Start();
            try
            {
                string output = RunIu(port, "install");
                Assert.NotEqual("", output);
                // Two connections: the first try and one retry.
                Assert.Equal(2, connections);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
