/*
 * Handles the receiver panel's events for max-hold plotting, the noise blanker, squelch, mute, the
 * per-receiver volume sliders and the left/right pan checkboxes, and opens or closes the audio and
 * IF auxiliary windows. Each UI event becomes a write either on a receiver object taken from
 * HwFlux.VRXVector by a fixed index from 0 to 3 (Rx1 to Rx4), or on HwFlux itself. Where the look
 * of a control depends on that state, the write is followed by a background-image refresh through
 * ControlBackgroundImg. Each receiver's pan state lives in one bitmask, UI_AudioPan, with bit
 * values 1, 2, 4 and 8 for Vol1 left, Vol1 right, Vol2 left and Vol2 right. The checkbox handlers
 * set or clear one bit each, while ChangePanStatus rebuilds the whole mask at once. Whether the
 * auxiliary windows are open is tracked in AudioFormOpen and in each receiver's DemodFormOpen,
 * which the left-click handlers read to decide between creating a new window and closing the
 * existing one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {
        /// <summary>
        /// Toggles max hold. Turning it on prepares fresh max-hold arrays sized to the current
        /// trace and forces persistence off. Turning it off drops those arrays only if persistence
        /// is also off. In both branches the plotter's PersistanceOn is synced last, so the plotter
        /// always ends up matching PlotPersistance.
        /// </summary>
        private void maxHoldToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Set the Checked property to the opposite of its current value
            maxHoldToolStripMenuItem.Checked = !maxHoldToolStripMenuItem.Checked;

            // The reset menu item can only be used while max hold is checked.
            maxHoldResetToolStripMenuItem.Enabled = maxHoldToolStripMenuItem.Checked;

            MaxHoldActive = maxHoldToolStripMenuItem.Checked;
            // This flag is raised on every toggle, whether max hold is being enabled or disabled,
            // and it is the same flag the reset menu item raises.
            ResetMaxHoldFlag = true;
            plotter1.ShowMH = maxHoldToolStripMenuItem.Checked;

            if (maxHoldToolStripMenuItem.Checked)
            {
                // YdataMH starts zero-filled with the same length as Ydata1. The X axis is copied
                // in full: XdataMH has just been given Xdata1's length, so the copy count equals
                // the source length.
                plotter1.YdataMH = new double[plotter1.Ydata1.Length];
                plotter1.XdataMH = new double[plotter1.Xdata1.Length];
                Array.Copy(plotter1.Xdata1, plotter1.XdataMH, plotter1.XdataMH.Length);

                //persistance off when MH is on
                PlotPersistance = false;
                // If plot averaging was disabled, the depth saved in MemPlotAvgDepth is put back
                // into PlotAvgDepth. MemPlotAvgDepth is then set to -1 in every case.
                if (PlotAVG_disable)
                {
                    PlotAvgDepth = MemPlotAvgDepth;
                }
                MemPlotAvgDepth = -1;
            }
            else
            {
                // The max-hold arrays are released only when persistence is off; with persistence
                // on they stay allocated after max hold is switched off.
                if (PlotPersistance == false)
                {
                    plotter1.YdataMH = null;
                    plotter1.XdataMH = null;
                }
            }
            plotter1.PersistanceOn = PlotPersistance;
        }

        /// <summary>
        /// Only raises ResetMaxHoldFlag; no plot data is touched here, and the plot arrays are left
        /// as they are.
        /// </summary>
        private void maxHoldResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetMaxHoldFlag = true;
        }

        private void saveToMemFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenSaveToMemForm();
         }

        /// <summary>
        /// Copies a squelch checkbox onto the receiver's UI_SquelchActive. The matching slider and
        /// label are enabled only while squelch is checked, so the threshold can't be edited while
        /// squelch is off.
        /// </summary>
        void ChangeSqlStatus(VRX RX, CheckBox chk, MB.Controls.ColorSlider bar, Label lbl)
        {
            RX.UI_SquelchActive = chk.Checked;
            lbl.Enabled = chk.Checked;
            bar.Enabled = chk.Checked;
        }


        /// <summary>
        /// Rebuilds the receiver's whole pan mask from four flags and replaces the previous value
        /// instead of merging with it. For example, Vol1 left plus Vol2 right gives 1 | 8 = 9, all
        /// four true gives 15, and all four false gives 0. This means any bit not covered by the
        /// four flags is cleared.
        /// </summary>
        void ChangePanStatus(VRX RX, bool enabledVol1L, bool enabledVol1R, bool enabledVol2L, bool enabledVol2R)
        {
         
            byte flags = 0;

            if (enabledVol1L)
            {
                flags |= 1; // ID_AUDIO_PAN_Vol1_Left
            }
            if (enabledVol1R)
            {
                flags |= 2; // ID_AUDIO_PAN_Vol1_Right
            }
            if (enabledVol2L)
            {
                flags |= 4; // ID_AUDIO_PAN_Vol2_Left
            }
            if (enabledVol2R)
            {
                flags |= 8; // ID_AUDIO_PAN_Vol2_Right
            }


            RX.UI_AudioPan = flags;
        }



        /// <summary>
        /// Sets the receiver's mute state from the checkbox and swaps the checkbox image:
        /// MiniSpeaker when unmuted, MiniSpeakerMute when muted.
        /// </summary>
        void ChangeMuteStatus(VRX RX, CheckBox chk)
        {
            RX.UI_MuteStatus = chk.Checked;
            if (chk.Checked == false)
                ControlBackgroundImg.SetGuiItemBackImage(chk, "MiniSpeaker");
            else
                ControlBackgroundImg.SetGuiItemBackImage(chk, "MiniSpeakerMute");
        }

        private void displaySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainControl.OpenGraphSetupForm();
        }

        private void colorSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainControl.OpenColorSettings();
        }

        /// <summary>
        /// Switching the noise blanker also pushes the slider's current value, so HwFlux gets a
        /// level even if the slider never moved. The slider itself is enabled only while the
        /// blanker is checked.
        /// </summary>
        private void chkNB_CheckedChanged(object sender, EventArgs e)
        {
            barNB.Enabled = chkNB.Checked;
            HwFlux.UI_NBActive = chkNB.Checked;
            HwFlux.UI_NBValue = barNB.Value;

        }

        /// <summary>
        /// Sends every slider change straight to HwFlux.UI_NBValue, with no check on whether the
        /// blanker is active.
        /// </summary>
        private void barNB_ValueChanged(object sender, EventArgs e)
        {
            HwFlux.UI_NBValue = barNB.Value;
        }

        /// <summary>
        /// Creates and shows a new audio window. It is built from the stored AudioForm* settings
        /// and from the active receiver's spectrum, filter, marker and demodulation settings. RX is
        /// used only to pick the tune-line colour; everything else comes from ActiveRx. Setting
        /// ShowAudioForm and AudioFormOpen lets btnShowAF_MouseClick close this window on the next
        /// left click instead of creating another.
        /// </summary>
        private void ShowAfWindow(VRX RX)
        {
            ShowAudioForm = true;
            AudioForm = new AuxForm(16000, 0,
                                        AudioFormPlotDivNum,
                                        AudioFormPlotRefLevel,
                                        AudioFormPointPerDiv,
                                        AudioFormPlotAvg,
                                        AudioWaterfallAVG,
                                        AudioFormFill, AudioFormWfallMax, AudioFormWfallMin,
                                        DrawFilterWaterfallMode,
                                        AudioFormHzPerDiv, AudioFormBarVal, ActiveRx.UI_SpectrumType, 8000, 8000, FreqMeasUnit, ActiveRx.IFMkInfo,
                                        ActiveRx.UI_AudioFilterStart, ActiveRx.UI_AudioFilterStop, TuningLocked, labelOrientation, labelDisplayMode, false, AudioColors, false, ActiveRx.UI_DemodType, 0, 0, ActiveRx.UI_ECSSLowFilter, ActiveRx.UI_ECSSHighFilter, false, plotter1.TuneLineColorVector[RX.RxIdx], ActiveRx.RxIdx, ActiveRx.FluxIdx, AuxFormIntClass, false, AudioFormSwap, DemoMode, true, false, false, 1);
            // The AF button shows its "on" image as soon as the window is created.
            ControlBackgroundImg.SetGuiItemBackImage(btnShowAF, "btnAfOn");
            // TopMost is set before Show. Position and size are applied after Show, from the saved
            // AudioFormLocationX/Y and AudioFormW/H values.
            AudioForm.TopMost = StayOnTopPanel;
            AudioForm.Show();
            AudioForm.Location = new Point(AudioFormLocationX, AudioFormLocationY);
            AudioForm.Width = AudioFormW;
            AudioForm.Height = AudioFormH;
            // Labels the window as AUDIO, with the empty strings and a 0 for the remaining
            // file-info slots.
            AudioForm.SetFileInfo("AUDIO", "", "", "", "", 0);
            AudioFormOpen = true;
            // Runs after the window is shown and AudioFormOpen is true.
            SetAudioFilterLimits();
        }



        /// <summary>
        /// A left click toggles the active receiver's IF window. When DemodFormOpen is false, it
        /// opens the window through OpenIfWindow. Otherwise it closes the window, clears the flag
        /// and shows the "off" image. Other mouse buttons are ignored by this handler.
        /// </summary>
        private void btnShowIF_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (ActiveRx.DemodFormOpen == false)
                {
                    OpenIfWindow(ActiveRx);
                }
                else
                {
                    // The flag is cleared here, right after Close, so the next left click creates
                    // a fresh window through OpenIfWindow.
                    ActiveRx.DemodForm.Close();
                    ActiveRx.DemodFormOpen = false;
                    ControlBackgroundImg.SetGuiItemBackImage(btnShowIF, "btnIfOff");
                }
            }
        }


        /// <summary>
        /// A right press never opens or closes the IF window. If the window is open, it is restored
        /// from minimized and brought to the front; if it is closed, nothing happens.
        /// </summary>
        private void btnShowIF_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (ActiveRx.DemodFormOpen == true)
                {
                    if (ActiveRx.DemodForm.WindowState == FormWindowState.Minimized)
                    {
                        ActiveRx.DemodForm.WindowState = FormWindowState.Normal;
                    }
                    ActiveRx.DemodForm.Activate();
                }
            }
        }

        /// <summary>
        /// Same toggle as the IF button, but for the single shared audio window: ShowAfWindow opens
        /// it when AudioFormOpen is false, and otherwise it is closed, the flag is cleared and the
        /// "off" image is set.
        /// </summary>
        private void btnShowAF_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (AudioFormOpen == false)
                {
                    ShowAfWindow(ActiveRx);
                }
                else
                {
                    AudioForm.Close();
                    AudioFormOpen = false;
                    ControlBackgroundImg.SetGuiItemBackImage(btnShowAF, "btnAfOff");
                }
            }
        }



        private void btnPlay_EnabledChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A right press brings an open audio window back from minimized and activates it, without
        /// changing whether it is open.
        /// </summary>
        private void btnShowAF_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (AudioFormOpen == true)
                {
                    if (AudioForm.WindowState == FormWindowState.Minimized)
                    {
                        AudioForm.WindowState = FormWindowState.Normal;
                    }
                    AudioForm.Activate();
                }
            }
        }

        /// <summary>
        /// Builds and shows a new IF window for RX. Its sample rate and centre frequency depend on
        /// the demodulation type. Its display settings come from the receiver's own DemodForm* and
        /// IF* fields, so each receiver keeps its own IF window layout, position and size.
        /// </summary>
        void OpenIfWindow(VRX RX)
        {
            RX.ShowDemodForm = true;
            // The IF rate defaults to 48000. It becomes 192000 for demod type 8 or
            // ID_MODE_WB_FM_PLUS, and 6000 for ID_MODE_CW_NW.
            int TmpIF_Rate = 48000;
            if (RX.UI_DemodType == 8)
            {
                TmpIF_Rate = 192000;
            }
            else if (RX.UI_DemodType == ID_MODE_WB_FM_PLUS)
            {
                TmpIF_Rate = 192000;
            }
            else if (RX.UI_DemodType == ID_MODE_CW_NW)
            {
                TmpIF_Rate = 6000;
            }

            // The centre frequency starts from RX's tuning frequency and is shifted by an offset
            // chosen by ActiveRx's demod type.
            long CenterFreq = 0;
            switch (ActiveRx.UI_DemodType)
            {
                // Type 0 and ID_MODE_CW_NW shift by the CW BFO: upward normally and downward when
                // UI_CwReverse is set. For example, tuning 7,000,000 with a BFO of 700 gives
                // 7,000,700, or 6,999,300 when reversed.
                case 0:
                    if (RX.UI_CwReverse == false)
                        CenterFreq = RX.UI_TuningFreq + UI_CwBfoFreq;
                    else
                        CenterFreq = RX.UI_TuningFreq - UI_CwBfoFreq;
                    break;
                // Type 7 uses a fixed 12000 below the tuning frequency, so 10,000,000 gives
                // 9,988,000.
                case 7:
                    CenterFreq = RX.UI_TuningFreq - 12000;
                    break;
                // RTTY shifts downward by UI_RttyBfo; with tuning 14,000,000 and a BFO of 2000 the
                // centre is 13,998,000.
                case ID_MODE_RTTY:
                    CenterFreq = RX.UI_TuningFreq - UI_RttyBfo;
                    break;
                case ID_MODE_CW_NW:
                    if (RX.UI_CwReverse == false)
                        CenterFreq = RX.UI_TuningFreq + UI_CwBfoFreq;
                    else
                        CenterFreq = RX.UI_TuningFreq - UI_CwBfoFreq;
                    break;
                // Every other demod type centres on the tuning frequency itself.
                default:
                    CenterFreq = RX.UI_TuningFreq;
                    break;
            }



            // Labels are drawn in the IF window only when labelDisplay is IF or MainAndIF. The
            // shifted centre and the unshifted tuning frequency are both passed in.
            RX.DemodForm = new AuxForm(TmpIF_Rate, 2,
                                        RX.DemodFormPlotDivNum,
                                        RX.DemodFormPlotRefLevel,
                                        RX.DemodFormPointPerDiv,
                                        RX.IFPlotAvg,
                                        RX.IFPlotAVGWaterfall,
                                        RX.DemodFormFill,
                                        RX.DemodFormWfallMax, RX.DemodFormWfallMin,
                                        DrawFilterWaterfallMode,
                                        RX.DemodFormHzPerDiv, RX.DemodFormBarVal, ActiveRx.UI_SpectrumType, CenterFreq, ActiveRx.UI_TuningFreq, FreqMeasUnit, ActiveRx.IFMkInfo,
                                        ActiveRx.UI_AudioFilterStart, ActiveRx.UI_AudioFilterStop, TuningLocked, labelOrientation, labelDisplayMode,
                                        (labelDisplay == LabelsDisplay.IF || labelDisplay == LabelsDisplay.MainAndIF), IFColors, false, ActiveRx.UI_DemodType, RX.UI_ECSSType, RX.UI_ECSSLockFilter, RX.UI_ECSSLowFilter, RX.UI_ECSSHighFilter, RX.IFTuningEnabled, plotter1.TuneLineColorVector[RX.RxIdx], RX.RxIdx, RX.FluxIdx, AuxFormIntClass, RX.IFShowAdvMeas, RX.AuxSwapState, DemoMode, false, RX.IFPlotPersistance, RX.IFPlotAVG_disable, RX.IFPlotDecayTime);
            // The receiver's current volume state is handed to the window before Show, so it opens
            // showing those values. Later changes arrive through UpdateDemodFormVolInfo from the
            // volume, mute and pan handlers below.
            RxIfVolInfo IfRxVol = GetVolFromIF(RX.RxIdx);
            RX.DemodForm.SetVolInfo(IfRxVol);
            ControlBackgroundImg.SetGuiItemBackImage(btnShowIF, "btnIfOn");
            // As with the audio window, TopMost is set before Show, and location and size are
            // applied after it from the receiver's saved DemodForm values.
            RX.DemodForm.TopMost = StayOnTopPanel;
            RX.DemodForm.Show();
            RX.DemodForm.Location = new Point(RX.DemodFormLocationX, RX.DemodFormLocationY);
            RX.DemodForm.Width = RX.DemodFormW;
            RX.DemodForm.Height = RX.DemodFormH;
            // Labels the window as IF and passes 2, the same value given as the second constructor
            // argument.
            RX.DemodForm.SetFileInfo("IF", "", "", "", "", 2);
            // Set last, once the window is shown and placed; btnShowIF_MouseClick reads this flag
            // to choose between opening and closing.
            RX.DemodFormOpen = true;

        }

        private void btnLoadFile_EnabledChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each Vol1 slider updates its receiver's volume and label, then refreshes that receiver's
        /// IF window volume info. Receiver indices 0 to 3 map to Rx1 to Rx4.
        /// </summary>
        private void barRx1Vol1_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVol1Lbl(HwFlux.VRXVector[0], barRx1Vol1, lblRx1Vol1Val);
            UpdateDemodFormVolInfo(0);
        }

        /// <summary>
        /// Vol2 slider changes update the volume and its label only; unlike the Vol1 handlers, no
        /// UpdateDemodFormVolInfo call follows.
        /// </summary>
        private void barRx1Vol2_ValueChanged(object sender, EventArgs e)
        {
             SetAudioVol2Lbl(HwFlux.VRXVector[0], barRx1Vol2, lblRx1Vol2Val);
        }

        private void barRx2Vol1_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVol1Lbl(HwFlux.VRXVector[1], barRx2Vol1, lblRx2Vol1Val);
            UpdateDemodFormVolInfo(1);
        }

        private void barRx2Vol2_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVol2Lbl(HwFlux.VRXVector[1], barRx2Vol2, lblRx2Vol2Val);
        }

        private void barRx3Vol1_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVol1Lbl(HwFlux.VRXVector[2], barRx3Vol1, lblRx3Vol1Val);
            UpdateDemodFormVolInfo(2);
        }

        private void barRx3Vol2_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVol2Lbl(HwFlux.VRXVector[2], barRx3Vol2, lblRx3Vol2Val);
        }

        private void barRx4Vol1_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVol1Lbl(HwFlux.VRXVector[3], barRx4Vol1, lblRx4Vol1Val);
            UpdateDemodFormVolInfo(3);
        }

        private void barRx4Vol2_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVol2Lbl(HwFlux.VRXVector[3], barRx4Vol2, lblRx4Vol2Val);
        }

        /// <summary>
        /// Squelch sliders update only the squelch value and its label; ChangeSqlStatus is what
        /// enables or disables them.
        /// </summary>
        private void barRx1Sql_ValueChanged(object sender, EventArgs e)
        {
            SetSqlLbl(HwFlux.VRXVector[0], barRx1Sql, lblRx1Sql);
        }

        private void barRx2Sql_ValueChanged(object sender, EventArgs e)
        {
            SetSqlLbl(HwFlux.VRXVector[1], barRx2Sql, lblRx2Sql);
        }

        private void barRx3Sql_ValueChanged(object sender, EventArgs e)
        {
            SetSqlLbl(HwFlux.VRXVector[2], barRx3Sql, lblRx3Sql);
        }

        private void barRx4Sql_ValueChanged(object sender, EventArgs e)
        {
            SetSqlLbl(HwFlux.VRXVector[3], barRx4Sql, lblRx4Sql);
        }

        /// <summary>
        /// Each squelch checkbox routes to ChangeSqlStatus with its own receiver, slider and label.
        /// </summary>
        private void chkRx1Sql_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSqlStatus(HwFlux.VRXVector[0], chkRx1Sql, barRx1Sql, lblRx1Sql);
        }

        private void chkRx2Sql_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSqlStatus(HwFlux.VRXVector[1], chkRx2Sql, barRx2Sql, lblRx2Sql);
        }

        private void chkRx3Sql_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSqlStatus(HwFlux.VRXVector[2], chkRx3Sql, barRx3Sql, lblRx3Sql);
        }

        private void chkRx4Sql_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSqlStatus(HwFlux.VRXVector[3], chkRx4Sql, barRx4Sql, lblRx4Sql);
        }

        /// <summary>
        /// Mute changes also call UpdateDemodFormVolInfo for the same receiver index, as the Vol1
        /// sliders do.
        /// </summary>
        private void chkRx1Mute_CheckedChanged(object sender, EventArgs e)
        {
            ChangeMuteStatus(HwFlux.VRXVector[0], chkRx1Mute);
            UpdateDemodFormVolInfo(0);

        }

        private void chkRx2Mute_CheckedChanged(object sender, EventArgs e)
        {
            ChangeMuteStatus(HwFlux.VRXVector[1], chkRx2Mute);
            UpdateDemodFormVolInfo(1);

        }

        private void chkRx3Mute_CheckedChanged(object sender, EventArgs e)
        {
            ChangeMuteStatus(HwFlux.VRXVector[2], chkRx3Mute);
            UpdateDemodFormVolInfo(2);
        }

        private void chkRx4Mute_CheckedChanged(object sender, EventArgs e)
        {
            ChangeMuteStatus(HwFlux.VRXVector[3], chkRx4Mute);
            UpdateDemodFormVolInfo(3);

        }

        /// <summary>
        /// The CF button swaps to its highlighted image while the mouse is over it and back to the
        /// plain image on leave.
        /// </summary>
        private void btnToCF_MouseEnter(object sender, EventArgs e)
        {
            ControlBackgroundImg.SetGuiItemBackImage(btnToCF, "btnToCFON");
        }

        private void btnToCF_MouseLeave(object sender, EventArgs e)
        {
            ControlBackgroundImg.SetGuiItemBackImage(btnToCF, "btnToCF");
        }

        /// <summary>
        /// The hover image follows the arrow direction set by ShowSetup: a right arrow while
        /// ShowSetup is false and a left arrow while it is true. MouseLeave restores the plain
        /// image for the same direction.
        /// </summary>
        private void btnCompact2_MouseEnter(object sender, EventArgs e)
        {
            if (ShowSetup == false)
            {
                ControlBackgroundImg.SetGuiItemBackImage(btnCompact2, "ArrRightOn");
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(btnCompact2, "ArrLeftOn");
            }

        }

        private void btnCompact2_MouseLeave(object sender, EventArgs e)
        {
            if (ShowSetup == false)
            {
                ControlBackgroundImg.SetGuiItemBackImage(btnCompact2, "ArrRight");
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(btnCompact2, "ArrLeft");
            }

        }



        /// <summary>
        /// Click and mouse-down on the info button are passed unchanged, together with their event
        /// args, to the RDS helpers.
        /// </summary>
        private void btnShowInfo_MouseClick(object sender, MouseEventArgs e)
        {
            OpenRDSFrom(e);
        }

        private void btnShowInfo_MouseDown(object sender, MouseEventArgs e)
        {
            BtnRdsMouseD(e);
        }

        /// <summary>
        /// Picks a pan checkbox image from three states. LeftRight 1 selects the Left image set,
        /// and any other value selects Right (callers pass 2). An enabled, checked box gets On; an
        /// enabled, unchecked box gets Off; a disabled box gets Dis whatever its checked state.
        /// </summary>
        void SetBackgVolPan(CheckBox chk, int LeftRight)
        {
            string btnLeftRightOn;
            string btnLeftRightOff;
            string btnLeftRightDis;

            if (LeftRight == 1)
            {
                btnLeftRightOn = "btnLeftOn";
                btnLeftRightOff = "btnLeftOff";
                btnLeftRightDis = "btnLeftDis";
            }
            else
            {
                btnLeftRightOn = "btnRightOn";
                btnLeftRightOff = "btnRightOff";
                btnLeftRightDis = "btnRightDis";
            }
            if (chk.Enabled == true)
            {
                if (chk.Checked == true)
                    ControlBackgroundImg.SetGuiItemBackImage(chk, btnLeftRightOn);
                else
                    ControlBackgroundImg.SetGuiItemBackImage(chk, btnLeftRightOff);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chk, btnLeftRightDis);
            }
        }

        /// <summary>
        /// Sets or clears bit value 1 (Vol1 left) in receiver 0's pan mask. Clearing uses AND with
        /// 14, which keeps bits 2, 4 and 8 and drops every other bit, so a mask of 11 becomes 10.
        /// </summary>
        private void chkRx1Vol1L_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx1Vol1L.Checked)  // subset value is 1
                HwFlux.VRXVector[0].UI_AudioPan |= 1;
            else            //clear subset bit
                HwFlux.VRXVector[0].UI_AudioPan &= 14;

            // The image depends on the panel as well as the checkbox. If panRx1Vol is disabled,
            // the Dis image is forced even when the checkbox itself still reports Enabled.
            if (panRx1Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx1Vol1L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1L, "btnLeftDis");
            }
            UpdateDemodFormVolInfo(0);
        }

        /// <summary>
        /// Redraws the image when the checkbox's Enabled flips, using the same panel test as the
        /// CheckedChanged handler, and refreshes the IF window info.
        /// </summary>
        private void chkRx1Vol1L_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx1Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx1Vol1L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1L, "btnLeftDis");
            }
            UpdateDemodFormVolInfo(0);
        }

        /// <summary>
        /// Bit value 2 is Vol1 right. AND with 13 keeps 1, 4 and 8, so a full mask of 15 becomes
        /// 13.
        /// </summary>
        private void chkRx1Vol1R_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx1Vol1R.Checked) // subset value is 1
                HwFlux.VRXVector[0].UI_AudioPan |= 2;
            else  //clear subset bit
                HwFlux.VRXVector[0].UI_AudioPan &= 13;

            if (panRx1Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx1Vol1R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1R, "btnRightDis");
            }
            UpdateDemodFormVolInfo(0);
        }

        private void chkRx1Vol1R_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx1Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx1Vol1R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1R, "btnRightDis");
            }
            UpdateDemodFormVolInfo(0);
        }

        /// <summary>
        /// Bit value 4 is Vol2 left. AND with 11 keeps 1, 2 and 8, so 15 becomes 11. Like the Vol2
        /// sliders, the Vol2 pan handlers don't call UpdateDemodFormVolInfo.
        /// </summary>
        private void chkRx1Vol2L_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx1Vol2L.Checked)  // subset value is 1
                HwFlux.VRXVector[0].UI_AudioPan |= 4;
            else  //clear subset bit
                HwFlux.VRXVector[0].UI_AudioPan &= 11;

            if (panRx1Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx1Vol2L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol2L, "btnLeftDis");
            }

        }

        /// <summary>
        /// Only the image is redrawn here. Vol2 Enabled changes don't touch the pan mask or the IF
        /// window info.
        /// </summary>
        private void chkRx1Vol2L_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx1Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx1Vol2L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol2L, "btnLeftDis");
            }
        }

        /// <summary>
        /// Bit value 8 is Vol2 right. AND with 7 keeps only 1, 2 and 4, so 12 becomes 4.
        /// </summary>
        private void chkRx1Vol2R_CheckedChanged(object sender, EventArgs e)
        {

            if (chkRx1Vol2R.Checked) // subset value is 1
                HwFlux.VRXVector[0].UI_AudioPan |= 8;
            else  //clear subset bit
                HwFlux.VRXVector[0].UI_AudioPan &= 7;

            if (panRx1Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx1Vol2R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol2R, "btnRightDis");
            }
        }

        private void chkRx1Vol2R_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx1Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx1Vol2R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol2R, "btnRightDis");
            }
        }

        /// <summary>
        /// Same bit layout and masks as the Rx1 handlers, applied to receiver 1 and gated on
        /// panRx2Vol.
        /// </summary>
        private void chkRx2Vol1L_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx2Vol1L.Checked)  // subset value is 1
                HwFlux.VRXVector[1].UI_AudioPan |= 1;
            else  //clear subset bit
                HwFlux.VRXVector[1].UI_AudioPan &= 14;

            if (panRx2Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx2Vol1L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx2Vol1L, "btnLeftDis");
            }
            UpdateDemodFormVolInfo(1);
        }

        private void chkRx2Vol1L_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx2Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx2Vol1L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx2Vol1L, "btnLeftDis");
            }
            UpdateDemodFormVolInfo(1);
        }

        /// <summary>
        /// Vol1 right for receiver 1: OR with 2 sets the bit and AND with 13 clears it, followed by
        /// an IF window refresh for index 1.
        /// </summary>
        private void chkRx2Vol1R_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx2Vol1R.Checked) // subset value is 1
                HwFlux.VRXVector[1].UI_AudioPan |= 2;
            else  //clear subset bit
                HwFlux.VRXVector[1].UI_AudioPan &= 13;

            if (panRx2Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx2Vol1R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx2Vol1R, "btnRightDis");
            }
            UpdateDemodFormVolInfo(1);
        }

        private void chkRx2Vol1R_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx2Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx2Vol1R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx2Vol1R, "btnRightDis");
            }
            UpdateDemodFormVolInfo(1);
        }

        /// <summary>
        /// Vol2 left for receiver 1: OR with 4 sets the bit and AND with 11 clears it, with no IF
        /// window refresh.
        /// </summary>
        private void chkRx2Vol2L_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx2Vol2L.Checked) // subset value is 1
                HwFlux.VRXVector[1].UI_AudioPan |= 4;
            else  //clear subset bit
                HwFlux.VRXVector[1].UI_AudioPan &= 11;

            if (panRx2Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx2Vol2L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx2Vol2L, "btnLeftDis");
            }

        }

        private void chkRx2Vol2L_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx2Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx2Vol2L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx2Vol2L, "btnLeftDis");
            }
        }

        /// <summary>
        /// Vol2 right for receiver 1: OR with 8 sets the bit and AND with 7 clears it.
        /// </summary>
        private void chkRx2Vol2R_CheckedChanged(object sender, EventArgs e)
        {

            if (chkRx2Vol2R.Checked) // subset value is 1
                HwFlux.VRXVector[1].UI_AudioPan |= 8;
            else  //clear subset bit
                HwFlux.VRXVector[1].UI_AudioPan &= 7;

            if (panRx2Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx2Vol2R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx2Vol2R, "btnRightDis");
            }
        }

        private void chkRx2Vol2R_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx2Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx2Vol2R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx2Vol2R, "btnRightDis");
            }
        }

        /// <summary>
        /// Same bit layout as the Rx1 handlers, applied to receiver 2 and gated on panRx3Vol.
        /// </summary>
        private void chkRx3Vol1L_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx3Vol1L.Checked)  // subset value is 1
                HwFlux.VRXVector[2].UI_AudioPan |= 1;
            else  //clear subset bit
                HwFlux.VRXVector[2].UI_AudioPan &= 14;

            if (panRx3Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx3Vol1L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx3Vol1L, "btnLeftDis");
            }
            UpdateDemodFormVolInfo(2);

        }

        private void chkRx3Vol1L_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx3Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx3Vol1L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx3Vol1L, "btnLeftDis");
            }
            UpdateDemodFormVolInfo(2);

        }

        /// <summary>
        /// Vol1 right for receiver 2: the bit is set with 2 and cleared with 13, and the IF window
        /// info for index 2 is refreshed.
        /// </summary>
        private void chkRx3Vol1R_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx3Vol1R.Checked) // subset value is 1
                HwFlux.VRXVector[2].UI_AudioPan |= 2;
            else  //clear subset bit
                HwFlux.VRXVector[2].UI_AudioPan &= 13;

            if (panRx3Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx3Vol1R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx3Vol1R, "btnRightDis");
            }

            UpdateDemodFormVolInfo(2);
        }

        private void chkRx3Vol1R_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx3Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx3Vol1R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx3Vol1R, "btnRightDis");
            }
            UpdateDemodFormVolInfo(2);
        }

        /// <summary>
        /// Vol2 left for receiver 2 uses 4 and 11; Vol2 right below uses 8 and 7.
        /// </summary>
        private void chkRx3Vol2L_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx3Vol2L.Checked)  // subset value is 1
                HwFlux.VRXVector[2].UI_AudioPan |= 4;
            else  //clear subset bit
                HwFlux.VRXVector[2].UI_AudioPan &= 11;

            if (panRx3Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx3Vol2L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx3Vol2L, "btnLeftDis");
            }
        }

        private void chkRx3Vol2L_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx3Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx3Vol2L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx3Vol2L, "btnLeftDis");
            }
        }

        private void chkRx3Vol2R_CheckedChanged(object sender, EventArgs e)
        {

            if (chkRx3Vol2R.Checked) // subset value is 1
                HwFlux.VRXVector[2].UI_AudioPan |= 8;
            else  //clear subset bit
                HwFlux.VRXVector[2].UI_AudioPan &= 7;

            if (panRx3Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx3Vol2R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx3Vol2R, "btnRightDis");
            }
        }

        private void chkRx3Vol2R_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx3Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx3Vol2R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx3Vol2R, "btnRightDis");
            }
        }

        /// <summary>
        /// Same bit layout as the Rx1 handlers, applied to receiver 3 and gated on panRx4Vol.
        /// </summary>
        private void chkRx4Vol1L_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx4Vol1L.Checked)  // subset value is 1
                HwFlux.VRXVector[3].UI_AudioPan |= 1;
            else  //clear subset bit
                HwFlux.VRXVector[3].UI_AudioPan &= 14;

            if (panRx4Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx4Vol1L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx4Vol1L, "btnLeftDis");
            }
            UpdateDemodFormVolInfo(3);

        }

        private void chkRx4Vol1L_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx4Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx4Vol1L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx4Vol1L, "btnLeftDis");
            }
            UpdateDemodFormVolInfo(3);


        }

        /// <summary>
        /// Vol1 right for receiver 3: the bit is set with 2 and cleared with 13, and the IF window
        /// info for index 3 is refreshed.
        /// </summary>
        private void chkRx4Vol1R_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx4Vol1R.Checked) // subset value is 1
                HwFlux.VRXVector[3].UI_AudioPan |= 2;
            else  //clear subset bit
                HwFlux.VRXVector[3].UI_AudioPan &= 13;

            if (panRx4Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx4Vol1R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx4Vol1R, "btnRightDis");
            }
            UpdateDemodFormVolInfo(3);
        }

        private void chkRx4Vol1R_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx4Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx4Vol1R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx4Vol1R, "btnRightDis");
            }
            UpdateDemodFormVolInfo(3);
        }

        /// <summary>
        /// Vol2 left for receiver 3 uses 4 and 11; Vol2 right below uses 8 and 7. Neither refreshes
        /// the IF window.
        /// </summary>
        private void chkRx4Vol2L_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRx4Vol2L.Checked)  // subset value is 1
                HwFlux.VRXVector[3].UI_AudioPan |= 4;
            else  //clear subset bit
                HwFlux.VRXVector[3].UI_AudioPan &= 11;

            if (panRx4Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx4Vol2L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx4Vol2L, "btnLeftDis");
            }
        }

        private void chkRx4Vol2L_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx4Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx4Vol2L, 1);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx4Vol2L, "btnLeftDis");
            }
        }

        private void chkRx4Vol2R_CheckedChanged(object sender, EventArgs e)
        {

            if (chkRx4Vol2R.Checked) // subset value is 1
                HwFlux.VRXVector[3].UI_AudioPan |= 8;
            else  //clear subset bit
                HwFlux.VRXVector[3].UI_AudioPan &= 7;

            if (panRx4Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx4Vol2R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx4Vol2R, "btnRightDis");
            }
        }

        private void chkRx4Vol2R_EnabledChanged(object sender, EventArgs e)
        {
            if (panRx4Vol.Enabled == true)
            {
                SetBackgVolPan(chkRx4Vol2R, 2);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chkRx4Vol2R, "btnRightDis");
            }
        }

        /// <summary>
        /// Hovering over a slider makes it the form's active control, so focused input goes to that
        /// slider while the mouse is over it.
        /// </summary>
        void BarMouseEnter(MB.Controls.ColorSlider bar)
        {
            this.ActiveControl = bar;
        }

        /// <summary>
        /// Leaving a slider always hands focus back to plotter1, whichever slider was active.
        /// </summary>
        void BarMouseLeave()
        {
            this.ActiveControl = plotter1;
        }

        private void barNB_MouseEnter(object sender, EventArgs e)
        {
            BarMouseEnter(barNB);
        }

        private void barNB_MouseLeave(object sender, EventArgs e)
        {
            BarMouseLeave();
        }


        /// <summary>
        /// barGain uses the same hover-to-focus helper as barNB.
        /// </summary>
        private void barGain_MouseEnter(object sender, EventArgs e)
        {
            BarMouseEnter(barGain);
        }

    }
}
