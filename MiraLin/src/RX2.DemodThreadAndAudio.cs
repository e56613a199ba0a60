/*
 * Manages audio output and the start and stop of demodulation for the form's receivers. Muting
 * copies each receiver's volume into PrevVolume1Vect or PrevVolume2Vect before zeroing it, and
 * unmuting writes those copies back, so the two calls work as a pair. StartDemodThread resolves
 * audio devices through ChekAudioDevice, resets the spectrum buffers, retunes, reconciles wideband
 * FM modes with the sampling rate, opens the audio and IF AuxForms, enables volume controls
 * through CheckAudioControls and finally sets RunDemodulationThread; StopDemodThread clears that
 * flag and disables the controls again. AuxForm callbacks store window geometry and waterfall
 * limits back into form-level or per-receiver fields. CheckStartVRX consumes pending open, select
 * and close requests held as bitmasks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Data.OleDb;
using System.Drawing.Drawing2D;

namespace MiraLin {
	public partial class RX2 : Form, IRemoteCmd{
		/// <summary>
		/// Writes back the volumes that MuteReceivers saved, whatever those arrays currently hold.
		/// First outputs are handled only when UseSoundcard and SoundCardOK are both set; a second
		/// output is handled only for receivers with UseSoundcard2. Every receiver gets its stored
		/// value, but only receivers whose button is not Off have it applied through
		/// SetAudioVolume.
		/// </summary>
		private void UnMuteReceivers() {
			if (UseSoundcard && SoundCardOK) {
				for (int i = 0; i < HwFlux.VRXVector.Length; i++) {
					HwFlux.VRXVector[i].UI_AudioOutVolume = PrevVolume1Vect[i];
					if (VRXStatusVector[i] != VRXButtonStatus.Off) {
						SetAudioVolume(HwFlux.VRXVector[i], 1, HwFlux.VRXVector[i].UI_AudioOutVolume);
					}
				}
			}
			if (SoundCardOK) {
				for (int i = 0; i < HwFlux.VRXVector.Length; i++) {
					if (HwFlux.VRXVector[i].UseSoundcard2) {
						HwFlux.VRXVector[i].UI_AudioOutVolume2 = PrevVolume2Vect[i];
						if (VRXStatusVector[i] != VRXButtonStatus.Off) {
							SetAudioVolume(HwFlux.VRXVector[i], 2, HwFlux.VRXVector[i].UI_AudioOutVolume2);
						}
					}
				}
			}
			// Cleared even when no soundcard branch ran, so HW_Mute follows the mute request and
			// not whether any volume changed.
			HwFlux.HW_Mute = false;
		}

		/// <summary>
		/// Saves each volume and then sets it to 0. The save must come first: zeroing first would
		/// store 0, and UnMuteReceivers would then restore silence.
		/// </summary>
		private void MuteReceivers() {
			if (UseSoundcard && SoundCardOK) {
				for (int i = 0; i < HwFlux.VRXVector.Length; i++) {
					PrevVolume1Vect[i] = HwFlux.VRXVector[i].UI_AudioOutVolume;
					HwFlux.VRXVector[i].UI_AudioOutVolume = 0;
					if (VRXStatusVector[i] != VRXButtonStatus.Off) {
						SetAudioVolume(HwFlux.VRXVector[i], 1, 0);
					}
				}
			}
			if (SoundCardOK) {
				for (int i = 0; i < HwFlux.VRXVector.Length; i++) {
					if (HwFlux.VRXVector[i].UseSoundcard2) {
						PrevVolume2Vect[i] = HwFlux.VRXVector[i].UI_AudioOutVolume2;
						HwFlux.VRXVector[i].UI_AudioOutVolume2 = 0;
						if (VRXStatusVector[i] != VRXButtonStatus.Off) {
							SetAudioVolume(HwFlux.VRXVector[i], 2, 0);
						}
					}
				}
			}
			HwFlux.HW_Mute = true;
		}


		/// <summary>
		/// Maps configured device names to indexes in AudioOutDevList. The loops do not break, so a
		/// name listed twice resolves to its last index. An unknown main device falls back to entry
		/// 0. The method returns false only when the list is empty, after turning UseSoundcard off
		/// and showing a message. A second output whose name is not found has UseSoundcard2 turned
		/// off.
		/// </summary>
		private bool ChekAudioDevice() {
			bool RetVal = true;
			if (!DemoMode) {
				if (UseSoundcard) {
					bool Found = false;
					for (int i = 0; i < AudioOutDevList.Length; i++) {
						if (AudioOutDeviceName == AudioOutDevList[i]) {
							AudioOutDeviceId = i;
							Found = true;
						}
					}
					if (!Found) {
						if (AudioOutDevList.Length == 0) {
							UseSoundcard = false;
							MessageBox.Show("No soundcard found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							RetVal = false;
						} else {
							AudioOutDeviceName = AudioOutDevList[0];
							AudioOutDeviceId = 0;
						}
					}
				}
				for (int Rx = 0; Rx < HwFlux.VRXVector.Length; Rx++) {
					VRX ThisRXp = HwFlux.VRXVector[Rx];
					if (ThisRXp.UseSoundcard2) {
						bool Found = false;
						for (int i = 0; i < AudioOutDevList.Length; i++) {
							// Outside demo mode a second output may not use the main device. For
							// example, with list {"A","B"}, main "A" and second "A", Found stays
							// false and UseSoundcard2 is turned off. In demo mode the same name
							// would get index 0.
							if (ThisRXp.AudioOutDeviceName2 == AudioOutDevList[i] && ThisRXp.AudioOutDeviceName2 != AudioOutDeviceName) {
								ThisRXp.AudioOutDeviceId2 = i;
								Found = true;
							}
						}
						if (!Found) {
							ThisRXp.UseSoundcard2 = false;
						}
					}
				}
			} else {
				bool Found = false;
				// Demo mode always attempts a soundcard, whatever the saved setting.
				UseSoundcard = true;
				for (int i = 0; i < AudioOutDevList.Length; i++) {
					if (AudioOutDeviceName == AudioOutDevList[i]) {
						AudioOutDeviceId = i;
						Found = true;
					}
				}
				if (!Found) {
					if (AudioOutDevList.Length == 0) {
						UseSoundcard = false;
						MessageBox.Show("No soundcard found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						RetVal = false;
					} else {
						AudioOutDeviceName = AudioOutDevList[0];
						AudioOutDeviceId = 0;
					}
				}
				for (int Rx = 0; Rx < HwFlux.VRXVector.Length; Rx++) {
					VRX ThisRXp = HwFlux.VRXVector[Rx];
					if (ThisRXp.UseSoundcard2) {
						Found = false;
						for (int i = 0; i < AudioOutDevList.Length; i++) {
							if (ThisRXp.AudioOutDeviceName2 == AudioOutDevList[i]) {
								ThisRXp.AudioOutDeviceId2 = i;
								Found = true;
							}
						}
						if (!Found) {
							ThisRXp.UseSoundcard2 = false;
						}
					}
				}
			}

			// Outside demo mode, the DAC setting is sent to the hardware only when DacEnabled;
			// otherwise UseDac is forced off.
			if (!DemoMode) {
				if (DacEnabled) {
					Management.SetDacEnabled(UseDac);
				} else {
					UseDac = false;
				}
			}
			return RetVal;
		}


		/// <summary>
		/// Modes 0 and 1 write the shared audio-form fields and mode 2 writes the IF-form fields of
		/// receiver RxIdx; any other mode changes nothing. RxIdx is indexed before the mode check,
		/// so it must be a valid receiver index even for the audio modes. Unlike
		/// AuxFormClosingRoutine, this method has no minimized or position check and leaves the
		/// open flags and AudioFormSwap alone.
		/// </summary>
		public int AuxFormSaveIFPar(int RxIdx,Int32 LocationX, Int32 LocationY, Int32 W, Int32 H, Int32 BarVal, Int32 mode, double WfallMax, double WfallMin, bool IFShowAdvMeas, bool AuxSwapState) {
			VRX ThisRx = HwFlux.VRXVector[RxIdx];
			if (mode == 0 || mode == 1) {
				AudioFormLocationX = LocationX;		//save form x coordinate
				AudioFormLocationY = LocationY;		//save form y coordinate
				AudioFormBarVal = BarVal;
				AudioFormW = W;
				AudioFormH = H;
				AudioFormWfallMax = WfallMax;
				AudioFormWfallMin = WfallMin;
			}
			if (mode == 2) {
				ThisRx.DemodFormLocationX = LocationX;		//save form x coordinate
				ThisRx.DemodFormLocationY = LocationY;		//save form y coordinate
				ThisRx.DemodFormBarVal = BarVal;
				ThisRx.DemodFormW = W;
				ThisRx.DemodFormH = H;
				ThisRx.DemodFormWfallMax = WfallMax;
				ThisRx.DemodFormWfallMin = WfallMin;
				ThisRx.IFShowAdvMeas = IFShowAdvMeas;
				ThisRx.AuxSwapState = AuxSwapState;
			}
			return 0;
		}

		/// <summary>
		/// Stores the closing form's geometry, waterfall limits and swap state, marks it closed and
		/// switches its toolbar button image off. If the main window is minimized, only the closed
		/// flag and button image change and the saved geometry is kept. A -32000 coordinate is the
		/// position Windows gives minimized windows; in that case nothing at all is changed here.
		/// </summary>
		public int AuxFormClosingRoutine(int RxIdx, Int32 LocationX, Int32 LocationY, Int32 W, Int32 H, Int32 BarVal, Int32 mode, double WFallMax, double WFallMin, bool IFShowAdvMeas, bool AuxSwapState) {
			if (WindowState != FormWindowState.Minimized) {
				if (LocationX != -32000 && LocationY != -32000) {
					if (mode == 0 || mode == 1) {
						AudioFormLocationX = LocationX;		//save form x coordinate
						AudioFormLocationY = LocationY;		//save form y coordinate
						AudioFormBarVal = BarVal;
						AudioFormW = W;
						AudioFormH = H;
						AudioFormOpen = false;
						AudioFormWfallMax = WFallMax;
						AudioFormWfallMin = WFallMin;
						AudioFormSwap = AuxSwapState;
						ControlBackgroundImg.SetGuiItemBackImage(btnShowAF, "btnAfOff");
					} else if (mode == 2) {
						HwFlux.VRXVector[RxIdx].DemodFormLocationX = LocationX;		//save form x coordinate
						HwFlux.VRXVector[RxIdx].DemodFormLocationY = LocationY;		//save form y coordinate
						HwFlux.VRXVector[RxIdx].DemodFormBarVal = BarVal;
						HwFlux.VRXVector[RxIdx].DemodFormW = W;
						HwFlux.VRXVector[RxIdx].DemodFormH = H;
						HwFlux.VRXVector[RxIdx].DemodFormOpen = false;
						HwFlux.VRXVector[RxIdx].DemodFormWfallMax = WFallMax;
						HwFlux.VRXVector[RxIdx].DemodFormWfallMin = WFallMin;
						HwFlux.VRXVector[RxIdx].IFShowAdvMeas = IFShowAdvMeas;
						HwFlux.VRXVector[RxIdx].AuxSwapState = AuxSwapState;
						ControlBackgroundImg.SetGuiItemBackImage(btnShowIF, "btnIfOff");
					}
				}
			} else {
				if (mode == 0 || mode == 1) {
					ControlBackgroundImg.SetGuiItemBackImage(btnShowAF, "btnAfOff");
					AudioFormOpen = false;
				} else if (mode == 2) {
					ControlBackgroundImg.SetGuiItemBackImage(btnShowIF, "btnIfOff");
					HwFlux.VRXVector[RxIdx].DemodFormOpen = false;
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns true only when the limits were stored and the receiver setup was written through
		/// Write_FDMSW2RxSetup_SN. LocationX and LocationY are used only for the minimized-window
		/// check.
		/// </summary>
		public bool SaveMaxMinWaterfallIF(int RxIdx, Int32 LocationX, Int32 LocationY, double WFallMax, double WFallMin) {
			VRX ThisRx = HwFlux.VRXVector[RxIdx];
			if (WindowState != FormWindowState.Minimized) {
				if (LocationX != -32000 && LocationY != -32000) {
					ThisRx.DemodFormWfallMax = WFallMax;
					ThisRx.DemodFormWfallMin = WFallMin;
					Write_FDMSW2RxSetup_SN(ThisRx);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Clearing ShowAudioForm or ShowDemodForm stops StartDemodThread from reopening that form
		/// on the next start.
		/// </summary>
		public int AuxFormSetVisibleVar(Int32 mode, int RxIdx) {
			if (mode == 0 || mode == 1) {
				ShowAudioForm = false;
			}
			if (mode == 2) {
				HwFlux.VRXVector[RxIdx].ShowDemodForm = false;
			}
			return 0;
		}

		public void StartDemodThread(bool ForceOffline) {
			// Replaces the trace with a zero-filled array of the same length.
			plotter1.Ydata1 = new double[plotter1.Ydata1.Length];
			// Every averaging row starts at -140, so the first averaged traces rise from that
			// floor instead of from 0.
			for (int i = 0; i < PlotAvgDepth; i++) {
				for (int j = 0; j < SPECTRUM_POINT; j++) {
					PlotArray[i, j] = -140;
				}
			}
			ForceOfflineFlg = ForceOffline;
			// The return value is ignored, but the call still updates UseSoundcard and the device
			// indexes that CheckAudioControls reads later.
			ChekAudioDevice();
			// Load opens the channel and its receivers; a later start finds them open.
			if (!Started)
				SetRecvOpenFlag();
			SetRecvSelectFlag(ActiveRx.RxIdx);
			#region CBDEV
			// For these device names, the ExtIO status and Management.GetDuoCF are read before the
			// LO and plot state are pushed to the callbacks.
			if (DeviceName == "FDM-DUO") {
				Management.GetExtIODLLStatus(ref ExtIODllStatus, ref ExtIOReadUsbError, ref ExtIOWriteUsbError);
				Management.GetDuoCF(HwFlux, DwProp, TransvProp, UseConfigTable);
				CbSetLoFreq(HwFlux.HW_LoFreq);
				CbSetAllPlotStat();
			}
			#endregion


			#region CBDEV
			if (DeviceName == "FDM-DUOr") {
				Management.GetExtIODLLStatus(ref ExtIODllStatus, ref ExtIOReadUsbError, ref ExtIOWriteUsbError);
				Management.GetDuoCF(HwFlux, DwProp, TransvProp, UseConfigTable);
				CbSetLoFreq(HwFlux.HW_LoFreq);
				CbSetAllPlotStat();
			}
			#endregion

			// The tuning frequency is applied here and again after SetDefaultParameter further
			// down.
			SetLoFreq(HwFlux, HwFlux.UI_LoFreq, true, false, false);
			SetTuneFreq(ActiveRx, ActiveRx.UI_TuningFreq, true, false, false);			

			if (!DemoMode) {
				if (!ForceOffline) {					
					Management.GetSamplingFrequency(HwFlux, ref SamplingFrequency);
					Management.GetADCfrequencySampling(DemoMode, DeviceName, ref ADC_SampligFrequency);
					// The Nyquist limit is half the ADC rate; for example, 2,000,000 gives
					// 1,000,000.
					plotter1.NyqFreq = ADC_SampligFrequency / 2;
					InitPlotFreqScale(SamplingFrequency);
					// At sampling rates of 192000 or less, every receiver in the wideband FM plus
					// mode is moved to mode 8. The bandwidth entry at the active receiver's mode
					// index is set to DisplSpectrumBW, and the filter box shows it in Hz or scaled
					// by 0.001 (180000 becomes 180). VerifyNumGUI receives the control's Minimum
					// and Maximum with the value.
					if (SamplingFrequency <= 192000 && ActiveRx.UI_DemodType == ID_MODE_WB_FM_PLUS) {
						ComboModeChangeIdx();
						for (int i = 0; i < HwFlux.VRXVector.Length; i++) {
							VRX rx = HwFlux.VRXVector[i];
							rx.BwDefaultVector[ActiveRx.UI_DemodType] = DisplSpectrumBW;
							if (rx.UI_DemodType == ID_MODE_WB_FM_PLUS) {
								rx.UI_DemodType = 8;// WBFM;
							}
						}
						if (FreqMeasUnit == FreqUnits.Hz) {
							numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(DisplSpectrumBW), numFilterBW.Minimum, numFilterBW.Maximum);
						} else {
							numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(DisplSpectrumBW * 0.001), numFilterBW.Minimum, numFilterBW.Maximum);
						}
					}
					// The same reconciliation runs when the rate is above 192000 and the active
					// receiver is in mode 8.
					if (SamplingFrequency > 192000 && ActiveRx.UI_DemodType == 8) {
						ComboModeChangeIdx();
						for (int i = 0; i < HwFlux.VRXVector.Length; i++) {
							VRX rx = HwFlux.VRXVector[i];
							rx.BwDefaultVector[ActiveRx.UI_DemodType] = DisplSpectrumBW;
							if (rx.UI_DemodType == ID_MODE_WB_FM_PLUS) {
								rx.UI_DemodType = 8;// WBFM;
							}
						}
						if (FreqMeasUnit == FreqUnits.Hz) {
							numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(DisplSpectrumBW), numFilterBW.Minimum, numFilterBW.Maximum);
						} else {
							numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(DisplSpectrumBW * 0.001), numFilterBW.Minimum, numFilterBW.Maximum);
						}
					}

				} else {
					// Offline starts take their settings from the played file instead of the
					// hardware.
					ApplyPlayFileSettings(ForceApplyPlayFileSettings);
				}
			} else {
				if (SoundCardOK) {
					ApplyPlayFileSettings(ForceApplyPlayFileSettings);
				}
			}
			if (!ForceOffline) {
				// ForceResetZoomFlag is cleared here, so the bar and zoom reset runs only on the
				// first online start after the flag is raised.
				if (ForceResetZoomFlag) {
					InitBar1(false);
					InitBar2(false);
					InitBar3();
					ResetZoom();
					ForceResetZoomFlag = false;
				}
			}
			// The audio and IF forms are opened only for live, online starts. The open flags stop
			// a form that is already showing from being created a second time.
			if (!DemoMode && !ForceOffline) {
				if (ShowAudioForm && !AudioFormOpen) {
					AudioForm = new AuxForm(
									16000,
									0,	//IFmode
									AudioFormPlotDivNum,	//window number of horizontal div
									AudioFormPlotRefLevel,	//spectrum ref level
									AudioFormPointPerDiv,	//window points per div
									AudioFormPlotAvg,		//window plot average	
									AudioWaterfallAVG,	//AverageWaterfall,
									AudioFormFill,			//FillMode;
									AudioFormWfallMax,       //Max
									AudioFormWfallMin,       //Min
									DrawFilterWaterfallMode,	//DrawingWaterfallMode
									AudioFormHzPerDiv,     //HzPerDiv
									AudioFormBarVal,       //Div                              
									ActiveRx.UI_SpectrumType,		//SpectrType
									8000L,	//FreMinLimit
									8000L,	//FreqMaxLimit
									FreqMeasUnit,	//FreqUnits
									ActiveRx.IFMkInfo,     //ShowMarkerInfo
									ActiveRx.UI_AudioFilterStart,     // start filter
									ActiveRx.UI_AudioFilterStop,      // stop filter
									TuningLocked,    // filter tuning lock
									labelOrientation,   // labels orientation
									labelDisplayMode,   // labels modality
									false,  // enable aux if? off for audio form
									AudioColors,    // colors settings
									false,     // revert aux if from main if overrride? should false for audio form
									ActiveRx.UI_DemodType,     //   fdmu demodulation mode
									0,  // fdmu ecss mode
									0,   // fdmu ecss lock filter defines if ecss is locked/linked to normal filter
									ActiveRx.UI_ECSSLowFilter, // fdmu ecss low filter
									ActiveRx.UI_ECSSHighFilter,// fdmu ecss high filter
									false, // true IF tuning enabled 
									plotter1.TuneLineColorVector[ActiveRx.RxIdx],     // fdmu tune line color
									ActiveRx.RxIdx,         // fdmu rx idx number 1,2,3,4
									ActiveRx.FluxIdx,         // fdmu flx idx number 1,2
									AuxFormIntClass, // interface class print ToRxRtty();
									false, //IFShowAdvMeas,
									AudioFormSwap, //AuxSwapState
									DemoMode,
									false, //IFNotBlocking,
									false, // IFPlotPersistance
									false, // IFPlotAVG_disable
									1 // IFPlotDecayTime
					);
					// Position and size are applied after Show, from the values the closing and
					// save callbacks stored.
					ControlBackgroundImg.SetGuiItemBackImage(btnShowAF, "btnAfOn");
					AudioForm.TopMost = StayOnTopPanel;
					AudioForm.Show();
					AudioForm.Location = new Point(AudioFormLocationX, AudioFormLocationY);//set position on screen 
					AudioForm.Width = AudioFormW;
					AudioForm.Height = AudioFormH;
					AudioForm.SetFileInfo("AUDIO", "", "", "", "", 0);
					AudioFormOpen = true; //if called when form open does not reopen
					SetAudioFilterLimits();
				}

				// An IF form is opened for each receiver that asks for one, is not Off, and has no
				// form open.
				for (int i = 0; i < HwFlux.VRXVector.Length; i++) {
					VRX rx = HwFlux.VRXVector[i];
					if (rx.ShowDemodForm && VRXStatusVector[i] != VRXButtonStatus.Off && !rx.DemodFormOpen) {

						// The IF span depends on the mode: 192000 for mode 8 and wideband FM plus,
						// 6000 for ID_MODE_CW_NW, and 48000 otherwise.
						int BWMax = 48000;
						if (rx.UI_DemodType == 8) {
							BWMax = 192000; //WBFM = 192kHZ BW
						} else if (rx.UI_DemodType == ID_MODE_WB_FM_PLUS) {
							BWMax = 192000;
						} else if (rx.UI_DemodType == ID_MODE_CW_NW) {
							BWMax = 6000;
						} else {
							BWMax = 48000;
						}
						// The BFO is offset from the tuning frequency according to the mode. For
						// example, modes 0 and 13 at 7,030,000 with UI_CwBfoFreq 700 give
						// 7,030,700, or 7,029,300 when UI_CwReverse is set. Mode 7 subtracts
						// 12000, mode 11 subtracts UI_RttyBfo, and every other mode uses the
						// tuning frequency itself.
						Int64 BFO = 0;
						switch (rx.UI_DemodType) {
							case 0: //CWL
								if (!rx.UI_CwReverse) {
									BFO = rx.UI_TuningFreq + UI_CwBfoFreq;
								} else {
									BFO = rx.UI_TuningFreq - UI_CwBfoFreq;
								}
								break;
							case 7: //DRM
								BFO = rx.UI_TuningFreq - 12000;
								break;
							case 11: // RTTY
								BFO = rx.UI_TuningFreq - UI_RttyBfo;
								break;
							case 13: //CWN 
								if (!rx.UI_CwReverse) {
									BFO = rx.UI_TuningFreq + UI_CwBfoFreq;
								} else {
									BFO = rx.UI_TuningFreq - UI_CwBfoFreq;
								}
								break;
							default:
								BFO = rx.UI_TuningFreq;
								break;
						}
						// The BFO and tuning frequency fill the two frequency-limit slots that the
						// audio form fills with 8000 and 8000.
						rx.DemodForm = new AuxForm(BWMax,			// BWmax 
										2,	//IFmode
										rx.DemodFormPlotDivNum,	//window number of horizontal div
										rx.DemodFormPlotRefLevel,	//spectrum ref level
										rx.DemodFormPointPerDiv,	//window points per div
										rx.IFPlotAvg,		//window plot average
										rx.IFPlotAVGWaterfall,	//AverageWaterfall,
										rx.DemodFormFill,			//FillMode;
										rx.DemodFormWfallMax,       //Max
										rx.DemodFormWfallMin,       //Min
										DrawFilterWaterfallMode,	//DrawingWaterfallMode
										rx.DemodFormHzPerDiv,     //HzPerDiv
										rx.DemodFormBarVal,       //Div						
										rx.UI_SpectrumType,		//SpectrType
										BFO,
										rx.UI_TuningFreq, //FreqMaxLimit
										FreqMeasUnit,	//FreqUnits                        
										rx.IFMkInfo,     //ShowMarkerInfo
										rx.UI_AudioFilterStart,     // start filter
										rx.UI_AudioFilterStop,      // stop filter
										TuningLocked,    // filter tuning lock
										labelOrientation,   // labels orientation
										labelDisplayMode,   // labels modality
										labelDisplay == LabelsDisplay.IF || labelDisplay == LabelsDisplay.MainAndIF,  // enable aux if? when main if is on aux if must be off
										IFColors,    // colors settings
										false,     // revert aux if from main if overrride? should false for demod form
										rx.UI_DemodType,     //   fdmu demodulation mode
										rx.UI_ECSSType,  // fdmu ecss mode
										rx.UI_ECSSLockFilter,   // fdmu ecss lock filter defines if ecss is locked/linked to normal filter
										rx.HW_ECSSLowFilter, // fdmu ecss low filter
										rx.HW_ECSSHighFilter,// fdmu ecss high filter
										rx.IFTuningEnabled, // true IF tuning enabled 
										plotter1.TuneLineColorVector[i],     // fdmu tune line color
										rx.RxIdx,         // fdmu rx idx number 1,2,3,4
										rx.FluxIdx,       // fdmu flx idx number 1,2
										AuxFormIntClass, // interface class print ToRxRtty();
										rx.IFShowAdvMeas,
										rx.AuxSwapState,
										DemoMode,
										false, //IFNotBlocking,
										rx.IFPlotPersistance,
										rx.IFPlotAVG_disable,
										rx.IFPlotDecayTime									
						);
						// The shared IF button turns on when any receiver's form opens.
						ControlBackgroundImg.SetGuiItemBackImage(btnShowIF, "btnIfOn");
						rx.DemodForm.TopMost = StayOnTopPanel;
						rx.DemodForm.Show();
						rx.DemodForm.Location = new Point(rx.DemodFormLocationX, rx.DemodFormLocationY);//set position on screen
						rx.DemodForm.Width = rx.DemodFormW;
						rx.DemodForm.Height = rx.DemodFormH;
						rx.DemodForm.SetFileInfo("IF", "", "", "", "", 2);
						rx.DemodFormOpen = true;
					}
				}
			}

			// The return value is ignored; the call only sets the enabled state of the volume and
			// pan controls.
			CheckAudioControls();
			SetDefaultParameter(ActiveRx.UI_TuningFreq);
			SetTuneFreq(ActiveRx, ActiveRx.UI_TuningFreq, true, false, false);
			int Errors = 0;
			btnVol.Enabled = true;

			if (Errors == 0) {
				// The remote-control thread is started at most once, because the loop stops at the
				// first receiver with CAT_Active.
				RunDemodulationThread = true;
				for (int i = 0; i < HwFlux.VRXVector.Length; i++) {
					if (HwFlux.VRXVector[i].CAT_Active) {
						StartRemoteCtrlThread();
						break;
					}
				}
			} else {
				StopDemodThread();
				Started = false;
			}
		}


		/// <summary>
		/// Enables each receiver's first-output volume label, value, bar and pan from
		/// CheckSoundCard. This requires VRXVector to have at least four entries. Second-output
		/// controls follow UseSoundcard2, except in ClientMode, where they are always disabled. The
		/// first-output flag does not depend on the receiver, so the value returned from the last
		/// call applies to all four.
		/// </summary>
		private bool CheckAudioControls() {
			bool SoundCard = false;
			bool SoundCard2 = false;
			CheckSoundCard(HwFlux.VRXVector[0], out SoundCard, out SoundCard2);
			lblRx1Vol1.Enabled = SoundCard;
			lblRx1Vol1Val.Enabled = SoundCard;
			barRx1Vol1.Enabled = SoundCard;
			EnablePanControl(0, 1, SoundCard);

			CheckSoundCard(HwFlux.VRXVector[1], out SoundCard, out SoundCard2);
			lblRx2Vol1.Enabled = SoundCard;
			lblRx2Vol1Val.Enabled = SoundCard;
			barRx2Vol1.Enabled = SoundCard;
			EnablePanControl(1, 1, SoundCard);


			CheckSoundCard(HwFlux.VRXVector[2], out SoundCard, out SoundCard2);
			lblRx3Vol1.Enabled = SoundCard;
			lblRx3Vol1Val.Enabled = SoundCard;
			barRx3Vol1.Enabled = SoundCard;
			EnablePanControl(2, 1, SoundCard);

			CheckSoundCard(HwFlux.VRXVector[3], out SoundCard, out SoundCard2);
			lblRx4Vol1.Enabled = SoundCard;
			lblRx4Vol1Val.Enabled = SoundCard;
			barRx4Vol1.Enabled = SoundCard;
			EnablePanControl(3, 1, SoundCard);



			if (!ClientMode) {

				CheckSoundCard(HwFlux.VRXVector[0], out SoundCard, out SoundCard2);
				lblRx1Vol2.Enabled = SoundCard2;
				lblRx1Vol2Val.Enabled = SoundCard2;
				barRx1Vol2.Enabled = SoundCard2;
				EnablePanControl(0, 2, SoundCard2);

				CheckSoundCard(HwFlux.VRXVector[1], out SoundCard, out SoundCard2);
				lblRx2Vol2.Enabled = SoundCard2;
				lblRx2Vol2Val.Enabled = SoundCard2;
				barRx2Vol2.Enabled = SoundCard2;
				EnablePanControl(1, 2, SoundCard2);

				CheckSoundCard(HwFlux.VRXVector[2], out SoundCard, out SoundCard2);
				lblRx3Vol2.Enabled = SoundCard2;
				lblRx3Vol2Val.Enabled = SoundCard2;
				barRx3Vol2.Enabled = SoundCard2;
				EnablePanControl(2, 2, SoundCard2);

				CheckSoundCard(HwFlux.VRXVector[3], out SoundCard, out SoundCard2);
				lblRx4Vol2.Enabled = SoundCard2;
				lblRx4Vol2Val.Enabled = SoundCard2;
				barRx4Vol2.Enabled = SoundCard2;
				EnablePanControl(3, 2, SoundCard2);
			} else {
				lblRx1Vol2.Enabled = false;
				lblRx1Vol2Val.Enabled = false;
				barRx1Vol2.Enabled = false;
				EnablePanControl(0, 2, false);

				lblRx2Vol2.Enabled = false;
				lblRx2Vol2Val.Enabled = false;
				barRx2Vol2.Enabled = false;
				EnablePanControl(1, 2, false);

				lblRx3Vol2.Enabled = false;
				lblRx3Vol2Val.Enabled = false;
				barRx3Vol2.Enabled = false;
				EnablePanControl(2, 2, false);

				lblRx4Vol2.Enabled = false;
				lblRx4Vol2Val.Enabled = false;
				barRx4Vol2.Enabled = false;
				EnablePanControl(3, 2, false);
			}
			return SoundCard;
		}

		/// <summary>
		/// Live mode passes the settings through unchanged. Demo mode also requires SoundCardOK and
		/// a non-empty device list.
		/// </summary>
		private void CheckSoundCard(VRX RX, out bool use_sound_card, out bool use_sound_card2) {
			if (!DemoMode) {
				use_sound_card = UseSoundcard;
				use_sound_card2 = RX.UseSoundcard2;
			} else {
				if (SoundCardOK) {
					use_sound_card = UseSoundcard;
					use_sound_card2 = RX.UseSoundcard2;
					use_sound_card &= (AudioOutDevList.Length > 0);
					use_sound_card2 &= (AudioOutDevList.Length > 0);
				} else {
					use_sound_card = false;
					use_sound_card2 = false;
				}

			}
		}

		/// <summary>
		/// Clears the run flag, stops remote control and disables every volume and pan control.
		/// Open AuxForms are left as they are.
		/// </summary>
		public void StopDemodThread() {
			RunDemodulationThread = false;
			StopRemoteCtrlThread();

			btnVol.Enabled = false;

			lblRx1Vol1.Enabled = false;
			lblRx2Vol1.Enabled = false;
			lblRx3Vol1.Enabled = false;
			lblRx4Vol1.Enabled = false;
			lblRx1Vol1Val.Enabled = false;
			lblRx2Vol1Val.Enabled = false;
			lblRx3Vol1Val.Enabled = false;
			lblRx4Vol1Val.Enabled = false;
			barRx1Vol1.Enabled = false;
			barRx2Vol1.Enabled = false;
			barRx3Vol1.Enabled = false;
			barRx4Vol1.Enabled = false;

			lblRx1Vol2.Enabled = false;
			lblRx2Vol2.Enabled = false;
			lblRx3Vol2.Enabled = false;
			lblRx4Vol2.Enabled = false;
			lblRx1Vol2Val.Enabled = false;
			lblRx2Vol2Val.Enabled = false;
			lblRx3Vol2Val.Enabled = false;
			lblRx4Vol2Val.Enabled = false;
			barRx1Vol2.Enabled = false;
			barRx2Vol2.Enabled = false;
			barRx3Vol2.Enabled = false;
			barRx4Vol2.Enabled = false;

			for (int Rx = 0; Rx < HwFlux.VRXVector.Length; Rx++) {
				EnablePanControl(Rx, 1, false);
				EnablePanControl(Rx, 2, false);
			}
		}

		/// <summary>
		/// Each call handles at most one open or one select request, plus one close request, taken
		/// from the VrxOpenFlag, VrxSelectFlag and VrxCloseFlag bitmasks. Each handled bit is
		/// cleared, so remaining bits wait for later calls. For example, if FindSetBit returns 2
		/// for 0b0101, the flag becomes 0b0001. A select request is skipped in any call that
		/// handled an open request.
		/// </summary>
		private void CheckStartVRX(Flux HWFLX) {
			int Selected = -1;
			if (VrxOpenFlag != 0) {
				Selected = FindSetBit(VrxOpenFlag);
				for (int i = 0; i < VRXStatusVector.Length; i++) {
					// Only one receiver may be Selected, so any other Selected receiver is demoted
					// to On before the new one is promoted.
					if (i != Selected && VRXStatusVector[i] == VRXButtonStatus.Selected) {
						VRXStatusVector[i] = VRXButtonStatus.On;
					}
				}
				VRXStatusVector[Selected] = VRXButtonStatus.Selected;
				bool Audio0 = false;
				bool Audio1 = false;
				// Only the second-output flag is passed to CmdOpenReceiver; Audio0 is not used.
				// The device id and mode are narrowed to byte.
				CheckSoundCard(HwFlux.VRXVector[Selected], out Audio0, out Audio1);
				Management.CmdOpenReceiver(HWFLX.FluxIdx, Selected, Audio1, (byte)HwFlux.VRXVector[Selected].AudioOutDeviceId2, (byte)HwFlux.VRXVector[Selected].SoundCard2Mode);
				ActiveRx = HwFlux.VRXVector[Selected];
				LoadRXGuiCb(HwFlux.VRXVector[Selected], true, true);
				// ForceSettings marks the newly opened receiver so its settings are applied in
				// full.
				HwFlux.VRXVector[Selected].ForceSettings = true;
				VrxOpenFlag &= ~(1 << Selected);
			}
			if (Selected == -1 && VrxSelectFlag != 0) {
				Selected = FindSetBit(VrxSelectFlag);
				for (int i = 0; i < VRXStatusVector.Length; i++) {
					if (i != Selected && VRXStatusVector[i] == VRXButtonStatus.Selected) {
						VRXStatusVector[i] = VRXButtonStatus.On;
					}
				}
				VRXStatusVector[Selected] = VRXButtonStatus.Selected;
				ActiveRx = HwFlux.VRXVector[Selected];
				LoadRXGuiCb(HwFlux.VRXVector[Selected], false, false);
				VrxSelectFlag &= ~(1 << Selected);
			}
			// After closing, the lowest-indexed receiver still On becomes Selected and active. If
			// none is On, ActiveRx keeps its previous value.
			if (VrxCloseFlag != 0) {
				int Deselected = FindSetBit(VrxCloseFlag);
				VRXStatusVector[Deselected] = VRXButtonStatus.Off;
				Management.CmdCloseReceiver(HWFLX.FluxIdx, Deselected);
				for (int i = 0; i < VRXStatusVector.Length; i++) {
					if (i != Deselected && VRXStatusVector[i] == VRXButtonStatus.On) {
						VRXStatusVector[i] = VRXButtonStatus.Selected;
						ActiveRx = HwFlux.VRXVector[i];
						LoadRXGuiCb(HwFlux.VRXVector[i], false, false);
						break;
					}
				}
				VrxCloseFlag &= ~(1 << Deselected);
			}
		}
	}
}
