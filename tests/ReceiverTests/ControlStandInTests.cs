using System.Drawing;
using System.Windows.Forms;
using LaMarvin.Windows.Forms;
using MB.Controls;
using MeterBarLib;
using Xunit;

namespace ReceiverTests
{
    public class ControlStandInTests
    {
        // Raises the slider's own input events, as Windows Forms does for a user.
        class DrivenSlider : ColorSlider
        {
            public void Wheel(int delta) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta)); }
            public void Key(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
            public void Down(int x) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0)); }
            public void Move(int x) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, 5, 0)); }
            public void Up(int x) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0)); }
        }

        [Fact]
        public void SliderClampsValueAndRaisesValueChangedOncePerChange()
        {
            var slider = new ColorSlider { Minimum = 0, Maximum = 100, Value = 50 };
            int changes = 0;
            slider.ValueChanged += (s, e) => changes++;
            slider.Value = 150;
            Assert.Equal(100, slider.Value);
            slider.Value = 120;               // still the maximum: no change
            slider.Value = -5;
            Assert.Equal(0, slider.Value);
            slider.Minimum = 10;              // a new minimum pulls the value up
            Assert.Equal(10, slider.Value);
            Assert.Equal(3, changes);
        }

        [Fact]
        public void SliderStepsByWheelPartitionsKeysAndBarClicks()
        {
            var slider = new DrivenSlider { Width = 208, Height = 12, Maximum = 200, Value = 100,
                MouseWheelBarPartitions = 50, SmallChange = 2, LargeChange = 5, ThumbSize = 8 };
            int scrolls = 0;
            slider.Scroll += (s, e) => scrolls++;
            slider.Wheel(240);                // two notches of 200 / 50
            Assert.Equal(108, slider.Value);
            slider.Key(Keys.Down);
            slider.Key(Keys.Down);
            slider.Key(Keys.Right);
            Assert.Equal(106, slider.Value);
            slider.Down(200);                 // on the bar right of the thumb
            slider.Up(200);
            Assert.Equal(111, slider.Value);
            slider.Down(115);                 // on the thumb (centre 4 + 111 px), then dragged
            slider.Move(2000);
            slider.Up(2000);
            Assert.Equal(200, slider.Value);
            slider.Wheel(120);                // already at the maximum: nothing moves
            Assert.Equal(6, scrolls);
        }

        class PaintedMeter : BarMeter
        {
            public Bitmap Draw()
            {
                var bmp = new Bitmap(Width, Height);
                using (var g = Graphics.FromImage(bmp))
                    OnPaint(new PaintEventArgs(g, ClientRectangle));
                return bmp;
            }
        }

        [Fact]
        public void BarMeterFillsToTheValueOnItsScale()
        {
            var meter = new PaintedMeter { Width = 200, Height = 10, barMin = 2, barMax = 12, BarValue = 4.5f, PeakValue = 10 };
            using (Bitmap bmp = meter.Draw())
            {
                Assert.Equal(255, bmp.GetPixel(48, 5).A);     // (4.5 - 2) / 10 of 200 px = 50 px filled
                Assert.Equal(0, bmp.GetPixel(52, 5).A);
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(160, 5).ToArgb());   // peak at 8 / 10
            }
            meter.BarValue = 30;
            using (Bitmap bmp = meter.Draw())
                Assert.Equal(255, bmp.GetPixel(199, 5).A);    // above barMax: full, not past the edge
        }

        // The user's answer in the colour dialog.
        class AnsweringCell : ColorPickerCell
        {
            public static Color? Answer;
            protected override Color? ChooseColor(Color current) { return Answer; }
        }

        class ClickedGrid : DataGridView
        {
            public void Click(int column, int row)
            {
                OnCellMouseClick(new DataGridViewCellMouseEventArgs(column, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            }
        }

        [Fact]
        public void ColorColumnStoresThePickedColorInItsCell()
        {
            var grid = new ClickedGrid { AllowUserToAddRows = false };
            grid.Columns.Add(new ColorPickerColumn { Name = "Color", CellTemplate = new AnsweringCell() });
            grid.Rows.Add(Color.Red);
            AnsweringCell.Answer = Color.SeaGreen;
            grid.Click(0, 0);
            Assert.Equal(Color.SeaGreen, grid.Rows[0].Cells["Color"].Value);
            AnsweringCell.Answer = null;      // cancelled
            grid.Click(0, 0);
            Assert.Equal(Color.SeaGreen, grid.Rows[0].Cells["Color"].Value);
        }
    }
}
