/*
 * Handles mouse input on the spectrum plot, along with form start-up, the ECSS toggle buttons, the
 * waterfall layout menu, the receive equalizer and the settings files behind them. A left-button
 * press on the plot stores the start of a zoom box or of a tuning drag. The release either applies
 * the zoom or sends a new tuned frequency to the main control. Equalizer gains live in EQRxVector
 * and move between the sliders and labels, the XML settings file and a packed byte command sent by
 * CmdSetRxEqualizer. The guard flags EcssMainControlChkEnabled and enableEqSetting stop
 * programmatic control changes from being sent back out.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security.Permissions;
using MB.Controls;


namespace MiraLin
{
    public partial class AuxForm : Form
    {
        /// <summary>
        /// Stores the starting point of a left-button gesture for evrivexWaterfall1_MouseUp to
        /// complete, and does nothing while ExtWindowOpen is true. In zoom mode it records the
        /// pixel and spectrum index of one corner. Otherwise, unless comboMode is at index 2, it
        /// arms a filter drag or a tuning drag, never both.
        /// </summary>
        private void evrivexWaterfall1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && ExtWindowOpen == false)
                {
                    int StartIdx = 0;

                    if (ZoomEnabled == true)
                    {
                        plotter1.DrawZoomRect = true;
                        plotter1.StartZoomPoint = new Point(e.Location.X, e.Location.Y);
                        // StartZoomIdx is only updated when the pixel maps to a spectrum index, so
                        // a failed lookup leaves the previous value in place for the release to
                        // use.
                        if (GetSpectrVectorIdx(e.Location.X, ref StartIdx) == true)
                        {
                            StartZoomIdx = StartIdx;
                        }
                    }
                    else
                    {
                        if (comboMode.SelectedIndex != 2)
                        {
                            // A nonzero EnableFilterDrag means the press belongs to a filter drag,
                            // so tuning drag stays off for this gesture.
                            ActiveFilterDrag = EnableFilterDrag;

                            if (ActiveFilterDrag == 0)
                            {
                                TuningDragActive = TuningDragEnabled;

                                if (TuningDragActive == true)
                                {
                                    // Both the start pixel and the absolute frequency under the
                                    // cursor are kept, so the release can work out the frequency
                                    // shift from the drag distance.
                                    TuningDragStartX = plotter1.CalculatePointFromPos(e.Location.X);
                                    CalcAbsFreqFromPlot(e.Location.X, ref TuningDragStartFreq);     
                                }
                            }
                        }
                    }
                }


    
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Completes the gesture that evrivexWaterfall1_MouseDown started. A zoom release orders
        /// the two corner indexes, enforces a minimum width, picks a zoom preset and calls SetZoom.
        /// Any other release places markers and applies a tuning drag in MainMode 2, applies only
        /// the tuning drag in MainMode 3, and then clears both drag flags.
        /// </summary>
        private void evrivexWaterfall1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && ExtWindowOpen == false)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        int i, StopIdx = 0;

                        if (ZoomEnabled == true && plotter1.DrawZoomRect == true)
                        {
                            // Redraws the plot and clears zoom mode before anything else, so the
                            // zoom rectangle goes away even when the release point maps to no
                            // index.
                            plotter1.Refresh();
                            ZoomEnabled = false;
                            plotter1.DrawZoomRect = false;

                            if (GetSpectrVectorIdx(e.Location.X, ref StopIdx) == true)
                            {
                                StopZoomIdx = StopIdx;

                                // Dragging right to left gives a start index above the stop index,
                                // so the two are swapped. For example, 200 and 150 become 150 and
                                // 200.
                                if (StartZoomIdx > StopZoomIdx)
                                {
                                    int Temp = StartZoomIdx;

                                    StartZoomIdx = StopZoomIdx;
                                    StopZoomIdx = Temp;
                                }

                                // A selection narrower than 64 indexes is widened from its start.
                                // Continuing the example, 150..200 (width 50) becomes 150..213.
                                if ((StopZoomIdx - StartZoomIdx) < 64)
                                {
                                    MessageBox.Show("Zoom limit reached!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    StopZoomIdx = StartZoomIdx + 63;
                                }

                                // Picks the preset whose range holds the selected width, i.e.
                                // ZoomPresetVector[i+1] < width <= ZoomPresetVector[i], so the
                                // vector must be in descending order. If no pair matches,
                                // ZoomPresetIdx keeps its previous value.
                                for (i = 0; i < ZoomPresetVector.Length - 1; i++)
                                {
                                    if ((StopZoomIdx - StartZoomIdx) <= ZoomPresetVector[i] && (StopZoomIdx - StartZoomIdx) > ZoomPresetVector[i+1])
                                    {
                                        ZoomPresetIdx = i;
                                        break;
                                    }
                                }

                                SetZoom();
                            }
                        }
                        else
                        {
                            if (MainMode == 2)
                            {
                                // Each marker whose status is 1 is placed at the release point,
                                // and both markers can be placed by the same click.
                                if (Mk1Status == 1)
                                    FindMkFrequency(e.Location, 1);

                                if (Mk2Status == 1)
                                    FindMkFrequency(e.Location, 2);

                                // The drag only tunes when tuning is allowed, no filter drag is
                                // active and the press armed a tuning drag.
                                if (TuningEnabled == true && ActiveFilterDrag == 0 && TuningDragActive == true)
                                {
                                    Int64 TuningDragStopFreq = 0;
                                    Int64 TuningDragDeltaFreq;
                                    Int64 RxFrequency;

                                    // Xoffset is reset before the frequency lookup so the release
                                    // position is read against the plot's unshifted axis.
                                    plotter1.Xoffset = 0;
                                    if (CalcAbsFreqFromPlot(e.Location.X, ref TuningDragStopFreq))
                                    {
                                        TuningDragDeltaFreq = TuningDragStopFreq - TuningDragStartFreq;

                                        // The shift is subtracted, so the spectrum follows the
                                        // mouse. For example, a drag from 1000 to 1250 gives a
                                        // delta of 250, and the receiver is retuned to demodFreq -
                                        // 250.
                                        RxFrequency = demodFreq - TuningDragDeltaFreq;
                                        auxFormIntClass.mainControlSetTuneFromIF((int)receiverId, RxFrequency);
                                    }
                                }
                            }

                            if (MainMode == 3)
                            {
                                if (TuningEnabled == true && ActiveFilterDrag == 0 && TuningDragActive == true)
                                {
                                    Int64 TuningDragStopFreq = 0;
                                    Int64 TuningDragDeltaFreq;
                                    Int64 RxFrequency;

                                    plotter1.Xoffset = 0;
                                    if (CalcAbsFreqFromPlot(e.Location.X, ref TuningDragStopFreq))
                                    {
                                        TuningDragDeltaFreq = TuningDragStopFreq - TuningDragStartFreq;

                                        RxFrequency = demodFreq - TuningDragDeltaFreq;
                                        auxFormIntClass.mainControlSetTuneFromIF((int)receiverId, RxFrequency);
                                    }
                                }
                            }

                            // The drag flags are cleared after every non-zoom release, so the next
                            // press starts fresh.
                            ActiveFilterDrag = 0;
                            TuningDragActive = false;
                        }
                    }
                }
                }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Rescales fonts when the screen is not at 96 DPI, lifts four labels, configures the
        /// equalizer, records the trackbar's starting Y, and applies the waterfall direction and
        /// size. Any exception is shown in a message box.
        /// </summary>
        private void AuxForm_Load_1(object sender, EventArgs e)
        {
            try
            {
                // Resize fonts to 96dpi
                Graphics gDpi = this.CreateGraphics();
                float Dpi = gDpi.DpiX;
                gDpi.Dispose();

                if (Dpi != 96f)
                {
                    // Besides the form-wide resize, the plotter and waterfall fonts are rebuilt by
                    // hand with the factor 96/Dpi. At 120 DPI a 10 pt font becomes 8 pt.
                    FontResizerClass.ResizeFonts(this, 96f);

                    plotter1.CursorStringFont = new Font(plotter1.CursorStringFont.FontFamily, (plotter1.CursorStringFont.SizeInPoints * 96f / Dpi), plotter1.CursorStringFont.Style);
                    plotter1.AvgStringFont = new Font(plotter1.AvgStringFont.FontFamily, (plotter1.AvgStringFont.SizeInPoints * 96f / Dpi), plotter1.AvgStringFont.Style);
                    plotter1.FontAxis = new Font(plotter1.FontAxis.FontFamily, (plotter1.FontAxis.SizeInPoints * 96f / Dpi), plotter1.FontAxis.Style);
                    plotter1.MkFont = new Font(plotter1.MkFont.FontFamily, (plotter1.MkFont.SizeInPoints * 96f / Dpi), plotter1.MkFont.Style);

                    evrivexWaterfall1.StrFont = new Font(evrivexWaterfall1.StrFont.FontFamily, (evrivexWaterfall1.StrFont.SizeInPoints * 96f / Dpi), evrivexWaterfall1.StrFont.Style);
                    evrivexWaterfall2.StrFont = new Font(evrivexWaterfall2.StrFont.FontFamily, (evrivexWaterfall2.StrFont.SizeInPoints * 96f / Dpi), evrivexWaterfall2.StrFont.Style);
                    evrivexWaterfall3.StrFont = new Font(evrivexWaterfall3.StrFont.FontFamily, (evrivexWaterfall3.StrFont.SizeInPoints * 96f / Dpi), evrivexWaterfall3.StrFont.Style);
                    evrivexWaterfall4.StrFont = new Font(evrivexWaterfall4.StrFont.FontFamily, (evrivexWaterfall4.StrFont.SizeInPoints * 96f / Dpi), evrivexWaterfall4.StrFont.Style);
                    evrivexWaterfall5.StrFont = new Font(evrivexWaterfall5.StrFont.FontFamily, (evrivexWaterfall5.StrFont.SizeInPoints * 96f / Dpi), evrivexWaterfall5.StrFont.Style);
                    evrivexWaterfall6.StrFont = new Font(evrivexWaterfall6.StrFont.FontFamily, (evrivexWaterfall6.StrFont.SizeInPoints * 96f / Dpi), evrivexWaterfall6.StrFont.Style);
                    }

                // These four labels move up 15 pixels on every load, whatever the DPI.
                lblFtune.Top = lblFtune.Top - 15;
                lblMode.Top = lblMode.Top - 15;
                lblBW.Top = lblBW.Top - 15;
                lblFlo.Top = lblFlo.Top - 15;

                // StartEqualizer runs before the layout calls below, so the equalizer group's
                // visibility is settled first.
                StartEqualizer();

                // Save ctrlPanel factory Y location
                mStartPointY = trackBar1.Top;

                // mStartPointY is captured before SetWfallSize runs, so the size logic sees the
                // trackbar's original position.
                UpdateWaterfallDirection(mSwapState);
                SetWfallSize();

                // Only the box is hidden here; mShowHorizzontalFrmState is left unchanged.
                boxHorizzontalFrmState.Visible = false;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        /// <summary>
        /// Decides from MainMode whether the equalizer is available. In modes 1, 2 and 3 the menu
        /// item and group are hidden and both equalizer flags are cleared. In any other mode the
        /// equalizer is enabled, its values are created and loaded from file, and they are sent to
        /// hardware when SetEqOnFormLoad is set.
        /// </summary>
        public void StartEqualizer()
        {

            if (MainMode == 2 || MainMode == 3)
            {
                showEqualizerToolStripMenuItem.Enabled = false;
                showEqualizerToolStripMenuItem.Visible = false;

                grpEqualizerForm.Visible = false;
                mShowEqualizerFrmEnabled = false;
                mShowEqualizerFrmState = false;
            }
            else if (MainMode == 1)
            {
                showEqualizerToolStripMenuItem.Enabled = false;
                showEqualizerToolStripMenuItem.Visible = false;

                grpEqualizerForm.Visible = false;
                mShowEqualizerFrmEnabled = false;
                mShowEqualizerFrmState = false;
            }
            else
            {
                showEqualizerToolStripMenuItem.Enabled = true;
                showEqualizerToolStripMenuItem.Visible = true;

                mShowEqualizerFrmEnabled = true;
                mShowEqualizerFrmState = true;

                // The vector must exist before LoadIfAfSettings runs, since that method walks
                // EQRxVector.Length and writes into it.
                InitRxEqualVal(); 
                LoadIfAfSettings();
                if (SetEqOnFormLoad)
                    CmdSetRxEqualizer();
            }

            // With mShowEqualizerFrmEnabled false, SetEqualizerFrm changes nothing, so the hidden
            // state set above remains.
            SetEqualizerFrm();

        }
        /// <summary>
        /// Only flips the menu item's check mark; nothing in this handler reads it.
        /// </summary>
        private void showAdvancedMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showAdvancedMeasurementToolStripMenuItem.Checked = !showAdvancedMeasurementToolStripMenuItem.Checked;
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.Close();
        }
        /// <summary>
        /// Swaps the button image to match its state and forwards the state as ECSS parameter 0.
        /// Forwarding only happens when EcssMainControlChkEnabled is true, so changes made by
        /// SetEcssControl are not echoed back.
        /// </summary>
        private void chkEcssL_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkEcssL.Checked == true)
                    ControlBackgroundImg.SetGuiItemBackImage(chkEcssL, "btnLeftOn");
                else
                    ControlBackgroundImg.SetGuiItemBackImage(chkEcssL, "btnLeftOff");

                if (EcssMainControlChkEnabled == true)
                    auxFormIntClass.mainControlSetEcssParam((int) receiverId, 0, chkEcssL.Checked);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Same pattern as chkEcssL_CheckedChanged, with its own images and parameter 1.
        /// </summary>
        private void chkEcssD_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (chkEcssD.Checked == true)
                    ControlBackgroundImg.SetGuiItemBackImage(chkEcssD, "btnLUOn");
                else
                    ControlBackgroundImg.SetGuiItemBackImage(chkEcssD, "btnLUOff");

                if (EcssMainControlChkEnabled == true)
                    auxFormIntClass.mainControlSetEcssParam((int)receiverId, 1, chkEcssD.Checked);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Same pattern as chkEcssL_CheckedChanged, with its own images and parameter 2.
        /// </summary>
        private void chkEcssH_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkEcssH.Checked == true)
                    ControlBackgroundImg.SetGuiItemBackImage(chkEcssH, "btnUpperOn");
                else
                    ControlBackgroundImg.SetGuiItemBackImage(chkEcssH, "btnUpperOff");

                if (EcssMainControlChkEnabled == true)
                    auxFormIntClass.mainControlSetEcssParam((int)receiverId, 2, chkEcssH.Checked);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Wide mode forces chkSymm checked and locks it. Setting chkSymm.Checked fires
        /// chkSymm_CheckedChanged, which updates EcssForceSymmBw. Unchecking unlocks chkSymm but
        /// leaves its value alone. The state is forwarded as parameter 3.
        /// </summary>
        private void chkEcssWide_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkEcssWide.Checked == true)
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkEcssWide, "btnWOn");
                    chkSymm.Enabled = false;
                    chkSymm.Checked = true;
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkEcssWide, "btnWOff");
                    chkSymm.Enabled = true;
                }

                if (EcssMainControlChkEnabled == true)
                    auxFormIntClass.mainControlSetEcssParam((int)receiverId, 3, chkEcssWide.Checked);

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// The reverse of Wide: Narrow unlocks chkSymm when checked, and forces it checked and
        /// locked when unchecked. The state is forwarded as parameter 4.
        /// </summary>
        private void chkEcssNarrow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkEcssNarrow.Checked == true)
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkEcssNarrow, "btnNOn");
                    chkSymm.Enabled = true;
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkEcssNarrow, "btnNOff");
                    chkSymm.Enabled = false;
                    chkSymm.Checked = true;
                }

                if (EcssMainControlChkEnabled == true)
                    auxFormIntClass.mainControlSetEcssParam((int)receiverId, 4, chkEcssNarrow.Checked);

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Sets one ECSS checkbox from outside, where ControlId 0..4 matches the parameter numbers
        /// its handler sends. The handler still updates the image, but the flag is cleared so the
        /// change is not sent back to the main control. Any other ControlId changes nothing. If val
        /// equals the current state, no CheckedChanged event fires.
        /// </summary>
        public void SetEcssControl(int ControlId, bool val)
        {
            EcssMainControlChkEnabled = false;

            switch (ControlId)
            {
                case 0:
                    chkEcssL.Checked = val;
                    break;
                
                case 1:
                    chkEcssD.Checked = val;
                    break;
                
                case 2:
                    chkEcssH.Checked = val;
                    break;
                
                case 3:
                    chkEcssWide.Checked = val;
                    break;

                case 4:
                    chkEcssNarrow.Checked = val;
                    break;
            }

            EcssMainControlChkEnabled = true;
        }
        /// <summary>
        /// Mirrors the checkbox into EcssForceSymmBw and updates its image. The Wide and Narrow
        /// handlers can trigger this one.
        /// </summary>
        private void chkSymm_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EcssForceSymmBw = chkSymm.Checked;

                if (chkSymm.Checked == true)
                    ControlBackgroundImg.SetGuiItemBackImage(chkSymm, "SymmOn");
                else
                    ControlBackgroundImg.SetGuiItemBackImage(chkSymm, "SymmOff");

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// The whole gesture is handed to UnmanagedFunctions.frmTTMain_MouseDown together with this
        /// form.
        /// </summary>
        private void AuxForm_MouseDown(object sender, MouseEventArgs e)
        {
            UnmanagedFunctions.frmTTMain_MouseDown(sender, e, this);
        }
        /// <summary>
        /// Acts only when the trackbar sits near either end (value 90 or more, or 10 or less), and
        /// then restores the split layout. It re-enables the invert and center items, reapplies the
        /// current direction and moves the trackbar to the middle.
        /// </summary>
        private void bothSpectrumWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                if (trackBar1.Value >= 90 || trackBar1.Value <= 10)
                {
                    bothSpectrumWaterfallToolStripMenuItem.Checked = true;
                    invertSpectrumWaterfallToolStripMenuItem.Enabled = true;
                    centerSpectrumWaterfallToolStripMenuItem.Enabled = true;

                    UpdateWaterfallDirection(mSwapState);
                    // With a 0..100 range this sets 50. The value change fires
                    // trackBar1_ValueChanged, which resizes the waterfall.
                    trackBar1.Value = (trackBar1.Maximum - trackBar1.Minimum) / 2;
                    trackBar1.Refresh();
                }


            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// false makes all six waterfalls scroll UP and true makes them scroll DOWN.
        /// </summary>
        private void UpdateWaterfallDirection(bool direction)
        {
            if (direction == false)
            {
                evrivexWaterfall1.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
                evrivexWaterfall2.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
                evrivexWaterfall3.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
                evrivexWaterfall4.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
                evrivexWaterfall5.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
                evrivexWaterfall6.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
            }
            else
            {
                evrivexWaterfall1.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.DOWN;
                evrivexWaterfall2.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.DOWN;
                evrivexWaterfall3.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.DOWN;
                evrivexWaterfall4.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.DOWN;
                evrivexWaterfall5.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.DOWN;
                evrivexWaterfall6.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.DOWN;
            }
        }
        /// <summary>
        /// Flips the waterfall direction and mirrors the trackbar so the split keeps its relative
        /// size. With a maximum of 100, a value of 30 becomes 70.
        /// </summary>
        private void invertSpectrumWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                mSwapState = !mSwapState;

                UpdateWaterfallDirection(mSwapState);

                trackBar1.Value = trackBar1.Maximum - trackBar1.Value;
                trackBar1.Refresh();


            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Moves the trackbar to the middle of its range, which resizes the waterfall through
        /// trackBar1_ValueChanged.
        /// </summary>
        private void centerSpectrumWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                trackBar1.Value = (trackBar1.Maximum - trackBar1.Minimum) / 2;
                trackBar1.Refresh();


            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Every trackbar change, whether from the user or from code, resizes the waterfall.
        /// Exceptions are discarded here.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                 SetWfallSize();
            }
            catch { };
        }
        /// <summary>
        /// Toggles the horizontal waterfall box, keeping mShowHorizzontalFrmState and the box's
        /// visibility in step.
        /// </summary>
        private void SetHorizWaterfallFrm()
        {
            if (mShowHorizzontalFrmState)
            {
                mShowHorizzontalFrmState = false;
                boxHorizzontalFrmState.Visible = false;
        
            }
            else
            {
                mShowHorizzontalFrmState = true;
                boxHorizzontalFrmState.Visible = true;
            }
        }
        /// <summary>
        /// Toggles the stored visibility, applies it, then calls ResizeRoutine so the layout
        /// accounts for the group being shown or hidden.
        /// </summary>
        private void showEqualizerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mShowEqualizerFrmState = !mShowEqualizerFrmState;
            SetEqualizerFrm();
            ResizeRoutine();
        }
        /// <summary>
        /// Shows or hides the equalizer group from mShowEqualizerFrmState and sets the menu text to
        /// the opposite action. It does nothing when the equalizer is disabled for the current
        /// mode.
        /// </summary>
        private void SetEqualizerFrm(){
            if (mShowEqualizerFrmEnabled)
            {
                if (mShowEqualizerFrmState)
                {
                    showEqualizerToolStripMenuItem.Text = "Hide Equalizer";
                    grpEqualizerForm.Visible = true;
                }
                else
                {
                    showEqualizerToolStripMenuItem.Text = "Show Equalizer";
                    grpEqualizerForm.Visible = false;
                }
            }
        }
        /// <summary>
        /// Runs only when mainIsFDMOn() returns 1. It stores the on/off state, enables the sliders
        /// and the Flat button to match, shows lblEqOn only in MainMode 0, and sends the new state
        /// to hardware. LoadEqualizerSettings can trigger this handler by setting
        /// chkEqualRx.Checked.
        /// </summary>
        private void chkEqualRx_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (auxFormIntClass.mainIsFDMOn() == 1)
                {
                    mEqualRxOn = chkEqualRx.Checked;

                    panEqCtrl.Enabled = mEqualRxOn;
                    btnEqFlat.Enabled = mEqualRxOn;

                    if (MainMode == 0)
                    {
                        if (mEqualRxOn)
                            lblEqOn.Visible = true;
                        else
                            lblEqOn.Visible = false;
                    }
                    else
                    {
                        lblEqOn.Visible = false;
                    }

                    if (chkEqualRx.Checked == true)
                        ControlBackgroundImg.SetGuiItemBackImage(chkEqualRx, "PowerOnSmall");
                    else
                        ControlBackgroundImg.SetGuiItemBackImage(chkEqualRx, "PowerOffSmall");

                    CmdSetRxEqualizer();

                }

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Resets the equalizer only when mainIsFDMOn() returns 1.
        /// </summary>
        private void btnEqFlat_Click(object sender, EventArgs e)
        {
            try
            {
                if (auxFormIntClass.mainIsFDMOn() == 1)
                {
                    EqFlat();
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n " + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        /// <summary>
        /// Zeroes every band, moves the sliders to match, and sends one command. enableEqSetting is
        /// cleared while the sliders move so sldSetRxEqual_ValueChanged sends nothing for each
        /// band; it is set again afterwards.
        /// </summary>
        private void EqFlat()
        {
            for (int i = 0; i < EQRxVector.Length; i++)
            {
                EQRxVector[i] = 0;
            }
            enableEqSetting = false;
             
            LoadEqualizerSettings(EQRxVector);
            CmdSetRxEqualizer();
            enableEqSetting = true;
        }
        /// <summary>
        /// The vector gets one entry per name in mRxEqualSliderName. A new float array already
        /// holds zeros, and Array.Clear leaves it the same.
        /// </summary>
        private void InitRxEqualVal()
        {
            EQRxVector = new float[mRxEqualSliderName.Length];
            Array.Clear(EQRxVector, 0, EQRxVector.Length);

        }
        /// <summary>
        /// Converts a slider's position to a gain, stores it in EQRxVector, sends the whole vector
        /// and updates the band's label. The slider's Name must appear in mRxEqualSliderName,
        /// because its position in that array is the band index for both EQRxVector and eqLabels.
        /// Exceptions are discarded.
        /// </summary>
        private void sldSetRxEqual_ValueChanged(object sender, EventArgs e)
        {
          try
            {

            if (auxFormIntClass.mainIsFDMOn() == 1 && enableEqSetting == true)
            {
                
                ColorSlider objSlider = new ColorSlider();
                // The new ColorSlider is replaced by the sender at once; only the sender is used.
                objSlider = (ColorSlider) sender;
                int index = Array.IndexOf(this.mRxEqualSliderName, objSlider.Name);
                EQRxVector[index] = (float)CalcParamValue(objSlider.Minimum, objSlider.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, objSlider.Value);

                CmdSetRxEqualizer();

                // The format puts a sign on every value: 3.6 shows as "+4dB", -2.4 as "-2dB" and 0
                // as "+0dB".
                eqLabels[index].Text = EQRxVector[index].ToString("+##0;-##0;+##0") + "dB";

            }
            }
            catch { };

        }
        /// <summary>
        /// Sets the channel and receiver ids used by the equalizer command and the settings paths,
        /// and titles the window. Channel 0 gets no prefix, so chIdx 1 with rxIdx 2 gives "[Ch2]
        /// AF - Rx3", while chIdx 0 with rxIdx 0 gives "AF - Rx1". The receiver colour is applied
        /// to the labels and the tune display.
        /// </summary>
        public void SetAfIdInfo(int chIdx, int rxIdx, string str_cmd, string str_msg, Color rxColor)
        {
            mChannelId = chIdx;
            receiverId = rxIdx;
            SetlblFname(str_cmd, str_msg);

            this.Text = "";
            if (mChannelId != 0)
                this.Text = "[Ch" + (mChannelId + 1).ToString() + "]  ";

            this.Text = this.Text + "AF - Rx" + (receiverId + 1).ToString();
            this.lblFileName.ForeColor = rxColor;
            this.lblFilter.ForeColor = rxColor;
            ChangeTuneColor(rxColor);


        }
        /// <summary>
        /// Packs channel id, receiver id, an on/off byte and every band gain into one buffer and
        /// passes it to Management.CmdSetHwRxEqualizer, returning that call's result. Every field
        /// is written with BitConverter, so it uses the machine's byte order.
        /// </summary>
        private int  CmdSetRxEqualizer()
        {
            byte[] cmd_data;
            int cmd_length, pos;
            int ret;

            // cmd length = 4 + 44 + 1 = 49
            cmd_length = 49;
            cmd_data = new byte[cmd_length];
            pos = 0;

            byte[] tmp;

            // copy channel id
            tmp = BitConverter.GetBytes(this.mChannelId);
            System.Array.Copy(tmp, 0, cmd_data, pos, tmp.Length);
            pos += tmp.Length;

            // copy receiver id
            tmp = BitConverter.GetBytes(this.receiverId);
            System.Array.Copy(tmp, 0, cmd_data, pos, tmp.Length);
            pos += tmp.Length;

            // The flag byte is written at pos, but pos moves past it only at the start of the
            // loop.
            tmp = new byte[1];
            if (mEqualRxOn)
                tmp[0] = 0x01;
            else
                tmp[0] = 0x00;
            System.Array.Copy(tmp, 0, cmd_data, pos, tmp.Length);

            for (int i = 0; i < EQRxVector.Length; i++)
            {
                // On the first pass pos grows by 1, skipping the flag byte. After that it grows by
                // 4, past the float just written. With 4-byte ids the floats start at offsets 9,
                // 13, 17 and so on.
                pos += tmp.Length;
                tmp = BitConverter.GetBytes(EQRxVector[i]);
                System.Array.Copy(tmp, 0, cmd_data, pos, tmp.Length);
            }

            ret = Management.CmdSetHwRxEqualizer(ref cmd_data, cmd_length);

            return ret;

        }
        /// <summary>
        /// Maps a slider position linearly onto a gain range. For example, with a slider range of
        /// 0..40 and gains of -20..20, position 30 gives -20 + 30/40*40 = 10. There is no clamping,
        /// and equal BarMin and BarMax give a division by zero.
        /// </summary>
        private float CalcParamValue(float BarMin, float BarMax, float ParamMin, float ParamMax, float BarVal)
        {
            float Val = ParamMin; 

            Val = ParamMin + ((BarVal - BarMin) / (BarMax - BarMin) * (ParamMax - ParamMin));

            return Val;

        }
        /// <summary>
        /// Puts the on/off state and band gains on screen. It sets the power checkbox and its
        /// image, binds eqLabels to the ten band labels, moves each slider to its gain and writes
        /// each label. EQ[0] through EQ[9] map to 31 Hz through 16 kHz, so the array needs at least
        /// ten entries. Moving a slider can fire sldSetRxEqual_ValueChanged, so callers that want
        /// no command for each band clear enableEqSetting first, as EqFlat does.
        /// </summary>
        private void LoadEqualizerSettings(float[] EQ)
        {
             
            chkEqualRx.Checked = mEqualRxOn;

            if (chkEqualRx.Checked == true)
                ControlBackgroundImg.SetGuiItemBackImage(chkEqualRx, "PowerOnSmall");
            else
                ControlBackgroundImg.SetGuiItemBackImage(chkEqualRx, "PowerOffSmall");

            try
            {
                {
                    eqLabels[0] = this.lbl31Hz;    eqLabels[1] = this.lbl62Hz;
                    eqLabels[2] = this.lbl125Hz;    eqLabels[3] = this.lbl250Hz;
                    eqLabels[4] = this.lbl500Hz;    eqLabels[5] = this.lbl1kHz;
                    eqLabels[6] = this.lbl2kHz;    eqLabels[7] = this.lbl4kHz;
                    eqLabels[8] = this.lbl8kHz;    eqLabels[9] = this.lbl16kHz;

                    this.sld31Hz.Value = CalcBarValue(sld31Hz.Minimum, sld31Hz.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, EQ[0]);
                    this.sld62Hz.Value = CalcBarValue(sld62Hz.Minimum, sld62Hz.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, EQ[1]);
                    this.sld125Hz.Value = CalcBarValue(sld125Hz.Minimum, sld125Hz.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, EQ[2]);
                    this.sld250Hz.Value = CalcBarValue(sld250Hz.Minimum, sld250Hz.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, EQ[3]);
                    this.sld500Hz.Value = CalcBarValue(sld500Hz.Minimum, sld500Hz.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, EQ[4]);
                    this.sld1kHz.Value  = CalcBarValue(sld1kHz.Minimum, sld1kHz.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, EQ[5]);
                    this.sld2kHz.Value  = CalcBarValue(sld2kHz.Minimum, sld2kHz.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, EQ[6]);
                    this.sld4Kz.Value   = CalcBarValue(sld4Kz.Minimum, sld4Kz.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, EQ[7]);
                    this.sld8kHz.Value  = CalcBarValue(sld8kHz.Minimum, sld8kHz.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, EQ[8]);
                    this.sld16kHz.Value = CalcBarValue(sld16kHz.Minimum, sld16kHz.Maximum, EQ_RX_VALUE_MIN, EQ_RX_VALUE_MAX, EQ[9]);

                    for (int i = 0; i < 10; i++ )
                    {
                        eqLabels[i].Text = EQ[i].ToString("+##0;-##0;+##0") + "dB"; 
                    }
            }
            
            }
            catch (System.SystemException ex)
            {
                // Errors here are caught and kept only in a local, so the on-screen state can be
                // partly updated.
                string msg = ex.Message;
            }
        }
        /// <summary>
        /// The inverse of CalcParamValue, clamped to the slider ends. Gains at or beyond either
        /// limit return BarMin or BarMax exactly. Otherwise the mapped value is rounded by
        /// Convert.ToInt32, which rounds halves to even.
        /// </summary>
        private static int CalcBarValue(float BarMin, float BarMax, float ParamMin, float ParamMax, float ParamVal)
        {
            float Val = BarMin;

            if (ParamVal >= ParamMax )
                return (int) BarMax;

            if (ParamVal <= ParamMin )
                return (int)BarMin;

            Val = BarMin + ((ParamVal - ParamMin) / (ParamMax - ParamMin) * (BarMax - BarMin));
            return Convert.ToInt32(Val);

        }

        /// <summary>
        /// Limits LoadHorrizontalWaterfallSettings to one save-and-reload attempt after a read
        /// failure, which prevents endless recursion.
        /// </summary>
        private bool mHorizSettingsRetry = false;

        /// <summary>
        /// Channel 0 and the other channel use separate files. If reading fails, a file with the
        /// current DivisionNumber is written and then read again, once.
        /// </summary>
        private void LoadHorrizontalWaterfallSettings()
        {
            // Channel 0 reads FDMSW2HorizWaterSetup.xml; any other channel reads
            // FDMSW2HorizWater2chSetup.xml, both under the user's Personal folder.
            string settingpath;

            if (mChannelId == 0)  
                settingpath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2HorizWaterSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            else
                settingpath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2HorizWater2chSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            try
            {
                Xmlconfig TmpXmlCfg = new Xmlconfig(settingpath, false);

                // A missing or unreadable DivisionN key leaves DivisionNumber as it was.
                try  { DivisionNumber = TmpXmlCfg.Settings["DivisionN"].intValue;}
                catch { }
                
                comboDivision.Text = DivisionNumber.ToString();

            }
            catch (System.SystemException ex)
            {
                string msg = ex.Message;
                if (mHorizSettingsRetry == false)
                {
                    mHorizSettingsRetry = true;
                    SaveHorrizontalWaterfallSettings();    //if not existing create default settings file
                    LoadHorrizontalWaterfallSettings();
                    mHorizSettingsRetry = false;
                }
            }
        }
        /// <summary>
        /// Writes DivisionNumber under the key DivisionN to the same channel-specific path the
        /// loader reads. Any failure is discarded.
        /// </summary>
        private void SaveHorrizontalWaterfallSettings()
        {
            try
            {
                string settingpath;

                if (mChannelId == 0) settingpath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2HorizWaterSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                else settingpath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2HorizWater2chSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                Xmlconfig TmpXmlCfg = new Xmlconfig(settingpath, true);

                TmpXmlCfg.Settings["DivisionN"].intValue = DivisionNumber;

                TmpXmlCfg.Save(settingpath);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reads the equalizer visibility, the on/off state and the per-band gains from the
        /// channel's AF settings file, then shows them on screen. If the file does not exist, the
        /// gains are zeroed and a default file is written first.
        /// </summary>
        private void LoadIfAfSettings()
        {
            string settingpath;

            if (mChannelId == 0)
                settingpath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2AfSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            else
                settingpath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2Af2chSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

           // EQRxVector must already be created here, since it is written before the file is read.
           if ((File.Exists(settingpath) == false))
            {
                for (int i = 0; i < EQRxVector.Length; i++)
                {
                    EQRxVector[i] = 0;
                }

                SaveIfAfSettings();    //if not existing create default settings file
            }

            try
            {
                Xmlconfig TmpXmlCfg = new Xmlconfig(settingpath, false);

                // Each key is read in its own try, so one missing key keeps that field's current
                // value and does not stop the rest.
                try { mShowEqualizerFrmState = (TmpXmlCfg.Settings["ShowEq"].intValue == 1); }
                catch { }

                try { mEqualRxOn = (TmpXmlCfg.Settings["EqOn"].intValue == 1); }
                catch { }

                // When SetEqOnFormLoad is false, the equalizer starts off no matter what the file
                // says.
                if (SetEqOnFormLoad == false)
                    mEqualRxOn = false;

                panEqCtrl.Enabled = mEqualRxOn;
                btnEqFlat.Enabled = mEqualRxOn;

                for (int i = 0; i < EQRxVector.Length; i++)
                {
                    // The band keys are EQ0, EQ1 and so on, one per vector entry, matching what
                    // SaveIfAfSettings writes.
                    try { EQRxVector[i] = TmpXmlCfg.Settings[string.Format("EQ{0}", i.ToString())].floatValue; }
                    catch { }
                }

                LoadEqualizerSettings(EQRxVector);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n\n" + x.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        /// <summary>
        /// Writes the equalizer visibility, the on/off state (as 1 or 0) and every band gain to the
        /// channel's AF settings file. Any failure is discarded.
        /// </summary>
        public void SaveIfAfSettings()
        {
            try
            {
                string settingpath;

                if (mChannelId == 0) settingpath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2AfSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                else settingpath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2Af2chSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                Xmlconfig TmpXmlCfg = new Xmlconfig(settingpath, true);

                TmpXmlCfg.Settings["ShowEq"].intValue = mShowEqualizerFrmState ? 1 : 0;
                TmpXmlCfg.Settings["EqOn"].intValue = mEqualRxOn ? 1 : 0;

                for (int i = 0; i < EQRxVector.Length; i++)
                {
                    TmpXmlCfg.Settings[string.Format("EQ{0}", i.ToString())].floatValue = EQRxVector[i];
                }

                TmpXmlCfg.Save(settingpath);
            }
            catch { };
        }
        /// <summary>
        /// Takes the chosen number of divisions and refills comboNgraph with 1..N. For example, 4
        /// gives the items 1, 2, 3 and 4. It then relays out the form with ResizeRoutine.
        /// </summary>
        private void comboDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            DivisionNumber = Convert.ToInt16(comboDivision.Text);

            comboNgraph.Items.Clear();
            for (int i = 0; i < DivisionNumber; i++)
            {
                comboNgraph.Items.Add(i + 1);
            }
 
            ResizeRoutine();

       }


    }
}
