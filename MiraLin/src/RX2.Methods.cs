using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using MB.Controls;

namespace MiraLin
{
    /// <summary>
    /// Tuning, receiver selection, presets, step and bar increments, the frequency history, the
    /// keyboard shortcuts, the band presets, the DX cluster link and the callbacks handed to the
    /// child windows of the second-channel window.
    /// </summary>
    public partial class RX2 : Form, IRemoteCmd
    {
        #region Tuning

        /// <summary>
        /// Keeps a value inside a NumericUpDown range, since assigning an out-of-range Value throws.
        /// </summary>
        private decimal VerifyNumGUI(decimal val, decimal min, decimal max)
        {
            if (val < min)
                return min;
            if (val > max)
                return max;
            return val;
        }

        /// <summary>
        /// Sets the LO of the channel, clamped to MinFreq..MaxFreq. Receivers locked to the centre
        /// follow it; the others keep their frequency while it stays inside the displayed span and
        /// are pulled to its edge otherwise. ConfigDefault applies the configuration-table row of
        /// the new frequency; NoSnap skips rounding to the step. Returns the LO set.
        /// </summary>
        private long SetLoFreq(Flux HWFLX, long freq, bool RefreshGui, bool ConfigDefault, bool NoSnap)
        {
            if (!NoSnap && ActiveRx.LockToCF)
                freq = RoundFreq(freq, ActiveRx.FreqStep, ActiveRx.UI_DemodType, ActiveRx.UI_ECSSType, ActiveRx.UI_FilterBW, false);
            if (freq > MaxFreq) freq = MaxFreq;
            if (freq < MinFreq) freq = MinFreq;

            HWFLX.UI_LoFreq = freq;
            CATManager.CATFreq_LO = (int)Math.Min(freq, int.MaxValue);
            CATManager.CATFreqGUI_LO = CATManager.CATFreq_LO;

            foreach (VRX rx in HWFLX.VRXVector)
            {
                if (rx.LockToCF)
                {
                    rx.UI_DeltaFreq = 0;
                }
                else
                {
                    int maxDelta = 0;
                    int minDelta = 0;
                    CalcFreqLimits(rx.UI_DemodType, rx.UI_ECSSType, rx.UI_FilterBW, ref maxDelta, ref minDelta);
                    long delta = rx.UI_TuningFreq - freq;
                    if (delta > maxDelta) delta = maxDelta;
                    if (delta < minDelta) delta = minDelta;
                    rx.UI_DeltaFreq = (int)delta;
                }
                rx.UI_TuningFreq = freq + rx.UI_DeltaFreq;
                if (HWFLX.UI_VrxSelectForTx == rx.RxIdx)
                    HWFLX.UI_TxFreq = rx.UI_TuningFreq;
            }

            if (ConfigDefault)
                SetDefaultParameter(freq);

            if (RefreshGui)
            {
                freqScrollBar1.RealValue = freq;
                freqScrollBar1.DisplValue = freq;
                freqScrollBar2.RealValue = freq;
                freqScrollBar2.DisplValue = freq;
                freqScrollBar2.InnerStart = freq - DisplSpectrumBW / 2;
                freqScrollBar2.InnerStop = freq + DisplSpectrumBW / 2;
                freqScrollBar3.RealValue = freq;
                if (btnResetZoom.Visible && SamplingFrequency > 0)
                    freqScrollBar3.DisplValue = CalcFreqFromIdx(StartZoomIdx) + freqScrollBar3.DisplSpan / 2;
                else
                    freqScrollBar3.DisplValue = freq;
                freqScrollBar1.Refresh();
                freqScrollBar2.Refresh();
                freqScrollBar3.Refresh();

                CalcNotchDelta(1);
                CalcNotchDelta(2);
                if (SamplingFrequency > 0)
                {
                    SetStartStopPlot(freq, false);
                    CheckMarker();
                }
                ResetMaxHoldFlag = true;
                UpdateTuningFreqLabel(ActiveRx.UI_TuningFreq);
                foreach (VRX rx in HWFLX.VRXVector)
                {
                    if (rx.DemodFormOpen)
                        SetDemodFormCenter(rx);
                }
                RefreshVrxButtons();
            }
            return freq;
        }

        /// <summary>
        /// Tunes a receiver, rounded to its step unless NoSnap, within MinFreq..MaxFreq. A receiver
        /// locked to the centre moves the LO with it; a frequency outside the displayed span moves
        /// the LO so that it comes to the edge, when LO changes are allowed (otherwise it is held
        /// at the edge). Returns the frequency set.
        /// </summary>
        private long SetTuneFreq(VRX RX, long freq, bool RefreshGui, bool ConfigDefault, bool NoSnap)
        {
            if (!NoSnap)
                freq = RoundFreq(freq, RX.FreqStep, RX.UI_DemodType, RX.UI_ECSSType, RX.UI_FilterBW, false);
            if (freq > MaxFreq) freq = MaxFreq;
            if (freq < MinFreq) freq = MinFreq;
            if (ConfigDefault && RX == ActiveRx)
                SetDefaultParameter(freq);

            if (RX.LockToCF)
            {
                if (LoChangeEnable && freq != HwFlux.UI_LoFreq)
                    SetLoFreq(HwFlux, freq, RefreshGui, false, true);
                freq = HwFlux.UI_LoFreq;
            }
            else
            {
                int maxDelta = 0;
                int minDelta = 0;
                CalcFreqLimits(RX.UI_DemodType, RX.UI_ECSSType, RX.UI_FilterBW, ref maxDelta, ref minDelta);
                long delta = freq - HwFlux.UI_LoFreq;
                if (delta > maxDelta || delta < minDelta)
                {
                    if (LoChangeEnable && !TuningLocked)
                    {
                        long lo = (delta > maxDelta) ? freq - maxDelta : freq - minDelta;
                        // The LO change must not move this receiver, so its new frequency is set
                        // first.
                        RX.UI_TuningFreq = freq;
                        SetLoFreq(HwFlux, lo, RefreshGui, false, true);
                    }
                    delta = freq - HwFlux.UI_LoFreq;
                    if (delta > maxDelta) delta = maxDelta;
                    if (delta < minDelta) delta = minDelta;
                    freq = HwFlux.UI_LoFreq + delta;
                }
            }

            RX.UI_TuningFreq = freq;
            RX.UI_DeltaFreq = (int)(freq - HwFlux.UI_LoFreq);
            if (HwFlux.UI_VrxSelectForTx == RX.RxIdx)
                HwFlux.UI_TxFreq = freq;

            if (RefreshGui)
            {
                if (RX == ActiveRx)
                    UpdateTuningFreqLabel(freq);
                if (RX.DemodFormOpen)
                    SetDemodFormCenter(RX);
                RefreshVrxButtons();
            }
            return freq;
        }

