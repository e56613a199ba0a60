using System;

/// <summary>
/// The receiver engine: set-up of a virtual receiver, its mode and tuning, and the pipeline that
/// turns each 12288-sample block of channel IQ into audio: oscillator, half-band decimation,
/// overlap-save band-pass, demodulation, AGC and audio filter, then FillAudioChunk.
/// </summary>
internal unsafe partial class Module1
{
    private const int IPP_FFT_DIV_INV_BY_N = 2;
    private const int BlockLength = 12288;
    private const int AudioChunk = 9;

    /// <summary>
    /// The Module1.Demodulation case (and decimation path) each mode runs, in Management's numbering (0 CW ..
    /// 14 ECSS). Module1.Demodulation names its cases after another version's modes, but the code at each
    /// case fits the mode of the same number here: 6 is the discriminator (FM), 8 the stereo
    /// 192 kHz path (WB FM), 13 the 6 kHz path (CW NW), 14 ECSS. SYNC AM, DSB and WB FM+ have no
    /// case of their own and take the coherent sideband cases 1 and 3 and the WB FM case.
    /// </summary>
    private static readonly modes[] DspModeOfMode =
    {
        modes.modeAM, modes.modeSAM, modes.modeLSB, modes.modeDSB, modes.modeUSB, modes.modeFMFixed, modes.modeCWL,
        modes.modeRAW, modes.modeIQ, modes.modeSAM, modes.modeDSB, modes.modeDRM, modes.modeIQ, modes.modeWAMdsa, modes.modeECSS
    };

    internal static Receiver* Init_Receiver(Receiver* t, float SampleRate, bool DrmPermitted, bool RxOfflineMode, byte RxPlayDataType)
    {
        ippsZero_32f((float*)t, (int)(ReceiverAllocSize / 4));
        LayoutReceiver(t);
        // No level measured yet: the S-meter reads as empty until a frame has passed.
        t->SmeterDbm = -200f;
        t->SampleRate = SampleRate;
        t->FreqCorrectionScale = SampleRate;
        // Type 1 is a receiver fed from a file; its data type says how the file holds the signal.
        t->DspInputType = RxOfflineMode ? 1 : 0;
        t->DspInputMuted = RxOfflineMode && RxPlayDataType > 1 ? 1 : 0;

        FFTSpec_C_32fc* spec;
        FFTSpec_R_32f* rspec;
        int size;
        for (int i = 0; i < 3; i++)
        {
            ippsFFTInitAlloc_C_32fc(&spec, i == 0 ? 14 : 12, IPP_FFT_DIV_INV_BY_N, IppHintAlgorithm.ippAlgHintNone);
            ippsFFTGetBufSize_C_32fc(spec, &size);
            (&t->pstFFTSpec0)[i] = spec;
            (&t->pFFTWorkBuffer0)[i] = ippsMalloc_8u(size);
        }
        ippsFFTInitAlloc_R_32f(&rspec, 12, IPP_FFT_DIV_INV_BY_N, IppHintAlgorithm.ippAlgHintNone);
        ippsFFTGetBufSize_R_32f(rspec, &size);
        t->pstRXFFTSpec_N = rspec;
        t->pstRXFFTInitBuffer = ippsMalloc_8u(size);

        // Ten half-band decimators by 2 for the filter bank; plain low-pass FIRs for the 192 kHz
        // and 48 kHz outputs.
        Ipp32fc* taps = stackalloc Ipp32fc[63];
        LowpassTaps(taps, 63, 0.22);
        FIRState_32fc** bank = &t->Filter.TransFIRp;
        for (int i = 0; i < 10; i++)
            ippsFIRMRInitAlloc_32fc(&bank[i], taps, 63, 1, 0, 2, 0, null);
        LowpassTaps(taps, 31, 0.45);
        FIRState_32fc* fir;
        ippsFIRInitAlloc_32fc(&fir, taps, 31, null);
        t->TransFIRp = fir;
        ippsFIRInitAlloc_32fc(&fir, taps, 31, null);
        t->TransFIRq = fir;

        // First-order DC blocker for the envelope detectors.
        float* dcTaps = stackalloc float[] { 1f, -1f, 1f, -0.995f };
        IIRState_32f* iir;
        ippsIIRInitAlloc_32f(&iir, dcTaps, 1, null);
        t->HighpassFilter.pState = iir;
        t->pstRXDCBlockingHPFState = t->pstRXDCBlockingHPFState2 = iir;

        t->AudioOutputScale = 32767f;
        t->AF_Output_Ampl = 1f;
        InitNco(t, &t->NCO, 0f);
        t->Agc.On = true;
        SetAgcTimeConstants(t, 0.001f, 1f, 0.005f, 2f, 0.01f, 4f);
        SetDefaultAgcParams(t);
        SetAgcDesiredAmplitude(t, 0.25f);
        t->Agc.Gain = ManualGain(50f);
        InitAudioLimiter(t);
        ResetAudioLimiter(t);
        t->ECNSR_ThresholdLevelProc = -140f;
        t->AuxFilterPar1 = 16f;
        t->AuxFilterPar2 = 0.001f;
        t->PeakFilterPar1 = 1f;
        t->PeakFilterPar2 = 0.01f;
        t->SyncBitCounter = 1;
        SetDeEmphasis(t, 0);

        // WB FM: mono and 38 kHz responses for the MPX convolution; 6 kHz to 48 kHz
        // interpolation filter (gain 8 for the zeros SampleUp inserts) for CW NW.
        InitFftTables(t);
        ippsCopy_32fc((Ipp32fc*)t->FMFilterSpectrumBase, t->ConvResponse1, 16384);
        ippsCopy_32fc((Ipp32fc*)t->FMFilterSpectrum38k, t->ConvResponse2, 16384);
        FillBlackmanHarrisWindow(t, t->RXFIRWindow, 1024);
        BuildSincFilter(t, 0.125f, t->RXFIRWindow, t->RXFIRImpulse, 1024);
        ippsZero_32f(t->AudioFilterPacked, 4096);
        for (int i = 0; i < 1024; i++)
            t->AudioFilterPacked[i] = 4f * t->RXFIRImpulse[i];
        ippsFFTFwd_RToPack_32f_I(t->AudioFilterPacked, t->pstRXFFTSpec_N, t->pstRXFFTInitBuffer);
        DesignBandpassFilter(t, 0, 24000);
        UpdateAudioResponse(t);

        if (DrmPermitted)
        {
            InitDrm(t);
            t->DrmDll.isLoaded = (byte)(t->DrmDll.lpDrmCdLibInit == 0 ? 1 : 0);
        }

        t->BandWidthSet = 6000;
        t->SsbBandwidthSet = 100;
        SetDemodulator(t, 5);
        SetCwFrequencies(t, 800, 800);
        SetRttyBfoFrequency(t, 2125);
        SetSsbStartFrequency(t, 100);
        SetPllParam(t, 0, 1000, 1);
        return t;
    }

