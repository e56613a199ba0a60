// Part of the stand-in for the TX-audio library "EladFdmTxInterface": the transmit audio chain.
using System;

namespace EladFdmTxInterface
{
    /// <summary>
    /// The transmit audio at one sample rate: 7-band equalizer, compressor, band filter, I/Q
    /// modulation, VOX detection on the input level, and the last 50 ms of each stage for the scope
    /// (0 input, 1 equalizer, 2 compressor, 3 filter as an I/Q pair, 4 the I/Q sent out).
    /// </summary>
    internal sealed class TxAudioChain
    {
        public const int EqBands = 7;
        public const int Stages = 5;
        public const int MODE_NONE = 0, MODE_USB = 1, MODE_LSB = 2, MODE_AM = 3, MODE_FM = 4;

        // Centre frequencies (Hz) of the equalizer bands, as the window labels them.
        private static readonly double[] EqFreq = { 100, 200, 400, 800, 1600, 2400, 3200 };
        // Upper edges (Hz) of the filter choices, in the order of the window's list; the lower edge
        // is 100 Hz.
        private static readonly double[] FilterHigh = { 1800, 2100, 2400, 2700, 3000, 3500 };
        private const double FilterLow = 100;
        private const double FmDeviation = 2500;
        private const int HilbertTaps = 127;

        public int Rate = 48000;
        public int Mode = MODE_NONE;
        public bool SwapIQ;

        private bool eqOn;
        private float[] eqGain = new float[EqBands];
        private Biquad[] eq = new Biquad[EqBands];
        private bool compOn;
        private int kneeType;
        private float threshold = -60, ratio = 15, kneeWidth = 5, noiseFloor = -45, releaseTime = 0.1f;
        private double compEnv, compRelease;
        private int filterId = 4;
        private Biquad[] filter = new Biquad[3];
        private float[] hilbert = new float[HilbertTaps];
        private float[] history = new float[HilbertTaps];
        private int historyPos;
        private double fmPhase;
        private bool voxOn;
        private float voxThreshold = -50, voxDelay = 2;
        private double voxEnv, voxDecay;
        private long sampleNo, lastAboveVox = long.MinValue / 2;
        private float[,] scopeI, scopeQ;
        private int scopePos;

        public TxAudioChain()
        {
            // Hamming-windowed Hilbert transformer: 2/(pi n) at odd distances n from the centre.
            int m = HilbertTaps / 2;
            for (int k = 0; k < HilbertTaps; k++)
            {
                int n = k - m;
                double w = 0.54 - 0.46 * Math.Cos(2 * Math.PI * k / (HilbertTaps - 1));
                hilbert[k] = n % 2 != 0 ? (float)(2 / (Math.PI * n) * w) : 0f;
            }
            SetRate(Rate);
        }

        public void SetRate(int rate)
        {
            Rate = rate;
            scopeI = new float[Stages, rate / 20];
            scopeQ = new float[Stages, rate / 20];
            scopePos = 0;
            voxDecay = Math.Exp(-1.0 / (0.01 * rate));
            SetEqualizer(eqOn, eqGain);
            SetCompressor(compOn, kneeType, threshold, ratio, kneeWidth, noiseFloor, releaseTime);
            SetFilter(filterId);
        }

        public void SetEqualizer(bool on, float[] gainsDb)
        {
            eqOn = on;
            eqGain = (float[])gainsDb.Clone();
            for (int b = 0; b < EqBands; b++) eq[b] = Biquad.Peaking(Rate, EqFreq[b], 1.0, eqGain[b]);
        }

        public void SetCompressor(bool on, int knee, float thresholdDb, float ratioIn, float kneeWidthDb, float noiseFloorDb, float releaseSec)
        {
            compOn = on;
            kneeType = knee;
            threshold = thresholdDb;
            ratio = ratioIn;
            kneeWidth = kneeWidthDb;
            noiseFloor = noiseFloorDb;
            releaseTime = releaseSec;
            compRelease = Math.Exp(-1.0 / (releaseSec * Rate));
        }

        public bool SetFilter(int id)
        {
            if (id < 0 || id >= FilterHigh.Length) return false;
            filterId = id;
            // 100 Hz high-pass, then a 4th-order Butterworth low-pass at the upper edge.
            filter[0] = Biquad.HighPass(Rate, FilterLow, 0.7071);
            filter[1] = Biquad.LowPass(Rate, FilterHigh[id], 0.5412);
            filter[2] = Biquad.LowPass(Rate, FilterHigh[id], 1.3066);
            return true;
        }

        public void SetVox(bool on, float delaySec, float thresholdDb)
        {
            voxOn = on;
            voxDelay = delaySec;
            voxThreshold = thresholdDb;
        }

        /// <summary>
        /// On while the input peak stays over the threshold and for the release delay after.
        /// </summary>
        public bool VoxActive
        {
            get { return voxOn && sampleNo - lastAboveVox < (long)(voxDelay * Rate); }
        }

