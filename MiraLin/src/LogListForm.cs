/*
 * Shows the spot list passed to RefreshList as a grid, newest first. It keeps only spots whose
 * frequency lies in a band ticked in the checked list, and at most MaxContacts rows. Band ticks
 * are written into BandConfig, and every change redraws from LastList, the last list received.
 * Clicking a row passes the frequency held in its Tag to SetFrequencyRoutine. Clear calls
 * ClearListRoutine and empties the grid, and closing the window calls CloseRoutine.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// The DX log window: the cluster spots, newest first, limited to the bands ticked in the
    /// band list (the main window's DXClusterBandConfig object, so the main list filters the same
    /// way through LogInSelectedBands) and to the maximum number of contacts. A click tunes.
    /// </summary>
    public partial class LogListForm : Form
    {
        private const string FREQ_FORMAT_HZ = "###,###,##0";

        /// <summary>
        /// The ticks made here are written into this object's fields, which LogInSelectedBands
        /// reads for every row.
        /// </summary>
        DxCluterContactBandConfig BandConfig;
        Func<Int64, string, int> SetFrequencyRoutine;
        Func<int> CloseRoutine;
        Func<int> ClearListRoutine;
        bool UseUtcTime;
        int MaxContacts;
        /// <summary>
        /// Lets the grid be rebuilt after a band, time mode or limit change without a new list; it
        /// starts empty, so the constructor's refresh draws nothing.
        /// </summary>
        List<DxLog> LastList = new List<DxLog>();
        /// <summary>
        /// True while FillBandList adds items, so chkBands_ItemCheck ignores check events raised by
        /// the filling and writes nothing back to BandConfig.
        /// </summary>
        bool FillingBands;
        public FreqUnits freqUnit;

        public LogListForm(string titlePrefix, DxCluterContactBandConfig bandConfig, FreqUnits freq_unit, bool useUtcTime,
                           Func<Int64, string, int> setFrequency, Func<int> closeRoutine, bool showTimeout, bool showTime,
                           int maxContacts, Func<int> clearList)
        {
            InitializeComponent();
            Text = titlePrefix + Text;
            BandConfig = bandConfig;
            freqUnit = freq_unit;
            UseUtcTime = useUtcTime;
            SetFrequencyRoutine = setFrequency;
            CloseRoutine = closeRoutine;
            ClearListRoutine = clearList;
            MaxContacts = maxContacts;
            colTimeout.Visible = showTimeout;
            colTime.Visible = showTime;
            // Also calls RefreshList on the still empty LastList, which sets the headers and
            // leaves the grid empty.
            ChangeTimeMode(useUtcTime);
            FillBandList();
        }

        private void FillBandList()
        {
            FillingBands = true;
            chkBands.Items.Clear();
            // Item 0 is the All bands entry and band i of BandList sits at item i + 1;
            // chkBands_ItemCheck relies on this offset.
            chkBands.Items.Add("All bands", BandConfig.EnableAllBands);
            foreach (DxCluterContactBand band in BandConfig.BandList)
                chkBands.Items.Add(band.BandName, band.DisplayedOnContactList);
            FillingBands = false;
        }

        /// <summary>
        /// True when the frequency (Hz) is in a ticked band, or when all bands are shown.
        /// </summary>
        public bool LogInSelectedBands(long freq)
        {
            if (BandConfig.EnableAllBands)
                return true;
            foreach (DxCluterContactBand band in BandConfig.BandList)
            {
                // Both ends are inclusive: with a ticked band of 7,000,000 to 7,200,000, a spot at
                // 7,200,000 is kept, and one at 7,200,001 is kept only if another ticked band
                // holds it.
                if (band.DisplayedOnContactList && freq >= band.StartFrequency && freq <= band.StopFrequency)
                    return true;
            }
            return false;
        }

        public void RefreshList(List<DxLog> logList)
        {
            LastList = logList;
            colFreq.HeaderText = (freqUnit == FreqUnits.Hz) ? "Freq.(Hz)" : "Freq.(kHz)";
            grid1.Rows.Clear();
            // The list is oldest first; the window shows the newest MaxContacts spots on top.
            for (int i = logList.Count - 1; i >= 0 && grid1.RowCount < MaxContacts; i--)
            {
                // The loop runs from the end of the list and stops once MaxContacts rows exist, so
                // skipped out-of-band spots do not count; with 10 spots and MaxContacts 3, the
                // three newest in-band spots show, and a limit of 0 or less shows none.
                DxLog item = logList[i];
                if (!LogInSelectedBands(item.Freq))
                    continue;
                string strFreq;
                if (freqUnit == FreqUnits.Hz)
                    strFreq = item.Freq.ToString(FREQ_FORMAT_HZ);
                else
                    strFreq = (item.Freq * 0.001).ToString("###,##0.###");
                // The stored time stays UTC and is converted only for display, in the current
                // culture's short time pattern.
                DateTime time = UseUtcTime ? item.LogUtcTime : item.LogUtcTime.ToLocalTime();
                // Hours is the TimeSpan's hours part, so 1 h 5 min 7 s shows as 1:05:07 and whole
                // days do not appear.
                string tm = string.Format("{0}:{1}:{2}", item.Timeout.Hours.ToString("0"), item.Timeout.Minutes.ToString("00"), item.Timeout.Seconds.ToString("00"));
                int idx = grid1.Rows.Add(new object[] { strFreq, item.Receiver, time.ToShortTimeString(), tm });
                // The raw frequency goes in the row's Tag because the cell text is formatted and
                // cannot be tuned from directly.
                grid1.Rows[idx].Tag = item.Freq;
            }
        }

        public void ChangeTimeMode(bool useUtcTime)
        {
            UseUtcTime = useUtcTime;
            colTime.HeaderText = useUtcTime ? "UTC" : "Local Time";
            // Redraws so that existing rows switch between UTC and local time.
            RefreshList(LastList);
        }

        public void SetTimeoutColumnVisible(bool visible)
        {
            colTimeout.Visible = visible;
        }

        public void SetTimeColumnVisible(bool visible)
        {
            colTime.Visible = visible;
        }

        public void SetMaxContactsValue(int maxContacts)
        {
            MaxContacts = maxContacts;
            RefreshList(LastList);
        }

        private void chkBands_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (FillingBands)
                return;
            bool val = e.NewValue == CheckState.Checked;
            // Index 0 is All bands; any other index maps back to BandList by the offset of one set
            // in FillBandList.
            if (e.Index == 0)
                BandConfig.EnableAllBands = val;
            else
                BandConfig.BandList[e.Index - 1].DisplayedOnContactList = val;
            // ItemCheck comes before the box changes; the filter reads the config, already set.
            RefreshList(LastList);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearListRoutine();
            grid1.Rows.Clear();
        }

        private void grid1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
                SetFrequencyRoutine((long)grid1.Rows[e.RowIndex].Tag, "");
        }

        private void LogListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseRoutine();
        }

        private void InitializeComponent()
        {
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.colFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkBands = new System.Windows.Forms.CheckedListBox();
            this.btnClear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.AllowUserToAddRows = false;
            this.grid1.AllowUserToDeleteRows = false;
            this.grid1.AllowUserToResizeRows = false;
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colFreq, this.colStation, this.colTime, this.colTimeout });
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.MultiSelect = false;
            this.grid1.Name = "grid1";
            this.grid1.ReadOnly = true;
            this.grid1.RowHeadersVisible = false;
            this.grid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid1.Size = new System.Drawing.Size(400, 400);
            this.grid1.TabIndex = 0;
            this.grid1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_CellClick);
            // 
            // columns
            // 
            this.colFreq.HeaderText = "Freq.(Hz)";
            this.colFreq.Name = "colFreq";
            this.colFreq.Width = 90;
            this.colStation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStation.HeaderText = "Station";
            this.colStation.Name = "colStation";
            this.colTime.HeaderText = "UTC";
            this.colTime.Name = "colTime";
            this.colTime.Width = 70;
            this.colTimeout.HeaderText = "Timeout";
            this.colTimeout.Name = "colTimeout";
            this.colTimeout.Width = 60;
            // 
            // chkBands
            // 
            this.chkBands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBands.CheckOnClick = true;
            this.chkBands.Location = new System.Drawing.Point(404, 0);
            this.chkBands.Name = "chkBands";
            this.chkBands.Size = new System.Drawing.Size(110, 368);
            this.chkBands.TabIndex = 1;
            this.chkBands.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkBands_ItemCheck);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(404, 374);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(110, 24);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear list";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // LogListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(516, 400);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.chkBands);
            this.Controls.Add(this.btnClear);
            this.MinimumSize = new System.Drawing.Size(300, 201);
            this.Name = "LogListForm";
            this.Text = "DX Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogListForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView grid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeout;
        private System.Windows.Forms.CheckedListBox chkBands;
        private System.Windows.Forms.Button btnClear;
    }
}
