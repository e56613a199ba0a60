/*
 * Keeps the receiver hardware in step with the user interface. It works through pairs of UI_ and
 * HW_ values held on the form, on HwFlux, on FDMDUO, on AgcParam and on each VRX: when a pair
 * differs, the UI value is copied to HW and the matching Management command is sent. A
 * ForceSettings flag makes most checks resend a value even when it has not changed. The TX checks
 * run only for the FDM-DUO, and while tune mode is on they poll the device through SyncFdmDuo. The
 * file also moves GUI loading onto the UI thread and parses the record/play status message into
 * the playback fields.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using static MiraLin.Form1;


namespace MiraLin
{
    //##################################################################################
    //
    //    STRUCTURE:    RX2
    //##################################################################################
    public partial class RX2 : Form, IRemoteCmd
    {
		#region Public Methods


		
		//#######################################################################
		//
		//    Check Settings
		//#######################################################################
		public void CheckSettings(Flux HWFLX, VRX RX)
		{
			//##################################################################
			//
			//    TX SECTION
			//##################################################################	     
            if (DeviceName=="FDM-DUO")
            {
                // True only when the TX selection crosses between none (negative) and some VRX,
                // that is, when split turns on or off. Moving TX from one VRX index to another,
                // both non-negative, does not enter here.
                if ((HwFlux.HW_VrxSelectForTx < 0 && HwFlux.UI_VrxSelectForTx >= 0) || (HwFlux.HW_VrxSelectForTx >= 0 && HwFlux.UI_VrxSelectForTx < 0))
                {
                    HwFlux.HW_VrxSelectForTx = HwFlux.UI_VrxSelectForTx;
					// KeepSplitStatusFlg suppresses exactly one SetSplit call. The HW value is
					// still updated, the split command is skipped and the flag is cleared below,
					// so the next on/off change is sent normally.
					if (!KeepSplitStatusFlg)
					{
						bool b = false; //this is necessary because the split is always in REAL center mode in this sampler, so no alternate frquency is allowed
 						Management.SetSplit(HwFlux.UI_VrxSelectForTx >= 0, FDMDUO.UI_DuoTxMode, ActiveRx.UI_DemodType, b, (int)HwFlux.UI_TxFreq, TransvProp);
					}
					if (KeepSplitStatusFlg)
					{
						KeepSplitStatusFlg=false;
					}
                }
                if (FDMDUO.HW_DuoTxMode != FDMDUO.UI_DuoTxMode)
                {
                    FDMDUO.HW_DuoTxMode = FDMDUO.UI_DuoTxMode;
                    Management.CmdSetTxMode(FDMDUO.UI_DuoTxMode);
                }
                // Frequency, inputs, PTT and forced IQ are pushed only while a VRX is selected for
                // TX. While none is, their UI/HW differences wait, and so does a pending ForceIQ,
                // until a VRX is selected again.
                if (HwFlux.UI_VrxSelectForTx >= 0)
                {
                    if (HwFlux.HW_TxFreq != HwFlux.UI_TxFreq)
                    {
                        HwFlux.HW_TxFreq = HwFlux.UI_TxFreq;
						Management.CmdSetTxFreq(HwFlux.UI_TxFreq, TransvProp);
                        // After the TX frequency goes out, the ExtIO DLL status and the USB
                        // read/write error fields are refreshed by reference.
                        Management.GetExtIODLLStatus(ref ExtIODllStatus, ref ExtIOReadUsbError, ref ExtIOWriteUsbError);
                    }
                    if (HwFlux.HW_TxInput != HwFlux.UI_TxInput)
                    {
                        HwFlux.HW_TxInput = HwFlux.UI_TxInput;
                        // The read-back passes HW_TxInput by reference, so it can be replaced by
                        // what the device reports. If that differs from UI_TxInput, the set is
                        // repeated on the next call.
                        Management.CmdSetTxInput("TI", HwFlux.HW_TxInput);
                        Management.CmdReadTxInput("TI", ref HwFlux.HW_TxInput);
                    }
                    if (HwFlux.HW_TxCwInput != HwFlux.UI_TxCwInput)
                    {
                        HwFlux.HW_TxCwInput = HwFlux.UI_TxCwInput;
                        // Same set and read-back as above, for the CI input.
                        Management.CmdSetTxInput("CI", HwFlux.HW_TxCwInput);
                        Management.CmdReadTxInput("CI", ref HwFlux.HW_TxCwInput);
                    }
                    if (FDMDUO.HW_PTT != FDMDUO.UI_PTT)
                    {
                        //Set Status
                        bool b = ((FDMDUO.UI_PTT == true) && (FDMDUO.UI_DuoTxMode != Management.GetModeIdFromName("FM", SamplingFrequency)));
						// Keying up sends the IQ flag before PTT and releasing drops PTT before
						// IQ, so the IQ setting only changes while PTT is off, as in the main
						// window. This relies on HW_PTT still holding the previous state here,
						// because it is only updated after both commands.
						if (FDMDUO.HW_PTT == true)
                        {
                            Management.CmdSetPTT(FDMDUO.UI_PTT);
                            Management.CmdSetIQ(b);
                        }
                        else
                        {
                            Management.CmdSetIQ(b);
                            Management.CmdSetPTT(FDMDUO.UI_PTT);
                        }
                        FDMDUO.HW_PTT = FDMDUO.UI_PTT;

						#region AdvTX
						// With the advanced TX window open, its PTT control is re-enabled and its
						// on-air indicator is refreshed after each PTT change.
						if (AdvTxOpen)
						{
							AdvTx.EnableAdvChkPtt(true);
							AdvTx.SetAdvONAIRstatus();
						} 
						#endregion

                    }
                    // ForceIQ is a one-shot request. IQ is resent from the current HW_PTT, already
                    // updated above, with the same not-FM rule, and then the flag is cleared.
                    if (FDMDUO.ForceIQ)
                    {
                        bool b = ((FDMDUO.HW_PTT == true) && (FDMDUO.UI_DuoTxMode != Management.GetModeIdFromName("FM", SamplingFrequency)));
                        Management.CmdSetIQ(b);
                        FDMDUO.ForceIQ = false;
                    }

                }
                // Only index 1 of the tune-mode arrays is synced here. Turning tune on starts a
                // polling cycle: with Delay_ms 50, TuneModeReadCntMax is 1000/50 = 20 and the
                // counter starts at 1.
                if (FDMDUO.UI_TuneMode[1] != FDMDUO.HW_TuneMode[1])
                {
					FDMDUO.HW_TuneMode[1] = FDMDUO.UI_TuneMode[1];
                    Management.SetTxTune(FDMDUO.UI_TuneMode[1]);
                    if (FDMDUO.UI_TuneMode[1] == true)
                    {
                        HwFlux.TuneModeReadEnabled = true;
                        HwFlux.TuneModeReadCntMax = 1000 / Delay_ms;
                        HwFlux.TuneModeReadCnt = 1;
                    }
                }
                // Trace with a max of 20: calls with the counter at 1..19 run only the local sync,
                // and reaching 20 wraps the counter to 0. The next call then queries the device,
                // so a query happens once every 20 calls. If Delay_ms exceeds 1000 the max is 0,
                // the counter wraps on every call, and every call queries. Polling stops when
                // SyncFdmDuo sees the device report tune off.
                if (HwFlux.TuneModeReadEnabled == true)
                {
                    if (HwFlux.TuneModeReadCnt == 0)
                    {
                        SyncFdmDuo(true);
                    }
                    else
                    {
                        SyncFdmDuo(false);
                    }
                    HwFlux.TuneModeReadCnt++;
                    if (HwFlux.TuneModeReadCnt >= HwFlux.TuneModeReadCntMax)
                    {
                        HwFlux.TuneModeReadCnt = 0;
                    }
                }
                if (HwFlux.HW_TX != HwFlux.UI_TX)
                {
                    HwFlux.HW_TX = HwFlux.UI_TX;
                    Management.SetTx(HwFlux.UI_TX);
                }
            }

            //Common part
            if (DeviceName=="FDM-DUO" || DeviceName=="FDM-DUOr")
            {
               
                // One-shot: the flag is cleared before the SPI reset command is sent.
                if (HwFlux.ResetSpiFlg == true)
                {
                    HwFlux.ResetSpiFlg = false;
                    Management.CmdResetSpi();
                }
            }
			//##################################################################
			//
			//    RX SECTION
			//##################################################################
			if ( (HwFlux.HW_LoFreq != HwFlux.UI_LoFreq)  || (RX.ForceSettings == true))
			{
				HwFlux.HW_LoFreq = HwFlux.UI_LoFreq;
                Management.SetHwTuningFreq(HwFlux, ActiveRx, PanProp, DwProp, TransvProp, AorInterface, UseConfigTable, /*FMDXMode*/false, S3DcmProp);
            }
            // Each VRX's offset from the LO is checked with that VRX's own force flag, which is
            // cleared at the end of this method.
            foreach (var drx in HwFlux.VRXVector)
			{
                if ((drx.HW_DeltaFreq != drx.UI_DeltaFreq) || (drx.ForceSettings == true))
				{
                    drx.HW_DeltaFreq = drx.UI_DeltaFreq;
                    Management.SetTuningFreq(drx);
                }

            }
			if ((RX.HW_DemodType != RX.UI_DemodType) || (RX.ForceSettings == true) )
			{
				RX.HW_DemodType = RX.UI_DemodType;
				Management.SetDemodMode(RX);
			}
            if (DeviceName == "FDM-DUO" || DeviceName=="FDM-DUOr")
			{
                if (FDMDUO.HW_DuoRxMode != FDMDUO.UI_DuoRxMode)
                {
                    FDMDUO.HW_DuoRxMode = FDMDUO.UI_DuoRxMode;
                    Management.CmdSetDuoRxMode( RX.UI_DemodType);
                }
			}
            // ECSS parameters are checked only while ECSS is the demodulator. Changes made in
            // another mode stay pending in the UI_ fields until ECSS is selected.
            if (RX.UI_DemodType == ID_MODE_ECSS)
            {
                if ((RX.HW_ECSSType != RX.UI_ECSSType) || (RX.ForceSettings==true))
                {
                    RX.HW_ECSSType = RX.UI_ECSSType;
                    Management.CmdSetEcssType(HwFlux.FluxIdx, RX.RxIdx, RX.UI_ECSSType);
                }
                if ((RX.HW_ECSSLockFilter != RX.UI_ECSSLockFilter) || (RX.HW_ECSSLockBw != RX.UI_ECSSLockBw)
                    || (RX.HW_ECSSSpeed != RX.UI_ECSSSpeed) || (RX.ForceSettings == true))
                {
                    RX.HW_ECSSLockFilter = RX.UI_ECSSLockFilter;
                    RX.HW_ECSSLockBw = RX.UI_ECSSLockBw;
                    RX.HW_ECSSSpeed = RX.UI_ECSSSpeed;
                    // The ECSS lock bandwidth is sent doubled, so a UI_ECSSLockBw of 50 goes out
                    // as 100. The SAM branch below sends its bandwidth unchanged.
                    Management.CmdSetPllParam(HwFlux.FluxIdx, RX.RxIdx, RX.UI_ECSSLockFilter, 2 * RX.UI_ECSSLockBw, RX.UI_ECSSSpeed);
                }
                // Separate high and low filter edges apply only to ECSS type 2, and ForceSettings
                // does not resend this pair.
                if (RX.UI_ECSSType == 2)
                {
                    if ((RX.HW_ECSSHighFilter != RX.UI_ECSSHighFilter) || (RX.HW_ECSSLowFilter != RX.UI_ECSSLowFilter))
                    {
                        RX.HW_ECSSHighFilter = RX.UI_ECSSHighFilter;
                        RX.HW_ECSSLowFilter = RX.UI_ECSSLowFilter;
                        Management.SetEcssFilterBW(RX);
                    }
                }
            }
            if (RX.UI_DemodType == 9) //SAM demod
            {
                if ((RX.HW_SAMLockFilter != RX.UI_SAMLockFilter) || (RX.HW_SAMLockBw != RX.UI_SAMLockBw)
                    || (RX.HW_SAMSpeed != RX.UI_SAMSpeed) || (RX.ForceSettings == true))
                {
                    RX.HW_SAMLockFilter = RX.UI_SAMLockFilter;
                    RX.HW_SAMLockBw = RX.UI_SAMLockBw;
                    RX.HW_SAMSpeed = RX.UI_SAMSpeed;
                    Management.CmdSetPllParam(HwFlux.FluxIdx, RX.RxIdx, RX.UI_SAMLockFilter, RX.UI_SAMLockBw, RX.UI_SAMSpeed);
                }
            }
			if ((RX.HW_SpectrumType != RX.UI_SpectrumType) || (RX.ForceSettings==true))
			{
				RX.HW_SpectrumType = RX.UI_SpectrumType;
				Management.SetSpectrumMode(RX);
			}
			if ((RX.HW_SSBFilterStart != RX.UI_SSBFilterStart) || (RX.ForceSettings==true))
			{
				RX.HW_SSBFilterStart = RX.UI_SSBFilterStart;
				Management.SetSSBFilterStart(RX);
			}
			if ((RX.HW_FilterBW != RX.UI_FilterBW) || (RX.ForceSettings == true))
			{
				RX.HW_FilterBW = RX.UI_FilterBW;
				Management.SetFilterBW(RX);
			}
			if ((RX.HW_InputGain != RX.UI_InputGain) || (RX.ForceSettings == true))
			{
				RX.HW_InputGain = RX.UI_InputGain;
				Management.SetInputGain(RX);
			}
			// AGC type and AGC enabled each trigger the same SetAGC call with the whole RX, so a
			// forced pass sends it twice.
			if ((RX.HW_AgcType != RX.UI_AgcType) || (RX.ForceSettings == true))
			{
				RX.HW_AgcType = RX.UI_AgcType;
				Management.SetAGC(RX);
			}
			if ((RX.HW_AgcEnabled != RX.UI_AgcEnabled) || (RX.ForceSettings == true))
			{
                RX.HW_AgcEnabled = RX.UI_AgcEnabled;
				Management.SetAGC(RX);
			}
			// Each notch field is compared on its own, but SetNotch1 and SetNotch2 receive the
			// whole HWFLX object. One changed field therefore resends it, and a forced pass calls
			// each notch command three times.
			if ((HWFLX.HW_Notch1Enabled != HWFLX.UI_Notch1Enabled) || (RX.ForceSettings == true))
			{
                HWFLX.HW_Notch1Enabled = HWFLX.UI_Notch1Enabled;
				Management.SetNotch1(HWFLX);
			}
			if ((HWFLX.HW_Notch1DeltaL != HWFLX.UI_Notch1DeltaL) || (RX.ForceSettings == true))
			{
                HWFLX.HW_Notch1DeltaL = HWFLX.UI_Notch1DeltaL;
				Management.SetNotch1(HWFLX);
			}
			if ((HWFLX.HW_Notch1BW != HWFLX.UI_Notch1BW) || (RX.ForceSettings == true))
			{
                HWFLX.HW_Notch1BW = HWFLX.UI_Notch1BW;
				Management.SetNotch1(HWFLX);
			}
			if ((HWFLX.HW_Notch2Enabled != HWFLX.UI_Notch2Enabled) || (RX.ForceSettings == true))
			{
				HWFLX.HW_Notch2Enabled = HWFLX.UI_Notch2Enabled;
				Management.SetNotch2(HWFLX);
			}
			if ((HWFLX.HW_Notch2DeltaL != HWFLX.UI_Notch2DeltaL) || (RX.ForceSettings == true))
			{
				HWFLX.HW_Notch2DeltaL = HWFLX.UI_Notch2DeltaL;
				Management.SetNotch2(HWFLX);
			}
			if ((HWFLX.HW_Notch2BW != HWFLX.UI_Notch2BW) || (RX.ForceSettings == true))
			{
				HWFLX.HW_Notch2BW = HWFLX.UI_Notch2BW;
				Management.SetNotch2(HWFLX);
			}
			// The window setting lives in form fields rather than on the RX.
			if ((HW_Window != UI_Window) || (RX.ForceSettings == true))
			{
				HW_Window = UI_Window;
				Management.SetWindow(HW_Window);
			}
			// BFO frequency and shift delta are form-wide while reverse is per RX. All three go
			// out in one SetCwParam call, and EnableSetDemodFormCenter is raised.
			if ((HW_CwBfoFreq!=UI_CwBfoFreq) || (HW_CwShDeltaFreq!=UI_CwShDeltaFreq) || (RX.HW_CwReverse!=RX.UI_CwReverse) || (RX.ForceSettings==true))
			{
				HW_CwBfoFreq=UI_CwBfoFreq;
				HW_CwShDeltaFreq=UI_CwShDeltaFreq;
                RX.HW_CwReverse = RX.UI_CwReverse;
                Management.SetCwParam(RX.FluxIdx, RX.RxIdx, HW_CwBfoFreq, HW_CwShDeltaFreq, RX.HW_CwReverse);
				EnableSetDemodFormCenter = true;
			}
			// If any of the six attack/decay values changes, all six are copied and sent together
			// in one SetAgcParam call.
			if ( (AgcParam.HW_AgcFastAttack != AgcParam.UI_AgcFastAttack) || (AgcParam.HW_AgcFastDecay!= AgcParam.UI_AgcFastDecay) || (AgcParam.HW_AgcMedAttack!= AgcParam.UI_AgcMedAttack) || (AgcParam.HW_AgcMedDecay!= AgcParam.UI_AgcMedDecay) || (AgcParam.HW_AgcSlowAttack!= AgcParam.UI_AgcSlowAttack) || (AgcParam.HW_AgcSlowDecay!= AgcParam.UI_AgcSlowDecay) || (RX.ForceSettings == true))
			{
				AgcParam.HW_AgcFastAttack= AgcParam.UI_AgcFastAttack;
				AgcParam.HW_AgcFastDecay= AgcParam.UI_AgcFastDecay;
				AgcParam.HW_AgcMedAttack= AgcParam.UI_AgcMedAttack;
				AgcParam.HW_AgcMedDecay= AgcParam.UI_AgcMedDecay;
				AgcParam.HW_AgcSlowAttack= AgcParam.UI_AgcSlowAttack;
				AgcParam.HW_AgcSlowDecay= AgcParam.UI_AgcSlowDecay;
                Management.SetAgcParam(RX.FluxIdx, RX.RxIdx, AgcParam);
			}
			// De-emphasis type is resent only on change, not on ForceSettings.
			if (UI_DeEmphType != HW_DeEmphType)
			{
				HW_DeEmphType= UI_DeEmphType;
                Management.SetDeEmphType(RX.FluxIdx, RX.RxIdx, UI_DeEmphType);
			}
            if (RX.UI_ForceMono != RX.HW_ForceMono || RX.ForceSettings == true)
            {
                RX.HW_ForceMono = RX.UI_ForceMono;
                Management.SetForceMono(RX.FluxIdx, RX.RxIdx, RX.HW_ForceMono);
            }
            if (RX.UI_RdsActive != RX.HW_RdsActive || RX.ForceSettings == true)
            {
                RX.HW_RdsActive = RX.UI_RdsActive;
                Management.SetRdsActive(RX.FluxIdx, RX.RxIdx, RX.HW_RdsActive);
            }

            if (HwFlux.UI_Mute != HwFlux.HW_Mute)
            {
                HwFlux.UI_Mute = HwFlux.HW_Mute;
                Management.CmdSetAgcState(HwFlux.HW_Mute);
            }
            if (UI_WrFreqOffset != HW_WrFreqOffset)
			{
				UI_WrFreqOffset= HW_WrFreqOffset;
				Management.SetFreqOffset(FreqOffset);
			}
			if (UI_EnableOffset != HW_EnableOffset)
			{
				UI_EnableOffset= HW_EnableOffset;
				Management.SetOffsetEnabled(FreqOffsetEnabled);
			}
			// Each VRX has two audio outputs. An output is resent when its volume changes, or when
			// mute, pan, the global audio-off or the VRX force flag changes.
			for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                if (HwFlux.VRXVector[i].UI_AudioOutVolume != HwFlux.VRXVector[i].HW_AudioOutVolume ||
                    HwFlux.VRXVector[i].HW_MuteStatus != HwFlux.VRXVector[i].UI_MuteStatus ||
                    UI_AudioOff != HW_AudioOff ||
                    HwFlux.VRXVector[i].ForceSettings==true ||
                    HwFlux.VRXVector[i].HW_AudioPan != HwFlux.VRXVector[i].UI_AudioPan)
                {
                    // The HW volume is copied only when the sound card is in use and OK; otherwise
                    // the difference stays and the check repeats on every call. In client mode HW
                    // is updated but no command goes out.
                    if ((UseSoundcard == true) && (SoundCardOK))
                    {
                        HwFlux.VRXVector[i].HW_AudioOutVolume = HwFlux.VRXVector[i].UI_AudioOutVolume;
                        if (ClientMode == false)
                        {
                            Management.CmdSetAudioVolume(HwFlux.VRXVector[i], 1,
                                AudioOutDeviceId, HwFlux.VRXVector[i].HW_AudioOutVolume,
                                UI_AudioOff, AudioVolumePrescaler);
                        }
                    }
                }
                if (HwFlux.VRXVector[i].UI_AudioOutVolume2 != HwFlux.VRXVector[i].HW_AudioOutVolume2 ||
                    HwFlux.VRXVector[i].HW_MuteStatus != HwFlux.VRXVector[i].UI_MuteStatus ||
                    UI_AudioOff != HW_AudioOff ||
                    HwFlux.VRXVector[i].ForceSettings == true ||
                    HwFlux.VRXVector[i].HW_AudioPan != HwFlux.VRXVector[i].UI_AudioPan)
                {
                    if ((HwFlux.VRXVector[i].UseSoundcard2 == true) && (SoundCardOK))
                    {
                        HwFlux.VRXVector[i].HW_AudioOutVolume2 = HwFlux.VRXVector[i].UI_AudioOutVolume2;
                        if (ClientMode == false)
                        {
                            Management.CmdSetAudioVolume(HwFlux.VRXVector[i], 2,
                                AudioOutDeviceId, HwFlux.VRXVector[i].HW_AudioOutVolume2,
                                UI_AudioOff, AudioVolumePrescaler2);
                        }
                    }
                }
                // Mute and pan are copied only after both outputs are checked, so a mute or pan
                // change reaches output 2 in the same pass. Copying them inside the first block
                // would hide the change from the second.
                HwFlux.VRXVector[i].HW_MuteStatus = HwFlux.VRXVector[i].UI_MuteStatus;
                HwFlux.VRXVector[i].HW_AudioPan = HwFlux.VRXVector[i].UI_AudioPan;
            }
            
            // HW_AudioOff is likewise updated only after the loop, so every VRX sees the audio-off
            // change in this pass.
            if (UI_AudioOff != HW_AudioOff)
            {
                HW_AudioOff = UI_AudioOff;
            }
			// ForceExtIOSettings is a one-shot that resends the ExtIO value even when unchanged.
			// The FDM-S3 takes it as an HF preselector setting; other devices take it through
			// CmdSetExtIo.
			if (ForceExtIOSettings || UI_ExtIO != HW_ExtIO)
			{
				HW_ExtIO = UI_ExtIO;
				if ((DeviceName=="FDM-S3"))
				{
					Management.SetPreselHf(UI_ExtIO);
				}
				else
				{
                    Management.CmdSetExtIo(UI_ExtIO);
				}

				if (ForceExtIOSettings == true)
				{
					ForceExtIOSettings=false;
				}
			}
			if ((RX.UI_DenoiserActive!=RX.HW_DenoiserActive) || (RX.ForceSettings==true))
			{
				RX.HW_DenoiserActive=RX.UI_DenoiserActive;
				Management.SetDenoiserEnabled(RX.FluxIdx, RX.RxIdx, RX.UI_DenoiserActive);
			}
			if ((RX.UI_AutoNotchActive!=RX.HW_AutoNotchActive) || (RX.ForceSettings==true))
			{
				RX.HW_AutoNotchActive=RX.UI_AutoNotchActive;
				Management.SetAutoNotchEnabled(RX.FluxIdx, RX.RxIdx, RX.UI_AutoNotchActive);
			}
			if ((RX.UI_ForceMono!=RX.HW_ForceMono) || (RX.ForceSettings == true))
			{
				RX.HW_ForceMono=RX.UI_ForceMono;
				Management.SetForceMono(RX.FluxIdx, RX.RxIdx, RX.HW_ForceMono);
			}
			// Squelch levels are sent only for VRXs whose button is not Off, and forcing follows
			// the active RX's flag. A skipped VRX keeps its UI/HW difference and is sent once it
			// is switched on.
			for (int i = 0; i < HwFlux.VRXVector.Length; i++)
			{
				if (VRXStatusVector[i] != VRXButtonStatus.Off)
				{
					if ((HwFlux.VRXVector[i].UI_SquelchValue != HwFlux.VRXVector[i].HW_SquelchValue) || (RX.ForceSettings == true))
					{
					    HwFlux.VRXVector[i].HW_SquelchValue = HwFlux.VRXVector[i].UI_SquelchValue;
						Management.SetSquelchValue(HwFlux.VRXVector[i].FluxIdx, HwFlux.VRXVector[i].RxIdx, HwFlux.VRXVector[i].UI_SquelchValue);
					}
				}
			}
			// The noise blanker is set per Flux, and its active state and level always travel
			// together.
			if ((HwFlux.HW_NBActive != HwFlux.UI_NBActive) || (HwFlux.HW_NBValue != HwFlux.UI_NBValue) || (RX.ForceSettings == true))
			{
                HwFlux.HW_NBActive = HwFlux.UI_NBActive;
                HwFlux.HW_NBValue = HwFlux.UI_NBValue;
				Management.SetNBParam(RX.FluxIdx, HwFlux.UI_NBActive, HwFlux.UI_NBValue);
			}
			if ((RX.UI_NRBarVal != RX.HW_NRBarVal) || (RX.ForceSettings == true))
			{
                RX.HW_NRBarVal = RX.UI_NRBarVal;
				Management.SetNrParam(RX.FluxIdx, RX.RxIdx, RX.UI_NRBarVal);
			}
			if ((RX.UI_ANBarVal != RX.HW_ANBarVal) || (RX.ForceSettings == true))
			{
				RX.HW_ANBarVal = RX.UI_ANBarVal;
				Management.SetAnParam(RX.FluxIdx, RX.RxIdx, RX.UI_ANBarVal, 1000, 3000, 1000);
			}
			if ((RX.UI_GainBarVal != RX.HW_GainBarVal) || (RX.ForceSettings == true))
			{
				RX.HW_GainBarVal = RX.UI_GainBarVal;
				// The stored gain goes out with the shared slider's range: the slider shows the
				// threshold while an AGC is on.
				Management.SetManGainValue(RX.FluxIdx, RX.RxIdx, RX.UI_GainBarVal, barGain.Minimum, barGain.Maximum);
        }
			if ((RX.UI_AgcThrBarVal != RX.HW_AgcThrBarVal) || (RX.ForceSettings == true))
			{
				RX.HW_AgcThrBarVal = RX.UI_AgcThrBarVal;
				// The stored threshold, with the shared slider's range (it shows the gain while the
				// AGC is off).
				Management.SetAgcThrValue(RX.FluxIdx, RX.RxIdx, RX.UI_AgcThrBarVal, barGain.Minimum, barGain.Maximum);
        }
			
			RestorePlotLimit();
			
			if ((RX.UI_AudioFilterStart!=RX.HW_AudioFilterStart) || (RX.UI_AudioFilterStop!=RX.HW_AudioFilterStop) || (RX.ForceSettings==true))
			{
				RX.HW_AudioFilterStart=RX.UI_AudioFilterStart;
				RX.HW_AudioFilterStop=RX.UI_AudioFilterStop;
				Management.CmdSetAudioFilter(RX);
			}
			// The RTTY BFO is form-wide and, like de-emphasis, is not forced.
			if (UI_RttyBfo!=HW_RttyBfo)
			{
				HW_RttyBfo=UI_RttyBfo;
				Management.CmdSetRttyBfo(RX, UI_RttyBfo);
			}
			
			
			// Same Off filter as the squelch-level loop, here applied to squelch on/off.
			for (int i = 0; i < HwFlux.VRXVector.Length; i++)
			{
				if (VRXStatusVector[i] != VRXButtonStatus.Off)
				{
					if ( (HwFlux.VRXVector[i].HW_SquelchActive != HwFlux.VRXVector[i].UI_SquelchActive) || (RX.ForceSettings == true))
					{
						HwFlux.VRXVector[i].HW_SquelchActive=HwFlux.VRXVector[i].UI_SquelchActive;
						Management.CmdSetSquelchActive(HwFlux.VRXVector[i]);
					}
				}
			}
			// Here the command is sent before the HW fields are copied. A change in either field
			// sends both.
			if ((RX.HW_Dres!=RX.UI_Dres) || (RX.HW_DresVal!=RX.UI_DresVal) || (RX.ForceSettings==true))
			{
				Management.CmdSetDres(RX.FluxIdx, RX.RxIdx, RX.UI_Dres, RX.UI_DresVal);
				RX.HW_Dres=RX.UI_Dres;
				RX.HW_DresVal=RX.UI_DresVal;
			}

			// Per-VRX force flags are cleared only now, after every per-VRX check above has read
			// them, so each forced VRX gets one full resend.
			foreach (VRX vrx in HwFlux.VRXVector)
			{
				if (vrx.ForceSettings)
				{
					vrx.ForceSettings = false;
				}
			}

        }
        /// <summary>
        /// Copies the device's tune-mode state (index 1) into the UI and the polling state. With
        /// enableHwCommand true it first queries the device through the CAT general info; otherwise
        /// it only compares the current HW_TuneMode[1] with TuneModeReading. When they differ, the
        /// polling flag and the UI follow the HW value. A device reporting tune off then stops
        /// polling in CheckSettings, and because UI equals HW, SetTxTune is not resent.
        /// </summary>
        private void SyncFdmDuo(bool enableHwCommand)
        {
            if (enableHwCommand==true)
            {
                Management.CmdCATGetGeneralInfo(FDMDUO, 1);                
            }
            //Sync
            if (FDMDUO.HW_TuneMode[1] != HwFlux.TuneModeReading)
            {
                HwFlux.TuneModeReading = FDMDUO.HW_TuneMode[1];
                HwFlux.TuneModeReadEnabled = FDMDUO.HW_TuneMode[1];
                FDMDUO.UI_TuneMode[1] = FDMDUO.HW_TuneMode[1];
                #region AdvTX
                // When the advanced TX window is open, it gets the new tune state and its tune
                // button is re-enabled.
                if (AdvTxOpen)
                {
                    AdvTx.SetTuneModeUICb(FDMDUO.HW_TuneMode[1]);
                    AdvTx.EnableAdvBtnTune(true);
                }
                #endregion
            }
        }

        /// <summary>
        /// Runs LoadRXGui on the thread that owns panSetup1. From another thread it re-invokes
        /// itself through Invoke, which blocks until the call completes. Any exception from Invoke,
        /// including one thrown inside LoadRXGui on the UI thread, is discarded.
        /// </summary>
        void LoadRXGuiCb(VRX RX, bool ApplyFreqRelatedSettings, bool ShowIF)
        {
            if (panSetup1.InvokeRequired==true)
            {
                LoadRxGUIDelegate d = new LoadRxGUIDelegate(LoadRXGuiCb);
                try
                {
                    this.Invoke(d, RX, ApplyFreqRelatedSettings, ShowIF);
                    
                }
                catch (Exception)
                {
                }
            }
            else
            {
                LoadRXGui(RX, ApplyFreqRelatedSettings, ShowIF);

            }

        }

        /// <summary>
        /// Polls the record/play status. When CmdGetRecPlayStatus returns 0 it rebuilds DllMsg; in
        /// offline playback it also parses the player header, and otherwise DllMsg simply takes the
        /// filename field starting at byte 269.
        /// </summary>
        private void GetPlayRecStatus()
        {
            const int player_filename_field_start = 269;
            Byte[] DllPlayerMessage;
            if (Management.CmdGetRecPlayStatus(ref ForceStop, ref DllRecPlayStatus, out DllPlayerMessage) == 0)
            {
                // DllMsg is cleared first, so it stays empty while nothing is playing and the next
                // file that starts always counts as new.
                String PreviousFileName = DllMsg;
                DllMsg = "";

                if (ForceOfflineFlg == true)
                {
                    const int player_status_field_start = 4;
                    int PlayerFlg = player_status_field_start;
                    // Byte 4 is a signed status, where 0 means the header that follows is parsed.
                    sbyte PlayerStatus = (sbyte)DllPlayerMessage[PlayerFlg];
                    if (PlayerStatus == 0)
                    {
                        if (DllRecPlayStatus > 0)
                        {
                            // Fields are read back to back after the status byte. An int sits at 5
                            // and the frame count at 9, followed by seven 16-bit fields at 13 to
                            // 25: year, month, weekday, day, hour, minute and second.
                            PlayerFlg += 1;
                            int playset_idxrun_Unused = BitConverter.ToInt32(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 4;
                            UInt32 playset_nframes = BitConverter.ToUInt32(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 4;
                            ushort playset_year = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            ushort playset_month = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            ushort playset_dayofweek_Unused = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            ushort playset_day = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            ushort playset_hour = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            ushort playset_minute = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            ushort playset_second = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            // The frame count is stored unchanged as FileDuration_ms. The DateTime
                            // constructor throws ArgumentOutOfRangeException for out-of-range
                            // values such as month 0.
                            FileDuration_ms = playset_nframes;
                            FileStartTime = new DateTime(playset_year, playset_month, playset_day, playset_hour, playset_minute, playset_second);
                            String playerString = StringSerializer.UnserializeString(DllPlayerMessage, player_filename_field_start, DllPlayerMessage.Length - player_filename_field_start);
                            DllMsg = playerString;
                            // A filename that differs from the previous DllMsg raises
                            // ApplyFileSettings.
                            if (playerString != PreviousFileName)
                            {
                                ApplyFileSettings = true;
                            }
                            // PlayFileData keeps a 266-byte copy of the message, starting at the
                            // status byte.
                            PlayFileData = new byte[266];
                            Array.Copy(DllPlayerMessage, 4, PlayFileData, 0, PlayFileData.Length);
                        }
                    }
                    else
                    {
                        // Statuses -1 and -2 show a warning, and any nonzero status, with or
                        // without a message, ends offline mode below.
                        if (PlayerStatus == -1)
                        {
                            MessageBox.Show("The file cannot be played!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (PlayerStatus == -2)
                        {
                            MessageBox.Show("The file cannot be found!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        ForceOfflineFlg = false;
                    }
                }
                else
                {
                    DllMsg = StringSerializer.UnserializeString(DllPlayerMessage, player_filename_field_start, DllPlayerMessage.Length - player_filename_field_start);
                }
            }
        }

        #endregion
    }
}
