/*
 * Handles the form's zoom, Y-scale, audio-filter, volume and waterfall mouse events. Zoom buttons
 * and settings menu items forward to helper methods or to auxFormIntClass, and most button
 * handlers turn any exception into a warning box. CustomAutoScale and SetDefaultScale set the Y
 * range of one of six plotters, chosen by an index from 0 to 5. The volume controls and the
 * RxIfVolInfo passed to SetVolInfo mirror each other, and EnableUpdateMainControl stops changes
 * from echoing back while the controls are being filled. The waterfall mouse-move handler finds
 * which filter edge is under the pointer and picks a cursor; while a drag is active it turns the
 * pointer position into new audio or bandwidth filter limits.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class AuxForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passes a step of -1 to ZoomPreset. The try/catch keeps an exception from escaping the
        /// click handler and shows its message and stack trace in a warning box instead.
        /// </summary>
        private void btnZoomM_Click(object sender, EventArgs e)
        {
            try
            {
                ZoomPreset(-1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same as the minus button, with a step of +1.
        /// </summary>
        private void btnZoomP_Click(object sender, EventArgs e)
        {
            try
            {
                ZoomPreset(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Calls ResetZoom under the same warning-box guard as the zoom buttons.
        /// </summary>
        private void btnResetZoom_Click(object sender, EventArgs e)
        {
            try
            {
                ResetZoom();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void evrivexWaterfall1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// ExtWindowOpen stays true for as long as the graph setup call runs. The waterfall
        /// mouse-move handler checks this flag and ignores pointer movement during that time.
        /// </summary>
        private void displaySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExtWindowOpen = true;
            auxFormIntClass.mainControlOpenGraphSetupForm();
            ExtWindowOpen = false;
        }

        /// <summary>
        /// Sets the Y range of the plotter picked by plot (0 to 5 for plotter1 to plotter6; any
        /// other value changes nothing) to a fixed 140-wide window starting near the lowest sample
        /// in Ydata1. The R pair and the plain pair of limits get the same values, and then
        /// RedrawGrid repaints.
        /// </summary>
        private void CustomAutoScale(int plot)
        {
            int pl;
            // min starts at 1000. If no sample passes the filter below, the window becomes 990 to
            // 1130, because (1000 - 10) / 10 = 99 and 99 times 10 is 990.
            double min = 1000;
            switch (plot)
            {
                case 0:
                    // The scan starts at index 1 and only looks at samples above -1000, so a
                    // sample at or below -1000 never becomes the minimum.
                    for (int i = 1; i < plotter1.Ydata1.Length; i++)
                    {
                        if ((plotter1.Ydata1[i] > -1000.0) && (plotter1.Ydata1[i] < min))
                        {
                            min = plotter1.Ydata1[i];
                        }
                    }
                    // Subtracts 10 and then rounds to a multiple of 10; the int cast truncates
                    // toward zero. For min -87.3: -97.3 / 10 = -9.73, cast to -9, so pl is -90 and
                    // the range is -90 to 50. For min -79.9: -8.99 becomes -8, so pl is -80. For
                    // min 25: 1.5 becomes 1, so pl is 10.
                    pl = ((int)((min - 10) / 10));
                    pl = pl * 10;

                    plotter1.YStartR = pl;
                    plotter1.YStopR = pl + 140;

                    plotter1.YStart = pl;
                    plotter1.YStop = pl + 140;
                    plotter1.RedrawGrid();
                    break;
                // Cases 1 to 5 repeat case 0 step for step on plotter2 to plotter6. A change to
                // one case has to be copied to the others to keep the plotters alike.
                case 1:
                    for (int i = 1; i < plotter2.Ydata1.Length; i++)
                    {
                        if ((plotter2.Ydata1[i] > -1000.0) && (plotter2.Ydata1[i] < min))
                        {
                            min = plotter2.Ydata1[i];
                        }
                    }
                    pl = ((int)((min - 10) / 10));
                    pl = pl * 10;

                    plotter2.YStartR = pl;
                    plotter2.YStopR = pl + 140;

                    plotter2.YStart = pl;
                    plotter2.YStop = pl + 140;
                    plotter2.RedrawGrid();
                    break;
                case 2:
                    for (int i = 1; i < plotter3.Ydata1.Length; i++)
                    {
                        if ((plotter3.Ydata1[i] > -1000.0) && (plotter3.Ydata1[i] < min))
                        {
                            min = plotter3.Ydata1[i];
                        }
                    }
                    pl = ((int)((min - 10) / 10));
                    pl = pl * 10;

                    plotter3.YStartR = pl;
                    plotter3.YStopR = pl + 140;

                    plotter3.YStart = pl;
                    plotter3.YStop = pl + 140;
                    plotter3.RedrawGrid();
                    break;
                case 3:
                    for (int i = 1; i < plotter4.Ydata1.Length; i++)
                    {
                        if ((plotter4.Ydata1[i] > -1000.0) && (plotter4.Ydata1[i] < min))
                        {
                            min = plotter4.Ydata1[i];
                        }
                    }
                    pl = ((int)((min - 10) / 10));
                    pl = pl * 10;

                    plotter4.YStartR = pl;
                    plotter4.YStopR = pl + 140;

                    plotter4.YStart = pl;
                    plotter4.YStop = pl + 140;
                    plotter4.RedrawGrid();
                    break;
                case 4:
                    for (int i = 1; i < plotter5.Ydata1.Length; i++)
                    {
                        if ((plotter5.Ydata1[i] > -1000.0) && (plotter5.Ydata1[i] < min))
                        {
                            min = plotter5.Ydata1[i];
                        }
                    }
                    pl = ((int)((min - 10) / 10));
                    pl = pl * 10;

                    plotter5.YStartR = pl;
                    plotter5.YStopR = pl + 140;

                    plotter5.YStart = pl;
                    plotter5.YStop = pl + 140;
                    plotter5.RedrawGrid();
                    break;
                case 5:
                    for (int i = 1; i < plotter6.Ydata1.Length; i++)
                    {
                        if ((plotter6.Ydata1[i] > -1000.0) && (plotter6.Ydata1[i] < min))
                        {
                            min = plotter6.Ydata1[i];
                        }
                    }
                    pl = ((int)((min - 10) / 10));
                    pl = pl * 10;

                    plotter6.YStartR = pl;
                    plotter6.YStopR = pl + 140;

                    plotter6.YStart = pl;
                    plotter6.YStop = pl + 140;
                    plotter6.RedrawGrid();
                    break;
            }
        }

        /// <summary>
        /// The parameter order is max before min. Sets both the R limits and the plain limits of
        /// one plotter (0 to 5) to min..max and redraws its grid. Any other index leaves every
        /// plotter unchanged.
        /// </summary>
        private void SetDefaultScale(int plot, int max, int min)
        {
            switch (plot)
            {
                case 0:
                    plotter1.YStartR = min;
                    plotter1.YStopR = max;

                    plotter1.YStart = min;
                    plotter1.YStop = max;

                    plotter1.RedrawGrid();
                    break;
                // Cases 1 to 5 do the same on plotter2 to plotter6.
                case 1:
                    plotter2.YStartR = min;
                    plotter2.YStopR = max;

                    plotter2.YStart = min;
                    plotter2.YStop = max;

                    plotter2.RedrawGrid();
                    break;
                case 2:
                    plotter3.YStartR = min;
                    plotter3.YStopR = max;

                    plotter3.YStart = min;
                    plotter3.YStop = max;

                    plotter3.RedrawGrid();
                    break;
                case 3:
                    plotter4.YStartR = min;
                    plotter4.YStopR = max;

                    plotter4.YStart = min;
                    plotter4.YStop = max;

                    plotter4.RedrawGrid();
                    break;
                case 4:
                    plotter5.YStartR = min;
                    plotter5.YStopR = max;

                    plotter5.YStart = min;
                    plotter5.YStop = max;

                    plotter5.RedrawGrid();
                    break;
                case 5:
                    plotter6.YStartR = min;
                    plotter6.YStopR = max;

                    plotter6.YStart = min;
                    plotter6.YStop = max;

                    plotter6.RedrawGrid();
                    break;
            }
        }

        private void colorSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same ExtWindowOpen bracket as the display settings item, so waterfall mouse moves
            // are ignored while the color settings call runs.
            ExtWindowOpen = true;
            auxFormIntClass.mainControlOpenColorSettings();
            ExtWindowOpen = false;
        }

        /// <summary>
        /// Toggles the manual audio-filter flag held by auxFormIntClass and swaps the button image
        /// to match. It then tells the main control the new state and redraws the filter on the
        /// given plot with SetAudioFilter.
        /// </summary>
        private void BtnFilterMan(int plot)
        {
            if (auxFormIntClass.mainControlGetAudioFilterManual() == true)
            {
       
                auxFormIntClass.mainControlSetAudioFilterManual(false);
                ControlBackgroundImg.SetGuiItemBackImage(btnFilterMan, "btnFilterManOff");
                // Leaving manual mode pulls the stop edge back under AudioFilterMax, since in
                // manual mode the mouse-move handler lets the stop go up to 16000. For example, if
                // AudioFilterMax were 6000, a stop of 12000 would become 6000. The start edge is
                // not touched here.
                if (AudioFilterStop > AudioFilterMax)
                {
                    AudioFilterStop = AudioFilterMax;
                }
            }
            else
            {
                auxFormIntClass.mainControlSetAudioFilterManual(true);
                ControlBackgroundImg.SetGuiItemBackImage(btnFilterMan, "btnFilterManOn");
            }
            // The flag is read back after the toggle, so the value sent is the new state, not the
            // one from before the click.
            auxFormIntClass.mainControlSetAFManFilter(auxFormIntClass.mainControlGetAudioFilterManual());

            // Uses the current start and stop, including a stop just clamped above, so the redraw
            // shows the limits now in force.
            SetAudioFilter(AudioFilterStart, AudioFilterStop, true, plot);
        }

        private void btnFilterMan_Click(object sender, EventArgs e)
        {
            try
            {
                // BwFilterMan does the toggle and the redraw of plot 0.
                BtnFilterMan(0);
                // MainMode 3 redraws the audio filter on plots 1 to 5 as well; the flag flips once.
                if (MainMode == 3)
                {
                    SetAudioFilter(AudioFilterStart, AudioFilterStop, true, 1);
                    SetAudioFilter(AudioFilterStart, AudioFilterStop, true, 2);
                    SetAudioFilter(AudioFilterStart, AudioFilterStop, true, 3);
                    SetAudioFilter(AudioFilterStart, AudioFilterStop, true, 4);
                    SetAudioFilter(AudioFilterStart, AudioFilterStop, true, 5);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Keeps the button image in step with its Enabled state. A disabled button gets the
        /// disabled image; an enabled one gets the on or off image, chosen from the manual flag
        /// held by auxFormIntClass.
        /// </summary>
        private void btnFilterMan_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnFilterMan.Enabled)
                {
                    if (auxFormIntClass.mainControlGetAudioFilterManual() == true)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(btnFilterMan, "btnFilterManOn");
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(btnFilterMan, "btnFilterManOff");
                    }
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(btnFilterMan, "btnFilterManDis");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies a volume snapshot into the controls. EnableUpdateMainControl is cleared first
        /// because each assignment can raise a ValueChanged, CheckedChanged or EnabledChanged
        /// handler that calls UpdateMaincontrolVolInfo. With the flag false, those handlers only
        /// update labels and images and send nothing back, so the main control never receives a
        /// half-applied mix of old and new values.
        /// </summary>
        public void SetVolInfo(RxIfVolInfo VolInfo)
        {
            EnableUpdateMainControl = false;
            chkRx1Mute.Checked = VolInfo.Mute;
            barRx1Vol1.Value = VolInfo.Vol1;
            chkRx1Vol1L.Checked = VolInfo.L;
            chkRx1Vol1R.Checked = VolInfo.R;
            // Vol1Enabled enables the bar and both of its labels together. L and R are enabled
            // separately, and changing their Enabled raises the EnabledChanged handlers that
            // redraw their images.
            barRx1Vol1.Enabled = VolInfo.Vol1Enabled;
            lblRx1Vol1.Enabled = VolInfo.Vol1Enabled;
            lblRx1Vol1Val.Enabled = VolInfo.Vol1Enabled;
            chkRx1Vol1L.Enabled = VolInfo.L_Enabled;
            chkRx1Vol1R.Enabled = VolInfo.R_Enabled;
            // Restored only after the last assignment, so later user changes are forwarded again.
            EnableUpdateMainControl = true;
        }

        /// <summary>
        /// Builds a complete RxIfVolInfo from the current state of all seven control values,
        /// including the Enabled flags, and sends it with receiverId. Each change therefore sends
        /// the whole state, not just the field that moved. Does nothing while SetVolInfo is filling
        /// the controls.
        /// </summary>
        private void UpdateMaincontrolVolInfo()
        {
            if (EnableUpdateMainControl)
            {
                RxIfVolInfo volInfo = new RxIfVolInfo();
                volInfo.Mute = chkRx1Mute.Checked;
                volInfo.Vol1 = barRx1Vol1.Value;
                volInfo.L = chkRx1Vol1L.Checked;
                volInfo.R = chkRx1Vol1R.Checked;
                volInfo.Vol1Enabled = barRx1Vol1.Enabled;
                volInfo.L_Enabled = chkRx1Vol1L.Enabled;
                volInfo.R_Enabled = chkRx1Vol1R.Enabled;
                auxFormIntClass.mainControlSetVolFromIF(receiverId, volInfo);
            }
        }

        /// <summary>
        /// Shows the bar position as a percentage of its Maximum. Value 37 with Maximum 50 gives
        /// 74, shown as 74%. Value 1 with Maximum 3 gives 33.33, which the ##0 format rounds to 33%
        /// with no decimals.
        /// </summary>
        private void barRx1Vol1_ValueChanged(object sender, EventArgs e)
        {
            // The empty catch below drops any exception silently, without the warning box the
            // other handlers show.
            try
            {
                float vol = ((float)barRx1Vol1.Value / (float)barRx1Vol1.Maximum) * 100.0f;
                lblRx1Vol1Val.Text = vol.ToString("##0") + "%";
                UpdateMaincontrolVolInfo();
            }
            catch { }
        }

        /// <summary>
        /// Shows the plain speaker image when unmuted and the muted image when checked, then
        /// forwards the new state.
        /// </summary>
        private void chkRx1Mute_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkRx1Mute.Checked == false)
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkRx1Mute, "MiniSpeaker");
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkRx1Mute, "MiniSpeakerMute");
                }
                UpdateMaincontrolVolInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The image depends on both Enabled and Checked. A disabled checkbox always gets the
        /// disabled image, whatever its checked state.
        /// </summary>
        private void chkRx1Vol1L_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                string on = "btnLeftOn";
                string off = "btnLeftOff";
                string dis = "btnLeftDis";

                if (chkRx1Vol1L.Enabled)
                {
                    if (chkRx1Vol1L.Checked)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1L, on);
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1L, off);
                    }
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1L, dis);
                }
                UpdateMaincontrolVolInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same logic as the left checkbox, with the right-channel images.
        /// </summary>
        private void chkRx1Vol1R_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                string on = "btnRightOn";
                string off = "btnRightOff";
                string dis = "btnRightDis";

                if (chkRx1Vol1R.Enabled)
                {

                    if (chkRx1Vol1R.Checked)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1R, on);
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1R, off);
                    }
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1R, dis);
                }
                UpdateMaincontrolVolInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same body as the CheckedChanged handler, so the image stays correct whichever of Enabled
        /// or Checked changed last. It also forwards the state, because L_Enabled is part of the
        /// snapshot sent to the main control.
        /// </summary>
        private void chkRx1Vol1L_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                string on = "btnLeftOn";
                string off = "btnLeftOff";
                string dis = "btnLeftDis";

                if (chkRx1Vol1L.Enabled)
                {
                    if (chkRx1Vol1L.Checked)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1L, on);
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1L, off);
                    }
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1L, dis);
                }
                UpdateMaincontrolVolInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Right-channel counterpart of the handler above, forwarding R_Enabled the same way.
        /// </summary>
        private void chkRx1Vol1R_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                string on = "btnRightOn";
                string off = "btnRightOff";
                string dis = "btnRightDis";

                if (chkRx1Vol1R.Enabled)
                {

                    if (chkRx1Vol1R.Checked)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1R, on);
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1R, off);
                    }
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkRx1Vol1R, dis);
                }
                UpdateMaincontrolVolInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies the new upper value and both thumb pixel positions to the waterfall, then
        /// repaints it. Both handlers copy both pixel positions, so the waterfall matches the range
        /// control whichever thumb moved.
        /// </summary>
        private void evrivexRangeControl1_HiValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall1.MaxValue = evrivexRangeControl1.HiVal;
            evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
            evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
            evrivexWaterfall1.Refresh();
        }

        /// <summary>
        /// Lower-value counterpart of the handler above; sets MinValue instead of MaxValue.
        /// </summary>
        private void evrivexRangeControl1_LowValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall1.MinValue = evrivexRangeControl1.LowVal;
            evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
            evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
	    evrivexWaterfall1.Refresh();
        }

        /// <summary>
        /// Runs on every pointer move over the waterfall. While no drag is active, it finds which
        /// filter edge, if any, lies within 4 pixels of the pointer and records it in
        /// EnableFilterDrag. While ActiveFilterDrag is 1 or 2, it turns the pointer x into a new
        /// filter limit. Edge pixels come from plotter1 and are compared directly with the
        /// waterfall's pointer x. The empty catch at the end drops any exception for the rest of
        /// that move.
        /// </summary>
        private void evrivexWaterfall1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Nothing happens while a settings window opened from the menu is running.
                if (!ExtWindowOpen)
                {
                    // MainMode 0 edits the audio filter (AudioFilterStart and AudioFilterStop);
                    // every other mode edits the demodulator bandwidth filter.
                    if (MainMode == 0)
                    {
                        int p1, p2;
                        // p1 and p2 are the x pixels of the filter start and stop on plotter1.
                        // YStart is passed only to form a point, and only X is used.
                        p1 = plotter1.CalculatePoint(plotter1.StartTuning1Rx[0], plotter1.YStart).X;
                        p2 = plotter1.CalculatePoint(plotter1.StopTuning1Rx[0], plotter1.YStart).X;

                        // Hover detection runs only while no drag is under way, so a drag keeps
                        // its edge even if the pointer crosses the other edge. If
                        // DisplayFilterRectRx[0] is false, EnableFilterDrag keeps whatever value
                        // it had.
                        if (ActiveFilterDrag == 0)
                        {
                            if (plotter1.DisplayFilterRectRx[0] == true)
                            {
                                // Both comparisons are strict, so the hot zone is p - 4 to p + 4.
                                // The start edge is tested first, so when the two edges are only a
                                // few pixels apart the start edge wins.
                                if (e.Location.X > p1 - 5 && e.Location.X < p1 + 5)
                                {
                                    evrivexWaterfall1.Cursor = Cursors.SizeWE;
                                    EnableFilterDrag = 1;
                                }
                                else if (e.Location.X > p2 - 5 && e.Location.X < p2 + 5)
                                {
                                    evrivexWaterfall1.Cursor = Cursors.SizeWE;
                                    EnableFilterDrag = 2;
                                }
                                else
                                {
                                    evrivexWaterfall1.Cursor = Cursors.Default;
                                    EnableFilterDrag = 0;
                                }
                            }
                        }

                        // Dragging the start edge. Outside manual mode, the start may range from 0
                        // up to 100 below the current stop; with a stop of 3000 it is held at or
                        // under the pixel of 2900. In manual mode the ceiling is a fixed 15900,
                        // not tied to the stop.
                        if (ActiveFilterDrag == 1)
                        {
                            int LimitMin, LimitMax;
                            if (auxFormIntClass.mainControlGetAudioFilterManual() == false)
                            {
                                LimitMin = plotter1.CalculatePointFreq(0, plotter1.YStart).X;
                                LimitMax = plotter1.CalculatePointFreq(AudioFilterStop-100, plotter1.YStart).X;
                            }
                            else
                            {
                                LimitMin = plotter1.CalculatePointFreq(0, plotter1.YStart).X;
                                LimitMax = plotter1.CalculatePointFreq(15900, plotter1.YStart).X;
                            }

                            int newX = e.Location.X;

                            // Clamping is done in pixels. CalcAbsFreqFromPlot then turns the
                            // clamped x back into the frequency that is stored as the new start.
                            if (newX < LimitMin)
                            {
                                newX = LimitMin;
                            }

                            if (newX > LimitMax)
                            {
                                newX = LimitMax;
                            }

                            long newLimit = 0;

                            CalcAbsFreqFromPlot(newX, ref newLimit);
                            AudioFilterStart = (int)newLimit;

                            SetAudioFilter(AudioFilterStart, AudioFilterStop, true, 0);
                        }

                        // Dragging the stop edge. It stays at least 100 above the start, so with a
                        // start of 300 it cannot go below the pixel of 400. Its ceiling is
                        // AudioFilterMax, or a fixed 16000 in manual mode.
                        if (ActiveFilterDrag == 2)
                        {
                            int LimitMin, LimitMax;

                            if (auxFormIntClass.mainControlGetAudioFilterManual() == false)
                            {
                                LimitMin = plotter1.CalculatePointFreq(AudioFilterStart + 100, plotter1.YStart).X;
                                LimitMax = plotter1.CalculatePointFreq(AudioFilterMax, plotter1.YStart).X;
                            }
                            else
                            {                           
                                LimitMin = plotter1.CalculatePointFreq(AudioFilterStart + 100, plotter1.YStart).X;
                                LimitMax = plotter1.CalculatePointFreq(16000, plotter1.YStart).X;
                            }

                            int newX = e.Location.X;

                            if (newX < LimitMin)
                            {
                                newX = LimitMin;
                            }

                            if (newX > LimitMax)
                            {
                                newX = LimitMax;
                            }

                            long newLimit = 0;

                            CalcAbsFreqFromPlot(newX, ref newLimit);
                            AudioFilterStop = (int)newLimit;

                            SetAudioFilter(AudioFilterStart, AudioFilterStop, true, 0);
                        }
                    }
                    else
                    {
                        // In the other main modes, nothing at all happens while comboMode has
                        // index 2.
                        if (comboMode.SelectedIndex != 2)
                        {
                            // p1 and p2 are the pixels of the first tuning range's start and stop,
                            // and p3 and p4 those of the second. p11 picks the cursor: 0 default,
                            // 1 resize, 2 hand.
                            int p1, p2, p3, p4, p11;
                            p1 = plotter1.CalculatePoint(plotter1.StartTuning1Rx[0], plotter1.YStart).X;
                            p2 = plotter1.CalculatePoint(plotter1.StopTuning1Rx[0], plotter1.YStart).X;
                            p3 = plotter1.CalculatePoint(plotter1.StartTuning2Rx[0], plotter1.YStart).X;
                            p4 = plotter1.CalculatePoint(plotter1.StopTuning2Rx[0], plotter1.YStart).X;

                            p11 = 0;

                            // Edge detection runs only while neither a filter drag nor a tuning
                            // drag is active. During a drag p11 stays 0, and the drag blocks below
                            // set the cursor themselves.
                            if (ActiveFilterDrag == 0 && TuningDragActive == false)
                            {
                                if (plotter1.DisplayFilterRectRx[0] == true)
                                {
                                    // For AM the outer edges p1 and p4 both map to drag mode 2, so
                                    // one value changes both sides together.
                                    if (DemodType == (int)DemodMode.am)
                                    {
                                        if (e.Location.X > p1 - 5 && e.Location.X < p1 + 5 || ((e.Location.X > p4 - 5 && e.Location.X < p4 + 5)))
                                        {
                                            p11 = 1;
                                            EnableFilterDrag = 2;
                                        }
                                        else
                                        {
                                            p11 = 0;
                                            EnableFilterDrag = 0;
                                        }
                                    }
                                    else if (DemodType == (int)DemodMode.ecss)
                                    {
                                        // ECSS edge mapping depends on DemodSubType. Subtype 0
                                        // maps p1 to drag 2 and p2 to drag 1, and subtype 1 the
                                        // reverse. Other subtypes use either the asymmetric layout
                                        // or the four-edge symmetric layout below.
                                        if (DemodSubType == 0)
                                        {
                                            if (e.Location.X > p1 - 5 && e.Location.X < p1 + 5)
                                            {
                                                p11 = 1;
                                                EnableFilterDrag = 2;
                                            }
                                            else if ((e.Location.X > p2 - 5 && e.Location.X < p2 + 5))
                                            {
                                                p11 = 1;
                                                EnableFilterDrag = 1;
                                            }
                                            else
                                            {
                                                p11 = 0;
                                                EnableFilterDrag = 0;
                                            }
                                        }
                                        else if (DemodSubType == 1)
                                        {
                                            if (e.Location.X > p1 - 5 && e.Location.X < p1 + 5)
                                            {
                                                p11 = 1;
                                                EnableFilterDrag = 1;
                                            }
                                            else if ((e.Location.X > p2 - 5 && e.Location.X < p2 + 5))
                                            {
                                                p11 = 1;
                                                EnableFilterDrag = 2;
                                            }
                                            else
                                            {
                                                p11 = 0;
                                                EnableFilterDrag = 0;
                                            }
                                        }
                                        else if (ECSSFilterType == (int)ECSSType.ECSS_ASYMMFILT && this.EcssForceSymmBw == false)
                                        {
                                            // Asymmetric ECSS with symmetry not forced: only the
                                            // two outer edges respond, p1 as drag 2 and p4 as drag
                                            // 1. In the drag code these write EcssBwFilterLow and
                                            // EcssBwFilterHi separately, so each side has its own
                                            // width.
                                            if (e.Location.X > p1 - 5 && e.Location.X < p1 + 5)
                                            {
                                                p11 = 1;
                                                EnableFilterDrag = 2;
                                            }
                                            else if ((e.Location.X > p4 - 5 && e.Location.X < p4 + 5))
                                            {
                                                p11 = 1;
                                                EnableFilterDrag = 1;
                                            }
                                            else
                                            {
                                                p11 = 0;
                                                EnableFilterDrag = 0;
                                            }
                                        }
                                        else
                                        {
                                            // Symmetric ECSS: either outer edge selects drag 2 and
                                            // either inner edge (p2 or p3) selects drag 1, so both
                                            // sides move together.
                                            if (e.Location.X > p1 - 5 && e.Location.X < p1 + 5 || ((e.Location.X > p4 - 5 && e.Location.X < p4 + 5)))
                                            {
                                                p11 = 1;
                                                EnableFilterDrag = 2;
                                            }
                                            else if ((e.Location.X > p2 - 5 && e.Location.X < p2 + 5) || (e.Location.X > p3 - 5 && e.Location.X < p3 + 5))
                                            {
                                                p11 = 1;
                                                EnableFilterDrag = 1;
                                            }
                                            else
                                            {
                                                p11 = 0;
                                                EnableFilterDrag = 0;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // All other demodulator types use only the first range: p1
                                        // selects drag 1 and p2 selects drag 2.
                                        if (e.Location.X > p1 - 5 && e.Location.X < p1 + 5)
                                        {
                                            p11 = 1;
                                            EnableFilterDrag = 1;
                                        }
                                        else if ((e.Location.X > p2 - 5 && e.Location.X < p2 + 5))
                                        {
                                            p11 = 1;
                                            EnableFilterDrag = 2;
                                        }
                                        else
                                        {
                                            p11 = 0;
                                            EnableFilterDrag = 0;
                                        }
                                    }
                                }

                                // When no edge is under the pointer and TuningEnabled is set, the
                                // hand cursor and TuningDragEnabled mark that a tuning drag may
                                // start here. This also runs when the filter rectangle is hidden,
                                // using the EnableFilterDrag value left from earlier.
                                if (TuningEnabled && EnableFilterDrag == 0)
                                {
                                    p11 = 2;
                                    TuningDragEnabled = true;
                                }
                                else if (TuningEnabled == false && EnableFilterDrag == 0)
                                {
                                    p11 = 0;
                                    TuningDragEnabled = false;
                                }
                            }

                            // If TuningDragActive is true, the waterfall cursor falls to default
                            // here, while plotter1, not the waterfall, gets the hand cursor
                            // further down.
                            switch (p11)
                            {
                                case 0:
                                    evrivexWaterfall1.Cursor = Cursors.Default;
                                    break;
                                case 1:
                                    evrivexWaterfall1.Cursor = Cursors.SizeWE;
                                    break;
                                case 2:
                                    evrivexWaterfall1.Cursor = Cursors.Hand;
                                    break;
                            }

                            // Drag 1 turns the pointer frequency into a width measured from the
                            // demodulator frequency. Each branch keeps a minimum of 100 between
                            // the edges or from the centre. The *Set copies are updated with each
                            // value, and they are what the opposite edge is clamped against.
                            if (ActiveFilterDrag == 1)
                            {
                                evrivexWaterfall1.Cursor = Cursors.SizeWE;

                                int newX = e.Location.X;

                                long newLimit = 0;

                                CalcAbsFreqFromPlot(newX, ref newLimit);

                                // Upper CW: the centre is demodFreq + CwFreqShift, and this edge
                                // sets BwFilterStop as the distance below it. With demodFreq 10000
                                // and a shift of 700 the centre is 10700. A pointer at 10200 gives
                                // 500; a pointer at 10650 would give 50, so it is moved to 10600,
                                // giving 100.
                                if (DemodType == (int)DemodMode.cwshp)
                                {
                                    if ((demodFreq + CwFreqShift) - newLimit < 100)
                                    {
                                        newLimit = demodFreq + CwFreqShift - 100;
                                    }

                                    BwFilterStop = (int)((demodFreq + CwFreqShift) - newLimit);
                                    BwFilterStopSet = BwFilterStop;
                                }
                                else if (DemodType == (int)DemodMode.cwshm)
                                {
                                    // Same as above with the centre at demodFreq - CwFreqShift. In
                                    // both CW modes each edge writes BwFilterStop, so one width
                                    // value is shared by both sides.
                                    if ((demodFreq - CwFreqShift) - newLimit < 100)
                                    {
                                        newLimit = (demodFreq - CwFreqShift) - 100;
                                    }

                                    BwFilterStop = (int)((demodFreq - CwFreqShift) - newLimit);
                                    BwFilterStopSet = BwFilterStop;
                                }
                                else if (DemodType == (int)DemodMode.usb)
                                {
                                    int delta;

                                    // USB: this edge sets the start offset above demodFreq, kept
                                    // 100 below BwFilterStopSet and never below 0. With a stop of
                                    // 2700, a pointer 2650 above demodFreq is within 100 of the
                                    // stop and becomes 2600. A pointer below demodFreq gives a
                                    // negative offset, which becomes 0.
                                    delta = (int)(newLimit - demodFreq);

                                    if (BwFilterStopSet - delta < 100)
                                    {
                                        delta = BwFilterStopSet - 100;
                                    }
                                    if (delta < 0)
                                        delta = 0;

                                    BwFilterStart = delta;
                                    BwFilterStartSet = BwFilterStart;
                                }
                                else if (DemodType == (int)DemodMode.lsb)
                                {
                                    int delta;

                                    // LSB: the offset is measured downward from demodFreq and
                                    // becomes the stop, kept at least 100 beyond BwFilterStartSet.
                                    // With a start of 300, a pointer 350 below demodFreq becomes
                                    // 400.
                                    delta = (int)(demodFreq - newLimit);

                                    if (delta - BwFilterStartSet < 100)
                                    {
                                        delta = 100 + BwFilterStartSet;
                                    }

                                    BwFilterStop = delta;
                                    BwFilterStopSet = BwFilterStop;
                                }
                                else if (DemodType == (int)DemodMode.am)
                                {
                                    int delta;

                                    // AM: the distance to demodFreq is an absolute value, so the
                                    // pointer may be on either side. The result is the inner
                                    // offset BwFilterStart, kept 100 under BwFilterStopSet and at
                                    // least 0.
                                    delta = (int)Math.Abs(newLimit - demodFreq);

                                    if (BwFilterStopSet - delta < 100)
                                    {
                                        delta = BwFilterStopSet - 100;
                                    }

                                    if (delta < 0)
                                        delta = 0;

                                    BwFilterStart = delta;
                                    BwFilterStartSet = BwFilterStart;
                                }
                                else if (DemodType == (int)DemodMode.ecss)
                                {
                                    int delta;

                                    delta = (int)Math.Abs(newLimit - demodFreq);

                                    // Only subtype 2 with asymmetric filtering and symmetry not
                                    // forced writes EcssBwFilterHi, with a floor of 100 and no
                                    // link to the other edge. Otherwise ECSS behaves like AM.
                                    if (DemodSubType == 2 && ECSSFilterType == (int)ECSSType.ECSS_ASYMMFILT && EcssForceSymmBw == false)
                                    {
                                        if (delta < 100)
                                        {
                                            delta = 100;
                                        }

                                        if (delta < 0)
                                            delta = 0;

                                        EcssBwFilterHi = delta;
                                    }
                                    else
                                    {
                                        if (BwFilterStopSet - delta < 100)
                                        {
                                            delta = BwFilterStopSet - 100;
                                        }

                                        if (delta < 0)
                                            delta = 0;

                                        BwFilterStart = delta;
                                        BwFilterStartSet = BwFilterStart;
                                    }
                                }
                                else
                                {
                                    // Remaining types: this edge must lie at least 100 below
                                    // demodFreq, and that distance becomes BwFilterStop.
                                    if ((demodFreq) - newLimit < 100)
                                    {
                                        newLimit = demodFreq - 100;
                                    }

                                    BwFilterStop = (int)((demodFreq) - newLimit);

                                    BwFilterStopSet = BwFilterStop;
                                }

                                SetBWFilter();
                            }

                            // Drag 2 mirrors drag 1. The CW modes and the default branch measure
                            // upward from the centre. USB and AM set the outer stop at least 100
                            // beyond BwFilterStartSet. LSB sets the start at least 100 under
                            // BwFilterStop, and asymmetric ECSS writes EcssBwFilterLow.
                            if (ActiveFilterDrag == 2)
                            {
                                evrivexWaterfall1.Cursor = Cursors.SizeWE;

                                int newX = e.Location.X;
                                long newLimit = 0;

                                CalcAbsFreqFromPlot(newX, ref newLimit);

                                if (DemodType == (int)DemodMode.cwshp)
                                {
                                    // With a centre of 10700, a pointer at 10750 gives 50, so
                                    // newLimit moves to 10800 and BwFilterStop becomes 100.
                                    if (newLimit - (demodFreq + CwFreqShift) < 100)
                                    {
                                        newLimit = 100 + (demodFreq + CwFreqShift);
                                    }

                                    BwFilterStop = (int)(newLimit - (demodFreq + CwFreqShift));
                                    BwFilterStopSet = BwFilterStop;
                                }
                                else if (DemodType == (int)DemodMode.cwshm)
                                {
                                    if (newLimit - (demodFreq - CwFreqShift) < 100)
                                    {
                                        newLimit = 100 + (demodFreq - CwFreqShift);
                                    }

                                    BwFilterStop = (int)(newLimit - (demodFreq - CwFreqShift));
                                    BwFilterStopSet = BwFilterStop;
                                }
                                else if (DemodType == (int)DemodMode.usb)
                                {
                                    int delta;

                                    delta = (int)(newLimit - demodFreq);

                                    if (delta - BwFilterStartSet < 100)
                                    {
                                        delta = 100 + BwFilterStartSet;
                                    }

                                    BwFilterStop = delta;
                                    BwFilterStopSet = BwFilterStop;
                                }
                                else if (DemodType == (int)DemodMode.lsb)
                                {
                                    int delta;

                                    delta = (int)(demodFreq - newLimit);

                                    // The zero floor is applied before the 100 gap to
                                    // BwFilterStop, so the gap check has the last word on the
                                    // value stored.
                                    if (delta < 0)
                                        delta = 0;

                                    if (BwFilterStop - delta < 100)
                                    {
                                        delta = BwFilterStop - 100;
                                    }

                                    BwFilterStart = delta;
                                    BwFilterStartSet = BwFilterStart;
                                }
                                else if (DemodType == (int)DemodMode.am)
                                {
                                    int delta;

                                    delta = (int)Math.Abs(newLimit - demodFreq);

                                    if (delta - BwFilterStartSet < 100)
                                    {
                                        delta = 100 + BwFilterStartSet;
                                    }

                                    BwFilterStop = delta;
                                    BwFilterStopSet = BwFilterStop;
                                }
                                else if (DemodType == (int)DemodMode.ecss)
                                {
                                    int delta;

                                    delta = (int)Math.Abs(newLimit - demodFreq);

                                    if (DemodSubType == 2 && ECSSFilterType == (int)ECSSType.ECSS_ASYMMFILT && EcssForceSymmBw == false)
                                    {
                                        if(delta < 100)
                                        {
                                            delta = 100;
                                        }
                                        EcssBwFilterLow = delta;
                                    }
                                    else
                                    {
                                        if (delta - BwFilterStartSet < 100)
                                        {
                                            delta = 100 + BwFilterStartSet;
                                        }

                                        BwFilterStop = delta;
                                        BwFilterStopSet = BwFilterStop;
                                    }

                                }
                                else
                                {
                                    // Remaining types: the edge must lie at least 100 above
                                    // demodFreq. With demodFreq 7000, a pointer at 7040 is moved
                                    // to 7100, giving a width of 100.
                                    if (newLimit - (demodFreq) < 100)
                                    {
                                        newLimit = (demodFreq) + 100;
                                    }

                                    BwFilterStop = (int)(newLimit - (demodFreq));
                                    BwFilterStopSet = BwFilterStop;
                                }

                                SetBWFilter();
                            }

                            // A tuning drag sets plotter1's Xoffset to the pointer's distance from
                            // TuningDragStartX, both in the units returned by
                            // CalculatePointFromPos. It applies only while no filter edge is being
                            // dragged.
                            if (TuningDragActive && ActiveFilterDrag == 0)
                            {
                                plotter1.Cursor = Cursors.Hand;

                                plotter1.Xoffset = plotter1.CalculatePointFromPos(e.Location.X) - TuningDragStartX;

                            }
                        }
                    }
                }
            }
            catch { }
        }
    }   // partial class
}   // namespace
