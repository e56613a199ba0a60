using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // The program's start: the launcher's list and the main window it opens, with the settings
    // folder of the user running the tests.
    public class StartTests
    {
        // Runs the action while a timer closes each message box that comes up (the code shows
        // them modally); returns their texts.
        internal static List<string> Boxes(Action action)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static readonly string SettingsDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/EVRIVEX/FDM-SW2";

        // A first start: the settings folder as the launcher leaves it before the first run (the
        // test host has a home of its own).
        internal static void FirstRun()
        {
            if (Directory.Exists(SettingsDir))
                Directory.Delete(SettingsDir, true);
            Directory.CreateDirectory(SettingsDir);
        }

        // The launcher's GO (for the receiver it lists: FDM_STANDIN_PID) or Offline; work runs on the
        // main window it opens (modally), which then closes, and the launcher with it.
        internal static void Launch(bool offline, Action<MiraLin.Form1> work) => Launch(launcher => Call(launcher, offline ? "btnOffline_Click" : "btnGO_Click", launcher, EventArgs.Empty), work);

        // The same for another press on the launcher, or none (the launcher opens the window by itself).
        internal static void Launch(Action<FDMSW2.Form1> press, Action<MiraLin.Form1> work)
        {
            var before = Application.OpenForms.OfType<MiraLin.Form1>().ToList();
            MiraLin.Form1 main = null;
            Exception failed = null;
            bool done = false;
            EventHandler idle = (s, e) =>
            {
                // Run from the window's own loop, not in a tick: Mono fires no tick while one runs,
                // and a box must still close.
                try { work(main); }
                catch (Exception ex) { failed = ex; }
                done = true;
            };
            using (var launcher = new FDMSW2.Form1())
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    if (main == null && (main = Application.OpenForms.OfType<MiraLin.Form1>().FirstOrDefault(f => f.Visible && !before.Contains(f))) != null)
                        main.BeginInvoke(idle, main, EventArgs.Empty);
                    else if (done && main.Visible)
                        main.Close();
                };
                timer.Start();
                launcher.Show();
                press(launcher);
            }
            main?.Dispose();
            if (failed != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failed).Throw();
        }

        [Fact]
        public void MainWindowWritesItsSettingsOnClosingAndReadsThemAtTheNextStart()
        {
            FirstRun();
            bool att = false;
            var boxes = Boxes(() =>
            {
                Launch(true, main =>
                {
                    Assert.Equal("--", Find<Label>(main, "lblSmeter").Text);
                    // Start: the data loop sends every receiver's settings, also to those not open yet.
                    Call(main, "btnStart_Click", main, EventArgs.Empty);
                    Run(1);
                    // No signal offline: the S-meter shows none.
                    Assert.Equal("--", Find<Label>(main, "lblSmeter").Text);
                    var check = Find<CheckBox>(main, "checkBoxATT");
                    att = !check.Checked;
                    check.Checked = att;
                });
                Assert.Contains("<Att20DBF0>" + (att ? 1 : 0) + "</Att20DBF0>", File.ReadAllText(SettingsDir + "/FDMSW2SwSetup_.xml"));
                Launch(true, main => Assert.Equal(att, Find<CheckBox>(main, "checkBoxATT").Checked));
            });
            Assert.Empty(boxes);
        }

        internal static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).Invoke(form, args);
        }

        internal static void Run(double seconds)
        {
            Until(seconds, () => false);
        }

        // Runs the windows until the condition holds or the time is up.
        internal static bool Until(double seconds, Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; System.Threading.Thread.Sleep(10))
            {
                Application.DoEvents();
                if (done())
                    return true;
            }
            return done();
        }

        // The stand-in receiver as the launcher lists it, here an FDM-S2 (a DUO takes its frequency
        // from the radio's own front panel); audio to a new WAV file, given to work.
        internal static void Online(Action<MiraLin.Form1, string> work, string pid = "0x0611")
        {
            string wav = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", wav);
            Environment.SetEnvironmentVariable("FDM_STANDIN_PID", pid);
            try
            {
                Assert.Empty(Boxes(() => Launch(false, main => work(main, wav))));
            }
            finally
            {
                Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", null);
                Environment.SetEnvironmentVariable("FDM_STANDIN_PID", null);
            }
        }

        [Fact]
        public void MainWindowOnTheStandInRadioPlaysTheAmStationAndKeepsItsTuning()
        {
            FirstRun();
            Online((main, wav) =>
            {
                // The frequency typed in, then the LO typed in 10 kHz above: the receiver stays.
                Call(main, "ModifTuneFreq", FreqUnits.Hz, "7100000", 0);
                Call(main, "ModifLoFreq", FreqUnits.Hz, "7110000", 0);
                Find<ComboBox>(main, "comboMode").SelectedItem = "AM";
                Call(main, "btnStart_Click", main, EventArgs.Empty);
                Assert.True(Until(5, () => DspLibTests.Tone(wav).hz == 1000));
            });
            Online((main, wav) => Assert.Equal("7,100,000", Find<CustomLabelLib.DualFontLabel>(main, "lblFtune").Text1));
        }

        // The power button a second time stops the receiver: the spectrum and the audio stand
        // still; a third time starts them again.
        [Fact]
        public void PowerButtonStopsAndStartsTheReceiver()
        {
            FirstRun();
            Online((main, wav) =>
            {
                var plot = Find<EVRIVEX_FastPlotterControl>(main, "plotter1");
                Func<bool> still = () =>
                {
                    long length = new FileInfo(wav).Length;
                    double[] trace = (double[])plot.Ydata1.Clone();
                    Run(0.5);
                    return length == new FileInfo(wav).Length && trace.SequenceEqual(plot.Ydata1);
                };
                Call(main, "pictPower_Click", main, EventArgs.Empty);
                Assert.True(Until(5, () => !still()));
                Call(main, "pictPower_Click", main, EventArgs.Empty);
                Assert.True(Until(5, still));
                Call(main, "pictPower_Click", main, EventArgs.Empty);
                Assert.True(Until(5, () => !still()));
            }, "0x061A");
        }

        [Fact]
        public void LauncherListsTheStandInReceiverAndRefusesASerialThatCannotNameAFile()
        {
            using (var launcher = new FDMSW2.Form1())
            {
                var list = Find<ListBox>(launcher, "listBox1");
                Assert.Empty(Boxes(launcher.Show));
                Assert.Equal(new[] { "FDM-DUO        SN:STANDIN1         FW:3.1" }, list.Items.Cast<string>());
                // F5 lists the receivers again; on Mono '/' is the character a file name cannot hold.
                Environment.SetEnvironmentVariable("FDM_STANDIN_SERIAL", "STAND/IN");
                try
                {
                    var boxes = Boxes(() => Call(launcher, "listBox1_KeyDown", list, new KeyEventArgs(Keys.F5)));
                    Assert.StartsWith("Wrong Serial Number !", Assert.Single(boxes));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("FDM_STANDIN_SERIAL", null);
                }
                Assert.Empty(list.Items);
                Assert.False(Find<Button>(launcher, "btnGO").Enabled);
                launcher.Close();
            }
        }

        // With ShowInitForm 0 in the settings and one receiver, the launcher opens it by itself.
        [Fact]
        public void LauncherOpensTheOnlyReceiverByItselfWithoutItsForm()
        {
            FirstRun();
            File.WriteAllText(SettingsDir + "/FDMSW2SwSetup.xml", "<Settings><ShowInitForm>0</ShowInitForm></Settings>");
            string serial = null;
            try
            {
                Assert.Empty(Boxes(() => Launch(launcher => { }, main => serial = main.SerialNumber)));
            }
            finally
            {
                FirstRun();
            }
            Assert.Equal("STANDIN1", serial);
        }

        // Enter, or a double click on the receiver's row, opens it as GO does; a double click
        // below the rows opens nothing.
        [Fact]
        public void LauncherOpensTheReceiverOnEnterOrADoubleClickOnItsRow()
        {
            FirstRun();
            var opened = new List<string>();
            Assert.Empty(Boxes(() =>
            {
                Launch(launcher => Call(launcher, "listBox1_KeyDown", launcher, new KeyEventArgs(Keys.Return)), main => opened.Add(main.SerialNumber));
                foreach (int y in new[] { 5, 70 })
                    Launch(launcher => Call(launcher, "listBox1_MouseDoubleClick", launcher, new MouseEventArgs(MouseButtons.Left, 2, 5, y, 0)), main => opened.Add(main.SerialNumber));
            }));
            Assert.Equal(new[] { "STANDIN1", "STANDIN1" }, opened);
        }

        // "Select configuration" starts the configuration tool with the listed model (the stand-in
        // radio is an FDM-DUO), which copies that model's files beside the program.
        [Fact]
        public void SelectConfigurationCopiesTheListedModelsFilesBesideTheProgram()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory, copied = Path.Combine(dir, "standin_config.dll");
            Directory.CreateDirectory(Path.Combine(dir, "Config", "FDM-DUO"));
            File.WriteAllText(Path.Combine(dir, "Config", "FDM-DUO", "standin_config.dll"), "FDM-DUO");
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                using (var launcher = new FDMSW2.Form1())
                {
                    launcher.Show();
                    Call(launcher, "btnSelConfig_Click", launcher, EventArgs.Empty);
                    Assert.True(Until(10, () => File.Exists(copied)));
                    launcher.Close();
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(Path.Combine(dir, "Config"), true);
                File.Delete(copied);
            }
        }

        // The installer, run as the README runs it, registers both driver packages (the USB 2 one,
        // and the FX3 one of the system's folder) in the user's INF store.
        [Fact]
        public void InstallerRegistersBothDriverPackages()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory, home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var start = new System.Diagnostics.ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe FDMSW2.exe") { WorkingDirectory = dir, UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = Directory.CreateDirectory(home).FullName;
            try
            {
                using (var installer = System.Diagnostics.Process.Start(start))
                    Assert.True(installer.WaitForExit(60000) && installer.ExitCode == 0);
                string[] stored = Directory.GetFiles(Path.Combine(home, ".setupapi", "INF")).OrderBy(f => f).Select(File.ReadAllText).ToArray();
                Assert.Equal(2, stored.Length);
                Assert.Equal(File.ReadAllText(Path.Combine(dir, "EVRIVEX_FDM_Driver", "winusb_fdmsampler.inf")), stored[0]);
                Assert.Contains(stored[1], Directory.GetFiles(Path.Combine(dir, "EVRIVEX_FDM_FX3_Driver"), "eladusb3.inf", SearchOption.AllDirectories).Select(File.ReadAllText));
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }

        // Newer gives 1, the same 0, older -1; a version that does not parse gives -1 after an
        // error box.
        [Fact]
        public void VersionComparisonRules()
        {
            Assert.Equal(1, clsDefForMiraLin.CompareVersionString("2.0.0", "2.1.0"));
            Assert.Equal(0, clsDefForMiraLin.CompareVersionString("2.0.0", "2.0.0"));
            Assert.Equal(-1, clsDefForMiraLin.CompareVersionString("2.0.0", "1.9.9"));
            int result = 0;
            var boxes = Boxes(() => result = clsDefForMiraLin.CompareVersionString("2.0.0", "2.x"));
            Assert.Equal(-1, result);
            Assert.StartsWith("Version parsing error.", Assert.Single(boxes));
        }
    }
}
