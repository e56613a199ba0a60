using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// The station list window of the memory button: the rows of the station table (memory files,
    /// EiBi or SWSkeds on-air list) with the colour of their list. A click on a row tunes through
    /// the main window's callback. The table's columns are Frequency(Hz), Name, Demod (the EiBi
    /// list keeps the on-air time there), DispColorR/G/B (hex) and List.
    /// </summary>
    public partial class StationListForm : Form
    {
        private const string FREQ_FORMAT_HZ = "###,###,##0";

        Func<int> CloseRoutine;
        Func<Int64, string, int> SetFrequencyRoutine;
        bool EiBiList;
        public FreqUnits freqUnit;

        public StationListForm(string titlePrefix, FreqUnits freq_unit, DataTable dt, Func<int> closeRoutine,
                               Func<Int64, string, int> setFrequency, bool eibiList)
        {
            InitializeComponent();
            Text = titlePrefix + Text;
            freqUnit = freq_unit;
            CloseRoutine = closeRoutine;
            SetFrequencyRoutine = setFrequency;
            EiBiList = eibiList;
            InitGrid(dt);
        }

        /// <summary>
        /// Rebuilds the grid from the station table in the current frequency unit.
        /// </summary>
        public void InitGrid(DataTable dt)
        {
            colFreq.HeaderText = (freqUnit == FreqUnits.Hz) ? "Freq.(Hz)" : "Freq.(kHz)";
            colInfo.HeaderText = EiBiList ? "Time" : "Demod";
            grid1.Rows.Clear();
            if (dt == null)
                return;
            foreach (DataRow dr in dt.Rows)
            {
                Int64 freq = Convert.ToInt64(Convert.ToDouble(dr[0], System.Globalization.CultureInfo.InvariantCulture));
                string strFreq;
                if (freqUnit == FreqUnits.Hz)
                    strFreq = freq.ToString(FREQ_FORMAT_HZ);
                else
                    strFreq = (freq * 0.001).ToString("###,##0.###");
                int idx = grid1.Rows.Add(new object[] { "", strFreq, Convert.ToString(dr[1]), Convert.ToString(dr[2]) });
                grid1.Rows[idx].Tag = freq;
                grid1.Rows[idx].Cells[0].Style.BackColor = Color.FromArgb(Convert.ToInt32(Convert.ToString(dr["DispColorR"]), 16),
                    Convert.ToInt32(Convert.ToString(dr["DispColorG"]), 16), Convert.ToInt32(Convert.ToString(dr["DispColorB"]), 16));
            }
        }

        private void grid1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The EiBi list holds a time where the memory files hold the mode, so it tunes
                // without a mode.
                string mode = EiBiList ? "" : Convert.ToString(grid1.Rows[e.RowIndex].Cells[3].Value);
                SetFrequencyRoutine((Int64)grid1.Rows[e.RowIndex].Tag, mode);
            }
        }

        private void StationListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseRoutine();
        }

        private void InitializeComponent()
        {
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.colColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.AllowUserToAddRows = false;
            this.grid1.AllowUserToDeleteRows = false;
            this.grid1.AllowUserToResizeRows = false;
            this.grid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colColor, this.colFreq, this.colName, this.colInfo });
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.MultiSelect = false;
            this.grid1.Name = "grid1";
            this.grid1.ReadOnly = true;
            this.grid1.RowHeadersVisible = false;
            this.grid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid1.TabIndex = 0;
            this.grid1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_CellClick);
            // 
            // columns
            // 
            this.colColor.HeaderText = "";
            this.colColor.Name = "colColor";
            this.colColor.Width = 12;
            this.colFreq.HeaderText = "Freq.(Hz)";
            this.colFreq.Name = "colFreq";
            this.colFreq.Width = 90;
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colInfo.HeaderText = "Demod";
            this.colInfo.Name = "colInfo";
            this.colInfo.Width = 80;
            // 
            // StationListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.Controls.Add(this.grid1);
            this.MinimumSize = new System.Drawing.Size(218, 201);
            this.Name = "StationListForm";
            this.Text = "Station List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StationListForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView grid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo;
    }
}
