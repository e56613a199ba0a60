using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // The transmit windows of the transceiver model on the stand-in radio: the advanced TX window
    // as the ADV box of a TX panel opens it (right click), its CW keyer, and the DUO sync window of
    // btnDuo.
    public class TxTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);

        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        // Pumps the window messages until the condition holds or ms pass; message boxes are closed
        // and kept.
        static bool Until(Func<bool> done, int ms, List<string> boxes)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    boxes.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    box.Close();
                }
                if (done()) return true;
            }
            return done();
        }

        // A 16-bit mono tone of amplitude 0.25 at 48 kHz.
        static string Tone(double hz, double seconds)
        {
            string path = Path.GetTempFileName();
            int n = (int)(48000 * seconds);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + 2 * n); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(48000); w.Write(96000); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(2 * n);
                for (int i = 0; i < n; i++) w.Write((short)(8192 * Math.Sin(2 * Math.PI * hz * i / 48000)));
            }
            return path;
        }

        // A mouse click as Mono's X11 driver delivers it: the button captured on the press, then
        // released over it.
        static void Click(Control c, MouseButtons button)
        {
            var e = new MouseEventArgs(button, 1, c.Width / 2, c.Height / 2, 0);
            c.Capture = true;
            Call(c, "OnMouseDown", e);
            Call(c, "OnMouseUp", e);
        }

        static MiraLin.Form1 Online()
        {
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", Path.GetTempFileName());
            var main = new MiraLin.Form1 { OfflineMode = false, ClientMode = false, DeviceVID = 0x1721, DevicePID = 0x061A, SerialNumber = "STANDIN1", OKSerialNumber = "STANDIN1" };
            main.Show();
            Call(main, "pictPower_Click", main, EventArgs.Empty);
            return main;
        }

        [Fact]
        public void AdvancedTxWindowScopeEqualizerPttAndVoicePreset()
        {
            var boxes = new List<string>();
            Environment.SetEnvironmentVariable("TXAUDIO_WAVE_IN", Tone(400, 60));
            string voice = Tone(1000, 3);
            using (var main = Online())
            {
                // VRX 1's TX panel shows over the plot; it transmits, and a right click on the
                // panel's ADV box opens the window on the panel's receiver, TX mode and frequency.
                var panel = ((Array)Get(main, "TXDuoPanelList")).GetValue(0);
                var advBox = (CheckBox)Get(panel, "ChkAdv");
                Assert.True(Until(() => ((Panel)Get(panel, "MainPanel")).Visible && advBox.Visible, 3000, boxes));
                ((RoundedBasicCheckbox)Get(panel, "ChkTx")).Checked = true;
                Click(advBox, MouseButtons.Right);
                var adv = (AdvTxFormNew)Get(main, "AdvTxNew");
                Assert.Equal(0, ((ComboBox)Get(adv, "comboRXsel")).SelectedIndex);
                Assert.Equal(((ComboBox)Get(panel, "ComboTxMode")).Text, ((ComboBox)Get(adv, "comboTxMode")).Text);
                Assert.NotEqual("", ((ComboBox)Get(adv, "comboTxMode")).Text);
                Assert.Equal(((Label)Get(panel, "LblFreq")).Text, ((Label)Get(adv, "lblFreqRx")).Text);
                ((CheckBox)Get(adv, "chkTxInAdv")).Checked = true;
                ((CheckBox)Get(adv, "chkCompOn")).Checked = false;
                ((CheckBox)Get(adv, "chkEqOn")).Checked = true;
                Call(adv, "btnEqFlat_Click", adv, EventArgs.Empty);
                ((ComboBox)Get(adv, "comboMode")).SelectedIndex = 0;
                Call(adv, "btnStartOpen_Click", adv, EventArgs.Empty);
                var plot = (EVRIVEX_ScopePlotterControl)Get(adv, "plotWave");
                Func<float> peak = () => plot.Ydata1.Length > 0 ? plot.Ydata1.Max() : 0;
                Assert.True(Until(() => peak() > 0.2, 3000, boxes));

                // The 400 Hz band down 12 dB: the tone leaves the library a quarter as strong.
                var bar = (MB.Controls.ColorSlider)Get(adv, "barEq3");
                bar.Value = bar.Minimum;
                Assert.True(Until(() => peak() < 0.08 && peak() > 0.04, 3000, boxes));

                var duo = (FDMDuoSyncClass)Get(main, "FDMDUO");
                var onAir = (Label)Get(adv, "lblOnAir");
                var mainTx = (Label)Get(main, "lblTxMute");
                ((CheckBox)Get(adv, "chkPTT")).Checked = true;
                Assert.True(duo.UI_PTT);
                // ON AIR here and TX in the main window stay while keyed (the radio reports it).
                Assert.True(Until(() => duo.HW_PTT && onAir.Visible && mainTx.Visible, 3000, boxes));
                Assert.False(Until(() => !onAir.Visible || !mainTx.Visible, 2000, boxes));
                ((CheckBox)Get(adv, "chkPTT")).Checked = false;
                Assert.True(Until(() => !duo.HW_PTT, 3000, boxes));

                // Preset 1 set in its dialog, then played: the library plays the file, under PTT.
                var fill = new System.Windows.Forms.Timer { Interval = 200 };
                fill.Tick += (s, e) =>
                {
                    var dlg = Application.OpenForms.OfType<PlayPresetForm>().FirstOrDefault();
                    if (dlg == null) return;
                    fill.Stop();
                    ((CheckBox)Get(dlg, "chkEnable1")).Checked = true;
                    ((TextBox)Get(dlg, "txtPath1")).Text = voice;
                    Call(dlg, "btnOK_Click", dlg, EventArgs.Empty);
                };
                fill.Start();
                Call(adv, "btnSet_Click", adv, EventArgs.Empty);
                Call(adv, "btnPlay1_Click", adv, EventArgs.Empty);
                Assert.True(Until(() => (int)Call(adv, "CmdGetPlayStatus") == 1, 3000, boxes));
                Assert.True(Until(() => duo.HW_PTT, 2000, boxes));
                adv.Close();
                main.Close();
            }
            Assert.Empty(boxes);
        }

        [Fact]
        public void CwMessageFromTheTxWindowKeysTheRadioWhileItIsSent()
        {
            var boxes = new List<string>();
            using (var main = Online())
            {
                var duo = (FDMDuoSyncClass)Get(main, "FDMDUO");
                var panel = ((Array)Get(main, "TXDuoPanelList")).GetValue(0);
                // The transmit settings are the radio's once it has started (the stand-in's 20 wpm).
                Assert.True(Until(() => duo.HW_FDMDuoSpeedTxCW == 20, 5000, boxes));
                ((RoundedBasicCheckbox)Get(panel, "ChkTx")).Checked = true;
                Click((CheckBox)Get(panel, "ChkAdv"), MouseButtons.Right);
                var adv = (AdvTxFormNew)Get(main, "AdvTxNew");
                ((ComboBox)Get(adv, "comboTxMode")).Text = "CW";
                Assert.Equal("20", ((Label)Get(adv, "lblSpeedCW")).Text);

                // Message 1 stored in the radio, then sent: 10 characters at 20 wpm take 6 s, and
                // ON AIR stays past the window's 3 s check of the radio's keyed state.
                Call(adv, "btnEditMsg1_Click", adv, EventArgs.Empty);
                ((TextBox)Get(adv, "txtmsg1")).Text = "CQ CQ TEST";
                Call(adv, "btnEditMsg1_Click", adv, EventArgs.Empty);
                Assert.True(Until(() => duo.UI_MsgCWstate == 0, 3000, boxes));
                Call(adv, "btnSendMsg1_Click", adv, EventArgs.Empty);
                var onAir = (Label)Get(adv, "lblOnAir");
                Assert.False(Until(() => !onAir.Visible, 4000, boxes));
                Assert.True(Until(() => !onAir.Visible, 6000, boxes));
                adv.Close();
                main.Close();
            }
            Assert.Empty(boxes);
        }

        [Fact]
        public void DuoSyncWindowSendsACatMacroToTheRadio()
        {
            var boxes = new List<string>();
            string folder = Path.Combine(Path.GetTempPath(), "macros" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "power.txt"), "TP03;");
            using (var main = Online())
            {
                // btnDuo toggles the window, which the last run may have left to open at start.
                if ((bool)Get(main, "FDMDuoSyncOpen")) Call(main, "OpenFDMDuoSync");
                main.GetType().GetField("MacroFolderPath", Any).SetValue(main, folder);
                // One click opens the window, and it stays open.
                Click((Button)Get(main, "btnDuo"), MouseButtons.Left);
                Assert.False(Until(() => !(bool)Get(main, "FDMDuoSyncOpen"), 1000, boxes));
                var sync = (DuoSyncForm)Get(main, "FDMDuoSync");
                Assert.True(sync.Visible);
                ((ListBox)Get(sync, "listMacros")).SelectedIndex = 0;
                Call(sync, "btnRun_Click", sync, EventArgs.Empty);
                // The radio's TX power as read back after the macro.
                var duo = (FDMDuoSyncClass)Get(main, "FDMDUO");
                Assert.True(Until(() => duo.HW_FDMDuoTXPower == 3, 3000, boxes));
                Call(main, "OpenFDMDuoSync");
                main.Close();
            }
            Assert.Empty(boxes);
        }
    }
}
