using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class SetupForm
    {
        #region Lists filled when the dialog opens

        /// <summary>
        /// The demodulation column of the configuration table offers the mode names; the table file
        /// keeps the mode id, the index of the name in Management.ModeNameVector.
        /// </summary>
        private void InitGrid()
        {
            colConfigDemod.Items.Clear();
            colConfigDemod.Items.AddRange(Management.ModeNameVector);
        }

        /// <summary>
        /// Index 0 lets the TCP server listen on every address; the others are this computer's.
        /// </summary>
        private void InitComboIpAdress()
        {
            comboIPAddress.Items.Clear();
            comboIPAddress.Items.Add("Any IP Adress");
            foreach (String ip in IMainForm.GetIPAddressList())
                comboIPAddress.Items.Add(ip);
            comboIPAddress.SelectedIndex = 0;
        }

        /// <summary>
        /// Selects the saved address; one that this computer no longer has falls back to any.
        /// </summary>
        private void SetServerIpAddress(bool anyIp, string ipAddress)
        {
            if (!anyIp && comboIPAddress.Items.Contains(ipAddress))
                comboIPAddress.SelectedItem = ipAddress;
            else if (comboIPAddress.Items.Count > 0)
                comboIPAddress.SelectedIndex = 0;
        }

        /// <summary>
        /// Offers the audio devices to the main output and to the eight auxiliary outputs.
        /// </summary>
        private void SetOutDevice()
        {
            foreach (ComboBox combo in AudioDeviceCombos)
            {
                combo.Items.Clear();
                combo.Items.AddRange(AudioDevicesList);
                if (combo.Items.Count > 0)
                    combo.SelectedIndex = 0;
            }
        }

        private void FillHwConfigListCombo(List<HwConfiguration> hwConfigList)
        {
            comboConfIdx.Items.Clear();
            foreach (HwConfiguration config in hwConfigList)
                comboConfIdx.Items.Add(config.ConfigInfo);
        }

        /// <summary>
        /// The known DX-cluster hosts are offered in the host box; choosing one also sets its port.
        /// </summary>
        private void FillComboCluster()
        {
            txtHost.Items.Clear();
            if (clusterList != null)
                foreach (DxCluterHost host in clusterList)
                    txtHost.Items.Add(host.Host);
        }

        private void txtHost_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = txtHost.SelectedIndex;
            if (clusterList != null && idx >= 0 && idx < clusterList.Count)
                numPort.Value = clusterList[idx].Port;
        }

        #endregion

        #region Memory file list

        private static string MemFileListPath()
        {
            return String.Format("{0}\\EVRIVEX\\FDM-SW2\\MemFileList.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }

        // The columns of MemFileList.xml, as the main window reads them.
        private static DataTable NewMemFileListTable()
        {
            DataTable table = new DataTable("Memory File List");
            table.Columns.Add("FilePath");
            table.Columns.Add("Enabled");
            table.Columns.Add("DispColorR");
            table.Columns.Add("DispColorG");
            table.Columns.Add("DispColorB");
            return table;
        }

        /// <summary>
        /// One grid row per memory file: path, enabled, display colour (stored as hex R, G, B).
        /// A row without a colour is shown empty and saved with MemColor.
        /// </summary>
        private void LoadMemFileList()
        {
            // A new file is typed on the grid's last row. That row is opened only now, once the
            // constructor has added the colour column: Mono's grid cannot add an auto-sized
            // column to a grid that already has rows.
            gridMemFileList.AllowUserToAddRows = true;
            gridMemFileList.Rows.Clear();
            if (!File.Exists(MemFileListPath()))
                return;

            DataTable table = NewMemFileListTable();
            table.ReadXml(MemFileListPath());
            foreach (DataRow r in table.Rows)
            {
                Color color = Color.Empty;
                if (r["DispColorR"] != DBNull.Value)
                    color = Color.FromArgb(Convert.ToInt32(Convert.ToString(r["DispColorR"]), 16),
                                           Convert.ToInt32(Convert.ToString(r["DispColorG"]), 16),
                                           Convert.ToInt32(Convert.ToString(r["DispColorB"]), 16));
                gridMemFileList.Rows.Add(Convert.ToString(r["FilePath"]), Convert.ToBoolean(r["Enabled"]), color);
            }
        }

        private void SaveMemFileList()
        {
            DataTable table = NewMemFileListTable();
            foreach (DataGridViewRow row in gridMemFileList.Rows)
            {
                string file = Convert.ToString(row.Cells[0].Value);
                if (row.IsNewRow || file.Trim() == "")
                    continue;
                object cell = row.Cells["Color"].Value;
                Color color = (cell is Color && !((Color)cell).IsEmpty) ? (Color)cell : MemColor;
                table.Rows.Add(file, Convert.ToBoolean(row.Cells[1].Value).ToString(),
                               color.R.ToString("X02"), color.G.ToString("X02"), color.B.ToString("X02"));
            }
            table.WriteXml(MemFileListPath());
        }

        #endregion

        #region Bandwidth and step presets

        private void LoadBwGrid()
        {
            LoadPresetGrid(grdBwPreset, bwPresetVect, bwEnPresVect);
        }

        private void LoadStepGrid()
        {
            LoadPresetGrid(grdStepPreset, stepPresetVect, stepEnPresVect);
        }

        private static void LoadPresetGrid(DataGridView grid, int[] values, int[] enables)
        {
            grid.Rows.Clear();
            for (int i = 0; i < values.Length; i++)
                grid.Rows.Add(i < enables.Length && enables[i] == 1, values[i].ToString());
        }

        // Bandwidths are kept within 100 Hz .. 384 kHz, as the main window clamps them.
        private bool CheckBwGrid()
        {
            return ReadPresetGrid(grdBwPreset, "bandwidth", 100, 384000, ref bwPresetVect, ref bwEnPresVect);
        }

        private bool CheckStepGrid()
        {
            return ReadPresetGrid(grdStepPreset, "step", 1, int.MaxValue, ref stepPresetVect, ref stepEnPresVect);
        }

        /// <summary>
        /// Reads a preset grid into new value and enable vectors, in rising order of value. A value
        /// that is not a whole number within min..max, or a value given twice, is refused with a
        /// message and the vectors stay as they were.
        /// </summary>
        private static bool ReadPresetGrid(DataGridView grid, string what, int min, int max, ref int[] values, ref int[] enables)
        {
            List<KeyValuePair<int, int>> presets = new List<KeyValuePair<int, int>>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                int value;
                if (!int.TryParse(Convert.ToString(row.Cells[1].Value), NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value)
                    || value < min || value > max)
                {
                    MessageBox.Show(String.Format("Invalid {0} preset at row {1}: a whole number from {2} to {3} Hz is needed.", what, row.Index + 1, min, max),
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (presets.Exists(p => p.Key == value))
                {
                    MessageBox.Show("Duplicates are not allowed in bw/step preset table\nPlease check the preset table in setup window.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                presets.Add(new KeyValuePair<int, int>(value, Convert.ToBoolean(row.Cells[0].Value) ? 1 : 0));
            }
            presets.Sort((a, b) => a.Key.CompareTo(b.Key));

            values = new int[presets.Count];
            enables = new int[presets.Count];
            for (int i = 0; i < presets.Count; i++)
            {
                values[i] = presets[i].Key;
                enables[i] = presets[i].Value;
            }
            return true;
        }

        // CheckBwGrid/CheckStepGrid keep the vectors in rising order: the grids show that order.
        private void SortBwPresetGrid()
        {
            LoadBwGrid();
        }

        private void SortStepPresetGrid()
        {
            LoadStepGrid();
        }

        private string BwPresetVectorToString()
        {
            return SettingsUtilities.PresetVectorToString(bwPresetVect);
        }

        private string BwEnPresetVectorToString()
        {
            return SettingsUtilities.PresetVectorToString(bwEnPresVect);
        }

        private string StepPresetVectorToString()
        {
            return SettingsUtilities.PresetVectorToString(stepPresetVect);
        }

        private string StepEnPresetVectorToString()
        {
            return SettingsUtilities.PresetVectorToString(stepEnPresVect);
        }

        /// <summary>
        /// Shows the LO, tune, mode and bandwidth columns of one channel in the band preset grid.
        /// </summary>
        private void SetPresetTableVisibleCh(int ch)
        {
            bool ch1 = (ch == 1);
            colPresetCh1LO.Visible = colPresetCh1Tune.Visible = colPresetCh1Mode.Visible = colPresetCh1Bw.Visible = ch1;
            colPresetCh2LO.Visible = colPresetCh2Tune.Visible = colPresetCh2Mode.Visible = colPresetCh2Bw.Visible = !ch1;
        }

        #endregion

        #region Audio, CAT and serial checks

        private ComboBox[] AudioDeviceCombos
        {
            get
            {
                return new ComboBox[] { comboOutputDevice, comboAuxOut00, comboAuxOut01, comboAuxOut02, comboAuxOut03,
                                        comboAuxOut10, comboAuxOut11, comboAuxOut12, comboAuxOut13 };
            }
        }

        /// <summary>
        /// Every output in use must name a device: the main one when the sound card is used, and
        /// each enabled auxiliary output. Without audio devices there is nothing to choose.
        /// </summary>
        private bool CheckAudioSettings()
        {
            if (AudioDevicesList.Length == 0)
                return true;

            CheckBox[] used = { chkUseSoundCard, chkAuxOut00, chkAuxOut01, chkAuxOut02, chkAuxOut03,
                                chkAuxOut10, chkAuxOut11, chkAuxOut12, chkAuxOut13 };
            ComboBox[] devices = AudioDeviceCombos;
            for (int i = 0; i < used.Length; i++)
            {
                if (used[i].Checked && devices[i].SelectedIndex < 0)
                {
                    MessageBox.Show(String.Format("Choose an audio device for \"{0}\".", used[i].Text), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        // The CAT controls, channel 1 receivers 1-4 then channel 2 receivers 1-4.
        private CheckBox[] CatCheckBoxes
        {
            get { return new CheckBox[] { chkCatCh1Rx1, chkCatCh1Rx2, chkCatCh1Rx3, chkCatCh1Rx4, chkCatCh2Rx1, chkCatCh2Rx2, chkCatCh2Rx3, chkCatCh2Rx4 }; }
        }

        private ComboBox[] CatPortCombos
        {
            get { return new ComboBox[] { comboCatPortCh1Rx1, comboCatPortCh1Rx2, comboCatPortCh1Rx3, comboCatPortCh1Rx4, comboCatPortCh2Rx1, comboCatPortCh2Rx2, comboCatPortCh2Rx3, comboCatPortCh2Rx4 }; }
        }

        private ComboBox[] CatBaudCombos
        {
            get { return new ComboBox[] { comboBaudRateCh1Rx1, comboBaudRateCh1Rx2, comboBaudRateCh1Rx3, comboBaudRateCh1Rx4, comboBaudRateCh2Rx1, comboBaudRateCh2Rx2, comboBaudRateCh2Rx3, comboBaudRateCh2Rx4 }; }
        }

        /// <summary>
        /// Compares the saved CAT settings of the first channel's four receivers with the dialog.
        /// The CAT settings are saved only while the CAT group is usable.
        /// </summary>
        private bool CheckCATSettingsChanged(bool[] active, string[] portName, string[] baudRate)
        {
            if (!grpCAT.Enabled)
                return false;
            for (int i = 0; i < 4; i++)
            {
                if ((active[i] != CatCheckBoxes[i].Checked) || (portName[i] != CatPortCombos[i].Text) || (baudRate[i] != CatBaudCombos[i].Text))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the saved CAT settings of receiver ch_id on channel rx_id. A CAT that was active on
        /// a port this computer no longer has comes back off.
        /// </summary>
        private void CheckCatEnabled(int ch_id, int rx_id, string portName)
        {
            int idx = rx_id * 4 + ch_id;
            ComboBox port = CatPortCombos[idx];
            ComboBox baud = CatBaudCombos[idx];
            // A receiver never saved has no port name yet.
            bool portPresent = portName != null && port.Items.Contains(portName);
            if (portPresent)
                port.SelectedItem = portName;
            string baudStr = CAT_BaudrateV[rx_id, ch_id].ToString();
            if (baud.Items.Contains(baudStr))
                baud.SelectedItem = baudStr;
            CatCheckBoxes[idx].Checked = CAT_ActiveV[rx_id, ch_id] && portPresent;
        }

        /// <summary>
        /// Lists the serial ports for the RS232 receiver interface; without any it cannot be enabled.
        /// </summary>
        private void Check232Enabled()
        {
            string[] ports = SerialPort.GetPortNames();
            comboSerial.Items.Clear();
            comboSerial.Items.AddRange(ports);
            chkEnable232.Enabled = (ports.Length > 0);
            if (!chkEnable232.Enabled)
                chkEnable232.Checked = false;
        }

        private bool CheckEibiFile()
        {
            return File.Exists(txtEibiFilePath.Text.Trim());
        }

        private bool CheckSkedsFile()
        {
            return File.Exists(txtSkedsFilePath.Text.Trim());
        }

        #endregion

        #region Panadapter and recording choices

        /// <summary>
        /// Index 1 is the generic panadapter, 2 the FT991, whose fixed IF is shown in the IF fields.
        /// </summary>
        private void comboBoxIF_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadPanProp = (comboBoxIF.SelectedIndex == 2) ? FT991Pan : genericPan;
            if (comboBoxIF.SelectedIndex == 2)
            {
                numPanAdapterIFAM.Value = FT991Pan.PanAdapterIF_AM;
                numPanAdapterIFCW.Value = FT991Pan.PanAdapterIF_CW;
                numPanAdapterIFLSB.Value = FT991Pan.PanAdapterIF_LSB;
                numPanAdapterIFUSB.Value = FT991Pan.PanAdapterIF_USB;
                numPanAdapterIFFM.Value = FT991Pan.PanAdapterIF_FM;
                numPanAdapterIFWFM.Value = FT991Pan.PanAdapterIF_WFM;
                chkPanAdapterRevIF.Checked = FT991Pan.PanAdapterReverseIF;
            }
        }

        private void cmbRecExtIOThreadSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            recExtIOThreadSpeedIdx = cmbRecExtIOThreadSpeed.SelectedIndex;
        }

        /// <summary>
        /// The user's choice of a DRM schedule of one's own asks for it: the INI file in a file
        /// dialog, the URL in an input box. Cancel keeps the one stored before.
        /// </summary>
        private void comboDRM_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboDRM.SelectedIndex == (int)DrmSchedules.IniFile)
            {
                using (OpenFileDialog dialog = new OpenFileDialog { Title = "DRM schedule", Filter = "INI files (*.ini)|*.ini|All files (*.*)|*.*" })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        drmSourceSetting_IniFile = dialog.FileName;
            }
            else if (comboDRM.SelectedIndex == (int)DrmSchedules.CustomUrl)
            {
                string url = Microsoft.VisualBasic.Interaction.InputBox("Schedule URL", "DRM schedule", drmSourceSetting_CustomUrl);
                if (url != "")
                    drmSourceSetting_CustomUrl = url;
            }
        }

        #endregion

        #region Preselector tables (ExtIO)

        // comboExtIO: 0 no table, 1 the SFE table, 2 the SPF08 (or FDM-S3) preselector table.
        private void EnableExtIOTable()
        {
            grpSfe.Enabled = (comboExtIO.SelectedIndex == 1);
            grpSpf08.Enabled = (comboExtIO.SelectedIndex == 2);
        }

        // The columns of the preselector table file: filter Id 1-8 (bit Id-1 of the ExtIO byte),
        // Enabled, StartFreq and StopFreq in Hz.
        private static DataTable NewSpf08Table()
        {
            DataTable table = new DataTable("PreselTable");
            table.Columns.Add("Id");
            table.Columns.Add("Enabled");
            table.Columns.Add("StartFreq");
            table.Columns.Add("StopFreq");
            return table;
        }

        // The columns of the SFE table file: StartFreq and StopFreq in Hz, ExtIO the output byte.
        private static DataTable NewSfeTable()
        {
            DataTable table = new DataTable("SfeTable");
            table.Columns.Add("StartFreq");
            table.Columns.Add("StopFreq");
            table.Columns.Add("ExtIO");
            return table;
        }

        private static int CellHz(object value)
        {
            return Convert.ToInt32(Convert.ToDouble(value));
        }

        /// <summary>
        /// Shows a preselector table file. Only a table read from a file is saved back on Apply.
        /// </summary>
        private void LoadSPF08Table(string path)
        {
            if (!File.Exists(path))
                return;
            DataTable table = NewSpf08Table();
            table.ReadXml(path);

            EnableCtrl = false;
            grdSpf08.Rows.Clear();
            foreach (DataRow r in table.Rows)
                grdSpf08.Rows.Add(Convert.ToString(r["Id"]), Convert.ToBoolean(r["Enabled"]),
                                  Convert.ToInt32(r["StartFreq"]).ToString(FREQ_FORMAT_HZ), Convert.ToInt32(r["StopFreq"]).ToString(FREQ_FORMAT_HZ));
            EnableCtrl = true;
            spf08TableLoaded = true;
        }

        /// <summary>
        /// Shows an SFE table file, one check column per bit of the ExtIO byte.
        /// </summary>
        private void LoadSFETable(string path)
        {
            if (!File.Exists(path))
                return;
            DataTable table = NewSfeTable();
            table.ReadXml(path);

            EnableSFEGridValChanged = false;
            grdSfe.Rows.Clear();
            foreach (DataRow r in table.Rows)
            {
                object[] cells = new object[10];
                cells[0] = Convert.ToInt32(r["StartFreq"]).ToString(FREQ_FORMAT_HZ);
                cells[1] = Convert.ToInt32(r["StopFreq"]).ToString(FREQ_FORMAT_HZ);
                int extIO = Convert.ToInt32(r["ExtIO"]);
                for (int bit = 0; bit < 8; bit++)
                    cells[2 + bit] = (extIO & (1 << bit)) != 0;
                grdSfe.Rows.Add(cells);
            }
            EnableSFEGridValChanged = true;
            sfeTableLoaded = true;
        }

        private DataTable GenerateSPF08Table()
        {
            DataTable table = NewSpf08Table();
            foreach (DataGridViewRow row in grdSpf08.Rows)
                table.Rows.Add(Convert.ToString(row.Cells[0].Value), Convert.ToBoolean(row.Cells[1].Value).ToString(),
                               CellHz(row.Cells[2].Value), CellHz(row.Cells[3].Value));
            return table;
        }

        private DataTable GenerateSFETable()
        {
            DataTable table = NewSfeTable();
            foreach (DataGridViewRow row in grdSfe.Rows)
            {
                int extIO = 0;
                for (int bit = 0; bit < 8; bit++)
                    if (Convert.ToBoolean(row.Cells[2 + bit].Value))
                        extIO |= 1 << bit;
                table.Rows.Add(CellHz(row.Cells[0].Value), CellHz(row.Cells[1].Value), extIO);
            }
            return table;
        }

        private void SavePreselTable(DataTable table, string path)
        {
            table.WriteXml(path);
        }

        // Start and stop of every row must be frequencies, start not above stop.
        private static bool CheckRanges(DataGridView grid, int startCol, int stopCol, string tableName)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                double start, stop;
                if (!Double.TryParse(Convert.ToString(row.Cells[startCol].Value), out start) ||
                    !Double.TryParse(Convert.ToString(row.Cells[stopCol].Value), out stop) || start > stop)
                {
                    MessageBox.Show(String.Format("Error in the {0} at row {1}.", tableName, row.Index + 1), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the preselector table was read and every row is valid (filter 1-8, a range).
        /// </summary>
        private bool CheckSPF08Table()
        {
            if (!spf08TableLoaded)
                return false;
            foreach (DataGridViewRow row in grdSpf08.Rows)
            {
                int id;
                if (!int.TryParse(Convert.ToString(row.Cells[0].Value), out id) || id < 1 || id > 8)
                {
                    MessageBox.Show(String.Format("Error in the preselector table at row {0}: choose a filter from 1 to 8.", row.Index + 1), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return CheckRanges(grdSpf08, colStartFreqSpf08.Index, colStopFreqSpf08.Index, "preselector table");
        }

        private bool CheckSFETable()
        {
            return sfeTableLoaded && CheckRanges(grdSfe, colStartFreqSfe.Index, colStopFreqSfe.Index, "SFE table");
        }

        /// <summary>
        /// Reformats an edited frequency and keeps start not above stop, moving the other edge as
        /// the SFE table does.
        /// </summary>
        private void ManageSPF08GrdValChanged(DataGridViewCellEventArgs e)
        {
            if (!EnableCtrl || e.RowIndex < 0 || (e.ColumnIndex != colStartFreqSpf08.Index && e.ColumnIndex != colStopFreqSpf08.Index))
                return;

            EnableCtrl = false;
            DataGridViewRow row = grdSpf08.Rows[e.RowIndex];
            double value;
            if (!Double.TryParse(Convert.ToString(row.Cells[e.ColumnIndex].Value), out value))
            {
                MessageBox.Show(String.Format("Invalid frequency value at row {0}", row.Index + 1), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                row.Cells[e.ColumnIndex].Value = value.ToString(FREQ_FORMAT_HZ);
                double start, stop;
                if (Double.TryParse(Convert.ToString(row.Cells[colStartFreqSpf08.Index].Value), out start) &&
                    Double.TryParse(Convert.ToString(row.Cells[colStopFreqSpf08.Index].Value), out stop) && start > stop)
                {
                    if (e.ColumnIndex == colStartFreqSpf08.Index)
                        row.Cells[colStopFreqSpf08.Index].Value = (start + 1000).ToString(FREQ_FORMAT_HZ);
                    else
                        row.Cells[colStartFreqSpf08.Index].Value = (stop - 1000).ToString(FREQ_FORMAT_HZ);
                }
            }
            EnableCtrl = true;
        }

        // A filter chosen in the grid counts at once, not only when the cell is left.
        private void comboBoxCellPreselSPF8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (grdSpf08.IsCurrentCellDirty)
                grdSpf08.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private static string AskTableFile(FileDialog dialog, IWin32Window owner)
        {
            dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : null;
        }

        private void LoadSPF08TableFromFile()
        {
            string file;
            using (OpenFileDialog dialog = new OpenFileDialog())
                file = AskTableFile(dialog, this);
            if (file == null)
                return;
            try { LoadSPF08Table(file); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void SaveSPF08TableToFile()
        {
            if (!CheckSPF08Table())
                return;
            string file;
            using (SaveFileDialog dialog = new SaveFileDialog())
                file = AskTableFile(dialog, this);
            if (file != null)
                SavePreselTable(GenerateSPF08Table(), file);
        }

        private void LoadSFETableFromFile()
        {
            string file;
            using (OpenFileDialog dialog = new OpenFileDialog())
                file = AskTableFile(dialog, this);
            if (file == null)
                return;
            try { LoadSFETable(file); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void SaveSFETableToFile()
        {
            if (!CheckSFETable())
                return;
            string file;
            using (SaveFileDialog dialog = new SaveFileDialog())
                file = AskTableFile(dialog, this);
            if (file != null)
                SavePreselTable(GenerateSFETable(), file);
        }

        #endregion

        #region Frequency configuration table

        // The columns of the configuration table file; the main window reads them by position.
        private static readonly string[] ConfigTableColumns =
        {
            "Start Frequency", "Stop Frequency", "Frequency Step", "Change demodulation", "Demodulation",
            "Change filter BW", "Filter BW", "Attenuation", "LP30MHz", "ExtIO", "Offset", "DwConv",
            "HfBias1_S3", "VhfBias2_S3", "DcmBias_S3"
        };

        /// <summary>
        /// Reads the configuration table file and shows it: a switch column as a check box (an
        /// empty cell, which leaves the setting alone, stays empty), the mode id as its name (an
        /// id out of the list as mode 0, as the main window takes it). Only a table read from its
        /// file is saved back.
        /// </summary>
        private void LoadConfigTable(string path, DataTable table)
        {
            table.Clear();
            if (table.Columns.Count == 0)
                foreach (string column in ConfigTableColumns)
                    table.Columns.Add(column);
            if (!File.Exists(path))
                return;
            table.ReadXml(path);

            gridConfig.Rows.Clear();
            foreach (DataRow r in table.Rows)
            {
                object[] cells = new object[ConfigTableColumns.Length];
                for (int c = 0; c < cells.Length; c++)
                {
                    string text = Convert.ToString(r[c]);
                    if (gridConfig.Columns[c] is DataGridViewCheckBoxColumn)
                        cells[c] = (text == "") ? null : (object)Convert.ToBoolean(text);
                    else if (c == colConfigDemod.Index)
                    {
                        int mode;
                        if (!int.TryParse(text, out mode) || mode < 0 || mode >= Management.ModeNameVector.Length)
                            mode = 0;
                        cells[c] = Management.ModeNameVector[mode];
                    }
                    else
                        cells[c] = text;
                }
                gridConfig.Rows.Add(cells);
            }
            configTableLoaded = true;
        }

        /// <summary>
        /// Takes the grid's rows into the table and writes it to the file.
        /// </summary>
        private void SaveConfigTable(string path, ref DataTable table, bool commitEdits)
        {
            if (commitEdits)
                gridConfig.EndEdit();
            table.Clear();
            foreach (DataGridViewRow row in gridConfig.Rows)
            {
                if (row.IsNewRow)
                    continue;
                object[] values = new object[ConfigTableColumns.Length];
                for (int c = 0; c < values.Length; c++)
                {
                    object v = row.Cells[c].Value;
                    if (gridConfig.Columns[c] is DataGridViewCheckBoxColumn)
                        values[c] = (v == null) ? "" : Convert.ToBoolean(v).ToString();
                    else if (c == colConfigDemod.Index)
                        values[c] = Math.Max(0, Array.IndexOf(Management.ModeNameVector, Convert.ToString(v))).ToString();
                    else
                        values[c] = Convert.ToString(v);
                }
                table.Rows.Add(values);
            }
            table.WriteXml(path);
        }

        /// <summary>
        /// True when the table was read and every row has a range (start not above stop), a step
        /// and an offset the main window can use.
        /// </summary>
        private bool CheckTable()
        {
            if (!configTableLoaded)
                return false;
            gridConfig.EndEdit();
            foreach (DataGridViewRow row in gridConfig.Rows)
            {
                if (row.IsNewRow)
                    continue;
                long start, stop;
                int step;
                double offset;
                if (!long.TryParse(Convert.ToString(row.Cells[0].Value), out start) || !long.TryParse(Convert.ToString(row.Cells[1].Value), out stop) || start > stop ||
                    !int.TryParse(Convert.ToString(row.Cells[2].Value), out step) || !Double.TryParse(Convert.ToString(row.Cells[10].Value), out offset))
                {
                    MessageBox.Show(String.Format("Error in the frequency configuration table at row {0}.", row.Index + 1), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        // A cell value that does not fit its column is shown empty instead of raising the grid's
        // error dialog.
        private void gridConfig_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        #endregion
    }
}
