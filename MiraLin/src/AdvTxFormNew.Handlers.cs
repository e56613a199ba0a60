/*
 * Event handlers for the advanced transmit form: they turn control changes into transmit,
 * compressor, equalizer, VOX, file-playback and CW-message settings. Most parameter handlers act
 * only while panADV is enabled. They store the new value and raise a Set*Flag so the change is
 * marked as pending, rather than applying it directly. Routing and mode changes go through
 * setMainControlTxMode, whose first argument says which setting the call carries. CW messages are
 * driven by writing numeric states into FDMDUO.UI_MsgCWstate, each with an editmsgN field that
 * switches its buttons between normal and edit mode.
 */
using System;
using System.Windows.Forms;



namespace MiraLin
{
    /// <summary>
    /// Description of AdvTXForm_new.
    /// </summary>
    public partial class AdvTxFormNew : Form
    {
        /// <summary>
        /// Takes the mode from the combo text and hides the filter combo for "FM" only. It sets
        /// ForceIQ and passes -1 as the receiver index, not the selected receiver. The same name is
        /// then turned into a mode id using the current sampleRate.
        /// </summary>
        private void comboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                ModeStr = comboMode.Text;
                SetModeFlag = true;
                comboFilter.Visible = ModeStr != "FM";
                FDMDUO.ForceIQ = true;
                setMainControlTxMode(1, comboMode.Text, -1);
                FDMDUO.UI_DuoTxMode = Management.GetModeIdFromName(ModeStr, sampleRate);
            }
        }

        private void comboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while panADV is disabled leave the stored settings and flags untouched;
            // this guard is repeated in every parameter handler below.
            if (panADV.Enabled == true)
            {
                // Stores the raw list index; the filter is identified by its position in
                // comboFilter.
                FilterId = comboFilter.SelectedIndex;
                SetFilterFlag = true;
            }
        }

        private void barThr_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                // EnableCompSet is a second gate on top of panADV, so compressor controls can be
                // moved without touching CompParam while it is false.
                if (EnableCompSet)
                {
                    // CalcParamVal receives the slider's range, the target range
                    // (COMP_THRESHOLD_MIN up to -1 dB here) and the slider position, and returns
                    // the value in the target range.
                    CompParam.Threshold = CalcParamVal(barThr.Minimum, barThr.Maximum, COMP_THRESHOLD_MIN, -1f, barThr.Value);
                    // The three format sections cover positive, negative and zero values, so the
                    // sign is always shown: -12.4 displays as "-12 dB" and 0 as "+0 dB".
                    lblThr.Text = CompParam.Threshold.ToString("+##0;-##0;+##0") + " dB";
                    SetCompParamFlag = true;
                    // CalcCompPlot is run after each compressor change so the transfer plot
                    // matches CompParam.
                    CalcCompPlot();
                }
            }
        }

        private void barRatio_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableCompSet)
                {
                    // Ratio target range runs from 1 to COMP_RATIO_MAX; a value of 4 is shown as
                    // "4.0:1".
                    CompParam.Ratio = CalcParamVal(barRatio.Minimum, barThr.Maximum, 1f, COMP_RATIO_MAX, barRatio.Value);
                    lblRatio.Text = CompParam.Ratio.ToString("##0.0") + ":1";
                    SetCompParamFlag = true;
                    CalcCompPlot();
                }
            }
        }

        private void barKneeW_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableCompSet)
                {
                    // Knee width target range runs from 1 dB to COMP_KNEE_WIDTH_MAX, shown with
                    // one decimal.
                    CompParam.KneeWidth = CalcParamVal(barKneeW.Minimum, barThr.Maximum, 1f, COMP_KNEE_WIDTH_MAX, barKneeW.Value);
                    lblKneeW.Text = CompParam.KneeWidth.ToString("##0.0") + " dB";
                    SetCompParamFlag = true;
                    CalcCompPlot();
                }
            }
        }

        private void barNoise_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableCompSet)
                {
                    // Noise floor target range runs from COMP_NOISE_FLOOR_MIN to
                    // COMP_NOISE_FLOOR_MAX and uses the same signed format as the threshold.
                    CompParam.NoiseFloor = CalcParamVal(barNoise.Minimum, barThr.Maximum, COMP_NOISE_FLOOR_MIN, COMP_NOISE_FLOOR_MAX, barNoise.Value);
                    lblNoise.Text = CompParam.NoiseFloor.ToString("+##0;-##0;+##0") + " dB";
                    CalcCompPlot();
                    SetCompParamFlag = true;
                }
            }
        }

        private void barRelTime_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableCompSet)
                {
                    // Release time target range is 0.1 to 1 s; "##0.00" shows the ends as "0.10 s"
                    // and "1.00 s".
                    CompParam.ReleaseTime = CalcParamVal(barRelTime.Minimum, barThr.Maximum, 0.1f, 1f, barRelTime.Value);
                    lblRelTime.Text = CompParam.ReleaseTime.ToString("##0.00") + " s";
                    SetCompParamFlag = true;
                    CalcCompPlot();
                }
            }
        }

        /// <summary>
        /// Despite its name, this handler reads barEq1 and fills band 0; bands 2 to 7 follow with
        /// EQVector indexes 1 to 6.
        /// </summary>
        private void colorSlider1_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableEqSet)
                {
                    // Every band uses the same EQ_VALUE_MIN to EQ_VALUE_MAX target range, and
                    // EnableEqSet gates writes the way EnableCompSet does for the compressor.
                    EQVector[0] = CalcParamVal(barEq1.Minimum, barEq1.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, barEq1.Value);
                    SetEqParamFlag = true;
                }
            }
        }

        private void barEq2_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableEqSet)
                {
                    EQVector[1] = CalcParamVal(barEq2.Minimum, barEq2.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, barEq2.Value);
                    SetEqParamFlag = true;
                }
            }
        }

        private void barEq3_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableEqSet)
                {
                    EQVector[2] = CalcParamVal(barEq3.Minimum, barEq3.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, barEq3.Value);
                    SetEqParamFlag = true;
                }
            }
        }

        private void barEq4_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableEqSet)
                {
                    EQVector[3] = CalcParamVal(barEq4.Minimum, barEq4.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, barEq4.Value);
                    SetEqParamFlag = true;
                }
            }
        }

        private void barEq5_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableEqSet)
                {
                    EQVector[4] = CalcParamVal(barEq5.Minimum, barEq5.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, barEq5.Value);
                    SetEqParamFlag = true;
                }
            }
        }

        private void barEq6_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableEqSet)
                {
                    EQVector[5] = CalcParamVal(barEq6.Minimum, barEq6.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, barEq6.Value);
                    SetEqParamFlag = true;
                }
            }
        }

        private void barEq7_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                if (EnableEqSet)
                {
                    EQVector[6] = CalcParamVal(barEq7.Minimum, barEq7.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, barEq7.Value);
                    SetEqParamFlag = true;
                }
            }
        }

        /// <summary>
        /// Resetting is delegated entirely to EqFlat and CompDefault; these click handlers have no
        /// panADV guard of their own.
        /// </summary>
        private void btnEqFlat_Click(object sender, EventArgs e)
        {
            EqFlat();
        }

        private void btnCompDefault_Click(object sender, EventArgs e)
        {
            CompDefault();
        }

        /// <summary>
        /// The settings write is guarded by panADV, but the panel, the flat button and the on/off
        /// image always follow the checkbox, so the controls stay in step with it.
        /// </summary>
        private void chkEqOn_CheckedChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                EqOn = chkEqOn.Checked;
                SetEqParamFlag = true;
            }
            panEqCtrl.Enabled = chkEqOn.Checked;
            btnEqFlat.Enabled = chkEqOn.Checked;
            if (chkEqOn.Checked) ControlBackgroundImg.SetGuiItemBackImage(chkEqOn, "PowerOnSmall");
            else ControlBackgroundImg.SetGuiItemBackImage(chkEqOn, "PowerOffSmall");
        }

        /// <summary>
        /// Same pattern as chkEqOn: CompressorOn and its flag change only while panADV is enabled,
        /// while the controls and image always follow the checkbox.
        /// </summary>
        private void chkCompOn_CheckedChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                CompParam.CompressorOn = chkCompOn.Checked;
                SetCompParamFlag = true;
            }
            panCompCtrl.Enabled = chkCompOn.Checked;
            btnCompDefault.Enabled = chkCompOn.Checked;
            if (chkCompOn.Checked) ControlBackgroundImg.SetGuiItemBackImage(chkCompOn, "PowerOnSmall");
            else ControlBackgroundImg.SetGuiItemBackImage(chkCompOn, "PowerOffSmall");
        }

        /// <summary>
        /// Only knee type index 1 enables the knee width slider and labels. The plot is
        /// recalculated whatever the panADV state.
        /// </summary>
        private void comboKnee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                CompParam.KneeType = comboKnee.SelectedIndex;
                SetCompParamFlag = true;
            }
            lblKnee.Enabled = comboKnee.SelectedIndex == 1;
            barKneeW.Enabled = comboKnee.SelectedIndex == 1;
            lblKneeW.Enabled = comboKnee.SelectedIndex == 1;
            CalcCompPlot();
        }

        /// <summary>
        /// Not gated by panADV. Indexes 3 and above turn on the second plot trace, so index 3 shows
        /// it and index 2 does not.
        /// </summary>
        private void comboWaveMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            WaveformType = comboWaveMode.SelectedIndex;
            plotWave.Trace2Enabled = comboWaveMode.SelectedIndex >= 3;
        }

        /// <summary>
        /// Acts as a toggle on Started. When stopping, on-air is cleared before Stop() is called.
        /// </summary>
        private void btnStartOpen_Click(object sender, EventArgs e)
        {
            if (Started == false)
            {
                Start();
            }
            else
            {
                SetOnAir(false);
                Stop();
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            OpenPlayPresetSetup();
        }

        /// <summary>
        /// Returns true immediately if PlayFileName is not exactly the empty string, without
        /// checking that the file exists. Otherwise it takes the first of the four presets whose
        /// FilePath exists, in order 0 to 3. For example, if only presets 2 and 3 exist, preset 2
        /// is chosen. If none exist, PlayFileName stays empty and false is returned.
        /// </summary>
        private bool SearchFilePlay()
        {
            bool ret = false;
            //First look in the current time setting
            if (PlayFileName == "")
            {
                for (int nn = 0; nn < 4; nn++)
                {
                    if (System.IO.File.Exists(PlayPresetList[nn].FilePath) == true)
                    {
                        PlayFileName = PlayPresetList[nn].FilePath;
                        ret = true;
                        break;
                    }
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Play buttons 1 to 4 select PlayPresetList entries 0 to 3. Each one sets StartPlayFlg and
        /// sends code 4, the same one chkTxInUsb sends. Start() is called only if the form is not
        /// already started.
        /// </summary>
        private void btnPlay1_Click(object sender, EventArgs e)
        {
            PlayFileName = PlayPresetList[0].FilePath;
            StartPlayFlg = true;
            setMainControlTxMode(4, "", comboRXsel.SelectedIndex);
            if (Started == false) Start();
        }

        private void btnPlay2_Click(object sender, EventArgs e)
        {
            PlayFileName = PlayPresetList[1].FilePath;
            StartPlayFlg = true;
            setMainControlTxMode(4, "", comboRXsel.SelectedIndex);
            if (Started == false) Start();
        }

        private void btnPlay3_Click(object sender, EventArgs e)
        {
            PlayFileName = PlayPresetList[2].FilePath;
            StartPlayFlg = true;
            setMainControlTxMode(4, "", comboRXsel.SelectedIndex);
            if (Started == false) Start();
        }

        private void btnPlay4_Click(object sender, EventArgs e)
        {
            PlayFileName = PlayPresetList[3].FilePath;
            StartPlayFlg = true;
            setMainControlTxMode(4, "", comboRXsel.SelectedIndex);
            if (Started == false) Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // The stop request is raised as a flag, and looping playback is also switched off.
            StopPlayFlg = true;
            PlayLoopOff();
        }

        private void barVoxThr_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                // VOX threshold target range runs from VOX_THR_MIN up to 0 dB, shown with an
                // explicit sign.
                Vox.Threshold = CalcParamVal(barVoxThr.Minimum, barVoxThr.Maximum, VOX_THR_MIN, 0f, barVoxThr.Value);
                lblVoxThr.Text = Vox.Threshold.ToString("+##0;-##0;+##0") + " dB";
                SetVoxFlag = true;
            }
        }

        private void barVoxRelease_ValueChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                // VOX delay target range is 0.1 to 5 s, shown with one decimal, from "0.1 s" to
                // "5.0 s".
                Vox.Delay = CalcParamVal(barVoxRelease.Minimum, barVoxRelease.Maximum, 0.1f, 5f, barVoxRelease.Value);
                lblVoxRelease.Text = Vox.Delay.ToString("##0.0") + " s";
                SetVoxFlag = true;
            }
        }

        /// <summary>
        /// As with EQ and compressor, Vox.On is written only while panADV is enabled, but the VOX
        /// panel and image always follow the checkbox.
        /// </summary>
        private void chkVoxOn_CheckedChanged(object sender, EventArgs e)
        {
            if (panADV.Enabled == true)
            {
                Vox.On = chkVoxOn.Checked;
                SetVoxFlag = true;
            }
            panVoxCtrl.Enabled = chkVoxOn.Checked;
            if (chkVoxOn.Checked) ControlBackgroundImg.SetGuiItemBackImage(chkVoxOn, "PowerOnSmall");
            else ControlBackgroundImg.SetGuiItemBackImage(chkVoxOn, "PowerOffSmall");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        //--PANEL MOVE--------
        private void panel1_MouseDown(object sender, MouseEventArgs e) { UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this); }
        /// <summary>
        /// All panel and form mouse-down handlers forward the same arguments and this form to a
        /// single shared routine.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e) { UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this); }
        private void panel3_MouseDown(object sender, MouseEventArgs e) { UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this); }
        private void panel4_MouseDown(object sender, MouseEventArgs e) { UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this); }
        private void panel5_MouseDown(object sender, MouseEventArgs e) { UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this); }
        private void panel6_MouseDown(object sender, MouseEventArgs e) { UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this); }
        private void panel7_MouseDown(object sender, MouseEventArgs e) { UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this); }
        private void panel8_MouseDown(object sender, MouseEventArgs e) { UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this); }
        private void panel9_MouseDown(object sender, MouseEventArgs e) { UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this); }
        private void AdvTxForm_MouseDown(object sender, MouseEventArgs e)
        {
            UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this);
        }
        //--END PANEL MOVE--------------

        private void btnTune_Click(object sender, EventArgs e)
        {
            // TUNE can only be toggled while UI_PTT is false; clicks during PTT are ignored.
            if (FDMDUO.UI_PTT == false)
            {
                TUNEGuiOn = !TUNEGuiOn;
                SetFDMDUOTuneModeForSync();
            }
        }

        private void btnPlayLoop_Click(object sender, EventArgs e)
        {
            // A Click can arrive with plain EventArgs. In that case a single left-button click at
            // 0,0 with no wheel delta is made up, so PlayLoopOnOff always receives mouse
            // arguments.
            PlayLoopOnOff(e as MouseEventArgs ?? new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }


        /// <summary>
        /// Each tick saves the form and preset settings. It also clears on-air whenever VerifyTxDuo
        /// reports the status bit clear, with no warning shown.
        /// </summary>
        private void timeRefreshImpostazioni_Tick(object sender, EventArgs e)
        {

            SaveSettings();
            SavePlayPresetSettings();
            if (VerifyTxDuo(false) == false) SetOnAir(false);
        }

        private void chkTx1Adv_CheckedChanged(object sender, EventArgs e)
        {
            int s = comboRXsel.SelectedIndex;
        }

        private void comboTxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboTxMode(0, comboTxMode.Text);
        }

        /// <summary>
        /// Mode id and CW state are set first. The 0 and -100 pair is turned into -1 before
        /// UpdateGuiAdv and SetTxMode run. HW_DuoTxMode is set to -1 last.
        /// </summary>
        private void ComboTxMode(int RxIdx, string Txt)
        {
            FDMDUO.UI_DuoTxMode = Management.GetModeIdFromName(comboTxMode.Text, sampleRate);
            if (FDMDUO.UI_DuoTxMode == 0 && FDMDUO.UI_MsgCWstate == -100) FDMDUO.UI_MsgCWstate = -1;
            UpdateGuiAdv();
            SetTxMode(comboTxMode.Text);
            if (FDMDUO != null) FDMDUO.HW_DuoTxMode = -1;
        }

        /// <summary>
        /// Fills the four second-group receiver slots that comboRXsel indexes 4 to 7 read from; the
        /// references are stored as given.
        /// </summary>
        public void UpdateRxch2(VRX rx1, VRX rx2, VRX rx3, VRX rx4)
        {
            RXch2[0] = rx1;
            RXch2[1] = rx2;
            RXch2[2] = rx3;
            RXch2[3] = rx4;
        }

        /// <summary>
        /// Indexes 0 to 3 read RX directly. Higher indexes read RXch2 shifted down by 4, so index 5
        /// uses RXch2[1].
        /// </summary>
        private void comboRXsel_SelectedIndexChanged(object sender, EventArgs e)
        {
            double f = 0.0;
            if (comboRXsel.SelectedIndex < 4)
            {
                // Demod type 9 or ID_MODE_ECSS shows HW_PLL_FREQ. Every other type shows
                // UI_TuningFreq.
                if ((RX[comboRXsel.SelectedIndex].UI_DemodType == 9) ||
                     (RX[comboRXsel.SelectedIndex].UI_DemodType == ID_MODE_ECSS))
                {
                    f = RX[comboRXsel.SelectedIndex].HW_PLL_FREQ;
                }
                else
                {
                    f = RX[comboRXsel.SelectedIndex].UI_TuningFreq;
                }
            }
            else
            {
                int i = comboRXsel.SelectedIndex - 4;
                if ((RXch2[i].UI_DemodType == 9) ||
                     (RXch2[i].UI_DemodType == ID_MODE_ECSS))
                {
                    f = RXch2[i].HW_PLL_FREQ;
                }
                else
                {
                    f = RXch2[i].UI_TuningFreq;
                }
            }
            lblFreqRx.Text = string.Format("{0}", (f).ToString(FREQ_FORMAT_HZ));
            // The display is updated first. The selected index is then sent with code 0 and the
            // matching transmit panel is highlighted.
            setMainControlTxMode(0, "", comboRXsel.SelectedIndex);
            HighlightTxPanel(comboRXsel.SelectedIndex);
        }

        /// <summary>
        /// Key and pad inputs exclude each other. Only the handler of the box being checked acts,
        /// because unchecking the other box raises its handler with Checked false, which does
        /// nothing.
        /// </summary>
        private void chkTxInKey_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTxInKey.Checked == true)
            {
                chkTxInPad.Checked = false;
                setMainControlTxMode(2, "", comboRXsel.SelectedIndex);
                UpdateGuiAdv();
            }
        }

        private void chkTxInPad_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTxInPad.Checked == true)
            {
                chkTxInKey.Checked = false;
                setMainControlTxMode(3, "", comboRXsel.SelectedIndex);
                UpdateGuiAdv();
            }
        }

        /// <summary>
        /// Mic (code 5) and USB (code 4) follow the same pattern. Each one clears the other before
        /// sending its code and refreshing the GUI.
        /// </summary>
        private void chkTxInMic_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTxInMic.Checked == true)
            {
                chkTxInUsb.Checked = false;
                setMainControlTxMode(5, "", comboRXsel.SelectedIndex);
                UpdateGuiAdv();
            }
        }

        private void chkTxInUsb_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTxInUsb.Checked == true)
            {
                chkTxInMic.Checked = false;
                setMainControlTxMode(4, "", comboRXsel.SelectedIndex);
                UpdateGuiAdv();
            }
        }

        /// <summary>
        /// Setting the other boxes' Checked raises their handlers when the state actually changes.
        /// Those handlers send the same code and call UpdateGuiAdv, so both may run more than once
        /// for one click.
        /// </summary>
        private void chkTxInAdv_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTxInAdv.Checked == true)
            {
                chkTxInMic.Checked = false;
                chkTxInUsb.Checked = true;
                setMainControlTxMode(4, "", comboRXsel.SelectedIndex);
            }
            else
            {
                chkTxInMic.Checked = true;
                chkTxInUsb.Checked = false;
                setMainControlTxMode(5, "", comboRXsel.SelectedIndex);
            }
            UpdateGuiAdv();
        }

        private void comboTunePWR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tune power and TUNE PTT pass the selected index as a string, with codes 7 and 6.
            setMainControlTxMode(7, Convert.ToString(comboTunePWR.SelectedIndex), comboRXsel.SelectedIndex);
        }

        private void comboTUNEPTT_SelectedIndexChanged(object sender, EventArgs e)
        {
            setMainControlTxMode(6, Convert.ToString(comboTUNEPTT.SelectedIndex), comboRXsel.SelectedIndex);
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FDMDUO.UI_FDMDuoTXPower = comboTXPower.SelectedIndex;
        }

        private void barGainMic_Scroll(object sender, ScrollEventArgs e)
        {
            FDMDUO.UI_FDMDuoGainMic = barGainMic.Value;
            // Slider position 50 maps to 0 dB in half-dB steps: 70 gives "10.0dB", 51 gives
            // "0.5dB" and 0 gives "-25.0dB".
            double f = (FDMDUO.UI_FDMDuoGainMic - 50) / 2.0;
            lblGainMic.Text = string.Format("{0}dB", f.ToString("0.0"));
        }

        private void barGain_Scroll(object sender, ScrollEventArgs e)
        {
            FDMDUO.UI_FDMDuoTxCompGain = barGain.Value;
            // A compressor gain of 0 is shown as "OFF"; any other value is shown as its number.
            if (FDMDUO.UI_FDMDuoTxCompGain == 0)
            {
                lblCompGain.Text = Convert.ToString("OFF");
            }
            else
            {
                lblCompGain.Text = Convert.ToString(FDMDUO.UI_FDMDuoTxCompGain);
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void comboAudioIn_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comboTXband_SelectedIndexChanged(object sender, EventArgs e)
        {
            FDMDUO.UI_FDMDuoTXBand = comboTXband.SelectedIndex;
        }

        private void ReadAllMsg_Click(object sender, EventArgs e)
        {
            // State -1 is the same value ComboTxMode writes in place of -100.
            FDMDUO.UI_MsgCWstate = -1;
        }

        /// <summary>
        /// Queries the status words and tests the bit with value 512 in the combined word. A set
        /// bit returns true and, when msg is true, shows the "DUO Tx Active!" warning. The other
        /// two words are read but not used.
        /// </summary>
        private bool VerifyTxDuo(bool msg)
        {
            int rx1rx2state = 0, rx1state = 0, rx2state = 0;
            Management.GetExtIODLLStatus(ref rx1rx2state, ref rx1state, ref rx2state);
            if ((rx1rx2state & 512) != 0)
            {
                if (msg == true) MessageBox.Show("DUO Tx Active!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            else return false;
        }


        /// <summary>
        /// With editmsgN at 0, SEND refuses to key while VerifyTxDuo reports the bit set. Otherwise
        /// it writes the message number (1 to 10) as the CW state and goes on air. With editmsgN at
        /// 1 the button reads "CANC" and restores the stored text, leaving edit mode.
        /// </summary>
        private void btnSendMsg1_Click(object sender, EventArgs e)
        {
            if (editmsg1 == 0)
            {
                if (VerifyTxDuo(true) == true) return;
                FDMDUO.UI_MsgCWstate = 1;
                SetOnAir(true);
            }
            else
            {
                txtmsg1.Text = FDMDUO.CWMessage[0];
                btnEditMsg1.Text = "EDIT";
                btnSendMsg1.Text = "SEND";
                editmsg1 = 0;
            }
        }
        private void btnEditMsg1_Click(object sender, EventArgs e)
        {
            // The first press clears the box and enters edit mode, renaming EDIT/SEND to
            // SAVE/CANC.
            if (editmsg1 == 0)
            {
                txtmsg1.Text = "";
                btnEditMsg1.Text = "SAVE";
                btnSendMsg1.Text = "CANC";
                editmsg1 = 1;
            }
            else if (editmsg1 == 1)
            {
                // The text is upper-cased and then checked against the platform's invalid
                // file-name characters. Empty text is rejected too, and a rejected entry stays in
                // edit mode.
                string fileName = txtmsg1.Text.ToUpper();
                bool validFilename =
                    !String.IsNullOrEmpty(fileName) &&
                    fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
                if (validFilename == false)
                {
                    MessageBox.Show("Invalid char on CW message!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // A save stores the text and writes 10 plus the message number as the CW state, so
                // message 1 gives 11.
                FDMDUO.CWMessage[0] = fileName;
                FDMDUO.UI_MsgCWstate = 11;
                btnEditMsg1.Text = "EDIT";
                btnSendMsg1.Text = "SEND";
                editmsg1 = 0;
            }
        }


        /// <summary>
        /// Messages 2 to 10 repeat the message 1 send logic with their own editmsg field and
        /// CWMessage index number minus one.
        /// </summary>
        private void btnSendMsg2_Click(object sender, EventArgs e)
        {
            if (editmsg2 == 0)
            {
                if (VerifyTxDuo(true) == true) return;
                FDMDUO.UI_MsgCWstate = 2;
                SetOnAir(true);
            }
            else
            {
                txtmsg2.Text = FDMDUO.CWMessage[1];
                btnEditMsg2.Text = "EDIT";
                btnSendMsg2.Text = "SEND";
                editmsg2 = 0;
            }
        }

        private void btnSendMsg3_Click(object sender, EventArgs e)
        {
            if (editmsg3 == 0)
            {
                if (VerifyTxDuo(true) == true) return;
                FDMDUO.UI_MsgCWstate = 3;
                SetOnAir(true);
            }
            else
            {
                txtmsg3.Text = FDMDUO.CWMessage[2];
                btnEditMsg3.Text = "EDIT";
                btnSendMsg3.Text = "SEND";
                editmsg3 = 0;
            }
        }

        private void btnSendMsg4_Click(object sender, EventArgs e)
        {
            if (editmsg4 == 0)
            {
                if (VerifyTxDuo(true) == true) return;
                FDMDUO.UI_MsgCWstate = 4;
                SetOnAir(true);
            }
            else
            {
                txtmsg4.Text = FDMDUO.CWMessage[3];
                btnEditMsg4.Text = "EDIT";
                btnSendMsg4.Text = "SEND";
                editmsg4 = 0;
            }
        }

        private void btnSendMsg5_Click(object sender, EventArgs e)
        {
            if (editmsg5 == 0)
            {
                if (VerifyTxDuo(true) == true) return;
                FDMDUO.UI_MsgCWstate = 5;
                SetOnAir(true);
            }
            else
            {
                txtmsg5.Text = FDMDUO.CWMessage[4];
                btnEditMsg5.Text = "EDIT";
                btnSendMsg5.Text = "SEND";
                editmsg5 = 0;
            }
        }

        private void btnSendMsg6_Click(object sender, EventArgs e)
        {
            if (editmsg6 == 0)
            {
                if (VerifyTxDuo(true) == true) return;
                FDMDUO.UI_MsgCWstate = 6;
                SetOnAir(true);
            }
            else
            {
                txtmsg6.Text = FDMDUO.CWMessage[5];
                btnEditMsg6.Text = "EDIT";
                btnSendMsg6.Text = "SEND";
                editmsg6 = 0;
            }
        }

        private void btnSendMsg7_Click(object sender, EventArgs e)
        {
            if (editmsg7 == 0)
            {
                if (VerifyTxDuo(true) == true) return;
                FDMDUO.UI_MsgCWstate = 7;
                SetOnAir(true);
            }
            else
            {
                txtmsg7.Text = FDMDUO.CWMessage[6];
                btnEditMsg7.Text = "EDIT";
                btnSendMsg7.Text = "SEND";
                editmsg7 = 0;
            }
        }

        private void btnSendMsg8_Click(object sender, EventArgs e)
        {
            if (editmsg8 == 0)
            {
                if (VerifyTxDuo(true) == true) return;
                FDMDUO.UI_MsgCWstate = 8;
                SetOnAir(true);
            }
            else
            {
                txtmsg8.Text = FDMDUO.CWMessage[7];
                btnEditMsg8.Text = "EDIT";
                btnSendMsg8.Text = "SEND";
                editmsg8 = 0;
            }
        }

        private void btnSendMsg9_Click(object sender, EventArgs e)
        {
            if (editmsg9 == 0)
            {
                if (VerifyTxDuo(true) == true) return;
                FDMDUO.UI_MsgCWstate = 9;
                SetOnAir(true);
            }
            else
            {
                txtmsg9.Text = FDMDUO.CWMessage[8];
                btnEditMsg9.Text = "EDIT";
                btnSendMsg9.Text = "SEND";
                editmsg9 = 0;
            }
        }

        private void btnSendMsg10_Click(object sender, EventArgs e)
        {
            if (editmsg10 == 0)
            {
                if (VerifyTxDuo(true) == true) return;
                FDMDUO.UI_MsgCWstate = 10;
                SetOnAir(true);
            }
            else
            {
                txtmsg10.Text = FDMDUO.CWMessage[9];
                btnEditMsg10.Text = "EDIT";
                btnSendMsg10.Text = "SEND";
                editmsg10 = 0;
            }
        }


        private void btnStopTX_Click(object sender, EventArgs e)
        {
            // State -2 is written directly with no on-air change here.
            FDMDUO.UI_MsgCWstate = -2;
        }

        /// <summary>
        /// Edit handlers for messages 2 to 7 match message 1. They write save states 12 to 17 and
        /// store into CWMessage indexes 1 to 6.
        /// </summary>
        private void btnEditMsg2_Click(object sender, EventArgs e)
        {
            if (editmsg2 == 0)
            {
                txtmsg2.Text = "";
                btnEditMsg2.Text = "SAVE";
                btnSendMsg2.Text = "CANC";
                editmsg2 = 1;
            }
            else if (editmsg2 == 1)
            {
                string fileName = txtmsg2.Text.ToUpper();
                bool validFilename =
                    !String.IsNullOrEmpty(fileName) &&
                    fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
                if (validFilename == false)
                {
                    MessageBox.Show("Invalid char on CW message!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                FDMDUO.CWMessage[1] = fileName;
                FDMDUO.UI_MsgCWstate = 12;
                btnEditMsg2.Text = "EDIT";
                btnSendMsg2.Text = "SEND";
                editmsg2 = 0;
            }
        }

        private void btnEditMsg3_Click(object sender, EventArgs e)
        {
            if (editmsg3 == 0)
            {
                txtmsg3.Text = "";
                btnEditMsg3.Text = "SAVE";
                btnSendMsg3.Text = "CANC";
                editmsg3 = 1;
            }
            else if (editmsg3 == 1)
            {
                string fileName = txtmsg3.Text.ToUpper();
                bool validFilename =
                    !String.IsNullOrEmpty(fileName) &&
                    fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
                if (validFilename == false)
                {
                    MessageBox.Show("Invalid char on CW message!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                FDMDUO.CWMessage[2] = fileName;
                FDMDUO.UI_MsgCWstate = 13;
                btnEditMsg3.Text = "EDIT";
                btnSendMsg3.Text = "SEND";
                editmsg3 = 0;
            }
        }

        private void btnEditMsg4_Click(object sender, EventArgs e)
        {
            if (editmsg4 == 0)
            {
                txtmsg4.Text = "";
                btnEditMsg4.Text = "SAVE";
                btnSendMsg4.Text = "CANC";
                editmsg4 = 1;
            }
            else if (editmsg4 == 1)
            {
                string fileName = txtmsg4.Text.ToUpper();
                bool validFilename =
                    !String.IsNullOrEmpty(fileName) &&
                    fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
                if (validFilename == false)
                {
                    MessageBox.Show("Invalid char on CW message!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                FDMDUO.CWMessage[3] = fileName;
                FDMDUO.UI_MsgCWstate = 14;
                btnEditMsg4.Text = "EDIT";
                btnSendMsg4.Text = "SEND";
                editmsg4 = 0;
            }
        }

        private void btnEditMsg5_Click(object sender, EventArgs e)
        {
            if (editmsg5 == 0)
            {
                txtmsg5.Text = "";
                btnEditMsg5.Text = "SAVE";
                btnSendMsg5.Text = "CANC";
                editmsg5 = 1;
            }
            else if (editmsg5 == 1)
            {
                string fileName = txtmsg5.Text.ToUpper();
                bool validFilename =
                    !String.IsNullOrEmpty(fileName) &&
                    fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
                if (validFilename == false)
                {
                    MessageBox.Show("Invalid char on CW message!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                FDMDUO.CWMessage[4] = fileName;
                FDMDUO.UI_MsgCWstate = 15;
                btnEditMsg5.Text = "EDIT";
                btnSendMsg5.Text = "SEND";
                editmsg5 = 0;
            }
        }

        private void btnEditMsg6_Click(object sender, EventArgs e)
        {
            if (editmsg6 == 0)
            {
                txtmsg6.Text = "";
                btnEditMsg6.Text = "SAVE";
                btnSendMsg6.Text = "CANC";
                editmsg6 = 1;
            }
            else if (editmsg6 == 1)
            {
                string fileName = txtmsg6.Text.ToUpper();
                bool validFilename =
                    !String.IsNullOrEmpty(fileName) &&
                    fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
                if (validFilename == false)
                {
                    MessageBox.Show("Invalid char on CW message!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                FDMDUO.CWMessage[5] = fileName;
                FDMDUO.UI_MsgCWstate = 16;
                btnEditMsg6.Text = "EDIT";
                btnSendMsg6.Text = "SEND";
                editmsg6 = 0;
            }
        }

        private void btnEditMsg7_Click(object sender, EventArgs e)
        {
            if (editmsg7 == 0)
            {
                txtmsg7.Text = "";
                btnEditMsg7.Text = "SAVE";
                btnSendMsg7.Text = "CANC";
                editmsg7 = 1;
            }
            else if (editmsg7 == 1)
            {
                string fileName = txtmsg7.Text.ToUpper();
                bool validFilename =
                    !String.IsNullOrEmpty(fileName) &&
                    fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
                if (validFilename == false)
                {
                    MessageBox.Show("Invalid char on CW message!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                FDMDUO.CWMessage[6] = fileName;
                FDMDUO.UI_MsgCWstate = 17;
                btnEditMsg7.Text = "EDIT";
                btnSendMsg7.Text = "SEND";
                editmsg7 = 0;
            }
        }
    }
}