        public void Process(float x, out float i, out float q)
        {
            voxEnv = Math.Max(Math.Abs(x), voxEnv * voxDecay);
            if (Db(voxEnv) >= voxThreshold) lastAboveVox = sampleNo;

            float x1 = x;
            if (eqOn)
                for (int b = 0; b < EqBands; b++) x1 = eq[b].Process(x1);
            float x2 = compOn ? Compress(x1) : x1;
            float x3 = x2;
            for (int f = 0; f < filter.Length; f++) x3 = filter[f].Process(x3);

            // Analytic pair: the filtered audio delayed by half the transformer, and its Hilbert
            // transform.
            history[historyPos] = x3;
            float h = 0;
            // Only the taps at odd distances from the centre (the even ones, the centre being 63)
            // are not zero.
            for (int k = 0; k < HilbertTaps; k += 2) h += hilbert[k] * history[(historyPos - k + HilbertTaps) % HilbertTaps];
            float d = history[(historyPos - HilbertTaps / 2 + HilbertTaps) % HilbertTaps];
            historyPos = (historyPos + 1) % HilbertTaps;

            switch (Mode)
            {
                case MODE_USB: i = d; q = h; break;
                case MODE_LSB: i = d; q = -h; break;
                case MODE_AM: i = 0.5f * (1 + d); q = 0; break;
                case MODE_FM:
                    fmPhase = (fmPhase + 2 * Math.PI * FmDeviation * d / Rate) % (2 * Math.PI);
                    i = (float)Math.Cos(fmPhase);
                    q = (float)Math.Sin(fmPhase);
                    break;
                default: i = 0; q = 0; break;
            }
            if (SwapIQ)
            {
                float t = i;
                i = q;
                q = t;
            }
            i = Math.Max(-1f, Math.Min(1f, i));
            q = Math.Max(-1f, Math.Min(1f, q));

            scopeI[0, scopePos] = x;
            scopeI[1, scopePos] = x1;
            scopeI[2, scopePos] = x2;
            scopeI[3, scopePos] = d;
            scopeQ[3, scopePos] = h;
            scopeI[4, scopePos] = i;
            scopeQ[4, scopePos] = q;
            scopePos = (scopePos + 1) % scopeI.GetLength(1);
            sampleNo++;
        }

        // The window's compressor curve (the same it plots) applied to the peak level, which
        // follows a rise at once and falls with the release time. Below the noise floor the signal
        // passes unchanged.
        private float Compress(float x)
        {
            compEnv = Math.Max(Math.Abs(x), compEnv * compRelease);
            double inDb = Db(compEnv);
            if (inDb < noiseFloor) return x;
            double outDb;
            if (kneeType == 1 && 2 * (inDb - threshold) >= -kneeWidth && 2 * (inDb - threshold) <= kneeWidth)
            {
                double k = inDb - threshold + kneeWidth / 2;
                outDb = inDb + (1 / ratio - 1) * k * k / (2 * kneeWidth);
            }
            else if (inDb > threshold)
                outDb = threshold + (inDb - threshold) / ratio;
            else
                outDb = inDb;
            outDb += -(threshold - threshold / ratio);
            return (float)(x * Math.Pow(10, (outDb - inDb) / 20));
        }

        /// <summary>
        /// Count (int), then (I, Q) float pairs of the last 50 ms of a stage, oldest first; no
        /// points while the engine is stopped.
        /// </summary>
        public byte[] Waveform(int stage, bool running)
        {
            int len = running ? scopeI.GetLength(1) : 0;
            byte[] reply = new byte[4 + 8 * len];
            Array.Copy(BitConverter.GetBytes(len), 0, reply, 0, 4);
            for (int k = 0; k < len; k++)
            {
                int p = (scopePos + k) % len;
                Array.Copy(BitConverter.GetBytes(scopeI[stage, p]), 0, reply, 4 + 8 * k, 4);
                Array.Copy(BitConverter.GetBytes(scopeQ[stage, p]), 0, reply, 8 + 8 * k, 4);
            }
            return reply;
        }

        private static double Db(double level)
        {
            return 20 * Math.Log10(level + 1e-9);
        }
    }

    /// <summary>
    /// Second-order section (audio-EQ-cookbook designs), transposed direct form II.
    /// </summary>
    internal sealed class Biquad
    {
        private double b0, b1, b2, a1, a2, z1, z2;

        private Biquad(double b0, double b1, double b2, double a0, double a1, double a2)
        {
            this.b0 = b0 / a0;
            this.b1 = b1 / a0;
            this.b2 = b2 / a0;
            this.a1 = a1 / a0;
            this.a2 = a2 / a0;
        }

        public static Biquad Peaking(double rate, double f0, double q, double gainDb)
        {
            double a = Math.Pow(10, gainDb / 40), w = Omega(rate, f0), alpha = Math.Sin(w) / (2 * q);
            return new Biquad(1 + alpha * a, -2 * Math.Cos(w), 1 - alpha * a, 1 + alpha / a, -2 * Math.Cos(w), 1 - alpha / a);
        }

        public static Biquad LowPass(double rate, double f0, double q)
        {
            double w = Omega(rate, f0), alpha = Math.Sin(w) / (2 * q), c = Math.Cos(w);
            return new Biquad((1 - c) / 2, 1 - c, (1 - c) / 2, 1 + alpha, -2 * c, 1 - alpha);
        }

        public static Biquad HighPass(double rate, double f0, double q)
        {
            double w = Omega(rate, f0), alpha = Math.Sin(w) / (2 * q), c = Math.Cos(w);
            return new Biquad((1 + c) / 2, -(1 + c), (1 + c) / 2, 1 + alpha, -2 * c, 1 - alpha);
        }

        // A corner above 0.45 of the rate is held there, below the Nyquist frequency.
        private static double Omega(double rate, double f0)
        {
            return 2 * Math.PI * Math.Min(f0, 0.45 * rate) / rate;
        }

        public float Process(float x)
        {
            double y = b0 * x + z1;
            z1 = b1 * x - a1 * y + z2;
            z2 = b2 * x - a2 * y;
            return (float)y;
        }
    }
}
