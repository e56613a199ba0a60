using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// The main window's helper methods (channel 0): plot and frequency arithmetic, S-meter,
    /// receiver GUI loading, station list and the small windows it opens. RX2 holds the channel 1
    /// copies of most of them.
    /// </summary>
    public partial class Form1
    {
        #region Plot and frequency arithmetic

        /// <summary>
        /// Maps a frequency in Hz to an X coordinate on plotter1. Each FFT bin is SampligFrequency
        /// / 16384 wide, so at 192000 Hz one bin is 11.71875 Hz. The visible band starts
        /// StartSpectrumIdx bins above LO - Fs/2 and ends at StopSpectrumIdx. Frequencies outside
        /// that band give X values outside XStart..XStop, with no clamping.
        /// </summary>
        private double CalcPoint(double Freq)
        {
            double PointCalculated = 0;

            double delta = (SampligFrequency / 16384d);
            double startTuningBand = HwFlux.UI_LoFreq - SampligFrequency / 2 + StartSpectrumIdx * delta;
            double stopTuningBand = HwFlux.UI_LoFreq - SampligFrequency / 2 + StopSpectrumIdx * delta;
            // A linear interpolation between the visible band edges; an empty band (start equal to
            // stop) maps everything to XStart.
            if (stopTuningBand == startTuningBand)
                return plotter1.XStart;
            PointCalculated = plotter1.XStart + (Freq - startTuningBand) / (stopTuningBand - startTuningBand) * (plotter1.XStop - plotter1.XStart);

            return PointCalculated;
        }

        /// <summary>
        /// Frequency of a bin of the full spectrum (0..16383), the inverse of GetIdxFromFreq.
        /// </summary>
        private int CalcFreqFromIdx(int idx)
        {
            int freq = 0;

            double delta = (SampligFrequency / 16384d);
            long startTuningBand = HwFlux.UI_LoFreq - SampligFrequency / 2;
            freq = Convert.ToInt32(startTuningBand + idx * delta);

            return freq;
        }

        /// <summary>
        /// Uses plotter1.StartFreq and StopFreq directly instead of recomputing them from the LO.
        /// It therefore relies on SetStartStopPlot having run since the last zoom or LO change.
        /// </summary>
        private int GetPlotIdxStat(Int64 stat_freq)
        {
            int idx = 0;

            double delta = (plotter1.StopFreq - plotter1.StartFreq) / (plotter1.Trace1Length - 1);
            double fr_ = (stat_freq - plotter1.StartFreq) / delta;
            idx = Convert.ToInt32(fr_);

            return idx;
        }

        /// <summary>
        /// Snaps freq to the step when snapping is on. In the airband with a step of 8330 or 8333,
        /// it snaps to the fixed channel offsets within each 100 kHz. With CheckLimits the result
        /// is kept inside the span the mode can reach around the LO, on a step.
        /// </summary>
        private long RoundFreq(long freq, int step, int demod, int demod_sub, int bw, bool CheckLimits)
        {
            long num = freq;
            if (this.UseStepSnap && step > 1)
            {
                if (freq >= 117965000L && freq <= 137010000L && (step == 8330 || step == 8333))
                {
                    // The frequency is split into its 100 kHz block and an offset within it, and
                    // the offset is rounded to the nearest channel of the table. Ties go to the
                    // lower channel.
                    long block = freq / 100000L * 100000L;
                    long offset = freq - block;
                    long[] channels = new long[]
                    {
                        0L, 8300L, 16700L, 25000L, 33300L, 41700L, 50000L,
                        58300L, 66700L, 75000L, 83300L, 91700L, 100000L
                    };
                    for (int i = 0; i < channels.Length - 1; i++)
                    {
                        if (offset >= channels[i] && offset <= channels[i + 1])
                        {
                            if (offset - channels[i] <= channels[i + 1] - offset)
                                offset = channels[i];
                            else
                                offset = channels[i + 1];
                            break;
                        }
                    }
                    num = block + offset;
                }
                else
                {
                    // Rounds to the nearest step multiple, with ties going down. For example, a
                    // freq of 7012 with a step of 25 gives 7000.
                    long lower = freq / step * step;
                    long upper = lower + step;
                    if (freq - lower <= upper - freq)
                        num = lower;
                    else
                        num = upper;
                }
                if (CheckLimits)
                {
                    int max_delta = 0;
                    int min_delta = 0;
                    this.CalcFreqLimits(demod, demod_sub, bw, ref max_delta, ref min_delta);
                    // The limits are aligned to the step: the upper one floors down and the lower
                    // one rounds up, so the snapped value stays inside.
                    long max_freq = (this.HwFlux.UI_LoFreq + max_delta) / step * step;
                    long min_freq = ((this.HwFlux.UI_LoFreq + min_delta) / step + 1) * step;
                    if (num > max_freq)
                    {
                        num = max_freq;
                    }
                    if (num < min_freq)
                    {
                        num = min_freq;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Keeps a notch inside the displayed bandwidth, so that its whole width fits in
        /// ±DisplSpectrumBW/2 around the LO. Example: 48000 Hz displayed and a 1000 Hz notch allow
        /// offsets from -23500 to +23500. Out of range, the notch is disabled and its stored delta
        /// is left unchanged. In range, the delta is stored and the notch is re-enabled only if the
        /// user activated it.
        /// </summary>
        private void CalcNotchDelta(int n)
        {
            if (n == 1)
            {
                Int64 temp = Convert.ToInt64(HwFlux.UI_Notch1FreqL - HwFlux.UI_LoFreq);

                if ((temp < (-DisplSpectrumBW / 2 + HwFlux.UI_Notch1BW / 2)) ||
                    (temp > (DisplSpectrumBW / 2 - HwFlux.UI_Notch1BW / 2)))
                {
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

            if (n == 2)
            {
                Int64 temp = Convert.ToInt64(HwFlux.UI_Notch2FreqL - HwFlux.UI_LoFreq);

                if ((temp < (-DisplSpectrumBW / 2 + HwFlux.UI_Notch2BW / 2)) ||
                    (temp > (DisplSpectrumBW / 2 - HwFlux.UI_Notch2BW / 2)))
                {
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

        /// <summary>
        /// Corrects plotter1.Xoffset after a forced plot zooming.
        /// </summary>
        private int RestorePlotLimit()
        {
            plotter1.Xoffset = 0;

            return 0;
        }

        /// <summary>
        /// Returns the index of the first enabled band containing freq, or -1 if none does.
        /// </summary>
        private int TuningInRadioAmBand(Int64 freq)
        {
            int ret = -1;
            if (RadioAmBandList == null)
                return ret;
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
        /// Builds a short frequency label. Values below 1000 are shown in Hz, and larger values in
        /// kHz or MHz with at most two decimals. For example, 12,500 gives "12.5kHz" and 1,234,567
        /// gives "1.23MHz".
        /// </summary>
        private string FormatFreqValue(long freq)
        {
            string s = "";
            decimal d = 0;

            if (freq < 1000)
            {
                s = freq.ToString("##0") + "Hz";
            }

            if (freq >= 1000 && freq < 1000000)
            {
                d = freq / (decimal)1000;
                s = d.ToString("##0.0#") + "kHz";
            }

            if (freq >= 1000000)
            {
                d = freq / (decimal)1000000;
                s = d.ToString("##0.0#") + "MHz";
            }

            return s;
        }

        /// <summary>
        /// Clamps a value into a NumericUpDown's range before it is assigned (assigning a value
        /// outside Minimum..Maximum throws).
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
        /// Returns the first ConfigTable row whose inclusive range (column 0 to column 1) contains
        /// the frequency, or -1 if no row does. If rows overlap, the earlier row wins.
        /// </summary>
        public int SearchDefaultIdx(long freq)
        {
            int freq_idx = -1;
            if (ConfigTable == null)
                return freq_idx;

            for (int i = 0; i < ConfigTable.Rows.Count; i++)
            {
                DataRow tmpRow = ConfigTable.Rows[i];
                if (freq >= Convert.ToInt64(tmpRow[0]) && freq <= Convert.ToInt64(tmpRow[1]))
                {
                    freq_idx = i;
                    break;
                }
            }

            return freq_idx;
        }

        #endregion

        #region LO and tuning

        /// <summary>
        /// Sets the LO of the channel, clamped to MinFreq..MaxFreq. Receivers locked to the centre
        /// follow it; the others keep their frequency while it stays inside the displayed span and
        /// are pulled to its edge otherwise. ConfigDefault applies the configuration-table row of
        /// the new frequency; NoSnap skips rounding to the step. Returns the LO set.
        /// </summary>
        private long SetLoFreq(Flux HWFLX, long freq, bool RefreshGui, bool ConfigDefault = false, bool NoSnap = false)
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
                else if (DisplSpectrumBW > 0)
                {
                    int maxDelta = 0;
                    int minDelta = 0;
                    CalcFreqLimits(rx.UI_DemodType, rx.UI_ECSSType, rx.UI_FilterBW, ref maxDelta, ref minDelta);
                    long delta = rx.UI_TuningFreq - freq;
                    if (delta > maxDelta) delta = maxDelta;
                    if (delta < minDelta) delta = minDelta;
                    rx.UI_DeltaFreq = (int)delta;
                }
                else
                {
                    // No span yet (before the sampling rate is known): the frequency is kept.
                    rx.UI_DeltaFreq = (int)(rx.UI_TuningFreq - freq);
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
                if (btnResetZoom.Visible && SampligFrequency > 0)
                    freqScrollBar3.DisplValue = CalcFreqFromIdx(StartZoomIdx) + freqScrollBar3.DisplSpan / 2;
                else
                    freqScrollBar3.DisplValue = freq;
                freqScrollBar1.Refresh();
                freqScrollBar2.Refresh();
                freqScrollBar3.Refresh();

                CalcNotchDelta(1);
                CalcNotchDelta(2);
                if (SampligFrequency > 0)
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
            else if (DisplSpectrumBW > 0)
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
        /// The tuning frequency of the active receiver in the display unit (the unit text is set
        /// by LoadFreqUnits), and each receiver's frequency on its panel.
        /// </summary>
        private void UpdateTuningFreqLabel(long freq)
        {
            if (FreqMeasUnit == FreqUnits.Hz)
                lblFtune.Text1 = freq.ToString(FREQ_FORMAT_HZ);
            else
                lblFtune.Text1 = (freq * 0.001).ToString(FREQ_FORMAT_KHZ);
            lblFtune.Refresh();

            Label[] rxLabels = { lblFreqRx1, lblFreqRx2, lblFreqRx3, lblFreqRx4 };
            for (int i = 0; i < rxLabels.Length && i < HwFlux.VRXVector.Length; i++)
            {
                long f = (i == ActiveRx.RxIdx) ? freq : HwFlux.VRXVector[i].UI_TuningFreq;
                string text = f.ToString(FREQ_FORMAT_HZ);
                if (rxLabels[i].Text != text)
                    rxLabels[i].Text = text;
            }
        }

        /// <summary>
        /// Sets the lock-to-centre box from code; its CheckedChanged handler applies the lock.
        /// </summary>
        private void SetchkFreqLock(bool val)
        {
            if (chkFreqLock.Checked != val)
                chkFreqLock.Checked = val;
            else
                ActiveRx.LockToCF = val;
        }

        /// <summary>
        /// While the recorder or the player runs the LO may not move: the frequency bars stop
        /// taking drags and LoChangeEnable keeps the other LO controls still.
        /// </summary>
        private void EnableLoChange(bool val)
        {
            LoChangeEnable = val;
            freqScrollBar1.BarEnabled = val;
            freqScrollBar2.BarEnabled = val;
            freqScrollBar3.BarEnabled = val;
        }

        /// <summary>
        /// The "out of range" flag shows while the LO or the active receiver lies outside the
        /// allowed tuning range (panadapter off or fixed; the ranged panadapter has its own test
        /// in TimerRoutine).
        /// </summary>
        private void SetTuneOverRangePanel()
        {
            bool over = (HwFlux.UI_LoFreq < MinFreq) || (HwFlux.UI_LoFreq > MaxFreq) ||
                        (ActiveRx.UI_TuningFreq < MinFreq) || (ActiveRx.UI_TuningFreq > MaxFreq);
            if (panTuneOverRange.Visible != over)
                panTuneOverRange.Visible = over;
        }

        /// <summary>
        /// Tuning range of the channel (displayed frequencies). The receiver reaches from 9 kHz to
        /// its ADC sampling rate (first and second Nyquist zone); the "lock max. frequency" option
        /// of the setup keeps the FDM-S1 below 30 MHz and the FDM-DUO below 54 MHz; the FDM-S3
        /// with its down-converter module reaches 2 GHz. A down-converter or transverter in use
        /// moves the range by its shift. The frequency bars take the new range.
        /// </summary>
        private void SetMaxMinFreq()
        {
            long adcFs = ADC_SampligFrequency;
            if (adcFs <= 0)
                adcFs = (DeviceName == "FDM-S1") ? 61440000 : 122880000;

            long hwMin = 9000;
            long hwMax = adcFs;
            if (LockFrequency && !ServiceFlag)
            {
                if (DeviceName == "FDM-S1")
                    hwMax = 30000000;
                if ((DeviceName == "FDM-DUO") || (DeviceName == "FDM-DUOr"))
                    hwMax = 54000000;
            }
            if ((DeviceName == "FDM-S3") && S3DcmProp.Config_Enabled)
                hwMax = 2000000000;

            long min = hwMin;
            long max = hwMax;
            if (DwConvProp.DwConvMode || (DwConvProp.DwConvModeFreqDefault && UseConfigTable))
            {
                min = hwMin + DwConvProp.DwConvFreqShift;
                max = hwMax + DwConvProp.DwConvFreqShift;
            }
            if (TransvProp.TransvMode)
            {
                if (TransvProp.TransvModeSign > 0)
                {
                    min = hwMin + TransvProp.TransvFreqShift;
                    max = hwMax + TransvProp.TransvFreqShift;
                }
                else
                {
                    // An inverting transverter: the displayed frequency is the shift minus the
                    // receiver's.
                    min = Math.Max(hwMin, TransvProp.TransvFreqShift - hwMax);
                    max = TransvProp.TransvFreqShift - hwMin;
                }
            }
            if (max > int.MaxValue) max = int.MaxValue;
            MinFreq = min;
            MaxFreq = max;

            FreqScrollBarLib.FreqScrollBar[] bars = { freqScrollBar1, freqScrollBar2, freqScrollBar3 };
            foreach (FreqScrollBarLib.FreqScrollBar bar in bars)
            {
                bar.MinValue = (int)MinFreq;
                bar.MaxValue = (int)MaxFreq;
            }
        }

        /// <summary>
        /// The range the second channel may tune: both channels share the ADC and its front end,
        /// so channel 2 stays in the Nyquist zone of this channel's LO (zone 0 up to half the
        /// sampling rate, zone 1 up to the sampling rate, zone 2 above), within this channel's
        /// range. BandIdx is the zone, as RX2.SetLblTuningRange shows it.
        /// </summary>
        private void CalcRx2FreqLimits(ref long MaxFreqRx2, ref long MinFreqRx2, ref int BandIdx)
        {
            long adcFs = ADC_SampligFrequency;
            if (adcFs <= 0)
                adcFs = (DeviceName == "FDM-S1") ? 61440000 : 122880000;
            long nyq = adcFs / 2;

            long lo = HwFlux.UI_LoFreq;
            if (lo < nyq)
            {
                BandIdx = 0;
                MinFreqRx2 = MinFreq;
                MaxFreqRx2 = Math.Min(MaxFreq, nyq - 1);
            }
            else if (lo < adcFs)
            {
                BandIdx = 1;
                MinFreqRx2 = Math.Max(MinFreq, nyq);
                MaxFreqRx2 = Math.Min(MaxFreq, adcFs - 1);
            }
            else
            {
                BandIdx = 2;
                MinFreqRx2 = Math.Max(MinFreq, adcFs);
                MaxFreqRx2 = MaxFreq;
            }
        }

        /// <summary>
        /// True when the panadapter drives the receiver: always in mode 1, and in mode 2 (ranges)
        /// while the LO lies in a range whose panadapter is enabled.
        /// </summary>
        private bool IsPanAdapterActive()
        {
            if (!PanAdapterProp.PanAdapterMode)
                return false;
            if (IndexComboPanAdapter == 2)
            {
                int range = FindPanAdapterRange(HwFlux.UI_LoFreq);
                return (range >= 0) && PanAdapterProp.enablePan[range];
            }
            return true;
        }

        /// <summary>
        /// Whether the panadapter IF is inverted: the range's own flag in mode 2, the global one
        /// otherwise.
        /// </summary>
        private bool IsPanReverseIF()
        {
            if (IndexComboPanAdapter == 2)
            {
                int range = FindPanAdapterRange(HwFlux.UI_LoFreq);
                return (range >= 0) && PanAdapterProp.enableReverseIF[range];
            }
            return PanAdapterProp.PanAdapterReverseIF;
        }

        /// <summary>
        /// The panadapter range (mode 2) holding freq, or -1.
        /// </summary>
        private int FindPanAdapterRange(long freq)
        {
            if (PanAdapterProp.startFreqRange == null || PanAdapterProp.stopFreqRange == null)
                return -1;
            int n = Math.Min(PanAdapterProp.numberOfStep, Math.Min(PanAdapterProp.startFreqRange.Length, PanAdapterProp.stopFreqRange.Length));
            for (int i = 0; i < n; i++)
            {
                if (freq >= PanAdapterProp.startFreqRange[i] && freq <= PanAdapterProp.stopFreqRange[i])
                    return i;
            }
            return -1;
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
            if ((RX.UI_DemodType == (int)DemodMode.wbfm || RX.UI_DemodType == (int)DemodMode.sam || RX.UI_DemodType == (int)DemodMode.ecss) && RX.HW_PLL_FREQ != 0)
                demodFreq = RX.HW_PLL_FREQ;
            long centerFreq = demodFreq;
            int shift = 0;
            switch ((DemodMode)RX.UI_DemodType)
            {
                case DemodMode.cw:
                case DemodMode.cwn:
                    centerFreq = RX.UI_CwReverse ? demodFreq - UI_CwBfoFreq : demodFreq + UI_CwBfoFreq;
                    break;
                case DemodMode.cwshp:
                    shift = UI_CwShDeltaFreq;
                    break;
                case DemodMode.cwshm:
                    shift = -UI_CwShDeltaFreq;
                    break;
                case DemodMode.drm:
                    centerFreq = demodFreq - 12000;
                    break;
                case DemodMode.rtty:
                    centerFreq = demodFreq - UI_RttyBfo;
                    break;
            }
            RX.DemodForm.SetCenterDemodFreq(centerFreq, demodFreq, RX.UI_DemodType, RX.UI_ECSSType, RX.UI_ECSSLockFilter, shift);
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
                comboMode.Text = mode.Trim();

            int maxDelta = 0;
            int minDelta = 0;
            CalcFreqLimits(ActiveRx.UI_DemodType, ActiveRx.UI_ECSSType, ActiveRx.UI_FilterBW, ref maxDelta, ref minDelta);
            long delta = freq - HwFlux.UI_LoFreq;
            if ((ActiveRx.LockToCF || delta > maxDelta || delta < minDelta) && LoChangeEnable)
                SetLoFreq(HwFlux, freq, true, true, true);
            SetTuneFreq(ActiveRx, freq, true, true, true);
            SetAllPlotStat();
            FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
            return 0;
        }

        #endregion

        #region Receivers (VRX)

        /// <summary>
        /// One bit per receiver that is not Off.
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
        /// Receiver button action from code (remote commands, IF window, TMate): an Off receiver
        /// is opened, an open one selected, and the selected one closed unless it is the only one
        /// open. The data loop (CheckStartVRX) carries the request out.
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
        /// The receiver after the active one (round the four) that is not Off; the active one when
        /// it is the only one open.
        /// </summary>
        private int FindNextOnRecvCirc()
        {
            int n = VRXStatusVector.Length;
            for (int k = 1; k <= n; k++)
            {
                int idx = (ActiveRx.RxIdx + k) % n;
                if (VRXStatusVector[idx] != VRXButtonStatus.Off)
                    return idx;
            }
            return ActiveRx.RxIdx;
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
            SetFreqStepPreset(incr, 1);
        }

        /// <summary>
        /// Moves n steps of the user step list in the direction of incr, stopping at the ends.
        /// </summary>
        private void SetFreqStepPreset(int incr, int n)
        {
            if (UserStepList == null || UserStepList.Length == 0)
                return;
            CalcPresetStepIdx(ActiveRx.FreqStep);
            int idx = UserStepListIdx + Math.Sign(incr) * Math.Max(n, 1);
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

        private static void StepSlider(MB.Controls.ColorSlider bar, int incr)
        {
            int val = bar.Value + incr;
            if (val < bar.Minimum) val = bar.Minimum;
            if (val > bar.Maximum) val = bar.Maximum;
            bar.Value = val;
        }

        private MB.Controls.ColorSlider ActiveVol1Bar()
        {
            switch (GetActiveRxId())
            {
                case 1: return barRx2Vol1;
                case 2: return barRx3Vol1;
                case 3: return barRx4Vol1;
                default: return barRx1Vol1;
            }
        }

        private MB.Controls.ColorSlider ActiveSqlBar()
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
            MB.Controls.ColorSlider bar = ActiveVol1Bar();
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
            MB.Controls.ColorSlider bar = ActiveSqlBar();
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

        /// <summary>
        /// Tunes a band: its LO, then the active receiver on the band's first receiver entry
        /// (frequency, mode and bandwidth).
        /// </summary>
        private void SetFreqPresetCb(int PresetIdx)
        {
            if (RadioAmBandList == null || PresetIdx < 0 || PresetIdx >= RadioAmBandList.Count || TuningLocked)
                return;
            RadioAmBand band = RadioAmBandList[PresetIdx];
            long freq = (band.RxFreqVector != null && band.RxFreqVector.Length > 0) ? band.RxFreqVector[0] : band.LoFreq;
            if (freq < band.StartFreq || freq > band.StopFreq)
                freq = band.LoFreq;
            if (LoChangeEnable)
                SetLoFreq(HwFlux, band.LoFreq, true, true, true);
            if (band.RxModeVector != null && band.RxModeVector.Length > 0 && Array.IndexOf(Management.ModeNameVector, band.RxModeVector[0]) >= 0)
                comboMode.Text = band.RxModeVector[0];
            SetTuneFreq(ActiveRx, freq, true, false, true);
            if (band.RxBwVector != null && band.RxBwVector.Length > 0 && band.RxBwVector[0] > 0 && numFilterBW.Enabled)
                SetNumBW(band.RxBwVector[0]);
            SetAllPlotStat();
            FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
        }

        #endregion

        #region Receiver GUI

        /// <summary>
        /// Copies one receiver's settings into the shared controls. The offset is clamped before
        /// the tuning frequency is derived from it, and the tuning frequency is set before the
        /// notch increment and history use it.
        /// </summary>
        private void LoadRXGui(VRX RX, bool ApplyFreqRelatedSettings, bool ShowIF)
        {
            try
            {
                freqScrollBar3.ScrollStep = RX.FreqStep;
                lblStep.Text = "Step " + FormatFreqValue(RX.FreqStep);

                int leftLim = 0;
                int rightLim = 0;
                CalcFreqLimits(RX.UI_DemodType, RX.UI_ECSSType, RX.UI_FilterBW, ref leftLim, ref rightLim);

                // The receiver's offset is kept between the two limits from CalcFreqLimits:
                // leftLim is the upper bound and rightLim the lower bound.
                if (RX.UI_DeltaFreq > leftLim)
                {
                    RX.UI_DeltaFreq = leftLim;
                }
                if (RX.UI_DeltaFreq < rightLim)
                {
                    RX.UI_DeltaFreq = rightLim;
                }

                // The absolute tuning frequency is the LO plus the receiver's offset.
                RX.UI_TuningFreq = HwFlux.UI_LoFreq + RX.UI_DeltaFreq;

                CalcPresetStepIdx(RX.FreqStep);

                if (ApplyFreqRelatedSettings)
                {
                    // -1 makes the next band lookup apply its row again, even if the receiver
                    // already sat in that band.
                    RX.FreqRelatedSettingsIdx = -1;
                }

                // AGC type 3 (manual) maps to the first combo entry and drives the gain bar from
                // the manual gain value. Every other type shifts up by one and the bar shows the
                // AGC threshold.
                if (RX.UI_AgcType == 3)
                {
                    comboBoxAGC.SelectedIndex = 0;
                    barGain.Value = RX.UI_GainBarVal;
                }
                else
                {
                    comboBoxAGC.SelectedIndex = RX.UI_AgcType + 1;
                    barGain.Value = RX.UI_AgcThrBarVal;
                }

                comboMode.Text = Management.GetNameFromModeId(RX.UI_DemodType);

                if (RX.UI_DemodType == (int)DemodMode.rtty)
                {
                    // In RTTY the filter bandwidth is capped at twice the BFO.
                    if (FreqMeasUnit == FreqUnits.Hz)
                    {
                        if (numFilterBW.Value > 2 * UI_RttyBfo)
                        {
                            numFilterBW.Value = VerifyNumGUI(2 * UI_RttyBfo, numFilterBW.Minimum, numFilterBW.Maximum);
                        }
                    }
                    else if ((numFilterBW.Value * 1000) > 2 * UI_RttyBfo)
                    {
                        numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(2 * UI_RttyBfo) / 1000, numFilterBW.Minimum, numFilterBW.Maximum);
                    }
                }
                else
                {
                    if (FreqMeasUnit == FreqUnits.Hz)
                    {
                        numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(RX.UI_FilterBW), numFilterBW.Minimum, numFilterBW.Maximum);
                    }
                    else
                    {
                        numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(RX.UI_FilterBW * 0.001), numFilterBW.Minimum, numFilterBW.Maximum);
                    }
                }

                RX.UI_ECSSHighFilter = RX.UI_FilterBW;
                RX.UI_ECSSLowFilter = RX.UI_FilterBW;

                CalcBWPresetStepIdx(RX.UI_FilterBW);

                chkDenoise.Checked = RX.UI_DenoiserActive;
                colorSliderLMS.Value = RX.UI_NRBarVal;
                // The NR bar maps to an LMS step of 10^(-bar/100), so a bar value of 300 gives
                // 0.001.
                numNRLmsPar2.Value = VerifyNumGUI(Convert.ToDecimal(Math.Pow(10, -(RX.UI_NRBarVal / 100.0))), numNRLmsPar2.Minimum, numNRLmsPar2.Maximum);

                chkAutoNotch.Checked = RX.UI_AutoNotchActive;
                colorSlider_AN.Value = RX.UI_ANBarVal;
                // The auto-notch bar is inverted: a bar of 1000 gives 10^-3, a bar of 3000 10^-1.
                int step_val = 3000 - RX.UI_ANBarVal + 1000;
                numANLmsPar2.Value = VerifyNumGUI(Convert.ToDecimal(Math.Pow(10, -(step_val / 1000.0))), numANLmsPar2.Minimum, numANLmsPar2.Maximum);

                SetTuneFreq(RX, RX.UI_TuningFreq, true, ApplyFreqRelatedSettings, false);
                Setting_SetNotchFreqIncrement(FreqMeasUnit, UseStepSnap, RX.FreqStep);

                // The frequency history is seeded only when it is empty.
                if (FreqSettingsListCount == 0)
                {
                    FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, RX.UI_TuningFreq);
                }

                // The IF window opens only when the caller asks for it and it is not already open.
                if (ShowIF && RX.ShowDemodForm && RX.DemodFormOpen == false)
                {
                    OpenIfWindow(RX);
                }

                if (RX.RDSFormOpen)
                {
                    RX.RDS.SelectRx(HwFlux.FluxIdx, RX.RxIdx, RX.ShowRdsPlot);
                    ControlBackgroundImg.SetGuiItemBackImage(btnRDS, "btnRdsOn");
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(btnRDS, "btnRdsOff");
                }

                chkDres.Checked = RX.UI_Dres;
                if (chkDres.Checked)
                    barDres.Value = RX.UI_DresVal;

                chkMono.Checked = RX.UI_ForceMono;
                chkFreqLock.Checked = RX.LockToCF;
                chkLockAbs.Checked = RX.LockToAbs;
                plotter1.SelectedVRXId = RX.RxIdx;
                LoadEcssCtrl(RX.UI_ECSSType, RX.UI_ECSSLockFilter, RX.UI_ECSSLockBw, RX.UI_ECSSSpeed);
                LoadSamCtrl(RX.UI_SAMLockFilter, RX.UI_SAMLockBw, RX.UI_SAMSpeed);
                chkCwRev.Checked = RX.UI_CwReverse;
                RefreshVrxButtons();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Only one check box per group is set here. Setting Checked raises the CheckedChanged
        /// handlers, which write the values back into ActiveRx.
        /// </summary>
        private void LoadEcssCtrl(int EcssMode, int EcssLockFilter, int EcssLockBw, int EcssSpeed)
        {
            switch (EcssMode)
            {
                case 0: chkEcssL.Checked = true; break;
                case 1: chkEcssH.Checked = true; break;
                case 2: chkEcssD.Checked = true; break;
            }

            switch (EcssLockFilter)
            {
                case 0: chkEcssNarrow.Checked = true; break;
                case 1: chkEcssWide.Checked = true; break;
            }

            if (EcssLockBw >= barEcssLockBw.Minimum && EcssLockBw <= barEcssLockBw.Maximum)
                barEcssLockBw.Value = EcssLockBw;

            switch (EcssSpeed)
            {
                case 0: chkEcssFast.Checked = true; break;
                case 1: chkEcssMed.Checked = true; break;
                case 2: chkEcssSlow.Checked = true; break;
            }
        }

        private void LoadSamCtrl(int SamLockFilter, int SamLockBw, int SamSpeed)
        {
            switch (SamLockFilter)
            {
                case 0: chkSamNarrow.Checked = true; break;
                case 1: chkSamWide.Checked = true; break;
            }

            if (SamLockBw >= barSAMLockBw.Minimum && SamLockBw <= barSAMLockBw.Maximum)
                barSAMLockBw.Value = SamLockBw;

            switch (SamSpeed)
            {
                case 0: chkSamFast.Checked = true; break;
                case 1: chkSamMed.Checked = true; break;
                case 2: chkSamSlow.Checked = true; break;
            }
        }

        /// <summary>
        /// Picks the step preset at or below step_in (the list is ascending).
        /// </summary>
        private void CalcPresetStepIdx(int step_in)
        {
            if (UserStepList == null || UserStepList.Length == 0)
                return;
            if (step_in < UserStepList[0])
            {
                UserStepListIdx = 0;
                return;
            }
            UserStepListIdx = UserStepList.Length - 1;
            for (int i = 0; i < UserStepList.Length - 1; i++)
            {
                if (step_in >= UserStepList[i] && step_in < UserStepList[i + 1])
                {
                    UserStepListIdx = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Picks the bandwidth preset at or below bw_in (the list is ascending).
        /// </summary>
        private void CalcBWPresetStepIdx(int bw_in)
        {
            if (BwPresetVector == null || BwPresetVector.Length == 0)
                return;
            if (bw_in < BwPresetVector[0])
            {
                BwPresetIdx = 0;
                return;
            }
            BwPresetIdx = BwPresetVector.Length - 1;
            for (int i = 0; i < BwPresetVector.Length - 1; i++)
            {
                if (bw_in >= BwPresetVector[i] && bw_in < BwPresetVector[i + 1])
                {
                    BwPresetIdx = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Switches the notch, filter-bandwidth and frequency displays between Hz and kHz. Each
        /// control keeps the same physical value, scaled by 1000, with its own decimals, limits and
        /// increment. FreqConvConst is 1 for Hz and 1000 for kHz.
        /// </summary>
        private void LoadFreqUnits(FreqUnits freq_unit)
        {
            try
            {
                if (freq_unit == FreqUnits.Hz)
                {
                    lblFtune.Text2 = "Hz";
                    FreqFormatStr = FREQ_FORMAT_HZ;
                    plotter1.FreqMeasUnit = 0;

                    numNotch1Freq.DecimalPlaces = 0;
                    numNotch2Freq.DecimalPlaces = 0;
                    // The Maximum is set before the Value so the new value is not rejected by the
                    // previous unit's range.
                    numNotch1Freq.Maximum = 1500000000000;
                    numNotch2Freq.Maximum = 1500000000000;
                    numNotch1Freq.Value = VerifyNumGUI(HwFlux.UI_Notch1FreqL, numNotch1Freq.Minimum, numNotch1Freq.Maximum);
                    numNotch2Freq.Value = VerifyNumGUI(HwFlux.UI_Notch2FreqL, numNotch2Freq.Minimum, numNotch2Freq.Maximum);
                    Setting_SetNotchFreqIncrement(freq_unit, UseStepSnap, ActiveRx.FreqStep);
                    numNotch1Bw.DecimalPlaces = 0;
                    numNotch1Bw.Maximum = 5000;
                    numNotch1Bw.Increment = 10;
                    numNotch1Bw.Minimum = 10;
                    numNotch1Bw.Value = VerifyNumGUI(HwFlux.UI_Notch1BW, numNotch1Bw.Minimum, numNotch1Bw.Maximum);
                    numNotch2Bw.DecimalPlaces = 0;
                    numNotch2Bw.Maximum = 5000;
                    numNotch2Bw.Increment = 10;
                    numNotch2Bw.Minimum = 10;
                    numNotch2Bw.Value = VerifyNumGUI(HwFlux.UI_Notch2BW, numNotch2Bw.Minimum, numNotch2Bw.Maximum);
                    numFilterBW.DecimalPlaces = 0;
                    numFilterBW.Maximum = 500000;
                    numFilterBW.Increment = 100;
                    numFilterBW.Minimum = 10;
                    numFilterBW.Value = VerifyNumGUI(ActiveRx.UI_FilterBW, numFilterBW.Minimum, numFilterBW.Maximum);
                    FreqConvConst = 1;
                }

                if (freq_unit == FreqUnits.kHz)
                {
                    lblFtune.Text2 = "kHz";
                    FreqFormatStr = FREQ_FORMAT_KHZ;
                    plotter1.FreqMeasUnit = 1;

                    numNotch1Freq.DecimalPlaces = 3;
                    numNotch2Freq.DecimalPlaces = 3;
                    numNotch1Freq.Maximum = 1500000000;
                    numNotch2Freq.Maximum = 1500000000;
                    // The stored notch frequencies are always in Hz and only the display is
                    // scaled. For example, 7,100,000 Hz shows as 7100.000 kHz.
                    numNotch1Freq.Value = VerifyNumGUI(Convert.ToDecimal(HwFlux.UI_Notch1FreqL * 0.001), numNotch1Freq.Minimum, numNotch1Freq.Maximum);
                    numNotch2Freq.Value = VerifyNumGUI(Convert.ToDecimal(HwFlux.UI_Notch2FreqL * 0.001), numNotch2Freq.Minimum, numNotch2Freq.Maximum);
                    Setting_SetNotchFreqIncrement(freq_unit, UseStepSnap, ActiveRx.FreqStep);
                    // The kHz limits match the Hz ones divided by 1000.
                    numNotch1Bw.DecimalPlaces = 3;
                    numNotch1Bw.Minimum = (decimal)0.01;
                    numNotch1Bw.Increment = (decimal)0.01;
                    numNotch1Bw.Maximum = 5;
                    numNotch1Bw.Value = VerifyNumGUI(Convert.ToDecimal(HwFlux.UI_Notch1BW * 0.001), numNotch1Bw.Minimum, numNotch1Bw.Maximum);
                    numNotch2Bw.DecimalPlaces = 3;
                    numNotch2Bw.Minimum = (decimal)0.01;
                    numNotch2Bw.Increment = (decimal)0.01;
                    numNotch2Bw.Maximum = 5;
                    numNotch2Bw.Value = VerifyNumGUI(Convert.ToDecimal(HwFlux.UI_Notch2BW * 0.001), numNotch2Bw.Minimum, numNotch2Bw.Maximum);
                    numFilterBW.DecimalPlaces = 3;
                    numFilterBW.Minimum = (decimal)0.01;
                    numFilterBW.Increment = (decimal)0.1;
                    numFilterBW.Maximum = 500;
                    numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(ActiveRx.UI_FilterBW * 0.001), numFilterBW.Minimum, numFilterBW.Maximum);
                    FreqConvConst = 1000;
                }

                // Open child forms cache their own unit, so they are updated and redrawn here.
                if (MemListFormOpen)
                {
                    MemListForm.freqUnit = freq_unit;
                    MemListForm.InitGrid(StationListTable);
                }
                if (LogFormOpen)
                {
                    LogForm.freqUnit = freq_unit;
                    LogForm.RefreshList(LogList);
                }
                if (memoryType == MemoryTypes.DxCluster)
                {
                    if (LogList != null)
                        RefreshList(LogList);
                }
                else if (StationListTable != null)
                {
                    InitMemoryDataGridView(StationListTable);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sets the notch frequency spin step. With snap on it follows the tuning step, and with
        /// snap off it is one Hz in either unit.
        /// </summary>
        private void Setting_SetNotchFreqIncrement(FreqUnits freq_unit, bool snapState, int stepValue)
        {
            decimal incr;
            if (freq_unit == FreqUnits.Hz)
                incr = snapState ? stepValue : 1;
            else
                incr = snapState ? Convert.ToDecimal(stepValue * 0.001) : (decimal)0.001;
            numNotch1Freq.Increment = incr;
            numNotch2Freq.Increment = incr;
        }

        /// <summary>
        /// Rebuilds BwPresetVector from the stored defaults and enable flags. Stored arrays shorter
        /// than their constants are padded from the constants' tail. Defaults are clamped to
        /// 100..384000, and the enabled entries keep their order.
        /// </summary>
        private void CalcBwPresetVector()
        {
            if (BwDefaultPresetVector == null)
                BwDefaultPresetVector = (int[])BwDefaultPresetVectorConst.Clone();
            if (BwPresetEnVect == null)
                BwPresetEnVect = (int[])BwPresetEnVectConst.Clone();

            if (BwDefaultPresetVector.Length < BwDefaultPresetVectorConst.Length)
            {
                int[] TempVect = new int[BwDefaultPresetVectorConst.Length];
                Array.Copy(BwDefaultPresetVector, 0, TempVect, 0, BwDefaultPresetVector.Length);
                Array.Copy(BwDefaultPresetVectorConst, BwDefaultPresetVector.Length, TempVect, BwDefaultPresetVector.Length, BwDefaultPresetVectorConst.Length - BwDefaultPresetVector.Length);
                BwDefaultPresetVector = TempVect;
            }

            if (BwPresetEnVect.Length < BwPresetEnVectConst.Length)
            {
                int[] TempVect = new int[BwPresetEnVectConst.Length];
                Array.Copy(BwPresetEnVect, 0, TempVect, 0, BwPresetEnVect.Length);
                Array.Copy(BwPresetEnVectConst, BwPresetEnVect.Length, TempVect, BwPresetEnVect.Length, BwPresetEnVectConst.Length - BwPresetEnVect.Length);
                BwPresetEnVect = TempVect;
            }

            for (int i = 0; i < BwDefaultPresetVector.Length; i++)
            {
                if (BwDefaultPresetVector[i] < 100)
                    BwDefaultPresetVector[i] = 100;
                if (BwDefaultPresetVector[i] > 384000)
                    BwDefaultPresetVector[i] = 384000;
            }

            List<int> presets = new List<int>();
            for (int i = 0; i < BwPresetEnVect.Length && i < BwDefaultPresetVector.Length; i++)
            {
                if (BwPresetEnVect[i] == 1)
                {
                    presets.Add(BwDefaultPresetVector[i]);
                }
            }
            // The result holds only the enabled entries, so it is empty when none are enabled.
            BwPresetVector = presets.ToArray();
        }

        /// <summary>
        /// The steps the step label and the wheel go through: the enabled entries of the complete
        /// step list, in its order.
        /// </summary>
        private void CreateUserStepList()
        {
            List<int> steps = new List<int>();
            if (CompleteStepList_Value != null && CompleteStepList_Enable != null)
            {
                // The loop stops at the shorter of the two arrays.
                int end = Math.Min(CompleteStepList_Enable.Length, CompleteStepList_Value.Length);
                for (int i = 0; i < end; i++)
                {
                    if (CompleteStepList_Enable[i] == 1)
                    {
                        steps.Add(CompleteStepList_Value[i]);
                    }
                }
            }
            UserStepList = steps.ToArray();
        }

        /// <summary>
        /// Returns the first Selected receiver. If none is Selected it returns 0, so callers always
        /// get a valid index.
        /// </summary>
        private int GetActiveRxId()
        {
            int num = 0;
            for (int i = 0; i < this.VRXStatusVector.Length; i++)
            {
                if (this.VRXStatusVector[i] == VRXButtonStatus.Selected)
                {
                    num = i;
                    break;
                }
            }
            return num;
        }

        /// <summary>
        /// Off shows the receiver colour only as text on a transparent button, while On and
        /// Selected fill the button with the colour. Only Selected shows the picture marker.
        /// </summary>
        private void SetVrxButtonStatus(Button VrxButton, PictureBox VrxPict, VRXButtonStatus BtnStatus, Color BtnColor)
        {
            switch (BtnStatus)
            {
                case VRXButtonStatus.Off:
                    VrxButton.BackColor = Color.Transparent;
                    VrxButton.ForeColor = BtnColor;
                    VrxPict.Visible = false;
                    break;

                case VRXButtonStatus.On:
                    VrxButton.BackColor = BtnColor;
                    VrxButton.ForeColor = Color.Black;
                    VrxPict.Visible = false;
                    break;

                case VRXButtonStatus.Selected:
                    VrxButton.BackColor = BtnColor;
                    VrxButton.ForeColor = Color.Black;
                    VrxPict.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Paints the four VRX buttons from VRXStatusVector in the receivers' tune-line colours,
        /// and shows the tuning lines of the receivers that are on.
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
            plotter1.SelectedVRXId = ActiveRx.RxIdx;
            RefreshTxPanels();
        }

        /// <summary>
        /// Transmit panels (FDM-DUO only): one above the tuning line of each open receiver, with
        /// its frequency, laid out by DisponiPannelliGrafico (as RX2 shows its own).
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
                p.LblFreq.Text = rx.UI_TuningFreq.ToString(FREQ_FORMAT_HZ);
                sizes[i] = p.MainPanel.Size;
                int x = plotter1.Left + plotter1.Width / 2;
                if (plotter1.StopFreq > plotter1.StartFreq)
                    x = plotter1.Left + (int)((rx.UI_TuningFreq - plotter1.StartFreq) * plotter1.Width / (plotter1.StopFreq - plotter1.StartFreq));
                x = Math.Max(plotter1.Left, Math.Min(x - sizes[i].Width / 2, plotter1.Right - sizes[i].Width));
                locations[i] = new Point(x, p.MainPanel.Top);
                bool show = duo && VRXStatusVector[i] != VRXButtonStatus.Off;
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
        /// Puts the panels on the plot (returns 0), on the waterfall when they overflow the plot (1)
        /// or when the plot is hidden (2); in Overlap mode the active receiver's panel is in front.
        /// </summary>
        private int DisponiPannelliGrafico(Size[] SizeVector, Point[] LocationVector)
        {
            int num = 2;
            if (plotter1.Visible)
            {
                RxInfoPanelPosition(0, SizeVector, LocationVector);
                int bottom = 0;
                for (int i = 0; i < 4; i++)
                    bottom = Math.Max(bottom, LocationVector[i].Y + SizeVector[i].Height);
                num = (bottom > plotter1.Bottom) ? 1 : 0;
            }
            if (num != 0)
                RxInfoPanelPosition(1, SizeVector, LocationVector);
            if (DuoPanelPosition == FdmDuoPanelPosition.Overlap)
            {
                Panel[] panels = { panRx1, panRx2, panRx3, panRx4 };
                int active = GetActiveRxId();
                panelMain.Controls.SetChildIndex(panels[active], 0);
                for (int i = 0, k = 1; i < 4; i++)
                {
                    if (i != active)
                        panelMain.Controls.SetChildIndex(panels[i], k++);
                }
            }
            return num;
        }

        /// <summary>
        /// Sets the Y of the panels: mode 0 just above the top of the plot, stacked downwards in
        /// Stack mode; mode 1 on the bottom edge of the waterfall, stacked upwards.
        /// </summary>
        private void RxInfoPanelPosition(int mode, Size[] SizeVector, Point[] LocationVector)
        {
            for (int i = 0; i < 4; i++)
                LocationVector[i].Y = (mode == 0) ? plotter1.Top - 0x23 : evrivexWaterfall1.Bottom;
            if (DuoPanelPosition != FdmDuoPanelPosition.Stack)
                return;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (i == j || VRXStatusVector[i] == VRXButtonStatus.Off || VRXStatusVector[j] == VRXButtonStatus.Off)
                        continue;
                    if (new Rectangle(LocationVector[i], SizeVector[i]).IntersectsWith(new Rectangle(LocationVector[j], SizeVector[j])))
                        LocationVector[j].Y = (mode == 0) ? LocationVector[i].Y + SizeVector[i].Height + 1 : LocationVector[i].Y - SizeVector[i].Height - 1;
                }
            }
        }

        /// <summary>
        /// The ADV TX check boxes take their receiver's tune-line colour: as the background when
        /// checked, and as the text colour when unchecked.
        /// </summary>
        private void LoadChkCheckedColors()
        {
            if (TXDuoPanelList == null)
                return;
            for (int RxIdx = 0; RxIdx < TXDuoPanelList.Length; RxIdx++)
            {
                this.TXDuoPanelList[RxIdx].ChkTx.CheckedBackColor = this.plotter1.TuneLineColorVector[RxIdx];
                this.TXDuoPanelList[RxIdx].ChkTx.UncheckedBackColor = Color.Black;

                this.TXDuoPanelList[RxIdx].ChkTx.CheckedTextColor = Color.Black;
                this.TXDuoPanelList[RxIdx].ChkTx.UncheckedTextColor = this.plotter1.TuneLineColorVector[RxIdx];
            }
        }

        /// <summary>
        /// Steps the AGC combo by one entry, stopping at either end.
        /// </summary>
        public void SetComboAgc(int incr)
        {
            if (incr > 0)
            {
                if (comboBoxAGC.SelectedIndex < comboBoxAGC.Items.Count - 1)
                    comboBoxAGC.SelectedIndex++;
            }
            else
            {
                if (comboBoxAGC.SelectedIndex > 0)
                    comboBoxAGC.SelectedIndex--;
                else
                    comboBoxAGC.SelectedIndex = 0;
            }
        }

        private void UpdateWaterfallDirection(bool direction)
        {
            if (direction == false)
                this.evrivexWaterfall1.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
            else
                this.evrivexWaterfall1.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.DOWN;
        }

        /// <summary>
        /// Shows a message on the status bar: the command text followed by its argument.
        /// </summary>
        private void SetlblMsg(string str_cmd, string str_msg)
        {
            lblMSG.Text = str_cmd + str_msg;
        }

        /// <summary>
        /// The time-stamp interval of the waterfall. With a period of 0 the waterfall updates every
        /// poll, and the interval is 100 polls in seconds (at least 5); the other periods have
        /// their own intervals.
        /// </summary>
        private void SetTimeStampInterval()
        {
            double period = this.WfallUpdatePeriod.TotalSeconds;
            if (period == 0.0)
            {
                double num = 100.0 * (double)this.Delay_ms / 1000.0;
                if (num < 5.0)
                {
                    num = 5.0;
                }
                this.TimeStampSec = num;
                return;
            }
            if (period == 2.0)
                this.TimeStampSec = 275.0;
            else if (period == 5.0)
                this.TimeStampSec = 450.0;
            else if (period == 10.0)
                this.TimeStampSec = 900.0;
            else if (period == 20.0)
                this.TimeStampSec = 1800.0;
            else if (period == 40.0)
                this.TimeStampSec = 3600.0;
        }

        /// <summary>
        /// Restores the main window from the minimised state and brings it, the active receiver's
        /// IF window and the audio window to the front. From another thread it re-enters itself
        /// on the UI thread.
        /// </summary>
        private void RestoreWindow()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    RestoreWindowCb d = new RestoreWindowCb(RestoreWindow);
                    this.Invoke(d, new object[] { });
                }
                catch { }
            }
            else
            {
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
                if (ActiveRx.DemodFormOpen == true)
                    ActiveRx.DemodForm.RestoreWindow();
                if (AudioFormOpen == true)
                    AudioForm.RestoreWindow();
                Activate();
            }
        }

        /// <summary>
        /// Hides (compact view) or shows the setup panel on the right; the main panel takes the
        /// freed width.
        /// </summary>
        private void CompactView()
        {
            if (ShowSetup)
            {
                ShowSetup = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnCompact2, "ArrRight");
                this.MinimumSize = new System.Drawing.Size(800, 600);
                panelMain.Width = this.Width - 2 * plotter1.Location.X - pictBorderRight.Width;
            }
            else
            {
                ShowSetup = true;
                ControlBackgroundImg.SetGuiItemBackImage(btnCompact2, "ArrLeft");
                panelMain.Width = this.Width - 2 * plotter1.Location.X - panelSetup.Width;
                this.MinimumSize = new System.Drawing.Size(1024, 600);
            }
            paneltop.Width = panelMain.Width;
            ResizeRoutine();
        }

        #endregion

        #region Station list and DX log grid

        /// <summary>
        /// Fills the station grid from a memory table (memory file, EiBi/SWSkeds schedule or DX
        /// cluster spots). The selected row is kept by position.
        /// </summary>
        public void InitMemoryDataGridView(DataTable dt)
        {
            int rowSelected = -1;
            String strFreq = "";
            double freq = 0;

            // The timeout column is used only by the DX cluster log view, so it is hidden here.
            colTimeout.Visible = false;

            colDate.Visible = memoryType == MemoryTypes.EiBi;
            colDemod.Visible = memoryType == MemoryTypes.MemFile;

            if (FreqMeasUnit == FreqUnits.Hz)
                gridStatList.Columns[0].HeaderText = "Freq.(Hz)";
            else
                gridStatList.Columns[0].HeaderText = "Freq.(kHz)";

            if (gridStatList.RowCount > 0 && gridStatList.CurrentCell != null)
            {
                rowSelected = gridStatList.CurrentCell.RowIndex;
            }

            gridStatList.Rows.Clear();

            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strFreq = Convert.ToString(dr[0]);
                    freq = Convert.ToDouble(strFreq);

                    if (FreqMeasUnit == FreqUnits.Hz)
                        strFreq = freq.ToString(FREQ_FORMAT_HZ);
                    else
                        strFreq = (freq * 0.001).ToString("###,##0.###");

                    // The columns are marker, frequency, name, date, timeout and demodulator.
                    object[] row;
                    if (memoryType == MemoryTypes.MemFile)
                        row = new object[] { "", strFreq, Convert.ToString(dr[1]), "", "", Convert.ToString(dr[2]) };
                    else if (memoryType == MemoryTypes.EiBi || memoryType == MemoryTypes.SWSkeds)
                        row = new object[] { "", strFreq, Convert.ToString(dr[1]), Convert.ToString(dr[2]), "", "" };
                    else
                        row = new object[] { "", strFreq, Convert.ToString(dr[1]), "", "", "" };
                    gridStatList.Rows.Add(row);

                    // The colour columns hold hex text, so "FF" is parsed as 255.
                    var cell = (DataGridViewTextBoxCell)gridStatList.Rows[gridStatList.RowCount - 1].Cells[0];
                    cell.Style.BackColor = Color.FromArgb(Convert.ToInt32(Convert.ToString(dr["DispColorR"]), 16),
                        Convert.ToInt32(Convert.ToString(dr["DispColorG"]), 16), Convert.ToInt32(Convert.ToString(dr["DispColorB"]), 16));
                }
            }

            if (rowSelected >= 0)
            {
                // If the new list is shorter, the selection moves to the last row.
                if (rowSelected >= gridStatList.RowCount) rowSelected = gridStatList.RowCount - 1;

                if (rowSelected >= 0)
                    gridStatList.CurrentCell = gridStatList.Rows[rowSelected].Cells[0];
            }
        }

        /// <summary>
        /// Fills the station grid with the DX cluster spots, newest first (only those of the log
        /// window's selected bands while it is open). The selection and scroll position are
        /// restored.
        /// </summary>
        public void RefreshList(List<DxLog> logList)
        {
            gridStatList.Rows.Clear();
            colDate.Visible = ShowLogTime;
            colTimeout.Visible = ShowLogTimeout;
            foreach (DxLog item in logList)
            {
                if (LogFormOpen == false || LogForm.LogInSelectedBands(item.Freq) == true)
                {
                    String strFreq = "";
                    if (FreqMeasUnit == FreqUnits.Hz)
                        strFreq = item.Freq.ToString(FREQ_FORMAT_HZ);
                    else
                    {
                        double freq = item.Freq * 0.001;
                        strFreq = freq.ToString("###,##0.###");
                    }
                    string recv = item.Receiver;

                    // The age is the gap between the spot's time and now, in UTC or local time.
                    string strTime = "";
                    TimeSpan dt;
                    if (DxClusterUseUtcTime == true)
                    {
                        strTime = item.LogUtcTime.ToShortTimeString();
                        dt = DateTime.UtcNow - item.LogUtcTime;
                    }
                    else
                    {
                        DateTime local = item.LogUtcTime.ToLocalTime();
                        strTime = local.ToShortTimeString();
                        dt = DateTime.Now - local;
                    }
                    if (dt.TotalSeconds < 60)
                        strTime = strTime + " (" + dt.Seconds + " secs ago)";
                    else
                        strTime = strTime + " (" + (int)dt.TotalMinutes + " mins ago)";

                    // The timeout is shown as H:MM:SS.
                    string tm = string.Format("{0}:{1}:{2}", item.Timeout.Hours.ToString("0"), item.Timeout.Minutes.ToString("00"), item.Timeout.Seconds.ToString("00"));

                    gridStatList.Rows.Insert(0, new object[] { "", strFreq, recv, strTime, tm, "" });

                    var cell = (DataGridViewTextBoxCell)gridStatList.Rows[0].Cells[0];
                    cell.Style.BackColor = plotter1.ContactColor;
                }
            }

            try
            {
                if (gridStatList.RowCount > 0)
                {
                    // The saved selection is restored only while it is inside the grid and below
                    // MaxContactLength. Otherwise it is cleared.
                    if (selectedRowIdx >= 0 && selectedRowIdx < MaxContactLength && selectedRowIdx < gridStatList.RowCount)
                    {
                        gridStatList.CurrentCell = gridStatList.Rows[selectedRowIdx].Cells[selectedColumnIdx];
                    }
                    else
                    {
                        gridStatList.CurrentCell = null;
                        selectedRowIdx = -1;
                    }

                    if (firstCellRowIdx >= 0 && firstCellRowIdx < gridStatList.RowCount && gridStatList.FirstDisplayedCell != null)
                    {
                        if (firstCellRowIdx != gridStatList.FirstDisplayedCell.RowIndex)
                        {
                            gridStatList.FirstDisplayedCell = gridStatList.Rows[firstCellRowIdx].Cells[selectedColumnIdx];
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                gridStatList.CurrentCell = null;
            }
        }

        /// <summary>
        /// Shows a memory table changed by a remote command in the station grid and in the open
        /// station list window. From another thread it re-enters itself on the UI thread.
        /// </summary>
        private void RefreshListForm(DataTable dt)
        {
            if (gridStatList.InvokeRequired)
            {
                RefreshListFormCb d = new RefreshListFormCb(RefreshListForm);
                try
                {
                    this.Invoke(d, new object[] { dt });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (memoryType != MemoryTypes.DxCluster)
                {
                    InitMemoryDataGridView(dt);
                }
                if (MemListFormOpen)
                {
                    MemListForm.InitGrid(dt);
                }
            }
        }

        #endregion

        #region Frequency-range configuration table

        /// <summary>
        /// Default table: one row over the whole tuning range that keeps the current step, mode
        /// and bandwidth and switches nothing (attenuator, LP, ExtIO, offset, converter, bias).
        /// </summary>
        private void UserConfig_Default()
        {
            ConfigTable.Rows.Add(0, MaxFreq, ActiveRx.FreqStep, false, ActiveRx.UI_DemodType, false, ActiveRx.UI_FilterBW,
                false, false, 0, 0, false, false, false, false);
        }

        private void UserConfig_Write(string filePath)
        {
            string dir = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            ConfigTable.WriteXml(filePath);
        }

        private void UserConfig_Read(string filePath)
        {
            ConfigTable.ReadXml(filePath);
        }

        #endregion

        #region EiBi and SWSkeds schedules

        /// <summary>
        /// Reads an EiBi schedule (CSV, ';'-separated: kHz; "HHMM-HHMM" UTC; days; ITU; station;
        /// language; target; ...; the first line is the header) into the schedule table that
        /// GetOnAirStations filters. Lines that do not parse are skipped.
        /// </summary>
        public DataTable ReadEibiFile(string path)
        {
            DataTable dt = NewScheduleTable();
            // The setup checks the path trimmed, and keeps " " for a file it did not find.
            path = (path ?? "").Trim();
            if (path == "" || !File.Exists(path))
                return dt;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Split(';');
                if (f.Length < 5)
                    continue;
                string[] times = f[1].Split('-');
                if (times.Length != 2)
                    continue;
                AddScheduleRow(dt, f[0], times[0], times[1], f[2], f[4], f.Length > 5 ? f[5] : "", f.Length > 6 ? f[6] : "");
            }
            return dt;
        }

        /// <summary>
        /// Reads a SWSkeds schedule (CSV, ','-separated: kHz, start HHMM UTC, stop HHMM UTC, days,
        /// station, language, target; the first line is the header) into the schedule table.
        /// </summary>
        public DataTable ReadSwskedsFile(string path)
        {
            DataTable dt = NewScheduleTable();
            // The setup checks the path trimmed, and keeps " " for a file it did not find.
            path = (path ?? "").Trim();
            if (path == "" || !File.Exists(path))
                return dt;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Split(',');
                if (f.Length < 5)
                    continue;
                AddScheduleRow(dt, f[0], f[1], f[2], f[3], f[4], f.Length > 5 ? f[5] : "", f.Length > 6 ? f[6] : "");
            }
            return dt;
        }

        /// <summary>
        /// The stations of a schedule on the air now (UTC time inside start..stop, which may run
        /// past midnight, on today's weekday), as a station list: frequency in Hz, name, time span
        /// and the contact colour in hex.
        /// </summary>
        public DataTable GetOnAirStations(DataTable schedule)
        {
            DataTable dt = new DataTable("Station Memory");
            foreach (string col in new string[] { "Frequency(Hz)", "Name", "Time", "DispColorR", "DispColorG", "DispColorB" })
                dt.Columns.Add(col);
            if (schedule == null)
                return dt;
            DateTime now = DateTime.UtcNow;
            int minute = now.Hour * 60 + now.Minute;
            // Day numbers 1 (Monday) to 7 (Sunday).
            int day = ((int)now.DayOfWeek + 6) % 7 + 1;
            Color c = plotter1.ContactColor;
            foreach (DataRow r in schedule.Rows)
            {
                int start = Convert.ToInt32(r["Start"]);
                int stop = Convert.ToInt32(r["Stop"]);
                bool onAir = (start <= stop) ? (minute >= start && minute < stop) : (minute >= start || minute < stop);
                if (onAir && ScheduleDayMatches(Convert.ToString(r["Days"]), day))
                {
                    dt.Rows.Add(r["Frequency(Hz)"], r["Name"], r["Time"], c.R.ToString("X2"), c.G.ToString("X2"), c.B.ToString("X2"));
                }
            }
            return dt;
        }

        private static DataTable NewScheduleTable()
        {
            DataTable dt = new DataTable("Schedule");
            foreach (string col in new string[] { "Frequency(Hz)", "Name", "Time", "Start", "Stop", "Days", "Language", "Target" })
                dt.Columns.Add(col);
            return dt;
        }

        private static void AddScheduleRow(DataTable dt, string kHz, string start, string stop, string days, string name, string language, string target)
        {
            double freq;
            int startMin = ParseHHMM(start);
            int stopMin = ParseHHMM(stop);
            if (!double.TryParse(kHz.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out freq) ||
                startMin < 0 || stopMin < 0)
                return;
            dt.Rows.Add(((long)Math.Round(freq * 1000)).ToString(), name.Trim(), start.Trim() + "-" + stop.Trim(),
                startMin, stopMin, days.Trim(), language.Trim(), target.Trim());
        }

        /// <summary>
        /// Minutes after midnight of "HHMM" (2400 is midnight at the end of the day), -1 if it is
        /// not a time.
        /// </summary>
        private static int ParseHHMM(string hhmm)
        {
            int v;
            if (!int.TryParse(hhmm.Trim(), out v) || v < 0 || v > 2400 || v % 100 > 59)
                return -1;
            return (v / 100) * 60 + v % 100;
        }

        /// <summary>
        /// Whether a schedule's day field allows day (1 = Monday ... 7 = Sunday). An empty field is
        /// every day; digits list the days ("1245"); two-letter names are listed ("Mo,We") or give
        /// a range ("Mo-Fr"). A field of another kind does not restrict.
        /// </summary>
        private static bool ScheduleDayMatches(string days, int day)
        {
            if (string.IsNullOrEmpty(days))
                return true;
            bool allDigits = true;
            foreach (char ch in days)
            {
                if (ch < '1' || ch > '7')
                    allDigits = false;
            }
            if (allDigits)
                return days.IndexOf((char)('0' + day)) >= 0;
            string[] names = { "mo", "tu", "we", "th", "fr", "sa", "su" };
            string d = days.ToLowerInvariant();
            int dash = d.IndexOf('-');
            if (dash == 2 && d.Length == 5)
            {
                int from = Array.IndexOf(names, d.Substring(0, 2)) + 1;
                int to = Array.IndexOf(names, d.Substring(3, 2)) + 1;
                if (from > 0 && to > 0)
                    return (from <= to) ? (day >= from && day <= to) : (day >= from || day <= to);
            }
            bool anyName = false;
            foreach (string part in d.Split(','))
            {
                int idx = Array.IndexOf(names, part.Trim()) + 1;
                if (idx > 0)
                {
                    anyName = true;
                    if (idx == day)
                        return true;
                }
            }
            return !anyName;
        }

        #endregion

        #region Markers

        private void SetMk(int MkId)
        {
            // With max hold on, the markers read the held trace rather than the live one.
            double[] PlotData = null;

            if (MaxHoldActive) PlotData = plotter1.YdataMH;
            else PlotData = plotter1.Ydata1;

            if (PlotData != null)
            {
                // The frequency width of one spectrum bin.
                double FFTRes = SampligFrequency / 16383.0;

                // Bin 0 sits at LO minus half the sampling frequency.
                long StartFreq = System.Convert.ToInt64(HwFlux.UI_LoFreq - (SampligFrequency / 2.0) + (StartSpectrumIdx * FFTRes));
                long StopFreq = System.Convert.ToInt64(HwFlux.UI_LoFreq - (SampligFrequency / 2.0) + (StopSpectrumIdx * FFTRes));

                string UnitString = "";
                if (FreqMeasUnit == FreqUnits.Hz) UnitString = "Hz";
                else UnitString = "kHz";

                // SNR is the marker level minus the estimated noise level; the noise floor per
                // hertz subtracts the bin bandwidth in dB.
                double BinBandwith = 10 * Math.Log10(SampligFrequency / 16384.0);
                double NoiseFloor = NoiseSpectrumValue - BinBandwith;

                if (MkId == 1)
                {
                    // A marker is drawn only when it lies strictly inside the zoomed span.
                    if ((HwFlux.Mk1Freq > StartFreq) && (HwFlux.Mk1Freq < StopFreq))
                    {
                        HwFlux.Mk1Index = GetPlotIdxFromFreq((long)HwFlux.Mk1Freq);
                        plotter1.Mk1Index = HwFlux.Mk1Index;

                        string LevelString = PlotData[HwFlux.Mk1Index].ToString("##0.0") + "dBm";
                        double SNR = PlotData[HwFlux.Mk1Index] - NoiseSpectrumValue;
                        double FilteredSNR = SigNoiseIRR.CalcIIROutput(SNR);
                        LevelString = LevelString.PadLeft(9);

                        double LabelFreq = 0;
                        if (FreqMeasUnit == FreqUnits.Hz) LabelFreq = HwFlux.Mk1Freq;
                        else LabelFreq = HwFlux.Mk1Freq * 0.001;

                        SetMkParam(plotter1.Mk1MeasList, EVRIVEX_FastPlotterControl.enMarkerParams.FREQ, true, "Freq", LabelFreq.ToString(FreqFormatStr) + UnitString);
                        SetMkParam(plotter1.Mk1MeasList, EVRIVEX_FastPlotterControl.enMarkerParams.LEVEL, true, "Level", LevelString);
                        SetMkParam(plotter1.Mk1MeasList, EVRIVEX_FastPlotterControl.enMarkerParams.SNR, showMarkerAdvanceMeasTool.Checked, "SNR", SNR.ToString("##0.0") + "dB");
                        SetMkParam(plotter1.Mk1MeasList, EVRIVEX_FastPlotterControl.enMarkerParams.SNR_AVERAGE, showMarkerAdvanceMeasTool.Checked, "SNR AVG", FilteredSNR.ToString("##0.0") + "dB");
                        SetMkParam(plotter1.Mk1MeasList, EVRIVEX_FastPlotterControl.enMarkerParams.NOISE_FLOOR, showMarkerAdvanceMeasTool.Checked, "Noise Floor", NoiseSpectrumValue.ToString("##0.0") + "dBm");
                        SetMkParam(plotter1.Mk1MeasList, EVRIVEX_FastPlotterControl.enMarkerParams.NOISE_FLOOR_1HZ, showMarkerAdvanceMeasTool.Checked, "Noise Floor/Hz", NoiseFloor.ToString("##0.0") + "dBm/Hz");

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
                        LevelString = LevelString.PadLeft(9);

                        double LabelFreq = 0;
                        if (FreqMeasUnit == FreqUnits.Hz) LabelFreq = HwFlux.Mk2Freq;
                        else LabelFreq = HwFlux.Mk2Freq * 0.001;

                        SetMkParam(plotter1.Mk2MeasList, EVRIVEX_FastPlotterControl.enMarkerParams.FREQ, true, "Freq", LabelFreq.ToString(FreqFormatStr) + UnitString);
                        SetMkParam(plotter1.Mk2MeasList, EVRIVEX_FastPlotterControl.enMarkerParams.LEVEL, true, "Level", LevelString);

                        // When marker 1 is shown, marker 2's SNR rows show the differences from
                        // marker 1 (frequency and level).
                        if (plotter1.Mk1Enabled)
                        {
                            int MkFreqDiff = (int)(HwFlux.Mk1Freq - HwFlux.Mk2Freq);
                            double MkLevelDiff = PlotData[HwFlux.Mk1Index] - PlotData[HwFlux.Mk2Index];

                            double LabelFreq2 = MkFreqDiff;
                            if (FreqMeasUnit == FreqUnits.kHz)
                                LabelFreq2 = MkFreqDiff * 0.001;

                            SetMkParam(plotter1.Mk2MeasList, EVRIVEX_FastPlotterControl.enMarkerParams.SNR, true, "ΔFreq", LabelFreq2.ToString(FreqFormatStr) + UnitString);
                            SetMkParam(plotter1.Mk2MeasList, EVRIVEX_FastPlotterControl.enMarkerParams.SNR_AVERAGE, true, "ΔLevel", MkLevelDiff.ToString("##0.0") + "dB");
                        }
                        else
                        {
                            plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR].MeasEnabled = false;
                            plotter1.Mk2MeasList[(int)EVRIVEX_FastPlotterControl.enMarkerParams.SNR_AVERAGE].MeasEnabled = false;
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

        private void SetMkParam(List<MkMeasClass> MeasList, EVRIVEX_FastPlotterControl.enMarkerParams Param, bool Enabled, string Name, string Value)
        {
            MeasList[(int)Param].MeasEnabled = Enabled;
            MeasList[(int)Param].ParamName = Name;
            MeasList[(int)Param].ParamValue = Value;
        }

        /// <summary>
        /// Refreshes both markers. If a marker is hidden while click mode is set to place it,
        /// click mode falls back to tuning.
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

            // The checkbox state replaces the in-span result set by SetMk.
            plotter1.Mk1Enabled = showMk1.Checked;
            plotter1.Mk2Enabled = showMk2.Checked;
        }

        #endregion

        #region S-meter

        /// <summary>
        /// Returns the S-meter label and, through d_val, a continuous bar position. The integer
        /// part is the interval index plus one, and the fraction is the linear position inside
        /// that interval.
        /// </summary>
        private string FindSmeterValue(double val, ref double d_val)
        {
            string SmeterStr = "";
            double[] DbmTable;
            double DbmMin = 0;

            d_val = 0;
            if (ActiveRx.UI_TuningFreq < 54e6)
            {   //Below 54 Mhz
                DbmTable = SMeterTableBelow54MHz;
                DbmMin = -130;
            }
            else
            {   //Above 54 MHz
                DbmTable = SMeterTableAbowe54MHz;
                DbmMin = -150;
            }

            if (val <= DbmMin)
            {
                SmeterStr = "--";
                d_val = barMeter1.barMin;
            }
            else if (val >= DbmTable[DbmTable.Length - 1])
            {
                SmeterStr = SMeterStr[DbmTable.Length - 1];
                d_val = barMeter1.barMax;
            }
            else if (val < DbmTable[0])
            {
                // Between the floor and the first entry the bar moves from barMin to barMin + 1.
                d_val = barMeter1.barMin + (val - DbmMin) / (DbmTable[0] - DbmMin);
                SmeterStr = "--";
            }
            else
            {
                for (int i = 0; i < DbmTable.Length - 1; i++)
                {
                    if (val >= DbmTable[i] && val < DbmTable[i + 1])
                    {
                        SmeterStr = SMeterStr[i];
                        d_val = i + 1 + ((val - DbmTable[i]) / (DbmTable[i + 1] - DbmTable[i]));
                        break;
                    }
                }
            }
            return SmeterStr;
        }

        /// <summary>
        /// The integer form: -1 at or below the floor, 0 below the first entry, the interval index
        /// inside the table, and Length-1 at the top.
        /// </summary>
        private int FindSmeterValue(double val)
        {
            int S = 0;
            double[] DbmTable;
            double DbmMin = 0;

            if (ActiveRx.UI_TuningFreq < 54e6)
            {
                DbmTable = SMeterTableBelow54MHz;
                DbmMin = -130;
            }
            else
            {
                DbmTable = SMeterTableAbowe54MHz;
                DbmMin = -150;
            }

            if (val <= DbmMin)
                S = -1;
            else if (val >= DbmTable[DbmTable.Length - 1])
                S = DbmTable.Length - 1;
            else if (val < DbmTable[0])
                S = 0;
            else
            {
                for (int i = 0; i < DbmTable.Length - 1; i++)
                {
                    if (val >= DbmTable[i] && val < DbmTable[i + 1])
                    {
                        S = i;
                        break;
                    }
                }
            }
            return S;
        }

        /// <summary>
        /// The TMate2 S-meter bars: a 15-bit pattern with one low bit set for every table threshold
        /// the level reaches (full scale 32767).
        /// </summary>
        private ushort FindSmeterBarValueTmate2(double val)
        {
            ushort value = 0;
            double[] DbmTable;
            double DbmMin = 0;

            if (ActiveRx.UI_TuningFreq < 54e6)
            {
                DbmTable = SMeterTableBelow54MHz;
                DbmMin = -130;
            }
            else
            {
                DbmTable = SMeterTableAbowe54MHz;
                DbmMin = -150;
            }

            if (val <= DbmMin)
            {
                value = 0;
            }
            else if (val >= DbmTable[DbmTable.Length - 1])
            {
                value = 32767;
            }
            else if (val >= DbmTable[0])
            {
                int cnt = 0;
                for (int i = 0; i < DbmTable.Length && cnt < 15; i++)
                {
                    if (val >= DbmTable[i])
                    {
                        cnt++;
                    }
                }
                value = (ushort)(32767 >> (15 - cnt));
            }

            return value;
        }

        /// <summary>
        /// Smooths the active receiver's level with the rise (SmeterT1) and fall (SmeterT2) time
        /// constants and shows it on the level label, the S label and the bar (peak: the highest
        /// of the recent smoothed values). While muted the meter shows "---".
        /// </summary>
        private void UpdateSMeter()
        {
            double dSmeterVal = 0;
            double d_val = -151;
            double d_peakval = -151;

            // Meter updates per second.
            double deltaT = 1 / (Delay_ms * 0.001);
            double alpha = Math.Exp(-1.0 / (this.SmeterT1 / 1000.0f * deltaT));
            double beta = Math.Exp(-1.0 / (this.SmeterT2 / 1000.0f * deltaT));
            // Smoothing is done on linear amplitude and converted back with 20·log10.
            double pwr = Math.Pow(10, ActiveRx.SmeterVal / 20d);
            double smeter_out = SmeterOut;

            double smeter_smooth;
            if (pwr < smeter_out)
                smeter_smooth = beta * (smeter_out - pwr) + pwr;
            else
                smeter_smooth = alpha * (smeter_out - pwr) + pwr;
            smeter_out = smeter_smooth;

            dSmeterVal = 20.0 * Math.Log10(smeter_out);
            SmeterOut = smeter_out;

            SmeterAvgVector[SmeterAvgVectorIdx] = dSmeterVal;
            SmeterAvgVectorIdx++;
            if (SmeterAvgVectorIdx >= SmeterAvgVector.Length)
                SmeterAvgVectorIdx = 0;

            double MediumSmeterVal = SmeterAvgVector[0];
            for (int i = 0; i < this.SmeterAvgVector.Length; i++)
            {
                if (MediumSmeterVal < SmeterAvgVector[i])
                    MediumSmeterVal = SmeterAvgVector[i];
            }

            string val = "";
            if (!Mute)
            {
                val = FindSmeterValue(dSmeterVal, ref d_val);
                if (SmeterInDBuVUnit == true)
                {
                    // 106.9897 is the dBm-to-dBµV offset for a 50 ohm load.
                    double dLev = dSmeterVal + 106.9897;
                    lblMeterLevel.Text = "Lev " + dLev.ToString("##0.0") + "dBuV";
                }
                else
                    lblMeterLevel.Text = "Lev " + dSmeterVal.ToString("##0.0") + "dBm";

                FindSmeterValue(MediumSmeterVal, ref d_peakval);
                SmeterDisplVal = (float)dSmeterVal;
            }
            else
                lblMeterLevel.Text = "---";

            lblSmeter.Text = val;
            this.lblSmeter.Refresh();

            barMeter1.BarValue = (float)d_val;
            barMeter1.PeakValue = (float)d_peakval;
            barMeter1.Refresh();
        }

        #endregion
    }
}
