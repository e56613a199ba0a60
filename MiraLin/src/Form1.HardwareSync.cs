/*
 * Keeps the receiver hardware in step with the form by comparing paired UI_ (requested) and HW_
 * (last sent) values and, where they differ or a force flag is set, copying UI_ into HW_ and
 * sending the matching command through Management, CAT strings or the DCM calls. CheckSettings is
 * one such pass. It starts with device-specific work for the DUO, DUOr and S3 branches, then the
 * LO and VRX tuning, demodulator, filter, AGC, audio, service-offset, squelch and gain settings.
 * RX.ForceSettings, each VRX's ForceSettings and PanAdapterIFChanged make many blocks resend
 * unchanged values, and all three are cleared at the very end, so a forced pass happens once. Some
 * blocks change UI_ values that later blocks compare, such as UI_LP30MHZ, UI_AttS3 and
 * UI_PreampOn, so the order of the blocks matters.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace MiraLin
{
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {
        /// <summary>
        /// Runs one synchronisation pass for the flux HWFLX, whose notch settings are sent, and the
        /// receiver RX, which supplies the demodulator, filter, AGC, gain and audio-filter state.
        /// Most other state comes from form fields and HwFlux. In most blocks HW_ is copied before
        /// the command is sent and no return code is checked, so a command that fails is not
        /// retried until the value changes again or a force flag is set.
        /// </summary>
        private void CheckSettings(Flux HWFLX, VRX RX)
        {

            // [Hardware starting]
            if (StartHwFlag)
            {
                // Setting ForceSettings here makes every block below that tests RX.ForceSettings
                // resend its value in this same pass, so the newly started hardware receives the
                // full receiver state. The flag is cleared again at the end of the method.
                RX.ForceSettings = true;
                Management.CmdStartHw(StartHwOptions);
                // Cleared straight after the start command, so each raised StartHwFlag starts the
                // hardware once.
                StartHwFlag = false;
                // The transmit settings (power, CW speed and delay...) start from the transceiver's.
                if (DeviceName == "FDM-DUO")
                    GetDuoTxStatus();
            }

            // [DUO DUAL RX]
            if (DeviceName == "FDM-DUO")
            {
                // Force sequence setting
                if (((HwFlux.HW_VrxSelectForTx < 0) && (HwFlux.UI_VrxSelectForTx >= 0)) ||
                    ((HwFlux.HW_VrxSelectForTx >= 0) && (HwFlux.UI_VrxSelectForTx < 0)))
                {
                    // The branch fires only when the selection crosses between negative (no VRX
                    // chosen for transmit) and non-negative. Moving from VRX 0 to VRX 1 keeps both
                    // sides non-negative, so nothing is sent and HW_VrxSelectForTx keeps its old
                    // value. Example: HW -1 and UI 2 makes HW 2 and switches split on.
                    HwFlux.HW_VrxSelectForTx = HwFlux.UI_VrxSelectForTx;
                    if (!KeepSplitStatusFlg)
                    {
                        // Duplex is passed as false every time; the first argument turns split on
                        // whenever a VRX is chosen for transmit and off when none is.
                        bool txRxDuplexFlg = false;
                        Management.SetSplit((HwFlux.UI_VrxSelectForTx >= 0), FDMDUO.UI_DuoTxMode, ActiveRx.UI_DemodType, txRxDuplexFlg, (int)HwFlux.UI_TxFreq, TransvProp);
                    }
                    // When KeepSplitStatusFlg is set, the split command is skipped for one
                    // crossing and the flag is then cleared, so the next crossing sends the split
                    // command normally.
                    if (KeepSplitStatusFlg)
                    {
                        KeepSplitStatusFlg = false; // ON AIR EXIT LOST SPLIT STATUS CORRECTION
                    }

                }

                // Force TxMode setting
                if (FDMDUO.HW_DuoTxMode != FDMDUO.UI_DuoTxMode)
                {
                    FDMDUO.HW_DuoTxMode = FDMDUO.UI_DuoTxMode;
                    Management.CmdSetTxMode(FDMDUO.UI_DuoTxMode);
                }

                // ONLY WORK IN TX MODE   
                if (HwFlux.UI_VrxSelectForTx >= 0)
                {
                    // Force TxFreq setting
                    if (HwFlux.HW_TxFreq != HwFlux.UI_TxFreq)
                    {
                        // The Tx frequency, Tx input, CW input and PTT-out blocks run only while a
                        // VRX is selected for transmit. A change made while none is selected stays
                        // pending, because HW_ is not touched, and is sent in the first pass after
                        // a VRX is selected.
                        HwFlux.HW_TxFreq = HwFlux.UI_TxFreq;
                        Management.CmdSetTxFreq(HwFlux.UI_TxFreq, TransvProp);
                        // After a Tx frequency change the ExtIO DLL status and the USB read and
                        // write error counters are refreshed into the form fields through the ref
                        // arguments.
                        Management.GetExtIODLLStatus(ref ExtIODllStatus, ref ExtIOReadUsbError, ref ExtIOWriteUsbError);
                    }

                    // Force Txinput setting
                    if (HwFlux.HW_TxInput != HwFlux.UI_TxInput)
                    {
                        HwFlux.HW_TxInput = HwFlux.UI_TxInput;
                        Management.CmdSetTxInput("TI", HwFlux.HW_TxInput);
                        // The input is written and then read back into HW_TxInput, so HW_ holds
                        // what the device reports. If the device reports a value other than
                        // UI_TxInput, the two stay unequal and the write is tried again next pass.
                        Management.CmdReadTxInput("TI", ref HwFlux.HW_TxInput);
                    }

                    // Force TxCwInput setting
                    if (HwFlux.HW_TxCwInput != HwFlux.UI_TxCwInput)
                    {
                        HwFlux.HW_TxCwInput = HwFlux.UI_TxCwInput;
                        Management.CmdSetTxInput("CI", HwFlux.HW_TxCwInput);
                        // Same write-and-read-back scheme as the Tx input, using the "CI" command
                        // instead of "TI".
                        Management.CmdReadTxInput("CI", ref HwFlux.HW_TxCwInput);
                    }


                    // Force PttOut setting
                    if (HwFlux.HW_PTTout != HwFlux.UI_PTTout)
                    {
                        // Here the command goes out before HW_PTTout is updated; since the result
                        // is not checked, the outcome is the same as in the copy-first blocks.
                        Management.CmdSetPTToutEnable(HwFlux.UI_PTTout);
                        HwFlux.HW_PTTout = HwFlux.UI_PTTout;
                    }


                    // Force IQ activation
                    bool expertForceIQ;
                    // expertForceIQ is true only while PTT is requested and the Tx mode is not the
                    // mode id looked up for "FM". Releasing PTT, or keying in FM, therefore sends
                    // IQ off.
                    expertForceIQ = (FDMDUO.UI_PTT && (FDMDUO.UI_DuoTxMode != Management.GetModeIdFromName("FM", SampligFrequency)));
                    if (FDMDUO.HW_PTT != FDMDUO.UI_PTT)
                    {
                        // The order depends on direction. Going from on to off, PTT is released
                        // first and IQ set after; going from off to on, IQ is set first and PTT
                        // raised after.
                        if (FDMDUO.HW_PTT == true)
                        {
                            Management.CmdSetPTT(FDMDUO.UI_PTT);
                            Management.CmdSetIQ(expertForceIQ);
                        }
                        else
                        {
                            Management.CmdSetIQ(expertForceIQ);
                            Management.CmdSetPTT(FDMDUO.UI_PTT);
                        }

                        FDMDUO.HW_PTT = FDMDUO.UI_PTT;

                        //-Advanced TX form - status setting
                        if (AdvTxOpen)
                        {

                            // EnableAdvTxFormNew picks which advanced Tx form is addressed;
                            // whichever one is open gets its PTT check enabled and its on-air
                            // status refreshed after every PTT change.
                            if (!EnableAdvTxFormNew)
                            {
                                AdvTx.EnableAdvChkPtt(true);
                                AdvTx.SetAdvONAIRstatus();
                            }
                            else
                            {
                                AdvTxNew.EnableAdvChkPtt(true);
                                AdvTxNew.SetAdvONAIRstatus();
                            }
                        }

                    }

                    // ForceIQ is a one-shot request that resends the IQ state computed above
                    // without a PTT change. It is cleared after use and, sitting inside the
                    // transmit-VRX block, waits while no VRX is selected for transmit.
                    if (FDMDUO.ForceIQ == true)
                    {
                        //-forced IQ setting
                        Management.CmdSetIQ(expertForceIQ);
                        FDMDUO.ForceIQ = false;
                    }
                }



                // Force Tune/ATU setting (duo)
                if (FDMDUO.UI_TuneMode[0] != FDMDUO.HW_TuneMode[0])
                {
                    // Only element 0 of the tune-mode arrays is compared and sent.
                    FDMDUO.HW_TuneMode[0] = FDMDUO.UI_TuneMode[0];
                    Management.SetTxTune(FDMDUO.UI_TuneMode[0]);

                    // refresh temporarily the tune status
                    if (FDMDUO.UI_TuneMode[0] == true)
                    {
                        HwFlux.TuneModeReadEnabled = true;
                        // Turning tune on starts a periodic status read. TuneModeReadCntMax is the
                        // number of passes in about one second by integer division; example:
                        // Delay_ms 50 gives 20.
                        HwFlux.TuneModeReadCntMax = 1000 / Delay_ms; // 1 second
                        HwFlux.TuneModeReadCnt = 1;
                    }
                }

                if (HwFlux.TuneModeReadEnabled)
                {
                    // With the counter starting at 1 and wrapping to 0 when it reaches the
                    // maximum, SyncFdmDuo(true) runs on one pass in every TuneModeReadCntMax.
                    // Example with 20: counts 1 to 19 call SyncFdmDuo(false), count 19 wraps to 0,
                    // and the next pass reads the tune status. Nothing in this method turns
                    // TuneModeReadEnabled off again.
                    if (HwFlux.TuneModeReadCnt == 0)
                    {
                        SyncFdmDuo(true); // read status of tune normally     
                    }
                    else
                    {
                        SyncFdmDuo(false); // unread status of tune
                    }
                    HwFlux.TuneModeReadCnt++;
                    if (HwFlux.TuneModeReadCnt >= HwFlux.TuneModeReadCntMax) HwFlux.TuneModeReadCnt = 0;

                }


                // Force Transmission (Tx) setting (duo)
                if (HwFlux.HW_TX != HwFlux.UI_TX)
                {
                    HwFlux.HW_TX = HwFlux.UI_TX;
                    Management.SetTx(HwFlux.UI_TX);
                }
                

                // CAT Direct
                // Force sending AN..
                if (FDMDUO.HW_FDMDuoAntennaSelection != FDMDUO.UI_FDMDuoAntennaSelection)
                {
                    FDMDUO.HW_FDMDuoAntennaSelection = FDMDUO.UI_FDMDuoAntennaSelection;
                    // The antenna index is formatted with "0", so selection 2 produces the CAT
                    // string "AN2;".
                    Management.CmdFdmDuoCATSend(String.Format("AN{0};", FDMDUO.UI_FDMDuoAntennaSelection.ToString("0")));
                }

                // Force sending TPnn (TX Power)
                if (FDMDUO.HW_FDMDuoTXPower != FDMDUO.UI_FDMDuoTXPower)
                {
                    FDMDUO.HW_FDMDuoTXPower = FDMDUO.UI_FDMDuoTXPower;
                    // Power is padded to two digits: 5 is sent as "TP05;".
                    Management.CmdFdmDuoCATSend(String.Format("TP{0};", FDMDUO.UI_FDMDuoTXPower.ToString("00")));
                }

                // Force sending TB0nn (TX Band)
                if (FDMDUO.HW_FDMDuoTXBand != FDMDUO.UI_FDMDuoTXBand)
                {
                    FDMDUO.HW_FDMDuoTXBand = FDMDUO.UI_FDMDuoTXBand;
                    // The band is sent as a fixed 0 followed by two digits: band 7 becomes
                    // "TB007;".
                    Management.CmdFdmDuoCATSend(String.Format("TB0{0};", FDMDUO.UI_FDMDuoTXBand.ToString("00")));
                }

                // Force sending CSnn (CW Tx Speed) 
                if (FDMDUO.HW_FDMDuoSpeedTxCW != FDMDUO.UI_FDMDuoSpeedTxCW)
                {
                    FDMDUO.HW_FDMDuoSpeedTxCW = FDMDUO.UI_FDMDuoSpeedTxCW;
                    // The string carries both CW speeds, three digits each, and takes the receive
                    // speed from HW_FDMDuoSpeedRxCW, which this method never changes. Example: Rx
                    // 20 and Tx 25 give "CS0020025;".
                    Management.CmdFdmDuoCATSend(String.Format("CS0{0}{1};", FDMDUO.HW_FDMDuoSpeedRxCW.ToString("000"), FDMDUO.HW_FDMDuoSpeedTxCW.ToString("000")));
                }

                // Force sending CDnnnn (CW Tx delay)
                if (FDMDUO.HW_FDMDuoDelayCW != FDMDUO.UI_FDMDuoDelayCW)
                {
                    FDMDUO.HW_FDMDuoDelayCW = FDMDUO.UI_FDMDuoDelayCW;
                    // The delay is padded to four digits: 150 becomes "CD0150;".
                    Management.CmdFdmDuoCATSend(String.Format("CD{0};", FDMDUO.HW_FDMDuoDelayCW.ToString("0000")));
                }

                // Force sending SWnnxx (CW CMD TX)
                if (FDMDUO.HW_MsgCWstate != FDMDUO.UI_MsgCWstate)
                {
                    // UI_MsgCWstate is a command code: -2 resets, -1 copies the stored messages
                    // into the PC edit areas, 1 to 10 send a stored message and 11 to 20 upload an
                    // edit area. Other values send nothing. Both state fields return to 0
                    // afterwards, so each code acts once.
                    switch (FDMDUO.UI_MsgCWstate)
                    {
                        case -2: // reset of the CW message state
                            Management.CmdFdmDuoCATSend(String.Format("RX;"));
                            Management.CmdFdmDuoCATSend(String.Format("SW0000;"));
                            break;
                        case -1:
                            // Special command: copy FW messages to the PC edit areas
                            GetCWMessage();

                            // If Advanced Tx form open notify - Advanced tx FW message update
                            if (AdvTxOpen && EnableAdvTxFormNew)
                            {
                                AdvTxNew.SetMsgCWcb();
                            }
                            break;
                        case 1: // SW0001xx MsgA, ..0002..MsgB, ..0003..MsgC, ..0004..MsgD, ..0005..MsgE, ..0006..MsgF, ..0007..MsgG, ..0008..MsgH, ..0009..MsgI, ..0010..MsgJ,             
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        // The state number is padded to three digits with a 1 appended: state 3
                        // sends "SW0031;" and state 10 sends "SW0101;".
                        case 10:
                            // Transmission of a stored CW message
                            Management.CmdFdmDuoCATSend(String.Format("SW{0}1;", FDMDUO.UI_MsgCWstate.ToString("000")));
                            break;
                        // Editing commands                            
                        case 11: // the text is taken from the PC edit area                        
                            // Codes 11 to 20 map to CWMessage index code minus 11; code 14, for
                            // example, uploads CWMessage[3] into slot 3.
                            Management.EditCWmsg(FDMDUO.CWMessage[0], 0);
                            break;
                        case 12:
                            Management.EditCWmsg(FDMDUO.CWMessage[1], 1);
                            break;
                        case 13:
                            Management.EditCWmsg(FDMDUO.CWMessage[2], 2);
                            break;
                        case 14:
                            Management.EditCWmsg(FDMDUO.CWMessage[3], 3);
                            break;
                        case 15:
                            Management.EditCWmsg(FDMDUO.CWMessage[4], 4);
                            break;
                        case 16:
                            Management.EditCWmsg(FDMDUO.CWMessage[5], 5);
                            break;
                        case 17:
                            Management.EditCWmsg(FDMDUO.CWMessage[6], 6);
                            break;
                        case 18:
                            Management.EditCWmsg(FDMDUO.CWMessage[7], 7);
                            break;
                        case 19:
                            Management.EditCWmsg(FDMDUO.CWMessage[8], 8);
                            break;
                        case 20:
                            Management.EditCWmsg(FDMDUO.CWMessage[9], 9);
                            break;
                    }
                    FDMDUO.HW_MsgCWstate = 0; //SW000 state 
                    FDMDUO.UI_MsgCWstate = 0;
                }
            }

            // [DUO + DUOr] 
            if ((DeviceName == "FDM-DUO") || (DeviceName == "FDM-DUOr"))
            {
                // Force reset SPI
                if (HwFlux.ResetSpiFlg)
                {
                    // One-shot request: the flag is cleared before the reset command is sent.
                    HwFlux.ResetSpiFlg = false;
                    Management.CmdResetSpi();
                }

                // Force setting volume(duo)
                if (FDMDUO.HW_FDMDuoVolume != FDMDUO.UI_FDMDuoVolume)
                {
                    FDMDUO.HW_FDMDuoVolume = FDMDUO.UI_FDMDuoVolume;
                    // The volume is padded to three digits: 45 becomes "VM045;". The aux volume
                    // below uses "VA" with the same format.
                    Management.CmdFdmDuoCATSend(String.Format("VM{0};", FDMDUO.UI_FDMDuoVolume.ToString("000")));
                }

                // Force setting volume aux (duo)
                if (FDMDUO.HW_FDMDuoVolumeAux != FDMDUO.UI_FDMDuoVolumeAux)
                {
                    FDMDUO.HW_FDMDuoVolumeAux = FDMDUO.UI_FDMDuoVolumeAux;
                    Management.CmdFdmDuoCATSend(String.Format("VA{0};", FDMDUO.HW_FDMDuoVolumeAux.ToString("000")));
                }

                // Force setting AGC status / AGC GAIN(duo)
                if ((FDMDUO.HW_FDMDuoAGCStatus != FDMDUO.UI_FDMDuoAGCStatus) || (FDMDUO.HW_FDMDuoAGCGain != FDMDUO.UI_FDMDuoAGCGain))
                {
                    // Status and gain are compared together and sent as a pair, so changing only
                    // the gain also resends the GC command. Only status 0 carries the gain: status
                    // 0 with gain 80 sends "GC1;" then "GS1080;". Statuses 1 to 3 send "GC0;" and
                    // a fixed GS string; any other status updates HW_ but sends nothing.
                    FDMDUO.HW_FDMDuoAGCStatus = FDMDUO.UI_FDMDuoAGCStatus;
                    FDMDUO.HW_FDMDuoAGCGain = FDMDUO.UI_FDMDuoAGCGain;
                    switch (FDMDUO.HW_FDMDuoAGCStatus)
                    {
                        case 0: //HW AGC Active (duo)
                            Management.CmdFdmDuoCATSend(String.Format("GC1;"));
                            Management.CmdFdmDuoCATSend(String.Format("GS1{0};", FDMDUO.UI_FDMDuoAGCGain.ToString("000")));
                            break;
                        case 1: //HW AGC Disable (duo)
                            Management.CmdFdmDuoCATSend(String.Format("GC0;"));
                            Management.CmdFdmDuoCATSend(String.Format("GS0000;"));
                            break;
                        case 2: //HW AGC Manual (duo)
                            Management.CmdFdmDuoCATSend(String.Format("GC0;"));
                            Management.CmdFdmDuoCATSend(String.Format("GS0001;"));
                            break;
                        case 3: //HW AGC UI_Default (duo)
                            Management.CmdFdmDuoCATSend(String.Format("GC0;"));
                            Management.CmdFdmDuoCATSend(String.Format("GS0002;"));
                            break;

                    }
                }

                // Force setting MicGAIN(duo)
                if (FDMDUO.HW_FDMDuoGainMic != FDMDUO.UI_FDMDuoGainMic)
                {
                    FDMDUO.HW_FDMDuoGainMic = FDMDUO.UI_FDMDuoGainMic;
                    // The mic gain is padded to three digits: 30 becomes "MG030;".
                    Management.CmdFdmDuoCATSend(String.Format("MG{0};", FDMDUO.HW_FDMDuoGainMic.ToString("000")));
                }

                // Force setting TX comp gain (duo)
                if (FDMDUO.HW_FDMDuoTxCompGain != FDMDUO.UI_FDMDuoTxCompGain)
                {
                    FDMDUO.HW_FDMDuoTxCompGain = FDMDUO.UI_FDMDuoTxCompGain;
                    // Two digits follow a fixed "00": compressor gain 7 becomes "CG0007;".
                    Management.CmdFdmDuoCATSend(String.Format("CG00{0};", FDMDUO.HW_FDMDuoTxCompGain.ToString("00")));
                }

                // Force setting Macro-functions 
                foreach (FDMDuoCatMacro macro in FDMDUO.CommandList)
                {
                    // Each macro with FlagExecute set sends its CAT strings in list order with a
                    // pause of SEG_MAIN_8B milliseconds after each. It then re-reads the device
                    // status, runs a full sync read and refreshes the UI through
                    // FDMDuoSyncUpdateUICb.
                    if (macro.FlagExecute == true)
                    {
                        foreach (string cmd in macro.CmdList)
                        {
                            macro.FlagExecute = false;


                            Management.CmdSendCAT(cmd);
                            Thread.Sleep(SEG_MAIN_8B);
                        }

                        // The DUO re-reads its Tx status after a macro; the DUOr, which also
                        // reaches this block, re-reads its Rx status instead.
                        if (DeviceName == "FDM-DUO")
                        {
                            GetDuoTxStatus();
                        }
                        else
                        {
                            GetDuoRxStatus();
                        }

                        SyncFdmDuo(true); // read status
                        FDMDuoSyncUpdateUICb();
                    }

                }

                //-1 Auto-calibration: STEP-1
                if (FDMDUO.ReadOffsetsFlg)
                {
                    // One-shot request: reads the raw clock adjustment and the frequency offset,
                    // converts the offset and hands both to FDMDuoSyncDisplayOffsetsCb. Neither
                    // read's return code is checked.
                    FDMDUO.ReadOffsetsFlg = false;

                    int ExtHwOffset;
                    int ExtHzOffset;
                    ExtHwOffset = 0;
                    ExtHzOffset = 0;

                    // reads the values of the
                    // ExtHwOffset = internal variable of offset 
                    // ExtHzOffset = frequency error api-passed from hw
                    Management.CmdReadClockAdj(ref ExtHwOffset);
                    Management.ReadFreqOffset(ref ExtHzOffset);

                    // post conversion
                    float OffsetHzconversion;
                    // Example: ExtHzOffset 100 gives 100 * 122.88 / 50 = 245.76, shown as 245
                    // because the int cast truncates.
                    OffsetHzconversion = ExtHzOffset * 122.88f / 50; // hz

                    // display the offsets obtained
                    FDMDuoSyncDisplayOffsetsCb(ExtHwOffset, (int)OffsetHzconversion);
                }

                //-2 Auto-calibration: STEP-2
                if (UI_StartDuoFreqAutoCal)
                {
                    // launch of the calibration 
                    CbSetLoFreq(50000000);
                    // Calibration tunes the LO to 50000000. HW_LoFreq is made equal to UI_LoFreq
                    // here, so the LO block later in this pass does not retune again unless a
                    // force flag or PanAdapterIFChanged is set.
                    HwFlux.UI_LoFreq = 50000000;
                    HwFlux.HW_LoFreq = HwFlux.UI_LoFreq;

                    // Both the general tuning call and the CF command are sent, the same pair the
                    // LO block sends for these devices.
                    Management.SetHwTuningFreq(HwFlux, ActiveRx, PanAdapterProp, DwConvProp, TransvProp, AorInterface, UseConfigTable, IsPanAdapterActive(), S3DcmProp);
                    Management.CmdSetCF(HwFlux.HW_LoFreq, ActiveRx.UI_DemodType, PanAdapterProp, DwConvProp, TransvProp, UseConfigTable, IsPanAdapterActive());

                    // obtains the values of the
                    // ExtHwOffset = internal variable of offset 
                    int ExtHwOffset = 0;
                    // The rest of the calibration runs only when the clock read returns 0.
                    // UI_StartDuoFreqAutoCal is cleared either way, so a failed read ends the
                    // request without a retry.
                    if (Management.CmdReadClockAdj(ref ExtHwOffset) == 0)
                    {

                        // conversion of the first value
                        float fittedOffset = ExtHwOffset * 0.40690106f; // hz

                        // forces the offset with fittedOffset 
                        Management.SetOffsetEnabled(false);
                        // Example: ExtHwOffset 100 gives 100 * 0.40690106 = 40.69, written as 40.
                        // The offset is disabled while it is written and enabled again afterwards.
                        Management.SetFreqOffset((int)fittedOffset);
                        Management.SetOffsetEnabled(true);

                        // reads the values of the new
                        // ExtHwOffset = internal variable of offset 
                        // ExtHzOffset = frequency error api-passed from hw
                        int ExtHwOffset2 = 0;
                        int ExtHzOffset2 = 0;
                        // Both values are read back after the new offset is applied and displayed
                        // with the same conversion as step 1.
                        Management.CmdReadClockAdj(ref ExtHwOffset2);
                        Management.ReadFreqOffset(ref ExtHzOffset2);

                        // post conversion
                        float OffsetHzconversion2;
                        OffsetHzconversion2 = ExtHzOffset2 * 122.88f / 50; // hz

                        // display form options
                        FDMDuoSyncDisplayOffsetsCb(ExtHwOffset2, (int)OffsetHzconversion2);
                    }


                    UI_StartDuoFreqAutoCal = false;
                }

            }


            // [LO frequency updating]
            if ((HwFlux.HW_LoFreq != HwFlux.UI_LoFreq) || (RX.ForceSettings) || (PanAdapterIFChanged))
            {
                // [FDM-S3 - DCM activation / deactivation by change in frequency]
                if (DeviceName == "FDM-S3")
                {
                    // The DCM logic acts only when the DCM is enabled in configuration and its
                    // connection is open. Work_UseDCM remembers which side of VHFBandlowLimit the
                    // last pass was on, so the use command is sent once per crossing.
                    if ((S3DcmProp.Config_Enabled) && (S3DcmProp.Work_ConnectionOpen))
                    {

                        if (HwFlux.UI_LoFreq >= (long)FreqBands_S3.VHFBandlowLimit)
                        {
                            //---------------------------------------
                            // [DCM activation]: DCM enabled & frequency at or above the VHF band low limit
                            if (!S3DcmProp.Work_UseDCM)
                            {
                                // Entering DCM use: the ExtIO result is only logged. The delegate
                                // below sets Work_PBA and UI_AttS3 from the DCM combo box and
                                // switches UI_PreampOn off; the S3 block further down sends these
                                // in this same pass, because Work_UseDCM is already true by then.
                                int r = Management.Cmd_SetDcmUse(DeviceName, DeviceHwVersion, ExtIODllVersion_S3, true);
                                Log("DCMS3", "ExtIO SetUse(1) (retCode:" + r.ToString() + ")");

                                // Invoke runs the delegate on the form's UI thread and waits for
                                // it to finish before the next statement.
                                this.Invoke((MethodInvoker)(() =>
                                    {
                                        S3DcmProp.Work_PBA = (byte)(S3DCM_GetPbaValFromComboIdx(comboS3DCM.SelectedIndex)); // application form menu
                                        UI_AttS3 = S3DCM_GetAttValFromComboIdx(comboS3DCM.SelectedIndex);
                                        UI_PreampOn = false;
                                    }));
                            }
                            S3DcmProp.Work_UseDCM = true;

                            //---------------------------------
                            uint OutFreq = 0; byte InSwapIQ = 0;
                            // Requests CF freq adjust 
                            byte retCode = EVRIVEX_S3DCM_SetFreq(0, (uint)HwFlux.UI_LoFreq, S3DcmProp.In_Rounding, ref OutFreq, ref InSwapIQ);
                            // The DCM frequency is requested on every pass that reaches this
                            // branch, not only on a crossing. It returns the synthesised frequency
                            // and whether IQ must be swapped; only the return code is logged.
                            Log("DCMS3", "SetFreq " + S3DCM_GetCodeDescription(retCode));

                            // Update o/p sintetized freq value UI
                            S3DcmProp.Out_LocalOsc = OutFreq;
                            bool futureSwapIQ = (InSwapIQ == 0) ? false : true;
                            // A change of swap sense in either direction raises Work_UpdateSwap;
                            // this method only sets that flag and never clears it.
                            if (futureSwapIQ != S3DcmProp.Out_SwapIQ)
                            { // change of spectrum mode sense
                                S3DcmProp.Work_UpdateSwap = true;
                            }
                            S3DcmProp.Out_SwapIQ = futureSwapIQ;
                        }
                        else
                        {
                            //-------------------------------
                            // [DCM deactivation]: DCM enabled & active & frequency below the VHF band low limit
                            if (S3DcmProp.Work_UseDCM)
                            {
                                // Leaving DCM use: attenuation is restored through
                                // SetAttenuation2. If the preamp checkbox is enabled and visible,
                                // S3PreampStateWhenEnable is true and the preamp is off in
                                // hardware, UI_PreampOn is raised again so the S3 block resends
                                // it.
                                int r = Management.Cmd_SetDcmUse(DeviceName, DeviceHwVersion, ExtIODllVersion_S3, false);
                                Log("DCMS3", "ExtIO SetUse(0) (retCode:" + r.ToString() + ")");

                                this.Invoke((MethodInvoker)(() =>
                                    {
                                        SetAttenuation2();
                                        // reset preamp to prev state
                                        if ((chkPreamp.Enabled) && (chkPreamp.Visible) && (S3PreampStateWhenEnable) && (!HW_PreampOn))
                                        {
                                            UI_PreampOn = S3PreampStateWhenEnable;   // to force preamp and preselectors setting
                                        }

                                    }));
                            }
                            S3DcmProp.Work_UseDCM = false;


                            // Below the limit IQ is never swapped; if it was swapped before,
                            // Work_UpdateSwap reports the change.
                            if (S3DcmProp.Out_SwapIQ)
                            { // change of spectrum mode sense
                                S3DcmProp.Work_UpdateSwap = true;
                            }
                            S3DcmProp.Out_SwapIQ = false;

                        }
                    }

                    // ChangePanServiceComponents runs on the UI thread for every S3 LO update,
                    // whether or not the DCM is configured.
                    this.Invoke((MethodInvoker)(() => ChangePanServiceComponents(HwFlux.UI_LoFreq)));
                }

                // [Update AD6636 frecuency]
                HwFlux.HW_LoFreq = HwFlux.UI_LoFreq;
                // HW_LoFreq is copied before the tuning call, so a tuning call that fails is not
                // repeated until the frequency changes or a force flag is set.
                Management.SetHwTuningFreq(HwFlux, ActiveRx, PanAdapterProp, DwConvProp, TransvProp, AorInterface, UseConfigTable, IsPanAdapterActive(), S3DcmProp);


                // The DUO and DUOr also receive the CF command, built from the HW_ frequency just
                // stored.
                if ((DeviceName == "FDM-DUO") || (DeviceName == "FDM-DUOr")) Management.CmdSetCF(HwFlux.HW_LoFreq, ActiveRx.UI_DemodType, PanAdapterProp, DwConvProp, TransvProp, UseConfigTable, IsPanAdapterActive());
                // [Y9 preselector commutation]
                if ((DeviceName == "FDM-S2") || (DeviceName == "FDM-S2-25"))
                {
                    if (HWS2_Y9)
                    {
                        // With Y9 the preselector choice follows the LO frequency, or the
                        // panadapter IF for the current demodulation type when the panadapter is
                        // active. Above FREQ_BYPASS_Y9 UI_LP30MHZ is requested on and the bypass
                        // released; at or below it, the reverse. The S1/S2 branch later in this
                        // pass sends the new UI_LP30MHZ.
                        long tmpfreq = HwFlux.HW_LoFreq;
                        if (IsPanAdapterActive()) tmpfreq = PanAdapterProp.GetPanadapterIF(ActiveRx.UI_DemodType);
                        if (tmpfreq > FREQ_BYPASS_Y9)
                        {
                            ForcePreselBypass = false;
                            UI_LP30MHZ = true;
                        }
                        else
                        {
                            ForcePreselBypass = true;
                            UI_LP30MHZ = false;

                        }
                    }



                }


                // [Persistance initializing]
                if (PlotPersistance)
                {
                    // After every LO update the persistence buffer is refilled with -150,
                    // following a pause of SEG_MAIN_8B milliseconds, so traces from the previous
                    // frequency are dropped.
                    Thread.Sleep(SEG_MAIN_8B);
                    for (int i = 0; i < YdataPersistance.Length; i++)
                    {
                        YdataPersistance[i] = -150; // dBm
                    }
                }
            }


            // [AD6620 frecuency updating]
            foreach (VRX vrx in HwFlux.VRXVector)
            {
                // Each VRX is compared on its own, and its own ForceSettings flag also forces a
                // resend; all these flags are cleared at the end of the method.
                if ((vrx.HW_DeltaFreq != vrx.UI_DeltaFreq) || (vrx.ForceSettings))
                {
                    vrx.HW_DeltaFreq = vrx.UI_DeltaFreq;
                    Management.SetTuningFreq(vrx);
                }
            }


            // [AD6620 mode updating]
            if ((RX.HW_DemodType != RX.UI_DemodType) || (RX.ForceSettings))
            {
                RX.HW_DemodType = RX.UI_DemodType;
                Management.SetDemodMode(RX);

                //Synchronizes IF frequency (used when panadapter or aor command is active).
                if (IsPanAdapterActive() || AorInterface.RS232Enabled)
                {
                    // A mode change resends the hardware tuning when the panadapter or the RS232
                    // interface is active, because the panadapter IF is looked up from the
                    // demodulation type.
                    Management.SetHwTuningFreq(HwFlux, ActiveRx, PanAdapterProp, DwConvProp, TransvProp, AorInterface, UseConfigTable, IsPanAdapterActive(), S3DcmProp);
                }
            }

            // [forcing RX mode setting for DUO]
            if ((DeviceName == "FDM-DUO") || (DeviceName == "FDM-DUOr"))
            {
                // force mode setting for DUO CAT only RX (sampler<->DUO)
                if (FDMDUO.HW_DuoRxMode != FDMDUO.UI_DuoRxMode)
                {
                    // The trigger is the DuoRxMode pair, but the value sent is RX.UI_DemodType.
                    FDMDUO.HW_DuoRxMode = FDMDUO.UI_DuoRxMode;
                    Management.CmdSetDuoRxMode(RX.UI_DemodType);
                }
            }



            // [ECSS-params updating]
            if (RX.UI_DemodType == 14)
            {
                // These ECSS blocks run only while the demodulation type is 14; changes made in
                // other modes stay pending until the mode is 14 again.
                if ((RX.HW_ECSSType != RX.UI_ECSSType) || (RX.ForceSettings))
                {
                    RX.HW_ECSSType = RX.UI_ECSSType;
                    Management.CmdSetEcssType(HwFlux.FluxIdx, RX.RxIdx, RX.UI_ECSSType);
                }
                if ((RX.HW_ECSSLockFilter != RX.UI_ECSSLockFilter) || (RX.HW_ECSSLockBw != RX.UI_ECSSLockBw) || (RX.HW_ECSSSpeed != RX.UI_ECSSSpeed) || (RX.ForceSettings))
                {
                    RX.HW_ECSSLockFilter = RX.UI_ECSSLockFilter;
                    RX.HW_ECSSLockBw = RX.UI_ECSSLockBw;
                    RX.HW_ECSSSpeed = RX.UI_ECSSSpeed;
                    // The lock bandwidth is doubled for ECSS: UI_ECSSLockBw 50 is sent as 100. The
                    // SAM block below sends its bandwidth as set.
                    Management.CmdSetPllParam(HwFlux.FluxIdx, RX.RxIdx, RX.UI_ECSSLockFilter, 2 * RX.UI_ECSSLockBw, RX.UI_ECSSSpeed);
                }
                if ((RX.UI_ECSSType == 2))
                {
                    // Filter edges are sent only for ECSS type 2, and this check ignores
                    // ForceSettings.
                    if ((RX.HW_ECSSHighFilter != RX.UI_ECSSHighFilter) || (RX.HW_ECSSLowFilter != RX.UI_ECSSLowFilter))
                    {
                        RX.HW_ECSSHighFilter = RX.UI_ECSSHighFilter;
                        RX.HW_ECSSLowFilter = RX.UI_ECSSLowFilter;
                        Management.SetEcssFilterBW(RX);
                    }

                }
            }

            // [SAM-params updating]
            if (RX.UI_DemodType == 9)
            {

                if ((RX.HW_SAMLockFilter != RX.UI_SAMLockFilter) || (RX.HW_SAMLockBw != RX.UI_SAMLockBw) || (RX.HW_SAMSpeed != RX.UI_SAMSpeed) || (RX.ForceSettings))
                {
                    RX.HW_SAMLockFilter = RX.UI_SAMLockFilter;
                    RX.HW_SAMLockBw = RX.UI_SAMLockBw;
                    RX.HW_SAMSpeed = RX.UI_SAMSpeed;
                    // Same PLL command as ECSS, used while the demodulation type is 9 and with the
                    // bandwidth unchanged.
                    Management.CmdSetPllParam(HwFlux.FluxIdx, RX.RxIdx, RX.UI_SAMLockFilter, RX.UI_SAMLockBw, RX.UI_SAMSpeed);
                }
            }

            // [Spectrum mode updating]
            if ((RX.HW_SpectrumType != RX.UI_SpectrumType) || (RX.ForceSettings))
            {
                RX.HW_SpectrumType = RX.UI_SpectrumType;
                Management.SetSpectrumMode(RX);
            }

            // [SSB filter parmeteres updating]
            if ((RX.HW_SSBFilterStart != RX.UI_SSBFilterStart) || (RX.ForceSettings))
            {
                RX.HW_SSBFilterStart = RX.UI_SSBFilterStart;
                Management.SetSSBFilterStart(RX);
            }

            // [Filter bandwodth updating]
            if ((RX.HW_FilterBW != RX.UI_FilterBW) || (RX.ForceSettings))
            {
                RX.HW_FilterBW = RX.UI_FilterBW;
                Management.SetFilterBW(RX);
            }

            // [Input gain updating]
            if ((RX.HW_InputGain != RX.UI_InputGain) || (RX.ForceSettings))
            {
                RX.HW_InputGain = RX.UI_InputGain;
                Management.SetInputGain(RX);
            }

            // [AGC-response type updating]
            if ((RX.HW_AgcType != RX.UI_AgcType) || (RX.ForceSettings))
            {
                RX.HW_AgcType = RX.UI_AgcType;
                Management.SetAGC(RX);
            }

            // [AGC active state]
            if ((RX.HW_AgcEnabled != RX.UI_AgcEnabled) || (RX.ForceSettings))
            {
                // AGC type and enabled state both go through SetAGC, so when both change, or on a
                // forced pass, SetAGC is called twice.
                RX.HW_AgcEnabled = RX.UI_AgcEnabled;
                Management.SetAGC(RX);
            }


            // [HW-notch1Active status]
            if ((HWFLX.HW_Notch1Enabled != HWFLX.UI_Notch1Enabled) || (RX.ForceSettings)) { HWFLX.HW_Notch1Enabled = HWFLX.UI_Notch1Enabled; Management.SetNotch1(HWFLX); }

            // [HW-notch1DeltaL value] 
            if ((HWFLX.HW_Notch1DeltaL != HWFLX.UI_Notch1DeltaL) || (RX.ForceSettings)) { HWFLX.HW_Notch1DeltaL = HWFLX.UI_Notch1DeltaL; Management.SetNotch1(HWFLX); }

            // [HW-notch1BW value] 
            if ((HWFLX.HW_Notch1BW != HWFLX.UI_Notch1BW) || (RX.ForceSettings)) { HWFLX.HW_Notch1BW = HWFLX.UI_Notch1BW; Management.SetNotch1(HWFLX); }

            // [HW-notch2Active status]
            if ((HWFLX.HW_Notch2Enabled != HWFLX.UI_Notch2Enabled) || (RX.ForceSettings)) { HWFLX.HW_Notch2Enabled = HWFLX.UI_Notch2Enabled; Management.SetNotch2(HWFLX); }

            // [HW-notch2DeltaL value] 
            if ((HWFLX.HW_Notch2DeltaL != HWFLX.UI_Notch2DeltaL) || (RX.ForceSettings)) { HWFLX.HW_Notch2DeltaL = HWFLX.UI_Notch2DeltaL; Management.SetNotch2(HWFLX); }

            // [HW-notch2BW value] 
            if ((HWFLX.HW_Notch2BW != HWFLX.UI_Notch2BW) || (RX.ForceSettings)) { HWFLX.HW_Notch2BW = HWFLX.UI_Notch2BW; Management.SetNotch2(HWFLX); }


            // [update the window type] 
            if ((HW_Window != UI_Window) || (RX.ForceSettings)) { HW_Window = UI_Window; Management.SetWindow(UI_Window); }

            // [CW parameters] 
            if ((HW_CwBfoFreq != UI_CwBfoFreq) || (HW_CwShDeltaFreq != UI_CwShDeltaFreq) || (RX.HW_CwReverse != RX.UI_CwReverse) || (RX.ForceSettings))
            {
                HW_CwBfoFreq = UI_CwBfoFreq;
                HW_CwShDeltaFreq = UI_CwShDeltaFreq;
                RX.HW_CwReverse = RX.UI_CwReverse;
                Management.SetCwParam(RX.FluxIdx, RX.RxIdx, HW_CwBfoFreq, HW_CwShDeltaFreq, RX.HW_CwReverse);
                // The BFO and shift frequencies are form fields while the reverse flag belongs to
                // RX. A change in any of the three resends all three, and EnableSetDemodFormCenter
                // is raised after each send.
                EnableSetDemodFormCenter = true;
            }


            // [Setting the time constants of the AGC]
            if ((AgcParam.HW_AgcFastAttack != AgcParam.UI_AgcFastAttack) || (AgcParam.HW_AgcFastDecay != AgcParam.UI_AgcFastDecay) || (AgcParam.HW_AgcMedAttack != AgcParam.UI_AgcMedAttack)
                || (AgcParam.HW_AgcMedDecay != AgcParam.UI_AgcMedDecay) || (AgcParam.HW_AgcSlowAttack != AgcParam.UI_AgcSlowAttack) || (AgcParam.HW_AgcSlowDecay != AgcParam.UI_AgcSlowDecay) || (RX.ForceSettings))
            {
                AgcParam.HW_AgcFastAttack = AgcParam.UI_AgcFastAttack;
                AgcParam.HW_AgcFastDecay = AgcParam.UI_AgcFastDecay;
                AgcParam.HW_AgcMedAttack = AgcParam.UI_AgcMedAttack;
                AgcParam.HW_AgcMedDecay = AgcParam.UI_AgcMedDecay;
                AgcParam.HW_AgcSlowAttack = AgcParam.UI_AgcSlowAttack;
                AgcParam.HW_AgcSlowDecay = AgcParam.UI_AgcSlowDecay;
                // A difference in any one of the six time constants copies all six and sends them
                // in a single SetAgcParam call.
                Management.SetAgcParam(RX.FluxIdx, RX.RxIdx, AgcParam);
            }


            // [FDM-DUO]         
            if (DeviceName == "FDM-DUO")
            {
                // [LP30Mhz Commutation]         
                if ((HW_LP30MHZ != UI_LP30MHZ) || (RX.ForceSettings)) { HW_LP30MHZ = UI_LP30MHZ; Management.CmdCATSetLP(UI_LP30MHZ); Management.SetLP30MHZ(UI_LP30MHZ, DeviceName, (int)HwFlux.UI_LoFreq); }

                // [Att20dB DUO Commutation]            
                if ((HW_Att20DB != UI_Att20DB) || (RX.ForceSettings)) { HW_Att20DB = UI_Att20DB; Management.CmdCATSetAtt(HW_Att20DB); Management.SetAtt20DB(HW_Att20DB); }

                // [additional control]
                if (FDMDuoForceLpCommand == true) { FDMDuoForceLpCommand = false; Management.SetLP30MHZ(UI_LP30MHZ, DeviceName, (int)HwFlux.UI_LoFreq); }
                // The DUO Force flags resend only the direct LP30 or 20 dB attenuator setting,
                // without the CAT command, and are cleared as they are used.
                if (FDMDuoForceAttCommand == true) { FDMDuoForceAttCommand = false; Management.SetAtt20DB(HW_Att20DB); }
            }
            else if (DeviceName == "FDM-DUOr") // [DUOr]
            {
                // [AttDUOr Commutation]    
                if ((HW_AttDUOrr != UI_AttDUOrr) || (RX.ForceSettings)) { HW_AttDUOrr = UI_AttDUOrr; Management.CmdCATSetAttDUOr(HW_AttDUOrr); Management.SetAttDUOr(HW_AttDUOrr); }

                // [additional control]
                if (FDMDuoForceAttCommand == true) { FDMDuoForceAttCommand = false; Management.SetAttDUOr(HW_AttDUOrr); }
            }
            else if (DeviceName == "FDM-S3")
            {
                // s3 vs dcm attenuation changed
                if (S3DcmProp.Work_PBA != S3DcmProp.Work_PBA_old)
                {
                    S3DcmProp.Work_PBA_old = S3DcmProp.Work_PBA;
                    // Work_PBA_old follows Work_PBA even when the DCM is not in use, so a value
                    // changed while the DCM is off is not sent later unless it changes again. When
                    // the DCM has just been entered in this pass, the value set from the combo box
                    // is sent here.
                    if ((S3DcmProp.Config_Enabled) && (S3DcmProp.Work_ConnectionOpen) && (S3DcmProp.Work_UseDCM))
                    {
                        byte retCode2 = EVRIVEX_S3DCM_SetPreBypAtt(S3DcmProp.Work_PBA);
                        Log("DCMS3", "SetPreBypAtt(" + S3DcmProp.Work_PBA.ToString() + ") " + S3DCM_GetCodeDescription(retCode2));

                    }
                }


                // [ATT value]
                if ((HW_AttS3 != UI_AttS3) || (RX.ForceSettings))
                {
                    HW_AttS3 = UI_AttS3;
                    // The attenuator and preamp are sent separately on change or on a forced pass;
                    // a DCM crossing earlier in this pass may just have changed both UI_ values.
                    Management.SetAttS3(HW_AttS3);
                }

                // [PREAMP active state]
                if ((HW_PreampOn != UI_PreampOn) || (RX.ForceSettings))
                {
                    HW_PreampOn = UI_PreampOn;
                    Management.SetPreamplifier(HW_PreampOn);
                }


                // [Antenna selection]
                if ((HW_AntennaIndex != UI_AntennaIndex) || (RX.ForceSettings)) { HW_AntennaIndex = UI_AntennaIndex; Management.SetAntenna(HW_AntennaIndex); }

                //--------------------------------------
                //! Select FPGA ADC dither.
                if (UI_ADC_Dither != HW_ADC_Dither)
                {
                    HW_ADC_Dither = UI_ADC_Dither;
                    // Dither, ADC sampling rate and recording thread speed ignore ForceSettings
                    // and are sent only when they change.
                    Management.SetADCdither(DeviceName, UI_ADC_Dither);
                }

                //! Select freq sampling to ADC.
                if (UI_ADC_Fs != HW_ADC_Fs)
                {
                    HW_ADC_Fs = UI_ADC_Fs;
                    Management.SetADCfs(DeviceName, UI_ADC_Fs);
                }


                //! Recording ExtIO thread speed
                if (UI_RecExtIOThreadSpeedIdx != HW_RecExtIOThreadSpeedIdx)
                {
                    HW_RecExtIOThreadSpeedIdx = UI_RecExtIOThreadSpeedIdx;
                    Management.CmdSetRecordingS3ExtIODllThreadSpeed(DeviceName, ExtIODllVersion_S3, UI_RecExtIOThreadSpeedIdx);
                }


                // SET HW_Bias2_Dcm               
                if ((UI_Bias2_Dcm != HW_Bias2_Dcm) && (S3DcmProp.Work_ConnectionOpen))
                {
                    // DCM bias2 waits while the DCM connection is closed: HW_ stays behind and the
                    // change goes out once the connection opens. The bias LED is set only when
                    // SetBias returns 0: green if either bias2 output is on, red if both are off.
                    HW_Bias2_Dcm = UI_Bias2_Dcm;

                    // Update led 2
                    byte in_enable = (HW_Bias2_Dcm == 1) ? (byte)1 : (byte)0;
                    byte retCode = EVRIVEX_S3DCM_SetBias(in_enable);
                    Log("DCMS3", "SetBias(" + HW_Bias2_Dcm.ToString() + ") " + S3DCM_GetCodeDescription(retCode));

                    if (retCode == 0)
                    {
                        if ((HW_Bias2_Vhf == 1) || (HW_Bias2_Dcm == 1))
                        {
                            Management.Cmd_SetS3BiasLed(DeviceName, DeviceHwVersion, ExtIODllVersion_S3, 1); // green
                        }
                        else
                        {
                            Management.Cmd_SetS3BiasLed(DeviceName, DeviceHwVersion, ExtIODllVersion_S3, 2); // red
                        }
                    }

                }

                // SET HW_Bias2_Vhf                
                if (UI_Bias2_Vhf != HW_Bias2_Vhf)
                {
                    HW_Bias2_Vhf = UI_Bias2_Vhf;
                    Management.CmdSetVhfBias2(DeviceName, ExtIODllVersion_S3, UI_Bias2_Vhf);

                    // After a VHF bias2 change the LED is only turned green, and only when VHF
                    // bias2 is off and DCM bias2 is on; every other combination leaves the LED as
                    // it was. Example: VHF 0 with DCM 1 gives green.
                    if ((HW_Bias2_Vhf == 0) && (HW_Bias2_Dcm == 1))
                    {
                        Management.Cmd_SetS3BiasLed(DeviceName, DeviceHwVersion, ExtIODllVersion_S3, 1); // green
                    }

                }

                // SET HW_Bias1_Hf                 
                if (UI_Bias1_Hf != HW_Bias1_Hf)
                {
                    HW_Bias1_Hf = UI_Bias1_Hf;
                    Management.CmdSetHfBias1(DeviceName, ExtIODllVersion_S3, UI_Bias1_Hf);
                }


                //--------------------------------------
                // GPS-DO CBMENU REQUEST CALLBACK
                if (S3Gps_StateReq > 1)
                {

                    // bufer data
                    byte[] buffer;

                    // A request value above 1 is pending: 2 asks for the 64-byte configuration,
                    // any other value for the 8-byte state. Afterwards it is set back to 1 whether
                    // or not the read succeeded, so each request is handled once.
                    if (S3Gps_StateReq == 2)
                    {
                        // receives GPSDO configuration (64B)
                        buffer = new byte[64];
                    }
                    else
                    {
                        // receives GPSDO state (8B)
                        buffer = new byte[8];
                    }
                    Array.Clear(buffer, 0, buffer.Length); // cleaning


                    int retCode = Management.GetS3GPSData(DeviceName, CyUsbFwVers, UI_HWverStr, S3Gps_StateReq, ref buffer);


                    if (retCode == 0)
                    {

                        int stateOffset = 0;
                        bool versionPanel = false;
                        bool statePanel = false;
                        Color ColorKo2 = Color.Silver;

                        // Request 2 fills the version fields and finds the clock byte at index 14;
                        // request 3 finds it at index 0. Any other value reaches UpdateS3GpsState
                        // with neither panel filled and the colour left Silver.
                        if (S3Gps_StateReq == 2)
                        {
                            // 1.Firmware & hardware version; serialNumber 
                            stateOffset = 14;
                            versionPanel = true;
                            statePanel = true;

                        }
                        else if (S3Gps_StateReq == 3)
                        {
                            // 2.GPSDO state (current)
                            stateOffset = 0;
                            versionPanel = false;
                            statePanel = true;
                        }


                        if (versionPanel)
                        {
                            // Each version is built from two bytes as "major.minor": bytes 1 and 4
                            // give "1.4". The serial number is 16 ASCII bytes from index 40 with
                            // trailing spaces removed; if that conversion throws,
                            // S3Gps_SerialNumberStr keeps its previous value.
                            S3Gps_FwVerStr = buffer[0].ToString() + "." + buffer[1].ToString();
                            S3Gps_HwVerStr = buffer[2].ToString() + "." + buffer[3].ToString();
                            try
                            {
                                char[] charsToTrim = { ' ' };
                                S3Gps_SerialNumberStr = Encoding.ASCII.GetString(buffer, 40, 16).TrimEnd(charsToTrim);
                            }
                            catch
                            {

                            }
                        }

                        if (statePanel)
                        {
                            S3Gps_StateStr = "Clock: ";
                            // Clock byte 3 shows "In Hold", 2 "Ext" and 1 "Gnss"; any other value,
                            // including 0, shows "Int".
                            if (buffer[stateOffset] == 3)
                            {
                                S3Gps_StateStr += "In Hold";
                            }
                            else if (buffer[stateOffset] == 2)
                            {
                                S3Gps_StateStr += "Ext";
                            }
                            else if (buffer[stateOffset] == 1)
                            {
                                S3Gps_StateStr += "Gnss";
                            }
                            else
                            {
                                S3Gps_StateStr += "Int";
                            }

                            // The PPS byte sits 7 bytes after the clock byte, at index 21 for the
                            // configuration and 7 for the state. It sets the colour only for a
                            // Gnss or Ext clock: 0 gives red, anything else chartreuse. Example:
                            // state bytes 1,0,0,0,0,0,0,0 show "Clock: Gnss" in red.
                            if (buffer[stateOffset] == 1 || buffer[stateOffset] == 2)
                            {
                                if (buffer[stateOffset + 7] == 0) // no pps available
                                {
                                    ColorKo2 = Color.Red;
                                }
                                else
                                {
                                    ColorKo2 = Color.Chartreuse;
                                }
                            }
                        }

                        // GPSDO state query callback
                        UpdateS3GpsState(ColorKo2);

                    }

                    S3Gps_StateReq = 1;
                }


            }
            else
            {
                //--------------------------------------
                // [FDM-S1 / FDM-S2: preselector]
                // LP30MHZ Commutation - Y9
                if ((HW_LP30MHZ != UI_LP30MHZ) || (RX.ForceSettings)) { HW_LP30MHZ = UI_LP30MHZ; Management.SetLP30MHZ(HW_LP30MHZ, DeviceName, (int)HwFlux.UI_LoFreq); }

                // [Att20dB Attenuator commutation]-> Att Y7
                if ((HW_Att20DB != UI_Att20DB) || (RX.ForceSettings)) { HW_Att20DB = UI_Att20DB; Management.SetAtt20DB(HW_Att20DB); }

                // [FDM-S1 ADC DC correction], from the setup
                if (UI_ADC_Corr != HW_ADC_Corr) { HW_ADC_Corr = UI_ADC_Corr; Management.SetADCdccorr(DeviceName, UI_ADC_Corr); }
            }


            // de-emphasis
            if ((UI_DeEmphType != HW_DeEmphType) || (RX.ForceSettings))
            {
                HW_DeEmphType = UI_DeEmphType;
                // De-emphasis, forced mono and RDS are per-receiver settings addressed by
                // RX.FluxIdx and RX.RxIdx.
                Management.SetDeEmphType(RX.FluxIdx, RX.RxIdx, UI_DeEmphType);
            }


            // [FON/FOFF monomode activation]
            if ((RX.UI_ForceMono != RX.HW_ForceMono) || (RX.ForceSettings))
            {
                RX.HW_ForceMono = RX.UI_ForceMono;
                Management.SetForceMono(RX.FluxIdx, RX.RxIdx, RX.HW_ForceMono);
            }

            // [FON/FOFF RDS activation]
            if ((RX.UI_RdsActive != RX.HW_RdsActive) || (RX.ForceSettings))
            {
                RX.HW_RdsActive = RX.UI_RdsActive;
                Management.SetRdsActive(RX.FluxIdx, RX.RxIdx, RX.HW_RdsActive);
            }



            // [EEPROM Writing serial number]
            if (UI_EnableWrSN != HW_EnableWrSN)
            {
                // A true UI_ flag against a false HW_ flag acts as a one-shot request: both are
                // reset to false and the action runs once. The serial-number read and the table
                // write and read below use the same scheme.
                UI_EnableWrSN = false;
                HW_EnableWrSN = UI_EnableWrSN;

                Management.ExeWrSN(UI_SerialNumberStr);

            }

            // [reading serial number in form]
            if (UI_EnableRdSN != HW_EnableRdSN)
            {
                // only visual
                UI_EnableRdSN = false;
                HW_EnableRdSN = UI_EnableRdSN;

                // The read request calls the form's ExeRdSN; the other three requests go through
                // Management.
                ExeRdSN();

            }


            // [EEPROM Writing Y9 FP Tables & global offset]
            if (UI_EnableWrTabAD != HW_EnableWrTabAD)
            {
                UI_EnableWrTabAD = false;
                HW_EnableWrTabAD = UI_EnableWrTabAD;
                Management.ExeWrTabAD();
            }

            // [reading y9 FP Tables & global offset]
            if (UI_EnableRdTabAD != HW_EnableRdTabAD)
            {
                // only visual
                UI_EnableRdTabAD = false;
                HW_EnableRdTabAD = UI_EnableRdTabAD;
                Management.ExeRdTabAD();

            }


            //! [Offset Writting in form (friendly)]
            if (UI_WrFreqOffset != HW_WrFreqOffset)
            {
                // The request is cleared by setting UI_WrFreqOffset back to HW_WrFreqOffset; the
                // value sent is the form's FreqOffset field, not a UI_/HW_ value.
                UI_WrFreqOffset = HW_WrFreqOffset;
                Management.SetFreqOffset(FreqOffset);
            }


            //! [Frequency offset activation/deactivation]
            if (UI_EnableOffset != HW_EnableOffset)
            {
                // Same scheme for enabling the offset; the value sent is FreqOffsetEnabled.
                UI_EnableOffset = HW_EnableOffset;
                Management.SetOffsetEnabled(FreqOffsetEnabled);
            }

            // [mute state]
            if (HwFlux.UI_Mute != HwFlux.HW_Mute) { HwFlux.UI_Mute = HwFlux.HW_Mute; Management.CmdSetAgcState(HwFlux.HW_Mute); }

            foreach (VRX vrx in HwFlux.VRXVector)
            {
                // [Sampler audio volume setting (mute  & no mute)]
                if ((vrx.UI_AudioOutVolume != vrx.HW_AudioOutVolume) || (vrx.HW_MuteStatus != vrx.UI_MuteStatus) || (vrx.HW_AudioPan != vrx.UI_AudioPan) || (UI_AudioOff != HW_AudioOff) || (vrx.ForceSettings))
                {
                    // The main volume is sent only while the sound card is in use and working;
                    // otherwise HW_AudioOutVolume stays behind and the block is re-entered every
                    // pass. In ClientMode HW_ is updated but no command is sent.
                    if (UseSoundcard && SoundCardOK)
                    {

                        vrx.HW_AudioOutVolume = vrx.UI_AudioOutVolume;
                        if (ClientMode == false) Management.CmdSetAudioVolume(vrx, 1, AudioOutDeviceId, vrx.HW_AudioOutVolume, UI_AudioOff, AudioVolumePrescaler);

                    }
                }

                // [Sampler audio volume aux setting (mute  & no mute)]
                if ((vrx.UI_AudioOutVolume2 != vrx.HW_AudioOutVolume2) || (vrx.HW_AudioPan != vrx.UI_AudioPan) || (UI_AudioOff != HW_AudioOff) || (vrx.ForceSettings))
                {
                    // The aux output uses the VRX's own UseSoundcard2 and AudioVolumePrescaler2,
                    // and its trigger does not include mute status.
                    if (vrx.UseSoundcard2 && SoundCardOK)
                    {
                        vrx.HW_AudioOutVolume2 = vrx.UI_AudioOutVolume2;
                        if (ClientMode == false) Management.CmdSetAudioVolume(vrx, 2, AudioOutDeviceId, vrx.HW_AudioOutVolume2, UI_AudioOff, AudioVolumePrescaler2);
                    }
                }

                // pan setting ( no dac feeding needed)
                vrx.HW_MuteStatus = vrx.UI_MuteStatus;
                // Mute and pan are copied after both volume checks, so a mute or pan change
                // triggers the volume commands in this pass only.
                vrx.HW_AudioPan = vrx.UI_AudioPan;
            }

            if (UI_AudioOff != HW_AudioOff)
            {
                // HW_AudioOff is updated after the loop, so every VRX in the loop sees the change
                // of UI_AudioOff.
                HW_AudioOff = UI_AudioOff;
            }


            // [Hardware offsets in service mode]
            if (ServiceFlag && (DeviceName != "FDM-S3"))
            {
                // In service mode each offset is compared and sent with its index: 0 to 4 are
                // GlbOffset, AttOffset, LP30Offset, PreOffset and SwOffset, and 5 (Att2Offset) is
                // sent only for the DUOr.
                if (FdmHwOffsets.UI_GlbOffset != FdmHwOffsets.HW_GlbOffset) { FdmHwOffsets.HW_GlbOffset = FdmHwOffsets.UI_GlbOffset; Management.SetHwOffset(0, FdmHwOffsets.UI_GlbOffset); }
                if (FdmHwOffsets.UI_AttOffset != FdmHwOffsets.HW_AttOffset) { FdmHwOffsets.HW_AttOffset = FdmHwOffsets.UI_AttOffset; Management.SetHwOffset(1, FdmHwOffsets.UI_AttOffset); }
                if (FdmHwOffsets.UI_LP30Offset != FdmHwOffsets.HW_LP30Offset) { FdmHwOffsets.HW_LP30Offset = FdmHwOffsets.UI_LP30Offset; Management.SetHwOffset(2, FdmHwOffsets.UI_LP30Offset); }
                if (FdmHwOffsets.UI_PreOffset != FdmHwOffsets.HW_PreOffset) { FdmHwOffsets.HW_PreOffset = FdmHwOffsets.UI_PreOffset; Management.SetHwOffset(3, FdmHwOffsets.UI_PreOffset); }
                if (FdmHwOffsets.UI_SwOffset != FdmHwOffsets.HW_SwOffset) { FdmHwOffsets.HW_SwOffset = FdmHwOffsets.UI_SwOffset; Management.SetHwOffset(4, FdmHwOffsets.UI_SwOffset); }
                if ((DeviceName == "FDM-DUOr") && (FdmHwOffsets.UI_Att2Offset != FdmHwOffsets.HW_Att2Offset)) { FdmHwOffsets.HW_Att2Offset = FdmHwOffsets.UI_Att2Offset; Management.SetHwOffset(5, FdmHwOffsets.UI_Att2Offset); }

                // [store the selected offset]
                if (FlgWriteOffset > -1)
                {
                    // FlgWriteOffset selects one offset to store and -1 means none. The stored
                    // value is the UI_ value. After any index, including one with no case, the
                    // flag returns to -1; on devices other than the DUOr, index 5 stores nothing.
                    switch (FlgWriteOffset)
                    {
                        case 0:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_GlbOffset);
                            break;
                        case 1:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_AttOffset);
                            break;
                        case 2:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_LP30Offset);
                            break;
                        case 3:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_PreOffset);
                            break;
                        case 4:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_SwOffset);
                            break;
                        case 5:
                            if (DeviceName == "FDM-DUOr") Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_Att2Offset);
                            break;
                    }
                    FlgWriteOffset = -1;
                }
            }
            else if (ServiceFlag && (DeviceName == "FDM-S3"))
            {
                // The S3 uses the same scheme with indices 0 to 10, where 5 to 10 are Att2Offset,
                // FmFilOffset, AttVhfOffset, Att2VhfOffset, Pre2VhfOffset and DcmOffset.
                if (FdmHwOffsets.UI_GlbOffset != FdmHwOffsets.HW_GlbOffset) { FdmHwOffsets.HW_GlbOffset = FdmHwOffsets.UI_GlbOffset; Management.SetHwOffset(0, FdmHwOffsets.UI_GlbOffset); }
                if (FdmHwOffsets.UI_AttOffset != FdmHwOffsets.HW_AttOffset) { FdmHwOffsets.HW_AttOffset = FdmHwOffsets.UI_AttOffset; Management.SetHwOffset(1, FdmHwOffsets.UI_AttOffset); }
                if (FdmHwOffsets.UI_LP30Offset != FdmHwOffsets.HW_LP30Offset) { FdmHwOffsets.HW_LP30Offset = FdmHwOffsets.UI_LP30Offset; Management.SetHwOffset(2, FdmHwOffsets.UI_LP30Offset); }
                if (FdmHwOffsets.UI_PreOffset != FdmHwOffsets.HW_PreOffset) { FdmHwOffsets.HW_PreOffset = FdmHwOffsets.UI_PreOffset; Management.SetHwOffset(3, FdmHwOffsets.UI_PreOffset); }
                if (FdmHwOffsets.UI_SwOffset != FdmHwOffsets.HW_SwOffset) { FdmHwOffsets.HW_SwOffset = FdmHwOffsets.UI_SwOffset; Management.SetHwOffset(4, FdmHwOffsets.UI_SwOffset); }
                if (FdmHwOffsets.UI_Att2Offset != FdmHwOffsets.HW_Att2Offset) { FdmHwOffsets.HW_Att2Offset = FdmHwOffsets.UI_Att2Offset; Management.SetHwOffset(5, FdmHwOffsets.UI_Att2Offset); }
                if (FdmHwOffsets.UI_FmFilOffset != FdmHwOffsets.HW_FmFilOffset) { FdmHwOffsets.HW_FmFilOffset = FdmHwOffsets.UI_FmFilOffset; Management.SetHwOffset(6, FdmHwOffsets.UI_FmFilOffset); }
                if (FdmHwOffsets.UI_AttVhfOffset != FdmHwOffsets.HW_AttVhfOffset) { FdmHwOffsets.HW_AttVhfOffset = FdmHwOffsets.UI_AttVhfOffset; Management.SetHwOffset(7, FdmHwOffsets.UI_AttVhfOffset); }
                if (FdmHwOffsets.UI_Att2VhfOffset != FdmHwOffsets.HW_Att2VhfOffset) { FdmHwOffsets.HW_Att2VhfOffset = FdmHwOffsets.UI_Att2VhfOffset; Management.SetHwOffset(8, FdmHwOffsets.UI_Att2VhfOffset); }
                if (FdmHwOffsets.UI_Pre2VhfOffset != FdmHwOffsets.HW_Pre2VhfOffset) { FdmHwOffsets.HW_Pre2VhfOffset = FdmHwOffsets.UI_Pre2VhfOffset; Management.SetHwOffset(9, FdmHwOffsets.UI_Pre2VhfOffset); }
                if (FdmHwOffsets.UI_DcmOffset != FdmHwOffsets.HW_DcmOffset) { FdmHwOffsets.HW_DcmOffset = FdmHwOffsets.UI_DcmOffset; Management.SetHwOffset(10, FdmHwOffsets.UI_DcmOffset); }

                // [store the selected offset]
                if (FlgWriteOffset > -1)
                {
                    // Same store-and-reset rule, covering all eleven S3 indices.
                    switch (FlgWriteOffset)
                    {
                        case 0:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_GlbOffset);
                            break;
                        case 1:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_AttOffset);
                            break;
                        case 2:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_LP30Offset);
                            break;
                        case 3:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_PreOffset);
                            break;
                        case 4:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_SwOffset);
                            break;
                        case 5:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_Att2Offset);
                            break;
                        case 6:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_FmFilOffset);
                            break;
                        case 7:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_AttVhfOffset);
                            break;
                        case 8:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_Att2VhfOffset);
                            break;
                        case 9:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_Pre2VhfOffset);
                            break;
                        case 10:
                            Management.StoreHwOffset(FlgWriteOffset, FdmHwOffsets.UI_DcmOffset);
                            break;
                    }
                    FlgWriteOffset = -1;
                }
            }


            // [Mute control of FDM-S2 Ext ports: EXT. RX & TX_&_RX]
            if ((ForceExtIOSettings) || (UI_ExtIO != HW_ExtIO))
            {
                HW_ExtIO = UI_ExtIO;
                // On the S3 the UI_ExtIO value goes to the HF preselector call, on other devices
                // to the external I/O command. ForceExtIOSettings forces one resend and is cleared
                // here.
                if (DeviceName == "FDM-S3")
                {
                    Management.SetPreselHf(UI_ExtIO);
                }
                else
                {
                    Management.CmdSetExtIo(UI_ExtIO);
                }

                if (ForceExtIOSettings) ForceExtIOSettings = false;
            }



            // [SAM/ECSS/ : DENOISER  ENABLE ]
            if ((RX.UI_DenoiserActive != RX.HW_DenoiserActive) || (RX.ForceSettings))
            {
                RX.HW_DenoiserActive = RX.UI_DenoiserActive;
                // Denoiser and autonotch are per-receiver switches that follow the usual
                // compare-or-force rule.
                Management.SetDenoiserEnabled(RX.FluxIdx, RX.RxIdx, RX.UI_DenoiserActive);
            }



            // [SAM/ECSS/ :AUTONOTCH ENABLE ]
            if ((RX.UI_AutoNotchActive != RX.HW_AutoNotchActive) || (RX.ForceSettings))
            {
                RX.HW_AutoNotchActive = RX.UI_AutoNotchActive;
                Management.SetAutoNotchEnabled(RX.FluxIdx, RX.RxIdx, RX.UI_AutoNotchActive);
            }


            // [VRx CORE...]
            {

                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {

                    // [SQUELCH SET]
                    if (VRXStatusVector[i] != VRXButtonStatus.Off)
                    {
                        // The squelch level is sent only for VRXs whose button status is not Off;
                        // a change on an Off VRX stays pending until it is switched on. The force
                        // flag tested is RX's, not each VRX's.
                        if ((HwFlux.VRXVector[i].UI_SquelchValue != HwFlux.VRXVector[i].HW_SquelchValue) || (RX.ForceSettings))
                        {
                            HwFlux.VRXVector[i].HW_SquelchValue = HwFlux.VRXVector[i].UI_SquelchValue;
                            Management.SetSquelchValue(HwFlux.VRXVector[i].FluxIdx, HwFlux.VRXVector[i].RxIdx, HwFlux.VRXVector[i].UI_SquelchValue);
                        }
                    }
                }
            }


            // [NB Commutation Graphic and  Parameter]
            if ((HwFlux.HW_NBActive != HwFlux.UI_NBActive) || (HwFlux.HW_NBValue != HwFlux.UI_NBValue) || (RX.ForceSettings))
            {
                HwFlux.HW_NBActive = HwFlux.UI_NBActive;
                HwFlux.HW_NBValue = HwFlux.UI_NBValue;
                // Noise blanker state and level are flux-wide and sent together, addressed by
                // RX.FluxIdx.
                Management.SetNBParam(RX.FluxIdx, HwFlux.UI_NBActive, HwFlux.UI_NBValue);
            }


            // [NR GLOBAL Parameters UPDATING]
            if ((RX.UI_NRBarVal != RX.HW_NRBarVal) || (RX.ForceSettings)) { RX.HW_NRBarVal = RX.UI_NRBarVal; Management.SetNrParam(RX.FluxIdx, RX.RxIdx, RX.UI_NRBarVal); }

            // [AN Parameter UPDATING]
            if ((RX.UI_ANBarVal != RX.HW_ANBarVal) || (RX.ForceSettings)) { RX.HW_ANBarVal = RX.UI_ANBarVal; Management.SetAnParam(RX.FluxIdx, RX.RxIdx, RX.UI_ANBarVal, 1000, 3000, 1000); }


            // [Hardware version]
            if (UI_EnableRdHWver != HW_EnableRdHWver)
            {
                // The read fills UI_HWverStr through ref and refreshes the text box only when it
                // returns 0. UI_EnableRdHWver is cleared either way and HW_EnableRdHWver is left
                // as it is.
                if (Management.RdEEpromHwVers(ref UI_HWverStr) == 0) UpdateTxtHWver();

                // form
                UI_EnableRdHWver = false;


            }

            // [Hardware version writing]
            if (UI_EnableWrHWver != HW_EnableWrHWver)
            {
                // Writes UI_HWverStr once; the request flag is cleared without checking the
                // result.
                Management.WrEEpromHwVers(UI_HWverStr);
                UI_EnableWrHWver = false;
            }



            // [FIXED GAIN PARAMETER UPDATING - Whole reception system]
            if ((RX.UI_GainBarVal != RX.HW_GainBarVal) || (RX.ForceSettings))
            {
                RX.HW_GainBarVal = RX.UI_GainBarVal;
                // The stored gain goes out with barGain's range: the shared bar shows the threshold
                // while an AGC is on.
                Management.SetManGainValue(RX.FluxIdx, RX.RxIdx, RX.UI_GainBarVal, barGain.Minimum, barGain.Maximum);

            }

            // [AGC GLOBAL GAIN PARAMETER UPDATING]
            if ((RX.UI_AgcThrBarVal != RX.HW_AgcThrBarVal) || (RX.ForceSettings))
            {

                RX.HW_AgcThrBarVal = RX.UI_AgcThrBarVal;
                // The AGC threshold is scaled with the same barGain range as the manual gain.
                Management.SetAgcThrValue(RX.FluxIdx, RX.RxIdx, RX.UI_AgcThrBarVal, barGain.Minimum, barGain.Maximum);
            }


            // Runs on every pass unless CAT or the RS232 interface is active.
            if ((!ActiveRx.CAT_Active) && (!AorInterface.RS232Enabled))
            {
                // Lost limits after set iq plot...
                RestorePlotLimit();
            }


            //AUDIO FILTER 
            if ((RX.UI_AudioFilterStart != RX.HW_AudioFilterStart) || (RX.UI_AudioFilterStop != RX.HW_AudioFilterStop) || (RX.ForceSettings))
            {
                RX.HW_AudioFilterStart = RX.UI_AudioFilterStart;
                RX.HW_AudioFilterStop = RX.UI_AudioFilterStop;

                // Start and stop are compared together and sent in one call.
                Management.CmdSetAudioFilter(RX);
            }


            // [Global rtty bfo param]
            if ((UI_RttyBfo != HW_RttyBfo) || (RX.ForceSettings))
            {
                HW_RttyBfo = UI_RttyBfo;
                // The RTTY BFO is a form-level value sent for RX.
                Management.CmdSetRttyBfo(RX, UI_RttyBfo);
            }



            // [Squelch-green active-disable] 
            for (int i2 = 0; i2 < HwFlux.VRXVector.Length; i2++)
            {
                // [action if some rx has vstatus enabled]
                if (VRXStatusVector[i2] != VRXButtonStatus.Off)
                {
                    // The squelch on/off state follows the same Off-status rule as the squelch
                    // level loop above.
                    if ((HwFlux.VRXVector[i2].HW_SquelchActive != HwFlux.VRXVector[i2].UI_SquelchActive) || (RX.ForceSettings))
                    {
                        HwFlux.VRXVector[i2].HW_SquelchActive = HwFlux.VRXVector[i2].UI_SquelchActive;
                        Management.CmdSetSquelchActive(HwFlux.VRXVector[i2]);
                    }
                }
            }



            // [DRM channel]
            if (HW_DRM_Channel != UI_DRM_Channel)
            {
                HW_DRM_Channel = UI_DRM_Channel;
                // The DRM channel ignores ForceSettings and is sent only when it changes.
                Management.CmdSetDrmChannel(RX.FluxIdx, RX.RxIdx, UI_DRM_Channel);
            }

            // [SET RF GAIN LEVEL (ONLY DUO)]
            if ((RX.HW_Dres != RX.UI_Dres) || (RX.HW_DresVal != RX.UI_DresVal) || (RX.ForceSettings))
            {
                // The command goes out before HW_ is updated; Dres and its value are compared and
                // sent as a pair.
                Management.CmdSetDres(RX.FluxIdx, RX.RxIdx, RX.UI_Dres, RX.UI_DresVal);
                RX.HW_Dres = RX.UI_Dres;
                RX.HW_DresVal = RX.UI_DresVal;
            }

            // [SET RF GAIN LEVEL (FDM-S3)]
            if (RFGainEnabled)
            {
                // Checked only while RFGainEnabled; a change made while disabled stays pending,
                // because HW_ is not updated, and is sent once it is enabled.
                if ((UI_RFGain != HW_RFGain) || (RX.ForceSettings))
                {
                    HW_RFGain = UI_RFGain;
                    Management.CmdSetRfGain((byte)UI_RFGain);
                }
            }



            // [BIT for force settings]

            if (RX.ForceSettings) RX.ForceSettings = false;

            // Each VRX's force flag is cleared too, so a forced pass resends once. These clears
            // must stay after every block that reads the flags.
            foreach (VRX usr_vrx in HwFlux.VRXVector)
            {
                if (usr_vrx.ForceSettings) usr_vrx.ForceSettings = false;
            }

            // PanAdapterIFChanged is also one-shot; its only use is forcing the LO block above.
            if (PanAdapterIFChanged) PanAdapterIFChanged = false;

        }

    }
}
