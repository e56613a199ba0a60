/*
 * Loads one receiver's saved settings from an XML file in the user's Documents folder and copies
 * them onto the VRX object passed in. The file is chosen by OKSerialNumber, and it is written
 * first if it does not exist yet. Every key carries the receiver's flux index and receiver index,
 * and each read has its own empty catch, so a key that is absent or will not convert leaves that
 * field as it was. Some loaded values are then adjusted: they are clamped to slider limits, -32000
 * positions are reset, and the frequency-lock flags are chosen by mode and device. The CAT state
 * is then checked, the plot settings go to an open demod form, and any error outside the per-key
 * guards is shown in a warning box instead of being thrown.
 */
using System;

using System.IO;
using System.IO.Ports;

using System.Resources;

using System.Media;

using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.DataVisualization;

using System.Drawing.Imaging;
using System.Drawing.Drawing2D;





namespace MiraLin
{
	public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
	{
		#region "Funzioni"

        /// <summary>
        /// Fills RX from the settings file, keyed by RX.FluxIdx and RX.RxIdx. Fields are
        /// overwritten one by one, so a caller sees a mix of loaded values and earlier values for
        /// any key that could not be read. It also reads form controls (colorSliderLMS,
        /// colorSlider_AN, comboMode) and form state such as OfflineMode, DeviceName and
        /// SoundCardOK.
        /// </summary>
        private void Read_FDMSW2RxSetup_SN(VRX RX)
		{
			try {
				// The file name ends with the serial number: with OKSerialNumber 123 the file is
				// FDMSW2RxSetup_123.xml, inside a fixed subfolder of the Personal (Documents)
				// folder.
				string str = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2RxSetup_{1}.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal), OKSerialNumber);

				// When the file is absent, the write method runs first with this same receiver, so
				// that the Xmlconfig constructor below has a file to open.
				if (!File.Exists(str)) {
					Write_FDMSW2RxSetup_SN(RX);
				}

				Xmlconfig StgLocal = new Xmlconfig(str, false);
				// Only the file name is logged, not the full path.
				Log("Settings", "Read_FDMSW2RxSetup_SN " + Path.GetFileName(str));

				//RX FREQUENCY
				try{
					// Every key follows the pattern name + "F" + flux index + "R" + receiver
					// index; flux 0, receiver 1 gives "numTuneFreqIncrementF0R1". The empty catch
					// takes any failure in lookup or conversion and keeps the current FreqStep.
					RX.FreqStep = StgLocal.Settings[string.Format("numTuneFreqIncrementF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch  {
				}
                try
                {
                    RX.UI_DeltaFreq = StgLocal.Settings[string.Format("numDeltaFreqF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
				catch {
				}
                // The tuning frequency is computed, not read: the LO frequency of HwFlux plus the
                // UI_DeltaFreq of HwFlux.VRXVector at this RxIdx. For example, an LO of 7000000
                // and a delta of 5000 give 7005000.
                RX.UI_TuningFreq = HwFlux.UI_LoFreq + HwFlux.VRXVector[RX.RxIdx].UI_DeltaFreq;

				try{
					RX.UI_InputGain = StgLocal.Settings[string.Format("numInputGainF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue;
				}catch {
				}
				try{
					RX.UI_AgcType= StgLocal.Settings[string.Format("comboBoxAGCF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.UI_GainBarVal=StgLocal.Settings[string.Format("barGainF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					// The int is cast to byte in the default unchecked context, so only its low 8
					// bits are kept; a stored 300 becomes 44.
					RX.UI_AudioPan=(byte)StgLocal.Settings[string.Format("AudioPanF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.UI_AudioOutVolume=StgLocal.Settings[string.Format("AudioOutVolumeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
                try
                {
                    RX.UI_AudioOutVolume2 = StgLocal.Settings[string.Format("AudioOutVolume2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
				catch {
				}
				try{
					// BwDefaultVector slots 0 to 11 follow the mode order of these keys.
					// AudioLPFilterVector and AudioHPFilterVector below use the same slot order.
					// Slots 12 to 14 are filled near the end of the method.
					RX.BwDefaultVector[0]=StgLocal.Settings[string.Format("BwDefaultCWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[1]=StgLocal.Settings[string.Format("BwDefaultCWSHPF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[2]=StgLocal.Settings[string.Format("BwDefaultCWSHMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[3]=StgLocal.Settings[string.Format("BwDefaultUSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[4]=StgLocal.Settings[string.Format("BwDefaultLSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[5]=StgLocal.Settings[string.Format("BwDefaultAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[6]=StgLocal.Settings[string.Format("BwDefaultFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[7]=StgLocal.Settings[string.Format("BwDefaultDRMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[8]=StgLocal.Settings[string.Format("BwDefaultWBFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[9]=StgLocal.Settings[string.Format("BwDefaultSAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[10]=StgLocal.Settings[string.Format("BwDefaultDSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[11]=StgLocal.Settings[string.Format("BwDefaultRTTY{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
                try
                {
                    // The demodulation type is read after the bandwidth table and before the
                    // current filter bandwidth.
                    RX.UI_DemodType = StgLocal.Settings[string.Format("comboModeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch
                {
                }
				try{
					RX.UI_FilterBW=StgLocal.Settings[string.Format("numFilterBWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
                // Both ECSS filter edges are set to the filter bandwidth just loaded, not read
                // from the file. If numFilterBW was missing, they take RX.UI_FilterBW's earlier
                // value.
                RX.UI_ECSSHighFilter = RX.UI_FilterBW;
                RX.UI_ECSSLowFilter = RX.UI_FilterBW;
				try{
					// Flags are stored as integers, and only exactly 1 counts as true; a stored 0
					// or 2 both give false.
					RX.UI_SquelchActive=StgLocal.Settings[string.Format("SquelchActiveF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue==1;
				}catch {
				}
				try{
					RX.UI_SquelchValue=StgLocal.Settings[string.Format("FMSquelchF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
                try
                {
                    RX.UI_DenoiserActive = StgLocal.Settings[string.Format("DenoiseF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
				catch {
				}
				try{
					RX.UI_NRBarVal = StgLocal.Settings[string.Format("barDenoiserF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}

				// The noise-reduction value is only clamped from above, to the LMS slider's
				// Maximum; values below its Minimum pass through unchanged.
				if(RX.UI_NRBarVal>colorSliderLMS.Maximum){
					RX.UI_NRBarVal=colorSliderLMS.Maximum;
				}

                try
                {
                    RX.UI_AutoNotchActive = StgLocal.Settings[string.Format("AutonotchF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
				catch {
				}
				try{
					RX.UI_ANBarVal = StgLocal.Settings[string.Format("barAutonotchF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}

				// Values from SEG_MAIN_8B up to 200 inclusive are multiplied by 10 before
				// clamping. If 20 lies in that range, it becomes 200.
				if (RX.UI_ANBarVal >= SEG_MAIN_8B && RX.UI_ANBarVal <= 200) {
					RX.UI_ANBarVal=RX.UI_ANBarVal*10;
				}

                // The clamping comes after the scaling, so a scaled value that goes past the
                // slider's Maximum is brought back to the limit.
                if (RX.UI_ANBarVal < colorSlider_AN.Minimum)
                {
					RX.UI_ANBarVal=colorSlider_AN.Minimum;
				}
                if (RX.UI_ANBarVal > colorSlider_AN.Maximum)
                {
                    RX.UI_ANBarVal = colorSlider_AN.Maximum;
				}
                try
                {
                    // The audio filter start and stop keys are read independently, and nothing
                    // here checks that start is below stop.
                    RX.UI_AudioFilterStart = StgLocal.Settings[string.Format("AudioFilterStartF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
				catch {
				}
                try
                {
                    RX.UI_AudioFilterStop = StgLocal.Settings[string.Format("AudioFilterStopF{0}{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
				catch {
				}
                try
                {
                    RX.IFMkInfo.Mk1IFStatus = StgLocal.Settings[string.Format("Mk1IFStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
				catch {
				}
                try
                {
                    RX.IFMkInfo.Mk2IFStatus = StgLocal.Settings[string.Format("Mk2IFStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
				catch {
				}
                try
                {
                    RX.IFMkInfo.DeltaMkIFStatus = StgLocal.Settings[string.Format("DeltaMkIFStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
				catch {
				}
                try
                {
                    // The marker frequencies are read as long values, unlike most other fields
                    // here.
                    RX.IFMkInfo.Mk1IFFreq = StgLocal.Settings[string.Format("Mk1IFFreqF{0}R{1}", RX.FluxIdx, RX.RxIdx)].longValue;
                }
				catch {
				}
                try
                {
                    RX.IFMkInfo.Mk2IFFreq = StgLocal.Settings[string.Format("Mk2IFFreqF{0}R{1}", RX.FluxIdx, RX.RxIdx)].longValue;
                }
				catch {
				}

				try{
					// Slot 11 of this vector and of the HP vector below uses the RTTY key with the
					// flux marker "F". Slots 12 to 14 are read further down.
					RX.AudioLPFilterVector[0]=StgLocal.Settings[string.Format("AudioLPDefaultCWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[1]=StgLocal.Settings[string.Format("AudioLPDefaultCWSHPF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[2]=StgLocal.Settings[string.Format("AudioLPDefaultCWSHMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[3]=StgLocal.Settings[string.Format("AudioLPDefaultUSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[4]=StgLocal.Settings[string.Format("AudioLPDefaultLSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[5]=StgLocal.Settings[string.Format("AudioLPDefaultAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[6]=StgLocal.Settings[string.Format("AudioLPDefaultFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[7]=StgLocal.Settings[string.Format("AudioLPDefaultDRMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[8]=StgLocal.Settings[string.Format("AudioLPDefaultWBFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[9]=StgLocal.Settings[string.Format("AudioLPDefaultSAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[10]=StgLocal.Settings[string.Format("AudioLPDefaultDSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[11]=StgLocal.Settings[string.Format("AudioLPDefaultRTTYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}

				try{
					RX.AudioHPFilterVector[0]=StgLocal.Settings[string.Format("AudioHPDefaultCWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[1]=StgLocal.Settings[string.Format("AudioHPDefaultCWSHPF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[2]=StgLocal.Settings[string.Format("AudioHPDefaultCWSHMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[3]=StgLocal.Settings[string.Format("AudioHPDefaultUSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[4]=StgLocal.Settings[string.Format("AudioHPDefaultLSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[5]=StgLocal.Settings[string.Format("AudioHPDefaultAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[6]=StgLocal.Settings[string.Format("AudioHPDefaultFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[7]=StgLocal.Settings[string.Format("AudioHPDefaultDRMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[8]=StgLocal.Settings[string.Format("AudioHPDefaultWBFMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[9]=StgLocal.Settings[string.Format("AudioHPDefaultSAMF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[10]=StgLocal.Settings[string.Format("AudioHPDefaultDSBF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[11]=StgLocal.Settings[string.Format("AudioHPDefaultRTTYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.DemodFormLocationX=StgLocal.Settings[string.Format("DemodFormLocationXF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.DemodFormLocationY=StgLocal.Settings[string.Format("DemodFormLocationYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}

				// Each axis is checked separately: a saved position of (-32000, 150) becomes (0,
				// 150).
				if(RX.DemodFormLocationX==-32000){
					RX.DemodFormLocationX=0;
				}
				if(RX.DemodFormLocationY==-32000){
					RX.DemodFormLocationY=0;
				}
				try{
					RX.DemodFormW=StgLocal.Settings[string.Format("DemodFormWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.DemodFormH=StgLocal.Settings[string.Format("DemodFormHF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					// The plot scale values are read as floats, and the division count and bar
					// value as ints; all of them go to ApplyGraphicsSettings below.
					RX.DemodFormHzPerDiv=StgLocal.Settings[string.Format("DemodFormHzPerDivF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue;
				}catch {
				}
				try{
					RX.DemodFormPlotRefLevel=StgLocal.Settings[string.Format("DemodFormPlotRefLevelF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue;
				}catch {
				}
				try{
					RX.DemodFormPlotDivNum=StgLocal.Settings[string.Format("DemodFormPlotDivNumF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.DemodFormPointPerDiv=StgLocal.Settings[string.Format("DemodFormPointPerDivF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue;
				}catch {
				}
				try{
					RX.DemodFormFill=StgLocal.Settings[string.Format("DemodFormFillF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue==1;
				}catch {
				}
				try{
					RX.DemodFormWfallMax=StgLocal.Settings[string.Format("DemodFormWfallMaxF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue;
				}catch {
				}
				try{
					RX.DemodFormWfallMin=StgLocal.Settings[string.Format("DemodFormWfallMinF{0}R{1}", RX.FluxIdx, RX.RxIdx)].floatValue;
				}catch {
				}
				try{
					RX.DemodFormBarVal=StgLocal.Settings[string.Format("DemodFormBarValF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.ShowDemodForm=StgLocal.Settings[string.Format("ShowDemodFormF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue==1;
				}catch {
				}
				try{
					RX.IFTuningEnabled=StgLocal.Settings[string.Format("IFTuningEnabledF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue==1;
				}catch {
				}
				try{
					// The second sound card is enabled only when the key equals 1 and SoundCardOK
					// is true at load time. If the key fails to read, UseSoundcard2 keeps its
					// earlier value whatever SoundCardOK says.
					RX.UseSoundcard2 = StgLocal.Settings[string.Format("UseSoundcard2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1 && SoundCardOK;
				}catch {
				}
				try{
					RX.AudioOutDeviceId2 = StgLocal.Settings[string.Format("AudioOutDeviceId2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					// Device and port names are read as raw strings through Value, with no
					// conversion.
					RX.AudioOutDeviceName2 = StgLocal.Settings[string.Format("AudioOutDeviceName2F{0}R{1}", RX.FluxIdx, RX.RxIdx)].Value;
				}catch {
				}
				try{
					RX.SoundCard2Mode = StgLocal.Settings[string.Format("SoundCard2ModeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
                try
                {
                    RX.UI_MuteStatus = StgLocal.Settings[string.Format("MuteStatusF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
				catch {
				}
				try{
					RX.IFPlotAvg = StgLocal.Settings[string.Format("IFPlotAvgF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.ShowRdsPlot=StgLocal.Settings[string.Format("ShowRdsPlotF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue==1;
				}catch {
				}
                try
                {
                    RX.UI_ForceMono = StgLocal.Settings[string.Format("ForceMonoF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
				catch {
				}

				// In offline mode, LockToCF is cleared unless comboMode's text is exactly "WB FM",
				// and neither lock key is read from the file. LockToAbs is left untouched in that
				// case.
				if (OfflineMode) {
					if (comboMode.Text != "WB FM") {
						RX.LockToCF = false;
					}
				} else
                if (RX.RxIdx == 0)
                {
					// For the two device names listed, the locks are forced: locked to the centre
					// frequency and not to an absolute frequency, whatever the file holds. The
					// non-short-circuit | evaluates both comparisons, which makes no difference to
					// the result.
					if (DeviceName == "FDM-DUO" | DeviceName == "FDM-DUOr") {
						RX.LockToCF = true;
						RX.LockToAbs = false;
					} else {
						// For other devices, both lock flags come from the file, and each one
						// falls back to its earlier value on its own.
						try{
							RX.LockToCF = StgLocal.Settings[string.Format("chkFreqLockF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
						}catch {
						}
						try{
							RX.LockToAbs = StgLocal.Settings[string.Format("AbsFreqLockedF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
						}catch {
						}
					}

				}

				try{
					RX.CAT_Active = StgLocal.Settings[string.Format("CATActiveF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
				}catch {
				}
				try{
					RX.CAT_PortName = StgLocal.Settings[string.Format("CATPortNameF{0}R{1}", RX.FluxIdx, RX.RxIdx)].Value;
				}catch {
				}
				try{
					RX.CAT_Baudrate = StgLocal.Settings[string.Format("CATBaudrateF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}

				try{
					RX.RdsLocationX = StgLocal.Settings[string.Format("RdsLocationXF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.RdsLocationY = StgLocal.Settings[string.Format("RdsLocationYF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}

				// Same rule as the demod form position: a saved -32000 on either axis is replaced
				// by 0.
				if(RX.RdsLocationX==-32000){
					RX.RdsLocationX=0;
				}
				if(RX.RdsLocationY==-32000){
					RX.RdsLocationY=0;
				}

				// CheckCatEnabled runs after CAT_Active, CAT_PortName and CAT_Baudrate are loaded,
				// and receives the loaded port name (or the earlier one if that read failed).
				CheckCatEnabled(RX, RX.CAT_PortName);

                try
                {
                    RX.UI_Dres = StgLocal.Settings[string.Format("DresF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
                catch
                {
                }
                try
                {
                    RX.UI_DresVal = StgLocal.Settings[string.Format("DresValF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch{
				}

				try{
					// Slots 12 to 14 of the three vectors are read here. Their keys must match the
					// names used by the writer exactly; for the two bandwidth keys the flux index
					// follows the mode text directly, as in "BwDefaultCWn0R1".
					RX.BwDefaultVector[12]=StgLocal.Settings[string.Format("BwDefaultWBFMp{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.BwDefaultVector[13]=StgLocal.Settings[string.Format("BwDefaultCWn{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[12]=StgLocal.Settings[string.Format("AudioLPDefaultWBFMpF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[12]=StgLocal.Settings[string.Format("AudioHPDefaultWBFMpF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[13]=StgLocal.Settings[string.Format("AudioLPDefaultCWNWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[13]=StgLocal.Settings[string.Format("AudioHPDefaultCWNWF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioLPFilterVector[14]=StgLocal.Settings[string.Format("AudioLPDefaultECSSF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.AudioHPFilterVector[14]=StgLocal.Settings[string.Format("AudioHPDefaultECSSF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					// BwDefaultVector slot 14 uses the key suffix "h" in place of "F" before the
					// flux index, so flux 0, receiver 0 gives "BwDefaultECSSh0R0".
					RX.BwDefaultVector[14]=StgLocal.Settings[string.Format("BwDefaultECSSh{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
				try{
					RX.UI_ECSSType = StgLocal.Settings[string.Format("ECSSTypeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
				}catch {
				}
                try
                {
                    RX.IFShowAdvMeas = StgLocal.Settings[string.Format("IFShowAdvMeasF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
                catch
                {
                }
                try
                {
                    // The ECSS and SAM lock, bandwidth and speed values are stored as plain
                    // integers. The earlier ECSS edge assignment does not depend on them.
                    RX.UI_ECSSLockFilter = StgLocal.Settings[string.Format("ECSSLockFilterF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch
                {
                }
                try
                {
                    RX.UI_ECSSLockBw = StgLocal.Settings[string.Format("ECSSLockBwF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch
                {
                }
                try
                {
                    RX.UI_ECSSSpeed = StgLocal.Settings[string.Format("ECSSSpeedF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch
                {
                }
                try
                {
                    RX.UI_SAMLockFilter = StgLocal.Settings[string.Format("SAMLockFilterF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch
                {
                }
                try
                {
                    RX.UI_SAMLockBw = StgLocal.Settings[string.Format("SAMLockBwF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch
                {
                }
                try
                {
                    RX.UI_SAMSpeed = StgLocal.Settings[string.Format("SAMSpeedF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch
                {
                }
                try
                {
                    RX.UI_CwReverse = StgLocal.Settings[string.Format("CwReverseF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
                catch
                {
                }
                try
                {
                    RX.UI_AgcThrBarVal = StgLocal.Settings[string.Format("barAgcThrF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch
                {
                }
                try
                {
                    // This key has "IF" straight before the flux index: flux 0, receiver 1 gives
                    // "EnableWaterfallAVGIF0R1".
                    RX.IFPlotAVGWaterfall = StgLocal.Settings[string.Format("EnableWaterfallAVGIF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
                catch
                {
                }
                try
                {
                    RX.IFPlotDecayTime = StgLocal.Settings[string.Format("PlotDecayTimeF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue;
                }
                catch
                {
                }
                try
                {
                    RX.IFPlotPersistance = StgLocal.Settings[string.Format("PlotPersistanceF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
                catch
                {
                }
                try
                {
                    RX.IFPlotAVG_disable = StgLocal.Settings[string.Format("DisablePlotAVGF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue == 1;
                }
                catch
                {
                }

				// The graphics settings are pushed only if the demod form is open; otherwise the
				// loaded values simply stay on RX. The call mixes per-receiver values with
				// form-wide settings such as DrawFilterWaterfallMode, FreqMeasUnit, the label
				// options and LockForms. IF labels are turned on when labelDisplay is IF or
				// MainAndIF. This happens before AuxSwapState is read, so that value is not part
				// of the push.
				if (RX.DemodFormOpen) {
					RX.DemodForm.ApplyGraphicsSettings(RX.DemodFormPlotDivNum, RX.DemodFormPlotRefLevel, RX.DemodFormPointPerDiv, RX.IFPlotAvg, RX.IFPlotAVGWaterfall, RX.DemodFormFill, RX.DemodFormWfallMax, RX.DemodFormWfallMin, DrawFilterWaterfallMode, RX.DemodFormHzPerDiv, RX.DemodFormBarVal, FreqMeasUnit, labelOrientation,
                        labelDisplayMode, labelDisplay == LabelsDisplay.IF | labelDisplay == LabelsDisplay.MainAndIF, LockForms, RX.IFPlotPersistance, RX.IFPlotAVG_disable, RX.IFPlotDecayTime);
				}

                try
                {
                    // This is the only setting read through boolValue; its key also omits the "F"
                    // before the flux index.
                    RX.AuxSwapState = StgLocal.Settings[string.Format("AuxSwapState{0}R{1}", RX.FluxIdx, RX.RxIdx)].boolValue;
                }
                catch
                {
                }

			} catch (Exception ex) {
				// This catches failures outside the per-key guards, such as building the path,
				// writing or opening the file, the frequency sum, or ApplyGraphicsSettings. The
				// message and stack trace are shown in a warning box, and the fields already
				// loaded keep their new values.
				MessageBox.Show(ex.Message +"\n\n"+ ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}


		#endregion

	}
}