    private static void LowpassTaps(Ipp32fc* taps, int len, double cutoff)
    {
        double* h = stackalloc double[len];
        ippsFIRGenLowpass_64f(cutoff, h, len, IppWinType.ippWinBlackman, IppBool.ippTrue);
        for (int i = 0; i < len; i++)
        {
            taps[i].re = (float)h[i];
            taps[i].im = 0f;
        }
    }

    /// <summary>AGC-off gain: 0..100 % is -20..+60 dB.</summary>
    internal static float ManualGain(float Percent)
    {
        return (float)Math.Pow(10.0, (Percent * 0.8 - 20.0) / 20.0);
    }

    /// <summary>
    /// Prepares the mode before the decimation is configured: the ConfigureDecimation path, the rate the
    /// band-pass runs at, the bandwidth normalised to it, and the SSB filter start.
    /// </summary>
    internal static void SetModeRates(Receiver* InputData, int SsbBandwidthSet)
    {
        InputData->DspModeSelected = DspModeOfMode[InputData->DemodulatorType];
        InputData->SampleRateFMMPX = InputData->DspModeSelected == modes.modeIQ ? 192000f : InputData->DspModeSelected == modes.modeWAMdsa ? 6000f : 48000f;
        InputData->BandWidthNormSet = Math.Min((float)InputData->BandWidthSet / InputData->SampleRateFMMPX, 1f);
        InputData->SsbBandwidthSet = SsbBandwidthSet;
        InputData->SsbBandwidthNorm = (float)SsbBandwidthSet / 48000f;
    }

    /// <summary>Sets the demodulation mode (0..14) and rebuilds everything that depends on it.</summary>
    internal static void SetDemodulator(Receiver* InputData, int Mode)
    {
        InputData->DemodulatorType = Mode;
        InputData->AccumCount = 0;
        ippsZero_32fc(InputData->OverlapOld, 4096);
        ippsZero_32f(InputData->FilterOverlapHistory, 2048);
        ippsZero_32f(InputData->WbfmHistory, 4096);
        SetSampleRate(InputData, InputData->SampleRate);
        SetTuning(InputData, InputData->InFreq);
        if (Mode <= 2 || Mode == 13)
        {
            SetCwResonator(InputData);
            SetCwShiftResonator(InputData);
            SetCwNarrowResonator(InputData);
        }
        if (Mode == 9 || Mode == 14)
            SetPllParam(InputData, InputData->PllUseAfc ? 1 : 0, InputData->PllLockBw, InputData->PllSpeed);
    }

    /// <summary>
    /// Tunes the receiver DeltaFreq Hz from the LO. CW, DRM and RTTY place the signal at their
    /// BFO (12 kHz for DRM) inside the band-pass. The carrier loop starts again from here.
    /// </summary>
    internal static void SetTuning(Receiver* t, int DeltaFreq)
    {
        int offset = 0;
        switch (t->DemodulatorType)
        {
            case 0:
            case 13:
                offset = t->CwBfoFrequency;
                break;
            case 7:
                offset = 12000;
                break;
            case 11:
                offset = t->RttyBfoFrequency;
                break;
        }
        t->InFreq = DeltaFreq;
        t->IFCentreFreq = (float)((double)(DeltaFreq - offset) / t->SampleRate);
        t->FreqCorrectionScale = t->SampleRate;
        t->FreqCorrectionNorm = t->IFCentreFreq;
        t->FreqCorrectionHz = DeltaFreq - offset;
        t->PllTheta = t->PllOmega = 0f;
        SetNcoFrequency(t, &t->NCO, t->IFCentreFreq);
    }

