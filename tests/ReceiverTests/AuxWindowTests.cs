using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // The AF and IF windows of the main window on the stand-in radio, tuned in AM to its carrier
    // at 7,100,000 Hz (1 kHz tone), as the user opens them with the AF and IF buttons.
    public class AuxWindowTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Get(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, Any);
            return f != null ? f.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        static void Mouse(AuxForm w, string handler, int x, int y, string control = "plotter1")
        {
            Call(w, control + "_" + handler, Get(w, control), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        // A window's trace once filled: the data thread hands the plot a new array each frame and
        // fills it in index order, so a trace read meanwhile still holds zeros at its end.
        static double[] Trace(AuxForm w)
        {
            var plot = (EVRIVEX_FastPlotterControl)Get(w, "plotter1");
            double[] y = plot.Ydata1;
            StartTests.Until(1, () => (y = plot.Ydata1)[plot.Trace1Length - 1] != 0);
            return y;
        }

        // Frequency (Hz) of the highest point of a window's trace, and that level (dB).
        static (long freq, double level) Peak(AuxForm w)
        {
            var plot = (EVRIVEX_FastPlotterControl)Get(w, "plotter1");
            double[] y = Trace(w);
            int best = 0;
            for (int i = 1; i < plot.Trace1Length; i++)
                if (y[i] > y[best]) best = i;
            return ((long)Call(w, "CalcFreqFromPlotIdx", best), y[best]);
        }

        static double LevelAt(AuxForm w, long freq)
        {
            return Trace(w)[(int)Call(w, "GetPlotIdxFromFreq", freq)];
        }

        [Fact]
        public void AfAndIfWindowsShowTheCarrierAndDriveTheReceiver()
        {
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", Path.GetTempFileName());
            StartTests.FirstRun();
            var main = new MiraLin.Form1 { OfflineMode = false, ClientMode = false, DevicePID = 0x061A, DeviceVID = 0x1721, SerialNumber = "STANDIN1", OKSerialNumber = "STANDIN1" };
            var boxes = StartTests.Boxes(() =>
            {
                try
                {
                    main.Show();
                    Call(main, "btnStart_Click", main, EventArgs.Empty);
                    Call(main, "SetFreqFromClickCb", 7100000L, "AM");
                    var left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                    Call(main, "btnShowAF_MouseClick", main, left);
                    Call(main, "btnShowIF_MouseClick", main, left);
                    VRX rx = (VRX)Get(main, "ActiveRx");
                    var af = (AuxForm)Get(main, "AudioForm");
                    var ifw = rx.DemodForm;

                    // Both are fed by the data loop: the tone in the AF window, the carrier in the IF window.
                    Assert.True(StartTests.Until(5, () => Math.Abs(Peak(af).freq - 1000) <= 50 && Math.Abs(Peak(ifw).freq - 7100000) <= 50));

                    // Equalizer on, its 1 kHz band at the lowest: the tone falls in the DSP's audio.
                    double tone = LevelAt(af, 1000);
                    ((CheckBox)Get(af, "chkEqualRx")).Checked = true;
                    var eq = (MB.Controls.ColorSlider)Get(af, "sld1kHz");
                    eq.Value = eq.Minimum;
                    Assert.True(StartTests.Until(5, () => LevelAt(af, 1000) < tone - 6), "equalizer");
                    eq.Value = (eq.Minimum + eq.Maximum) / 2;

                    // The right edge of the audio filter dragged down to 600 Hz.
                    var afPlot = (EVRIVEX_FastPlotterControl)Get(af, "plotter1");
                    int edge = afPlot.CalculatePoint(afPlot.StopTuning1Rx[0], afPlot.YStart).X;
                    Mouse(af, "MouseMove", edge, 50);
                    Mouse(af, "MouseDown", edge, 50);
                    Mouse(af, "MouseMove", afPlot.CalculatePointFreq(600, afPlot.YStart).X, 50);
                    Mouse(af, "MouseUp", afPlot.CalculatePointFreq(600, afPlot.YStart).X, 50);
                    Assert.True(StartTests.Until(5, () => Math.Abs(rx.HW_AudioFilterStop - 600) <= 50 && LevelAt(af, 1000) < tone - 20), "audio filter");

                    // Marker 1 placed by a click near the carrier snaps to it.
                    var ifPlot = (EVRIVEX_FastPlotterControl)Get(ifw, "plotter1");
                    Call(ifw, "btnMk1_Click", ifw, EventArgs.Empty);
                    System.Drawing.Point top = ifPlot.CalculatePointFreq(7100000 + 100, Peak(ifw).level);
                    Mouse(ifw, "MouseUp", top.X, top.Y);
                    Assert.InRange((long)Get(ifw, "Mk1Freq"), 7099950, 7100050);

                    // Tuning on, the spectrum dragged 2 kHz to the right: the receiver tunes 2 kHz lower.
                    do Call(ifw, "BtnTuning"); while (!(bool)Get(ifw, "TuningEnabled"));
                    int from = ifPlot.CalculatePointFreq(7110000, -100).X, to = ifPlot.CalculatePointFreq(7112000, -100).X;
                    Mouse(ifw, "MouseMove", from, 100);
                    Mouse(ifw, "MouseDown", from, 100);
                    Mouse(ifw, "MouseUp", to, 100);
                    Assert.True(StartTests.Until(5, () => Math.Abs(rx.UI_TuningFreq - 7098000) <= 50 && rx.UI_DeltaFreq == rx.HW_DeltaFreq && Math.Abs(Peak(ifw).freq - 7100000) <= 50));

                    // ECSS (Lock To CF off) on the lower side: the band's inner edge drags on the
                    // waterfall too, 500 Hz down narrows it.
                    ((CheckBox)Get(main, "chkFreqLock")).Checked = false;
                    ((ComboBox)Get(main, "comboMode")).SelectedItem = "ECSS";
                    ((RadioButton)Get(main, "chkEcssL")).Checked = true;
                    int inner = 0, bw = rx.UI_FilterBW;
                    Assert.True(StartTests.Until(5, () => (int)Get(ifw, "DemodSubType") == 0 && rx.HW_PLL_FREQ != 0 && ifPlot.StopTuning1Rx[0] > ifPlot.StartTuning1Rx[0]
                        && (inner = ifPlot.CalculatePoint(ifPlot.StopTuning1Rx[0], ifPlot.YStart).X) > 0), "ECSS band");
                    int lower = inner - (ifPlot.CalculatePointFreq(7100000, 0).X - ifPlot.CalculatePointFreq(7099500, 0).X);
                    Mouse(ifw, "MouseMove", inner, 100, "evrivexWaterfall1");
                    Mouse(ifw, "MouseDown", inner, 100, "evrivexWaterfall1");
                    Mouse(ifw, "MouseMove", lower, 100, "evrivexWaterfall1");
                    Mouse(ifw, "MouseUp", lower, 100, "evrivexWaterfall1");
                    Assert.True(StartTests.Until(5, () => rx.UI_FilterBW < bw - 300), "ECSS inner edge");
                }
                finally
                {
                    main.Close();
                }
            });
            Assert.Empty(boxes);
        }

        [Fact]
        public void HorizontalWaterfallOpensWhereTheSettingShowsItsButtonAndGetsTheSpectra()
        {
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", Path.GetTempFileName());
            StartTests.FirstRun();
            string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/EVRIVEX/FDM-SW2/FDMSW2SwSetup.xml";
            var config = new Xmlconfig(file, true);
            config.Settings["EnHorizontalWaterfall"].intValue = 1;
            config.Save(file);
            var main = new MiraLin.Form1 { OfflineMode = false, ClientMode = false, DevicePID = 0x061A, DeviceVID = 0x1721, SerialNumber = "STANDIN1", OKSerialNumber = "STANDIN1" };
            var boxes = StartTests.Boxes(() =>
            {
                try
                {
                    main.Show();
                    Call(main, "btnStart_Click", main, EventArgs.Empty);
                    Call(main, "SetFreqFromClickCb", 7100000L, "AM");
                    var button = (Button)Get(main, "btnMultiPlot");
                    Assert.True(button.Visible);
                    button.PerformClick();
                    var wa = (AuxForm)Get(main, "WaterfallHorizForm");

                    // The main spectrum, the IF of VRX 1 (the only one running) and the audio get data.
                    Assert.True(StartTests.Until(5, () => ((bool[])Get(wa, "activePlot_array")).SequenceEqual(new[] { true, true, false, false, false, true })));
                    // The IF pane spans 48 kHz around the receiver, its carrier in the middle.
                    var plot = (EVRIVEX_FastPlotterControl)Get(wa, "plotter2");
                    Func<double> carrier = () =>
                    {
                        int best = 0;
                        for (int i = 1; i < plot.Trace1Length; i++)
                            if (plot.Ydata1[i] > plot.Ydata1[best]) best = i;
                        return plot.StartFreq + best * (plot.StopFreq - plot.StartFreq) / plot.XStop;
                    };
                    Assert.True(StartTests.Until(5, () => plot.StartFreq == 7076000 && Math.Abs(carrier() - 7100000) <= 100));
                }
                finally
                {
                    main.Close();
                }
            });
            Assert.Empty(boxes);
        }
    }
}
