using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MiraLin;
using Xunit;
using static ReceiverTests.StartTests;

namespace ReceiverTests
{
    // The main window's jobs driven through its own handlers, as a user clicks them, on the
    // stand-in radio (an FDM-S2) started from the window's Start button.
    public class MainWindowJobTests
    {
        [DllImport("ExtIO")] static extern double ExtIO_GetControl(string name);

        static object Get(object o, string field)
        {
            return o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        static MouseEventArgs Mouse(MouseButtons b, int x = 0, int delta = 0) => new MouseEventArgs(b, 1, x, 10, delta);

        // Opens the window from the launcher on the stand-in radio, tuned to the AM station, and
        // starts it; once it runs, the action runs with the window and the audio file; no message
        // box may come up.
        static void Online(string mode, Action<MiraLin.Form1, string> action, string pid = "0x0611")
        {
            FirstRun();
            StartTests.Online((main, wav) =>
            {
                Call(main, "ModifTuneFreq", FreqUnits.Hz, "7100000", 0);
                Call(main, "ModifLoFreq", FreqUnits.Hz, "7110000", 0);
                Find<ComboBox>(main, "comboMode").SelectedItem = mode;
                Call(main, "btnStart_Click", main, EventArgs.Empty);
                // The data loop has started the device and opened the receivers.
                Assert.True(Until(5, () => (int)Get(main, "VrxOpenFlag") == 0));
                action(main, wav);
            }, pid);
        }

        // The level of the 1 kHz tone once it is heard and has settled (two readings 0.2 s apart).
        static double Level(string wav)
        {
            Assert.True(Until(5, () => DspLibTests.Tone(wav).hz == 1000));
            double last, now = -1;
            Until(3, () => { last = now; Run(0.2); now = DspLibTests.Tone(wav).amplitude; return Math.Abs(now - last) < 0.05 * now; });
            return now;
        }

        // Waits for the audio level (left, or right) to meet the condition.
        static bool Heard(string wav, Func<double, bool> level, int right = 0)
        {
            return Until(5, () => level(DspLibTests.Tone(wav, right).amplitude));
        }

        [Fact]
        public void FrontEndControlsReachTheStandInRadioAndTheSMeterFollows()
        {
            Online("AM", (main, wav) =>
            {
                // The level at the antenna (-26 dBm: S9+40).
                Assert.True(Until(5, () => Find<Label>(main, "lblSmeter").Text == "S9+40"));
                double level = ((VRX)Get(main, "ActiveRx")).SmeterVal;
                Find<CheckBox>(main, "checkBoxATT").Checked = true;
                Find<CheckBox>(main, "checkBoxLP30MHZ").Checked = true;
                Assert.True(Until(3, () => ExtIO_GetControl("ATT") == 1 && ExtIO_GetControl("LP30") == 1));
                // The attenuator's offset keeps the reading the level at the antenna.
                Assert.True(Until(3, () => Math.Abs(((VRX)Get(main, "ActiveRx")).SmeterVal - level) <= 2 && Find<Label>(main, "lblSmeter").Text == "S9+40"));
            });
        }

        // The controls of some models only: the S3's preamp, antenna, ADC dither and fs (these two
        // from the setup), the S1's ADC DC correction (from the setup), the DUO's RF gain.
        [Fact]
        public void ModelFrontEndControlsReachTheStandInRadio()
        {
            Action<MiraLin.Form1, string[]> setup = (main, boxes) => Assert.Empty(SetupFormTests.Setup(main, f =>
            {
                foreach (string name in boxes)
                    ((CheckBox)Get(f, name)).Checked = true;
                ((Button)Get(f, "btnApply")).PerformClick();
                ((Button)Get(f, "btnCancel")).PerformClick();
            }));
            Online("AM", (main, wav) =>
            {
                var antenna = Find<ComboBox>(main, "comboAntenna");
                antenna.SelectedIndex = 1 - Math.Max(0, antenna.SelectedIndex);
                Find<CheckBox>(main, "chkPreamp").Checked = true;
                setup(main, new[] { "chkAdcDither", "chkAdcFs" });
                // The device counts the antennas from 1.
                Assert.True(Until(3, () => ExtIO_GetControl("ANTENNA") == antenna.SelectedIndex + 1
                    && ExtIO_GetControl("PREAMP") == 1 && ExtIO_GetControl("ADC_DITHER") == 1 && ExtIO_GetControl("ADC_FS") == 1));
            }, "0x0628");
            Online("AM", (main, wav) =>
            {
                setup(main, new[] { "chkAdcCorr" });
                Assert.True(Until(3, () => ExtIO_GetControl("ADC_DCCORR") == 1));
            }, "0x0610");
            Online("AM", (main, wav) =>
            {
                Find<MB.Controls.ColorSlider>(main, "barRFGain").Value = 20;
                Assert.True(Until(3, () => ExtIO_GetControl("RF_GAIN") == 20));
            }, "0x061A");
        }

