/*
 * Maps between spectrum bin indices, frequencies in hertz and plot pixels for up to six plotter
 * and waterfall pairs, and uses those mappings for zooming, panning, two spectrum markers and
 * filter settings. The zoom path runs in order: ZoomPreset or ScrollZoom writes
 * StartZoomIdx/StopZoomIdx, SetZoom copies them into StartSpectrumIdx/StopSpectrumIdx, and
 * SetStartStopPlot turns those indices into frequencies, labels and a redraw. The marker helpers
 * (GetPlotIdxFromFreq, CalcFreqFromPlotIdx, FindMkFrequency, SetMkStr) read plotter1.StartFreq and
 * StopFreq, so they depend on SetStartStopPlot(0) having run for the current view. Zoom, panning
 * and markers act only on plot 0; plots 1 to 5 take their settings from the *_array fields indexed
 * by plot number.
 */
using System;


using System.Windows.Forms;

using System.Drawing;





using System.Data.SqlClient;










namespace MiraLin
{
    public partial class AuxForm : Form
    {
        /// <summary>
        /// Recomputes the visible frequency window of one plot from its bin range and pushes it to
        /// that plotter and its waterfall. Plot 0 reads the scalar fields (centerFreq, sampleFreq,
        /// SpectrumPointN, StartSpectrumIdx, StopSpectrumIdx), and plots 1 to 5 read the same
        /// values from the *_array fields at index plot. Callers must set the spectrum indices
        /// first, because everything here is derived from them.
        /// </summary>
        private void SetStartStopPlot(int plot)

        {
            double freqInterval;

            double startFreq;

            double stopFreq;

            switch (plot)
            {
                case 0:

                    // The global span is the full sampled band, centre ± half the sample rate;
                    // sampleFreq / 2 is integer division, so an odd rate loses the half hertz.
                    plotter1.GlobalStartFreq = centerFreq - sampleFreq / 2;

                    plotter1.GlobalStopFreq = centerFreq + sampleFreq / 2;



                    // Bin spacing divides by N - 1, so bin 0 sits at the global start and bin N -
                    // 1 at the global stop. Example: sampleFreq 48000, SpectrumPointN 1025 gives
                    // 48000 / 1024 = 46.875 Hz per bin.
                    freqInterval = (double)sampleFreq / (SpectrumPointN - 1);

                    // Continuing the example with centerFreq 1000000: the global start is 976000,
                    // so StartSpectrumIdx 256 gives 976000 + 256 × 46.875 = 988000 and
                    // StopSpectrumIdx 768 gives 1012000, a 24000 Hz span.
                    startFreq = (centerFreq - sampleFreq / 2) + StartSpectrumIdx * freqInterval;

                    stopFreq = (centerFreq - sampleFreq / 2) + StopSpectrumIdx * freqInterval;



                    // StartFreq and StopFreq are set here, ahead of the tuning point, the labels
                    // and the marker refresh below, all of which work from the new window.
                    plotter1.XStop = plotter1.Trace1Length - 1;

                    plotter1.StartFreq = startFreq;

                    plotter1.StopFreq = stopFreq;

                    // The demodulation frequency is converted with CalcPoint1 and stored as the
                    // tuning position for this plotter.
                    plotter1.TuningRx[0] = CalcPoint1(demodFreq);



                    // The (int) casts truncate toward zero, so the label texts drop any fraction
                    // of a hertz.
                    plotter1.SpanString = "SPAN " + FormatFreqValue((int)(stopFreq - startFreq), 0, FreqUnits.Hz);

                    plotter1.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq, 1, FreqUnits.Hz);

                    plotter1.StartFreqStr = "START " + FormatFreqValue((int)startFreq, 1, FreqUnits.Hz);

                    plotter1.StopFreqStr = "STOP " + FormatFreqValue((int)stopFreq, 1, FreqUnits.Hz);



                    // SetPlotGridStep runs before the next line reads FreqGridStep to build the
                    // per-division label.
                    SetPlotGridStep(plot);

                    plotter1.XdivString = FormatFreqValue((int)plotter1.FreqGridStep, 0, FreqUnits.Hz) + "/div";



                    // Only plot 0 in MainMode 2 refreshes the marker indices. GetPlotIdxFromFreq
                    // reads plotter1.StartFreq/StopFreq, so this must come after those were
                    // assigned above.
                    if (MainMode == 2)

                    {

                        if (Mk1Status != 0)

                        {

                            Mk1Index = GetPlotIdxFromFreq(Mk1Freq);

                        }

                        if (Mk2Status != 0)

                        {

                            Mk2Index = GetPlotIdxFromFreq(Mk2Freq);

                        }

                    }

                    // The waterfall copies the plotter's window so both views cover the same
                    // frequencies.
                    evrivexWaterfall1.StartFreq = plotter1.StartFreq;

                    evrivexWaterfall1.StopFreq = plotter1.StopFreq;



                    // The grid is rebuilt before Refresh so the repaint uses the new labels and
                    // step.
                    plotter1.RedrawGrid();

                    plotter1.Refresh();

                    break;

                case 1:

                    // Plots 1 to 5 repeat the plot 0 steps with their own *_array values and their
                    // own plotter, CalcPoint and waterfall. They skip the marker refresh.
                    plotter2.GlobalStartFreq = centerFreq_array[plot] - sampleFreq_array[plot] / 2;

                    plotter2.GlobalStopFreq = centerFreq_array[plot] + sampleFreq_array[plot] / 2;



                    // Same N - 1 spacing as plot 0, using this plot's own sample rate and point
                    // count.
                    freqInterval = (double)sampleFreq_array[plot] / (SpectrumPointN_array[plot] - 1);

                    startFreq = (centerFreq_array[plot] - sampleFreq_array[plot] / 2) + StartSpectrumIdx_array[plot] * freqInterval;

                    stopFreq = (centerFreq_array[plot] - sampleFreq_array[plot] / 2) + StopSpectrumIdx_array[plot] * freqInterval;



                    plotter2.XStop = plotter2.Trace1Length - 1;

                    plotter2.StartFreq = startFreq;

                    plotter2.StopFreq = stopFreq;

                    // Each plot uses its own CalcPoint variant and its own demodulation frequency
                    // from demodFreq_array.
                    plotter2.TuningRx[0] = CalcPoint2(demodFreq_array[plot]);



                    plotter2.SpanString = "SPAN " + FormatFreqValue((int)(stopFreq - startFreq), 0, FreqUnits.Hz);

                    plotter2.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[plot], 1, FreqUnits.Hz);

