/*
 * Handles the spectrum plot of the receiver window: context-menu toggles, the lock-to-CF and
 * lock-to-absolute buttons, a short history of hints shown as a tooltip, and the conversions
 * between frequencies, bins of a 16384-point spectrum, plot trace indices and mouse X pixels. Zoom
 * is held as a pair of bin indices, StartZoomIdx and StopZoomIdx, which SetZoom copies into
 * StartSpectrumIdx and StopSpectrumIdx. The plot conversions derive the visible band from those
 * indices, the LO frequency and SamplingFrequency, so those values must be current before
 * converting. ZoomPreset, ResetZoomPreset and ScrollZoom compute new indices inside the hidden
 * side margins set by SpectrBwPercent, then call SetZoom or ResetZoom. Those refresh the
 * scrollbars and call SetStartStopPlot, which pushes the frequency limits to the plotter, the
 * waterfall and, when web control is active, the web plotter.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MiraLin 
{
    public partial class RX2 : Form, IRemoteCmd
    {
        /// <summary>
        /// Toggles the menu check by hand and makes ConstellationMode follow it. True switches
        /// plotter1 to a constellation display and false switches it back to a spectrum; RedrawGrid
        /// then rebuilds the grid for the new display type.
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
        /// Flips the lock-to-CF box from code. When chkFreqLock_CheckedChanged is wired to the box,
        /// the change runs through it just like a click. The method always returns 0.
        /// </summary>
        public int ChkFreqLockCheck()
        {
            chkFreqLock.Checked = !chkFreqLock.Checked;

            return 0;
        }
        private void chkFreqLock_CheckedChanged(object sender, EventArgs e)
        {
            // ChangeCHKfreq sets this flag just before it corrects the box itself. The change
            // event raised by that correction is swallowed here and the flag is cleared, so the
            // lock logic does not run a second time.
            if (bChkFreqLockAdjustement)
            {
                bChkFreqLockAdjustement = false;
                return;
            }
            ChangeCHKfreq();
        }

        private void ChangeCHKfreq()
        {
            // RX1 (RxIdx 0) must stay locked to CF while mode sync with an FDM-DUO or FDM-DUOr is
            // on. An attempt to unlock it is undone, and the method returns before any tuning
            // change.
            if (!chkFreqLock.Checked && FDMDuoSyncRxMode && ActiveRx.RxIdx == 0)
            {
                if (DeviceName == "FDM-DUO" || DeviceName == "FDM-DUOr")
                {
                    // The explanation box appears only while the demodulation thread runs, so
                    // corrections made while it is stopped stay silent.
                    if (RunDemodulationThread)
                    {
                        string m = "The Lock To CF feature is always enabled for RX1 when the Mode Synchronisation with the FDM-DUO is activated.";
                        m += "\n\n";
                        m += "To disable the Mode Synchronisation with the FDM-DUO, uncheck the option \"Mode of FDM-DUO = Mode of RX1\" in the FDM-DUO Stand Alone Control panel.";
                        MessageBox.Show(m, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // The flag is set before Checked, so the change event raised by this line is
                    // ignored by chkFreqLock_CheckedChanged.
                    bChkFreqLockAdjustement = true;
                    chkFreqLock.Checked = true;
                    return;
                }
            }

            // SYNC AM and ECSS cannot be combined with lock to CF, so a lock request in those
            // modes is switched off again, with a tooltip hint while demodulating. Unlike the
            // FDM-DUO case the method carries on, so the unlocked state is applied below.
            if (CheckModeInCF)
            {
                if (comboMode.Text == "SYNC AM" || comboMode.Text == "ECSS")
                {
                    if (chkFreqLock.Checked)
                    {
                        if (RunDemodulationThread)
                        {
                            string m = "Lock To CF feature is not available in " + comboMode.Text;
                            InfoToolTip_AppendText(m, true);
                        }

                        bChkFreqLockAdjustement = true;
                        chkFreqLock.Checked = false;
                    }
                }
            }

            // While TuningLocked is set the box still changes, but ActiveRx and the button images
            // keep their previous state.
            if (!TuningLocked)
            {
                FreqLockChk();
                SetLockBkg();
            }
        }

        /// <summary>
        /// Copies the absolute-lock box into the active receiver. Nothing is retuned, and the
        /// button images are not updated here.
        /// </summary>
        private void FreqAbsLockChk()
        {
            ActiveRx.LockToAbs = chkLockAbs.Checked;
        }

        /// <summary>
        /// Stores the lock state in ActiveRx. When locking, it zeroes the receiver's offset and
        /// retunes it to the LO frequency, the centre of the full spectrum. With LoChangeEnable the
        /// LO frequency is first rounded by RoundFreq for the receiver's step, mode, ECSS type and
        /// filter width; otherwise it is used as is. Unlocking leaves the tuning where it is.
        /// </summary>
        private void FreqLockChk()
        {
            ActiveRx.LockToCF = chkFreqLock.Checked;
            if (LoChangeEnable)
            {
                if (ActiveRx.LockToCF == true)
                {
                    ActiveRx.UI_DeltaFreq = 0;

                    long temp = HwFlux.UI_LoFreq;
                    SetTuneFreq(ActiveRx, RoundFreq(temp,
                    ActiveRx.FreqStep,
                    ActiveRx.UI_DemodType,
                    ActiveRx.UI_ECSSType,
                    ActiveRx.UI_FilterBW, false), 
                    true, false, false);
                }
            }
            else
            {
                if (ActiveRx.LockToCF == true)
                {
                    ActiveRx.UI_DeltaFreq = 0;
                    SetTuneFreq(ActiveRx, HwFlux.UI_LoFreq, true, false, false);
                }
            }
            // The label is refreshed in both branches, and focus goes back to plotter1 instead of
            // staying on the checkbox.
            UpdateTuningFreqLabel(ActiveRx.UI_TuningFreq);
            this.ActiveControl = plotter1;
        }
        /// <summary>
        /// Keeps the two lock buttons mutually exclusive. While one lock is on, the other button is
        /// disabled and shows its DIS image; with neither on, both are enabled with their plain
        /// images. Absolute lock is tested first, so if both flags were set the CF button would be
        /// the one disabled.
        /// </summary>
        private void SetLockBkg()
        {
            if (ActiveRx.LockToAbs == true)
            {
                chkFreqLock.Enabled = false;
                ControlBackgroundImg.SetGuiItemBackImage(chkFreqLock, "btnLockToCFDIS");
                chkLockAbs.Enabled = true;
                ControlBackgroundImg.SetGuiItemBackImage(chkLockAbs, "btnLockToABSON");
            }
            else
            {
                if (ActiveRx.LockToCF == true)
                {
                    chkFreqLock.Enabled = true;
                    ControlBackgroundImg.SetGuiItemBackImage(chkFreqLock, "btnLockToCFON");
                    chkLockAbs.Enabled = false;
                    ControlBackgroundImg.SetGuiItemBackImage(chkLockAbs, "btnLockToABSDIS");
                }
                else
                {
                    chkFreqLock.Enabled = true;
                    ControlBackgroundImg.SetGuiItemBackImage(chkFreqLock, "btnLockToCF");
                    chkLockAbs.Enabled = true;
                    ControlBackgroundImg.SetGuiItemBackImage(chkLockAbs, "btnLockToABS");
                }
            }
        }

        /// <summary>
        /// Toggles the filter rectangles for every receiver at once, but a receiver whose VRX
        /// status is Off never gets one. DisplayFilterRectRx needs at least as many entries as
        /// VRXStatusVector.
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
        /// The notch curve is drawn only when the menu item is checked and the notch is also
        /// enabled in HwFlux. CalcNotchDelta can clear it later when the notch leaves the displayed
        /// band.
        /// </summary>
        private void viewNotch1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewNotch1ToolStripMenuItem.Checked = !viewNotch1ToolStripMenuItem.Checked;
            plotter1.Notch1CurveEnabled = viewNotch1ToolStripMenuItem.Checked && HwFlux.UI_Notch1Enabled;
        }

        /// <summary>
        /// Same rule for notch 2, using its own menu item and enabled flag.
        /// </summary>
        private void viewNotch2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewNotch2ToolStripMenuItem.Checked = !viewNotch2ToolStripMenuItem.Checked;
            plotter1.Notch2CurveEnabled = viewNotch2ToolStripMenuItem.Checked && HwFlux.UI_Notch2Enabled;
        }

        /// <summary>
        /// RightButtonOnPlot is set when the plot context menu opens and cleared again by
        /// menuPlot_Closed.
        /// </summary>
        private void menuPlot_Opened(object sender, EventArgs e)
        {
            RightButtonOnPlot = true;
        }

        /// <summary>
        /// The five click-action items act as a radio group: each handler checks its own item and
        /// unchecks the other four. It then stores its code in clickOptionsIndex (0 tune, 1 marker
        /// 1, 2 marker 2, 3 notch 1, 4 notch 2) and shows the matching hint.
        /// </summary>
        private void setTuneFrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setTuneFrequencyToolStripMenuItem.Checked = true;
            setMarkerToolStripMenuItem.Checked = false;
            setMarker2ToolStripMenuItem.Checked = false;
            setNotch1FrequencyToolStripMenuItem.Checked = false;
            setNotch2FrequencyToolStripMenuItem.Checked = false;
            clickOptionsIndex = 0;
            InfoToolTip_AppendText(CLICK_OPTIONS_STR__SET_FREQUENCY, true);
        }

        /// <summary>
        /// Same pattern with code 1; unlike the tune-frequency item, this one also moves focus to
        /// plotter1.
        /// </summary>
        private void setMarkerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setMarkerToolStripMenuItem.Checked = true;
            setMarker2ToolStripMenuItem.Checked = false;
            setTuneFrequencyToolStripMenuItem.Checked = false;
            setNotch1FrequencyToolStripMenuItem.Checked = false;
            setNotch2FrequencyToolStripMenuItem.Checked = false;
            this.ActiveControl = plotter1;
            clickOptionsIndex = 1;
            InfoToolTip_AppendText(CLICK_OPTIONS_STR__SET_MARKER_1, true);
        }

        /// <summary>
        /// Same pattern with code 2.
        /// </summary>
        private void setMarker2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setMarkerToolStripMenuItem.Checked = false;
            setMarker2ToolStripMenuItem.Checked = true;
            setTuneFrequencyToolStripMenuItem.Checked = false;
            setNotch1FrequencyToolStripMenuItem.Checked = false;
            setNotch2FrequencyToolStripMenuItem.Checked = false;
            this.ActiveControl = plotter1;
            clickOptionsIndex = 2;
            InfoToolTip_AppendText(CLICK_OPTIONS_STR__SET_MARKER_2, true);
        }

        /// <summary>
        /// Same pattern with code 3.
        /// </summary>
        private void setNotch1FrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setNotch1FrequencyToolStripMenuItem.Checked = true;
            setNotch2FrequencyToolStripMenuItem.Checked = false;
            setTuneFrequencyToolStripMenuItem.Checked = false;
            setMarkerToolStripMenuItem.Checked = false;
            setMarker2ToolStripMenuItem.Checked = false;
            this.ActiveControl = plotter1;
            clickOptionsIndex = 3;
            InfoToolTip_AppendText(CLICK_OPTIONS_STR__SET_NOTCH_1, true);
        }

        /// <summary>
        /// Same pattern with code 4.
        /// </summary>
        private void setNotch2FrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setNotch1FrequencyToolStripMenuItem.Checked = false;
            setNotch2FrequencyToolStripMenuItem.Checked = true;
            setTuneFrequencyToolStripMenuItem.Checked = false;
            setMarkerToolStripMenuItem.Checked = false;
            setMarker2ToolStripMenuItem.Checked = false;
            this.ActiveControl = plotter1;
            clickOptionsIndex = 4;
            InfoToolTip_AppendText(CLICK_OPTIONS_STR__SET_NOTCH_2, true);
        }

        private void menuPlot_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            RightButtonOnPlot = false;
        }

        /// <summary>
        /// Keeps a newest-first history of hints: entries shift down one slot, the oldest falls off
        /// the end, and the new text goes into slot 0. Text equal to the current newest entry is
        /// not inserted again, so repeated clicks do not fill the history, but the tooltip is still
        /// shown again.
        /// </summary>
        private void InfoToolTip_AppendText(string newTxt, bool showOnlyLatest)
        {
            //Insertion et décalage des infos dans le vecteur infoToolTipStrings
            if (newTxt != infoToolTipStrings[0])
            {
                // Copying backwards from the end moves each entry before its slot is overwritten;
                // copying forwards would spread slot 0 into every slot.
                for (int idx = infoToolTipStrings.Length - 1; idx > 0; idx--)
                {
                    infoToolTipStrings[idx] = infoToolTipStrings[idx - 1];
                }
                infoToolTipStrings[0] = newTxt;
            }
            InfoToolTip_ShowInfo(showOnlyLatest);
        }

        /// <summary>
        /// Builds the tooltip text. With showOnlyLatest it contains only slot 0, with no prefix.
        /// Otherwise it lists every non-empty slot, one per line, with the newest prefixed by an
        /// arrow and older ones indented by four spaces. Empty slots are skipped, and nothing is
        /// shown when all slots are empty.
        /// </summary>
        private void InfoToolTip_ShowInfo(bool showOnlyLatest)
        {
            //Ecriture des infos dans tooltip
            int nb_str = infoToolTipStrings.Length;
            if (showOnlyLatest)
            {
                nb_str = 1;
            }

            string str = "";
            for (int i = 0; i < nb_str; i++)
            {
                if (infoToolTipStrings[i] != "")
                {
                    if (i == 0)
                    {
                        if (!showOnlyLatest)
                        {
                            str += "→ ";
                        }
                    }
                    else
                    {
                        str += "    ";
                    }
                    str += infoToolTipStrings[i] + Environment.NewLine;
                }
            }
            if (str != "")
            {
                // The tooltip is anchored to whichever of the plot or the waterfall is visible and
                // stays up for 5000 ms; if neither is visible, nothing appears.
                if (plotter1.Visible == true)
                {
                    infoToolTip.Show(str, plotter1, 10, 10, 5000);
                }
                else if (evrivexWaterfall1.Visible == true)
                {
                    infoToolTip.Show(str, evrivexWaterfall1, FREQ_SETTINGS_LIST_LENGTH, 10, 5000);
                }
            }
        }

        /// <summary>
        /// Maps a frequency in Hz to an X coordinate of plotter1 by linear interpolation across the
        /// visible band. Bins are SamplingFrequency/16384 wide, and the band runs from bin
        /// StartSpectrumIdx to bin StopSpectrumIdx, with bin 0 at LO minus half the sampling rate.
        /// Example: 163840 Hz sampling gives 10 Hz bins; with LO 7000000 and StartSpectrumIdx 1638
        /// the band starts at 7000000 - 81920 + 16380 = 6934460 Hz, which maps to XStart.
        /// </summary>
        private double CalcPoint(double Freq)
        {
            double PointCalculated = 0;
            
            double delta = (SamplingFrequency / 16384d);
            double startTuningBand = HwFlux.UI_LoFreq - SamplingFrequency / 2 + StartSpectrumIdx * delta;
            double stopTuningBand = HwFlux.UI_LoFreq - SamplingFrequency / 2 + StopSpectrumIdx * delta;
            PointCalculated = plotter1.XStart + (Freq - startTuningBand) / (stopTuningBand - startTuningBand) * (plotter1.XStop - plotter1.XStart);
                      
            return PointCalculated;
        }

        /// <summary>
        /// Converts a mouse X pixel to an index into the full 16384-bin spectrum, not the zoomed
        /// trace, via CalcFreqFromPlot, which clamps the pixel inside the plot borders. The index
        /// counts bins from LO minus half the sampling rate and is rounded to nearest. The method
        /// returns true whenever CalcFreqFromPlot does, which is on every call.
        /// </summary>
        private bool GetSpectrVectorIdx(int x, ref int idx)
        {
            bool ok = false;           
            
            Int64 freq = 0;
            idx = -1;
            int x_ = x;
            if (x_ > plotter1.bound_right)
            {
                x_ = plotter1.bound_right;
            }
            if (x_ < plotter1.BorderLeft)
            {
                x_ = plotter1.BorderLeft;
            }
            if (CalcFreqFromPlot(x, ref freq))
            {
                double delta = (SamplingFrequency / 16384d);
                Int32 startTuningBand = Convert.ToInt32(HwFlux.UI_LoFreq - SamplingFrequency / 2);
                double fr_ = ((double)freq -(double)startTuningBand) / delta;
                idx = Convert.ToInt32( fr_);
                ok = true;
            }

            return ok;
        }

        /// <summary>
        /// Returns the full-spectrum bin that holds freq: (freq - (LO - Fs/2)) / binWidth, rounded
        /// to nearest with ties to even. The LO itself lands on bin 8192, the middle of 16384 bins,
        /// because (Fs/2)/(Fs/16384) = 8192. Nothing is clamped, so a frequency outside the sampled
        /// band gives an index below 0 or above 16383.
        /// </summary>
        private int GetIdxFromFreq(Int64 freq)
        {
            int idx = 0;

            double delta = (SamplingFrequency / 16384d);
            Int64 startTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SamplingFrequency / 2);
            double fr_ = ((double)freq - (double)startTuningBand) / delta;
            idx = Convert.ToInt32(fr_);
            
            return idx;
        }

        /// <summary>
        /// Returns the index into plotter1's trace for freq. The visible band is split into
        /// Trace1Length-1 equal steps, so the band start gives 0 and the band stop gives
        /// Trace1Length-1. A value that does not fit an int makes Convert.ToInt32 throw
        /// OverflowException and becomes 0, and negative values are clamped to 0. Indices past the
        /// last trace point are returned unchanged.
        /// </summary>
        private int GetPlotIdxFromFreq(Int64 freq)
        {
            int idx = 0;

            double delta = (SamplingFrequency / 16384d);
            double startTuningBand = HwFlux.UI_LoFreq - SamplingFrequency / 2 + StartSpectrumIdx * delta;
            double stopTuningBand = HwFlux.UI_LoFreq - SamplingFrequency / 2 + StopSpectrumIdx * delta;
            delta = (stopTuningBand - startTuningBand) / (plotter1.Trace1Length - 1);
            double fr_ = ((double)freq - startTuningBand) / delta;
            try
            {
                idx = Convert.ToInt32(fr_);
            }
            catch
            {
                idx = 0;
            }

            if (idx < 0)
            {
                idx = 0;
            }

            return idx;
        }

        /// <summary>
        /// Same trace-index mapping as GetPlotIdxFromFreq, but it uses the StartFreq and StopFreq
        /// already stored in plotter1, which SetStartStopPlot last set. The result is not clamped.
        /// </summary>
        private int GetPlotIdxStat(Int64 stat_freq)
        {
            int idx = 0;

            double delta = (plotter1.StopFreq - plotter1.StartFreq) / (plotter1.Trace1Length - 1);
            double fr_ = (stat_freq - plotter1.StartFreq) / delta;
            idx = Convert.ToInt32(fr_);

            return idx;
        }

        /**
        * \brief Metod for the compute of the index of the data vector to plot in according of the position x of the mouse pointer in the plotter.
        * \param x:           the position x of the mouse pointer in the plotter
        * \param idx:         the index of the vector of the data to plot.
        * \return bool: true if the index has been computed.
        */
        private bool GetPlotVectorIdx(int x, ref int idx)
        {
            bool ok = false;

            Int64 freq = 0;

            idx = -1;
            // The pixel is clamped to the plot borders and converted to Hz, and that frequency is
            // then mapped onto the Trace1Length points of the visible band. The band edges are
            // rounded to whole Hz first, just as in CalcFreqFromPlot, so a clamped pixel yields an
            // index from 0 to Trace1Length-1.
            int x_ = x;
            if (x_ > plotter1.bound_right)
            {
                x_ = plotter1.bound_right;
            }
            if (x_ < plotter1.BorderLeft)
            {
                x_ = plotter1.BorderLeft;
            }
            if (CalcFreqFromPlot(x_, ref freq))
            {

                double delta = (SamplingFrequency / 16384d);
                Int64 startTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SamplingFrequency / 2 + StartSpectrumIdx * delta);
                Int64 stopTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SamplingFrequency / 2 + StopSpectrumIdx * delta);
                delta = (stopTuningBand - startTuningBand) / (plotter1.Trace1Length - 1d);
                double fr_ = ((double)freq - (double)startTuningBand) / delta;
                idx = Convert.ToInt32( fr_);

                ok = true;                
            }

            return ok;
        }

        /// <summary>
        /// Maps a pixel to Hz by linear interpolation between the visible band edges, rounded to
        /// whole Hz: BorderLeft gives the band start and bound_right gives the band stop. Pixels
        /// outside are pulled one pixel inside the border, the cast truncates toward zero, and the
        /// method always returns true. Example: for a band of 6934460 to 7065540 Hz (span 131080),
        /// the pixel halfway between the borders gives 6934460 + 65540 = 7000000.
        /// </summary>
        private bool CalcFreqFromPlot(int x, ref Int64 freq)
        {
            freq = 0;
            bool ok = false;
            double delta = (SamplingFrequency / 16384d);
            Int64 startTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SamplingFrequency / 2 + StartSpectrumIdx * delta);
            Int64 stopTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SamplingFrequency / 2 + StopSpectrumIdx * delta);
            if (x < plotter1.BorderLeft)
            {
                x = plotter1.BorderLeft + 1;
            }
            if (x > plotter1.bound_right)
            {
                x = plotter1.bound_right - 1;
            }
            freq = (Int64)((double)startTuningBand + (double)(stopTuningBand - startTuningBand) * (double)(x - plotter1.BorderLeft) / (double)(plotter1.bound_right - plotter1.BorderLeft));
            ok = true;
            return ok;
        }

        /// <summary>
        /// Inverse of GetIdxFromFreq using 32-bit ints: bin 0 gives LO - Fs/2 and bin 8192 gives
        /// the LO. The band start and the result must fit in an int, or Convert.ToInt32 throws
        /// OverflowException.
        /// </summary>
        private int CalcFreqFromIdx(int idx)
        {
            int freq = 0;

            double delta = (SamplingFrequency / 16384d);
            int startTuningBand = Convert.ToInt32(HwFlux.UI_LoFreq - SamplingFrequency / 2);
            freq = Convert.ToInt32(startTuningBand + idx * delta);

            return freq;
        }


        /// <summary>
        /// Inverse of GetPlotIdxFromFreq: trace index 0 maps to the visible band start and
        /// Trace1Length-1 maps to its stop, both rounded to whole Hz. FindMkFrequency calls it once
        /// for every trace point.
        /// </summary>
        private Int64 CalcFreqFromPlotIdx(int idx)
        {
            Int64 freq = 0;

            double delta = (SamplingFrequency / 16384d);
            Int64 startTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SamplingFrequency / 2 + StartSpectrumIdx * delta);
            Int64 stopTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SamplingFrequency / 2 + StopSpectrumIdx * delta);
            delta = (stopTuningBand - startTuningBand) / (plotter1.Trace1Length - 1d);
            freq = Convert.ToInt64(startTuningBand + idx * delta);

            return freq;
        }

        /// <summary>
        /// Recomputes notch n's offset from the LO and decides whether the notch can stay on. The
        /// notch, plus half its bandwidth, must fit inside ±DisplSpectrumBW/2 around the LO. If it
        /// fits, the offset is stored in UI_Notch1DeltaL or UI_Notch2DeltaL and the enabled flag
        /// follows the matching Active flag; otherwise the notch and its curve are switched off and
        /// the stored offset keeps its previous value. Example: a 100000 Hz display with a 1000 Hz
        /// notch allows offsets from -49500 to 49500 Hz. Any n other than 1 or 2 does nothing.
        /// </summary>
        private void CalcNotchDelta(int n)
        {
            if (n == 1)
            {
                Int64 temp = Convert.ToInt64(HwFlux.UI_Notch1FreqL - HwFlux.UI_LoFreq);

                if (temp < (-DisplSpectrumBW / 2 + HwFlux.UI_Notch1BW / 2))
                {
                    temp = (-DisplSpectrumBW / 2 + HwFlux.UI_Notch1BW / 2);
                    HwFlux.UI_Notch1Enabled = false;
                    plotter1.Notch1CurveEnabled = false;
                }
                else
                {
                    if (temp > (DisplSpectrumBW / 2 - HwFlux.UI_Notch1BW / 2))
                    {
                        temp = (DisplSpectrumBW / 2 - HwFlux.UI_Notch1BW / 2);
                        HwFlux.UI_Notch1Enabled = false;
                        plotter1.Notch1CurveEnabled = false;
                    }
                    else
                    {
                        HwFlux.UI_Notch1DeltaL = temp;
                        HwFlux.UI_Notch1Enabled = HwFlux.UI_Notch1Active;
                        plotter1.Notch1CurveEnabled = viewNotch1ToolStripMenuItem.Checked && HwFlux.UI_Notch1Active;
                    }
                }
            }

            // Notch 2 follows the same rules, using its own frequency, bandwidth and flags.
            if (n == 2)
            {
                Int64 temp = Convert.ToInt64(HwFlux.UI_Notch2FreqL - HwFlux.UI_LoFreq);

                if (temp < (-DisplSpectrumBW / 2 + HwFlux.UI_Notch2BW / 2))
                {
                    temp = (-DisplSpectrumBW / 2 + HwFlux.UI_Notch2BW / 2);
                    HwFlux.UI_Notch2Enabled = false;
                    plotter1.Notch2CurveEnabled = false;
                }
                else
                {
                    if (temp > (DisplSpectrumBW / 2 - HwFlux.UI_Notch2BW / 2))
                    {
                        temp = (DisplSpectrumBW / 2 - HwFlux.UI_Notch2BW / 2);
                        HwFlux.UI_Notch2Enabled = false;
                        plotter1.Notch2CurveEnabled = false;
                    }
                    else
                    {
                        HwFlux.UI_Notch2DeltaL = temp;
                        HwFlux.UI_Notch2Enabled = HwFlux.UI_Notch2Active;
                        plotter1.Notch2CurveEnabled = viewNotch2ToolStripMenuItem.Checked && HwFlux.UI_Notch2Active;
                    }
                }
            }
        }

        /** \brief: This function corrects plotter1.Xoffset after a forced plot zooming */
        private int RestorePlotLimit()
        {
            plotter1.Xoffset = 0;

            return 0;
        }

        /// <summary>
        /// Steps one preset up ZoomPresetVector when incr is above 0, or one down when incr is 0 or
        /// less, stopping at either end. It then shows a window of that preset's bin count centred
        /// on the active receiver's tuning bin. Preset 0 means no zoom and is handled by ResetZoom.
        /// Each window edge is clamped to its hidden margin separately, so near a margin the window
        /// gets narrower instead of shifting.
        /// </summary>
        public void ZoomPreset(int incr)
        {
            int DispStartSpectrumIdx = 0;
            int DispStopSpectrumIdx = 0;

            Double spectrBwPercent_dbl = Convert.ToDouble(SpectrBwPercent);

            // The hidden margin on each side is half the share of the 16384 bins that
            // SpectrBwPercent leaves out: 90 % gives 16384 × 0.05 = 819.2, truncated to 819.
            Double startEmpty_dbl = 16384d * ((100d - spectrBwPercent_dbl) / (2 * 100d));

            int empty_start = (int)startEmpty_dbl;
            int empty_end = SPECTRUM_POINT - (int)startEmpty_dbl;

            if (incr > 0)
            {
                // Incrementing only while the index is at most Length-2 means the index can reach
                // the last entry but never pass it.
                if (ZoomPresetIdx <= ZoomPresetVector.Length - 2)
                {
                    ZoomPresetIdx++;
                }                
            }
            else
            {
                if (ZoomPresetIdx >= 1)
                {
                    ZoomPresetIdx--;
                }
            }

            if (ZoomPresetIdx == 0)
            {
                ResetZoom();
            }
            else
            {
                // Example: an 800-bin preset with the tuning frequency at bin 8192 gives bins 7792
                // to 8592.
                int span_div2 = ZoomPresetVector[ZoomPresetIdx] / 2;
                int idx_mid = GetIdxFromFreq(ActiveRx.UI_TuningFreq);

                DispStartSpectrumIdx = idx_mid - span_div2;
                if (DispStartSpectrumIdx < empty_start)
                {
                    DispStartSpectrumIdx = empty_start;
                }

                DispStopSpectrumIdx = idx_mid + span_div2;
                if (DispStopSpectrumIdx > empty_end)
                {
                    DispStopSpectrumIdx = empty_end;
                }

                StartZoomIdx = DispStartSpectrumIdx;
                StopZoomIdx = DispStopSpectrumIdx;

                SetZoom();

                SetPlotWaterfallForResize();
            }
            // Zooming changes what each trace point covers, so the persistence buffer is refilled
            // with -150, which drops its accumulated history.
            if (PlotPersistance == true)
            {
                for (int i = 0; i < YdataPersistance.Length; i++)
                {
                    YdataPersistance[i] = -150;
                }
            }
        }


        /// <summary>
        /// Returns the label of an enabled AM band that contains freq (bounds inclusive), or an
        /// empty string if none does. The loop does not stop at a match, so when enabled bands
        /// overlap, the last one in RadioAmBandList wins.
        /// </summary>
        private string RadioAmString(Int64 freq)
        {
            string Station = "";
            
            foreach (RadioAmBand ram in RadioAmBandList)
            {
                if ((freq >= ram.StartFreq) && (freq <= ram.StopFreq) && (ram.Enabled))
                {
                    Station = ram.Label;
                }
            }

            return Station;
        }

        /// <summary>
        /// Returns the list index of the first enabled band that contains freq (bounds inclusive),
        /// or -1 if none does. With overlapping bands this can differ from the band that
        /// RadioAmString names.
        /// </summary>
        private int TuningInRadioAmBand(Int64 freq)
        {
            int ret = -1;
            for (int i = 0; i < RadioAmBandList.Count; i++)
            {
                RadioAmBand ram = RadioAmBandList[i];
                if ((freq >= ram.StartFreq) && (freq <= ram.StopFreq) && (ram.Enabled))
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// Pushes the visible frequency range to plotter1, the waterfall and, if active, the web
        /// plotter. Normally the range covers bins StartSpectrumIdx to StopSpectrumIdx around freq;
        /// in audio playback it is a fixed 0 to 24000 Hz axis with no AM band label.
        /// SetPlotGridStep reads plotter1.StartFreq and StopFreq, so it must run after they are
        /// set, and XdivString must come after it because it reads the new FreqGridStep.
        /// </summary>
        private void SetStartStopPlot(Int64 freq, bool PlayAudioMode)
        {
            if (!PlayAudioMode)
            {
                double deltaSpectrum = (SamplingFrequency / 16384d);
                double startTuningBand = freq - SamplingFrequency / 2 + StartSpectrumIdx * deltaSpectrum;
                double stopTuningBand = freq - SamplingFrequency / 2 + StopSpectrumIdx * deltaSpectrum;
                plotter1.XStop = plotter1.Trace1Length - 1;
                plotter1.StartFreq = startTuningBand;
                plotter1.StopFreq = stopTuningBand;

                plotter1.SpanString = "Span " + FormatFreqValue((Int64)(stopTuningBand - startTuningBand));
                SetPlotGridStep();

                plotter1.XdivString = FormatFreqValue((Int64)plotter1.FreqGridStep) + "/div";
                plotter1.RedrawGrid();
                plotter1.Refresh();
                SetMousePosTolerance();

                plotter1.RadioAmBandString = RadioAmString(HwFlux.UI_LoFreq);

                // The band containing the LO frequency, or -1 when there is none, is passed on to
                // SelectPresetButton.
                SelectPresetButton(TuningInRadioAmBand(HwFlux.UI_LoFreq));
            }
            else
            {
                double startTuningBand = 0;
                double stopTuningBand = 24000;
                plotter1.XStop = plotter1.Trace1Length - 1;
                plotter1.StartFreq = startTuningBand;
                plotter1.StopFreq = stopTuningBand;

                plotter1.SpanString = "Span " + FormatFreqValue((Int64)(stopTuningBand - startTuningBand));
                SetPlotGridStep();

                plotter1.XdivString = FormatFreqValue((Int64)plotter1.FreqGridStep) + "/div";
                plotter1.RedrawGrid();
                plotter1.Refresh();
                SetMousePosTolerance();

                plotter1.RadioAmBandString = "";

                // Looking up frequency -1 finds no band unless an enabled band covers -1, so
                // normally -1 is passed on.
                SelectPresetButton(TuningInRadioAmBand(-1));
            }

            // After either branch the waterfall copies its limits from plotter1, so both views
            // share one frequency axis.
            evrivexWaterfall1.StartFreq = plotter1.StartFreq;
            evrivexWaterfall1.StopFreq = plotter1.StopFreq;

            if (WebControlActive == true)
            {
                SetStartStopWebPlot(freq, PlayAudioMode);
            }
        }

        /// <summary>
        /// Same range computation as SetStartStopPlot, applied to plotterWeb, but without redraw,
        /// band label or mouse tolerance. The span and grid-step strings are formatted through int
        /// casts, and SetPlotWebGridStep must run after the limits are set because it reads them.
        /// </summary>
        private void SetStartStopWebPlot(Int64 freq, bool PlayAudioMode)
        {
            if (!PlayAudioMode)
            {
                double deltaSpectrum = (SamplingFrequency / 16384d);
                double startTuningBand = freq - SamplingFrequency / 2 + StartSpectrumIdx * deltaSpectrum;
                double stopTuningBand = freq - SamplingFrequency / 2 + StopSpectrumIdx * deltaSpectrum;

                plotterWeb.XStop = plotterWeb.Trace1Length - 1;
                plotterWeb.StartFreq = startTuningBand;
                plotterWeb.StopFreq = stopTuningBand;

                plotterWeb.SpanString = "Span " + FormatFreqValue((int)(stopTuningBand - startTuningBand));
                SetPlotWebGridStep();

                plotterWeb.XdivString = FormatFreqValue((int)plotterWeb.FreqGridStep) + "/div";
            }
            else
            { 
                double startTuningBand = 0;
                double stopTuningBand = 24000;
                plotterWeb.XStop = plotterWeb.Trace1Length - 1;
                plotterWeb.StartFreq = startTuningBand;
                plotterWeb.StopFreq = stopTuningBand;

                plotterWeb.SpanString = "Span " + FormatFreqValue((int)(stopTuningBand - startTuningBand));
                SetPlotWebGridStep();

                plotterWeb.XdivString = FormatFreqValue((int)plotterWeb.FreqGridStep) + "/div";
            }
        }


        /// <summary>
        /// Applies StartZoomIdx and StopZoomIdx as the visible bins and refreshes everything that
        /// depends on them. datalength reduces to StopSpectrumIdx - StartSpectrumIdx + 1, and
        /// Plot_r is the number of spectrum bins per trace point. For example, bins 7792 to 8592
        /// give 801, which over a 1024-point trace is about 0.78.
        /// </summary>
        private void SetZoom()
        {
            StartSpectrumIdx = StartZoomIdx;
            StopSpectrumIdx = StopZoomIdx;

            int datalength = Ydata.Length - StartSpectrumIdx - (Ydata.Length - 1 - StopSpectrumIdx);
            Plot_r = (double)datalength / (double)plotter1.Trace1Length;
            UpdateTuningFreqLabel(ActiveRx.UI_TuningFreq);
            
            // freqScrollBar2's inner range is set in Hz from full-spectrum bins, while
            // freqScrollBar3 gets the zoom span and its midpoint.
            freqScrollBar2.InnerStart = CalcFreqFromIdx(StartSpectrumIdx);
            freqScrollBar2.InnerStop = CalcFreqFromIdx(StopSpectrumIdx);
            freqScrollBar2.Refresh();
            freqScrollBar3.DisplSpan = CalcFreqFromIdx(StopZoomIdx) - CalcFreqFromIdx(StartZoomIdx);
            freqScrollBar3.DisplValue = CalcFreqFromIdx(StartZoomIdx) + freqScrollBar3.DisplSpan / 2;
            SetPlotGridStep();

            // The reset and pan buttons are shown while a zoom is applied; ResetZoom hides them
            // again.
            btnResetZoom.Visible = true;

            btnPanLeft.Visible = true;
            btnPanRight.Visible = true;

            // Writes the new visible range to plotter1 and the waterfall and recomputes the grid
            // step from it.
            SetStartStopPlot(HwFlux.UI_LoFreq, false);

            if ((labelDisplayMode == LabelsDisplayModes.MousePos) || (labelDisplayMode == LabelsDisplayModes.FreqRange))
                SetAllPlotStat();

            // Raised here and in ResetZoom whenever the visible range changes.
            ResetMaxHoldFlag = true;
        }

        /// <summary>
        /// Chooses the spacing of the frequency grid as about one eighth of the visible span,
        /// snapped to the nearest entry of ZoomFreqGridStepPresetVect; the search needs that vector
        /// in ascending order. A value exactly halfway between two entries takes the smaller one.
        /// Below the first entry the first is used, at or above the last the last is used, and the
        /// result is capped at DefaultFreqGridStep. Example: a 100000 Hz span gives 12500; between
        /// entries 10000 and 20000 the distances are 2500 and 7500, so 10000 is chosen.
        /// </summary>
        private double SetPlotGridStep()
        {
            double freqGridStep = (plotter1.StopFreq - plotter1.StartFreq) / 8;

            for (int idx = 0; idx < ZoomFreqGridStepPresetVect.Length - 1; idx++)
            {
                if (freqGridStep < ZoomFreqGridStepPresetVect[0])
                {
                    freqGridStep = ZoomFreqGridStepPresetVect[0];
                    break;
                }
                else if (freqGridStep >= ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1])
                {
                    freqGridStep = ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1];
                    break;
                }
                else
                {
                    if ((freqGridStep >= ZoomFreqGridStepPresetVect[idx]) && (freqGridStep < ZoomFreqGridStepPresetVect[idx + 1]))
                    {
                        double delta1 = (freqGridStep - ZoomFreqGridStepPresetVect[idx]);
                        double delta2 = (ZoomFreqGridStepPresetVect[idx + 1] - freqGridStep);
                        if (delta1 <= delta2)
                        {
                            freqGridStep = ZoomFreqGridStepPresetVect[idx];
                            break;
                        }
                        else
                        {
                            freqGridStep = ZoomFreqGridStepPresetVect[idx + 1];
                            break;
                        }
                    }
                }
            }

            if (freqGridStep > DefaultFreqGridStep)
            {
                // The int cast truncates the cap to a whole number of Hz.
                freqGridStep = (int)DefaultFreqGridStep;
            }

            plotter1.FreqGridStep = freqGridStep;

            // freqScrollBar3 puts a label at every grid step and a tick at half a step, using
            // integer division. Its Precision rises as the step shrinks: 0 from 1000 Hz up, 1 from
            // 100, 2 from 10 and 3 below 10.
            freqScrollBar3.LabelStep = (int)freqGridStep;
            freqScrollBar3.TickStep = (int)freqGridStep / 2;

            if (freqGridStep >= 1000.0)
            {
                freqScrollBar3.Precision = 0;
            }
            if ((freqGridStep < 1000) && (freqGridStep >= 100.0))
            {
                freqScrollBar3.Precision = 1;
            }
            if ((freqGridStep < 100.0) && (freqGridStep >= 10.0))
            {
                freqScrollBar3.Precision = 2;
            }
            if (freqGridStep < 10)
            {
                freqScrollBar3.Precision = 3;
            }

            freqScrollBar3.Refresh();

            // The web plotter's grid is recomputed from its own limits, not from this result.
            if (WebControlActive == true)
                SetPlotWebGridStep();

            return freqGridStep;
        }

        /// <summary>
        /// Same snapping and capping as SetPlotGridStep, applied to plotterWeb's own StartFreq and
        /// StopFreq; no scrollbar is touched.
        /// </summary>
        private double SetPlotWebGridStep()
        {
            double freqGridStep = (plotterWeb.StopFreq - plotterWeb.StartFreq) / 8;

            for (int idx = 0; idx < ZoomFreqGridStepPresetVect.Length - 1; idx++)
            {
                if (freqGridStep < ZoomFreqGridStepPresetVect[0])
                {
                    freqGridStep = ZoomFreqGridStepPresetVect[0];
                    break;
                }
                else if (freqGridStep >= ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1])
                {
                    freqGridStep = ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1];
                    break;
                }
                else
                {
                    if ((freqGridStep >= ZoomFreqGridStepPresetVect[idx]) && (freqGridStep < ZoomFreqGridStepPresetVect[idx + 1]))
                    {
                        double delta1 = (freqGridStep - ZoomFreqGridStepPresetVect[idx]);
                        double delta2 = (ZoomFreqGridStepPresetVect[idx + 1] - freqGridStep);
                        if (delta1 <= delta2)
                        {
                            freqGridStep = ZoomFreqGridStepPresetVect[idx];
                            break;
                        }
                        else
                        {
                            freqGridStep = ZoomFreqGridStepPresetVect[idx + 1];
                            break;
                        }
                    }
                }
            }

            if (freqGridStep > DefaultFreqGridStep)
            {
                freqGridStep = (int)DefaultFreqGridStep;
            }
            plotterWeb.FreqGridStep = freqGridStep;

            return freqGridStep;
        }


        /// <summary>
        /// Jumps straight to preset_idx, which must be a valid index into ZoomPresetVector, and
        /// applies it with the same centred and clamped window as ZoomPreset. Unlike ZoomPreset, it
        /// neither calls SetPlotWaterfallForResize nor clears the persistence buffer.
        /// </summary>
        private void ResetZoomPreset(int preset_idx)
        {
            int dispStartSpectrumIdx = 0;
            int dispStopSpectrumIdx = 0;

            Double spectrBwPercent_dbl = Convert.ToDouble(SpectrBwPercent);

            Double startEmpty_dbl = 16384d * ((100d - spectrBwPercent_dbl) / (2 * 100d));

            int empty_start = (int)startEmpty_dbl;
            int empty_end = SPECTRUM_POINT - (int)startEmpty_dbl;

            ZoomPresetIdx = preset_idx;

            if (ZoomPresetIdx == 0)
            {
                ResetZoom();
            }
            else
            {
                int span_div2 = ZoomPresetVector[ZoomPresetIdx] / 2;
                int idx_mid = GetIdxFromFreq(ActiveRx.UI_TuningFreq);

                dispStartSpectrumIdx = idx_mid - span_div2;
                if (dispStartSpectrumIdx < empty_start)
                {
                    dispStartSpectrumIdx = empty_start;
                }

                dispStopSpectrumIdx = idx_mid + span_div2;
                if (dispStopSpectrumIdx > empty_end)
                {
                    dispStopSpectrumIdx = empty_end;
                }

                StartZoomIdx = dispStartSpectrumIdx;
                StopZoomIdx = dispStopSpectrumIdx;

                SetZoom();
            }

            if ((labelDisplayMode == LabelsDisplayModes.MousePos) || (labelDisplayMode == LabelsDisplayModes.FreqRange))
                SetAllPlotStat();
        }



        /// <summary>
        /// Returns to the full visible band, meaning the bins between the two hidden margins, and
        /// sets preset 0. Here Plot_r divides by the length of plotter1.Ydata1. freqScrollBar2's
        /// inner range becomes LO ± DisplSpectrumBW/2, freqScrollBar3 shows its real span and value
        /// again, and the reset and pan buttons are hidden.
        /// </summary>
        private void ResetZoom()
        {
            Double spectrBwPercent_dbl = Convert.ToDouble(SpectrBwPercent);

            Double startEmpty_dbl = 16384d * ((100d - spectrBwPercent_dbl) / (2 * 100d));

            StartSpectrumIdx = (int)startEmpty_dbl;
            StopSpectrumIdx = SPECTRUM_POINT - (int)startEmpty_dbl;

            ZoomPresetIdx = 0;
            int datalength = Ydata.Length - StartSpectrumIdx - (Ydata.Length - 1 - StopSpectrumIdx);
            Plot_r = (double)datalength / (double)plotter1.Ydata1.Length;
            freqScrollBar2.InnerStart = HwFlux.UI_LoFreq - DisplSpectrumBW / 2;
            freqScrollBar2.InnerStop = HwFlux.UI_LoFreq + DisplSpectrumBW / 2;
            freqScrollBar2.Refresh();
            freqScrollBar3.DisplSpan = freqScrollBar3.RealSpan;
            freqScrollBar3.DisplValue = freqScrollBar3.RealValue;
            SetPlotGridStep();
            UpdateTuningFreqLabel(ActiveRx.UI_TuningFreq);
            btnResetZoom.Visible = false;

            btnPanLeft.Visible = false;
            btnPanRight.Visible = false;

            SetStartStopPlot(HwFlux.UI_LoFreq, false);

            SetPlotWaterfallForResize();

            if ((labelDisplayMode == LabelsDisplayModes.MousePos) || (labelDisplayMode == LabelsDisplayModes.FreqRange))
                SetAllPlotStat();

            ResetMaxHoldFlag = true;
        }


        /// <summary>
        /// Pans the zoom window by one eighth of its width (integer division) without changing that
        /// width: incr above 0 moves it right, anything else moves it left. If the leading edge
        /// would cross its margin, it is clamped there and the other edge is placed one width away.
        /// Example: the window 7792 to 8592 (width 800) panned right becomes 7892 to 8692.
        /// </summary>
        private void ScrollZoom(int incr)
        {
            int div = 8;

            int difSpectrumIdx = StopZoomIdx - StartZoomIdx;

            int new_startSpectrumIdx = 0;
            int new_stopSpectrumIdx = 0;

            double empty_width = 16384d * ((100d - SpectrBwPercent) / (2 * 100d));

            // Limits are the same hidden side margins as in ZoomPreset.
            // Example: 80 % gives a start limit of 1638 and a stop limit of SPECTRUM_POINT - 1638.
            int max_stopzoomIdx = SPECTRUM_POINT - (int)(empty_width);
            int min_startzoomIdx = (int)(empty_width);

            if (incr > 0)
            {
                new_stopSpectrumIdx = StopZoomIdx + difSpectrumIdx / div;
                if (new_stopSpectrumIdx > max_stopzoomIdx)
                {
                    new_stopSpectrumIdx = max_stopzoomIdx;
                }
                new_startSpectrumIdx = new_stopSpectrumIdx - difSpectrumIdx;
            }
            else
            {
                new_startSpectrumIdx = StartZoomIdx - difSpectrumIdx / div;
                if (new_startSpectrumIdx < min_startzoomIdx)
                {
                    new_startSpectrumIdx = min_startzoomIdx;
                }
                new_stopSpectrumIdx = new_startSpectrumIdx + difSpectrumIdx;
            }

            StartZoomIdx = new_startSpectrumIdx;
            StopZoomIdx = new_stopSpectrumIdx;

            SetZoom();
        }

        /// <summary>
        /// Snaps marker mkId (1 or 2) to the trace point nearest the click P on screen. Only trace
        /// points whose frequency lies between those of the pixels 10 to the left and 10 to the
        /// right of P are considered, up to FREQ_SETTINGS_LIST_LENGTH of them. The points come from
        /// the max-hold trace when MaxHoldActive is set and from the live trace otherwise.
        /// </summary>
        private void FindMkFrequency(System.Drawing.Point P, int mkId)
        {
            Int64 startspan = 0;
            Int64 stopspan = 0;
            double[] ydata;


            Int64 freq = 0;
            Point markerPoint = new Point(P.X - 10, 26);
            Point marker2Point = new Point(P.X + 10, 26);
            // stopspan receives the frequency at P.X - 10 and startspan the one at P.X + 10, so
            // the window test below is stopspan <= freq <= startspan. The Y value 26 plays no
            // part.
            CalcFreqFromPlot(marker2Point.X, ref startspan);
            CalcFreqFromPlot(markerPoint.X, ref stopspan);

            Point[] markersData = new Point[FREQ_SETTINGS_LIST_LENGTH];
            double[] markersDeltaPoint = new double[FREQ_SETTINGS_LIST_LENGTH];
            double[] markersFreq = new double[FREQ_SETTINGS_LIST_LENGTH];
            double[] markersFreqValues = new double[FREQ_SETTINGS_LIST_LENGTH];
            int i = 0;

            if (MaxHoldActive)
            {
                ydata = plotter1.YdataMH;
            }
            else
            {
                ydata = plotter1.Ydata1;
            }
            for (int j = 0; j < plotter1.Trace1Length && i < FREQ_SETTINGS_LIST_LENGTH; j++)
            {
                freq = CalcFreqFromPlotIdx(j);
                if (freq >= stopspan && freq <= startspan)
                {
                    markersFreq[i] = freq;
                    markersFreqValues[i] = ydata[j];
                    markersData[i] = plotter1.CalculatePoint(plotter1.Xdata1[j], ydata[j]);

                    // Squared pixel distance between the point as drawn and the click; comparing
                    // distances does not need the square root.
                    markersDeltaPoint[i] = Math.Pow(markersData[i].X - P.X, 2) + Math.Pow(markersData[i].Y - P.Y, 2);
                    i++;
                }
            }

            double closestPoint = markersDeltaPoint[0];
            int closestPointIndex = 0;

            // A point must be strictly closer to win, so on ties the one found first, with the
            // lowest trace index, is kept.
            for (int j = 0; j < i; j++)
            {
                if (markersDeltaPoint[j] < closestPoint)
                {
                    closestPoint = markersDeltaPoint[j];
                    closestPointIndex = j;
                }
            }

            // The chosen frequency is stored on HwFlux and converted back to a trace index for
            // plotter1; any mkId other than 1 or 2 changes nothing.
            switch (mkId)
            {
                case 1:
                    HwFlux.Mk1Freq = (Int64)markersFreq[closestPointIndex];
                    HwFlux.Mk1Index = GetPlotIdxFromFreq(HwFlux.Mk1Freq);
                    plotter1.Mk1Index = HwFlux.Mk1Index;
                    break;

                case 2:
                    HwFlux.Mk2Freq = (Int64)markersFreq[closestPointIndex];
                    HwFlux.Mk2Index = GetPlotIdxFromFreq(HwFlux.Mk2Freq);
                    plotter1.Mk2Index = HwFlux.Mk2Index;
                    break;
            }
        }



    }
}
