/*
 * Manages the setup window's editable tables: a grid of frequency ranges with flag columns, a
 * second grid whose events forward to load, save and enable routines, and a grid of preset
 * buttons. Edits to the range grid go through a value-changed handler that reformats the frequency
 * text and moves the opposite bound so a row's start stays below its stop. A flag guards that
 * handler so the handler's own cell writes don't run it again. The preset grid is filled from
 * three XML files matched by row position: one band table and one settings table per receiver
 * channel. It is saved back to the same three files with the same columns. Reordering, row moves
 * and restoring defaults rewrite grid rows directly while the matching processing flag is off.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using TxModeCollection = System.Collections.Generic.Dictionary<string, int>;
using System.Data.SqlTypes;
using System.Runtime;

namespace MiraLin
{
    public partial class SetupForm : Form
    {
        #region Table SFE Events

        /// <summary>
        /// Runs for each cell change in the range grid. For either frequency column it parses the
        /// text as a double, rewrites the cell with FREQ_FORMAT_HZ, then moves the other bound if
        /// the pair is inverted. Edits to other columns only toggle the flag off and on.
        /// </summary>
        private void ManageSFEGrdValChanged(DataGridViewCellEventArgs e)
        {
            // Cell writes made below raise CellValueChanged again, which calls this method again.
            // This check makes those nested calls return at once.
            if (EnableSFEGridValChanged)
            {
                // Header cells report RowIndex -1 and have no row to read.
                if (e.RowIndex >= 0)
                {
                    // Turned off before any cell write so the reformat and bound updates below
                    // don't run this method again.
                    EnableSFEGridValChanged = false;

                    // Stays false for columns other than the two frequency columns, so the bound
                    // checks below are skipped for them.
                    bool parseOk = false;
                    if (e.ColumnIndex == colStartFreqSfe.Index || e.ColumnIndex == colStopFreqSfe.Index)
                    {
                        double dVal = 0;
                        DataGridViewRow Row = grdSfe.Rows[e.RowIndex];
                        String value = Convert.ToString(Row.Cells[e.ColumnIndex].Value);
                        // Parses with the current culture. An empty cell fails here and shows the
                        // message, and the cell keeps its text.
                        parseOk = Double.TryParse(value, out dVal);
                        if (!parseOk)
                        {
                            String message = String.Format("Invalid frequency value at row {0}", Convert.ToString(Row.Index+1));
                            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            Row.Cells[e.ColumnIndex].Value = dVal.ToString(FREQ_FORMAT_HZ);
                        }
                    }

                    try
                    {
                        if (parseOk)
                        {
                            if (e.ColumnIndex == colStartFreqSfe.Index)
                            {
                                DataGridViewRow row = grdSfe.Rows[e.RowIndex];
                                // The cell holds formatted text, so it goes through double before int.
                                // A value past Int32 range throws OverflowException here, which is
                                // caught below.
                                Int32 startFreq = Convert.ToInt32(Convert.ToDouble(row.Cells[colStartFreqSfe.Index].Value));
                                Int32 stopFreq = Convert.ToInt32(Convert.ToDouble(row.Cells[colStopFreqSfe.Index].Value));
                                // Example: start edited to 7100000 while stop is 7000000 gives
                                // stop 7101000, so the range stays 1000 wide. Equal start and stop
                                // are left as they are.
                                if (startFreq > stopFreq)
                                {
                                    stopFreq = startFreq + 1000;
                                    row.Cells[colStopFreqSfe.Index].Value = stopFreq.ToString(FREQ_FORMAT_HZ);
                                }
                            }
                            if (e.ColumnIndex == colStopFreqSfe.Index)
                            {
                                DataGridViewRow row = grdSfe.Rows[e.RowIndex];
                                Int32 startFreq = Convert.ToInt32(Convert.ToDouble(row.Cells[colStartFreqSfe.Index].Value));
                                Int32 stopFreq = Convert.ToInt32(Convert.ToDouble(row.Cells[colStopFreqSfe.Index].Value));
                                // Mirrors the start case: stop edited to 3500000 while start is
                                // 3600000 moves start to 3499000. A stop below 1000 gives a
                                // negative start, and that value is written as it is.
                                if (stopFreq < startFreq)
                                {
                                    startFreq = stopFreq - 1000;
                                    row.Cells[colStartFreqSfe.Index].Value = startFreq.ToString(FREQ_FORMAT_HZ);
                                }
                            }
                        }
                    }
                    catch (OverflowException)
                    {
                        // Reports the one-based row number, like the parse error above.
                        String message = String.Format("Frequency value out of range at row {0}", Convert.ToString(e.RowIndex + 1));
                        MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // An overflow above is caught, so the flag is restored. Any other exception
                    // thrown above leaves the flag false, and later edits are then ignored.
                    EnableSFEGridValChanged = true;
                }
            }
        }

        /// <summary>
        /// Appends a range row from 0 to 54000000 with all eight flag columns unchecked, formatted
        /// with FreqFormat. The ten values must follow the grid's column order, start first.
        /// </summary>
        private void AddSFEgridRow()
        {
            int startFrequency = 0;
            int stopFrequency = 54000000;
            grdSfe.Rows.Add(startFrequency.ToString(FreqFormat), stopFrequency.ToString(FreqFormat), false, false, false, false, false, false, false, false);
        }

        private void RemSFEgridRow()
        {
            // Removes the row that holds the current cell, which need not be a selected row.
            if (grdSfe.RowCount > 0)
            {
                int row = grdSfe.CurrentCell.RowIndex;
                grdSfe.Rows.RemoveAt(row);
            }
        }

        /// <summary>
        /// Sorts the range grid by column 0 in ascending numeric order. The insertion sort copies
        /// cell values between rows and leaves the DataGridViewRow objects in place. It runs only
        /// when CheckSFETable returns true. The change handler is off throughout, so the copied
        /// values cause no bound adjustments.
        /// </summary>
        private void ReorderSFETable()
        {
            EnableSFEGridValChanged = false;
            if (CheckSFETable())
            {
                int i = 0; int j = 0;
                // Index of the last row. The outer loop starts at 1 because the rows before i are
                // already in order, and one row alone needs no sorting.
                int nrows = grdSfe.Rows.Count - 1;
                double minValue = 0;

                try
                {
                    for (i = 1; i <= nrows; i++)
                    {
                        // Saves the row being inserted as text before the shifts below overwrite
                        // it.
                        String[] buffer = new String[grdSfe.Columns.Count];
                        for (int k = 0; k < grdSfe.Columns.Count; k++)
                        {
                            buffer[k] = Convert.ToString(grdSfe.Rows[i].Cells[k].Value);
                        }

                        // The sort key is column 0, which AddSFEgridRow fills with the start
                        // frequency.
                        minValue = Convert.ToDouble(buffer[0]);
                        j = i - 1;

                        // Shifts each earlier row with a larger key down by one. An equal key
                        // stops the shift, so rows with the same start keep their order. Example:
                        // keys 7 then 3 with i=1 copy row 0 into row 1, j becomes -1, and the
                        // buffer lands in row 0.
                        while ((j >= 0) && (Convert.ToDouble(grdSfe.Rows[j].Cells[0].Value) > minValue))
                        {
                            for (int k = 0; k < grdSfe.Columns.Count; k++)
                            {
                                grdSfe.Rows[j + 1].Cells[k].Value = grdSfe.Rows[j].Cells[k].Value;
                            }
                            j = j - 1;
                        }
                        for (int k = 0; k < grdSfe.Columns.Count; k++)
                        {
                            // Puts the saved values back as the strings produced by
                            // Convert.ToString, including the flag columns.
                            grdSfe.Rows[j + 1].Cells[k].Value = buffer[k];
                        }
                    }
                }
                catch (Exception exc)
                {
                    String message = exc.Message + "\nI: " + i.ToString() + " J: " + j.ToString();
                    MessageBox.Show(message);
                }
            }
            // Sets EnableCtrl and restores EnableSFEGridValChanged, so the grid's own change
            // handling is active again after a reorder.
            EnableCtrl = true;
            EnableSFEGridValChanged = true;
        }

        #endregion

        #region Table SPF08 Events

        /// <summary>
        /// Sends every cell change in this grid to ManageSPF08GrdValChanged.
        /// </summary>
        private void grdExtIO_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ManageSPF08GrdValChanged(e);
        }

        private void grdExtIO_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only combo box editors get the handler. Other editing controls are left alone.
            if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
            {
                DataGridViewComboBoxEditingControl combo = (DataGridViewComboBoxEditingControl)e.Control;
                if (combo != null)
                {
                    // Removing before adding keeps exactly one subscription, because the grid can
                    // reuse the same editing control for later edits. Without the removal the
                    // handler would fire once for every earlier edit.
                    combo.SelectedIndexChanged -= new EventHandler(comboBoxCellPreselSPF8_SelectedIndexChanged);
                    combo.SelectedIndexChanged += new EventHandler(comboBoxCellPreselSPF8_SelectedIndexChanged);
                }
            }
        }

        private void btnLoadPreselTableFromFile_Click(object sender, EventArgs e)
        {
            LoadSPF08TableFromFile();
        }

        private void btnSavePreselTableToFile_Click(object sender, EventArgs e)
        {
            SaveSPF08TableToFile();
        }

        /// <summary>
        /// Refreshes the table's enabled state each time the selection in this combo box changes.
        /// </summary>
        private void comboExtIO_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableExtIOTable();
        }

        #endregion

        #region SFE Table

        private void btnLoadSFETableFromFile_Click(object sender, EventArgs e)
        {
            LoadSFETableFromFile();
        }

        private void btnSaveSFETableToFile_Click(object sender, EventArgs e)
        {
            SaveSFETableToFile();
        }

        /// <summary>
        /// Sends each edit through ManageSFEGrdValChanged, which applies the reformat and bound
        /// rules.
        /// </summary>
        private void grdSfe_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ManageSFEGrdValChanged(e);
        }

        private void btnAddSfeRow_Click(object sender, EventArgs e)
        {
            AddSFEgridRow();
        }

        private void btnRemSfeRow_Click(object sender, EventArgs e)
        {
            RemSFEgridRow();
        }

        /// <summary>
        /// Sorts the range grid by start value on request. Nothing sorts it automatically after an
        /// edit.
        /// </summary>
        private void btnReorderSfeTable_Click(object sender, EventArgs e)
        {
            ReorderSFETable();
        }

        #endregion

        #region Preset Table

        /// <summary>
        /// Only 0 and 1 change the captions. Any other value leaves the four labels as they were.
        /// </summary>
        private void LoadArrowKeyConfig(int config)
        {
            if(config==0)
            {
                lblUp.Text = "Tune up one step";
                lblDw.Text = "Tune down one step";
                lblLeft.Text = "Reduce tuning step (preset list)";
                lblRight.Text = "Increase tuning step (preset list)";
            }
            if (config == 1)
            {
                lblUp.Text = "Increase tuning step (preset list)";
                lblDw.Text = "Reduce tuning step (preset list)";
                lblLeft.Text = "Tune down one step";
                lblRight.Text = "Tune up one step";
            }
        }

        /// <summary>
        /// The combo box index is passed as the layout number, so the order of its items must match
        /// the two cases in LoadArrowKeyConfig.
        /// </summary>
        private void comboArrowConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadArrowKeyConfig(comboArrowConfig.SelectedIndex);
        }

        /// <summary>
        /// Rebuilds the preset grid from three XML files in the user's Personal folder: a band
        /// table, plus one settings table per channel matched by row position. Row i of the band
        /// file pairs with row i of each settings file, so each settings file needs at least as
        /// many rows as the band file or Rows[i] throws. Only the first entry of each semicolon
        /// list is shown for a channel, after wide FM bandwidths are fitted to the current sample
        /// rate.
        /// </summary>
        private void LoadPresetTable()
        {
            //estraggo i dati
            DataTable dtb = new DataTable("RadioAmBandTable");
            // Columns are declared before ReadXml so the file's elements load into these named
            // columns. The table name and column names must match those written by
            // SavePresetTable.
            dtb.Columns.Add("Enabled");
            dtb.Columns.Add("StartFreq");
            dtb.Columns.Add("StopFreq");
            dtb.Columns.Add("Label");
            dtb.Columns.Add("Note");
            dtb.Columns.Add("RGB");
            String FileName = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2Bands.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            dtb.ReadXml(FileName);

            //estraggo i dati
            DataTable dS1 = new DataTable("RadioAmSettingsTable");
            dS1.Columns.Add("LoFreq");
            dS1.Columns.Add("RxStatusVector");
            dS1.Columns.Add("RxModeVector");
            dS1.Columns.Add("RxFreqVector");
            dS1.Columns.Add("RxBwVector");
            String FileNameRx1 = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2BandsRX1.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            dS1.ReadXml(FileNameRx1);

            //estraggo i dati
            DataTable dS2 = new DataTable("RadioAmSettingsTable");
            dS2.Columns.Add("LoFreq");
            dS2.Columns.Add("RxStatusVector");
            dS2.Columns.Add("RxModeVector");
            dS2.Columns.Add("RxFreqVector");
            dS2.Columns.Add("RxBwVector");
            String FileNameRx2 = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2BandsRX2.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            dS2.ReadXml(FileNameRx2);

            // EnableCtrl stays false when this method returns. It is set true elsewhere, for
            // example at the end of ReorderSFETable.
            EnableCtrl = false;
            int i = 0;
            // Cell processing is off while the grid is cleared and refilled, so the preset grid's
            // handlers ignore these writes. It is switched back on after the last row.
            EnablePresetTableProcessCell = false;
            grdPreset.Rows.Clear();
            // Applies column visibility for each checked channel. An unchecked box causes no call
            // here.
            if (chkShowPresetCh1Settings.Checked)
                SetPresetTableVisibleCh(1);
            if (chkShowPresetCh2Settings.Checked)
                SetPresetTableVisibleCh(2);
            foreach (DataRow dr in dtb.Rows)
            {
                // The id shown is the row's position in the file, not a stored value.
                String strId = i.ToString();
                // Only the number 1 counts as enabled, and 0 or any other integer is off. Text
                // that is not a number throws.
                Boolean strEn = (Convert.ToInt32(dr["Enabled"]) == 1);
                Int32 startFreq = Convert.ToInt32(dr["StartFreq"]);
                Int32 stopFreq = Convert.ToInt32(dr["StopFreq"]);
                String strBtnLabel = Convert.ToString(dr["Label"]);
                String strNote = Convert.ToString(dr["Note"]);
                // Colour is stored as R;G;B, the same form SavePresetTable writes.
                String[] strClr = Convert.ToString(dr["RGB"]).Split(';');

                DataRow drS1 = dS1.Rows[i];
                DataRow drS2 = dS2.Rows[i];

                String ch1LOStr = Convert.ToString(drS1["LoFreq"]);
                String[] ch1TuneStr = Convert.ToString(drS1["RxFreqVector"]).Split(';');
                String[] ch1ModeStr = Convert.ToString(drS1["RxModeVector"]).Split(';');
                String[] ch1BwStr = Convert.ToString(drS1["RxBwVector"]).Split(';');

                String ch2LOStr = Convert.ToString(drS2["LoFreq"]);
                String[] ch2TuneStr = Convert.ToString(drS2["RxFreqVector"]).Split(';');
                String[] ch2ModeStr = Convert.ToString(drS2["RxModeVector"]).Split(';');
                String[] ch2BwStr = Convert.ToString(drS2["RxBwVector"]).Split(';');

                Int32 ILO1 = Convert.ToInt32(ch1LOStr);
                // Only element 0 of each list reaches the grid. SavePresetTable writes four copies
                // of one value, so nothing shown is lost on a round trip.
                Int32 I1Vfo1 = Convert.ToInt32(ch1TuneStr[0]);
                for(int j=0;j<ch1ModeStr.Length;j++)
                {
                    // WB FM+ is folded into WB FM, so the grid's mode column and the bandwidth
                    // rules below see a single name.
                    if (ch1ModeStr[j] == "WB FM+")
                        ch1ModeStr[j] = "WB FM";
                }
                String str1Vfo1Mode = ch1ModeStr[0];
                // At a sample rate of 192000 or less, WB FM bandwidths above 192000 are clamped to
                // 192000. Above that rate, WB FM bandwidths from 150000 to 192000 are doubled.
                // Example: 300000 at rate 192000 becomes 192000, and 150000 at rate 384000 becomes
                // 300000, the two wide FM widths used in PresetDefault.
                if (sampleRate <= 192000)
                {
                    for (int j = 0; j < ch1BwStr.Length; j++)
                    {
                        int iw = Convert.ToInt32(ch1BwStr[j]);
                        // The mode list is read with the bandwidth index, so it must be at least
                        // as long as the bandwidth list.
                        if ((iw > 192000) && (ch1ModeStr[j] == "WB FM"))
                        {
                            iw = 192000;
                            ch1BwStr[j] = iw.ToString();
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < ch1BwStr.Length; j++)
                    {
                        int iw = Convert.ToInt32(ch1BwStr[j]);
                        if ((iw >= 150000) && (iw <= 192000) && (ch1ModeStr[j] == "WB FM"))
                        {
                            iw = 2 * iw;
                            ch1BwStr[j] = iw.ToString();
                        }
                    }
                }
                Int32 I2Vfo1 = Convert.ToInt32(ch1BwStr[0]);

                // Channel 2 repeats the channel 1 steps on the second settings file, with the same
                // WB FM+ folding and sample-rate rules.
                Int32 ILO2 = Convert.ToInt32(ch2LOStr);
                Int32 I1Vfo2 = Convert.ToInt32(ch2TuneStr[0]);
                for (int j = 0; j < ch2ModeStr.Length; j++)
                {
                    if (ch2ModeStr[j] == "WB FM+")
                        ch2ModeStr[j] = "WB FM";
                }
                String str1Vfo2Mode = ch2ModeStr[0];
                if (sampleRate <= 192000)
                {
                    for (int j = 0; j < ch2BwStr.Length; j++)
                    {
                        int iw = Convert.ToInt32(ch2BwStr[j]);
                        if ((iw > 192000) && (ch2ModeStr[j] == "WB FM"))
                        {
                            iw = 192000;
                            ch2BwStr[j] = iw.ToString();
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < ch2BwStr.Length; j++)
                    {
                        int iw = Convert.ToInt32(ch2BwStr[j]);
                        if ((iw >= 150000) && (iw <= 192000) && (ch2ModeStr[j] == "WB FM"))
                        {
                            iw = 2 * iw;
                            ch2BwStr[j] = iw.ToString();
                        }
                    }
                }
                Int32 I2Vfo2 = Convert.ToInt32(ch2BwStr[0]);

                // FromArgb with three values leaves alpha at 255. A component outside 0 to 255
                // throws.
                Color cRow = Color.FromArgb(Convert.ToInt32(strClr[0]), Convert.ToInt32(strClr[1]), Convert.ToInt32(strClr[2]));
                // Values follow the grid's column order: id, enabled, colour, band start and stop,
                // then LO, tune, mode and bandwidth for channel 1, the same four for channel 2,
                // then label and note.
                grdPreset.Rows.Add(strId, strEn, cRow, startFreq.ToString(FREQ_FORMAT_HZ), stopFreq.ToString(FREQ_FORMAT_HZ), ILO1.ToString(FREQ_FORMAT_HZ), I1Vfo1.ToString(FREQ_FORMAT_HZ), str1Vfo1Mode, I2Vfo1.ToString(FREQ_FORMAT_HZ),
                    ILO2.ToString(FREQ_FORMAT_HZ), I1Vfo2.ToString(FREQ_FORMAT_HZ), str1Vfo2Mode, I2Vfo2.ToString(FREQ_FORMAT_HZ), strBtnLabel, strNote);
                i++;
            }
            EnablePresetTableProcessCell = true;
        }

        /// <summary>
        /// Writes the preset grid to the three files LoadPresetTable reads, one row per grid row in
        /// each file, so row positions stay aligned across the files. Each channel has a single
        /// tune, mode and bandwidth, which are expanded into four-entry lists with a fixed status
        /// list.
        /// </summary>
        private void SavePresetTable()
        {
            DataTable dtb = new DataTable("RadioAmBandTable");
            dtb.Columns.Add("Enabled");
            dtb.Columns.Add("StartFreq");
            dtb.Columns.Add("StopFreq");
            dtb.Columns.Add("Label");
            dtb.Columns.Add("Note");
            dtb.Columns.Add("RGB");

            DataTable dS1 = new DataTable("RadioAmSettingsTable");
            dS1.Columns.Add("LoFreq");
            dS1.Columns.Add("RxStatusVector");
            dS1.Columns.Add("RxModeVector");
            dS1.Columns.Add("RxFreqVector");
            dS1.Columns.Add("RxBwVector");

            DataTable dS2 = new DataTable("RadioAmSettingsTable");
            dS2.Columns.Add("LoFreq");
            dS2.Columns.Add("RxStatusVector");
            dS2.Columns.Add("RxModeVector");
            dS2.Columns.Add("RxFreqVector");
            dS2.Columns.Add("RxBwVector");

            foreach (DataGridViewRow dRow in grdPreset.Rows)
            {
                // Enabled is stored as 1 or 0, the form LoadPresetTable compares against 1.
                int bEn = Convert.ToBoolean(dRow.Cells["colPresetEnabled"].Value) ? 1 : 0;
                // Cells hold formatted text, so each value goes through double before int.
                // Convert.ToInt32 rounds a fractional part to the nearest integer, with ties going
                // to the even one.
                int iStart = Convert.ToInt32(Convert.ToDouble(dRow.Cells["colPresetStart"].Value));
                int iStop = Convert.ToInt32(Convert.ToDouble(dRow.Cells["colPresetStop"].Value));
                String sLabel = Convert.ToString(dRow.Cells["colPresetBtnLabel"].Value);
                String sNote = Convert.ToString(dRow.Cells["colPresetNote"].Value);
                // The cast needs the colour cell to hold a Color value.
                Color cColor = (Color)(dRow.Cells["colPresetColor"].Value);

                // Alpha is not saved. Load rebuilds the colour as opaque from these three parts.
                String strCol = cColor.R.ToString() + ";" + cColor.G.ToString() + ";" + cColor.B.ToString();
                dtb.Rows.Add(bEn, iStart, iStop, sLabel, sNote, strCol);

                int ch1_LO = Convert.ToInt32(Convert.ToDouble(dRow.Cells["colPresetCh1LO"].Value));
                int ch1_Tune = Convert.ToInt32(Convert.ToDouble(dRow.Cells["colPresetCh1Tune"].Value));
                String ch1_Mode = Convert.ToString(dRow.Cells["colPresetCh1Mode"].Value);
                int ch1_Bw = Convert.ToInt32(Convert.ToDouble(dRow.Cells["colPresetCh1Bw"].Value));
                // Example: tune 7100000 becomes 7100000;7100000;7100000;7100000. Load reads only
                // the first entry.
                String vfo1Tune = ch1_Tune.ToString() + ";" + ch1_Tune.ToString() + ";" + ch1_Tune.ToString() + ";" + ch1_Tune.ToString();
                String vfo1Mode = ch1_Mode + ";" + ch1_Mode + ";" + ch1_Mode + ";" + ch1_Mode;
                String vfo1Bw = ch1_Bw.ToString() + ";" + ch1_Bw.ToString() + ";" + ch1_Bw.ToString() + ";" + ch1_Bw.ToString();
                // The status list is always written as 2;0;0;0, whatever the loaded file
                // contained.
                dS1.Rows.Add(ch1_LO, "2;0;0;0", vfo1Mode, vfo1Tune, vfo1Bw);

                int ch2_LO = Convert.ToInt32(Convert.ToDouble(dRow.Cells["colPresetCh2LO"].Value));
                int ch2_Tune = Convert.ToInt32(Convert.ToDouble(dRow.Cells["colPresetCh2Tune"].Value));
                String ch2_Mode = Convert.ToString(dRow.Cells["colPresetCh2Mode"].Value);
                int ch2_Bw = Convert.ToInt32(Convert.ToDouble(dRow.Cells["colPresetCh2Bw"].Value));
                String vfo2Tune = ch2_Tune.ToString() + ";" + ch2_Tune.ToString() + ";" + ch2_Tune.ToString() + ";" + ch2_Tune.ToString();
                String vfo2Mode = ch2_Mode + ";" + ch2_Mode + ";" + ch2_Mode + ";" + ch2_Mode;
                String vfo2Bw = ch2_Bw.ToString() + ";" + ch2_Bw.ToString() + ";" + ch2_Bw.ToString() + ";" + ch2_Bw.ToString();
                dS2.Rows.Add(ch2_LO, "2;0;0;0", vfo2Mode, vfo2Tune, vfo2Bw);
            }

            String FileName = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2Bands.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // Paths are built the same way as in LoadPresetTable, and WriteXml replaces any
            // existing file at each path.
            dtb.WriteXml(FileName);

            String FileNameRx1 = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2BandsRX1.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            dS1.WriteXml(FileNameRx1);

            String FileNameRx2 = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2BandsRX2.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            dS2.WriteXml(FileNameRx2);
        }

        /// <summary>
        /// Returns false at the first row where any of the eight numeric columns doesn't parse as a
        /// double, after a single message. Later rows are not checked. Parsed values are thrown
        /// away, because only parseability is tested.
        /// </summary>
        private bool CheckPresetTable()
        {
            bool ok = true;

            foreach (DataGridViewRow dRow in grdPreset.Rows)
            {
                double d1 = 0;
                double d2 = 0;
                double d3 = 0;
                double d4 = 0;
                double d5 = 0;
                double d6 = 0;
                double d7 = 0;
                double d8 = 0;
                try
                {
                    if (!Double.TryParse(Convert.ToString(dRow.Cells["colPresetStart"].Value), out d1))
                    {
                        MessageBox.Show("Error in Preset Buttons Table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                        // break leaves the row loop, not just this check, so at most one message
                        // appears.
                        break;
                    }
                    if (!Double.TryParse(Convert.ToString(dRow.Cells["colPresetStop"].Value), out d2))
                    {
                        MessageBox.Show("Error in Preset Buttons Table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                        break;
                    }
                    if (!Double.TryParse(Convert.ToString(dRow.Cells["colPresetCh1LO"].Value), out d3))
                    {
                        MessageBox.Show("Error in Preset Buttons Table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                        break;
                    }
                    if (!Double.TryParse(Convert.ToString(dRow.Cells["colPresetCh2LO"].Value), out d4))
                    {
                        MessageBox.Show("Error in Preset Buttons Table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                        break;
                    }
                    if (!Double.TryParse(Convert.ToString(dRow.Cells["colPresetCh1Tune"].Value), out d5))
                    {
                        MessageBox.Show("Error in Preset Buttons Table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                        break;
                    }
                    if (!Double.TryParse(Convert.ToString(dRow.Cells["colPresetCh2Tune"].Value), out d6))
                    {
                        MessageBox.Show("Error in Preset Buttons Table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                        break;
                    }
                    if (!Double.TryParse(Convert.ToString(dRow.Cells["colPresetCh1Bw"].Value), out d7))
                    {
                        MessageBox.Show("Error in Preset Buttons Table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                        break;
                    }
                    if (!Double.TryParse(Convert.ToString(dRow.Cells["colPresetCh2Bw"].Value), out d8))
                    {
                        MessageBox.Show("Error in Preset Buttons Table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                        break;
                    }
                }
                catch (Exception) { }
            }

            return ok;
        }

        /// <summary>
        /// Moves the row of the first selected cell up one place by removing and reinserting the
        /// same row object. It then sets the current cell in column 1 at the new position so focus
        /// follows the row. Row 0 is left where it is.
        /// </summary>
        private void PresetMoveUp()
        {
            // Needs at least one selected cell. Indexing an empty SelectedCells collection throws.
            int iRowIdx = grdPreset.SelectedCells[0].RowIndex;
            if (iRowIdx != 0)
            {
                DataGridViewRowCollection rows = grdPreset.Rows;
                DataGridViewRow selectedRow = rows[iRowIdx];
                rows.Remove(selectedRow);
                rows.Insert(iRowIdx - 1, selectedRow);
                grdPreset.CurrentCell = rows[iRowIdx - 1].Cells[1];
            }
        }

        /// <summary>
        /// Same steps as PresetMoveUp in the other direction. The last row is left where it is.
        /// </summary>
        private void PresetMoveDown()
        {
            int iRowIdx = grdPreset.SelectedCells[0].RowIndex;
            if (iRowIdx != grdPreset.RowCount - 1)
            {
                DataGridViewRowCollection rows = grdPreset.Rows;
                DataGridViewRow selectedRow = rows[iRowIdx];
                rows.Remove(selectedRow);
                rows.Insert(iRowIdx + 1, selectedRow);
                grdPreset.CurrentCell = rows[iRowIdx + 1].Cells[1];
            }
        }

        /// <summary>
        /// The cast truncates toward zero before formatting, so 2500.9 gives the same text as 2500.
        /// </summary>
        private static String DoubleToIntToString(double dVal)
        {
            int iRes = (int)dVal;
            String strRes = iRes.ToString(FREQ_FORMAT_HZ);

            return strRes;
        }

        /// <summary>
        /// After Yes, replaces every grid row with sixteen built-in presets, ids 0 to 15. No leaves
        /// the grid untouched.
        /// </summary>
        private void PresetDefault()
        {
            DialogResult dRes = MessageBox.Show("Do you really want to restore the preset buttons to default?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dRes == System.Windows.Forms.DialogResult.Yes)
            {
                // Off while the defaults are added so the preset grid's handlers ignore the new
                // cells.
                EnablePresetTableProcessCell = false;
                grdPreset.Rows.Clear();

                // Each preset uses LoadPresetTable's column order, and both channels get the same
                // LO, tune, mode and bandwidth. Here LO and tune are 1840000, the middle of
                // 1830000 to 1850000.
                grdPreset.Rows.Add(0, true, Color.OrangeRed, DoubleToIntToString(1830000), DoubleToIntToString(1850000), DoubleToIntToString(1840000), DoubleToIntToString(1840000), "LSB", DoubleToIntToString(2500), DoubleToIntToString(1840000), DoubleToIntToString(1840000), "LSB", DoubleToIntToString(2500), "160m", "160m");
                grdPreset.Rows.Add(1, true, Color.OrangeRed, DoubleToIntToString(3500000), DoubleToIntToString(3800000), DoubleToIntToString(3650000), DoubleToIntToString(3650000), "LSB", DoubleToIntToString(2500), DoubleToIntToString(3650000), DoubleToIntToString(3650000), "LSB", DoubleToIntToString(2500), "80m", "80m");
                grdPreset.Rows.Add(2, true, Color.OrangeRed, DoubleToIntToString(5730000), DoubleToIntToString(6300000), DoubleToIntToString(6015000), DoubleToIntToString(6015000), "AM", DoubleToIntToString(5000), DoubleToIntToString(6015000), DoubleToIntToString(6015000), "AM", DoubleToIntToString(5000), "49m", "49m");
                grdPreset.Rows.Add(3, true, Color.OrangeRed, DoubleToIntToString(7000000), DoubleToIntToString(7200000), DoubleToIntToString(7100000), DoubleToIntToString(7100000), "LSB", DoubleToIntToString(2500), DoubleToIntToString(7100000), DoubleToIntToString(7100000), "LSB", DoubleToIntToString(2500), "40m", "40m");
                grdPreset.Rows.Add(4, true, Color.OrangeRed, DoubleToIntToString(10100000), DoubleToIntToString(10150000), DoubleToIntToString(10125000), DoubleToIntToString(10125000), "USB", DoubleToIntToString(2500), DoubleToIntToString(10125000), DoubleToIntToString(10125000), "USB", DoubleToIntToString(2500), "30m", "30m");
                grdPreset.Rows.Add(5, true, Color.OrangeRed, DoubleToIntToString(11600000), DoubleToIntToString(12100000), DoubleToIntToString(11850000), DoubleToIntToString(11850000), "AM", DoubleToIntToString(5000), DoubleToIntToString(11850000), DoubleToIntToString(11850000), "AM", DoubleToIntToString(5000), "25m", "25m");
                grdPreset.Rows.Add(6, true, Color.OrangeRed, DoubleToIntToString(14000000), DoubleToIntToString(14350000), DoubleToIntToString(14175000), DoubleToIntToString(14175000), "USB", DoubleToIntToString(2500), DoubleToIntToString(14175000), DoubleToIntToString(14175000), "USB", DoubleToIntToString(2500), "20m", "20m");
                grdPreset.Rows.Add(7, true, Color.OrangeRed, DoubleToIntToString(15100000), DoubleToIntToString(15800000), DoubleToIntToString(15450000), DoubleToIntToString(15450000), "AM", DoubleToIntToString(5000), DoubleToIntToString(15450000), DoubleToIntToString(15450000), "AM", DoubleToIntToString(5000), "19m", "19m");
                grdPreset.Rows.Add(8, true, Color.OrangeRed, DoubleToIntToString(18068000), DoubleToIntToString(18168000), DoubleToIntToString(18118000), DoubleToIntToString(18118000), "USB", DoubleToIntToString(2500), DoubleToIntToString(18118000), DoubleToIntToString(18118000), "USB", DoubleToIntToString(2500), "17m", "17m");
                grdPreset.Rows.Add(9, true, Color.OrangeRed, DoubleToIntToString(21000000), DoubleToIntToString(21450000), DoubleToIntToString(21225000), DoubleToIntToString(21225000), "USB", DoubleToIntToString(2500), DoubleToIntToString(21225000), DoubleToIntToString(21225000), "USB", DoubleToIntToString(2500), "15m", "15m");
                grdPreset.Rows.Add(10, true, Color.OrangeRed, DoubleToIntToString(24890000), DoubleToIntToString(24940000), DoubleToIntToString(24915000), DoubleToIntToString(24915000), "USB", DoubleToIntToString(2500), DoubleToIntToString(24915000), DoubleToIntToString(24915000), "USB", DoubleToIntToString(2500), "12m", "12m");
                grdPreset.Rows.Add(11, true, Color.OrangeRed, DoubleToIntToString(25600000), DoubleToIntToString(26100000), DoubleToIntToString(25850000), DoubleToIntToString(25850000), "AM", DoubleToIntToString(5000), DoubleToIntToString(25850000), DoubleToIntToString(25850000), "AM", DoubleToIntToString(5000), "11m", "11m");
                grdPreset.Rows.Add(12, true, Color.OrangeRed, DoubleToIntToString(28000000), DoubleToIntToString(29700000), DoubleToIntToString(28850000), DoubleToIntToString(28850000), "USB", DoubleToIntToString(2500), DoubleToIntToString(28850000), DoubleToIntToString(28850000), "USB", DoubleToIntToString(2500), "10m", "10m");
                grdPreset.Rows.Add(13, true, Color.OrangeRed, DoubleToIntToString(50000000), DoubleToIntToString(51000000), DoubleToIntToString(50500000), DoubleToIntToString(50500000), "USB", DoubleToIntToString(2500), DoubleToIntToString(50500000), DoubleToIntToString(50500000), "USB", DoubleToIntToString(2500), "6m", "6m");
                // The last two presets are added with enabled set to false.
                grdPreset.Rows.Add(14, false, Color.OrangeRed, DoubleToIntToString(144000000), DoubleToIntToString(146000000), DoubleToIntToString(145000000), DoubleToIntToString(145000000), "FM", DoubleToIntToString(3000), DoubleToIntToString(145000000), DoubleToIntToString(145000000), "FM", DoubleToIntToString(3000), "2m", "2m");
                // The wide FM bandwidth follows the same sample-rate split as the load rules:
                // 150000 at a rate of 192000 or less, 300000 above.
                if (sampleRate <= 192000)
                    grdPreset.Rows.Add(15, false, Color.OrangeRed, DoubleToIntToString(87500000), DoubleToIntToString(108000000), DoubleToIntToString(97700000), DoubleToIntToString(97700000), "WB FM", DoubleToIntToString(150000), DoubleToIntToString(97700000), DoubleToIntToString(97700000), "WB FM", DoubleToIntToString(150000), "WFM", "FM broadcasting");
                else
                    grdPreset.Rows.Add(15, false, Color.OrangeRed, DoubleToIntToString(87500000), DoubleToIntToString(108000000), DoubleToIntToString(97700000), DoubleToIntToString(97700000), "WB FM", DoubleToIntToString(300000), DoubleToIntToString(97700000), DoubleToIntToString(97700000), "WB FM", DoubleToIntToString(300000), "WFM", "FM broadcasting");

                // Processing is back on only on the Yes path. It was never switched off when the
                // user chose No.
                EnablePresetTableProcessCell = true;
            }
        }
        #endregion
    }
}