                    plotter2.StartFreqStr = "START " + FormatFreqValue((int)startFreq, 1, FreqUnits.Hz);

                    plotter2.StopFreqStr = "STOP " + FormatFreqValue((int)stopFreq, 1, FreqUnits.Hz);



                    SetPlotGridStep(plot);

                    plotter2.XdivString = FormatFreqValue((int)plotter2.FreqGridStep, 0, FreqUnits.Hz) + "/div";



                    evrivexWaterfall2.StartFreq = plotter2.StartFreq;

                    evrivexWaterfall2.StopFreq = plotter2.StopFreq;



                    plotter2.RedrawGrid();

                    plotter2.Refresh();

                    break;

                case 2:

                    plotter3.GlobalStartFreq = centerFreq_array[plot] - sampleFreq_array[plot] / 2;

                    plotter3.GlobalStopFreq = centerFreq_array[plot] + sampleFreq_array[plot] / 2;



                    freqInterval = (double)sampleFreq_array[plot] / (SpectrumPointN_array[plot] - 1);

                    startFreq = (centerFreq_array[plot] - sampleFreq_array[plot] / 2) + StartSpectrumIdx_array[plot] * freqInterval;

                    stopFreq = (centerFreq_array[plot] - sampleFreq_array[plot] / 2) + StopSpectrumIdx_array[plot] * freqInterval;



                    plotter3.XStop = plotter3.Trace1Length - 1;

                    plotter3.StartFreq = startFreq;

                    plotter3.StopFreq = stopFreq;

                    plotter3.TuningRx[0] = CalcPoint3(demodFreq_array[plot]);



                    plotter3.SpanString = "SPAN " + FormatFreqValue((int)(stopFreq - startFreq), 0, FreqUnits.Hz);

                    plotter3.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[plot], 1, FreqUnits.Hz);

                    plotter3.StartFreqStr = "START " + FormatFreqValue((int)startFreq, 1, FreqUnits.Hz);

                    plotter3.StopFreqStr = "STOP " + FormatFreqValue((int)stopFreq, 1, FreqUnits.Hz);



                    SetPlotGridStep(plot);

                    plotter3.XdivString = FormatFreqValue((int)plotter3.FreqGridStep, 0, FreqUnits.Hz) + "/div";



                    evrivexWaterfall3.StartFreq = plotter3.StartFreq;

                    evrivexWaterfall3.StopFreq = plotter3.StopFreq;



                    plotter3.RedrawGrid();

                    plotter3.Refresh();

                    break;

                case 3:

                    plotter4.GlobalStartFreq = centerFreq_array[plot] - sampleFreq_array[plot] / 2;

                    plotter4.GlobalStopFreq = centerFreq_array[plot] + sampleFreq_array[plot] / 2;



                    freqInterval = (double)sampleFreq_array[plot] / (SpectrumPointN_array[plot] - 1);

                    startFreq = (centerFreq_array[plot] - sampleFreq_array[plot] / 2) + StartSpectrumIdx_array[plot] * freqInterval;

                    stopFreq = (centerFreq_array[plot] - sampleFreq_array[plot] / 2) + StopSpectrumIdx_array[plot] * freqInterval;



                    plotter4.XStop = plotter4.Trace1Length - 1;

                    plotter4.StartFreq = startFreq;

                    plotter4.StopFreq = stopFreq;

                    plotter4.TuningRx[0] = CalcPoint4(demodFreq_array[plot]);



                    plotter4.SpanString = "SPAN " + FormatFreqValue((int)(stopFreq - startFreq), 0, FreqUnits.Hz);

