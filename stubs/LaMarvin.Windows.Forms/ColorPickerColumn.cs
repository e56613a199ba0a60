// Stand-in for the outside control library "LaMarvin.Windows.Forms" (class ColorPickerColumn), which no
// package registry serves. Written from MiraLin's SetupForm: only what it uses. A DataGridView column whose
// cells hold a System.Drawing.Color, show it as a swatch, and let the user pick another in a ColorDialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LaMarvin.Windows.Forms
{
    public class ColorPickerColumn : DataGridViewColumn
    {
        public ColorPickerColumn() : base(new ColorPickerCell())
        {
        }
    }

    public class ColorPickerCell : DataGridViewTextBoxCell
    {
        public override Type ValueType { get { return typeof(Color); } }

        // Picked with the dialog, never typed.
        public override Type EditType { get { return null; } }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle, advancedBorderStyle, paintParts);
            Rectangle swatch = new Rectangle(cellBounds.X + 3, cellBounds.Y + 3, cellBounds.Width - 8, cellBounds.Height - 8);
            if (value is Color && !((Color)value).IsEmpty && swatch.Width > 0 && swatch.Height > 0)
            {
                using (SolidBrush brush = new SolidBrush((Color)value))
                    graphics.FillRectangle(brush, swatch);
                graphics.DrawRectangle(Pens.Black, swatch);
            }
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left || DataGridView == null || e.RowIndex < 0)
                return;
            DataGridViewCell cell = DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.ReadOnly)
                return;
            Color? chosen = ChooseColor(cell.Value is Color ? (Color)cell.Value : Color.Empty);
            if (chosen.HasValue)
                cell.Value = chosen.Value;
        }

        // Asks the user for a colour; null when the dialog is cancelled.
        protected virtual Color? ChooseColor(Color current)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = current;
                dialog.FullOpen = true;
                return dialog.ShowDialog(DataGridView) == DialogResult.OK ? dialog.Color : (Color?)null;
            }
        }
    }
}
