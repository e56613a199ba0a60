/*
 * Lays out the auxiliary spectrum display, which has up to six plotters, each paired with a
 * waterfall and a range control, and keeps their sizes and scales in step. InitPlotData sizes each
 * plotter's trace buffers from its width and spectrum point count. SetPlotWaterfallDim then reuses
 * each resulting Trace1Length to size the matching waterfall, so the plotter must be set up first.
 * Mouse x positions on plotter1 map linearly to frequencies and, from there, to spectrum bin
 * indices. The grid-step methods snap one eighth of a plotter's span to the nearest preset and cap
 * it at that plot's default step. SetWfallSize divides the window between spectrum and waterfall
 * from a track bar value and finishes with ResizeRoutine.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Timers;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class AuxForm : Form
    {
        /// <summary>
        /// Copies range control 3's geometry and level pixels onto waterfall 3 so the palette bar
        /// lines up with the control beside it. Positions are converted into waterfall coordinates:
        /// with the control's Right at 620 and the waterfall's Left at 20, PaletteRightBorder
        /// becomes 600. The min/max strings are drawn only while the range control is shown.
        /// </summary>
        private void SetLblWaterfall3()
        {
            evrivexWaterfall3.DisplayMaxMinStr = evrivexRangeControl3.Visible;

            evrivexWaterfall3.PaletteRightBorder = evrivexRangeControl3.Right - evrivexWaterfall3.Left;
            // The vertical offset between the two controls, plus the control's inner top border,
            // puts the palette's top edge level with the control's drawable area rather than its
            // outer frame.
            evrivexWaterfall3.PaletteTop = (evrivexRangeControl3.Top - evrivexWaterfall3.Top) + evrivexRangeControl3.BorderTop;

            // The waterfall uses the same high and low pixel positions that the range control's
            // handles currently hold, so its colour mapping follows the user's range setting.
            evrivexWaterfall3.HiValPixel = evrivexRangeControl3.HiValPixel;
            evrivexWaterfall3.LowValPixel = evrivexRangeControl3.LowValPixel;

            // Refresh repaints at once, so the new palette placement shows without waiting for the
            // next data update.
            evrivexWaterfall3.Refresh();
        }
        /// <summary>
        /// Does the same as SetLblWaterfall3 for waterfall 4 and range control 4.
        /// </summary>
        private void SetLblWaterfall4()
        {
            evrivexWaterfall4.DisplayMaxMinStr = evrivexRangeControl4.Visible;

            evrivexWaterfall4.PaletteRightBorder = evrivexRangeControl4.Right - evrivexWaterfall4.Left;
            evrivexWaterfall4.PaletteTop = (evrivexRangeControl4.Top - evrivexWaterfall4.Top) + evrivexRangeControl4.BorderTop;

            evrivexWaterfall4.HiValPixel = evrivexRangeControl4.HiValPixel;
            evrivexWaterfall4.LowValPixel = evrivexRangeControl4.LowValPixel;

            evrivexWaterfall4.Refresh();
        }
        /// <summary>
        /// Does the same as SetLblWaterfall3 for waterfall 5 and range control 5.
        /// </summary>
        private void SetLblWaterfall5()
        {
            evrivexWaterfall5.DisplayMaxMinStr = evrivexRangeControl5.Visible;

            evrivexWaterfall5.PaletteRightBorder = evrivexRangeControl5.Right - evrivexWaterfall5.Left;
            evrivexWaterfall5.PaletteTop = (evrivexRangeControl5.Top - evrivexWaterfall5.Top) + evrivexRangeControl5.BorderTop;

            evrivexWaterfall5.HiValPixel = evrivexRangeControl5.HiValPixel;
            evrivexWaterfall5.LowValPixel = evrivexRangeControl5.LowValPixel;

            evrivexWaterfall5.Refresh();
        }
        /// <summary>
        /// Does the same as SetLblWaterfall3 for waterfall 6 and range control 6.
        /// </summary>
        private void SetLblWaterfall6()
        {
            evrivexWaterfall6.DisplayMaxMinStr = evrivexRangeControl6.Visible;

            evrivexWaterfall6.PaletteRightBorder = evrivexRangeControl6.Right - evrivexWaterfall6.Left;
            evrivexWaterfall6.PaletteTop = (evrivexRangeControl6.Top - evrivexWaterfall6.Top) + evrivexRangeControl6.BorderTop;

            evrivexWaterfall6.HiValPixel = evrivexRangeControl6.HiValPixel;
            evrivexWaterfall6.LowValPixel = evrivexRangeControl6.LowValPixel;

            evrivexWaterfall6.Refresh();
        }

        /// <summary>
        /// Shows a frequency label beside the mouse on waterfall 1, in the same colour as
        /// plotter1's cursor. f is divided by 1000 and formatted with three decimals and digit
        /// grouping, so f = 14074000 gives "Freq 14,074.000" (the separators follow the current
        /// culture).
        /// </summary>
        private void DrawFreqCursorWaterfall1(MouseEventArgs e, int f)
        {

            evrivexWaterfall1.CursorStringEnabled = true;
            // The label is offset 10 pixels to the right of the pointer so it does not sit under
            // the cursor itself.
            evrivexWaterfall1.CursorStringPoint = new Point(e.Location.X + 10, e.Location.Y);
            String CursorFreqS = "";
            double fTempH = (double)f * 0.001;
            CursorFreqS = String.Format("Freq {0}", fTempH.ToString("###,##0.000"));
            evrivexWaterfall1.SetCursorString(CursorFreqS, plotter1.CursorColor);
        }

        /// <summary>
        /// Resets the trace buffers of plotter ngr + 1 (0 selects plotter1, 5 selects plotter6) and
        /// sets its visible trace length. Any ngr outside 0..5 matches no case and changes nothing.
        /// Slot 0 uses the scalar fields, and slots 1..5 use the *_array fields at the same index.
        /// </summary>
        void InitPlotData(int ngr)
        {
            int trlength, i;

            switch (ngr)
            {
                case 0:
                    // trlength is the inclusive count of spectrum bins between the start and stop
                    // indices. For example, start 100 and stop 599 give 500.
                    trlength = (StopSpectrumIdx - StartSpectrumIdx) + 1;
                    // The buffer holds the full spectrum only when the plotter is wider than half
                    // of it; otherwise it holds two points per pixel. With 4096 points, a
                    // 500-pixel plotter gets 1000 points, because 500 is not greater than 2048,
                    // while a 3000-pixel plotter gets all 4096.
                    if (plotter1.Width > (SpectrumPointN / 2))
                    {
                        PlotSpectrumPointN = SpectrumPointN;
                    }
                    else
                    {
                        PlotSpectrumPointN = 2 * plotter1.Width;
                    }
                    // New arrays replace the old ones, so any trace data previously held by the
                    // plotter is discarded here.
                    plotter1.Xdata1 = new double[PlotSpectrumPointN];
                    plotter1.Ydata1 = new double[PlotSpectrumPointN];
                    // The max-hold arrays are allocated only when persistence is on. With it off
                    // they keep whatever they referenced before.
                    if (PlotPersistance)
                    {
                        plotter1.YdataMH = new double[PlotSpectrumPointN];
                        plotter1.XdataMH = new double[PlotSpectrumPointN];
                    }
                    // X holds the point index, and every Y starts at -140, so the plot opens on a
                    // flat floor trace until real data arrives.
                    for (i = 0; i < PlotSpectrumPointN; i++)
                    {
                        plotter1.Xdata1[i] = i;
                        plotter1.Ydata1[i] = -140;
                        if (PlotPersistance)
                        {
                            plotter1.XdataMH[i] = i;
                            plotter1.YdataMH[i] = -140;
                        }
                    }

                    // The visible trace length is the smaller of the bin count and the buffer
                    // size, so it never exceeds the allocated arrays. Using the example above, 500
                    // bins in a 1000-point buffer give a Trace1Length of 500 and an XStop of 499.
                    if (trlength < PlotSpectrumPointN)
                    {
                        plotter1.Trace1Length = trlength;
                    }
                    else
                    {
                        plotter1.Trace1Length = PlotSpectrumPointN;
                    }

                    plotter1.XStart = 0;
                    plotter1.XStop = plotter1.Trace1Length - 1;
                    // The grid is redrawn after the X range is set so the axis reflects the new
                    // trace length.
                    plotter1.RedrawGrid();
                    break;

                // Slots 1 to 5 repeat case 0 for plotters 2 to 6, reading and writing the per-plot
                // array entries at the same index.
                case 1:
                    trlength = (StopSpectrumIdx_array[1] - StartSpectrumIdx_array[1]) + 1;
                    if (plotter2.Width > (SpectrumPointN_array[1] / 2))
                    {
                        PlotSpectrumPointN_array[1] = SpectrumPointN_array[1];
                    }
                    else
                    {
                        PlotSpectrumPointN_array[1] = 2 * plotter2.Width;
                    }
                    plotter2.Xdata1 = new double[PlotSpectrumPointN_array[1]];
                    plotter2.Ydata1 = new double[PlotSpectrumPointN_array[1]];
                    if (PlotPersistance)
                    {
                        plotter2.YdataMH = new double[PlotSpectrumPointN_array[1]];
                        plotter2.XdataMH = new double[PlotSpectrumPointN_array[1]];
                    }
                    for (i = 0; i < PlotSpectrumPointN_array[1]; i++)
                    {
                        plotter2.Xdata1[i] = i;
                        plotter2.Ydata1[i] = -140;
                        if (PlotPersistance)
                        {
                            plotter2.XdataMH[i] = i;
                            plotter2.YdataMH[i] = -140;
                        }
                    }

                    if (trlength < PlotSpectrumPointN_array[1])
                    {
                        plotter2.Trace1Length = trlength;
                    }
                    else
                    {
                        plotter2.Trace1Length = PlotSpectrumPointN_array[1];
                    }

                    plotter2.XStart = 0;
                    plotter2.XStop = plotter2.Trace1Length - 1;
                    plotter2.RedrawGrid();
                    break;

                case 2:
                    trlength = (StopSpectrumIdx_array[2] - StartSpectrumIdx_array[2]) + 1;
                    if (plotter3.Width > (SpectrumPointN_array[2] / 2))
                    {
                        PlotSpectrumPointN_array[2] = SpectrumPointN_array[2];
                    }
                    else
                    {
                        PlotSpectrumPointN_array[2] = 2 * plotter3.Width;
                    }
                    plotter3.Xdata1 = new double[PlotSpectrumPointN_array[2]];
                    plotter3.Ydata1 = new double[PlotSpectrumPointN_array[2]];
                    if (PlotPersistance)
                    {
                        plotter3.YdataMH = new double[PlotSpectrumPointN_array[2]];
                        plotter3.XdataMH = new double[PlotSpectrumPointN_array[2]];
                    }
                    for (i = 0; i < PlotSpectrumPointN_array[2]; i++)
                    {
                        plotter3.Xdata1[i] = i;
                        plotter3.Ydata1[i] = -140;
                        if (PlotPersistance)
                        {
                            plotter3.XdataMH[i] = i;
                            plotter3.YdataMH[i] = -140;
                        }
                    }

                    if (trlength < PlotSpectrumPointN_array[2])
                    {
                        plotter3.Trace1Length = trlength;
                    }
                    else
                    {
                        plotter3.Trace1Length = PlotSpectrumPointN_array[2];
                    }

                    plotter3.XStart = 0;
                    plotter3.XStop = plotter3.Trace1Length - 1;
                    plotter3.RedrawGrid();
                    break;

                case 3:
                    trlength = (StopSpectrumIdx_array[3] - StartSpectrumIdx_array[3]) + 1;
                    if (plotter4.Width > (SpectrumPointN_array[3] / 2))
                    {
                        PlotSpectrumPointN_array[3] = SpectrumPointN_array[3];
                    }
                    else
                    {
                        PlotSpectrumPointN_array[3] = 2 * plotter4.Width;
                    }
                    plotter4.Xdata1 = new double[PlotSpectrumPointN_array[3]];
                    plotter4.Ydata1 = new double[PlotSpectrumPointN_array[3]];
                    if (PlotPersistance)
                    {
                        plotter4.YdataMH = new double[PlotSpectrumPointN_array[3]];
                        plotter4.XdataMH = new double[PlotSpectrumPointN_array[3]];
                    }
                    for (i = 0; i < PlotSpectrumPointN_array[3]; i++)
                    {
                        plotter4.Xdata1[i] = i;
                        plotter4.Ydata1[i] = -140;
                        if (PlotPersistance)
                        {
                            plotter4.XdataMH[i] = i;
                            plotter4.YdataMH[i] = -140;
                        }
                    }

                    if (trlength < PlotSpectrumPointN_array[3])
                    {
                        plotter4.Trace1Length = trlength;
                    }
                    else
                    {
                        plotter4.Trace1Length = PlotSpectrumPointN_array[3];
                    }

                    plotter4.XStart = 0;
                    plotter4.XStop = plotter4.Trace1Length - 1;
                    plotter4.RedrawGrid();
                    break;

                case 4:
                    trlength = (StopSpectrumIdx_array[4] - StartSpectrumIdx_array[4]) + 1;
                    if (plotter5.Width > (SpectrumPointN_array[4] / 2))
                    {
                        PlotSpectrumPointN_array[4] = SpectrumPointN_array[4];
                    }
                    else
                    {
                        PlotSpectrumPointN_array[4] = 2 * plotter5.Width;
                    }
                    plotter5.Xdata1 = new double[PlotSpectrumPointN_array[4]];
                    plotter5.Ydata1 = new double[PlotSpectrumPointN_array[4]];
                    if (PlotPersistance)
                    {
                        plotter5.YdataMH = new double[PlotSpectrumPointN_array[4]];
                        plotter5.XdataMH = new double[PlotSpectrumPointN_array[4]];
                    }
                    for (i = 0; i < PlotSpectrumPointN_array[4]; i++)
                    {
                        plotter5.Xdata1[i] = i;
                        plotter5.Ydata1[i] = -140;
                        if (PlotPersistance)
                        {
                            plotter5.XdataMH[i] = i;
                            plotter5.YdataMH[i] = -140;
                        }
                    }

                    if (trlength < PlotSpectrumPointN_array[4])
                    {
                        plotter5.Trace1Length = trlength;
                    }
                    else
                    {
                        plotter5.Trace1Length = PlotSpectrumPointN_array[4];
                    }

                    plotter5.XStart = 0;
                    plotter5.XStop = plotter5.Trace1Length - 1;
                    plotter5.RedrawGrid();
                    break;

                case 5:
                    trlength = (StopSpectrumIdx_array[5] - StartSpectrumIdx_array[5]) + 1;
                    if (plotter6.Width > (SpectrumPointN_array[5] / 2))
                    {
                        PlotSpectrumPointN_array[5] = SpectrumPointN_array[5];
                    }
                    else
                    {
                        PlotSpectrumPointN_array[5] = 2 * plotter6.Width;
                    }
                    plotter6.Xdata1 = new double[PlotSpectrumPointN_array[5]];
                    plotter6.Ydata1 = new double[PlotSpectrumPointN_array[5]];
                    if (PlotPersistance)
                    {
                        plotter6.YdataMH = new double[PlotSpectrumPointN_array[5]];
                        plotter6.XdataMH = new double[PlotSpectrumPointN_array[5]];
                    }
                    for (i = 0; i < PlotSpectrumPointN_array[5]; i++)
                    {
                        plotter6.Xdata1[i] = i;
                        plotter6.Ydata1[i] = -140;
                        if (PlotPersistance)
                        {
                            plotter6.XdataMH[i] = i;
                            plotter6.YdataMH[i] = -140;
                        }
                    }

                    if (trlength < PlotSpectrumPointN_array[5])
                    {
                        plotter6.Trace1Length = trlength;
                    }
                    else
                    {
                        plotter6.Trace1Length = PlotSpectrumPointN_array[5];
                    }


                    plotter6.XStart = 0;
                    plotter6.XStop = plotter6.Trace1Length - 1;
                    plotter6.RedrawGrid();
                    break;
            }
        }
        /// <summary>
        /// Rebuilds the plot and waterfall buffers after a size or range change. Outside MainMode
        /// 3, only plotter1 is reinitialised. Waterfall 1 is then sized from plotter1's fresh
        /// Trace1Length, which is why InitPlotData(0) runs first.
        /// </summary>
        private void SetPlotWaterfallDim()
        {
            if (MainMode != 3)
            {
                InitPlotData(0);
            }

            // Hidden waterfalls are skipped. They keep their old buffer size until this runs again
            // while they are visible.
            if (evrivexWaterfall1.Visible)
            {
                evrivexWaterfall1.InitData(plotter1.Trace1Length);
            }

            // In MainMode 3, waterfalls 2 to 6 take the trace lengths their plotters already hold.
            // This method does not recompute those plotters, and plotter1 is not reinitialised in
            // this mode either.
            if (MainMode == 3)
            {
                if (evrivexWaterfall2.Visible)
                {
                    evrivexWaterfall2.InitData(plotter2.Trace1Length);
                }
                if (evrivexWaterfall3.Visible)
                {
                    evrivexWaterfall3.InitData(plotter3.Trace1Length);
                }
                if (evrivexWaterfall4.Visible)
                {
                    evrivexWaterfall4.InitData(plotter4.Trace1Length);
                }
                if (evrivexWaterfall5.Visible)
                {
                    evrivexWaterfall5.InitData(plotter5.Trace1Length);
                }
                if (evrivexWaterfall6.Visible)
                {
                    evrivexWaterfall6.InitData(plotter6.Trace1Length);
                }
            }
        }
        /// <summary>
        /// Turns the track bar position into a spectrum/waterfall split and updates the view menu
        /// to match. Values from 11 to 89 show both panes. At or above 90, or at or below 10, only
        /// one pane is shown, and which one depends on mSwapState. The local value is clamped to
        /// the 10..90 range, but trackBar1.Value itself is left unchanged.
        /// </summary>
        private void SetWfallSize()
        {
            try
            {
                int TrackBarVal_Wf = trackBar1.Value;
                // In the middle range both panes are visible, so the "both" item is checked and
                // the invert and centre options become available.
                if (TrackBarVal_Wf > 10 && TrackBarVal_Wf < 90)
                {
                    EvrivexWaterfallVisible = true;
                    mPlotterVisible = true;
                    bothSpectrumWaterfallToolStripMenuItem.Checked = true;
                    invertSpectrumWaterfallToolStripMenuItem.Enabled = true;
                    centerSpectrumWaterfallToolStripMenuItem.Enabled = true;
                }
                else if (TrackBarVal_Wf >= 90)
                {
                    // A high value normally shows only the spectrum plotter. When mSwapState is
                    // set, the roles are swapped and only the waterfall is shown.
                    TrackBarVal_Wf = 90;
                    if (mSwapState == false)
                    {
                        EvrivexWaterfallVisible = false;
                        mPlotterVisible = true;
                    }
                    else
                    {
                        EvrivexWaterfallVisible = true;
                        mPlotterVisible = false;
                    }
                    bothSpectrumWaterfallToolStripMenuItem.Checked = false;
                    invertSpectrumWaterfallToolStripMenuItem.Enabled = false;
                    centerSpectrumWaterfallToolStripMenuItem.Enabled = false;
                }
                else if (TrackBarVal_Wf <= 10)
                {
                    // A low value normally shows only the waterfall. When mSwapState is set, only
                    // the spectrum plotter is shown.
                    TrackBarVal_Wf = 10;
                    if (mSwapState == false)
                    {
                        EvrivexWaterfallVisible = true;
                        mPlotterVisible = false;
                    }
                    else
                    {
                        EvrivexWaterfallVisible = false;
                        mPlotterVisible = true;
                    }
                    bothSpectrumWaterfallToolStripMenuItem.Checked = false;
                    invertSpectrumWaterfallToolStripMenuItem.Enabled = false;
                    centerSpectrumWaterfallToolStripMenuItem.Enabled = false;
                }

                evrivexWaterfall1.Visible = EvrivexWaterfallVisible;
                plotter1.Visible = mPlotterVisible;
                // The waterfall's share is the complement of the clamped value. A value of 30
                // gives 70, and 95 is clamped to 90, giving 10.
                WaterfallHigh = 100 - TrackBarVal_Wf;
                ((Control)trackBar1).Refresh();
                // ResizeRoutine runs last, so the layout is recomputed with the visibility flags
                // and WaterfallHigh already updated.
                ResizeRoutine();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sets ExeAuxFormSetVisibleVar before closing. Any handler that runs during Close
        /// therefore already sees the flag as true.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ExeAuxFormSetVisibleVar = true;
            this.Close();
        }

        private void AuxForm_Resize(object sender, EventArgs e)
        {
            ResizeRoutine();
        }

        private void AuxForm_Move(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// While no external window is open, a key press tells the main control to turn its zoom
        /// off, and local zoom is enabled only if Shift is held.
        /// </summary>
        private void plotter1_KeyDown(object sender, KeyEventArgs e)
        {
            if (ExtWindowOpen == false)
            {
                auxFormIntClass.mainControlSetZoomEnabled(false);
                ZoomEnabled = e.Shift;
            }
        }
        /// <summary>
        /// Releasing any key clears local zoom and again keeps the main control's zoom off, as long
        /// as no external window is open.
        /// </summary>
        private void plotter1_KeyUp(object sender, KeyEventArgs e)
        {
            if (ExtWindowOpen == false)
            {
                ZoomEnabled = false;
                auxFormIntClass.mainControlSetZoomEnabled(false);
            }
        }
        /// <summary>
        /// Converts a pixel x on plotter1 into a frequency within the displayed spectrum range. The
        /// bin width is sampleFreq / SpectrumPointN, and the start and stop bin indices are scaled
        /// by it to get the edge frequencies. x is clamped to one pixel inside the plot bounds, and
        /// the frequency is then interpolated linearly. For example, with sampleFreq 48000, 4096
        /// points and bins 0..2047, the edges are 0 and 23988 Hz. With BorderLeft 40 and
        /// bound_right 540, x = 290 lies halfway and yields 11994. Positions left of the plot map
        /// to the frequency at BorderLeft + 1.
        /// </summary>
        private bool CalcFreqFromPlot(Int32 x, ref long freq)
        {
            freq = 0;
            bool res = false;
            double fr = (double)sampleFreq / (double)SpectrumPointN;
            // Convert.ToInt64 rounds to the nearest integer, so the edge frequencies are whole
            // values. For example, 2047 × 11.71875 = 23988.28 becomes 23988.
            Int64 freq_start = Convert.ToInt64(StartSpectrumIdx * fr);
            Int64 freq_stop = Convert.ToInt64(StopSpectrumIdx * fr);

            if (x < plotter1.BorderLeft)
            {
                x = plotter1.BorderLeft + 1;
            }

            if (x > plotter1.bound_right)
            {
                x = plotter1.bound_right - 1;
            }

            // The final cast to Int64 truncates the interpolated value toward zero instead of
            // rounding it.
            freq = (Int64)(freq_start + ((double)(freq_stop - freq_start) * ((double)(x - plotter1.BorderLeft) / (double)(plotter1.bound_right - plotter1.BorderLeft))));
            res = true;
            return res;
        }

        /// <summary>
        /// Works like CalcFreqFromPlot, but takes the edge frequencies straight from plotter1's
        /// StartFreq and StopFreq instead of deriving them from bin indices and the sample rate.
        /// </summary>
        private bool CalcAbsFreqFromPlot(Int32 x, ref long freq)
        {
            freq = 0;
            bool res = false;
            Int64 freq_start = Convert.ToInt64(plotter1.StartFreq);
            Int64 freq_stop = Convert.ToInt64(plotter1.StopFreq);

            if (x < plotter1.BorderLeft)
            {
                x = plotter1.BorderLeft + 1;
            }

            if (x > plotter1.bound_right)
            {
                x = plotter1.bound_right - 1;
            }

            freq = (Int64)(freq_start + ((double)(freq_stop - freq_start) * ((double)(x - plotter1.BorderLeft) / (double)(plotter1.bound_right - plotter1.BorderLeft))));
            res = true;
            return res;
        }


        /// <summary>
        /// Maps a pixel x on plotter1 to a spectrum bin index by first converting it to a frequency
        /// with CalcFreqFromPlot. In MainMode 3 it returns false and leaves idx untouched.
        /// Otherwise idx is first set to -1 and then replaced by the computed index.
        /// </summary>
        private bool GetSpectrVectorIdx(Int32 x, ref Int32 idx) // x - pixel static, idx - Spectrum idx
        {
            bool res = false;

            if (MainMode != 3)
            {
                Int64 freq = 0; //Freqency dynamic
                idx = -1;

                Int32 xx = x;

                if (xx > plotter1.bound_right)
                    xx = plotter1.bound_right;

                if (xx < plotter1.BorderLeft)
                    xx = plotter1.BorderLeft;

                if (CalcFreqFromPlot(x, ref freq))
                {
                    double IntLine_;

                    // In MainMode 2 the bin width comes from the full spectrum point count. In
                    // other modes it comes from plotter1's visible trace length, so the resulting
                    // index refers to positions in the plotted trace. With sampleFreq 48000 and
                    // 4096 points, the width is 11.71875. A frequency of 11994 then gives 1023.49,
                    // which Convert.ToInt32 rounds to 1023 (ties round to the even integer).
                    if (MainMode == 2) IntLine_ = (double)sampleFreq / (double)SpectrumPointN;
                    else IntLine_ = (double)sampleFreq / (double)plotter1.Trace1Length;

                    double idx_ = (double)freq / (double)IntLine_;

                    idx = Convert.ToInt32(idx_);
                    res = true;
                }
            }
            return res;
        }

        /// <summary>
        /// Picks a frequency grid step for plotter plot + 1 and stores it in that plotter's
        /// FreqGridStep. The span is divided by 8 and snapped to the nearest entry in
        /// ZoomFreqGridStepPresetVect. Anything below the first preset becomes the first, and
        /// anything at or above the last becomes the last. An exact midpoint goes to the lower
        /// preset. For example, with presets 1000, 2000 and 5000, a 30000 span gives 3750, which
        /// lies 1750 above 2000 and 1250 below 5000, so the step becomes 5000.
        /// </summary>
        private double SetPlotGridStep(int plot)
        {
            // The plotter1 span is the starting value, and it is what remains if plot is outside
            // 0..5 and no case matches.
            double temp0 = (plotter1.StopFreq - plotter1.StartFreq) / 8;

            switch (plot)
            {
                default:
                    break;
                case 0:
                    temp0 = (plotter1.StopFreq - plotter1.StartFreq) / 8;
                    break;
                case 1:
                    temp0 = (plotter2.StopFreq - plotter2.StartFreq) / 8;
                    break;
                case 2:
                    temp0 = (plotter3.StopFreq - plotter3.StartFreq) / 8;
                    break;
                case 3:
                    temp0 = (plotter4.StopFreq - plotter4.StartFreq) / 8;
                    break;
                case 4:
                    temp0 = (plotter5.StopFreq - plotter5.StartFreq) / 8;
                    break;
                case 5:
                    temp0 = (plotter6.StopFreq - plotter6.StartFreq) / 8;
                    break;
            }

            // The loop assumes the presets are in ascending order. With fewer than two presets its
            // body never runs, and the raw span/8 value is kept.
            for (int index = 0; index < (ZoomFreqGridStepPresetVect.Length - 1); index++)
            {
                if (temp0 < ZoomFreqGridStepPresetVect[0])
                {
                    temp0 = ZoomFreqGridStepPresetVect[0];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1])
                {
                    temp0 = ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1];
                    break;
                }
                if (temp0 >=ZoomFreqGridStepPresetVect[index] && temp0 < ZoomFreqGridStepPresetVect[index + 1])
                {
                    double dif0 = temp0 - ZoomFreqGridStepPresetVect[index];
                    double dif1 = ZoomFreqGridStepPresetVect[index + 1] - temp0;
                    if (dif0 <= dif1)
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index];
                        break;
                    }
                    else
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index + 1];
                        break;
                    }
                }
            }

            // The snapped step is capped at this plot's default step. The cap is cast to int,
            // which drops any fractional part of the default.
            if(temp0 > DefaultFreqGridStep_array[plot])
            {
                temp0 = (int)DefaultFreqGridStep_array[plot];
            }

            // Only the plotter matching plot receives the step. For values outside 0..5 the step
            // is computed and returned but not stored on any plotter.
            switch (plot)
            {
                default:
                    break;
                case 0:
                    plotter1.FreqGridStep = temp0;
                    break;
                case 1:
                    plotter2.FreqGridStep = temp0;
                    break;
                case 2:
                    plotter3.FreqGridStep = temp0;
                    break;
                case 3:
                    plotter4.FreqGridStep = temp0;
                    break;
                case 4:
                    plotter5.FreqGridStep = temp0;
                    break;
                case 5:
                    plotter6.FreqGridStep = temp0;
                    break;
            }

            return temp0;
        }

        /// <summary>
        /// Performs the same snapping and capping as SetPlotGridStep(1), always for plotter2 and
        /// with DefaultFreqGridStep_array[1] as the cap.
        /// </summary>
        private double SetPlotGridStep2()
        {
            double temp0 = (plotter2.StopFreq - plotter2.StartFreq) / 8;

            for (int index = 0; (index < ZoomFreqGridStepPresetVect.Length - 1); index++)
            {
                if (temp0 < ZoomFreqGridStepPresetVect[0])
                {
                    temp0 = ZoomFreqGridStepPresetVect[0];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1])
                {
                    temp0 = ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[index] && temp0 < ZoomFreqGridStepPresetVect[index + 1])
                {
                    double dif0 = temp0 - ZoomFreqGridStepPresetVect[index];
                    double dif1 = ZoomFreqGridStepPresetVect[index + 1] - temp0;
                    if (dif0 <= dif1)
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index];
                        break;
                    }
                    else
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index + 1];
                        break;
                    }
                }
            }

            // The cap uses the integer part of plot 2's default step, so a default of 2500.7
            // limits the step to 2500.
            if (temp0 > DefaultFreqGridStep_array[1])
            {
                temp0 = (int)DefaultFreqGridStep_array[1];
            }
            plotter2.FreqGridStep = temp0;
            return temp0;
        }
        /// <summary>
        /// Performs the same snapping and capping as SetPlotGridStep(2), for plotter3 with
        /// DefaultFreqGridStep_array[2] as the cap.
        /// </summary>
        private double SetPlotGridStep3()
        {
            double temp0 = (plotter3.StopFreq - plotter3.StartFreq) / 8;

            for (int index = 0; (index < ZoomFreqGridStepPresetVect.Length - 1); index++)
            {
                if (temp0 < ZoomFreqGridStepPresetVect[0])
                {
                    temp0 = ZoomFreqGridStepPresetVect[0];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1])
                {
                    temp0 = ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[index] && temp0 < ZoomFreqGridStepPresetVect[index + 1])
                {
                    double dif0 = temp0 - ZoomFreqGridStepPresetVect[index];
                    double dif1 = ZoomFreqGridStepPresetVect[index + 1] - temp0;
                    if (dif0 <= dif1)
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index];
                        break;
                    }
                    else
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index + 1];
                        break;
                    }
                }
            }

            if (temp0 > DefaultFreqGridStep_array[2])
            {
                temp0 = (int)DefaultFreqGridStep_array[2];
            }

            plotter3.FreqGridStep = temp0;
            return temp0;
        }
        /// <summary>
        /// Performs the same snapping and capping as SetPlotGridStep(3), for plotter4 with
        /// DefaultFreqGridStep_array[3] as the cap.
        /// </summary>
        private double SetPlotGridStep4()
        {
            double temp0 = (plotter4.StopFreq - plotter4.StartFreq) / 8;

            for (int index = 0; (index < ZoomFreqGridStepPresetVect.Length - 1); index++)
            {
                if (temp0 < ZoomFreqGridStepPresetVect[0])
                {
                    temp0 = ZoomFreqGridStepPresetVect[0];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1])
                {
                    temp0 = ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[index] && temp0 < ZoomFreqGridStepPresetVect[index + 1])
                {
                    double dif0 = temp0 - ZoomFreqGridStepPresetVect[index];
                    double dif1 = ZoomFreqGridStepPresetVect[index + 1] - temp0;
                    if (dif0 <= dif1)
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index];
                        break;
                    }
                    else
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index + 1];
                        break;
                    }
                }
            }

            if (temp0 > DefaultFreqGridStep_array[3])
            {
                temp0 = (int)DefaultFreqGridStep_array[3];
            }

            plotter4.FreqGridStep = temp0;
            return temp0;
        }
        /// <summary>
        /// Performs the same snapping and capping as SetPlotGridStep(4), for plotter5 with
        /// DefaultFreqGridStep_array[4] as the cap.
        /// </summary>
        private double SetPlotGridStep5()
        {
            double temp0 = (plotter5.StopFreq - plotter5.StartFreq) / 8;

            for (int index = 0; (index < ZoomFreqGridStepPresetVect.Length - 1); index++)
            {
                if (temp0 < ZoomFreqGridStepPresetVect[0])
                {
                    temp0 = ZoomFreqGridStepPresetVect[0];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1])
                {
                    temp0 = ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[index] && temp0 < ZoomFreqGridStepPresetVect[index + 1])
                {
                    double dif0 = temp0 - ZoomFreqGridStepPresetVect[index];
                    double dif1 = ZoomFreqGridStepPresetVect[index + 1] - temp0;
                    if (dif0 <= dif1)
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index];
                        break;
                    }
                    else
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index + 1];
                        break;
                    }
                }
            }

            if (temp0 > DefaultFreqGridStep_array[4])
            {
                temp0 = (int)DefaultFreqGridStep_array[4];
            }

            plotter5.FreqGridStep = temp0;
            return temp0;
        }
        /// <summary>
        /// Performs the same snapping and capping as SetPlotGridStep(5), for plotter6 with
        /// DefaultFreqGridStep_array[5] as the cap.
        /// </summary>
        private double SetPlotGridStep6()
        {
            double temp0 = (plotter6.StopFreq - plotter6.StartFreq) / 8;

            for (int index = 0; (index < ZoomFreqGridStepPresetVect.Length - 1); index++)
            {
                if (temp0 < ZoomFreqGridStepPresetVect[0])
                {
                    temp0 = ZoomFreqGridStepPresetVect[0];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1])
                {
                    temp0 = ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1];
                    break;
                }
                if (temp0 >= ZoomFreqGridStepPresetVect[index] && temp0 < ZoomFreqGridStepPresetVect[index + 1])
                {
                    double dif0 = temp0 - ZoomFreqGridStepPresetVect[index];
                    double dif1 = ZoomFreqGridStepPresetVect[index + 1] - temp0;
                    if (dif0 <= dif1)
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index];
                        break;
                    }
                    else
                    {
                        temp0 = ZoomFreqGridStepPresetVect[index + 1];
                        break;
                    }
                }
            }

            if (temp0 > DefaultFreqGridStep_array[5])
            {
                temp0 = (int)DefaultFreqGridStep_array[5];
            }

            // The step is stored on plotter6 before it is returned, so the caller gets the same
            // value the plotter now uses.
            plotter6.FreqGridStep = temp0;
            return temp0;
        }
    }
}