    /// <summary>
    /// Overlap-save step: the FFT of the buffer times the filter's spectrum, back to time. The
    /// whole FFT-size result goes to OutputDataSamples; its valid part starts at the overlap.
    /// </summary>
    internal static void FilterOverlapSave(Receiver* t, Ipp32fc* FftBuffer, Ipp32fc* FreqDomainFilter, Ipp32fc* OutputDataSamples)
    {
        ippsFFTFwd_CToC_32fc(FftBuffer, OutputDataSamples, t->pstSelectedFFTSpec, t->pSelectedFFTWorkBuffer);
        ippsMul_32fc_I(FreqDomainFilter, OutputDataSamples, t->DspSelectedFFTSize);
        ippsFFTInv_CToC_32fc_I(OutputDataSamples, t->pstSelectedFFTSpec, t->pSelectedFFTWorkBuffer);
    }

    /// <summary>
    /// Runs one block of channel IQ through the receiver. Decimated samples gather until a frame
    /// of the mode's length is there; each frame gives 3072 samples of 48 kHz audio, written to
    /// chunk *AudioDataChunkIdx, which then advances.
    /// </summary>
    internal static void ReceiverCoreProcess_CplxInput(Receiver* InputData, Ipp32fc* CplxInput, int* AudioDataChunkIdx)
    {
        Receiver* t = InputData;
        MixWithOscillator(t, CplxInput, t->MixOut);
        t->Hilbert192In = HalfBandStage(t, t->DemodHilbertDecimationStep);
        t->Bb48In = HalfBandStage(t, t->DemodbbDecimationStep);
        RunDecimationFilterBank(t, t->MixOut, t->DecimOut, t->Out48k, t->Out192k, BlockLength);
        t->Out48kCount = t->DemodbbDecimationSamples;
        t->Out192kCount = t->DemodHilbertDecimationSamples;
        ippsCopy_32fc(t->DecimOut, t->FrameAccum + t->AccumCount, t->DspAudioDecimationSamples);
        t->AccumCount += t->DspAudioDecimationSamples;
        int frame = t->DspNewDataBufferSize;
        while (t->AccumCount >= frame)
        {
            ProcessReceiverFrame(t, t->FrameAccum, AudioDataChunkIdx);
            t->AccumCount -= frame;
            ippsMove_32fc(t->FrameAccum + frame, t->FrameAccum, t->AccumCount);
        }
    }

    /// <summary>The filter-bank buffer that holds the input decimated by Step (2^k).</summary>
    private static Ipp32fc* HalfBandStage(Receiver* t, int Step)
    {
        int k = 0;
        while (Step > 1)
        {
            Step >>= 1;
            k++;
        }
        return k == 0 ? t->MixOut : (&t->HalfBand1)[k - 1];
    }

    private static void ProcessReceiverFrame(Receiver* t, Ipp32fc* Frame, int* AudioDataChunkIdx)
    {
        int mode = t->DemodulatorType;
        int len = t->DspNewDataBufferSize;
        Ipp32fc* y = t->FrameOut + t->DspSelectedOverlapSamples;
        Ipp32fc* yLsb = t->FrameOutLsb + t->DspSelectedOverlapSamples;
        ProcessFrame(t, Frame, t->FrameOut, t->FrameOutLsb);

        // The demodulator window's IF spectrum, before (type 0) or after the band-pass.
        if (t->IFPlotSpectrumType == 0)
            AppendDemodInput(t, Frame);
        else
            AppendEcssSamples(t, t->FrameOut, t->FrameOutLsb);
        while (t->IFPlotSpectrumBufferInUse == 1)
            Sleep(1);
        t->IFPlotSpectrumBufferInUse = 1;
        ippsCopy_32fc(t->DemodInputBuffer, (Ipp32fc*)t->IFPlotSpectrumBuffer, 16384);
        t->IFPlotSpectrumBufferInUse = 0;

        // S-meter: power in the pass band, in dBm; squelch opens above its threshold.
        double power = 0;
        Ipp32fc* band = mode == 14 && t->DspECSSSideband == 0 ? yLsb : y;
        for (int i = 0; i < len; i++)
            power += band[i].re * band[i].re + band[i].im * band[i].im;
        t->SmeterDbm = (float)(10.0 * Math.Log10(power / len + 1e-20)) + LevelCalibrationDb();
        t->TimeDomNoizeSupprOn = t->SmeterDbm >= t->ECNSR_ThresholdLevelProc ? 1 : 0;

        if (mode <= 2 || mode == 13)
            ApplyDemodIirFilter(t, y, mode);
        if (mode == 9 || mode == 14)
            TrackCarrier(t, Frame, y, yLsb, len);
        if (mode == 7)
            DemodulateDrm(t, y, len);
        else
            DemodulateByMode(t, y, yLsb, t->StereoOut, (int)t->DspModeSelected);
        FillAudioChunk(t, t->StereoOut, AudioDataChunkIdx);
    }

