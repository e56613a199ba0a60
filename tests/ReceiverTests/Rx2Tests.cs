using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiraLin;
using Xunit;
using static ReceiverTests.StartTests;

namespace ReceiverTests
{
    // The second-channel window as the main window's btnRX2 opens it, with the stand-in radio.
    public class Rx2Tests
    {
        static object Get(object o, string name) => o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        [Fact]
        public void Rx2OpensBesideTheMainWindowRunsChannelOneAndWritesItsSettingsOnClosing()
        {
            FirstRun();
            string wav = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", wav);
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/EVRIVEX/FDM-SW2/";
            var boxes = Boxes(() =>
            {
                using (var main = new MiraLin.Form1 { OfflineMode = false, ClientMode = false, DeviceVID = 0x1721, DevicePID = 0x061A, SerialNumber = "STANDIN1", OKSerialNumber = "STANDIN1" })
                {
                    main.Show();
                    Call(main, "pictPower_Click", main, EventArgs.Empty);
                    // Channel 2 stays in the Nyquist zone of the main window's LO (an earlier test may leave it at VHF).
                    Call(main, "ModifLoFreq", FreqUnits.Hz, "7110000", 0);
                    var btnRX2 = main.Controls.Find("btnRX2", true)[0];
                    var click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                    Assert.True(btnRX2.Visible && btnRX2.Enabled);
                    Call(main, "btnRX2_MouseClick", btnRX2, click);
                    var rx2 = (RX2)Get(main, "RX2Form");
                    Assert.True(rx2.Visible && rx2.InitializationComplete && (bool)Get(main, "Rx2Open"));
                    Assert.Equal(1, rx2.HwFlux.FluxIdx);
                    Assert.Equal(main.Right, rx2.Left);

                    // LO 7.110 MHz shows both carriers; AM on the AM carrier gives its 1 kHz tone;
                    // filter and volume reach the DSP; a second receiver opens.
                    rx2.ModifLoFreq(7110000);
                    rx2.Controls.Find("comboMode", true).Cast<ComboBox>().Single().Text = "AM";
                    Call(rx2, "SetFreqFromClickCb", 7100000L, "");
                    rx2.Controls.Find("numFilterBW", true).Cast<NumericUpDown>().Single().Value = 6000;
                    var vol = rx2.Controls.Find("barRx1Vol1", true)[0];
                    vol.GetType().GetProperty("Value").SetValue(vol, 60);
                    var rx = rx2.HwFlux.VRXVector[0];
                    // Settings reach the DSP on the loop's passes; the audio of AM follows after.
                    Assert.True(Until(5, () => rx.HW_DemodType == Management.ID_MODE_AM && rx.HW_FilterBW == 6000 && rx.HW_AudioOutVolume == 60), "settings");
                    // The second sound output (channel 1's) writes to <name>.1.
                    Assert.True(Until(5, () => File.Exists(wav + ".1") && DspLibTests.Tone(wav + ".1").hz == 1000), "tone");
                    // AGC off with a low gain, an AGC with the threshold at the top; an apply sends
                    // both again (and tunes to the LO): back on the carrier with the AGC off, the
                    // tone plays at the low gain, unclipped.
                    var agc = rx2.Controls.Find("comboBoxAGC", true).Cast<ComboBox>().Single();
                    var gain = (MB.Controls.ColorSlider)Get(rx2, "barGain");
                    agc.SelectedIndex = 0;
                    gain.Value = gain.Minimum + (gain.Maximum - gain.Minimum) / 10;
                    agc.SelectedIndex = 2;
                    gain.Value = gain.Maximum;
                    rx2.ApplySettings(true);
                    Assert.True(Until(5, () => !rx.ForceSettings));
                    Call(rx2, "SetFreqFromClickCb", 7100000L, "");
                    agc.SelectedIndex = 0;
                    Assert.True(Until(5, () => DspLibTests.Tone(wav + ".1").hz == 1000), "AGC off gain");
                    var y = (double[])Get(rx2, "Ydata");
                    int n = ((EVRIVEX_FastPlotterControl)Get(rx2, "plotter1")).Trace1Length;
                    long start = (int)Call(rx2, "CalcFreqFromIdx", Get(rx2, "StartSpectrumIdx"));
                    long stop = (int)Call(rx2, "CalcFreqFromIdx", Get(rx2, "StopSpectrumIdx"));
                    Func<long, double> level = f => y[(int)((f - start) * n / (stop - start))];
                    Assert.True(Until(3, () => level(7100000) > level(7060000) + 30 && level(7130000) > level(7060000) + 30), "spectrum");

                    Call(rx2, "btnVR2_MouseDown", null, click);
                    Assert.True(Until(3, () => rx2.ActiveRx.RxIdx == 1), "VRX 2");
                    // The loopback server answers for it as window 1.
                    Assert.Equal(new List<string> { "1 " + rx2.HwFlux.UI_LoFreq }, RemoteCmdTests.Ask(1895, "1 LO"));

                    // A stop and start of its loop (an apply) keeps both receivers open without
                    // opening them again; a modal box on the main window leaves RX2 open.
                    rx2.ApplySettings(true);
                    MessageBox.Show(main, "modal");
                    Assert.True((bool)Get(main, "Rx2Open") && !rx2.IsDisposed);
                    Assert.True(Until(3, () => string.Join(",", ((VRXButtonStatus[])Get(rx2, "VRXStatusVector")).Take(2)) == "On,Selected"), "VRX states");

                    // The web plot goes to <folder>\plot.png.
                    rx2.GetType().GetField("PlotWebPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(rx2, dir.TrimEnd('/'));
                    Call(rx2, "GeneratePlotPng");
                    Assert.True(new FileInfo(dir + "plot.png").Length > 0);

                    // A main LO at VHF (zone 1) moves channel 2 there; back to HF for what follows.
                    Call(main, "ModifLoFreq", FreqUnits.Hz, "100000000", 0);
                    Assert.True(Until(3, () => rx2.MinFreq == 61440000 && rx2.HwFlux.UI_LoFreq >= 61440000), "zone");
                    Call(main, "ModifLoFreq", FreqUnits.Hz, "7110000", 0);

                    Call(main, "btnRX2_MouseClick", btnRX2, click);
                    Assert.False((bool)Get(main, "Rx2Open"));
                    Assert.True(rx2.IsDisposed);
                    Assert.Contains("<LocationXF1>" + main.Right + "</LocationXF1>", File.ReadAllText(dir + "FDMSW2SwSetup_STANDIN1.xml"));
                    Assert.Contains("<comboModeF1R0>" + Management.ID_MODE_AM + "</comboModeF1R0>", File.ReadAllText(dir + "FDMSW2RxSetup_STANDIN1.xml"));

                    // Opened again, it closes when the button is disabled (a file plays).
                    Call(main, "btnRX2_MouseClick", btnRX2, click);
                    Assert.True((bool)Get(main, "Rx2Open"));
                    btnRX2.Enabled = false;
                    Assert.False((bool)Get(main, "Rx2Open"));
                    main.Close();
                }
            });
            Assert.Equal(new[] { "modal" }, boxes);
        }
    }
}
