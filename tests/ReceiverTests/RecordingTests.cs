using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // Recording and playback from the main window: its REC, STOP and PLAY buttons, the position
    // bar and the recording scheduler, on the stand-in radio and offline.
    public class RecordingTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        internal static object Get(Form1 f, string field) => typeof(Form1).GetField(field, Any).GetValue(f);
        internal static void Set(Form1 f, string field, object value) => typeof(Form1).GetField(field, Any).SetValue(f, value);
        static void Call(Form1 f, string method, params object[] args) => typeof(Form1).GetMethod(method, Any).Invoke(f, args);
        static T Find<T>(Form1 f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

        static bool Until(double seconds, Func<bool> done) => StartTests.Until(seconds, done);

        // The main window started on the stand-in radio (as the launcher opens it) or offline,
        // recording into a folder of its own, from a first-run settings folder (no test sees another's options).
        static readonly System.Collections.Generic.List<string> boxes = new System.Collections.Generic.List<string>();

        static Form1 Start(bool offline, string audio, string recDir)
        {
            StartTests.FirstRun();
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", audio);
            var f = offline ? new Form1 { OfflineMode = true, SerialNumber = "", OKSerialNumber = "" }
                : new Form1 { DeviceVID = 0x1721, DevicePID = 0x061A, SerialNumber = "STANDIN1", OKSerialNumber = "STANDIN1" };
            // Message boxes (shown modally) are closed while the window is open.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToArray())
                {
                    boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    box.Close();
                }
            };
            closer.Start();
            f.Disposed += (s, e) => closer.Dispose();
            boxes.Clear();
            f.Show();
            Call(f, "pictPower_Click", f, EventArgs.Empty);
            Set(f, "DefaultRecDirectory", recDir);
            Until(1, () => false);
            return f;
        }

        static byte Status(Form1 f) => (byte)Get(f, "DllRecPlayStatus");

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        // REC and STOP record the AM station 10 kHz below the LO; offline, PLAY plays the file:
        // its time label advances and the audio holds the station's 1 kHz tone.
        [Fact]
        public void RecordedStationPlaysOfflineWithItsTone()
        {
            string dir = NewDir(), audio = Path.GetTempFileName();
            using var f = Start(false, null, dir);
            Find<ComboBox>(f, "comboMode").Text = "AM";
            Find<CheckBox>(f, "chkFreqLock").Checked = false;
            Call(f, "SetLoFreq", Get(f, "HwFlux"), 7110000L, true, false, false);
            Call(f, "SetTuneFreq", Get(f, "ActiveRx"), 7100000L, true, false, false);
            // The recording's header takes the LO and the tuning once they reach the DSP.
            Assert.True(Until(3, () => ((Flux)Get(f, "HwFlux")).HW_LoFreq == 7110000 && ((VRX)Get(f, "ActiveRx")).HW_DeltaFreq == -10000));
            Call(f, "btnStartRec_MouseClick", f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(Until(2, () => Status(f) == 1));
            Until(2.5, () => false);
            Call(f, "btnStopRec_Click", f, EventArgs.Empty);
            Assert.True(Until(2, () => Status(f) == 0));
            f.Close();

            using var p = Start(true, audio, dir);
            Find<ComboBox>(p, "comboMode").Text = "AM";
            Set(p, "PlayFileName", Directory.GetFiles(dir).Single());
            Call(p, "btnPlay_Click", p, EventArgs.Empty);
            var time = Find<Label>(p, "lblFileTime");
            Assert.True(Until(2, () => time.Text.StartsWith("0:00:00 / 0:00:0")));
            Assert.True(Until(2, () => time.Text.StartsWith("0:00:01 / ")));
            Assert.Equal("7100000 7110000", ((VRX)Get(p, "ActiveRx")).UI_TuningFreq + " " + ((Flux)Get(p, "HwFlux")).UI_LoFreq);
            Call(p, "btnStopRec_Click", p, EventArgs.Empty);
            Assert.True(Until(2, () => Status(p) == 0));
            Assert.Empty(boxes);
            p.Close();
            Assert.True(Until(5, () => DspLibTests.Tone(audio).hz == 1000));
        }

        // A 3 s I/Q file played offline and paused: the bar moved to 50 % seeks to 1.5 s; markers
        // A (50 %) and B (80 %) with the loop keep the playback between them, and the part between
        // them is cut into a new file of 0.9 s.
        [Fact]
        public void PositionBarSeeksAndMarkersLoopAndCut()
        {
            string file = Path.GetTempFileName(), cut = Path.Combine(NewDir(), "cut.wav");
            using (var w = new BinaryWriter(File.Create(file)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + 4 * 576000); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(192000); w.Write(768000); w.Write((short)4); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(4 * 576000); w.Write(new byte[4 * 576000]);
            }
            using var f = Start(true, Path.GetTempFileName(), NewDir());
            Set(f, "PlayFileName", file);
            Call(f, "btnPlay_Click", f, EventArgs.Empty);
            Assert.True(Until(2, () => Status(f) == 2));
            Call(f, "btnPlay_Click", f, EventArgs.Empty);
            Assert.True(Until(2, () => Status(f) == 3));
            var bar = Get(f, "colorSlider1");
            Action<int> move = v =>
            {
                bar.GetType().GetProperty("Value").SetValue(bar, v);
                Call(f, "colorSlider1_Scroll", bar, new ScrollEventArgs(ScrollEventType.ThumbTrack, v));
            };
            Assert.True(((Control)bar).Enabled && Find<Button>(f, "btnA").Enabled);
            move(50);
            int ms = 0;
            Management.CmdGetPlayPos(ref ms);
            Assert.Equal(1500, ms);
            Assert.True(Until(2, () => Find<Label>(f, "lblFileTime").Text == "0:00:01 / 0:00:03"));
            Find<Button>(f, "btnA").PerformClick();
            move(80);
            Find<Button>(f, "btnB").PerformClick();
            Call(f, "btnLoop_MouseClick", f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Call(f, "btnPlay_Click", f, EventArgs.Empty);
            // Played on beyond B, the position comes back to A.
            Assert.True(Until(3, () => { Management.CmdGetPlayPos(ref ms); return Status(f) == 2 && ms < 2000; }));
            Assert.Equal(2, Status(f));
            Call(f, "btnStopRec_Click", f, EventArgs.Empty);
            Assert.True(Until(2, () => Status(f) == 0));
            // As the menu's "Save A->B selection" does once its file dialog is answered.
            Management.CmdCutFile(file, cut, (DateTime)Get(f, "FileStartTime"), (uint)Get(f, "FileDuration_ms"), (int)Get(f, "MkAPosition"), (int)Get(f, "MkBPosition"));
            Assert.InRange(new FileInfo(cut).Length, 4 * 172800, 4 * 172800 + 2000);
            Assert.Empty(boxes);
            f.Close();
        }

        // Offline, DRM is limited to 2 minutes: at the limit the played file stops, the receiver
        // leaves DRM for AM and a box tells why.
        [Fact]
        public void OfflineDrmStopsAtItsLimit()
        {
            string file = Path.GetTempFileName();
            using (var w = new BinaryWriter(File.Create(file)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + 4 * 960000); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(192000); w.Write(768000); w.Write((short)4); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(4 * 960000); w.Write(new byte[4 * 960000]);
            }
            using var f = Start(true, Path.GetTempFileName(), NewDir());
            Set(f, "PlayFileName", file);
            Call(f, "btnPlay_Click", f, EventArgs.Empty);
            Assert.True(Until(2, () => Status(f) == 2));
            Find<ComboBox>(f, "comboMode").Text = "DRM";
            Set(f, "DrmTime", TimeSpan.FromSeconds(119));
            Assert.True(Until(3, () => Status(f) == 0));
            Assert.Equal("AM", Find<ComboBox>(f, "comboMode").Text);
            Assert.True(Until(1, () => boxes.Count > 0));
            Assert.StartsWith("Maximum DRM use time in offline mode is 2 minutes", Assert.Single(boxes));
            f.Close();
        }

        // The setup dialog's recording options, applied as a user does: the folder, the name with '*' for
        // the time stamp, I/Q split into two files of 1 MB (then the recording ends), and audio (16-bit, 48 kHz).
        [Fact]
        public void SetupRecordingOptionsNameSplitAndFormatTheFiles()
        {
            string dir = NewDir();
            using var f = Start(false, null, NewDir());
            Action<int> options = mode => Assert.Empty(SetupFormTests.Setup(f, s =>
            {
                ((TextBox)SetupFormTests.Get(s, "txtDefaultRecDir")).Text = dir;
                ((TextBox)SetupFormTests.Get(s, "txtDefaultFilename")).Text = "opt*x";
                ((ComboBox)SetupFormTests.Get(s, "comboRecMode")).SelectedIndex = mode;
                ((NumericUpDown)SetupFormTests.Get(s, "numMaxFilezize")).Value = 1;
                ((NumericUpDown)SetupFormTests.Get(s, "numMaxRecFileCount")).Value = 2;
                ((Button)SetupFormTests.Get(s, "btnApply")).PerformClick();
                ((Button)SetupFormTests.Get(s, "btnCancel")).PerformClick();
            }));
            options(0);
            Call(f, "btnStartRec_MouseClick", f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // As a user sees it: REC off while recording, on again once it has ended.
            Assert.True(Until(2, () => !Find<Button>(f, "btnStartRec").Enabled));
            Assert.True(Until(4, () => Find<Button>(f, "btnStartRec").Enabled));
            var files = Directory.GetFiles(dir).OrderBy(n => n.Length).ToArray();
            Assert.Matches("/opt[0-9]{8}_[0-9]{6}Z_[0-9]+kHzx.wav$", files[0]);
            Assert.Equal(new[] { files[0], files[0].Replace(".wav", "_2.wav") }, files);
            Assert.InRange(new FileInfo(files[0]).Length, 1 << 20, (1 << 20) + 70000);
            options(1);
            Call(f, "btnStartRec_MouseClick", f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(Until(2, () => Find<Button>(f, "btnStopRec").Enabled));
            Call(f, "btnStopRec_Click", f, EventArgs.Empty);
            Assert.True(Until(2, () => Status(f) == 0));
            byte[] b = File.ReadAllBytes(Directory.GetFiles(dir).Except(files).Single());
            Assert.Equal("1 16 48000", BitConverter.ToInt16(b, 20) + " " + BitConverter.ToInt16(b, 34) + " " + BitConverter.ToInt32(b, 24));
            Assert.Empty(boxes);
            f.Close();
        }

        // The scheduler (right click on REC) set 2 s ahead for 2 s: the recording starts and
        // stops by itself at those times.
        [Fact]
        public void ScheduledRecordingStartsAndStopsAtItsTimes()
        {
            string dir = NewDir();
            using var f = Start(false, null, dir);
            DateTime start = DateTime.UtcNow.AddSeconds(2);
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Text == "Recording Scheduler");
                    if (dialog == null)
                        return;
                    var pickers = dialog.Controls.OfType<DateTimePicker>().ToArray();
                    pickers[0].Value = start;
                    pickers[1].Value = start.AddSeconds(2);
                    dialog.DialogResult = DialogResult.OK;
                };
                timer.Start();
                Call(f, "btnStartRec_MouseUp", f, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            }
            Assert.Equal(0, Status(f));
            Assert.True(Until(4, () => Status(f) == 1));
            Assert.InRange((DateTime.UtcNow - start).TotalSeconds, 0, 1.2);
            Assert.True(Until(4, () => Status(f) == 0));
            Assert.InRange((DateTime.UtcNow - start).TotalSeconds, 2, 3.2);
            Assert.Equal(0, (int)Get(f, "CheckRecProcStatus"));
            f.Close();
            string file = Directory.GetFiles(dir).Single();
            Assert.StartsWith("SchedRec_", Path.GetFileName(file));
        }
    }
}
