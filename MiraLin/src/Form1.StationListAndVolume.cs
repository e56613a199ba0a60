/*
 * Builds the station memory table from checked memory files, keeps it sorted by frequency, and
 * uses it for frequency labels on the plotter, the web plotter and open demodulator forms. It also
 * opens the memory list or DX log windows and links the form's per-receiver volume, mute and
 * squelch controls to receiver state. InitStationList imports each checked file into
 * StationListTable and calls SortMemTable. It then calls SetAllPlotStat, which runs
 * SetRecvStatList once per receiver in HwFlux.VRXVector, while FindStation searches the same
 * sorted table around a mouse frequency. The two mute setters, SetAudioMute and the per-receiver
 * mute checkboxes, and GetVolFromIF/SetVolFromIF move the four receivers' mute, volume and channel
 * settings between the controls and RxIfVolInfo. GetAboutMsg maps numeric codes to version and
 * hardware strings for the about box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MB.Controls;

namespace MiraLin
{
    public partial class Form1 : System.Windows.Forms.Form, IRemoteCmd, InterfaceSetupForm
    {
        //=========================================================================================
        //INTERFACE GUI OBJECTS PROPERTIES AND EVENT HANDLERS
        //=========================================================================================
        private void pictHelp_MouseDown(object sender, MouseEventArgs e)
        {
            // Any exception raised while opening help or showing the tooltips is discarded here,
            // so the mouse handler itself never throws.
            try
            {
                if (e.Button == MouseButtons.Left) OpenHelpForm();
                // A right click pops up the existing tooltip text of several controls at once, as
                // a quick guide to the form.
                if (e.Button == MouseButtons.Right)
                {
                    int DispTime = 3000;
                    int LoopWaitTime = 50;
                    // Each balloon lasts DispTime plus a shrinking multiple of TimeShift, and a
                    // LoopWaitTime sleep runs between shows. The first lasts 3000 + 100*7 = 3700
                    // ms. The second starts about 50 ms later and lasts 3600 ms, so each later
                    // balloon closes about 50 ms before the one shown before it.
                    int TimeShift = LoopWaitTime * 2;

                    // Each control gets its own ToolTip instance so several balloons can be up
                    // together. The text is read from toolTip1, which already holds it for that
                    // control.
                    ToolTip WinCmbToolTip = new ToolTip();
                    Control WinCmb = this.btnVol;
                    WinCmbToolTip.Show(toolTip1.GetToolTip(WinCmb), WinCmb as IWin32Window, DispTime + (TimeShift * 7));
                    // This sleep runs on the UI thread, so the form does not respond during the
                    // short pauses between balloons.
                    Thread.Sleep(LoopWaitTime);

                    ToolTip NbrToolTip = new ToolTip();
                    Control NbrCb = this.lblFtune;
                    NbrToolTip.Show(toolTip1.GetToolTip(NbrCb), NbrCb as IWin32Window, DispTime + (TimeShift * 6));
                    Thread.Sleep(LoopWaitTime);
                    ToolTip NdrToolTip = new ToolTip();
                    Control NdrCb = this.comboMode;
                    NdrToolTip.Show(toolTip1.GetToolTip(NdrCb), NdrCb as IWin32Window, DispTime + (TimeShift * 5));
                    Thread.Sleep(LoopWaitTime);

                    ToolTip MuteChkToolTip = new ToolTip();
                    Control MuteChk = this.chkRx4Mute;
                    MuteChkToolTip.Show(toolTip1.GetToolTip(MuteChk), MuteChk as IWin32Window, DispTime + (TimeShift * 4));
                    Thread.Sleep(LoopWaitTime);

                    ToolTip sliderColorToolTip = new ToolTip();
                    Control sliderColorCtrl = this.colorSlider1;
                    sliderColorToolTip.Show(toolTip1.GetToolTip(sliderColorCtrl), sliderColorCtrl as IWin32Window, DispTime + (TimeShift * 3));
                    Thread.Sleep(LoopWaitTime);

                    ToolTip MemToolTip = new ToolTip();
                    Control MemBtn = this.btnMem;
                    MemToolTip.Show(toolTip1.GetToolTip(MemBtn), MemBtn as IWin32Window, DispTime + (TimeShift * 2));
                    Thread.Sleep(LoopWaitTime);

                    ToolTip PlotterToolTip = new ToolTip();
                    Control Plotter = this.plotter1;

                    ToolTip HistogramToolTip = new ToolTip();
                    Control Histogram = this.evrivexWaterfall1;
                    // The plotter and waterfall balloons appear only for controls that are visible
                    // and take their text from toolTip2. They are placed at fixed offsets inside
                    // the control and last 3000 + 100 = 3100 ms.
                    if (plotter1.Visible) PlotterToolTip.Show(toolTip2.GetToolTip(Plotter), Plotter as IWin32Window, 10, 10, DispTime + (TimeShift * 1));
                    if (evrivexWaterfall1.Visible) HistogramToolTip.Show(toolTip2.GetToolTip(Histogram), Histogram as IWin32Window, 20, 10, DispTime + (TimeShift * 1));
                    Thread.Sleep(LoopWaitTime);

                }
            }
            catch { }
        }
 
        //
        //=========================================================================================
        //MISC FUNCTIONS
        //=========================================================================================
        private void OpenHelpForm()
        {
            // The help form is shown modeless, so LanguageCode is read back right after Show
            // returns. It therefore gets the value the form holds at that moment, not a later
            // choice made in the form.
            HelpForm hlpF = new HelpForm(LanguageCode, AppInstalledName);
            hlpF.Show();
            LanguageCode = hlpF.LanguageCode;
        }
        //
        //=========================================================================================
        //STATIONS AND GRAPH FILTERS
        //=========================================================================================
        private void InitStationList(DataTable MemFileListTable)
        {
            // StationListTable is rebuilt from nothing on every call, and its seven columns all
            // hold text. Frequency is stored in Hz, the colour parts are hex strings taken from
            // the memory file's list entry, and List is set to "0" for imported rows.
            StationListTable = new DataTable("Station Memory");
            StationListTable.Columns.Add("Frequency(Hz)");
            StationListTable.Columns.Add("Name");
            StationListTable.Columns.Add("Demod");
            StationListTable.Columns.Add("DispColorR");
            StationListTable.Columns.Add("DispColorG");
            StationListTable.Columns.Add("DispColorB");
            StationListTable.Columns.Add("List");

            long Freq = 0;
            string Name = "";
            string Demod = "";


            //==========================================================================
            // Important!
            // Change locale  culture before importing Excel file
            // If this not done - error cannuse double type can be onbtained on location where european separators are used
            //==========================================================================
            System.Globalization.CultureInfo activeCul = Thread.CurrentThread.CurrentCulture;
            // The current culture is restored both after the loop and in the catch block below.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-us");
            //==========================================================================

            foreach (DataRow FileRow in MemFileListTable.Rows)
            {
                string FileName = "";
                bool IsChecked = false;
                // In each MemFileListTable row, column 0 holds the file path and column 1 the
                // checked flag. The row's own colour columns give the display colour for every
                // station read from that file.
                FileName = Convert.ToString(FileRow[0]);
                IsChecked = Convert.ToBoolean(FileRow[1]);
                string R = Convert.ToString(FileRow["DispColorR"]);
                string G = Convert.ToString(FileRow["DispColorG"]);
                string B = Convert.ToString(FileRow["DispColorB"]);
                // Unchecked files are skipped entirely and add no stations.
                if (IsChecked)
                {
                    DataTable file_data = new DataTable("Memory Table");
                    file_data.Columns.Add("Frequency");
                    file_data.Columns.Add("Name");

                    file_data.Columns.Add("DispColorR");
                    file_data.Columns.Add("DispColorG");
                    file_data.Columns.Add("DispColorB");
                    try
                    {
                        file_data = new DataTable("Memory Table");
                        file_data.Columns.Add("Id");
                        file_data.Columns.Add("Frequency");
                        file_data.Columns.Add("Name");
                        file_data.Columns.Add("Mode");
                        file_data.Columns.Add("Status");

                        DataSet excelDataSet = new DataSet();
                        excelDataSet = ExcelXmlManagementcs.ImportExcelXML(FileName, true, true);
                        // The stations come from the first table returned by the import. Its
                        // columns decide which of three layouts below is read.
                        file_data = excelDataSet.Tables[0];

                        //4 COLUMNS XML
                        if (file_data.Columns.Contains("Id") || file_data.Columns.Contains("Status"))
                        {
                            foreach (DataRow row in file_data.Rows)
                            {
                                string status = Convert.ToString(row["Status"]);
                                if (status == "Used")
                                {
                                    // The file frequency is multiplied by 1000 and rounded to a
                                    // long, so a file value of 7055.5 becomes 7055500 Hz in the
                                    // table.
                                    Freq = Convert.ToInt64(Convert.ToDouble(row["Frequency"]) * 1000);
                                    Name = Convert.ToString(row["Name"]);
                                    Name = Name.TrimEnd();
                                    Demod = Convert.ToString(row["Mode"]);
                                    StationListTable.Rows.Add(Freq, Name, Demod, R, G, B, "0");
                                }
                            }
                        }
                        else
                        {
                            //2 Col List (Station Name - Freq)
                            if (file_data.Columns.Count == 2)
                            {
                                foreach (DataRow row in file_data.Rows)
                                {
                                    Freq = Convert.ToInt64(Convert.ToDouble(row[0]) * 1000);
                                    Name = Convert.ToString(row[1]);
                                    StationListTable.Rows.Add(Freq, Name, "", R, G, B, "0");
                                }
                            }
                            //3 Col List (Station Name - Freq - Mode)
                            if (file_data.Columns.Count == 3)
                            {
                                foreach (DataRow row in file_data.Rows)
                                {
                                    Freq = Convert.ToInt64(Convert.ToDouble(row[0]) * 1000);
                                    Name = Convert.ToString(row[1]);
                                    Demod = Convert.ToString(row[2]);
                                    StationListTable.Rows.Add(Freq, Name, Demod, R, G, B, "0");
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        Thread.CurrentThread.CurrentCulture = activeCul;
                        MessageBox.Show("Memory file error.\n\n" + ex.Message + "\n\n" + ex.StackTrace, "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }

            //Restore
            Thread.CurrentThread.CurrentCulture = activeCul;
            // After all files are read, the table is sorted and the open list window is given the
            // new table. Plot labels are refreshed only in MousePos or FreqRange mode, and the
            // grid is then filled.
            SortMemTable();
            if (MemListFormOpen) MemListForm.InitGrid(StationListTable);
            if (labelDisplayMode == LabelsDisplayModes.MousePos || labelDisplayMode == LabelsDisplayModes.FreqRange)
                SetAllPlotStat();

            InitMemoryDataGridView(StationListTable);
        }
        private void SortMemTable()
        {
            // Copies every row into parallel arrays, sorts them together by frequency, and
            // rewrites the table in that order.
            int MemRowCount = StationListTable.Rows.Count;
            long[] MemFreq = new long[MemRowCount];
            String[] MemName = new String[MemRowCount];
            String[] MemMode = new String[MemRowCount];

            String[] MemColorR = new String[MemRowCount];
            String[] MemColorG = new String[MemRowCount];
            String[] MemColorB = new String[MemRowCount];
            int[] MemListItem = new int[MemRowCount];

            for (int i = 0; i < MemRowCount; i++)
            {
                DataRow FileRow = StationListTable.Rows[i];
                MemFreq[i] = Convert.ToInt64(Convert.ToDouble(FileRow[0]));
                MemName[i] = Convert.ToString(FileRow[1]);
                MemMode[i] = Convert.ToString(FileRow[2]);
                MemColorR[i] = Convert.ToString(FileRow["DispColorR"]);
                MemColorG[i] = Convert.ToString(FileRow["DispColorG"]);
                MemColorB[i] = Convert.ToString(FileRow["DispColorB"]);
                // The List value must fit the 16-bit range of Convert.ToInt16.
                MemListItem[i] = Convert.ToInt16(FileRow[6]);
            }
            //***************
            long Ftemp;
            String Nametemp = "";
            String Modetemp = "";
            String temp_R = "";
            String temp_G = "";
            String temp_B = "";
            int temp_ListItem = 0;
            Boolean sorted = false;
            int k;
            // Bubble sort: each pass swaps adjacent out-of-order entries in all seven arrays at
            // once, and the loop stops after a pass with no swap. For 7100, 7050, 7000, pass one
            // gives 7050, 7000, 7100, pass two gives 7000, 7050, 7100, and pass three swaps
            // nothing. Because the test is a strict greater-than, equal frequencies keep their
            // order and end up next to each other, which FindStation's duplicate scan relies on.
            while (!sorted)
            {
                sorted = true;
                for (k = 0; k < MemRowCount - 1; k++)
                {
                    if (MemFreq[k] > MemFreq[k + 1])
                    {
                        Ftemp = MemFreq[k];
                        Nametemp = MemName[k];
                        Modetemp = MemMode[k];

                        temp_R = MemColorR[k];
                        temp_G = MemColorG[k];
                        temp_B = MemColorB[k];
                        temp_ListItem = MemListItem[k];


                        MemFreq[k] = MemFreq[k + 1];
                        MemName[k] = MemName[k + 1];
                        MemMode[k] = MemMode[k + 1];

                        MemColorR[k] = MemColorR[k + 1];
                        MemColorG[k] = MemColorG[k + 1];
                        MemColorB[k] = MemColorB[k + 1];
                        MemListItem[k] = MemListItem[k + 1];


                        MemFreq[k + 1] = Ftemp;
                        MemName[k + 1] = Nametemp;
                        MemMode[k + 1] = Modetemp;

                        MemColorR[k + 1] = temp_R;
                        MemColorG[k + 1] = temp_G;
                        MemColorB[k + 1] = temp_B;
                        MemListItem[k + 1] = temp_ListItem;

                        sorted = false;
                    }
                }
            }
            // The table is cleared only after every value has been copied out, so no row is lost
            // in the rewrite.
            StationListTable.Rows.Clear();
            for (int i = 0; i < MemRowCount; i++)
            {
                // Frequencies are written back with group separators of the current culture, so
                // 7055500 becomes "7,055,500" under en-us. Zero is written as "0".
                StationListTable.Rows.Add(MemFreq[i].ToString("###,###,###,##0"), MemName[i],
                                          MemMode[i], MemColorR[i], MemColorG[i], MemColorB[i], MemListItem[i]);
            }
        }
        //==================================================================================
        private Boolean FindStation(long freq,
                                    ref string StationName,
                                    ref string StationFrequencyString,
                                    ref int st_count,
                                    ref Color statColor)
        {
            // Returns true on the first table row whose frequency lies strictly within
            // MousePosTolerance of freq. When nothing is found, statColor and
            // StationFrequencyString are left unchanged, StationName becomes empty and st_count
            // stays 0.
            Boolean fnd = false;
            StationName = "";
            st_count = 0;

            // The search runs only when station finding is enabled and labels are shown on the
            // main display (Main or MainAndIF).
            if (EnableFindStation)
            {
                if (labelDisplay == LabelsDisplay.Main || labelDisplay == LabelsDisplay.MainAndIF)
                {
                    for (int i = 0; i < StationListTable.Rows.Count; i++)
                    {
                        // Once a match is found, the outer loop ends at the next row, so only the
                        // lowest matching frequency is reported.
                        if (fnd) break;
                        DataRow FileRow = StationListTable.Rows[i];
                        long stat_freq = Convert.ToInt64(Convert.ToDouble(FileRow[0]));
                        string stat_NameStr = Convert.ToString(FileRow[1]);

                        // Both bounds are exclusive. With a tolerance of 500 and freq 7055000,
                        // stations from 7054501 to 7055499 Hz match.
                        if ((stat_freq < (freq + MousePosTolerance)) && (stat_freq > (freq - MousePosTolerance)))
                        {
                            fnd = true;
                            st_count++;
                            StationName = stat_NameStr;

                            String R = Convert.ToString(FileRow["DispColorR"]);
                            String G = Convert.ToString(FileRow["DispColorG"]);
                            String B = Convert.ToString(FileRow["DispColorB"]);
                            // The colour parts are hex strings, so "FF" gives 255. A part above
                            // "FF" makes Color.FromArgb throw.
                            statColor = Color.FromArgb(Convert.ToInt32(R, 16), Convert.ToInt32(G, 16), Convert.ToInt32(B, 16));

                            // In Hz mode FreqFormatStr is used. Otherwise the value is shown in
                            // kHz, so 7055500 becomes "7,055.5kHz" under en-us.
                            if (FreqMeasUnit == FreqUnits.Hz)
                                StationFrequencyString = stat_freq.ToString(FreqFormatStr) + "Hz";
                            else
                            {
                                double FreqKhz = stat_freq / 1000.0;
                                StationFrequencyString = FreqKhz.ToString("###,##0.###") + "kHz";
                            }

                            //Look For multiple stations with same freq
                            Boolean checkForMore = true;
                            // Only the rows right after the match are scanned, and the scan stops
                            // at the first different frequency. This works because SortMemTable
                            // keeps equal frequencies next to each other.
                            for (int j = i + 1; j < StationListTable.Rows.Count; j++)
                            {
                                if (!checkForMore) break;
                                DataRow SecRow = StationListTable.Rows[j];
                                long sec_stat_freq = Convert.ToInt64(Convert.ToDouble(SecRow[0]));
                                string sec_stat_NameStr = Convert.ToString(SecRow[1]);
                                if (sec_stat_freq == stat_freq)
                                {
                                    // Rows on the same frequency whose name differs from the first
                                    // match are added on new lines and counted in st_count. Rows
                                    // repeating the first name are skipped.
                                    if (stat_NameStr != sec_stat_NameStr)
                                    {
                                        StationName = StationName + "\n" + sec_stat_NameStr;
                                        st_count++;
                                    }
                                }
                                else
                                {
                                    checkForMore = false;
                                }


                            }

                        }
                    }
                }
            }
            return fnd;
        }
        //
        //==========================================================
        //==========================================================
        //CALLBACK
        //==========================================================
        public int StationListCloseCb()
        {
            // Called by the station list window when it closes, so the next OpenMemStazList call
            // creates a fresh window.
            MemListFormOpen = false;
            return 0;
        }

        //======================================================================================
        //Opens Memory Station List or Dx Log Form
        //======================================================================================
        void OpenMemStazList()
        {
            // Memory file, EiBi and SWSkeds modes share the station list window. Every other
            // memory type opens the DX log window together with the cluster interface window.
            if (memoryType == MemoryTypes.MemFile || memoryType == MemoryTypes.EiBi || memoryType == MemoryTypes.SWSkeds)
            {
                //==================================================================================
                if (!MemListFormOpen)
                {
                    // The last argument is true only in EiBi mode.
                    MemListForm = new StationListForm("", FreqMeasUnit, StationListTable, StationListCloseCb, SetFreqFromClickCb,
                                                        memoryType == MemoryTypes.EiBi);
                    MemListForm.TopMost = StayOnTopWinMemLog;
                    MemListForm.Show();
                    MemListFormOpen = true;
                }
                else
                {
                    // An already open window is restored if minimized and brought forward, instead
                    // of creating a second one.
                    if (MemListForm.WindowState == FormWindowState.Minimized)
                        MemListForm.WindowState = FormWindowState.Normal;
                    MemListForm.Activate();
                }
                //==================================================================================
            }
            else
            {
                if (!LogFormOpen)
                {
                    // The log window is filled with the current LogList as soon as it is shown,
                    // and it is filled again on each later open.
                    LogForm = new LogListForm("", DXClusterBandConfig, FreqMeasUnit, DxClusterUseUtcTime,
                                              SetFreqFromClickCb, CloseLogForm, ShowLogTimeout, ShowLogTime, MaxContactLength, ClearList);
                    LogForm.TopMost = StayOnTopWinMemLog;
                    LogForm.Show();
                    LogFormOpen = true;
                    LogForm.Activate();
                    LogForm.RefreshList(LogList);
                }
                else
                {
                    if (LogForm.WindowState == FormWindowState.Minimized)
                        LogForm.WindowState = FormWindowState.Normal;

                    LogForm.Activate();
                    LogForm.RefreshList(LogList);
                }
                RefreshList(LogList);

                if (!ClusterInterfaceOpen)
                {
                    // The cluster interface is opened or raised together with the log window. Its
                    // first flag is the inverse of CwSkimmerInterfaceEnabled.
                    ClusterInterface = new DxClientInterfaceForm("", !CwSkimmerInterfaceEnabled, ConnectToCluster,
                                                                CloseClusterConnection, SendComandToCluster,
                                                                CloseClusterInterfaceForm, UpdateDxClusterCommand,
                                                                DxClusterList, DxClusterHost, DxClusterPort, DxCommandsDefault);

                    ClusterInterface.TopMost = StayOnTopWinMemLog;
                    ClusterInterface.Show();
                    ClusterInterfaceOpen = true;
                }
                else
                {
                    if (ClusterInterface.WindowState == FormWindowState.Minimized)
                        ClusterInterface.WindowState = FormWindowState.Normal;

                    ClusterInterface.Activate();
                }
            }
        }

        public int UpdateDxClusterCommand(DxClusterCommands cmds)
        {
            // The fields are copied into a new DxClusterCommands, so the stored default does not
            // share the caller's object.
            DxCommandsDefault = new DxClusterCommands(cmds.Callsign, cmds.Cmd1, cmds.Cmd2, cmds.Cmd3, cmds.Cmd4);
            return 0;
        }

        //
        //===========PLOTTER STATIONS / MEMORY STATIONS=============================================
        //
        private void CbSetAllPlotStat()
        {
            // Called from other threads, it re-runs itself on the UI thread through Invoke, and
            // any exception from Invoke is discarded. On the UI thread it calls SetAllPlotStat
            // directly.
            if (plotter1.InvokeRequired)
            {
                SetAllPlotStatCb d = new SetAllPlotStatCb(CbSetAllPlotStat);
                try
                {
                    this.Invoke(d, new object[] { });
                }
                catch { }
            }
            else
            {
                SetAllPlotStat();
            }
        }

        private void SetAllPlotStat()
        {
            // Every receiver is passed in turn. Each pass rebuilds plotter1's single contact list
            // from the same table and plotter range, and the list is handed on to that receiver's
            // demodulator form.
            for (int RxIdx = 0; RxIdx < HwFlux.VRXVector.Length; RxIdx++)
            {
                SetRecvStatList(HwFlux.VRXVector[RxIdx]);
            }
        }
        private void SetRecvStatList(VRX RX)
        {

            // With labels turned off, plotter labels are hidden and the receiver's demodulator
            // form list is reset.
            if ((labelDisplayMode != LabelsDisplayModes.None))
            {
                if (memoryType == MemoryTypes.MemFile ||
                    memoryType == MemoryTypes.EiBi ||
                    memoryType == MemoryTypes.SWSkeds)
                {
                    long freq = 0;
                    if (RX.DemodFormOpen)
                    {
                        RX.DemodForm.ResetPlotContactList();
                    }

                    // Only stations whose frequency lies within plotter1's StartFreq..StopFreq,
                    // bounds included, become contacts. If StationListTable is null, plotter1's
                    // list is left as it was.
                    if (StationListTable != null)
                    {
                        plotter1.StationContactList = new List<StationContact>();
                        foreach (DataRow FileRow in StationListTable.Rows)
                        {
                            freq = Convert.ToInt64(Convert.ToDouble(FileRow[0]));

                            if ((freq >= plotter1.StartFreq) && (freq <= plotter1.StopFreq))
                            {
                                StationContact scont = new StationContact();
                                scont.Frequency = freq;
                                scont.Text = Convert.ToString(FileRow[1]);
                                // VectorIdx is the plot position computed for that frequency by
                                // GetPlotIdxStat.
                                scont.VectorIdx = GetPlotIdxStat(freq);
                                scont.DispColorR = Convert.ToInt32(Convert.ToString(FileRow["DispColorR"]), 16);
                                scont.DispColorG = Convert.ToInt32(Convert.ToString(FileRow["DispColorG"]), 16);
                                scont.DispColorB = Convert.ToInt32(Convert.ToString(FileRow["DispColorB"]), 16);

                                plotter1.StationContactList.Add(scont);
                            }
                        }
                    }
                }

                // In DX cluster mode the contacts come from LogList instead of the table. They all
                // use plotter1's ContactColor and the log's Receiver text, and Log.Freq is cast to
                // int.
                if (memoryType == MemoryTypes.DxCluster)
                {
                    plotter1.StationContactList = new List<StationContact>();

                    for (int i = 0; i < LogList.Count; i++)
                    {
                        DxLog Log = LogList[i];
                        if ((Log.Freq >= plotter1.StartFreq) && (Log.Freq <= plotter1.StopFreq))
                        {
                            StationContact scont = new StationContact();
                            scont.Frequency = (int) (Log.Freq);
                            scont.Text = Log.Receiver;
                            scont.VectorIdx = GetPlotIdxStat((int)Log.Freq);
                            scont.DispColorR = plotter1.ContactColor.R;
                            scont.DispColorG = plotter1.ContactColor.G;
                            scont.DispColorB = plotter1.ContactColor.B;

                            plotter1.StationContactList.Add(scont);
                        }
                    }

                }
                if (RX.DemodFormOpen)
                {
                    // The demodulator form receives the same list object that plotter1 holds.
                    RX.DemodForm.SetPlotStatList(plotter1.StationContactList);
                }

                // Labels are drawn on the plotter only in FreqRange mode with main-display labels.
                // In other modes the list is still built but not drawn.
                if ((labelDisplay == LabelsDisplay.Main || labelDisplay == LabelsDisplay.MainAndIF) &&
                     labelDisplayMode == LabelsDisplayModes.FreqRange)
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
                if (RX.DemodFormOpen)
                {
                    RX.DemodForm.ResetPlotContactList();
                }
            }
            //===================================
            // Update Web Client Plotter
            //===================================
            if (AudioStreamingEnabled)
            {
                // The web plotter gets a new list holding the same StationContact objects, so
                // later rebuilds of plotter1's list do not change it.
                plotterWeb.DisplayStationContactList = plotter1.DisplayStationContactList;
                plotterWeb.StationContactList = new List<StationContact>();
                foreach (StationContact sc in plotter1.StationContactList)
                {
                    plotterWeb.StationContactList.Add(sc);
                }
            }
        }
        //==========================================================
        //TOP BUTTONS
        //==========================================================
        //
        //==========================
        //  Save To Memory File
        //==========================
        private void OpenSaveToMemForm()
        {
            // The dialog gets 0 for Hz display and 1 for any other unit, along with the tuning
            // frequency and the current mode text.
            int freq_mode = (FreqMeasUnit == FreqUnits.Hz) ? 0 : 1;
            AddToMemForm AddMemForm = new AddToMemForm(ActiveRx.UI_TuningFreq, freq_mode, comboMode.Text);
            // Only a confirmed dialog in MemFile mode reloads the file list and stations, so
            // the new entry shows up right away.
            if (AddMemForm.ShowDialog() == DialogResult.OK)
                if (memoryType == MemoryTypes.MemFile)
                {
                    LoadMemFileList();
                    InitStationList(MemFileListTable);
                    SetAllPlotStat();
                }
        }

        //

        //Set Volume Mute
        //=======================================================================================================================
        private void SetAudioMute(Boolean val)
        {
            // Muting disables the volume panel and shows the speaker-off image on btnVol. Unmuting
            // enables the panel again and shows the normal speaker image.
            panVol.Enabled = !val;
            UI_AudioOff = val;
            if (val)
            {
                ControlBackgroundImg.SetGuiItemBackImage(btnVol, "BtnSpeakerOff");
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(btnVol, "BtnSpeaker");
            }
        }
        //
        public Int32 BtnVolCk()
        {
            // Toggles the mute state held in UI_AudioOff, and always returns 0.
            if (!UI_AudioOff)
            {
                SetAudioMute(true);
            }
            else
            {
                SetAudioMute(false);
            }
            return 0;
        }
        private int ToggleMuteOfSelectedVrx()
        {
            // Only the active receiver's mute checkbox is flipped, and only if that checkbox is
            // enabled. An index outside 0..3 changes nothing.
            switch (ActiveRx.RxIdx)
            {
                case 0:
                    if (chkRx1Mute.Enabled)
                    {
                        chkRx1Mute.Checked = !chkRx1Mute.Checked ? true : false;
                    }
                    break;
                case 1:
                    if (chkRx2Mute.Enabled)
                    {
                        chkRx2Mute.Checked = !chkRx2Mute.Checked ? true : false;
                    }
                    break;
                case 2:
                    if (chkRx3Mute.Enabled)
                    {
                        chkRx3Mute.Checked = !chkRx3Mute.Checked ? true : false;
                    }
                    break;
                case 3:
                    if (chkRx4Mute.Enabled)
                    {
                        chkRx4Mute.Checked = !chkRx4Mute.Checked ? true : false;
                    }
                    break;
                default:
                    break;
            }
            return 0;
        }
        //
        private void btnVol_Click(object sender, EventArgs e)
        {
            BtnVolCk();
        }
        //=====================================================================
        //MUTE PANEL EVENTS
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
        //TemporaryUnmute
        //Called by events of Mute Panel
        private void TemporaryUnmute()
        {
            // The flag is set before UnMuteReceivers runs, then the mute panel is hidden.
            UnmuteDuringMuteOnTx = true;
            UnMuteReceivers();
            panMute.Visible = false;
        }

        //
        //==========================================================================
        //Set Audio Volume
        //==========================================================================
        //Master 
        public void SetAudioVolume(VRX RX, int SoundCard, int Volume)
        {
            // Sound card 1 sets the first audio output volume and sound card 2 the second. Any
            // other number is ignored.
            if (SoundCard == 1)
                RX.UI_AudioOutVolume = Volume;
            if (SoundCard == 2)
                RX.UI_AudioOutVolume2 = Volume;

        }
        //
        private void BarMouseEnter(ColorSlider bar)
        {
            // While the mouse is over a slider, that slider is the form's active control. On
            // leave, the active control goes back to plotter1.
            ActiveControl = bar;
        }

        private void BarMouseLeave()
        {
            ActiveControl = plotter1;
        }
        private int SetVolFromIF(int RxIdx, RxIfVolInfo VolInfo)
        {
            // Copies mute, volume and left/right channel settings into the controls of receiver
            // 0..3. Unlike GetVolFromIF, no Enabled state is written, and an index outside 0..3
            // changes nothing.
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
                default:
                    break;
            }
            return 0;
        }
        private RxIfVolInfo GetVolFromIF(int RxIdx)
        {
            // For an index outside 0..3 the returned object keeps all its default field values.
            RxIfVolInfo VolInfo = new RxIfVolInfo();
            switch (RxIdx)
            {
                case 0:
                    VolInfo.Mute = chkRx1Mute.Checked;
                    VolInfo.Vol1 = barRx1Vol1.Value;
                    VolInfo.L = chkRx1Vol1L.Checked;
                    VolInfo.R = chkRx1Vol1R.Checked;
                    VolInfo.Vol1Enabled = barRx1Vol1.Enabled;
                    VolInfo.L_Enabled = chkRx1Vol1L.Enabled;
                    VolInfo.R_Enabled = chkRx1Vol1R.Enabled;
                    break;
                case 1:
                    VolInfo.Mute = chkRx2Mute.Checked;
                    VolInfo.Vol1 = barRx2Vol1.Value;
                    VolInfo.L = chkRx2Vol1L.Checked;
                    VolInfo.R = chkRx2Vol1R.Checked;
                    VolInfo.Vol1Enabled = barRx2Vol1.Enabled;
                    VolInfo.L_Enabled = chkRx2Vol1L.Enabled;
                    VolInfo.R_Enabled = chkRx2Vol1R.Enabled;
                    break;
                case 2:
                    VolInfo.Mute = chkRx3Mute.Checked;
                    VolInfo.Vol1 = barRx3Vol1.Value;
                    VolInfo.L = chkRx3Vol1L.Checked;
                    VolInfo.R = chkRx3Vol1R.Checked;
                    VolInfo.Vol1Enabled = barRx3Vol1.Enabled;
                    VolInfo.L_Enabled = chkRx3Vol1L.Enabled;
                    VolInfo.R_Enabled = chkRx3Vol1R.Enabled;
                    break;
                case 3:
                    VolInfo.Mute = chkRx4Mute.Checked;
                    VolInfo.Vol1 = barRx4Vol1.Value;
                    VolInfo.L = chkRx4Vol1L.Checked;
                    VolInfo.R = chkRx4Vol1R.Checked;
                    VolInfo.Vol1Enabled = barRx4Vol1.Enabled;
                    VolInfo.L_Enabled = chkRx4Vol1L.Enabled;
                    VolInfo.R_Enabled = chkRx4Vol1R.Enabled;
                    break;
                default:
                    break;
            }
            return VolInfo;
        }
        private void UpdateDemodFormVolInfo(int RxIdx)
        {
            // Nothing is sent when the receiver has no open demodulator form.
            if (HwFlux.VRXVector[RxIdx].DemodFormOpen)
            {
                RxIfVolInfo VolInfo = GetVolFromIF(RxIdx);
                HwFlux.VRXVector[RxIdx].DemodForm.SetVolInfo(VolInfo);
            }
        }
        //
        //
        //=======================VOLUMES AND RECEIVER CONTROLS===================================================
        private void SetAudioVol1Lbl(VRX RX, ColorSlider bar, Label lbl)
        {
            // The label shows the slider position as a percentage of its maximum, so Value 50 with
            // Maximum 200 gives "25%". In client mode the volume goes to ActiveRx rather than the
            // RX passed in.
            float pval = ((float)bar.Value / (float)bar.Maximum) * 100;
            lbl.Text = pval.ToString("##0") + "%";
            if (!ClientMode)
                SetAudioVolume(RX, 1, bar.Value);
            else
                ActiveRx.UI_AudioOutVolume = bar.Value;
        }
        private void SetAudioVol2Lbl(VRX RX, ColorSlider bar, Label lbl)
        {
            // Same percentage label as above, but the value always goes to the second audio output
            // of the given receiver.
            float pval = ((float)bar.Value / (float)bar.Maximum) * 100;
            lbl.Text = pval.ToString("##0") + "%";
            SetAudioVolume(RX, 2, bar.Value);
        }
        private void SetSqlLbl(VRX RX, ColorSlider bar, Label lbl)
        {
            // The slider value is shifted by 140 to give dBm, so a slider value of 20 gives -120
            // and the label "-120dBm".
            RX.UI_SquelchValue = bar.Value - 140;
            lbl.Text = String.Format("{0}dBm", RX.UI_SquelchValue.ToString("##0"));
        }
        //
        public void SetSquelch(float val)
        {
            // Sets the squelch on the active receiver only, without moving any slider or label.
            ActiveRx.UI_SquelchValue = val;
        }
        //==============================================================================
        //
        //===================================================
        //ABOUT BOX GENERAION OF ALL VARIABLE INFO STRINGS
        //===================================================
        private String GetHwOffsetStr()
        {
            String Msg = "";
            // Each offset is shown with one decimal place in a fixed tagged order, for example
            // "G:1.5;A:0.0;L:0.0;P:0.0;S:0.0".
            Msg = String.Format("G:{0};A:{1};L:{2};P:{3};S:{4}", FdmHwOffsets.HW_GlbOffset.ToString("##0.0"),
                                                                FdmHwOffsets.HW_AttOffset.ToString("##0.0"),
                                                                FdmHwOffsets.HW_LP30Offset.ToString("##0.0"),
                                                                FdmHwOffsets.HW_PreOffset.ToString("##0.0"),
                                                                FdmHwOffsets.HW_SwOffset.ToString("##0.0"));
            return Msg;
        }
        private String GetAboutMsg(int msg_code)
        {
            String Msg = "";
            // Codes 15 to 19 and any unlisted code return an empty string.
            switch (msg_code)
            {
                case 0:
                    Msg = strSwVer;
                    break;
                case 1:
                    Msg = DeviceName;
                    break;
                case 2:
                    Msg = DllDescription;
                    break;
                case 3:
                    Msg = GetHwOffsetStr();
                    break;
                case 4:
                    Msg = CyUsbFwVers;
                    break;
                case 5:
                    Msg = DUO_UIversion;
                    break;
                case 6:
                    Msg = DUO_FPGAversion;
                    break;
                case 7:
                    Msg = DUO_USBversion;
                    break;
                case 8:
                    Msg = DUO_Rxversion;
                    break;
                case 9:
                    Msg = DUO_Txversion;
                    break;
                case 10:
                    Msg = S3Gps_HwVerStr;
                    break;
                case 11:
                    Msg = S3Gps_FwVerStr;
                    break;
                case 12:
                    Msg = S3Gps_SerialNumberStr;
                    break;
                case 13:
                    Msg = DeviceHwVersion;
                    break;
                case 14:
                    // The serial number is trimmed of surrounding spaces before it is returned.
                    Msg = SerialNumber.Trim();
                    break;
                case 15:
                    break;
                case 16:
                    break;
                case 17:
                    break;
                case 18:
                    break;
                case 19:
                    break;

                    //
                case 20:
                    //S3DCM Serial Number
                    Msg = S3DcmProp.Info_SN;
                    break;
                case 21:
                    //S3DCM Hardware Version
                    Msg = S3DcmProp.Info_HW;
                    break;
                case 22:
                    //S3DCM FW Version
                    Msg = S3DcmProp.Info_FW;
                    break;

                case 23:
                    // Result Code Byte
                    if (S3DcmProp.Work_ErrorByte == 0)
                    {
                        Msg = "";
                    }
                    else
                    {
                        Msg = " (" + S3DcmProp.Work_ErrorByte.ToString("X2") + ")";
                    }
                    break;

                case 100:
                    //Window recover
                    RestoreDefaultWindowsPositions();
                    break;

            }
            return Msg;
        }
        //
        //=============================================TEST FUNCTIONS=============
        private void TestDll()
        {

        }

    }
}
