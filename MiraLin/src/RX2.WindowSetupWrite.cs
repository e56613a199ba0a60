/*
 * Saves the main window's current state and options into an XML settings file in the user's
 * Documents folder. The file name includes OKSerialNumber, so each device keeps its own file. Most
 * keys end with IdxFlux, so one file can hold separate values for several indices side by side. A
 * few keys have no index and are shared by every index. Values come from form fields, controls and
 * HwFlux, booleans are stored as 1 or 0, and nothing reaches disk until the final Save.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {
        /// <summary>
        /// IdxFlux is appended to most key names, e.g. IdxFlux 1 turns "LocationXF" into
        /// "LocationXF1". The code that reads these keys back must build the same names to find the
        /// values.
        /// </summary>
        public void Write_FDMSW2SwSetup_SN(int IdxFlux)
        {
            // The path is joined with literal backslashes. Because the serial number is part of
            // the file name, saving for one device never touches another device's file.
            string Dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\EVRIVEX" + "\\FDM-SW2" + "\\FDMSW2SwSetup_" + OKSerialNumber + ".xml";
            Xmlconfig Xml = new Xmlconfig(Dir, true);

            Xml.Settings["LocationXF" + IdxFlux].intValue = this.Location.X;
            Xml.Settings["LocationYF" + IdxFlux].intValue = this.Location.Y;
            Xml.Settings["FormWidthF" + IdxFlux].intValue = this.Width;
            Xml.Settings["FormHeightF" + IdxFlux].intValue = this.Height;
            // The value is inverted. It stores 0 when ShowSetup is true and 1 when it is false.
            Xml.Settings["FormMaximazedF" + IdxFlux].intValue = ShowSetup ? 0 : 1;
            Xml.Settings["SourceMemoryTypeF" + IdxFlux].intValue = (int)memoryType;

            Xml.Settings["DxClusterHostF" + IdxFlux].Value = DxClusterHost;
            Xml.Settings["DxClusterPortF" + IdxFlux].intValue = DxClusterPort;

            Xml.Settings["StationDisplayModeF" + IdxFlux].intValue = (int)labelDisplayMode;
            Xml.Settings["DefaultIdSampleRateF" + IdxFlux].intValue = IdSampleRate;
            Xml.Settings["DelayMsF" + IdxFlux].intValue = Delay_ms;
            Xml.Settings["UseStepSnapF" + IdxFlux].intValue = UseStepSnap ? 1 : 0;
            // Frequencies use longValue instead of intValue, so values above int.MaxValue are
            // stored in full.
            Xml.Settings["numLoFreqF" + IdxFlux].longValue = HwFlux.UI_LoFreq;

            // The casts to int drop any fractional part of the span and the step.
            Xml.Settings["freqScrollBar3DisplayedSpanF" + IdxFlux].intValue = (int)freqScrollBar3.RealSpan;
            Xml.Settings["freqScrollBar3ScrollStepF" + IdxFlux].intValue = (int)freqScrollBar3.ScrollStep;

            Xml.Settings["checkBoxNotch1F" + IdxFlux].intValue = HwFlux.UI_Notch1Active ? 1 : 0;
            Xml.Settings["checkBoxNotch2F" + IdxFlux].intValue = HwFlux.UI_Notch2Active ? 1 : 0;

            Xml.Settings["numNotch1FreqF" + IdxFlux].longValue = HwFlux.UI_Notch1FreqL;
            Xml.Settings["numNotch2FreqF" + IdxFlux].longValue = HwFlux.UI_Notch2FreqL;

            Xml.Settings["numNotch1BwF" + IdxFlux].intValue = HwFlux.UI_Notch1BW;
            Xml.Settings["numNotch2BwF" + IdxFlux].intValue = HwFlux.UI_Notch2BW;

            Xml.Settings["NBF" + IdxFlux].intValue = chkNB.Checked ? 1 : 0;
            Xml.Settings["NBValueF" + IdxFlux].intValue = barNB.Value;

            Xml.Settings["TuningLockedF" + IdxFlux].intValue = chkTuneLock.Checked ? 1 : 0;

            Xml.Settings["viewFilterToolStripMenuItemF" + IdxFlux].intValue = viewFilterToolStripMenuItem.Checked ? 1 : 0;
            Xml.Settings["viewNotch1ToolStripMenuItemF" + IdxFlux].intValue = viewNotch1ToolStripMenuItem.Checked ? 1 : 0;
            Xml.Settings["viewNotch2ToolStripMenuItemF" + IdxFlux].intValue = viewNotch2ToolStripMenuItem.Checked ? 1 : 0;

            Xml.Settings["MaxHoldActiveF" + IdxFlux].intValue = MaxHoldActive ? 1 : 0;

            Xml.Settings["Mk1EnabledF" + IdxFlux].intValue = showMk1.Checked ? 1 : 0;
            Xml.Settings["Mk1IndexF" + IdxFlux].intValue = HwFlux.Mk1Index;
            Xml.Settings["Mk1FreqF" + IdxFlux].longValue = HwFlux.Mk1Freq;

            Xml.Settings["Mk2EnabledF" + IdxFlux].intValue = showMk2.Checked ? 1 : 0;
            Xml.Settings["Mk2IndexF" + IdxFlux].intValue = HwFlux.Mk2Index;
            Xml.Settings["Mk2FreqF" + IdxFlux].longValue = HwFlux.Mk2Freq;

            Xml.Settings["AudioOffF" + IdxFlux].intValue = UI_AudioOff ? 1 : 0;
            // These audio output keys have no IdxFlux suffix. Saving for any index overwrites the
            // one shared value.
            Xml.Settings["UseSoundcard"].intValue = UseSoundcard ? 1 : 0;
            Xml.Settings["UseDac"].intValue = UseDac ? 1 : 0;
            Xml.Settings["AudioOutDeviceId"].intValue = AudioOutDeviceId;
            Xml.Settings["AudioOutDeviceName"].Value = AudioOutDeviceName;

            Xml.Settings["TrackWaterfallF" + IdxFlux].intValue = trackBar1.Value;
            Xml.Settings["FreqGridStepF" + IdxFlux].intValue = (int)DefaultFreqGridStep;
            Xml.Settings["PlotPointPerDivF" + IdxFlux].floatValue = Convert.ToSingle(PlotPointPerDiv);
            Xml.Settings["PlotDivNumberF" + IdxFlux].intValue = Convert.ToInt32(PlotDivNumber);
            // If MaxValue or MinValue is floating-point, Convert.ToInt32 rounds to the nearest
            // integer and sends ties to the even one (2.5 becomes 2). A value outside the int
            // range throws before Save runs.
            Xml.Settings["WfallMaxF" + IdxFlux].intValue = Convert.ToInt32(evrivexWaterfall1.MaxValue);
            Xml.Settings["WfallMinF" + IdxFlux].intValue = Convert.ToInt32(evrivexWaterfall1.MinValue);

            // With plot averaging disabled, a remembered depth of zero or more replaces
            // PlotAvgDepth before it is written. For example, a MemPlotAvgDepth of 8 makes both
            // the saved value and the live field 8. A negative remembered depth leaves the current
            // depth unchanged.
            if (PlotAVG_disable && MemPlotAvgDepth >= 0)
            {
                PlotAvgDepth = MemPlotAvgDepth;
            }

            Xml.Settings["PlotAvgDepthF" + IdxFlux].intValue = PlotAvgDepth;
            Xml.Settings["PlotRefLevelF" + IdxFlux].intValue = Convert.ToInt32(PlotRefLevel);
            // Only whole seconds are kept, rounded to the nearest integer, e.g. 1.6 s is stored as
            // 2. Periods shorter than half a second are stored as 0.
            Xml.Settings["WfallUpdatePeriodF" + IdxFlux].intValue = Convert.ToInt32(WfallUpdatePeriod.TotalSeconds);
            Xml.Settings["RecordingModeF" + IdxFlux].intValue = RecordingMode;

            Xml.Settings["AudioFormLocationXF" + IdxFlux].intValue = AudioFormLocationX;
            Xml.Settings["AudioFormLocationYF" + IdxFlux].intValue = AudioFormLocationY;
            Xml.Settings["AudioFormWF" + IdxFlux].intValue = AudioFormW;
            Xml.Settings["AudioFormHF" + IdxFlux].intValue = AudioFormH;
            Xml.Settings["AudioFormBarValF" + IdxFlux].intValue = AudioFormBarVal;
            Xml.Settings["ShowAudioFormF" + IdxFlux].intValue = ShowAudioForm ? 1 : 0;
            Xml.Settings["AudioFormSwapF" + IdxFlux].intValue = AudioFormSwap ? 1 : 0;

            Xml.Settings["colFreqWF" + IdxFlux].intValue = colFreq.Width;
            Xml.Settings["colNameWF" + IdxFlux].intValue = colName.Width;
            Xml.Settings["colDateWF" + IdxFlux].intValue = colDate.Width;
            Xml.Settings["colTimeoutWF" + IdxFlux].intValue = colTimeout.Width;
            Xml.Settings["colDemodWF" + IdxFlux].intValue = colDemod.Width;

            Xml.Settings["MemLabelOrientationF" + IdxFlux].intValue = (int)(labelOrientation);
            Xml.Settings["MemLabelEnabledF" + IdxFlux].intValue = (int)(labelDisplay);
            Xml.Settings["AFManFilterF" + IdxFlux].intValue = ActiveRx.AFManFilter ? 1 : 0;
            Xml.Settings["GenerateTimeStampF" + IdxFlux].intValue = GenerateTimeStamp ? 1 : 0;

            Xml.Settings["InputBoxLocationXF" + IdxFlux].intValue = InputBoxLocationX;
            Xml.Settings["InputBoxLocationYF" + IdxFlux].intValue = InputBoxLocationY;
            // Whatever GetRecvStatus returns at save time is written as-is.
            Xml.Settings["VrxOpenFlagF" + IdxFlux].intValue = GetRecvStatus();
            Xml.Settings["InputBoxTuneModeF" + IdxFlux].intValue = InputBoxTuneMode;
            Xml.Settings["InputBoxReducedModeF" + IdxFlux].intValue = InputBoxReducedMode ? 1 : 0;

            Xml.Settings["AudioFormPlotAvgF" + IdxFlux].intValue = AudioFormPlotAvg;

            // The DX cluster callsign and commands are stored as strings through Value.
            Xml.Settings["DxClusterCallsignF" + IdxFlux].Value = DxCommandsDefault.Callsign;
            Xml.Settings["DxClusterCmd1F" + IdxFlux].Value = DxCommandsDefault.Cmd1;
            Xml.Settings["DxClusterCmd2F" + IdxFlux].Value = DxCommandsDefault.Cmd2;
            Xml.Settings["DxClusterCmd3F" + IdxFlux].Value = DxCommandsDefault.Cmd3;
            Xml.Settings["DxClusterCmd4F" + IdxFlux].Value = DxCommandsDefault.Cmd4;

            Xml.Settings["MkAdvMeasF" + IdxFlux].intValue = showMarkerAdvanceMeasTool.Checked ? 1 : 0;
            // These keys have no "F" before the index, e.g. "PlotDecayTime1" rather than
            // "PlotDecayTimeF1". A reader must use this exact spelling.
            Xml.Settings["EnableWaterfallAVG" + IdxFlux].intValue = PlotAVGWaterfall ? 1 : 0;
            Xml.Settings["PlotDecayTime" + IdxFlux].intValue = PlotDecayTime;
            Xml.Settings["PlotPersistance" + IdxFlux].intValue = PlotPersistance ? 1 : 0;
            Xml.Settings["DisablePlotAVG" + IdxFlux].intValue = PlotAVG_disable ? 1 : 0;

            // The stored key names do not match the field names they come from.
            Xml.Settings["ADVtxLocationX" + IdxFlux].intValue = ADVtxLocationLocationX;
            Xml.Settings["ADVtxLocationY" + IdxFlux].intValue = ADVtxLocationLocationY;

            Xml.Settings["ADVFdmS4LocationX" + IdxFlux].intValue = ADVFdmS4LocationLocationX;
            Xml.Settings["ADVFdmS4LocationY" + IdxFlux].intValue = ADVFdmS4LocationLocationY;

            Xml.Settings["DUOSyncLocationX" + IdxFlux].intValue = FDMduoSyncLocationX;
            Xml.Settings["DUOSyncLocationY" + IdxFlux].intValue = FDMduoSyncLocationY;

            Xml.Settings["DUOSyncOptLocationX" + IdxFlux].intValue = FDMduoSyncOptLocationX;
            Xml.Settings["DUOSyncOptLocationY" + IdxFlux].intValue = FDMduoSyncOptLocationY;

            Xml.Settings["SetupFormLocationX" + IdxFlux].intValue = SetupFormLocationX;
            Xml.Settings["SetupFormLocationY" + IdxFlux].intValue = SetupFormLocationY;

            // The state is saved as its ToString text. Reading it back requires parsing that text.
            Xml.Settings["MainSwapWaterfSpectState" + IdxFlux].Value = mMainSwapWaterfSpectState.ToString();
            Xml.Settings["ShowDUOSyncFormF" + IdxFlux].intValue = ShowFDMDuoSyncForm ? 1 : 0;

            // The down-converter, transverter and CAT keys are unsuffixed, so all indices share
            // one copy. The last write wins.
            Xml.Settings["DwConvMode"].intValue = DwProp.DwConvMode ? 1 : 0;
            Xml.Settings["DwConvOffset"].floatValue = DwProp.DwConvOffset;
            Xml.Settings["DwConvFreqShift"].longValue = DwProp.DwConvFreqShift;
            Xml.Settings["DwConvSwap"].intValue = DwProp.DwConvSwap ? 1 : 0;

            Xml.Settings["TransvMode"].intValue = TransvProp.TransvMode ? 1 : 0;
            Xml.Settings["TransvFreqShift"].longValue = TransvProp.TransvFreqShift;
            Xml.Settings["TransvOffset"].floatValue = TransvProp.TransvOffset;
            Xml.Settings["TransvSwap"].intValue = TransvProp.TransvSwap ? 1 : 0;
            Xml.Settings["TransvModeSign"].intValue = TransvProp.TransvModeSign;
            // The CAT mode is saved as its integer value, so the stored number changes if the
            // order of that enum's members changes.
            Xml.Settings["CatMode"].intValue = (int)CATManager.CAT_Mode;

            // Save writes to the same path that was opened. If any earlier line throws, nothing
            // from this call is saved.
            Xml.Save(Dir);
        }
    }
}
