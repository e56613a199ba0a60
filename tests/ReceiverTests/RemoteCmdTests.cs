using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // The main window's remote-control server, as its settings start it, and its loopback server.
    public class RemoteCmdTests
    {
        // The client runs on another thread while this one, the window's, serves its Invoke calls.
        internal static List<string> Ask(int port, params string[] cmds)
        {
            Task<List<string>> client = Task.Run(() =>
            {
                var replies = new List<string>();
                using (var c = new TcpClient("127.0.0.1", port))
                {
                    c.ReceiveTimeout = 5000;
                    NetworkStream s = c.GetStream();
                    var reader = new StreamReader(s, Encoding.ASCII);
                    foreach (string cmd in cmds)
                    {
                        byte[] b = Encoding.ASCII.GetBytes(cmd + "\r\n");
                        s.Write(b, 0, b.Length);
                        replies.Add(reader.ReadLine());
                    }
                }
                return replies;
            });
            for (DateTime end = DateTime.Now.AddSeconds(20); !client.Wait(10) && DateTime.Now < end; )
                Application.DoEvents();
            return client.Result;
        }

        static void Set(string file, params string[] keyValues)
        {
            var config = new Xmlconfig(file, true);
            for (int i = 0; i < keyValues.Length; i += 2)
                config.Settings[keyValues[i]].Value = keyValues[i + 1];
            config.Save(file);
        }

        // On the stand-in radio (as GO opens it); the web plot shows its carrier above the noise.
        [Fact]
        public void ClientDrivesVrx1OfTheMainWindowAndTheWebPlotShowsTheCarrier()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/EVRIVEX/FDM-SW2/";
            string web = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(web);
            StartTests.FirstRun();
            StartTests.Online((main, wav) =>
            {
                // The settings files exist after the first start; the setup's apply starts the server.
                Set(dir + "FDMSW2SwSetup.xml", "PlotWebPath", web);
                Set(dir + "FDMSW2SwSetup_STANDIN1.xml", "TcpServerEnabledF0", "1", "TcpServerPortF0", port.ToString(),
                    "TcpServerAnyIpUsedF0", "0", "TcpServerIpAddressF0", "127.0.0.1");
                main.GetType().GetMethod("ApplySetupSettings", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(main, new object[] { false, false, true, false, false, null, 0 });
                main.StartDemodThread(false);
                main.RemoteCmdGetFreqStep(0, out int before);
                long lo = 7150000;
                List<string> r = Ask(port, "0 LO " + lo, "0 TUNE 0 " + (lo + 1000), "0 MODE 0 0", "0 STEP 0 1",
                    "0 LO", "0 TUNE 0", "0 MODE 0", "0 STEP 0", "0 SMETER 0", "0 VOLUME 0", "0 STATE 0");
                main.RemoteCmdGetFreqStep(0, out int step);
                main.RemoteCmdGetTuning(0, out long tune);
                // The S-meter moves with the data loop: its reply only has to be a level.
                // The tuning may still be brought inside the span shown after the reply.
                Assert.Matches("^1 -?[0-9]+$", r[8]);
                Assert.InRange(long.Parse(r[5].Substring(2)), lo, lo + 1000);
                // The device information 0 is the USB vendor ID (the radio's is 1721 hex).
                Assert.Equal(new List<string> { "1", "1", "1", "1", "1 " + lo, "1 0", "1 " + step, "ERR unknown command 0 VOLUME 0", "0 1721" },
                    new List<string> { r[0], r[1], r[2], r[3], r[4], r[6], r[7], r[9], r[10] });
                Assert.NotEqual(before, step);
                Assert.InRange(tune, lo, lo + 1000);
                Assert.Equal(Management.GetNameFromModeId(0), ((ComboBox)main.Controls.Find("comboMode", true)[0]).Text);

                // The plot: the trace's top in the AM carrier's column is well above the noise 60 kHz away.
                var plot = (EVRIVEX_FastPlotterControl)RecordingTests.Get(main, "plotterWeb");
                Func<Bitmap, long, int> top = (png, freq) =>
                {
                    int x = plot.CalculatePointFreq(freq, 0).X, y = 0;
                    while (y < png.Height - 1 && png.GetPixel(x, y).ToArgb() != plot.DrawColor.ToArgb()) y++;
                    return y;
                };
                Assert.True(StartTests.Until(5, () =>
                {
                    try
                    {
                        using (var png = new Bitmap(new MemoryStream(File.ReadAllBytes(web + "/plot.png"))))
                        {
                            return top(png, 7100000) < top(png, 7090000) - 40;
                        }
                    }
                    catch (Exception) { return false; }
                }));

                // The loopback server speaks the same commands, to each of its clients at once.
                Assert.Equal(new List<string> { "1 " + lo }, Ask(1895, "0 LO"));
                var clients = Task.WhenAll(Enumerable.Range(0, 10).Select(i => Task.Run(() =>
                {
                    using (var c = new TcpClient("127.0.0.1", 1895))
                    {
                        c.ReceiveTimeout = 5000;
                        byte[] b = Encoding.ASCII.GetBytes("0 LO\r\n");
                        c.GetStream().Write(b, 0, b.Length);
                        return new StreamReader(c.GetStream(), Encoding.ASCII).ReadLine();
                    }
                })));
                StartTests.Until(20, () => clients.IsCompleted);
                Assert.All(clients.Result, reply => Assert.Equal("1 " + lo, reply));
            });
            Set(dir + "FDMSW2SwSetup.xml", "PlotWebPath", " ");
            // Closed, the window no longer listens.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
        }
    }
}