    /// <summary>
    /// Carrier loop for SYNC AM and ECSS: the carrier, taken out of the frame by the loop filter
    /// (as delayed as the band-pass output), sets the phase that turns the signal so its carrier
    /// lies on the real axis; the frequency the loop finds moves the oscillator, which
    /// GET_PLL_FREQ reports.
    /// </summary>
    private static void TrackCarrier(Receiver* t, Ipp32fc* Frame, Ipp32fc* y, Ipp32fc* yLsb, int len)
    {
        ApplyFrequencyFilter(t, Frame, t->PllUseAfc ? (Ipp32fc*)t->AfcFreqDomainFilter : (Ipp32fc*)t->PllFreqDomainFilter, t->PllOut);
        Ipp32fc* carrier = t->PllOut + t->DspSelectedOverlapSamples;
        double theta = t->PllTheta, omega = t->PllOmega;
        double range = Math.PI * t->PllLockBw / t->DspSelectedSampleRate;
        for (int i = 0; i < len; i++)
        {
            double c = Math.Cos(theta), s = Math.Sin(theta);
            double cr = carrier[i].re * c + carrier[i].im * s, ci = carrier[i].im * c - carrier[i].re * s;
            double err = cr * cr + ci * ci > 1e-16 ? Math.Atan2(ci, cr) : 0;
            Rotate(&y[i], c, s);
            if (t->DemodulatorType == 14)
                Rotate(&yLsb[i], c, s);
            omega = Math.Max(-range, Math.Min(range, omega + t->PllBeta * err));
            theta += omega + t->PllAlpha * err;
        }
        t->PllTheta = (float)Math.IEEERemainder(theta, 2 * Math.PI);
        double hz = omega / (2 * Math.PI) * t->DspSelectedSampleRate;
        if (Math.Abs(hz) >= 0.5)
        {
            ApplyFrequencyCorrection(t, (float)hz);
            omega = 0;
        }
        t->PllOmega = (float)omega;
    }

    private static void Rotate(Ipp32fc* x, double c, double s)
    {
        float re = x->re;
        x->re = (float)(re * c + x->im * s);
        x->im = (float)(x->im * c - re * s);
    }

    /// <summary>Loop speed 0..2 gives a loop bandwidth of 5, 20 or 60 Hz.</summary>
    internal static void SetPllParam(Receiver* t, int LockType, int LockBw, int Speed)
    {
        t->PllLockBw = Math.Max(LockBw, 10);
        t->PllSpeed = Speed;
        t->PllUseAfc = LockType != 0;
        double wn = 2 * Math.PI * (Speed <= 0 ? 5 : Speed == 1 ? 20 : 60) / 48000.0;
        t->PllAlpha = (float)(1.414 * wn);
        t->PllBeta = (float)(wn * wn);
        if (t->PllUseAfc)
            UpdateAfcLoopFilter(t);
        else
            UpdatePllLoopFilter(t, t->PllLockBw / 48000f);
    }

    /// <summary>
    /// AGC and AGC-off gain: an envelope follower with the attack and decay of the AGC type sets
    /// the gain that brings the audio to the desired amplitude, up to the threshold's maximum
    /// gain (0..100 dB); with the AGC off the manual gain applies. Clipping marks saturation.
    /// </summary>
    internal static void UpdateLoudnessAGC(Receiver* t, float* AudioDataSamples)
    {
        float env = t->AgcEnv, attack = t->Agc.AttackLambda, decay = t->Agc.DecayLambda;
        float maxGain = (float)Math.Pow(10.0, t->AgcThreshold * 100.0 / 20.0);
        int clipped = 0;
        for (int i = 0; i < 3072; i++)
        {
            float x = AudioDataSamples[i], a = Math.Abs(x);
            env = IIR1TwoSided(env, a, attack, decay);
            float gain = t->Agc.On ? Math.Min(t->AgcDesAvgAmpl / Math.Max(env, 1e-12f), maxGain) : t->Agc.Gain;
            x *= gain;
            if (Math.Abs(x) > 1f)
            {
                x = Math.Sign(x);
                clipped = 1;
            }
            AudioDataSamples[i] = x;
        }
        t->AgcEnv = env;
        t->ActMaxLinDemodVal = env;
        t->Agc.Clipping = clipped;
    }

