/*
 * Shows a DataTable in a read-only grid and passes the chosen row to a tuning callback. The caller
 * supplies the table and two callbacks: one run when the form closes, and one that takes a
 * frequency and the label "DRM".
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
  public partial class DRMStationsForm : Form
  {
    Func<int> CloseRoutine;
    Func<Int64, string, int> SetFrequencyRoutine;
    public FreqUnits freqUnit;

    public DRMStationsForm(FreqUnits freq_unit, DataTable dt, Func<int> closeRoutine, Func<Int64, string, int> setFrequency)
    {               
      InitializeComponent();
      grid1.DataSource = dt;
      CloseRoutine = closeRoutine;
      SetFrequencyRoutine = setFrequency;
      freqUnit = freq_unit;             
    }

    private void DRMStationsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      CloseRoutine();
    }

    private void grid1_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      int rowIdx = e.RowIndex;

      if (rowIdx >= 0)
      {
        // RowIndex is -1 for a header click, so only data rows get here. Column 2 is multiplied by
        // 1000 before the call, and Activate then returns focus to this form.
        SetFrequencyRoutine(Convert.ToInt64(grid1.Rows[rowIdx].Cells[2].Value) * 1000, "DRM");
        Activate();
      }
    }

    private void DRMStationsForm_Load(object sender, EventArgs e)
    {
      //Set font size proportional to current screen dpi
      Graphics g = this.CreateGraphics();
      float dpiX = g.DpiX;
      g.Dispose();
      const float dpiFontRef = 96.0F;

      // Fonts are rescaled only when the screen is not at 96 DPI.
      if (dpiX != dpiFontRef)
      {
        FontResizerClass.ResizeFonts(this, dpiFontRef);
        FontResizerClass.ResizeDataGridViewFonts(this, grid1, dpiFontRef);
      }
    }
  }
}
