/*
 * Drives the receiver strips and the station grid of the main RX2 form and re-applies graph
 * settings. Slider and checkbox changes are copied into the active VRX, or into the VRX passed in,
 * through its UI_ properties or SetAudioVolume. The public Read/Set/Chk methods let a caller step
 * or read the same controls without the mouse. The station grid is rebuilt from a DataTable for
 * memory files and schedules, or from a DxLog list for the DX cluster, and a clicked row's
 * frequency text is turned back into Hz for SetFreqFromClickCb. In DX cluster mode,
 * selectedRowIdx, selectedColumnIdx and firstCellRowIdx carry the selection and scroll position
 * across RefreshList, AddContact, the click handler and the scroll handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Timers;
using System.Threading;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Collections.Generic;


namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {
        /// <summary>
        /// Volume and IF settings of VRX to be displayed by the DemodForm.
        /// </summary>
        private RxIfVolInfo GetVolFromIF(int RxIdx)
        {
            // If RxIdx is outside 0..3, no case matches and this object is returned with whatever
            // values its constructor leaves.
            RxIfVolInfo ret = new RxIfVolInfo();
            // Each case reads one receiver strip: index 0 reads the Rx1 controls and index 3 reads
            // the Rx4 controls. It copies the mute box, the Vol1 slider, the L/R routing boxes and
            // whether each of those is enabled.
            switch (RxIdx)
            {
                case 0:
                    {
                        ret.Mute = chkRx1Mute.Checked;
                        ret.Vol1 = barRx1Vol1.Value;
                        ret.L = chkRx1Vol1L.Checked;
                        ret.R = chkRx1Vol1R.Checked;
                        ret.Vol1Enabled = barRx1Vol1.Enabled;
                        ret.L_Enabled = chkRx1Vol1L.Enabled;
                        ret.R_Enabled = chkRx1Vol1R.Enabled;                     
                       
                    } break;
                case 1:
                    {
                        ret.Mute = chkRx2Mute.Checked;
                        ret.Vol1 = barRx2Vol1.Value;
                        ret.L = chkRx2Vol1L.Checked;
                        ret.R = chkRx2Vol1R.Checked;
                        ret.Vol1Enabled = barRx2Vol1.Enabled;
                        ret.L_Enabled = chkRx2Vol1L.Enabled;
                        ret.R_Enabled = chkRx2Vol1R.Enabled;
                    } break;
                case 2:
                    {
                        ret.Mute = chkRx3Mute.Checked;
                        ret.Vol1 = barRx3Vol1.Value;
                        ret.L = chkRx3Vol1L.Checked;
                        ret.R = chkRx3Vol1R.Checked;
                        ret.Vol1Enabled = barRx3Vol1.Enabled;
                        ret.L_Enabled = chkRx3Vol1L.Enabled;
                        ret.R_Enabled = chkRx3Vol1R.Enabled;
                    } break;
                case 3:
                    {
                        ret.Mute = chkRx4Mute.Checked;
                        ret.Vol1 = barRx4Vol1.Value;
                        ret.L = chkRx4Vol1L.Checked;
                        ret.R = chkRx4Vol1R.Checked;
                        ret.Vol1Enabled = barRx4Vol1.Enabled;
                        ret.L_Enabled = chkRx4Vol1L.Enabled;
                        ret.R_Enabled = chkRx4Vol1R.Enabled;
                    } break;
            }

            return ret;
        }

        private void UpdateDemodFormVolInfo(int RxIdx)
        {
            // The demod form is updated only while it is open. RxIdx indexes HwFlux.VRXVector, so
            // it must be valid there as well as within the 0..3 range that GetVolFromIF handles.
            if (HwFlux.VRXVector[RxIdx].DemodFormOpen)
            {
                RxIfVolInfo rxVol = GetVolFromIF(RxIdx);
                HwFlux.VRXVector[RxIdx].DemodForm.SetVolInfo(rxVol);
            }
        }


        private void SetAudioVol1Lbl(VRX RX, MB.Controls.ColorSlider bar, Label lbl)
        {
            // The value is a percentage of the slider's Maximum: a value of 50 with a Maximum of
            // 200 gives 25.0, which the "##0" format rounds and shows as "25%".
            float db = (((float)bar.Value / (float)bar.Maximum) * 100.0f);

            lbl.Text = db.ToString("##0") + "%";
            // In client mode the RX argument is not used: the value is written to ActiveRx instead
            // of going through SetAudioVolume.
            if (ClientMode == false)
                SetAudioVolume(RX, 1, bar.Value);
            else
                ActiveRx.UI_AudioOutVolume = bar.Value;
        }

        private void SetAudioVol2Lbl(VRX RX, MB.Controls.ColorSlider bar, Label lbl)
        {
            float db = (((float)bar.Value / (float)bar.Maximum) * 100.0f);
            lbl.Text = db.ToString("##0") + "%";
            // Unlike Vol1, the second volume channel has no client-mode branch and always goes
            // through SetAudioVolume with channel 2.
            SetAudioVolume(RX, 2, bar.Value);
        }

        private void SetSqlLbl(VRX RX, MB.Controls.ColorSlider bar, Label lbl)
        {
            // The slider position is offset by 140 to give the squelch level in dBm. A value of 0
            // gives -140, and a value of 100 gives -40, which the label shows as "-40dBm".
            RX.UI_SquelchValue = (float)bar.Value - 140;
            lbl.Text = string.Format("{0}dBm", RX.UI_SquelchValue.ToString("##0"));
        }

        public void SetSquelch(float val)
        {
            // Only the receiver value changes here; the squelch slider and its label keep their
            // old position.
            ActiveRx.UI_SquelchValue = val;
        }

        private void TestDll()
        {
        }

        public int ApplyGraphSetupSettings(bool restart)
        {
            // The running state is saved before the thread is stopped, so the restart decision at
            // the end uses the state on entry. With restart false, a running thread keeps running
            // while the setup is re-read.
            bool runThread = RunDemodulationThread;

            if (RunDemodulationThread == true)
            {
                if (restart == true)
                    StopDemodThread();
            }

            // General setup is read first, then the setup for the current flux index, then each
            // receiver's setup. The zoom preset and VRX buttons are refreshed only after all of
            // these are loaded.
            Read_FDMSW2SwSetup();
            Read_FDMSW2SwSetup_SN(HwFlux.FluxIdx, false);
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                Read_FDMSW2RxSetup_SN(HwFlux.VRXVector[i]);

            ResetZoomPreset(ZoomPresetIdx);
            RefreshVrxButtons();


            // Only the grid source named by memoryType is reloaded, and DxCluster has no branch
            // here, so its grid is left as it is.
            if (memoryType == MemoryTypes.MemFile)
            {
                LoadMemFileList();
                InitStationList(MemFileListTable);
                SetAllPlotStat();
            }

            if (memoryType == MemoryTypes.EiBi)
            {
                // EiBi and SWSkeds differ only in the reader and file path. Both narrow the full
                // table through GetOnAirStations before the grid shows it.
                CsvDatabaseFileTable = MainControl.ReadEibiFile(CsvEibiFilePath);
                StationListTable = MainControl.GetOnAirStations(CsvDatabaseFileTable);
                InitMemoryDataGridView(StationListTable);
                SetAllPlotStat();
            }

            if (memoryType == MemoryTypes.SWSkeds)
            {
                CsvDatabaseFileTable = MainControl.ReadSwskedsFile(CsvSkedsFilePath);
                StationListTable = MainControl.GetOnAirStations(CsvDatabaseFileTable);
                InitMemoryDataGridView(StationListTable);
                SetAllPlotStat();
            }

            if (AudioFormOpen == true)
            {
                // The audio form gets the form-wide plot settings, while each demod form below
                // gets its receiver's own values.
                AudioForm.ApplyGraphicsSettings(AudioFormPlotDivNum, AudioFormPlotRefLevel, AudioFormPointPerDiv, AudioFormPlotAvg,
                    AudioWaterfallAVG, AudioFormFill, AudioFormWfallMax, AudioFormWfallMin, DrawFilterWaterfallMode, AudioFormHzPerDiv, AudioFormBarVal, FreqMeasUnit, 
                    labelOrientation, labelDisplayMode,
                    false, false, PlotPersistance ,PlotAVG_disable, PlotDecayTime);
            }

            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                VRX rx = HwFlux.VRXVector[i];
                if (rx.DemodFormOpen == true)
                {
                    // Demod forms share the global filter-waterfall mode, unit and label settings.
                    // IF labels are passed as true only when labelDisplay is IF or MainAndIF.
                    rx.DemodForm.ApplyGraphicsSettings(rx.DemodFormPlotDivNum, rx.DemodFormPlotRefLevel, rx.DemodFormPointPerDiv, rx.IFPlotAvg,
                        rx.IFPlotAVGWaterfall, rx.DemodFormFill, rx.DemodFormWfallMax, rx.DemodFormWfallMin, DrawFilterWaterfallMode, rx.DemodFormHzPerDiv,
                        rx.DemodFormBarVal, FreqMeasUnit, labelOrientation, labelDisplayMode, labelDisplay == LabelsDisplay.IF || labelDisplay == LabelsDisplay.MainAndIF,
                       false, rx.IFPlotPersistance,rx.IFPlotAVG_disable, rx.IFPlotDecayTime);
                }
            }

            if (runThread == true)
            {
                if (restart == true)
                    StartDemodThread(false);
            }
            // The method always returns 0; no step reports failure through the return value.
            return 0;
        }

        public int OpenGraphSetupForm()
        {
            MainControl.OpenGraphSetupForm();
            // This also always returns 0, whatever the setup form does.
            return 0;
        }

        private void refreshPlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the menu check mark toggles; unlike the all-graphics item, nothing else is set
            // here.
            if (refreshPlotToolStripMenuItem.Checked == true)
                refreshPlotToolStripMenuItem.Checked = false;
            else
                refreshPlotToolStripMenuItem.Checked = true;
        }

        private void refreshWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (refreshWaterfallToolStripMenuItem.Checked == true)
                refreshWaterfallToolStripMenuItem.Checked = false;
            else
                refreshWaterfallToolStripMenuItem.Checked = true;
        }

        private void refreshAllGraphicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (refreshAllGraphicsToolStripMenuItem.Checked == true)
                refreshAllGraphicsToolStripMenuItem.Checked = false;
            else
                refreshAllGraphicsToolStripMenuItem.Checked = true;

            // The check state is mirrored into RefreshAllGraphics after the toggle, so the field
            // always matches the menu.
            RefreshAllGraphics = refreshAllGraphicsToolStripMenuItem.Checked;
        }

        private void chkDenoise_CheckedChanged(object sender, EventArgs e)
        {
            // The strength slider is enabled only while the denoiser is on. SetBarNr tests
            // Enabled, so remote steps are ignored while the denoiser is off.
            ActiveRx.UI_DenoiserActive = chkDenoise.Checked;
            colorSliderLMS.Enabled = ActiveRx.UI_DenoiserActive;
        }
        private void chkAutoNotch_CheckedChanged(object sender, EventArgs e)
        {
            ActiveRx.UI_AutoNotchActive = chkAutoNotch.Checked;
            // Auto-notch follows the same pattern: its slider is usable only while auto-notch is
            // active, and SetBarAn checks that.
            colorSlider_AN.Enabled = ActiveRx.UI_AutoNotchActive;
        }

        public void ChkNr()
        {
            // Flipping Checked raises CheckedChanged, so the receiver flag and the slider's
            // enabled state follow through chkDenoise_CheckedChanged.
            chkDenoise.Checked = !chkDenoise.Checked;
        }

        public void ChkAn()
        {
            // Flipping Checked raises CheckedChanged, so chkAutoNotch_CheckedChanged updates the
            // receiver flag and the slider.
            chkAutoNotch.Checked = !chkAutoNotch.Checked;
        }

        public void SetBarNr(int incr)
        {
            // Only the sign of incr counts. Any positive value moves the slider up one step, and
            // zero or a negative value moves it down one step; the Minimum and Maximum are never
            // passed.
            if (incr > 0)
            {
                if (colorSliderLMS.Enabled == true && colorSliderLMS.Value < colorSliderLMS.Maximum) colorSliderLMS.Value++;
            }
            else
            {
                if (colorSliderLMS.Enabled == true && colorSliderLMS.Value > colorSliderLMS.Minimum) colorSliderLMS.Value--;
            }
        }

        public void SetBarAn(int incr)
        {
            // Same single-step, clamped rule as SetBarNr, applied to the auto-notch slider.
            if (incr > 0)
            {
                if (colorSlider_AN.Enabled == true && colorSlider_AN.Value < colorSlider_AN.Maximum) colorSlider_AN.Value++;
            }
            else
            {
                if (colorSlider_AN.Enabled == true && colorSlider_AN.Value > colorSlider_AN.Minimum) colorSlider_AN.Value--;
            }
        }

        public void SetBarSquelch(int incr)
        {
            // Rx1's slider is the default, so an active id of 0, or any id other than 1 to 3,
            // steps the Rx1 squelch.
            MB.Controls.ColorSlider ctrl = barRx1Sql;
            switch (GetActiveRxId())
            {
                case 1:
                    ctrl = barRx2Sql;
                    break;
                case 2:
                    ctrl = barRx3Sql;
                    break;
                case 3:
                    ctrl = barRx4Sql;
                    break;
            }

            if (incr > 0)
            {
                if (ctrl.Enabled == true && ctrl.Value < ctrl.Maximum) ctrl.Value++;
            }
            else
            {
                if (ctrl.Enabled == true && ctrl.Value > ctrl.Minimum) ctrl.Value--;
            }
        }

        private string VersStuff_GetSoftwareVersion()
        {
            // "-" is returned when the version cannot be trimmed.
            string SoftwareVersion = "-";
            try
            {
                // get version and remove last digit
                uint LastIndex = (uint)Application.ProductVersion.LastIndexOf('.');
                SoftwareVersion = Application.ProductVersion.Substring(0, (int)LastIndex);

                // remove "0"
                LastIndex = (uint)SoftwareVersion.LastIndexOf('.');
                // A trailing ".0" is also removed when exactly three parts remain, so "2.5.0"
                // becomes "2.5" while "2.5.1" stays as it is. LastIndex was recomputed above so
                // that it points at the dot in the trimmed string.
                String[] VersionArray = SoftwareVersion.Split('.');
                if ((VersionArray.Length == 3) && (VersionArray[2] == "0"))
                {
                    SoftwareVersion = SoftwareVersion.Substring(0, (int)LastIndex);
                }
            }
            catch (Exception)
            {
                SoftwareVersion = "-";
            }
            return SoftwareVersion;
        }

        //-------- form resize, move formm and form position buttons-----------
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception raised while the form closes is swallowed, so the button never
                // surfaces an error.
                Close();
            }
            catch
            {
            }
        }

        private void btnMax_Click(object sender, EventArgs e)
        {
            // Only Maximized and Normal swap; a minimized window is left alone. Unlike
            // btnMaximize_Click, this handler does not call ResizeRoutine.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
            }
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before the state change because changing WindowState raises
                // Resize, and Form1_Resize calls ResizeRoutine.
                EnableResizeRoutine = false;                                // disable resizeRoutine
                this.WindowState = FormWindowState.Minimized;
            }
            catch
            { }
        }

        private void btnCompact2_Click(object sender, EventArgs e)
        {
            // Compact view, panning, centre-to-CF, snap and the absolute lock all do nothing while
            // TuningLocked is true.
            if (TuningLocked == false)
            {
                CompactView();
            }
        }

        private void pictHelp2_Click(object sender, EventArgs e)
        {
            OpenHelpForm();
        }

        private void chkFreqLock_EnabledChanged(object sender, EventArgs e)
        {
            // In demo mode any attempt to enable the frequency lock is undone at once. Setting
            // Enabled to false again raises no further event, so this does not loop.
            if (DemoMode == true)
            {
                chkFreqLock.Enabled = false;
            }
        }

        private void numNRLmsPar1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numNRLmsPar2_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numANLmsPar1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numANLmsPar2_ValueChanged(object sender, EventArgs e)
        {
        }

        private void colorSliderLMS_ValueChanged(object sender, EventArgs e)
        {
            // The value goes to whichever receiver is active when the slider moves, not to a fixed
            // receiver.
            ActiveRx.UI_NRBarVal = colorSliderLMS.Value;
        }

        private void SetMkA()
        {

        }

        private void SetMkB()
        {

        }

        private void ResetMkA()
        {

        }

        private void ResetMkB()
        {

        }

        private void CheckMk()
        {
        }

        private void SetLoopActive()
        {

        }

        private void btnA_Click(object sender, EventArgs e)
        {
        }

        private void btnB_Click(object sender, EventArgs e)
        {
        }

        private void btnLoop_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void btnA_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void btnB_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            OpenHelpForm();
        }

        private void btnStartRec_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right-click while tuning is unlocked triggers the disk-space check; left
            // clicks are ignored here.
            if (TuningLocked == false && e.Button == MouseButtons.Right)
            {
                CheckDiskSpaceForRec();
            }
        }

        private void btnPanRight_Click(object sender, EventArgs e)
        {
            if (TuningLocked == false)
            {
                // +1 scrolls the zoomed span one step right and -1 one step left.
                ScrollZoom(+1);
            }
        }

        private void btnPanLeft_Click(object sender, EventArgs e)
        {
            if (TuningLocked == false)
            {
                ScrollZoom(-1);
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
           // ResizeRoutine runs on every Resize event, including the one raised when the window is
           // minimized.
           ResizeRoutine();
        }

        public void InitMemoryDataGridView(DataTable dt)
        {

            this.Refresh();
           
            // The selected row is remembered before Rows.Clear so that the same index can be
            // reselected after the rebuild. A value of -1 means nothing to restore.
            int rowSelected = -1;
            String strFreq = "";
            double freq = 0;

            
            // The timeout column is hidden here and shown only by RefreshList. The date column
            // shows only for EiBi and the demod column only for memory files.
            colTimeout.Visible = false;

            colDate.Visible = memoryType == MemoryTypes.EiBi;
            colDemod.Visible = memoryType == MemoryTypes.MemFile;

            // unit
            if (FreqMeasUnit == FreqUnits.Hz)
                gridStatList.Columns[0].HeaderText = "Freq.(Hz)";
            else
                gridStatList.Columns[0].HeaderText = "Freq.(kHz)";

            // CurrentCell is read only when there are rows and a selection, because it can be null
            // otherwise.
            if (gridStatList.RowCount > 0)
            {
                DataGridViewSelectedCellCollection collection = gridStatList.SelectedCells;
                if (collection.Count > 0)
                {
                    rowSelected = gridStatList.CurrentCell.RowIndex;
                }
            }

            // The grid is cleared and fully rebuilt, so rows from a previous memory type never
            // remain.
            gridStatList.Rows.Clear();

            // Column 0 of the table holds the frequency in Hz. In kHz mode, 7100500 becomes 7100.5
            // and shows as "7,100.5", using the current culture's separators.
            if (memoryType == MemoryTypes.MemFile)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strFreq = Convert.ToString(dr[0]);
                    freq = Convert.ToDouble(strFreq);

                    if (FreqMeasUnit == FreqUnits.Hz)
                        strFreq = freq.ToString(FREQ_FORMAT_HZ);
                    else
                        strFreq = (freq * 0.001).ToString("###,##0.###");

                    // The first cell is left blank to act as the colour swatch. The table's second
                    // column goes to the third grid column and its third column to the sixth.
                    gridStatList.Rows.Add(new object[] { "", strFreq, Convert.ToString(dr[1]), "", "", Convert.ToString(dr[2]) });

                    var cell = (DataGridViewTextBoxCell)gridStatList.Rows[gridStatList.RowCount - 1].Cells[0];
                    // Each DispColor field is a hex string, so "FF", "80", "00" gives (255, 128,
                    // 0). Each one must parse to a value from 0 to 255.
                    cell.Style.BackColor = Color.FromArgb(Convert.ToInt32(Convert.ToString(dr["DispColorR"]), 16), 
                        Convert.ToInt32(Convert.ToString(dr["DispColorG"]), 16), Convert.ToInt32(Convert.ToString(dr["DispColorB"]), 16));
                }
            }
            // Schedule sources fill the fourth grid column from the table's third column instead
            // of the sixth.
            if (memoryType == MemoryTypes.EiBi || memoryType == MemoryTypes.SWSkeds)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strFreq = Convert.ToString(dr[0]);
                    freq = Convert.ToDouble(strFreq);

                    if (FreqMeasUnit == FreqUnits.Hz)
                        strFreq = freq.ToString(FREQ_FORMAT_HZ);
                    else
                        strFreq = (freq * 0.001).ToString("###,##0.###");

                    gridStatList.Rows.Add(new object[] { "", strFreq, Convert.ToString(dr[1]), Convert.ToString(dr[2]), "", "" });

                    var cell = (DataGridViewTextBoxCell)gridStatList.Rows[gridStatList.RowCount - 1].Cells[0];
                    cell.Style.BackColor = Color.FromArgb(Convert.ToInt32(Convert.ToString(dr["DispColorR"]), 16),
                        Convert.ToInt32(Convert.ToString(dr["DispColorG"]), 16), Convert.ToInt32(Convert.ToString(dr["DispColorB"]), 16));
                }
            }
            // DX cluster rows carry only the frequency and the table's second column.
            if (memoryType == MemoryTypes.DxCluster)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strFreq = Convert.ToString(dr[0]);
                    freq = Convert.ToDouble(strFreq);

                    if (FreqMeasUnit == FreqUnits.Hz)
                        strFreq = freq.ToString(FREQ_FORMAT_HZ);
                    else
                        strFreq = (freq * 0.001).ToString("###,##0.###");

                    gridStatList.Rows.Add(new object[] { "", strFreq, Convert.ToString(dr[1]), "", "", "" });

                    var cell = (DataGridViewTextBoxCell)gridStatList.Rows[gridStatList.RowCount - 1].Cells[0];
                    cell.Style.BackColor = Color.FromArgb(Convert.ToInt32(Convert.ToString(dr["DispColorR"]), 16),
                        Convert.ToInt32(Convert.ToString(dr["DispColorG"]), 16), Convert.ToInt32(Convert.ToString(dr["DispColorB"]), 16));
                }
            }
            



            // The old index is clamped to the new last row: row 12 with a new 5-row list becomes
            // row 4. An empty list gives -1, and the inner check then skips the selection.
            if (rowSelected >= 0)
            {
                if (rowSelected >= gridStatList.RowCount) rowSelected = gridStatList.RowCount - 1;

                if (rowSelected >= 0)
                    gridStatList.CurrentCell = gridStatList.Rows[rowSelected].Cells[0];
            }

            // The form is repainted again after the rebuild, so the new rows and the restored
            // selection are shown at once.
            this.Refresh();
           
        }

        public void RefreshList(List<DxLog> logList)
        {
            // The grid is rebuilt from the full log list each time. The date and timeout columns
            // follow the user's settings here instead of the memory type.
            gridStatList.Rows.Clear();
            colDate.Visible = ShowLogTime;
            colTimeout.Visible = ShowLogTimeout;
            foreach (DxLog item in logList)
            {
                // The band filter applies only while the log form is open; otherwise every entry
                // is listed.
                if (LogFormOpen == false || (LogFormOpen == true && LogForm.LogInSelectedBands(item.Freq) == true))
                {

                    String strFreq = "";
                    if (FreqMeasUnit == FreqUnits.Hz)
                        strFreq = item.Freq.ToString(FREQ_FORMAT_HZ);
                    else
                    {
                        double freq = item.Freq * 0.001;
                        strFreq = freq.ToString("###,##0.###");
                    }
                    string recv = item.Receiver;

                    string strTime = "";
                    // The time shows as UTC or local with an age suffix. Under 60 seconds it shows
                    // whole seconds. Otherwise it shows total minutes, so 1 day 2 h 5 min gives
                    // 1440 + 120 + 5 = 1565 mins.
                    if (DxClusterUseUtcTime == true)
                    {
                        strTime = item.LogUtcTime.ToShortTimeString();
                        TimeSpan dt = DateTime.UtcNow - item.LogUtcTime;
                        if (dt.TotalSeconds < 60)
                            strTime = strTime + " (" + dt.Seconds + " secs ago)";
                        else
                            strTime = strTime + " (" + (dt.Days * 24 * 60 + dt.Hours * 60 + dt.Minutes) + " mins ago)";
                    }
                    else
                    {
                        DateTime local = item.LogUtcTime.ToLocalTime();
                        strTime = local.ToShortTimeString();
                        TimeSpan dt = DateTime.Now - local;
                        if (dt.TotalSeconds < 60)
                            strTime = strTime + " (" + dt.Seconds + " secs ago)";
                        else
                            strTime = strTime + " (" + (dt.Days * 24 * 60 + dt.Hours * 60 + dt.Minutes) + " mins ago)";
                    }

                    // The timeout shows as H:MM:SS, so 1 h 5 min 3 s gives "1:05:03". Only the
                    // Hours component is used, so whole days are not shown.
                    string tm = string.Format("{0}:{1}:{2}", item.Timeout.Hours.ToString("0"), item.Timeout.Minutes.ToString("00"), item.Timeout.Seconds.ToString("00"));

                    // Each entry is inserted at row 0, so the last item in logList ends up at the
                    // top.
                    gridStatList.Rows.Insert(0, new object[] { "", strFreq, recv, strTime, tm });

                    var cell = (DataGridViewTextBoxCell)gridStatList.Rows[0].Cells[0];
                    cell.Style.BackColor = plotter1.ContactColor;
                }
            }

            try
            {
                if (gridStatList.RowCount > 0)
                {
                    // The saved selection is kept only if it is below both MaxContactLength and
                    // the new row count; otherwise it is cleared so that later clicks start fresh.
                    if (selectedRowIdx >= 0 && selectedRowIdx < MaxContactLength && selectedRowIdx < gridStatList.RowCount)
                    {
                        gridStatList.CurrentCell = gridStatList.Rows[selectedRowIdx].Cells[selectedColumnIdx];
                    }
                    else
                    {
                        gridStatList.CurrentCell = null;
                        selectedRowIdx = -1;
                    }

                    // The scroll position saved by gridStatList_Scroll is restored, so a list
                    // refresh does not jump back to the top.
                    if (firstCellRowIdx >= 0)
                    {
                        if (firstCellRowIdx != gridStatList.FirstDisplayedCell.RowIndex)
                        {
                            gridStatList.FirstDisplayedCell = gridStatList.Rows[firstCellRowIdx].Cells[selectedColumnIdx];
                        }
                    }
                }
            }
            catch
            {
                // Any failure while restoring the selection or scroll position just drops the
                // selection.
                gridStatList.CurrentCell = null;
            }
        }

        private void GridStatCellClick(DataGridViewCellEventArgs e)
        {
            double freq = 0;

            if (e.RowIndex >= 0)
            {
                // The cell text is converted back to Hz. In kHz mode, "7,100.5" parses to 7100.5
                // and times 1000 gives 7100500. ToInt64 then rounds, which removes small
                // floating-point error.
                if (FreqMeasUnit == FreqUnits.Hz)
                    freq = Convert.ToDouble(gridStatList.Rows[e.RowIndex].Cells[1].Value);
                else
                    freq = Convert.ToDouble(gridStatList.Rows[e.RowIndex].Cells[1].Value) * 1000;

                if (memoryType == MemoryTypes.MemFile)
                {
                    // For memory files, the colDemod cell's text is passed along as the file name
                    // with the frequency.
                    String filename = Convert.ToString(gridStatList.Rows[e.RowIndex].Cells["colDemod"].Value);
                    SetFreqFromClickCb(Convert.ToInt64(freq), filename);
                }
                else if (memoryType == MemoryTypes.DxCluster)
                {
                    try
                    {

                        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                        {
                            // Clicking the row that is already selected deselects it without
                            // tuning. Clicking any other row tunes to it and stores the row and
                            // column so that RefreshList can reselect it.
                            if (gridStatList.CurrentCell != null && e.RowIndex == selectedRowIdx)
                            {
                                selectedRowIdx = -1;
                                selectedColumnIdx = 0;
                                gridStatList.CurrentCell = null;
                            }
                            else
                            {
                                SetFreqFromClickCb(Convert.ToInt64(freq), "");
                                selectedRowIdx = e.RowIndex;
                                selectedColumnIdx = e.ColumnIndex;
                                gridStatList.CurrentCell = gridStatList.Rows[selectedRowIdx].Cells[selectedColumnIdx];
                            }

                        }
                    }
                    catch { }
                }
                else
                {
                    // EiBi and SWSkeds rows tune with an empty file name.
                    SetFreqFromClickCb(Convert.ToInt64(freq), "");
                }
            }
        }

        private void gridStatList_Scroll(object sender, ScrollEventArgs e)
        {

            // The top visible row is tracked only for the DX cluster, because only RefreshList
            // restores it.
            if (memoryType == MemoryTypes.DxCluster)
            {
                try
                {
                    // Only vertical scrolling changes which row is first; horizontal scrolling is
                    // ignored. A null FirstDisplayedCell is caught below.
                    if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                    {
                        if (gridStatList.FirstDisplayedCell.RowIndex != firstCellRowIdx)
                        {
                            firstCellRowIdx = gridStatList.FirstDisplayedCell.RowIndex;
                        }
                    }
                }
                catch { }
            }
        }

        private void AddContact(DxLog NewLog)
        {
            // A single entry is added at the top without a rebuild. Unlike RefreshList, there is
            // no band filter and no age suffix on the time.
            String strFreq = "";
            {
                if (FreqMeasUnit == FreqUnits.Hz)
                    strFreq = NewLog.Freq.ToString(FREQ_FORMAT_HZ);
                else
                {
                    double freq = NewLog.Freq * 0.001;
                    strFreq = freq.ToString("###,##0.###");
                }
            }
            string recv = NewLog.Receiver;


            string strTime = "";
            {
                if (DxClusterUseUtcTime == true)
                    strTime = NewLog.LogUtcTime.ToShortTimeString();
                else
                {
                    DateTime local = NewLog.LogUtcTime.ToLocalTime();
                    strTime = local.ToShortTimeString();

                }
            }

            // Same H:MM:SS timeout format as RefreshList, so both paths show identical text.
            string tm = string.Format("{0}:{1}:{2}", NewLog.Timeout.Hours.ToString("0"), NewLog.Timeout.Minutes.ToString("00"), NewLog.Timeout.Seconds.ToString("00"));

            
            gridStatList.Rows.Insert(0, new object[] { "", strFreq, recv, strTime, tm });

            var cell = (DataGridViewTextBoxCell)gridStatList.Rows[0].Cells[0];
            cell.Style.BackColor = plotter1.ContactColor;

            // Inserting at row 0 pushes the selected row down one, so the index follows it. If
            // MaxContactLength were 50, row 49 would become 50 and the selection would reset to
            // -1.
            if (selectedRowIdx >= 0)
            {
                selectedRowIdx++;
                if (selectedRowIdx >= MaxContactLength)
                    selectedRowIdx = -1;
            }                 
        }

        private void gridStatList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // This fires only for clicks on cell content, not on the empty part of a cell.
            GridStatCellClick(e);
        }

        private void panelSetup_MouseDown(object sender, MouseEventArgs e)
        {
            IsMouseDown = true;
            // The press point is stored in panel coordinates; the move handler uses it as the drag
            // anchor.
            LastCursorPosition = new Point(e.X, e.Y);
        }

        private void panelSetup_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                // The form moves by the cursor's offset from the press point: pressed at (10, 5)
                // and moved to (14, 3) moves the form 4 right and 2 up. Because the panel moves
                // with the form, the anchor stays valid.
                Location = new Point(
                    (this.Left - (LastCursorPosition.X - e.X)),
                    (this.Top - (LastCursorPosition.Y - e.Y)));

                this.Invalidate();
            }
        }

        private void panelSetup_MouseUp(object sender, MouseEventArgs e)
        {
            IsMouseDown = false;
        }

        private void panelSetup_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A double-click swaps Maximized and Normal, then re-lays out the controls. Any
                // exception is swallowed.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        this.WindowState = FormWindowState.Maximized;
                    }
                }

                ResizeRoutine();
            }
            catch
            { }
        }

        private void paneltop_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Same toggle as the setup panel, for the top panel.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        this.WindowState = FormWindowState.Maximized;
                    }
                }
                ResizeRoutine();

            }
            catch
            { }
        }

        private void plotter1_MouseLeave_1(object sender, EventArgs e)
        {
            // Leaving the plot clears the hover flags of both the plotter and the waterfall. The
            // cursor string is turned off in every mode, but station lookup is disabled only in
            // MousePos mode.
            plotter1.MouseOverForm = false;
            evrivexWaterfall1.MouseOverPlotter = false;

            if (labelDisplayMode == LabelsDisplayModes.MousePos)
            {
                EnableFindStation = false;
                plotter1.CursorStringEnabled = false;
            }
            plotter1.CursorStringEnabled = false;
        }
        
        private void btnStepPlus_Click(object sender, EventArgs e)
        {
            // +1 and -1 step through the tuning-step presets.
            SetFreqStepPreset(1);
        }

        private void btnStepMinus_Click(object sender, EventArgs e)
        {
            SetFreqStepPreset(-1);
        }

        private void btnFilterPlus_Click(object sender, EventArgs e)
        {
            // +1 and -1 step through the bandwidth presets.
            SetBwPreset(1);
        }

        private void btnFilterMinus_Click(object sender, EventArgs e)
        {
            SetBwPreset(-1);
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            try
            {
                // Same toggle as the panel double-click, including the ResizeRoutine call.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                }

                ResizeRoutine();
            }
            catch
            { }
        }

        private void btnFreqUp_Click(object sender, EventArgs e)
        {
            // +1 and -1 move the frequency by one step each way.
            FreqIncr(1);
        }

        private void btnFreqDw_Click(object sender, EventArgs e)
        {
            FreqIncr(-1);
        }

        private void btnAGCDw_Click(object sender, EventArgs e)
        {

        }

        public int ReadAgc()
        {
            // Returns -1 when no AGC entry is selected.
            return comboBoxAGC.SelectedIndex;
        }

        public void SetComboAgc(int incr )
        {
            // A positive incr steps up to the last entry and no further, and zero or a negative
            // value steps down to the first. From no selection (-1), either direction lands on
            // entry 0.
            if (incr > 0)
            {
                if (comboBoxAGC.SelectedIndex < comboBoxAGC.Items.Count - 1)
                    comboBoxAGC.SelectedIndex++;
                else
                    comboBoxAGC.SelectedIndex = comboBoxAGC.Items.Count - 1;
            }
            else
            {
                if (comboBoxAGC.SelectedIndex > 0)
                    comboBoxAGC.SelectedIndex--;
                else
                    comboBoxAGC.SelectedIndex = 0;
            }
        }

        public int ReadVol1()
        {
            // Same active-receiver lookup as SetBarSquelch: any id other than 1 to 3 reads Rx1's
            // slider.
            MB.Controls.ColorSlider ctrl = barRx1Vol1;
            switch (GetActiveRxId())
            {
                case 1:
                    ctrl = barRx2Vol1;
                    break;
                case 2:
                    ctrl = barRx3Vol1;
                    break;
                case 3:
                    ctrl = barRx4Vol1;
                    break;
            }

            return ctrl.Value;
        }

        public int ReadVol2()
        {
            // Same lookup for the second volume slider.
            MB.Controls.ColorSlider ctrl = barRx1Vol2;
            switch (GetActiveRxId())
            {
                case 1:
                    ctrl = barRx2Vol2;
                    break;
                case 2:
                    ctrl = barRx3Vol2;
                    break;
                case 3:
                    ctrl = barRx4Vol2;
                    break;
            }
            return ctrl.Value;
        }

        public int ReadSquelch()
        {
            // This returns the raw slider position; SetSqlLbl subtracts 140 to get dBm.
            MB.Controls.ColorSlider ctrl = barRx1Sql;
            switch (GetActiveRxId())
            {
                case 1:
                    ctrl = barRx2Sql;
                    break;
                case 2:
                    ctrl = barRx3Sql;
                    break;
                case 3:
                    ctrl = barRx4Sql;
                    break;
            }
            return ctrl.Value;
        }

        public bool ReadNrActive()
        {
            return chkDenoise.Checked;
        }

        public int ReadNrVal()
        {
            // This is the slider position, which colorSliderLMS_ValueChanged also copies to the
            // active receiver.
            return colorSliderLMS.Value;
        }

        public bool ReadAnActive()
        {
            return chkAutoNotch.Checked;
        }

        public int ReadAnVal()
        {
            return colorSlider_AN.Value;
        }

        private void evrivexWaterfall1_MouseEnter(object sender, EventArgs e)
        {
            // Moving over the waterfall gives plotter1 the focus, so keyboard input goes to the
            // plot.
            this.ActiveControl = plotter1;
        }

        private void gridStatList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the frequency column gets a custom compare; other columns use the grid's
            // default sort.
            if (e.Column == gridStatList.Columns[1])
            {
                // The values are compared as numbers, not text, so "9,500" sorts before "10,000".
                // Double.Parse accepts the thousands separators added by the kHz format.
                if (Double.Parse(e.CellValue1.ToString()) > Double.Parse(e.CellValue2.ToString()))
                {
                    e.SortResult = 1;
                }
                else if (Double.Parse(e.CellValue1.ToString()) < Double.Parse(e.CellValue2.ToString()))
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }
                e.Handled = true;
            }
        }
        
        private void btnToCF_Click(object sender, EventArgs e)
        {
            if (TuningLocked == false)
            {
                ToCF();
            }
        }

        private void chkSnap_CheckedChanged(object sender, EventArgs e)
        {
            if (TuningLocked == false)
            {
                CkSnap();
            }
        }

        private void chkTuneLock_CheckedChanged(object sender, EventArgs e)
        {
            // The lock is applied first, so the open demod and audio forms below receive the
            // updated TuningLocked value.
            EnableTuningLock(chkTuneLock.Checked);

            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                if (HwFlux.VRXVector[i].DemodFormOpen == true)
                    HwFlux.VRXVector[i].DemodForm.SetLockedMode(TuningLocked);
            }

            if (AudioFormOpen == true)
                AudioForm.SetLockedMode(TuningLocked);
        }

        private void chkLockAbs_CheckedChanged(object sender, EventArgs e)
        {
            if (TuningLocked == false)
            {
                // The lock background is refreshed right after the absolute lock changes, so the
                // two stay in step.
                FreqAbsLockChk();
                SetLockBkg();
            }
        }


    }

}