        [Fact]
        public void DemodulationSettingsReachTheAudio()
        {
            Online("CW", (main, wav) =>
            {
                // CW on the plain carrier: the tone is the BFO of the settings.
                Call(main, "ModifTuneFreq", FreqUnits.Hz, "7130000", 0);
                double bfo = (double)Find<NumericUpDown>(main, "numCwBfoFreq").Value;
                Assert.True(Until(5, () => DspLibTests.Tone(wav).hz == bfo));
                // USB 1 kHz below it, then a filter narrower than the tone.
                Find<ComboBox>(main, "comboMode").SelectedItem = "USB";
                Call(main, "ModifTuneFreq", FreqUnits.Hz, "7129000", 0);
                double amplitude = Level(wav);
                Find<NumericUpDown>(main, "numFilterBW").Value = Find<NumericUpDown>(main, "numFilterBW").Minimum;
                Assert.True(Heard(wav, a => a < amplitude / 4));
                // AM: the squelch over the level closes the audio.
                Call(main, "ModifTuneFreq", FreqUnits.Hz, "7100000", 0);
                Find<ComboBox>(main, "comboMode").SelectedItem = "AM";
                Assert.True(Heard(wav, a => a > 100));
                Find<MB.Controls.ColorSlider>(main, "barRx1Sql").Value = Find<MB.Controls.ColorSlider>(main, "barRx1Sql").Maximum;
                Find<CheckBox>(main, "chkRx1Sql").Checked = true;
                Assert.True(Heard(wav, a => a < 10));
            });
        }

        // RTTY gives the carrier at the RTTY BFO. On the AM station a notch on each sideband (1 by
        // its boxes, 2 by a click in "notch 2" mode) takes the tone away, ECSS keeps the sideband
        // it is set to, the auto-notch removes the steady tone, the manual gain lowers it.
        [Fact]
        public void RttyEcssNotchesNoiseFiltersAndAgcReachTheAudio()
        {
            Online("RTTY", (main, wav) =>
            {
                Call(main, "ModifTuneFreq", FreqUnits.Hz, "7130000", 0);
                Assert.True(Until(5, () => Math.Abs(DspLibTests.Tone(wav).hz - 2120) <= 20));
                Call(main, "ModifTuneFreq", FreqUnits.Hz, "7100000", 0);
                Find<ComboBox>(main, "comboMode").SelectedItem = "AM";
                double tone = Level(wav);
                Find<NumericUpDown>(main, "numNotch1Bw").Value = Find<NumericUpDown>(main, "numNotch2Bw").Value = 800;
                Find<NumericUpDown>(main, "numNotch1Freq").Value = 7101000;
                Find<CheckBox>(main, "checkBoxNotch1").Checked = true;
                Assert.True(Heard(wav, a => a / tone > 0.4 && a / tone < 0.8));
                Find<ComboBox>(main, "comboMode").SelectedItem = "ECSS";
                Find<RadioButton>(main, "chkEcssH").Checked = true;
                Assert.True(Heard(wav, a => a < tone / 100));
                Find<RadioButton>(main, "chkEcssL").Checked = true;
                Assert.True(Heard(wav, a => a > tone / 2));
                double lower = Level(wav);
                var plot = Find<EVRIVEX_FastPlotterControl>(main, "plotter1");
                int x = Enumerable.Range(0, plot.Width).OrderBy(p =>
                {
                    var a = new object[] { p, 0L };
                    Call(main, "CalcFreqFromPlot", a);
                    return Math.Abs((long)a[1] - 7099000);
                }).First();
                Call(main, "setNotch2FrequencyToolStripMenuItem_Click", main, EventArgs.Empty);
                Call(main, "plotter1_MouseClick", plot, Mouse(MouseButtons.Left, x));
                // The click lands within a pixel of the sideband, inside the notch.
                Assert.True(Find<CheckBox>(main, "checkBoxNotch2").Checked);
                Assert.True(Heard(wav, a => a < lower / 3));
                Find<CheckBox>(main, "checkBoxNotch1").Checked = Find<CheckBox>(main, "checkBoxNotch2").Checked = false;
                Find<ComboBox>(main, "comboMode").SelectedItem = "AM";
                Assert.True(Heard(wav, a => a > tone / 2));
                Find<CheckBox>(main, "chkAutoNotch").Checked = true;
                Assert.True(Heard(wav, a => a < tone / 100));
                Find<CheckBox>(main, "chkAutoNotch").Checked = false;
                Find<ComboBox>(main, "comboBoxAGC").SelectedIndex = 0;
                var gain = Find<MB.Controls.ColorSlider>(main, "barGain");
                gain.Value = gain.Minimum;
                Assert.True(Heard(wav, a => a < tone / 10));
            });
        }

