/*
 * Runs one pass of the receiver form's periodic display update. On every call it updates the
 * S-meter and transmit mute, recomputes each receiver's filter passband for the plotter, waterfall
 * and open demodulator forms, redraws the displays and applies pending CAT frequency requests. The
 * heavier status-bar work (tune-span scroll bar, notches, record/play state, overrange and squelch
 * indicators, LO label) runs only when UIRefreshCounter reaches zero, which happens once every
 * nine calls. The StartTuning1/StopTuning1/StartTuning2/StopTuning2 fields are written near the
 * end of a pass and read by the status section of a later pass, so the status bar's tune span lags
 * the active receiver by at least one call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;


namespace MiraLin
{
    public partial class RX2 : System.Windows.Forms.Form, IRemoteCmd
    {
        /// <summary>
        /// Performs one refresh pass; RefreshWaterfall only controls whether the waterfall and
        /// range control are redrawn at the end, while the plotter is redrawn on every call.
        /// </summary>
        private void TimerRoutine(bool RefreshWaterfall)
        {
            // Stays empty only during file playback when FileRecordingMode is not 0, 1 or 2; then
            // the LO label is set to an empty string.
            string strLO = "";
            double NotchLocalFreq1, NotchLocalFreq2;
            string NotchLocalUnit;
            int PlayPos = 0;
            TimeSpan PlayPosTS;

            // Reused as the per-receiver loop variable in the demod-form loop and in the CAT loop.
            VRX RX;

            #region core ptoc sdr code

            //BEGIN ##### SDR sample   STATUS BAR SECTION ######


            if (UIRefreshCounter == 0)
            {
                // FILTER BANDWIDTH CALCULATIONS

                if (comboMode.Text == "DSB")
                {
                    // In DSB the scroll bar span runs from the first span's start to the second
                    // span's stop, covering both sides. Refresh is called only when a bound
                    // actually changed, so an unchanged span costs no redraw.
                    if (freqScrollBar3.StartTuneSpan != StartTuning1 ||
                        freqScrollBar3.StopTuneSpan != StopTuning2)
                    {
                        freqScrollBar3.StartTuneSpan = StartTuning1;
                        freqScrollBar3.StopTuneSpan = StopTuning2;
                        freqScrollBar3.Refresh();
                    }
                }
                else if (comboMode.Text == "ECSS")
                    switch (ActiveRx.UI_ECSSType)
                    {
                        // Normal ECSS shows only the first span. An ECSS type other than 0, 1 or 2
                        // leaves the scroll bar span untouched.
                        case 0://Normal
                            if (freqScrollBar3.StartTuneSpan != StartTuning1 ||
                                freqScrollBar3.StopTuneSpan != StopTuning1)
                            {
                                freqScrollBar3.StartTuneSpan = StartTuning1;
                                freqScrollBar3.StopTuneSpan = StopTuning1;
                                freqScrollBar3.Refresh();
                            }
                            break;
                        // Inverted ECSS shows only the second span.
                        case 1://Invert
                            if (freqScrollBar3.StartTuneSpan != StartTuning2 ||
                                freqScrollBar3.StopTuneSpan != StopTuning2)
                            {
                                freqScrollBar3.StartTuneSpan = StartTuning2;
                                freqScrollBar3.StopTuneSpan = StopTuning2;
                                freqScrollBar3.Refresh();
                            }
                            break;
                        // Both sidebands: the span runs from the start of the first span to the
                        // end of the second.
                        case 2://USB + LSB
                            if (freqScrollBar3.StartTuneSpan != StartTuning1 ||
                                freqScrollBar3.StopTuneSpan != StopTuning2)
                            {
                                freqScrollBar3.StartTuneSpan = StartTuning1;
                                freqScrollBar3.StopTuneSpan = StopTuning2;
                                freqScrollBar3.Refresh();
                            }
                            break;
                    }
                else
                {
                    // Every other mode shows the single span StartTuning1..StopTuning1.
                    if (freqScrollBar3.StartTuneSpan != StartTuning1 ||
                        freqScrollBar3.StopTuneSpan != StopTuning1)
                    {
                        freqScrollBar3.StartTuneSpan = StartTuning1;
                        freqScrollBar3.StopTuneSpan = StopTuning1;
                        freqScrollBar3.Refresh();
                    }
                }

                // NOTCH CALCULATIONS

                NotchLocalFreq1 = 0;
                // The value and unit start at zero and empty, so a FreqMeasUnit other than Hz or
                // kHz produces labels showing 0 with no unit.
                NotchLocalFreq2 = 0;
                NotchLocalUnit = "";

                // Each notch is drawn from its centre minus half its bandwidth to its centre plus
                // half its bandwidth, converted to plot coordinates by CalcPoint. For example, a
                // centre of 10000 with a bandwidth of 500 gives edges at 9750 and 10250.
                plotter1.Notch1Start =
                    CalcPoint(Convert.ToDouble(HwFlux.UI_Notch1FreqL - HwFlux.UI_Notch1BW / 2));
                plotter1.Notch1Stop =
                    CalcPoint(Convert.ToDouble(HwFlux.UI_Notch1FreqL + HwFlux.UI_Notch1BW / 2));
                plotter1.Notch2Start =
                    CalcPoint(Convert.ToDouble(HwFlux.UI_Notch2FreqL - HwFlux.UI_Notch2BW / 2));
                plotter1.Notch2Stop =
                    CalcPoint(Convert.ToDouble(HwFlux.UI_Notch2FreqL + HwFlux.UI_Notch2BW / 2));

                // Label values follow the display unit. In kHz mode the value is multiplied by
                // 0.001, so 14250000 Hz becomes 14250.
                if (FreqMeasUnit == FreqUnits.Hz)
                {
                    NotchLocalFreq1 = HwFlux.UI_Notch1FreqL;
                    NotchLocalFreq2 = HwFlux.UI_Notch2FreqL;
                    NotchLocalUnit = "Hz";
                }
                if (FreqMeasUnit == FreqUnits.kHz)
                {
                    NotchLocalFreq1 = HwFlux.UI_Notch1FreqL * 0.001;
                    NotchLocalFreq2 = HwFlux.UI_Notch2FreqL * 0.001;
                    NotchLocalUnit = "kHz";
                }
                // The number and unit are joined with no space between them.
                plotter1.Notch1Str = string.Format("{0}{1}", NotchLocalFreq1.ToString(FreqFormatStr), NotchLocalUnit);
                plotter1.Notch2Str = string.Format("{0}{1}", NotchLocalFreq2.ToString(FreqFormatStr), NotchLocalUnit);

                //REC / PLAY INFO
                PlayPos = 0;
                PlayPosTS = new System.TimeSpan();

                // The record/play status from the DLL selects which controls are allowed. Case 0
                // restores them, cases 1, 2 and 3 disable frequency lock, and only recording also
                // disables the setup button.
                switch (DllRecPlayStatus)
                {
                    case 0: // Control position to retart play/rec after seek
                        // ForceStop is consumed once. When A-B looping is active the case exits
                        // here, so frequency lock and the setup button are not re-enabled on that
                        // pass.
                        if (ForceStop)
                        {
                            ForceStop = false;

                            if (LoopABActive)
                                break;
                        }

                        PlayPosTS = new System.TimeSpan(0, 0, 0, 0, (int)PlayPos);

                        FileStartTime.Add(PlayPosTS);

                        // The else binds to the inner if. Outside demo mode, non-WB FM enables
                        // lock; WB FM disables it only at sampling rates up to 384000; WB FM above
                        // that leaves the checkbox as it was.
                        if (!DemoMode)
                            if (comboMode.Text != "WB FM")
                                chkFreqLock.Enabled = true; // RF frequency lock allowed
                            else if (SamplingFrequency <= 384000)
                                chkFreqLock.Enabled = false; // RF frequency lock NOT allowed

                        // The setup button is re-enabled once recording or playback stops.
                        if (!btnFormSetup.Enabled)
                            btnFormSetup.Enabled = true;
                        break;

                    case 1: // REC
                        // Shows the DLL message with a "REC: " prefix while recording.
                        SetlblMsg("REC: ", DllMsg);

                        PlayPosTS = new System.TimeSpan(0, 0, 0, 0, (int)PlayPos);

                        chkFreqLock.Enabled = false; // RF frequency lock NOT allowed

                        // Setup is blocked for the whole recording.
                        if (btnFormSetup.Enabled)
                            btnFormSetup.Enabled = false;
                        break;

                    case 2:
                        PlayPosTS = new System.TimeSpan(0, 0, 0, 0, (int)PlayPos);

                        FileStartTime.Add(PlayPosTS);

                        chkFreqLock.Enabled = false; // RF frequency lock NOT allowed

                        // A frequency lock that is already checked is cleared during this state,
                        // except in WB FM.
                        if ((chkFreqLock.Checked) && (comboMode.Text != "WB FM"))
                            SetchkFreqLock(false);

                        // ApplyFileSettings is a one-shot request. It is cleared right after the
                        // settings are applied so later passes do not apply them again.
                        if (ApplyFileSettings)
                        {
                            ApplyPlayFileSettings(ForceApplyPlayFileSettings);
                            ApplyFileSettings = false;
                        }

                        break;

                    case 3: // PAUSE
                        PlayPosTS = new System.TimeSpan(0, 0, 0, 0, (int)PlayPos);

                        FileStartTime.Add(PlayPosTS);
                        chkFreqLock.Enabled = false; // RF frequency lock NOT allowed
                        break;
                }

                PrevDllRecPlayStatus = DllRecPlayStatus;
                // The stereo indicator is managed only in WB FM. It shows whether a stereo signal
                // is present and turns gray when mono is forced, red otherwise.
                if (comboMode.Text == "WB FM")
                {
                    lblStereo.Visible = FMStereo;
                    lblStereo.ForeColor = ActiveRx.UI_ForceMono ? Color.Gray : Color.Red;
                }

                // DISPLAY LOGIC DRIVE STATUS

                if ((ExtIODllStatus & 0x01) > 0) // No drvLogic
                {
                    // Reached only when bit 0x01 of the DLL status is set. Error counts above 1
                    // are copied into the Prev pair whenever either count changed, so the pair
                    // tracks the last counts seen.
                    if (ExtIOReadUsbError > 1 || ExtIOWriteUsbError > 1)
                    {
                        if (ExtIOReadUsbError > 1 || ExtIOWriteUsbError > 1)
                        {
                            if ((ExtIOReadUsbError != PrevExtIOReadUsbError) ||
                                (ExtIOWriteUsbError != PrevExtIOWriteUsbError))
                            {
                                PrevExtIOReadUsbError = ExtIOReadUsbError;
                                PrevExtIOWriteUsbError = ExtIOWriteUsbError;
                            }
                        }
                    }
                }


                // Bit 0x100 marks an ADC overrange and stamps the time. The indicator then stays
                // active for half a second after the last stamp.
                if ((ExtIODllStatus & 0x00000100) > 0) // ADC Overange
                    OvrTime = System.DateTime.Now;
                TimeSpan ElapsedOvrTime = System.DateTime.Now.Subtract(OvrTime);
                if ((ElapsedOvrTime.TotalSeconds) < 0.5)
                {
                    // The picture flips visibility on every status pass while overrange is active,
                    // so it blinks. Because status passes come every nine calls, one blink period
                    // spans eighteen calls.
                    lblOVR.Visible = true;
                    if (!pictOverRange.Visible)
                        pictOverRange.Visible = true;
                    else
                        pictOverRange.Visible = false;
                }
                else
                {
                    lblOVR.Visible = false;
                    pictOverRange.Visible = false;
                }

                // END ##### SDR sample   STATUS BAR SECTION ###### BEGIN ##### Additional C# STATUS BAR SECTION ######

                SetTuneOverRangePanel();

                // The AGC saturation picture and label follow the active receiver's flag directly.
                pictAgcSat.Visible = ActiveRx.AGCSat;
                lblAgcSat.Visible = ActiveRx.AGCSat;

                // Each squelch icon shows when its receiver is enabled (nonzero status), has
                // squelch active and is not over the squelch threshold. Indexes 0 to 3 are
                // hard-coded, so VRXStatusVector and VRXVector need at least four entries.
                pictSql1.Visible = ((VRXStatusVector[0] != 0) &&
                                    (HwFlux.VRXVector[0].UI_SquelchActive) &&
                                    (!HwFlux.VRXVector[0].OverSqlThr))
                    ? true
                    : false;
                pictSql2.Visible = ((VRXStatusVector[1] != 0) &&
                                    (HwFlux.VRXVector[1].UI_SquelchActive) &&
                                    (!HwFlux.VRXVector[1].OverSqlThr))
                    ? true
                    : false;
                pictSql3.Visible = ((VRXStatusVector[2] != 0) &&
                                    (HwFlux.VRXVector[2].UI_SquelchActive) &&
                                    (!HwFlux.VRXVector[2].OverSqlThr))
                    ? true
                    : false;
                pictSql4.Visible = ((VRXStatusVector[3] != 0) &&
                                    (HwFlux.VRXVector[3].UI_SquelchActive) &&
                                    (!HwFlux.VRXVector[3].OverSqlThr))
                    ? true
                    : false;
                //////////////
                if (labelDisplayMode == LabelsDisplayModes.LOFreq)
                {
                    // Only in LO-frequency label mode, FindStation is looked up at the LO. A hit
                    // shows the found mode and indicativo on two lines in the returned colour; a
                    // miss hides the cursor string.
                    string mode2Find = "";
                    string indicativo2Find = "";
                    int idx2Find = 0;
                    Color color2Find = plotter1.ContactColor;

                    if (FindStation(HwFlux.UI_LoFreq, ref mode2Find, ref indicativo2Find, ref idx2Find,
                        ref color2Find))
                    {
                        // The text is placed 10 pixels right of the plotter's horizontal centre
                        // and 30 pixels below its top border.
                        plotter1.CursorStringPoint = new Point(plotter1.Width / 2 + 10,
                            plotter1.BorderTop + 30);
                        string stringCursor =
                            string.Format("{0}\n{1}",
                                mode2Find, indicativo2Find);
                        plotter1.SetCursorString(stringCursor, color2Find);
                        plotter1.CursorStringEnabled = true;
                    }
                    else
                        plotter1.CursorStringEnabled = false;
                }

                /////////////
                if (ActiveRx.UI_DemodType == Management.ID_MODE_NFM ||
                    ActiveRx.UI_DemodType == ID_MODE_ECSS)
                {
                    // In NFM and ECSS the label shows the PLL frequency, but only while it lies
                    // within MinFreq..MaxFreq; otherwise the label keeps its previous value. Other
                    // modes always show UI_TuningFreq.
                    if (ActiveRx.HW_PLL_FREQ >= MinFreq && ActiveRx.HW_PLL_FREQ <= MaxFreq)
                        UpdateTuningFreqLabel(ActiveRx.HW_PLL_FREQ);
                }
                else
                    UpdateTuningFreqLabel(ActiveRx.UI_TuningFreq);

                // The mode tests use the active receiver's mode, not each receiver's. In NFM or
                // ECSS every open demod form is recentred. In CW modes only the active receiver's
                // form is recentred, and only once per EnableSetDemodFormCenter request.
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    RX = HwFlux.VRXVector[i];

                    if (ActiveRx.UI_DemodType == Management.ID_MODE_NFM ||
                        ActiveRx.UI_DemodType == ID_MODE_ECSS)
                    {
                        if (RX.DemodFormOpen)
                            SetDemodFormCenter(RX);
                    }

                    if (ActiveRx.UI_DemodType == Management.ID_MODE_CW ||
                        ActiveRx.UI_DemodType == ID_MODE_CW_NW)
                    {
                        if (EnableSetDemodFormCenter && RX.DemodFormOpen && i == ActiveRx.RxIdx)
                        {
                            // The UI reverse setting is copied to the hardware field before
                            // recentring, so the form is positioned with the current CW sideband.
                            RX.HW_CwReverse = RX.UI_CwReverse;
                            SetDemodFormCenter(RX);
                            EnableSetDemodFormCenter = false;
                        }
                    }
                }

                // LO FREQUENCY LABEL

                if (DllRecPlayStatus == 0 || DllRecPlayStatus == 1)
                {
                    // Live LO label (idle or recording). Three sources are tried in turn: plain
                    // LO, down-converter, then transverter. The transverter block runs last, so
                    // when it is active its text and label win. The plain case reads UI_LoFreq;
                    // the other two derive from HW_LoFreq.
                    if (!DwProp.DwConvMode)
                    {
                        // The plain LO is shown only when neither down-conversion nor a default
                        // down-conversion from the configuration table applies.
                        if (!DwProp.DwConvModeFreqDefault || !UseConfigTable)
                        {
                            lblPanadapter.Visible = false;
                            lblSwap.Visible = false;
                            if (FreqMeasUnit == FreqUnits.Hz)
                                strLO = string.Format("{0}Hz", HwFlux.UI_LoFreq.ToString(FreqFormatStr));
                            else
                            {
                                double LoFreqkHz = HwFlux.UI_LoFreq * 0.001;
                                strLO = string.Format("{0}kHz", LoFreqkHz.ToString(FreqFormatStr));
                            }
                        }
                    }

                    if (DwProp.DwConvMode || (DwProp.DwConvModeFreqDefault && UseConfigTable))
                    {
                        lblPanadapter.Visible = true;
                        lblPanadapter.Text = "DW CONV";
                        lblSwap.Visible = DwProp.DwConvSwap;
                        // The down-converter LO is the hardware LO minus the converter shift. For
                        // example, 10100000 minus 10000000 shows 100000 Hz, or 100 in kHz.
                        double DwConvLoFreq = HwFlux.HW_LoFreq - DwProp.DwConvFreqShift;
                        if (FreqMeasUnit == FreqUnits.Hz)
                            strLO = string.Format("{0}Hz", DwConvLoFreq.ToString(FreqFormatStr));
                        else
                        {
                            DwConvLoFreq *= 0.001;
                            strLO = string.Format("{0}kHz", DwConvLoFreq.ToString(FreqFormatStr));
                        }
                    }

                    if (TransvProp.TransvMode)
                    {
                        lblPanadapter.Visible = true;
                        lblPanadapter.Text = "Transverter";
                        lblSwap.Visible = TransvProp.TransvSwap;
                        double TransvLoFreq = 0;
                        // Sign 1 subtracts the shift from the LO; any other sign subtracts the LO
                        // from the shift. For example, a shift of 144000000 and an LO of 28000000
                        // give 116000000.
                        if (TransvProp.TransvModeSign == 1)
                            TransvLoFreq = HwFlux.HW_LoFreq - TransvProp.TransvFreqShift;
                        else
                            TransvLoFreq = TransvProp.TransvFreqShift - HwFlux.HW_LoFreq;
                        if (FreqMeasUnit == FreqUnits.Hz)
                            strLO = string.Format("{0}Hz", TransvLoFreq.ToString(FreqFormatStr));
                        else
                        {
                            TransvLoFreq *= 0.001;
                            strLO = string.Format("{0}kHz", TransvLoFreq.ToString(FreqFormatStr));
                        }
                    }
                }
                else
                {
                    // During playback the LO comes from the file. Mode 0 is the plain file LO.
                    // Mode 1 subtracts FileExtFrequency, truncated to a whole number, from it.
                    // Mode 2 shows FileExtFrequency with a "PAN" label. Other modes leave strLO
                    // empty.
                    switch (FileRecordingMode)
                    {
                        case 0:
                            lblPanadapter.Visible = false;
                            lblSwap.Visible = false;
                            if (FreqMeasUnit == FreqUnits.Hz)
                                strLO = string.Format("{0}Hz", PlayFileLO.ToString(FreqFormatStr));
                            else
                            {
                                double FileLoFreqkHz = PlayFileLO * 0.001;
                                strLO = string.Format("{0}kHz", FileLoFreqkHz.ToString(FreqFormatStr));
                            }
                            break;

                        case 1:
                            lblPanadapter.Visible = true;
                            lblPanadapter.Text = "DW CONV";
                            // The long cast drops any fractional part of FileExtFrequency before
                            // the subtraction.
                            double FileDwConvLoFreq = PlayFileLO - (long)FileExtFrequency;
                            if (FreqMeasUnit == FreqUnits.Hz)
                                strLO = string.Format("{0}Hz", FileDwConvLoFreq.ToString(FreqFormatStr));
                            else
                            {
                                FileDwConvLoFreq *= 0.001;
                                strLO = string.Format("{0}kHz", FileDwConvLoFreq.ToString(FreqFormatStr));
                            }
                            break;

                        case 2:
                            lblPanadapter.Visible = true;
                            lblPanadapter.Text = "PAN";
                            lblSwap.Visible = false;
                            if (FreqMeasUnit == FreqUnits.Hz)
                                strLO = string.Format("{0}Hz", FileExtFrequency.ToString(FreqFormatStr));
                            else
                            {
                                double FileExtFreqkHz = FileExtFrequency * 0.001;
                                strLO = string.Format("{0}kHz", FileExtFreqkHz.ToString(FreqFormatStr));
                            }
                            break;
                    }
                }

                lblFlo.Text = strLO;
                lblMode.Text = comboMode.Text;
                // The bandwidth label uses the active receiver's filter bandwidth, formatted by
                // FormatFreqValue.
                lblBW.Text = string.Format("BW {0}", FormatFreqValue(ActiveRx.UI_FilterBW));

                // DRM and WB FM disable both the NR and AN labels. FM shows NR following the
                // denoise checkbox and always disables AN. All other modes follow both checkboxes.
                if (comboMode.Text == "DRM" || comboMode.Text == "WB FM")
                {
                    lblNR.Enabled = false;
                    lblAN.Enabled = false;
                }
                else if (comboMode.Text == "FM")
                {
                    lblNR.Enabled = chkDenoise.Checked;
                    lblAN.Enabled = false;
                }
                else
                {
                    lblNR.Enabled = chkDenoise.Checked;
                    lblAN.Enabled = chkAutoNotch.Checked;
                }

                // The mode combo is resynchronised to the active receiver's demodulator name
                // unless the user is focused on it, so a selection in progress is not overwritten.
                if (!comboMode.Focused)
                    comboMode.Text = Management.GetNameFromModeId(ActiveRx.UI_DemodType);

                // Resetting to 8 makes the next eight calls only decrement (8 down to 1), so this
                // block runs on one call in nine.
                UIRefreshCounter = 8;
            }
            else
            {
                UIRefreshCounter--;
            }


            // The S-meter updates on every call, not just on status passes.
            UpdateSMeter();

            // Only on this device, the TX mute label mirrors bit 0x200 of the DLL status.
            if (DeviceName == "FDM-DUO")
                lblTxMute.Visible = !((ExtIODllStatus & 0x00000200) == 0) ? true : false;

            // Bit 0x200 set means Mute is true. panMute's visibility acts as the muted-already
            // guard, so MuteReceivers runs once per transmit period. It does not run if the user
            // unmuted during this mute-on-TX.
            if ((ExtIODllStatus & 0x00000200) != 0)
            {
                Mute = true;
                if (((MuteOnTx == true) &&
                    (UnmuteDuringMuteOnTx == false)) && (!panMute.Visible))
                {
                    MuteReceivers();
                    panMute.Visible = true;
                }
            }
            else
            {
                Mute = false;
                // Clearing the user override when bit 0x200 drops lets the next transmit period
                // mute again. UnMuteReceivers runs only if this routine had shown the mute panel.
                UnmuteDuringMuteOnTx = false;
                if (panMute.Visible)
                {
                    UnMuteReceivers();
                    panMute.Visible = false;
                }
            }

            // RDS refreshes only if some receiver is in WB FM or WB FM plus, and only on even
            // counter values (8, 6, 4, 2, 0), so five calls in nine. The break keeps it to at most
            // one refresh per call.
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                if ((HwFlux.VRXVector[i].UI_DemodType == Management.ID_MODE_WB_FM) ||
                    (HwFlux.VRXVector[i].UI_DemodType == ID_MODE_WB_FM_PLUS))
                {
                    if (UIRefreshCounter % 2 == 0) RefreshRdsInfo();
                    break;
                }
            }

            // For each enabled receiver the passband is computed as Xl..Xh, plus Xi..Xu for
            // two-sided filters (type 1), with Xp as the centre marker. The waterfall rectangle
            // type is 0 when the band lies below the tuning point, 2 when above, and 1 when
            // centred or two-sided.
            for (int j = 0; j < HwFlux.VRXVector.Length; j++)
            {
                if (VRXStatusVector[j] != 0)
                {
                    long Xp = HwFlux.VRXVector[j].UI_TuningFreq;
                    long Xl = 0;
                    long Xi = 0;
                    long Xh = 0;
                    long Xu = 0;
                    int type = 0;

                    if (HwFlux.VRXVector[j].UI_DemodType == Management.ID_MODE_CW ||
                        HwFlux.VRXVector[j].UI_DemodType == Management.ID_MODE_AM ||
                        HwFlux.VRXVector[j].UI_DemodType == Management.ID_MODE_SAM ||
                        HwFlux.VRXVector[j].UI_DemodType == Management.ID_MODE_FM ||
                        HwFlux.VRXVector[j].UI_DemodType == Management.ID_MODE_WB_FM ||
                        HwFlux.VRXVector[j].UI_DemodType == ID_MODE_RTTY ||
                        HwFlux.VRXVector[j].UI_DemodType == ID_MODE_CW_NW ||
                        HwFlux.VRXVector[j].UI_DemodType == ID_MODE_WB_FM_PLUS)
                    {
                        // Centred modes span the tuning frequency plus or minus half the
                        // bandwidth. For example, 7100000 with 6000 gives 7097000..7103000.
                        Xl = HwFlux.VRXVector[j].UI_TuningFreq -
                             HwFlux.VRXVector[j].UI_FilterBW / 2;
                        Xh = HwFlux.VRXVector[j].UI_TuningFreq +
                             HwFlux.VRXVector[j].UI_FilterBW / 2;

                        evrivexWaterfall1.FilterRectTypeRx[j] = 1;
                    }
                    else if (HwFlux.VRXVector[j].UI_DemodType == Management.ID_MODE_CWU)
                    {
                        // CWU shifts the centre up by UI_CwShDeltaFreq. For example, a 700 shift
                        // with a 500 bandwidth gives tuning+450..tuning+950.
                        Xl = HwFlux.VRXVector[j].UI_TuningFreq + UI_CwShDeltaFreq -
                             HwFlux.VRXVector[j].UI_FilterBW / 2;
                        Xh = HwFlux.VRXVector[j].UI_TuningFreq + UI_CwShDeltaFreq +
                             HwFlux.VRXVector[j].UI_FilterBW / 2;

                        evrivexWaterfall1.FilterRectTypeRx[j] = 2;
                    }
                    else if (HwFlux.VRXVector[j].UI_DemodType == Management.ID_MODE_CWL)
                    {
                        // CWL mirrors CWU, shifting the centre down by the same amount.
                        Xl = HwFlux.VRXVector[j].UI_TuningFreq - UI_CwShDeltaFreq -
                             HwFlux.VRXVector[j].UI_FilterBW / 2;
                        Xh = HwFlux.VRXVector[j].UI_TuningFreq - UI_CwShDeltaFreq +
                             HwFlux.VRXVector[j].UI_FilterBW / 2;

                        evrivexWaterfall1.FilterRectTypeRx[j] = 0;
                    }
                    else if (HwFlux.VRXVector[j].UI_DemodType == Management.ID_MODE_LSB)
                    {
                        // This branch places the band above the tuning point. For example,
                        // 14200000 with start 300 and bandwidth 2700 gives 14200300..14203000.
                        Xl = HwFlux.VRXVector[j].UI_TuningFreq +
                             HwFlux.VRXVector[j].UI_SSBFilterStart;
                        Xh = HwFlux.VRXVector[j].UI_TuningFreq +
                             HwFlux.VRXVector[j].UI_SSBFilterStart +
                             HwFlux.VRXVector[j].UI_FilterBW;

                        evrivexWaterfall1.FilterRectTypeRx[j] = 2;
                    }
                    else if (HwFlux.VRXVector[j].UI_DemodType == Management.ID_MODE_USB)
                    {
                        // This branch places the band below the tuning point. The same numbers
                        // give 14197000..14199700.
                        Xl = HwFlux.VRXVector[j].UI_TuningFreq -
                             HwFlux.VRXVector[j].UI_FilterBW -
                             HwFlux.VRXVector[j].UI_SSBFilterStart;
                        Xh = HwFlux.VRXVector[j].UI_TuningFreq -
                             HwFlux.VRXVector[j].UI_SSBFilterStart;

                        evrivexWaterfall1.FilterRectTypeRx[j] = 0;
                    }
                    else if (HwFlux.VRXVector[j].UI_DemodType == Management.ID_MODE_NFM)
                    {
                        // NFM centres on the PLL frequency instead of the UI tuning frequency, and
                        // the marker Xp follows it.
                        Xl = HwFlux.VRXVector[j].HW_PLL_FREQ - HwFlux.VRXVector[j].UI_FilterBW / 2;
                        Xh = HwFlux.VRXVector[j].HW_PLL_FREQ + HwFlux.VRXVector[j].UI_FilterBW / 2;
                        Xp = HwFlux.VRXVector[j].HW_PLL_FREQ;

                        evrivexWaterfall1.FilterRectTypeRx[j] = 1;
                    }
                    else if (HwFlux.VRXVector[j].UI_DemodType == ID_MODE_ECSS)
                    {

                        // This loop reads HW_ECSSType and UI_ECSSLockFilter. A type other than 0,
                        // 1 or 2 leaves all edges at zero, type at 0 and the waterfall rectangle
                        // type unchanged, while Xp is still set to the PLL frequency.
                        switch (HwFlux.VRXVector[j].HW_ECSSType)
                        {
                            case 0: // LSB
                                Xl = HwFlux.VRXVector[j].HW_PLL_FREQ - HwFlux.VRXVector[j].UI_FilterBW;
                                Xh = HwFlux.VRXVector[j].HW_PLL_FREQ - HwFlux.VRXVector[j].UI_SSBFilterStart;
                                type = 0;

                                evrivexWaterfall1.FilterRectTypeRx[j] = 0;
                                break;

                            case 1: // USB
                                Xl = HwFlux.VRXVector[j].HW_PLL_FREQ + HwFlux.VRXVector[j].UI_SSBFilterStart;
                                Xh = HwFlux.VRXVector[j].HW_PLL_FREQ + HwFlux.VRXVector[j].UI_FilterBW;
                                type = 0;

                                evrivexWaterfall1.FilterRectTypeRx[j] = 2;
                                break;

                            case 2: // LSB + USB
                                // Independent mode sizes each side separately with the low and
                                // high filter widths. Symmetric mode uses UI_FilterBW on both
                                // sides. Both leave a gap of twice UI_SSBFilterStart around the
                                // PLL.
                                if (HwFlux.VRXVector[j].UI_ECSSLockFilter == 0) // Independent
                                {
                                    Xl = HwFlux.VRXVector[j].HW_PLL_FREQ - HwFlux.VRXVector[j].UI_ECSSLowFilter;
                                    Xh = HwFlux.VRXVector[j].HW_PLL_FREQ -
                                         HwFlux.VRXVector[j].UI_SSBFilterStart;
                                    Xi = HwFlux.VRXVector[j].HW_PLL_FREQ +
                                         HwFlux.VRXVector[j].UI_SSBFilterStart;
                                    Xu = HwFlux.VRXVector[j].HW_PLL_FREQ + HwFlux.VRXVector[j].UI_ECSSHighFilter;
                                }
                                else // Simetric
                                {
                                    Xl = HwFlux.VRXVector[j].HW_PLL_FREQ - HwFlux.VRXVector[j].UI_FilterBW;
                                    Xh = HwFlux.VRXVector[j].HW_PLL_FREQ -
                                         HwFlux.VRXVector[j].UI_SSBFilterStart;
                                    Xi = HwFlux.VRXVector[j].HW_PLL_FREQ +
                                         HwFlux.VRXVector[j].UI_SSBFilterStart;
                                    Xu = HwFlux.VRXVector[j].HW_PLL_FREQ + HwFlux.VRXVector[j].UI_FilterBW;
                                }

                                type = 1;

                                evrivexWaterfall1.FilterRectTypeRx[j] = 1;
                                break;
                        }

                        Xp = HwFlux.VRXVector[j].HW_PLL_FREQ;
                    }
                    else
                    {
                        // Any other mode gets two bands around the tuning point with a gap of
                        // twice the filter start. For example, 1000000 with bandwidth 10000 and
                        // start 100 gives 995000..999900 and 1000100..1005000.
                        Xl = HwFlux.VRXVector[j].UI_TuningFreq -
                             HwFlux.VRXVector[j].UI_FilterBW / 2;
                        Xh = HwFlux.VRXVector[j].UI_TuningFreq -
                             HwFlux.VRXVector[j].UI_SSBFilterStart;
                        Xi = HwFlux.VRXVector[j].UI_TuningFreq +
                             HwFlux.VRXVector[j].UI_SSBFilterStart;
                        Xu = HwFlux.VRXVector[j].UI_TuningFreq +
                             HwFlux.VRXVector[j].UI_FilterBW / 2;
                        type = 1;

                        evrivexWaterfall1.FilterRectTypeRx[j] = 1;
                    }

                    // The plotter receives all four edges in plot coordinates; for single-band
                    // filters Xi and Xu are still zero and are converted as well.
                    plotter1.StartTuning1Rx[j] = CalcPoint(Convert.ToDouble(Xl));
                    plotter1.StopTuning1Rx[j] = CalcPoint(Convert.ToDouble(Xh));
                    plotter1.StartTuning2Rx[j] = CalcPoint(Convert.ToDouble(Xi));
                    plotter1.StopTuning2Rx[j] = CalcPoint(Convert.ToDouble(Xu));
                    plotter1.FilterRectTypeRx[j] = type;

                    plotter1.TuningRx[j] = CalcPoint(Xp);

                    // The waterfall takes raw frequencies and a single span: Xl..Xh for one band,
                    // or the outer edges Xl..Xu for two bands, which includes the gap between
                    // them.
                    evrivexWaterfall1.TuningRx[j] = Xp;
                    if (type == 0)
                    {
                        evrivexWaterfall1.StartTuning1Rx[j] = Convert.ToDouble(Xl);
                        evrivexWaterfall1.StopTuning1Rx[j] = Convert.ToDouble(Xh);
                    }

                    if (type == 1)
                    {
                        evrivexWaterfall1.StartTuning1Rx[j] = Convert.ToDouble(Xl);
                        evrivexWaterfall1.StopTuning1Rx[j] = Convert.ToDouble(Xu);
                    }
                }
            }

            // Mode 0 shows every receiver's filter on the waterfall. Mode 1 shows only the active
            // receiver's filter, and only when DragTuneEnabled is non-negative. Other modes keep
            // the flags from earlier passes.
            if (DrawFilterWaterfallMode == 0)
                for (int i = 0; i < evrivexWaterfall1.DisplayFilter.Length; i++)
                    evrivexWaterfall1.DisplayFilter[i] = true;

            if (DrawFilterWaterfallMode == 1)
            {
                for (int i = 0; i < evrivexWaterfall1.DisplayFilter.Length; i++)
                    evrivexWaterfall1.DisplayFilter[i] = false;

                if (DragTuneEnabled >= 0)
                    evrivexWaterfall1.DisplayFilter[ActiveRx.RxIdx] = true;
            }


            // These are the same passband rules applied to the active receiver, written to the
            // shared span fields that drive the status-section scroll bar on a later pass. Only
            // ECSS both-sidebands and the final branch write the second span; other modes leave
            // StartTuning2/StopTuning2 at their previous values.
            if (ActiveRx.UI_DemodType == Management.ID_MODE_CW ||
                ActiveRx.UI_DemodType == Management.ID_MODE_AM ||
                ActiveRx.UI_DemodType == Management.ID_MODE_SAM ||
                ActiveRx.UI_DemodType == Management.ID_MODE_FM ||
                ActiveRx.UI_DemodType == Management.ID_MODE_WB_FM ||
                ActiveRx.UI_DemodType == ID_MODE_RTTY ||
                ActiveRx.UI_DemodType == ID_MODE_CW_NW ||
                ActiveRx.UI_DemodType == ID_MODE_WB_FM_PLUS)
            {
                StartTuning1 = ActiveRx.UI_TuningFreq - ActiveRx.UI_FilterBW / 2;
                StopTuning1 = ActiveRx.UI_TuningFreq + ActiveRx.UI_FilterBW / 2;
            }
            else if (ActiveRx.UI_DemodType == Management.ID_MODE_CWU)
            {
                StartTuning1 = ActiveRx.UI_TuningFreq + UI_CwShDeltaFreq - ActiveRx.UI_FilterBW / 2;
                StopTuning1 = ActiveRx.UI_TuningFreq + UI_CwShDeltaFreq + ActiveRx.UI_FilterBW / 2;
            }
            else if (ActiveRx.UI_DemodType == Management.ID_MODE_CWL)
            {
                StartTuning1 = ActiveRx.UI_TuningFreq - UI_CwShDeltaFreq - ActiveRx.UI_FilterBW / 2;
                StopTuning1 = ActiveRx.UI_TuningFreq - UI_CwShDeltaFreq + ActiveRx.UI_FilterBW / 2;
            }
            else if (ActiveRx.UI_DemodType == Management.ID_MODE_LSB)
            {
                StartTuning1 = ActiveRx.UI_TuningFreq + ActiveRx.UI_SSBFilterStart;
                StopTuning1 = ActiveRx.UI_TuningFreq + ActiveRx.UI_SSBFilterStart + ActiveRx.UI_FilterBW;
            }
            else if (ActiveRx.UI_DemodType == Management.ID_MODE_USB)
            {
                StartTuning1 = ActiveRx.UI_TuningFreq - ActiveRx.UI_FilterBW - ActiveRx.UI_SSBFilterStart;
                StopTuning1 = ActiveRx.UI_TuningFreq - ActiveRx.UI_SSBFilterStart;
            }
            else if (ActiveRx.UI_DemodType == Management.ID_MODE_NFM)
            {
                StartTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_FilterBW / 2;
                StopTuning1 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_FilterBW / 2;
            }
            else if (ActiveRx.UI_DemodType == ID_MODE_ECSS)
            {
                // Unlike the plot loop, this block reads UI_ECSSType and HW_ECSSLockFilter; an
                // ECSS type outside 0 to 2 leaves all span fields unchanged.
                switch (ActiveRx.UI_ECSSType)
                {
                    case 0: // LSB
                        StartTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_FilterBW;
                        StopTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_SSBFilterStart;
                        break;

                    case 1: // USB
                        StartTuning1 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_SSBFilterStart;
                        StopTuning1 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_FilterBW;
                        break;

                    case 2: // LSB + USB
                        if (ActiveRx.HW_ECSSLockFilter == 0) // Independent
                        {
                            StartTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_ECSSLowFilter;
                            StopTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_SSBFilterStart;
                            StartTuning2 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_SSBFilterStart;
                            StopTuning2 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_ECSSHighFilter;
                        }
                        else // Simetric
                        {
                            StartTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_FilterBW;
                            StopTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_SSBFilterStart;
                            StartTuning2 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_SSBFilterStart;
                            StopTuning2 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_FilterBW;
                        }

                        break;
                }
            }
            else
            {
                StartTuning1 = ActiveRx.UI_TuningFreq - ActiveRx.UI_FilterBW / 2;
                StopTuning1 = ActiveRx.UI_TuningFreq - ActiveRx.UI_SSBFilterStart;
                StartTuning2 = ActiveRx.UI_TuningFreq + ActiveRx.UI_SSBFilterStart;
                StopTuning2 = ActiveRx.UI_TuningFreq + ActiveRx.UI_FilterBW / 2;
            }


            // The passband is recomputed for every receiver, enabled or not, and sent to open
            // demod forms. The rectangle type is read from plotter1, which is updated only for
            // enabled receivers, so a disabled receiver's form gets the last type stored for it.
            for (int j = 0; j < HwFlux.VRXVector.Length; j++)
            {
                VRX p_Rx = HwFlux.VRXVector[j];
                long l = 0;
                long h = 0;
                long i = 0;
                long u = 0;

                if (p_Rx.UI_DemodType == Management.ID_MODE_CW ||
                    p_Rx.UI_DemodType == Management.ID_MODE_AM ||
                    p_Rx.UI_DemodType == Management.ID_MODE_SAM ||
                    p_Rx.UI_DemodType == Management.ID_MODE_FM ||
                    p_Rx.UI_DemodType == Management.ID_MODE_WB_FM ||
                    p_Rx.UI_DemodType == ID_MODE_RTTY ||
                    p_Rx.UI_DemodType == ID_MODE_CW_NW ||
                    p_Rx.UI_DemodType == ID_MODE_WB_FM_PLUS)
                {
                    l = p_Rx.UI_TuningFreq - p_Rx.UI_FilterBW / 2;
                    h = p_Rx.UI_TuningFreq + p_Rx.UI_FilterBW / 2;
                }
                else if (p_Rx.UI_DemodType == Management.ID_MODE_CWU)
                {
                    l = p_Rx.UI_TuningFreq + UI_CwShDeltaFreq - p_Rx.UI_FilterBW / 2;
                    h = p_Rx.UI_TuningFreq + UI_CwShDeltaFreq + p_Rx.UI_FilterBW / 2;
                }
                else if (p_Rx.UI_DemodType == Management.ID_MODE_CWL)
                {
                    l = p_Rx.UI_TuningFreq - UI_CwShDeltaFreq - p_Rx.UI_FilterBW / 2;
                    h = p_Rx.UI_TuningFreq - UI_CwShDeltaFreq + p_Rx.UI_FilterBW / 2;
                }
                else if (p_Rx.UI_DemodType == Management.ID_MODE_LSB)
                {
                    l = p_Rx.UI_TuningFreq + p_Rx.UI_SSBFilterStart;
                    h = p_Rx.UI_TuningFreq + p_Rx.UI_SSBFilterStart + p_Rx.UI_FilterBW;
                }
                else if (p_Rx.UI_DemodType == Management.ID_MODE_USB)
                {
                    l = p_Rx.UI_TuningFreq - p_Rx.UI_FilterBW - p_Rx.UI_SSBFilterStart;
                    h = p_Rx.UI_TuningFreq - p_Rx.UI_SSBFilterStart;
                }
                else if (p_Rx.UI_DemodType == Management.ID_MODE_NFM)
                {
                    l = p_Rx.HW_PLL_FREQ - p_Rx.UI_FilterBW / 2;
                    h = p_Rx.HW_PLL_FREQ + p_Rx.UI_FilterBW / 2;
                }
                else if (p_Rx.UI_DemodType == ID_MODE_ECSS)
                {
                    switch (p_Rx.UI_ECSSType)
                    {
                        case 0: // LSB
                            l = p_Rx.HW_PLL_FREQ - p_Rx.UI_FilterBW;
                            h = p_Rx.HW_PLL_FREQ - p_Rx.UI_SSBFilterStart;

                            break;

                        case 1: // USB
                            l = p_Rx.HW_PLL_FREQ + p_Rx.UI_SSBFilterStart;
                            h = p_Rx.HW_PLL_FREQ + p_Rx.UI_FilterBW;
                            break;

                        case 2: // LSB + USB
                            if (p_Rx.HW_ECSSLockFilter == 0) // Independent
                            {
                                l = p_Rx.HW_PLL_FREQ - p_Rx.UI_ECSSLowFilter;
                                h = p_Rx.HW_PLL_FREQ - p_Rx.UI_SSBFilterStart;
                                i = p_Rx.HW_PLL_FREQ + p_Rx.UI_SSBFilterStart;
                                u = p_Rx.HW_PLL_FREQ + p_Rx.UI_ECSSHighFilter;
                            }
                            else // Simetric
                            {
                                l = p_Rx.HW_PLL_FREQ - p_Rx.UI_FilterBW;
                                h = p_Rx.HW_PLL_FREQ - p_Rx.UI_SSBFilterStart;
                                i = p_Rx.HW_PLL_FREQ + p_Rx.UI_SSBFilterStart;
                                u = p_Rx.HW_PLL_FREQ + p_Rx.UI_FilterBW;
                            }

                            break;
                    }
                }
                else
                {
                    l = p_Rx.UI_TuningFreq -
                        p_Rx.UI_FilterBW / 2;
                    h = p_Rx.UI_TuningFreq - p_Rx.UI_SSBFilterStart;
                    i = p_Rx.UI_TuningFreq + p_Rx.UI_SSBFilterStart;
                    u = p_Rx.UI_TuningFreq + p_Rx.UI_FilterBW / 2;
                }

                // Arguments go in the order low, second start, first stop, upper (l, i, h, u), not
                // in the order they were computed.
                if (p_Rx.DemodFormOpen)
                    p_Rx.DemodForm.SetFilterBW(l, i, h, u, plotter1.FilterRectTypeRx[j], j);
            }

            // Each marker is updated only while its show checkbox is ticked.
            if (showMk1.Checked)
                SetMk(1);
            if (showMk2.Checked)
                SetMk(2);

            // The plotter is redrawn after all per-receiver values are set, so one paint reflects
            // the whole pass.
            plotter1.Refresh();
            if (RefreshWaterfall)
            {
                evrivexWaterfall1.Refresh();
                evrivexRangeControl1.Refresh();
            }

            // CAT FREQUENCY REQUESTS

            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                // The LO request is shared, so the first CAT-active receiver syncs it. Later
                // iterations then see matching values and skip. The request is clamped to
                // MinFreq..MaxFreq, and a MaxFreq beyond int range caps at int.MaxValue; for
                // example, a request of 50 with MinFreq 100 becomes 100.
                if (HwFlux.VRXVector[i].CAT_Active)
                {
                    if (CATManager.CATFreqGUI_LO != CATManager.CATFreq_LO)
                    {
                        CATManager.CATFreqGUI_LO = CATManager.CATFreq_LO;
                        if (CATManager.CATFreqGUI_LO < MinFreq)
                            CATManager.CATFreqGUI_LO = (int)MinFreq;
                        if (CATManager.CATFreqGUI_LO > MaxFreq)
                        {
                            if (MaxFreq <= int.MaxValue)
                                CATManager.CATFreqGUI_LO = (int)MaxFreq;
                            else
                                CATManager.CATFreqGUI_LO = int.MaxValue;
                        }
                        SetLoFreq(HwFlux, CATManager.CATFreqGUI_LO, true, true, false);
                        // After the LO moves, plot state is recomputed for every receiver.
                        SetAllPlotStat();
                    }

                    RX = HwFlux.VRXVector[i];
                    // A tune request is clamped to the frequency range and applied. The frequency
                    // SetTuneFreq returns is stored in both the GUI and CAT fields, so the pair
                    // matches and the same request is not reapplied on the next call.
                    if (RX.CATFreqGUI_Tune != RX.CATFreq_Tune)
                    {
                        long CatTuneFreq = RX.CATFreq_Tune;
                        if (CatTuneFreq < MinFreq)
                            CatTuneFreq = MinFreq;
                        if (CatTuneFreq > MaxFreq)
                            CatTuneFreq = MaxFreq;
                        RX.CATFreqGUI_Tune = (int)SetTuneFreq(RX, CatTuneFreq, true, true, false);
                        RX.CATFreq_Tune = RX.CATFreqGUI_Tune;
                    }
                }
            }

            // The graphs of the audio form and each open demod form are refreshed on every call,
            // after all frequency changes in this pass.
            if (AudioFormOpen)
                AudioForm.RefreshGraph();

            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                if (HwFlux.VRXVector[i].DemodFormOpen)
                    HwFlux.VRXVector[i].DemodForm.RefreshGraph();
            }

            #endregion
        }

    }
}