    /// <summary>
    /// After the AGC: DC removal, the LMS denoiser (keeps what the delayed signal predicts) and
    /// auto-notch (removes it), the squelch and the output amplitude.
    /// </summary>
    internal static void PostProcessAudio(Receiver* t, float* AudioDataSamples)
    {
        bool open = IsSquelchOpen(t);
        for (int i = 0; i < 3072; i++)
        {
            float x = AudioDataSamples[i];
            float dc = x - t->DcIn + 0.999f * t->DcOut;
            t->DcIn = x;
            t->DcOut = dc;
            x = dc;
            if (t->AuxFilterOn)
                x = Lms(t->NrTaps, t->NrDly, &t->NrIdx, t->NrHist, &t->NrHistIdx, (int)t->AuxFilterPar1, t->AuxFilterPar2, x, false);
            if (t->PeakFilterOn)
                x = Lms(t->AnTaps, t->AnDly, &t->AnIdx, t->AnHist, &t->AnHistIdx, (int)t->PeakFilterPar1, t->PeakFilterPar2, x, true);
            AudioDataSamples[i] = open ? x * t->AF_Output_Ampl : 0f;
        }
    }

    private static float Lms(float* taps, float* dly, int* idx, float* hist, int* histIdx, int delay, float mu, float x, bool notch)
    {
        delay = Math.Max(1, Math.Min(delay, 63));
        float delayed = hist[(*histIdx - delay + 64) & 63];
        hist[*histIdx] = x;
        *histIdx = (*histIdx + 1) & 63;
        float predicted;
        ippsFIRLMSOne_Direct_32f(delayed, x, &predicted, taps, 32, mu, dly, idx);
        return notch ? x - predicted : predicted;
    }

    /// <summary>
    /// Module1.Demodulation's case 6, which is FM here: frequency discriminator (5 kHz deviation is full
    /// scale), squelch and output amplitude; FM needs no AGC.
    /// </summary>
    internal static void DemodulateCw(Receiver* t, Ipp32fc* ModulatedBuffer, float* DemodulatedBuffer)
    {
        Discriminate(t, ModulatedBuffer, DemodulatedBuffer, t->DspNewDataBufferSize, (float)(2 * Math.PI * 5000 / 48000.0));
        bool open = IsSquelchOpen(t);
        for (int i = 0; i < t->DspNewDataBufferSize; i++)
            DemodulatedBuffer[i] = open ? DemodulatedBuffer[i] * t->AF_Output_Ampl : 0f;
    }

    private static void Discriminate(Receiver* t, Ipp32fc* x, float* output, int len, float FullScale)
    {
        Ipp32fc last = t->FmLast;
        for (int i = 0; i < len; i++)
        {
            float re = x[i].re * last.re + x[i].im * last.im, im = x[i].im * last.re - x[i].re * last.im;
            output[i] = (float)Math.Atan2(im, re) / FullScale;
            last = x[i];
        }
        t->FmLast = last;
    }

    /// <summary>
    /// Module1.Demodulation's case 8, which is WB FM here: discriminator on the 192 kHz signal (75 kHz
    /// deviation is full scale), then the MPX through the mono and 38 kHz filters. The 19 kHz
    /// pilot, when present, gives the reference that turns the 38 kHz band into L-R (unless mono
    /// is forced) and the 57 kHz one into RDS. De-emphasis, squelch and output amplitude follow;
    /// every fourth sample makes the 48 kHz stereo output.
    /// </summary>
    internal static void OutputIqSamples(Receiver* t, Ipp32fc* InputCplxBaseBandData, Ipp32fc* OutputStereoAudio)
    {
        float* mpx = t->RXDemodulatedData;
        Discriminate(t, InputCplxBaseBandData, mpx, BlockLength, (float)(2 * Math.PI * 75000 / 192000.0));
        ShiftLargeOverlap(t, mpx, t->WbfmFft, t->WbfmHistory);
        ApplyFftConvolution(t, t->WbfmFft);
        Ipp32fc* pilot = t->ConvInput;
        ippsMul_32fc(t->ConvSpectrum, (Ipp32fc*)t->FMFilterSpectrum19k, pilot, 16384);
        ippsFFTInv_CToC_32fc_I(pilot, t->pstFFTSpec0, t->pFFTWorkBuffer0);
        double level = 0;
        for (int i = 4096; i < 16384; i++)
            level += Math.Sqrt(pilot[i].re * pilot[i].re + pilot[i].im * pilot[i].im);
        t->PilotLevel = (float)(level / BlockLength);
        t->FMMPXSigDetected = t->PilotLevel > 0.03f ? 1 : 0;
        bool stereo = t->FMMPXSigDetected == 1 && !t->FMMPXMonoDecodingOn;
        bool open = IsSquelchOpen(t);
        for (int n = 0; n < 3072; n++)
        {
            int i = 4096 + 4 * n;
            float m = t->ConvOutput1[i].re, s = 0f;
            if (stereo)
            {
                double a = Math.Atan2(pilot[i].im, pilot[i].re) * 2;
                s = (float)(t->ConvOutput2[i].re * Math.Cos(a) + t->ConvOutput2[i].im * Math.Sin(a));
            }
            t->DeempL += t->DeempAlpha * ((m + s) * 0.5f - t->DeempL);
            t->DeempR += t->DeempAlpha * ((m - s) * 0.5f - t->DeempR);
            OutputStereoAudio[n].re = open ? t->DeempL * t->AF_Output_Ampl : 0f;
            OutputStereoAudio[n].im = open ? t->DeempR * t->AF_Output_Ampl : 0f;
        }
        if (t->FMMPXRdsDecodingOn && t->FMMPXSigDetected == 1)
        {
            ippsMul_32fc(t->ConvSpectrum, (Ipp32fc*)t->FMFilterSpectrum57k, t->ConvOutput1, 16384);
            ippsFFTInv_CToC_32fc_I(t->ConvOutput1, t->pstFFTSpec0, t->pFFTWorkBuffer0);
            DecodeRds(t, t->ConvOutput1 + 4096, pilot + 4096);
        }
    }

