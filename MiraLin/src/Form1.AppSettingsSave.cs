/*
 * Copies the form's current settings into an XML setup file kept under the user's Documents
 * folder. The single method builds the file path, opens it through Xmlconfig and logs the file
 * name. It then assigns each value to a named entry of Xsetup.Settings, and one Save call writes
 * the result back to the same path. Values go into text, int or float slots: flags become 1 or 0,
 * enums and some numbers are cast to int, and a few settings are reduced to small preset codes.
 * Some keys are written only for particular device names, so which entries get touched depends on
 * DeviceName at the time of the call.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing.Printing;
using System.IO;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Timers;
using System.Windows.Forms;

namespace MiraLin
{
  public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
  {
    #region Methods

    /// <summary>
    /// Takes no arguments and returns nothing. Every value is read from fields and controls of this
    /// form at the moment of the call, so it captures the state as it is then, and nothing reaches
    /// disk until the final Save.
    /// </summary>
    private void Write_FDMSW2SwSetup()
    {
      // String.Format joins the Documents folder path with a fixed relative folder and file name.
      // The same string is passed to Save at the end, so the load and the save target one file.
      string FdmSw2SetupFile = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
      // All later assignments go to entries of this object's Settings, keyed by exact string. A
      // key spelled differently from the one used when the file is read would name a different
      // entry.
      Xmlconfig Xsetup = new Xmlconfig(FdmSw2SetupFile, true);
      // The log entry carries only the file name, not the full path, and is written before any
      // value is assigned.
      this.Log("Settings", "Write_FDMSW2SwSetup " + Path.GetFileName(FdmSw2SetupFile));
      // Cursor types are stored as their ToString text rather than as a number, so they go in the
      // string Value slot.
      Xsetup.Settings["Plotter1CursorType"].Value = this.plotter1.CursorType.ToString();
      Xsetup.Settings["WaterfallCursorType"].Value = this.evrivexWaterfall1.CursorType.ToString();
      Xsetup.Settings["DefaultRecDirectory"].Value = this.DefaultRecDirectory;
      Xsetup.Settings["DefaultMemDirectory"].Value = this.DefaultMemDirectory;
      // The enum is cast to its underlying integer, so the stored number follows the enum's
      // numeric member values; changing those values would change what an existing file means.
      Xsetup.Settings["SourceMemoryType"].intValue = (int) this.memoryType;
      Xsetup.Settings["DxClusterHost"].Value = this.DxClusterHost;
      Xsetup.Settings["DxClusterPort"].intValue = this.DxClusterPort;
      // Only the lock-frequency key that matches the current device name is assigned, and the keys
      // for the other device names are left untouched in this call. The comparisons use string ==,
      // which is exact and case-sensitive, so a name that differs in any character assigns none of
      // the three.
      if (this.DeviceName == "FDM-DUO")
      {
        Xsetup.Settings["LockFreqDUOt"].intValue = this.LockFrequency ? 1 : 0;
      }
      if (this.DeviceName == "FDM-DUOr")
      {
        Xsetup.Settings["LockFreqDUOr"].intValue = this.LockFrequency ? 1 : 0;
      }
      if (this.DeviceName == "FDM-S1")
      {
        Xsetup.Settings["LockFreqS1"].intValue = this.LockFrequency ? 1 : 0;
      }
      // The contact timeout is reduced to a preset index. It is 6 when timeouts are off; otherwise
      // it is the bucket whose upper bound ContactTimeoutSec does not exceed. For example, 900
      // seconds fails the first three tests and meets 600 < 900 <= 1200, giving 3. Any value of 60
      // or less, including zero or a negative number, gives 0.
      if (!this.ExpireWithTimeout)
      {
        Xsetup.Settings["TimeoutContactPreset"].intValue = 6;
      }
      else
      {
        // The ranges are contiguous and do not overlap, so at most one branch runs. A value above
        // 7200 matches none of them and leaves TimeoutContactPreset unassigned in this call.
        if (this.ContactTimeoutSec <= 60)
        {
          Xsetup.Settings["TimeoutContactPreset"].intValue = 0;
        }
        if (this.ContactTimeoutSec > 60 && this.ContactTimeoutSec <= 120)
        {
          Xsetup.Settings["TimeoutContactPreset"].intValue = 1;
        }
        if (this.ContactTimeoutSec > 120 && this.ContactTimeoutSec <= 600)
        {
          Xsetup.Settings["TimeoutContactPreset"].intValue = 2;
        }
        if (this.ContactTimeoutSec > 600 && this.ContactTimeoutSec <= 1200)
        {
          Xsetup.Settings["TimeoutContactPreset"].intValue = 3;
        }
        if (this.ContactTimeoutSec > 1200 && this.ContactTimeoutSec <= 3600)
        {
          Xsetup.Settings["TimeoutContactPreset"].intValue = 4;
        }
        if (this.ContactTimeoutSec > 3600 && this.ContactTimeoutSec <= 7200)
        {
          Xsetup.Settings["TimeoutContactPreset"].intValue = 5;
        }
      }
      Xsetup.Settings["MaxContactLength"].intValue = this.MaxContactLength;
      Xsetup.Settings["CwSkimmerRxSync"].intValue = this.CwSkimmerRxSync;
      // Boolean settings are stored as 1 for true and 0 for false throughout, except where noted
      // below.
      Xsetup.Settings["FillUnderTrace"].intValue = this.plotter1.FillUnderTrace ? 1 : 0;
      Xsetup.Settings["EibiFilePath"].Value = this.CsvEibiFilePath;
      Xsetup.Settings["SkedsFilePath"].Value = this.CsvSkedsFilePath;
      Xsetup.Settings["LanguageCode"].intValue = this.LanguageCode;
      Xsetup.Settings["TMateActive"].intValue = this.TMateActive ? 1 : 0;
      Xsetup.Settings["TMateConfiguration"].intValue = this.TMateConfiguration;
      Xsetup.Settings["TMate2Active"].intValue = this.TMate2Active ? 1 : 0;
      Xsetup.Settings["TMate2UseRxColor"].intValue = this.TMate2UseRxColor ? 1 : 0;
      Xsetup.Settings["UIADCCorr"].intValue = this.UI_ADC_Corr ? 1 : 0;
      // The ADC dither and sample-rate flags are saved only when the device name equals the one
      // tested here. The preselector-table key further down uses the opposite test, so it is saved
      // for every other device name.
      if (this.DeviceName == "FDM-S3")
      {
        Xsetup.Settings["ADCDither"].intValue = this.UI_ADC_Dither ? 1 : 0;
        Xsetup.Settings["ADCFs"].intValue = this.UI_ADC_Fs ? 1 : 0;
      }
      Xsetup.Settings["PanAdapterReverseIF"].intValue = this.PanAdapterProp.PanAdapterReverseIF ? 1 : 0;
      Xsetup.Settings["PanAdapterIF"].intValue = this.PanAdapterProp.PanAdapterIF;
      Xsetup.Settings["PanAdapterOffset"].floatValue = this.PanAdapterProp.PanAdapterOffset;
      Xsetup.Settings["PanAdapterAM"].intValue = this.PanAdapterProp.PanAdapterIF_AM;
      Xsetup.Settings["PanAdapterCW"].intValue = this.PanAdapterProp.PanAdapterIF_CW;
      Xsetup.Settings["PanAdapterLSB"].intValue = this.PanAdapterProp.PanAdapterIF_LSB;
      Xsetup.Settings["PanAdapterUSB"].intValue = this.PanAdapterProp.PanAdapterIF_USB;
      Xsetup.Settings["PanAdapterFM"].intValue = this.PanAdapterProp.PanAdapterIF_FM;
      Xsetup.Settings["PanAdapterWFM"].intValue = this.PanAdapterProp.PanAdapterIF_WFM;
      Xsetup.Settings["RS232Enabled"].intValue = this.AorInterface.RS232Enabled ? 1 : 0;
      Xsetup.Settings["RS232PortName"].Value = this.AorInterface.RS232PortName;
      Xsetup.Settings["RS232BaudRate"].intValue = this.AorInterface.RS232BaudRate;
      Xsetup.Settings["ShowNyqFreq"].intValue = this.plotter1.ShowNyqFreq ? 1 : 0;
      Xsetup.Settings["DefaultRecFnameWcard"].Value = this.DefaultRecFname;
      // This flag uses the reverse mapping of the others: true is stored as 0 and false as 1.
      // Whatever reads it back has to apply the same reversed mapping to get the original value.
      Xsetup.Settings["UseLocalTimeRecTimer"].intValue = this.UseLocalTimeRecTimer ? 0 : 1;
      Xsetup.Settings["MaxRecFileSize"].intValue = (int) this.DefaultMaxRecFileSize;
      Xsetup.Settings["MaxRecFileCount"].intValue = (int) this.DefaultMaxRecFileCount;
      Xsetup.Settings["ShowLogUTC"].intValue = this.ShowLogTime ? 1 : 0;
      Xsetup.Settings["ShowLogTimeout"].intValue = this.ShowLogTimeout ? 1 : 0;
      Xsetup.Settings["ForceApplyPlayFileSettings"].intValue = this.ForceApplyPlayFileSettings ? 1 : 0;
      Xsetup.Settings["ArrowKeysMode"].intValue = this.ArrowKeysMode;
      Xsetup.Settings["SmeterRisePreset"].intValue = this.SmeterRisePresetIdx;
      Xsetup.Settings["SmeterFallPreset"].intValue = this.SmeterFallPresetIdx;
      Xsetup.Settings["TMate2Contrast"].intValue = (int) this.TMate2Contrast;
      Xsetup.Settings["Tmate2RefreshTime"].intValue = this.Tmate2RefreshTime;
      Xsetup.Settings["Tmate2IncrStep1"].intValue = this.Tmate2IncrStep1;
      Xsetup.Settings["Tmate2IncrStep2"].intValue = this.Tmate2IncrStep2;
      Xsetup.Settings["Tmate2IncrStep3"].intValue = this.Tmate2IncrStep3;
      Xsetup.Settings["Tmate2Thr1"].intValue = this.Tmate2Thr1;
      Xsetup.Settings["Tmate2Thr2"].intValue = this.Tmate2Thr2;
      Xsetup.Settings["Tmate2ThrEvalTime"].intValue = this.Tmate2ThrEvalTime;
      Xsetup.Settings["AutoStart"].intValue = this.AutoStart ? 1 : 0;
      Xsetup.Settings["PlotDataSize"].intValue = (int) this.PlotDataSize;
      Xsetup.Settings["ServerConfigId"].intValue = (int) this.ServerConfigId;
      Xsetup.Settings["EnableSpectrum"].intValue = this.EnableSpectrum ? 1 : 0;
      Xsetup.Settings["LockForms"].intValue = this.LockForms ? 1 : 0;
      Xsetup.Settings["PlotWebPath"].Value = this.PlotWebPath;
      // Only Hz and kHz map to a code, 0 and 1. Any other FreqUnits value assigns nothing to
      // FreqMeasUnits here.
      if (this.FreqMeasUnit == FreqUnits.Hz)
      {
        Xsetup.Settings["FreqMeasUnits"].intValue = 0;
      }
      if (this.FreqMeasUnit == FreqUnits.kHz)
      {
        Xsetup.Settings["FreqMeasUnits"].intValue = 1;
      }
      Xsetup.Settings["freqScrollBar1DisplayedSpan"].intValue = (int) this.freqScrollBar1.RealSpan;
      Xsetup.Settings["freqScrollBar1DisplayedSpan"].intValue = (int) this.freqScrollBar1.DisplSpan;
      Xsetup.Settings["freqScrollBar1ScrollStep"].intValue = (int) this.freqScrollBar1.ScrollStep;
      Xsetup.Settings["freqScrollBar2DisplayedSpan"].intValue = (int) this.freqScrollBar2.RealSpan;
      Xsetup.Settings["freqScrollBar2DisplayedSpan"].intValue = (int) this.freqScrollBar2.DisplSpan;
      Xsetup.Settings["freqScrollBar2ScrollStep"].intValue = (int) this.freqScrollBar2.ScrollStep;
      Xsetup.Settings["SoundCardBufferSize"].intValue = this.SoundCardBufferSize;
      Xsetup.Settings["UIWindow"].intValue = this.UI_Window;
      // Convert.ToInt32 rounds the control's value to the nearest integer rather than truncating
      // it, and halves go to the even neighbour. The same applies to the CW shift value on the
      // next line.
      Xsetup.Settings["CwBfoFreq"].intValue = Convert.ToInt32(this.numCwBfoFreq.Value);
      Xsetup.Settings["CwShDeltaFreq"].intValue = Convert.ToInt32(this.numCwHsDeltaFreq.Value);
      Xsetup.Settings["RttyBfo"].intValue = this.UI_RttyBfo;
      Xsetup.Settings["DefaultFMAudioLP"].intValue = this.DefaultFMAudioLP;
      Xsetup.Settings["AgcFastAttack"].intValue = this.AgcParam.UI_AgcFastAttack;
      Xsetup.Settings["AgcFastDecay"].intValue = this.AgcParam.UI_AgcFastDecay;
      Xsetup.Settings["AgcMedAttack"].intValue = this.AgcParam.UI_AgcMedAttack;
      Xsetup.Settings["AgcMedDecay"].intValue = this.AgcParam.UI_AgcMedDecay;
      Xsetup.Settings["AgcSlowAttack"].intValue = this.AgcParam.UI_AgcSlowAttack;
      Xsetup.Settings["AgcSlowDecay"].intValue = this.AgcParam.UI_AgcSlowDecay;
      Xsetup.Settings["DeEmphType"].intValue = this.UI_DeEmphType;
      Xsetup.Settings["SSBFilterStart"].intValue = this.DefaultSSBFilterStart;
      // The preset and enable vectors are each turned into a single string by
      // SettingsUtilities.PresetVectorToString and stored in the text slot. Reading them back
      // needs a parse that matches that string format.
      Xsetup.Settings["BwDefaultPresetVector"].Value = SettingsUtilities.PresetVectorToString(this.BwDefaultPresetVector);
      Xsetup.Settings["BwPresetEnVect"].Value = SettingsUtilities.PresetVectorToString(this.BwPresetEnVect);
      Xsetup.Settings["FreqStepDefaultPreset"].Value = SettingsUtilities.PresetVectorToString(this.CompleteStepList_Value);
      Xsetup.Settings["StepPresetEnVect"].Value = SettingsUtilities.PresetVectorToString(this.CompleteStepList_Enable);
      Xsetup.Settings["UseStepFromTable"].intValue = this.UseStepFromTable ? 1 : 0;
      Xsetup.Settings["UseConfigTable"].intValue = this.UseConfigTable ? 1 : 0;
      Xsetup.Settings["SpurScanStartFreq"].intValue = this.SpurScanStartFreq;
      Xsetup.Settings["SpurScanStopFreq"].intValue = this.SpurScanStopFreq;
      Xsetup.Settings["SpurScanStep"].intValue = this.SpurScanStep;
      Xsetup.Settings["SpurScanThr"].floatValue = this.SpurScanThr;
      Xsetup.Settings["ScanSpectrumNumber"].intValue = this.ScanSpectrumNumber;
      Xsetup.Settings["StopSpurDetected"].intValue = this.StopSpurDetected ? 1 : 0;
      Xsetup.Settings["AudioStreamingActive"].intValue = this.AudioStreamingActive ? 1 : 0;
      Xsetup.Settings["UseSoundcard"].intValue = this.UseSoundcard ? 1 : 0;
      Xsetup.Settings["AudioOutDeviceId"].intValue = this.AudioOutDeviceId;
      Xsetup.Settings["AudioOutDeviceName"].Value = this.AudioOutDeviceName;
      Xsetup.Settings["AudioVolumePrescaler"].intValue = this.AudioVolumePrescaler;
      // These values are cast to float for the floatValue slot, so any precision beyond what float
      // holds is lost on save.
      Xsetup.Settings["AudioFormHzPerDiv"].floatValue = (float) this.AudioFormHzPerDiv;
      Xsetup.Settings["AudioFormPlotRefLevel"].floatValue = (float) this.AudioFormPlotRefLevel;
      Xsetup.Settings["AudioFormPlotDivNum"].intValue = this.AudioFormPlotDivNum;
      Xsetup.Settings["AudioFormPointPerDiv"].floatValue = (float) this.AudioFormPointPerDiv;
      Xsetup.Settings["AudioFormFill"].intValue = this.AudioFormFill ? 1 : 0;
      Xsetup.Settings["AudioFormWfallMax"].floatValue = (float) this.AudioFormWfallMax;
      Xsetup.Settings["AudioFormWfallMin"].floatValue = (float) this.AudioFormWfallMin;
      Xsetup.Settings["RemoteControlPollingTime"].intValue = this.RemoteControlPollingTime;
      Xsetup.Settings["FreqCursorActive"].intValue = this.FreqCursorActive ? 1 : 0;
      Xsetup.Settings["DrawFilterWaterfallMode"].intValue = this.DrawFilterWaterfallMode;
      // The interface window location is split into separate integer X and Y keys. The telnet and
      // WA window geometry further down is stored the same way, as individual integer keys.
      Xsetup.Settings["OmnirigControlInterfaceLocationX"].intValue = this.OmnirigControlInterfaceLocation.X;
      Xsetup.Settings["OmnirigControlInterfaceLocationY"].intValue = this.OmnirigControlInterfaceLocation.Y;
      Xsetup.Settings["SoundCardRecBufferSize"].intValue = this.SoundCardRecBufferSize;
      Xsetup.Settings["TMate2MainEncKeyFunc"].intValue = this.TMate2MainEncKeyFunc;
      // The panel position is reduced to two codes: Overlap is stored as 0 and every other
      // FdmDuoPanelPosition value as 1. Distinct non-overlap positions therefore cannot be told
      // apart in the file.
      Xsetup.Settings["DuoPanelPosition"].intValue = this.DuoPanelPosition != Form1.FdmDuoPanelPosition.Overlap ? 1 : 0;
      Xsetup.Settings["UnMuteSelectedRxFlag"].intValue = this.UnMuteSelectedRxFlag ? 1 : 0;
      Xsetup.Settings["SameTxAndRxMode"].intValue = this.SameTxAndRxMode ? 1 : 0;
      Xsetup.Settings["CwSkimmerInterfaceEnabled"].intValue = this.CwSkimmerInterfaceEnabled ? 1 : 0;
      Xsetup.Settings["RxIdSyncCwSkimmer"].intValue = this.RxIdSyncCwSkimmer;
      Xsetup.Settings["ShowTelnetInterface"].intValue = this.ShowTelnetInterface ? 1 : 0;
      Xsetup.Settings["TelnetInterfaceX"].intValue = this.TelnetInterfaceX;
      Xsetup.Settings["TelnetInterfaceY"].intValue = this.TelnetInterfaceY;
      Xsetup.Settings["TelnetInterfaceW"].intValue = this.TelnetInterfaceW;
      Xsetup.Settings["TelnetInterfaceH"].intValue = this.TelnetInterfaceH;
      Xsetup.Settings["CwSkimmerExecutablePath"].Value = this.CwSkimmerExecutablePath;
      Xsetup.Settings["CwSkimmerExecutableDelay"].intValue = this.CwSkimmerExecutableDelay;
      Xsetup.Settings["LogMkFlag"].intValue = this.LogMkEnabledFlag ? 1 : 0;
      Xsetup.Settings["MuteOnTx"].intValue = this.MuteOnTx ? 1 : 0;
      Xsetup.Settings["FreezeSpectrumOnMute"].intValue = this.FreezeSpectrumOnMute ? 1 : 0;
      Xsetup.Settings["FullBwDisplayMode"].intValue = this.FullBwDisplayMode ? 1 : 0;
      Xsetup.Settings["DxClusterUseUtcTime"].intValue = this.DxClusterUseUtcTime ? 1 : 0;
      Xsetup.Settings["WebControlPortStr"].Value = this.WebControlPortStr;
      // Only the EnableAllBands flag of the band configuration is saved, as 1 or 0; the rest of
      // that object is not written here.
      Xsetup.Settings["DXClusterBandConfig"].intValue = this.DXClusterBandConfig.EnableAllBands ? 1 : 0;
      Xsetup.Settings["ForceRecIfLowDiskSpace"].intValue = this.ForceRecIfLowDiskSpace ? 1 : 0;
      Xsetup.Settings["DisableAllRecordings"].intValue = this.DisableAllRecordings ? 1 : 0;
      if (this.DeviceName != "FDM-S3")
      {
        Xsetup.Settings["UsePreselTable"].intValue = this.UsedExtIOTable;
      }
      Xsetup.Settings["SaveRadioAmRxSettings"].intValue = this.SaveRadioAmRxSettings ? 1 : 0;
      Xsetup.Settings["ShowRadioAmBandOnSpectrum"].intValue = this.ShowRadioAmBandOnSpectrum ? 1 : 0;
      Xsetup.Settings["DuoManagerBaudrate"].intValue = this.DuoManagerBaudrate;
      Xsetup.Settings["DuoManagerPort"].Value = this.DuoManagerPort;
      Xsetup.Settings["FDMDuoSyncRxMode"].intValue = this.FDMDuoSyncRxMode ? 1 : 0;
      Xsetup.Settings["DeltaLevHzEnabled"].intValue = this.DeltaLevHzEnabled ? 1 : 0;
      Xsetup.Settings["MacroFolderPath"].Value = this.MacroFolderPath;
      Xsetup.Settings["LogbookUseUtc"].intValue = this.LogbookUseUtc ? 1 : 0;
      // Several keys here differ from the members that feed them, such as smoothing, N1MM and
      // mouse-wheel direction. Searching the file by member name will not find these entries.
      Xsetup.Settings["PlotPointSmoothing"].intValue = this.FFT_SMOOTHindex;
      Xsetup.Settings["SendToN1MM"].intValue = this.EnableN1MM ? 1 : 0;
      Xsetup.Settings["N1MMipaddress"].Value = this.N1MM_IP;
      Xsetup.Settings["EnHorizontalWaterfall"].intValue = this.EnableHorizontalWaterfall ? 1 : 0;
      Xsetup.Settings["WAFormLocationX"].intValue = this.WAformLocationX;
      Xsetup.Settings["WAFormLocationY"].intValue = this.WAformLocationY;
      Xsetup.Settings["WAFormW"].intValue = this.WAformW;
      Xsetup.Settings["WAFormH"].intValue = this.WAformH;
      // The float prescaler keeps one decimal digit by being scaled by 10 and rounded. For
      // example, 1.5 is stored as 15, while 0.25 gives 2.5, which Convert.ToInt32 rounds to the
      // even value 2. Dividing the stored number by 10 recovers the value to one decimal.
      Xsetup.Settings["AudioVolumePrescaler2"].intValue = Convert.ToInt32(this.AudioVolumePrescaler2 * 10f);
      Xsetup.Settings["ChangeDirectionMouseWheel"].intValue = this.InvertiScrollMouse ? 1 : 0;
      Xsetup.Settings["InvertClickStep"].intValue = this.InvertClickForStepChange ? 1 : 0;
      Xsetup.Settings["EnableNewAdvTXForm"].intValue = this.EnableAdvTxFormNew ? 1 : 0;
      Xsetup.Settings["StayOnTopPanel"].intValue = this.StayOnTopPanel ? 1 : 0;
      Xsetup.Settings["StayOnTopPanelDUO"].intValue = this.StayOnTopPanelDUO ? 1 : 0;
      Xsetup.Settings["StayOnTopWinMemLog"].intValue = this.StayOnTopWinMemLog ? 1 : 0;
      Xsetup.Settings["StayOnTopWinRdsDrm"].intValue = this.StayOnTopWinRdsDrm ? 1 : 0;
      Xsetup.Settings["StayOnTopWinOther"].intValue = this.StayOnTopWinOther ? 1 : 0;
      Xsetup.Settings["VrxVolPanHighlighted"].intValue = this.HighlightSelectedVRXVolumePanel ? 1 : 0;
      Xsetup.Settings["ApplyVrxColorToStepLabel"].intValue = this.ApplyVrxColorToStepLabel ? 1 : 0;
      Xsetup.Settings["ApplyVrxColorToReceiverParams"].intValue = this.ApplyVrxColorToReceiverParams ? 1 : 0;
      Xsetup.Settings["ApplyVrxColorToRdsText"].intValue = this.ApplyVrxColorToRdsText ? 1 : 0;
      Xsetup.Settings["InvertCatTxStatus"].intValue = this.InvertCatTxStatus ? 1 : 0;
      Xsetup.Settings["RecExtIOThreadSpeedIdxForS3"].intValue = this.UI_RecExtIOThreadSpeedIdx;
      // Save writes everything assigned above to the same path in one step. A value assigned after
      // this call would stay in memory only, and an exception thrown by any earlier line ends the
      // method before this call, so nothing is saved.
      Xsetup.Save(FdmSw2SetupFile);
    }


    #endregion
  }
}
