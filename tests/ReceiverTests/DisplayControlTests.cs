/*
 * Checks the spectrum plotter, waterfall and range bar in two ways: by rendering each control into
 * a bitmap and reading pixels, and by calling its conversion methods and protected mouse handlers
 * directly. NewPlotter builds a plotter whose frequency, point and pixel scales line up exactly,
 * so every expected coordinate is a whole number. The waterfall and range tests set their scales
 * inline.
 */
using System.Drawing;
using System.Windows.Forms;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    public class DisplayControlTests
    {
        /// <summary>
        /// The bitmap has the control's full size, so pixel coordinates equal client coordinates.
        /// </summary>
        static Bitmap Render(Control c)
        {
            var bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        // 1024 points over a 1023-pixel plot area: one pixel per point, 100 Hz per point.
        static EVRIVEX_FastPlotterControl NewPlotter(int points)
        {
            // These borders leave a plot area from x 10 to 1033 and y 6 to 185, which the pixel
            // assertions rely on.
            var p = new EVRIVEX_FastPlotterControl { Size = new Size(1043, 200), BorderLeft = 10, BorderRight = 10, BorderTop = 6, BorderBottom = 15 };
            p.Trace1Length = points;
            p.Xdata1 = new double[points];
            p.Ydata1 = new double[points];
            for (int i = 0; i < points; i++) { p.Xdata1[i] = i; p.Ydata1[i] = -100; }
            p.XStart = 0;
            p.XStop = points - 1;
            p.YStart = -120;
            p.YStop = -20;
            p.StartFreq = 7000000;
            // With 1024 points the span ends at 7102300 Hz.
            p.StopFreq = 7000000 + 100.0 * (points - 1);
            return p;
        }

        [Fact]
        public void PlotterConvertsPixelsAndFrequenciesAtBothEndsAndTheMiddle()
        {
            var p = NewPlotter(1024);
            Assert.Equal(10, p.CalculatePointFreq(7000000, -60).X);
            Assert.Equal(1033, p.CalculatePointFreq(7102300, -60).X);
            // 7051100 Hz is 511 of the 1023 pixels in from the left edge, so 10 + 511 = 521.
            Assert.Equal(521, p.CalculatePointFreq(7051100, -60).X);
            Assert.Equal(0, p.CalculatePointFromPos(10));
            Assert.Equal(511, p.CalculatePointFromPos(521));
            Assert.Equal(1023, p.CalculatePointFromPos(1033));
            Assert.Equal(6, p.CalculatePoint(0, -20).Y);
            Assert.Equal(185, p.CalculatePoint(0, -120).Y);
        }

        [Fact]
        public void MarkerOnAPeakIsDrawnAtThePeakFrequencyAndLevel()
        {
            var p = NewPlotter(1024);
            p.Ydata1[300] = -40;
            p.Mk1Color = Color.Lime;
            p.Mk1Index = 300;
            p.Mk1Enabled = true;
            // Point 300 at 100 Hz per point is 7030000 Hz, where the sample was raised to -40.
            Point peak = p.CalculatePointFreq(7030000, -40);
            Assert.Equal(300, p.CalculatePointFromPos(peak.X));
            Bitmap bmp = Render(p);
            // The marker colour shows five pixels above the peak but not forty pixels to its
            // right.
            Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(peak.X, peak.Y - 5).ToArgb());
            Assert.NotEqual(Color.Lime.ToArgb(), bmp.GetPixel(peak.X + 40, peak.Y - 5).ToArgb());
        }

        [Fact]
        public void WaterfallColoursLevelsThroughThePaletteAndScrollsOneLinePerAddData()
        {
            var wf = new EVRIVEXWaterfall { Size = new Size(100, 40), WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.DOWN };
            wf.ThrValColor = new double[] { 0, 50, 100 };
            wf.ColorVector = new Color[] { Color.Blue, Color.Yellow, Color.Red };
            wf.MinValue = -100;
            wf.MaxValue = -20;
            wf.HiValPixel = 0;
            wf.LowValPixel = 80;
            wf.InitData(100);
            var line = new double[100];
            // The left half sits at MinValue and the right half at MaxValue, the two ends of the
            // palette.
            for (int i = 0; i < 100; i++) line[i] = (i < 50) ? -100 : -20;
            wf.AddData(line, 100);
            Bitmap bmp = Render(wf);
            Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(10, 0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(90, 0).ToArgb());

            wf.AddData(new double[100], 100); // 0 dB, above MaxValue
            bmp = Render(wf);
            // With direction DOWN the newest line lands on row 0, and a level above MaxValue takes
            // the top colour. The first line has moved to row 1, and row 2 has never been filled,
            // so it stays black.
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(10, 0).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(10, 1).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(10, 2).ToArgb());
        }

        class DrivenRange : EvrivexRangeControl
        {
            public void Drag(int y0, int y1)
            {
                // Down, move and up arrive in the order a real drag produces. At x 5 the pointer
                // stays inside the 11-pixel-wide bar.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, y0, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 5, y1, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 5, y1, 0));
            }
        }

        [Fact]
        public void DraggingTheHighHandleChangesHiValAndRaisesItsEventOnce()
        {
            // 180 level units over 180 pixels: one unit per pixel, +20 at the bar top
            var rc = new DrivenRange { Size = new Size(11, 189), HiVal = 10, LowVal = -70 };
            int hi = 0, low = 0;
            rc.HiValChanged += (s, e) => hi++;
            rc.LowValChanged += (s, e) => low++;
            // HiVal 10 lies 10 units under the +20 top, so it is 10 pixels below BorderTop.
            Assert.Equal(10, rc.HiValPixel);
            rc.Drag(rc.BorderTop + rc.HiValPixel, rc.BorderTop + 30);
            // Releasing 30 pixels below the top gives 20 - 30 = -10.
            Assert.Equal(-10, rc.HiVal);
            Assert.Equal(30, rc.HiValPixel);
            Assert.Equal(1, hi);
            Assert.Equal(0, low);
        }
    }
}
