/*
 * Exercises the receiver program's outside links end to end: CAT and AOR control over serial
 * ports, a DX cluster and CW Skimmer feed, the service panel's radio EEPROM, OmniRig, N1MM
 * datagrams and the TMate knobs. Serial tests join the program and a test-side SerialPort through
 * a socat pseudo-terminal pair, and cluster tests start helper programs as separate processes.
 * Most window tests go through Started, which resets the settings, lets a test edit the settings
 * files, opens the main window, sets private fields, starts the radio and then runs the checks.
 * The settings folder under Personal and the static TMate Plugged and Keys values are shared
 * between tests, so each test puts the static ones back in its finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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
            // A fresh directory for each call keeps the link names of two pairs from clashing.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            near = Path.Combine(dir, "near");
            far = Path.Combine(dir, "far");
            // raw and echo=0 pass bytes through unchanged and send nothing back to the writer;
            // each link is a path to one end of the pair.
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + near + " pty,raw,echo=0,link=" + far) { UseShellExecute = false });
            // Waits at most 50 × 100 ms = 5 s for both links and returns even if they never
            // appear, in which case the later Open calls throw.
            for (int i = 0; i < 50 && !(File.Exists(near) && File.Exists(far)); i++)
                Thread.Sleep(100);
            return socat;
        }

        // Debug or Release, as the tests were built.
        private static readonly string Config = Path.GetFileName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)));

        // What has come on the port so far (Mono's ReadExisting blocks on an empty port).
        private static string Read(SerialPort port) => port.BytesToRead > 0 ? port.ReadExisting() : "";

        [Fact]
        public void CatFrequencyCommandOnThePortReachesTheVrx()
        {
            // The logger sends on the far end; the program's CAT code owns the near end.
            Process socat = PtyPair(out string near, out string far);
            // In StandardRX the frequency is the VRX tuning; a command split over two passes
            // is served once its ';' comes.
            var cat = new CATController { CAT_Mode = CatMode.StandardRX };
            var rx = new VRX(0, 0) { CAT_Active = true, CAT_PortName = near, CAT_Baudrate = 9600 };
            var logger = new SerialPort(far, 9600);
            try
            {
                logger.Open();
                cat.InitCatVRX(rx);
                // "ID;" is complete, but "FA000141" has no ';' yet, so only the ID reply may come
                // and the tuning stays at 0.
                logger.Write("ID;FA000141");
                string replies = "";
                // Manage_CAT must be polled, because each call serves only what has arrived so
                // far; replies accumulate across polls.
                Assert.True(StartTests.Until(3, () => { cat.Manage_CAT(rx); replies += Read(logger); return replies == "ID019;"; }));
                Assert.Equal(0, rx.CATFreq_Tune);
                // "95000;" completes FA00014195000, which sets 14195000 Hz without a reply; "FA;"
                // is a query and "XX;" an unknown command, each answered.
                logger.Write("95000;FA;XX;");
                Assert.True(StartTests.Until(3, () => { cat.Manage_CAT(rx); replies += Read(logger); return replies.EndsWith("?;"); }));
                Assert.Equal(14195000, rx.CATFreq_Tune);
                Assert.True(rx.CAT_CommOk);
                // The whole reply stream in order: the ID answer, the FA query's answer, then "?;"
                // for the unknown command.
                Assert.Equal("ID019;FA00010700000;?;", replies);

                // A port name that does not exist, to check that opening fails quietly.
                var absent = new VRX(0, 1) { CAT_Active = true, CAT_PortName = far + "-none" };
                cat.InitCatVRX(absent);
                Assert.False(absent.CAT_CommOk);
            }
            finally
            {
                // The logger closes first, then the program's port is released, and socat is
                // killed last, after both ends are closed.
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
                // No link action is needed: the window's Load reads the CAT settings written in
                // before.
                Started(null, main =>
                {
                    logger.Write("FA00007123000;");
                    // Polls the LO, because the port is served from the window's own loop and not
                    // on this thread.
                    Assert.True(StartTests.Until(3, () => ((Flux)RecordingTests.Get(main, "HwFlux")).UI_LoFreq == 7123000));
                }, before: () =>
                {
                    // Started runs FirstRun before this action, so these edits are not overwritten
                    // by the reset and are in the file when the window loads.
                    string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/EVRIVEX/FDM-SW2/FDMSW2RxSetup_STANDIN1.xml";
                    var cfg = new Xmlconfig(file, true);
                    cfg.Settings["CATActiveF0R0"].intValue = 1;
                    cfg.Settings["CATPortNameF0R0"].Value = near;
                    cfg.Settings["CATBaudrateF0R0"].intValue = 9600;
                    cfg.Save(file);
                });
                // Opening the near end again only succeeds if closing the window released it;
                // otherwise the exception fails the test.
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
            // The far end takes eight data bits, no parity and two stop bits, the framing the test
            // expects on the AOR link.
            var receiver = new SerialPort(far, 9600, Parity.None, 8, StopBits.Two);
            try
            {
                receiver.Open();
                // The link action runs before START, so the port is open when the LO is changed.
                Started(main =>
                {
                    var aor = (AorRS232)RecordingTests.Get(main, "AorInterface");
                    aor.RS232Enabled = true;
                    aor.RS232PortName = near;
                    StartTests.Call(main, "OpenAorPort");
                }, main =>
                {
                    StartTests.Call(main, "SetchkFreqLock", true);
                    // 7123456 Hz goes out as 7.120000 MHz: the receiver is tuned to the 10 kHz
                    // step below it, as the expected "RF0007.120000\r" shows.
                    StartTests.Call(main, "ModifLoFreq", FreqUnits.Hz, "7123456", 0);
                    string sent = "";
                    // Bytes are gathered across polls, and the text gathered so far is the
                    // assertion's message, so a failure shows what did arrive.
                    Assert.True(StartTests.Until(3, () => (sent += Read(receiver)).EndsWith("RF0007.120000\r")), sent);
                });
            }
            finally
            {
                receiver.Close();
                socat.Kill();
            }
        }

        // The DX log button opens the log and the cluster window; the window's own fields connect to
        // the cluster (the stand-in server), its spots are listed in the log, a click on one tunes.
        [Fact]
        public void ClusterWindowConnectsAndASpotClickedInTheLogTunes()
        {
            // The helper cluster server is built beside the tests in the same configuration.
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/DxCluster/bin", Config, "net48/DxCluster.exe"));
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 0") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                int port = int.Parse(server.StandardOutput.ReadLine());
                StartTests.FirstRun();
                Assert.Empty(StartTests.Boxes(() => StartTests.Launch(true, main =>
                {
                    // With the memory type set to DxCluster, the log button opens both the log
                    // list and the cluster window.
                    RecordingTests.Set(main, "memoryType", MemoryTypes.DxCluster);
                    StartTests.Call(main, "btnLog_MouseDown", main, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    var cluster = Application.OpenForms.OfType<DxClientInterfaceForm>().Single();
                    var log = Application.OpenForms.OfType<LogListForm>().Single();
                    StartTests.Find<TextBox>(cluster, "txtHost").Text = "127.0.0.1";
                    StartTests.Find<NumericUpDown>(cluster, "numPort").Value = port;
                    StartTests.Find<TextBox>(cluster, "txtCallsign").Text = "N0CALL";
                    StartTests.Find<Button>(cluster, "btnConnect").PerformClick();
                    Assert.Equal("Connected to 127.0.0.1", StartTests.Find<Label>(cluster, "lblStatus").Text);
                    var grid = StartTests.Find<DataGridView>(log, "grid1");
                    // Spots arrive over the socket asynchronously; two rows are expected within 5
                    // s.
                    Assert.True(StartTests.Until(5, () => grid.RowCount == 2));
                    // Single also checks that exactly one row carries this callsign.
                    int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "JA1ABC").Index;
                    // OnCellClick is protected, so it is called by reflection, as a user's click
                    // would raise it.
                    typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
                    Assert.Equal(7025000L, StartTests.Call(main, "GetFreq"));
                    StartTests.Find<Button>(cluster, "btnDisconnect").PerformClick();
                    cluster.Close();
                    log.Close();
                })));
            }
            finally
            {
                // The server may already have ended on its own, and Kill on an exited process
                // throws.
                if (!server.HasExited) server.Kill();
            }
        }

        // The main window as GO opens it for the stand-in receiver (an FDM-S2), with the links set
        // up as the settings give them, after START; message boxes fail the test.
        private static void Started(Action<Form1> link, Action<Form1> check, params (string, object)[] settings) => Started(link, check, null, settings);

        /// <summary>
        /// The order matters: FirstRun resets the settings, before edits the files the window will
        /// read, Online opens the window, the named private fields are set after loading, then link
        /// runs, START is clicked, and check runs last. The other overload passes null for before.
        /// </summary>
        private static void Started(Action<Form1> link, Action<Form1> check, Action before, params (string, object)[] settings)
        {
            StartTests.FirstRun();
            before?.Invoke();
            StartTests.Online((main, wav) =>
            {
                foreach (var (field, value) in settings)
                    RecordingTests.Set(main, field, value);
                link?.Invoke(main);
                StartTests.Call(main, "btnStart_Click", main, EventArgs.Empty);
                check(main);
            });
        }

        // The service panel with the launcher's service box checked: an offset typed in is stored in
        // the radio's EEPROM (the panel starts from the stored ones), and the serial number and HW version are written and read back there.
        [Fact]
        public void ServicePanelStoresOffsetSerialAndVersionInTheRadio()
        {
            StartTests.FirstRun();
            // The variable carries the same product ID that the window is given below, so both
            // sides name the same radio model.
            Environment.SetEnvironmentVariable("FDM_STANDIN_PID", "0x0611");
            Assert.Empty(StartTests.Boxes(() =>
            {
                using (var main = new Form1 { DevicePID = 0x0611, DeviceVID = 0x1721, SerialNumber = "STANDIN1", OKSerialNumber = "STANDIN1" })
                {
                    // Set as the launcher's service box would set it, before Show, so the window
                    // opens in service mode.
                    main.ServiceFlag = true;
                    main.Show();
                    StartTests.Call(main, "btnStart_Click", main, EventArgs.Empty);
                    // A right click on the logo is what shows the service panel.
                    StartTests.Call(main, "pictLogoEvrivex_MouseDown", main, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                    Assert.True(StartTests.Find<Panel>(main, "panService").Visible);
                    // The panel starts from the offsets stored in the radio, here 20.
                    Assert.Equal(20m, StartTests.Find<NumericUpDown>(main, "numAttOffset").Value);
                    StartTests.Find<NumericUpDown>(main, "numGlobalOffset").Value = 1.5m;
                    var stored = new FdmOffsets();
                    // The write goes through the radio loop, so the stored offsets are read back
                    // until the new global offset appears.
                    Assert.True(StartTests.Until(3, () => { Management.CmdReadOffsets("FDM-S2", ref stored); return stored.HW_GlbOffset == 1.5f; }));
                    StartTests.Find<NumericUpDown>(main, "numGlobalOffset").Value = 0;

                    // Writes the value, waits until both write flags have cleared, empties the box
                    // and reads the value back. The results of Until are ignored; a timeout shows
                    // up as a mismatch in the caller's Assert.Equal instead.
                    string RoundTrip(string box, string write, string read, string value)
                    {
                        var text = StartTests.Find<TextBox>(main, box);
                        text.Text = value;
                        StartTests.Call(main, write, main, EventArgs.Empty);
                        // The loop reads before it writes: the read waits for the write to be done.
                        StartTests.Until(3, () => !(bool)RecordingTests.Get(main, "UI_EnableWrSN") && !(bool)RecordingTests.Get(main, "UI_EnableWrHWver"));
                        text.Text = "";
                        StartTests.Call(main, read, main, EventArgs.Empty);
                        StartTests.Until(3, () => text.Text == value);
                        return text.Text;
                    }
                    Assert.Equal("SN0042", RoundTrip("txtSN", "btnWrSn_Click", "btnRdSn_Click", "SN0042"));
                    Assert.Equal("2.1", RoundTrip("txtHWver", "btnStoreHW_Ver_Click", "btnReadHW_Ver_Click", "2.1"));
                    // Writes STANDIN1 back as the serial number and 2.0 as the HW version, so
                    // later tests find the radio with that identity.
                    RoundTrip("txtSN", "btnWrSn_Click", "btnRdSn_Click", "STANDIN1");
                    RoundTrip("txtHWver", "btnStoreHW_Ver_Click", "btnReadHW_Ver_Click", "2.0");
                    main.Close();
                }
            }));
            // Cleared after the window is disposed, so later tests do not see this product ID.
            Environment.SetEnvironmentVariable("FDM_STANDIN_PID", null);
        }

        /// <summary>
        /// ActiveRx is a private field read by reflection; a VRX holds the tuning and step of the
        /// receiver in use.
        /// </summary>
        private static VRX Active(Form1 main) => (VRX)RecordingTests.Get(main, "ActiveRx");

        [Fact]
        public void OmniRigAndTheTuningFollowEachOther()
        {
            var rig = new OmniRig.OmniRigX().Rig1;
            // Set before the window starts, so the first check tests the window following the rig;
            // the second tests the rig following the window.
            rig.SetSimplexMode(7050000);
            Started(null, main =>
            {
                Assert.True(StartTests.Until(3, () => Active(main).UI_TuningFreq == 7050000));
                StartTests.Call(main, "SetchkFreqLock", true);
                StartTests.Call(main, "ModifLoFreq", FreqUnits.Hz, "7200000", 0);
                Assert.True(StartTests.Until(3, () => rig.Freq == 7200000));
            }, ("OmniRigControl", true), ("OmniRigEnableRig1", true));
        }

        [Fact]
        public void N1mmGetsTheFrequencyDatagram()
        {
            // Port 0 lets the system pick a free port, which is then passed to the window as
            // N1MM_IP.
            using (var n1mm = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // Receive gives up after 3 s instead of blocking the test for ever.
                n1mm.Client.ReceiveTimeout = 3000;
                Started(null, main =>
                {
                    // The result is ignored: if nothing has come, Receive still waits up to its
                    // timeout and then throws.
                    StartTests.Until(3, () => n1mm.Available > 0);
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    string text = Encoding.UTF8.GetString(n1mm.Receive(ref from));
                    // The datagram gives the frequency in tens of hertz, so 7050000 Hz appears as
                    // 705000.
                    Assert.Contains("<Freq>" + Active(main).UI_TuningFreq / 10 + "</Freq>", text);
                }, ("EnableN1MM", true), ("N1MM_IP", "127.0.0.1:" + ((IPEndPoint)n1mm.Client.LocalEndPoint).Port));
            }
        }

        [Fact]
        public void Tmate2KnobStepTunesAndTheLcdShowsTheFrequency()
        {
            // Plugged is static, so it is cleared in finally whether or not the test passes.
            TMate.TMate2Device.Plugged = true;
            try
            {
                Started(main => StartTests.Call(main, "StartTMateThread"), main =>
                {
                    VRX rx = Active(main);
                    // The expected result of turning the knob two counts.
                    long freq = rx.UI_TuningFreq + 2 * rx.FreqStep;
                    TMate.TMate2Device.Turn(1, 2);
                    Assert.True(StartTests.Until(3, () => rx.UI_TuningFreq == freq));
                    // The nine main digits (the segments 888888888 lights) show the frequency, no segment more or less.
                    byte[] shown = new byte[TMate.TMate2Device.LCD_FRAME_LENGTH], digits = new byte[shown.Length];
                    TMate.TMate2Device.TMate2WriteNumberOnMainDisplay(shown, (int)freq);
                    TMate.TMate2Device.TMate2WriteNumberOnMainDisplay(digits, 888888888);
                    Func<int, bool> lit = seg => (shown[seg / 8] & (1 << (seg % 8))) != 0;
                    var main9 = Enumerable.Range(0, 256).Where(seg => (digits[seg / 8] & (1 << (seg % 8))) != 0).ToArray();
                    Assert.True(StartTests.Until(3, () => main9.All(seg => lit(seg) == TMate.TMate2Device.IsSegmentLit(seg))));
                    // In AM neither sideband sign is lit; in USB the USB sign is lit and the LSB sign dark.
                    Func<string, bool> signLit = name => TMate.TMate2Device.IsSegmentLit((int)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
                    var mode = StartTests.Find<ComboBox>(main, "comboMode");
                    mode.SelectedItem = "AM";
                    Assert.True(StartTests.Until(3, () => !signLit("SEG_USB") && !signLit("SEG_LSB")), "AM");
                    mode.SelectedItem = "USB";
                    Assert.True(StartTests.Until(3, () => signLit("SEG_USB") && !signLit("SEG_LSB")), "USB sign");
                }, ("TMate2Active", true));
            }
            finally
            {
                TMate.TMate2Device.Plugged = false;
            }
        }

        // The first knob (TMate), plugged in and made active in the setup: its key 2 takes the next
        // tuning step, a turn of two counts moves the receiver by two steps.
        [Fact]
        public void TmateKnobKeyAndTurnTuneTheMainWindow()
        {
            TMate.TMateDevice.Plugged = true;
            try
            {
                Started(null, main =>
                {
                    VRX rx = Active(main);
                    long step = rx.FreqStep;
                    // 0x0F ^ 0x2 = 0x0D clears bit 1; the test takes a cleared bit as a pressed
                    // key 2, and 0x0F as all keys released.
                    TMate.TMateDevice.Keys = 0x0F ^ 0x2;
                    Assert.True(StartTests.Until(3, () => rx.FreqStep > step));
                    // The key is released before the turn, so the step stays at the value just
                    // reached while the target is computed.
                    TMate.TMateDevice.Keys = 0x0F;
                    long freq = rx.UI_TuningFreq + 2 * rx.FreqStep;
                    TMate.TMateDevice.Turn(2);
                    Assert.True(StartTests.Until(3, () => rx.UI_TuningFreq == freq));
                }, before: () =>
                {
                    // TMateActive in the software setup file is what the window reads to use the
                    // knob.
                    string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/EVRIVEX/FDM-SW2/FDMSW2SwSetup.xml";
                    var cfg = new Xmlconfig(file, true);
                    cfg.Settings["TMateActive"].intValue = 1;
                    cfg.Save(file);
                });
            }
            finally
            {
                // Both statics go back to unplugged with all keys released, for the tests that
                // follow.
                TMate.TMateDevice.Plugged = false;
                TMate.TMateDevice.Keys = 0x0F;
            }
        }

        // The cluster window's Connect with the CW Skimmer interface on: the skimmer program is
        // started, and its spot reaches the DX log and the plot's labels.
        [Fact]
        public void CwSkimmerIsStartedAndItsSpotReachesTheDxLog()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/CwSkimmer/bin", Config, "net48/CwSkimmer.exe");
            // The settings enable the Skimmer interface with this executable and its delay, put
            // the cluster commands under the callsign N0CALL, and choose the cluster as the memory
            // type and FreqRange for the plot's labels.
            Started(null, main =>
            {
                try
                {
                    StartTests.Call(main, "ModifLoFreq", FreqUnits.Hz, "7050000", 0);
                    // ConnectToCluster returns 0 when it connects; a non-zero result fails here,
                    // before the log is waited on.
                    Assert.Equal(0, StartTests.Call(main, "ConnectToCluster", "127.0.0.1", 7300));
                    var log = (System.Collections.Generic.List<DxLog>)RecordingTests.Get(main, "LogList");
                    // The result is ignored; if no spot arrives within 5 s, the Contains
                    // assertions below fail.
                    StartTests.Until(5, () => log.Count > 0);
                    Assert.Contains(log, l => l.Receiver == "OK1XYZ" && l.Freq == 7012300);
                    Assert.Contains(((EVRIVEX_FastPlotterControl)RecordingTests.Get(main, "plotter1")).StationContactList, c => c.Text == "OK1XYZ");
                }
                finally
                {
                    // The cluster connection is closed and the Skimmer process the window started
                    // is killed even when an assertion fails, so no process outlives the test.
                    StartTests.Call(main, "CloseClusterConnection");
                    ((Process)RecordingTests.Get(main, "CwSkimmerProcess")).Kill();
                }
            }, ("CwSkimmerInterfaceEnabled", true), ("CwSkimmerExecutablePath", Path.GetFullPath(exe)), ("CwSkimmerExecutableDelay", 10000),
               ("DxCommandsDefault", new DxClusterCommands("N0CALL", "", "", "", "")), ("memoryType", MemoryTypes.DxCluster),
               ("labelDisplayMode", LabelsDisplayModes.FreqRange));
        }
    }
}