        // Each VRX's panel: the volume scales its audio, a cleared L takes it off the left
        // channel only, mute silences both.
        [Fact]
        public void VolumePanAndMutePanel()
        {
            Online("AM", (main, wav) =>
            {
                double tone = Level(wav);
                var bar = Find<MB.Controls.ColorSlider>(main, "barRx1Vol1");
                bar.Value /= 4;
                Assert.True(Heard(wav, a => a / tone > 0.2 && a / tone < 0.3));
                Find<CheckBox>(main, "chkRx1Vol1L").Checked = false;
                Assert.True(Heard(wav, a => a < 1));
                Assert.True(Heard(wav, a => a / tone > 0.2 && a / tone < 0.3, 1));
                Find<CheckBox>(main, "chkRx1Mute").Checked = true;
                Assert.True(Heard(wav, a => a < 1, 1));
            });
        }

        // VRX 2 opens on its button and becomes the active receiver, VRX 1 is selected back, a
        // right click closes VRX 2.
        [Fact]
        public void VrxOpenSelectClose()
        {
            Online("AM", (main, wav) =>
            {
                var status = (VRXButtonStatus[])Get(main, "VRXStatusVector");
                Call(main, "btnVR2_MouseDown", main, Mouse(MouseButtons.Left));
                Assert.True(Until(3, () => status[1] == VRXButtonStatus.Selected && ((VRX)Get(main, "ActiveRx")).RxIdx == 1));
                // Each receiver has its own tune line and filter on the plot: VRX 2 in USB
                // 1 kHz lower has its filter above its line, VRX 1 in AM around its own.
                Find<ComboBox>(main, "comboMode").SelectedItem = "USB";
                Call(main, "ModifTuneFreq", FreqUnits.Hz, "7099000", 0);
                var plot = Find<EVRIVEX_FastPlotterControl>(main, "plotter1");
                Assert.True(Until(3, () => plot.TuningRx[1] < plot.TuningRx[0]
                    && plot.TuningRx[1] <= plot.StartTuning1Rx[1] && plot.StartTuning1Rx[1] < plot.StopTuning1Rx[1]
                    && plot.StartTuning1Rx[0] < plot.TuningRx[0] && plot.TuningRx[0] < plot.StopTuning1Rx[0]));
                Call(main, "btnVR1_MouseDown", main, Mouse(MouseButtons.Left));
                Call(main, "btnVR2_MouseDown", main, Mouse(MouseButtons.Right));
                Assert.True(Until(3, () => status[0] == VRXButtonStatus.Selected && status[1] == VRXButtonStatus.Off));
            });
        }

