using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // The smaller windows, each opened through the main window's own handler (offline).
    public class DialogTests
    {
        static readonly string Dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/EVRIVEX/FDM-SW2/";
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static object Call(object target, string name, params object[] args) => StartTests.Call(target, name, args);

        static T Find<T>(Control form, string name) where T : Control => StartTests.Find<T>(form, name);

        static T Window<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        // The main window as the launcher's "Offline" button opens it, with a check that it shows
        // no message box (one would hold the test).
        static void Offline(Action<MiraLin.Form1> work)
        {
            Assert.Empty(StartTests.Boxes(() => StartTests.Launch(true, work)));
        }

        // Runs an opener that shows its window modally; work runs on the window once it is up.
        static void Modal<T>(Action open, Action<T> work) where T : Form
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (form == null) return;
                    timer.Stop();
                    work(form);
                };
                timer.Start();
                open();
            }
        }

        static void CellClick(DataGridView grid, int row)
        {
            typeof(DataGridView).GetMethod("OnCellClick", Private).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        [Fact]
        public void ProfileSavedAndLoadedRestoresTheSettingsFiles()
        {
            string file = Dir + "FDMSW2SwSetup_.xml";
            var boxes = StartTests.Boxes(() => StartTests.Launch(true, main =>
            {
                var att = Find<CheckBox>(main, "checkBoxATT");
                Modal<UserProfileForm>(() => Call(main, "pictureProfile_Click", null, EventArgs.Empty), p =>
                {
                    Find<Button>(p, "btnProfile1").PerformClick();
                    Find<Button>(p, "buttonSaveNewProfile").PerformClick();
                    Find<TextBox>(p, "txtNameProfile").Text = "DlgTest";
                    Find<Button>(p, "btnNewProfile").PerformClick();
                    p.Close();
                });
                string saved = "<Att20DBF0>" + (att.Checked ? 1 : 0) + "</Att20DBF0>";
                Assert.Contains(saved, File.ReadAllText(Dir + "DlgTest/FDMSW2SwSetup_SN.xml"));
                att.Checked = !att.Checked;
                Call(main, "SaveSettingsForProfile");
                Assert.DoesNotContain(saved, File.ReadAllText(file));
                Modal<UserProfileForm>(() => Call(main, "pictureProfile_Click", null, EventArgs.Empty), p =>
                {
                    Find<Button>(p, "btnProfile1").PerformClick();
                    Find<Button>(p, "buttonLoadProfile").PerformClick();
                    p.Close();
                });
                Assert.Contains(saved, File.ReadAllText(file));
                // An empty name is refused (its folder would be the settings folder itself, which
                // deleting the profile removes). The click runs from the window's loop, where the
                // box can be closed.
                Modal<UserProfileForm>(() => Call(main, "pictureProfile_Click", null, EventArgs.Empty), p =>
                {
                    Find<Button>(p, "btnProfile2").PerformClick();
                    Find<Button>(p, "buttonSaveNewProfile").PerformClick();
                    Find<TextBox>(p, "txtNameProfile").Text = "";
                    p.BeginInvoke((Action)(() => { Find<Button>(p, "btnNewProfile").PerformClick(); p.Close(); }));
                });
            }));
            Assert.Equal(new[] { "Invalid profile name" }, boxes);
        }

        // The plot menu's "Add log" appends the receiver's frequency and mode to the logbook the
        // window names. That logbook has no <EOH>, so the manager falls back to the default
        // logbook, whose contacts stay.
        [Fact]
        public void LogEntryIsAppendedAndTheDefaultLogbookKeepsItsContacts()
        {
            string given = Path.GetTempFileName(), standard = Dir + "FDMSW2AdifLog.adi";
            File.WriteAllText(given, "no header\n");
            try
            {
                Offline(main =>
                {
                    File.WriteAllText(standard, "<EOH>\n<FREQ:3>7.1<EOR>\n");
                    typeof(MiraLin.Form1).GetField("LogbookFilePath", Private).SetValue(main, given);
                    Call(main, "SetFreqFromClickCb", 7055500L, "AM");
                    Call(main, "addLogToolStripMenuItem_Click", null, EventArgs.Empty);
                });
                Assert.Contains("<FREQ:8>7.055500<MODE:2>AM", File.ReadAllText(given));
                Assert.Equal("<EOH>\n<FREQ:3>7.1<EOR>\n", File.ReadAllText(standard));
            }
            finally
            {
                File.Delete(given);
                File.Delete(standard);
            }
        }

        [Fact]
        public void DrmScheduleFromAnIniFileTunesInDrm()
        {
            string ini = Path.GetTempFileName();
            File.WriteAllText(ini, "[1]\nStartHour=6\nStopHour=7\nFrequency=7130\nProgram=Test DRM\n[2]\nProgram=no frequency\n");
            Offline(main =>
            {
                typeof(MiraLin.Form1).GetField("drmSource_Choice", Private).SetValue(main, (int)DrmSchedules.IniFile);
                typeof(MiraLin.Form1).GetField("drmSource_IniFile", Private).SetValue(main, ini);
                Call(main, "btnDRMSched_MouseClick", null, Left);
                var grid = Find<DataGridView>(Window<DRMStationsForm>(), "grid1");
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("Test DRM", grid.Rows[0].Cells[3].Value);
                CellClick(grid, 0);
                Assert.Equal(7130000L, Call(main, "GetFreq"));
                Assert.Equal("DRM", Find<ComboBox>(main, "comboMode").Text);
                Window<DRMStationsForm>().Close();
            });
            File.Delete(ini);
        }

        // Add-to-memory writes to the memory file the list names (the list is set while the
        // window is open, as the setup dialog does; the file does not exist before); the station
        // list shows it and tunes to it.
        [Fact]
        public void MemoryRowAddedFromTheMenuIsListedAndAClickTunesToIt()
        {
            string mem = Path.GetTempFileName() + ".xml";
            var list = new DataTable("Memory File List");
            foreach (string col in new[] { "FilePath", "Enabled", "DispColorR", "DispColorG", "DispColorB" })
                list.Columns.Add(col);
            list.Rows.Add(mem, "True", "FF", "00", "00");
            try
            {
                Offline(main =>
                {
                    list.WriteXml(Dir + "MemFileList.xml");
                    Call(main, "SetFreqFromClickCb", 7055500L, "AM");
                    Modal<AddToMemForm>(() => Call(main, "saveToMemFileToolStripMenuItem_Click", null, EventArgs.Empty), f =>
                    {
                        Find<TextBox>(f, "txtName").Text = "Radio B";
                        Find<Button>(f, "btnOK").PerformClick();
                    });
                    DataTable table = ExcelXmlManagementcs.ImportExcelXML(mem, true, true).Tables[0];
                    Assert.Equal(new object[] { "1", "7055.5", "Radio B", "AM", "Used" }, table.Rows.Cast<DataRow>().Single().ItemArray);

                    Call(main, "SetFreqFromClickCb", 6000000L, "USB");
                    Call(main, "btnMem_MouseDown", null, Left);
                    var grid = Find<DataGridView>(Window<StationListForm>(), "grid1");
                    Assert.Equal(1, grid.RowCount);
                    CellClick(grid, 0);
                    Assert.Equal(7055500L, Call(main, "GetFreq"));
                    Assert.Equal("AM", Find<ComboBox>(main, "comboMode").Text);
                });
            }
            finally
            {
                File.Delete(Dir + "MemFileList.xml");
                File.Delete(mem);
            }
        }

        // EiBi chosen in the setup as the station source: the schedule's stations on the air now
        // are listed in the main window, and a click tunes to one.
        [Fact]
        public void EibiStationsChosenInTheSetupAreListedAndAClickTunesToOne()
        {
            string eibi = Path.GetTempFileName();
            File.WriteAllText(eibi, "kHz;Time(UTC);Days;ITU;Station;Lng;Target\n7100;0000-2400;;I;Radio A;E;Eu\n7130;0000-2400;;I;Radio B;E;Eu\n");
            try
            {
                Offline(main =>
                {
                    Assert.Empty(SetupFormTests.Setup(main, f =>
                    {
                        Find<ComboBox>(f, "comboSourceType").SelectedIndex = (int)MemoryTypes.EiBi;
                        // Typed after the " " an Apply leaves in the box while no file is found.
                        Find<TextBox>(f, "txtEibiFilePath").Text = " " + eibi;
                        Find<Button>(f, "btnApply").PerformClick();
                        Find<Button>(f, "btnCancel").PerformClick();
                    }));
                    var grid = Find<DataGridView>(main, "gridStatList");
                    Assert.Equal(new[] { "Radio A", "Radio B" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
                    CellClick(grid, 1);
                    Assert.Equal(7130000L, Call(main, "GetFreq"));
                });
            }
            finally
            {
                StartTests.FirstRun();
                File.Delete(eibi);
            }
        }

        [Fact]
        public void InputBoxSetsTheFrequency()
        {
            Offline(main =>
            {
                Call(main, "dualFontLabel1_MouseDoubleClick", null, Left);
                // Text that is not a number: SmallWindowTests.InputBoxRefusesTextThatIsNotANumberAndTunesBack.
                var box = Window<InputBoxForm>();
                Find<TextBox>(box, "txtFreq").Text = "7100k";
                Find<Button>(box, "btnEnter").PerformClick();
                // "Tune" mode moves the centre (LO) to the frequency entered.
                Assert.Equal(7100000L, ((Flux)typeof(MiraLin.Form1).GetField("HwFlux", Private).GetValue(main)).UI_LoFreq);
                box.Close();
            });
        }

        [Fact]
        public void ColourChosenInTheDialogReachesThePlot()
        {
            Offline(main =>
            {
                Modal<ColorSettingsForm>(() => Call(main, "colorSettingsToolStripMenuItem_Click", null, EventArgs.Empty), f =>
                {
                    ListViewItem item = Find<ListView>(f, "listColors").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "MainGridColor");
                    // What the colour picker's OK writes into the item.
                    ((XmlNode)item.Tag).InnerText = "255,1,2,3";
                    Find<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal(Color.FromArgb(255, 1, 2, 3), Find<EVRIVEX_FastPlotterControl>(main, "plotter1").GridColor);
                Call(main, "RestoreDefColors");
            });
        }

        // On the stand-in radio's FM station: the RDS button's window shows the name and PI code
        // the DSP decodes, the main window the pilot's stereo.
        [Fact]
        public void RdsWindowShowsWhatTheDspDecodes()
        {
            StartTests.Online((main, wav) =>
            {
                Call(main, "ModifLoFreq", FreqUnits.Hz, "100000000", 0);
                Call(main, "ModifTuneFreq", FreqUnits.Hz, "100000000", 0);
                Find<ComboBox>(main, "comboMode").SelectedItem = "WB FM";
                Call(main, "btnStart_Click", main, EventArgs.Empty);
                Call(main, "btnRDS_MouseClick", null, Left);
                var rds = Window<RdsForm>();
                Assert.True(StartTests.Until(6, () => Find<Label>(rds, "lblPS").Text == "STANDIN "));
                Assert.Equal("PI Code: 5354", Find<Label>(rds, "lblPICode").Text);
                Assert.True(StartTests.Until(3, () => Find<Label>(main, "lblStereo").Visible));
            });
        }

        // The help button opens the help window in the main window's language.
        [Fact]
        public void HelpButtonOpensTheHelpText()
        {
            Offline(main =>
            {
                Call(main, "pictHelp_MouseDown", null, Left);
                var help = Window<HelpForm>();
                Assert.StartsWith("Keyboard (main, AF and IF windows)", Find<TextBox>(help, "txtHelp").Text);
                help.Close();
            });
        }
    }
}
