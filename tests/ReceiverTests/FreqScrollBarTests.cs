using System.Drawing;
using System.Windows.Forms;
using FreqScrollBarLib;
using Xunit;

namespace ReceiverTests
{
    public class FreqScrollBarTests
    {
        // Raises the control's own mouse events, as Windows Forms does for a user.
        class DrivenBar : FreqScrollBar
        {
            public void Down(int x) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0)); }
            public void Move(int x) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, 5, 0)); }
            public void Up(int x) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0)); }
        }

        static DrivenBar NewBar()
        {
            var bar = new DrivenBar { Width = 400, Height = 20, MinValue = 0, MaxValue = 30000000, MinimumSpan = 1000000 };
            bar.DisplSpan = 10000000;
            bar.DisplValue = bar.RealValue = 15000000;
            return bar;
        }

        [Fact]
        public void DragMovesBothValuesAndClampsAtTheEnds()
        {
            var bar = NewBar();
            bar.RealValue = 14000000; // tuned 1 MHz left of the displayed centre
            bar.Down(200);
            bar.Move(100);           // a quarter of the width: 2.5 MHz up
            bar.Up(100);
            Assert.Equal(17500000, bar.DisplValue);
            Assert.Equal(16500000, bar.RealValue);

            bar.Down(200);
            bar.Move(-4000);
            Assert.Equal(30000000 - 500000, bar.DisplValue);
            bar.Move(4000);
            Assert.Equal(500000, bar.DisplValue);
            bar.Up(0);
            bar.Move(300);           // no drag after release
            Assert.Equal(500000, bar.DisplValue);
        }

        [Fact]
        public void WheelStepsByScrollStepAndClamps()
        {
            var bar = NewBar();
            bar.ScrollStep = 100000;
            bar.MouseWheelH(bar, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 240));
            Assert.Equal(15200000, bar.DisplValue);
            Assert.Equal(15200000, bar.RealValue);
            bar.MouseWheelH(bar, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120 * 1000));
            Assert.Equal(500000, bar.DisplValue);
        }

        // 10-20 MHz over 400 px: a tick each MHz (every 40 px) at the top in the grid colour, the
        // tuned frequency as a line in its colour.
        [Fact]
        public void PaintsTicksAndTheTunedLine()
        {
            var bar = NewBar();
            bar.RealValue = 17500000;
            using (var bmp = new Bitmap(400, 20))
            {
                bar.DrawToBitmap(bmp, new Rectangle(0, 0, 400, 20));
                Assert.Equal(bar.GridColor.ToArgb(), bmp.GetPixel(40, 2).ToArgb());
                Assert.Equal(bar.BackgroundColor.ToArgb(), bmp.GetPixel(60, 2).ToArgb());
                Assert.Equal(bar.CenterLineColor.ToArgb(), bmp.GetPixel(300, 15).ToArgb());
            }
        }
    }
}