        [Fact]
        public void PlotMenusZoomAndPan()
        {
            Online("AM", (main, wav) =>
            {
                var plot = Find<EVRIVEX_FastPlotterControl>(main, "plotter1");
                var fall = Find<EVRIVEXWaterfall>(main, "evrivexWaterfall1");
                Call(main, "spectrumToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.True(plot.Visible && !fall.Visible);
                Call(main, "waterfallToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.True(!plot.Visible && fall.Visible);
                Call(main, "bothSpectrumWaterfallToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.True(plot.Visible && fall.Visible && fall.Top < plot.Top);
                // Invert puts the spectrum above the waterfall, centre shares the height evenly.
                Call(main, "invertSpectrumWaterfallToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.True(Until(3, () => plot.Top < fall.Top));
                Find<MB.Controls.ColorSlider>(main, "trackBar1").Value = 30;
                Call(main, "centerSpectrumWaterfallToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.True(Until(3, () => Math.Abs(fall.Height - plot.Height) <= plot.Height / 5));
                double span = plot.StopFreq - plot.StartFreq;
                Call(main, "btnZoomP_Click", main, EventArgs.Empty);
                Assert.True(Until(3, () => plot.StopFreq - plot.StartFreq < span));
                double start = plot.StartFreq;
                Call(main, "btnPanLeft_Click", main, EventArgs.Empty);
                Assert.True(Until(3, () => plot.StartFreq < start));
            });
        }

        [Fact]
        public void TuningByClickWheelLockAndBandButton()
        {
            Online("AM", (main, wav) =>
            {
                var plot = Find<EVRIVEX_FastPlotterControl>(main, "plotter1");
                var rx = (VRX)Get(main, "ActiveRx");
                Call(main, "plotter1_MouseClick", plot, Mouse(MouseButtons.Left, plot.Width / 2));
                Assert.InRange(rx.UI_TuningFreq, 7100000, 7120000);
                long f = rx.UI_TuningFreq;
                Call(main, "lblStep_MouseDown", main, Mouse(MouseButtons.Left));
                Call(main, "TuneWithMouseWheel", 120);
                Assert.Equal(f + rx.FreqStep, rx.UI_TuningFreq);
                Call(main, "setMarkerToolStripMenuItem_Click", main, EventArgs.Empty);
                Call(main, "plotter1_MouseClick", plot, Mouse(MouseButtons.Left, plot.Width / 4));
                Assert.True(plot.Mk1Enabled);
                Call(main, "setMarker2ToolStripMenuItem_Click", main, EventArgs.Empty);
                Call(main, "plotter1_MouseClick", plot, Mouse(MouseButtons.Left, plot.Width / 3));
                Assert.True(plot.Mk2Enabled);
                Find<CheckBox>(main, "chkTuneLock").Checked = true;
                Call(main, "setTuneFrequencyToolStripMenuItem_Click", main, EventArgs.Empty);
                Call(main, "plotter1_MouseClick", plot, Mouse(MouseButtons.Left, plot.Width / 4));
                Assert.Equal(f + rx.FreqStep, rx.UI_TuningFreq);
                Find<CheckBox>(main, "chkTuneLock").Checked = false;
                // Snap puts a frequency typed off the step back on it.
                Call(main, "ModifTuneFreq", FreqUnits.Hz, "7100123", 0);
                Find<CheckBox>(main, "chkSnap").Checked = true;
                Assert.Equal(0, rx.UI_TuningFreq % rx.FreqStep);
                Call(main, "btnPreset2_Click", main, EventArgs.Empty);
                var band = ((System.Collections.Generic.List<RadioAmBand>)Get(main, "RadioAmBandList"))[1];
                Assert.True(Until(3, () => ((VRX)Get(main, "ActiveRx")).UI_TuningFreq >= band.StartFreq && ((VRX)Get(main, "ActiveRx")).UI_TuningFreq <= band.StopFreq));
            });
        }
    }
}
