/*
 * Collects the form's layout, display, notch, marker, server, OmniRig, converter and pan-adapter
 * settings and writes them as named values into one XML settings file per serial number, then
 * saves that file once at the end. Most keys carry the IdxFlux suffix, so each index keeps its own
 * set, while a group of fixed keys is shared across indexes. Saving also changes live state: it
 * can restore PlotAvgDepth, open or close OmniRig control, fill in a default pan-adapter name and
 * reassign TransvModeSign. An exception in any step skips the final Save call.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Timers;
using System.IO.Ports;



namespace MiraLin
{
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {
        /// <summary>
        /// IdxFlux is formatted in decimal into most key names, so IdxFlux 1 turns "LocationXF{0}"
        /// into "LocationXF1". The code that reads these settings back must build exactly the same
        /// strings.
        /// </summary>
        private void Write_FDMSW2SwSetup_SN( int IdxFlux)
        {

            // The file lives under the user's documents folder and is keyed only by
            // OKSerialNumber, so two devices with the same serial number share one file. Example:
            // serial 1234 gives ...\EVRIVEX\FDM-SW2\FDMSW2SwSetup_1234.xml.
            string fileName = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup_{1}.xml",
                 Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                 OKSerialNumber);

            Xmlconfig config = new Xmlconfig(fileName, true);
            // Only the file name is logged, not the folder path.
            Log("Settings", "Write_FDMSW2SwSetup_SN " + Path.GetFileName(fileName));
            config.Settings[string.Format("LocationXF{0}", IdxFlux)].intValue = Location.X;
            config.Settings[string.Format("LocationYF{0}", IdxFlux)].intValue = Location.Y;
            config.Settings[string.Format("FormWidthF{0}", IdxFlux)].intValue = Width;
            config.Settings[string.Format("FormHeightF{0}", IdxFlux)].intValue = Height;
            // Stores the inverse of ShowSetup: 0 when ShowSetup is true and 1 when it is false.
            config.Settings[string.Format("FormMaximazedF{0}", IdxFlux)].intValue = ShowSetup ? 0 : 1;

            // Enum values are stored as their underlying integers. Renumbering or reordering these
            // enums changes what already saved files mean when they are loaded.
            config.Settings[string.Format("SourceMemoryTypeF{0}", IdxFlux)].intValue = (int)memoryType;
            config.Settings[string.Format("DxClusterHostF{0}", IdxFlux)].Value = DxClusterHost;
            config.Settings[string.Format("DxClusterPortF{0}", IdxFlux)].intValue = DxClusterPort;
            config.Settings[string.Format("StationDisplayModeF{0}", IdxFlux)].intValue = ((int)labelDisplayMode);
            config.Settings[string.Format("DefaultIdSampleRateF{0}", IdxFlux)].intValue = (int)IdSampleRate;
            config.Settings[string.Format("DelayMsF{0}", IdxFlux)].intValue = Delay_ms;
            config.Settings[string.Format("UseStepSnapF{0}", IdxFlux)].intValue = UseStepSnap ? 1 : 0;
            config.Settings[string.Format("numLoFreqF{0}", IdxFlux)].longValue = HwFlux.UI_LoFreq;
            config.Settings[string.Format("freqScrollBar3DisplayedSpanF{0}", IdxFlux)].intValue = (int)freqScrollBar3.RealSpan;
            config.Settings[string.Format("freqScrollBar3ScrollStepF{0}", IdxFlux)].intValue = (int)freqScrollBar3.ScrollStep;
            config.Settings[string.Format("checkBoxNotch1F{0}", IdxFlux)].intValue = HwFlux.UI_Notch1Active ? 1 : 0;
            config.Settings[string.Format("checkBoxNotch2F{0}", IdxFlux)].intValue = HwFlux.UI_Notch2Active ? 1 : 0;
            config.Settings[string.Format("numNotch1FreqF{0}", IdxFlux)].longValue = HwFlux.UI_Notch1FreqL;
            config.Settings[string.Format("numNotch2FreqF{0}", IdxFlux)].longValue = HwFlux.UI_Notch2FreqL;
            config.Settings[string.Format("numNotch1BwF{0}", IdxFlux)].intValue = HwFlux.UI_Notch1BW;
            config.Settings[string.Format("numNotch2BwF{0}", IdxFlux)].intValue = HwFlux.UI_Notch2BW;
            config.Settings[string.Format("NBF{0}", IdxFlux)].intValue = chkNB.Checked ? 1 : 0;
            config.Settings[string.Format("NBValueF{0}", IdxFlux)].intValue = barNB.Value;
            config.Settings[string.Format("TuningLockedF{0}", IdxFlux)].intValue = chkTuneLock.Checked ? 1 : 0;
            config.Settings[string.Format("viewFilterToolStripMenuItemF{0}", IdxFlux)].intValue = viewFilterToolStripMenuItem.Checked ? 1 : 0;
            config.Settings[string.Format("viewNotch1ToolStripMenuItemF{0}", IdxFlux)].intValue = viewNotch1ToolStripMenuItem.Checked ? 1 : 0;
            config.Settings[string.Format("viewNotch2ToolStripMenuItemF{0}", IdxFlux)].intValue = viewNotch2ToolStripMenuItem.Checked ? 1 : 0;
            config.Settings[string.Format("MaxHoldActiveF{0}", IdxFlux)].intValue = MaxHoldActive ? 1 : 0;
            config.Settings[string.Format("AudioOffF{0}", IdxFlux)].intValue = UI_AudioOff ? 1 : 0;
            config.Settings[string.Format("TrackWaterfallF{0}", IdxFlux)].intValue = trackBar1.Value;
            config.Settings[string.Format("TMate2BackRF{0}", IdxFlux)].intValue = TMate2BackR;
            config.Settings[string.Format("TMate2BackGF{0}", IdxFlux)].intValue = TMate2BackG;
            config.Settings[string.Format("TMate2BackBF{0}", IdxFlux)].intValue = TMate2BackB;
            config.Settings[string.Format("FreqGridStepF{0}", IdxFlux)].intValue = (int)DefaultFreqGridStep;

            // If these sources are floating values, Convert.ToInt32 rounds to the nearest integer
            // and breaks ties toward even, so -72.5 is stored as -72. The (int) casts above
            // instead truncate.
            config.Settings[string.Format("PlotPointPerDivF{0}", IdxFlux)].floatValue = Convert.ToSingle(PlotPointPerDiv);
            config.Settings[string.Format("PlotDivNumberF{0}", IdxFlux)].intValue = Convert.ToInt32(PlotDivNumber);
            config.Settings[string.Format("WfallMaxF{0}", IdxFlux)].intValue = Convert.ToInt32(evrivexWaterfall1.MaxValue);
            config.Settings[string.Format("WfallMinF{0}", IdxFlux)].intValue = Convert.ToInt32(evrivexWaterfall1.MinValue);

            // When averaging is disabled and a remembered depth of zero or more exists, the live
            // PlotAvgDepth is overwritten before it is saved, not just the stored value. For
            // example, with PlotAVG_disable true, MemPlotAvgDepth 8 and PlotAvgDepth 1, both the
            // field and the file get 8. A negative MemPlotAvgDepth leaves the current depth
            // untouched.
            if (PlotAVG_disable && (MemPlotAvgDepth >= 0))
                PlotAvgDepth = MemPlotAvgDepth;

            config.Settings[string.Format("PlotAvgDepthF{0}", IdxFlux)].intValue = PlotAvgDepth;

            
           
            config.Settings[string.Format("PlotRefLevelF{0}", IdxFlux)].intValue = Convert.ToInt32(PlotRefLevel);
            // TotalSeconds is a double, so the period is rounded to whole seconds with ties to
            // even. A period of 1.5 s is stored as 2, 0.5 s is stored as 0, and any sub-second
            // part is lost.
            config.Settings[string.Format("WfallUpdatePeriodF{0}", IdxFlux)].intValue = Convert.ToInt32(WfallUpdatePeriod.TotalSeconds);

            config.Settings[string.Format("RecordingModeF{0}", IdxFlux)].intValue = RecordingMode;

            config.Settings[string.Format("AudioFormLocationXF{0}", IdxFlux)].intValue = AudioFormLocationX;
            config.Settings[string.Format("AudioFormLocationYF{0}", IdxFlux)].intValue = AudioFormLocationY;

            config.Settings[string.Format("AudioFormWF{0}", IdxFlux)].intValue = AudioFormW;
            config.Settings[string.Format("AudioFormHF{0}", IdxFlux)].intValue = AudioFormH;
            config.Settings[string.Format("AudioFormBarValF{0}", IdxFlux)].intValue = AudioFormBarVal;
            config.Settings[string.Format("ShowAudioFormF{0}", IdxFlux)].intValue = ShowAudioForm ? 1 : 0;

            config.Settings[string.Format("AudioFormSwapF{0}", IdxFlux)].intValue = AudioFormSwap ? 1 : 0;

            // List column widths are stored in pixels, one key per column.
            config.Settings[string.Format("colFreqWF{0}", IdxFlux)].intValue = colFreq.Width;
            config.Settings[string.Format("colNameWF{0}", IdxFlux)].intValue = colName.Width;
            config.Settings[string.Format("colDateWF{0}", IdxFlux)].intValue = colDate.Width;
            config.Settings[string.Format("colTimeoutWF{0}", IdxFlux)].intValue = colTimeout.Width;
            config.Settings[string.Format("colDemodWF{0}", IdxFlux)].intValue = colDemod.Width;
            config.Settings[string.Format("MemLabelOrientationF{0}", IdxFlux)].intValue = ((int)labelOrientation);
            config.Settings[string.Format("MemLabelEnabledF{0}", IdxFlux)].intValue = ((int)labelDisplay);
            // This reads through ActiveRx, so ActiveRx must be set before a save is attempted.
            config.Settings[string.Format("AFManFilterF{0}", IdxFlux)].intValue = ActiveRx.AFManFilter ? 1 : 0;
            config.Settings[string.Format("GenerateTimeStampF{0}", IdxFlux)].intValue = GenerateTimeStamp ? 1 : 0;

            config.Settings[string.Format("DrmLocationXF{0}", IdxFlux)].intValue = DrmLocationX;
            config.Settings[string.Format("DrmLocationYF{0}", IdxFlux)].intValue = DrmLocationY;

            config.Settings[string.Format("InputBoxLocationXF{0}", IdxFlux)].intValue = InputBoxLocationX;
            config.Settings[string.Format("InputBoxLocationYF{0}", IdxFlux)].intValue = InputBoxLocationY;

         


            // These keys ignore IdxFlux. The "F0" suffix is fixed text, so every index reads and
            // writes the same attenuator, low-pass and S3 values.
            config.Settings["LP30MHZF0"].intValue = UI_LP30MHZ ? 1 : 0;
            config.Settings["Att20DBF0"].intValue = UI_Att20DB ? 1 : 0;
            config.Settings["S3Att"].intValue = UI_AttS3;
            config.Settings["S3Preamp"].intValue = S3PreampStateWhenEnable ? 1 : 0;

            // Saves whatever GetRecvStatus returns at the moment of saving, so the stored flag
            // reflects the state at save time.
            config.Settings[string.Format("VrxOpenFlagF{0}", IdxFlux)].intValue = GetRecvStatus();

            config.Settings[string.Format("InputBoxTuneModeF{0}", IdxFlux)].intValue = InputBoxTuneMode;
            config.Settings[string.Format("InputBoxReducedModeF{0}", IdxFlux)].intValue = InputBoxReducedMode ? 1 : 0;

            config.Settings[string.Format("AudioFormPlotAvgF{0}", IdxFlux)].intValue = AudioFormPlotAvg;

            // The DX cluster callsign and the four command strings are stored as text values, not
            // integers.
            config.Settings[string.Format("DxClusterCallsignF{0}", IdxFlux)].Value = DxCommandsDefault.Callsign;
            config.Settings[string.Format("DxClusterCmd1F{0}", IdxFlux)].Value = DxCommandsDefault.Cmd1;
            config.Settings[string.Format("DxClusterCmd2F{0}", IdxFlux)].Value = DxCommandsDefault.Cmd2;
            config.Settings[string.Format("DxClusterCmd3F{0}", IdxFlux)].Value = DxCommandsDefault.Cmd3;
            config.Settings[string.Format("DxClusterCmd4F{0}", IdxFlux)].Value = DxCommandsDefault.Cmd4;

            config.Settings[string.Format("Mk1EnabledF{0}", IdxFlux)].intValue = showMk1.Checked ? 1 : 0;
            config.Settings[string.Format("Mk1IndexF{0}", IdxFlux)].intValue = HwFlux.Mk1Index;
            config.Settings[string.Format("Mk1FreqF{0}", IdxFlux)].longValue = HwFlux.Mk1Freq;

            config.Settings[string.Format("Mk2EnabledF{0}", IdxFlux)].intValue = showMk2.Checked ? 1 : 0;
            config.Settings[string.Format("Mk2IndexF{0}", IdxFlux)].intValue = HwFlux.Mk2Index;
            config.Settings[string.Format("Mk2FreqF{0}", IdxFlux)].longValue = HwFlux.Mk2Freq;

            config.Settings[string.Format("MkAdvMeasF{0}", IdxFlux)].intValue = showMarkerAdvanceMeasTool.Checked ? 1 : 0;

            config.Settings[string.Format("TcpServerEnabledF{0}", IdxFlux)].intValue = TcpServerEnabled ? 1 : 0;
            config.Settings[string.Format("TcpServerAnyIpUsedF{0}", IdxFlux)].intValue = TcpServerAnyIpUsed ? 1 : 0;
            config.Settings[string.Format("TcpServerIpAddressF{0}", IdxFlux)].Value = TcpServerIpAddress;
            config.Settings[string.Format("TcpServerPortF{0}", IdxFlux)].intValue = TcpServerPort;

            // These keys have no "F" before the index, so IdxFlux 0 gives "EnableWaterfallAVG0". A
            // loader has to use this exact pattern rather than the "...F{0}" form used above.
            config.Settings[string.Format("EnableWaterfallAVG{0}", IdxFlux)].intValue = PlotAVGWaterfall ? 1 : 0;
            config.Settings[string.Format("PlotDecayTime{0}", IdxFlux)].intValue = PlotDecayTime;
            config.Settings[string.Format("PlotPersistance{0}", IdxFlux)].intValue = PlotPersistance ? 1 : 0;
            config.Settings[string.Format("DisablePlotAVG{0}", IdxFlux)].intValue = PlotAVG_disable ? 1 : 0;


            config.Settings[string.Format("ADVtxLocationX{0}", IdxFlux)].intValue = ADVtxLocationLocationX;
            config.Settings[string.Format("ADVtxLocationY{0}", IdxFlux)].intValue = ADVtxLocationLocationY;

            config.Settings[string.Format("ADVFdmS4LocationX{0}", IdxFlux)].intValue = ADVFdmS4LocationLocationX;
            config.Settings[string.Format("ADVFdmS4LocationY{0}", IdxFlux)].intValue = ADVFdmS4LocationLocationY;

            config.Settings[string.Format("DUOSyncLocationX{0}", IdxFlux)].intValue = FDMduoSyncLocationX;
            config.Settings[string.Format("DUOSyncLocationY{0}", IdxFlux)].intValue = FDMduoSyncLocationY;

            config.Settings[string.Format("DUOSyncOptLocationX{0}", IdxFlux)].intValue = FDMduoSyncOptLocationX;
            config.Settings[string.Format("DUOSyncOptLocationY{0}", IdxFlux)].intValue = FDMduoSyncOptLocationY;

            config.Settings[string.Format("SetupFormLocationX{0}", IdxFlux)].intValue = SetupFormLocationX;
            config.Settings[string.Format("SetupFormLocationY{0}", IdxFlux)].intValue = SetupFormLocationY;

            config.Settings[string.Format("HttpServerEnabledF{0}", IdxFlux)].intValue = HttpServerEnabled ? 1 : 0;
            config.Settings[string.Format("HttpServerPortF{0}", IdxFlux)].intValue = HttpServerPort;

            config.Settings[string.Format("LockModeAll{0}", IdxFlux)].intValue = LockAllMode ? 1 : 0;
            config.Settings[string.Format("LockModeOscill{0}", IdxFlux)].intValue = LockOnlyOscill ? 1 : 0;

            config.Settings[string.Format("OmniRigControl{0}", IdxFlux)].intValue = OmniRigControl ? 1 : 0;
            config.Settings[string.Format("OmniRigSplit{0}", IdxFlux)].intValue = OmniRigSplit ? 1 : 0;
            config.Settings[string.Format("OmniRigAllRXs{0}", IdxFlux)].intValue = OmniRigAllRXs ? 1 : 0;

            config.Settings[string.Format("OmniRigEnableRig1{0}", IdxFlux)].intValue = OmniRigEnableRig1 ? 1 : 0;
            config.Settings[string.Format("OmniRigEnableRig2{0}", IdxFlux)].intValue = OmniRigEnableRig2 ? 1 : 0;


            // Stored as the text from ToString rather than a number, so reading it back needs a
            // parse of that text.
            config.Settings[string.Format("MainSwapWaterfSpectState{0}", IdxFlux)].Value = mMainSwapWaterfSpectState.ToString();


            config.Settings[string.Format("ShowDUOSyncFormF{0}", IdxFlux)].intValue = ShowFDMDuoSyncForm ? 1 : 0;

            // The S3 down-converter keys carry no index suffix and are shared across all indexes.
            config.Settings["S3DownConvEn"].intValue = S3DcmProp.Config_Enabled == true ? 1 : 0;
            config.Settings["S3DownConvSN"].Value = S3DcmProp.Config_SerialNumber;
            config.Settings["S3DownConvRnd"].intValue = (int)S3DcmProp.In_Rounding;
            config.Settings["S3DownConvOffset"].floatValue = (float)S3DcmProp.Config_LevelOffset;
            // SelectedIndex is -1 when the combo box has no selection, and -1 is then stored as
            // is.
            config.Settings["S3DownConvPBA"].intValue = comboS3DCM.SelectedIndex;



            // The DRM source settings are also saved under fixed keys with no index suffix.
            config.Settings["DrmSourceCustomUrl"].Value = drmSource_CustomUrl;
            config.Settings["DrmSourceIniFile"].Value = drmSource_IniFile;
            config.Settings["DrmSourceChoice"].intValue = drmSource_Choice;


            // Saving also applies the OmniRig choice to the live connection. When control is off
            // and the interface is open, the interface is closed. When control is on,
            // SetOmniRigControl is called. Because this runs in the middle of the save, an
            // exception here skips every write below and the final Save.
            if(OmniRigControl == false)
            {
                if(OmnirigControlOpen == true)
                    OmnirigControlInterface.Close();
            }
            else
            {
                SetOmniRigControl();
            }
            
            // The down-converter and transverter values are global keys. The booleans among them
            // are stored as 1 or 0.
            config.Settings["DwConvMode"].intValue = (DwConvProp.DwConvMode == true ? 1 : 0);
            config.Settings["DwConvOffset"].floatValue = DwConvProp.DwConvOffset;
            config.Settings["DwConvFreqShift"].longValue = DwConvProp.DwConvFreqShift;
            config.Settings["DwConvSwap"].intValue = (DwConvProp.DwConvSwap == true ? 1 : 0);

            //Transverter LO
            config.Settings["TransvMode"].intValue = (TransvProp.TransvMode == true ? 1 : 0);
            config.Settings["TransvFreqShift"].longValue = TransvProp.TransvFreqShift;
            config.Settings["TransvOffset"].floatValue = TransvProp.TransvOffset;
            config.Settings["TransvSwap"].intValue = (TransvProp.TransvSwap == true ? 1 : 0);
            config.Settings["TransvModeSign"].intValue = (TransvProp.TransvModeSign);
            // Reads back the value just written and assigns it to TransvProp.TransvModeSign. The
            // property therefore ends up holding whatever intValue returns after the write.
            TransvProp.TransvModeSign = config.Settings["TransvModeSign"].intValue;

            // The CAT mode is stored as the integer value of CATManager.CAT_Mode.
            config.Settings["CatMode"].intValue = ((int)CATManager.CAT_Mode);

            config.Settings["ComboPanAdapt"].intValue = IndexComboPanAdapter;
            // A null or empty name is replaced in the live PanAdapterProp with "PanAdapter" before
            // it is written, so the saved name is never empty.
            if (PanAdapterProp.PanAdapterName == null || PanAdapterProp.PanAdapterName == "")
                PanAdapterProp.PanAdapterName = "PanAdapter";

            config.Settings["PanAdapterName"].Value = PanAdapterProp.PanAdapterName;
            config.Settings["PanAdapternumberOfStep"].intValue = PanAdapterProp.numberOfStep;
            config.Settings["PanAdapterBwNotch"].intValue = PanAdapterProp.BwNotch;


            // Writes one group of seven keys for each step, numbered from 0 up to numberOfStep -
            // 1. With numberOfStep 3, for example, it writes PanAdapterOffset0 through
            // PanAdapterOffset2, and likewise for the other six fields. Every per-step array must
            // have at least numberOfStep entries, or indexing throws. A count of zero or less
            // writes no step keys. Step keys left over from an earlier save with a higher count
            // are not touched by this loop.
            for (int i = 0; i < PanAdapterProp.numberOfStep; i++)
            {
                config.Settings["PanAdapterOffset" + i.ToString()].floatValue = PanAdapterProp.PanAdapterOffsetStep[i];
                config.Settings["PanAdapterStart" + i.ToString()].intValue = PanAdapterProp.startFreqRange[i];
                config.Settings["PanAdapterStop" + i.ToString()].intValue = PanAdapterProp.stopFreqRange[i];
                config.Settings["PanAdapterEnable" + i.ToString()].intValue = PanAdapterProp.enablePan[i] ? 1 : 0;
                config.Settings["PanAdapterReverse" + i.ToString()].intValue = PanAdapterProp.enableReverseIF[i] ? 1 : 0;
                config.Settings["PanAdapterNotchEn" + i.ToString()].intValue = PanAdapterProp.enableNotch[i] ? 1 : 0;
                config.Settings["PanAdapterNotch" + i.ToString()].intValue = PanAdapterProp.freqNotch[i];
            }

            // The file is written in a single Save call, after every value and every side effect
            // above has completed.
            config.Save(fileName);
        }
    }
}