        /// <summary>
        /// The tuning frequency of the active receiver in the display unit; the unit text is set
        /// by LoadFreqUnits.
        /// </summary>
        private void UpdateTuningFreqLabel(long freq)
        {
            if (FreqMeasUnit == FreqUnits.Hz)
                lblFtune.Text1 = freq.ToString(FREQ_FORMAT_HZ);
            else
                lblFtune.Text1 = (freq * 0.001).ToString(FREQ_FORMAT_KHZ);
            lblFtune.Refresh();
        }

        /// <summary>
        /// Sets the lock-to-centre box from code; its CheckedChanged handler applies the lock.
        /// </summary>
        private void SetchkFreqLock(bool val)
        {
            chkFreqLock.Checked = val;
        }

        /// <summary>
        /// The "out of range" flag shows while the LO or the active receiver lies outside the
        /// allowed tuning range of this channel.
        /// </summary>
        private void SetTuneOverRangePanel()
        {
            bool over = (HwFlux.UI_LoFreq < MinFreq) || (HwFlux.UI_LoFreq > MaxFreq) ||
                        (ActiveRx.UI_TuningFreq < MinFreq) || (ActiveRx.UI_TuningFreq > MaxFreq);
            if (panTuneOverRange.Visible != over)
                panTuneOverRange.Visible = over;
        }

        /// <summary>
        /// Re-centres the IF window of a receiver: the centre is moved by the BFO in CW, DRM and
        /// RTTY as when the window is opened, and the PLL modes follow the PLL frequency.
        /// </summary>
        private void SetDemodFormCenter(VRX RX)
        {
            if (!RX.DemodFormOpen)
                return;
            long demodFreq = RX.UI_TuningFreq;
            if ((RX.UI_DemodType == Management.ID_MODE_NFM || RX.UI_DemodType == ID_MODE_SYNC_AM || RX.UI_DemodType == ID_MODE_ECSS) && RX.HW_PLL_FREQ != 0)
                demodFreq = RX.HW_PLL_FREQ;
            long centerFreq = demodFreq;
            int shift = 0;
            switch (RX.UI_DemodType)
            {
                case ID_MODE_CW:
                case ID_MODE_CW_NW:
                    centerFreq = RX.UI_CwReverse ? demodFreq - UI_CwBfoFreq : demodFreq + UI_CwBfoFreq;
                    break;
                case ID_MODE_CW_PLUS:
                    shift = UI_CwShDeltaFreq;
                    break;
                case ID_MODE_CW_NEG:
                    shift = -UI_CwShDeltaFreq;
                    break;
                case ID_MODE_DRM:
                    centerFreq = demodFreq - 12000;
                    break;
                case ID_MODE_RTTY:
                    centerFreq = demodFreq - UI_RttyBfo;
                    break;
            }
            RX.DemodForm.SetCenterDemodFreq(centerFreq, demodFreq, RX.UI_DemodType, RX.UI_ECSSType, RX.UI_ECSSLockFilter, shift);
        }

        /// <summary>
        /// Moves the active receiver by a number of steps; when it is locked to the centre the LO
        /// moves instead.
        /// </summary>
        private void FreqIncr(int steps)
        {
            if (steps == 0 || TuningLocked)
                return;
            long move = (long)steps * ActiveRx.FreqStep;
            if (ActiveRx.LockToCF)
            {
                if (LoChangeEnable)
                    SetLoFreq(HwFlux, HwFlux.UI_LoFreq + move, true, true, false);
            }
            else
            {
                SetTuneFreq(ActiveRx, ActiveRx.UI_TuningFreq + move, true, true, false);
            }
            SetAllPlotStat();
        }

        /// <summary>
        /// Receiver i of the plot becomes the active one (drag tuning); Off receivers are ignored.
        /// </summary>
        private void SelectRx(int RxIdx)
        {
            if (RxIdx < 0 || RxIdx >= VRXStatusVector.Length)
                return;
            if (VRXStatusVector[RxIdx] == VRXButtonStatus.On)
            {
                ActiveRx = HwFlux.VRXVector[RxIdx];
                VrxSelectFlag |= (1 << RxIdx);
                LoadRXGui(ActiveRx, false, false);
            }
        }

        /// <summary>
        /// Sets the bandwidth box (value in Hz) in the display unit; its handler applies it.
        /// </summary>
        private void SetNumBW(decimal bwHz)
        {
            if (FreqMeasUnit == FreqUnits.Hz)
                numFilterBW.Value = VerifyNumGUI(bwHz, numFilterBW.Minimum, numFilterBW.Maximum);
            else
                numFilterBW.Value = VerifyNumGUI(bwHz * 0.001m, numFilterBW.Minimum, numFilterBW.Maximum);
        }

        /// <summary>
        /// Gives a receiver the default bandwidth of its mode, at most the displayed span; the box
        /// shows it when the receiver is the active one and UpdateGui is set.
        /// </summary>
        private void CalcBw(int RxIdx, bool UpdateGui)
        {
            VRX rx = HwFlux.VRXVector[RxIdx];
            int bw = rx.BwDefaultVector[rx.UI_DemodType];
            if (DisplSpectrumBW > 0 && bw > DisplSpectrumBW)
                bw = DisplSpectrumBW;
            rx.UI_FilterBW = bw;
            rx.UI_ECSSHighFilter = bw;
            rx.UI_ECSSLowFilter = bw;
            if (UpdateGui && rx == ActiveRx)
            {
                SaveAudioFilterDefaultFlag = false;
                SetNumBW(bw);
                SaveAudioFilterDefaultFlag = true;
            }
        }