    /// <summary>De-emphasis 0: 50 us, 1: 75 us, other: off.</summary>
    internal static void SetDeEmphasis(Receiver* t, int Type)
    {
        t->DeempAlpha = Type == 0 || Type == 1 ? (float)(1.0 - Math.Exp(-1.0 / ((Type == 0 ? 50e-6 : 75e-6) * 48000.0))) : 1f;
    }

    /// <summary>
    /// RDS: the 57 kHz band turned to base band by the pilot's third harmonic, decimated to
    /// 12 kHz, its BPSK axis found by squaring; a biphase matched filter at 1187.5 bit/s with an
    /// early/late clock gives the bits, differentially decoded into the block sync.
    /// </summary>
    private static void DecodeRds(Receiver* t, Ipp32fc* Rds, Ipp32fc* Pilot)
    {
        double sumRe = 0, sumIm = 0;
        double c0 = Math.Cos(t->RdsAngle), s0 = Math.Sin(t->RdsAngle);
        for (int i = 0; i < BlockLength; i++)
        {
            double a = -3 * Math.Atan2(Pilot[i].im, Pilot[i].re);
            double re = Rds[i].re * Math.Cos(a) - Rds[i].im * Math.Sin(a), im = Rds[i].re * Math.Sin(a) + Rds[i].im * Math.Cos(a);
            t->RdsSumRe += (float)re;
            t->RdsSumIm += (float)im;
            if (++t->RdsDecim < 16)
                continue;
            float xr = t->RdsSumRe / 16, xi = t->RdsSumIm / 16;
            t->RdsSumRe = t->RdsSumIm = 0f;
            t->RdsDecim = 0;
            sumRe += xr * xr - xi * xi;
            sumIm += 2 * xr * xi;
            float* h = t->RdsHist;
            for (int k = 0; k < 30; k++)
                h[k] = h[k + 2];
            h[30] = (float)(xr * c0 + xi * s0);
            h[31] = (float)(xi * c0 - xr * s0);
            t->RdsClock += 1187.5f / 12000f;
            if (t->RdsClock < 1f)
                continue;
            t->RdsClock -= 1f;
            // Every bit has a transition in its middle: on time the matched filter is always
            // large, half a bit off only when two symbols repeat. Whichever averages larger wins.
            float onTime = Biphase(h, 14), early = Biphase(h, 13), late = Biphase(h, 15);
            t->RdsOnLevel += 0.05f * (Math.Abs(onTime) - t->RdsOnLevel);
            t->RdsHalfLevel += 0.05f * (Math.Abs(Biphase(h, 9)) - t->RdsHalfLevel);
            if (t->RdsHalfLevel > 1.2f * t->RdsOnLevel)
            {
                t->RdsClock -= 0.5f;
                t->RdsHalfLevel = t->RdsOnLevel;
            }
            t->RdsClock -= 0.02f * Math.Sign(Math.Abs(late) - Math.Abs(early));
            if (t->RdsConstellationBufferInUse == 0)
            {
                t->RdsConstellation[2 * t->RdsPointIdx] = onTime;
                t->RdsConstellation[2 * t->RdsPointIdx + 1] = Biphase(h + 1, 14);
                t->RdsPointIdx = (t->RdsPointIdx + 1) % 150;
            }
            PushSyncBit(t, SetDiffEncBitChanged(t, (byte)(onTime > 0f ? 1 : 0)));
        }
        t->RdsAngle = (float)(0.5 * Math.Atan2(sumIm, sumRe));
    }

    /// <summary>First half minus second half of the bit ending at complex sample End (real parts).</summary>
    private static float Biphase(float* h, int End)
    {
        float v = 0f;
        for (int k = 0; k < 10; k++)
            v += (k < 5 ? 1f : -1f) * h[2 * (End - 9 + k)];
        return v;
    }

    private static int[] syndromeRows;

