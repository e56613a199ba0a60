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
    // The second-channel window as the main window's btnRX2 opens it, with the stand-in radio.
    public class Rx2Tests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);

        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        // Pumps the window messages for ms while the main window's data loop polls both channels;
        // any message box is closed and its text kept.
        static void Run(int ms, List<string> boxes)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    box.Close();
                }
            }
        }

        [Fact]
        public void Rx2OpensBesideTheMainWindowRunsChannelOneAndWritesItsSettingsOnClosing()
        {
            var boxes = new List<string>();
            string wav = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", wav);
            using (var main = new MiraLin.Form1 { OfflineMode = false, ClientMode = false, DeviceVID = 0x1721, DevicePID = 0x061A, SerialNumber = "STANDIN1", OKSerialNumber = "STANDIN1" })
            {
                main.Show();
                Call(main, "pictPower_Click", main, EventArgs.Empty);
                var btnRX2 = main.Controls.Find("btnRX2", true)[0];
                var click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                Call(main, "btnRX2_MouseClick", btnRX2, click);
                var rx2 = (RX2)Get(main, "RX2Form");
                Assert.True(rx2.Visible && rx2.InitializationComplete && (bool)Get(main, "Rx2Open"));
                Assert.Equal(1, rx2.HwFlux.FluxIdx);
                Assert.Equal(main.Right, rx2.Left);

                // LO 7.110 MHz shows both carriers; AM on the AM carrier gives its 1 kHz tone.
                rx2.ModifLoFreq(7110000);
                rx2.Controls.Find("comboMode", true).Cast<ComboBox>().Single().Text = "AM";
                Call(rx2, "SetFreqFromClickCb", 7100000L, "");
                Run(2500, boxes);
                Assert.Equal(Management.ID_MODE_AM, rx2.ActiveRx.HW_DemodType);
                // The second sound output (channel 1's) writes to <name>.1.
                Assert.Equal(1000, DspLibTests.Tone(wav + ".1").hz, 0);
                var y = (double[])Get(rx2, "Ydata");
                int n = ((EVRIVEX_FastPlotterControl)Get(rx2, "plotter1")).Trace1Length;
                long start = (int)Call(rx2, "CalcFreqFromIdx", Get(rx2, "StartSpectrumIdx"));
                long stop = (int)Call(rx2, "CalcFreqFromIdx", Get(rx2, "StopSpectrumIdx"));
                Func<long, double> level = f => y[(int)((f - start) * n / (stop - start))];
                Assert.True(level(7100000) > level(7060000) + 30);
                Assert.True(level(7130000) > level(7060000) + 30);

                Call(main, "btnRX2_MouseClick", btnRX2, click);
                Assert.False((bool)Get(main, "Rx2Open"));
                Assert.True(rx2.IsDisposed);
                string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/EVRIVEX/FDM-SW2/";
                Assert.Contains("<LocationXF1>" + main.Right + "</LocationXF1>", File.ReadAllText(dir + "FDMSW2SwSetup_STANDIN1.xml"));
                Assert.Contains("<comboModeF1R0>" + Management.ID_MODE_AM + "</comboModeF1R0>", File.ReadAllText(dir + "FDMSW2RxSetup_STANDIN1.xml"));
                main.Close();
            }
            Assert.Empty(boxes);
        }
    }
}
