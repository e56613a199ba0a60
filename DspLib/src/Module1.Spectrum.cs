using System;

/// <summary>
/// Spectra for the displays: 16384-point FFT of a snapshot (channel IQ, a receiver's IF or its
/// audio) under the window of command 30, levels in dB, and the quantised traces the windows read.
/// </summary>
internal unsafe partial class Module1
{
    internal const int SpectrumLength = 16384;

    private static FFTSpec_C_32fc* spectrumSpec;
    private static byte* spectrumWork;
    private static Ipp32fc* spectrumWindow, spectrumBuffer;
    private static int spectrumWindowType = -1;
    private static float spectrumWindowSum;

    /// <summary>
    /// Level of each FFT bin in dB (natural bin order; bin k is k * rate / 16384 Hz, the upper half
    /// negative), a full-scale tone reading 0 dB before OffsetDb is added. Windows: 0
    /// Blackman-Harris, 1 Hann, 2 Hamming, 3 Blackman, other rectangular.
    /// </summary>
    internal static float[] SpectrumLevels(Ipp32fc* Samples, float OffsetDb)
    {
        if (spectrumSpec == null)
        {
            FFTSpec_C_32fc* spec;
            int size;
            ippsFFTInitAlloc_C_32fc(&spec, 14, IPP_FFT_DIV_INV_BY_N, IppHintAlgorithm.ippAlgHintNone);
            ippsFFTGetBufSize_C_32fc(spec, &size);
            spectrumWork = ippsMalloc_8u(size);
            spectrumWindow = (Ipp32fc*)ippsMalloc_8u(SpectrumLength * 8);
            spectrumBuffer = (Ipp32fc*)ippsMalloc_8u(SpectrumLength * 8);
            spectrumSpec = spec;
        }
        if (spectrumWindowType != SpectrumWindowType)
        {
            Ipp32fc one = new Ipp32fc { re = 1f };
            ippsSet_32fc(one, spectrumWindow, SpectrumLength);
            switch (SpectrumWindowType)
            {
                case 0: GenBlackmanHarrisWin(spectrumWindow, SpectrumLength, 1f); break;
                case 1: ippsWinHann_32fc(spectrumWindow, spectrumWindow, SpectrumLength); break;
                case 2: ippsWinHamming_32fc(spectrumWindow, spectrumWindow, SpectrumLength); break;
                case 3: ippsWinBlackman_32fc(spectrumWindow, spectrumWindow, SpectrumLength, 0.16f); break;
            }
            spectrumWindowSum = 0f;
            for (int i = 0; i < SpectrumLength; i++)
                spectrumWindowSum += spectrumWindow[i].re;
            spectrumWindowType = SpectrumWindowType;
        }
        ippsMul_32fc(Samples, spectrumWindow, spectrumBuffer, SpectrumLength);
        ippsFFTFwd_CToC_32fc_I(spectrumBuffer, spectrumSpec, spectrumWork);
        var levels = new float[SpectrumLength];
        float norm = spectrumWindowSum * spectrumWindowSum;
        for (int k = 0; k < SpectrumLength; k++)
        {
            float p = spectrumBuffer[k].re * spectrumBuffer[k].re + spectrumBuffer[k].im * spectrumBuffer[k].im;
            levels[k] = (float)(10.0 * Math.Log10(p / norm + 1e-20)) + OffsetDb;
        }
        return levels;
    }

    /// <summary>Level at Frequency Hz (nearest bin), or -200 dB outside +/- Rate/2.</summary>
    private static float LevelAt(float[] Levels, float Rate, double Frequency)
    {
        if (Math.Abs(Frequency) > Rate / 2)
            return -200f;
        int k = (int)Math.Round(Frequency / Rate * SpectrumLength);
        return Levels[(k % SpectrumLength + SpectrumLength) % SpectrumLength];
    }

    /// <summary>
    /// The trace from Fstart to Fstop Hz in Points points, each the highest bin it covers:
    /// UInt16 point count, then per point 50 - dB in one byte, or (50 - dB) * 100 in a UInt16,
    /// as PlotDataLength (START) says.
    /// </summary>
    internal static byte[] QuantizeSpectrum(float[] Levels, float Rate, int Fstart, int Fstop, int Points, int TrailerBytes)
    {
        int size = PlotDataLength;
        byte[] reply = new byte[2 + Points * size + TrailerBytes];
        BitConverter.GetBytes((ushort)Points).CopyTo(reply, 0);
        double step = (double)(Fstop - Fstart) / Math.Max(Points, 1), binHz = Rate / SpectrumLength;
        for (int m = 0; m < Points; m++)
        {
            double f0 = Fstart + m * step;
            float level = LevelAt(Levels, Rate, f0 + step / 2);
            for (double f = f0; f < f0 + step; f += binHz)
                level = Math.Max(level, LevelAt(Levels, Rate, f));
            double v = 50.0 - level;
            if (size == 1)
                reply[2 + m] = (byte)Math.Max(0, Math.Min(255, Math.Round(v)));
            else
                BitConverter.GetBytes((ushort)Math.Max(0, Math.Min(65535, Math.Round(v * 100)))).CopyTo(reply, 2 + 2 * m);
        }
        return reply;
    }

    /// <summary>The channel's last 16384 input samples.</summary>
    internal static float[] ChannelSpectrum(Channel* InputChannel)
    {
        Ipp32fc* snapshot = stackalloc Ipp32fc[SpectrumLength];
        CopySpectrum(InputChannel, snapshot);
        return SpectrumLevels(snapshot, LevelCalibrationDb());
    }

    /// <summary>The receiver's IF window at its band-pass rate (6 kHz in CW NW).</summary>
    internal static float[] IfSpectrum(Receiver* t)
    {
        Ipp32fc* snapshot = stackalloc Ipp32fc[SpectrumLength];
        CopySpectrumIfActive(t, snapshot);
        return SpectrumLevels(snapshot, LevelCalibrationDb());
    }

    /// <summary>The receiver's last 16384 audio samples (left), at 48 kHz, in dB full scale.</summary>
    internal static float[] AudioSpectrum(Receiver* t)
    {
        Ipp32fc* snapshot = stackalloc Ipp32fc[SpectrumLength];
        while (t->InputBufferBusy == 1)
            Sleep(1);
        t->InputBufferBusy = 1;
        ippsCopy_32fc(t->InputRing, snapshot, SpectrumLength);
        t->InputBufferBusy = 0;
        return SpectrumLevels(snapshot, 0f);
    }
}