    /// <summary>
    /// RDS syndrome of a 26-bit block: its remainder by g(x) = x^10+x^8+x^7+x^5+x^4+x^3+1,
    /// multiplied by x^325, so a block carrying offset word A, B, C, C' or D gives 984, 980, 604,
    /// 972 or 600.
    /// </summary>
    internal static int RdsSyndrome(Receiver* t, uint Block)
    {
        if (syndromeRows == null)
        {
            var rows = new int[10];
            for (int i = 0; i < 10; i++)
            {
                long r = 1L << i;
                for (int k = 0; k < 325; k++)
                    r = PolyMod(r << 1);
                rows[i] = (int)r;
            }
            syndromeRows = rows;
        }
        int remainder = PolyMod(Block), syndrome = 0;
        for (int i = 0; i < 10; i++)
            if ((remainder >> i & 1) != 0)
                syndrome ^= syndromeRows[i];
        return syndrome;
    }

    private static int PolyMod(long v)
    {
        for (int b = 40; b >= 10; b--)
            if ((v >> b & 1) != 0)
                v ^= 0x5B9L << (b - 10);
        return (int)v;
    }

    /// <summary>
    /// A group is in the four sync words: PI from block A, the programme service name from
    /// groups 0A/0B, the radio text from groups 2A/2B.
    /// </summary>
    internal static void DecodeRdsGroup(Receiver* t)
    {
        int b = t->SyncWord1 >> 10 & 0xFFFF, c = t->SyncWord2 >> 10 & 0xFFFF, d = t->SyncWord3 >> 10 & 0xFFFF;
        t->RdsPI = (ushort)(t->SyncWord0 >> 10 & 0xFFFF);
        int type = b >> 12;
        bool versionB = (b >> 11 & 1) != 0;
        if (type == 0)
        {
            t->RdsPS[(b & 3) * 2] = (byte)(d >> 8);
            t->RdsPS[(b & 3) * 2 + 1] = (byte)d;
        }
        else if (type == 2)
        {
            int at = versionB ? (b & 15) * 2 : (b & 15) * 4;
            if (!versionB)
            {
                t->RdsRT[at++] = (byte)(c >> 8);
                t->RdsRT[at++] = (byte)c;
            }
            t->RdsRT[at] = (byte)(d >> 8);
            t->RdsRT[at + 1] = (byte)d;
        }
    }

    /// <summary>
    /// DRM: the 12 kHz IF (real part of the band-pass output) goes to the decoder as 16-bit
    /// samples; the stereo audio it gives back, if any, is the output, else silence.
    /// </summary>
    private static void DemodulateDrm(Receiver* t, Ipp32fc* y, int len)
    {
        short* pcm = stackalloc short[len];
        for (int i = 0; i < len; i++)
            pcm[i] = (short)Math.Max(-32767f, Math.Min(32767f, y[i].re * 32767f));
        int frames = 0;
        if (t->DrmDll.isLoaded == 1)
        {
            tDrmCdLibStatus status;
            if (DrmCdLibProcess(&t->DrmDll.DrmControl, pcm, len, (DrmDecoder.DrmCdLibBuffer*)DrmDecoder.DrmCdLibBuffer.Shared, &frames, &status) == 0)
                t->DrmStatus = status;
        }
        short* audio = (short*)DrmDecoder.DrmCdLibBuffer.Shared;
        for (int i = 0; i < 3072; i++)
        {
            bool have = i < frames && IsSquelchOpen(t);
            t->StereoOut[i].re = have ? audio[2 * i] / 32768f * t->AF_Output_Ampl : 0f;
            t->StereoOut[i].im = have ? audio[2 * i + 1] / 32768f * t->AF_Output_Ampl : 0f;
        }
    }

    /// <summary>After a DRM restart: no service is known to be valid and no status holds.</summary>
    internal static void ResetDrmInfo(Receiver* InputData, DrmInfoState* DrmInfo)
    {
        for (int i = 0; i < 4; i++)
            DrmInfo->IsServiceValid[i] = 0;
        InputData->DrmStatus = default(tDrmCdLibStatus);
    }

    /// <summary>
    /// CW resonator (ConfigureCwResonator): one-pole complex resonator, pole radius CwResQval, at
    /// the tone's place in the band-pass output: SetCwResonator for CW (BFO), SetCwShiftResonator
    /// for CW SH+/- (the shift), SetCwNarrowResonator for CW NW (BFO at 6 kHz).
    /// ApplyDemodIirFilter runs it while the resonator is on.
    /// </summary>
    internal static void SetCwResonator(Receiver* InputData)
    {
        InputData->DemodIirEnabled = (byte)(InputData->CwResOn ? 1 : 0);
        SetResonator(&InputData->DemodIirStateMode0, InputData->CwBfoFrequencyNorm, InputData->CwResQval, 1);
    }

    internal static void SetCwShiftResonator(Receiver* InputData)
    {
        float shift = InputData->DemodulatorType == 2 ? -InputData->CwShDeltaFrequencyNorm : InputData->CwShDeltaFrequencyNorm;
        SetResonator(&InputData->DemodIirStateSideband, shift, InputData->CwResQval, 1);
    }

    internal static void SetCwNarrowResonator(Receiver* InputData)
    {
        SetResonator(&InputData->DemodIirStateMode13, InputData->CwBfoFrequencyNormSmall, InputData->CwResQval, 1);
    }

