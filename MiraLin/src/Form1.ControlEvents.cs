using System;
using System.IO;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// Handlers of the controls that only the main window has: recorder and player, transmit
    /// panels, device-wide front-end controls, service panel, window buttons, keyboard shortcuts.
    /// Like the rest of Form1 they set UI_ values and CheckSettings sends them to the device.
    /// </summary>
    public partial class Form1
    {
        //==========================================================================================
        // Keyboard shortcuts (the form has KeyPreview, so every key reaches Form1_KeyDown first)
        //==========================================================================================
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl combinations are the same set the IF and audio windows forward to the main
            // window (see AuxForm_KeyDown).
            if (e.Control)
            {
                if (e.KeyCode == Keys.L) RecFuncLoopPlay();
                if ((e.Alt == false) && (e.KeyCode == Keys.R)) RecFuncStartRecording();
                if (e.KeyCode == Keys.P) RecFuncPlayPause();
                if (e.KeyCode == Keys.S) RecFuncStop();
                if ((e.Shift == false) && (e.KeyCode == Keys.B)) PlaybackShortcuts(PlayShortcuts.Backwards);
                if ((e.Shift == false) && (e.KeyCode == Keys.F)) PlaybackShortcuts(PlayShortcuts.Forward);
                if ((e.Shift == true) && (e.KeyCode == Keys.B)) PlaybackShortcuts(PlayShortcuts.FileBeginning);
                if ((e.Shift == true) && (e.KeyCode == Keys.F)) PlaybackShortcuts(PlayShortcuts.FileEnd);
                if (e.KeyCode == Keys.N) ToggleMuteOfSelectedVrx();
                if ((e.KeyCode == Keys.D1) || (e.KeyCode == Keys.NumPad1)) CbSelectVrx(0);
                if ((e.KeyCode == Keys.D2) || (e.KeyCode == Keys.NumPad2)) CbSelectVrx(1);
                if ((e.KeyCode == Keys.D3) || (e.KeyCode == Keys.NumPad3)) CbSelectVrx(2);
                if ((e.KeyCode == Keys.D4) || (e.KeyCode == Keys.NumPad4)) CbSelectVrx(3);
                if (e.KeyCode == Keys.M) BtnVolCk();
                if (e.KeyCode == Keys.Up) SetBarVolIncr(1);
                if (e.KeyCode == Keys.Down) SetBarVolIncr(-1);
                if ((e.Alt == true) && (e.KeyCode == Keys.R)) RestoreDefaultWindowsPositions();
                if (TuningLocked == false)
                {
                    if (e.KeyCode == Keys.Z) FreqSettingsListIncr(-1);
                    if (e.KeyCode == Keys.Y) FreqSettingsListIncr(1);
                }
            }
            else if (!e.Alt)
            {
                if (ManageKeyShortcut(e.KeyData))
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Single-key shortcuts named in the tooltips (mode letters, Z/X filter, J to CF, K/O locks,
        /// G snap, H tuning lock, Q click options, Page Up/Down zoom). Returns true when the key was
        /// used. Keys typed into a text box are left to it.
        /// </summary>
        private bool ManageKeyShortcut(Keys keyData)
        {
            if (ActiveControl is TextBoxBase) return false;
            // While tuning is locked only the lock key itself works.
            if (TuningLocked && (keyData != Keys.H)) return false;
            string mode = null;
            switch (keyData)
            {
                case Keys.C: mode = "CW"; break;
                case Keys.P: mode = "CW SH+"; break;
                case Keys.M: mode = "CW SH-"; break;
                case Keys.N: mode = "CW NW"; break;
                case Keys.U: mode = "USB"; break;
                case Keys.L: mode = "LSB"; break;
                case Keys.A: mode = "AM"; break;
                case Keys.F: mode = "FM"; break;
                case Keys.D: mode = "DRM"; break;
                case Keys.W: mode = "WB FM"; break;
                case Keys.S: mode = "SYNC AM"; break;
                case Keys.B: mode = "DSB"; break;
                case Keys.R: mode = "RTTY"; break;
                case Keys.E: mode = "ECSS"; break;
                case Keys.Z: SetBwPreset(-1); return true;
                case Keys.X: SetBwPreset(1); return true;
                case Keys.J: ToCF(); return true;
                case Keys.K:
                    if (chkFreqLock.Enabled) chkFreqLock.Checked = !chkFreqLock.Checked;
                    return true;
                case Keys.O:
                    if (chkLockAbs.Enabled) chkLockAbs.Checked = !chkLockAbs.Checked;
                    return true;
                case Keys.G: chkSnap.Checked = !chkSnap.Checked; return true;
                case Keys.H: chkTuneLock.Checked = !chkTuneLock.Checked; return true;
                case Keys.Q:
                    // Steps through the five click options in menu order.
                    switch ((clickOptionsIndex + 1) % 5)
                    {
                        case 0: setTuneFrequencyToolStripMenuItem_Click(this, EventArgs.Empty); break;
                        case 1: setMarkerToolStripMenuItem_Click(this, EventArgs.Empty); break;
                        case 2: setMarker2ToolStripMenuItem_Click(this, EventArgs.Empty); break;
                        case 3: setNotch1FrequencyToolStripMenuItem_Click(this, EventArgs.Empty); break;
                        case 4: setNotch2FrequencyToolStripMenuItem_Click(this, EventArgs.Empty); break;
                    }
                    return true;
                case Keys.PageUp: ZoomPreset(1); return true;
                case Keys.PageDown: ZoomPreset(-1); return true;
            }
            if ((mode != null) && comboMode.Enabled && comboMode.Items.Contains(mode))
            {
                comboMode.Text = mode;
                return true;
            }
            return false;
        }

        //==========================================================================================
        // Recorder and player
        //==========================================================================================
        /// <summary>
        /// Status 0 stopped, 1 recording, 2 playing, 3 playback paused (TimerRoutine's cases). From
        /// stopped the loaded file starts; while playing or paused the same command toggles pause.
        /// </summary>
        private int RecFuncPlayPause()
        {
            if (!btnPlay.Enabled) return 0;
            switch (DllRecPlayStatus)
            {
                case 0:
                    if (PlayFileName != "")
                    {
                        PlayFile(true, false);
                    }
                    break;
                case 2:
                case 3:
                    Management.CmdPausePlayRec(new byte[0]);
                    break;
            }
            return 0;
        }

        private int RecFuncStop()
        {
            if (!btnStopRec.Enabled) return 0;
            if (DllRecPlayStatus == 1)
            {
                StopRecordingCB();
            }
            else if (DllRecPlayStatus > 1)
            {
                // A stop asked by the user ends an A-B loop too; TimerRoutine restarts only loops
                // that are still active.
                LoopABActive = false;
                StopREC_PLAY(true);
            }
            return 0;
        }

        private int RecFuncStartRecording()
        {
            if (!btnStartRec.Enabled || (DllRecPlayStatus != 0) || DisableAllRecordings) return 0;
            if (CheckDiskSpaceForRec())
            {
                StartRecordingCB(FormatRecFilePath(DefaultRecFname ?? ""));
            }
            return 0;
        }

        /// <summary>
        /// Toggles the A-B loop of the played file. The loop needs marker B after marker A.
        /// </summary>
        private int RecFuncLoopPlay()
        {
            if (!btnLoop2.Enabled) return 0;
            if (!LoopABActive && (MkBPosition <= MkAPosition))
            {
                InfoToolTip_AppendText("Set marker A before marker B to loop", true);
                return 0;
            }
            LoopABActive = !LoopABActive;
            btnLoop2.FlatAppearance.BorderSize = LoopABActive ? 1 : 0;
            return 0;
        }

        /// <summary>
        /// Moves the played file: one progress-bar step back or forward, or to either end.
        /// </summary>
        private int PlaybackShortcuts(PlayShortcuts cmd)
        {
            if ((DllRecPlayStatus != 2) && (DllRecPlayStatus != 3)) return 0;
            int pos = colorSlider1.Value;
            switch (cmd)
            {
                case PlayShortcuts.Backwards: pos -= (int)colorSlider1.SmallChange; break;
                case PlayShortcuts.Forward: pos += (int)colorSlider1.SmallChange; break;
                case PlayShortcuts.FileBeginning: pos = colorSlider1.Minimum; break;
                case PlayShortcuts.FileEnd: pos = colorSlider1.Maximum; break;
            }
            if (pos < colorSlider1.Minimum) pos = colorSlider1.Minimum;
            if (pos > colorSlider1.Maximum) pos = colorSlider1.Maximum;
            EnableTrackBarChange = false;
            colorSlider1.Value = pos;
            EnableTrackBarChange = true;
            SetFilePosition((uint)pos);
            return 0;
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            RecFuncPlayPause();
        }

        private void btnStopRec_Click(object sender, EventArgs e)
        {
            RecFuncStop();
        }

        /// <summary>
        /// Left click records; the right button opens the scheduler on release (btnStartRec_MouseUp).
        /// </summary>
        private void btnStartRec_MouseClick(object sender, MouseEventArgs e)
        {
            if ((TuningLocked == false) && (e.Button == MouseButtons.Left))
            {
                RecFuncStartRecording();
            }
        }

        private void btnLoop_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                RecFuncLoopPlay();
            }
        }

        private void btnLoop_EnabledChanged(object sender, EventArgs e)
        {
            // A loop cannot outlive the player controls it belongs to.
            if (!btnLoop2.Enabled) LoopABActive = false;
        }

        private void btnA_Click(object sender, EventArgs e)
        {
            MkAPosition = colorSlider1.Value;
            SetlblMsg("Marker A: ", MkAPosition.ToString() + "%");
        }

        private void btnB_Click(object sender, EventArgs e)
        {
            MkBPosition = colorSlider1.Value;
            SetlblMsg("Marker B: ", MkBPosition.ToString() + "%");
        }

        // The marker buttons keep their positions while disabled (as RX2's handlers, nothing to do).
        private void btnA_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void btnB_EnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chooses the recorded file to play. The header is read when playback starts, which also
        /// applies the file's receiver settings once (ApplyFileSettings).
        /// </summary>
        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            if (DllRecPlayStatus != 0) return;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Wave files (*.wav)|*.wav|All files (*.*)|*.*";
                dlg.FilterIndex = 1;
                if (Directory.Exists(DefaultRecDirectory)) dlg.InitialDirectory = DefaultRecDirectory;
                dlg.Title = "Open recorded file";
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                PlayFileName = dlg.FileName;
                FileName = Path.GetFileName(dlg.FileName);
                DateTime created = File.GetCreationTime(dlg.FileName);
                PlayFileCreationDate = created.ToShortDateString();
                PlayFileCreationTime = created.ToLongTimeString();
                MkAPosition = 0;
                MkBPosition = 0;
                LoopABActive = false;
                ApplyFileSettings = true;
                ForceApplyPlayFileSettings = false;
            }
        }

        private void colorSlider1_Scroll(object sender, ScrollEventArgs e)
        {
            // Only a move by the user seeks; TimerRoutine writes the bar with EnableTrackBarChange
            // held false.
            if (EnableTrackBarChange && ((DllRecPlayStatus == 2) || (DllRecPlayStatus == 3)))
            {
                SetFilePosition((uint)colorSlider1.Value);
            }
        }

        private void colorSlider1_Enter(object sender, EventArgs e)
        {
            // The player shortcuts (Ctrl+B/F) act on the form, so the keyboard goes back to the
            // plot as with the other bars.
            ActiveControl = plotter1;
        }

        /// <summary>
        /// Writes the part of the played file between markers A and B into a new file.
        /// </summary>
        private void saveABSelectionAsNewFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((PlayFileName == "") || (MkBPosition <= MkAPosition))
            {
                MessageBox.Show("Open a file and set marker A before marker B.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Wave files (*.wav)|*.wav";
                dlg.InitialDirectory = Path.GetDirectoryName(PlayFileName);
                dlg.FileName = Path.GetFileNameWithoutExtension(PlayFileName) + "_AB.wav";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Management.CmdCutFile(PlayFileName, dlg.FileName, FileStartTime, FileDuration_ms, MkAPosition, MkBPosition);
                }
            }
        }

        private void closeEditRecFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuEditRecFile.Close();
        }

        //==========================================================================================
        // Transmit panels (FDM-DUO): one per VRX, at most one VRX transmits
        //==========================================================================================
        /// <summary>
        /// Shows Key/Pad in CW and Mic/Usb otherwise, with the images of the selected input (the
        /// same rules as the advanced TX window's UpdateGuiAdv).
        /// </summary>
        private void UpdateTxPanelGui(int rxIdx)
        {
            TXDuoPanel pan = TXDuoPanelList[rxIdx];
            bool cw = pan.ComboTxMode.Text == "CW";
            pan.ChkTxKey.Visible = cw;
            pan.ChkTxPad.Visible = cw;
            pan.ChkTxMic.Visible = !cw;
            pan.ChkTxUsb.Visible = !cw;
            pan.ChkAdv.Visible = !cw;
            ControlBackgroundImg.SetGuiItemBackImage(pan.ChkTxKey, pan.ChkTxKey.Checked ? "btnKeyOn" : "btnKeyOff");
            ControlBackgroundImg.SetGuiItemBackImage(pan.ChkTxPad, pan.ChkTxPad.Checked ? "btnPadOn" : "btnPadOff");
            ControlBackgroundImg.SetGuiItemBackImage(pan.ChkTxMic, pan.ChkTxMic.Checked ? "btnMicOn" : "btnMicOff");
            ControlBackgroundImg.SetGuiItemBackImage(pan.ChkTxUsb, pan.ChkTxUsb.Checked ? "btnUsbOn" : "btnUsbOff");
            ControlBackgroundImg.SetGuiItemBackImage(pan.ChkAdv, pan.ChkAdv.Checked ? "btnAdvOn" : "btnAdvOff");
        }

        /// <summary>
        /// Checking a TX box makes that VRX the transmitter (the others are cleared) and hands its
        /// frequency, mode and inputs to the device; clearing it ends the selection.
        /// </summary>
        private void TxPanelCheckChanged(int rxIdx)
        {
            TXDuoPanel pan = TXDuoPanelList[rxIdx];
            VRX rx = HwFlux.VRXVector[rxIdx];
            if (pan.ChkTx.Checked)
            {
                for (int i = 0; i < TXDuoPanelList.Length; i++)
                {
                    if ((i != rxIdx) && TXDuoPanelList[i].ChkTx.Checked) TXDuoPanelList[i].ChkTx.Checked = false;
                }
                HwFlux.UI_TxFreq = rx.UI_TuningFreq;
                HwFlux.UI_TxInput = rx.TxInput;
                HwFlux.UI_TxCwInput = rx.TxCwInput;
                FDMDUO.UI_DuoTxMode = Management.GetModeIdFromName(TxPanelMode(rxIdx), SampligFrequency);
                HwFlux.UI_VrxSelectForTx = rxIdx;
                if (AdvTxOpen && EnableAdvTxFormNew)
                {
                    AdvTxNew.SetRxSelected(rxIdx);
                    AdvTxNew.SetTxMode(pan.ComboTxMode.Text);
                }
            }
            else if (HwFlux.UI_VrxSelectForTx == rxIdx)
            {
                HwFlux.UI_VrxSelectForTx = -1;
            }
        }

        /// <summary>
        /// A press on a TX box first selects its VRX, as the remote TX command does.
        /// </summary>
        private void TxPanelMouseDown(int rxIdx, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (ActiveRx.RxIdx != rxIdx) && !TuningLocked)
            {
                CbSelectVrx(rxIdx);
            }
        }

        /// <summary>
        /// Mic/Usb (voice) and Key/Pad (CW) are pairs: checking one clears the other. Input codes
        /// 0 = Mic or Key, 1 = Usb or Pad ("TI"/"CI" CAT commands).
        /// </summary>
        private void TxPanelInputChanged(int rxIdx, CheckBox chk, CheckBox other, bool cw, int code)
        {
            VRX rx = HwFlux.VRXVector[rxIdx];
            if (chk.Checked)
            {
                other.Checked = false;
                if (cw) rx.TxCwInput = code; else rx.TxInput = code;
                if (HwFlux.UI_VrxSelectForTx == rxIdx)
                {
                    if (cw) HwFlux.UI_TxCwInput = code; else HwFlux.UI_TxInput = code;
                }
            }
            else if (!other.Checked)
            {
                // One input of the pair always stays selected.
                chk.Checked = true;
                return;
            }
            UpdateTxPanelGui(rxIdx);
        }

        /// <summary>
        /// ADV sends the audio of the advanced TX window, which reaches the radio over USB.
        /// </summary>
        private void TxPanelAdvChanged(int rxIdx)
        {
            TXDuoPanel pan = TXDuoPanelList[rxIdx];
            HwFlux.VRXVector[rxIdx].TxAdv = pan.ChkAdv.Checked;
            if (pan.ChkAdv.Checked) pan.ChkTxUsb.Checked = true;
            else pan.ChkTxMic.Checked = true;
            if (AdvTxOpen && EnableAdvTxFormNew && (HwFlux.UI_VrxSelectForTx == rxIdx))
            {
                AdvTxNew.ChangeDUOADVinterface(pan.ChkAdv.Checked, pan.ChkTxKey.Checked ? 0 : 1);
            }
            UpdateTxPanelGui(rxIdx);
        }

        /// <summary>
        /// Right click on ADV opens the advanced TX window on this VRX and its TX mode, or brings it forward.
        /// </summary>
        private void TxPanelAdvMouseDown(int rxIdx, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            if (!AdvTxOpen)
            {
                OpenAdvTxFormNew();
            }
            else
            {
                if (AdvTxNew.WindowState == FormWindowState.Minimized) AdvTxNew.WindowState = FormWindowState.Normal;
                AdvTxNew.Activate();
            }
            if (AdvTxOpen)
            {
                AdvTxNew.SetRxSelected(rxIdx);
                AdvTxNew.SetTxMode(TxPanelMode(rxIdx));
            }
        }

        /// <summary>
        /// The panel's TX mode; a panel with none yet takes its receiver's mode where the
        /// transmitter has it, else USB (as RX2's panels do).
        /// </summary>
        private string TxPanelMode(int rxIdx)
        {
            ComboBox combo = TXDuoPanelList[rxIdx].ComboTxMode;
            if (combo.SelectedIndex < 0)
            {
                string rxMode = Management.GetNameFromModeId(HwFlux.VRXVector[rxIdx].UI_DemodType);
                combo.Text = combo.Items.Contains(rxMode) ? rxMode : "USB";
            }
            return combo.Text;
        }

        private void TxPanelModeChanged(int rxIdx)
        {
            TXDuoPanel pan = TXDuoPanelList[rxIdx];
            if (HwFlux.UI_VrxSelectForTx == rxIdx)
            {
                FDMDUO.UI_DuoTxMode = Management.GetModeIdFromName(pan.ComboTxMode.Text, SampligFrequency);
                FDMDUO.ForceIQ = true;
                if (AdvTxOpen && EnableAdvTxFormNew) AdvTxNew.SetTxMode(pan.ComboTxMode.Text);
            }
            // With TX mode = RX mode the receiver follows a mode chosen here (Form1.17 keeps the
            // other direction).
            if (SameTxAndRxMode && (ActiveRx.RxIdx == rxIdx) && (comboMode.Text != pan.ComboTxMode.Text)
                && comboMode.Items.Contains(pan.ComboTxMode.Text))
            {
                comboMode.Text = pan.ComboTxMode.Text;
            }
            UpdateTxPanelGui(rxIdx);
        }

        private void roundedBasicCheckbox1_CheckedChanged(object sender, EventArgs e) { TxPanelCheckChanged(0); }
        private void chkTx2_CheckedChanged_1(object sender, EventArgs e) { TxPanelCheckChanged(1); }
        private void chkTx3_CheckedChanged(object sender, EventArgs e) { TxPanelCheckChanged(2); }
        private void chkTx4_CheckedChanged(object sender, EventArgs e) { TxPanelCheckChanged(3); }

        private void roundedBasicCheckbox1_MouseDown(object sender, MouseEventArgs e) { TxPanelMouseDown(0, e); }
        private void chkTx2_MouseDown(object sender, MouseEventArgs e) { TxPanelMouseDown(1, e); }
        private void chkTx3_MouseDown(object sender, MouseEventArgs e) { TxPanelMouseDown(2, e); }
        private void chkTx4_MouseDown(object sender, MouseEventArgs e) { TxPanelMouseDown(3, e); }

        private void chkTx1InMic_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(0, chkTx1InMic, chkTx1InUsb, false, 0); }
        private void chkTx1InUsb_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(0, chkTx1InUsb, chkTx1InMic, false, 1); }
        private void chkTx1InKey_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(0, chkTx1InKey, chkTx1InPad, true, 0); }
        private void chkTx1InPad_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(0, chkTx1InPad, chkTx1InKey, true, 1); }
        private void chkTx2InMic_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(1, chkTx2InMic, chkTx2InUsb, false, 0); }
        private void chkTx2InUsb_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(1, chkTx2InUsb, chkTx2InMic, false, 1); }
        private void chkTx2InKey_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(1, chkTx2InKey, chkTx2InPad, true, 0); }
        private void chkTx2InPad_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(1, chkTx2InPad, chkTx2InKey, true, 1); }
        private void chkTx3InMic_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(2, chkTx3InMic, chkTx3InUsb, false, 0); }
        private void chkTx3InUsb_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(2, chkTx3InUsb, chkTx3InMic, false, 1); }
        private void chkTx3InKey_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(2, chkTx3InKey, chkTx3InPad, true, 0); }
        private void chkTx3InPad_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(2, chkTx3InPad, chkTx3InKey, true, 1); }
        private void chkTx4InMic_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(3, chkTx4InMic, chkTx4InUsb, false, 0); }
        private void chkTx4InUsb_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(3, chkTx4InUsb, chkTx4InMic, false, 1); }
        private void chkTx4InKey_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(3, chkTx4InKey, chkTx4InPad, true, 0); }
        private void chkTx4InPad_CheckedChanged(object sender, EventArgs e) { TxPanelInputChanged(3, chkTx4InPad, chkTx4InKey, true, 1); }

        private void chkTx1Adv_CheckedChanged(object sender, EventArgs e) { TxPanelAdvChanged(0); }
        private void chkTx2Adv_CheckedChanged(object sender, EventArgs e) { TxPanelAdvChanged(1); }
        private void chkTx3Adv_CheckedChanged(object sender, EventArgs e) { TxPanelAdvChanged(2); }
        private void chkTx4Adv_CheckedChanged(object sender, EventArgs e) { TxPanelAdvChanged(3); }

        private void chkTx1Adv_MouseDown(object sender, MouseEventArgs e) { TxPanelAdvMouseDown(0, e); }
        private void chkTx2Adv_MouseDown(object sender, MouseEventArgs e) { TxPanelAdvMouseDown(1, e); }
        private void chkTx3Adv_MouseDown(object sender, MouseEventArgs e) { TxPanelAdvMouseDown(2, e); }
        private void chkTx4Adv_MouseDown(object sender, MouseEventArgs e) { TxPanelAdvMouseDown(3, e); }

        private void comboTxMode1_SelectedIndexChanged(object sender, EventArgs e) { TxPanelModeChanged(0); }
        private void comboTxMode2_SelectedIndexChanged(object sender, EventArgs e) { TxPanelModeChanged(1); }
        private void comboTxMode3_SelectedIndexChanged(object sender, EventArgs e) { TxPanelModeChanged(2); }
        private void comboTxMode4_SelectedIndexChanged(object sender, EventArgs e) { TxPanelModeChanged(3); }

        // A click on a VRX panel or on its frequency selects that receiver.
        private void panRx1_Click(object sender, EventArgs e) { if (!TuningLocked) CbSelectVrx(0); }
        private void panRx2_Click(object sender, EventArgs e) { if (!TuningLocked) CbSelectVrx(1); }
        private void panRx3_Click(object sender, EventArgs e) { if (!TuningLocked) CbSelectVrx(2); }
        private void panRx4_Click(object sender, EventArgs e) { if (!TuningLocked) CbSelectVrx(3); }
        private void lblFreqRx1_Click(object sender, EventArgs e) { if (!TuningLocked) CbSelectVrx(0); }
        private void lblFreqRx2_Click(object sender, EventArgs e) { if (!TuningLocked) CbSelectVrx(1); }
        private void lblFreqRx3_Click(object sender, EventArgs e) { if (!TuningLocked) CbSelectVrx(2); }
        private void lblFreqRx4_Click(object sender, EventArgs e) { if (!TuningLocked) CbSelectVrx(3); }

        //==========================================================================================
        // VRX buttons: left selects (opening a receiver that is off), right switches it off
        //==========================================================================================
        private void BtnVRMouseDown(int rxIdx, MouseEventArgs e)
        {
            if (TuningLocked) return;
            if (e.Button == MouseButtons.Left)
            {
                ButtonVRx_MouseDown_LeftButton_Evt(rxIdx);
            }
            else if (e.Button == MouseButtons.Right)
            {
                ButtonVRx_MouseDown_RightButton_Evt(rxIdx);
            }
        }

        /// <summary>
        /// Asks CheckStartVRX to close the receiver; the last receiver still on stays open.
        /// </summary>
        private void ButtonVRx_MouseDown_RightButton_Evt(int rxIdx)
        {
            if (VRXStatusVector[rxIdx] == VRXButtonStatus.Off) return;
            int onCount = 0;
            for (int i = 0; i < VRXStatusVector.Length; i++)
            {
                if (VRXStatusVector[i] != VRXButtonStatus.Off) onCount++;
            }
            if (onCount > 1)
            {
                VrxCloseFlag |= (1 << rxIdx);
            }
        }

        private void btnVR1_MouseDown(object sender, MouseEventArgs e) { BtnVRMouseDown(0, e); }
        private void btnVR2_MouseDown(object sender, MouseEventArgs e) { BtnVRMouseDown(1, e); }
        private void btnVR3_MouseDown(object sender, MouseEventArgs e) { BtnVRMouseDown(2, e); }
        private void btnVR4_MouseDown(object sender, MouseEventArgs e) { BtnVRMouseDown(3, e); }

        //==========================================================================================
        // Tuning controls without a model in RX2
        //==========================================================================================
        /// <summary>
        /// Mouse buttons step through the frequency steps: left up, right down (swapped when the
        /// setup asks for it).
        /// </summary>
        private void lblStep_MouseDown(object sender, MouseEventArgs e)
        {
            if (TuningLocked) return;
            int incr = 0;
            if (e.Button == MouseButtons.Left) incr = 1;
            if (e.Button == MouseButtons.Right) incr = -1;
            if (InvertClickForStepChange) incr = -incr;
            if (incr != 0) SetFreqStepPreset(incr);
        }

        /// <summary>
        /// The new bandwidth goes to the active receiver and, unless the combo is loading a mode's
        /// default, becomes that mode's default.
        /// </summary>
        private void numFilterBW_ValueChanged(object sender, EventArgs e)
        {
            if (FreqMeasUnit == FreqUnits.Hz)
            {
                ActiveRx.UI_FilterBW = Convert.ToInt32(numFilterBW.Value);
            }
            else
            {
                ActiveRx.UI_FilterBW = Convert.ToInt32((double)numFilterBW.Value * 1000);
            }
            if (SaveAudioFilterDefaultFlag)
            {
                ActiveRx.BwDefaultVector[ActiveRx.UI_DemodType] = ActiveRx.UI_FilterBW;
            }
            if (ActiveRx.UI_DemodType == (int)DemodMode.ecss)
            {
                ActiveRx.UI_ECSSHighFilter = ActiveRx.UI_FilterBW;
                ActiveRx.UI_ECSSLowFilter = ActiveRx.UI_ECSSHighFilter;
            }
            // A wider filter can push the passband past the display edge.
            if (ActiveRx.LockToCF == false)
            {
                CalcDeltaFreq();
            }
            if (ActiveRx.DemodFormOpen)
            {
                ActiveRx.DemodForm.DemodType = ActiveRx.UI_DemodType;
            }
        }

        /// <summary>
        /// The arrows jump to the next or previous bandwidth preset: the step is set to the distance
        /// before NumericUpDown applies it.
        /// </summary>
        private void numFilterBW_UpButtonClicked(object sender, EventArgs e)
        {
            SetFilterBwArrowStep(1);
        }

        private void numFilterBW_DownButtonClicked(object sender, EventArgs e)
        {
            SetFilterBwArrowStep(-1);
        }

        private void SetFilterBwArrowStep(int dir)
        {
            if ((BwPresetVector == null) || (BwPresetVector.Length == 0)) return;
            int bw = ActiveRx.UI_FilterBW;
            int target = bw;
            if (dir > 0)
            {
                for (int i = 0; i < BwPresetVector.Length; i++)
                {
                    if (BwPresetVector[i] > bw) { target = BwPresetVector[i]; break; }
                }
            }
            else
            {
                for (int i = BwPresetVector.Length - 1; i >= 0; i--)
                {
                    if (BwPresetVector[i] < bw) { target = BwPresetVector[i]; break; }
                }
            }
            int delta = Math.Abs(target - bw);
            if (delta == 0) return;
            numFilterBW.Increment = (FreqMeasUnit == FreqUnits.Hz) ? delta : (decimal)delta * 0.001m;
        }

        private void chkCwRev_CheckedChanged(object sender, EventArgs e)
        {
            ActiveRx.UI_CwReverse = chkCwRev.Checked;
        }

        private void numInputGain_ValueChanged(object sender, EventArgs e)
        {
            ActiveRx.UI_InputGain = (float)numInputGain.Value;
        }

        private void numDelay_ValueChanged(object sender, EventArgs e)
        {
            Delay_ms = (int)numDelay.Value;
        }

        private void chkEnableRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // "Enable Graphics" switches both refreshes; each can then be set on its own.
            chkRefreshSpectrum.Enabled = chkEnableRefresh.Checked;
            chkRefreshWaterfall.Enabled = chkEnableRefresh.Checked;
            chkRefreshSpectrum.Checked = chkEnableRefresh.Checked;
            chkRefreshWaterfall.Checked = chkEnableRefresh.Checked;
        }

        private void plotter1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            CenterOnDoubleClick();
        }

        private void evrivexWaterfall1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            CenterOnDoubleClick();
        }

        /// <summary>
        /// A double click on spectrum or waterfall centres the LO on the tuned frequency (RX2's
        /// plot double click). The flag is raised first, so a blocked double click makes the next
        /// single click tune to the LO.
        /// </summary>
        private void CenterOnDoubleClick()
        {
            DoubleClickFlg = 1;
            if (!TuningLocked && !OfflineMode && (DllRecPlayStatus == 0))
            {
                ModifTuneFreq(FreqUnits.Hz, ActiveRx.UI_TuningFreq.ToString(), 0);
                SetTuneFreq(ActiveRx, HwFlux.UI_LoFreq, true, false, false);
                SetAllPlotStat();
                DoubleClickFlg = 0;
            }
        }

        //==========================================================================================
        // Frequency history (lblFtune right click)
        //==========================================================================================
        private void menuFreqsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if ((item == null) || TuningLocked) return;
            int idx = Convert.ToInt32(item.Tag);
            if (idx < FreqSettingsListCount)
            {
                FreqSettingsListIdx = idx;
                ApplyFreqSettings(FreqSettingsList[idx]);
            }
        }

        private void clearMenuFreqsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FreqSettingsListCount = 0;
            FreqSettingsListIdx = 0;
            FreqSettingHistory_RefreshMenu();
        }

        private void closeMenuFreqsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuFreqsList.Close();
        }

        //==========================================================================================
        // Plot menu items without a model in RX2
        //==========================================================================================
        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetPlotCursorType(EVRIVEX_FastPlotterControl.enCursorType.DEFAULT, EVRIVEXWaterfall.enCursorType.DEFAULT);
        }

        private void crossToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetPlotCursorType(EVRIVEX_FastPlotterControl.enCursorType.CROSS, EVRIVEXWaterfall.enCursorType.CROSS);
        }

        private void largeCrossToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetPlotCursorType(EVRIVEX_FastPlotterControl.enCursorType.LARGE_CROSS, EVRIVEXWaterfall.enCursorType.LARGE_CROSS);
        }

        private void SetPlotCursorType(EVRIVEX_FastPlotterControl.enCursorType plotCursor, EVRIVEXWaterfall.enCursorType wfCursor)
        {
            plotter1.CursorType = plotCursor;
            evrivexWaterfall1.CursorType = wfCursor;
            defaultToolStripMenuItem.Checked = plotCursor == EVRIVEX_FastPlotterControl.enCursorType.DEFAULT;
            crossToolStripMenuItem.Checked = plotCursor == EVRIVEX_FastPlotterControl.enCursorType.CROSS;
            largeCrossToolStripMenuItem.Checked = plotCursor == EVRIVEX_FastPlotterControl.enCursorType.LARGE_CROSS;
            Cursor c = (plotCursor == EVRIVEX_FastPlotterControl.enCursorType.DEFAULT) ? Cursors.Default : Cursors.Cross;
            plotter1.Cursor = c;
            evrivexWaterfall1.Cursor = c;
        }

        private void showMarkerAdvanceMeasumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showMarkerAdvanceMeasTool.Checked = !showMarkerAdvanceMeasTool.Checked;
        }

        /// <summary>
        /// Opens the frequency calibration panel with the offset the device holds now.
        /// </summary>
        private void frequencyCalibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!OfflineMode) Management.ReadFreqOffset(ref FreqOffset);
            label20.Text = string.Format("Frequency Offset: {0} Hz", FreqOffset);
            panelSetOffset.Visible = true;
            panelSetOffset.BringToFront();
        }

        /// <summary>
        /// Marker 1 sits on a carrier of known frequency and the receiver is tuned to that
        /// frequency: their difference is added to the device's frequency offset.
        /// </summary>
        private void btnSetOffset_Click(object sender, EventArgs e)
        {
            if (!showMk1.Checked)
            {
                InfoToolTip_AppendText("Put marker 1 on the reference carrier first", true);
                return;
            }
            FreqOffset += (int)(ActiveRx.UI_TuningFreq - HwFlux.Mk1Freq);
            FreqOffsetEnabled = true;
            UI_EnableOffset = !HW_EnableOffset;
            UI_WrFreqOffset = !HW_WrFreqOffset;
            label20.Text = string.Format("Frequency Offset: {0} Hz", FreqOffset);
        }

        private void btnResetOffset_Click(object sender, EventArgs e)
        {
            FreqOffset = 0;
            UI_WrFreqOffset = !HW_WrFreqOffset;
            label20.Text = string.Format("Frequency Offset: {0} Hz", FreqOffset);
        }

        private void btnCloseSetOffset_Click(object sender, EventArgs e)
        {
            panelSetOffset.Visible = false;
        }

        private void mkLoggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The marker logger writes marker 1 to a CSV file (AddMkLog in TimerRoutine) while it
            // is checked; starting asks for the file.
            if (!LogMkActiveFlag)
            {
                MkLogger = new MkLoggerClass(5);
                LogMkActiveFlag = MkLogger.SelectLogfile();
            }
            else
            {
                LogMkActiveFlag = false;
            }
            mkLoggerToolStripMenuItem.Checked = LogMkActiveFlag;
        }

        private void addLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLogbookEntry();
        }

        /// <summary>
        /// Appends the active receiver's frequency and mode, with the date and time, to the ADIF
        /// logbook.
        /// </summary>
        private void AddLogbookEntry()
        {
            if (AdifLog == null) AdifLog = new ADIFManager("3.0.4", AppInstalledName ?? "", strSwVer ?? "", LogbookFilePath ?? "");
            DateTime t = LogbookUseUtc ? DateTime.UtcNow : DateTime.Now;
            AdifLogClass log = new AdifLogClass(AdifLog.FormatFreq(ActiveRx.UI_TuningFreq), comboMode.Text,
                AdifLog.FormatDate(t), AdifLog.FormatTime(t), "", "", "", "", "");
            if (string.IsNullOrEmpty(LogbookFilePath) || !File.Exists(LogbookFilePath))
            {
                LogbookFilePath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2AdifLog.adi", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            }
            AdifLog.AddLog(LogbookFilePath, log);
            InfoToolTip_AppendText("Logged " + FormatFreqValue(ActiveRx.UI_TuningFreq) + " " + comboMode.Text, true);
        }

        /// <summary>
        /// Spur search: the LO steps from the start to the stop frequency; after the set number of
        /// spectra at each step, any point of the displayed spectrum above the threshold is noted.
        /// </summary>
        private void ricercaSpurieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SpurScanTimer != null)
            {
                SpurScanState = SpurScanStatus.End;
                return;
            }
            if ((SpurScanStep <= 0) || (SpurScanStopFreq <= SpurScanStartFreq)) return;
            SpurScanFound.Clear();
            SpurScanFreq = SpurScanStartFreq;
            SpurScanState = SpurScanStatus.Start;
            SpurScanTimer = new Timer();
            SpurScanTimer.Interval = Math.Max(Delay_ms, 20);
            SpurScanTimer.Tick += SpurScanTick;
            SpurScanTimer.Start();
            ricercaSpurieToolStripMenuItem.Checked = true;
        }

        private void SpurScanTick(object sender, EventArgs e)
        {
            switch (SpurScanState)
            {
                case SpurScanStatus.Start:
                case SpurScanStatus.SetFreq:
                    SetLoFreq(HwFlux, SpurScanFreq, true, true, false);
                    SpurScanWait = Math.Max(ScanSpectrumNumber, 1);
                    SpurScanState = SpurScanStatus.WaitSpectrumData;
                    break;
                case SpurScanStatus.WaitSpectrumData:
                    if (--SpurScanWait > 0) break;
                    SpurScanState = SpurScanStatus.SetFreq;
                    double[] y = plotter1.Ydata1;
                    for (int i = 0; (y != null) && (i < plotter1.Trace1Length) && (i < y.Length); i++)
                    {
                        if (y[i] > SpurScanThr)
                        {
                            SpurScanFound.Add(string.Format("{0} Hz  {1:0.0} dBm", CalcFreqFromPlotIdx(i), y[i]));
                            if (StopSpurDetected) SpurScanState = SpurScanStatus.SpuriousFound;
                            break;
                        }
                    }
                    SpurScanFreq += SpurScanStep;
                    if ((SpurScanState == SpurScanStatus.SetFreq) && (SpurScanFreq > SpurScanStopFreq)) SpurScanState = SpurScanStatus.End;
                    break;
                default:
                    SpurScanTimer.Stop();
                    SpurScanTimer.Dispose();
                    SpurScanTimer = null;
                    ricercaSpurieToolStripMenuItem.Checked = false;
                    string msg = SpurScanFound.Count == 0 ? "No spurious found." : string.Join(Environment.NewLine, SpurScanFound.ToArray());
                    MessageBox.Show(msg, "Spur search", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        //==========================================================================================
        // Device-wide front-end controls
        //==========================================================================================
        private void checkBoxATT_CheckedChanged(object sender, EventArgs e)
        {
            UI_Att20DB = checkBoxATT.Checked;
            RefreshPlotLevelRange();
            if (Rx2Open) RX2Form.SetAttenuation(UI_Att20DB);
        }

        /// <summary>
        /// FDM-DUOr and FDM-S3 step attenuator; SetAttenuation2 applies it (on the S3 only while the
        /// down-converter does not decide it).
        /// </summary>
        private void comboAttDUOrS3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboAttDUOrS3.SelectedIndex < 0) return;
            SetAttenuation2();
            RefreshPlotLevelRange();
            if (Rx2Open) RX2Form.SetAttenuation2(comboAttDUOrS3.SelectedIndex);
        }

        /// <summary>
        /// After an attenuation change the plot's level range is rebuilt from the reference level.
        /// </summary>
        private void RefreshPlotLevelRange()
        {
            plotter1.YStop = PlotRefLevel;
            plotter1.YStart = PlotRefLevel - (PlotPointPerDiv * PlotDivNumber);
            plotter1.RedrawGrid();
        }

        private void checkBoxLP30MHZ_CheckedChanged(object sender, EventArgs e)
        {
            UI_LP30MHZ = checkBoxLP30MHZ.Checked;
            numLP30Offset.Enabled = checkBoxLP30MHZ.Checked;
        }

        private void chkPreamp_CheckedChanged(object sender, EventArgs e)
        {
            UI_PreampOn = chkPreamp.Checked;
            // Remembered so that leaving the down-converter range restores the preamp.
            S3PreampStateWhenEnable = chkPreamp.Checked;
            numPreOffset.Enabled = chkPreamp.Checked;
        }

        /// <summary>
        /// The preselector selection is rebuilt for the current LO with or without the bypass.
        /// </summary>
        private void chkPreselBypass_CheckedChanged(object sender, EventArgs e)
        {
            ForcePreselBypass = chkPreselBypass.Checked;
            LoFreqChanged();
            ForceExtIOSettings = true;
        }

        private void comboAntenna_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboAntenna.SelectedIndex >= 0) UI_AntennaIndex = comboAntenna.SelectedIndex;
        }

        /// <summary>
        /// Preamp/bypass/attenuator of the S3 down-converter: applied at once while it is in use,
        /// otherwise when the LO enters its range (CheckSettings).
        /// </summary>
        private void comboS3DCM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboS3DCM.SelectedIndex >= 0) && S3DcmProp.Work_UseDCM)
            {
                S3DcmApplyComboSelection();
            }
        }

        private void barRFGain_ValueChanged(object sender, EventArgs e)
        {
            UI_RFGain = barRFGain.Value;
        }

        //==========================================================================================
        // Hidden auto-notch LMS panel (panSet2dbg)
        //==========================================================================================
        private void colorSlider_AN_ValueChanged(object sender, EventArgs e)
        {
            ActiveRx.UI_ANBarVal = colorSlider_AN.Value;
        }

        private void chkAN_par1_CheckedChanged(object sender, EventArgs e)
        {
            colorSlider_AN_par1.Enabled = chkAN_par1.Checked;
            lblAN_par1.Enabled = chkAN_par1.Checked;
        }

        private void chkAN_par2_CheckedChanged(object sender, EventArgs e)
        {
            colorSlider_AN_par2.Enabled = chkAN_par2.Checked;
            lblAN_par2.Enabled = chkAN_par2.Checked;
        }

        private void colorSlider_AN_par1_ValueChanged(object sender, EventArgs e)
        {
            lblAN_par1.Text = colorSlider_AN_par1.Value.ToString();
        }

        private void colorSlider_AN_par2_ValueChanged(object sender, EventArgs e)
        {
            lblAN_par2.Text = colorSlider_AN_par2.Value.ToString();
        }

        private void colorSlider_AN_par1_MouseEnter(object sender, EventArgs e)
        {
            BarMouseEnter(colorSlider_AN_par1);
        }

        private void colorSlider_AN_par1_MouseLeave(object sender, EventArgs e)
        {
            BarMouseLeave();
        }

        private void colorSlider_AN_par2_MouseEnter(object sender, EventArgs e)
        {
            BarMouseEnter(colorSlider_AN_par2);
        }

        private void colorSlider_AN_par2_MouseLeave(object sender, EventArgs e)
        {
            BarMouseLeave();
        }

        // The slider steps itself on the wheel; the panel under it must not scroll too.
        private void colorSlider_AN_par1_MouseWheel(object sender, MouseEventArgs e)
        {
            HandledMouseEventArgs h = e as HandledMouseEventArgs;
            if (h != null) h.Handled = true;
        }

        private void colorSlider_AN_par2_MouseWheel(object sender, MouseEventArgs e)
        {
            HandledMouseEventArgs h = e as HandledMouseEventArgs;
            if (h != null) h.Handled = true;
        }

        private void comboLMSfirNtaps_SelectedIndexChanged(object sender, EventArgs e)
        {
            label28.Text = "LMS FIR taps " + comboLMSfirNtaps.Text;
        }

        private void comboLMSndelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            label29.Text = "LMS delay taps " + comboLMSndelay.Text;
        }

        private void btnANdefault_Click(object sender, EventArgs e)
        {
            colorSlider_AN_par1.Value = 4000;
            colorSlider_AN_par2.Value = 2000;
            comboLMSfirNtaps.Text = "512";
            comboLMSndelay.Text = "1024";
        }

        //==========================================================================================
        // Service panel: level offsets, serial number, hardware version
        //==========================================================================================
        /// <summary>
        /// Copies the offset boxes to FdmHwOffsets: CheckSettings sets each changed one in the
        /// device and stores the one in FlgWriteOffset. "Offsets = 0" checked zeroes all but the
        /// down-converter, indeterminate zeroes them all; zeroed values are not stored.
        /// </summary>
        private void ApplyServiceOffsets(int changedIdx)
        {
            bool zero = chckBoxOffsets.CheckState != CheckState.Unchecked;
            bool zeroDcm = chckBoxOffsets.CheckState == CheckState.Indeterminate;
            FdmHwOffsets.UI_GlbOffset = zero ? 0 : (float)numGlobalOffset.Value;
            FdmHwOffsets.UI_AttOffset = zero ? 0 : (float)numAttOffset.Value;
            FdmHwOffsets.UI_LP30Offset = zero ? 0 : (float)numLP30Offset.Value;
            FdmHwOffsets.UI_PreOffset = zero ? 0 : (float)numPreOffset.Value;
            FdmHwOffsets.UI_SwOffset = zero ? 0 : (float)numSwOffset.Value;
            FdmHwOffsets.UI_Att2Offset = zero ? 0 : (float)numAttOffset2.Value;
            FdmHwOffsets.UI_FmFilOffset = zero ? 0 : (float)numFmFilOffset.Value;
            FdmHwOffsets.UI_AttVhfOffset = zero ? 0 : (float)numAttVhfOffset.Value;
            FdmHwOffsets.UI_Att2VhfOffset = zero ? 0 : (float)numAtt2VhfOffset.Value;
            FdmHwOffsets.UI_Pre2VhfOffset = zero ? 0 : (float)numPre2VhfOffset.Value;
            FdmHwOffsets.UI_DcmOffset = zeroDcm ? 0 : (float)numDcmOffset.Value;
            if ((changedIdx >= 0) && (!zero || ((changedIdx == 10) && !zeroDcm)))
            {
                FlgWriteOffset = changedIdx;
            }
        }

        private void numGlobalOffset_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(0); }
        private void numAttOffset_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(1); }
        private void numLP30Offset_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(2); }
        private void numPreOffset_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(3); }
        private void numSwOffset_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(4); }
        private void numAttOffset2_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(5); }
        private void numFmFilOffset_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(6); }
        private void numAttVhfOffset_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(7); }
        private void numAtt2VhfOffset_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(8); }
        private void numPre2VhfOffset_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(9); }
        private void numDcmOffset_ValueChanged(object sender, EventArgs e) { ApplyServiceOffsets(10); }

        private void chckBoxOffsets_CheckStateChanged(object sender, EventArgs e)
        {
            ApplyServiceOffsets(-1);
        }

        /// <summary>
        /// Enables the S3 down-converter; the LO block of CheckSettings is forced once so that it
        /// switches the converter in or out for the current frequency.
        /// </summary>
        private void chckBoxDCM_CheckedChanged(object sender, EventArgs e)
        {
            S3DcmProp.Config_Enabled = chckBoxDCM.Checked;
            numDcmOffset.Enabled = chckBoxDCM.Checked;
            if (!chckBoxDCM.Checked && S3DcmProp.Work_UseDCM)
            {
                S3DcmApplyAttenuation();
            }
            ActiveRx.ForceSettings = true;
        }

        private void btnRdSn_Click(object sender, EventArgs e)
        {
            UI_EnableRdSN = true;
        }

        private void btnWrSn_Click(object sender, EventArgs e)
        {
            UI_SerialNumberStr = txtSN.Text.Trim();
            UI_EnableWrSN = true;
        }

        private void btnReadHW_Ver_Click(object sender, EventArgs e)
        {
            UI_EnableRdHWver = true;
        }

        private void btnStoreHW_Ver_Click(object sender, EventArgs e)
        {
            UI_HWverStr = txtHWver.Text.Trim();
            UI_EnableWrHWver = true;
        }

        private void btnHideServicePanel_Click(object sender, EventArgs e)
        {
            panService.Visible = false;
        }

        /// <summary>
        /// In service mode a right click on the logo shows the service panel again.
        /// </summary>
        private void pictLogoEvrivex_MouseDown(object sender, MouseEventArgs e)
        {
            if (ServiceFlag && (e.Button == MouseButtons.Right))
            {
                panService.Visible = true;
                panService.BringToFront();
            }
        }

        //==========================================================================================
        // Start / stop and the power button
        //==========================================================================================
        private void btnStop_Click(object sender, EventArgs e)
        {
            StopSampler();
        }

        private void pictPower_Click(object sender, EventArgs e)
        {
            if (RunDemodulationThread)
            {
                StopSampler();
            }
            else
            {
                StartDemodThread(false);
            }
        }

        //==========================================================================================
        // Buttons of the other windows: left click opens/closes, right click shows when open
        //==========================================================================================
        private void btnRX2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!Rx2Open)
            {
                OpenRX2Form();
            }
            else
            {
                RX2Form.Close();
                Rx2Open = false;
            }
        }

        private void btnRX2_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && Rx2Open)
            {
                if (RX2Form.WindowState == FormWindowState.Minimized) RX2Form.WindowState = FormWindowState.Normal;
                RX2Form.Activate();
            }
        }

        /// <summary>
        /// TimerRoutine disables the button while a file plays: the second channel cannot run then,
        /// so its window closes. A modal box disabling this window leaves it open.
        /// </summary>
        private void btnRX2_EnabledChanged(object sender, EventArgs e)
        {
            if (!btnRX2.Enabled && Enabled && Rx2Open)
            {
                RX2Form.Close();
                Rx2Open = false;
            }
        }

        /// <summary>
        /// MouseClick toggles the window, as the other window buttons do; Click, which a mouse
        /// click also raises (under Mono with plain EventArgs), does nothing.
        /// </summary>
        private void btnDuo_Click(object sender, EventArgs e)
        {
        }

        private void btnDuo_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) OpenFDMDuoSync();
        }

        private void btnDuo_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && FDMDuoSyncOpen)
            {
                if (FDMDuoSync.WindowState == FormWindowState.Minimized) FDMDuoSync.WindowState = FormWindowState.Normal;
                FDMDuoSync.Activate();
            }
        }

        private void btnOmnirig_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!OmnirigControlOpen)
            {
                OpenOmnirigControlInterface();
            }
            else
            {
                OmnirigControlInterface.Close();
            }
        }

        private void btnOmnirig_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && OmnirigControlOpen)
            {
                if (OmnirigControlInterface.WindowState == FormWindowState.Minimized) OmnirigControlInterface.WindowState = FormWindowState.Normal;
                OmnirigControlInterface.Activate();
            }
        }

        private void btnRDS_MouseClick(object sender, MouseEventArgs e)
        {
            OpenRDSFrom(e);
        }

        private void btnRDS_MouseDown(object sender, MouseEventArgs e)
        {
            BtnRdsMouseD(e);
        }

        private void btnDRMSched_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!DrmSchedFormOpen)
            {
                OpenDRMStationsForm();
            }
            else
            {
                DrmSchedForm.Close();
            }
        }

        private void btnDRMSched_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && DrmSchedFormOpen)
            {
                if (DrmSchedForm.WindowState == FormWindowState.Minimized) DrmSchedForm.WindowState = FormWindowState.Normal;
                DrmSchedForm.Activate();
            }
        }

        /// <summary>
        /// Left click opens the memory/log lists like btnMem; right click starts a new ADIF
        /// logbook file.
        /// </summary>
        private void btnLog_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && !TuningLocked)
            {
                OpenMemStazList();
            }
            if (e.Button == MouseButtons.Right)
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "ADIF logbook (*.adi)|*.adi";
                    dlg.Title = "Create New Log";
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        if (AdifLog == null) AdifLog = new ADIFManager("3.0.4", AppInstalledName ?? "", strSwVer ?? "", dlg.FileName);
                        AdifLog.CreateNewLogbookFile(dlg.FileName);
                        LogbookFilePath = dlg.FileName;
                    }
                }
            }
        }

        private void btnAdvFdmS4Form_Click(object sender, EventArgs e)
        {
            OpenFdmS4Form();
        }

        /// <summary>
        /// btnMultiPlot: the horizontal waterfall window.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!WAformOpen)
            {
                OpenWaterfallHoriz();
            }
            else
            {
                WaterfallHorizForm.Close();
            }
        }

        private void pictureProfile_Click(object sender, EventArgs e)
        {
            if (!TuningLocked) OpenUserProfileForm();
        }
    }
}