        /// <summary>
        /// Tuning requested by the station list, the log list or the memory grid. A mode name
        /// given with the frequency (memory files) is selected first. A frequency outside the
        /// displayed span moves the LO onto it.
        /// </summary>
        private int SetFreqFromClickCb(long freq, string mode)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new Func<long, string, int>(SetFreqFromClickCb), new object[] { freq, mode });
                }
                catch (Exception)
                {
                }
                return 0;
            }
            if (TuningLocked || freq < MinFreq || freq > MaxFreq)
                return -1;
            if (!string.IsNullOrEmpty(mode) && Array.IndexOf(Management.ModeNameVector, mode.Trim()) >= 0)
                comboMode.Text = Management.GetNameFromModeId(Array.IndexOf(Management.ModeNameVector, mode.Trim()));

            int maxDelta = 0;
            int minDelta = 0;
            CalcFreqLimits(ActiveRx.UI_DemodType, ActiveRx.UI_ECSSType, ActiveRx.UI_FilterBW, ref maxDelta, ref minDelta);
            long delta = freq - HwFlux.UI_LoFreq;
            if (ActiveRx.LockToCF || delta > maxDelta || delta < minDelta)
                SetLoFreq(HwFlux, freq, true, true, true);
            SetTuneFreq(ActiveRx, freq, true, true, true);
            SetAllPlotStat();
            FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
            return 0;
        }

        /// <summary>
        /// Back button of the input box: tunes the active receiver.
        /// </summary>
        private int SetActiveRxTuneFreq(long freq)
        {
            SetFreqFromClickCb(freq, "");
            return 0;
        }

        private long GetFreq()
        {
            return ActiveRx.UI_TuningFreq;
        }

        #endregion

        #region Frequency history

        /// <summary>
        /// Puts an LO/tuning pair at the top of the history (newest first, at most
        /// FREQ_SETTINGS_LIST_LENGTH entries, no repeat of the newest) and rebuilds the menu of
        /// the frequency label.
        /// </summary>
        private void FreqSettingHistory_UpdateListAndMenu(long LoFreq, long TuneFreq)
        {
            if (FreqSettingsList.Count == 0 || FreqSettingsList[0].LoFreq != LoFreq || FreqSettingsList[0].TuneFreq != TuneFreq)
            {
                FreqSettings fs = new FreqSettings();
                fs.LoFreq = LoFreq;
                fs.TuneFreq = TuneFreq;
                FreqSettingsList.Insert(0, fs);
                if (FreqSettingsList.Count > FREQ_SETTINGS_LIST_LENGTH)
                    FreqSettingsList.RemoveAt(FreqSettingsList.Count - 1);
            }
            FreqSettingsListIdx = 0;
            RefreshFreqsListMenu();
        }

        private void RefreshFreqsListMenu()
        {
            ToolStripMenuItem[] items = GetFreqsListMenuItems();
            for (int i = 0; i < items.Length; i++)
            {
                if (i < FreqSettingsList.Count)
                {
                    FreqSettings fs = FreqSettingsList[i];
                    string unit = (FreqMeasUnit == FreqUnits.Hz) ? "Hz" : "kHz";
                    double tune = (FreqMeasUnit == FreqUnits.Hz) ? fs.TuneFreq : fs.TuneFreq * 0.001;
                    double lo = (FreqMeasUnit == FreqUnits.Hz) ? fs.LoFreq : fs.LoFreq * 0.001;
                    items[i].Text = string.Format("{0}{2}   (LO {1}{2})", tune.ToString(FreqFormatStr), lo.ToString(FreqFormatStr), unit);
                    items[i].Checked = (i == FreqSettingsListIdx);
                    items[i].Visible = true;
                }
                else
                {
                    items[i].Visible = false;
                }
            }
        }

        private ToolStripMenuItem[] GetFreqsListMenuItems()
        {
            return new ToolStripMenuItem[] {
                menuFreqsListToolStripMenuItem0, menuFreqsListToolStripMenuItem1, menuFreqsListToolStripMenuItem2,
                menuFreqsListToolStripMenuItem3, menuFreqsListToolStripMenuItem4, menuFreqsListToolStripMenuItem5,
                menuFreqsListToolStripMenuItem6, menuFreqsListToolStripMenuItem7, menuFreqsListToolStripMenuItem8,
                menuFreqsListToolStripMenuItem9, menuFreqsListToolStripMenuItem10, menuFreqsListToolStripMenuItem11,
                menuFreqsListToolStripMenuItem12, menuFreqsListToolStripMenuItem13, menuFreqsListToolStripMenuItem14,
                menuFreqsListToolStripMenuItem15, menuFreqsListToolStripMenuItem16, menuFreqsListToolStripMenuItem17,
                menuFreqsListToolStripMenuItem18, menuFreqsListToolStripMenuItem19 };
        }

        /// <summary>
        /// Tunes back to history entry idx without adding a new entry.
        /// </summary>
        private void ApplyFreqSettings(int idx)
        {
            if (idx < 0 || idx >= FreqSettingsList.Count || TuningLocked)
                return;
            FreqSettings fs = FreqSettingsList[idx];
            SetLoFreq(HwFlux, fs.LoFreq, true, true, true);
            SetTuneFreq(ActiveRx, fs.TuneFreq, true, false, true);
            SetAllPlotStat();
            FreqSettingsListIdx = idx;
            RefreshFreqsListMenu();
        }

        /// <summary>
        /// Steps back (-1, older) or forward (+1, newer) through the frequency history.
        /// </summary>
        private int FreqSettingsListIncr(int incr)
        {
            int idx = FreqSettingsListIdx - incr;
            if (idx < 0) idx = 0;
            if (idx > FreqSettingsList.Count - 1) idx = FreqSettingsList.Count - 1;
            if (idx != FreqSettingsListIdx)
                ApplyFreqSettings(idx);
            return 0;
        }

        #endregion

        #region Receivers (VRX)

        /// <summary>
        /// Index of the lowest set bit, or -1 when no bit is set.
        /// </summary>
        private int FindSetBit(int flags)
        {
            for (int i = 0; i < 32; i++)
            {
                if ((flags & (1 << i)) != 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// One bit per receiver that is not Off; saved as VrxOpenFlag.
        /// </summary>
        private int GetRecvStatus()
        {
            int flags = 0;
            for (int i = 0; i < VRXStatusVector.Length; i++)
            {
                if (VRXStatusVector[i] != VRXButtonStatus.Off)
                    flags |= (1 << i);
            }
            return flags;
        }

        /// <summary>
        /// Receivers still to open at start: those of the saved flags that are not open yet, or the
        /// active one when nothing is open or pending.
        /// </summary>
        private void SetRecvOpenFlag()
        {
            int open = GetRecvStatus();
            VrxOpenFlag &= ~open;
            VrxOpenFlag &= (1 << VRXStatusVector.Length) - 1;
            if (VrxOpenFlag == 0 && open == 0)
                VrxOpenFlag = 1 << ActiveRx.RxIdx;
        }

        /// <summary>
        /// Asks the data loop to make receiver RxIdx the selected one, when it is or will be open.
        /// </summary>
        private void SetRecvSelectFlag(int RxIdx)
        {
            if (((VrxOpenFlag | GetRecvStatus()) & (1 << RxIdx)) != 0)
                VrxSelectFlag |= (1 << RxIdx);
        }

        /// <summary>
        /// Receiver button action from code (remote commands, IF window): an Off receiver is
        /// opened, an open one selected, and the selected one closed unless it is the only one
        /// open. The data loop carries the request out.
        /// </summary>
        private void BtnVRCk(int RxIdx)
        {
            switch (VRXStatusVector[RxIdx])
            {
                case VRXButtonStatus.Off:
                    VrxOpenFlag |= (1 << RxIdx);
                    break;
                case VRXButtonStatus.On:
                    VrxSelectFlag |= (1 << RxIdx);
                    break;
                case VRXButtonStatus.Selected:
                    if ((GetRecvStatus() & ~(1 << RxIdx)) != 0)
                        VrxCloseFlag |= (1 << RxIdx);
                    break;
            }
        }

        /// <summary>
        /// Left click on a receiver button: opens it when Off, selects it when On.
        /// </summary>
        private void ButtonVRx_MouseDown_LeftButton_Evt(int RxIdx)
        {
            if (VRXStatusVector[RxIdx] != VRXButtonStatus.Selected)
                BtnVRCk(RxIdx);
            this.ActiveControl = plotter1;
        }

        /// <summary>
        /// Right click on a receiver button: closes it, unless it is the last one open.
        /// </summary>
        private void ButtonVRx_MouseDown_RightButton_Evt(int RxIdx)
        {
            if (VRXStatusVector[RxIdx] != VRXButtonStatus.Off && (GetRecvStatus() & ~(1 << RxIdx)) != 0)
                VrxCloseFlag |= (1 << RxIdx);
            this.ActiveControl = plotter1;
        }

        private void VrxButtonMouseDown(int RxIdx, MouseEventArgs e)
        {
            if (TuningLocked)
                return;
            if (e.Button == MouseButtons.Left)
                ButtonVRx_MouseDown_LeftButton_Evt(RxIdx);
            if (e.Button == MouseButtons.Right)
                ButtonVRx_MouseDown_RightButton_Evt(RxIdx);
        }

        /// <summary>
        /// Brings everything that shows the receiver states up to date: the buttons and their
        /// markers, the tuning lines and filters of the plot and waterfall, the volume panels and,
        /// on the FDM-DUO, the transmit panels of the open receivers.
        /// </summary>
        private void RefreshVrxButtons()
        {
            Button[] buttons = { btnVR1, btnVR2, btnVR3, btnVR4 };
            PictureBox[] picts = { pictVRX1, pictVRX2, pictVRX3, pictVRX4 };
            Panel[] volPanels = { panRx1Vol, panRx2Vol, panRx3Vol, panRx4Vol };
            int n = Math.Min(VRXStatusVector.Length, buttons.Length);
            for (int i = 0; i < n; i++)
            {
                bool on = VRXStatusVector[i] != VRXButtonStatus.Off;
                SetVrxButtonStatus(buttons[i], picts[i], VRXStatusVector[i], plotter1.TuneLineColorVector[i]);
                plotter1.DisplayTuningLineRx[i] = on;
                plotter1.DisplayFilterRectRx[i] = on && viewFilterToolStripMenuItem.Checked;
                evrivexWaterfall1.DisplayTuningLineRx[i] = on;
                volPanels[i].BackColor = (HighlightSelectedVRXVolumePanel && VRXStatusVector[i] == VRXButtonStatus.Selected)
                    ? Color.FromArgb(64, plotter1.TuneLineColorVector[i]) : Color.Transparent;
            }
            lblStep.ForeColor = ApplyVrxColorToStepLabel ? plotter1.TuneLineColorVector[ActiveRx.RxIdx] : Color.Silver;
            if (ApplyVrxColorToReceiverParams)
                lblFtune.ForeColor = plotter1.TuneLineColorVector[ActiveRx.RxIdx];
            RefreshTxPanels();
        }

        /// <summary>
        /// Transmit panels (FDM-DUO only): one above the tuning line of each open receiver, with
        /// its frequency, laid out by DisponiPannelliGrafico.
        /// </summary>
        private void RefreshTxPanels()
        {
            if (TXDuoPanelList == null)
                return;
            bool duo = DeviceName == "FDM-DUO";
            Size[] sizes = new Size[4];
            Point[] locations = new Point[4];
            for (int i = 0; i < TXDuoPanelList.Length; i++)
            {
                TXDuoPanel p = TXDuoPanelList[i];
                VRX rx = HwFlux.VRXVector[i];
                bool show = duo && VRXStatusVector[i] != VRXButtonStatus.Off;
                p.LblFreq.Text = rx.UI_TuningFreq.ToString(FREQ_FORMAT_HZ);
                sizes[i] = p.MainPanel.Size;
                int x = plotter1.Left + plotter1.Width / 2;
                if (plotter1.StopFreq > plotter1.StartFreq)
                    x = plotter1.Left + (int)((rx.UI_TuningFreq - plotter1.StartFreq) * plotter1.Width / (plotter1.StopFreq - plotter1.StartFreq));
                x -= sizes[i].Width / 2;
                if (x > plotter1.Right - sizes[i].Width) x = plotter1.Right - sizes[i].Width;
                if (x < plotter1.Left) x = plotter1.Left;
                locations[i] = new Point(x, p.MainPanel.Top);
                if (p.MainPanel.Visible != show)
                    p.MainPanel.Visible = show;
            }
            if (!duo)
                return;
            DisponiPannelliGrafico(sizes, locations);
            for (int i = 0; i < TXDuoPanelList.Length; i++)
            {
                TXDuoPanelList[i].MainPanel.Location = locations[i];
            }
        }

        /// <summary>
        /// True when the rectangles of panels i and j (i != j) overlap.
        /// </summary>
        private bool PanelIntersect(int i, int j, Point[] LocationVector, Size[] SizeVector)
        {
            if (i == j)
                return false;
            Rectangle ri = new Rectangle(LocationVector[i], SizeVector[i]);
            Rectangle rj = new Rectangle(LocationVector[j], SizeVector[j]);
            return ri.IntersectsWith(rj);
        }

        /// <summary>
        /// Frequency bars back to the loaded tuning-bar colour, not highlighted.
        /// </summary>
        private void ReInitFreqBarColor()
        {
            FreqScrollBarLib.FreqScrollBar[] bars = { freqScrollBar1, freqScrollBar2, freqScrollBar3 };
            foreach (FreqScrollBarLib.FreqScrollBar bar in bars)
            {
                bar.GridColor = FreqBarGridColor;
                bar.BorderColor = FreqBarGridColor;
                bar.TopBorderColor = FreqBarGridColor;
                bar.BottomBorderColor = FreqBarGridColor;
                bar.BackgroundColor = Color.Black;
                bar.SetColors();
                bar.Refresh();
            }
        }

        #endregion

        #region Steps, presets and increments

        private void ApplyFreqStep(int step)
        {
            ActiveRx.FreqStep = step;
            freqScrollBar3.ScrollStep = step;
            lblStep.Text = "Step " + FormatFreqValue(step);
            Setting_SetNotchFreqIncrement(FreqMeasUnit, UseStepSnap, step);
        }

        /// <summary>
        /// Next (+1) or previous (-1) step of the user step list, stopping at the ends.
        /// </summary>
        private void SetFreqStepPreset(int incr)
        {
            if (UserStepList == null || UserStepList.Length == 0)
                return;
            CalcPresetStepIdx(ActiveRx.FreqStep);
            int idx = UserStepListIdx + Math.Sign(incr);
            if (idx < 0) idx = 0;
            if (idx > UserStepList.Length - 1) idx = UserStepList.Length - 1;
            UserStepListIdx = idx;
            ApplyFreqStep(UserStepList[idx]);
        }

        /// <summary>
        /// Like SetFreqStepPreset, but past either end it wraps round.
        /// </summary>
        private void SetFreqStepPresetCirc(int incr)
        {
            if (UserStepList == null || UserStepList.Length == 0)
                return;
            CalcPresetStepIdx(ActiveRx.FreqStep);
            int idx = UserStepListIdx + Math.Sign(incr);
            if (idx < 0) idx = UserStepList.Length - 1;
            if (idx > UserStepList.Length - 1) idx = 0;
            UserStepListIdx = idx;
            ApplyFreqStep(UserStepList[idx]);
        }

        /// <summary>
        /// Next (+1) or previous (-1) enabled bandwidth preset.
        /// </summary>
        private void SetBwPreset(int incr)
        {
            if (BwPresetVector == null || BwPresetVector.Length == 0 || !numFilterBW.Enabled)
                return;
            CalcBWPresetStepIdx(ActiveRx.UI_FilterBW);
            int idx = BwPresetIdx + Math.Sign(incr);
            if (idx < 0) idx = 0;
            if (idx > BwPresetVector.Length - 1) idx = BwPresetVector.Length - 1;
            BwPresetIdx = idx;
            SetNumBW(BwPresetVector[idx]);
        }

        private static void StepSlider(ColorSlider bar, int incr)
        {
            int val = bar.Value + incr;
            if (val < bar.Minimum) val = bar.Minimum;
            if (val > bar.Maximum) val = bar.Maximum;
            bar.Value = val;
        }

        private ColorSlider ActiveVol1Bar()
        {
            switch (GetActiveRxId())
            {
                case 1: return barRx2Vol1;
                case 2: return barRx3Vol1;
                case 3: return barRx4Vol1;
                default: return barRx1Vol1;
            }
        }

        private ColorSlider ActiveSqlBar()
        {
            switch (GetActiveRxId())
            {
                case 1: return barRx2Sql;
                case 2: return barRx3Sql;
                case 3: return barRx4Sql;
                default: return barRx1Sql;
            }
        }

        /// <summary>
        /// Volume of the active receiver's first output, incr units up or down.
        /// </summary>
        private int SetBarVolIncr(int incr)
        {
            ColorSlider bar = ActiveVol1Bar();
            if (bar.Enabled)
                StepSlider(bar, incr);
            return 0;
        }

        private void SetBarAgcIncr(int incr)
        {
            if (barGain.Enabled)
                StepSlider(barGain, incr);
        }

        private void SetSquelchIncr(int incr)
        {
            ColorSlider bar = ActiveSqlBar();
            if (bar.Enabled)
                StepSlider(bar, incr);
        }

        private void SetBarNrIncr(int incr)
        {
            StepSlider(colorSliderLMS, incr);
        }

        private void SetBarNbIncr(int incr)
        {
            StepSlider(barNB, incr);
        }

        private void SetBarAnIncr(int incr)
        {
            StepSlider(colorSlider_AN, incr);
        }

        /// <summary>
        /// Bandwidth box up or down by incr increments.
        /// </summary>
        private void SetBwIncr(int incr)
        {
            if (numFilterBW.Enabled)
                numFilterBW.Value = VerifyNumGUI(numFilterBW.Value + incr * numFilterBW.Increment, numFilterBW.Minimum, numFilterBW.Maximum);
        }

        /// <summary>
        /// Low edge of the SSB filter (its start above the carrier) in 10 Hz steps, 0 to 1000 Hz.
        /// </summary>
        private void SetFilterLoIncr(int incr)
        {
            int val = ActiveRx.UI_SSBFilterStart + 10 * incr;
            if (val < 0) val = 0;
            if (val > 1000) val = 1000;
            ActiveRx.UI_SSBFilterStart = val;
            SetAudioFilterLimits();
        }

        /// <summary>
        /// Next or previous entry of the mode box, stopping at the ends.
        /// </summary>
        private void SetComboMode(int incr)
        {
            int idx = comboMode.SelectedIndex + Math.Sign(incr);
            if (idx < 0) idx = 0;
            if (idx > comboMode.Items.Count - 1) idx = comboMode.Items.Count - 1;
            comboMode.SelectedIndex = idx;
        }

        #endregion

        #region Keyboard shortcuts

        /// <summary>
        /// Window shortcuts, also offered to the child windows: Ctrl+1..4 select a receiver,
        /// Ctrl+N mutes the selected one, Ctrl+M mutes all, Ctrl+Up/Down change its volume and
        /// Ctrl+Z/Y go back and forward in the frequency history. Returns true when the key was
        /// used.
        /// </summary>
        private bool ManageKeyShortcut(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            bool ctrl = (keyData & Keys.Control) != 0;
            bool alt = (keyData & Keys.Alt) != 0;
            bool shift = (keyData & Keys.Shift) != 0;
            if (!ctrl || alt || shift)
                return false;
            switch (key)
            {
                case Keys.D1:
                case Keys.NumPad1:
                    CbSelectVrx(0);
                    return true;
                case Keys.D2:
                case Keys.NumPad2:
                    CbSelectVrx(1);
                    return true;
                case Keys.D3:
                case Keys.NumPad3:
                    CbSelectVrx(2);
                    return true;
                case Keys.D4:
                case Keys.NumPad4:
                    CbSelectVrx(3);
                    return true;
                case Keys.N:
                    ToggleMuteOfSelectedVrx();
                    return true;
                case Keys.M:
                    BtnVolCk();
                    return true;
                case Keys.Up:
                    SetBarVolIncr(1);
                    return true;
                case Keys.Down:
                    SetBarVolIncr(-1);
                    return true;
                case Keys.Z:
                    if (TuningLocked) return false;
                    FreqSettingsListIncr(-1);
                    return true;
                case Keys.Y:
                    if (TuningLocked) return false;
                    FreqSettingsListIncr(1);
                    return true;
            }
            return false;
        }

        #endregion

        #region Band presets

        /// <summary>
        /// Preset button: marks it, stores the settings of the band being left and tunes the new
        /// band.
        /// </summary>
        private void PresetButtonCk(int PresetIdx)
        {
            if (TuningLocked || PresetIdx < 0 || PresetIdx >= RadioAmBandList.Count)
                return;
            SelectPresetButton(PresetIdx);
            SaveCurrentBandStatus();
            SetFreqPresetCb(PresetIdx);
        }

        /// <summary>
        /// When band settings are kept, the LO and the active receiver's frequency, mode and
        /// bandwidth are stored in the band the LO is in, and the table is written.
        /// </summary>
        private void SaveCurrentBandStatus()
        {
            if (!SaveRadioAmRxSettings)
                return;
            int bandId = TuningInRadioAmBand(HwFlux.UI_LoFreq);
            if (bandId < 0)
                return;
            RadioAmBand band = RadioAmBandList[bandId];
            band.LoFreq = HwFlux.UI_LoFreq;
            if (TuningInRadioAmBand(ActiveRx.UI_TuningFreq) >= 0)
            {
                band.RxStatus[0] = VRXStatusVector[ActiveRx.RxIdx];
                band.RxFreqVector[0] = ActiveRx.UI_TuningFreq;
                band.RxModeVector[0] = Management.GetNameFromModeId(ActiveRx.UI_DemodType);
                band.RxBwVector[0] = ActiveRx.UI_FilterBW;
            }
            try
            {
                SavePresetTable();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("RX2 SavePresetTable: " + ex.Message);
            }
        }

        /// <summary>
        /// Tunes a band: its LO, then the active receiver on the band's first receiver entry
        /// (frequency, mode and bandwidth).
        /// </summary>
        private void SetFreqPresetCb(int PresetIdx)
        {
            RadioAmBand band = RadioAmBandList[PresetIdx];
            long freq = (band.RxFreqVector.Length > 0) ? band.RxFreqVector[0] : band.LoFreq;
            if (freq < band.StartFreq || freq > band.StopFreq)
                freq = band.LoFreq;
            SetLoFreq(HwFlux, band.LoFreq, true, true, true);
            if (band.RxModeVector.Length > 0 && Array.IndexOf(Management.ModeNameVector, band.RxModeVector[0]) >= 0)
                comboMode.Text = band.RxModeVector[0];
            SetTuneFreq(ActiveRx, freq, true, false, true);
            if (band.RxBwVector.Length > 0 && band.RxBwVector[0] > 0 && numFilterBW.Enabled)
                SetNumBW(band.RxBwVector[0]);
            SetAllPlotStat();
            FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
        }

        /// <summary>
        /// Draws the border of the button of band BandId in the band colour; -1 clears all.
        /// </summary>
        private void SelectPresetButton(int BandId)
        {
            Button[] buttons = { btnPreset1, btnPreset2, btnPreset3, btnPreset4, btnPreset5, btnPreset6, btnPreset7, btnPreset8,
                btnPreset9, btnPreset10, btnPreset11, btnPreset12, btnPreset13, btnPreset14, btnPreset15, btnPreset16 };
            for (int i = 0; i < buttons.Length; i++)
            {
                ChangePresetButtonBorderColor(buttons[i], BandId == i, BandId);
            }
        }

        private void ChangePresetButtonBorderColor(Button btn, bool Selected, int BandId)
        {
            if (Selected && BandId < RadioAmBandList.Count)
                btn.FlatAppearance.BorderColor = RadioAmBandList[BandId].LimitLinesColor;
            else
                btn.FlatAppearance.BorderColor = Color.Silver;
        }

        #endregion

        #region DX cluster

        /// <summary>
        /// Opens the telnet link to a DX cluster, logs in with the callsign and the stored
        /// commands and starts reading spots. Returns 0, or -1 when the connection fails.
        /// </summary>
        private int ConnectToCluster(string host, int port)
        {
            CloseClusterConnection();
            try
            {
                ClusterTelnetConn = new TelnetConnection(host, port);
            }
            catch (Exception ex)
            {
                // The cluster window reports the failure.
                Console.Error.WriteLine("RX2 DX cluster: " + ex.Message);
                ClusterTelnetConn = null;
                return -1;
            }
            DxClusterHost = host;
            DxClusterPort = port;
            if (!string.IsNullOrEmpty(DxCommandsDefault.Callsign))
                ClusterTelnetConn.WriteLine(DxCommandsDefault.Callsign);
            foreach (string cmd in new string[] { DxCommandsDefault.Cmd1, DxCommandsDefault.Cmd2, DxCommandsDefault.Cmd3, DxCommandsDefault.Cmd4 })
            {
                if (!string.IsNullOrEmpty(cmd))
                    ClusterTelnetConn.WriteLine(cmd);
            }
            RunConnectionThread = true;
            ConnectionThread = new Thread(ClusterReadLoop);
            ConnectionThread.IsBackground = true;
            ConnectionThread.Start();
            return 0;
        }

        private int CloseClusterConnection()
        {
            RunConnectionThread = false;
            if (ConnectionThread != null && ConnectionThread != Thread.CurrentThread)
                ConnectionThread.Join(1000);
            ConnectionThread = null;
            if (ClusterTelnetConn != null)
            {
                ClusterTelnetConn.Close();
                ClusterTelnetConn = null;
            }
            return 0;
        }

        private int SendComandToCluster(string cmd)
        {
            if (ClusterTelnetConn == null || !ClusterTelnetConn.IsConnected)
                return -1;
            ClusterTelnetConn.WriteLine(cmd);
            return 0;
        }

        private int CloseClusterInterfaceForm()
        {
            ClusterInterfaceOpen = false;
            return 0;
        }

        private int CloseLogForm()
        {
            LogFormOpen = false;
            return 0;
        }

        /// <summary>
        /// Empties the spot list and every view of it.
        /// </summary>
        private int ClearList()
        {
            LogList.Clear();
            RefreshContactViews();
            return 0;
        }

        /// <summary>
        /// Reads the cluster text and turns "DX de" lines into spots. The spots, and about once a
        /// second an expiry check, are handed to the UI thread, which owns LogList.
        /// </summary>
        private void ClusterReadLoop()
        {
            string pending = "";
            DateTime lastExpiry = DateTime.UtcNow;
            while (RunConnectionThread && ClusterTelnetConn != null && ClusterTelnetConn.IsConnected)
            {
                string text = ClusterTelnetConn.Read();
                List<DxLog> spots = new List<DxLog>();
                pending += text;
                int nl;
                while ((nl = pending.IndexOf('\n')) >= 0)
                {
                    DxLog spot = DxSpotParser.Parse(pending.Substring(0, nl).Trim('\r'), TimeSpan.FromSeconds(ContactTimeoutSec));
                    pending = pending.Substring(nl + 1);
                    if (spot != null)
                        spots.Add(spot);
                }
                bool expire = (DateTime.UtcNow - lastExpiry).TotalSeconds >= 1;
                if (expire)
                    lastExpiry = DateTime.UtcNow;
                if (spots.Count > 0 || expire)
                {
                    try
                    {
                        this.BeginInvoke(new Action<List<DxLog>>(UpdateDxSpots), spots);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (text.Length == 0)
                    Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Adds new spots at the end (an older spot of the same station and frequency is
        /// replaced), drops expired spots and the oldest beyond MaxContactLength, and redraws the
        /// views when the list changed.
        /// </summary>
        private void UpdateDxSpots(List<DxLog> spots)
        {
            bool changed = false;
            foreach (DxLog spot in spots)
            {
                LogList.RemoveAll(l => l.Receiver == spot.Receiver && l.Freq == spot.Freq);
                LogList.Add(spot);
                changed = true;
            }
            if (ExpireWithTimeout && LogList.RemoveAll(l => DateTime.UtcNow - l.LogUtcTime > l.Timeout) > 0)
                changed = true;
            while (MaxContactLength > 0 && LogList.Count > MaxContactLength)
            {
                LogList.RemoveAt(0);
                changed = true;
            }
            if (changed)
                RefreshContactViews();
        }

        /// <summary>
        /// Redraws the spot grid, the log window and the plot labels.
        /// </summary>
        private void RefreshContactViews()
        {
            if (memoryType == MemoryTypes.DxCluster)
            {
                RefreshList(LogList);
                SetAllPlotStat();
            }
            if (LogFormOpen)
                LogForm.RefreshList(LogList);
        }

        #endregion

        #region Callbacks of the child windows

        /// <summary>
        /// Channel 2 has no recorder or player; their shortcuts from the AF/IF windows are refused.
        /// </summary>
        private int NoRecorderOnCh2()
        {
            return -1;
        }

        private int NoPlayerOnCh2(PlayShortcuts shortcut)
        {
            return -1;
        }

        private int IsDemodRunning()
        {
            return RunDemodulationThread ? 1 : 0;
        }

        /// <summary>
        /// AF and IF windows of this channel back to the top-left corner of the screen the window
        /// is on, one below the other.
        /// </summary>
        private int RestoreDefaultWindowsPositions()
        {
            Point origin = Screen.FromControl(this).WorkingArea.Location;
            int y = origin.Y;
            if (AudioFormOpen)
            {
                AudioForm.Location = new Point(origin.X, y);
                y += 30;
            }
            AudioFormLocationX = origin.X;
            AudioFormLocationY = origin.Y;
            foreach (VRX rx in HwFlux.VRXVector)
            {
                rx.DemodFormLocationX = origin.X;
                rx.DemodFormLocationY = y;
                if (rx.DemodFormOpen)
                {
                    rx.DemodForm.Location = new Point(origin.X, y);
                    y += 30;
                }
            }
            return 0;
        }

        /// <summary>
        /// Audio filter set in an AF/IF window; save_default also stores it for the mode.
        /// </summary>
        private int SetAudioFilterFromAux(int hp, int lp, bool save_default)
        {
            ActiveRx.UI_AudioFilterStart = hp;
            ActiveRx.UI_AudioFilterStop = lp;
            if (save_default)
            {
                ActiveRx.AudioHPFilterVector[ActiveRx.UI_DemodType] = hp;
                ActiveRx.AudioLPFilterVector[ActiveRx.UI_DemodType] = lp;
            }
            return 0;
        }

        private int SetEcssFilterFromAux(int RxIdx, int low, int high)
        {
            VRX rx = HwFlux.VRXVector[RxIdx];
            rx.UI_ECSSLowFilter = low;
            rx.UI_ECSSHighFilter = high;
            return 0;
        }

        /// <summary>
        /// Filter edges dragged in an IF window: the width becomes the receiver's bandwidth.
        /// </summary>
        private int SetBwFilterFromAux(int RxIdx, int start, int stop)
        {
            int bw = Math.Abs(stop - start);
            if (bw <= 0)
                return -1;
            VRX rx = HwFlux.VRXVector[RxIdx];
            if (rx == ActiveRx)
                SetNumBW(bw);
            else
                rx.UI_FilterBW = bw;
            return 0;
        }

        /// <summary>
        /// ECSS panel of an IF window: 0 = L, 1 = D, 2 = H, 3 = Wide, 4 = Narrow.
        /// </summary>
        private int SetEcssParamFromAux(int RxIdx, int control, bool value)
        {
            if (HwFlux.VRXVector[RxIdx] != ActiveRx || !value)
                return 0;
            switch (control)
            {
                case 0: chkEcssL.Checked = true; break;
                case 1: chkEcssD.Checked = true; break;
                case 2: chkEcssH.Checked = true; break;
                case 3: chkEcssWide.Checked = true; break;
                case 4: chkEcssNarrow.Checked = true; break;
            }
            return 0;
        }

        private int SetUISpectrumTypeFromAux(int RxIdx, int type)
        {
            HwFlux.VRXVector[RxIdx].UI_SpectrumType = type;
            return 0;
        }

        /// <summary>
        /// Closing of the advanced transmit window: its position is kept for the next opening.
        /// </summary>
        private int AdvTxClosingRoutine(int x, int y)
        {
            ADVtxLocationLocationX = x;
            ADVtxLocationLocationY = y;
            AdvTxOpen = false;
            for (int i = 0; i < TXDuoPanelList.Length; i++)
            {
                if (TXDuoPanelList[i].ChkAdv.Checked)
                    TXDuoPanelList[i].ChkAdv.Checked = false;
            }
            return 0;
        }

        /// <summary>
        /// Transmit settings chosen in the advanced transmit window for receiver rxSel (4..7 are
        /// this channel's): 0 selects it for transmit, 1 sets the transmit mode, 2/3 the CW input
        /// (key/pad) and 4/5 the voice input (USB/mic).
        /// </summary>
        private int SetTxModeFromAdv(int code, string value, int rxSel)
        {
            int i = (rxSel >= 4) ? rxSel - 4 : rxSel;
            if (code == 1)
                i = HwFlux.UI_VrxSelectForTx;
            if (i < 0 || i >= TXDuoPanelList.Length)
                return -1;
            TXDuoPanel p = TXDuoPanelList[i];
            switch (code)
            {
                case 0: p.ChkTx.Checked = true; break;
                case 1: p.ComboTxMode.Text = value; break;
                case 2: p.ChkTxKey.Checked = true; break;
                case 3: p.ChkTxPad.Checked = true; break;
                case 4: p.ChkTxUsb.Checked = true; break;
                case 5: p.ChkTxMic.Checked = true; break;
                default: return -1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the advanced transmit window for this channel, or brings it to the front.
        /// </summary>
        private void OpenAdvTx()
        {
            if (!AdvTxOpen)
            {
                AdvTx = new AdvTxFormNew(FDMDUO, AdvTxClosingRoutine, SetTxModeFromAdv, FDM_CHANNEL_IDX,
                    HwFlux.VRXVector[0], HwFlux.VRXVector[1], HwFlux.VRXVector[2], HwFlux.VRXVector[3], plotter1.TuneLineColorVector);
                AdvTx.TopMost = StayOnTopWinOther;
                AdvTx.Show();
                AdvTx.Location = new Point(ADVtxLocationLocationX, ADVtxLocationLocationY);
                AdvTxOpen = true;
                EnableAdvTxFormNew = true;
            }
            else
            {
                if (AdvTx.WindowState == FormWindowState.Minimized)
                    AdvTx.WindowState = FormWindowState.Normal;
                AdvTx.Activate();
            }
        }

        #endregion
    }
}
