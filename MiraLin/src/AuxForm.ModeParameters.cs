/*
 * Sets up and updates the spectrum plotters and waterfalls of AuxForm for the single-plot receiver
 * and panadapter modes and for the six-channel mode (MainMode 3). Callers push per-channel
 * settings through SetParameterWA, SetCenterDemodFreq, SetInitParamWA and SetFilterWA. These store
 * the settings in the shared *_array fields and copy channel 0 into the scalar fields (sampleFreq,
 * centerFreq, demodFreq and the demodulation state) that plotter1 reads. RestorePlot and
 * GetPointSpectrum turn the stored values into FFT point counts, start/stop indexes and frequency
 * ranges, then write axis data and labels to the plotters, while InitWFall sizes the matching
 * waterfalls. Index 0 maps to plotter1 and evrivexWaterfall1, index 1 to plotter2 and
 * evrivexWaterfall2, and so on up to index 5.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class AuxForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the plots for the current MainMode and comboMode. It picks the FFT point count
        /// and Hz per point, sets grid types and recomputes start/stop spectrum indexes. It then
        /// resets each plotter's X/Y buffers, frequency range, labels and tuning marker and redraws
        /// it. plotter1 uses the scalar fields; plotters 2 to 6 are touched only in mode 3 and use
        /// the per-channel arrays. It reads sampleFreq, centerFreq, demodFreq and their arrays, so
        /// those must hold current values before it runs.
        /// </summary>
        private void RestorePlot()
        {
            double hzpDiv1 = 0;
            // Hz per point for each channel, filled only in mode 3 and read for the FFT resolution
            // labels of plotters 2 to 6.
            double[] hzpDiv_array = new double[6];

            if (MainMode == 0 || MainMode == 1) //receiver
            {
                // Receiver modes use a fixed 5461 points and a resolution that does not depend on
                // sampleFreq.
                SpectrumPointN = 5461;
                // 48000 / 16384 ≈ 2.93 Hz per point, which the "##0.#" format further down shows
                // as "2.9Hz/point".
                hzpDiv1 = 48000.0 / 16384.0;
                plotter1.GridType = 1; //audio
            }
            if (MainMode == 2) //panadapter
            {
                SpectrumPointN = 16384;
                // Resolution follows the current sample rate; for example a sampleFreq of 192000
                // gives 192000 / 16384 = 11.71875, shown as 11.7 Hz/point.
                hzpDiv1 = System.Convert.ToDouble(sampleFreq) / System.Convert.ToDouble(SpectrumPointN);
                // comboMode index 2 selects grid type 3 and, further down, a plot that starts at
                // the middle FFT point; any other index uses grid type 2 and the full range.
                if (comboMode.SelectedIndex != 2)
                {
                    plotter1.GridType = 2;
                }
                else
                {
                    plotter1.GridType = 3;
                } //spectrum
            }
            if (MainMode == 3) //wa
            {               
                // Each channel's point count depends on its GraphicPos entry: 4 or less gets 16384
                // points, anything above gets 5461.
                for (int item = 0; item < GraphicPos.Length; item++)
                {
                    if (GraphicPos[item] <= 4)
                    {
                        SpectrumPointN_array[item] = 16384;
                    }
                    else
                    {
                        SpectrumPointN_array[item] = 5461;
                    }

                    hzpDiv_array[item] = System.Convert.ToDouble(sampleFreq_array[item]) / System.Convert.ToDouble(SpectrumPointN_array[item]);
                }
                // Channel 0's values become the scalar ones, so the shared code below drives
                // plotter1 the same way as in the single-plot modes.
                hzpDiv1 = hzpDiv_array[0];
                SpectrumPointN = SpectrumPointN_array[0];
                if (comboMode.SelectedIndex != 2)
                {
                    plotter1.GridType = 2;
                    plotter2.GridType = 2;
                    plotter3.GridType = 2;
                    plotter4.GridType = 2;
                    plotter5.GridType = 2;
                    plotter6.GridType = 2;
                }
                else
                {
                    plotter1.GridType = 3;
                    plotter2.GridType = 3;
                    plotter3.GridType = 3;
                    plotter4.GridType = 3;
                    plotter5.GridType = 3;
                    plotter6.GridType = 3;
                } //spectrum
            }

            //StartSpectrumIdx and StopSpectrum depending of SpectrumPointN
            if (comboMode.SelectedIndex != 2)
            {
                // Full range: indexes 0 through N-1, e.g. 0 to 16383 for 16384 points.
                StartSpectrumIdx = 0;
                StopSpectrumIdx = SpectrumPointN - 1;
                for (int itemSp = 0; itemSp < GraphicPos.Length; itemSp++)
                {
                    StartSpectrumIdx_array[itemSp] = 0;
                    // In multi-channel mode each channel takes its own count from
                    // SpectrumPointN_array; otherwise every channel takes SpectrumPointN.
                    StopSpectrumIdx_array[itemSp] = (MainMode == 3 ? SpectrumPointN_array[itemSp] : SpectrumPointN) - 1;
                }
            }
            else
            {
                //starting point half plot
                StartSpectrumIdx = SpectrumPointN / 2;
                // Half plot: for 16384 points this gives 8192 to 16383; for 5461 points integer
                // division gives 2730 to 5460.
                StopSpectrumIdx = SpectrumPointN - 1;
                for (int itemSp = 0; itemSp < GraphicPos.Length; itemSp++)
                {
                    // In mode 3 each channel halves its own count, so a 16384-point channel starts
                    // at 8192 and a 5461-point channel at 2730.
                    StartSpectrumIdx_array[itemSp] = (MainMode == 3 ? SpectrumPointN_array[itemSp] : SpectrumPointN) / 2;
                    StopSpectrumIdx_array[itemSp] = (MainMode == 3 ? SpectrumPointN_array[itemSp] : SpectrumPointN) - 1;
                }
            }

            // plotter1 gets fresh X/Y buffers of PlotSpectrumPointN entries. X holds the point
            // index and every Y starts at -140, so the trace begins as a flat line at that level.
            plotter1.Trace1Length = PlotSpectrumPointN;
            plotter1.TuningRx[0] = CalcPoint1(demodFreq);
            plotter1.XStart = 0;
            plotter1.XStop = PlotSpectrumPointN - 1;
            plotter1.Xdata1 = new double[PlotSpectrumPointN];
            plotter1.Ydata1 = new double[PlotSpectrumPointN];
            for (int id = 0; id < PlotSpectrumPointN; id++)
            {
                plotter1.Xdata1[id] = id;
                plotter1.Ydata1[id] = System.Convert.ToDouble(-140.0);
            }
            // The span is the sample rate centred on centerFreq, e.g. centerFreq 7100000 and
            // sampleFreq 192000 give 7004000 to 7196000. The waterfall gets the same edges so both
            // views line up.
            plotter1.StartFreq = centerFreq - sampleFreq / 2;
            plotter1.StopFreq = centerFreq + sampleFreq / 2;
            plotter1.IFCenter = System.Convert.ToInt64(centerFreq);
            evrivexWaterfall1.StartFreq = plotter1.StartFreq;
            evrivexWaterfall1.StopFreq = plotter1.StopFreq;

            // Start and stop are cast to int before formatting; the span label passes 0 instead of
            // 1 as FormatFreqValue's second argument.
            plotter1.StartFreqStr = "START " + FormatFreqValue((int)plotter1.StartFreq, 1, FreqUnits.Hz);
            plotter1.StopFreqStr = "STOP " + FormatFreqValue((int)plotter1.StopFreq, 1, FreqUnits.Hz);
            plotter1.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq, 1, FreqUnits.Hz);
            plotter1.SpanString = "SPAN " + FormatFreqValue((int)(plotter1.StopFreq - plotter1.StartFreq), 0, FreqUnits.Hz);
            // Shows the resolution picked above, rounded to one decimal place.
            plotter1.FFtResString = string.Format("{0}Hz/point", hzpDiv1.ToString("##0.#"));

            plotter1.DemodFreqStr = FormatFreqValue(demodFreq, 1, freqUnit);

            plotter1.Curve1Enabled = true;
            plotter1.Refresh();

            // Mode 3 repeats the plotter1 setup for plotters 2 to 6. Each uses its own entry of
            // PlotSpectrumPointN_array, centerFreq_array, sampleFreq_array, demodFreq_array and
            // hzpDiv_array, and its own CalcPoint2 to CalcPoint6 for the tuning marker.
            if (MainMode == 3) //wa
            {
                plotter2.Trace1Length = PlotSpectrumPointN_array[1];
                plotter2.TuningRx[0] = CalcPoint2(demodFreq_array[1]);
                plotter2.XStart = 0;
                plotter2.XStop = PlotSpectrumPointN_array[1] - 1;
                plotter2.Xdata1 = new double[PlotSpectrumPointN_array[1]];
                plotter2.Ydata1 = new double[PlotSpectrumPointN_array[1]];
                for (int idx = 0; idx < PlotSpectrumPointN_array[1]; idx++)
                {
                    plotter2.Xdata1[idx] = idx;
                    plotter2.Ydata1[idx] = System.Convert.ToDouble(-140.0);
                }
                // Same centring as plotter1: channel 1's range is centerFreq_array[1] ±
                // sampleFreq_array[1] / 2, copied to evrivexWaterfall2.
                plotter2.StartFreq = centerFreq_array[1] - sampleFreq_array[1] / 2;
                plotter2.StopFreq = centerFreq_array[1] + sampleFreq_array[1] / 2;
                plotter2.IFCenter = System.Convert.ToInt64(centerFreq_array[1]);
                evrivexWaterfall2.StartFreq = plotter2.StartFreq;
                evrivexWaterfall2.StopFreq = plotter2.StopFreq;
                plotter2.StartFreqStr = "START " + FormatFreqValue((int)plotter2.StartFreq, 1, FreqUnits.Hz);
                plotter2.StopFreqStr = "STOP " + FormatFreqValue((int)plotter2.StopFreq, 1, FreqUnits.Hz);
                plotter2.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[1], 1, FreqUnits.Hz);
                plotter2.SpanString = "SPAN " + FormatFreqValue((int)(plotter2.StopFreq - plotter2.StartFreq), 0, FreqUnits.Hz);
                plotter2.FFtResString = string.Format("{0}Hz/point", hzpDiv_array[1].ToString("##0.#"));

                plotter2.DemodFreqStr = FormatFreqValue(demodFreq_array[1], 1, freqUnit);
                plotter2.Curve1Enabled = true;
                plotter2.Refresh();

                // Channel 2 drives plotter3 and evrivexWaterfall3 with the same steps as plotter2.
                plotter3.Trace1Length = PlotSpectrumPointN_array[2];
                plotter3.TuningRx[0] = CalcPoint3(demodFreq_array[2]);
                plotter3.XStart = 0;
                plotter3.XStop = PlotSpectrumPointN_array[2] - 1;
                plotter3.Xdata1 = new double[PlotSpectrumPointN_array[2]];
                plotter3.Ydata1 = new double[PlotSpectrumPointN_array[2]];
                for (int idx = 0; idx < PlotSpectrumPointN_array[2]; idx++)
                {
                    plotter3.Xdata1[idx] = idx;
                    plotter3.Ydata1[idx] = System.Convert.ToDouble(-140.0);
                }
                plotter3.StartFreq = centerFreq_array[2] - sampleFreq_array[2] / 2;
                plotter3.StopFreq = centerFreq_array[2] + sampleFreq_array[2] / 2;
                plotter3.IFCenter = System.Convert.ToInt64(centerFreq_array[2]);
                evrivexWaterfall3.StartFreq = plotter3.StartFreq;
                evrivexWaterfall3.StopFreq = plotter3.StopFreq;
                plotter3.StartFreqStr = "START " + FormatFreqValue((int)plotter3.StartFreq, 1, FreqUnits.Hz);
                plotter3.StopFreqStr = "STOP " + FormatFreqValue((int)plotter3.StopFreq, 1, FreqUnits.Hz);
                plotter3.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[2], 1, FreqUnits.Hz);
                plotter3.SpanString = "SPAN " + FormatFreqValue((int)(plotter3.StopFreq - plotter3.StartFreq), 0, FreqUnits.Hz);
                plotter3.FFtResString = string.Format("{0}Hz/point", hzpDiv_array[2].ToString("##0.#"));

                plotter3.DemodFreqStr = FormatFreqValue(demodFreq_array[2], 1, freqUnit);

                plotter3.Curve1Enabled = true;
                plotter3.Refresh();

                // Channel 3 drives plotter4 and evrivexWaterfall4 with the same steps.
                plotter4.Trace1Length = PlotSpectrumPointN_array[3];
                plotter4.TuningRx[0] = CalcPoint4(demodFreq_array[3]);
                plotter4.XStart = 0;
                plotter4.XStop = PlotSpectrumPointN_array[3] - 1;
                plotter4.Xdata1 = new double[PlotSpectrumPointN_array[3]];
                plotter4.Ydata1 = new double[PlotSpectrumPointN_array[3]];
                for (int idx = 0; idx < PlotSpectrumPointN_array[3]; idx++)
                {
                    plotter4.Xdata1[idx] = idx;
                    plotter4.Ydata1[idx] = System.Convert.ToDouble(-140.0);
                }
                plotter4.StartFreq = centerFreq_array[3] - sampleFreq_array[3] / 2;
                plotter4.StopFreq = centerFreq_array[3] + sampleFreq_array[3] / 2;
                plotter4.IFCenter = System.Convert.ToInt64(centerFreq_array[3]);

                evrivexWaterfall4.StartFreq = plotter4.StartFreq;

                evrivexWaterfall4.StopFreq = plotter4.StopFreq;
                plotter4.StartFreqStr = "START " + FormatFreqValue((int)plotter4.StartFreq, 1, FreqUnits.Hz);
                plotter4.StopFreqStr = "STOP " + FormatFreqValue((int)plotter4.StopFreq, 1, FreqUnits.Hz);
                plotter4.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[3], 1, FreqUnits.Hz);
                plotter4.SpanString = "SPAN " + FormatFreqValue((int)(plotter4.StopFreq - plotter4.StartFreq), 0, FreqUnits.Hz);
                plotter4.FFtResString = string.Format("{0}Hz/point", hzpDiv_array[3].ToString("##0.#"));

                plotter4.DemodFreqStr = FormatFreqValue(demodFreq_array[3], 1, freqUnit);

                plotter4.Curve1Enabled = true;
                plotter4.Refresh();

                // Channel 4 drives plotter5 and evrivexWaterfall5 with the same steps.
                plotter5.Trace1Length = PlotSpectrumPointN_array[4];
                plotter5.TuningRx[0] = CalcPoint5(demodFreq_array[4]);
                plotter5.XStart = 0;
                plotter5.XStop = PlotSpectrumPointN_array[4] - 1;
                plotter5.Xdata1 = new double[PlotSpectrumPointN_array[4]];
                plotter5.Ydata1 = new double[PlotSpectrumPointN_array[4]];
                for (int idx = 0; idx < PlotSpectrumPointN_array[4]; idx++)
                {
                    plotter5.Xdata1[idx] = idx;
                    plotter5.Ydata1[idx] = System.Convert.ToDouble(-140.0);
                }
                plotter5.StartFreq = centerFreq_array[4] - sampleFreq_array[4] / 2;
                plotter5.StopFreq = centerFreq_array[4] + sampleFreq_array[4] / 2;
                plotter5.IFCenter = System.Convert.ToInt64(centerFreq_array[4]);

                evrivexWaterfall5.StartFreq = plotter5.StartFreq;

                evrivexWaterfall5.StopFreq = plotter5.StopFreq;
                plotter5.StartFreqStr = "START " + FormatFreqValue((int)plotter5.StartFreq, 1, FreqUnits.Hz);
                plotter5.StopFreqStr = "STOP " + FormatFreqValue((int)plotter5.StopFreq, 1, FreqUnits.Hz);
                plotter5.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[4], 1, FreqUnits.Hz);
                plotter5.SpanString = "SPAN " + FormatFreqValue((int)(plotter5.StopFreq - plotter5.StartFreq), 0, FreqUnits.Hz);
                plotter5.FFtResString = string.Format("{0}Hz/point", hzpDiv_array[4].ToString("##0.#"));

                plotter5.DemodFreqStr = FormatFreqValue(demodFreq_array[4], 1, freqUnit);

                plotter5.Curve1Enabled = true;
                plotter5.Refresh();

                // Channel 5 drives plotter6; here the tuning marker is set after the labels, just
                // before Refresh.
                plotter6.Trace1Length = PlotSpectrumPointN_array[5];
                plotter6.XStart = 0;
                plotter6.XStop = PlotSpectrumPointN_array[5] - 1;
                plotter6.Xdata1 = new double[PlotSpectrumPointN_array[5]];
                plotter6.Ydata1 = new double[PlotSpectrumPointN_array[5]];

                for (int idx = 0; idx < PlotSpectrumPointN_array[5]; idx++)
                {
                    plotter6.Xdata1[idx] = idx;
                    plotter6.Ydata1[idx] = System.Convert.ToDouble(-140.0);
                }
           

                plotter6.StartFreq = centerFreq_array[5] - sampleFreq_array[5] / 2;
                plotter6.StopFreq = centerFreq_array[5] + sampleFreq_array[5] / 2;
                plotter6.IFCenter = System.Convert.ToInt64(centerFreq_array[5]);
                evrivexWaterfall6.StartFreq = plotter6.StartFreq;
                evrivexWaterfall6.StopFreq = plotter6.StopFreq;
                plotter6.StartFreqStr = "START " + FormatFreqValue((int)plotter6.StartFreq, 1, FreqUnits.Hz);
                plotter6.StopFreqStr = "STOP " + FormatFreqValue((int)plotter6.StopFreq, 1, FreqUnits.Hz);
                plotter6.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[5], 1, FreqUnits.Hz);
                plotter6.SpanString = "SPAN " + FormatFreqValue((int)(plotter6.StopFreq - plotter6.StartFreq), 0, FreqUnits.Hz);
                plotter6.FFtResString = string.Format("{0}Hz/point", hzpDiv_array[5].ToString("##0.#"));

                plotter6.DemodFreqStr = FormatFreqValue(demodFreq_array[5], 1, freqUnit);

                plotter6.Curve1Enabled = true;
                plotter6.TuningRx[0] = CalcPoint6(demodFreq_array[5]);
                plotter6.Refresh();

            }
        }
        /// <summary>
        /// Initialises each waterfall with the same point count its plotter's trace uses:
        /// evrivexWaterfall1 always, waterfalls 2 to 6 only in mode 3. Call it after the counts are
        /// set.
        /// </summary>
        private void InitWFall()
        {
            evrivexWaterfall1.InitData(PlotSpectrumPointN);
            if (MainMode == 3)
            {
                evrivexWaterfall2.InitData(PlotSpectrumPointN_array[1]);
                evrivexWaterfall3.InitData(PlotSpectrumPointN_array[2]);
                evrivexWaterfall4.InitData(PlotSpectrumPointN_array[3]);
                evrivexWaterfall5.InitData(PlotSpectrumPointN_array[4]);
                evrivexWaterfall6.InitData(PlotSpectrumPointN_array[5]);
            }
        }


        /// <summary>
        /// Stores the sample rate and default grid step for channel plot and pushes the grid step
        /// to the matching plotter. It ends with SetStartStopPlot(plot) so that plot's range
        /// follows the new rate. A plot value with no case below leaves every plotter's grid step
        /// unchanged.
        /// </summary>
        public void SetParameterWA(int plot, int SampleFreq, double HzPerDiv)
        {
            sampleFreq_array[plot] = SampleFreq;
            DefaultFreqGridStep_array[plot] = HzPerDiv;
            switch (plot)
            {
                case 0:
                    plotter1.FreqGridStep = HzPerDiv;
                    break;
                case 1:
                    plotter2.FreqGridStep = HzPerDiv;
                    break;
                case 2:
                    plotter3.FreqGridStep = HzPerDiv;
                    break;
                case 3:
                    plotter4.FreqGridStep = HzPerDiv;
                    break;
                case 4:
                    plotter5.FreqGridStep = HzPerDiv;
                    break;
                case 5:
                    plotter6.FreqGridStep = HzPerDiv;
                    break;
            }

            // plotter1 draws from the scalar sampleFreq, so channel 0's rate is copied there;
            // RestorePlot and SetCenterDemodFreq read it too.
            if (plot == 0)
            {
                sampleFreq = SampleFreq;
            }
            SetStartStopPlot(plot);

        }

        /// <summary>
        /// Updates the single-plot state. It stores centre and demod frequency and the demodulation
        /// settings, and sets plotter1's IF centre and global range from the current sampleFreq. It
        /// then adjusts comboMode and the ECSS panel and recomputes the plot range with
        /// SetStartStopPlot(0). sampleFreq must already hold the right rate, set through
        /// SetParameterWA with plot 0 or through the nine-argument overload.
        /// </summary>
        public void SetCenterDemodFreq(long CenterFreq, long DemodFreq, int Demodulation, int DemodSub, int EcssFilterType, int FreqShift)
        {          

            centerFreq = CenterFreq;             
            demodFreq = DemodFreq;

            plotter1.IFCenter = System.Convert.ToInt64(centerFreq);
            // The global range is the centre ± half the rate, e.g. CenterFreq 10000000 and
            // sampleFreq 2000000 give 9000000 to 11000000.
            plotter1.GlobalStartFreq = CenterFreq - sampleFreq / 2;
            plotter1.GlobalStopFreq = CenterFreq + sampleFreq / 2;
            plotter1.DemodFreqStr = FormatFreqValue(DemodFreq, 1, freqUnit);
            DemodType = Demodulation;
            DemodSubType = DemodSub;
            ECSSFilterType = EcssFilterType;
            // comboMode index 2 is kept only while DemodType is 8 or 12; any other type switches
            // it back to index 0.
            if ((DemodType != 8 && DemodType != 12) && comboMode.SelectedIndex == 2)
            {
                comboMode.SelectedIndex = 0;
            }
            CwFreqShift = FreqShift;
            // panECSS is shown only for Demodulation 14, and lblFilBW is moved to make room for it
            // or put back.
            panECSS.Visible = (Demodulation == 14);
            if (panECSS.Visible)
            {
                // Checking X before moving stops repeated calls from shifting the label again.
                // From 138 it moves 143 px right to 281; when the panel is hidden, any other X
                // returns it to (138, 37).
                if (lblFilBW.Location.X == 138)
                {
                    lblFilBW.Location = new Point(lblFilBW.Location.X + 143, lblFilBW.Location.Y);
                }
            }
            if (!panECSS.Visible)
            {
                if (lblFilBW.Location.X != 138)
                {
                    lblFilBW.Location = new Point(138, 37);
                }
            }

            SetStartStopPlot(0);
        }
        /// <summary>
        /// Per-channel variant. It stores all settings for channel idx in the arrays and copies
        /// channel 0 into the scalar fields as the six-argument overload does, without moving
        /// lblFilBW. It sets the matching plotter's IF centre, global range and demod label. It
        /// then applies SampleFreq and HzPerDiv through SetParameterWA, recomputes the range and
        /// rebuilds the plot with InitPlot.
        /// </summary>
        public void SetCenterDemodFreq(long CenterFreq, long DemodFreq, int Demodulation, int DemodSub, int EcssFilterType, int FreqShift, int SampleFreq, double HzPerDiv, int idx)
        {
            centerFreq_array[idx] = CenterFreq;
            demodFreq_array[idx] = DemodFreq;
            DemodType_array[idx] = Demodulation;
            DemodSubType_array[idx] = DemodSub;
            ECSSFilterType_array[idx] = EcssFilterType;
            CwFreqShift_array[idx] = FreqShift;

            switch (idx)
            {
                case 0:
                    {

                        centerFreq = CenterFreq;
                        demodFreq = DemodFreq;

                        // Set before the global range below, so channel 0's range uses the rate
                        // passed in this call.
                        sampleFreq = SampleFreq;

                        plotter1.IFCenter = System.Convert.ToInt64(centerFreq);
                        plotter1.GlobalStartFreq = CenterFreq - sampleFreq / 2;
                        plotter1.GlobalStopFreq = CenterFreq + sampleFreq / 2;
                        plotter1.DemodFreqStr = FormatFreqValue(DemodFreq, 1, freqUnit);
                        DemodType = Demodulation;
                        DemodSubType = DemodSub;
                        ECSSFilterType = EcssFilterType;
                        // Same rule as the six-argument overload: comboMode index 2 survives only
                        // for DemodType 8 or 12.
                        if ((DemodType != 8 && DemodType != 12) && comboMode.SelectedIndex == 2)
                        {
                            comboMode.SelectedIndex = 0;
                        }
                        CwFreqShift = FreqShift;
                        if (Demodulation == 14)
                        {
                            panECSS.Visible = true;

                        }
                        else
                        {
                            panECSS.Visible = false;

                        }

                        break;
                    }
                case 1:
                    {
                        // Channels 1 to 5 update only their own plotter; the scalar fields and
                        // comboMode keep what channel 0 last set.
                        plotter2.IFCenter = System.Convert.ToInt64(centerFreq_array[idx]);
                        plotter2.GlobalStartFreq = CenterFreq - sampleFreq_array[idx] / 2;
                        plotter2.GlobalStopFreq = CenterFreq + sampleFreq_array[idx] / 2;
                        plotter2.DemodFreqStr = FormatFreqValue(DemodFreq, 1, freqUnit);
                        break;
                    }
                case 2:
                    {
                        plotter3.IFCenter = System.Convert.ToInt64(centerFreq_array[idx]);
                        plotter3.GlobalStartFreq = CenterFreq - sampleFreq_array[idx] / 2;
                        plotter3.GlobalStopFreq = CenterFreq + sampleFreq_array[idx] / 2;
                        plotter3.DemodFreqStr = FormatFreqValue(DemodFreq, 1, freqUnit);
                        break;
                    }
                case 3:
                    {
                        plotter4.IFCenter = System.Convert.ToInt64(centerFreq_array[idx]);
                        plotter4.GlobalStartFreq = CenterFreq - sampleFreq_array[idx] / 2;
                        plotter4.GlobalStopFreq = CenterFreq + sampleFreq_array[idx] / 2;
                        plotter4.DemodFreqStr = FormatFreqValue(DemodFreq, 1, freqUnit);
                        break;
                    }
                case 4:
                    {
                        plotter5.IFCenter = System.Convert.ToInt64(centerFreq_array[idx]);
                        plotter5.GlobalStartFreq = CenterFreq - sampleFreq_array[idx] / 2;
                        plotter5.GlobalStopFreq = CenterFreq + sampleFreq_array[idx] / 2;
                        plotter5.DemodFreqStr = FormatFreqValue(DemodFreq, 1, freqUnit);
                        break;
                    }
                case 5:
                    {
                        plotter6.IFCenter = System.Convert.ToInt64(centerFreq_array[idx]);
                        plotter6.GlobalStartFreq = CenterFreq - sampleFreq_array[idx] / 2;
                        plotter6.GlobalStopFreq = CenterFreq + sampleFreq_array[idx] / 2;
                        plotter6.DemodFreqStr = FormatFreqValue(DemodFreq, 1, freqUnit);
                        break;
                    }
            }
            // Stores SampleFreq and HzPerDiv for idx; for idx 0 it also writes the scalar
            // sampleFreq again.
            SetParameterWA(idx, SampleFreq, HzPerDiv);
            SetStartStopPlot(idx);

            // A SystemException thrown by InitPlot is caught and not passed to the caller, so the
            // settings stored above remain in place either way.
            try
            {
                InitPlot();
            }
            catch (System.SystemException exc)
            {
                string msg = exc.Message;
            }
        }

        /// <summary>
        /// Records whether channel plot is active; only the flag is stored and nothing is redrawn
        /// here.
        /// </summary>
        public void SetActiveModule(int plot, bool active)
        {
            activePlot_array[plot] = active;
        }

        /// <summary>
        /// Narrows channel plot to the central part of its FFT. spectrumpointBw acts as the
        /// percentage of points kept, and (100 - spectrumpointBw) / 200 of the points is cut from
        /// each side. For 16384 points and 50, 4096 points are cut from each side, giving indexes
        /// 4096 to 12288. The indexes are then turned into frequencies, the matching plotter is
        /// reinitialised with the Hz per point and given its range and span label, and
        /// SetPlotGridStep finishes the update.
        /// </summary>
        public void GetPointSpectrum(int plot, int spectrumpointBw)
        {
            double spBw = System.Convert.ToDouble(spectrumpointBw);

            // The product is truncated to an int for both indexes, so the start and stop cuts are
            // the same whole number of points.
            double spectrumpointB = SpectrumPointN_array[plot] * ((100 - spBw) / 200);
            StartSpectrumIdx_array[plot] = (int)spectrumpointB;
            StopSpectrumIdx_array[plot] = SpectrumPointN_array[plot] - (int)spectrumpointB;

            double hzpDiv = System.Convert.ToDouble(sampleFreq_array[plot]) / System.Convert.ToDouble(SpectrumPointN_array[plot]);                        
            // Index i maps to centre - rate/2 + i * hzpDiv. With sampleFreq_array 1638400 (100 Hz
            // per point for 16384 points) and centre 10000000, indexes 4096 and 12288 give 9590400
            // and 10409600 Hz, a span of 819200 Hz. Dividing by 2.0 keeps an odd rate's
            // half-hertz.
            double StartFreq_p = centerFreq_array[plot] - sampleFreq_array[plot] / 2.0 + StartSpectrumIdx_array[plot] * hzpDiv;
            double StopFreq_p = centerFreq_array[plot] - sampleFreq_array[plot] / 2.0 + StopSpectrumIdx_array[plot] * hzpDiv;
            // Channel 0 also refreshes the scalar count and indexes that plotter1's single-plot
            // code reads.
            if (plot == 0) 
            {
                SpectrumPointN = SpectrumPointN_array[plot];
                StartSpectrumIdx = StartSpectrumIdx_array[plot];
                StopSpectrumIdx = StopSpectrumIdx_array[plot];
            }
            switch (plot)
            {
                case 0:
                    {
                        // InitPlotter1 receives the Hz per point computed above; the range and
                        // span label are assigned after it returns.
                        InitPlotter1(hzpDiv);
                        plotter1.StartFreq = StartFreq_p;
                        plotter1.StopFreq = StopFreq_p;
                        plotter1.SpanString = "Span " + FormatFreqValue((int)(StopFreq_p - StartFreq_p), 0, FreqUnits.Hz);
                        break;
                    }
                case 1:
                    {
                        InitPlotter2(hzpDiv);
                        plotter2.StartFreq = StartFreq_p;
                        plotter2.StopFreq = StopFreq_p;
                        plotter2.SpanString = "Span " + FormatFreqValue((int)(StopFreq_p - StartFreq_p), 0, FreqUnits.Hz);
                        break;
                    }
                case 2:
                    {
                        InitPlotter3(hzpDiv);
                        plotter3.StartFreq = StartFreq_p;
                        plotter3.StopFreq = StopFreq_p;
                        plotter3.SpanString = "Span " + FormatFreqValue((int)(StopFreq_p - StartFreq_p), 0, FreqUnits.Hz);
                        break;
                    }
                case 3:
                    {
                        InitPlotter4(hzpDiv);
                        plotter4.StartFreq = StartFreq_p;
                        plotter4.StopFreq = StopFreq_p;
                        plotter4.SpanString = "Span " + FormatFreqValue((int)(StopFreq_p - StartFreq_p), 0, FreqUnits.Hz);
                        break;
                    }
                case 4:
                    {
                        InitPlotter5(hzpDiv);
                        plotter5.StartFreq = StartFreq_p;
                        plotter5.StopFreq = StopFreq_p;
                        plotter5.SpanString = "Span " + FormatFreqValue((int)(StopFreq_p - StartFreq_p), 0, FreqUnits.Hz);
                        break;
                    }
                case 5:
                    {
                        InitPlotter6(hzpDiv);
                        plotter6.StartFreq = StartFreq_p;
                        plotter6.StopFreq = StopFreq_p;
                        plotter6.SpanString = "Span " + FormatFreqValue((int)(StopFreq_p - StartFreq_p), 0, FreqUnits.Hz);
                        break;
                    }
            }
            // The grid step is applied last, after the plotter's new range is in place.
            SetPlotGridStep(plot);
        }
        /// <summary>
        /// Applies one set of centre, demod, sample-rate and grid-step values to every channel
        /// whose GraphicPos is 5. Channels that already hold all four values are skipped, so
        /// SetParameterWA and its SetStartStopPlot run only on a change. Channels with any other
        /// GraphicPos are left alone.
        /// </summary>
        public void SetInitParamWA(int CenterFrequency, int DemodFreq, int SampleFreq, double HzPerDiv)
        {
            for (int item = 0; item < GraphicPos.Length; item++)
            {
                if (GraphicPos[item] == 5)
                {
                    if (demodFreq_array[item] != DemodFreq || centerFreq_array[item] != CenterFrequency || sampleFreq_array[item] != SampleFreq || DefaultFreqGridStep_array[item] != HzPerDiv)
                    {
                        // The centre and demod frequency are stored before SetParameterWA, so its
                        // SetStartStopPlot sees the new values.
                        centerFreq_array[item] = CenterFrequency;
                        demodFreq_array[item] = DemodFreq;
                        SetParameterWA(item, SampleFreq, HzPerDiv);
                    }
                }
            }
        }

        /// <summary>
        /// Places the filter edges start1 and stop1 for channel plot. The plotter gets them through
        /// its own CalcPoint function, while the waterfall gets the raw values in Hz plus the
        /// channel's stored demod frequency as its tuning mark. The waterfall mark therefore
        /// reflects whatever demodFreq_array last received from SetCenterDemodFreq or
        /// SetInitParamWA.
        /// </summary>
        public void SetFilterWA(long start1, long stop1, int plot)
        {
            switch (plot)
            {
                case 0:
                    {
                        // Each plotter has its own CalcPoint function (CalcPoint1 for plotter1,
                        // CalcPoint2 for plotter2 and so on), so each case pairs them one to one.
                        plotter1.StartTuning1Rx[0] = CalcPoint1(System.Convert.ToDouble(start1));
                        plotter1.StopTuning1Rx[0] = CalcPoint1(System.Convert.ToDouble(stop1));
                        evrivexWaterfall1.TuningRx[0] = demodFreq_array[plot];
                        evrivexWaterfall1.StartTuning1Rx[0] = System.Convert.ToDouble(start1);
                        evrivexWaterfall1.StopTuning1Rx[0] = System.Convert.ToDouble(stop1);
                        break;
                    }
                case 1:
                    {
                        plotter2.StartTuning1Rx[0] = CalcPoint2(System.Convert.ToDouble(start1));
                        plotter2.StopTuning1Rx[0] = CalcPoint2(System.Convert.ToDouble(stop1));
                        evrivexWaterfall2.TuningRx[0] = demodFreq_array[plot];
                        evrivexWaterfall2.StartTuning1Rx[0] = System.Convert.ToDouble(start1);
                        evrivexWaterfall2.StopTuning1Rx[0] = System.Convert.ToDouble(stop1);
                        break;
                    }
                case 2:
                    {
                        plotter3.StartTuning1Rx[0] = CalcPoint3(System.Convert.ToDouble(start1));
                        plotter3.StopTuning1Rx[0] = CalcPoint3(System.Convert.ToDouble(stop1));
                        evrivexWaterfall3.TuningRx[0] = demodFreq_array[plot];
                        evrivexWaterfall3.StartTuning1Rx[0] = System.Convert.ToDouble(start1);
                        evrivexWaterfall3.StopTuning1Rx[0] = System.Convert.ToDouble(stop1);
                        break;
                    }
                case 3:
                    {
                        plotter4.StartTuning1Rx[0] = CalcPoint4(System.Convert.ToDouble(start1));
                        plotter4.StopTuning1Rx[0] = CalcPoint4(System.Convert.ToDouble(stop1));
                        evrivexWaterfall4.TuningRx[0] = demodFreq_array[plot];
                        evrivexWaterfall4.StartTuning1Rx[0] = System.Convert.ToDouble(start1);
                        evrivexWaterfall4.StopTuning1Rx[0] = System.Convert.ToDouble(stop1);
                        break;
                    }
                case 4:
                    {
                        plotter5.StartTuning1Rx[0] = CalcPoint5(System.Convert.ToDouble(start1));
                        plotter5.StopTuning1Rx[0] = CalcPoint5(System.Convert.ToDouble(stop1));
                        evrivexWaterfall5.TuningRx[0] = demodFreq_array[plot];
                        evrivexWaterfall5.StartTuning1Rx[0] = System.Convert.ToDouble(start1);
                        evrivexWaterfall5.StopTuning1Rx[0] = System.Convert.ToDouble(stop1);
                        break;
                    }
                case 5:
                    {
                        // Channel 5 uses CalcPoint6 and evrivexWaterfall6, the last pair; a plot
                        // value outside 0 to 5 changes nothing.
                        plotter6.StartTuning1Rx[0] = CalcPoint6(System.Convert.ToDouble(start1));
                        plotter6.StopTuning1Rx[0] = CalcPoint6(System.Convert.ToDouble(stop1));
                        evrivexWaterfall6.TuningRx[0] = demodFreq_array[plot];
                        evrivexWaterfall6.StartTuning1Rx[0] = System.Convert.ToDouble(start1);
                        evrivexWaterfall6.StopTuning1Rx[0] = System.Convert.ToDouble(stop1);
                        break;
                    }
            }
        }
    }
}
