using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // The settings dialog, opened by the main window's setup button.
    public class SetupFormTests
    {
        static readonly string Dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/EVRIVEX/FDM-SW2/";
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        internal static object Get(object o, string name) => o.GetType().GetField(name, Private).GetValue(o);

        // Clicks the setup button (of the main window or RX2) and runs work on the dialog once it is up; message boxes are
        // closed and returned, so none can hold the test.
        internal static List<string> Setup(Form main, Action<SetupForm> work)
        {
            var boxes = new List<string>();
            bool done = false;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        boxes.Add((string)Get(box, "msgbox_text"));
                        box.Close();
                    }
                    SetupForm setup = Application.OpenForms.OfType<SetupForm>().FirstOrDefault();
                    if (setup == null || done) return;
                    done = true;
                    // Run after the tick: Mono fires no tick while one runs, and a box must still close.
                    setup.BeginInvoke((Action)(() => work(setup)));
                };
                timer.Start();
                main.GetType().GetMethod("btnFormSetup_Click", Private).Invoke(main, new object[] { main, EventArgs.Empty });
            }
            return boxes;
        }

        // Picks a DRM schedule source as a user does; answer fills in the window of that type it asks with.
        static void PickDrm(SetupForm f, DrmSchedules choice, string type, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(w => w.GetType().Name == type && w.Visible);
                if (form == null) return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
            ((ComboBox)Get(f, "comboDRM")).SelectedIndex = (int)choice;
            f.GetType().GetMethod("comboDRM_SelectionChangeCommitted", Private).Invoke(f, new object[] { f, EventArgs.Empty });
        }

        [Fact]
        public void ApplyWritesAndAppliesThreeTabsAndCancelWritesNothing()
        {
            StartTests.FirstRun();
            string sw = Dir + "FDMSW2SwSetup_.xml";
            using (var main = new MiraLin.Form1 { OfflineMode = true, ClientMode = false, SerialNumber = "", OKSerialNumber = "" })
            {
                main.Show();
                // A file from an older version holds only some keys: the readers keep their defaults.
                File.WriteAllText(sw, "<Settings><PlotRefLevelF0>0</PlotRefLevelF0><TcpServerIpAddressF0>127.0.0.1</TcpServerIpAddressF0><TcpServerAnyIpUsedF0>0</TcpServerAnyIpUsedF0></Settings>");
                string ini = Path.GetTempFileName();
                // Values the files cannot hold from an earlier run.
                int level = -1 - DateTime.Now.Second, mode = 1 - (int)Get(main, "RecordingMode");
                string label = "B" + level;
                var boxes = Setup(main, f =>
                {
                    ((NumericUpDown)Get(f, "numRefLevel")).Value = level;
                    ((DataGridView)Get(f, "grdPreset")).Rows[3].Cells["colPresetBtnLabel"].Value = label;
                    ((ComboBox)Get(f, "comboRecMode")).SelectedIndex = mode;
                    // An INI file is asked in a file dialog, a URL in an input box (a plain Form).
                    PickDrm(f, DrmSchedules.IniFile, "DialogForm", d =>
                    {
                        object dialog = d.GetType().GetField("owner", Private).GetValue(d);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = ini;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                    });
                    PickDrm(f, DrmSchedules.CustomUrl, "Form", d =>
                    {
                        d.Controls.OfType<TextBox>().Single().Text = "http://127.0.0.1/drm.ini";
                        ((Button)d.AcceptButton).PerformClick();
                    });
                    ((Button)Get(f, "btnApply")).PerformClick();
                    ((Button)Get(f, "btnCancel")).PerformClick();
                });
                string saved = File.ReadAllText(sw);
                Assert.Contains("<PlotRefLevelF0>" + level + "</PlotRefLevelF0>", saved);
                Assert.Contains("<RecordingModeF0>" + mode + "</RecordingModeF0>", saved);
                Assert.Contains("<Label>" + label + "</Label>", File.ReadAllText(Dir + "FDMSW2Bands.xml"));
                Assert.Equal((double)level, Get(main, "PlotRefLevel"));
                Assert.Equal(mode, Get(main, "RecordingMode"));
                Assert.Equal(label, ((List<RadioAmBand>)Get(main, "RadioAmBandList"))[3].Label);
                Assert.Equal(ini, Get(main, "drmSource_IniFile"));
                Assert.Equal("http://127.0.0.1/drm.ini", Get(main, "drmSource_CustomUrl"));
                File.Delete(ini);
                // Unchanged: the server's address and the DX cluster's 100 contacts a first start gives.
                Assert.Equal("127.0.0.1", Get(main, "TcpServerIpAddress"));
                Assert.False((bool)Get(main, "TcpServerAnyIpUsed"));
                Assert.Equal(100, Get(main, "MaxContactLength"));
                // Offline the device's configuration list is empty: the stored choice stays. A first
                // setup keeps the launcher's list at the next start.
                Assert.DoesNotContain("<ServerConfigId>-1", File.ReadAllText(Dir + "FDMSW2SwSetup.xml"));
                Assert.Contains("<ShowInitForm>1</ShowInitForm>", File.ReadAllText(Dir + "FDMSW2SwSetup.xml"));

                // Opened again after Start.
                main.GetType().GetMethod("btnStart_Click", Private).Invoke(main, new object[] { main, EventArgs.Empty });
                for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; System.Threading.Thread.Sleep(10))
                    Application.DoEvents();

                boxes.AddRange(Setup(main, f =>
                {
                    ((NumericUpDown)Get(f, "numRefLevel")).Value = level - 1;
                    ((Button)Get(f, "btnCancel")).PerformClick();
                }));
                Assert.Equal(saved, File.ReadAllText(sw));
                Assert.Equal((double)level, Get(main, "PlotRefLevel"));
                Assert.Empty(boxes);
                main.Close();
            }
        }

        [Fact]
        public void InfoTabNamesTheStandInRadioAndRx2StaysOpen()
        {
            string info = null;
            var boxes = StartTests.Boxes(() =>
            {
                using (var main = new MiraLin.Form1 { DeviceVID = 0x1721, DevicePID = 0x061A, SerialNumber = "STANDIN1", OKSerialNumber = "STANDIN1" })
                {
                    main.Show();
                    main.GetType().GetMethod("btnRX2_MouseClick", Private).Invoke(main, new object[] { main, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    var rx2 = (RX2)Get(main, "RX2Form");
                    Setup(rx2, f =>
                    {
                        info = ((TextBox)Get(f, "txtBox_Info")).Text;
                        ((Button)Get(f, "btnCancel")).PerformClick();
                    });
                    Assert.True(rx2.Visible);
                    main.Close();
                }
            });
            Assert.Contains("FDM-DUO", info);
            Assert.Contains("Serial Number STANDIN1", info);
            Assert.Empty(boxes);
        }
    }
}
