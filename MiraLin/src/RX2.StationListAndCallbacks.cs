/*
 * Turns requests that arrive from other threads (remote commands, knob events and TMATE) into
 * changes on this form's controls. The knob and command callbacks first call themselves again
 * through Control.Invoke when they run off the UI thread, and they drop any exception from that
 * call. The file also rebuilds the station memory table from the memory files marked for display
 * and sorts it by frequency, so that equal frequencies sit next to each other. FindStation and
 * SetRecvStatList then read that table to name a station near a frequency or to place labels on
 * the plotter for the visible span. The memory button opens either the station list or the log and
 * cluster windows, and flags are checked first so an open window is reused rather than created
 * again. The remaining methods set the global and per-receiver mute and volume state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Net.Sockets;
using System.Threading;

using System.Linq;
using System.Windows.Forms;

using MB.Controls;
using static MiraLin.Form1;



namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {
        /// <summary>
        /// Sets the frequency-lock box from a remote command. Off the UI thread the method calls
        /// itself again through Invoke with the same value and waits. On the UI thread the value is
        /// applied only when both the lock box and the frequency scroll bar are enabled, so a
        /// request made while the tuning controls are disabled is dropped rather than held.
        /// </summary>
        private void CbSetLockedMode(bool value)
        {
            if (chkFreqLock.InvokeRequired)
            {
                SetLockedModeCb d = new SetLockedModeCb(CbSetLockedMode);
                try { this.Invoke(d, new object[] { value }); }
                catch (Exception) { }
            }
            else
            {
                if (chkFreqLock.Enabled && freqScrollBar1.Enabled)
                {
                    chkFreqLock.Checked = value;
                }
            }
        }
        /// <summary>
        /// Maps a lock configuration number to the two lock boxes: 0 clears both, 1 sets the
        /// frequency lock with the absolute lock cleared, and 2 sets the absolute lock with the
        /// frequency lock cleared; any other number changes nothing. In each case the box being
        /// turned off is cleared before the other is set, so the two are never checked at the same
        /// moment. The result is always 0, also when the call was marshalled.
        /// </summary>
        private int CbSetLockedModeConfig(int value)
        {
            if (chkFreqLock.InvokeRequired)
            {
                // The SetDemodCb delegate type is reused here because its int-in, int-out
                // signature matches this method.
                SetDemodCb d = new SetDemodCb(CbSetLockedModeConfig);
                try { this.Invoke(d, new object[] { value }); }
                catch (Exception) { }
            }
            else
            {
                switch (value)
                {
                    case 0:
                        chkLockAbs.Checked = false;
                        SetchkFreqLock(false);
                        break;
                    case 1:
                        chkLockAbs.Checked = false;
                        SetchkFreqLock(true);
                        break;
                    case 2:
                        SetchkFreqLock(false);
                        chkLockAbs.Checked = true;
                        break;
                }
            }
            return 0;
        }

        //Scroll-panel commands

        private void CbSelFreqStep(int val)
        {
            // The three preset callbacks all use lblStep to decide whether marshalling is needed
            // and share the FreqStepPresCb delegate type; the preset number is passed unchanged to
            // the matching Set method.
            if (lblStep.InvokeRequired)
            {
                FreqStepPresCb d = new FreqStepPresCb(CbSelFreqStep);
                try { this.Invoke(d, new object[] { val }); }
                catch (Exception) { }
            }
            else
            {
                SetFreqStepPreset(val);
            }
        }
        /// <summary>
        /// Same path as CbSelFreqStep, but the value goes to SetFreqStepPresetCirc instead of
        /// SetFreqStepPreset.
        /// </summary>
        private void CbSelFreqStepCirc(int val)
        {
            if (lblStep.InvokeRequired)
            {
                FreqStepPresCb d = new FreqStepPresCb(CbSelFreqStepCirc);
                try { this.Invoke(d, new object[] { val }); }
                catch (Exception) { }
            }
            else
            {
                SetFreqStepPresetCirc(val);
            }
        }
        /// <summary>
        /// Bandwidth preset selection reuses the step-preset delegate type and thread test because
        /// the signature is the same.
        /// </summary>
        private void CbSelBwPreset(int val)
        {
            if (lblStep.InvokeRequired)
            {
                FreqStepPresCb d = new FreqStepPresCb(CbSelBwPreset);
                try { this.Invoke(d, new object[] { val }); }
                catch (Exception) { }
            }
            else
            {
                SetBwPreset(val);
            }
        }

        //Event from TMATE
        private void CbSetTMateLabel(string val)
        {
            // Shows the text sent by TMATE in lblTMate, marshalling to the UI thread first when
            // needed.
            if (lblTMate.InvokeRequired)
            {
                SetLabelCb d = new SetLabelCb(CbSetTMateLabel);
                try { this.Invoke(d, new object[] { val }); }
                catch (Exception) { }
            }
            else
            {
                lblTMate.Text = val;
            }
        }
        //Knob Callbacks


        private int CbSetBw(int val)
        {
            // Sets the filter bandwidth to an absolute knob value in Hz, shown in whichever
            // frequency unit is selected. Returns 0 in every case.
            if (numFilterBW.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(CbSetBw);
                try { this.Invoke(d, new object[] { val }); }
                catch (Exception) { }
            }
            else
            {
                // A disabled bandwidth box ignores the request entirely.
                if (numFilterBW.Enabled)
                {
                    // In Hz mode the knob value is clamped to the control range. In kHz mode it is
                    // scaled by 0.001, e.g. 2400 becomes 2.4, before being checked against the range.
                    if (FreqMeasUnit == FreqUnits.Hz && val < numFilterBW.Minimum) val = (int)numFilterBW.Minimum;
                    if (FreqMeasUnit == FreqUnits.Hz && val > numFilterBW.Maximum) val = (int)numFilterBW.Maximum;
                    if (FreqMeasUnit == FreqUnits.Hz)
                    {
                        numFilterBW.Value = VerifyNumGUI(val, numFilterBW.Minimum, numFilterBW.Maximum);
                    }
                    else
                    {
                        numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(val * .001), numFilterBW.Minimum, numFilterBW.Maximum);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Applies a volume step to the active receiver. The switch only chooses which slider to
        /// test for InvokeRequired: ids 0 to 3 pick the four receiver bars, and any other id keeps
        /// the first bar. SetBarVolIncr receives only the step. After marshalling, the whole method
        /// runs again on the UI thread, including the selection.
        /// </summary>
        private int SetVolCb(int incr)
        {
            ColorSlider bar = barRx1Vol1;
            switch (GetActiveRxId())
            {
                case 0:
                    bar = barRx1Vol1;
                    break;
                case 1:
                    bar = barRx2Vol1;
                    break;
                case 2:
                    bar = barRx3Vol1;
                    break;
                case 3:
                    bar = barRx4Vol1;
                    break;

            }

            if (bar.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetVolCb);
                try { this.Invoke(d, new object[] { incr }); }
                catch (Exception) { }
            }
            else
            {
                SetBarVolIncr(incr);
            }
            return 0;
        }

        /// <summary>
        /// Steps the gain slider by incr, using barGain for the thread test.
        /// </summary>
        private int SetBarAgcCb(int incr)
        {
            if (barGain.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetBarAgcCb);
                try { this.Invoke(d, new object[] { incr }); }
                catch (Exception) { }
            }
            else
            {
                SetBarAgcIncr(incr);
            }
            return 0;
        }

        /// <summary>
        /// The bar argument serves only the thread test and is carried through Invoke;
        /// SetSquelchIncr works on the step alone.
        /// </summary>
        private void SetSquelchCb(ColorSlider bar, int incr)
        {
            if (bar.InvokeRequired)
            {
                SetSqlBarDel d = new SetSqlBarDel(SetSquelchCb);
                try { this.Invoke(d, new object[] { bar, incr }); }
                catch (Exception) { }
            }
            else
            {
                SetSquelchIncr(incr);
            }
        }

        /// <summary>
        /// Steps the noise-reduction slider, using colorSliderLMS for the thread test.
        /// </summary>
        private int SetBarNrCb(int incr)
        {
            if (colorSliderLMS.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetBarNrCb);
                try { this.Invoke(d, new object[] { incr }); }
                catch (Exception) { }
            }
            else
            {
                SetBarNrIncr(incr);
                // Reaching the bottom of the slider range turns the denoise box off. Raising the
                // slider again does not turn it back on here.
                if (colorSliderLMS.Value == colorSliderLMS.Minimum) chkDenoise.Checked = false;
            }
            return 0;
        }

        private int SetBarAnCb(int incr)
        {
            if (colorSlider_AN.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetBarAnCb);
                try { this.Invoke(d, new object[] { incr }); }
                catch (Exception) { }
            }
            else
            {
                SetBarAnIncr(incr);
                // Same rule for the auto-notch: at the minimum slider value chkAutoNotch is
                // cleared.
                if (colorSlider_AN.Value == colorSlider_AN.Minimum) chkAutoNotch.Checked = false;
            }
            return 0;
        }

        private int SetBarNbCb(int incr)
        {
            if (barNB.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetBarNbCb);
                try { this.Invoke(d, new object[] { incr }); }
                catch (Exception) { }
            }
            else
            {
                SetBarNbIncr(incr);
                // Likewise, the noise blanker box is cleared once barNB sits at its minimum.
                if (barNB.Value == barNB.Minimum) chkNB.Checked = false;
            }
            return 0;
        }

        /// <summary>
        /// Steps the bandwidth by incr rather than setting it to a value, unlike CbSetBw.
        /// </summary>
        private int SetBwCb(int incr)
        {
            if (numFilterBW.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetBwCb);
                try { this.Invoke(d, new object[] { incr }); }
                catch (Exception) { }
            }
            else
            {
                SetBwIncr(incr);
            }
            return 0;
        }

        /// <summary>
        /// Steps the filter low edge; the thread test borrows numFilterBW.
        /// </summary>
        private int SetFilterLoCb(int incr)
        {
            if (numFilterBW.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetFilterLoCb);
                try { this.Invoke(d, new object[] { incr }); }
                catch (Exception) { }
            }
            else
            {
                SetFilterLoIncr(incr);
            }
            return 0;
        }

        private int SetAgcCb(int incr)
        {
            if (comboBoxAGC.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetAgcCb);
                try { this.Invoke(d, new object[] { incr }); }
                catch (Exception) { }
            }
            else
            {
                SetComboAgc(incr);
            }
            return 0;
        }

        /// <summary>
        /// Like SetAgcCb, this forwards the step to the mode combo handler after marshalling, and
        /// returns 0.
        /// </summary>
        private int SetModeCb(int incr)
        {
            if (comboMode.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetModeCb);
                try { this.Invoke(d, new object[] { incr }); }
                catch (Exception) { }
            }
            else
            {
                SetComboMode(incr);
            }
            return 0;
        }

        /// <summary>
        /// Toggles the frequency lock. The argument is there only to fit SetIntCb and is ignored.
        /// Unlike CbSetLockedMode, this does not check whether the lock box or the scroll bar is
        /// enabled.
        /// </summary>
        private int ChkLockCb(int dummy)
        {
            if (chkFreqLock.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(ChkLockCb);
                try { this.Invoke(d, new object[] { dummy }); }
                catch (Exception) { }
            }
            else
            {
                chkFreqLock.Checked = !chkFreqLock.Checked;
            }
            return 0;
        }

        /// <summary>
        /// Sets any RoundedBasicCheckbox from a background thread. The given control decides
        /// whether marshalling is needed, and both the delegate creation and the Invoke sit inside
        /// the try, so any failure is dropped.
        /// </summary>
        private void SetTxChkBoxCb(RoundedBasicCheckbox Ctrl, bool val)
        {
            if (Ctrl.InvokeRequired)
            {
                try
                {
                    SetCustomChkBoxDelegate d = new SetCustomChkBoxDelegate(SetTxChkBoxCb);
                    this.Invoke(d, new object[] { Ctrl, val });
                }
                catch { }
            }
            else
            {
                Ctrl.Checked = val;
            }
        }

        /// <summary>
        /// Shows help modally with the current language. After the dialog closes, the language
        /// chosen inside it is read back, so a change made in the help window becomes the form's
        /// language.
        /// </summary>
        private void OpenHelpForm()
        {
            HelpForm f = new HelpForm(LanguageCode, MainControl.AppInstalledName);
            f.ShowDialog();
            LanguageCode = f.LanguageCode;
        }

        private void boxHelp_Click(object sender, EventArgs e)
        {
            OpenHelpForm();
        }

        /// <summary>
        /// Rebuilds StationListTable from every row of MemFileListTable whose second column
        /// converts to true. Column 0 is the file path, and the DispColor values of that row are
        /// copied onto each station from the file. Each file is read with
        /// ExcelXmlManagementcs.ImportExcelXML and only its first table is used. Frequencies are
        /// multiplied by 1000 into the Hz column, and the List column is always "0". Afterwards the
        /// table is sorted, pushed to the open list window and the plot labels, and shown in the
        /// memory grid.
        /// </summary>
        private void InitStationList(DataTable MemFileListTable)
        {
            StationListTable = new DataTable("Station Memory");
            StationListTable.Columns.Add("Frequency(Hz)");
            StationListTable.Columns.Add("Name");
            StationListTable.Columns.Add("Demod");
            StationListTable.Columns.Add("DispColorR");
            StationListTable.Columns.Add("DispColorG");
            StationListTable.Columns.Add("DispColorB");
            StationListTable.Columns.Add("List");

            Int64 freq = 0;
            string Name = "";
            string Mode = "";

            // The thread culture is saved here and put back after the loop. Parsing below
            // therefore uses en-US, with a dot as the decimal mark, while the rest of the program
            // keeps the user's culture.
            CultureInfo appCulture = Thread.CurrentThread.CurrentCulture;

            // Set the culture to our Culture of choice always en-US
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");

            foreach (DataRow row in MemFileListTable.Rows)
            {
                string FileName = "";
                bool Show = false;
                FileName = Convert.ToString(row[0]);
                Show = Convert.ToBoolean(row[1]);
                String DispColorR = Convert.ToString(row["DispColorR"]);
                String DispColorG = Convert.ToString(row["DispColorG"]);
                String DispColorB = Convert.ToString(row["DispColorB"]);
                // Only files flagged for display contribute stations; the colours read above apply
                // to all rows of that file.
                if (Show)
                {

                    DataTable MemTable = new DataTable("Memory Table");

                    MemTable.Columns.Add("Frequency");
                    MemTable.Columns.Add("Name");
                    MemTable.Columns.Add("DispColorR");
                    MemTable.Columns.Add("DispColorG");
                    MemTable.Columns.Add("DispColorB");

                    try
                    {
                        MemTable = new DataTable("Memory Table");
                        MemTable.Columns.Add("Id");
                        MemTable.Columns.Add("Frequency");
                        MemTable.Columns.Add("Name");
                        MemTable.Columns.Add("Mode");
                        MemTable.Columns.Add("Status");

                        DataSet ds = new DataSet();
                        ds = (ExcelXmlManagementcs.ImportExcelXML(FileName, true, true));
                        // MemTable now holds the file's own columns, so the layout checks below
                        // see what the file really contains.
                        MemTable = ds.Tables[0];

                        //is it a EiBi memory file ?
                        if (MemTable.Columns.Contains("Id") || MemTable.Columns.Contains("Status"))
                        {
                            // A file with an Id or Status column is read by column name. Only rows
                            // whose Status is exactly "Used" are added, together with their Mode;
                            // all other rows are skipped.
                            foreach (DataRow row2 in MemTable.Rows)
                            {
                                string status = Convert.ToString(row2["Status"]);

                                if (status == "Used")
                                {
                                    // Example: "6070.5" parses as 6070.5 under en-US, and times
                                    // 1000 gives 6070500 Hz. Convert.ToInt64 rounds any remaining
                                    // fraction to the nearest whole number.
                                    freq = Convert.ToInt64(Convert.ToDouble(row2["Frequency"]) * 1000);
                                    Name = Convert.ToString(row2["Name"]);
                                    // Trailing spaces are stripped from names only in this layout;
                                    // the two- and three-column readers keep names exactly as
                                    // read.
                                    Name = Name.TrimEnd();
                                    Mode = Convert.ToString(row2["Mode"]);
                                    StationListTable.Rows.Add(freq, Name, Mode, DispColorR, DispColorG, DispColorB, "0");
                                }
                            }
                        }
                        else
                        {
                            // Files without Id or Status are read by position: with two columns
                            // these are frequency and name, and the mode is left empty.
                            if (MemTable.Columns.Count == 2)
                            {
                                foreach (DataRow row3 in MemTable.Rows)
                                {
                                    freq = Convert.ToInt64(Convert.ToDouble(row3[0]) * 1000);
                                    Name = Convert.ToString(row3[1]);
                                    StationListTable.Rows.Add(freq, Name, "", DispColorR, DispColorG, DispColorB, "0");
                                }
                            }
                            // Three columns add the mode from the third column. With any other
                            // column count the file adds no stations and shows no message.
                            if (MemTable.Columns.Count == 3)
                            {
                                foreach (DataRow row4 in MemTable.Rows)
                                {
                                    freq = Convert.ToInt64(Convert.ToDouble(row4[0]) * 1000);
                                    Name = Convert.ToString(row4[1]);
                                    Mode = Convert.ToString(row4[2]);
                                    StationListTable.Rows.Add(freq, Name, Mode, DispColorR, DispColorG, DispColorB, "0");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The culture is restored before showing the message box, so the dialog
                        // runs in the user's culture; en-US is set again afterwards. The loop still
                        // goes on to the next file after the error.
                        Thread.CurrentThread.CurrentCulture = appCulture;
                        MessageBox.Show("Memory file error." + "\n\n" + ex.Message + "\n\n" + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");
                    }
                }
            }
            // The culture is restored before sorting, so SortMemTable formats frequencies with the
            // user's group separator.
            Thread.CurrentThread.CurrentCulture = appCulture;
            SortMemTable();
            // An open list window is re-initialised with the new table instead of being reopened.
            if (MemListFormOpen)
            {
                MemListForm.InitGrid(StationListTable);
            }
            // Plot labels are rebuilt only for the two modes that use them; in other modes
            // SetRecvStatList would only hide them.
            if ((labelDisplayMode == LabelsDisplayModes.MousePos) || (labelDisplayMode == LabelsDisplayModes.FreqRange))
            {
                SetAllPlotStat();
            }
            InitMemoryDataGridView(StationListTable);
        }
        /// <summary>
        /// Sorts StationListTable by ascending frequency. Each row is copied into parallel arrays,
        /// and a bubble sort swaps all arrays together until a full pass makes no swap; then the
        /// table is refilled. Rows are swapped only when strictly greater, so stations on the same
        /// frequency keep their file order. FindStation depends on equal frequencies being
        /// adjacent. An empty table passes through without any swap.
        /// </summary>
        private void SortMemTable()
        {

            //create vectors
            int elem = StationListTable.Rows.Count;


            Int64[] freqVect = new Int64[elem];
            string[] nameVect = new string[elem];
            string[] nameVect2 = new string[elem];
            string[] modeVect = new string[elem];
            string[] r = new string[elem];
            string[] g = new string[elem];
            string[] b = new string[elem];
            int[] list = new int[elem];

            Int64 tmpf;
            int j;
            bool finished;
            string tmps = "";
            string tmpm = "";

            string tmpr = "";
            string tmpg = "";
            string tmpb = "";
            int tmpl = 0;

            for (int i = 0; i < elem; i++)
            {
                DataRow row = StationListTable.Rows[i];
                freqVect[i] = Convert.ToInt64(Convert.ToDouble(row[0]));
                nameVect[i] = Convert.ToString(row[1]);
                modeVect[i] = Convert.ToString(row[2]);

                r[i] = Convert.ToString(row["DispColorR"]);
                g[i] = Convert.ToString(row["DispColorG"]);
                b[i] = Convert.ToString(row["DispColorB"]);
                // The List column is read as a 16-bit integer; InitStationList always stores "0"
                // there.
                list[i] = Convert.ToInt16(row[6]);
            }
            finished = false;
            while (finished == false)
            {
                // Each pass starts by assuming the order is right, and only a swap clears the
                // flag, so the loop ends after the first pass that makes no swap.
                finished = true;
                for (j = 0; j < (elem - 1); ++j)
                {
                    if (freqVect[j] > freqVect[j + 1])
                    {
                        tmpf = freqVect[j];
                        tmps = nameVect[j];
                        tmpm = modeVect[j];

                        tmpr = r[j];
                        tmpg = g[j];
                        tmpb = b[j];
                        tmpl = list[j];


                        freqVect[j] = freqVect[j + 1];
                        nameVect[j] = nameVect[j + 1];
                        nameVect2[j] = nameVect2[j + 1];
                        modeVect[j] = modeVect[j + 1];
                        r[j] = r[j + 1];              //swap positions of min.
                        g[j] = g[j + 1];
                        b[j] = b[j + 1];
                        list[j] = list[j + 1];

                        freqVect[j + 1] = tmpf;
                        nameVect[j + 1] = tmps;
                        modeVect[j + 1] = tmpm;
                        r[j + 1] = tmpr;              //swap positions of min.
                        g[j + 1] = tmpg;
                        b[j + 1] = tmpb;
                        list[j + 1] = tmpl;

                        finished = false;
                    }
                }
            }
            // The table is emptied and refilled in sorted order. Its columns hold strings, so
            // frequencies are written back as formatted text.
            StationListTable.Rows.Clear();
            for (int i = 0; i < elem; i++)
            {
                // The format "###,###,###,##0" groups thousands and prints at least one digit:
                // 7200500 becomes "7,200,500" in en-US, and 0 becomes "0".
                StationListTable.Rows.Add(freqVect[i].ToString("###,###,###,##0"), nameVect[i], modeVect[i], r[i], g[i], b[i], list[i]);
            }
        }

        /// <summary>
        /// Looks for a station within MousePosTolerance of freq. On a hit it returns true with
        /// StationName, the frequency text and statColor filled in, and st_count holds the number
        /// of names found. When EnableFindStation is off or labels are not on the main display, it
        /// returns false with StationName empty and st_count 0, and leaves the frequency text and
        /// colour as passed in.
        /// </summary>
        private bool FindStation(Int64 freq, ref string StationName, ref string StationFrequencyString, ref int st_count, ref Color statColor)
        {
            bool Found = false;
            StationName = "";
            st_count = 0;

            if (EnableFindStation)
            {
                if (labelDisplay == LabelsDisplay.Main || labelDisplay == LabelsDisplay.MainAndIF)
                {
                    // The outer loop stops at the first row inside the window, so on the sorted
                    // table the lowest matching frequency wins.
                    for (int i = 0; i < StationListTable.Rows.Count && Found == false; i++)
                    {
                        DataRow row = StationListTable.Rows[i];
                        Int64 f = Convert.ToInt64(Convert.ToDouble(row[0]));
                        String name = Convert.ToString(row[1]);

                        // Both bounds are exclusive: with a tolerance of 500 and freq 7200000,
                        // only 7199501 to 7200499 match.
                        if (f < freq + MousePosTolerance && f > freq - MousePosTolerance)
                        {
                            Found = true;
                            st_count = st_count + 1;
                            StationName = name;
                            // The colour strings are hex, so "FF" is read as 255 for a channel.
                            statColor = Color.FromArgb(Convert.ToInt32(Convert.ToString(row["DispColorR"]), 16), Convert.ToInt32(Convert.ToString(row["DispColorG"]), 16), Convert.ToInt32(Convert.ToString(row["DispColorB"]), 16));
                            if (FreqMeasUnit == FreqUnits.Hz)
                            {
                                StationFrequencyString = f.ToString(FreqFormatStr) + "Hz";
                            }
                            else
                            {
                                double fk;
                                // kHz text example: 7200500 Hz gives 7200.5 and the text
                                // "7,200.5kHz" in en-US; at most three decimals are shown.
                                fk = f * 0.001;
                                StationFrequencyString = fk.ToString("###,##0.###") + "kHz";
                            }

                            // Following rows are scanned while their frequency equals the match
                            // exactly, which works because the sort placed them together. Each
                            // name that differs from the first match is added on a new line and
                            // counted; the comparison is only with that first name.
                            bool ScanMoreLines = true;
                            for (int j = i + 1; j < StationListTable.Rows.Count && ScanMoreLines != false; j++)
                            {
                                DataRow row2 = StationListTable.Rows[j];
                                Int64 f2 = Convert.ToInt64(Convert.ToDouble(row2[0]));
                                String name2 = Convert.ToString(row2[1]);
                                if (f2 == f)
                                {
                                    if (name != name2)
                                    {
                                        StationName = StationName + "\n" + name2;
                                        st_count = st_count + 1;
                                    }
                                }
                                else
                                {
                                    ScanMoreLines = false;
                                }
                            }
                        }
                    }
                }
            }
            return Found;
        }

        /// <summary>
        /// Passed to StationListForm as its close callback. Clearing the flag makes the next
        /// OpenMemStazList build a new window.
        /// </summary>
        public int StationListCloseCb()
        {
            MemListFormOpen = false;
            return 0;
        }

        /// <summary>
        /// Opens the window that matches the memory type. The file-based types MemFile, EiBi and
        /// SWSkeds show the station list; every other type shows the log list and the cluster
        /// client window. A window already open is restored if minimised and brought forward
        /// instead of being created again.
        /// </summary>
        private void OpenMemStazList()
        {
            if (memoryType == MemoryTypes.MemFile || memoryType == MemoryTypes.EiBi || memoryType == MemoryTypes.SWSkeds)
            {
                if (!MemListFormOpen)
                {
                    // The last argument is true only for EiBi memory.
                    MemListForm = new StationListForm("" + "[Ch2] ", FreqMeasUnit, StationListTable, StationListCloseCb, SetFreqFromClickCb, memoryType == MemoryTypes.EiBi);
                    MemListForm.TopMost = StayOnTopWinMemLog;
                    MemListForm.Show();
                    MemListFormOpen = true;
                }
                else
                {
                    if (MemListForm.WindowState == FormWindowState.Minimized)
                    {
                        MemListForm.WindowState = FormWindowState.Normal;
                    }
                    MemListForm.Activate();
                }
            }
            else
            {
                if (!LogFormOpen)
                {
                    // The log window receives this form's callbacks for tuning on a click and for
                    // closing, and it is filled with LogList right after it is shown.
                    LogForm = new LogListForm("" + "[Ch2] ", DXClusterBandConfig, FreqMeasUnit, DxClusterUseUtcTime, SetFreqFromClickCb, CloseLogForm, ShowLogTimeout, ShowLogTime, MaxContactLength, ClearList);
                    LogForm.TopMost = StayOnTopWinMemLog;
                    LogForm.Show();
                    LogFormOpen = true;
                    LogForm.Activate();
                    LogForm.RefreshList(this.LogList);
                }
                else
                {
                    if (LogForm.WindowState == FormWindowState.Minimized)
                    {
                        LogForm.WindowState = FormWindowState.Normal;
                    }
                    LogForm.Activate();
                    LogForm.RefreshList(this.LogList);
                }
                // This form's own RefreshList also gets the log list, whether the log window was
                // new or already open.
                RefreshList(this.LogList);

                if (!ClusterInterfaceOpen)
                {
                    // The current host, port and default commands are given at creation, and edits
                    // come back through UpdateDxClusterCommand.
                    ClusterInterface = new DxClientInterfaceForm("" + "[Ch2] ", true, ConnectToCluster, CloseClusterConnection, SendComandToCluster, CloseClusterInterfaceForm, UpdateDxClusterCommand, DxClusterList, DxClusterHost, DxClusterPort, DxCommandsDefault);

                    ClusterInterface.TopMost = StayOnTopWinMemLog;
                    ClusterInterface.Show();
                    ClusterInterfaceOpen = true;
                }
                else
                {
                    if (ClusterInterface.WindowState == FormWindowState.Minimized)
                    {
                        ClusterInterface.WindowState = FormWindowState.Normal;
                    }
                    ClusterInterface.Activate();
                }
            }
        }
        /// <summary>
        /// Stores a new DxClusterCommands built from the five values received, so the next cluster
        /// window opened starts with them as defaults. Always returns 0.
        /// </summary>
        public int UpdateDxClusterCommand(DxClusterCommands cmds)
        {
            DxCommandsDefault = new DxClusterCommands(cmds.Callsign, cmds.Cmd1, cmds.Cmd2, cmds.Cmd3, cmds.Cmd4);
            return 0;
        }

        /// <summary>
        /// Marshalled form of SetAllPlotStat, using plotter1's thread for the test.
        /// </summary>
        private void CbSetAllPlotStat()
        {
            if (plotter1.InvokeRequired)
            {

                SetAllPlotStatCb d = new SetAllPlotStatCb(CbSetAllPlotStat);
                try { this.Invoke(d); }
                catch { }
            }
            else
            {
                SetAllPlotStat();
            }
        }

        /// <summary>
        /// Runs SetRecvStatList once for each receiver in HwFlux.VRXVector. Each run rebuilds
        /// plotter1's list from the same data; what differs is the receiver whose demodulator
        /// window gets the list.
        /// </summary>
        private void SetAllPlotStat()
        {
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                SetRecvStatList(HwFlux.VRXVector[i]);
            }
        }
        /// <summary>
        /// Rebuilds the station labels on the main plotter for the span from StartFreq to StopFreq,
        /// both bounds included, and hands them to the demodulator window of RX when it is open.
        /// Labels are built only in MousePos and FreqRange modes, but they are shown on the plotter
        /// only in FreqRange with labels on the main display; in every other case they are hidden.
        /// When the web plotter is active it mirrors the result.
        /// </summary>
        private void SetRecvStatList(VRX RX)
        {
            if ((labelDisplayMode == LabelsDisplayModes.MousePos) || (labelDisplayMode == LabelsDisplayModes.FreqRange))
            {
                if (memoryType == MemoryTypes.MemFile || memoryType == MemoryTypes.EiBi || memoryType == MemoryTypes.SWSkeds)
                {
                    Int64 freq = 0;

                    if (RX.DemodFormOpen)
                    {
                        RX.DemodForm.ResetPlotContactList();
                    }


                    // With no station table yet, plotter1 keeps whatever list it had.
                    if (StationListTable != null)
                    {
                        plotter1.StationContactList = new List<StationContact>();
                        foreach (DataRow row in StationListTable.Rows)
                        {
                            freq = Convert.ToInt64(Convert.ToDouble(row[0]));
                            if (freq >= plotter1.StartFreq && freq <= plotter1.StopFreq)
                            {
                                StationContact sc = new StationContact();
                                sc.Frequency = freq;
                                sc.Text = Convert.ToString(row[1]);
                                sc.VectorIdx = GetPlotIdxStat(freq);
                                // The stored colour strings are hex, as in FindStation.
                                sc.DispColorR = Convert.ToInt32(Convert.ToString(row["DispColorR"]), 16);
                                sc.DispColorG = Convert.ToInt32(Convert.ToString(row["DispColorG"]), 16);
                                sc.DispColorB = Convert.ToInt32(Convert.ToString(row["DispColorB"]), 16);
                                plotter1.StationContactList.Add(sc);
                            }
                        }
                    }
                }
                // Cluster spots take their label from the Receiver field, and all of them use the
                // plotter's contact colour.
                if (memoryType == MemoryTypes.DxCluster)
                {
                    plotter1.StationContactList = new List<StationContact>();
                    for (int i = 0; i < LogList.Count; i++)
                    {
                        DxLog recordRow = LogList[i];

                        if (recordRow.Freq >= plotter1.StartFreq && recordRow.Freq <= plotter1.StopFreq)
                        {
                            StationContact sc = new StationContact();
                            sc.Frequency = (int)recordRow.Freq;
                            sc.Text = recordRow.Receiver;
                            sc.VectorIdx = GetPlotIdxStat((int)recordRow.Freq);
                            sc.DispColorR = plotter1.ContactColor.R;
                            sc.DispColorG = plotter1.ContactColor.G;
                            sc.DispColorB = plotter1.ContactColor.B;
                            plotter1.StationContactList.Add(sc);
                        }
                    }
                }
                if (RX.DemodFormOpen)
                {
                    RX.DemodForm.SetPlotStatList(plotter1.StationContactList);
                }
                if (labelDisplay == LabelsDisplay.Main || labelDisplay == LabelsDisplay.MainAndIF)
                {
                    if (labelDisplayMode == LabelsDisplayModes.FreqRange)
                    {
                        plotter1.DisplayStationContactList = true;
                    }
                    else
                    {
                        plotter1.DisplayStationContactList = false;
                    }
                }
                else
                {
                    plotter1.DisplayStationContactList = false;
                }
            }
            else
            {
                // Outside the label modes the plotter hides its labels and the demodulator
                // window's list is reset, but plotter1's list itself is left as it was.
                plotter1.DisplayStationContactList = false;
                if (RX.DemodFormOpen)
                {
                    RX.DemodForm.ResetPlotContactList();
                }
            }

            // The web plotter gets a new list holding the same entries, so later additions to
            // plotter1's list do not appear there.
            if (WebControlActive)
            {
                plotterWeb.DisplayStationContactList = plotter1.DisplayStationContactList;
                plotterWeb.StationContactList = new List<StationContact>();
                foreach (StationContact sc in plotter1.StationContactList)
                {
                    plotterWeb.StationContactList.Add(sc);
                }
            }
        }
        /// <summary>
        /// A left click opens the memory or log windows unless tuning is locked. A right click
        /// opens the save dialog when its menu item is enabled.
        /// </summary>
        private void btnMem_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && !TuningLocked)
            {
                OpenMemStazList();
            }
            if ((e.Button == MouseButtons.Right) && (saveToMemFileToolStripMenuItem.Enabled == true))
            {
                OpenSaveToMemForm();
            }
        }

        /// <summary>
        /// Offers to save the active receiver's tuning frequency and mode; m passes the unit, 0 for
        /// Hz and 1 for kHz. After OK, and only for MemFile memory, the file list is reloaded and
        /// the station table and plot labels are rebuilt, so the new entry shows at once.
        /// </summary>
        private void OpenSaveToMemForm()
        {
            int m = (FreqMeasUnit == FreqUnits.Hz) ? 0 : 1;
            AddToMemForm form = new AddToMemForm(ActiveRx.UI_TuningFreq, m, this.comboMode.Text);
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (memoryType == MemoryTypes.MemFile)
                {
                    LoadMemFileList();
                    InitStationList(MemFileListTable);
                    SetAllPlotStat();
                }
            }
        }

        /// <summary>
        /// Sets the global mute. Server mode pushes volume to every active receiver: muting sends
        /// volume 0 on both sound cards. Unmuting restores card 1 only when UseSoundcard is set,
        /// and card 2 only for receivers using it. Every receiver gets its own stored
        /// volume. Client mode only changes the button image.
        /// </summary>
        private void SetAudioMute(bool val)
        {
            // The volume panel is disabled while muted. UI_AudioOff is stored before the loops
            // because each CmdSetAudioVolume call passes it along.
            panVol.Enabled = !val;
            UI_AudioOff = val;

            if (!ClientMode)
            {
                if (val == true)
                {
                    ControlBackgroundImg.SetGuiItemBackImage(btnVol, "BtnSpeakerOff");
                    for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                    {
                        // Receivers whose button is Off get no command, whether muting or
                        // unmuting.
                        if (VRXStatusVector[i] != VRXButtonStatus.Off)
                        {
                            Management.CmdSetAudioVolume(HwFlux.VRXVector[i], 1, AudioOutDeviceId, 0, UI_AudioOff, AudioVolumePrescaler);
                            Management.CmdSetAudioVolume(HwFlux.VRXVector[i], 2, AudioOutDeviceId, 0, UI_AudioOff, AudioVolumePrescaler2);
                        }
                    }
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(btnVol, "BtnSpeaker");
                    if (UseSoundcard)
                    {
                        for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                        {
                            if (VRXStatusVector[i] != VRXButtonStatus.Off)
                            {
                                Management.CmdSetAudioVolume(HwFlux.VRXVector[i], 1, AudioOutDeviceId, HwFlux.VRXVector[i].UI_AudioOutVolume, UI_AudioOff, AudioVolumePrescaler);
                            }
                        }
                    }
                    for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                    {
                        if (HwFlux.VRXVector[i].UseSoundcard2 && VRXStatusVector[i] != VRXButtonStatus.Off)
                        {
                            Management.CmdSetAudioVolume(HwFlux.VRXVector[i], 2, AudioOutDeviceId, HwFlux.VRXVector[i].UI_AudioOutVolume2, UI_AudioOff, AudioVolumePrescaler2);
                        }
                    }
                }
            }
            else
            {
                if (val == true)
                {
                    ControlBackgroundImg.SetGuiItemBackImage(btnVol, "BtnSpeakerOff");
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(btnVol, "BtnSpeaker");
                }
            }
        }

        /// <summary>
        /// Flips the global mute, using UI_AudioOff as the current state; always returns 0.
        /// </summary>
        public int BtnVolCk()
        {
            if (UI_AudioOff == false)
            {
                SetAudioMute(true);
            }
            else
            {
                SetAudioMute(false);
            }
            return 0;
        }
        /// <summary>
        /// Flips the mute box of the active receiver, chosen by RxIdx 0 to 3, only when that box is
        /// enabled. Other indexes and disabled boxes leave everything unchanged. Returns 0.
        /// </summary>
        private int ToggleMuteOfSelectedVrx()
        {
            switch (ActiveRx.RxIdx)
            {
                case 0:
                    if (chkRx1Mute.Enabled)
                    {
                        chkRx1Mute.Checked = chkRx1Mute.Checked ? false : true;
                    }
                    break;
                case 1:
                    if (chkRx2Mute.Enabled)
                    {
                        chkRx2Mute.Checked = chkRx2Mute.Checked ? false : true;
                    }
                    break;
                case 2:
                    if (chkRx3Mute.Enabled)
                    {
                        chkRx3Mute.Checked = chkRx3Mute.Checked ? false : true;
                    }
                    break;
                case 3:
                    if (chkRx4Mute.Enabled)
                    {
                        chkRx4Mute.Checked = chkRx4Mute.Checked ? false : true;
                    }
                    break;
            }
            return 0;
        }

        private void btnVol_Click(object sender, EventArgs e)
        {
            BtnVolCk();
        }

        /// <summary>
        /// The mute panel, its picture and its label all lead to TemporaryUnmute.
        /// </summary>
        private void panMute_Click(object sender, EventArgs e)
        {
            TemporaryUnmute();
        }

        private void pictureBoxMutePanel_Click(object sender, EventArgs e)
        {
            TemporaryUnmute();
        }

        private void labelMutePanel_Click(object sender, EventArgs e)
        {
            TemporaryUnmute();
        }

        /// <summary>
        /// Sets UnmuteDuringMuteOnTx before UnMuteReceivers runs, so the flag is already true
        /// during that call, and then hides the mute panel.
        /// </summary>
        private void TemporaryUnmute()
        {
            UnmuteDuringMuteOnTx = true;
            UnMuteReceivers();
            panMute.Visible = false;
        }

        /// <summary>
        /// Only stores the level on the receiver, for card 1 or card 2. Any other card number is
        /// ignored, and nothing is sent to the audio device here.
        /// </summary>
        public void SetAudioVolume(VRX RX, int SoundCard, int Volume)
        {
            if (SoundCard == 1)
            {
                RX.UI_AudioOutVolume = Volume;
            }
            if (SoundCard == 2)
            {
                RX.UI_AudioOutVolume2 = Volume;
            }
        }
        /// <summary>
        /// Copies the mute, volume and left/right flags from VolInfo onto the controls of receiver
        /// RxIdx 0 to 3; other indexes change nothing. Unlike the callbacks above, this does not
        /// marshal, so it must run on the UI thread. Returns 0.
        /// </summary>
        private int SetVolFromIF(int RxIdx, RxIfVolInfo VolInfo)
        {
            switch (RxIdx)
            {
                case 0:
                    chkRx1Mute.Checked = VolInfo.Mute;
                    barRx1Vol1.Value = VolInfo.Vol1;
                    chkRx1Vol1L.Checked = VolInfo.L;
                    chkRx1Vol1R.Checked = VolInfo.R;
                    break;
                case 1:
                    chkRx2Mute.Checked = VolInfo.Mute;
                    barRx2Vol1.Value = VolInfo.Vol1;
                    chkRx2Vol1L.Checked = VolInfo.L;
                    chkRx2Vol1R.Checked = VolInfo.R;
                    break;
                case 2:
                    chkRx3Mute.Checked = VolInfo.Mute;
                    barRx3Vol1.Value = VolInfo.Vol1;
                    chkRx3Vol1L.Checked = VolInfo.L;
                    chkRx3Vol1R.Checked = VolInfo.R;
                    break;
                case 3:
                    chkRx4Mute.Checked = VolInfo.Mute;
                    barRx4Vol1.Value = VolInfo.Vol1;
                    chkRx4Vol1L.Checked = VolInfo.L;
                    chkRx4Vol1R.Checked = VolInfo.R;
                    break;
            }
            return 0;
        }
    }
}
