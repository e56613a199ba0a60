using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    public class LinkTests
    {
        // A pseudo-terminal pair made by socat: the program's end and the far end.
        private static Process PtyPair(out string near, out string far)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            near = Path.Combine(dir, "near");
            far = Path.Combine(dir, "far");
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + near + " pty,raw,echo=0,link=" + far) { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(near) && File.Exists(far)); i++)
                Thread.Sleep(100);
            return socat;
        }

        private static string ReadFor(SerialPort port, int ms)
        {
            Thread.Sleep(ms);
            return port.ReadExisting();
        }

        [Fact]
        public void CatFrequencyCommandOnThePortReachesTheVrx()
        {
            Process socat = PtyPair(out string near, out string far);
            var cat = new CATController { CAT_Mode = CatMode.StandardLO };
            var rx = new VRX(0, 0) { CAT_Active = true, CAT_PortName = near, CAT_Baudrate = 9600 };
            var logger = new SerialPort(far, 9600);
            try
            {
                logger.Open();
                cat.InitCatVRX(rx);
                logger.Write("FA00007100000;");
                Thread.Sleep(200);
                cat.Manage_CAT(rx);
                Assert.Equal(7100000, cat.CATFreq_LO);

                // In StandardRX the frequency is the VRX tuning; a command split over two passes
                // is served once its ';' comes.
                cat.CAT_Mode = CatMode.StandardRX;
                logger.Write("ID;FA000141");
                Thread.Sleep(200);
                cat.Manage_CAT(rx);
                Assert.Equal(0, rx.CATFreq_Tune);
                logger.Write("95000;FA;XX;");
                Thread.Sleep(200);
                cat.Manage_CAT(rx);
                Assert.Equal(14195000, rx.CATFreq_Tune);
                Assert.True(rx.CAT_CommOk);
                Assert.Equal("ID019;FA00010700000;?;", ReadFor(logger, 200));

                var absent = new VRX(0, 1) { CAT_Active = true, CAT_PortName = far + "-none" };
                cat.InitCatVRX(absent);
                Assert.False(absent.CAT_CommOk);
            }
            finally
            {
                logger.Close();
                cat.UnInitCatVRX(rx);
                socat.Kill();
            }
        }

        [Fact]
        public void AorReceiverIsTunedOverItsPort()
        {
            Process socat = PtyPair(out string near, out string far);
            var aor = new AorRS232 { RS232Enabled = true, RS232PortName = near, RS232BaudRate = 9600 };
            var receiver = new SerialPort(far, 9600, Parity.None, 8, StopBits.Two);
            try
            {
                receiver.Open();
                receiver.Write("stale");
                Thread.Sleep(100);
                aor.RS232Port = new SerialPort(aor.RS232PortName, aor.RS232BaudRate, Parity.None, 8, StopBits.Two);
                aor.RS232Port.Open();
                aor.RS232Init();
                Assert.Equal(0, aor.RS232Port.BytesToRead);
                aor.RS232SetFreq(7120000);
                Assert.Equal("RF0007.120000\r", ReadFor(receiver, 200));
            }
            finally
            {
                receiver.Close();
                aor.RS232Port?.Close();
                socat.Kill();
            }
        }

        [Fact]
        public void ClusterSpotReachesTheDxLogAndTheLinkEndsWithTheServer()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string config = Path.GetFileName(Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar)));
            string exe = Path.GetFullPath(Path.Combine(dir, "../../../../../stubs/DxCluster/bin", config, "net48/DxCluster.exe"));
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 0") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                int port = int.Parse(server.StandardOutput.ReadLine());
                var telnet = new TelnetConnection("127.0.0.1", port);
                Assert.Equal("login: ", telnet.Read());
                telnet.WriteLine("n0call");
                string text = "";
                for (int i = 0; i < 20 && !text.Contains(">"); i++)
                    text += telnet.Read();
                DxLog spot = null;
                foreach (string line in text.Split('\n'))
                    spot = spot ?? DxSpotParser.Parse(line.Trim('\r'), TimeSpan.FromMinutes(10));
                Assert.Equal(7025000, spot.Freq);
                Assert.Equal("JA1ABC", spot.Receiver);

                telnet.WriteLine("bye");
                for (int i = 0; i < 20 && telnet.IsConnected; i++)
                    telnet.Read();
                Assert.False(telnet.IsConnected);
            }
            finally
            {
                if (!server.WaitForExit(2000)) server.Kill();
            }
        }
    }
}
