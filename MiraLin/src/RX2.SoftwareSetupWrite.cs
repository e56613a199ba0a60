/*
 * Saves the receiver application's software setup to an XML file in the user's Documents folder.
 * Write_FDMSW2SwSetup builds the path and opens it through Xmlconfig. It copies form fields and
 * control state into named settings: booleans become 1/0 integers, enums become numbers or their
 * names, and preset vectors become strings through PresetVectorToString. Save is called twice with
 * the same path. The audio form, panel and UI preference entries are set only after the first
 * call, so the final Save at the end is the one that covers them.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Timers;
using System.Xml.Serialization;
using System.Resources;
using static MiraLin.Form1;

namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {
        //! @brief Write the FDM-SW2 setup to XML file
        public void Write_FDMSW2SwSetup()
        {
            // Find my documents path + FDM-SW2
            string sPath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup.xml", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));

            // Settings is indexed by key name, and each assignment below fills that entry's string
            // Value, intValue or floatValue; this assumes Xmlconfig resolves every key used here.
            Xmlconfig xmlConfig = new Xmlconfig(sPath, true);
            xmlConfig.Settings["DefaultRecDirectory"].Value = DefaultRecDirectory;
            xmlConfig.Settings["DefaultMemDirectory"].Value = DefaultMemDirectory;
            // The memoryType enum is stored as its underlying integer, so reading it back needs
            // the same enum numbering.
            xmlConfig.Settings["SourceMemoryType"].intValue = (int)memoryType;
            xmlConfig.Settings["DxClusterHost"].Value = DxClusterHost;
            xmlConfig.Settings["DxClusterPort"].intValue = DxClusterPort;

            // Only the lock entry that matches the current DeviceName is written, and the other
            // devices' lock entries are not touched here. If DeviceName matches none of the three
            // names, no lock key is written at all.
            if (DeviceName == "FDM-DUO")
            {
                if (LockFrequency)
                    xmlConfig.Settings["LockFreqDUOt"].intValue = 1;
                else
                    xmlConfig.Settings["LockFreqDUOt"].intValue = 0;
            }

            if (DeviceName == "FDM-DUOr")
            {
                if (LockFrequency)
                    xmlConfig.Settings["LockFreqDUOr"].intValue = 1;
                else
                    xmlConfig.Settings["LockFreqDUOr"].intValue = 0;
            }

            if (DeviceName == "FDM-S1")
            {
                if (LockFrequency)
                    xmlConfig.Settings["LockFreqS1"].intValue = 1;
                else
                    xmlConfig.Settings["LockFreqS1"].intValue = 0;
            }


            //! @brief ContactTimeoutSec converter to preset
            if (!ExpireWithTimeout)
                xmlConfig.Settings["TimeoutContactPreset"].intValue = 6;
            else
            {
                // With ExpireWithTimeout false, preset 6 is stored. Otherwise seconds map to
                // presets by upper bound: 60→0, 120→1, 600→2, 1200→3, 3600→4, 7200→5. For example,
                // 900 s falls in (600, 1200] and stores 3. Zero or negative values store 0, while
                // values above 7200 match no branch and leave TimeoutContactPreset unchanged. On
                // bools, & acts as a plain logical AND that evaluates both sides.
                if (ContactTimeoutSec <= 60)
                {
                    xmlConfig.Settings["TimeoutContactPreset"].intValue = 0;
                }
                if (ContactTimeoutSec > 60 & ContactTimeoutSec <= 120)
                {
                    xmlConfig.Settings["TimeoutContactPreset"].intValue = 1;
                }
                if (ContactTimeoutSec > 120 & ContactTimeoutSec <= 600)
                {
                    xmlConfig.Settings["TimeoutContactPreset"].intValue = 2;
                }
                if (ContactTimeoutSec > 600 & ContactTimeoutSec <= 1200)
                {
                    xmlConfig.Settings["TimeoutContactPreset"].intValue = 3;
                }
                if (ContactTimeoutSec > 1200 & ContactTimeoutSec <= 3600)
                {
                    xmlConfig.Settings["TimeoutContactPreset"].intValue = 4;
                }
                if (ContactTimeoutSec > 3600 & ContactTimeoutSec <= 7200)
                {
                    xmlConfig.Settings["TimeoutContactPreset"].intValue = 5;
                }
            }

            xmlConfig.Settings["MaxContactLength"].intValue = MaxContactLength;
            xmlConfig.Settings["CwSkimmerRxSync"].intValue = CwSkimmerRxSync;
            // FillUnderTrace is read from the plotter control itself rather than from a form
            // field, so the plotter's current state is what gets persisted.
            xmlConfig.Settings["FillUnderTrace"].intValue = plotter1.FillUnderTrace ? 1 : 0;
            xmlConfig.Settings["EibiFilePath"].Value = CsvEibiFilePath;
            xmlConfig.Settings["SkedsFilePath"].Value = CsvSkedsFilePath;
            xmlConfig.Settings["LanguageCode"].intValue = LanguageCode;
            xmlConfig.Settings["UIADCCorr"].intValue = UI_ADC_Corr ? 1 : 0;

            xmlConfig.Settings["ShowNyqFreq"].intValue = plotter1.ShowNyqFreq ? 1 : 0;

            xmlConfig.Settings["DefaultRecFnameWcard"].Value = DefaultRecFname;
            // This flag is inverted compared with the others: UseLocalTimeRecTimer true is stored
            // as 0 and false as 1. Any reader of this key has to apply the same mapping.
            xmlConfig.Settings["UseLocalTimeRecTimer"].intValue = UseLocalTimeRecTimer ? 0 : 1;
            // The record size and count limits are cast to int before storing, so the entry holds
            // them in int range.
            xmlConfig.Settings["MaxRecFileSize"].intValue = (int)DefaultMaxRecFileSize;
            xmlConfig.Settings["MaxRecFileCount"].intValue = (int)DefaultMaxRecFileCount;

            xmlConfig.Settings["ShowLogUTC"].intValue = ShowLogTime ? 1 : 0;
            xmlConfig.Settings["ShowLogTimeout"].intValue = ShowLogTimeout ? 1 : 0;

            xmlConfig.Settings["ForceApplyPlayFileSettings"].intValue = ForceApplyPlayFileSettings ? 1 : 0;

            xmlConfig.Settings["ArrowKeysMode"].intValue = ArrowKeysMode;
            xmlConfig.Settings["SmeterRisePreset"].intValue = SmeterRisePresetIdx;
            xmlConfig.Settings["SmeterFallPreset"].intValue = SmeterFallPresetIdx;

            xmlConfig.Settings["AutoStart"].intValue = AutoStart ? 1 : 0;
            xmlConfig.Settings["PlotDataSize"].intValue = PlotDataSize;
            xmlConfig.Settings["ServerConfigId"].intValue = ServerConfigId;
            xmlConfig.Settings["EnableSpectrum"].intValue = EnableSpectrum ? 1 : 0;
            xmlConfig.Settings["PlotWebPath"].Value = PlotWebPath;

            // FreqMeasUnits is written only for Hz (0) or kHz (1). Any other FreqUnits value
            // leaves the entry as it was.
            if (FreqMeasUnit == FreqUnits.Hz)
                xmlConfig.Settings["FreqMeasUnits"].intValue = 0;
            if (FreqMeasUnit == FreqUnits.kHz)
                xmlConfig.Settings["FreqMeasUnits"].intValue = 1;

            xmlConfig.Settings["freqScrollBar1DisplayedSpan"].intValue = (int)freqScrollBar1.RealSpan;
            xmlConfig.Settings["freqScrollBar1DisplayedSpan"].intValue = (int)freqScrollBar1.DisplSpan;
            xmlConfig.Settings["freqScrollBar1ScrollStep"].intValue = (int)freqScrollBar1.ScrollStep;

            xmlConfig.Settings["freqScrollBar2DisplayedSpan"].intValue = (int)freqScrollBar2.RealSpan;
            xmlConfig.Settings["freqScrollBar2DisplayedSpan"].intValue = (int)freqScrollBar2.DisplSpan;
            xmlConfig.Settings["freqScrollBar2ScrollStep"].intValue = (int)freqScrollBar2.ScrollStep;

            xmlConfig.Settings["UseSoundcard"].intValue = UseSoundcard ? 1 : 0;
            xmlConfig.Settings["UseDac"].intValue = UseDac ? 1 : 0;
            xmlConfig.Settings["AudioOutDeviceId"].intValue = AudioOutDeviceId;
            xmlConfig.Settings["AudioOutDeviceName"].Value = AudioOutDeviceName;
            xmlConfig.Settings["AudioVolumePrescaler"].intValue = AudioVolumePrescaler;
            xmlConfig.Settings["SoundCardBufferSize"].intValue = SoundCardBufferSize;

            xmlConfig.Settings["UIWindow"].intValue = UI_Window;
            // Convert.ToInt32 rounds a fractional control value to the nearest integer, with
            // halves going to even, rather than truncating. For example, 700.5 becomes 700 and
            // 701.5 becomes 702.
            xmlConfig.Settings["CwBfoFreq"].intValue = Convert.ToInt32(numCwBfoFreq.Value);
            xmlConfig.Settings["CwShDeltaFreq"].intValue = Convert.ToInt32(numCwHsDeltaFreq.Value);
            xmlConfig.Settings["RttyBfo"].intValue = UI_RttyBfo;
            xmlConfig.Settings["DefaultFMAudioLP"].intValue = DefaultFMAudioLP;
            // The six AGC attack and decay values come from the AgcParam UI fields, one pair each
            // for the fast, medium and slow presets.
            xmlConfig.Settings["AgcFastAttack"].intValue = AgcParam.UI_AgcFastAttack;
            xmlConfig.Settings["AgcFastDecay"].intValue = AgcParam.UI_AgcFastDecay;
            xmlConfig.Settings["AgcMedAttack"].intValue = AgcParam.UI_AgcMedAttack;
            xmlConfig.Settings["AgcMedDecay"].intValue = AgcParam.UI_AgcMedDecay;
            xmlConfig.Settings["AgcSlowAttack"].intValue = AgcParam.UI_AgcSlowAttack;
            xmlConfig.Settings["AgcSlowDecay"].intValue = AgcParam.UI_AgcSlowDecay;
            xmlConfig.Settings["DeEmphType"].intValue = UI_DeEmphType;
            xmlConfig.Settings["SSBFilterStart"].intValue = DefaultSSBFilterStart;
            // The bandwidth and step preset vectors are flattened to text by PresetVectorToString,
            // so each vector fits in a single string entry. The values and the enable masks are
            // kept as separate keys.
            xmlConfig.Settings["BwDefaultPresetVector"].Value = PresetVectorToString(BwDefaultPresetVector);
            xmlConfig.Settings["BwPresetEnVect"].Value = PresetVectorToString(BwPresetEnVect);
            xmlConfig.Settings["FreqStepDefaultPreset"].Value = PresetVectorToString(CompleteStepList_Value);
            xmlConfig.Settings["StepPresetEnVect"].Value = PresetVectorToString(CompleteStepList_Enable);
            xmlConfig.Settings["UseStepFromTable"].intValue = UseStepFromTable ? 1 : 0;
            xmlConfig.Settings["UseConfigTable"].intValue = UseConfigTable ? 1 : 0;
            xmlConfig.Settings["AudioStreamingActive"].intValue = AudioStreamingActive ? 1 : 0;
            // This first save covers only the entries set so far. Everything assigned below is
            // written by the final save.
            xmlConfig.Save(sPath);

            // Double-valued audio form settings are narrowed to float, so digits beyond float
            // precision are dropped.
            xmlConfig.Settings["AudioFormHzPerDiv"].floatValue = (float)AudioFormHzPerDiv;
            xmlConfig.Settings["AudioFormPlotRefLevel"].floatValue = (float)AudioFormPlotRefLevel;
            xmlConfig.Settings["AudioFormPlotDivNum"].intValue = AudioFormPlotDivNum;
            xmlConfig.Settings["AudioFormPointPerDiv"].floatValue = (float)AudioFormPointPerDiv;
            xmlConfig.Settings["AudioFormFill"].intValue = AudioFormFill ? 1 : 0;
            xmlConfig.Settings["AudioFormWfallMax"].floatValue = (float)AudioFormWfallMax;
            xmlConfig.Settings["AudioFormWfallMin"].floatValue = (float)AudioFormWfallMin;
            xmlConfig.Settings["RemoteControlPollingTime"].intValue = RemoteControlPollingTime;

            xmlConfig.Settings["FreqCursorActive"].intValue = FreqCursorActive ? 1 : 0;

            xmlConfig.Settings["DrawFilterWaterfallMode"].intValue = DrawFilterWaterfallMode;

            // Overlap is stored as 0 and any other FdmDuoPanelPosition as 1, so positions other
            // than Overlap cannot be told apart in the file.
            xmlConfig.Settings["DuoPanelPosition"].intValue = DuoPanelPosition == FdmDuoPanelPosition.Overlap ? 0 : 1;
            xmlConfig.Settings["SameTxAndRxMode"].intValue = SameTxAndRxMode ? 1 : 0;
            xmlConfig.Settings["UnMuteSelectedRxFlag"].intValue = UnMuteSelectedRxFlag ? 1 : 0;
            xmlConfig.Settings["MuteOnTx"].intValue = MuteOnTx ? 1 : 0;
            xmlConfig.Settings["FreezeSpectrumOnMute"].intValue = FreezeSpectrumOnMute ? 1 : 0;
            xmlConfig.Settings["FullBwDisplayMode"].intValue = FullBwDisplayMode ? 1 : 0;
            xmlConfig.Settings["DxClusterUseUtcTime"].intValue = DxClusterUseUtcTime ? 1 : 0;
            // Only the EnableAllBands flag of DXClusterBandConfig is persisted here, not any
            // per-band setting.
            xmlConfig.Settings["DXClusterBandConfig"].intValue = DXClusterBandConfig.EnableAllBands ? 1 : 0;
            xmlConfig.Settings["SaveRadioAmRxSettings"].intValue = SaveRadioAmRxSettings ? 1 : 0;
            xmlConfig.Settings["ShowRadioAmBandOnSpectrum"].intValue = ShowRadioAmBandOnSpectrum ? 1 : 0;
            xmlConfig.Settings["FDMDuoSyncRxMode"].intValue = FDMDuoSyncRxMode ? 1 : 0;
            xmlConfig.Settings["DeltaLevHzEnabled"].intValue = DeltaLevHzEnabled ? 1 : 0;
            // Cursor types are stored by their ToString name, so reading them back depends on
            // those names staying the same.
            xmlConfig.Settings["Plotter1CursorType"].Value = plotter1.CursorType.ToString();
            xmlConfig.Settings["WaterfallCursorType"].Value = evrivexWaterfall1.CursorType.ToString();
            // Multiplying by 10 and rounding keeps one decimal place in an integer entry. For
            // example, 1.25 gives 12.5, which rounds to 12 (halves go to even), and 0.8 gives 8.
            xmlConfig.Settings["AudioVolumePrescaler2"].intValue = (Convert.ToInt32((AudioVolumePrescaler2 * 10)));

            xmlConfig.Settings["StayOnTopWinMemLog"].intValue = StayOnTopWinMemLog ? 1 : 0;
            xmlConfig.Settings["StayOnTopWinRdsDrm"].intValue = StayOnTopWinRdsDrm ? 1 : 0;
            xmlConfig.Settings["StayOnTopWinOther"].intValue = StayOnTopWinOther ? 1 : 0;

            // The field InvertiScrollMouse is stored under the key ChangeDirectionMouseWheel, and
            // InvertClickForStepChange under InvertClickStep, so the key names differ from the
            // field names.
            xmlConfig.Settings["ChangeDirectionMouseWheel"].intValue = InvertiScrollMouse ? 1 : 0;
            xmlConfig.Settings["InvertClickStep"].intValue = InvertClickForStepChange ? 1 : 0;
            xmlConfig.Settings["VrxVolPanHighlighted"].intValue = HighlightSelectedVRXVolumePanel ? 1 : 0;
            xmlConfig.Settings["ApplyVrxColorToStepLabel"].intValue = ApplyVrxColorToStepLabel ? 1 : 0;
            xmlConfig.Settings["ApplyVrxColorToReceiverParams"].intValue = ApplyVrxColorToReceiverParams ? 1 : 0;
            xmlConfig.Settings["ApplyVrxColorToRdsText"].intValue = ApplyVrxColorToRdsText ? 1 : 0;

            // InvertCatTxStatus is stored as a 1/0 flag like the UI preferences above it.
            xmlConfig.Settings["InvertCatTxStatus"].intValue = InvertCatTxStatus ? 1 : 0;

            // The second save writes all entries set since the first one, ending the method with
            // every key assigned in it written to sPath.
            xmlConfig.Save(sPath);
        }

    }
}
