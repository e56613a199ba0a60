/*
 * Handles the receiver form's controls for demodulation mode, audio filter limits, notches, AGC,
 * attenuation, tuning lock, step snap, the frequency scroll bars and the spectrum view, writing
 * each choice into the active receiver (ActiveRx), the shared hardware state (HwFlux, MainControl)
 * and the plotter. A mode change runs from comboMode through ComboModeChangeIdx. That method first
 * reverts disallowed selections, then derives UI_DemodType from the combo text and pushes it to
 * the audio, demodulator and FDM-DUO state. After that it reloads the bandwidth default and shows
 * or enables the controls for that mode. Values read from numeric frequency controls are
 * multiplied by 1000 whenever the display unit is not Hz. Every scroll-bar handler that moves the
 * LO is gated by TuningLocked and LoChangeEnable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {

        /// <summary>
        /// Turns the active receiver's mode id and filter width into an upper audio-filter limit
        /// and decides whether the audio filter should follow it. When the audio form is open, the
        /// limits go to that form; otherwise they are written straight into ActiveRx.
        /// </summary>
        private void SetAudioFilterLimits()
        {
            // Stays 0 for modes 8 and 12 and for any id not listed below, since those paths never
            // assign it.
            int AudioMax = 0;
            bool EnableCheckFilter = false;
            // Constant lower value, passed unchanged to the audio form and never used on the
            // direct-write path.
            int AudioMin = 16000;

            // Most branches use half the filter width plus a mode offset. For example, in mode 0
            // with UI_FilterBW 500 and UI_CwBfoFreq 700 the limit is 250 + 700 = 950. The division
            // is integer, so a width of 501 also gives 250.
            switch (ActiveRx.UI_DemodType)
            {
                case 0:
                    {
                        AudioMax = ActiveRx.UI_FilterBW / 2 +  UI_CwBfoFreq;
                        EnableCheckFilter = true;
                    }
                    break;
                case 1:
                    {
                        AudioMax =  ActiveRx.UI_FilterBW / 2 + UI_CwShDeltaFreq;
                        EnableCheckFilter = true;
                    }
                    break;
                case 2:
                    {
                        AudioMax = ActiveRx.UI_FilterBW / 2 + UI_CwShDeltaFreq;
                        EnableCheckFilter = true;
                    }
                    break;
                case 3:
                    {
                        // Modes 3 and 4 use the full width plus the SSB start offset. For example,
                        // 2400 + 300 = 2700.
                        AudioMax = ActiveRx.UI_FilterBW + ActiveRx.UI_SSBFilterStart;
                        EnableCheckFilter = true;
                    }
                    break;
                case 4:
                    {
                        AudioMax = ActiveRx.UI_FilterBW + ActiveRx.UI_SSBFilterStart;
                        EnableCheckFilter = true;
                    }
                    break;
                case 5:
                        {
                        // Modes 5, 6, 9 and 10 take only half the filter width, with no offset
                        // added.
                        AudioMax = ActiveRx.UI_FilterBW / 2;
                        EnableCheckFilter = true;
                        }
                        break;
                case 6:
                    {
                        AudioMax = ActiveRx.UI_FilterBW / 2;
                        EnableCheckFilter = true;
                    }
                    break;
                case 7:
                    {
                        AudioMax = ActiveRx.UI_FilterBW / 2;
                        // Mode 7 computes a limit but leaves the check disabled, so only an open
                        // audio form ever receives that value.
                        EnableCheckFilter = false;
                    }
                    break;
                case 8:
                    {
                        EnableCheckFilter = false;
                    }
                    break;
                case 9:
                    {
                        AudioMax = ActiveRx.UI_FilterBW / 2;
                        EnableCheckFilter = true;
                    }
                    break;
                case 10:
                    {
                        AudioMax = ActiveRx.UI_FilterBW / 2;
                        EnableCheckFilter = true;
                    }
                    break;
                case 11:
                    {
                        AudioMax = ActiveRx.UI_FilterBW / 2 + UI_RttyBfo;
                        EnableCheckFilter = true;
                    }
                    break;
                case 12:
                    {
                        EnableCheckFilter = false;
                    }
                    break;
                case 13:
                    {
                        AudioMax = ActiveRx.UI_FilterBW / 2 + UI_CwBfoFreq;
                        EnableCheckFilter = true;
                    }
                    break;
                case 14:
                    {
                        // Uses the larger of the two ECSS edges. For example, with high 2800 and
                        // low 3000, val becomes 3000 and the limit is 3000 + UI_SSBFilterStart.
                        int val = ActiveRx.UI_ECSSHighFilter;
                        if (ActiveRx.UI_ECSSHighFilter < ActiveRx.UI_ECSSLowFilter)
                        {
                            val = ActiveRx.UI_ECSSLowFilter;
                        }
                        AudioMax = val + ActiveRx.UI_SSBFilterStart;
                        EnableCheckFilter = true;
                    }
                    break;
            }



            // With the audio form closed, the filter is rewritten as 0..AudioMax only when the
            // check is enabled. For modes 7, 8 and 12 the receiver's existing audio filter is left
            // as it was.
            if (AudioFormOpen)
            {
                AudioForm.SetAudioFilterLimits(AudioMin, AudioMax, DefaultFMAudioLP, EnableCheckFilter);
            }
            else
            {
                if (EnableCheckFilter == true)
                {
                    ActiveRx.UI_AudioFilterStart = 0;
                    ActiveRx.UI_AudioFilterStop = AudioMax;
                }
            }
       
        }

        /// <summary>
        /// Reverts a DRM selection to the name of the receiver's current mode and posts a tooltip
        /// message. It is called first in ComboModeChangeIdx so that no later step sees "DRM".
        /// </summary>
        private void CheckNoDrmForVrx()
        {
            if (comboMode.Text == "DRM")
            {
                InfoToolTip_AppendText("DRM not available for Ch2", true);
                comboMode.Text = Management.GetNameFromModeId(ActiveRx.UI_DemodType);
            }
        }

        /// <summary>
        /// Delegates to ComboModeChangeIdx, which holds all the mode-change logic.
        /// </summary>
        private void comboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboModeChangeIdx();
        }
        /// <summary>
        /// Applies a mode chosen in comboMode. The order matters: every check that can rewrite
        /// comboMode.Text back to the current mode runs before UI_DemodType is derived from that
        /// text. A reverted choice therefore re-applies the old mode rather than the rejected one.
        /// </summary>
        private void ComboModeChangeIdx()
        {
            CheckNoDrmForVrx();
            // SYNC AM and ECSS are refused while the frequency-lock box is checked. The tooltip
            // message is posted only while the demodulation thread runs, but the revert happens
            // either way.
            if (comboMode.Text == "SYNC AM" || comboMode.Text == "ECSS")
            {
                if (chkFreqLock.Checked)
                {
                    if (RunDemodulationThread)
                    {
                        string str = comboMode.Text + " is not available when Lock To CF feature is activated";
                        InfoToolTip_AppendText(str, true);
                    }
                    comboMode.Text = Management.GetNameFromModeId(ActiveRx.UI_DemodType);
                }

            }
            // On FDM-DUO with a shared TX/RX mode, only the receiver selected for transmit is
            // restricted. For it, any mode outside LSB, USB, CW, AM and FM is reverted before the
            // TX mode and its per-receiver TX combo are copied from comboMode.
            if (DeviceName == "FDM-DUO")
            {
                if (SameTxAndRxMode)
                {
                    if (ActiveRx.RxIdx == HwFlux.UI_VrxSelectForTx)
                    {
                        if (comboMode.Text == "LSB" || comboMode.Text == "USB" || comboMode.Text == "CW" || comboMode.Text == "AM" || comboMode.Text == "FM")
                        {
                        }
                        else
                        {
                            comboMode.Text = Management.GetNameFromModeId(ActiveRx.UI_DemodType);
                        }
                        FDMDUO.UI_DuoTxMode = Management.GetModeIdFromName(comboMode.Text, SamplingFrequency);

                        // Only RxIdx values 0 to 3 have a TX combo. Any other index updates the TX
                        // mode but no combo.
                        switch (ActiveRx.RxIdx)
                        {
                            case 0: comboTxMode1.Text = comboMode.Text; break;
                            case 1: comboTxMode2.Text = comboMode.Text; break;
                            case 2: comboTxMode3.Text = comboMode.Text; break;
                            case 3: comboTxMode4.Text = comboMode.Text; break;
                        }
                    }

                }

                if (AdvTxOpen && EnableAdvTxFormNew)
                {
                    ADVpanelNew[ActiveRx.RxIdx].ADVmode = comboMode.Text;
                }
            }

            // Any mode other than WB FM closes an open RDS window for the active receiver.
            if (comboMode.Text != "WB FM")
            {
                if (ActiveRx.RDSFormOpen)
                {
                    ActiveRx.RDS.Close();
                }
            }
            // Forces a valid selection when the text matches no list item, so later reads see item
            // 0.
            if (comboMode.SelectedIndex < 0)
            {
                comboMode.SelectedIndex = 0;
            }
            //perform demod form sample rate change
            if (ActiveRx.DemodFormOpen)
            {
                int DemodFormFs = ActiveRx.DemodForm.GetSampleFreq();
                if (comboMode.Text == "WB FM")
                {
                    if (DemodFormFs != 192000)
                    {
                        ActiveRx.DemodForm.ChangeFsample(192000);
                    }
                }
                else if (comboMode.Text == "CW NW")
                {
                    if (DemodFormFs != 6000)
                    {
                        ActiveRx.DemodForm.ChangeFsample(6000);
                    }
                }
                else
                {
                    if (DemodFormFs != 48000)
                    {
                        ActiveRx.DemodForm.ChangeFsample(48000);
                    }
                }
            }
            // Derived here, after all the reverts above, so the id always matches the text that
            // survived validation.
            ActiveRx.UI_DemodType = Management.GetModeIdFromName(comboMode.Text, SamplingFrequency);

            // Unlike the TX check above, this also covers the FDM-DUOr device name.
            if ((DeviceName == "FDM-DUO") || (DeviceName == "FDM-DUOr"))
            {
                if (FDMDuoSyncRxMode)
                {
                    FDMDUO.UI_DuoRxMode = ActiveRx.UI_DemodType;
                }
            }
            if (AudioFormOpen)
            {
                AudioForm.DemodType = ActiveRx.UI_DemodType;
            }
            if (ActiveRx.DemodFormOpen)
            {
                ActiveRx.DemodForm.DemodType = ActiveRx.UI_DemodType;
            }

            // Every mode change resets the SSB filter start to its default, including for modes
            // that do not use it.
            ActiveRx.UI_SSBFilterStart = DefaultSSBFilterStart;

            // WB FM caps one bandwidth preset to the displayed spectrum width, then forces the
            // frequency lock on and disables its checkbox. Which preset is capped depends on the
            // sampling rate.
            if (comboMode.Text == "WB FM")
            {
                if (SamplingFrequency <= 192000)
                {
                    if (BwPresetVector[8] > DisplSpectrumBW)
                    {
                        BwPresetVector[8] = DisplSpectrumBW;
                    }
                    SetchkFreqLock(true);
                    chkFreqLock.Enabled = false;
                }
                // Rates above 192000 other than exactly 384000 cap no preset, but still leave the
                // lock as it was.
                if (SamplingFrequency == 384000)
                {
                    if (BwPresetVector[ID_MODE_WB_FM_PLUS] > DisplSpectrumBW)
                    {
                        BwPresetVector[ID_MODE_WB_FM_PLUS] = DisplSpectrumBW;
                    }
                    SetchkFreqLock(true);
                    chkFreqLock.Enabled = false;
                }
            }
            else
            {
                // Reads the filter width from the control, scaled to Hz. For example, 2.4 shown in
                // kHz becomes 2400. Convert.ToInt32 on a double rounds to the nearest integer
                // rather than truncating.
                if (FreqMeasUnit == FreqUnits.Hz)
                {
                    ActiveRx.UI_FilterBW = Convert.ToInt32(numFilterBW.Value);
                }
                else
                {
                    ActiveRx.UI_FilterBW = Convert.ToInt32((double)numFilterBW.Value * 1000);
                }
                numFilterBW.Enabled = true;
                chkFreqLock.Enabled = true;
                // The delta frequency is recalculated only when the receiver is not locked to the
                // centre frequency.
                if (ActiveRx.LockToCF == false)
                {
                    CalcDeltaFreq();
                }

                // In demo mode, or whenever the record/play status is positive, the frequency lock
                // is switched off even though its checkbox stays enabled.
                if (DemoMode)
                {
                    SetchkFreqLock(false);
                }
                else
                {
                
                    if (DllRecPlayStatus > 0)
                    {
                      
                        SetchkFreqLock(false);
                    }

                }

            }


            // Each branch sets the same eight controls, so one mode's controls never stay visible
            // after a switch. Only the CW modes show the Dres controls.
            if (comboMode.Text == "CW" || comboMode.Text == "CW SH+" || comboMode.Text == "CW SH-" || comboMode.Text == "CW NW")
            {
                btnRDS.Visible = false;
                chkMono.Visible = false;
                chkDres.Visible = true;
                barDres.Visible = true;
                // Reverse CW is offered only for CW and CW NW, not for the SH variants.
                chkCwRev.Visible = comboMode.Text == "CW" || comboMode.Text == "CW NW";
                panECSS.Visible = false;
                panSAM.Visible = false;
                lblEcssLockBw.Visible = false;
            }

            else if (comboMode.Text == "DRM")
            {
                btnRDS.Visible = false;
                chkMono.Visible = false;
                chkDres.Visible = false;
                barDres.Visible = false;
                chkCwRev.Visible = false;
                panECSS.Visible = false;
                panSAM.Visible = false;
                lblEcssLockBw.Visible = false;
            }
            else if (comboMode.Text == "WB FM")
            {

                btnRDS.Visible = true;
                chkMono.Visible = true;
                chkDres.Visible = false;
                barDres.Visible = false;
                chkCwRev.Visible = false;
                panECSS.Visible = false;
                panSAM.Visible = false;
                lblEcssLockBw.Visible = false;
            }
            else if (comboMode.Text == "ECSS")
            {
                btnRDS.Visible = false;
                chkMono.Visible = false;
                chkDres.Visible = false;
                barDres.Visible = false;
                chkCwRev.Visible = false;
                panECSS.Visible = true;
                panSAM.Visible = false;
                lblEcssLockBw.Visible = true;
            }
            else if (comboMode.Text == "SYNC AM")
            {
                btnRDS.Visible = false;
                chkMono.Visible = false;
                chkDres.Visible = false;
                barDres.Visible = false;
                chkCwRev.Visible = false;
                panECSS.Visible = false;
                panSAM.Visible = true;
                lblEcssLockBw.Visible = false;

            }
            else
            {
                btnRDS.Visible = false;
                chkMono.Visible = false;
                chkDres.Visible = false;
                barDres.Visible = false;
                chkCwRev.Visible = false;
                panECSS.Visible = false;
                panSAM.Visible = false;
                lblEcssLockBw.Visible = false;
            }

            // The flag is false while numFilterBW is loaded with the mode's stored default and is
            // set back afterwards. Any code that reads it during the resulting value change sees
            // false.
            SaveAudioFilterDefaultFlag = false;
            if (FreqMeasUnit == FreqUnits.Hz)
            {
                numFilterBW.Value = (decimal)ActiveRx.BwDefaultVector[Management.GetModeIdFromName(comboMode.Text, SamplingFrequency)];
            }
            else
            {
                // In kHz the default is scaled down, for example 2400 Hz to 2.4. It is passed to
                // VerifyNumGUI along with the control's Minimum and Maximum.
                numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(ActiveRx.BwDefaultVector[Management.GetModeIdFromName(comboMode.Text, SamplingFrequency)] * 0.001), (decimal)numFilterBW.Minimum, (decimal)numFilterBW.Maximum);

            }
            SaveAudioFilterDefaultFlag = true;
            lblStereo.Visible = false;
            // DRM and WB FM disable denoise, auto-notch, AGC and gain. FM keeps only denoise.
            // Every other mode enables all of them.
            if (comboMode.Text == "DRM" || comboMode.Text == "WB FM")
            {
                chkDenoise.Enabled = false;
                chkAutoNotch.Enabled = false;
                comboBoxAGC.Enabled = false;
                ((System.Windows.Forms.Control)(this.barGain)).Enabled = false;
                lblAgcGain.Enabled = false;
            }
            else if (comboMode.Text == "FM")
            {
                chkDenoise.Enabled = true;
                chkAutoNotch.Enabled = false;
                comboBoxAGC.Enabled = false;
                ((System.Windows.Forms.Control)(this.barGain)).Enabled = false;
                lblAgcGain.Enabled = false;
            }
            else
            {
                chkDenoise.Enabled = true;
                chkAutoNotch.Enabled = true;
                comboBoxAGC.Enabled = true;
                ((System.Windows.Forms.Control)(this.barGain)).Enabled = true;
                lblAgcGain.Enabled = true;
            }
            if (ActiveRx.DemodFormOpen)
            {
                ActiveRx.DemodForm.DemodType = ActiveRx.UI_DemodType;
            }
            // Squelch controls are recomputed for all four virtual receivers, not just the active
            // one. Each is disabled for mode ids 7, 8 and ID_MODE_WB_FM_PLUS. The label and bar
            // additionally require their checkbox to be checked.
            chkRx1Sql.Enabled = ((HwFlux.VRXVector[0].UI_DemodType != 7) && (HwFlux.VRXVector[0].UI_DemodType != 8) && (HwFlux.VRXVector[0].UI_DemodType != ID_MODE_WB_FM_PLUS));
            lblRx1Sql.Enabled = ((HwFlux.VRXVector[0].UI_DemodType != 7) && (HwFlux.VRXVector[0].UI_DemodType != 8) && (HwFlux.VRXVector[0].UI_DemodType != ID_MODE_WB_FM_PLUS) && (chkRx1Sql.Checked == true));
            barRx1Sql.Enabled = ((HwFlux.VRXVector[0].UI_DemodType != 7) && (HwFlux.VRXVector[0].UI_DemodType != 8) && (HwFlux.VRXVector[0].UI_DemodType != ID_MODE_WB_FM_PLUS) && (chkRx1Sql.Checked == true));
            chkRx2Sql.Enabled = ((HwFlux.VRXVector[1].UI_DemodType != 7) && (HwFlux.VRXVector[1].UI_DemodType != 8) && (HwFlux.VRXVector[1].UI_DemodType != ID_MODE_WB_FM_PLUS));
            lblRx2Sql.Enabled = ((HwFlux.VRXVector[1].UI_DemodType != 7) && (HwFlux.VRXVector[1].UI_DemodType != 8) && (HwFlux.VRXVector[1].UI_DemodType != ID_MODE_WB_FM_PLUS) && (chkRx2Sql.Checked == true));
            barRx2Sql.Enabled = ((HwFlux.VRXVector[1].UI_DemodType != 7) && (HwFlux.VRXVector[1].UI_DemodType != 8) && (HwFlux.VRXVector[1].UI_DemodType != ID_MODE_WB_FM_PLUS) && (chkRx2Sql.Checked == true));
            chkRx3Sql.Enabled = ((HwFlux.VRXVector[2].UI_DemodType != 7) && (HwFlux.VRXVector[2].UI_DemodType != 8) && (HwFlux.VRXVector[2].UI_DemodType != ID_MODE_WB_FM_PLUS));
            lblRx3Sql.Enabled = ((HwFlux.VRXVector[2].UI_DemodType != 7) && (HwFlux.VRXVector[2].UI_DemodType != 8) && (HwFlux.VRXVector[2].UI_DemodType != ID_MODE_WB_FM_PLUS) && (chkRx3Sql.Checked == true));
            barRx3Sql.Enabled = ((HwFlux.VRXVector[2].UI_DemodType != 7) && (HwFlux.VRXVector[2].UI_DemodType != 8) && (HwFlux.VRXVector[2].UI_DemodType != ID_MODE_WB_FM_PLUS) && (chkRx3Sql.Checked == true));
            chkRx4Sql.Enabled = ((HwFlux.VRXVector[3].UI_DemodType != 7) && (HwFlux.VRXVector[3].UI_DemodType != 8) && (HwFlux.VRXVector[3].UI_DemodType != ID_MODE_WB_FM_PLUS));
            lblRx4Sql.Enabled = ((HwFlux.VRXVector[3].UI_DemodType != 7) && (HwFlux.VRXVector[3].UI_DemodType != 8) && (HwFlux.VRXVector[3].UI_DemodType != ID_MODE_WB_FM_PLUS) && (chkRx4Sql.Checked == true));
            barRx4Sql.Enabled = ((HwFlux.VRXVector[3].UI_DemodType != 7) && (HwFlux.VRXVector[3].UI_DemodType != 8) && (HwFlux.VRXVector[3].UI_DemodType != ID_MODE_WB_FM_PLUS) && (chkRx4Sql.Checked == true));
            // Returns focus to the plotter after the combo changes.
            this.ActiveControl = plotter1;
            // Loads the new mode's stored high-pass and low-pass audio filter into an open audio
            // form. Both vectors are indexed by the freshly set UI_DemodType.
            if (AudioFormOpen)
            {
                AudioForm.SetAudioFilter(ActiveRx.AudioHPFilterVector[ActiveRx.UI_DemodType], ActiveRx.AudioLPFilterVector[ActiveRx.UI_DemodType], true, 0);
            }
        }

        /// <summary>
        /// Toggles the snap checkbox. Any follow-up work is left to whatever handles that
        /// checkbox's change.
        /// </summary>
        public void StepSnapChk()
        {
            chkSnap.Checked = !chkSnap.Checked;
        }
        /// <summary>
        /// Copies the snap checkbox into UseStepSnap and updates its image. Turning snap on
        /// re-submits the current LO frequency (when locked to the centre frequency) or the tuning
        /// frequency through the usual setters.
        /// </summary>
        private void CkSnap()
        {
            UseStepSnap = chkSnap.Checked;
            if (UseStepSnap)
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkSnap, "btnSnapON");
                if (ActiveRx.LockToCF)
                {
                    SetLoFreq(HwFlux, HwFlux.UI_LoFreq, true, true, false);
                }
                else
                {
                    SetTuneFreq(ActiveRx, ActiveRx.UI_TuningFreq, true, true, false);
                }
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkSnap, "btnSnap");
            }
            // The notch frequency increment is refreshed whether snap was switched on or off.
            Setting_SetNotchFreqIncrement(FreqMeasUnit, UseStepSnap, ActiveRx.FreqStep);
        }

        /// <summary>
        /// TuningLocked is set here and also checked by the label double-click and scroll-bar
        /// handlers below. Disabling the bars, panels, trackBar1 and the plot menu blocks the
        /// remaining tuning paths.
        /// </summary>
        private void EnableTuningLock(bool val)
        {
            TuningLocked = val;
            freqScrollBar1.Enabled = !val;
            freqScrollBar2.Enabled = !val;
            freqScrollBar3.Enabled = !val;
            panSetup1.Enabled = !val;
            panSet2.Enabled = !val;
            trackBar1.Enabled = !val;
            menuPlot.Enabled = !val;
            if (val)
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkTuneLock, "btnLockOn");
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkTuneLock, "btnLock");
            }
        }
        /// <summary>
        /// Opens an input box pre-filled with the displayed tune frequency. When locked to the
        /// centre frequency the result goes to ModifLoFreq, and only if LO changes are allowed;
        /// otherwise it goes to ModifTuneFreq.
        /// </summary>
        private void dualFontLabel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (TuningLocked == false)
            {
                if (ActiveRx.LockToCF)
                {
                    if (LoChangeEnable)
                    {
                        OpenInputBox(FreqMeasUnit, lblFtune.Text1 + lblFtune.Text2, ModifLoFreq);
                    }
                }
                else
                {
                    OpenInputBox(FreqMeasUnit, lblFtune.Text1 + lblFtune.Text2, ModifTuneFreq);
                }
            }
        }

        /// <summary>
        /// Sets both the active and the enabled state from the checkbox. Moving focus into the
        /// frequency box fires numNotch1Freq_Enter, which marks the notch as selected on the plot.
        /// </summary>
        private void checkBoxNotch1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                HwFlux.UI_Notch1Active = checkBoxNotch1.Checked;
                HwFlux.UI_Notch1Enabled = checkBoxNotch1.Checked;
                plotter1.Notch1Active = checkBoxNotch1.Checked;
                if (HwFlux.UI_Notch1Active)
                {
                    this.ActiveControl = numNotch1Freq;
                }
                CalcNotchDelta(1);
                // The notch curve is drawn only when the notch is enabled and its view menu item
                // is checked.
                plotter1.Notch1CurveEnabled = HwFlux.UI_Notch1Enabled && viewNotch1ToolStripMenuItem.Checked;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user with its stack trace instead of propagating out
                // of the event.
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same sequence as notch 1, applied to the second notch's fields and controls.
        /// </summary>
        private void checkBoxNotch2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                HwFlux.UI_Notch2Active = checkBoxNotch2.Checked;
                HwFlux.UI_Notch2Enabled = checkBoxNotch2.Checked;
                plotter1.Notch2Active = checkBoxNotch2.Checked;
                if (HwFlux.UI_Notch2Active)
                {
                    this.ActiveControl = numNotch2Freq;
                }
                CalcNotchDelta(2);
                plotter1.Notch2CurveEnabled = HwFlux.UI_Notch2Enabled && viewNotch2ToolStripMenuItem.Checked;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        private void numNotch1Freq_ValueChanged(object sender, EventArgs e)
        {
            // Scales the value to Hz (1.5 kHz becomes 1500) before recomputing the notch offset.
            // Exceptions are swallowed silently, so a failed conversion leaves the previous value
            // in place.
            try
            {
                if (FreqMeasUnit == FreqUnits.Hz)
                {
                    HwFlux.UI_Notch1FreqL = Convert.ToInt64(numNotch1Freq.Value);
                }
                else
                {
                    HwFlux.UI_Notch1FreqL = Convert.ToInt64((numNotch1Freq.Value) * 1000);
                }
                CalcNotchDelta(1);
            }
            catch (Exception)
            { }


        }

        /// <summary>
        /// Like the frequency handler, but stores the bandwidth as Int32 rather than Int64.
        /// </summary>
        private void numNotch1Bw_ValueChanged(object sender, EventArgs e)
        {
            try
            {

                if (FreqMeasUnit == FreqUnits.Hz)
                {
                    HwFlux.UI_Notch1BW = Convert.ToInt32(numNotch1Bw.Value);
                }
                else
                {
                    HwFlux.UI_Notch1BW = Convert.ToInt32((numNotch1Bw.Value) * 1000);
                }
                CalcNotchDelta(1);
            }
            catch (Exception)
            { }

        }
        /// <summary>
        /// Second-notch counterpart of numNotch1Freq_ValueChanged, with the same scaling and silent
        /// exception handling.
        /// </summary>
        private void numNotch2Freq_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (FreqMeasUnit == FreqUnits.Hz)
                {
                    HwFlux.UI_Notch2FreqL = Convert.ToInt64(numNotch2Freq.Value);
                }
                else
                {
                    HwFlux.UI_Notch2FreqL = Convert.ToInt64((numNotch2Freq.Value) * 1000);
                }
                CalcNotchDelta(2);
            }
            catch (Exception)
            { }


        }

        /// <summary>
        /// Second-notch counterpart of numNotch1Bw_ValueChanged.
        /// </summary>
        private void numNotch2Bw_ValueChanged(object sender, EventArgs e)
        {
            try
            {

                if (FreqMeasUnit == FreqUnits.Hz)
                {
                    HwFlux.UI_Notch2BW = Convert.ToInt32(numNotch2Bw.Value);
                }
                else
                {
                    HwFlux.UI_Notch2BW = Convert.ToInt32((numNotch2Bw.Value) * 1000);
                }
                CalcNotchDelta(2);
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Ties the plotter's notch highlight to keyboard focus on the frequency box; the Leave
        /// handlers below clear it.
        /// </summary>
        private void numNotch1Freq_Enter(object sender, EventArgs e)
        {
            plotter1.Notch1Selected = true;
        }

        private void numNotch2Freq_Enter(object sender, EventArgs e)
        {
            plotter1.Notch2Selected = true;
        }

        private void numNotch1Freq_Leave(object sender, EventArgs e)
        {
            plotter1.Notch1Selected = false;
        }

        private void numNotch2Freq_Leave(object sender, EventArgs e)
        {
            plotter1.Notch2Selected = false;
        }


        /// <summary>
        /// Index 0 selects AGC type 3 and uses the bar as gain. Any other index n selects type n -
        /// 1, for example index 2 gives type 1, and uses the bar as a threshold. A negative index
        /// changes nothing except focus.
        /// </summary>
        private void comboBoxAGC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxAGC.SelectedIndex >= 0)
            {
                if (comboBoxAGC.SelectedIndex == 0)
                {
                    ActiveRx.UI_AgcType = 3;

                    ((System.Windows.Forms.Control)(this.barGain)).Enabled = true;
                    lblAgcGain.Enabled = true;
                    lblAgcGain.Text = "Gain";
                    // Loads the bar from the receiver's saved value for the new role, so gain and
                    // threshold keep separate settings.
                    barGain.Value = ActiveRx.UI_GainBarVal;
                }
                else
                {
                    ActiveRx.UI_AgcType = Convert.ToInt32(comboBoxAGC.SelectedIndex - 1);

                    ((System.Windows.Forms.Control)(this.barGain)).Enabled = true;
                    lblAgcGain.Enabled = true;
                    lblAgcGain.Text = "Thr";
                    barGain.Value = ActiveRx.UI_AgcThrBarVal;
                }
            }
            this.ActiveControl = plotter1;
        }



        /// <summary>
        /// Stores the bar into the gain or threshold slot according to the AGC index. This matches
        /// the split made in comboBoxAGC_SelectedIndexChanged.
        /// </summary>
        private void barGain_ValueChanged(object sender, EventArgs e)
        {
            if (comboBoxAGC.SelectedIndex == 0)
            {
                ActiveRx.UI_GainBarVal = barGain.Value;
            }
            else
            {
                ActiveRx.UI_AgcThrBarVal = barGain.Value;
            }
        }

        /// <summary>
        /// Stores the attenuation flag and then rebuilds the plot's Y range from PlotRefLevel. For
        /// example, a reference of -20 with 10 points per division and 10 divisions spans -120 to
        /// -20.
        /// </summary>
        public void SetAttenuation(bool val)
        {
            MainControl.UI_Att20DB = val;
            plotter1.YStop = PlotRefLevel;
            plotter1.YStart = PlotRefLevel - (PlotPointPerDiv * PlotDivNumber);
            plotter1.RedrawGrid();
            // The web plotter gets the same range but no grid redraw.
            if (WebControlActive)
            {
                plotterWeb.YStop = PlotRefLevel;
                plotterWeb.YStart = PlotRefLevel - (PlotPointPerDiv * PlotDivNumber);
            }

        }
        /// <summary>
        /// Stores the attenuation value only for FDM-DUOr and FDM-S3. For every device, the plot
        /// range is then rebuilt exactly as in SetAttenuation.
        /// </summary>
        public void SetAttenuation2(int val)
        {
            if (DeviceName == "FDM-DUOr")
            {
                MainControl.UI_AttDUOrr = val;
            }
            else if (DeviceName == "FDM-S3")
            {
                MainControl.UI_AttDUOrr = val;
            }
            plotter1.YStop = PlotRefLevel;
            plotter1.YStart = PlotRefLevel - (PlotPointPerDiv * PlotDivNumber);
            plotter1.RedrawGrid();
            if (WebControlActive)
            {
                plotterWeb.YStop = PlotRefLevel;
                plotterWeb.YStart = PlotRefLevel - (PlotPointPerDiv * PlotDivNumber);
            }

        }

        /// <summary>
        /// Restores bar 1's idle colours and also bar 2's bottom border, then repaints both bars.
        /// SetColors is called before Refresh so the new colours are drawn.
        /// </summary>
        private void freqScrollBar1_MouseLeave(object sender, EventArgs e)
        {
            freqScrollBar1.GridColor = FreqBarGridColor;
            freqScrollBar1.BorderColor = FreqBarGridColor;
            freqScrollBar1.TopBorderColor = FreqBarGridColor;
            freqScrollBar1.BottomBorderColor = FreqBarGridColor;
            freqScrollBar1.BackgroundColor = Color.Black;
            freqScrollBar2.BottomBorderColor = FreqBarGridColor;


            freqScrollBar1.SetColors();
            freqScrollBar1.Refresh();
            freqScrollBar2.SetColors();
            freqScrollBar2.Refresh();

            this.ActiveControl = plotter1;
        }

        /// <summary>
        /// Restores bar 2's idle colours and returns focus to the plotter.
        /// </summary>
        private void freqScrollBar2_MouseLeave(object sender, EventArgs e)
        {
            freqScrollBar2.GridColor = FreqBarGridColor;
            freqScrollBar2.BorderColor = FreqBarGridColor;
            freqScrollBar2.TopBorderColor = FreqBarGridColor;
            freqScrollBar2.BottomBorderColor = FreqBarGridColor;
            freqScrollBar2.BackgroundColor = Color.Black;
            freqScrollBar2.SetColors();
            freqScrollBar2.Refresh();
            this.ActiveControl = plotter1;

        }

        /// <summary>
        /// Restores bar 3's idle colours and also bar 2's top border, so bar 2 is repainted as
        /// well.
        /// </summary>
        private void freqScrollBar3_MouseLeave(object sender, EventArgs e)
        {
            freqScrollBar3.GridColor = FreqBarGridColor;
            freqScrollBar3.BorderColor = FreqBarGridColor;
            freqScrollBar3.TopBorderColor = FreqBarGridColor;
            freqScrollBar3.BottomBorderColor = FreqBarGridColor;
            freqScrollBar3.BackgroundColor = Color.Black;
            freqScrollBar2.TopBorderColor = FreqBarGridColor;
            freqScrollBar3.SetColors();
            freqScrollBar3.Refresh();
            freqScrollBar2.SetColors();
            freqScrollBar2.Refresh();
            this.ActiveControl = plotter1;
        }

        /// <summary>
        /// Tunes the LO to the bar's current RealValue after a wheel step, unless tuning is locked
        /// or LO changes are disabled.
        /// </summary>
        private void BarMouseWheel1(object sender, MouseEventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable))
            {
                SetLoFreq(HwFlux, ((long)freqScrollBar1.RealValue), true, true, false);
            }
        }

        private void BarMouseWheel2(object sender, MouseEventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable))
            {
                SetLoFreq(HwFlux, ((int)freqScrollBar2.RealValue), true, true, false);
            }
        }

        private void BarMouseWheel3(object sender, MouseEventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable))
            {
                SetLoFreq(HwFlux, ((int)freqScrollBar3.RealValue), true, true, false);
            }
        }
        /// <summary>
        /// Gives bar 1 focus and the active background so it can take wheel input. Bar 2's bottom
        /// border is updated and repainted with it. Nothing changes while tuning is locked or LO
        /// changes are disabled.
        /// </summary>
        private void freqScrollBar1_MouseEnter(object sender, EventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable))
            {
                this.ActiveControl = freqScrollBar1;
                freqScrollBar1.GridColor = FreqBarGridColor;
                freqScrollBar1.BorderColor = FreqBarGridColor;
                freqScrollBar1.TopBorderColor = FreqBarGridColor;
                freqScrollBar1.BackgroundColor = BarActiveColor;
                freqScrollBar1.BottomBorderColor = FreqBarGridColor;
                freqScrollBar2.BottomBorderColor = FreqBarGridColor;

                freqScrollBar1.SetColors();
                freqScrollBar1.Refresh();
                freqScrollBar2.SetColors();
                freqScrollBar2.Refresh();
            }
        }

        /// <summary>
        /// Same as bar 1's enter handler, but touches only bar 2.
        /// </summary>
        private void freqScrollBar2_MouseEnter(object sender, EventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable))
            {
                this.ActiveControl = freqScrollBar2;
                freqScrollBar2.GridColor = FreqBarGridColor;
                freqScrollBar2.BorderColor = FreqBarGridColor;
                freqScrollBar2.TopBorderColor = FreqBarGridColor;
                freqScrollBar2.BackgroundColor = BarActiveColor;
                freqScrollBar2.BottomBorderColor = FreqBarGridColor;
                freqScrollBar2.SetColors();
                freqScrollBar2.Refresh();
            }
        }

        /// <summary>
        /// Also sets bar 3's BackColor and bar 2's top border, repainting both bars.
        /// </summary>
        private void freqScrollBar3_MouseEnter(object sender, EventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable))
            {
                this.ActiveControl = freqScrollBar3;
                freqScrollBar3.GridColor = FreqBarGridColor;
                freqScrollBar3.BorderColor = FreqBarGridColor;
                freqScrollBar3.TopBorderColor = FreqBarGridColor;
                freqScrollBar3.BottomBorderColor = FreqBarGridColor;
                freqScrollBar3.BackgroundColor = BarActiveColor;
                freqScrollBar2.TopBorderColor = FreqBarGridColor;
                freqScrollBar3.BackColor = BarActiveColor;
                freqScrollBar3.SetColors();
                freqScrollBar3.Refresh();
                freqScrollBar2.SetColors();
                freqScrollBar2.Refresh();
            }
        }

        /// <summary>
        /// Tunes the LO continuously only while the bar reports drag mode, and turns on the
        /// plotter's station display during the drag.
        /// </summary>
        private void freqScrollBar1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable) && (freqScrollBar1.MouseDragMode == true))
            {
                plotter1.StationDisplayEnable = true;

                SetLoFreq(HwFlux, ((long)freqScrollBar1.RealValue), true, true, false);
            }
        }

        /// <summary>
        /// Drag tuning for bar 2, with the same gates as bar 1.
        /// </summary>
        private void freqScrollBar2_MouseMove(object sender, MouseEventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable) && (freqScrollBar2.MouseDragMode == true))
            {
                plotter1.StationDisplayEnable = true;

                SetLoFreq(HwFlux, ((long)freqScrollBar2.RealValue), true, true, false);
            }

        }

        /// <summary>
        /// Drag tuning for bar 3, with the same gates as bar 1.
        /// </summary>
        private void freqScrollBar3_MouseMove(object sender, MouseEventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable) && (freqScrollBar3.MouseDragMode == true))
            {
                plotter1.StationDisplayEnable = true;

                SetLoFreq(HwFlux, ((long)freqScrollBar3.RealValue), true, true, false);
            }

        }

        /// <summary>
        /// Toggles the plotter's reference curve. The menu text always names the action the next
        /// click will perform.
        /// </summary>
        private void SetResetReference()
        {
            if (ShowRefCurve)
            {
                ShowRefCurve = false;
                plotter1.ResetReference();
                setReferenceToolStripMenuItem.Text = "Set Reference";
            }
            else
            {
                ShowRefCurve = true;
                plotter1.SetReference();
                setReferenceToolStripMenuItem.Text = "Reset Reference";
            }
        }

        /// <summary>
        /// Spectrum types 0 to 3 map to input, filtered, mixed and demodulated. Each handler checks
        /// exactly one menu item and redraws the grid.
        /// </summary>
        private void inputSpectrumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveRx.UI_SpectrumType = 0;
            inputSpectrumToolStripMenuItem.Checked = true;
            filteredToolStripMenuItem.Checked = false;
            mixedToolStripMenuItem.Checked = false;
            demodulatedToolStripMenuItem.Checked = false;
            plotter1.RedrawGrid();
        }

        private void filteredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveRx.UI_SpectrumType = 1;
            inputSpectrumToolStripMenuItem.Checked = false;
            filteredToolStripMenuItem.Checked = true;
            mixedToolStripMenuItem.Checked = false;
            demodulatedToolStripMenuItem.Checked = false;
            plotter1.RedrawGrid();
        }

        private void mixedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveRx.UI_SpectrumType = 2;
            inputSpectrumToolStripMenuItem.Checked = false;
            filteredToolStripMenuItem.Checked = false;
            mixedToolStripMenuItem.Checked = true;
            demodulatedToolStripMenuItem.Checked = false;
            plotter1.RedrawGrid();
        }

        private void demodulatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveRx.UI_SpectrumType = 3;
            inputSpectrumToolStripMenuItem.Checked = false;
            filteredToolStripMenuItem.Checked = false;
            mixedToolStripMenuItem.Checked = false;
            demodulatedToolStripMenuItem.Checked = true;
            plotter1.RedrawGrid();
        }
    }

}