    /// <summary>ConfigureCwResonatorAlt's designs: the same three places, two poles each.</summary>
    internal static void SetCwResonatorAlt(Receiver* InputData)
    {
        InputData->DemodIirEnabled = (byte)(InputData->CwResOn ? 1 : 0);
        SetResonator(&InputData->DemodIirStateMode0, InputData->CwBfoFrequencyNorm, InputData->CwResQval, 2);
    }

    internal static void SetCwShiftResonatorAlt(Receiver* InputData)
    {
        float shift = InputData->DemodulatorType == 2 ? -InputData->CwShDeltaFrequencyNorm : InputData->CwShDeltaFrequencyNorm;
        SetResonator(&InputData->DemodIirStateSideband, shift, InputData->CwResQval, 2);
    }

    internal static void SetCwNarrowResonatorAlt(Receiver* InputData)
    {
        SetResonator(&InputData->DemodIirStateMode13, InputData->CwBfoFrequencyNormSmall, InputData->CwResQval, 2);
    }

    /// <summary>
    /// (1-r)^n / (1 - r e^jw z^-1)^n, n = Order: unity gain at w, narrower as r nears 1. The state
    /// is always second order (one pole has zero second taps), allocated once and retuned after,
    /// so the demodulation thread never meets a freed state.
    /// </summary>
    private static void SetResonator(IIRState_32fc** State, float NormFrequency, float r, int Order)
    {
        Ipp32fc* taps = stackalloc Ipp32fc[6];
        double w = 2 * Math.PI * NormFrequency;
        taps[0].re = (float)Math.Pow(1 - r, Order);
        taps[3].re = 1f;
        taps[4].re = (float)(-Order * r * Math.Cos(w));
        taps[4].im = (float)(-Order * r * Math.Sin(w));
        if (Order == 2)
        {
            taps[5].re = (float)(r * r * Math.Cos(2 * w));
            taps[5].im = (float)(r * r * Math.Sin(2 * w));
        }
        if (*State == null)
        {
            IIRState_32fc* state;
            ippsIIRInitAlloc_32fc(&state, taps, 2, null);
            *State = state;
        }
        else
            ippsIIRSetTaps_32fc(taps, *State);
    }

    /// <summary>The DRM decoder is one library instance: the first receiver that gets it keeps it.</summary>
    internal static bool DrmDecoderInUse;

    internal static void ReleaseDrmDecoder(Receiver* r)
    {
        if (r != null && r->DrmDll.isLoaded == 1)
            DrmDecoderInUse = false;
    }

    /// <summary>
    /// ECSS with both sidebands (command 138): the lower filter gets its own width, designed as
    /// UpdateBandPassFilter designs it.
    /// </summary>
    internal static void SetEcssLowerFilter(Receiver* t, int BandWidth)
    {
        int taps = t->DspSelectedOverlapSamples;
        float norm = Math.Min(BandWidth / t->SampleRateFMMPX, 1f);
        double omega = 2 * Math.PI * (-0.5 * norm - t->SsbBandwidthNorm);
        FillBlackmanHarrisWindow(t, t->FilterWindow, taps);
        BuildSincFilter(t, norm, t->FilterWindow, t->FilterTaps, taps);
        while (t->FilterBusy == 1)
            Sleep(1);
        t->FilterBusy = 1;
        ippsZero_32fc(t->BandPassFilterLsb, t->DspSelectedFFTSize);
        for (int n = 0; n < taps; n++)
        {
            t->BandPassFilterLsb[n].re = (float)(Math.Cos(n * omega) * t->FilterTaps[n] * 0.5);
            t->BandPassFilterLsb[n].im = (float)(Math.Sin(n * omega) * t->FilterTaps[n] * 0.5);
        }
        ippsFFTFwd_CToC_32fc_I(t->BandPassFilterLsb, t->pstSelectedFFTSpec, t->pSelectedFFTWorkBuffer);
        t->FilterBusy = 0;
    }

    /// <summary>
    /// The audio filter's response (DesignBandpassFilter's, packed) times the equalizer: ten
    /// bands an octave apart from 31.25 Hz, gains in dB interpolated over log frequency.
    /// </summary>
    internal static void UpdateAudioResponse(Receiver* t)
    {
        float* response = t->RXFIRResponse;
        ippsCopy_32f(t->NotchFilterSpectrum, response, 4096);
        if (!t->EqOn)
            return;
        for (int k = 1; k <= 2048; k++)
        {
            double band = Math.Log(k * 48000.0 / 4096 / 31.25, 2);
            int lo = (int)Math.Max(0, Math.Min(8, Math.Floor(band)));
            double frac = Math.Max(0, Math.Min(1, band - lo));
            float gain = (float)Math.Pow(10, (t->EqGainDb[lo] * (1 - frac) + t->EqGainDb[lo + 1] * frac) / 20);
            if (k == 2048)
                response[4095] *= gain;
            else
            {
                response[2 * k - 1] *= gain;
                response[2 * k] *= gain;
            }
        }
        response[0] *= (float)Math.Pow(10, t->EqGainDb[0] / 20);
    }
}
