/*
 * Saves and restores receiver and application settings as XML files in the EVRIVEX\FDM-SW2 folder
 * under the user's Documents folder. Per-receiver state goes through an Xmlconfig whose keys join
 * a setting name with the flux and receiver indexes. Profile, sample-rate, full-bandwidth and
 * recording options are read back into Form1 fields, each read guarded so that a missing or
 * unreadable entry keeps the field's current value. Several file names contain OKSerialNumber, so
 * it must be set before those methods run. The memory file list and the user configuration are
 * DataTables that are created when missing, have blank columns filled in, and are then rewritten.
 */
using System;
using System.Data;
using System.IO;
using System.Timers;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {
        #region FDMDUC Setup Data
        /// <summary>
        /// Writes the persisted fields of one receiver into the serial-specific setup file. Each
        /// key is a name followed by F, the flux index, R and the receiver index. For example, flux
        /// 1 and receiver 2 give numDeltaFreqF1R2, so several receivers share one file without
        /// collisions. Flags are mostly stored as 1 or 0 integers; AuxSwapState uses boolValue.
        /// Nothing reaches disk until Cfg.Save at the end.
        /// </summary>
        void Write_FDMSW2RxSetup_SN(VRX RX)
        {
            // Settings live under the user's Documents folder in EVRIVEX\FDM-SW2. This file name
            // carries the device serial number, so each device keeps its own receiver setup.
            string ELADspSettingsFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX");
            ELADspSettingsFile = System.IO.Path.Combine(ELADspSettingsFile, "FDM-SW2", string.Format("FDMSW2RxSetup_{0}.xml", this.OKSerialNumber));

            // Every method in this file that writes passes true as the second argument, and every
            // method that only reads passes false.
            Xmlconfig Cfg = new Xmlconfig(ELADspSettingsFile, true);

            Log("Settings", "Write_FDMSW2RxSetup_SN " + System.IO.Path.GetFileName(ELADspSettingsFile));

            // Tuning, gain, AGC and audio output levels come first, taken directly from the RX
            // fields.
            Cfg.Settings[string.Format("numTuneFreqIncrementF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.FreqStep;
            Cfg.Settings[string.Format("numDeltaFreqF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_DeltaFreq;
            Cfg.Settings[string.Format("numInputGainF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue = RX.UI_InputGain;
            Cfg.Settings[string.Format("comboBoxAGCF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_AgcType;
            Cfg.Settings[string.Format("barGainF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_GainBarVal;
            Cfg.Settings[string.Format("AudioPanF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_AudioPan;
            Cfg.Settings[string.Format("AudioOutVolumeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_AudioOutVolume;
            Cfg.Settings[string.Format("AudioOutVolume2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_AudioOutVolume2;
            // Per-mode default bandwidths are indexed by the DemodMode value cast to int, so each
            // key maps to one slot of BwDefaultVector. Any code that restores these must use the
            // same cast to reach the matching slot.
            Cfg.Settings[string.Format("BwDefaultCWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.cw];
            Cfg.Settings[string.Format("BwDefaultCWSHPF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.cwshp];
            Cfg.Settings[string.Format("BwDefaultCWSHMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.cwshm];
            Cfg.Settings[string.Format("BwDefaultUSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.usb];
            Cfg.Settings[string.Format("BwDefaultLSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.lsb];
            Cfg.Settings[string.Format("BwDefaultAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.am];
            Cfg.Settings[string.Format("BwDefaultFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.fm];
            Cfg.Settings[string.Format("BwDefaultDRMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.drm];
            Cfg.Settings[string.Format("BwDefaultWBFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.wbfm];
            Cfg.Settings[string.Format("BwDefaultSAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.sam];
            Cfg.Settings[string.Format("BwDefaultDSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.dsb];
            Cfg.Settings[string.Format("BwDefaultRTTY{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.rtty];

            // Current mode and filter bandwidth, then the squelch, denoiser and autonotch switches
            // with their bar values. Switches become 1 or 0, and the squelch value is cast to int
            // before it is stored.
            Cfg.Settings[string.Format("comboModeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_DemodType;
            Cfg.Settings[string.Format("numFilterBWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_FilterBW;
            Cfg.Settings[string.Format("SquelchActiveF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_SquelchActive ? 1 : 0;
            Cfg.Settings[string.Format("FMSquelchF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = (int)RX.UI_SquelchValue;
            Cfg.Settings[string.Format("DenoiseF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_DenoiserActive ? 1 : 0;
            Cfg.Settings[string.Format("barDenoiserF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_NRBarVal;
            Cfg.Settings[string.Format("AutonotchF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_AutoNotchActive ? 1 : 0;
            Cfg.Settings[string.Format("barAutonotchF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_ANBarVal;

            // IF marker state. The two marker frequencies use longValue, so values outside the int
            // range are kept, while the delta-marker flag is stored as 1 or 0.
            Cfg.Settings[string.Format("Mk1IFStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.IFMkInfo.Mk1IFStatus;
            Cfg.Settings[string.Format("Mk2IFStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.IFMkInfo.Mk2IFStatus;
            Cfg.Settings[string.Format("DeltaMkIFStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = (RX.IFMkInfo.DeltaMkIFStatus) ? 1 : 0;
            Cfg.Settings[string.Format("Mk1IFFreqF{0}R{1}", RX.FluxIdx, RX.RxIdx)].longValue = RX.IFMkInfo.Mk1IFFreq;
            Cfg.Settings[string.Format("Mk2IFFreqF{0}R{1}", RX.FluxIdx, RX.RxIdx)].longValue = RX.IFMkInfo.Mk2IFFreq;

            Cfg.Settings[string.Format("AudioFilterStartF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_AudioFilterStart;
            Cfg.Settings[string.Format("AudioFilterStopF{0}{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_AudioFilterStop;

            // Audio low-pass defaults per demodulation mode, indexed the same way as the bandwidth
            // defaults.
            Cfg.Settings[string.Format("AudioLPDefaultCWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.cw];
            Cfg.Settings[string.Format("AudioLPDefaultCWSHPF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.cwshp];
            Cfg.Settings[string.Format("AudioLPDefaultCWSHMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.cwshm];
            Cfg.Settings[string.Format("AudioLPDefaultUSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.usb];
            Cfg.Settings[string.Format("AudioLPDefaultLSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.lsb];
            Cfg.Settings[string.Format("AudioLPDefaultAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.am];
            Cfg.Settings[string.Format("AudioLPDefaultFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.fm];
            Cfg.Settings[string.Format("AudioLPDefaultDRMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.drm];
            Cfg.Settings[string.Format("AudioLPDefaultWBFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.wbfm];
            Cfg.Settings[string.Format("AudioLPDefaultSAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.sam];
            Cfg.Settings[string.Format("AudioLPDefaultDSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.dsb];
            Cfg.Settings[string.Format("AudioLPDefaultRTTYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.rtty];

            // Audio high-pass defaults per demodulation mode, using the same DemodMode indexing.
            Cfg.Settings[string.Format("AudioHPDefaultCWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.cw];
            Cfg.Settings[string.Format("AudioHPDefaultCWSHPF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.cwshp];
            Cfg.Settings[string.Format("AudioHPDefaultCWSHMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.cwshm];
            Cfg.Settings[string.Format("AudioHPDefaultUSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.usb];
            Cfg.Settings[string.Format("AudioHPDefaultLSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.lsb];
            Cfg.Settings[string.Format("AudioHPDefaultAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.am];
            Cfg.Settings[string.Format("AudioHPDefaultFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.fm];
            Cfg.Settings[string.Format("AudioHPDefaultDRMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.drm];
            Cfg.Settings[string.Format("AudioHPDefaultWBFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.wbfm];
            Cfg.Settings[string.Format("AudioHPDefaultSAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.sam];
            Cfg.Settings[string.Format("AudioHPDefaultDSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.dsb];
            Cfg.Settings[string.Format("AudioHPDefaultRTTYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.rtty];

            // Demodulator window position and size, then its plot scale, fill flag, waterfall
            // limits and bar value.
            Cfg.Settings[string.Format("DemodFormLocationXF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.DemodFormLocationX;
            Cfg.Settings[string.Format("DemodFormLocationYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.DemodFormLocationY;
            // When a coordinate is exactly -32000, the RX field is set to 0. This runs after the
            // two keys above were assigned, so it changes the RX object and not those entries.
            if (RX.DemodFormLocationX == -32000) RX.DemodFormLocationX = 0;
            if (RX.DemodFormLocationY == -32000) RX.DemodFormLocationY = 0;
            Cfg.Settings[string.Format("DemodFormWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.DemodFormW;
            Cfg.Settings[string.Format("DemodFormHF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.DemodFormH;
            // These plot values are cast to float before storing, so the file holds them at float
            // precision.
            Cfg.Settings[string.Format("DemodFormHzPerDivF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue = (float)RX.DemodFormHzPerDiv;
            Cfg.Settings[string.Format("DemodFormPlotRefLevelF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue = (float)RX.DemodFormPlotRefLevel;
            Cfg.Settings[string.Format("DemodFormPlotDivNumF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.DemodFormPlotDivNum;
            Cfg.Settings[string.Format("DemodFormPointPerDivF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue = (float)RX.DemodFormPointPerDiv;
            Cfg.Settings[string.Format("DemodFormFillF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.DemodFormFill ? 1 : 0;
            Cfg.Settings[string.Format("DemodFormWfallMaxF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue = (float)RX.DemodFormWfallMax;
            Cfg.Settings[string.Format("DemodFormWfallMinF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue = (float)RX.DemodFormWfallMin;
            Cfg.Settings[string.Format("DemodFormBarValF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.DemodFormBarVal;

            Cfg.Settings[string.Format("ShowDemodFormF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.ShowDemodForm ? 1 : 0;
            Cfg.Settings[string.Format("IFTuningEnabledF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.IFTuningEnabled ? 1 : 0;

            // Second sound card settings. The device is stored both by id (int) and by name
            // (string, through Value).
            Cfg.Settings[string.Format("UseSoundcard2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UseSoundcard2 ? 1 : 0;
            Cfg.Settings[string.Format("AudioOutDeviceId2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioOutDeviceId2;
            Cfg.Settings[string.Format("AudioOutDeviceName2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].Value = RX.AudioOutDeviceName2;
            Cfg.Settings[string.Format("SoundCard2ModeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.SoundCard2Mode;

            Cfg.Settings[string.Format("MuteStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_MuteStatus ? 1 : 0;

            Cfg.Settings[string.Format("IFPlotAvgF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.IFPlotAvg;
            Cfg.Settings[string.Format("ShowRdsPlotF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.ShowRdsPlot ? 1 : 0;
            Cfg.Settings[string.Format("ForceMonoF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_ForceMono ? 1 : 0;

            // Frequency lock flags and CAT link settings. The port name is stored as a string and
            // the baud rate as an int.
            Cfg.Settings[string.Format("chkFreqLockF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.LockToCF ? 1 : 0;
            Cfg.Settings[string.Format("AbsFreqLockedF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.LockToAbs ? 1 : 0;
            Cfg.Settings[string.Format("CATActiveF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.CAT_Active ? 1 : 0;
            Cfg.Settings[string.Format("CATPortNameF{0}R{1}", RX.FluxIdx, RX.RxIdx)].Value = RX.CAT_PortName;
            Cfg.Settings[string.Format("CATBaudrateF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.CAT_Baudrate;

            Cfg.Settings[string.Format("RdsLocationXF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.RdsLocationX;
            Cfg.Settings[string.Format("RdsLocationYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.RdsLocationY;
            Cfg.Settings[string.Format("DresF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_Dres ? 1 : 0;
            Cfg.Settings[string.Format("DresValF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_DresVal;

            // Keys must keep exactly this spelling, because values are looked up by these strings.
            // For example, BwDefaultWBFMp with flux 0 and receiver 1 becomes BwDefaultWBFMp0R1.
            Cfg.Settings[string.Format("BwDefaultWBFMp{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.wbfm_p];
            Cfg.Settings[string.Format("BwDefaultCWn{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.cwn];
            Cfg.Settings[string.Format("AudioLPDefaultWBFMpF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.wbfm_p];
            Cfg.Settings[string.Format("AudioHPDefaultWBFMpF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.wbfm_p];
            Cfg.Settings[string.Format("AudioLPDefaultCWNWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.cwn];
            Cfg.Settings[string.Format("AudioHPDefaultCWNWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.cwn];

            Cfg.Settings[string.Format("AudioLPDefaultECSSF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioLPFilterVector[(int)DemodMode.ecss];
            Cfg.Settings[string.Format("AudioHPDefaultECSSF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.AudioHPFilterVector[(int)DemodMode.ecss];
            Cfg.Settings[string.Format("BwDefaultECSSh{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[(int)DemodMode.ecss];

            // ECSS and SAM lock and speed settings are stored as plain ints; only the
            // advanced-measurement display is a 1 or 0 flag.
            Cfg.Settings[string.Format("ECSSTypeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_ECSSType;
            Cfg.Settings[string.Format("IFShowAdvMeasF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.IFShowAdvMeas ? 1 : 0;
            Cfg.Settings[string.Format("ECSSLockFilterF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_ECSSLockFilter;
            Cfg.Settings[string.Format("ECSSLockBwF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_ECSSLockBw;
            Cfg.Settings[string.Format("ECSSSpeedF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_ECSSSpeed;

            Cfg.Settings[string.Format("SAMLockFilterF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_SAMLockFilter;
            Cfg.Settings[string.Format("SAMLockBwF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_SAMLockBw;
            Cfg.Settings[string.Format("SAMSpeedF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_SAMSpeed;
            
            Cfg.Settings[string.Format("CwReverseF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_CwReverse ? 1 : 0;

            // AGC threshold, aux swap state and IF plot averaging, decay and persistence options.
            Cfg.Settings[string.Format("barAgcThrF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_AgcThrBarVal;
            Cfg.Settings[string.Format("AuxSwapState{0}R{1}", RX.FluxIdx, RX.RxIdx)].boolValue = RX.AuxSwapState;
            Cfg.Settings[string.Format("EnableWaterfallAVGIF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.IFPlotAVGWaterfall ? 1 : 0;
            Cfg.Settings[string.Format("PlotDecayTimeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.IFPlotDecayTime;
            Cfg.Settings[string.Format("PlotPersistanceF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.IFPlotPersistance ? 1 : 0;
            Cfg.Settings[string.Format("DisablePlotAVGF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.IFPlotAVG_disable ? 1 : 0;

            // Save writes to the same path built above. This method has no try/catch, so a failure
            // here reaches the caller.
            Cfg.Save(ELADspSettingsFile);

            return;
        }
        #endregion

        #region Profiles Configuration
        
        /// <summary>
        /// Loads the profile options from FDMDProfileConfig.xml, a file shared by all devices
        /// because its name has no serial number. Each key is read in its own try. On failure,
        /// ActiveProfileIndex, LoadProfileOnStart and SaveProfileOnExit keep their current values,
        /// while ActiveProfilePath falls back to an empty string.
        /// </summary>
        private void Read_ProfilesSettings()
        {
            try
            {
                string ELADspSettingsFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX");
                ELADspSettingsFile = System.IO.Path.Combine(ELADspSettingsFile, "FDM-SW2", "FDMDProfileConfig.xml");
                // On a first run, the file is created from the current field values, so the read
                // below finds a file and reads back what memory already holds.
                if (!File.Exists(ELADspSettingsFile))
                {
                    Write_ProfilesSettings();
                }
                Xmlconfig Cfg = new Xmlconfig(ELADspSettingsFile, false);

                Log("Settings", "Read_ProfilesSettings " + System.IO.Path.GetFileName(ELADspSettingsFile));

                try { ActiveProfileIndex = Cfg.Settings["ActiveProfile"].intValue; }
                catch { }

                try { ActiveProfilePath = Cfg.Settings["PathActiveProfile"].Value; }
                catch { ActiveProfilePath = ""; }

                // Only a stored 1 counts as enabled; 0 or any other number gives false.
                try { LoadProfileOnStart = (Cfg.Settings["LoadProfileStartup"].intValue == 1); }
                catch { }

                try { SaveProfileOnExit = (Cfg.Settings["SaveProfileExit"].intValue == 1); }
                catch { }
            }
            catch (Exception ex)
            {
                // Failures outside the per-key tries, such as Write_ProfilesSettings or opening
                // the file throwing, are shown to the user with message and stack trace, and the
                // fields keep their values.
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Stores the four profile fields in the format Read_ProfilesSettings expects: the path as
        /// a string, the index as an int and the two flags as 1 or 0. There is no exception
        /// handling here. When called from Read_ProfilesSettings, a failure ends in that method's
        /// message box.
        /// </summary>
        private void Write_ProfilesSettings()
        {
            string ELADspSettingsFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX");
            ELADspSettingsFile = System.IO.Path.Combine(ELADspSettingsFile, "FDM-SW2", "FDMDProfileConfig.xml");
            Xmlconfig Cfg = new Xmlconfig(ELADspSettingsFile, true);

            Log("Settings", "Write_ProfilesSettings " + System.IO.Path.GetFileName(ELADspSettingsFile));

            Cfg.Settings["PathActiveProfile"].Value = ActiveProfilePath;
            Cfg.Settings["ActiveProfile"].intValue = ActiveProfileIndex;
            Cfg.Settings["LoadProfileStartup"].intValue = (LoadProfileOnStart) ? 1 : 0;
            Cfg.Settings["SaveProfileExit"].intValue = (SaveProfileOnExit) ? 1 : 0;

            Cfg.Save(ELADspSettingsFile);
        }
        #endregion

        /// <summary>
        /// Reads the default sample-rate id for the current hardware flux from the serial-specific
        /// software setup file, for example key DefaultIdSampleRateF0 for flux 0. Unlike the
        /// profile reader, it never creates the file. A missing file returns at once.
        /// </summary>
        private void Read_IdSampleRate()
        {
            try
            {
                string ELADspSettingsFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX");
                ELADspSettingsFile = System.IO.Path.Combine(ELADspSettingsFile, "FDM-SW2", string.Format("FDMSW2SwSetup_{0}.xml", this.OKSerialNumber));

                if (!System.IO.File.Exists(ELADspSettingsFile))
                {
                    return;
                }

                Xmlconfig Cfg = new Xmlconfig(ELADspSettingsFile, false);

                Log("Settings", "Read_IdSampleRate "+System.IO.Path.GetFileName(ELADspSettingsFile));

                // A missing entry, an unreadable value or a null HwFlux throws inside this try, so
                // IdSampleRate keeps its previous value.
                try { IdSampleRate = Cfg.Settings[string.Format("DefaultIdSampleRateF{0}", HwFlux.FluxIdx)].intValue; }
                catch { }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the full-bandwidth display flag from FDMSW2SwSetup.xml. That file name has no
        /// serial number, so the option is shared by all devices. Only a stored 1 gives true. A
        /// missing file or entry leaves FullBwDisplayMode unchanged, and all errors are swallowed.
        /// </summary>
        private void Read_FullBwOption()
        {
            try
            {
                string ELADspSettingsFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX");
                ELADspSettingsFile = System.IO.Path.Combine(ELADspSettingsFile, "FDM-SW2", "FDMSW2SwSetup.xml");

                if (!System.IO.File.Exists(ELADspSettingsFile))
                {
                    return;
                }

                Xmlconfig Cfg = new Xmlconfig(ELADspSettingsFile, false);

                Log("Settings", "Read_FullBwOption " + System.IO.Path.GetFileName(ELADspSettingsFile));

                try { FullBwDisplayMode = (Cfg.Settings["FullBwDisplayMode"].intValue == 1); }
                catch { }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads recording options from two files: the general options from the shared
        /// FDMSW2SwSetup.xml, and the recording mode from the serial-specific file, keyed by
        /// HwFlux.FluxIdx. Each file is read only if it exists, and each entry in its own try, so a
        /// missing entry keeps the previous value. There is no outer try, so an exception from
        /// opening a file reaches the caller.
        /// </summary>
        private void ReloadRecOptions()
        {
            string ELADspSettingsFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX");
            ELADspSettingsFile = System.IO.Path.Combine(ELADspSettingsFile, "FDM-SW2", "FDMSW2SwSetup.xml");
            

            if(System.IO.File.Exists(ELADspSettingsFile)) {
                Xmlconfig Cfg = new Xmlconfig(ELADspSettingsFile, false);
                
                try { DefaultRecDirectory = Cfg.Settings["DefaultRecDirectory"].Value; }
                catch { }

                try { DefaultRecFname = Cfg.Settings["DefaultRecFnameWcard"].Value; }
                catch { }

                // The stored int is cast to uint. In an unchecked context a negative value wraps,
                // for example -1 becomes 4294967295. In a checked context the cast throws and the
                // field keeps its old value.
                try { DefaultMaxRecFileSize = (uint)Cfg.Settings["MaxRecFileSize"].intValue; }
                catch { }

                try { DefaultMaxRecFileCount = (uint)Cfg.Settings["MaxRecFileCount"].intValue; }
                catch { }

                // The three switches below count as on only when the stored value is exactly 1.
                try { ForceApplyPlayFileSettings = (Cfg.Settings["ForceApplyPlayFileSettings"].intValue==1); }
                catch { }

                try { ForceRecIfLowDiskSpace = (Cfg.Settings["ForceRecIfLowDiskSpace"].intValue == 1); }
                catch { }

                try { DisableAllRecordings = (Cfg.Settings["DisableAllRecordings"].intValue == 1); }
                catch { }

            }

            // The same variable is reused for the serial-specific file, which holds the per-flux
            // recording mode, for example RecordingModeF0.
            ELADspSettingsFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX");
            ELADspSettingsFile = System.IO.Path.Combine(ELADspSettingsFile, "FDM-SW2", string.Format("FDMSW2SwSetup_{0}.xml", this.OKSerialNumber));

            if (System.IO.File.Exists(ELADspSettingsFile))
            {
                Xmlconfig Cfg = new Xmlconfig(ELADspSettingsFile, false);
                try { RecordingMode = Cfg.Settings[string.Format("RecordingModeF{0}",HwFlux.FluxIdx)].intValue; }
                catch { }
            }
        }

        #region Memory File List

        /// <summary>
        /// Rebuilds MemFileListTable with five string columns and fills it from MemFileList.xml,
        /// creating an empty file first when none exists. Rows without a display colour get the
        /// plotter's ContactColor as two-digit hex components; for example, a red of 255 becomes
        /// "FF". The file is rewritten only when at least one row was filled in.
        /// </summary>
        private void LoadMemFileList()
        {
            // DataTable.ReadXml does not infer a schema, so the columns are declared before
            // reading. SaveEmptyListMemFile declares the same five columns.
            MemFileListTable = new DataTable("Memory File List");
            MemFileListTable.Columns.Add("FilePath");
            MemFileListTable.Columns.Add("Enabled");
            MemFileListTable.Columns.Add("DispColorR");
            MemFileListTable.Columns.Add("DispColorG");
            MemFileListTable.Columns.Add("DispColorB");

            bool NeedUpdate = false;

            string ELADspSettingsFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX");
            ELADspSettingsFile = System.IO.Path.Combine(ELADspSettingsFile, "FDM-SW2", "MemFileList.xml");
            if (!System.IO.File.Exists(ELADspSettingsFile))
            {
                // This call sits outside the try below, so a write failure here reaches the
                // caller. It also replaces MemFileListTable with its own empty table, which
                // ReadXml then fills.
                SaveEmptyListMemFile();
            }

            Log("Settings", "LoadMemFileList " + System.IO.Path.GetFileName(ELADspSettingsFile));

            try
            {
                MemFileListTable.ReadXml(ELADspSettingsFile);
                foreach (DataRow R in MemFileListTable.Rows)
                {
                    // Only DispColorR is checked; when it is DBNull, all three components are
                    // overwritten together.
                    if (R["DispColorR"] == System.DBNull.Value)
                    {
                        R["DispColorR"] = plotter1.ContactColor.R.ToString("X02");
                        R["DispColorG"] = plotter1.ContactColor.G.ToString("X02");
                        R["DispColorB"] = plotter1.ContactColor.B.ToString("X02");
                        NeedUpdate = true;
                    }
                }
                // Rewriting stores the filled-in colours, so the next load finds no DBNull and
                // skips the write.
                if (NeedUpdate) MemFileListTable.WriteXml(ELADspSettingsFile);
            }
            catch (Exception ex)
            {
                // Read and write failures are only logged, and the caller continues with whatever
                // the table holds.
                Log("Settings","LoadMemFileList "+ex.Message);
            }
        }

        /// <summary>
        /// Writes a memory-list file with the five columns and no rows, and leaves MemFileListTable
        /// set to that empty table.
        /// </summary>
        private void SaveEmptyListMemFile()
        {
            MemFileListTable = new DataTable("Memory File List");
            MemFileListTable.Columns.Add("FilePath");
            MemFileListTable.Columns.Add("Enabled");
            MemFileListTable.Columns.Add("DispColorR");
            MemFileListTable.Columns.Add("DispColorG");
            MemFileListTable.Columns.Add("DispColorB");

            string ELADspSettingsFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX");
            ELADspSettingsFile = System.IO.Path.Combine(ELADspSettingsFile, "FDM-SW2", "MemFileList.xml");

            Log("Settings", "SaveEmptyListMemFile " + System.IO.Path.GetFileName(ELADspSettingsFile));

            // WriteXml with only a path writes the data without the schema, which is why the
            // loader declares the columns before reading.
            MemFileListTable.WriteXml(ELADspSettingsFile);
        }
        #endregion

        #region User Config
        
        /// <summary>
        /// Loads the user configuration table from filePath. A missing file is produced first: the
        /// schema is initialised, UserConfig_Default runs, and UserConfig_Write is called with
        /// filePath. Then the table is built again and read. Columns 9 to 13 (ExtIO, Offset,
        /// DwConv, HfBias1_S3, VhfBias2_S3) are filled in when blank, and any exception is shown in
        /// a message box.
        /// </summary>
        private void UserConfig_Load(string filePath)
        {
            Log("Settings", "UserConfig_Load " + System.IO.Path.GetFileName(filePath));
            try
            {
                if (File.Exists(filePath) == false)
                {
                    UserConfig_Init();
                    UserConfig_Default();
                    UserConfig_Write(filePath);
                }
                // ConfigTable is replaced by a fresh table before UserConfig_Read is called,
                // whether or not the file was just created.
                UserConfig_Init();
                UserConfig_Read(filePath);
                // Only the first row decides whether a column needs filling. If the table has no
                // rows, this indexing throws and the catch below reports it.
                DataRow R = ConfigTable.Rows[0];
                bool NeedUpdate = false;
                // Convert.ToString turns DBNull into an empty string, so a column with no value in
                // the first row counts as blank. Every row then gets the default: 0 for ExtIO and
                // Offset, false for DwConv and the two bias columns.
                if (Convert.ToString(R[9]) == "")
                {
                    foreach (DataRow R1 in ConfigTable.Rows)
                    {
                        R1[9] = 0;
                    }
                    NeedUpdate = true;
                }
                if (Convert.ToString(R[10]) == "")
                {
                    foreach (DataRow R1 in ConfigTable.Rows)
                    {
                        R1[10] = 0;
                    }
                    NeedUpdate = true;
                }
                if (Convert.ToString(R[11]) == "")
                {
                    foreach (DataRow R1 in ConfigTable.Rows)
                    {
                        R1[11] = false;
                    }
                    NeedUpdate = true;
                }
                if (Convert.ToString(R[12]) == "")
                {
                    foreach (DataRow R1 in ConfigTable.Rows)
                    {
                        R1[12] = false;
                    }
                    NeedUpdate = true;
                }
                if (Convert.ToString(R[13]) == "")
                {
                    foreach (DataRow R1 in ConfigTable.Rows)
                    {
                        R1[13] = false;
                    }
                    NeedUpdate = true;
                }
                // After filling in, the table is written to the same file, and ConfigTable is
                // rebuilt and loaded again from it.
                if (NeedUpdate)
                {
                    UserConfig_Write(filePath);
                    UserConfig_Init();
                    UserConfig_Read(filePath);
                }
            }
            catch (Exception ex)
            {
                // Any failure in creating, reading or filling in is shown with message and stack
                // trace, and ConfigTable is left in whatever state it reached.
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }


        /// <summary>
        /// Replaces ConfigTable with an empty table of 15 string columns. UserConfig_Load addresses
        /// columns 9 to 13 by position, so inserting or reordering a column here shifts those
        /// indexes.
        /// </summary>
        private void UserConfig_Init()
        {
            Log("Settings", "UserConfig_Init");
            ConfigTable = new DataTable("Configuration Table");
            ConfigTable.Columns.Add("Start Frequency"); //0
            ConfigTable.Columns.Add("Stop Frequency"); //1
            ConfigTable.Columns.Add("Frequency Step"); //2
            ConfigTable.Columns.Add("Change demodulation"); //3
            ConfigTable.Columns.Add("Demodulation"); //4
            ConfigTable.Columns.Add("Change filter BW"); //5
            ConfigTable.Columns.Add("Filter BW"); //6
            ConfigTable.Columns.Add("Attenuation"); //7
            ConfigTable.Columns.Add("LP30MHz"); //8
            ConfigTable.Columns.Add("ExtIO"); //9
            ConfigTable.Columns.Add("Offset"); //10
            ConfigTable.Columns.Add("DwConv"); //11
            ConfigTable.Columns.Add("HfBias1_S3"); //12
            ConfigTable.Columns.Add("VhfBias2_S3"); //13
            ConfigTable.Columns.Add("DcmBias_S3"); //14
        }

        #endregion
    }
}
