/*
 * Handles mouse and keyboard input on the spectrum plot. Depending on the checked menu mode, a
 * click or drag sets the tuning, notch or marker frequency, and Shift-drag selects a zoom range.
 * MouseMove checks whether the cursor lies inside a receiver's passband and stores that receiver
 * in DragTuneEnabled. MouseDown turns it into DragTuneActive and records the click offset in
 * DeltaClickFreq. Later MouseMove calls tune while the button is held, and MouseUp clears both
 * indexes. SetMk maps marker frequencies to plot indexes and fills the plotter's measurement rows.
 * Key events set ZoomEnabled and ForceToCF, which the mouse handlers then read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {
        #region Public methods
        //================================== BEGIN Public methods ==================================

        public int SetIFMkInfo(int RxIdx, MarkerIFInfoStruct MkInfo)
        {
            // Stores the marker info on the receiver at RxIdx; RxIdx is not range-checked, and the
            // method always returns 0.
            VRX tmpRx = HwFlux.VRXVector[RxIdx];
            tmpRx.IFMkInfo = MkInfo;
            return 0;
        }

        //Zoom
        int SetZoomEnabled(bool val)
        {
            // Read by MouseDown, MouseMove and MouseUp to choose between zoom-rectangle handling
            // and tuning; always returns 0.
            ZoomEnabled = val;
            return 0;
        }

        /// <summary>
        /// Acts only on the left button while tuning is unlocked. In normal mode it starts a
        /// drag-tune on the receiver that MouseMove found under the cursor. In zoom mode it anchors
        /// the zoom rectangle and its first spectrum sample.
        /// </summary>
        private void plotter1_MouseDown(object sender, MouseEventArgs e)
        {

            {
                if (!TuningLocked && e.Button == MouseButtons.Left)
                {
                    if (!ZoomEnabled)
                    {


                        if (!TuningLocked)
                        {
                            // A drag starts only if MouseMove found a receiver (index >= 0), the
                            // plot context menu is closed, no right-button action is pending, and
                            // that receiver is not switched off.
                            if ((DragTuneEnabled >= 0) && (!menuPlot.Visible) && (!RightButtonOnPlot) && (VRXStatusVector[DragTuneEnabled] != VRXButtonStatus.Off))
                            {
                                SelectRx(DragTuneEnabled);

                                DragTuneActive = DragTuneEnabled;
                                long TmpFreq = 0;
                                CalcFreqFromPlot(e.X, ref TmpFreq);
                                // Offset between the clicked point and the receiver's frequency;
                                // e.g. a click at 7,101,000 Hz on a receiver tuned to 7,100,000 Hz
                                // gives 1000. MouseMove and MouseClick subtract it, so the
                                // receiver moves with the mouse instead of jumping to the cursor.
                                DeltaClickFreq = (int)(TmpFreq - HwFlux.VRXVector[DragTuneActive].UI_TuningFreq);
                            }
                            else
                            {
                                // Clicks outside any passband use no offset, so MouseClick tunes
                                // exactly to the clicked frequency.
                                DeltaClickFreq = 0;
                            }
                        }


                    }
                    else
                    {
                        //Start zoom
                        plotter1.DrawZoomRect = true;
                        // MouseMove updates StopZoomPoint from here on, so the plotter can draw
                        // the rectangle.
                        plotter1.StartZoomPoint = e.Location;

                        int Sample = 0;
                        // If X does not map to a spectrum sample, StartZoomIdx keeps its previous
                        // value.
                        if (GetSpectrVectorIdx(e.Location.X, ref Sample)) StartZoomIdx = Sample;
                    }
                }
            }
        }
        /// <summary>
        /// On left release it ends any drag and clears both receiver indexes, so the next MouseMove
        /// must find the receiver again. If a zoom rectangle was being drawn, it converts the
        /// release point to a sample index. It then orders the two indexes, enforces the minimum
        /// span, picks the matching preset and applies the zoom.
        /// </summary>
        private void plotter1_MouseUp(object sender, MouseEventArgs e)
        {
            if (!TuningLocked)
            {
                if (e.Button == MouseButtons.Left)
                {
                    DragTuneActive = -1;
                    DragTuneEnabled = -1;
                    if (ZoomEnabled)
                    {
                        if (plotter1.DrawZoomRect)
                        {
                            plotter1.Refresh();
                            // Zoom mode lasts for one rectangle; it is turned off before the zoom
                            // is applied.
                            ZoomEnabled = false;
                            plotter1.DrawZoomRect = false;
                            int Sample = 0;
                            if (GetSpectrVectorIdx(e.Location.X, ref Sample))
                            {
                                StopZoomIdx = Sample;

                                int Swap;
                                // Swapping lets the user drag the rectangle from right to left as
                                // well as left to right.
                                if (StartZoomIdx > StopZoomIdx)
                                {
                                    Swap = StartZoomIdx;
                                    StartZoomIdx = StopZoomIdx;
                                    StopZoomIdx = Swap;
                                }

                                //Check if inside limits
                                if ((StopZoomIdx - StartZoomIdx) < ZoomPresetVector[ZoomPresetVector.Length - 1])
                                {
                                    // The last entry of ZoomPresetVector is used as the smallest
                                    // allowed span in samples; narrower selections are widened to
                                    // the right of StartZoomIdx.
                                    InfoToolTip_AppendText("Zoom limit reached", true);

                                    // E.g. with a last preset of 64 and StartZoomIdx 1000,
                                    // StopZoomIdx becomes 1063.
                                    StopZoomIdx = StartZoomIdx + ZoomPresetVector[ZoomPresetVector.Length - 1] - 1;
                                }

                                // Treats ZoomPresetVector as descending spans and picks i where
                                // v[i+1] < span <= v[i]; e.g. presets {8192, 4096, 2048} and span
                                // 3000 give i = 1. If no pair brackets the span, ZoomPresetIdx
                                // keeps its previous value.
                                for (int i = 0; i < (ZoomPresetVector.Length - 1); i++)
                                {
                                    if (((StopZoomIdx - StartZoomIdx) <= ZoomPresetVector[i]) && ((StopZoomIdx - StartZoomIdx) > ZoomPresetVector[i + 1]))
                                    {
                                        ZoomPresetIdx = i;
                                        break;
                                    }
                                }

                                // Spans under 1024 samples draw exactly that many points, e.g.
                                // 600; wider spans use PlotSpectrumPointN.
                                plotter1.Trace1Length = StopZoomIdx - StartZoomIdx < 1024 ? StopZoomIdx - StartZoomIdx : PlotSpectrumPointN;
                                SetZoom();

                            }
                        }


                    }
                }
            }
        }
        /// <summary>
        /// Works only outside zoom mode and when X maps to a frequency. Each checked mode item is
        /// handled in turn, so tuning, notch and marker actions can all fire from one click. Ctrl
        /// held (ForceToCF) recentres afterwards, even in zoom mode.
        /// </summary>
        private void plotter1_MouseClick(object sender, MouseEventArgs e)
        {
            if (!ZoomEnabled)
            {
                long TmpFreq = 0;
                if (CalcFreqFromPlot(e.X, ref TmpFreq))
                {
                    if ((!menuPlot.Visible) && (!RightButtonOnPlot))
                    {


                        if (setTuneFrequencyToolStripMenuItem.Checked && !TuningLocked)
                        {

                            // A nonzero DoubleClickFlg, set outside this handler, tunes to the LO
                            // frequency instead of the clicked point and is then cleared.
                            if (DoubleClickFlg == 0)
                            {
                                // E.g. a click at 7,101,000 Hz with a 1000 Hz drag offset becomes
                                // 7,100,000 Hz before rounding.
                                TmpFreq -= DeltaClickFreq;
                                TmpFreq = RoundFreq(
                                    TmpFreq,
                                    ActiveRx.FreqStep,
                                    ActiveRx.UI_DemodType,
                                    ActiveRx.UI_ECSSType,
                                    ActiveRx.UI_FilterBW,
                                    true);


                                // Clamped to 0..MaxFreq after rounding, so rounding cannot push
                                // the frequency out of range.
                                if (TmpFreq < 0) TmpFreq = 0;
                                if (TmpFreq > MaxFreq) TmpFreq = MaxFreq;
                            }
                            else
                            {
                                TmpFreq = HwFlux.UI_LoFreq;
                                DoubleClickFlg = 0;
                            }

                            SetTuneFreq(ActiveRx, TmpFreq, true, true, false);
                            // Records the LO and the tuning frequency that SetTuneFreq produced,
                            // not the raw click value.
                            FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);

                        }

                        if (setNotch1FrequencyToolStripMenuItem.Checked)
                        {
                            decimal NotchFreq = 0;
                            // The notch control uses display units: Hz values pass unchanged,
                            // otherwise they are divided by 1000, e.g. 7,100,000 Hz becomes 7100.
                            if (FreqMeasUnit == FreqUnits.Hz) NotchFreq = TmpFreq;
                            else NotchFreq = TmpFreq * (decimal)0.001;

                            // Clamped to the control's range because setting NumericUpDown.Value
                            // outside Minimum..Maximum throws.
                            if (NotchFreq < numNotch1Freq.Minimum) NotchFreq = numNotch1Freq.Minimum;
                            if (NotchFreq > numNotch1Freq.Maximum) NotchFreq = numNotch1Freq.Maximum;
                            numNotch1Freq.Value = NotchFreq;

                            checkBoxNotch1.Checked = true;
                            // Gives focus back to the plot so key presses keep reaching the plot's
                            // key handlers.
                            ActiveControl = plotter1;
                            plotter1.Notch1CurveEnabled = (viewNotch1ToolStripMenuItem.Checked && HwFlux.UI_Notch1Enabled);
                        }

                        // Same as notch 1, using the second notch controls.
                        if (setNotch2FrequencyToolStripMenuItem.Checked)
                        {
                            decimal NotchFreq = 0;
                            if (FreqMeasUnit == FreqUnits.Hz) NotchFreq = TmpFreq;
                            else NotchFreq = TmpFreq * (decimal)0.001;

                            if (NotchFreq < numNotch2Freq.Minimum) NotchFreq = numNotch2Freq.Minimum;
                            if (NotchFreq > numNotch2Freq.Maximum) NotchFreq = numNotch2Freq.Maximum;
                            numNotch2Freq.Value = NotchFreq;

                            checkBoxNotch2.Checked = true;
                            ActiveControl = plotter1;
                            plotter1.Notch2CurveEnabled = (viewNotch2ToolStripMenuItem.Checked && HwFlux.UI_Notch2Enabled);
                        }


                        // Shows marker 1 and refreshes the markers through CheckMarker before
                        // FindMkFrequency is called with the click point.
                        if (setMarkerToolStripMenuItem.Checked)
                        {
                            showMk1.Checked = true;
                            CheckMarker();
                            FindMkFrequency(e.Location, 1);
                        }
                        if (setMarker2ToolStripMenuItem.Checked)
                        {
                            showMk2.Checked = true;
                            CheckMarker();
                            FindMkFrequency(e.Location, 2);
                        }




                    }
                }
                if (e.Button == MouseButtons.Left)
                {
                    // A left click clears the pending right-button state, so later clicks and
                    // drags are accepted again.
                    RightButtonOnPlot = false;
                }
            }

            // ForceToCF is true while Ctrl is held (KeyDown) until any key is released (KeyUp).
            if (ForceToCF)ToCF();


        }
        /// <summary>
        /// Does nothing while tuning is locked. During a drag it retunes the dragged receiver or
        /// moves the notch under the cursor. Otherwise it tests which receiver passband the cursor
        /// is in and sets the cursor shape. It also shows station labels or a frequency readout. In
        /// zoom mode only the rectangle end is moved.
        /// </summary>
        private void plotter1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!TuningLocked)
            {
                long TmpFreq = 0;
                string SoundString = "";
                LastMousePosOnPlot = e.Location;

                string Description = "";

                if (!ZoomEnabled)
                {
                    //Check if clicked on it

                    if (CalcFreqFromPlot(e.X, ref TmpFreq)
                        && DragTuneActive >= 0 && !menuPlot.Visible && !RightButtonOnPlot)
                    {

                        // Tunes the dragged receiver chosen in MouseDown, not ActiveRx, and skips
                        // receivers locked to the centre frequency.
                        VRX CurRx = HwFlux.VRXVector[DragTuneActive];
                        if (setTuneFrequencyToolStripMenuItem.Checked &&
                            CurRx.LockToCF != true && !TuningLocked)
                        {

                            // Unlike MouseClick, drag positions are not passed through RoundFreq;
                            // only the offset and the 0..MaxFreq clamp apply.
                            TmpFreq -= DeltaClickFreq;
                            if (TmpFreq < 0) TmpFreq = 0;
                            if (TmpFreq > MaxFreq) TmpFreq = MaxFreq;

                            SetTuneFreq(CurRx, TmpFreq, true, true, false);
                        }

                        if (setNotch1FrequencyToolStripMenuItem.Checked)
                        {
                            // The control's bounds are scaled by FreqConvConst to compare with
                            // TmpFreq, then the value is divided back for the control. The (int)
                            // cast applies to the bound before scaling.
                            if (TmpFreq < numNotch1Freq.Minimum * FreqConvConst) TmpFreq = (int)numNotch1Freq.Minimum * FreqConvConst;
                            if (TmpFreq > numNotch1Freq.Maximum * FreqConvConst) TmpFreq = (int)numNotch1Freq.Maximum * FreqConvConst;
                            numNotch1Freq.Value = (decimal)((double)TmpFreq / FreqConvConst);
                            // Focus goes to the notch control during a drag, whereas MouseClick
                            // focuses the plot.
                            ActiveControl = numNotch1Freq;
                            plotter1.Notch1CurveEnabled = (viewNotch1ToolStripMenuItem.Checked && HwFlux.UI_Notch1Enabled);
                        }
                        if (setNotch2FrequencyToolStripMenuItem.Checked)
                        {
                            if (TmpFreq < numNotch2Freq.Minimum * FreqConvConst) TmpFreq = (int)numNotch2Freq.Minimum * FreqConvConst;
                            if (TmpFreq > numNotch2Freq.Maximum * FreqConvConst) TmpFreq = (int)numNotch2Freq.Maximum * FreqConvConst;
                            numNotch2Freq.Value = (decimal)((double)TmpFreq / FreqConvConst);
                            ActiveControl = numNotch2Freq;
                            plotter1.Notch2CurveEnabled = (viewNotch2ToolStripMenuItem.Checked && HwFlux.UI_Notch2Enabled);

                        }

                        TimerRoutine(true);
                    }
                    else
                    {
                        bool CursorOnPlot = false;
                        // Indexed by receiver number below, so VRXVector must not hold more than
                        // four receivers; -1 means the cursor is not in that receiver's passband.
                        int[] ID_Vector = new int[4];
                        for (int i = 0; i < ID_Vector.Length; i++)
                        {
                            ID_Vector[i] = -1;
                        }
                        for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                        {
                            if (VRXStatusVector[i] != VRXButtonStatus.Off)
                            {
                                // When several mode items are checked, later checks override
                                // earlier ones, so notch 2 beats notch 1, which beats tuning. If
                                // none apply, Freq stays 0.
                                long Freq = 0;
                                VRX CurRx = HwFlux.VRXVector[i];


                                if (setTuneFrequencyToolStripMenuItem.Checked && !CurRx.LockToCF)
                                {
                                    Freq = CurRx.UI_TuningFreq;   //in Hz
                                }
                                if (setNotch1FrequencyToolStripMenuItem.Checked)
                                {
                                    Freq = HwFlux.UI_Notch1FreqL;   //in Hz
                                }
                                if (setNotch2FrequencyToolStripMenuItem.Checked)
                                {
                                    Freq = HwFlux.UI_Notch2FreqL;   //in Hz
                                }


                                long CursorStart = 0;
                                long CursorStop = 0;
                                // These modes have a passband centred on Freq, widened by the
                                // tolerance on both sides. E.g. Freq 7,100,000, bandwidth 6000 and
                                // tolerance 200 give 7,096,800..7,103,200. Other modes not listed
                                // leave both bounds 0, so no hit is possible.
                                if ((CurRx.UI_DemodType == 0) || (CurRx.UI_DemodType == 1) || (CurRx.UI_DemodType == 2) || (CurRx.UI_DemodType == 5) || (CurRx.UI_DemodType == 6) || (CurRx.UI_DemodType == 7) || (CurRx.UI_DemodType == 8) || (CurRx.UI_DemodType == 9) || (CurRx.UI_DemodType == 10) || (CurRx.UI_DemodType == ID_MODE_RTTY) || (CurRx.UI_DemodType == ID_MODE_CW_NW) || (CurRx.UI_DemodType == ID_MODE_ECSS) || (CurRx.UI_DemodType == ID_MODE_WB_FM_PLUS))
                                {
                                    CursorStart = Freq - (CurRx.UI_FilterBW / 2) - MousePosTolerance;
                                    CursorStop = Freq + (CurRx.UI_FilterBW / 2) + MousePosTolerance;
                                }
                                else if (CurRx.UI_DemodType == 3)  //USB
                                {
                                    // Mode 3 has its passband above Freq and mode 4 below it.
                                    CursorStart = Freq - MousePosTolerance;
                                    CursorStop = Freq + CurRx.UI_FilterBW + MousePosTolerance;
                                }
                                else if (CurRx.UI_DemodType == 4)
                                {
                                    CursorStart = Freq - CurRx.UI_FilterBW - MousePosTolerance;
                                    CursorStop = Freq + MousePosTolerance;
                                }

                                if (!TuningLocked)
                                {
                                    if (TmpFreq < CursorStop && TmpFreq > CursorStart)
                                    {
                                        ID_Vector[i] = 1;
                                        CursorOnPlot = true;
                                    }
                                    else
                                    {
                                        // Any enabled receiver the cursor is outside of clears
                                        // DragTuneEnabled; the loop after the mouse-position
                                        // updates sets it again if any receiver was hit.
                                        DragTuneEnabled = -1;
                                    }
                                }
                            }
                        }

                        // Both the waterfall and the plotter get the mouse position so they can
                        // draw their own cursors.
                        evrivexWaterfall1.MousePos = new Point(e.X, e.Y);
                        evrivexWaterfall1.MouseOverPlotter = true;

                        plotter1.MousePos = new Point(e.X, e.Y);
                        plotter1.MouseOverForm = true;

                        if (CursorOnPlot)
                        {
                            // Over a passband the resize cursor shows drag-tuning is possible;
                            // otherwise the switch that forms the else branch restores the cursor
                            // from the plotter's CursorType.
                            plotter1.Cursor = Cursors.SizeWE;

                            // Keeps the highest hit receiver index, except that the loop stops at
                            // the active receiver, so it wins when passbands overlap.
                            for (int i = 0; i < ID_Vector.Length; i++)
                            {
                                if (ID_Vector[i] != -1)
                                {
                                    DragTuneEnabled = i;
                                    if (ActiveRx.RxIdx == i)
                                        break;
                                }

                            }
                        }
                        else

                        switch (plotter1.CursorType)
                        {
                            default:
                                break;
                            case EVRIVEX_FastPlotterControl.enCursorType.DEFAULT:
                                plotter1.Cursor = Cursors.Default;
                                break;
                            case EVRIVEX_FastPlotterControl.enCursorType.LARGE_CROSS:
                                plotter1.Cursor = Cursors.Cross;
                                break;
                            case EVRIVEX_FastPlotterControl.enCursorType.CROSS:
                                plotter1.Cursor = Cursors.Cross;
                                break;
                        }

                        // In FreqRange mode, hover labels appear only when StationDisplayAngle is
                        // -90 and more than one station matches. MousePos mode labels any match.
                        bool EnableStationDisplay = (plotter1.StationDisplayAngle == -90) && (labelDisplayMode == LabelsDisplayModes.FreqRange);
                        int StationsReceived = 0;
                        bool FindStationDataFlg = false;
                        if (labelDisplayMode == LabelsDisplayModes.MousePos)
                        {
                            Color textColor = plotter1.ContactColor;
                            if (FindStation(TmpFreq, ref SoundString, ref Description, ref StationsReceived, ref textColor))
                            {
                                plotter1.CursorStringPoint = new Point(e.Location.X + 10, e.Location.Y);
                                plotter1.SetCursorString(Description + "\n" + SoundString, textColor);
                                plotter1.CursorStringEnabled = true;
                                FindStationDataFlg = true;
                            }
                            else
                            {
                                plotter1.CursorStringEnabled = false;
                            }
                        }

                        if (EnableStationDisplay)
                        {
                            Color textColor = plotter1.ContactColor;
                            if (FindStation(TmpFreq, ref SoundString, ref Description, ref StationsReceived, ref textColor))
                            {
                                if (StationsReceived > 1)
                                {
                                    plotter1.CursorStringPoint = new Point(e.Location.X + 10, e.Location.Y);
                                    plotter1.SetCursorString(Description + "\n" + SoundString, textColor);
                                    plotter1.CursorStringEnabled = true;
                                    FindStationDataFlg = true;
                                }
                                else
                                {
                                    plotter1.CursorStringEnabled = false;
                                }

                            }
                            else
                            {
                                plotter1.CursorStringEnabled = false;
                            }
                        }

                        // The frequency readout appears only when no station label was drawn on
                        // this move.
                        if (!FindStationDataFlg && FreqCursorActive)
                            DrawFreqCursor(e, TmpFreq);

                    }
                }
                else
                {
                    // In zoom mode the mouse only drags the rectangle end; no tuning or hover test
                    // happens.
                    plotter1.StopZoomPoint = e.Location;
                }

            }
        }

        /// <summary>
        /// Shows "Freq" plus f next to the cursor: unchanged in Hz, divided by 1000 in kHz
        /// (7,100,000 becomes 7100). Any other unit enables the label without setting new text.
        /// </summary>
        private void DrawFreqCursor(MouseEventArgs e, long f)
        {

            plotter1.CursorStringEnabled = true;
            plotter1.CursorStringPoint = new Point(e.Location.X + 10, e.Location.Y);

            string LabelStr = "";
            if (FreqMeasUnit == FreqUnits.Hz)
            {
                LabelStr = "Freq " + f.ToString(FreqFormatStr);
                plotter1.SetCursorString(LabelStr, plotter1.CursorColor);
            }
            if (FreqMeasUnit == FreqUnits.kHz)
            {
                Double d = f * (0.001);
                LabelStr = "Freq " + d.ToString(FreqFormatStr);
                plotter1.SetCursorString(LabelStr, plotter1.CursorColor);
            }
        }

        /// <summary>
        /// Same readout on the waterfall, still using the plotter's cursor colour.
        /// </summary>
        private void DrawFreqCursorWaterfall(MouseEventArgs e, long f)
        {

            evrivexWaterfall1.CursorStringEnabled = true;
            evrivexWaterfall1.CursorStringPoint = new Point(e.Location.X + 10, e.Location.Y);

            string LabelStr = "";
            if (FreqMeasUnit == FreqUnits.Hz)
            {
                LabelStr = "Freq " + f.ToString(FreqFormatStr);
                evrivexWaterfall1.SetCursorString(LabelStr, plotter1.CursorColor);
            }
            if (FreqMeasUnit == FreqUnits.kHz)
            {
                Double d = f * (0.001);
                LabelStr = "Freq " + d.ToString(FreqFormatStr);
                evrivexWaterfall1.SetCursorString(LabelStr, plotter1.CursorColor);
            }


        }

        /// <summary>
        /// Zoom mode follows the Shift state of the key event, so any key pressed without Shift
        /// turns it off. Zoom on the audio and demod forms is switched off, and Ctrl sets ForceToCF
        /// for the next click.
        /// </summary>
        private void plotter1_KeyDown(object sender, KeyEventArgs e)
        {
            if (!TuningLocked)
            {
                ZoomEnabled = e.Shift;
                if (AudioFormOpen) AudioForm.ZoomEnabled = false;

                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    if (HwFlux.VRXVector[i].DemodFormOpen)
                    {
                        HwFlux.VRXVector[i].DemodForm.ZoomEnabled = false;
                    }
                }

                ForceToCF = e.Control;
            }
        }

        /// <summary>
        /// Releasing any key ends zoom mode on all views and clears ForceToCF. When the active
        /// receiver is locked to the centre frequency, Up or Down also re-centres the plot on the
        /// LO and refreshes the plot settings.
        /// </summary>
        private void plotter1_KeyUp(object sender, KeyEventArgs e)
        {
            ZoomEnabled = false;
            if (AudioFormOpen) AudioForm.ZoomEnabled = false;
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                if (HwFlux.VRXVector[i].DemodFormOpen)
                {
                    HwFlux.VRXVector[i].DemodForm.ZoomEnabled = false;
                }
            }

            if(ActiveRx.LockToCF == true)
            {
                if (e.KeyData == Keys.Up)
                {

                    SetStartStopPlot(HwFlux.UI_LoFreq, false);
                    SetAllPlotStat();
                    plotter1.StationDisplayEnable = true;

                }
                if (e.KeyData == Keys.Down)
                {
                    SetStartStopPlot(HwFlux.UI_LoFreq, false);
                    SetAllPlotStat();
                    plotter1.StationDisplayEnable = true;
                }
            }
            ForceToCF = false;
        }


        /// <summary>
        /// Leaving the plot stops station lookup in both label modes and hides the cursor label.
        /// </summary>
        private void plotter1_MouseLeave(object sender, EventArgs e)
        {
            //Disable Find station
            if (labelDisplayMode == LabelsDisplayModes.MousePos || labelDisplayMode == LabelsDisplayModes.FreqRange)
                EnableFindStation = false;

            plotter1.CursorStringEnabled = false;
        }
        private void PlotterWaterfallMouseWheel(object sender, MouseEventArgs e)
        {
            if (!TuningLocked)
            {
                TuneWithMouseWheel(e.Delta);
            }
        }

        /// <summary>
        /// Converts wheel delta to steps of 120 with Convert.ToInt32, which rounds halves to even.
        /// E.g. 120 gives 1, -240 gives -2, 60 gives 0 and 180 gives 2. Always returns 0.
        /// </summary>
        public int TuneWithMouseWheel(int delta)
        {
            if (!TuningLocked)
            {
                    int FreqSteps = 0;
                    if (delta > 0) FreqSteps = System.Convert.ToInt32(delta / 120.0);
                    else FreqSteps = System.Convert.ToInt32(delta / 120.0);

                    FreqIncr(FreqSteps);
            }
            return 0;
        }

        private void btnResetZoom_Click(object sender, EventArgs e)
        {
            if (!TuningLocked)
            {
                ResetZoom();
            }
        }
        /// <summary>
        /// Uses the max-hold trace when it is active, otherwise the live trace. The marker is shown
        /// only when its frequency lies strictly inside the visible span.
        /// </summary>
        private void SetMk(int MkId)
        {
            double[] PlotData = null;

            if (MaxHoldActive) PlotData = plotter1.YdataMH;
            else PlotData = plotter1.Ydata1;

            if (PlotData != null)
            {

                // Hz per FFT bin; e.g. 192,000 Hz sampling gives about 11.72 Hz.
                double FFTRes = SamplingFrequency / 16383.0;


                // Left edge of the full span is LO minus half the sampling rate. E.g. LO 7,000,000
                // with 192,000 Hz gives 6,904,000 Hz, and StartSpectrumIdx steps from there by
                // FFTRes.
                long StartFreq = System.Convert.ToInt64(HwFlux.UI_LoFreq - (SamplingFrequency / 2.0) + (StartSpectrumIdx * FFTRes));
                long StopFreq = System.Convert.ToInt64(HwFlux.UI_LoFreq - (SamplingFrequency / 2.0) + (StopSpectrumIdx * FFTRes));

                string UnitString = "";
                if (FreqMeasUnit == FreqUnits.Hz) UnitString = "Hz";
                else UnitString = "kHz";


                if (MkId == 1)
                {
                    if ((HwFlux.Mk1Freq > StartFreq) && (HwFlux.Mk1Freq < StopFreq))
                    {
                        HwFlux.Mk1Index = GetPlotIdxFromFreq((long)HwFlux.Mk1Freq);
                        plotter1.Mk1Index = HwFlux.Mk1Index;


                        string LevelString = PlotData[HwFlux.Mk1Index].ToString("##0.0") + "dBm";

                        // SNR in dB is the trace level at the marker minus NoiseSpectrumValue.
                        double SNR = PlotData[HwFlux.Mk1Index] - NoiseSpectrumValue;

                        // SigNoiseIRR is also fed by marker 2, so both markers share one smoothing
                        // filter.
                        double FilteredSNR = SigNoiseIRR.CalcIIROutput(SNR);

                        // Bin bandwidth in dB, e.g. 10*log10(192000/16384) is about 10.7 dB.
                        // Subtracting it scales the noise value to a per-Hz floor.
                        double BinBandwith = 10 * Math.Log10(SamplingFrequency / 16384.0);

                        double NoiseFloor = NoiseSpectrumValue - BinBandwith;



                        // Padding to 9 characters keeps level readouts aligned as the number of
                        // digits changes.
                        LevelString = LevelString.PadLeft(9);

                        double LabelFreq = 0;
                        if (FreqMeasUnit == FreqUnits.Hz) LabelFreq = HwFlux.Mk1Freq;
                        else LabelFreq = HwFlux.Mk1Freq * 0.001;

                            // Frequency and level rows are always shown; the SNR, average and
                            // noise rows only when the advanced measurement item is checked.
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.FREQ].MeasEnabled = true;
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.FREQ].ParamName = "Freq";
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.FREQ].ParamValue = LabelFreq.ToString(FreqFormatStr) + UnitString;

                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.LEVEL].MeasEnabled = true;
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.LEVEL].ParamName = "Level";
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.LEVEL].ParamValue = LevelString;

                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR].MeasEnabled = showMarkerAdvanceMeasTool.Checked;
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR].ParamName = "SNR";
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR].ParamValue = SNR.ToString("##0.0") + "dB";

                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR_AVERAGE].MeasEnabled = showMarkerAdvanceMeasTool.Checked;
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR_AVERAGE].ParamName = "SNR AVG";
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR_AVERAGE].ParamValue = FilteredSNR.ToString("##0.0") + "dB";

                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.NOISE_FLOOR].MeasEnabled = showMarkerAdvanceMeasTool.Checked;
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.NOISE_FLOOR].ParamName = "Noise Floor";
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.NOISE_FLOOR].ParamValue = NoiseSpectrumValue.ToString("##0.0") + "dBm";

                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.NOISE_FLOOR_1HZ].MeasEnabled = showMarkerAdvanceMeasTool.Checked;
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.NOISE_FLOOR_1HZ].ParamName = "Noise Floor/Hz";
                            plotter1.Mk1MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.NOISE_FLOOR_1HZ].ParamValue = NoiseFloor.ToString("##0.0") + "dBm/Hz";

                        plotter1.Mk1Enabled = true;
                    }
                    else
                    {
                        plotter1.Mk1Enabled = false;
                    }
                }

                if (MkId == 2)
                {
                    if ((HwFlux.Mk2Freq > StartFreq) && (HwFlux.Mk2Freq < StopFreq))
                    {
                        HwFlux.Mk2Index = GetPlotIdxFromFreq((long)HwFlux.Mk2Freq);
                        plotter1.Mk2Index = HwFlux.Mk2Index;


                        string LevelString = PlotData[HwFlux.Mk2Index].ToString("##0.0") + "dBm";

                        double SNR = PlotData[HwFlux.Mk2Index] - NoiseSpectrumValue;
                        double FilteredSNR = SigNoiseIRR.CalcIIROutput(SNR);

                        double BinBandwith = 10 * Math.Log10(SamplingFrequency / 16384.0);

                        LevelString = LevelString.PadLeft(9);

                        double LabelFreq = 0;
                        if (FreqMeasUnit == FreqUnits.Hz) LabelFreq = HwFlux.Mk2Freq;
                        else LabelFreq = HwFlux.Mk2Freq * 0.001;

                            plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.FREQ].MeasEnabled = true;
                            plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.FREQ].ParamName = "Freq";
                            plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.FREQ].ParamValue = LabelFreq.ToString(FreqFormatStr) + UnitString;

                            plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.LEVEL].MeasEnabled = true;
                            plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.LEVEL].ParamName = "Level";
                            plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.LEVEL].ParamValue = LevelString;

                            // When marker 1 is visible, marker 2's SNR rows are reused for delta
                            // readouts. This reads Mk1Enabled as left by earlier calls, so
                            // SetMk(1) must run first for it to be current.
                            plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR].MeasEnabled = plotter1.Mk1Enabled;
                            plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR_AVERAGE].MeasEnabled = plotter1.Mk1Enabled;


                            if (plotter1.Mk1Enabled)
                            {
                                // Positive when marker 1 is higher; e.g. 7,101,000 and 7,100,000
                                // give 1000 Hz, shown as 1 in kHz.
                                int MkFreqDiff = (int)(HwFlux.Mk1Freq - HwFlux.Mk2Freq);
                                double MkLevelDiff = PlotData[HwFlux.Mk1Index] - PlotData[HwFlux.Mk2Index];

                                double LabelFreq2 = MkFreqDiff;
                                if (FreqMeasUnit == FreqUnits.kHz)
                                    LabelFreq2 = MkFreqDiff * 0.001;


                                plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR].ParamName = "ΔFreq";
                                plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR].ParamValue = LabelFreq2.ToString(FreqFormatStr) + UnitString;

                                plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR_AVERAGE].ParamName = "ΔLevel";
                                plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR_AVERAGE].ParamValue = MkLevelDiff.ToString("##0.0") + "dB";
                            }

                        plotter1.Mk2Enabled = true;
                    }
                    else
                    {
                        plotter1.Mk2Enabled = false;
                    }
                }

            }



        }
        /// <summary>
        /// Refreshes each marker whose checkbox is on. If a marker is hidden while its placement
        /// mode is checked, clicks revert to tuning mode.
        /// </summary>
        private void CheckMarker()
        {
            if (showMk1.Checked)
            {
                SetMk(1);
            }
            else
            {
                if (setMarkerToolStripMenuItem.Checked)
                {
                    setMarkerToolStripMenuItem.Checked = false;
                    setTuneFrequencyToolStripMenuItem.Checked = true;
                    setNotch1FrequencyToolStripMenuItem.Checked = false;
                    setNotch2FrequencyToolStripMenuItem.Checked = false;
                }
            }

            if (showMk2.Checked)
            {
                SetMk(2);
            }
            else
            {
                if (setMarker2ToolStripMenuItem.Checked)
                {
                    setMarker2ToolStripMenuItem.Checked = false;
                    setTuneFrequencyToolStripMenuItem.Checked = true;
                    setNotch1FrequencyToolStripMenuItem.Checked = false;
                    setNotch2FrequencyToolStripMenuItem.Checked = false;
                }
            }

            // These assignments override any out-of-span value SetMk set, so visibility ends up
            // following the checkboxes.
            plotter1.Mk1Enabled = showMk1.Checked;
            plotter1.Mk2Enabled = showMk2.Checked;

        }

        private void btnZoomM_Click(object sender, EventArgs e)
        {
            if (!TuningLocked)
            {
                // The two zoom buttons call ZoomPreset with -1 and +1 and are ignored while tuning
                // is locked.
                ZoomPreset(-1);
            }

        }

        private void btnZoomP_Click(object sender, EventArgs e)
        {
            if (!TuningLocked)
            {
                ZoomPreset(+1);
            }
        }
        /// <summary>
        /// Moves the LO to the active receiver's frequency, then tunes the receiver to the new LO
        /// so it sits at the centre. The LO value is read back after SetLoFreq. Nothing happens in
        /// demo mode or while DllRecPlayStatus is nonzero.
        /// </summary>
        private void ToCF()
        {
            if (!DemoMode)
            {
                if(DllRecPlayStatus == 0)
                {

                    SetLoFreq(HwFlux, ActiveRx.UI_TuningFreq, true, false, false);
                    SetTuneFreq(ActiveRx, HwFlux.UI_LoFreq, true, false, false);

                    SetAllPlotStat();
                }


            }
        }



        /// <summary>
        /// OutputString receives InputString with every WildCardString replaced by ValueString;
        /// String.Replace throws if WildCardString is null or empty.
        /// </summary>
        private static void SubStringReplace(string InputString, string WildCardString, string ValueString, out string OutputString)
        {
            OutputString = InputString;
            OutputString = InputString.Replace(WildCardString, ValueString);
        }


        #endregion

        #region IRemote_CMD
        private void SetlblMsg(string str_cmd, string str_msg)
        {

        }
        #endregion

        #region REC PLAY Callback addons
        private void StartRecordingCB(string file_name)
        {
        }
        private void StopRecordingCB()
        {
        }
        #endregion
    }
}
