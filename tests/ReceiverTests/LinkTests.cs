using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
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

        // Debug or Release, as the tests were built.
        private static readonly string Config = Path.GetFileName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)));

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

        // RX1's CAT port as the setup writes it, read by the main window's Load: a logger's FA sets
        // the LO; closing the window releases the port.
        [Fact]
        public void CatPortOfTheSetupTunesTheMainWindowAndIsFreedOnClosing()
        {
            Process socat = PtyPair(out string near, out string far);
            var logger = new SerialPort(far, 9600);
            try
            {
                logger.Open();
                Started(null, main =>
                {
                    logger.Write("FA00007123000;");
                    StartTests.Run(1);
                    Assert.Equal(7123000, ((Flux)RecordingTests.Get(main, "HwFlux")).UI_LoFreq);
                }, before: () =>
                {
                    string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/EVRIVEX/FDM-SW2/FDMSW2RxSetup_STANDIN1.xml";
                    var cfg = new Xmlconfig(file, true);
                    cfg.Settings["CATActiveF0R0"].intValue = 1;
                    cfg.Settings["CATPortNameF0R0"].Value = near;
                    cfg.Settings["CATBaudrateF0R0"].intValue = 9600;
                    cfg.Save(file);
                });
                using (var again = new SerialPort(near, 9600))
                    again.Open();
            }
            finally
            {
                logger.Close();
                socat.Kill();
            }
        }

        // The AOR link as the settings give it: an LO set in the main window tunes the receiver to
        // its 10 kHz step over the port.
        [Fact]
        public void AorReceiverIsTunedOverItsPort()
        {
            Process socat = PtyPair(out string near, out string far);
            var receiver = new SerialPort(far, 9600, Parity.None, 8, StopBits.Two);
            try
            {
                receiver.Open();
                Started(main =>
                {
                    var aor = (AorRS232)RecordingTests.Get(main, "AorInterface");
                    aor.RS232Enabled = true;
                    aor.RS232PortName = near;
                    StartTests.Call(main, "OpenAorPort");
                }, main =>
                {
                    StartTests.Call(main, "SetchkFreqLock", true);
                    StartTests.Call(main, "ModifLoFreq", FreqUnits.Hz, "7123456", 0);
                    StartTests.Run(0.5);
                    Assert.EndsWith("RF0007.120000\r", receiver.ReadExisting());
                });
            }
            finally
            {
                receiver.Close();
                socat.Kill();
            }
        }

        [Fact]
        public void ClusterSpotReachesTheDxLogAndTheLinkEndsWithTheServer()
        {
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/DxCluster/bin", Config, "net48/DxCluster.exe"));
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
    

        // The main window as GO opens it for the stand-in receiver (an FDM-S2), with the links set
        // up as the settings give them, after START; message boxes fail the test.
        private static void Started(Action<Form1> link, Action<Form1> check, params (string, object)[] settings) => Started(link, check, null, settings);

        private static void Started(Action<Form1> link, Action<Form1> check, Action before, params (string, object)[] settings)
        {
            StartTests.FirstRun();
            before?.Invoke();
            Environment.SetEnvironmentVariable("FDM_STANDIN_PID", "0x0611");
            Assert.Empty(StartTests.Boxes(() =>
            {
                using (var main = StartTests.OpenOnline())
                {
                    foreach (var (field, value) in settings)
                        RecordingTests.Set(main, field, value);
                    link?.Invoke(main);
                    StartTests.Call(main, "btnStart_Click", main, EventArgs.Empty);
                    StartTests.Run(1);
                    check(main);
                    main.Close();
                }
            }));
            Environment.SetEnvironmentVariable("FDM_STANDIN_PID", null);
        }

        // The service panel with the launcher's service box checked: an offset typed in is stored in
        // the radio's EEPROM (the panel starts from the stored ones), and the serial number and HW version are written and read back there.
        [Fact]
        public void ServicePanelStoresOffsetSerialAndVersionInTheRadio()
        {
            StartTests.FirstRun();
            Environment.SetEnvironmentVariable("FDM_STANDIN_PID", "0x0611");
            Assert.Empty(StartTests.Boxes(() =>
            {
                using (var main = new Form1 { DevicePID = 0x0611, DeviceVID = 0x1721, SerialNumber = "STANDIN1", OKSerialNumber = "STANDIN1" })
                {
                    main.ServiceFlag = true;
                    main.Show();
                    StartTests.Call(main, "btnStart_Click", main, EventArgs.Empty);
                    StartTests.Call(main, "pictLogoEvrivex_MouseDown", main, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                    Assert.True(StartTests.Find<Panel>(main, "panService").Visible);
                    Assert.Equal(20m, StartTests.Find<NumericUpDown>(main, "numAttOffset").Value);
                    StartTests.Find<NumericUpDown>(main, "numGlobalOffset").Value = 1.5m;
                    StartTests.Run(0.5);
                    var stored = new FdmOffsets();
                    Management.CmdReadOffsets("FDM-S2", ref stored);
                    Assert.Equal(1.5f, stored.HW_GlbOffset);
                    StartTests.Find<NumericUpDown>(main, "numGlobalOffset").Value = 0;

                    string RoundTrip(string box, string write, string read, string value)
                    {
                        var text = StartTests.Find<TextBox>(main, box);
                        text.Text = value;
                        StartTests.Call(main, write, main, EventArgs.Empty);
                        StartTests.Run(0.5);
                        text.Text = "";
                        StartTests.Call(main, read, main, EventArgs.Empty);
                        StartTests.Run(0.5);
                        return text.Text;
                    }
                    Assert.Equal("SN0042", RoundTrip("txtSN", "btnWrSn_Click", "btnRdSn_Click", "SN0042"));
                    Assert.Equal("2.1", RoundTrip("txtHWver", "btnStoreHW_Ver_Click", "btnReadHW_Ver_Click", "2.1"));
                    RoundTrip("txtSN", "btnWrSn_Click", "btnRdSn_Click", "STANDIN1");
                    RoundTrip("txtHWver", "btnStoreHW_Ver_Click", "btnReadHW_Ver_Click", "2.0");
                    main.Close();
                }
            }));
            Environment.SetEnvironmentVariable("FDM_STANDIN_PID", null);
        }

        private static VRX Active(Form1 main) => (VRX)RecordingTests.Get(main, "ActiveRx");

        [Fact]
        public void OmniRigAndTheTuningFollowEachOther()
        {
            var rig = new OmniRig.OmniRigX().Rig1;
            rig.SetSimplexMode(7050000);
            Started(null, main =>
            {
                Assert.Equal(7050000, Active(main).UI_TuningFreq);
                StartTests.Call(main, "SetchkFreqLock", true);
                StartTests.Call(main, "ModifLoFreq", FreqUnits.Hz, "7200000", 0);
                StartTests.Run(1);
                Assert.Equal(7200000, rig.Freq);
            }, ("OmniRigControl", true), ("OmniRigEnableRig1", true));
        }

        [Fact]
        public void N1mmGetsTheFrequencyDatagram()
        {
            using (var n1mm = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                n1mm.Client.ReceiveTimeout = 3000;
                Started(null, main =>
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    string text = Encoding.UTF8.GetString(n1mm.Receive(ref from));
                    Assert.Contains("<Freq>" + Active(main).UI_TuningFreq / 10 + "</Freq>", text);
                }, ("EnableN1MM", true), ("N1MM_IP", "127.0.0.1:" + ((IPEndPoint)n1mm.Client.LocalEndPoint).Port));
            }
        }

        [Fact]
        public void Tmate2KnobStepTunesAndTheLcdShowsTheFrequency()
        {
            TMate.TMate2Device.Plugged = true;
            try
            {
                Started(main => StartTests.Call(main, "StartTMateThread"), main =>
                {
                    VRX rx = Active(main);
                    long freq = rx.UI_TuningFreq + 2 * rx.FreqStep;
                    TMate.TMate2Device.Turn(1, 2);
                    StartTests.Run(1);
                    Assert.Equal(freq, rx.UI_TuningFreq);
                    byte[] shown = new byte[TMate.TMate2Device.LCD_FRAME_LENGTH];
                    TMate.TMate2Device.TMate2WriteNumberOnMainDisplay(shown, (int)freq);
                    for (int seg = 0; seg < 256; seg++)
                        Assert.True((shown[seg / 8] & (1 << (seg % 8))) == 0 || TMate.TMate2Device.IsSegmentLit(seg), "segment " + seg);
                }, ("TMate2Active", true));
            }
            finally
            {
                TMate.TMate2Device.Plugged = false;
            }
        }

        // The cluster window's Connect with the CW Skimmer interface on: the skimmer program is
        // started, and its spot reaches the DX log and the plot's labels.
        [Fact]
        public void CwSkimmerIsStartedAndItsSpotReachesTheDxLog()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/CwSkimmer/bin", Config, "net48/CwSkimmer.exe");
            Started(null, main =>
            {
                try
                {
                    StartTests.Call(main, "ModifLoFreq", FreqUnits.Hz, "7050000", 0);
                    Assert.Equal(0, StartTests.Call(main, "ConnectToCluster", "127.0.0.1", 7300));
                    var log = (System.Collections.Generic.List<DxLog>)RecordingTests.Get(main, "LogList");
                    for (int i = 0; i < 50 && log.Count == 0; i++)
                        StartTests.Run(0.1);
                    Assert.Contains(log, l => l.Receiver == "OK1XYZ" && l.Freq == 7012300);
                    Assert.Contains(((EVRIVEX_FastPlotterControl)RecordingTests.Get(main, "plotter1")).StationContactList, c => c.Text == "OK1XYZ");
                }
                finally
                {
                    StartTests.Call(main, "CloseClusterConnection");
                    ((Process)RecordingTests.Get(main, "CwSkimmerProcess")).Kill();
                }
            }, ("CwSkimmerInterfaceEnabled", true), ("CwSkimmerExecutablePath", Path.GetFullPath(exe)), ("CwSkimmerExecutableDelay", 10000),
               ("DxCommandsDefault", new DxClusterCommands("N0CALL", "", "", "", "")), ("memoryType", MemoryTypes.DxCluster),
               ("labelDisplayMode", LabelsDisplayModes.FreqRange));
        }
    }
}