                    plotter4.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[plot], 1, FreqUnits.Hz);

                    plotter4.StartFreqStr = "START " + FormatFreqValue((int)startFreq, 1, FreqUnits.Hz);

                    plotter4.StopFreqStr = "STOP " + FormatFreqValue((int)stopFreq, 1, FreqUnits.Hz);



                    SetPlotGridStep(plot);

                    plotter4.XdivString = FormatFreqValue((int)plotter4.FreqGridStep, 0, FreqUnits.Hz) + "/div";



                    evrivexWaterfall4.StartFreq = plotter4.StartFreq;

                    evrivexWaterfall4.StopFreq = plotter4.StopFreq;



                    plotter4.RedrawGrid();

                    plotter4.Refresh();

                    break;

                case 4:

                    plotter5.GlobalStartFreq = centerFreq_array[plot] - sampleFreq_array[plot] / 2;

                    plotter5.GlobalStopFreq = centerFreq_array[plot] + sampleFreq_array[plot] / 2;



                    freqInterval = (double)sampleFreq_array[plot] / (SpectrumPointN_array[plot] - 1);

                    startFreq = (centerFreq_array[plot] - sampleFreq_array[plot] / 2) + StartSpectrumIdx_array[plot] * freqInterval;

                    stopFreq = (centerFreq_array[plot] - sampleFreq_array[plot] / 2) + StopSpectrumIdx_array[plot] * freqInterval;



                    plotter5.XStop = plotter5.Trace1Length - 1;

                    plotter5.StartFreq = startFreq;

                    plotter5.StopFreq = stopFreq;

                    plotter5.TuningRx[0] = CalcPoint5(demodFreq_array[plot]);



                    plotter5.SpanString = "SPAN " + FormatFreqValue((int)(stopFreq - startFreq), 0, FreqUnits.Hz);

                    plotter5.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[plot], 1, FreqUnits.Hz);

                    plotter5.StartFreqStr = "START " + FormatFreqValue((int)startFreq, 1, FreqUnits.Hz);

                    plotter5.StopFreqStr = "STOP " + FormatFreqValue((int)stopFreq, 1, FreqUnits.Hz);



                    SetPlotGridStep(plot);

                    plotter5.XdivString = FormatFreqValue((int)plotter5.FreqGridStep, 0, FreqUnits.Hz) + "/div";



                    evrivexWaterfall5.StartFreq = plotter5.StartFreq;

                    evrivexWaterfall5.StopFreq = plotter5.StopFreq;



                    plotter5.RedrawGrid();

                    plotter5.Refresh();

                    break;

                case 5:

                    plotter6.GlobalStartFreq = centerFreq_array[plot] - sampleFreq_array[plot] / 2;

                    plotter6.GlobalStopFreq = centerFreq_array[plot] + sampleFreq_array[plot] / 2;



                    freqInterval = (double)sampleFreq_array[plot] / (SpectrumPointN_array[plot] - 1);

                    startFreq = (centerFreq_array[plot] - sampleFreq_array[plot] / 2) + StartSpectrumIdx_array[plot] * freqInterval;

                    stopFreq = (centerFreq_array[plot] - sampleFreq_array[plot] / 2) + StopSpectrumIdx_array[plot] * freqInterval;



                    plotter6.XStop = plotter6.Trace1Length - 1;

                    plotter6.StartFreq = startFreq;

                    plotter6.StopFreq = stopFreq;

                    plotter6.TuningRx[0] = CalcPoint6(demodFreq_array[plot]);



                    plotter6.SpanString = "SPAN " + FormatFreqValue((int)(stopFreq - startFreq), 0, FreqUnits.Hz);

                    plotter6.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[plot], 1, FreqUnits.Hz);

                    plotter6.StartFreqStr = "START " + FormatFreqValue((int)startFreq, 1, FreqUnits.Hz);

                    plotter6.StopFreqStr = "STOP " + FormatFreqValue((int)stopFreq, 1, FreqUnits.Hz);



                    SetPlotGridStep(plot);

                    plotter6.XdivString = FormatFreqValue((int)plotter6.FreqGridStep, 0, FreqUnits.Hz) + "/div";



                    evrivexWaterfall6.StartFreq = plotter6.StartFreq;

                    evrivexWaterfall6.StopFreq = plotter6.StopFreq;



                    plotter6.RedrawGrid();

                    plotter6.Refresh();

                    break;

                // A plot number outside 0..5 changes nothing.
                default:

                    break;

            }

        }



        /// <summary>
        /// Applies the zoom window held in StartZoomIdx/StopZoomIdx to plot 0 and shows the
        /// controls that belong to a zoomed view. Callers set the zoom indices first.
        /// </summary>
        private void SetZoom()

        {

            // The zoom indices become the displayed bin range that SetStartStopPlot turns into
            // frequencies.
            StartSpectrumIdx = StartZoomIdx;

            StopSpectrumIdx = StopZoomIdx;

            btnPanLeft.Visible = true;

            btnPanRight.Visible = true;

            // Plot data is re-initialised before the waterfall is sized from plotter1.Trace1Length
            // and before SetStartStopPlot reads that length for XStop.
            InitPlotData(0);

            // A hidden waterfall is not re-initialised here.
            if (evrivexWaterfall1.Visible)

            {

                evrivexWaterfall1.InitData(plotter1.Trace1Length);

            }

            SetStartStopPlot(0);

            // The mode decides which reset button appears: btnResZoom below MainMode 2,
            // btnResetZoom in MainMode 2. ResetZoom hides them again.
            if (MainMode < 2)

            {

                btnResZoom.Visible = true;

            }

            if (MainMode == 2)

            {

                btnResetZoom.Visible = true;

            }

            UpdateContactList();

        }



        /// <summary>
        /// Pans the zoom window by one tenth of its width while keeping the width the same. A
        /// positive incr moves toward higher bins; zero or negative moves toward lower bins.
        /// </summary>
        private void ScrollZoom(int incr)

        {

            int shiftAmount = 10;

            // The width is kept in bins, and the step zoomFactor / shiftAmount uses integer
            // division. A window narrower than 10 bins gets a step of 0 and does not move.
            int zoomFactor = StopZoomIdx - StartZoomIdx;

            int startIdx = 0;

            int stopIdx = 0;

            int sPN = SpectrumPointN;

            int zeroIdx = 0;



            if (incr > 0)

            {

                // Example: Start 1000, Stop 2000, width 1000, step 100. The new stop is 2100; with
                // SpectrumPointN 2048 it is clamped to 2048 and the start becomes 1048.
                stopIdx = StopZoomIdx + zoomFactor / shiftAmount;

                // The clamp is to SpectrumPointN itself, not SpectrumPointN - 1, matching the
                // upper clamp in ZoomPreset.
                if (stopIdx > sPN)

                {

                    stopIdx = sPN;

                }

                // The start is rebuilt from the clamped stop, so hitting the edge shortens the
                // step rather than the window.
                startIdx = stopIdx - zoomFactor;

            }

            else

            {

                // Moving left from Start 1000 with width 1000 gives 900. A result below zero is
                // pinned to 0 and the stop follows as start + width.
                startIdx = StartZoomIdx - zoomFactor / shiftAmount;

                if (startIdx < zeroIdx)

                {

                    startIdx = zeroIdx;

                }

                stopIdx = startIdx + zoomFactor;

            }



            StartZoomIdx = startIdx;

            StopZoomIdx = stopIdx;



            SetZoom();

        }



        /// <summary>
        /// Converts an absolute frequency into a bin index of the given plot's full spectrum,
        /// rounding to the nearest bin. The result is not clamped, so a frequency outside the
        /// sampled band gives a negative index or one past the last bin. A plot number outside 0..5
        /// returns 0.
        /// </summary>
        private int GetIdxFromFreq(long freq, int plot)

        {

            int idx = 0;

            double freqInterval;

            long startFreq;

            double idxDouble;



            switch (plot)

            {

                case 0:

                    // This spacing divides by N, not by N - 1 as SetStartStopPlot does, so it
                    // differs slightly from the display mapping.
                    freqInterval = (double)sampleFreq / (double)SpectrumPointN;

                    // Example: centerFreq 1000000, sampleFreq 48000 gives a band start of 976000.
                    startFreq = Convert.ToInt64(((double)centerFreq - (double)sampleFreq / 2));

                    idxDouble = ((double)freq - (double)startFreq) / freqInterval;

                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // value, and throws OverflowException if the quotient is outside the int
                    // range. Continuing the example with N 1024 (46.875 Hz per bin), the centre
                    // frequency maps to 24000 / 46.875 = 512, which is N / 2.
                    idx = Convert.ToInt32(idxDouble);

                    break;

                case 1:

                case 2:

                case 3:

                case 4:

                case 5:

                    // Plots 1 to 5 share one branch and read their own sample rate, point count
                    // and centre frequency from the arrays.
                    freqInterval = (double)sampleFreq_array[plot] / (double)SpectrumPointN_array[plot];

                    startFreq = Convert.ToInt64(((double)centerFreq_array[plot] - (double)sampleFreq_array[plot] / 2));

                    idxDouble = ((double)freq - (double)startFreq) / freqInterval;

                    idx = Convert.ToInt32(idxDouble);

                    break;

                default:

                    break;

            }

            return idx;

        }



        /// <summary>
        /// Moves one step through ZoomPresetVector and applies that window centred on the tuned
        /// centre frequency of plot 0. Step 0 means no zoom. It also clears the persistence trace
        /// so old peaks from the previous scale do not remain.
        /// </summary>
        public void ZoomPreset(int incr)

        {

            if (incr > 0)

            {

                // The index only increases while it is at most Length - 2, so it never passes the
                // last preset. The decrease below stops at 0.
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

            // Preset 0 goes through ResetZoom, which also sets ZoomPresetIdx back to 0.
            if (ZoomPresetIdx == 0)

            {

                ResetZoom();

            }

            else

            {

                // The preset value is a total width in bins, split into two halves around the
                // centre bin; an odd value loses one bin to integer division.
                int incr1 = ZoomPresetVector[ZoomPresetIdx] / 2;

                // The window is centred on centerFreq, not on the demodulation frequency. With the
                // mapping in GetIdxFromFreq this is normally bin N / 2.
                int centralIdx = GetIdxFromFreq(centerFreq, 0);

                int startIdx = centralIdx - incr1;

                // Example: N 1024, preset 256 gives centre 512 and the window 384..640. A preset
                // wider than the spectrum is clipped on each side independently, so the window
                // narrows instead of shifting.
                if (startIdx < 0)

                {

                    startIdx = 0;

                }

                int stopIdx = centralIdx + incr1;

                if (stopIdx > SpectrumPointN)

                {

                    stopIdx = SpectrumPointN;

                }

                StartZoomIdx = startIdx;

                StopZoomIdx = stopIdx;



                SetZoom();

            }

            // -150 is written into every persistence sample whenever persistence is on, whichever
            // branch ran above.
            if (PlotPersistance)

            {

                for (int i = 0; i < YdataPersistance.Length; i++)

                {

                    YdataPersistance[i] = -150;

                }

            }

        }



        public int GetSampleFreq()

        {

            return sampleFreq;

        }



        /// <summary>
        /// Sets a new sample rate for plot 0 and resets the zoom, because bin indices taken at the
        /// old rate no longer match the same frequencies.
        /// </summary>
        public void ChangeFsample(int Fsample)

        {

            // ResetZoom runs before sampleFreq is updated, so the window it draws is based on the
            // old rate. The SetStartStopPlot(0) at the end redraws it with the new rate.
            ResetZoom();

            sampleFreq = Fsample;

            double freqRes = 0;

            // In MainMode 0 and 1 the resolution label shows a fixed constant whatever Fsample is;
            // other modes derive it from the rate and the point count.
            if (MainMode == 0 || MainMode == 1)

            {

                freqRes = 2.9296875;

            }

            else

            {

                // Example: 48000 Hz over 1024 points gives 46.875 Hz per point, which the "##0.#"
                // format shows as "46.9".
                freqRes = (double)sampleFreq / (double)SpectrumPointN;

            }

            plotter1.FFtResString = string.Format("{0}Hz/point", freqRes.ToString("##0.#"));

            SetStartStopPlot(0);

        }



        /// <summary>
        /// Returns every plot to its unzoomed bin range, clears the preset step, hides the zoom and
        /// pan buttons, and redraws plot 0. StartZoomIdx and StopZoomIdx are left unchanged.
        /// </summary>
        private void ResetZoom()

        {

            // Outside mode selection 2 the full spectrum 0..N-1 is shown. In selection 2 only the
            // upper half N/2..N-1 is shown; with N 1024 that is bins 512..1023.
            if (comboMode.SelectedIndex != 2)

            {

                StartSpectrumIdx = 0;

                StopSpectrumIdx = SpectrumPointN - 1;

                // The loop runs over GraphicPos.Length, so StartSpectrumIdx_array and
                // StopSpectrumIdx_array must have at least that many elements. All plots are
                // reset, but only plot 0 is redrawn below.
                for (int i = 0; i < GraphicPos.Length; i++)

                {

                    StartSpectrumIdx_array[i] = 0;

                    StopSpectrumIdx_array[i] = SpectrumPointN - 1;

                }

            }

            else

            {

                StartSpectrumIdx = SpectrumPointN / 2;

                StopSpectrumIdx = SpectrumPointN - 1;

                for (int i = 0; i < GraphicPos.Length; i++)

                {

                    StartSpectrumIdx_array[i] = SpectrumPointN / 2;

                    StopSpectrumIdx_array[i] = SpectrumPointN - 1;

                }

            }

            // The preset step goes back to 0 so the next ZoomPreset(+1) starts from the first real
            // preset.
            ZoomPresetIdx = 0;

            RestorePlot();

            btnPanLeft.Visible = false;

            btnPanRight.Visible = false;

            // SetStartStopPlot(0) calls SetPlotGridStep(0) again, so the grid step is computed
            // twice here.
            SetPlotGridStep(0);

            SetStartStopPlot(0);

            SetPlotWaterfallDim();

            btnResZoom.Visible = false;

            // btnResZoom is always hidden, but btnResetZoom is only hidden in MainMode 2, the only
            // mode in which SetZoom shows it.
            if (MainMode == 2)

            {

                btnResetZoom.Visible = false;

            }

            UpdateContactList();

        }



        /// <summary>
        /// Sets button images from the marker, delta and tuning state. Marker status 0 is off, 1 is
        /// selected and 2 is on; any other value leaves that button's image as it was.
        /// </summary>
        private void SetMkButtonsPict()

        {

            switch (Mk1Status)

            {

                case 0:

                    ControlBackgroundImg.SetGuiItemBackImage(btnMk1, "btnMk1");

                    break;

                case 1:

                    ControlBackgroundImg.SetGuiItemBackImage(btnMk1, "btnMk1Sel");

                    break;

                case 2:

                    ControlBackgroundImg.SetGuiItemBackImage(btnMk1, "btnMk1On");

                    break;

                default:

                    break;

            }

            switch (Mk2Status)

            {

                case 0:

                    ControlBackgroundImg.SetGuiItemBackImage(btnMk2, "btnMk2");

                    break;

                case 1:

                    ControlBackgroundImg.SetGuiItemBackImage(btnMk2, "btnMk2Sel");

                    break;

                case 2:

                    ControlBackgroundImg.SetGuiItemBackImage(btnMk2, "btnMk2On");

                    break;

                default:

                    break;

            }

            // Delta and tuning have two states each and always get one of two images.
            if (DeltaMkActive)

            {

                ControlBackgroundImg.SetGuiItemBackImage(btnDeltaMk, "btnDeltaMkOn");

            }

            else

            {

                ControlBackgroundImg.SetGuiItemBackImage(btnDeltaMk, "btnDeltaMk");

            }

            if (TuningEnabled)

            {

                ControlBackgroundImg.SetGuiItemBackImage(btnTune, "BtnTuneOn");

            }

            else

            {

                ControlBackgroundImg.SetGuiItemBackImage(btnTune, "btnTune");

            }

        }



        /// <summary>
        /// Steps marker 1 through its states: off to selected, selected to off, on to selected.
        /// Marker 2 is demoted from selected to on first, so the two markers are never selected at
        /// the same time.
        /// </summary>
        private void BtnMk1()

        {

            // The demotion does not change plotter1.Mk2Enabled, because state 2 still draws the
            // marker.
            if (Mk2Status == 1)

            {

                Mk2Status = 2;

            }

            switch (Mk1Status)

            {

                case 0:

                    Mk1Status = 1;

                    plotter1.Mk1Enabled = true;

                    break;

                case 1:

                    Mk1Status = 0;

                    plotter1.Mk1Enabled = false;

                    break;

                case 2:

                    Mk1Status = 1;

                    plotter1.Mk1Enabled = true;

                    break;

                default:

                    break;

            }

            // Both follow-up checks read the new statuses. CheckTuningEnabled turns tuning off
            // whenever a marker ends up selected.
            ChkDeltaMkEnabled();

            CheckTuningEnabled();

            SetMkButtonsPict();

        }



        /// <summary>
        /// Mirror of BtnMk1 for marker 2: marker 1 is demoted from selected to on, then marker 2
        /// steps through the same cycle.
        /// </summary>
        private void BtnMk2()

        {

            if (Mk1Status == 1)

            {

                Mk1Status = 2;

            }

            switch (Mk2Status)

            {

                case 0:

                    Mk2Status = 1;

                    plotter1.Mk2Enabled = true;

                    break;

                case 1:

                    Mk2Status = 0;

                    plotter1.Mk2Enabled = false;

                    break;

                case 2:

                    Mk2Status = 1;

                    plotter1.Mk2Enabled = true;

                    break;

                default:

                    break;

            }

            ChkDeltaMkEnabled();

            CheckTuningEnabled();

            SetMkButtonsPict();

        }



        /// <summary>
        /// Toggles frequency tuning and tells the main control through mainControlSetIfTuning. A
        /// selected marker is moved to state 2 first, because CheckTuningEnabled keeps tuning off
        /// while any marker is selected.
        /// </summary>
        private void BtnTuning()

        {

            // When marker 1 is selected, marker 2 is not examined, so only one marker changes per
            // click.
            if (Mk1Status == 1)

            {

                Mk1Status = 2;

                TuningEnabled = true;

            }

            else if (Mk2Status == 1)

            {

                Mk2Status = 2;

                TuningEnabled = true;

            }

            else

            {

                // With no selected marker the click just inverts TuningEnabled.
                if (TuningEnabled == true)

                {

                    TuningEnabled = false;

                }

                else

                {

                    TuningEnabled = true;

                }

            }

            auxFormIntClass.mainControlSetIfTuning(receiverId, TuningEnabled);

            SetMkButtonsPict();

        }



        /// <summary>
        /// The delta button is usable only while both markers are on or selected. DeltaMkActive
        /// itself is not cleared here; SetMkStr hides the delta text when either marker is not
        /// drawn.
        /// </summary>
        private void ChkDeltaMkEnabled()

        {

            if (Mk1Status != 0 && Mk2Status != 0)

            {

                btnDeltaMk.Enabled = true;

            }

            else

            {

                btnDeltaMk.Enabled = false;

            }

        }



        /// <summary>
        /// Tuning and a selected marker cannot be active together. This only turns tuning off and
        /// never turns it on.
        /// </summary>
        private void CheckTuningEnabled()

        {

            if (Mk1Status == 1 || Mk2Status == 1)

            {

                TuningEnabled = false;

            }

        }



        /// <summary>
        /// Inverts the delta-marker flag. The delta readout is built or cleared by SetMkStr.
        /// </summary>
        private void BtnDeltaMarker()

        {

            if (DeltaMkActive)

            {

                DeltaMkActive = false;

            }

            else

            {

                DeltaMkActive = true;

            }

            ChkDeltaMkEnabled();

            SetMkButtonsPict();

        }



        /// <summary>
        /// Converts a trace sample index of plotter1 to a frequency, using the current visible
        /// window. It is the inverse of GetPlotIdxFromFreq.
        /// </summary>
        private Int64 CalcFreqFromPlotIdx(int idx)

        {

            Int64 freq = 0;

            double freqRes = (double)sampleFreq / (double)SpectrumPointN;



            // Both edges are truncated to whole hertz before the step is computed.
            Int64 lowFreq = (Int64)plotter1.StartFreq;

            Int64 hiFreq = (Int64)plotter1.StopFreq;

            // The step divides by Trace1Length - 1 so index 0 lands on the start and the last
            // index on the stop. Example: 988000..1012000 over 513 samples gives 46.875 Hz per
            // sample.
            freqRes = ((double)hiFreq - (double)lowFreq) / ((double)plotter1.Trace1Length - 1);

            // Continuing the example, index 256 gives 988000 + 12000 = 1000000. Convert.ToInt64
            // rounds to the nearest hertz.
            freq = Convert.ToInt64(lowFreq + ((double)idx * freqRes));

            return freq;

        }



        /// <summary>
        /// Converts a frequency to the nearest trace index of plotter1 in the current visible
        /// window. The index is clamped at 0 but not at the top, so callers must keep the frequency
        /// inside the window, as SetMkStr does.
        /// </summary>
        private int GetPlotIdxFromFreq(Int64 freq)

        {

            int idx = 0;

            Int64 lowFreq = (Int64)plotter1.StartFreq;

            Int64 hiFreq = (Int64)plotter1.StopFreq;

            // Example: window 988000..1012000, 513 samples, step 46.875. A frequency of 1003000
            // maps to 15000 / 46.875 = 320.
            double stepFreq = (hiFreq - lowFreq) / ((double)plotter1.Trace1Length - 1);

            double idxDouble = (((double)freq - (double)lowFreq) / stepFreq);



            // A NaN or out-of-range quotient makes Convert.ToInt32 throw; the exception is caught
            // and the index becomes 0.
            try

            {

                idx = Convert.ToInt32(idxDouble);

            }

            catch

            {

                idx = 0;

            }

            // Frequencies below the window give a negative quotient, which is clamped to the first
            // sample.
            if (idx < 0)

            {

                idx = 0;

            }

            return idx;



        }



        /// <summary>
        /// Places marker 1 or 2 on the trace sample nearest to the clicked point. Samples within
        /// about 10 pixels horizontally of the click are considered, and the one with the smallest
        /// pixel distance wins. Any mk other than 1 or 2 stores nothing.
        /// </summary>
        private void FindMkFrequency(Point P, int mk)

        {

            long startFreq = 0;

            long stopFreq = 0;

            long tmpFreq = 0;

            // Only the X coordinates of these two points are used to set the frequency limits of
            // the search window.
            Point Pstart = new Point(P.X - 10, 26);

            Point Pstop = new Point(P.X + 10, 26);

            // startFreq gets the frequency at X + 10 and stopFreq the one at X - 10. The filter
            // below keeps samples with stopFreq ≤ f ≤ startFreq.
            CalcAbsFreqFromPlot(Pstop.X, ref startFreq);

            CalcAbsFreqFromPlot(Pstart.X, ref stopFreq);



            // At most 20 candidates are collected; samples in the window after the twentieth are
            // not considered.
            Point[] Pw = new Point[20];

            double[] delta = new double[20];

            double[] freqs = new double[20];

            double[] ampls = new double[20];

            int fN = 0;

            // selection points on a 20 pixel  horizontal interval, the point with a smaller vertical distance

            // from the cursor one is selected for setting a marker index

            for (int i = 0; i < plotter1.Trace1Length && (fN < 20); i++)

            {

                // Every sample up to the cap is mapped through CalcFreqFromPlotIdx, so the scan
                // costs one conversion per trace sample.
                tmpFreq = CalcFreqFromPlotIdx(i);

                if (tmpFreq >= stopFreq && tmpFreq <= startFreq)

                {

                    freqs[fN] = tmpFreq;

                    ampls[fN] = plotter1.Ydata1[i];

                    Pw[fN] = plotter1.CalculatePoint(plotter1.Xdata1[i], plotter1.Ydata1[i]);

                    // The squared distance is enough for the comparison; no square root is taken.
                    delta[fN] = Math.Pow((Pw[fN].X - P.X), 2) + Math.Pow((Pw[fN].Y - P.Y), 2);

                    fN++;



                }

            }

            // If no sample fell in the window, fN stays 0, deltaIdx stays 0 and the marker gets
            // freqs[0], which is 0. GetPlotIdxFromFreq then clamps its index to 0.
            double minDelta = delta[0];

            int deltaIdx = 0;

            for (int j = 0; j < fN; j++)

            {

                // The strict comparison keeps the first of equally close candidates, which is the
                // lowest trace index.
                if (delta[j] < minDelta)

                {

                    minDelta = delta[j];

                    deltaIdx = j;



                }

            }

            if (mk == 1)

            {

                Mk1Freq = (Int64)freqs[deltaIdx];

                // The index is recomputed from the stored frequency, so later redraws can map the
                // same frequency back to a sample after the window changes.
                Mk1Index = GetPlotIdxFromFreq(Mk1Freq);

                plotter1.Mk1Index = Mk1Index;

            }

            if (mk == 2)

            {

                Mk2Freq = (Int64)freqs[deltaIdx];

                Mk2Index = GetPlotIdxFromFreq(Mk2Freq);

                plotter1.Mk2Index = Mk2Index;

            }

        }



        /// <summary>
        /// Refreshes marker positions and their measurement rows on plotter1 from the latest trace,
        /// then builds or clears the delta readout. A marker whose frequency is outside the visible
        /// window is hidden but keeps its status and frequency, so it reappears when the window
        /// covers it again.
        /// </summary>
        private void SetMkStr()

        {

            // Nothing is updated until the plotter holds trace data, because the level readouts
            // index Ydata1.
            if (plotter1.Ydata1 != null)

            {

                Int64 lowFreq = (Int64)plotter1.StartFreq;

                Int64 hiFreq = (Int64)plotter1.StopFreq;

                if (Mk1Status != 0)

                {

                    // The bounds are strict, so a marker exactly on an edge is hidden. Inside the
                    // window GetPlotIdxFromFreq returns a valid index.
                    if (Mk1Freq > lowFreq && Mk1Freq < hiFreq)

                    {

                        Mk1Index = GetPlotIdxFromFreq(Mk1Freq);

                        plotter1.Mk1Index = Mk1Index;

                        string Mk1String = string.Format("{0}{1}", plotter1.Ydata1[Mk1Index].ToString("##0.0"), "dBm");

                        // SNR is the marker level minus the noise value, both in dB. Example: -80
                        // dBm over a -120 dBm floor gives 40 dB.
                        double SNR1 = (plotter1.Ydata1[Mk1Index] - NoiseSpectrumValue);

                        // Each marker has its own filter object (SigNoiseIRR1 and SigNoiseIRR2),
                        // so the averaged SNR of one marker does not mix with the other.
                        double MinCarrierIIR1 = SigNoiseIRR1.CalcIIROutput(SNR1);



                        // Bin power in dB is 10·log10 of the bin width. Example: 48000 / 1024 =
                        // 46.875 Hz gives about 16.7 dB.
                        double binSpectralPower = 10 * Math.Log10((double)sampleFreq / (double)SpectrumPointN);

                        // Continuing the example, a -120 dBm floor becomes about -136.7 dBm/Hz.
                        double noiseFloorOneHz = (NoiseSpectrumValue - binSpectralPower);

                        // PadLeft(9) right-aligns the level so the readout width stays fixed as
                        // the number of digits changes.
                        Mk1String = Mk1String.PadLeft(9);

                        // In mode selection 2 the frequency row shows an offset from the middle of
                        // the global span, not an absolute frequency.
                        if (comboMode.SelectedIndex != 2)

                        {

                            plotter1.Mk1MeasList[0].MeasEnabled = true;

                            plotter1.Mk1MeasList[0].ParamName = "Freq";

                            plotter1.Mk1MeasList[0].ParamValue = FormatFreqValue(Mk1Freq, 1, freqUnit);

                        }

                        else

                        {

                            // Example: global span 976000..1024000 has its middle at 1000000, so a
                            // marker at 1003000 shows as 3000.
                            double qo100CenterF = (plotter1.GlobalStopFreq + plotter1.GlobalStartFreq) / 2;

                            Int64 F = Convert.ToInt64(Mk1Freq - (Int64)qo100CenterF);

                            plotter1.Mk1MeasList[0].MeasEnabled = true;

                            plotter1.Mk1MeasList[0].ParamName = "Freq";

                            plotter1.Mk1MeasList[0].ParamValue = FormatFreqValue(F, 1, freqUnit);

                        }

                        plotter1.Mk1MeasList[1].MeasEnabled = true;

                        plotter1.Mk1MeasList[1].ParamName = "Level";

                        plotter1.Mk1MeasList[1].ParamValue = Mk1String;

                        // The SNR and noise rows are shown only when the advanced-measurement menu
                        // item is checked and the mode selection is not 1.
                        plotter1.Mk1MeasList[2].MeasEnabled = showAdvancedMeasurementToolStripMenuItem.Checked && (!(comboMode.SelectedIndex == 1));

                        plotter1.Mk1MeasList[2].ParamName = "SNR";

                        plotter1.Mk1MeasList[2].ParamValue = SNR1.ToString("##0.0") + "dB";

                        plotter1.Mk1MeasList[3].MeasEnabled = showAdvancedMeasurementToolStripMenuItem.Checked && (!(comboMode.SelectedIndex == 1));

                        plotter1.Mk1MeasList[3].ParamName = "SNR AVG";

                        plotter1.Mk1MeasList[3].ParamValue = MinCarrierIIR1.ToString("##0.0") + "dB";

                        plotter1.Mk1MeasList[4].MeasEnabled = showAdvancedMeasurementToolStripMenuItem.Checked && (!(comboMode.SelectedIndex == 1));

                        plotter1.Mk1MeasList[4].ParamName = "Noise Floor";

                        plotter1.Mk1MeasList[4].ParamValue = NoiseSpectrumValue.ToString("##0.0") + "dBm";

                        plotter1.Mk1MeasList[5].MeasEnabled = showAdvancedMeasurementToolStripMenuItem.Checked && (!(comboMode.SelectedIndex == 1));

                        plotter1.Mk1MeasList[5].ParamName = "Noise Floor/Hz";

                        plotter1.Mk1MeasList[5].ParamValue = noiseFloorOneHz.ToString("##0.0") + "dBm/Hz";

                        plotter1.Mk1Enabled = true;

                    }

                    else

                    {

                        // Hiding only the plotter flag keeps Mk1Status, so the delta check below
                        // sees this marker as not drawn.
                        plotter1.Mk1Enabled = false;

                    }

                }

                // Marker 2 follows the same steps with its own filter object but fills only rows 0
                // to 4, labels its level row "Ampl", and has no per-hertz noise row.
                if (Mk2Status != 0)

                {



                    if (Mk2Freq > lowFreq && Mk2Freq < hiFreq)

                    {

                        Mk2Index = GetPlotIdxFromFreq(Mk2Freq);

                        plotter1.Mk2Index = Mk2Index;

                        string Mk2String = string.Format("{0}{1}", plotter1.Ydata1[Mk2Index].ToString("##0.0"), "dBm");

                        double SNR1 = (plotter1.Ydata1[Mk2Index] - NoiseSpectrumValue);

                        double MinCarrierIIR1 = SigNoiseIRR2.CalcIIROutput(SNR1);

                        Mk2String = Mk2String.PadLeft(9);

                        if (comboMode.SelectedIndex != 2)

                        {

                            plotter1.Mk2MeasList[0].MeasEnabled = true;

                            plotter1.Mk2MeasList[0].ParamName = "Freq";

                            plotter1.Mk2MeasList[0].ParamValue = FormatFreqValue(Mk2Freq, 1, freqUnit);

                        }

                        else

                        {

                            double qo100CenterF = (plotter1.GlobalStopFreq + plotter1.GlobalStartFreq) / 2;

                            Int64 F = Convert.ToInt64(Mk2Freq - (Int64)qo100CenterF);

                            plotter1.Mk2MeasList[0].MeasEnabled = true;

                            plotter1.Mk2MeasList[0].ParamName = "Freq";

                            plotter1.Mk2MeasList[0].ParamValue = FormatFreqValue(F, 1, freqUnit);

                        }

                        plotter1.Mk2MeasList[1].MeasEnabled = true;

                        plotter1.Mk2MeasList[1].ParamName = "Ampl";

                        plotter1.Mk2MeasList[1].ParamValue = Mk2String;

                        plotter1.Mk2MeasList[2].MeasEnabled = showAdvancedMeasurementToolStripMenuItem.Checked && (!(comboMode.SelectedIndex == 1));

                        plotter1.Mk2MeasList[2].ParamName = "SNR";

                        plotter1.Mk2MeasList[2].ParamValue = SNR1.ToString("##0.0") + "dB";

                        plotter1.Mk2MeasList[3].MeasEnabled = showAdvancedMeasurementToolStripMenuItem.Checked && (!(comboMode.SelectedIndex == 1));

                        plotter1.Mk2MeasList[3].ParamName = "SNR AVG";

                        plotter1.Mk2MeasList[3].ParamValue = MinCarrierIIR1.ToString("##0.0") + "dB";

                        plotter1.Mk2MeasList[4].MeasEnabled = showAdvancedMeasurementToolStripMenuItem.Checked && (!(comboMode.SelectedIndex == 1));

                        plotter1.Mk2MeasList[4].ParamName = "Noise Floor";

                        plotter1.Mk2MeasList[4].ParamValue = NoiseSpectrumValue.ToString("##0.0") + "dBm";

                        plotter1.Mk2Enabled = true;

                    }

                    else

                    {

                        plotter1.Mk2Enabled = false;

                    }

                }

                // The delta readout needs the delta flag and both markers drawn in the current
                // window; otherwise its text is cleared.
                if (DeltaMkActive)

                {

                    if (plotter1.Mk1Enabled && plotter1.Mk2Enabled)

                    {

                        // The difference is marker 2 minus marker 1 in both frequency and level.
                        // Example: 1003000 Hz at -80 dBm and 1000000 Hz at -70 dBm gives +3000 Hz
                        // and -10.0 dB.
                        Int64 deltaFreq = Mk2Freq - Mk1Freq;

                        double deltaAmplitude = plotter1.Ydata1[Mk2Index] - plotter1.Ydata1[Mk1Index];

                        string strAmplitude = deltaAmplitude.ToString("##0.0");

                        strAmplitude = strAmplitude.PadLeft(8);

                        plotter1.DeltaMkString = string.Format("Delta {0} {1}dB", FormatFreqValue(deltaFreq, 1, freqUnit), strAmplitude);

                        plotter1.DeltaMkActive = true;

                    }

                    else

                    {

                        plotter1.DeltaMkString = "";

                        plotter1.DeltaMkActive = false;

                    }

                }

                else

                {

                    plotter1.DeltaMkString = "";

                    plotter1.DeltaMkActive = false;

                }

            }

        }



        /// <summary>
        /// Sets the audio filter edges for one plot. HiP becomes the start edge and LoP the stop
        /// edge, both truncated to whole hertz. The stored edges are overwritten for any plot
        /// value, even one outside 0..5.
        /// </summary>
        public void SetAudioFilter(double HiP, double LoP, bool save_default, int plot)

        {



            AudioFilterStart = (int)HiP;

            AudioFilterStop = (int)LoP;

            switch (plot)

            {

                case 0:

                    // The plotter gets pixel positions from its CalcPoint variant.
                    plotter1.StartTuning1Rx[0] = CalcPoint1(HiP);

                    plotter1.StopTuning1Rx[0] = CalcPoint1(LoP);

                    // The waterfall gets the raw edge values, and FilterRectTypeRx is set to 1 for
                    // the filter rectangle.
                    evrivexWaterfall1.StartTuning1Rx[0] = HiP;

                    evrivexWaterfall1.StopTuning1Rx[0] = LoP;

                    evrivexWaterfall1.FilterRectTypeRx[0] = 1;

                    break;

                case 1:

                    plotter2.StartTuning1Rx[0] = CalcPoint2(HiP);

                    plotter2.StopTuning1Rx[0] = CalcPoint2(LoP);

                    evrivexWaterfall2.StartTuning1Rx[0] = HiP;

                    evrivexWaterfall2.StopTuning1Rx[0] = LoP;

                    evrivexWaterfall2.FilterRectTypeRx[0] = 1;

                    break;

                case 2:

                    plotter3.StartTuning1Rx[0] = CalcPoint3(HiP);

                    plotter3.StopTuning1Rx[0] = CalcPoint3(LoP);

                    evrivexWaterfall3.StartTuning1Rx[0] = HiP;

                    evrivexWaterfall3.StopTuning1Rx[0] = LoP;

                    evrivexWaterfall3.FilterRectTypeRx[0] = 1;

                    break;

                case 3:

                    plotter4.StartTuning1Rx[0] = CalcPoint4(HiP);

                    plotter4.StopTuning1Rx[0] = CalcPoint4(LoP);

                    evrivexWaterfall4.StartTuning1Rx[0] = HiP;

                    evrivexWaterfall4.StopTuning1Rx[0] = LoP;

                    evrivexWaterfall4.FilterRectTypeRx[0] = 1;

                    break;

                case 4:

                    plotter5.StartTuning1Rx[0] = CalcPoint5(HiP);

                    plotter5.StopTuning1Rx[0] = CalcPoint5(LoP);

                    evrivexWaterfall5.StartTuning1Rx[0] = HiP;

                    evrivexWaterfall5.StopTuning1Rx[0] = LoP;

                    evrivexWaterfall5.FilterRectTypeRx[0] = 1;

                    break;

                case 5:

                    plotter6.StartTuning1Rx[0] = CalcPoint6(HiP);

                    plotter6.StopTuning1Rx[0] = CalcPoint6(LoP);

                    evrivexWaterfall6.StartTuning1Rx[0] = HiP;

                    evrivexWaterfall6.StopTuning1Rx[0] = LoP;

                    evrivexWaterfall6.FilterRectTypeRx[0] = 1;

                    break;

                default:

                    break;

            }

            // Only below MainMode 2 is the filter passed to the main control and shown on the
            // label; save_default is passed along unchanged.
            if (MainMode < 2)

            {

                auxFormIntClass.mainControlSetAudioFilter(AudioFilterStart, AudioFilterStop, save_default);

                lblFilter.Text = "AUDIO  " + FormatFreqValue(AudioFilterStart, 0, FreqUnits.Hz) + " / " + FormatFreqValue(AudioFilterStop, 0, FreqUnits.Hz);



            }

        }



        /// <summary>
        /// Sends the receiver's bandwidth filter to the main control. It sends nothing when
        /// MainMode is not 2 and the mode selection is 2.
        /// </summary>
        private void SetBWFilter()

        {

            if (MainMode == 2 || comboMode.SelectedIndex != 2)

            {

                // The separate low/high ECSS edges are used only for ECSS demodulation with the
                // AM_ECSS subtype, filter type 0 and symmetric bandwidth not forced.
                if (((DemodType == (int)DemodMode.ecss) && (DemodSubType == (int)SAMSubMode.AM_ECSS) && (ECSSFilterType == 0) && (!EcssForceSymmBw)))

                {

                    auxFormIntClass.mainControlSetEcssFilter(receiverId, EcssBwFilterLow, EcssBwFilterHi);

                }

                else

                {

                    // Every other case sends the general BwFilterStart/BwFilterStop pair.
                    auxFormIntClass.mainControlSetBwFilter(receiverId, BwFilterStart, BwFilterStop);

                }

            }

        }



    }

}
