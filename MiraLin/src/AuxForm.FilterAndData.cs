/*
 * Turns receive-filter edges into display settings and bandwidth labels, stores and applies audio
 * filter limits, and feeds spectrum frames into the plotters and waterfalls of up to six display
 * groups. SetFilterBW writes passband edges into plotter1 coordinates, and the group-0 path of
 * SetData(data2, gr_number) reads them back to pick the bins it sums as channel power.
 * SetAudioFilterLimits stores the limits that ResetAudioFilter reads, so it has to run first for a
 * reset to use real values. Both SetData overloads share the EnableSetData busy flag, the group-0
 * history ring, PlotAvgDepth and the YdataPersistance buffer.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;

//SERIAL
using System.IO.Ports;

//TCP
using System.Net.Sockets;

//TIME
using System.Net.NetworkInformation;
using System.Timers;
//DATE
using System.Data.OleDb;

//MULTICAST
using System.Net.Mime;
using System.Security.Permissions;

namespace MiraLin
{
    // AuxForm è la finestra più grande.
    // Deriva da una class Form
    public partial class AuxForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Converts the edges of the receive filter passbands into plotter coordinates and into
        /// waterfall frequencies, and picks the bandwidth label for the current DemodType. The
        /// start1/stop1 pair is the first passband and start2/stop2 the second. The gr argument is
        /// never read, so only group 0 (plotter1 and evrivexWaterfall1) is updated.
        /// </summary>
        public void SetFilterBW(long start1, long start2, long stop1, long stop2, int type, int gr)
        {
            // The four plotter edges are set before the switch from the raw passband edges, so
            // they follow start1, stop1, start2 and stop2 whatever DemodType is. The channel-power
            // sum in SetData(data2, gr_number) compares each bin index with StartTuning1Rx[0] and
            // StopTuning1Rx[0], so these values decide which bins count.
            plotter1.StartTuning1Rx[0] = CalcPoint1(Convert.ToDouble(start1));
            plotter1.StopTuning1Rx[0] = CalcPoint1(Convert.ToDouble(stop1));
            plotter1.StartTuning2Rx[0] = CalcPoint1(Convert.ToDouble(start2));
            plotter1.StopTuning2Rx[0] = CalcPoint1(Convert.ToDouble(stop2));

            // The waterfall gets raw frequencies rather than plotter points. Its first passband
            // and the rectangle type 1 set here are defaults that some DemodType branches
            // overwrite below; PSK and SAM subtype 2 widen the span to run from start1 to stop2.
            evrivexWaterfall1.TuningRx[0] = demodFreq;
            evrivexWaterfall1.StartTuning1Rx[0] = Convert.ToDouble(start1);
            evrivexWaterfall1.StopTuning1Rx[0] = Convert.ToDouble(stop1);
            evrivexWaterfall1.FilterRectTypeRx[0] = 1;

            // lp and ls hold a minus sign used as a text prefix in the DIGU and SAM split labels.
            // Each is cleared to an empty string when its value is zero, so a zero offset is
            // printed without a sign.
            String lp = "-";
            String ls = "-";

            //EVOLVING FILTERS BW DISPLAY - START
            switch (DemodType)
            {
                // USB
                case 1:
                    // BwFilterStop is the distance from the shifted carrier up to the upper edge,
                    // and the label shows twice that. Example: demodFreq 7,100,000, CwFreqShift 0
                    // and stop1 7,102,400 give BwFilterStop 2400 and a label built from 4800 Hz.
                    // Waterfall rectangle type 4 is also used by DIGL and SAM USB.
                    BwFilterStart = 0;
                    BwFilterStop = (int)(stop1 - (demodFreq + CwFreqShift));
                    evrivexWaterfall1.FilterRectTypeRx[0] = 4;
                    lblFilBW.Text = "BW  " + FormatFreqValue(BwFilterStop * 2, 0, FreqUnits.Hz);
                    break;
                // LSB
                case 2:
                    BwFilterStart = 0;
                    // The carrier is moved down by CwFreqShift here, the opposite sign to USB.
                    // Example: demodFreq 7,100,000, CwFreqShift 600 and stop1 7,101,000 give
                    // 7,101,000 - 7,099,400 = 1600, shown as 3200 Hz. Rectangle type 3 is also
                    // used by DIGU and SAM split.
                    BwFilterStop = (int)(stop1 - (demodFreq - CwFreqShift));
                    evrivexWaterfall1.FilterRectTypeRx[0] = 3;
                    lblFilBW.Text = "BW  " + FormatFreqValue(BwFilterStop * 2, 0, FreqUnits.Hz);
                    break;
                // DIGL
                case 3:
                    // Both edges are taken as offsets above demodFreq, and the label shows their
                    // difference followed by both offsets. Example: start1 = demodFreq + 300 and
                    // stop1 = demodFreq + 2700 give 300 and 2700, labelled as 2400 Hz with (300 /
                    // 2700).
                    BwFilterStart = (int)(start1 - demodFreq);
                    BwFilterStop = (int)(stop1 - demodFreq);
                    evrivexWaterfall1.FilterRectTypeRx[0] = 4;
                    lblFilBW.Text = "BW  " + FormatFreqValue(BwFilterStop - BwFilterStart, 0, FreqUnits.Hz) + " (" + FormatFreqValue(BwFilterStart, 0, FreqUnits.Hz) + " / " + FormatFreqValue(BwFilterStop, 0, FreqUnits.Hz) + ")";
                    break;
                // DIGU
                case 4:
                    // The edges are mirrored: offsets are measured below demodFreq, so the nearer
                    // edge stop1 becomes BwFilterStart. Example: start1 = demodFreq - 2700 and
                    // stop1 = demodFreq - 300 give BwFilterStart 300, BwFilterStop 2700 and a
                    // width of 2400.
                    BwFilterStart = (int)(demodFreq - stop1);
                    BwFilterStop = (int)(demodFreq - start1);
                    evrivexWaterfall1.FilterRectTypeRx[0] = 3;
                    if (BwFilterStop == 0) {
                        ls = "";
                    }
                    if (BwFilterStart == 0) {
                        lp = "";
                    }
                    // The prefixes make the two offsets read as lying below the carrier, for
                    // example (-2700 / -300) for the values above. The stop offset is printed
                    // first here, the reverse of the DIGL order.
                    lblFilBW.Text = "BW  " + FormatFreqValue(BwFilterStop - BwFilterStart, 0, FreqUnits.Hz) + " (" + ls + FormatFreqValue(BwFilterStop, 0, FreqUnits.Hz) + " / " + lp + FormatFreqValue(BwFilterStart, 0, FreqUnits.Hz) + ")";
                    break;
                    // PSK
                case 10:
                    // The offsets come from the second passband. The waterfall rectangle is
                    // widened to run from the start of the first passband to the end of the
                    // second, so it covers both. The label shows twice BwFilterStop: stop2 =
                    // demodFreq + 500 gives 1000 Hz, with each offset prefixed by +/-.
                    BwFilterStart = (int)(start2 - demodFreq);
                    BwFilterStop = (int)(stop2 - demodFreq);
                    evrivexWaterfall1.FilterRectTypeRx[0] = 1;
                    evrivexWaterfall1.StartTuning1Rx[0] = start1;
                    evrivexWaterfall1.StopTuning1Rx[0] = stop2;
                    lblFilBW.Text = "BW  " + FormatFreqValue(BwFilterStop * 2, 0, FreqUnits.Hz) + " (+/-" + FormatFreqValue(BwFilterStart, 0, FreqUnits.Hz) + " / +/-" + FormatFreqValue(BwFilterStop, 0, FreqUnits.Hz) + ")";
                    break;
                    // SAM
                case 14:
                    // Only subtypes 0, 1 and 2 set anything. Any other DemodSubType leaves
                    // BwFilterStart, BwFilterStop and the label as they were, and keeps the
                    // waterfall rectangle type set before the switch.
                    switch (DemodSubType)
                    {
                        // SAM SPLIT
                        case 0:
                            // Offsets are mirrored below the carrier as in DIGU. The width printed
                            // first in the label is BwFilterStop alone rather than the difference,
                            // so offsets of 300 and 2700 produce a label that starts with 2700 Hz.
                            BwFilterStart = (int)(demodFreq - stop1);
                            BwFilterStop = (int)(demodFreq - start1);
                            evrivexWaterfall1.FilterRectTypeRx[0] = 3;
                            if (BwFilterStop == 0) {
                                ls = "";
                            }
                            if (BwFilterStart == 0) {
                                lp = "";
                            }
                            lblFilBW.Text = "BW  " + FormatFreqValue(BwFilterStop, 0, FreqUnits.Hz) + " (" + ls + FormatFreqValue(BwFilterStop, 0, FreqUnits.Hz) + " / " + lp + FormatFreqValue(BwFilterStart, 0, FreqUnits.Hz) + ")";
                            break;
                        // SAM USB
                        case 1:
                            // Offsets are taken above demodFreq as in DIGL, but the width in the
                            // label is BwFilterStop alone, not BwFilterStop - BwFilterStart. With
                            // offsets 300 and 2700 the label starts with 2700 Hz.
                            BwFilterStart = (int)(start1 - demodFreq);
                            BwFilterStop = (int)(stop1 - demodFreq);
                            evrivexWaterfall1.FilterRectTypeRx[0] = 4;
                            lblFilBW.Text = "BW  " + FormatFreqValue(BwFilterStop, 0, FreqUnits.Hz) + " (" + FormatFreqValue(BwFilterStart, 0, FreqUnits.Hz) + " / " + FormatFreqValue(BwFilterStop, 0, FreqUnits.Hz) + ")";
                            break;
                        case 2:
                            // When ECSSFilterType is 0, only the ECSS distances change:
                            // EcssBwFilterLow is how far start1 lies below demodFreq and
                            // EcssBwFilterHi how far stop2 lies above it. For example, start1 =
                            // demodFreq - 4000 and stop2 = demodFreq + 4500 give 4000 and 4500.
                            // BwFilterStart and BwFilterStop then keep their earlier values, and
                            // those are what the label and the Set copies show.
                            if (ECSSFilterType == 0) {
                                EcssBwFilterLow = (int)(demodFreq - start1);
                                EcssBwFilterHi = (int)(stop2 - demodFreq);
                            } else {
                                BwFilterStart = (int)(start2 - demodFreq);
                                BwFilterStop = (int)(stop2 - demodFreq);
                            }
                            // As in PSK, the waterfall rectangle spans from the start of the first
                            // passband to the end of the second.
                            evrivexWaterfall1.FilterRectTypeRx[0] = 1;
                            evrivexWaterfall1.StartTuning1Rx[0] = start1;
                            evrivexWaterfall1.StopTuning1Rx[0] = stop2;
                            lblFilBW.Text = "BW  " + FormatFreqValue(BwFilterStop, 0, FreqUnits.Hz) + " (+/-" + FormatFreqValue(BwFilterStart, 0, FreqUnits.Hz) + " / +/-" + FormatFreqValue(BwFilterStop, 0, FreqUnits.Hz) + ")";
                            break;
                    }
                    break;
                default:
                    // Any other demodulation type is treated as symmetric around demodFreq. Only
                    // the upper offset is kept and the label doubles it, so stop1 = demodFreq +
                    // 5000 shows 10000 Hz.
                    BwFilterStart = 0;
                    BwFilterStop = (int)(stop1 - demodFreq);
                    evrivexWaterfall1.FilterRectTypeRx[0] = 1;
                    lblFilBW.Text = "BW  " + FormatFreqValue(BwFilterStop * 2, 0, FreqUnits.Hz);
                    break;
            }
            // The Set copies are taken after the switch on every path, so they also pick up values
            // that a branch left unchanged.
            BwFilterStartSet = BwFilterStart;
            BwFilterStopSet = BwFilterStop;                        
            //EVOLVING FILTERS BW DISPLAY - END

            plotter1.FilterRectTypeRx[0] = type;
            // The plotter rectangle type comes straight from the type argument, independent of the
            // switch. A DrawFilterWaterfallMode other than 0 or 1 leaves DisplayFilter as it was.
            // In mode 1 the waterfall filter is shown only while EnableFilterDrag is non-zero.
            if (DrawFilterWaterfallMode == 0) {
                evrivexWaterfall1.DisplayFilter[0] = true; // Only when drag modality is OFF
            }
            if (DrawFilterWaterfallMode == 1) {
                evrivexWaterfall1.DisplayFilter[0] = !(EnableFilterDrag == 0);
            }
        }

        /// <summary>
        /// Stores the limits that ResetAudioFilter reads later. Until this runs, a reset uses
        /// whatever AudioFilterMax, AudioFilterBW and AudioFilterFmDefault already hold. The return
        /// value is always 0.
        /// </summary>
        public int SetAudioFilterLimits(int max_filter, int bw_filter, int fm_default, bool enabled)
        {
            // Only when txrx is demod and main mode
            AudioFilterEnabled = (enabled && MainMode == 0);
            // The manual filter button follows the same flag, so it is disabled whenever enabled
            // is false or MainMode is not 0.
            btnFilterMan.Enabled = AudioFilterEnabled;

            AudioFilterMax = max_filter;
            AudioFilterBW = bw_filter;
            AudioFilterFmDefault = fm_default;

            return 0;
        }

        public void ResetAudioFilter(int plot)
        {
            // For FM, the stop frequency is the FM default capped at AudioFilterMax. With a
            // maximum of 8000 and a default of 12000 the stop is 8000; with a default of 5000 it
            // stays 5000. Every other demodulation type takes AudioFilterBW without a cap.
            if (DemodType == 6) { //demod FM Type
                if (AudioFilterFmDefault > AudioFilterMax) {
                    AudioFilterStop = AudioFilterMax;
                }
                else {
                    AudioFilterStop = AudioFilterFmDefault;
                }
            }
            else {
                AudioFilterStop = AudioFilterBW;
            }
            // The start is always reset to 0 before both values go to SetAudioFilter, with plot
            // passed through unchanged.
            AudioFilterStart = 0;
            SetAudioFilter(AudioFilterStart, AudioFilterStop, true, plot);
        }

        // modifiche per Average Setting
        public void SetData(double[] data)
        {
            // EnableSetData works as a busy flag shared with the other overload. While it is
            // false, or while a tuning drag is active, the frame is dropped and nothing changes,
            // including the history ring index.
            if (EnableSetData && !TuningDragActive) {
                EnableSetData = false;
                // MH is allocated at PlotSpectrumPointN and later cut to Trace1Length by
                // Array.Resize, which keeps the leading elements.
                double[] MH = new double[PlotSpectrumPointN];

                // Ydata1 is replaced on every accepted frame. Until the history ring is full no
                // averages are written, so the shown trace is -1000 at bin 0 and zero everywhere
                // else. Once the ring is full, each bin up to PlotSpectrumPointN is overwritten
                // with its average.
                plotter1.Ydata1 = new double[PlotSpectrumPointN];
                plotter1.Ydata1[0] = -1000;

                double[] sum = new double[data.Length];

                // A frame shorter than the current trace length is skipped whole: nothing is
                // stored and the ring index does not move. The second dimension of PlotArray must
                // be at least data.Length.
                if (data.Length >= plotter1.Trace1Length) {
                    for (int i = 0; i < data.Length; i++) {
                        // The frame goes into row PlotAvgIndex of the ring before the averaging
                        // step, so every average includes the newest frame.
                        PlotArray[PlotAvgIndex, i] = data[i];
                        if (PlotArrayFull == true) {
                            sum[i] = 0;
                            // Solo gruppo = 0
                            for (int k = 0; k < PlotAvgDepth; k++) {
                                // Each bin is the plain mean over all PlotAvgDepth rows. Example:
                                // depth 4 with -100, -96, -98 and -102 in one bin gives -396 / 4 =
                                // -99.
                                sum[i] = sum[i] + PlotArray[k, i];
                            }
                            // ydata1 è un solo plot
                            if (i < plotter1.Ydata1.Length) {
                                // Bins beyond the length of Ydata1 (PlotSpectrumPointN) are kept
                                // in the ring but never shown.
                                plotter1.Ydata1[i] = sum[i] / PlotAvgDepth;
                            } //if i
                        } // if piena
                    } // for i
                    // MH is cut to exactly Trace1Length because AddData below is given that count.
                    System.Array.Resize(ref MH, plotter1.Trace1Length);

                    // dati di Y1 poiche' waterfall e' del gruppo1
                    if (PlotWaterfallAVG == true) {
                        // With waterfall averaging on, the waterfall gets the same averaged row as
                        // the spectrum, including the placeholder values before the ring is full.
                        // This Array.Copy needs Ydata1, and so PlotSpectrumPointN, to be at least
                        // Trace1Length.
                        System.Array.Copy(plotter1.Ydata1, MH, plotter1.Trace1Length);
                    }
                    else {
                        // per semplicita' e velocita' passa tutti i dati
                        System.Array.Copy(data, MH, plotter1.Trace1Length);
                    }
                    // The waterfall receives one row per accepted frame. The noise floor computed
                    // next uses the averaged trace in Ydata1, not the raw frame.
                    evrivexWaterfall1.AddData(MH, plotter1.Trace1Length);

                    // Calculate NoiseFloor - Mov Avg
                    NoiseSpectrumValue = NoiseFloorIIR.CalcNoiseFloor(plotter1.Ydata1, plotter1.Trace1Length);

                    // Calculate Persistance
                    if (PlotArrayFull == true && PlotPersistance == true) {
                        // Persistence is a peak hold with decay and runs only once the ring is
                        // full. A bin that rises jumps straight to the new value; a bin that falls
                        // moves toward it by 1/PlotDecayTime per frame. Example: PlotDecayTime 4,
                        // held -80 and new -100 give (3 * -80 + -100) / 4 = -85. YdataPersistance
                        // and YdataMH must be at least as long as Ydata1.
                        for (int i = 0; i < plotter1.Ydata1.Length; i++) {
                            // PlotDecayTime is clamped to at least 1, so the division never uses
                            // zero and the weight never goes negative. At 1 the hold simply
                            // follows the new trace.
                            if (PlotDecayTime < 1) {
                                PlotDecayTime = 1;
                            }
                            if (plotter1.Ydata1[i] > YdataPersistance[i]) {
                                plotter1.YdataMH[i] = plotter1.Ydata1[i];
                            }
                            else {
                                plotter1.YdataMH[i] = ((((PlotDecayTime - 1)) * YdataPersistance[i]) + plotter1.Ydata1[i]) / PlotDecayTime;
                            }
                            // The held value is kept for the next frame. YdataPersistance is the
                            // same array that the gr_number 2 to 5 paths of the other overload
                            // write.
                            YdataPersistance[i] = plotter1.YdataMH[i];
                        }
                    }

                    //#AVERAGE GO
                    if (PlotAvgIndex < (PlotAvgDepth - 1)) {
                        // The ring index wraps after PlotAvgDepth frames, and the full flag is set
                        // at the wrap. Example: with depth 3, frames 1 to 3 fill rows 0, 1 and 2,
                        // the index returns to 0 after frame 3, and frame 4 is the first to show
                        // averages.
                        PlotAvgIndex = PlotAvgIndex + 1;
                    }
                    else {
                        PlotAvgIndex = 0;
                        PlotArrayFull = true;
                    }
                } // if data
                // There is no try block in this overload, so if any step above throws,
                // EnableSetData stays false and later frames for both overloads are dropped.
                EnableSetData = true;
            } // if setdata
        }

        // modifiche per Average Setting
        public void SetData(double[] data2, int gr_number)
        {
            // Handles one frame for display group gr_number from 0 to 5. Each group has its own
            // plotter, waterfall, history ring (PlotArray to PlotArray5), ring index and full
            // flag. The busy flag, PlotAvgDepth, PlotWaterfallAVG and the persistence settings are
            // shared by all groups. MH collects the averaged bins for the waterfall.
            double[] MH = new double[data2.Length];
            double[] sum = new double[data2.Length];

            // Min and max start from the first bin, so an empty data2 throws here, before the try
            // block, and the exception reaches the caller.
            double max_v = data2[0];  // Max(data);
            double min_v = data2[0];  // Min(data);
            double avg_v = 0;        // Avg of full spectrum

            // Channel power is summed in linear units, 10^(dB/10), and passed to AddData without
            // being turned back into dB. Example: bins at -30 and -20 add 0.001 + 0.01 = 0.011.
            double cp_v = 0;         // Channel Power
            // Any SystemException is swallowed, and the guard is released again so the groups
            // keep taking frames.
            try{
            // A gr_number outside 0 to 5 matches no case, so no data is stored, but the code after
            // the switch still runs.
            switch (gr_number) {
                case 0:
                    // All six groups share one EnableSetData flag, so a frame for any group is
                    // dropped while another frame is being handled or while a tuning drag is
                    // active.
                    if (EnableSetData && !TuningDragActive) {
                        EnableSetData = false;
                       
                       // Group 0 is rebuilt when the frame size differs from either the stored
                       // point count or the plotter trace length; the other groups check only the
                       // stored count. A rebuild resets the waterfall, sets XStop to the last bin
                       // index (1024 points give 1023), fills Xdata1 with bin indices and fills
                       // Ydata1 with -140 as a placeholder floor. The ring is not resized, so its
                       // second dimension must fit data2.Length.
                       if( PlotSpectrumPointN_array[0] !=  data2.Length || plotter1.Trace1Length !=  data2.Length ){

                                PlotSpectrumPointN_array[0] = data2.Length;

                                   evrivexWaterfall1.InitData(PlotSpectrumPointN_array[0]); // gr 0 waterfall1
                                   plotter1.Trace1Length = PlotSpectrumPointN_array[0]; // PlotSpectrumPointN variabile
                                    plotter1.XStop = PlotSpectrumPointN_array[0] - 1;
                                    plotter1.Ydata1 = new double[PlotSpectrumPointN_array[0]];
                                    plotter1.Xdata1 = new double[PlotSpectrumPointN_array[0]];
                                    for (int i = 0; i < PlotSpectrumPointN_array[0]; i++) {
                                        plotter1.Xdata1[i] = (float)(i);
                                        plotter1.Ydata1[i] = -140;
                                    }

                        }
                        



                        // After a rebuild, Trace1Length equals data2.Length, so only a frame
                        // shorter than the trace is skipped. A skipped frame leaves the ring index
                        // where it was.
                        if (data2.Length >= plotter1.Trace1Length)
                        {
                            for (int i = 0; i < data2.Length; i++)
                            {
                                // Max Min
                                PlotArray[PlotAvgIndex, i] = data2[i];
                                // Min, max and the running sum use the raw frame, not the averaged
                                // one, and are computed even before the ring is full.
                                if (data2[i] < min_v)
                                {
                                    min_v = data2[i];
                                }
                                if (data2[i] > max_v)
                                {
                                    max_v = data2[i];
                                }
                                // Avg
                                avg_v = avg_v + data2[i];
                                // Channel power
                                if (i >= plotter1.StartTuning1Rx[0] && i <= plotter1.StopTuning1Rx[0])
                                {
                                    // StartTuning1Rx and StopTuning1Rx are plotter coordinates
                                    // written by SetFilterBW, compared here with the bin index
                                    // with both ends included. Edges at 100.4 and 102.0 take bins
                                    // 101 and 102.
                                    cp_v = cp_v + Math.Pow(10, data2[i] / 10);
                                }
                                              
                                // Averaging starts once the group ring has wrapped once. MH gets
                                // the mean in every mode, but Ydata1 gets it only in PLOTGR mode,
                                // so in other modes the plotter trace keeps its last values.
                                if (PlotArrayFull == true)
                                {
                                    sum[i] = 0;
                                    int k = 0;
                                    while (k < PlotAvgDepth)
                                    {
                                        sum[i] = sum[i] + PlotArray[k, i];
                                        k++;
                                    }
                                    if (i < plotter1.Ydata1.Length)
                                    {
                                        MH[i] = sum[i] / PlotAvgDepth;
                                        // fill only tipo 0 SPECTRUM
                                        if (ModePlotGr[gr_number] == TipoGr.PLOTGR)
                                        {
                                            plotter1.Ydata1[i] = sum[i] / PlotAvgDepth;
                                        }
                                    }
                                }
                            }
                            // #MODE
                            switch (ModePlotGr[gr_number])
                            {
                                // Each scalar mode adds one value per frame to the plotter.
                                // PLOTAVG adds the mean of all bins (-100, -90 and -80 give -90);
                                // PLOTMAX and PLOTMIN add the extreme raw bins; PLOTCP adds the
                                // linear channel-power sum. PLOTGR and WATERFALL add nothing here.
                                case TipoGr.PLOTAVG:
                                    avg_v = avg_v / data2.Length;
                                    plotter1.AddData(avg_v);
                                    break;
                                case TipoGr.PLOTMAX:
                                    plotter1.AddData(max_v);
                                    break;
                                case TipoGr.PLOTMIN:
                                    plotter1.AddData(min_v);
                                    break;
                                case TipoGr.PLOTCP:
                                    plotter1.AddData(cp_v);
                                    break;
                            }

                            // #WATERFALL
                            if (ModePlotGr[0] == TipoGr.WATERFALL)
                            {
                                // This test reads ModePlotGr[0], which is the same entry as
                                // ModePlotGr[gr_number] in group 0. The row is cut to the trace
                                // length. With PlotWaterfallAVG on, MH keeps the averages written
                                // in the loop, which stay 0 until the ring is full; otherwise the
                                // raw frame is copied over it.
                                System.Array.Resize(ref MH, plotter1.Trace1Length);
                                if (PlotWaterfallAVG == true)
                                {
                                    System.Array.Copy(MH, MH, plotter1.Trace1Length);
                                }
                                else
                                {
                                    System.Array.Copy(data2, MH, plotter1.Trace1Length);
                                }
                                // After the waterfall row, the noise floor is computed from
                                // plotter1.Ydata1, and only for group 0. In modes other than
                                // PLOTGR that array holds the -140 placeholders or older averages.
                                evrivexWaterfall1.AddData(MH, plotter1.Trace1Length);
                            }

                            // Calculate NoiseFloor - Mov Avg
                            NoiseSpectrumValue = NoiseFloorIIR.CalcNoiseFloor(plotter1.Ydata1, plotter1.Trace1Length);

                            //#AVERAGE - SOLO X gr_0
                            if (PlotAvgIndex < (PlotAvgDepth - 1))
                            {
                                // The group 0 ring uses the same PlotArray, PlotAvgIndex and
                                // PlotArrayFull as the single-argument overload, so both overloads
                                // write into one history and advance one index.
                                PlotAvgIndex = PlotAvgIndex + 1;
                            }
                            else
                            {
                                PlotAvgIndex = 0;
                                PlotArrayFull = true;
                            }
                        } // if data2.length
                    }// if setdata
                    break;

                // Group 1 follows the group 0 steps with plotter2, evrivexWaterfall2 and its own
                // ring PlotArray1, but computes neither a noise floor nor persistence.
                case 1:
                    if (EnableSetData && !TuningDragActive)
                    {
                        EnableSetData = false;

                        // Unlike group 0, this group is rebuilt only when its stored point count
                        // changes.
                        if (PlotSpectrumPointN_array[1] != data2.Length)
                        {
                            PlotSpectrumPointN_array[1] = data2.Length;

                            evrivexWaterfall2.InitData(PlotSpectrumPointN_array[1]);
                            plotter2.Trace1Length = PlotSpectrumPointN_array[1]; // PlotSpectrumPointN variabile
                            plotter2.XStop = PlotSpectrumPointN_array[1] - 1;
                            plotter2.Ydata1 = new double[PlotSpectrumPointN_array[1]];
                            plotter2.Xdata1 = new double[PlotSpectrumPointN_array[1]];
                            for (int i = 0; i < PlotSpectrumPointN_array[1]; i++)
                            {
                                plotter2.Xdata1[i] = (float)(i);
                                plotter2.Ydata1[i] = -140;
                            }

                        }

                        if (data2.Length >= plotter2.Trace1Length)
                        {
                            for (int i = 0; i < data2.Length; i++)
                            {
                                // Max Min
                                PlotArray1[PlotAvgIndex1, i] = data2[i];
                                // The channel-power bins for this group come from the plotter2
                                // edges, which SetFilterBW does not write.
                                if (data2[i] < min_v)
                                {
                                    min_v = data2[i];
                                }
                                if (data2[i] > max_v)
                                {
                                    max_v = data2[i];
                                }
                                // Avg
                                avg_v = avg_v + data2[i];
                                // Channel power
                                if (i >= plotter2.StartTuning1Rx[0] && i <= plotter2.StopTuning1Rx[0])
                                {
                                    cp_v = cp_v + Math.Pow(10, data2[i] / 10);
                                }

                                // Averaging over PlotAvgDepth rows of PlotArray1 starts once
                                // PlotArrayFull1 is set; the depth is shared with every other
                                // group.
                                if (PlotArrayFull1 == true)
                                {
                                    sum[i] = 0;
                                    int k = 0;
                                    while (k < PlotAvgDepth)
                                    {
                                        sum[i] = sum[i] + PlotArray1[k, i];
                                        k++;
                                    }
                                    if (i < plotter2.Ydata1.Length)
                                    {
                                        MH[i] = sum[i] / PlotAvgDepth;
                                        // fill only tipo 0 SPECTRUM
                                        if (ModePlotGr[gr_number] == TipoGr.PLOTGR)
                                        {
                                            plotter2.Ydata1[i] = sum[i] / PlotAvgDepth;
                                        }
                                    }
                                }
                            }
                            // #MODE
                            switch (ModePlotGr[gr_number])
                            {
                                // The same scalar modes as group 0, feeding plotter2.
                                case TipoGr.PLOTAVG:
                                    avg_v = avg_v / data2.Length;
                                    plotter2.AddData(avg_v);
                                    break;
                                case TipoGr.PLOTMAX:
                                    plotter2.AddData(max_v);
                                    break;
                                case TipoGr.PLOTMIN:
                                    plotter2.AddData(min_v);
                                    break;
                                case TipoGr.PLOTCP:
                                    plotter2.AddData(cp_v);
                                    break;
                            }

                            // #WATERFALL
                            if (ModePlotGr[gr_number] == TipoGr.WATERFALL)
                            {
                                // The same waterfall step as group 0, feeding evrivexWaterfall2;
                                // with averaging on, MH stays 0 until PlotArrayFull1 is set.
                                System.Array.Resize(ref MH, plotter2.Trace1Length);
                                if (PlotWaterfallAVG == true)
                                {
                                    System.Array.Copy(MH, MH, plotter2.Trace1Length);
                                }
                                else
                                {
                                    System.Array.Copy(data2, MH, plotter2.Trace1Length);
                                }
                                evrivexWaterfall2.AddData(MH, plotter2.Trace1Length);
                            }

                            //#AVERAGE
                            if (PlotAvgIndex1 < (PlotAvgDepth - 1))
                            {
                                // Group 1 keeps its own index and full flag, so each group starts
                                // averaging after its own first PlotAvgDepth accepted frames.
                                PlotAvgIndex1 = PlotAvgIndex1 + 1;
                            }
                            else
                            {
                                PlotAvgIndex1 = 0;
                                PlotArrayFull1 = true;
                            }
                        } // if data2.length
                    }// if setdata
                    break;

                // Groups 2 to 5 repeat the group 1 steps with plotter3 to plotter6,
                // evrivexWaterfall3 to evrivexWaterfall6 and the rings PlotArray2 to PlotArray5,
                // and add a persistence step.
                case 2:
                    if (EnableSetData && !TuningDragActive)
                    {
                        EnableSetData = false;

                        if (PlotSpectrumPointN_array[2] != data2.Length)
                        {
                            PlotSpectrumPointN_array[2] = data2.Length;

                            evrivexWaterfall3.InitData(PlotSpectrumPointN_array[2]);
                            plotter3.Trace1Length = PlotSpectrumPointN_array[2]; // PlotSpectrumPointN variabile
                            plotter3.XStop = PlotSpectrumPointN_array[2] - 1;
                            plotter3.Ydata1 = new double[PlotSpectrumPointN_array[2]];
                            plotter3.Xdata1 = new double[PlotSpectrumPointN_array[2]];
                            for (int i = 0; i < PlotSpectrumPointN_array[2]; i++)
                            {
                                plotter3.Xdata1[i] = (float)(i);
                                plotter3.Ydata1[i] = -140;
                            }

                        }

                        // Frames shorter than plotter3's trace are skipped whole, leaving
                        // PlotAvgIndex2 unchanged.
                        if (data2.Length >= plotter3.Trace1Length)
                        {
                            for (int i = 0; i < data2.Length; i++)
                            {
                                // Max Min
                                PlotArray2[PlotAvgIndex2, i] = data2[i];
                                if (data2[i] < min_v)
                                {
                                    min_v = data2[i];
                                }
                                if (data2[i] > max_v)
                                {
                                    max_v = data2[i];
                                }
                                // Avg
                                avg_v = avg_v + data2[i];
                                // Channel power
                                if (i >= plotter3.StartTuning1Rx[0] && i <= plotter3.StopTuning1Rx[0])
                                {
                                    cp_v = cp_v + Math.Pow(10, data2[i] / 10);
                                }

                                if (PlotArrayFull2 == true)
                                {
                                    sum[i] = 0;
                                    int k = 0;
                                    while (k < PlotAvgDepth)
                                    {
                                        sum[i] = sum[i] + PlotArray2[k, i];
                                        k++;
                                    }
                                    if (i < plotter3.Ydata1.Length)
                                    {
                                        MH[i] = sum[i] / PlotAvgDepth;
                                        // fill only tipo 0 SPECTRUM
                                        if (ModePlotGr[gr_number] == TipoGr.PLOTGR)
                                        {
                                            plotter3.Ydata1[i] = sum[i] / PlotAvgDepth;
                                        }
                                    }
                                }
                            }
                            // #MODE
                            switch (ModePlotGr[gr_number])
                            {
                                case TipoGr.PLOTAVG:
                                    avg_v = avg_v / data2.Length;
                                    plotter3.AddData(avg_v);
                                    break;
                                case TipoGr.PLOTMAX:
                                    plotter3.AddData(max_v);
                                    break;
                                case TipoGr.PLOTMIN:
                                    plotter3.AddData(min_v);
                                    break;
                                case TipoGr.PLOTCP:
                                    plotter3.AddData(cp_v);
                                    break;
                            }

                            // #WATERFALL
                            if (ModePlotGr[gr_number] == TipoGr.WATERFALL)
                            {
                                System.Array.Resize(ref MH, plotter3.Trace1Length);
                                if (PlotWaterfallAVG == true)
                                {
                                    System.Array.Copy(MH, MH, plotter3.Trace1Length);
                                }
                                else
                                {
                                    System.Array.Copy(data2, MH, plotter3.Trace1Length);
                                }
                                evrivexWaterfall3.AddData(MH, plotter3.Trace1Length);
                            }

                            // Calculate Persistance
                            if (PlotArrayFull2 == true && PlotPersistance == true)
                            {
                                // Persistence runs once PlotArrayFull2 is set and reads Ydata1,
                                // which holds averages only in PLOTGR mode. The held values live
                                // in YdataPersistance, the same array that the single-argument
                                // overload and the gr_number 3 to 5 paths use, so with several
                                // groups in persistence mode each one decays from whatever the
                                // last group left there.
                                for (int i = 0; i < plotter3.Ydata1.Length; i++)
                                {
                                    if (PlotDecayTime < 1)
                                    {
                                        PlotDecayTime = 1;
                                    }
                                    if (plotter3.Ydata1[i] > YdataPersistance[i])
                                    {
                                        plotter3.YdataMH[i] = plotter3.Ydata1[i];
                                    }
                                    else
                                    {
                                        // Example: PlotDecayTime 5, held -70 and new -90 give (4 *
                                        // -70 + -90) / 5 = -74.
                                        plotter3.YdataMH[i] = ((((PlotDecayTime - 1)) * YdataPersistance[i]) + plotter3.Ydata1[i]) / PlotDecayTime;
                                    }
                                    YdataPersistance[i] = plotter3.YdataMH[i];
                                }
                            }

                            //#AVERAGE
                            if (PlotAvgIndex2 < (PlotAvgDepth - 1))
                            {
                                // PlotAvgIndex2 wraps after PlotAvgDepth frames, and
                                // PlotArrayFull2 is set at the first wrap.
                                PlotAvgIndex2 = PlotAvgIndex2 + 1;
                            }
                            else
                            {
                                PlotAvgIndex2 = 0;
                                PlotArrayFull2 = true;
                            }
                        } // if data2.length
                    }// if setdata
                    break;

                // gr_number 3 drives plotter4 and evrivexWaterfall4 with the ring PlotArray3, its
                // index PlotAvgIndex3 and the flag PlotArrayFull3.
                case 3:
                    if (EnableSetData && !TuningDragActive)
                    {
                        EnableSetData = false;

                        if (PlotSpectrumPointN_array[3] != data2.Length)
                        {
                            PlotSpectrumPointN_array[3] = data2.Length;

                            evrivexWaterfall4.InitData(PlotSpectrumPointN_array[3]);
                            plotter4.Trace1Length = PlotSpectrumPointN_array[3]; // PlotSpectrumPointN variabile
                            plotter4.XStop = PlotSpectrumPointN_array[3] - 1;
                            plotter4.Ydata1 = new double[PlotSpectrumPointN_array[3]];
                            plotter4.Xdata1 = new double[PlotSpectrumPointN_array[3]];
                            for (int i = 0; i < PlotSpectrumPointN_array[3]; i++)
                            {
                                plotter4.Xdata1[i] = (float)(i);
                                plotter4.Ydata1[i] = -140;
                            }

                        }

                        // Frames shorter than plotter4's trace are skipped without touching the
                        // ring.
                        if (data2.Length >= plotter4.Trace1Length)
                        {
                            for (int i = 0; i < data2.Length; i++)
                            {
                                // Max Min
                                PlotArray3[PlotAvgIndex3, i] = data2[i];
                                if (data2[i] < min_v)
                                {
                                    min_v = data2[i];
                                }
                                if (data2[i] > max_v)
                                {
                                    max_v = data2[i];
                                }
                                // Avg
                                avg_v = avg_v + data2[i];
                                // Channel power
                                if (i >= plotter4.StartTuning1Rx[0] && i <= plotter4.StopTuning1Rx[0])
                                {
                                    cp_v = cp_v + Math.Pow(10, data2[i] / 10);
                                }

                                if (PlotArrayFull3 == true)
                                {
                                    sum[i] = 0;
                                    int k = 0;
                                    while (k < PlotAvgDepth)
                                    {
                                        sum[i] = sum[i] + PlotArray3[k, i];
                                        k++;
                                    }
                                    if (i < plotter4.Ydata1.Length)
                                    {
                                        MH[i] = sum[i] / PlotAvgDepth;
                                        // fill only tipo 0 SPECTRUM
                                        if (ModePlotGr[gr_number] == TipoGr.PLOTGR)
                                        {
                                            plotter4.Ydata1[i] = sum[i] / PlotAvgDepth;
                                        }
                                    }
                                }
                            }
                            // #MODE
                            switch (ModePlotGr[gr_number])
                            {
                                case TipoGr.PLOTAVG:
                                    avg_v = avg_v / data2.Length;
                                    plotter4.AddData(avg_v);
                                    break;
                                case TipoGr.PLOTMAX:
                                    plotter4.AddData(max_v);
                                    break;
                                case TipoGr.PLOTMIN:
                                    plotter4.AddData(min_v);
                                    break;
                                case TipoGr.PLOTCP:
                                    plotter4.AddData(cp_v);
                                    break;
                            }

                            // #WATERFALL
                            if (ModePlotGr[gr_number] == TipoGr.WATERFALL)
                            {
                                System.Array.Resize(ref MH, plotter4.Trace1Length);
                                if (PlotWaterfallAVG == true)
                                {
                                    System.Array.Copy(MH, MH, plotter4.Trace1Length);
                                }
                                else
                                {
                                    System.Array.Copy(data2, MH, plotter4.Trace1Length);
                                }
                                evrivexWaterfall4.AddData(MH, plotter4.Trace1Length);
                            }

                            // Calculate Persistance
                            if (PlotArrayFull3 == true && PlotPersistance == true)
                            {
                                // The same decay rule as the other groups, written into
                                // plotter4.YdataMH and the shared YdataPersistance.
                                for (int i = 0; i < plotter4.Ydata1.Length; i++)
                                {
                                    if (PlotDecayTime < 1)
                                    {
                                        PlotDecayTime = 1;
                                    }
                                    if (plotter4.Ydata1[i] > YdataPersistance[i])
                                    {
                                        plotter4.YdataMH[i] = plotter4.Ydata1[i];
                                    }
                                    else
                                    {
                                        plotter4.YdataMH[i] = ((((PlotDecayTime - 1)) * YdataPersistance[i]) + plotter4.Ydata1[i]) / PlotDecayTime;
                                    }
                                    YdataPersistance[i] = plotter4.YdataMH[i];
                                }
                            }

                            //#AVERAGE
                            if (PlotAvgIndex3 < (PlotAvgDepth - 1))
                            {
                                // PlotAvgIndex3 wraps after PlotAvgDepth frames and sets
                                // PlotArrayFull3.
                                PlotAvgIndex3 = PlotAvgIndex3 + 1;
                            }
                            else
                            {
                                PlotAvgIndex3 = 0;
                                PlotArrayFull3 = true;
                            }
                        } // if data2.length
                    }// if setdata
                    break;

                // gr_number 4 drives plotter5 and evrivexWaterfall5 with the ring PlotArray4, its
                // index PlotAvgIndex4 and the flag PlotArrayFull4.
                case 4:
                    if (EnableSetData && !TuningDragActive)
                    {
                        EnableSetData = false;

                        if (PlotSpectrumPointN_array[4] != data2.Length)
                        {
                            PlotSpectrumPointN_array[4] = data2.Length;

                            evrivexWaterfall5.InitData(PlotSpectrumPointN_array[4]);
                            plotter5.Trace1Length = PlotSpectrumPointN_array[4]; // PlotSpectrumPointN variabile
                            plotter5.XStop = PlotSpectrumPointN_array[4] - 1;
                            plotter5.Ydata1 = new double[PlotSpectrumPointN_array[4]];
                            plotter5.Xdata1 = new double[PlotSpectrumPointN_array[4]];
                            for (int i = 0; i < PlotSpectrumPointN_array[4]; i++)
                            {
                                plotter5.Xdata1[i] = (float)(i);
                                plotter5.Ydata1[i] = -140;
                            }

                        }

                        if (data2.Length >= plotter5.Trace1Length)
                        {
                            for (int i = 0; i < data2.Length; i++)
                            {
                                // Max Min
                                PlotArray4[PlotAvgIndex4, i] = data2[i];
                                if (data2[i] < min_v)
                                {
                                    min_v = data2[i];
                                }
                                if (data2[i] > max_v)
                                {
                                    max_v = data2[i];
                                }
                                // Avg
                                avg_v = avg_v + data2[i];
                                // Channel power
                                if (i >= plotter5.StartTuning1Rx[0] && i <= plotter5.StopTuning1Rx[0])
                                {
                                    cp_v = cp_v + Math.Pow(10, data2[i] / 10);
                                }

                                if (PlotArrayFull4 == true)
                                {
                                    sum[i] = 0;
                                    int k = 0;
                                    while (k < PlotAvgDepth)
                                    {
                                        sum[i] = sum[i] + PlotArray4[k, i];
                                        k++;
                                    }
                                    if (i < plotter5.Ydata1.Length)
                                    {
                                        MH[i] = sum[i] / PlotAvgDepth;
                                        // fill only tipo 0 SPECTRUM
                                        if (ModePlotGr[gr_number] == TipoGr.PLOTGR)
                                        {
                                            plotter5.Ydata1[i] = sum[i] / PlotAvgDepth;
                                        }
                                    }
                                }
                            }
                            // #MODE
                            switch (ModePlotGr[gr_number])
                            {
                                case TipoGr.PLOTAVG:
                                    avg_v = avg_v / data2.Length;
                                    plotter5.AddData(avg_v);
                                    break;
                                case TipoGr.PLOTMAX:
                                    plotter5.AddData(max_v);
                                    break;
                                case TipoGr.PLOTMIN:
                                    plotter5.AddData(min_v);
                                    break;
                                case TipoGr.PLOTCP:
                                    plotter5.AddData(cp_v);
                                    break;
                            }

                            // #WATERFALL
                            if (ModePlotGr[gr_number] == TipoGr.WATERFALL)
                            {
                                System.Array.Resize(ref MH, plotter5.Trace1Length);
                                if (PlotWaterfallAVG == true)
                                {
                                    System.Array.Copy(MH, MH, plotter5.Trace1Length);
                                }
                                else
                                {
                                    System.Array.Copy(data2, MH, plotter5.Trace1Length);
                                }
                                evrivexWaterfall5.AddData(MH, plotter5.Trace1Length);
                            }

                            // Calculate Persistance
                            if (PlotArrayFull4 == true && PlotPersistance == true)
                            {
                                // The same decay rule, written into plotter5.YdataMH and the
                                // shared YdataPersistance.
                                for (int i = 0; i < plotter5.Ydata1.Length; i++)
                                {
                                    if (PlotDecayTime < 1)
                                    {
                                        PlotDecayTime = 1;
                                    }
                                    if (plotter5.Ydata1[i] > YdataPersistance[i])
                                    {
                                        plotter5.YdataMH[i] = plotter5.Ydata1[i];
                                    }
                                    else
                                    {
                                        plotter5.YdataMH[i] = ((((PlotDecayTime - 1)) * YdataPersistance[i]) + plotter5.Ydata1[i]) / PlotDecayTime;
                                    }
                                    YdataPersistance[i] = plotter5.YdataMH[i];
                                }
                            }

                            //#AVERAGE
                            if (PlotAvgIndex4 < (PlotAvgDepth - 1))
                            {
                                // PlotAvgIndex4 wraps after PlotAvgDepth frames and sets
                                // PlotArrayFull4.
                                PlotAvgIndex4 = PlotAvgIndex4 + 1;
                            }
                            else
                            {
                                PlotAvgIndex4 = 0;
                                PlotArrayFull4 = true;
                            }
                        } // if data2.length
                    }// if setdata
                    break;

                // gr_number 5 drives plotter6 and evrivexWaterfall6 with the ring PlotArray5, its
                // index PlotAvgIndex5 and the flag PlotArrayFull5.
                case 5:
                    if (EnableSetData && !TuningDragActive)
                    {
                        EnableSetData = false;

                        if (PlotSpectrumPointN_array[5] != data2.Length)
                        {
                            PlotSpectrumPointN_array[5] = data2.Length;

                            evrivexWaterfall6.InitData(PlotSpectrumPointN_array[5]);
                            plotter6.Trace1Length = PlotSpectrumPointN_array[5]; // PlotSpectrumPointN variabile
                            plotter6.XStop = PlotSpectrumPointN_array[5] - 1;
                            plotter6.Ydata1 = new double[PlotSpectrumPointN_array[5]];
                            plotter6.Xdata1 = new double[PlotSpectrumPointN_array[5]];
                            for (int i = 0; i < PlotSpectrumPointN_array[5]; i++)
                            {
                                plotter6.Xdata1[i] = (float)(i);
                                plotter6.Ydata1[i] = -140;
                            }

                        }

                        if (data2.Length >= plotter6.Trace1Length)
                        {
                            for (int i = 0; i < data2.Length; i++)
                            {
                                // Max Min
                                PlotArray5[PlotAvgIndex5, i] = data2[i];
                                if (data2[i] < min_v)
                                {
                                    min_v = data2[i];
                                }
                                if (data2[i] > max_v)
                                {
                                    max_v = data2[i];
                                }
                                // Avg
                                avg_v = avg_v + data2[i];
                                // Channel power
                                if (i >= plotter6.StartTuning1Rx[0] && i <= plotter6.StopTuning1Rx[0])
                                {
                                    cp_v = cp_v + Math.Pow(10, data2[i] / 10);
                                }

                                if (PlotArrayFull5 == true)
                                {
                                    sum[i] = 0;
                                    int k = 0;
                                    while (k < PlotAvgDepth)
                                    {
                                        sum[i] = sum[i] + PlotArray5[k, i];
                                        k++;
                                    }
                                    if (i < plotter6.Ydata1.Length)
                                    {
                                        MH[i] = sum[i] / PlotAvgDepth;
                                        // fill only tipo 0 SPECTRUM
                                        if (ModePlotGr[gr_number] == TipoGr.PLOTGR)
                                        {
                                            plotter6.Ydata1[i] = sum[i] / PlotAvgDepth;
                                        }
                                    }
                                }
                            }
                            // #MODE
                            switch (ModePlotGr[gr_number])
                            {
                                case TipoGr.PLOTAVG:
                                    avg_v = avg_v / data2.Length;
                                    plotter6.AddData(avg_v);
                                    break;
                                case TipoGr.PLOTMAX:
                                    plotter6.AddData(max_v);
                                    break;
                                case TipoGr.PLOTMIN:
                                    plotter6.AddData(min_v);
                                    break;
                                case TipoGr.PLOTCP:
                                    plotter6.AddData(cp_v);
                                    break;
                            }

                            // #WATERFALL
                            if (ModePlotGr[gr_number] == TipoGr.WATERFALL)
                            {
                                System.Array.Resize(ref MH, plotter6.Trace1Length);
                                if (PlotWaterfallAVG == true)
                                {
                                    System.Array.Copy(MH, MH, plotter6.Trace1Length);
                                }
                                else
                                {
                                    System.Array.Copy(data2, MH, plotter6.Trace1Length);
                                }
                                evrivexWaterfall6.AddData(MH, plotter6.Trace1Length);
                            }

                            // Calculate Persistance
                            if (PlotArrayFull5 == true && PlotPersistance == true)
                            {
                                // The same decay rule, written into plotter6.YdataMH and the
                                // shared YdataPersistance.
                                for (int i = 0; i < plotter6.Ydata1.Length; i++)
                                {
                                    if (PlotDecayTime < 1)
                                    {
                                        PlotDecayTime = 1;
                                    }
                                    if (plotter6.Ydata1[i] > YdataPersistance[i])
                                    {
                                        plotter6.YdataMH[i] = plotter6.Ydata1[i];
                                    }
                                    else
                                    {
                                        plotter6.YdataMH[i] = ((((PlotDecayTime - 1)) * YdataPersistance[i]) + plotter6.Ydata1[i]) / PlotDecayTime;
                                    }
                                    YdataPersistance[i] = plotter6.YdataMH[i];
                                }
                            }

                            //#AVERAGE
                            if (PlotAvgIndex5 < (PlotAvgDepth - 1))
                            {
                                // PlotAvgIndex5 wraps after PlotAvgDepth frames and sets
                                // PlotArrayFull5.
                                PlotAvgIndex5 = PlotAvgIndex5 + 1;
                            }
                            else
                            {
                                PlotAvgIndex5 = 0;
                                PlotArrayFull5 = true;
                            }
                        } // if data2.length
                    }// if setdata
                    break;
            }// end switch

            // This runs after every call that reaches the switch, even when the frame was dropped
            // by the guard or skipped as too short. When activePlot_array holds false for the
            // group, activatePlot_array for that group is set to 1.
            if (activePlot_array[gr_number] == false)
            {
            activatePlot_array[gr_number] = 1;
            }

            // The busy flag is set back to true on every normal exit, whether or not this call was
            // the one that cleared it.
            EnableSetData = true;
            }catch (System.SystemException e){
                String msg = e.Message;
                EnableSetData = true;
            }// end try
        }
    }
}
