using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// Keeps a window's text at its designed size on screens whose DPI differs from the one the
    /// fonts were designed for (dpiRef): each size is scaled by dpiRef / screen DPI.
    /// </summary>
    public static class FontResizerClass
    {
        /// <summary>
        /// Scales the font of the control and of every control inside it. All fonts are read
        /// before any is set, so a font inherited from a parent is scaled only once.
        /// </summary>
        public static void ResizeFonts(Control control, float dpiRef)
        {
            float ratio = GetRatio(control, dpiRef);
            List<Control> controls = new List<Control>();
            CollectControls(control, controls);
            Font[] fonts = new Font[controls.Count];
            for (int i = 0; i < controls.Count; i++)
                fonts[i] = controls[i].Font;
            for (int i = 0; i < controls.Count; i++)
                controls[i].Font = Scale(fonts[i], ratio);
        }

        /// <summary>
        /// Scales the fonts the grid keeps apart from its control font: cells, column and row headers.
        /// </summary>
        public static void ResizeDataGridViewFonts(Control control, DataGridView grid, float dpiRef)
        {
            float ratio = GetRatio(control, dpiRef);
            grid.DefaultCellStyle.Font = Scale(grid.DefaultCellStyle.Font ?? grid.Font, ratio);
            grid.ColumnHeadersDefaultCellStyle.Font = Scale(grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font, ratio);
            grid.RowHeadersDefaultCellStyle.Font = Scale(grid.RowHeadersDefaultCellStyle.Font ?? grid.Font, ratio);
        }

        private static float GetRatio(Control control, float dpiRef)
        {
            using (Graphics g = control.CreateGraphics())
            {
                return dpiRef / g.DpiX;
            }
        }

        private static Font Scale(Font font, float ratio)
        {
            return new Font(font.FontFamily, font.SizeInPoints * ratio, font.Style, GraphicsUnit.Point);
        }

        private static void CollectControls(Control control, List<Control> controls)
        {
            controls.Add(control);
            foreach (Control child in control.Controls)
                CollectControls(child, controls);
        }
    }
}
