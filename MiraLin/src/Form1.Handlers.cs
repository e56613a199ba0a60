/*
 * Event handlers for the main form that turn user input into state on the shared hardware object
 * HwFlux, the selected receiver ActiveRx, the spectrum plotter plotter1 and the waterfall
 * evrivexWaterfall1. The plotter and the waterfall share one mouse state machine: hovering sets
 * DragTuneEnabled to the receiver whose passband is under the cursor, MouseDown promotes it to
 * DragTuneActive and stores the grab offset DeltaClickFreq, MouseMove retunes while a drag is
 * active, and MouseUp resets both to -1. Holding Shift (ZoomEnabled) turns the same press, drag
 * and release into a zoom rectangle whose sample indices end in SetZoom. The right-click menu
 * chooses what a plain click sets (tune frequency, a marker or a notch), and many handlers do
 * nothing while TuningLocked is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class Form1
    {
        /// <summary>
        /// All mode selection work is done in ComboModeChangeIdx; this handler only forwards the
        /// change.
        /// </summary>
        private void comboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboModeChangeIdx();
        }

        /// <summary>
        /// Double-click on the tuning display asks for a frequency typed in FreqMeasUnit. With
        /// TuningLocked set nothing opens. When ActiveRx.LockToCF is set the entry goes to
        /// ModifLoFreq and also needs LoChangeEnable; otherwise it goes to ModifTuneFreq.
        /// </summary>
        private void dualFontLabel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (TuningLocked == false)
            {
                if (ActiveRx.LockToCF)
                {
                    if (LoChangeEnable)
                    {
                        // Text1 and Text2 are joined so the input box starts from the full value
                        // shown on the label.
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
        /// Turning notch 1 on or off writes the same checkbox state to UI_Notch1Active and
        /// UI_Notch1Enabled on HwFlux and to the plotter, then recomputes the notch with
        /// CalcNotchDelta(1). Any exception is reported in a warning box with its stack trace and
        /// does not leave the handler.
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
                    // Focus moves to the frequency spinner when the notch is switched on, so
                    // numNotch1Freq_Enter raises the plotter's Notch1Selected. The click handlers
                    // pull focus back to plotter1 after checking this box.
                    this.ActiveControl = numNotch1Freq;
                }
                CalcNotchDelta(1);
                // The drawn curve needs both the notch enabled and View > Notch 1 checked.
                // viewNotch1ToolStripMenuItem_Click and the click handlers use the same AND, so
                // every path agrees.
                plotter1.Notch1CurveEnabled = HwFlux.UI_Notch1Enabled && viewNotch1ToolStripMenuItem.Checked;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same steps as notch 1 for the second notch, writing the Notch2 fields and calling
        /// CalcNotchDelta(2).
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

        /// <summary>
        /// Converts the spinner value to whole Hz for HwFlux. The value is taken as is when
        /// FreqMeasUnit is Hz and is otherwise multiplied by 1000, so 7.1 becomes 7100.
        /// Convert.ToInt64 rounds a decimal to the nearest integer with ties to even, so 7.1005
        /// gives 7100 and 7.1015 gives 7102.
        /// </summary>
        private void numNotch1Freq_ValueChanged(object sender, EventArgs e)
        {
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
                // CalcNotchDelta runs only when the conversion succeeded. An exception jumps to
                // the empty catch and leaves UI_Notch1FreqL unchanged.
                CalcNotchDelta(1);
            }
            catch (Exception)
            { }


        }

        /// <summary>
        /// Bandwidth follows the same unit rule as the frequency and is stored as an Int32 in Hz:
        /// 2.5 in the non-Hz unit becomes 2500. The notch shape is recomputed after each change.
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
        /// The notch 2 frequency is converted exactly as for notch 1 and stored in UI_Notch2FreqL.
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
        /// The notch 2 bandwidth goes to UI_Notch2BW, with the same Hz conversion and the same
        /// silent failure as notch 1.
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
        /// Notch1Selected tracks focus on the frequency spinner. It is raised on Enter and cleared
        /// on Leave, so the plotter knows which notch is being edited.
        /// </summary>
        private void numNotch1Freq_Enter(object sender, EventArgs e)
        {
            plotter1.Notch1Selected = true;
        }

        /// <summary>
        /// Notch2Selected follows focus on numNotch2Freq in the same way.
        /// </summary>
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
        /// Index 0 of the AGC list selects UI_AgcType 3, and the bar then acts as manual gain. Any
        /// other index n selects type n-1 and the bar acts as a threshold, so index 2 gives type 1.
        /// A negative index (no selection) changes nothing but still returns focus to the plotter.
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
                    // The bar is reloaded from the value stored on the receiver for this role.
                    // SelectedIndex has already changed, so if this raises barGain_ValueChanged,
                    // the value is written back into the same field rather than into the other
                    // role's field.
                    barGain.Value = ActiveRx.UI_GainBarVal;
                }
                else
                {
                    ActiveRx.UI_AgcType = Convert.ToInt32(comboBoxAGC.SelectedIndex - 1);

                    ((System.Windows.Forms.Control)(this.barGain)).Enabled = true;
                    lblAgcGain.Enabled = true;
                    lblAgcGain.Text = "Thr";
                    // In the threshold role the bar shows the stored UI_AgcThrBarVal and the label
                    // reads Thr.
                    barGain.Value = ActiveRx.UI_AgcThrBarVal;
                }
            }
            // Returning focus to plotter1 keeps keyboard input (Shift for zoom, Ctrl for
            // ForceToCF) going to plotter1_KeyDown.
            this.ActiveControl = plotter1;
        }

        /// <summary>
        /// One bar serves two settings. The AGC combo index decides whether its value is the gain
        /// (index 0) or the threshold (any other index, including -1).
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
        /// When hover ends, borders and grid keep FreqBarGridColor and the background goes back to
        /// black. Enter and leave set the same border colours, so only the background shows the
        /// hover state.
        /// </summary>
        private void freqScrollBar1_MouseLeave(object sender, EventArgs e)
        {
            freqScrollBar1.GridColor = FreqBarGridColor;
            freqScrollBar1.BorderColor = FreqBarGridColor;
            freqScrollBar1.TopBorderColor = FreqBarGridColor;
            freqScrollBar1.BottomBorderColor = FreqBarGridColor;
            freqScrollBar1.BackgroundColor = Color.Black;
            // Bar 2's bottom border is set here as well, matching what freqScrollBar1_MouseEnter
            // sets, so bar 2 is re-coloured and repainted too.
            freqScrollBar2.BottomBorderColor = FreqBarGridColor;


            freqScrollBar1.SetColors();
            freqScrollBar1.Refresh();
            freqScrollBar2.SetColors();
            freqScrollBar2.Refresh();

            // Leaving a bar gives focus back to plotter1, undoing the focus taken in MouseEnter.
            this.ActiveControl = plotter1;
        }

        /// <summary>
        /// These are the idle colours for the second bar; unlike bars 1 and 3, it changes no
        /// neighbouring bar.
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
        /// These are the idle colours for the third bar. It also resets bar 2's top border, the
        /// counterpart of bar 1 touching bar 2's bottom border, so bar 2 is repainted as well.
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
        /// Hover highlights the bar only when tuning is unlocked and LoChangeEnable is set;
        /// otherwise the bar keeps its idle look and focus stays where it was. The bar takes focus
        /// while the mouse is over it.
        /// </summary>
        private void freqScrollBar1_MouseEnter(object sender, EventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable))
            {
                this.ActiveControl = freqScrollBar1;
                freqScrollBar1.GridColor = FreqBarGridColor;
                freqScrollBar1.BorderColor = FreqBarGridColor;
                freqScrollBar1.TopBorderColor = FreqBarGridColor;
                // BarActiveColor as the background is the only visible difference from the idle
                // state set on MouseLeave.
                freqScrollBar1.BackgroundColor = BarActiveColor;
                freqScrollBar1.BottomBorderColor = FreqBarGridColor;
                freqScrollBar2.BottomBorderColor = FreqBarGridColor;

                freqScrollBar1.SetColors();
                freqScrollBar1.Refresh();
                freqScrollBar2.SetColors();
                freqScrollBar2.Refresh();
            }
        }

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
        /// Bar 3 sets the control's BackColor to BarActiveColor as well as BackgroundColor.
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
        /// While the bar is being dragged (MouseDragMode), each move sets the LO to the bar's
        /// RealValue, cut to a long by the cast, so 7100000.9 becomes 7100000. Moves without
        /// dragging, or with tuning locked or LoChangeEnable off, do nothing.
        /// </summary>
        private void freqScrollBar1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable) && (freqScrollBar1.MouseDragMode == true))
            {
                // Station labels are switched on before the LO moves, as in the Up/Down key path
                // of plotter1_KeyUp.
                plotter1.StationDisplayEnable = true;

                SetLoFreq(HwFlux, ((long)freqScrollBar1.RealValue), true, true, false);
            }
        }

        private void freqScrollBar2_MouseMove(object sender, MouseEventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable) && (freqScrollBar2.MouseDragMode == true))
            {
                // The second bar applies the same drag-to-LO behaviour.
                plotter1.StationDisplayEnable = true;

                SetLoFreq(HwFlux, ((long)freqScrollBar2.RealValue), true, true, false);
            }

        }

        private void freqScrollBar3_MouseMove(object sender, MouseEventArgs e)
        {
            if ((TuningLocked == false) && (LoChangeEnable) && (freqScrollBar3.MouseDragMode == true))
            {
                // The third bar applies the same drag-to-LO behaviour.
                plotter1.StationDisplayEnable = true;

                SetLoFreq(HwFlux, ((long)freqScrollBar3.RealValue), true, true, false);
            }

        }

        /// <summary>
        /// The four spectrum-source items act as a radio group. Each one sets UI_SpectrumType (0
        /// input, 1 filtered, 2 mixed, 3 demodulated), checks itself, unchecks the other three and
        /// redraws the grid.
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
            // UI_SpectrumType 1, with the same radio-group pattern.
            ActiveRx.UI_SpectrumType = 1;
            inputSpectrumToolStripMenuItem.Checked = false;
            filteredToolStripMenuItem.Checked = true;
            mixedToolStripMenuItem.Checked = false;
            demodulatedToolStripMenuItem.Checked = false;
            plotter1.RedrawGrid();
        }

        private void mixedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // UI_SpectrumType 2, with the same radio-group pattern.
            ActiveRx.UI_SpectrumType = 2;
            inputSpectrumToolStripMenuItem.Checked = false;
            filteredToolStripMenuItem.Checked = false;
            mixedToolStripMenuItem.Checked = true;
            demodulatedToolStripMenuItem.Checked = false;
            plotter1.RedrawGrid();
        }

        private void demodulatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // UI_SpectrumType 3, with the same radio-group pattern.
            ActiveRx.UI_SpectrumType = 3;
            inputSpectrumToolStripMenuItem.Checked = false;
            filteredToolStripMenuItem.Checked = false;
            mixedToolStripMenuItem.Checked = false;
            demodulatedToolStripMenuItem.Checked = true;
            plotter1.RedrawGrid();
        }

        /// <summary>
        /// The item is toggled by hand, then mirrored into ConstellationMode, and the plotter
        /// switches between Constellation and Spectrum drawing before the grid is redrawn.
        /// </summary>
        private void constellationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (constellationToolStripMenuItem.Checked)
            {
                constellationToolStripMenuItem.Checked = false;
            }
            else
            {
                constellationToolStripMenuItem.Checked = true;
            }
                        
            ConstellationMode = constellationToolStripMenuItem.Checked;
            if (ConstellationMode)
            {
                plotter1.PlotterType = EVRIVEX_FastPlotterControl.PlotType.Constellation;
            }
            else
            {
                plotter1.PlotterType = EVRIVEX_FastPlotterControl.PlotType.Spectrum;
            }

            plotter1.RedrawGrid();
        }

        /// <summary>
        /// bChkFreqLockAdjustement is a one-shot skip. Code that changes chkFreqLock.Checked sets
        /// the flag first, and this handler clears it and returns without calling ChangeCHKfreq.
        /// Whoever sets the flag must also change Checked; otherwise the flag stays set and the
        /// next real change is the one skipped.
        /// </summary>
        private void chkFreqLock_CheckedChanged(object sender, EventArgs e)
        {
            if (bChkFreqLockAdjustement)
            {
                bChkFreqLockAdjustement = false;
                return;
            }
            ChangeCHKfreq();
        }

        /// <summary>
        /// For each receiver slot, the filter rectangle is shown only when View &gt; Filter is
        /// checked and that receiver's button is not Off. DisplayFilterRectRx must have at least as
        /// many entries as VRXStatusVector.
        /// </summary>
        private void viewFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewFilterToolStripMenuItem.Checked = !viewFilterToolStripMenuItem.Checked;
            for (int kx = 0; kx < VRXStatusVector.Length; kx++)
            {
                plotter1.DisplayFilterRectRx[kx] = viewFilterToolStripMenuItem.Checked && !(VRXStatusVector[kx] == VRXButtonStatus.Off);
            }
        }

        /// <summary>
        /// Toggles View &gt; Notch 1. The curve appears only if notch 1 is also enabled on HwFlux.
        /// </summary>
        private void viewNotch1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewNotch1ToolStripMenuItem.Checked = !viewNotch1ToolStripMenuItem.Checked;
            plotter1.Notch1CurveEnabled = viewNotch1ToolStripMenuItem.Checked && HwFlux.UI_Notch1Enabled;
        }

        /// <summary>
        /// Toggles View &gt; Notch 2 under the same rule for notch 2.
        /// </summary>
        private void viewNotch2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewNotch2ToolStripMenuItem.Checked = !viewNotch2ToolStripMenuItem.Checked;
            plotter1.Notch2CurveEnabled = viewNotch2ToolStripMenuItem.Checked && HwFlux.UI_Notch2Enabled;
        }

        private void menuPlot_Opened(object sender, EventArgs e)
        {
            // RightButtonOnPlot is raised while the plot menu is open, and drag, press and click
            // actions on the plot are skipped while it is set. It is cleared in menuPlot_Closed
            // and on the next left click on the plot.
            RightButtonOnPlot = true;
            // Calibration measures against marker 1, so it is offered only while the marker shows.
            frequencyCalibrationToolStripMenuItem.Enabled = showMk1.Checked;
        }

        /// <summary>
        /// The five click-option items form a radio group that decides what a plain click on the
        /// plot or waterfall sets. clickOptionsIndex records the choice: 0 tune, 1 marker 1, 2
        /// marker 2, 3 notch 1, 4 notch 2. Unlike the others, this item leaves focus where it is.
        /// </summary>
        private void setTuneFrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setTuneFrequencyToolStripMenuItem.Checked = true;
            setMarkerToolStripMenuItem.Checked = false;
            setMarker2ToolStripMenuItem.Checked = false;
            setNotch1FrequencyToolStripMenuItem.Checked = false;
            setNotch2FrequencyToolStripMenuItem.Checked = false;
            clickOptionsIndex = 0;
            // The chosen action is announced in the info tooltip, as with every click option.
            InfoToolTip_AppendText(CLICK_OPTIONS_STR__SET_FREQUENCY, true);
        }

        private void setMarkerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setMarkerToolStripMenuItem.Checked = true;
            setMarker2ToolStripMenuItem.Checked = false;
            setTuneFrequencyToolStripMenuItem.Checked = false;
            setNotch1FrequencyToolStripMenuItem.Checked = false;
            setNotch2FrequencyToolStripMenuItem.Checked = false;
            this.ActiveControl = plotter1;
            // Index 1 selects marker 1, and focus goes to plotter1 so the keyboard keeps reaching
            // the plot.
            clickOptionsIndex = 1;
            InfoToolTip_AppendText(CLICK_OPTIONS_STR__SET_MARKER_1, true);
        }

        private void setMarker2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setMarkerToolStripMenuItem.Checked = false;
            setMarker2ToolStripMenuItem.Checked = true;
            setTuneFrequencyToolStripMenuItem.Checked = false;
            setNotch1FrequencyToolStripMenuItem.Checked = false;
            setNotch2FrequencyToolStripMenuItem.Checked = false;
            this.ActiveControl = plotter1;
            // Index 2 selects marker 2.
            clickOptionsIndex = 2;
            InfoToolTip_AppendText(CLICK_OPTIONS_STR__SET_MARKER_2, true);
        }

        private void setNotch1FrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setNotch1FrequencyToolStripMenuItem.Checked = true;
            setNotch2FrequencyToolStripMenuItem.Checked = false;
            setTuneFrequencyToolStripMenuItem.Checked = false;
            setMarkerToolStripMenuItem.Checked = false;
            setMarker2ToolStripMenuItem.Checked = false;
            this.ActiveControl = plotter1;
            // Index 3 selects notch 1; clicks then move that notch and switch it on.
            clickOptionsIndex = 3;
            InfoToolTip_AppendText(CLICK_OPTIONS_STR__SET_NOTCH_1, true);
        }

        private void setNotch2FrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setNotch1FrequencyToolStripMenuItem.Checked = false;
            setNotch2FrequencyToolStripMenuItem.Checked = true;
            setTuneFrequencyToolStripMenuItem.Checked = false;
            setMarkerToolStripMenuItem.Checked = false;
            setMarker2ToolStripMenuItem.Checked = false;
            this.ActiveControl = plotter1;
            // Index 4 selects notch 2.
            clickOptionsIndex = 4;
            InfoToolTip_AppendText(CLICK_OPTIONS_STR__SET_NOTCH_2, true);
        }

        private void menuPlot_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Once the menu is closed, plot clicks are handled again.
            RightButtonOnPlot = false;
        }

        /// <summary>
        /// A left press on the spectrum may start a drag-tune, or with Shift (ZoomEnabled) a zoom
        /// rectangle. Presses with tuning locked, or with other buttons, do nothing.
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
                            // Drag-tuning starts only if the last MouseMove found a receiver
                            // passband under the cursor (DragTuneEnabled >= 0), the plot menu is
                            // neither visible nor just used, and that receiver is not Off. The
                            // receiver under the cursor becomes the selected one.
                            if ((DragTuneEnabled >= 0) && (!menuPlot.Visible) && (!RightButtonOnPlot) && (VRXStatusVector[DragTuneEnabled] != VRXButtonStatus.Off))
                            {
                                SelectRx(DragTuneEnabled);

                                DragTuneActive = DragTuneEnabled;
                                long TmpFreq = 0;
                                CalcFreqFromPlot(e.X, ref TmpFreq);
                                // DeltaClickFreq keeps the grab point. Tuned at 7,100,000 Hz and
                                // pressed at 7,101,200 Hz, it is 1200, so moving the cursor to
                                // 7,105,200 later tunes to 7,104,000 instead of jumping to the
                                // cursor. The cast to int holds for offsets inside the int range.
                                DeltaClickFreq = (int)(TmpFreq - HwFlux.VRXVector[DragTuneActive].UI_TuningFreq);
                            }
                            else
                            {
                                // A press off every passband clears the offset, so the following
                                // MouseClick tunes straight to the clicked frequency.
                                DeltaClickFreq = 0;
                            }
                        }


                    }
                    else
                    {
                        //Start zoom
                        plotter1.DrawZoomRect = true;
                        // StartZoomPoint is in pixels, for drawing. StartZoomIdx is the spectrum
                        // sample index used for the zoom itself, set only when the pixel maps onto
                        // the spectrum vector.
                        plotter1.StartZoomPoint = e.Location;

                        int Sample = 0;
                        if (GetSpectrVectorIdx(e.Location.X, ref Sample)) StartZoomIdx = Sample;
                    }
                }
            }
        }

        /// <summary>
        /// A left release ends any drag-tune. When a zoom rectangle was being drawn, it becomes a
        /// zoom on the selected sample span.
        /// </summary>
        private void plotter1_MouseUp(object sender, MouseEventArgs e)
        {
            if (!TuningLocked)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Both drag indices go back to -1 on every left release, so the next drag must
                    // be armed again by MouseMove hovering over a passband.
                    DragTuneActive = -1;
                    DragTuneEnabled = -1;
                    if (ZoomEnabled)
                    {
                        if (plotter1.DrawZoomRect)
                        {
                            plotter1.Refresh();
                            ZoomEnabled = false;
                            plotter1.DrawZoomRect = false;
                            int Sample = 0;
                            // The release point must map onto the spectrum vector. Otherwise the
                            // rectangle is dropped with no zoom change, though ZoomEnabled is
                            // already off.
                            if (GetSpectrVectorIdx(e.Location.X, ref Sample))
                            {
                                StopZoomIdx = Sample;

                                int Swap;
                                // Swapping makes the span positive whichever way the rectangle was
                                // dragged: start 400 and stop 150 become 150 and 400.
                                if (StartZoomIdx > StopZoomIdx)
                                {
                                    Swap = StartZoomIdx;
                                    StartZoomIdx = StopZoomIdx;
                                    StopZoomIdx = Swap;
                                }

                                //Check if inside limits
                                if ((StopZoomIdx - StartZoomIdx) < ZoomPresetVector[ZoomPresetVector.Length - 1])
                                {
                                    InfoToolTip_AppendText("Zoom limit reached", true);

                                    // The last entry of ZoomPresetVector is the narrowest span
                                    // allowed. A narrower selection moves StopZoomIdx to
                                    // StartZoomIdx plus that span minus 1, so with start 100 and a
                                    // last entry of 64, stop becomes 163.
                                    StopZoomIdx = StartZoomIdx + ZoomPresetVector[ZoomPresetVector.Length - 1] - 1;
                                }

                                // Picks the preset whose interval holds the span, reading
                                // ZoomPresetVector as descending. With entries 4096, 2048, 1024,
                                // 512, a span of 1500 lies in (1024, 2048] and gives ZoomPresetIdx
                                // 1. If no interval matches, ZoomPresetIdx keeps its previous
                                // value.
                                for (int i = 0; i < (ZoomPresetVector.Length - 1); i++)
                                {
                                    if (((StopZoomIdx - StartZoomIdx) <= ZoomPresetVector[i]) && ((StopZoomIdx - StartZoomIdx) > ZoomPresetVector[i + 1]))
                                    {
                                        ZoomPresetIdx = i;
                                        break;
                                    }
                                }

                                // Spans under 1024 samples set the trace length to the span itself
                                // (600 stays 600); wider spans use PlotSpectrumPointN. SetZoom
                                // runs after StartZoomIdx, StopZoomIdx, ZoomPresetIdx and
                                // Trace1Length are updated.
                                plotter1.Trace1Length = StopZoomIdx - StartZoomIdx < 1024 ? StopZoomIdx - StartZoomIdx : PlotSpectrumPointN;
                                SetZoom();

                            }
                        }


                    }
                }
            }
        }

        /// <summary>
        /// A click on the spectrum acts according to the checked click option. WinForms raises
        /// MouseClick after MouseUp, so DeltaClickFreq holds the value set by this press's
        /// MouseDown: the grab offset on a passband, 0 elsewhere. Clicks while zooming are ignored,
        /// and so are clicks while the plot menu is open or RightButtonOnPlot is set.
        /// </summary>
        private void plotter1_MouseClick(object sender, MouseEventArgs e)
        {
            if (!ZoomEnabled)
            {
                long TmpFreq = 0;
                // CalcFreqFromPlot turns the pixel column into a frequency and reports whether the
                // point lies on the plot. Outside it, only the button flag and the Ctrl action
                // below apply.
                if (CalcFreqFromPlot(e.X, ref TmpFreq))
                {
                    if ((!menuPlot.Visible) && (!RightButtonOnPlot))
                    {


                        if (setTuneFrequencyToolStripMenuItem.Checked && !TuningLocked)
                        {

                            // A nonzero DoubleClickFlg makes this click tune to the LO frequency
                            // and clears the flag. Otherwise the click frequency minus the grab
                            // offset is rounded with the receiver's step, mode, ECSS type and
                            // bandwidth, then clamped to 0..MaxFreq.
                            if (DoubleClickFlg == 0)
                            {
                                TmpFreq -= DeltaClickFreq;
                                TmpFreq = RoundFreq(
                                    TmpFreq,
                                    ActiveRx.FreqStep,
                                    ActiveRx.UI_DemodType,
                                    ActiveRx.UI_ECSSType,
                                    ActiveRx.UI_FilterBW,
                                    true);


                                if (TmpFreq < 0) TmpFreq = 0;
                                if (TmpFreq > MaxFreq) TmpFreq = MaxFreq;
                            }
                            else
                            {
                                TmpFreq = HwFlux.UI_LoFreq;
                                DoubleClickFlg = 0;
                            }

                            SetTuneFreq(ActiveRx, TmpFreq, true, true, false);
                            // Each click-tune is also recorded in the frequency history, with the
                            // LO and the resulting tuning frequency.
                            FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);

                        }

                        if (setNotch1FrequencyToolStripMenuItem.Checked)
                        {
                            decimal NotchFreq = 0;
                            // The notch spinner takes Hz, or in the other unit a thousandth of the
                            // click frequency, so a click at 7,100,000 Hz gives 7100. The value is
                            // clamped to the spinner limits because NumericUpDown.Value throws
                            // outside Minimum..Maximum.
                            if (FreqMeasUnit == FreqUnits.Hz) NotchFreq = TmpFreq;
                            else NotchFreq = TmpFreq * (decimal)0.001;

                            if (NotchFreq < numNotch1Freq.Minimum) NotchFreq = numNotch1Freq.Minimum;
                            if (NotchFreq > numNotch1Freq.Maximum) NotchFreq = numNotch1Freq.Maximum;
                            // Setting Value raises numNotch1Freq_ValueChanged, which stores the Hz
                            // value on HwFlux and recomputes the notch.
                            numNotch1Freq.Value = NotchFreq;

                            // If the box was unchecked, checking it turns the notch on through
                            // checkBoxNotch1_CheckedChanged. That handler moves focus to the
                            // spinner, so focus is taken back to plotter1 here. The curve flag is
                            // set again for the case where the box was already checked and no
                            // event fired.
                            checkBoxNotch1.Checked = true;
                            ActiveControl = plotter1;
                            plotter1.Notch1CurveEnabled = (viewNotch1ToolStripMenuItem.Checked && HwFlux.UI_Notch1Enabled);
                        }

                        // A notch 2 click uses the same conversion, clamp and enabling as notch 1.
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


                        // Marker options show the marker, let CheckMarker react to the new check
                        // state, and then place the marker from the click position.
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
                // A left click clears RightButtonOnPlot after the checks above. A click made while
                // the flag was set is therefore skipped, but the next one is handled.
                if (e.Button == MouseButtons.Left)
                {
                    RightButtonOnPlot = false;
                }
            }

            // With Ctrl held (ForceToCF from plotter1_KeyDown), any click ends with ToCF,
            // including a click made while zooming.
            if (ForceToCF)ToCF();


        }

        /// <summary>
        /// With tuning locked, mouse motion over the spectrum does nothing, and in zoom mode only
        /// the rectangle corner follows the mouse. While a drag is active, the dragged receiver or
        /// notch follows the cursor. Otherwise the handler finds the receiver passband under the
        /// cursor, sets the cursor shape and DragTuneEnabled, and shows station text or the
        /// frequency cursor.
        /// </summary>
        private void plotter1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!TuningLocked)
            {
                long TmpFreq = 0;
                string SoundString = "";
                // LastMousePosOnPlot is saved on every move, before any branch.
                LastMousePosOnPlot = e.Location;

                string Description = "";

                if (!ZoomEnabled)
                {
                    //Check if clicked on it

                    if (CalcFreqFromPlot(e.X, ref TmpFreq)
                        && DragTuneActive >= 0 && !menuPlot.Visible && !RightButtonOnPlot)
                    {

                        // The dragged receiver is taken from DragTuneActive, as picked at
                        // MouseDown. A receiver with LockToCF set is not retuned by dragging.
                        VRX CurRx = HwFlux.VRXVector[DragTuneActive];
                        if (setTuneFrequencyToolStripMenuItem.Checked &&
                            CurRx.LockToCF != true && !TuningLocked)
                        {

                            // Dragging subtracts the grab offset and clamps to 0..MaxFreq but does
                            // not round; rounding happens only in the click handler.
                            TmpFreq -= DeltaClickFreq;
                            if (TmpFreq < 0) TmpFreq = 0;
                            if (TmpFreq > MaxFreq) TmpFreq = MaxFreq;

                            SetTuneFreq(CurRx, TmpFreq, true, true, false);
                        }

                        if (setNotch1FrequencyToolStripMenuItem.Checked)
                        {
                            // A notch drag compares in Hz by scaling the spinner limits with
                            // FreqConvConst, then divides back into spinner units: with a
                            // FreqConvConst of 1000, 7,100,000 Hz becomes 7100. The limits are
                            // cast to int before scaling, which drops any fraction of Minimum or
                            // Maximum.
                            if (TmpFreq < numNotch1Freq.Minimum * FreqConvConst) TmpFreq = (int)numNotch1Freq.Minimum * FreqConvConst;
                            if (TmpFreq > numNotch1Freq.Maximum * FreqConvConst) TmpFreq = (int)numNotch1Freq.Maximum * FreqConvConst;
                            numNotch1Freq.Value = (decimal)((double)TmpFreq / FreqConvConst);
                            // Focus goes to the spinner during a notch drag, which raises
                            // Notch1Selected through numNotch1Freq_Enter.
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

                        // TimerRoutine is called directly on each drag step, tagged with this
                        // handler's name.
                        TimerRoutine("plotter1_MouseMove", true);
                    }
                    else
                    {
                        bool CursorOnPlot = false;
                        // ID_Vector has one slot per receiver, where -1 means the cursor is not on
                        // that receiver's passband. With four slots, VRXVector must not have more
                        // than four entries.
                        int[] ID_Vector = new int[4];
                        for (int i = 0; i < ID_Vector.Length; i++)
                        {
                            ID_Vector[i] = -1;
                        }
                        for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                        {
                            if (VRXStatusVector[i] != VRXButtonStatus.Off)
                            {
                                long Freq = 0;
                                VRX CurRx = HwFlux.VRXVector[i];


                                // The reference frequency depends on the click option. It is the
                                // receiver's tuning frequency (unless LockToCF is set), or the
                                // notch frequency for every receiver. Later checks override
                                // earlier ones, and with a marker option Freq stays 0.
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
                                // Symmetric modes get a window of half the bandwidth on each side
                                // plus MousePosTolerance. At 7,100,000 Hz with a 6000 Hz bandwidth
                                // and a tolerance of 200, the passband is hit between 7,096,800
                                // and 7,103,200. Demod types not listed in any branch keep 0..0,
                                // which the strict comparison below never matches.
                                if ((CurRx.UI_DemodType == 0) || (CurRx.UI_DemodType == 1) || (CurRx.UI_DemodType == 2) || (CurRx.UI_DemodType == 5) || (CurRx.UI_DemodType == 6) || (CurRx.UI_DemodType == 7) || (CurRx.UI_DemodType == 8) || (CurRx.UI_DemodType == 9) || (CurRx.UI_DemodType == 10) || (CurRx.UI_DemodType == (int)DemodMode.rtty) || (CurRx.UI_DemodType == (int)DemodMode.cwn) || (CurRx.UI_DemodType == (int)DemodMode.ecss) || (CurRx.UI_DemodType == (int)DemodMode.wbfm_p))
                                {
                                    CursorStart = Freq - (CurRx.UI_FilterBW / 2) - MousePosTolerance;
                                    CursorStop = Freq + (CurRx.UI_FilterBW / 2) + MousePosTolerance;
                                }
                                else if (CurRx.UI_DemodType == 3)  //USB
                                {
                                    // Type 3 extends upward from Freq by the bandwidth and type 4
                                    // extends downward, each with the tolerance added at both
                                    // ends.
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
                                    // The comparisons are strict, so a cursor exactly on
                                    // CursorStart or CursorStop counts as outside.
                                    if (TmpFreq < CursorStop && TmpFreq > CursorStart)
                                    {
                                        ID_Vector[i] = 1;
                                        CursorOnPlot = true;
                                    }
                                    else
                                    {
                                        // A receiver that misses clears DragTuneEnabled, even if
                                        // an earlier one matched. The pass over ID_Vector below
                                        // sets it again when any receiver matched.
                                        DragTuneEnabled = -1;
                                    }
                                }
                            }
                        }

                        // Both views get the pointer position. The waterfall is told the mouse is
                        // over the plotter, and the plotter that it is over the form.
                        evrivexWaterfall1.MousePos = new Point(e.X, e.Y);
                        evrivexWaterfall1.MouseOverPlotter = true;

                        plotter1.MousePos = new Point(e.X, e.Y);
                        plotter1.MouseOverForm = true;

                        if (CursorOnPlot)
                        {
                            plotter1.Cursor = Cursors.SizeWE;

                            // Chooses among the matching receivers. Each match overwrites
                            // DragTuneEnabled and the loop stops at the active receiver, so the
                            // active one wins an overlap; otherwise the highest matching index
                            // does. With matches at 0 and 2, active receiver 1 gives 2 and active
                            // receiver 0 gives 0.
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
                            // Off every passband, the cursor follows the plotter's CursorType; the
                            // else above governs this whole switch. A type not listed keeps the
                            // current cursor.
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

                        // In FreqRange mode, station text appears only with StationDisplayAngle at
                        // -90 and only when more than one station shares the frequency. In
                        // MousePos mode, any station found is shown 10 pixels to the right of the
                        // pointer.
                        bool EnableStationDisplay = (plotter1.StationDisplayAngle == -90) && (labelDisplayMode == LabelsDisplayModes.FreqRange);
                        int StationsReceived = 0;
                        bool FindStationDataFlg = false;
                        if (labelDisplayMode == LabelsDisplayModes.MousePos)
                        {
                            Color textColor = plotter1.ContactColor;
                            // FindStation fills in the description, sound text, station count and
                            // colour; the colour starts as the plotter's ContactColor.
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

                        // The frequency cursor is drawn only when no station text was placed, so
                        // station text takes precedence over it.
                        if (!FindStationDataFlg && FreqCursorActive)
                            DrawFreqCursor(e, TmpFreq);

                    }
                }
                else
                {
                    // In zoom mode the rectangle's far corner follows the mouse; sample indices
                    // are taken only at release.
                    plotter1.StopZoomPoint = e.Location;
                }

            }
        }

        /// <summary>
        /// Shift turns zoom mode on for this form and off in the audio form and in every open
        /// demodulator form, so a Shift press here leaves zoom on only in this form. Ctrl sets
        /// ForceToCF for the next click.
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
        /// Any key release ends zoom mode here and in the child forms and clears ForceToCF, even
        /// while tuning is locked.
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

            // With LockToCF on, releasing Up or Down without modifiers (KeyData includes them)
            // recentres the plot span on the LO frequency, updates the plot state and turns
            // station labels on.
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

        private void btnResetZoom_Click(object sender, EventArgs e)
        {
            if (!TuningLocked)
            {
                ResetZoom();
            }
        }

        private void btnZoomM_Click(object sender, EventArgs e)
        {
            if (!TuningLocked)
            {
                // ZoomPreset steps by -1 here and by +1 in btnZoomP_Click; both are blocked while
                // tuning is locked.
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

		void btnFormSetup_Click(object sender, EventArgs e)
		{
			if (!TuningLocked)
			{
				// The setup form cannot be opened while tuning is locked.
				OpenSetupForm(false);
			}
		}

		void btnStart_Click(object sender, EventArgs e)
		{
			// Starting is allowed even while tuning is locked.
			StartDemodThread(false);
		}

        /// <summary>
        /// In spectrum-only view, trackBar1 goes to its maximum, or to its minimum when spectrum
        /// and waterfall are swapped, and trackBar1_ValueChanged then sets visibility and redoes
        /// the layout. Invert and center are disabled because their handlers act only in the split
        /// view.
        /// </summary>
        private void spectrumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            spectrumToolStripMenuItem.Checked = true;
            bothSpectrumWaterfallToolStripMenuItem.Checked = false;
            waterfallToolStripMenuItem.Checked = false;
            invertSpectrumWaterfallToolStripMenuItem.Enabled = false;
            centerSpectrumWaterfallToolStripMenuItem.Enabled = false;
            if (mMainSwapWaterfSpectState == false)
                trackBar1.Value = trackBar1.Maximum;
            else
                trackBar1.Value = trackBar1.Minimum;
        }

        /// <summary>
        /// This acts only when the split view is not already selected. trackBar1 goes to (Maximum -
        /// Minimum) / 2, for example 50 for a 0..100 range, and the waterfall direction is
        /// reapplied for the current swap state.
        /// </summary>
        private void bothSpectrumWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bothSpectrumWaterfallToolStripMenuItem.Checked == false)
            {
                spectrumToolStripMenuItem.Checked = false;
                bothSpectrumWaterfallToolStripMenuItem.Checked = true;
                waterfallToolStripMenuItem.Checked = false;

                invertSpectrumWaterfallToolStripMenuItem.Enabled = true;
                centerSpectrumWaterfallToolStripMenuItem.Enabled = true;
                trackBar1.Value = (trackBar1.Maximum - trackBar1.Minimum) / 2;
                UpdateWaterfallDirection(mMainSwapWaterfSpectState);
            }
        }

        private void waterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // In waterfall-only view, trackBar1 goes to the opposite end from spectrum-only, and
            // the waterfall direction is forced to UP whatever the swap state.
            spectrumToolStripMenuItem.Checked = false;
            bothSpectrumWaterfallToolStripMenuItem.Checked = false;
            waterfallToolStripMenuItem.Checked = true;
            invertSpectrumWaterfallToolStripMenuItem.Enabled = false;
            centerSpectrumWaterfallToolStripMenuItem.Enabled = false;
            if (mMainSwapWaterfSpectState == false)
                trackBar1.Value = trackBar1.Minimum;
            else
                trackBar1.Value = trackBar1.Maximum;
            this.evrivexWaterfall1.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
        }

        private void invertSpectrumWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Invert swaps which view sits on which side in the split view. The flag flips and
            // trackBar1 is mirrored, so with a 0..100 range 30 becomes 70 and the split keeps its
            // proportions.
            if (bothSpectrumWaterfallToolStripMenuItem.Checked == true)
            {
                mMainSwapWaterfSpectState = !mMainSwapWaterfSpectState;
                trackBar1.Value = trackBar1.Maximum - trackBar1.Value;
                UpdateWaterfallDirection(mMainSwapWaterfSpectState);
                // At the middle the value stays the same and raises no change: the swap is laid out here.
                ResizeRoutine();
            }
        }

        private void centerSpectrumWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bothSpectrumWaterfallToolStripMenuItem.Checked == true)
            {
                trackBar1.Value = (trackBar1.Maximum - trackBar1.Minimum) / 2;
            }
        }

        /// <summary>
        /// trackBar1 sets the split between waterfall and spectrum. Values strictly between 10 and
        /// 90 show both views, 90 and above show only the spectrum, and 10 and below show only the
        /// waterfall, with the last two roles exchanged when mMainSwapWaterfSpectState is true. The
        /// menu checks are set to match what is shown, also when the bar is moved by hand. Nothing
        /// happens while tuning is locked.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            if (!TuningLocked)
            {
                int value = trackBar1.Value;

                if ((value > 10) && (value < 90))
                {
                    this.evrivexWaterfall1.Visible = true;
                    this.plotter1.Visible = true;
                    spectrumToolStripMenuItem.Checked = false;
                    bothSpectrumWaterfallToolStripMenuItem.Checked = true;
                    waterfallToolStripMenuItem.Checked = false;
                    invertSpectrumWaterfallToolStripMenuItem.Enabled = true;
                    centerSpectrumWaterfallToolStripMenuItem.Enabled = true;
                }
                else if (value >= 90)
                {
                    // Only the local copy is clamped to 90 for the height calculation;
                    // trackBar1.Value itself stays where it was set.
                    value = 90;
                    if (mMainSwapWaterfSpectState == false)
                    {
                        this.evrivexWaterfall1.Visible = false;
                        this.plotter1.Visible = true;
                        spectrumToolStripMenuItem.Checked = true;
                        bothSpectrumWaterfallToolStripMenuItem.Checked = false;
                        waterfallToolStripMenuItem.Checked = false;
                    }
                    else
                    {
                        this.evrivexWaterfall1.Visible = true;
                        this.plotter1.Visible = false;
                        spectrumToolStripMenuItem.Checked = false;
                        bothSpectrumWaterfallToolStripMenuItem.Checked = false;
                        waterfallToolStripMenuItem.Checked = true;
                    }

                    invertSpectrumWaterfallToolStripMenuItem.Enabled = false;
                    centerSpectrumWaterfallToolStripMenuItem.Enabled = false;
                }
                else if (value <= 10)
                {
                    value = 10;
                    if (mMainSwapWaterfSpectState == false)
                    {
                        this.evrivexWaterfall1.Visible = true;
                        this.plotter1.Visible = false;
                        spectrumToolStripMenuItem.Checked = false;
                        bothSpectrumWaterfallToolStripMenuItem.Checked = false;
                        waterfallToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        this.evrivexWaterfall1.Visible = false;
                        this.plotter1.Visible = true;
                        spectrumToolStripMenuItem.Checked = true;
                        bothSpectrumWaterfallToolStripMenuItem.Checked = false;
                        waterfallToolStripMenuItem.Checked = false;
                    }
                    invertSpectrumWaterfallToolStripMenuItem.Enabled = false;
                    centerSpectrumWaterfallToolStripMenuItem.Enabled = false;
                }

                // WaterfallHigh is Maximum minus the clamped value: with Maximum 100, a value of
                // 30 gives 70, and a value of 95, clamped to 90, gives 10.
                WaterfallHigh = trackBar1.Maximum - value;
                trackBar1.Refresh();

                ActiveControl = plotter1;
                // The layout is redone for the new height, and the displays are refreshed straight
                // away through TimerRoutine.
                ResizeRoutine();
                TimerRoutine("trackBar1_ValueChanged", true);
            }
        }

        //======================================================================================

        private void setReferenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SetResetReference does all the work for the reference menu item.
            SetResetReference();
        }

        private void plotter1_MouseEnter(object sender, EventArgs e)
        {
            // Entering the spectrum gives it focus so Shift and Ctrl reach plotter1_KeyDown, and
            // it enables station lookup; plotter1_MouseLeave_1 disables the lookup again in
            // MousePos mode.
            ActiveControl = plotter1;
            EnableFindStation = true;
        }

        private void lblMeterLevel_Click(object sender, EventArgs e)
        {
            // Clicking the meter label toggles SmeterInDBuVUnit.
            SmeterInDBuVUnit = !SmeterInDBuVUnit;
        }

        private void btnMem_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press opens the memory list unless tuning is locked. A right press opens the
            // save form whenever the save menu item is enabled, locked or not.
            if ((e.Button == MouseButtons.Left) && !TuningLocked)
            {
                OpenMemStazList();
            }
            if ((e.Button == MouseButtons.Right) && (saveToMemFileToolStripMenuItem.Enabled == true))
            {
                OpenSaveToMemForm();
            }
        }

        private void refreshPlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This refresh option keeps its state only in the menu item's Checked.
            if (refreshPlotToolStripMenuItem.Checked == true)
                refreshPlotToolStripMenuItem.Checked = false;
            else
                refreshPlotToolStripMenuItem.Checked = true;
        }

        private void refreshWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (refreshWaterfallToolStripMenuItem.Checked == true)
                refreshWaterfallToolStripMenuItem.Checked = false;
            else
                refreshWaterfallToolStripMenuItem.Checked = true;
        }

        private void refreshAllGraphicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The all-graphics option also copies its state to RefreshAllGraphics.
            if (refreshAllGraphicsToolStripMenuItem.Checked == true)
                refreshAllGraphicsToolStripMenuItem.Checked = false;
            else
                refreshAllGraphicsToolStripMenuItem.Checked = true;

            RefreshAllGraphics = refreshAllGraphicsToolStripMenuItem.Checked;
        }

        private void chkDenoise_CheckedChanged(object sender, EventArgs e)
        {
            // The denoiser flag is set on the active receiver, and the LMS slider is usable only
            // while the denoiser is on.
            ActiveRx.UI_DenoiserActive = chkDenoise.Checked;
            colorSliderLMS.Enabled = ActiveRx.UI_DenoiserActive;
        }

        private void chkAutoNotch_CheckedChanged(object sender, EventArgs e)
        {
            // The auto-notch flag is set on the active receiver, and its slider is usable only
            // while auto-notch is on.
            ActiveRx.UI_AutoNotchActive = chkAutoNotch.Checked;
            colorSlider_AN.Enabled = ActiveRx.UI_AutoNotchActive;
        }

        //-------- form resize, move formm and form position buttons-----------
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from closing is ignored.
                Close();
            }
            catch
            {
            }
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            try
            {
                // Minimizing raises Resize, which calls ResizeRoutine, so the flag is cleared
                // first and that routine sees EnableResizeRoutine false.
                EnableResizeRoutine = false;                                // disable resizeRoutine
                this.WindowState = FormWindowState.Minimized;
            }
            catch
            { }
        }

        private void btnCompact2_Click(object sender, EventArgs e)
        {
            if (TuningLocked == false)
            {
                // Compact view cannot be toggled while tuning is locked.
                CompactView();
            }
        }

        // The four LMS boxes only show the values the NR and AN bars produce (filled by code), so
        // their changes need no action, as in RX2.
        private void numNRLmsPar1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numNRLmsPar2_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numANLmsPar1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numANLmsPar2_ValueChanged(object sender, EventArgs e)
        {
        }

        private void colorSliderLMS_ValueChanged(object sender, EventArgs e)
        {
            // The NR slider value is stored on the active receiver as UI_NRBarVal.
            ActiveRx.UI_NRBarVal = colorSliderLMS.Value;
        }






        /// <summary>
        /// Right click opens the recording scheduler once the disk space for the set file size and
        /// count is confirmed.
        /// </summary>
        private void btnStartRec_MouseUp(object sender, MouseEventArgs e)
        {
            // Left clicks, and any click while tuning is locked, are ignored.
            if (TuningLocked == false && e.Button == MouseButtons.Right)
            {
                if (CheckDiskSpaceForRec())
                {
                    OpenRecordingScheduler();
                }
            }
        }

        private void btnPanRight_Click(object sender, EventArgs e)
        {
            if (TuningLocked == false)
            {
                // ScrollZoom moves the zoomed window by +1 step here and by -1 in
                // btnPanLeft_Click, only while tuning is unlocked.
                ScrollZoom(+1);
            }
        }

        private void btnPanLeft_Click(object sender, EventArgs e)
        {
            if (TuningLocked == false)
            {
                ScrollZoom(-1);
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
           // Every resize, including maximize and restore, goes through ResizeRoutine.
           ResizeRoutine();
        }

        private void gridStatList_Scroll(object sender, ScrollEventArgs e)
        {

            // In DxCluster memory mode, the index of the first visible row is kept in
            // firstCellRowIdx after vertical scrolls. FirstDisplayedCell is null when the grid
            // shows no cells, and the exception that follows is caught and ignored.
            if (memoryType == MemoryTypes.DxCluster)
            {
                try
                {
                    if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                    {
                        if (gridStatList.FirstDisplayedCell.RowIndex != firstCellRowIdx)
                        {
                            firstCellRowIdx = gridStatList.FirstDisplayedCell.RowIndex;
                        }
                    }
                }
                catch { }
            }
        }

        private void gridStatList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cell clicks are handled by GridStatCellClick with the event data.
            GridStatCellClick(e);
        }

        private void panelSetup_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on the setup panel starts a window drag and remembers the press point in
            // panel coordinates.
            IsMouseDown = true;
            LastCursorPosition = new Point(e.X, e.Y);
        }

        private void panelSetup_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                // The form moves by how far the mouse has moved from the press point: pressed at
                // (50, 20) and now at (60, 25), the form shifts 10 right and 5 down. The panel
                // moves with the form, so the press point stays the anchor for later moves.
                Location = new Point(
                    (this.Left - (LastCursorPosition.X - e.X)),
                    (this.Top - (LastCursorPosition.Y - e.Y)));

                this.Invalidate();
            }
        }

        private void panelSetup_MouseUp(object sender, MouseEventArgs e)
        {
            IsMouseDown = false;
        }

        private void panelSetup_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click toggles between maximized and normal and leaves a minimized window
            // alone. ResizeRoutine runs in every case, and any exception is ignored.
            try
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        this.WindowState = FormWindowState.Maximized;
                    }
                }

                ResizeRoutine();
            }
            catch
            { }
        }

        private void paneltop_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The top panel uses the same maximize/normal toggle.
            try
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        this.WindowState = FormWindowState.Maximized;
                    }
                }
                ResizeRoutine();

            }
            catch
            { }
        }

        private void plotter1_MouseLeave_1(object sender, EventArgs e)
        {
            // Leaving the spectrum clears the hover flags in both views and hides the cursor text.
            // Station lookup is switched off only in MousePos mode.
            plotter1.MouseOverForm = false;
            evrivexWaterfall1.MouseOverPlotter = false;

            if (labelDisplayMode == LabelsDisplayModes.MousePos)
            {
                EnableFindStation = false;
                plotter1.CursorStringEnabled = false;
            }
            plotter1.CursorStringEnabled = false;
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            // The maximize button uses the same toggle as the panel double-clicks.
            try
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                }

                ResizeRoutine();
            }
            catch
            { }
        }

        private void evrivexWaterfall1_MouseEnter(object sender, EventArgs e)
        {
            // Entering the waterfall gives focus to plotter1, not to the waterfall, so keys reach
            // plotter1_KeyDown and plotter1_KeyUp.
            this.ActiveControl = plotter1;
        }

        private void gridStatList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Column 1 is sorted by numeric value instead of text, so 9 sorts before 10; other
            // columns keep the default comparison because Handled stays false. Double.Parse uses
            // the current culture, and a cell that is not a number makes it throw.
            if (e.Column == gridStatList.Columns[1])
            {
                if (Double.Parse(e.CellValue1.ToString()) > Double.Parse(e.CellValue2.ToString()))
                {
                    e.SortResult = 1;
                }
                else if (Double.Parse(e.CellValue1.ToString()) < Double.Parse(e.CellValue2.ToString()))
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }
                e.Handled = true;
            }
        }

        private void btnToCF_Click(object sender, EventArgs e)
        {
            // ToCF runs from the button only while tuning is unlocked; a Ctrl+click reaches it
            // through ForceToCF.
            if (TuningLocked == false)
            {
                ToCF();
            }
        }

        private void chkSnap_CheckedChanged(object sender, EventArgs e)
        {
            if (TuningLocked == false)
            {
                // Snap changes go through CkSnap only while tuning is unlocked.
                CkSnap();
            }
        }

        private void chkTuneLock_CheckedChanged(object sender, EventArgs e)
        {
            // The lock is applied first, then TuningLocked, as left by EnableTuningLock, is passed
            // to every open demodulator form and to the audio form. This handler runs whatever the
            // current lock state, since it is the one that changes it.
            EnableTuningLock(chkTuneLock.Checked);

            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                if (HwFlux.VRXVector[i].DemodFormOpen == true)
                    HwFlux.VRXVector[i].DemodForm.SetLockedMode(TuningLocked);
            }

            if (AudioFormOpen == true)
                AudioForm.SetLockedMode(TuningLocked);
        }

        private void chkLockAbs_CheckedChanged(object sender, EventArgs e)
        {
            if (TuningLocked == false)
            {
                // The absolute lock and its background update are skipped while tuning is locked.
                FreqAbsLockChk();
                SetLockBkg();
            }
        }

        private void maxHoldToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Set the Checked property to the opposite of its current value
            maxHoldToolStripMenuItem.Checked = !maxHoldToolStripMenuItem.Checked;

            // Turning max hold on allocates hold buffers sized like the live trace, copies the X
            // axis, switches persistence off and, when PlotAVG_disable is set, restores
            // PlotAvgDepth from MemPlotAvgDepth before marking that saved depth -1. Turning it off
            // frees the buffers only when persistence is also off. ResetMaxHoldFlag is raised in
            // both cases.
            maxHoldResetToolStripMenuItem.Enabled = maxHoldToolStripMenuItem.Checked;

            MaxHoldActive = maxHoldToolStripMenuItem.Checked;
            ResetMaxHoldFlag = true;
            plotter1.ShowMH = maxHoldToolStripMenuItem.Checked;

            if (maxHoldToolStripMenuItem.Checked)
            {
                // The new arrays start at zero. X values are copied so both traces share the same
                // frequency axis.
                plotter1.YdataMH = new double[plotter1.Ydata1.Length];
                plotter1.XdataMH = new double[plotter1.Xdata1.Length];
                Array.Copy(plotter1.Xdata1, plotter1.XdataMH, plotter1.XdataMH.Length);

                //persistance off when MH is on
                PlotPersistance = false;
                if (PlotAVG_disable)
                {
                    PlotAvgDepth = MemPlotAvgDepth;
                }
                MemPlotAvgDepth = -1;
            }
            else
            {
                if (PlotPersistance == false)
                {
                    plotter1.YdataMH = null;
                    plotter1.XdataMH = null;
                }
            }
            plotter1.PersistanceOn = PlotPersistance;
        }

        private void maxHoldResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reset only raises ResetMaxHoldFlag, the same flag that is set whenever max hold is
            // toggled.
            ResetMaxHoldFlag = true;
        }

        private void saveToMemFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenSaveToMemForm();
         }

        private void displaySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGraphSetupForm();
        }

        private void colorSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenColorSettings();
        }

        private void chkNB_CheckedChanged(object sender, EventArgs e)
        {
            // The noise-blanker bar is usable only while the blanker is on. Its current value is
            // sent along with the flag, so switching on uses the bar's position.
            barNB.Enabled = chkNB.Checked;
            HwFlux.UI_NBActive = chkNB.Checked;
            HwFlux.UI_NBValue = barNB.Value;

        }

        private void barNB_ValueChanged(object sender, EventArgs e)
        {
            // Bar moves update UI_NBValue even while the blanker is off.
            HwFlux.UI_NBValue = barNB.Value;
        }

        private void btnShowIF_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click toggles the IF window of the active receiver. Closing sets
            // DemodFormOpen to false here and restores the off image; opening is left to
            // OpenIfWindow.
            if (e.Button == MouseButtons.Left)
            {
                if (ActiveRx.DemodFormOpen == false)
                {
                    OpenIfWindow(ActiveRx);
                }
                else
                {
                    ActiveRx.DemodForm.Close();
                    ActiveRx.DemodFormOpen = false;
                    ControlBackgroundImg.SetGuiItemBackImage(btnShowIF, "btnIfOff");
                }
            }
        }

        private void btnShowIF_MouseDown(object sender, MouseEventArgs e)
        {
            // A right press brings an open IF window back from minimized and activates it; nothing
            // happens when the window is closed.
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

        private void btnShowAF_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click toggles the audio window in the same way, tracked by AudioFormOpen.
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

        private void btnShowAF_MouseDown(object sender, MouseEventArgs e)
        {
            // A right press restores and activates the audio window when it is open.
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

        private void barRx1Vol1_ValueChanged(object sender, EventArgs e)
        {
            // The volume bars map to VRXVector indices 0 to 3. Vol1 changes also update the
            // demodulator form's volume info; Vol2 changes only set the level and its label.
            SetAudioVol1Lbl(HwFlux.VRXVector[0], barRx1Vol1, lblRx1Vol1Val);
            UpdateDemodFormVolInfo(0);
        }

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

        private void barRx1Sql_ValueChanged(object sender, EventArgs e)
        {
            // The squelch bars for indices 0 to 3 update the level and its label through
            // SetSqlLbl.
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

        private void chkRx1Sql_CheckedChanged(object sender, EventArgs e)
        {
            // The squelch switches pass the check box, bar and label so that ChangeSqlStatus can
            // update them together.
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

        private void chkRx1Mute_CheckedChanged(object sender, EventArgs e)
        {
            // The mute switches also refresh the demodulator form's volume info for the same
            // receiver index.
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

        private void btnToCF_MouseEnter(object sender, EventArgs e)
        {
            // The CF button shows its ON image while hovered and its plain image otherwise.
            ControlBackgroundImg.SetGuiItemBackImage(btnToCF, "btnToCFON");
        }

        private void btnToCF_MouseLeave(object sender, EventArgs e)
        {
            ControlBackgroundImg.SetGuiItemBackImage(btnToCF, "btnToCF");
        }

        private void btnCompact2_MouseEnter(object sender, EventArgs e)
        {
            // The compact button's arrow points right while ShowSetup is false and left while it
            // is true; the On images mark hover.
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

        private void btnShowInfo_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks and presses on the info button are handled by OpenRDSFrom and BtnRdsMouseD
            // with the mouse data.
            OpenRDSFrom(e);
        }

        private void btnShowInfo_MouseDown(object sender, MouseEventArgs e)
        {
            BtnRdsMouseD(e);
        }

        private void chkRx1Vol1L_CheckedChanged(object sender, EventArgs e)
        {
            // UI_AudioPan is a 4-bit mask per receiver: 1 is Vol1 left, 2 is Vol1 right, 4 is Vol2
            // left and 8 is Vol2 right. Clearing ANDs with the other three bits, so with all four
            // set (15), unchecking Vol1 left leaves 14.
            if (chkRx1Vol1L.Checked)  // subset value is 1
                HwFlux.VRXVector[0].UI_AudioPan |= 1;
            else            //clear subset bit
                HwFlux.VRXVector[0].UI_AudioPan &= 14;

            // The button image follows the panel. While panRx1Vol is enabled, SetBackgVolPan picks
            // the image with side 1 for left or 2 for right; otherwise the disabled left image is
            // used.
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

        private void chkRx1Vol1L_EnabledChanged(object sender, EventArgs e)
        {
            // EnabledChanged reapplies the same image choice without touching the mask, so
            // enabling or disabling the panel updates how the button looks.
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

        private void chkRx1Vol1R_CheckedChanged(object sender, EventArgs e)
        {
            // Vol1 right uses bit 2, and AND with 13 clears it.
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

        private void chkRx1Vol2L_CheckedChanged(object sender, EventArgs e)
        {
            // Vol2 left uses bit 4, and AND with 11 clears it. Vol2 changes do not update the
            // demodulator form info.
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

        private void chkRx1Vol2R_CheckedChanged(object sender, EventArgs e)
        {

            // Vol2 right uses bit 8, and AND with 7 clears it.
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

        private void chkRx2Vol1L_CheckedChanged(object sender, EventArgs e)
        {
            // Index 1 of VRXVector uses the same bit layout and image rules as index 0, with
            // panRx2Vol as the panel.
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

        private void chkRx3Vol1L_CheckedChanged(object sender, EventArgs e)
        {
            // Index 2 uses the same bits, with panRx3Vol deciding between the normal and disabled
            // images.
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

        private void chkRx4Vol1L_CheckedChanged(object sender, EventArgs e)
        {
            // Index 3 uses the same bits, with panRx4Vol deciding between the normal and disabled
            // images.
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

        private void barNB_MouseEnter(object sender, EventArgs e)
        {
            // The bar hover handlers pass the hovered bar to BarMouseEnter, and leaving calls
            // BarMouseLeave with no argument.
            BarMouseEnter(barNB);
        }

        private void barNB_MouseLeave(object sender, EventArgs e)
        {
            BarMouseLeave();
        }

        private void barGain_MouseEnter(object sender, EventArgs e)
        {
            BarMouseEnter(barGain);
        }

        // handlers
        private void barGain_MouseLeave(object sender, EventArgs e) {
            this.BarMouseLeave();
        }

        private void colorSliderLMS_MouseEnter(object sender, EventArgs e) {
            this.BarMouseEnter(this.colorSliderLMS);
        }

        private void colorSliderLMS_MouseLeave(object sender, EventArgs e) {
            this.BarMouseLeave();
        }

        private void colorSlider_AN_MouseEnter(object sender, EventArgs e) {
            this.BarMouseEnter(this.colorSlider_AN);
        }

        private void colorSlider_AN_MouseLeave(object sender, EventArgs e) {
            this.BarMouseLeave();
        }

		private void barRx1Vol1_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx1Vol1);
		}

		private void barRx1Vol1_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx1Vol2_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx1Vol2);
		}

		private void barRx1Vol2_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx1Sql_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx1Sql);
		}

		private void barRx1Sql_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx2Vol1_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx2Vol1);
		}

		private void barRx2Vol1_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx2Vol2_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx2Vol2);
		}

		private void barRx2Vol2_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx2Sql_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx2Sql);
		}

		private void barRx2Sql_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx3Vol1_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx3Vol1);
		}

		private void barRx3Vol1_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx3Vol2_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx3Vol2);
		}

		private void barRx3Vol2_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx3Sql_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx3Sql);
		}

		private void barRx3Sql_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx4Vol1_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx4Vol1);
		}

		private void barRx4Vol1_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx4Vol2_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx4Vol2);
		}

		private void barRx4Vol2_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx4Sql_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx4Sql);
		}

		private void barRx4Sql_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

        private void evrivexRangeControl1_HiValChanged(object sender, EventArgs e) {
            // The range control's high value becomes the waterfall's maximum. Both pixel positions
            // are copied in either handler, so the waterfall always gets the matching pair before
            // repainting.
            evrivexWaterfall1.MaxValue = evrivexRangeControl1.HiVal;
            evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
            evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
            evrivexWaterfall1.Refresh();
        }

        private void evrivexRangeControl1_LowValChanged(object sender, EventArgs e) {
            // The low value becomes the waterfall's minimum, followed by the same pixel copy and
            // repaint.
            evrivexWaterfall1.MinValue = evrivexRangeControl1.LowVal;
            evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
            evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
            evrivexWaterfall1.Refresh();
        }

        private void evrivexWaterfall1_MouseLeave(object sender, EventArgs e) {

            // Leaving the waterfall hides its cursor text and clears the hover flags in both
            // views.
            evrivexWaterfall1.CursorStringEnabled = false;
            evrivexWaterfall1.MouseOverForm = false;
            plotter1.MouseOverWaterfall = false;
        }

        private void evrivexWaterfall1_MouseMove(object sender, MouseEventArgs e) {
            // This handler gives mouse motion over the waterfall the same drag and hover roles as
            // plotter1_MouseMove. Unlike that handler, it runs while tuning is locked (drag-tune
            // and hover still check the lock), it retunes ActiveRx rather than the receiver at
            // DragTuneActive, and in hover mode it takes the first receiver found instead of
            // preferring the active one.
            long ClickFreq = 0;

            if (this.CalcFreqFromPlot(e.X, ref ClickFreq) && DragTuneActive >= 0 && !menuPlot.Visible && !RightButtonOnPlot) {
                if ((this.setTuneFrequencyToolStripMenuItem.Checked) && (!ActiveRx.LockToCF) && (!TuningLocked)) {
                    ClickFreq = ClickFreq - this.DeltaClickFreq;

                    if (ClickFreq < 0) ClickFreq = 0;
                    if (ClickFreq > this.MaxFreq) ClickFreq = this.MaxFreq;

                    this.SetTuneFreq(ActiveRx, ClickFreq, true, true, false);
                }

                if (this.setNotch1FrequencyToolStripMenuItem.Checked) {
                    // Notch bounds are compared as decimals in Hz, and the spinner gets ClickFreq
                    // divided by FreqConvConst.
                    if ((decimal)ClickFreq < this.numNotch1Freq.Minimum * this.FreqConvConst) {
                        ClickFreq = (long)this.numNotch1Freq.Minimum * this.FreqConvConst;
                    }
                    if ((decimal)ClickFreq > this.numNotch1Freq.Maximum * this.FreqConvConst) {
                        ClickFreq = (long)this.numNotch1Freq.Maximum * this.FreqConvConst;
                    }
                    this.numNotch1Freq.Value = (decimal)ClickFreq / this.FreqConvConst;
                    this.ActiveControl = this.numNotch1Freq;
                    
                    this.plotter1.Notch1CurveEnabled = this.viewNotch1ToolStripMenuItem.Checked && HwFlux.UI_Notch1Enabled;
                }

                if (this.setNotch2FrequencyToolStripMenuItem.Checked) {
                    if ((decimal)ClickFreq < this.numNotch2Freq.Minimum * this.FreqConvConst) {
                        ClickFreq = (long)this.numNotch2Freq.Minimum * this.FreqConvConst;
                    }
                    if ((decimal)ClickFreq > this.numNotch2Freq.Maximum * this.FreqConvConst) {
                        ClickFreq = (long)this.numNotch2Freq.Maximum * this.FreqConvConst;
                    }
                    this.numNotch2Freq.Value = (decimal)ClickFreq / this.FreqConvConst;
                    this.ActiveControl = this.numNotch2Freq;

                    this.plotter1.Notch2CurveEnabled = this.viewNotch2ToolStripMenuItem.Checked && HwFlux.UI_Notch2Enabled;
                }
            } else {
                bool exit = false;

                // The loop stops at the first receiver whose window contains the cursor, so the
                // lowest index wins an overlap.
                for (int Idx = 0; (Idx < HwFlux.VRXVector.Length) && !exit; Idx++) {
                    if (VRXStatusVector[Idx] != VRXButtonStatus.Off) {
                        // OffsetNull is the reference frequency chosen by the click option, and 0
                        // with a marker option. The local MinFreq and MaxFreq are the hover
                        // window, not this.MaxFreq used above as the tuning ceiling.
                        long OffsetNull = 0;
                        long MinFreq;
                        long MaxFreq;
                        VRX TempRx = HwFlux.VRXVector[Idx];

                        if ((this.setTuneFrequencyToolStripMenuItem.Checked) && (!TempRx.LockToCF)) {
                            OffsetNull = TempRx.UI_TuningFreq;
                        }
                        if (this.setNotch1FrequencyToolStripMenuItem.Checked) {
                            OffsetNull = HwFlux.UI_Notch1FreqL;
                        }
                        if (this.setNotch2FrequencyToolStripMenuItem.Checked) {
                            OffsetNull = HwFlux.UI_Notch2FreqL;
                        }

                        // The windows are the same as on the spectrum, except that every demod
                        // type that is not listed and is not 3 gets the downward window of type 4.
                        if (TempRx.UI_DemodType == 0 || TempRx.UI_DemodType == 1 ||
                            TempRx.UI_DemodType == 2 ||
                             TempRx.UI_DemodType == 5 || TempRx.UI_DemodType == 6 ||
                              TempRx.UI_DemodType == 7 || TempRx.UI_DemodType == 8 ||
                               TempRx.UI_DemodType == 9 || TempRx.UI_DemodType == 10 ||
                               TempRx.UI_DemodType == (int)DemodMode.rtty ||
                               TempRx.UI_DemodType == (int)DemodMode.cwn || TempRx.UI_DemodType == (int)DemodMode.ecss ||
                               TempRx.UI_DemodType == (int)DemodMode.wbfm_p) {
                            MinFreq = OffsetNull - TempRx.UI_FilterBW / 2 - MousePosTolerance;
                            MaxFreq = OffsetNull + TempRx.UI_FilterBW / 2 + MousePosTolerance;
                        } else if (TempRx.UI_DemodType == 3) {
                            MinFreq = OffsetNull - MousePosTolerance;
                            MaxFreq = OffsetNull + TempRx.UI_FilterBW + MousePosTolerance;
                        } else {
                            MinFreq = OffsetNull - TempRx.UI_FilterBW - MousePosTolerance;
                            MaxFreq = OffsetNull + MousePosTolerance;
                        }


                        // The pointer position and hover flags are set only for receivers that are
                        // not Off.
                        evrivexWaterfall1.MousePos = new Point(e.X, e.Y);
                        evrivexWaterfall1.MouseOverForm = true;
                        plotter1.MousePos = new Point(e.X, e.Y);
                        plotter1.MouseOverWaterfall = true;

                        if (!TuningLocked) {
                            if ((ClickFreq < MaxFreq) && (ClickFreq > MinFreq)) {
                                // On a hit, the waterfall cursor becomes the resize arrow and
                                // DragTuneEnabled names that receiver for the next press.
                                this.evrivexWaterfall1.Cursor = Cursors.SizeWE;
                                DragTuneEnabled = Idx;
                                exit = true;
                            } else {
                                // A miss resets the cursor from the waterfall's CursorType and
                                // clears DragTuneEnabled; the next receiver in the loop may set it
                                // again.
                                switch (evrivexWaterfall1.CursorType) {
                                    case EVRIVEXWaterfall.enCursorType.DEFAULT:
                                        evrivexWaterfall1.Cursor = Cursors.Default;
                                        break;
                                    case EVRIVEXWaterfall.enCursorType.CROSS:
                                    case EVRIVEXWaterfall.enCursorType.LARGE_CROSS:
                                        evrivexWaterfall1.Cursor = Cursors.Cross;
                                        break;
                                }
                                DragTuneEnabled = -1;
                            }
                        }
                    }

                    // The frequency cursor call sits inside the loop, so it runs on each pass
                    // until the loop ends or stops at a hit.
                    if (FreqCursorActive) {
                        DrawFreqCursorWaterfall(e, ClickFreq);
                    }
                }
            }
        }

        private void evrivexWaterfall1_MouseDown(object sender, MouseEventArgs e) {

            // A press on the waterfall starts a drag-tune, or with Shift a zoom rectangle drawn on
            // plotter1 that shares the plotter's zoom fields. Any mouse button is accepted here.
            if (!TuningLocked) {
                if (!ZoomEnabled) {
                    if (!TuningLocked) {
                        if (DragTuneEnabled >= 0 && !menuPlot.Visible && !RightButtonOnPlot && VRXStatusVector[DragTuneEnabled] != VRXButtonStatus.Off) {
                            SelectRx(DragTuneEnabled);
                            DragTuneActive = DragTuneEnabled;

                            long DeltaFreq = 0;
                            this.CalcFreqFromPlot(e.X, ref DeltaFreq);
                            // The grab offset is the same as on the spectrum: the click frequency
                            // minus the tuning frequency of the receiver being dragged.
                            this.DeltaClickFreq = (int)(DeltaFreq - HwFlux.VRXVector[DragTuneActive].UI_TuningFreq);
                        } else {
                            this.DeltaClickFreq = 0;
                        }
                        return;
                    }
                } else {
                    plotter1.DrawZoomRect = true;
                    plotter1.StartZoomPoint = e.Location;
                    int IdxVector = 0;
                    if (GetSpectrVectorIdx(e.Location.X, ref IdxVector)) {
                        StartZoomIdx = IdxVector;
                    }
                }
            }

        }

        private void evrivexWaterfall1_MouseUp(object sender, MouseEventArgs e) {
            // A release on the waterfall ends the drag for any button. When a zoom rectangle is
            // being drawn on plotter1, it is converted to sample indices through swap,
            // minimum-span and preset steps like those in plotter1_MouseUp.
            if (!TuningLocked) {
                DragTuneActive = -1;
                DragTuneEnabled = -1;

                if (ZoomEnabled && plotter1.DrawZoomRect) {
                    evrivexWaterfall1.Refresh();
                    ZoomEnabled = false;

                    int IdxVector = 0;
                    if (GetSpectrVectorIdx(e.Location.X, ref IdxVector)) {
                        StopZoomIdx = IdxVector;

                        if (StartZoomIdx > StopZoomIdx) {
                            int TmpSwVar;
                            TmpSwVar = StartZoomIdx;
                            StartZoomIdx = StopZoomIdx;
                            StopZoomIdx = TmpSwVar;
                        }
                        if (StopZoomIdx - StartZoomIdx < ZoomPresetVector[ZoomPresetVector.Length - 1]) {
                            InfoToolTip_AppendText("Zoom limit reached", true);
                            StopZoomIdx = StartZoomIdx + ZoomPresetVector[ZoomPresetVector.Length - 1] - 1;
                        }

                        for (int Idx = 0; Idx < ZoomPresetVector.Length - 2; Idx++) {
                            if ((StopZoomIdx - StartZoomIdx <= ZoomPresetVector[Idx]) && (StopZoomIdx - StartZoomIdx > ZoomPresetVector[Idx + 1])) {
                                //Check the closest zoom setup
                                ZoomPresetIdx = Idx;
                                break;
                            }
                        }

                        // Spans under 1024 samples become the trace length, and wider spans use
                        // PlotSpectrumPointN, before SetZoom runs.
                        plotter1.Trace1Length = (StopZoomIdx - StartZoomIdx) < 1024 ? StopZoomIdx - StartZoomIdx : PlotSpectrumPointN;

                        SetZoom();
                    }
                }
            }
        }

        private void evrivexWaterfall1_MouseClick(object sender, MouseEventArgs e) {
            // A click on the waterfall acts by the click option like plotter1_MouseClick, but only
            // while tuning is unlocked, and its notch unit test is written for kHz instead of Hz.
            if (!TuningLocked) {
                if (!ZoomEnabled) {
                    long ClickFreq = 0;
                    if (this.CalcFreqFromPlot(e.X, ref ClickFreq) && !menuPlot.Visible && !RightButtonOnPlot) {
                        if ((this.setTuneFrequencyToolStripMenuItem.Checked) && (!TuningLocked)) {
                            if (this.DoubleClickFlg == 0) {
                                // When the current cursor is the resize arrow, the raw click
                                // frequency is used without the grab offset or rounding, and only
                                // the 0..MaxFreq clamp applies.
                                if (Cursor.Current != Cursors.SizeWE) {
                                    ClickFreq = ClickFreq - this.DeltaClickFreq;
                                    ClickFreq = this.RoundFreq(ClickFreq, ActiveRx.FreqStep, ActiveRx.UI_DemodType, ActiveRx.UI_ECSSType, ActiveRx.UI_FilterBW, true);
                                }
                                if (ClickFreq < 0) {
                                    ClickFreq = 0;
                                }
                                if (ClickFreq > this.MaxFreq) {
                                    ClickFreq = this.MaxFreq;
                                }
                            } else {
                                ClickFreq = HwFlux.UI_LoFreq;
                                this.DoubleClickFlg = 0;
                            }
                            this.SetTuneFreq(ActiveRx, ClickFreq, true, true, false);

                            // As on the spectrum, each click-tune goes into the frequency history.
                            this.FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
                        }

                        if (this.setNotch1FrequencyToolStripMenuItem.Checked) {
                            decimal Notch1Freq = new decimal(0);

                            // In kHz display mode, notch values are entered in units 1000 times
                            // larger than in the other mode, so the click frequency is scaled by
                            // 0.001. This differs from MouseMove, which uses FreqConvConst, so the
                            // two paths must stay consistent with the spin box units.
                            if (this.FreqMeasUnit == FreqUnits.kHz) {
                                Notch1Freq = (decimal)ClickFreq * new decimal(0.001);
                            } else {
                                Notch1Freq = (decimal)ClickFreq;
                            }

                            if (Notch1Freq < this.numNotch1Freq.Minimum) {
                                Notch1Freq = this.numNotch1Freq.Minimum;
                            }
                            if (Notch1Freq > this.numNotch1Freq.Maximum) {
                                Notch1Freq = this.numNotch1Freq.Maximum;
                            }
                            this.numNotch1Freq.Value = Notch1Freq;
                            // Checking the box and then returning focus to plotter1 follows the
                            // same order as in the spectrum click handler.
                            this.checkBoxNotch1.Checked = true;
                            this.ActiveControl = this.plotter1;

                            this.plotter1.Notch1CurveEnabled = this.viewNotch1ToolStripMenuItem.Checked && HwFlux.UI_Notch1Enabled;
                        }

                        if (this.setNotch2FrequencyToolStripMenuItem.Checked) {
                            decimal Notch2Freq = new decimal(0);

                            if (this.FreqMeasUnit == FreqUnits.kHz) {
                                Notch2Freq = (decimal)ClickFreq * new decimal(0.001);
                            } else {
                                Notch2Freq = (decimal)ClickFreq;
                            }

                            if (Notch2Freq < this.numNotch2Freq.Minimum) {
                                Notch2Freq = this.numNotch2Freq.Minimum;
                            }
                            if (Notch2Freq > this.numNotch2Freq.Maximum) {
                                Notch2Freq = this.numNotch2Freq.Maximum;
                            }
                            this.numNotch2Freq.Value = Notch2Freq;
                            this.checkBoxNotch2.Checked = true;
                            this.ActiveControl = this.plotter1;

                            this.plotter1.Notch2CurveEnabled = this.viewNotch2ToolStripMenuItem.Checked && HwFlux.UI_Notch2Enabled;
                        }


                        // Marker placement is the same as on the spectrum: show the marker, run
                        // CheckMarker, then place it from the click position.
                        if (this.setMarkerToolStripMenuItem.Checked) {
                            showMk1.Checked = true;
                            this.CheckMarker();

                            this.FindMkFrequency(e.Location, 1);
                        }
                        if (this.setMarker2ToolStripMenuItem.Checked) {
                            showMk2.Checked = true;
                            this.CheckMarker();

                            this.FindMkFrequency(e.Location, 2);
                        }
                    }
                    if (e.Button == MouseButtons.Left) {
                        RightButtonOnPlot = false;
                    }
                }
                // Ctrl-click jumps with ToCF here too, but only while tuning is unlocked.
                if (this.ForceToCF) {
                    ToCF();
                }
            }
        }

        private void chkMono_CheckedChanged(object sender, EventArgs e) {
            // Mono forcing is set on the active receiver, and the button image shows the state.
            ActiveRx.UI_ForceMono = chkMono.Checked;

            string ChkState = chkMono.Checked ? "MonoOn" : "MonoOff";
            ControlBackgroundImg.SetGuiItemBackImage(chkMono, ChkState);
        }

        private void chkDres_CheckedChanged(object sender, EventArgs e) {
            // The Dres flag is set on the active receiver, and barDres is usable only while Dres
            // is on.
            ActiveRx.UI_Dres = chkDres.Checked;
            barDres.Enabled = chkDres.Checked;

            if (ActiveRx.UI_Dres) {
                ControlBackgroundImg.SetGuiItemBackImage(chkDres, "DresOn");
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkDres, "DresOff");
            }
        }

        private void barDres_ValueChanged(object sender, EventArgs e) {
            // The barDres value goes to UI_DresVal even while Dres is off.
            ActiveRx.UI_DresVal = barDres.Value;
        }

        private void evrivexWaterfall1_KeyDown(object sender, KeyEventArgs e) {
            // Ctrl held over the waterfall sets ForceToCF for the next click, and any key release
            // over it clears the flag.
            this.ForceToCF = e.Control;
        }

        private void evrivexWaterfall1_KeyUp(object sender, KeyEventArgs e) {
            this.ForceToCF = false;
        }

        private void btnPreset1_Click(object sender, EventArgs e) {
            // Preset buttons 1 to 11 pass indices 0 to 10, buttons 12 to 15 pass DemodMode values
            // cast to int, and button 16 passes 15.
            PresetButtonCk(0);
        }

        private void btnPreset2_Click(object sender, EventArgs e) {
            PresetButtonCk(1);
        }

        private void btnPreset3_Click(object sender, EventArgs e) {
            PresetButtonCk(2);
        }

        private void btnPreset4_Click(object sender, EventArgs e) {
            PresetButtonCk(3);
        }

        private void btnPreset5_Click(object sender, EventArgs e) {
            PresetButtonCk(4);
        }

        private void btnPreset6_Click(object sender, EventArgs e) {
            PresetButtonCk(5);
        }

        private void btnPreset7_Click(object sender, EventArgs e) {
            PresetButtonCk(6);
        }

        private void btnPreset8_Click(object sender, EventArgs e) {
            PresetButtonCk(7);
        }

        private void btnPreset9_Click(object sender, EventArgs e) {
            PresetButtonCk(8);
        }

        private void btnPreset10_Click(object sender, EventArgs e) {
            PresetButtonCk(9);
        }

        private void btnPreset11_Click(object sender, EventArgs e) {
            PresetButtonCk(10);
        }

        private void btnPreset12_Click(object sender, EventArgs e) {
            // This passes the same DemodMode value that the hover windows test for rtty.
            PresetButtonCk((int)DemodMode.rtty);
        }

		private void btnPreset13_Click(object sender, EventArgs e) {
            PresetButtonCk((int)DemodMode.wbfm_p);
        }

		private void btnPreset14_Click(object sender, EventArgs e) {
            PresetButtonCk((int)DemodMode.cwn);
        }

        private void btnPreset15_Click(object sender, EventArgs e) {
            PresetButtonCk((int)DemodMode.ecss);
        }

		private void btnPreset16_Click(object sender, EventArgs e) {
            PresetButtonCk(15);
        }

        private void chkEcssL_CheckedChanged(object sender, EventArgs e) {
            // For ECSS side selection, L, H and D set UI_ECSSType to 0, 1 and 2, and each sets
            // both ECSS filter edges to the current filter bandwidth. Unchecking only swaps the
            // image; the type changes when another box is checked.
            if (chkEcssL.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssL, "btnLeftOn");
                ActiveRx.UI_ECSSType = 0;
                ActiveRx.UI_ECSSHighFilter = ActiveRx.UI_FilterBW;
                ActiveRx.UI_ECSSLowFilter = ActiveRx.UI_ECSSHighFilter;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssL, "btnLeftOff");
            }
        }

        private void chkEcssH_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssH.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssH, "btnUpperOn");
                ActiveRx.UI_ECSSType = 1;
                ActiveRx.UI_ECSSHighFilter = ActiveRx.UI_FilterBW;
                ActiveRx.UI_ECSSLowFilter = ActiveRx.UI_ECSSHighFilter;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssH, "btnUpperOff");
            }
        }

        private void chkEcssD_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssD.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssD, "btnLUOn");
                ActiveRx.UI_ECSSType = 2;
                ActiveRx.UI_ECSSHighFilter = ActiveRx.UI_FilterBW;
                ActiveRx.UI_ECSSLowFilter = ActiveRx.UI_ECSSHighFilter;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssD, "btnLUOff");
            }
        }

        private void chkEcssNarrow_CheckedChanged(object sender, EventArgs e) {
            // Narrow sets lock filter 0 and, unlike wide, leaves the ECSS filter edges as they
            // are.
            if (chkEcssNarrow.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssNarrow, "btnNOn");
                ActiveRx.UI_ECSSLockFilter = 0;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssNarrow, "btnNOff");
            }
        }

        private void chkEcssWide_CheckedChanged(object sender, EventArgs e) {
            // Wide sets lock filter 1 and also copies the current bandwidth into both filter
            // edges.
            if (chkEcssWide.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssWide, "btnWOn");
                ActiveRx.UI_ECSSLockFilter = 1;
                ActiveRx.UI_ECSSHighFilter = ActiveRx.UI_FilterBW;
                ActiveRx.UI_ECSSLowFilter = ActiveRx.UI_ECSSHighFilter;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssWide, "btnWOff");
            }
        }

        private void barEcssLockBw_ValueChanged(object sender, EventArgs e) {
            // The lock bandwidth label shows the bar value followed by Hz, so 50 becomes 50Hz.
            ActiveRx.UI_ECSSLockBw = barEcssLockBw.Value;
            lblEcssLockBw.Text = String.Format("{0}Hz", ActiveRx.UI_ECSSLockBw.ToString());
        }

        private void chkSamNarrow_CheckedChanged(object sender, EventArgs e) {
            // SAM lock filter is 0 for narrow or 1 for wide; no filter edges are touched.
            if (chkSamNarrow.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamNarrow, "btnNOn");
                ActiveRx.UI_SAMLockFilter = 0;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamNarrow, "btnNOff");
            }
        }

        private void chkSamWide_CheckedChanged(object sender, EventArgs e) {
            if (chkSamWide.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamWide, "btnWOn");
                ActiveRx.UI_SAMLockFilter = 1;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamWide, "btnWOff");
            }
        }

        private void barSAMLockBw_ValueChanged(object sender, EventArgs e) {
            // The SAM lock bandwidth and its label use the same format as the ECSS one.
            ActiveRx.UI_SAMLockBw = barSAMLockBw.Value;
            lblSAMLockBw.Text = String.Format("{0}Hz", ActiveRx.UI_SAMLockBw.ToString());
        }

        private void showMk1_Click(object sender, EventArgs e) {
            // Marker items are toggled by hand, and CheckMarker applies the new state.
            this.showMk1.Checked = !this.showMk1.Checked;
            CheckMarker();
        }

        private void showMk2_Click(object sender, EventArgs e) {
            this.showMk2.Checked = !this.showMk2.Checked;
            CheckMarker();
        }

        private void closeMenuPlotToolStripMenuItem_Click(object sender, EventArgs e) {
            this.menuPlot.Close();
        }

        private void chkEcssFast_CheckedChanged(object sender, EventArgs e) {
            // ECSS speed is 0, 1 or 2 for the Fast, Med and Slow boxes. Unchecking only swaps the
            // image.
            if (chkEcssFast.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssFast, "btnFOn");
                ActiveRx.UI_ECSSSpeed = 0;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssFast, "btnFOff");
            }
        }

        private void chkEcssMed_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssMed.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssMed, "btnMOn");
                ActiveRx.UI_ECSSSpeed = 1;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssMed, "btnMOff");
            }
        }

        private void chkEcssSlow_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssSlow.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssSlow, "btnSOn");
                ActiveRx.UI_ECSSSpeed = 2;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssSlow, "btnSOff");
            }
        }

        private void chkSamFast_CheckedChanged(object sender, EventArgs e) {
            // SAM speed uses the same 0, 1, 2 mapping for its Fast, Med and Slow boxes.
            if (chkSamFast.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamFast, "btnFOn");
                ActiveRx.UI_SAMSpeed = 0;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamFast, "btnFOff");
            }
        }

        private void chkSamMed_CheckedChanged(object sender, EventArgs e) {
            if (chkSamMed.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamMed, "btnMOn");
                ActiveRx.UI_SAMSpeed = 1;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamMed, "btnMOff");
            }
        }

        private void chkSamSlow_CheckedChanged(object sender, EventArgs e) {
            if (chkSamSlow.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamSlow, "btnSOn");
                ActiveRx.UI_SAMSpeed = 2;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamSlow, "btnSOff");
            }
        }
    }
}
