using System;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// Event handlers wired by the designer parts of the second-channel window: the frequency
    /// history menu, the cursor menu, the receiver buttons and info panels, the step label, the
    /// bandwidth box, the CW reverse button, the logo and the transmit panels of the receivers.
    /// </summary>
    public partial class RX2 : Form, IRemoteCmd
    {
        #region Frequency history menu

        private void menuFreqsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            int idx;
            if (item != null && int.TryParse(Convert.ToString(item.Tag), out idx))
                ApplyFreqSettings(idx);
        }

        /// <summary>
        /// Clears the history; the current frequencies stay as its only entry.
        /// </summary>
        private void clearMenuFreqsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FreqSettingsList.Clear();
            FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
        }

        private void closeMenuFreqsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuFreqsList.Close();
        }

        #endregion

        #region Mouse cursor menu

        private void SetCursorType(EVRIVEX_FastPlotterControl.enCursorType type)
        {
            plotter1.CursorType = type;
            evrivexWaterfall1.CursorType = (EVRIVEXWaterfall.enCursorType)(int)type;
            defaultToolStripMenuItem.Checked = type == EVRIVEX_FastPlotterControl.enCursorType.DEFAULT;
            crossToolStripMenuItem.Checked = type == EVRIVEX_FastPlotterControl.enCursorType.CROSS;
            largeCrossToolStripMenuItem.Checked = type == EVRIVEX_FastPlotterControl.enCursorType.LARGE_CROSS;
            Cursor cursor = (type == EVRIVEX_FastPlotterControl.enCursorType.DEFAULT) ? Cursors.Default : Cursors.Cross;
            plotter1.Cursor = cursor;
            evrivexWaterfall1.Cursor = cursor;
        }

        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCursorType(EVRIVEX_FastPlotterControl.enCursorType.DEFAULT);
        }

        private void crossToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCursorType(EVRIVEX_FastPlotterControl.enCursorType.CROSS);
        }

        private void largeCrossToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCursorType(EVRIVEX_FastPlotterControl.enCursorType.LARGE_CROSS);
        }

        #endregion

        #region Receiver buttons and panels

        private void btnVR1_MouseDown(object sender, MouseEventArgs e)
        {
            VrxButtonMouseDown(0, e);
        }

        private void btnVR2_MouseDown(object sender, MouseEventArgs e)
        {
            VrxButtonMouseDown(1, e);
        }

        private void btnVR3_MouseDown(object sender, MouseEventArgs e)
        {
            VrxButtonMouseDown(2, e);
        }

        private void btnVR4_MouseDown(object sender, MouseEventArgs e)
        {
            VrxButtonMouseDown(3, e);
        }

        /// <summary>
        /// A click on a receiver's info panel or frequency makes that receiver the active one.
        /// </summary>
        private void InfoPanelClick(int RxIdx)
        {
            if (!TuningLocked && VRXStatusVector[RxIdx] == VRXButtonStatus.On)
                ButtonVRx_MouseDown_LeftButton_Evt(RxIdx);
        }

        private void panRx1_Click(object sender, EventArgs e)
        {
            InfoPanelClick(0);
        }

        private void panRx2_Click(object sender, EventArgs e)
        {
            InfoPanelClick(1);
        }

        private void panRx3_Click(object sender, EventArgs e)
        {
            InfoPanelClick(2);
        }

        private void panRx4_Click(object sender, EventArgs e)
        {
            InfoPanelClick(3);
        }

        private void lblFreqRx1_Click(object sender, EventArgs e)
        {
            InfoPanelClick(0);
        }

        private void lblFreqRx2_Click(object sender, EventArgs e)
        {
            InfoPanelClick(1);
        }

        private void lblFreqRx3_Click(object sender, EventArgs e)
        {
            InfoPanelClick(2);
        }

        private void lblFreqRx4_Click(object sender, EventArgs e)
        {
            InfoPanelClick(3);
        }

        /// <summary>
        /// A click on the empty main panel gives the keyboard back to the plot.
        /// </summary>
        private void panelMain_MouseDown(object sender, MouseEventArgs e)
        {
            RightButtonOnPlot = false;
            this.ActiveControl = plotter1;
        }

        #endregion

        #region Step, bandwidth, CW reverse, logo

        /// <summary>
        /// Left click takes the next tuning step, right click the previous one (wrapping round);
        /// the setup can swap the two buttons.
        /// </summary>
        private void lblStep_MouseDown(object sender, MouseEventArgs e)
        {
            if (TuningLocked)
                return;
            int dir = 0;
            if (e.Button == MouseButtons.Left) dir = 1;
            if (e.Button == MouseButtons.Right) dir = -1;
            if (InvertClickForStepChange) dir = -dir;
            if (dir != 0)
                SetFreqStepPresetCirc(dir);
        }

        /// <summary>
        /// New filter bandwidth of the active receiver. A value typed by the user also becomes the
        /// default of the mode; one loaded by a mode change does not (SaveAudioFilterDefaultFlag).
        /// </summary>
        private void numFilterBW_ValueChanged(object sender, EventArgs e)
        {
            int bw = (FreqMeasUnit == FreqUnits.Hz) ? Convert.ToInt32(numFilterBW.Value) : Convert.ToInt32(numFilterBW.Value * 1000);
            if (bw <= 0)
                return;
            ActiveRx.UI_FilterBW = bw;
            ActiveRx.UI_ECSSHighFilter = bw;
            ActiveRx.UI_ECSSLowFilter = bw;
            if (SaveAudioFilterDefaultFlag && ActiveRx.UI_DemodType >= 0 && ActiveRx.UI_DemodType < ActiveRx.BwDefaultVector.Length)
                ActiveRx.BwDefaultVector[ActiveRx.UI_DemodType] = bw;
            CalcBWPresetStepIdx(bw);
            if (!ActiveRx.LockToCF)
                CalcDeltaFreq();
            SetAudioFilterLimits();
        }

        private void chkCwRev_CheckedChanged(object sender, EventArgs e)
        {
            ActiveRx.UI_CwReverse = chkCwRev.Checked;
        }

        private void pictLogoEvrivex_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                OpenHelpForm();
        }

        #endregion

        #region Transmit panels

        /// <summary>
        /// TX box of receiver i: only one receiver transmits. Checking it makes it the transmit
        /// receiver (frequency, inputs and mode go to the device through CheckSettings);
        /// unchecking the transmit receiver leaves none.
        /// </summary>
        private void TxPanelChanged(int i)
        {
            // The designer sets some boxes before the panels are listed.
            if (TXDuoPanelList == null)
                return;
            TXDuoPanel p = TXDuoPanelList[i];
            VRX rx = HwFlux.VRXVector[i];
            bool on = p.ChkTx.Checked;
            p.ComboTxMode.Enabled = on;
            ADVpanelNew[i].ActiveRx = on;
            if (on)
            {
                for (int j = 0; j < TXDuoPanelList.Length; j++)
                {
                    if (j != i && TXDuoPanelList[j].ChkTx.Checked)
                        TXDuoPanelList[j].ChkTx.Checked = false;
                }
                string rxMode = Management.GetNameFromModeId(rx.UI_DemodType);
                if (p.ComboTxMode.SelectedIndex < 0 || (SameTxAndRxMode && p.ComboTxMode.Items.Contains(rxMode)))
                    p.ComboTxMode.Text = p.ComboTxMode.Items.Contains(rxMode) ? rxMode : "USB";
                HwFlux.UI_VrxSelectForTx = i;
                HwFlux.UI_TxFreq = rx.UI_TuningFreq;
                HwFlux.UI_TxInput = rx.TxInput;
                HwFlux.UI_TxCwInput = rx.TxCwInput;
                if (FDMDUO != null)
                    FDMDUO.UI_DuoTxMode = Management.GetModeIdFromName(p.ComboTxMode.Text, SamplingFrequency);
            }
            else if (HwFlux.UI_VrxSelectForTx == i)
            {
                HwFlux.UI_VrxSelectForTx = -1;
            }
            UpdateTxInputsVisibility(i);
        }

        /// <summary>
        /// The CW inputs (key, pad) show for a CW transmit mode, the voice inputs (mic, USB)
        /// otherwise, and none while the receiver does not transmit.
        /// </summary>
        private void UpdateTxInputsVisibility(int i)
        {
            // The designer sets some boxes before the panels are listed.
            if (TXDuoPanelList == null)
                return;
            TXDuoPanel p = TXDuoPanelList[i];
            bool on = p.ChkTx.Checked;
            bool cw = p.ComboTxMode.Text == "CW";
            p.ChkTxKey.Visible = on && cw;
            p.ChkTxPad.Visible = on && cw;
            p.ChkTxMic.Visible = on && !cw;
            p.ChkTxUsb.Visible = on && !cw;
        }

        /// <summary>
        /// Pressing a TX box makes its receiver the active one first.
        /// </summary>
        private void TxBoxMouseDown(int i)
        {
            if (!TuningLocked && VRXStatusVector[i] == VRXButtonStatus.On)
                ButtonVRx_MouseDown_LeftButton_Evt(i);
        }

        private void TxModeChanged(int i)
        {
            // The designer sets some boxes before the panels are listed.
            if (TXDuoPanelList == null)
                return;
            TXDuoPanel p = TXDuoPanelList[i];
            ADVpanelNew[i].ADVmode = p.ComboTxMode.Text;
            if (p.ChkTx.Checked && HwFlux.UI_VrxSelectForTx == i && FDMDUO != null)
            {
                FDMDUO.UI_DuoTxMode = Management.GetModeIdFromName(p.ComboTxMode.Text, SamplingFrequency);
                FDMDUO.ForceIQ = true;
            }
            UpdateTxInputsVisibility(i);
        }

        /// <summary>
        /// Voice input of receiver i: microphone (0) or USB audio (1). The two boxes exclude each
        /// other and one of them stays checked.
        /// </summary>
        private void TxVoiceInputChanged(int i, bool usbBox)
        {
            // The designer sets some boxes before the panels are listed.
            if (TXDuoPanelList == null)
                return;
            TXDuoPanel p = TXDuoPanelList[i];
            CheckBox box = usbBox ? p.ChkTxUsb : p.ChkTxMic;
            CheckBox other = usbBox ? p.ChkTxMic : p.ChkTxUsb;
            ControlBackgroundImg.SetGuiItemBackImage(box, (usbBox ? "btnUsb" : "btnMic") + (box.Checked ? "On" : "Off"));
            if (!box.Checked)
            {
                if (!other.Checked)
                    box.Checked = true;
                return;
            }
            other.Checked = false;
            VRX rx = HwFlux.VRXVector[i];
            rx.TxInput = usbBox ? 1 : 0;
            ADVpanelNew[i].ADVTxUsb = usbBox;
            ADVpanelNew[i].ADVTxMic = !usbBox;
            if (HwFlux.UI_VrxSelectForTx == i)
                HwFlux.UI_TxInput = rx.TxInput;
        }

        /// <summary>
        /// CW input of receiver i: key (0) or paddle (1), exclusive like the voice inputs.
        /// </summary>
        private void TxCwInputChanged(int i, bool padBox)
        {
            // The designer sets some boxes before the panels are listed.
            if (TXDuoPanelList == null)
                return;
            TXDuoPanel p = TXDuoPanelList[i];
            CheckBox box = padBox ? p.ChkTxPad : p.ChkTxKey;
            CheckBox other = padBox ? p.ChkTxKey : p.ChkTxPad;
            ControlBackgroundImg.SetGuiItemBackImage(box, (padBox ? "btnPad" : "btnKey") + (box.Checked ? "On" : "Off"));
            if (!box.Checked)
            {
                if (!other.Checked)
                    box.Checked = true;
                return;
            }
            other.Checked = false;
            VRX rx = HwFlux.VRXVector[i];
            rx.TxCwInput = padBox ? 1 : 0;
            ADVpanelNew[i].ADVTxPad = padBox;
            ADVpanelNew[i].ADVTxKey = !padBox;
            if (HwFlux.UI_VrxSelectForTx == i)
                HwFlux.UI_TxCwInput = rx.TxCwInput;
        }

        /// <summary>
        /// Advanced transmit of receiver i: the advanced transmit window processes the USB audio,
        /// so checking it selects the USB input and opens the window; when no receiver uses it
        /// any more the window closes.
        /// </summary>
        private void TxAdvChanged(int i)
        {
            // The designer sets some boxes before the panels are listed.
            if (TXDuoPanelList == null)
                return;
            TXDuoPanel p = TXDuoPanelList[i];
            bool on = p.ChkAdv.Checked;
            HwFlux.VRXVector[i].TxAdv = on;
            ADVpanelNew[i].ADVTx = on;
            ControlBackgroundImg.SetGuiItemBackImage(p.ChkAdv, on ? "btnAdvOn" : "btnAdvOff");
            if (on)
            {
                p.ChkTxUsb.Checked = true;
                OpenAdvTx();
                AdvTx.SetRxSelected(i);
                AdvTx.SetTxMode(p.ComboTxMode.Text);
            }
            else
            {
                p.ChkTxMic.Checked = true;
                bool anyAdv = false;
                for (int j = 0; j < TXDuoPanelList.Length; j++)
                    anyAdv |= TXDuoPanelList[j].ChkAdv.Checked;
                if (!anyAdv && AdvTxOpen)
                    AdvTx.Close();
            }
        }

        /// <summary>
        /// Right click on an advanced transmit box brings the open window to the front.
        /// </summary>
        private void TxAdvMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && AdvTxOpen)
                OpenAdvTx();
        }

        private void chkTx1_CheckedChanged(object sender, EventArgs e) { TxPanelChanged(0); }
        private void chkTx2_CheckedChanged(object sender, EventArgs e) { TxPanelChanged(1); }
        private void chkTx3_CheckedChanged(object sender, EventArgs e) { TxPanelChanged(2); }
        private void chkTx4_CheckedChanged(object sender, EventArgs e) { TxPanelChanged(3); }

        private void chkTx1_MouseDown(object sender, MouseEventArgs e) { TxBoxMouseDown(0); }
        private void chkTx2_MouseDown(object sender, MouseEventArgs e) { TxBoxMouseDown(1); }
        private void chkTx3_MouseDown(object sender, MouseEventArgs e) { TxBoxMouseDown(2); }
        private void chkTx4_MouseDown(object sender, MouseEventArgs e) { TxBoxMouseDown(3); }

        private void chkTx1Adv_CheckedChanged(object sender, EventArgs e) { TxAdvChanged(0); }
        private void chkTx2Adv_CheckedChanged(object sender, EventArgs e) { TxAdvChanged(1); }
        private void chkTx3Adv_CheckedChanged(object sender, EventArgs e) { TxAdvChanged(2); }
        private void chkTx4Adv_CheckedChanged(object sender, EventArgs e) { TxAdvChanged(3); }

        private void chkTx1Adv_MouseDown(object sender, MouseEventArgs e) { TxAdvMouseDown(e); }
        private void chkTx2Adv_MouseDown(object sender, MouseEventArgs e) { TxAdvMouseDown(e); }
        private void chkTx3Adv_MouseDown(object sender, MouseEventArgs e) { TxAdvMouseDown(e); }
        private void chkTx4Adv_MouseDown(object sender, MouseEventArgs e) { TxAdvMouseDown(e); }

        private void chkTx1InMic_CheckedChanged(object sender, EventArgs e) { TxVoiceInputChanged(0, false); }
        private void chkTx2InMic_CheckedChanged(object sender, EventArgs e) { TxVoiceInputChanged(1, false); }
        private void chkTx3InMic_CheckedChanged(object sender, EventArgs e) { TxVoiceInputChanged(2, false); }
        private void chkTx4InMic_CheckedChanged(object sender, EventArgs e) { TxVoiceInputChanged(3, false); }

        private void chkTx1InUsb_CheckedChanged(object sender, EventArgs e) { TxVoiceInputChanged(0, true); }
        private void chkTx2InUsb_CheckedChanged(object sender, EventArgs e) { TxVoiceInputChanged(1, true); }
        private void chkTx3InUsb_CheckedChanged(object sender, EventArgs e) { TxVoiceInputChanged(2, true); }
        private void chkTx4InUsb_CheckedChanged(object sender, EventArgs e) { TxVoiceInputChanged(3, true); }

        private void chkTx1InKey_CheckedChanged(object sender, EventArgs e) { TxCwInputChanged(0, false); }
        private void chkTx2InKey_CheckedChanged(object sender, EventArgs e) { TxCwInputChanged(1, false); }
        private void chkTx3InKey_CheckedChanged(object sender, EventArgs e) { TxCwInputChanged(2, false); }
        private void chkTx4InKey_CheckedChanged(object sender, EventArgs e) { TxCwInputChanged(3, false); }

        private void chkTx1InPad_CheckedChanged(object sender, EventArgs e) { TxCwInputChanged(0, true); }
        private void chkTx2InPad_CheckedChanged(object sender, EventArgs e) { TxCwInputChanged(1, true); }
        private void chkTx3InPad_CheckedChanged(object sender, EventArgs e) { TxCwInputChanged(2, true); }
        private void chkTx4InPad_CheckedChanged(object sender, EventArgs e) { TxCwInputChanged(3, true); }

        private void comboTxMode1_SelectedIndexChanged(object sender, EventArgs e) { TxModeChanged(0); }
        private void comboTxMode2_SelectedIndexChanged(object sender, EventArgs e) { TxModeChanged(1); }
        private void comboTxMode3_SelectedIndexChanged(object sender, EventArgs e) { TxModeChanged(2); }
        private void comboTxMode4_SelectedIndexChanged(object sender, EventArgs e) { TxModeChanged(3); }

        #endregion
    }
}
