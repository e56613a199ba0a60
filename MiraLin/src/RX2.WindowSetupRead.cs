/*
 * Restores one receiver window's saved state from a per-serial-number XML setup file in the user's
 * Documents folder, creating the file first if it is absent. Each setting is read on its own and
 * assigned to a form field, a control or a hardware/plotter object, so a missing or unparsable key
 * leaves that value as it was and loading goes on. Most keys carry a flux-index suffix, so several
 * receiver windows share one file without overwriting each other. Several derived views are
 * rebuilt from the loaded values, and the LO frequency is applied last.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Diagnostics;

using System.Runtime.InteropServices.ComTypes;
namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {
        /// <summary>
        /// Loads the settings stored for flux index IdxFlux into this form and its controls;
        /// OpenVrx only decides whether VrxOpenFlag is also read from the file.
        /// </summary>
        void Read_FDMSW2SwSetup_SN(int IdxFlux, bool OpenVrx)
        {
            try
            {
                // The path joins the Personal (Documents) folder with a file name built from
                // OKSerialNumber, so each connected unit keeps its own setup file.
                string filename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup_" + OKSerialNumber + ".xml";
                // The file is created before Xmlconfig opens it, so a first run reads the freshly
                // written values instead of failing.
                if (!File.Exists(filename))
                {
                    //crea file serial number
                    Write_FDMSW2SwSetup_SN(IdxFlux);
                }
                Xmlconfig xmlconfig = new Xmlconfig(filename, false);
                // The current location is the fallback: if either coordinate key is missing, the
                // window keeps that axis where it already is.
                int x = this.Location.X;
                int y = this.Location.Y;

                // Keys are built as name + "F" + IdxFlux, e.g. IdxFlux = 1 reads "LocationXF1".
                // The empty catch makes a missing or non-numeric key keep the prior value.
                try { x = xmlconfig.Settings["LocationXF" + IdxFlux].intValue; }
                catch { }
                try { y = xmlconfig.Settings["LocationYF" + IdxFlux].intValue; }
                catch { }
                // A stored coordinate of exactly -32000 is replaced by 0; any other value,
                // including other negatives, is used as stored.
                if (x == -32000) x = 0;
                if (y == -32000) y = 0;
                this.Location = new Point(x, y);
                try
                {
                    this.Width = xmlconfig.Settings["FormWidthF" + IdxFlux].intValue;
                }
                catch { }

                try
                {
                    this.Height = xmlconfig.Settings["FormHeightF" + IdxFlux].intValue;
                }
                catch { }

                try
                {
                    int TmpMaximized = xmlconfig.Settings["FormMaximazedF" + IdxFlux].intValue;
                    // Only a stored 1 calls CompactView; any other value leaves the layout alone.
                    if (TmpMaximized == 1)
                        CompactView();
                }
                catch { }

                try
                {
                    memoryType = (MemoryTypes)xmlconfig.Settings["SourceMemoryTypeF" + IdxFlux].intValue;
                }
                catch { }
                try
                { this.DxClusterHost = xmlconfig.Settings["DxClusterHostF" + IdxFlux].Value; }
                catch { }
                try
                { this.DxClusterPort = xmlconfig.Settings["DxClusterPortF" + IdxFlux].intValue; }
                catch { }

                try
                {
                    this.labelDisplayMode = (LabelsDisplayModes)xmlconfig.Settings["StationDisplayModeF" + IdxFlux].intValue;
                }
                catch { }

                // FreqRange mode turns the cursor string off. Other modes leave
                // CursorStringEnabled as it was and only switch the station contact list off.
                if (this.labelDisplayMode == LabelsDisplayModes.FreqRange)
                {
                    plotter1.CursorStringEnabled = false;
                }
                plotter1.DisplayStationContactList = (this.labelDisplayMode == LabelsDisplayModes.FreqRange) ? true : false;


                try
                { IdSampleRate = xmlconfig.Settings["DefaultIdSampleRateF" + IdxFlux].intValue; }
                catch { }

                try
                { Delay_ms = xmlconfig.Settings["DelayMsF" + IdxFlux].intValue; }
                catch { }

                // Delay_ms is clamped from above to 1000 and from below to
                // FREQ_SETTINGS_LIST_LENGTH. A stored 1500 becomes 1000.
                if (Delay_ms > 1000) Delay_ms = 1000;
                if (Delay_ms < FREQ_SETTINGS_LIST_LENGTH) Delay_ms = FREQ_SETTINGS_LIST_LENGTH;

                try
                {
                    this.chkSnap.Checked = (xmlconfig.Settings["UseStepSnapF" + IdxFlux].intValue == 1) ? true : false;
                }
                catch { }


                //imposta i parametri del flux se non ci sono sono già quelli di default
                try { HwFlux.UI_LoFreq = xmlconfig.Settings["numLoFreqF" + IdxFlux].longValue; }
                catch { }

                //imposta tutte e tre le barre di frequenza
                freqScrollBar2.InnerStart = HwFlux.UI_LoFreq - DisplSpectrumBW / 2;
                // Scroll bar 2's inner window is centred on the LO frequency and spans half of
                // DisplSpectrumBW on each side. With LO 7,100,000 and a width of 200,000 it covers
                // 7,000,000 to 7,200,000.
                freqScrollBar2.InnerStop = HwFlux.UI_LoFreq + DisplSpectrumBW / 2;
                // The same LO frequency goes into all three bars' RealValue and DisplValue, so the
                // bars agree before they are refreshed.
                freqScrollBar1.RealValue = HwFlux.UI_LoFreq;
                freqScrollBar2.RealValue = HwFlux.UI_LoFreq;
                freqScrollBar3.RealValue = HwFlux.UI_LoFreq;
                freqScrollBar1.DisplValue = HwFlux.UI_LoFreq;
                freqScrollBar2.DisplValue = HwFlux.UI_LoFreq;
                try { freqScrollBar3.ScrollStep = xmlconfig.Settings["freqScrollBar3ScrollStepF" + IdxFlux].intValue; }
                catch { }

                freqScrollBar3.DisplValue = HwFlux.UI_LoFreq;
                freqScrollBar1.Refresh();
                freqScrollBar2.Refresh();
                freqScrollBar3.Refresh();
                try { this.checkBoxNotch1.Checked = xmlconfig.Settings["checkBoxNotch1F" + IdxFlux].intValue == 1 ? true : false; }
                catch { }
                try { this.checkBoxNotch2.Checked = xmlconfig.Settings["checkBoxNotch2F" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                decimal NotchFreq1 = new decimal(0);
                // Notch frequencies are stored as longs and converted to decimal for the
                // NumericUpDown controls. A negative value is raised to 0.
                try { NotchFreq1 = Convert.ToDecimal(xmlconfig.Settings["numNotch1FreqF" + IdxFlux].longValue); }
                catch { }
                if (NotchFreq1 < 0) NotchFreq1 = 0;

                decimal NotchFreq2 = new decimal(0);
                try { NotchFreq2 = Convert.ToDecimal(xmlconfig.Settings["numNotch2FreqF" + IdxFlux].longValue); }
                catch { }

                if (NotchFreq2 < 0) NotchFreq2 = 0;

                decimal NotchBW1 = new decimal(0);
                decimal NotchBW2 = new decimal(0);

                try { NotchBW1 = Convert.ToDecimal(xmlconfig.Settings["numNotch1BwF" + IdxFlux].intValue); }
                catch { }
                try { NotchBW2 = Convert.ToDecimal(xmlconfig.Settings["numNotch2BwF" + IdxFlux].intValue); }
                catch { }

                // In kHz display mode the stored values are scaled by 0.001 to match the controls'
                // unit. For example, a stored frequency of 1500 becomes 1.5.
                if (FreqMeasUnit == FreqUnits.kHz)
                {
                    NotchFreq1 *= new decimal(0.001);
                    NotchFreq2 *= new decimal(0.001);
                    NotchBW1 *= new decimal(0.001);
                    NotchBW2 *= new decimal(0.001);
                }
                // Bandwidths are clamped to each control's Minimum..Maximum because
                // NumericUpDown.Value throws outside that range. That exception would reach the
                // outer handler and skip every setting after it.
                if (NotchBW1 < this.numNotch1Bw.Minimum) NotchBW1 = this.numNotch1Bw.Minimum;
                if (NotchBW1 > this.numNotch1Bw.Maximum) NotchBW1 = this.numNotch1Bw.Maximum;
                if (NotchBW2 < this.numNotch2Bw.Minimum) NotchBW2 = this.numNotch2Bw.Minimum;
                if (NotchBW2 > this.numNotch2Bw.Maximum) NotchBW2 = this.numNotch2Bw.Maximum;

                this.numNotch1Bw.Value = NotchBW1;
                this.numNotch2Bw.Value = NotchBW2;

                // The notch frequencies are only floored at zero, not checked against the
                // controls' Maximum.
                this.numNotch1Freq.Value = NotchFreq1;
                this.numNotch2Freq.Value = NotchFreq2;

                try { this.chkNB.Checked = xmlconfig.Settings["NBF" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                try { this.barNB.Value = xmlconfig.Settings["NBValueF" + IdxFlux].intValue; }
                catch { }

                try { this.chkTuneLock.Checked = xmlconfig.Settings["TuningLockedF" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                try { this.viewFilterToolStripMenuItem.Checked = xmlconfig.Settings["viewFilterToolStripMenuItemF" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                try { this.viewNotch1ToolStripMenuItem.Checked = xmlconfig.Settings["viewNotch1ToolStripMenuItemF" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                try { this.viewNotch2ToolStripMenuItem.Checked = xmlconfig.Settings["viewNotch2ToolStripMenuItemF" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                // A single menu toggle sets the filter rectangle for all four receiver slots,
                // indices 0 through 3.
                this.plotter1.DisplayFilterRectRx[0] = viewFilterToolStripMenuItem.Checked;
                this.plotter1.DisplayFilterRectRx[1] = viewFilterToolStripMenuItem.Checked;
                this.plotter1.DisplayFilterRectRx[2] = viewFilterToolStripMenuItem.Checked;
                this.plotter1.DisplayFilterRectRx[3] = viewFilterToolStripMenuItem.Checked;

                // The notch curves follow the menu items just loaded, so the plotter and the menu
                // agree.
                this.plotter1.Notch1CurveEnabled = viewNotch1ToolStripMenuItem.Checked;
                this.plotter1.Notch2CurveEnabled = viewNotch2ToolStripMenuItem.Checked;

                try { this.MaxHoldActive = xmlconfig.Settings["MaxHoldActiveF" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                // MaxHoldActive drives the menu check, enables the reset item and the plotter's
                // max-hold display. ResetMaxHoldFlag is raised on every load whether max hold is
                // on or off.
                this.maxHoldToolStripMenuItem.Checked = MaxHoldActive;
                this.maxHoldResetToolStripMenuItem.Enabled = MaxHoldActive;
                this.ResetMaxHoldFlag = true;
                this.plotter1.ShowMH = maxHoldToolStripMenuItem.Checked;

                try { this.UI_AudioOff = xmlconfig.Settings["AudioOffF" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                try { this.trackBar1.Value = xmlconfig.Settings["TrackWaterfallF" + IdxFlux].intValue; }
                catch { }

                try
                {
                    this.DefaultFreqGridStep = xmlconfig.Settings["FreqGridStepF" + IdxFlux].intValue;
                }
                catch { }
                // The cast binds before the division, so TickStep is an integer half of the grid
                // step. For example, a step of 25 gives labels every 25 and ticks every 12.
                freqScrollBar3.LabelStep = (int)this.DefaultFreqGridStep;
                freqScrollBar3.TickStep = (int)this.DefaultFreqGridStep / 2;
                freqScrollBar3.Refresh();


                try { this.PlotPointPerDiv = Convert.ToDouble(xmlconfig.Settings["PlotPointPerDivF" + IdxFlux].intValue); }
                catch { }

                try { this.PlotDivNumber = Convert.ToDouble(xmlconfig.Settings["PlotDivNumberF" + IdxFlux].intValue); }
                catch { }

                try { PlotAvgDepth = xmlconfig.Settings["PlotAvgDepthF" + IdxFlux].intValue; }
                catch { }
                // The "AVG = n" caption only appears for depths above 1. A depth of 4 shows "AVG =
                // 4", while 1 or less clears the caption.
                if (PlotAvgDepth > 1)
                {
                    try
                    {
                        this.plotter1.PlotAvgDepthStr = string.Format("AVG = {0}", PlotAvgDepth.ToString());
                    }
                    catch { }
                }
                else
                {
                    this.plotter1.PlotAvgDepthStr = "";
                }
                try { this.PlotRefLevel = Convert.ToDouble(xmlconfig.Settings["PlotRefLevelF" + IdxFlux].intValue); }
                catch { }

                // The top of the Y axis is the reference level and the bottom is that level minus
                // points-per-division times divisions. Ref -20, 10 per division and 10 divisions
                // give -120 to -20.
                this.plotter1.YStop = PlotRefLevel;
                this.plotter1.YStart = PlotRefLevel - (PlotPointPerDiv * PlotDivNumber);
                this.plotter1.DivY = Convert.ToInt32(PlotDivNumber);
                this.plotter1.RedrawGrid();


                try { this.evrivexWaterfall1.MaxValue = Convert.ToDouble(xmlconfig.Settings["WfallMaxF" + IdxFlux].intValue); }
                catch { }

                try { this.evrivexWaterfall1.MinValue = Convert.ToDouble(xmlconfig.Settings["WfallMinF" + IdxFlux].intValue); }
                catch { }

                // Order matters here. The range control gets the waterfall limits, truncated to
                // int, then computes its pixel positions, and only then are those pixels copied
                // back into the waterfall before it redraws.
                this.evrivexRangeControl1.HiVal = (int)evrivexWaterfall1.MaxValue;
                this.evrivexRangeControl1.LowVal = (int)evrivexWaterfall1.MinValue;
                this.evrivexRangeControl1.CalcHiAndLowPixel();

                evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
                evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
                evrivexWaterfall1.Refresh();

                // The update period is stored in whole seconds and becomes a TimeSpan of that many
                // seconds.
                try { WfallUpdatePeriod = new TimeSpan(0, 0, xmlconfig.Settings["WfallUpdatePeriodF" + IdxFlux].intValue); }
                catch { }

                try { RecordingMode = xmlconfig.Settings["RecordingModeF" + IdxFlux].intValue; }
                catch { }

                try { AudioFormLocationX = xmlconfig.Settings["AudioFormLocationXF" + IdxFlux].intValue; }
                catch { }
                try { AudioFormLocationY = xmlconfig.Settings["AudioFormLocationYF" + IdxFlux].intValue; }
                catch { }
                try { AudioFormW = xmlconfig.Settings["AudioFormWF" + IdxFlux].intValue; }
                catch { }
                try { AudioFormH = xmlconfig.Settings["AudioFormHF" + IdxFlux].intValue; }
                catch { }
                try { AudioFormBarVal = xmlconfig.Settings["AudioFormBarValF" + IdxFlux].intValue; }
                catch { }

                try { ShowAudioForm = xmlconfig.Settings["ShowAudioFormF" + IdxFlux].intValue == 1; }
                catch { }

                try
                {
                    AudioFormSwap = xmlconfig.Settings["AudioFormSwapF" + IdxFlux].intValue == 1;
                }
                catch { }

                try { colFreq.Width = xmlconfig.Settings["colFreqWF" + IdxFlux].intValue; }
                catch { }
                try { colName.Width = xmlconfig.Settings["colNameWF" + IdxFlux].intValue; }
                catch { }
                try { colDate.Width = xmlconfig.Settings["colDateWF" + IdxFlux].intValue; }
                catch { }
                try { colTimeout.Width = xmlconfig.Settings["colTimeoutWF" + IdxFlux].intValue; }
                catch { }
                try { colDemod.Width = xmlconfig.Settings["colDemodWF" + IdxFlux].intValue; }
                catch { }

                // Saving to a memory file is enabled only when the loaded memory type is MemFile.
                saveToMemFileToolStripMenuItem.Enabled = memoryType == MemoryTypes.MemFile;

                try { labelOrientation = (LabelsOrientation)xmlconfig.Settings["MemLabelOrientationF" + IdxFlux].intValue; }
                catch { }
                try { labelDisplay = (LabelsDisplay)xmlconfig.Settings["MemLabelEnabledF" + IdxFlux].intValue; }
                catch { }

                // Orientation maps to a label angle: horizontal 0, oblique -40, vertical -90
                // degrees. Any other value leaves StationDisplayAngle unchanged.
                switch (labelOrientation)
                {
                    case LabelsOrientation.Horizontal:
                        plotter1.StationDisplayAngle = 0;
                        break;
                    case LabelsOrientation.Oblique:
                        plotter1.StationDisplayAngle = -40;

                        break;
                    case LabelsOrientation.Vertical:
                        plotter1.StationDisplayAngle = -90;

                        break;
                    default:
                        break;
                }

                // An already open audio form is pushed the current graphics settings.
                // AudioFormPlotAvg is read from the file only further down, so the value passed
                // here is the one held before this load.
                if (AudioFormOpen)
                {
                    AudioForm.ApplyGraphicsSettings(AudioFormPlotDivNum, AudioFormPlotRefLevel, AudioFormPointPerDiv,
                            AudioFormPlotAvg, AudioWaterfallAVG, AudioFormFill,
                            AudioFormWfallMax, AudioFormWfallMin,
                        DrawFilterWaterfallMode, AudioFormHzPerDiv,
                       AudioFormBarVal, FreqMeasUnit, labelOrientation, labelDisplayMode, false, false,
                       PlotPersistance, PlotAVG_disable, PlotDecayTime);
                }

                //set flag
                try { ActiveRx.AFManFilter = xmlconfig.Settings["AFManFilterF" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                try { GenerateTimeStamp = xmlconfig.Settings["GenerateTimeStampF" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                try { InputBoxLocationX = xmlconfig.Settings["InputBoxLocationXF" + IdxFlux].intValue; }
                catch { }
                try { InputBoxLocationY = xmlconfig.Settings["InputBoxLocationYF" + IdxFlux].intValue; }
                catch { }
                if (InputBoxLocationX == -32000) InputBoxLocationX = 0;
                if (InputBoxLocationY == -32000) InputBoxLocationY = 0;

                // VrxOpenFlag is read only when the caller asks for it; otherwise its current
                // value is kept.
                if (OpenVrx)
                {
                    try { VrxOpenFlag = xmlconfig.Settings["VrxOpenFlagF" + IdxFlux].intValue; }
                    catch { }
                }
                try { InputBoxTuneMode = xmlconfig.Settings["InputBoxTuneModeF" + IdxFlux].intValue; }
                catch { }
                try { InputBoxReducedMode = xmlconfig.Settings["InputBoxReducedModeF" + IdxFlux].intValue == 1 ? true : false; }
                catch { }

                try { AudioFormPlotAvg = xmlconfig.Settings["AudioFormPlotAvgF" + IdxFlux].intValue; }
                catch { }


                //DX cluster setup
                string cmdCallsign, cmd1, cmd2, cmd3, cmd4;
                // Every DX cluster field defaults to an empty string, so DxCommandsDefault is
                // always built even if none of these keys exist.
                cmdCallsign = cmd1 = cmd2 = cmd3 = cmd4 = "";
                try { cmdCallsign = xmlconfig.Settings["DxClusterCallsignF" + IdxFlux].Value; }
                catch { }
                try { cmd1 = xmlconfig.Settings["DxClusterCmd1F" + IdxFlux].Value; }
                catch { }
                try { cmd2 = xmlconfig.Settings["DxClusterCmd2F" + IdxFlux].Value; }
                catch { }
                try { cmd3 = xmlconfig.Settings["DxClusterCmd3F" + IdxFlux].Value; }
                catch { }
                try { cmd4 = xmlconfig.Settings["DxClusterCmd4F" + IdxFlux].Value; }
                catch { }

                DxCommandsDefault = new DxClusterCommands(cmdCallsign, cmd1, cmd2, cmd3, cmd4);


                //Markers
                try { showMarkerAdvanceMeasTool.Checked = xmlconfig.Settings["MkAdvMeasF" + IdxFlux].intValue == 1; }
                catch { }

                try { showMk1.Checked = xmlconfig.Settings["Mk1EnabledF" + IdxFlux].intValue == 1; }
                catch { }

                // Marker indices and frequencies go into HwFlux, and the plotter is then given the
                // enabled state and index. Mk1Index is cast to int here, while Mk2Index is
                // assigned as is.
                try { HwFlux.Mk1Index = xmlconfig.Settings["Mk1IndexF" + IdxFlux].intValue; }
                catch { }
                try { HwFlux.Mk1Freq = xmlconfig.Settings["Mk1FreqF" + IdxFlux].longValue; }
                catch { }

                plotter1.Mk1Enabled = showMk1.Checked;
                plotter1.Mk1Index = (int)HwFlux.Mk1Index;

                try { showMk2.Checked = xmlconfig.Settings["Mk2EnabledF" + IdxFlux].intValue == 1; }
                catch { }

                try { HwFlux.Mk2Index = xmlconfig.Settings["Mk2IndexF" + IdxFlux].intValue; }
                catch { }
                try { HwFlux.Mk2Freq = xmlconfig.Settings["Mk2FreqF" + IdxFlux].longValue; }
                catch { }

                plotter1.Mk2Enabled = showMk2.Checked;
                plotter1.Mk2Index = HwFlux.Mk2Index;



                //INIT PLOT AVG 
                this.PlotArray = new double[PlotAvgDepth, SPECTRUM_POINT];


                PlotAvgIndex = 0;
                for (int i = 0; i < PlotAvgDepth; i++)
                {
                    for (int j = 0; j < SPECTRUM_POINT; j++)
                    {
                        PlotArray[i, j] = -140;
                    }
                }
               
                try
                {
                    // These keys append IdxFlux directly with no "F", e.g. "PlotDecayTime1",
                    // unlike most keys above.
                    this.PlotAVGWaterfall = xmlconfig.Settings["EnableWaterfallAVG" + IdxFlux].intValue == 1;
                }
                catch { }

                try
                {
                    this.PlotDecayTime = xmlconfig.Settings["PlotDecayTime" + IdxFlux].intValue;
                }
                catch { }

                try
                {
                    this.PlotPersistance = xmlconfig.Settings["PlotPersistance" + IdxFlux].intValue == 1;
                }
                catch { }
                this.plotter1.PersistanceOn = PlotPersistance;

                try
                {
                    this.PlotAVG_disable = xmlconfig.Settings["DisablePlotAVG" + IdxFlux].intValue == 1;
                }
                catch { }

                try { ADVtxLocationLocationX = xmlconfig.Settings["ADVtxLocationX" + IdxFlux].intValue; }
                catch { }
                try { ADVtxLocationLocationY = xmlconfig.Settings["ADVtxLocationY" + IdxFlux].intValue; }
                catch { }

                try { ADVFdmS4LocationLocationX = xmlconfig.Settings["ADVFdmS4LocationX" + IdxFlux].intValue; }
                catch { }
                try { ADVFdmS4LocationLocationY = xmlconfig.Settings["ADVFdmS4LocationY" + IdxFlux].intValue; }
                catch { }

                try { FDMduoSyncLocationX = xmlconfig.Settings["DUOSyncLocationX" + IdxFlux].intValue; }
                catch { }
                try { FDMduoSyncLocationY = xmlconfig.Settings["DUOSyncLocationY" + IdxFlux].intValue; }
                catch { }

                try { FDMduoSyncOptLocationX = xmlconfig.Settings["DUOSyncOptLocationX" + IdxFlux].intValue; }
                catch { }
                try { FDMduoSyncOptLocationY = xmlconfig.Settings["DUOSyncOptLocationY" + IdxFlux].intValue; }
                catch { }

                try { SetupFormLocationX = xmlconfig.Settings["SetupFormLocationX" + IdxFlux].intValue; }
                catch { }
                try { SetupFormLocationY = xmlconfig.Settings["SetupFormLocationY" + IdxFlux].intValue; }
                catch { }

                try
                {
                    // bool.Parse accepts "True"/"False" in any case. Anything else throws and
                    // keeps the current state, and UpdateWaterfallDirection runs in either case.
                    mMainSwapWaterfSpectState = bool.Parse(xmlconfig.Settings["MainSwapWaterfSpectState" + IdxFlux].Value);
                }
                catch { }
                UpdateWaterfallDirection(mMainSwapWaterfSpectState);

                try { ShowFDMDuoSyncForm = xmlconfig.Settings["ShowDUOSyncFormF" + IdxFlux].intValue == 1; }
                catch { }

                
                // With persistence on, the max-hold arrays are sized to the current plot data and
                // get a copy of the X values. Max hold is switched off, and the setup is written
                // back at once so the file stores max hold as off.
                if (PlotPersistance)
                {
                    plotter1.YdataMH = new double[plotter1.Ydata1.Length];
                    plotter1.XdataMH = new double[plotter1.Xdata1.Length];
                    Array.Copy(plotter1.Xdata1, plotter1.XdataMH, plotter1.XdataMH.Length);

                    MaxHoldActive = false;
                    maxHoldToolStripMenuItem.Checked = MaxHoldActive;
                    maxHoldToolStripMenuItem.CheckState = CheckState.Unchecked;

                    //set flag to false
                    Write_FDMSW2SwSetup_SN(HwFlux.FluxIdx);

                    // The persistence buffer is reset to -150 at every point so earlier traces do
                    // not carry over.
                    for (int i = 0; i < YdataPersistance.Length; i++)
                    {
                        YdataPersistance[i] = -150;
                    }

                    // When averaging is disabled under persistence, the loaded depth is kept in
                    // MemPlotAvgDepth and the live depth is forced to 1. Otherwise MemPlotAvgDepth
                    // is set to -1.
                    if (PlotAVG_disable)
                    {
                        MemPlotAvgDepth = PlotAvgDepth;
                        PlotAvgDepth = 1;
                    }
                    else
                        MemPlotAvgDepth = -1;
                }
                else
                {
                    // Without persistence and without max hold, the plotter's max-hold arrays are
                    // dropped.
                    if (!MaxHoldActive)
                    {
                        plotter1.YdataMH = null;
                        plotter1.XdataMH = null;

                    }
                }



                try
                {
                    // The down-converter, transverter and CAT keys have no flux suffix, so every
                    // receiver window reading this file shares them.
                    DwProp.DwConvMode = xmlconfig.Settings["DwConvMode"].intValue == 1;
                }
                catch { }
                // Frequency shift and swap are read only when PDC1Present is false; the offset is
                // read in either case.
                if (!PDC1Present)
                {
                    try
                    {
                        DwProp.DwConvFreqShift = xmlconfig.Settings["DwConvFreqShift"].longValue;
                    }
                    catch { }

                    try
                    {
                        DwProp.DwConvSwap = xmlconfig.Settings["DwConvSwap"].intValue == 1;
                    }
                    catch { }
                }
                try
                {

                    // Offsets are read as floats, while shifts are longs and modes are 0/1 flags.
                    DwProp.DwConvOffset = xmlconfig.Settings["DwConvOffset"].floatValue;
                }
                catch { }

                try
                {
                    TransvProp.TransvMode = xmlconfig.Settings["TransvMode"].intValue == 1;
                }
                catch { }
                try
                {
                    TransvProp.TransvFreqShift = xmlconfig.Settings["TransvFreqShift"].longValue;
                }
                catch { }

                try
                {
                    TransvProp.TransvOffset = xmlconfig.Settings["TransvOffset"].floatValue;
                }
                catch { }
                
                try
                {
                    TransvProp.TransvSwap = xmlconfig.Settings["TransvSwap"].intValue == 1;
                }
                catch { }

                try
                {
                    TransvProp.TransvModeSign = xmlconfig.Settings["TransvModeSign"].intValue;
                }
                catch { }
                

                try
                {
                    // The stored integer is cast straight to CatMode with no range check.
                    CATManager.CAT_Mode = (CatMode)xmlconfig.Settings["CatMode"].intValue;
                }
                catch { }

                // The LO frequency is applied only after all display and converter settings are
                // loaded, so SetLoFreq sees the final transverter and down-converter properties.
                SetLoFreq(HwFlux, HwFlux.UI_LoFreq, true, false, false);
                

                // These two calls run last so they act on the values loaded above.
                SetTimeStampInterval();
                CheckMarker();
            }
            catch (Exception Ex)
            {
                // Failures outside the per-key handlers, such as in file creation, opening the
                // file or a control rejecting a value, end the load at that step. They are
                // reported in a warning box with the message and stack trace, and later settings
                // are not applied.
                MessageBox.Show(Ex.Message + "\n\n" + Ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }



}
