/*
 * Shows a horizontal waterfall plot beside a range control and feeds it rows of random values from
 * -120 to -101 in a polling loop. The constructor sizes the row buffer and the plotter to the same
 * point count. The loop refills the buffer, pushes it to the plotter and repaints both controls.
 * Closing the form clears the flag that ends the loop.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace MiraLin
{
    public partial class WaterfallHoriz : Form
    {
        private bool RunDemodulationThread = true;
        private int WaterfallPointN = 8192;
        private double[] YdataWfall = new double[16384];
        private DateTime WfallLastIpdateTime;
        private TimeSpan WfallUpdatePeriod = new TimeSpan(0, 0, 0);

        public WaterfallHoriz()
        {
            InitializeComponent();
            InitWaterfall();
        }

        private void InitWaterfall()
        {
            // Replaces the 16384-element default so the buffer length equals the count passed to
            // AddData.
            YdataWfall = new double[WaterfallPointN];
            evrivexWaterfallH.InitData(WaterfallPointN);
            evrivexRangeControlH.PaletteW = 10;
        }

        private void RoutineWaterfall()
        {
            DateTime now;
            TimeSpan span;

            while (RunDemodulationThread)
            {
                now = DateTime.Now;
                span = now.Subtract(WfallLastIpdateTime);

                {
                    // The period is zero and the last-update time starts at DateTime.MinValue, so
                    // every pass, including the first, adds a row, roughly every 100 ms.
                    if (span.TotalSeconds > WfallUpdatePeriod.TotalSeconds)
                    {
                        Random random = new Random();
                        for (int i = 0; i < YdataWfall.Length; i++)
                        {
                            YdataWfall[i] = random.Next(-120, -100);
                        }

                        evrivexWaterfallH.AddData(YdataWfall, WaterfallPointN);
                        WfallLastIpdateTime = now;

                        if (evrivexWaterfallH.InvokeRequired)
                        {
                            MethodInvoker method = delegate()
                            {
                                evrivexWaterfallH.Refresh();
                                evrivexRangeControlH.Refresh();
                            };
                            // BeginInvoke queues the repaint without waiting, so the loop goes on
                            // while the UI thread paints.
                            evrivexWaterfallH.BeginInvoke(method);
                        }
                        else
                        {
                            evrivexWaterfallH.Refresh();
                            evrivexRangeControlH.Refresh();
                        }
                    }
                }

                Thread.Sleep(100);
            }
        }

        private void WaterfallHoriz_FormClosing(object sender, FormClosingEventArgs e)
        {
             // The loop exits only at its next flag check, up to one 100 ms sleep later.
             RunDemodulationThread = false;
        }
    }
}
