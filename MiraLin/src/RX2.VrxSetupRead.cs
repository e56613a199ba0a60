/*
 * Loads one virtual receiver's saved setup into the VRX object passed in, reading from a
 * per-serial-number XML file in the user's documents folder and creating that file first when it
 * is absent. Every setting is looked up under its base name followed by "F", the flux index, "R"
 * and the receiver index, so several receivers can share one file without their keys clashing.
 * Each read sits in its own try/catch, so a setting that cannot be read leaves the matching field
 * as it was and the rest still load. After the reads, some values are clamped or overridden
 * against this form's sliders, device name, demo mode and sound card state. An open demodulator
 * form is then handed the new graphics settings.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace MiraLin
{
    public partial class RX2 
    {
        #region Serial Number Methods

        /// <summary>
        /// Reads OKSerialNumber, HwFlux, colorSliderLMS, colorSlider_AN, comboMode, DeviceName,
        /// DemoMode, SoundCardOK and the plot display fields from this form, so these must be set
        /// before the call; RX is filled in place and nothing is returned.
        /// </summary>
        private void Read_FDMSW2RxSetup_SN(VRX RX)
        {
            // Anything thrown outside the inner try blocks ends the whole load in the catch at the
            // bottom, and fields already set keep their new values. This includes writing or
            // opening the file, indexing HwFlux.VRXVector, the slider clamps and
            // ApplyGraphicsSettings.
            try
            {
                // Writes the file on disk if it's not present
                string path = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2RxSetup_{1}.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal), OKSerialNumber);
                // The file name carries OKSerialNumber, so each serial number gets its own setup
                // file. When the file is missing, Write_FDMSW2RxSetup_SN creates it first, so the
                // reads below have a file to open.
                if (!File.Exists(path))	Write_FDMSW2RxSetup_SN(RX);

                // Every read below goes through this one Xmlconfig's Settings collection, indexed
                // by the key string.
                Xmlconfig fdmsw2RxSetup = new Xmlconfig(path, false);

                //Fills SETUP data
                try
                {
                    // Key example: FluxIdx 0 and RxIdx 1 give "numTuneFreqIncrementF0R1". If the
                    // lookup or the conversion throws, the empty catch leaves FreqStep at the
                    // value it had before the call.
                    RX.FreqStep = fdmsw2RxSetup.Settings[string.Format("numTuneFreqIncrementF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    RX.UI_DeltaFreq = fdmsw2RxSetup.Settings[string.Format("numDeltaFreqF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                // This step is not inside a try. The tuning frequency is rebuilt from the hardware
                // LO frequency plus the delta held in HwFlux.VRXVector at this receiver's index;
                // for example, an LO of 7000000 and a delta of 15000 give 7015000.
                RX.UI_TuningFreq = HwFlux.UI_LoFreq + HwFlux.VRXVector[RX.RxIdx].UI_DeltaFreq;
                try
                {
                    // Input gain is read as a float, unlike most settings here, which are ints.
                    RX.UI_InputGain = fdmsw2RxSetup.Settings[string.Format("numInputGainF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue;
                }
                catch { }
                try
                {
                    RX.UI_AgcType = fdmsw2RxSetup.Settings[string.Format("comboBoxAGCF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    RX.UI_GainBarVal = fdmsw2RxSetup.Settings[string.Format("barGainF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    // The stored int is cast to byte; in C#'s default unchecked context a value
                    // outside 0 to 255 wraps, so a stored 300 becomes 44.
                    RX.UI_AudioPan = (byte)fdmsw2RxSetup.Settings[string.Format("AudioPanF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    RX.UI_AudioOutVolume = fdmsw2RxSetup.Settings[string.Format("AudioOutVolumeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    RX.UI_AudioOutVolume2 = fdmsw2RxSetup.Settings[string.Format("AudioOutVolume2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }

                //Reads bandwidths
                try { RX.BwDefaultVector[0] = fdmsw2RxSetup.Settings[string.Format("BwDefaultCWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                // Slots 0 to 10 of BwDefaultVector follow the key suffixes CW, CWSHP, CWSHM, USB,
                // LSB, AM, FM, DRM, WBFM, SAM and DSB in that order. RTTY and the later modes are
                // addressed through their ID_MODE constants instead of fixed numbers.
                try { RX.BwDefaultVector[1] = fdmsw2RxSetup.Settings[string.Format("BwDefaultCWSHPF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.BwDefaultVector[2] = fdmsw2RxSetup.Settings[string.Format("BwDefaultCWSHMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.BwDefaultVector[3] = fdmsw2RxSetup.Settings[string.Format("BwDefaultUSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.BwDefaultVector[4] = fdmsw2RxSetup.Settings[string.Format("BwDefaultLSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.BwDefaultVector[5] = fdmsw2RxSetup.Settings[string.Format("BwDefaultAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.BwDefaultVector[6] = fdmsw2RxSetup.Settings[string.Format("BwDefaultFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.BwDefaultVector[7] = fdmsw2RxSetup.Settings[string.Format("BwDefaultDRMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.BwDefaultVector[8] = fdmsw2RxSetup.Settings[string.Format("BwDefaultWBFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.BwDefaultVector[9] = fdmsw2RxSetup.Settings[string.Format("BwDefaultSAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.BwDefaultVector[10] = fdmsw2RxSetup.Settings[string.Format("BwDefaultDSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.BwDefaultVector[ID_MODE_RTTY] = fdmsw2RxSetup.Settings[string.Format("BwDefaultRTTY{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }

                try
                {
                    RX.UI_DemodType = fdmsw2RxSetup.Settings[string.Format("comboModeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    RX.UI_FilterBW = fdmsw2RxSetup.Settings[string.Format("numFilterBWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }

                // This runs whether or not the filter bandwidth read succeeded, so both ECSS
                // filter edges start at whatever UI_FilterBW holds; a UI_FilterBW of 6000 gives
                // 6000 for both.
                RX.UI_ECSSHighFilter = RX.UI_FilterBW; RX.UI_ECSSLowFilter = RX.UI_FilterBW;

                // Flags are stored as ints, and only a stored 1 gives true, so 0, 2 or -1 all give
                // false; the same rule holds for every "== 1" read below.
                try
                {
                    /// Squelch FM
                    RX.UI_SquelchActive = (fdmsw2RxSetup.Settings[string.Format("SquelchActiveF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false;	/// OK Squelch FM etc
                }
                catch { }
                try
                {
                    RX.UI_SquelchValue = fdmsw2RxSetup.Settings[string.Format("FMSquelchF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;		/// Squelch FM
                }
                catch { }
                try
                {
                    RX.UI_DenoiserActive = (fdmsw2RxSetup.Settings[string.Format("DenoiseF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false;
                }
                catch { }
                try
                {
                    RX.UI_NRBarVal = fdmsw2RxSetup.Settings[string.Format("barDenoiserF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }

                // Only the upper bound is enforced: a stored 150 with a slider maximum of 100
                // becomes 100, while a value below the slider minimum passes through unchanged.
                if (RX.UI_NRBarVal > colorSliderLMS.Maximum)	RX.UI_NRBarVal = colorSliderLMS.Maximum;

                try
                {
                    RX.UI_AutoNotchActive = (fdmsw2RxSetup.Settings[string.Format("AutonotchF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false;
                }
                catch { }
                try
                {
                    RX.UI_ANBarVal = fdmsw2RxSetup.Settings[string.Format("barAutonotchF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }

                // Values from 100 to 200 inclusive are scaled by ten, so 150 becomes 1500 before
                // the two clamps that follow bring it inside the autonotch slider's range. A
                // stored 99 or 201 is not scaled and only the clamps apply to it.
                if ((RX.UI_ANBarVal >= 100) && (RX.UI_ANBarVal <= 200)) RX.UI_ANBarVal *= 10;	// The max val of AN level was changed in 2.88 & 3.0 -so we convert it when needed
                // The scaling must run before these clamps: clamping first could cut a value such
                // as 150 down before it had been scaled.
                if (RX.UI_ANBarVal < colorSlider_AN.Minimum)	RX.UI_ANBarVal = colorSlider_AN.Minimum;
                if (RX.UI_ANBarVal > colorSlider_AN.Maximum)	RX.UI_ANBarVal = colorSlider_AN.Maximum;

                try
                {
                    RX.UI_AudioFilterStart = fdmsw2RxSetup.Settings[string.Format("AudioFilterStartF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    RX.UI_AudioFilterStop = fdmsw2RxSetup.Settings[string.Format("AudioFilterStopF{0}{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }

                //Reads IF settings
                try
                {
                    // The IF marker block stores Mk1 and Mk2 status as ints, the delta marker as a
                    // flag, and both marker frequencies as longs.
                    RX.IFMkInfo.Mk1IFStatus = fdmsw2RxSetup.Settings[string.Format("Mk1IFStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    RX.IFMkInfo.Mk2IFStatus = fdmsw2RxSetup.Settings[string.Format("Mk2IFStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    RX.IFMkInfo.DeltaMkIFStatus = (fdmsw2RxSetup.Settings[string.Format("DeltaMkIFStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false;
                }
                catch { }
                try
                {
                    // Marker frequencies are read with longValue, so a value beyond the int range
                    // is not truncated here.
                    RX.IFMkInfo.Mk1IFFreq = fdmsw2RxSetup.Settings[string.Format("Mk1IFFreqF{0}R{1}", RX.FluxIdx, RX.RxIdx)].longValue;
                }
                catch { }
                try
                {
                    RX.IFMkInfo.Mk2IFFreq = fdmsw2RxSetup.Settings[string.Format("Mk2IFFreqF{0}R{1}", RX.FluxIdx, RX.RxIdx)].longValue;
                }
                catch { }

                //Reads LowPass Filters
                try { RX.AudioLPFilterVector[0] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultCWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                // The low-pass table uses the same slot order as BwDefaultVector, with 0 for CW
                // through 10 for DSB and RTTY at ID_MODE_RTTY.
                try { RX.AudioLPFilterVector[1] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultCWSHPF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioLPFilterVector[2] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultCWSHMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioLPFilterVector[3] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultUSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioLPFilterVector[4] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultLSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioLPFilterVector[5] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioLPFilterVector[6] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioLPFilterVector[7] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultDRMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioLPFilterVector[8] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultWBFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioLPFilterVector[9] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultSAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioLPFilterVector[10] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultDSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioLPFilterVector[ID_MODE_RTTY] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultRTTYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }

                //Reads HighPass Filters
                try { RX.AudioHPFilterVector[0] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultCWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                // The high-pass table follows the same slot order again, so slot n of all three
                // tables describes the same demodulation mode.
                try { RX.AudioHPFilterVector[1] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultCWSHPF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[2] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultCWSHMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[3] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultUSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[4] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultLSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[5] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[6] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[7] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultDRMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[8] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultWBFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[9] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultSAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[10] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultDSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[ID_MODE_RTTY] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultRTTYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }

                // Demodulator Forms (MkI, MkII & Delta MkII)
                try { RX.DemodFormLocationX = fdmsw2RxSetup.Settings[string.Format("DemodFormLocationXF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.DemodFormLocationY = fdmsw2RxSetup.Settings[string.Format("DemodFormLocationYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
		if (RX.DemodFormLocationX == -32000)	RX.DemodFormLocationX = 0;	// A minimized form is saved at -32000, so it is moved back on screen
		// Only the exact value -32000 is reset, and each axis is checked on its own, so any other
		// off-screen coordinate is kept.
		if (RX.DemodFormLocationY == -32000)	RX.DemodFormLocationY = 0;
                try { RX.DemodFormW = fdmsw2RxSetup.Settings[string.Format("DemodFormWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.DemodFormH = fdmsw2RxSetup.Settings[string.Format("DemodFormHF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                
                // Hz per division, reference level, points per division and the waterfall limits
                // are read as floats, while division count and bar value are ints.
                try {RX.DemodFormHzPerDiv = fdmsw2RxSetup.Settings[string.Format("DemodFormHzPerDivF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue; } catch { }

                try { RX.DemodFormPlotRefLevel = fdmsw2RxSetup.Settings[string.Format("DemodFormPlotRefLevelF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue; } catch { }

                try { RX.DemodFormPlotDivNum = fdmsw2RxSetup.Settings[string.Format("DemodFormPlotDivNumF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }

                try { RX.DemodFormPointPerDiv = fdmsw2RxSetup.Settings[string.Format("DemodFormPointPerDivF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue; } catch { }

                try { RX.DemodFormFill = (fdmsw2RxSetup.Settings[string.Format("DemodFormFillF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false; } catch { }
                
                try { RX.DemodFormWfallMax = fdmsw2RxSetup.Settings[string.Format("DemodFormWfallMaxF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue; } catch { }
                
                try { RX.DemodFormWfallMin = fdmsw2RxSetup.Settings[string.Format("DemodFormWfallMinF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue; } catch { }

                try { RX.DemodFormBarVal = fdmsw2RxSetup.Settings[string.Format("DemodFormBarValF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }

                //Read state of the Demodulator Form
                try { RX.ShowDemodForm = (fdmsw2RxSetup.Settings[string.Format("ShowDemodFormF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false; } catch { }

                // Read IF Tuning state
                try { RX.IFTuningEnabled = (fdmsw2RxSetup.Settings[string.Format("IFTuningEnabledF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false; }

                catch { }
		// Soundcard2 variables (1/2)
                try
                {
                    // The second sound card is enabled only when the file holds 1 and this form's
                    // SoundCardOK is true, so a saved 1 on a machine where SoundCardOK is false
                    // gives false.
                    RX.UseSoundcard2 = (fdmsw2RxSetup.Settings[string.Format("UseSoundcard2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) && this.SoundCardOK;
                }
                catch { }
                try
                {
                    RX.AudioOutDeviceId2 = fdmsw2RxSetup.Settings[string.Format("AudioOutDeviceId2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    // The device name is taken as the raw string Value, with no conversion.
                    RX.AudioOutDeviceName2 = fdmsw2RxSetup.Settings[string.Format("AudioOutDeviceName2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].Value;
                }
                catch { }
                try
                {
                    RX.SoundCard2Mode = fdmsw2RxSetup.Settings[string.Format("SoundCard2ModeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
		// End of sound cards variable (1/2)

                try { RX.UI_MuteStatus = (fdmsw2RxSetup.Settings[string.Format("MuteStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false; } catch { }

                try
                {
                    // IFPlotAvg is a plain int that is passed straight to ApplyGraphicsSettings
                    // further down.
                    RX.IFPlotAvg = (fdmsw2RxSetup.Settings[string.Format("IFPlotAvgF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue);
                }
                catch
                { }

                try
                {
                    RX.ShowRdsPlot = (fdmsw2RxSetup.Settings[string.Format("ShowRdsPlotF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false;
                }
                catch
                { }
                try
                {
                    RX.UI_ForceMono = (fdmsw2RxSetup.Settings[string.Format("ForceMonoF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false;
                }
                catch
                { }

                // In demo mode the file's lock flags are not read at all. LockToCF is cleared
                // unless comboMode shows "WB FM", and LockToAbs keeps whatever value it had before
                // the call.
                if (DemoMode)  //If we are in Demo Mode we don't need the latest state of the locking variables
                {
                    if (comboMode.Text != "WB FM") RX.LockToCF = false; /// In Demo mode we do not have Auto CF lock and Abs CF lock -only Manual CF lock
                }
                else if (RX.RxIdx == 0)
                {
                    // Outside demo mode only receiver index 0 takes lock flags, and other
                    // receivers keep their previous lock values. On the two FDM-DUO device names,
                    // CF lock is forced on and absolute lock off, whatever the file holds.
                    if (DeviceName == "FDM-DUO" || DeviceName == "FDM-DUOr")
                    {
                        RX.LockToCF = true;                    //LockToCF checked
                        RX.LockToAbs = false;                  //LockToAbs unchecked
                    }
                    else
                    {
                        // On other devices both locks come from the file, each true only for a
                        // stored 1.
                        try
                        {
                            RX.LockToCF = (fdmsw2RxSetup.Settings[string.Format("chkFreqLockF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false;					/// OK CF manual lock
                        }
                        catch { }
                        try
                        {
                            RX.LockToAbs = (fdmsw2RxSetup.Settings[string.Format("AbsFreqLockedF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false;	/// OK CF automatic lock
                        }
                        catch { }
                    }
                }

                // The open demodulator form gets the values read so far together with the
                // form-wide persistence, averaging and decay settings. At this point
                // IFPlotAVGWaterfall still holds its value from before this call, since it is read
                // further down.
                if (RX.DemodFormOpen)	// Demodulator form is open and needs to be regenerated
                    RX.DemodForm.ApplyGraphicsSettings(RX.DemodFormPlotDivNum, RX.DemodFormPlotRefLevel,
                        RX.DemodFormPointPerDiv, RX.IFPlotAvg, RX.IFPlotAVGWaterfall, RX.DemodFormFill, RX.DemodFormWfallMax, RX.DemodFormWfallMin, DrawFilterWaterfallMode, RX.DemodFormHzPerDiv, RX.DemodFormBarVal, FreqMeasUnit, labelOrientation, labelDisplayMode, (labelDisplay == LabelsDisplay.IF || labelDisplay == LabelsDisplay.MainAndIF), false, PlotPersistance, PlotAVG_disable, PlotDecayTime);

                try
                {
                    RX.RdsLocationX = fdmsw2RxSetup.Settings[string.Format("RdsLocationXF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                try
                {
                    RX.RdsLocationY = fdmsw2RxSetup.Settings[string.Format("RdsLocationYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
		if (RX.RdsLocationX == -32000)	RX.RdsLocationX = 0;	// A minimized form is saved at -32000, so it is moved back on screen
		if (RX.RdsLocationY == -32000)	RX.RdsLocationY = 0;

                try
                {
                    // The Dres status is a flag stored as an int, and its level is read separately
                    // as a plain int just below.
                    RX.UI_Dres = (fdmsw2RxSetup.Settings[string.Format("DresF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false;		/// Read the Dres status
                }
                catch { }			
                try
                {
                    RX.UI_DresVal = fdmsw2RxSetup.Settings[string.Format("DresValF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;	/// Read the Dres value
                }
                catch { }					

                //Reads par mode WFM+
                try { RX.BwDefaultVector[ID_MODE_WB_FM_PLUS] = fdmsw2RxSetup.Settings[string.Format("BwDefaultWBFMp{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }	/// WB FM+
                
                // Modes handled after the fixed slots — WB FM+, CW narrow and ECSS — are written
                // into the same bandwidth, low-pass and high-pass tables through their ID_MODE
                // constants.
                try { RX.BwDefaultVector[ID_MODE_CW_NW] = fdmsw2RxSetup.Settings[string.Format("BwDefaultCWn{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }

                try { RX.AudioLPFilterVector[ID_MODE_WB_FM_PLUS] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultWBFMpF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }		/// WB FM+

                try { RX.AudioHPFilterVector[ID_MODE_WB_FM_PLUS] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultWBFMpF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }		/// WB FM+

                try { RX.AudioLPFilterVector[ID_MODE_CW_NW] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultCWNWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[ID_MODE_CW_NW] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultCWNWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                
                try { RX.AudioLPFilterVector[ID_MODE_ECSS] = fdmsw2RxSetup.Settings[string.Format("AudioLPDefaultECSSF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.AudioHPFilterVector[ID_MODE_ECSS] = fdmsw2RxSetup.Settings[string.Format("AudioHPDefaultECSSF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }

                try { RX.BwDefaultVector[ID_MODE_ECSS] = fdmsw2RxSetup.Settings[string.Format("BwDefaultECSSh{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }

                try { RX.IFShowAdvMeas = (fdmsw2RxSetup.Settings[string.Format("IFShowAdvMeasF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false; } catch { }

                /// ECSS stuff
                try { RX.UI_ECSSLockFilter = fdmsw2RxSetup.Settings[string.Format("ECSSLockFilterF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                // The ECSS and SAM lock filter, lock bandwidth and speed values are plain ints,
                // and nothing in this method checks their ranges.
                try { RX.UI_ECSSLockBw = fdmsw2RxSetup.Settings[string.Format("ECSSLockBwF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.UI_ECSSSpeed = fdmsw2RxSetup.Settings[string.Format("ECSSSpeedF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                
                /// SAM stuff
                try { RX.UI_SAMLockFilter = fdmsw2RxSetup.Settings[string.Format("SAMLockFilterF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.UI_SAMLockBw = fdmsw2RxSetup.Settings[string.Format("SAMLockBwF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
                try { RX.UI_SAMSpeed = fdmsw2RxSetup.Settings[string.Format("SAMSpeedF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }

                /// EVRIVEX-CAT stuff
                try { RX.CAT_Active = (fdmsw2RxSetup.Settings[string.Format("CATActiveF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false; } catch { }
                // The CAT port name is a raw string and the baud rate an int; this method only
                // stores them on RX and opens no port.
                try { RX.CAT_PortName = fdmsw2RxSetup.Settings[string.Format("CATPortNameF{0}R{1}", RX.FluxIdx, RX.RxIdx)].Value; } catch { }
                try { RX.CAT_Baudrate = fdmsw2RxSetup.Settings[string.Format("CATBaudrateF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue; } catch { }
    
                /// CW Reverse stuff
                try { RX.UI_CwReverse = (fdmsw2RxSetup.Settings[string.Format("CwReverseF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1) ? true : false; } catch { }

                /// Read AGCThr State
                try
                {
                    RX.UI_AgcThrBarVal = fdmsw2RxSetup.Settings[string.Format("barAgcThrF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch { }
                /// Read IFAVGWaterfall State
                try
                {
                    // Waterfall averaging is stored as an int and is enabled only by a stored 1.
                    RX.IFPlotAVGWaterfall = fdmsw2RxSetup.Settings[string.Format("EnableWaterfallAVGIF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
                catch { }

                // This is a second push to the demodulator form, made after IFPlotAVGWaterfall and
                // the remaining values have been read. It passes the receiver's own
                // IFPlotPersistance, IFPlotAVG_disable and IFPlotDecayTime in place of the
                // form-wide ones.
                if (RX.DemodFormOpen)
                {
                    RX.DemodForm.ApplyGraphicsSettings(RX.DemodFormPlotDivNum, RX.DemodFormPlotRefLevel,
                        RX.DemodFormPointPerDiv, RX.IFPlotAvg, RX.IFPlotAVGWaterfall, RX.DemodFormFill, RX.DemodFormWfallMax, RX.DemodFormWfallMin, DrawFilterWaterfallMode, RX.DemodFormHzPerDiv, RX.DemodFormBarVal, FreqMeasUnit, labelOrientation, labelDisplayMode, (labelDisplay == LabelsDisplay.IF || labelDisplay == LabelsDisplay.MainAndIF), false, RX.IFPlotPersistance, RX.IFPlotAVG_disable, RX.IFPlotDecayTime);
                }

                // AuxSwap state
                try
                {
                    // Unlike the other flags, this one is read through boolValue instead of
                    // comparing an int with 1.
                    RX.AuxSwapState = fdmsw2RxSetup.Settings[string.Format("AuxSwapState{0}R{1}", RX.FluxIdx, RX.RxIdx)].boolValue;                    
                }
                catch { }
            }
            catch (Exception ex)
            {
                // The message and stack trace are shown as a warning and the method then returns
                // normally, so the caller has no return value telling it that loading stopped
                // early.
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion  //Serial Number Methods
    }
}
