/*
 * Sets per-mode block sizes and decimation steps for a Receiver, then turns each block of complex
 * baseband into real audio and interleaves it into a stereo output. ConfigureDecimation fills the
 * sizes that the demodulators read, chiefly DspNewDataBufferSize, so it has to run before
 * DemodulateByMode after the mode or input rate changes. DemodulateByMode picks a demodulator that
 * writes into RXDemodulatedData. It then runs the gain, filter and output stages on that same
 * buffer in place. All state lives in the Receiver passed by pointer, including scratch buffers,
 * filter histories and FFT specs, so every call reads and changes that shared struct.
 */
using System;

unsafe partial class Module1
{
    internal static void ConfigureDecimation(Receiver* t)
    {
        // In each branch the new samples plus the overlap equal the FFT size: 384+3712 = 4096,
        // 12288+4096 = 16384 and 3072+1024 = 4096. The WAM branch's 384 samples become 3072 after
        // the upsample by 8 in DemodulateByMode.
        switch (t->DspModeSelected)
        {
            case modes.modeWAMdsa:
                t->pstSelectedFFTSpec = t->pstFFTSpec2;
                t->pSelectedFFTWorkBuffer = t->pFFTWorkBuffer2;
                t->DspSelectedFFTSize = 4096;
                t->DspSelectedOverlapSamples = 3712;
                t->DspNewDataBufferSize = 384;
                t->DspSelectedSampleRate = 6000;
                break;
            case modes.modeIQ:
                t->pstSelectedFFTSpec = t->pstFFTSpec0;
                t->pSelectedFFTWorkBuffer = t->pFFTWorkBuffer0;
                t->DspSelectedFFTSize = 16384;
                t->DspSelectedOverlapSamples = 4096;
                t->DspNewDataBufferSize = 12288;
                t->DspSelectedSampleRate = 192000;
                break;
            default:
                t->pstSelectedFFTSpec = t->pstFFTSpec1;
                t->pSelectedFFTWorkBuffer = t->pFFTWorkBuffer1;
                t->DspSelectedFFTSize = 4096;
                t->DspSelectedOverlapSamples = 1024;
                t->DspNewDataBufferSize = 3072;
                t->DspSelectedSampleRate = 48000;
                break;
        }
        // This is the input-to-selected rate ratio, truncated to an integer. For example, a 192000
        // input in the default branch gives 4, so DspAudioDecimationSamples = 12288/4 = 3072. An
        // input slower than the selected rate truncates to 0, and the branch below then stores 0
        // samples instead of dividing.
        t->DspAudioRatio = (Int32)((Double)t->DspSampleRateInput / t->DspSelectedSampleRate);
        if(t->DspAudioRatio != 0)
        {
            t->DspAudioDecimationSamples = 12288 / t->DspAudioRatio;
        }
        else
        {
            t->DspAudioDecimationSamples = 0;
        }

        // These are the steps down to 48000 and to 192000. A 768000 input gives a baseband step of
        // 16 (12288/16 = 768 samples) and a Hilbert step of 4 (12288/4 = 3072 samples).
        t->DemodbbDecimationStep = (Int32)(t->DspSampleRateInput / 48000.0);
        t->DemodbbDecimationSamples = 12288 / t->DemodbbDecimationStep;

        t->DemodHilbertDecimationStep = (Int32)(t->DspSampleRateInput / 192000.0);
        if(t->DemodHilbertDecimationStep != 0)
        {
            t->DemodHilbertDecimationSamples = 12288 / t->DemodHilbertDecimationStep;
        }
        else
        {
            t->DemodHilbertDecimationSamples = 0;
        }

        // When the audio ratio already equals the baseband step, the pointer is cleared. Otherwise
        // a step with no matching case leaves the pointer as it was.
        if(t->DspAudioRatio == t->DemodbbDecimationStep)
        {
            t->pRXDemodbbDecimateState = null;
        }
        else
        {
            switch (t->DemodbbDecimationStep)
            {
                case 4: t->pRXDemodbbDecimateState = &t->RXDecimateState4; break;
                case 8: t->pRXDemodbbDecimateState = &t->RXDecimateState8; break;
                case 16: t->pRXDemodbbDecimateState = &t->RXDecimateState16; break;
                case 32: t->pRXDemodbbDecimateState = &t->RXDecimateState32; break;
                case 64: t->pRXDemodbbDecimateState = &t->RXDecimateState64; break;
                case 128: t->pRXDemodbbDecimateState = &t->RXDecimateState128; break;
                default: break;
            }
        }

        // The Hilbert path uses the same selection, and a step of 1 gets no state. With a 768000
        // input in the default mode, the ratio of 16 differs from the step of 4, so
        // RXDecimateState4 is chosen. That is the same field the baseband path can point at.
        if (t->DspAudioRatio == t->DemodHilbertDecimationStep)
        {
            t->pRXDemodHilbertDecimateState = null;
        }
        else
        {
            switch (t->DemodHilbertDecimationStep)
            {
                case 1: t->pRXDemodHilbertDecimateState = null; break;
                case 2: t->pRXDemodHilbertDecimateState = &t->RXDecimateState2; break;
                case 4: t->pRXDemodHilbertDecimateState = &t->RXDecimateState4; break;
                case 8: t->pRXDemodHilbertDecimateState = &t->RXDecimateState8; break;
                case 16: t->pRXDemodHilbertDecimateState = &t->RXDecimateState16; break;
                case 32: t->pRXDemodHilbertDecimateState = &t->RXDecimateState32; break;
                default: break;
            }
        }

        ComputeSmoothingCoefficients(t);
    }



    /// <summary>
    /// Dispatches on the integer mode, which the trailing comments name. Each demodulating case
    /// fills RXDemodulatedData and ends with ippsRealToCplx_32f, passing that buffer as both the
    /// real and imaginary input, so every output pair carries the same sample on both channels.
    /// Modes 7 and 12 and unlisted values write nothing to OutputStereoAudio.
    /// </summary>
    internal static void DemodulateByMode(Receiver* t, Ipp32fc* InputCplxBaseBandData, Ipp32fc* InputCplxBaseBandDataEcssLSB, Ipp32fc* OutputStereoAudio, Int32 DemodulationMode)
    {


        switch (DemodulationMode)
        {
	        case 0: //demAM;
	        case 1: //demSAM;
	        case 3: //demDSB;
	        case 11: //demDRM;
                DemodulateSideband(t, InputCplxBaseBandData, t->RXDemodulatedData);
                UpdateLoudnessAGC(t, t->RXDemodulatedData);
                ApplyAgc(t, t->RXDemodulatedData);
                PostProcessAudio(t, t->RXDemodulatedData);
                ApplyFftFilter(t, t->RXDemodulatedData);
                ippsRealToCplx_32f(t->RXDemodulatedData, t->RXDemodulatedData, OutputStereoAudio, 3072);
                break;
	        case 2: //demLSB;
	        case 4: //demUSB;
                DemodulateOppositeSideband(t, InputCplxBaseBandData, t->RXDemodulatedData);
                UpdateLoudnessAGC(t, t->RXDemodulatedData);
                ApplyAgc(t, t->RXDemodulatedData);
                PostProcessAudio(t, t->RXDemodulatedData);
                ApplyFftFilter(t, t->RXDemodulatedData);
                ippsRealToCplx_32f(t->RXDemodulatedData, t->RXDemodulatedData, OutputStereoAudio, 3072);
                break;
	        // Cases 5, 9 and 10 take the complex magnitude. Cases 5 and 9 run the DC-blocking IIR
	        // after the loudness update, while case 10 runs it before, with the separate state
	        // pstRXDCBlockingHPFState2.
	        case 5: //demFMFixed;
                DemodulateAmMagnitude(t, InputCplxBaseBandData, t->RXDemodulatedData);
                UpdateLoudnessAGC(t, t->RXDemodulatedData);
                ippsIIR_32f_I(t->RXDemodulatedData, 3072, t->pstRXDCBlockingHPFState);
                ApplyAgc(t, t->RXDemodulatedData);
                PostProcessAudio(t, t->RXDemodulatedData);
                ApplyFftFilter(t, t->RXDemodulatedData);
                ippsRealToCplx_32f(t->RXDemodulatedData, t->RXDemodulatedData, OutputStereoAudio, 3072);
                break;
	        // CW skips the loudness update and post-processing and goes straight from demodulation
	        // to AGC and filtering.
	        case 6: //demCWL;
                DemodulateCw(t, InputCplxBaseBandData, t->RXDemodulatedData);
                ApplyAgc(t, t->RXDemodulatedData);
                ApplyFftFilter(t, t->RXDemodulatedData);
                ippsRealToCplx_32f(t->RXDemodulatedData, t->RXDemodulatedData, OutputStereoAudio, 3072);
                break;
	        case 7: //demRAW;
                break;
	        // IQ output bypasses the real-audio chain, and OutputIqSamples writes the output
	        // buffer itself.
	        case 8: //demIQ;
                OutputIqSamples(t, InputCplxBaseBandData, OutputStereoAudio);
                break;
	        case 9: //demNBFM;
                DemodulateAmMagnitude(t, InputCplxBaseBandData, t->RXDemodulatedData);
                UpdateLoudnessAGC(t, t->RXDemodulatedData);
                ippsIIR_32f_I(t->RXDemodulatedData, 3072, t->pstRXDCBlockingHPFState);
                ApplyAgc(t, t->RXDemodulatedData);
                PostProcessAudio(t, t->RXDemodulatedData);
                ApplyFftFilter(t, t->RXDemodulatedData);
                ippsRealToCplx_32f(t->RXDemodulatedData, t->RXDemodulatedData, OutputStereoAudio, 3072);
                break;
	        case 10: //demFMStereo;
                DemodulateAmMagnitude(t, InputCplxBaseBandData, t->RXDemodulatedData);
                ippsIIR_32f_I(t->RXDemodulatedData, 3072, t->pstRXDCBlockingHPFState2);
                UpdateLoudnessAGC(t, t->RXDemodulatedData);
                ApplyAgc(t, t->RXDemodulatedData);
                PostProcessAudio(t, t->RXDemodulatedData);
                ApplyFftFilter(t, t->RXDemodulatedData);
                ippsRealToCplx_32f(t->RXDemodulatedData, t->RXDemodulatedData, OutputStereoAudio, 3072);
                break;
	        case 12: //demMaximum;
                break;
	        // Demodulates 384 samples into the low-rate buffer, then upsamples by 8 to the 3072
	        // that the rest of the chain expects. DspWAMTimePtrInt and DspWAMTimePtrFrac are
	        // passed by address so the upsampler's phase carries into the next block.
	        case 13: //demWAMdsa;
                DemodulateSideband(t, InputCplxBaseBandData, t->RXDemodulatedDataLowRate);
                ippsSampleUp_32f(t->RXDemodulatedDataLowRate, 384, t->RXDemodulatedData, &t->DspWAMTimePtrInt, 8, &t->DspWAMTimePtrFrac);
                ConvolveOverlapSave(t, t->RXDemodulatedData);
                UpdateLoudnessAGC(t, t->RXDemodulatedData);
                ApplyAgc(t, t->RXDemodulatedData);
                PostProcessAudio(t, t->RXDemodulatedData);
                ApplyFftFilter(t, t->RXDemodulatedData);
                ippsRealToCplx_32f(t->RXDemodulatedData, t->RXDemodulatedData, OutputStereoAudio, 3072);
                break;
	        case 14: //demECSS;
                // The ECSS lower-sideband input feeds the opposite-sideband path, and value 2 sums
                // both results. Any other value leaves RXDemodulatedData holding whatever the
                // previous block left in it.
                switch (t->DspECSSSideband)
                {
                    case 0:
                        DemodulateOppositeSideband(t, InputCplxBaseBandDataEcssLSB, t->RXDemodulatedData);
                        break;
                    case 1:
                        DemodulateSideband(t, InputCplxBaseBandData, t->RXDemodulatedData);
                        break;
                    case 2:
                        DemodulateSideband(t, InputCplxBaseBandData, t->RXDemodulatedData2);
                        DemodulateOppositeSideband(t, InputCplxBaseBandDataEcssLSB, t->RXDemodulatedData3);
                        ippsAdd_32f(t->RXDemodulatedData2, t->RXDemodulatedData3, t->RXDemodulatedData, t->DspNewDataBufferSize);
                        break;
                }
                UpdateLoudnessAGC(t, t->RXDemodulatedData);
                ippsIIR_32f_I(t->RXDemodulatedData, 3072, t->pstRXDCBlockingHPFState);
                ApplyAgc(t, t->RXDemodulatedData);
                PostProcessAudio(t, t->RXDemodulatedData);
                ApplyFftFilter(t, t->RXDemodulatedData);
                ippsRealToCplx_32f(t->RXDemodulatedData, t->RXDemodulatedData, OutputStereoAudio, 3072);
                break;
            default:
                break;
        }
    }




    /// <summary>
    /// Keeps data only when the input type is 0, or 1 and not muted; every other state outputs
    /// zeros. The block is split into the shared Real0/Imag0 scratch arrays. ippsSub_32f subtracts
    /// its first source from its second, so each output is real minus imaginary: (re 0.2, im 0.5)
    /// gives -0.3.
    /// </summary>
    internal static void DemodulateSideband(Receiver* t, Ipp32fc* ModulatedBuffer, Single* DemodulatedBuffer)
    {
        if ((t->DspInputType == 0) || ((t->DspInputType == 1) && (t->DspInputMuted == 0)))
        {
            ippsCplxToReal_32fc(ModulatedBuffer, &t->RXModulatedDataReal0[0], &t->RXModulatedDataImag0[0], t->DspNewDataBufferSize);

            ippsSub_32f(&t->RXModulatedDataImag0[0], &t->RXModulatedDataReal0[0], DemodulatedBuffer, t->DspNewDataBufferSize);
        }
        else
        {
            ippsZero_32f(DemodulatedBuffer, t->DspNewDataBufferSize);
        }
    }


    /// <summary>
    /// Uses the same gate and scratch arrays as DemodulateSideband with the sources swapped, so
    /// each output is imaginary minus real. The same (0.2, 0.5) sample gives 0.3 here. In the ECSS
    /// both-sides case each call writes to its own buffer, so sharing the scratch arrays does not
    /// mix the results.
    /// </summary>
    internal static void DemodulateOppositeSideband(Receiver* t, Ipp32fc* ModulatedBuffer, Single* DemodulatedBuffer)
    {
        if ((t->DspInputType == 0) || ((t->DspInputType == 1) && (t->DspInputMuted == 0)))
        {
            ippsCplxToReal_32fc(ModulatedBuffer, &t->RXModulatedDataReal0[0], &t->RXModulatedDataImag0[0], t->DspNewDataBufferSize);

            ippsSub_32f(&t->RXModulatedDataReal0[0], &t->RXModulatedDataImag0[0], DemodulatedBuffer, t->DspNewDataBufferSize);
        }
        else
        {
            ippsZero_32f(DemodulatedBuffer, t->DspNewDataBufferSize);
        }
    }


    /// <summary>
    /// Outputs the envelope sqrt(re²+im²) of each sample, so (3, 4) gives 5. It uses the same input
    /// gate as the sideband demodulators.
    /// </summary>
    internal static void DemodulateAmMagnitude(Receiver* t, Ipp32fc* ModulatedBuffer, Single* DemodulatedBuffer)
    {

        if ((t->DspInputType == 0) || ((t->DspInputType == 1) && (t->DspInputMuted == 0)))
        {
            ippsMagnitude_32fc(ModulatedBuffer, DemodulatedBuffer, t->DspNewDataBufferSize);
        }
        else
        {
            ippsZero_32f(DemodulatedBuffer, t->DspNewDataBufferSize);
        }

    }


    /// <summary>
    /// Filters a fixed 3072 samples in place. The state argument carries the filter history between
    /// blocks, so each stream needs its own state.
    /// </summary>
    internal static void FilterAudioIir(Receiver* t, Single* AudioDataSamples, IIRState_32f* IIR2)
    {
        ippsIIR_32f_I(AudioDataSamples, 3072, IIR2);
    }


    /// <summary>
    /// Builds four frequency-domain filters with pstFFTSpec0, the spec that ConfigureDecimation
    /// pairs with a 16384-point FFT. Each 4096-tap windowed sinc is zero-padded and transformed in
    /// place. The first stays real and is halved. The other three are rotated by a complex
    /// exponential with a fixed per-sample phase step, which moves the passband away from zero.
    /// </summary>
    internal static void InitFftTables(Receiver* t)
    {
        Int32 i;
        Double phase;
        Single* pImpulse = t->FMFilterImpulse;

        FillBlackmanHarrisWindow(t, t->FMFilterWindow, 4096);
        BuildSincFilter(t, 0.16666667f, t->FMFilterWindow, pImpulse, 4096);

        // Clears all 16384 complex slots (32768 floats) so everything past tap 4096 is zero
        // padding.
        ippsZero_32fc((Ipp32fc*)t->FMFilterSpectrumBase, 16384);
        for (i = 0; i < 4096; i = i + 1)
        {
            t->FMFilterSpectrumBase[2 * i] = pImpulse[i] * 0.5f;
            t->FMFilterSpectrumBase[2 * i + 1] = 0.0f;
        }
        ippsFFTFwd_CToC_32fc_I((Ipp32fc*)t->FMFilterSpectrumBase, t->pstFFTSpec0, t->pFFTWorkBuffer0);

        ippsZero_32fc((Ipp32fc*)t->FMFilterSpectrum38k, 16384);
        for (i = 0; i < 4096; i = i + 1)
        {
            phase = i * 1.2435471578597301;
            // The phase is computed in Double, but cos and sin are rounded to Single before
            // multiplying the tap. This spectrum reuses the first impulse, while the next two
            // rebuild pImpulse with narrower cutoffs.
            t->FMFilterSpectrum38k[2 * i] = (Single)((Single)System.Math.Cos(phase) * pImpulse[i]);
            t->FMFilterSpectrum38k[2 * i + 1] = (Single)((Single)System.Math.Sin(phase) * pImpulse[i]);
        }
        ippsFFTFwd_CToC_32fc_I((Ipp32fc*)t->FMFilterSpectrum38k, t->pstFFTSpec0, t->pFFTWorkBuffer0);

        BuildSincFilter(t, 0.018229166f, t->FMFilterWindow, pImpulse, 4096);
        ippsZero_32fc((Ipp32fc*)t->FMFilterSpectrum57k, 16384);
        for (i = 0; i < 4096; i = i + 1)
        {
            phase = i * 1.8653206899762154;
            t->FMFilterSpectrum57k[2 * i] = (Single)((Single)System.Math.Cos(phase) * pImpulse[i]);
            t->FMFilterSpectrum57k[2 * i + 1] = (Single)((Single)System.Math.Sin(phase) * pImpulse[i]);
        }
        ippsFFTFwd_CToC_32fc_I((Ipp32fc*)t->FMFilterSpectrum57k, t->pstFFTSpec0, t->pFFTWorkBuffer0);

        BuildSincFilter(t, 0.00052083336f, t->FMFilterWindow, pImpulse, 4096);
        ippsZero_32fc((Ipp32fc*)t->FMFilterSpectrum19k, 16384);
        for (i = 0; i < 4096; i = i + 1)
        {
            phase = i * 0.6217735789298651;
            t->FMFilterSpectrum19k[2 * i] = (Single)((Single)System.Math.Cos(phase) * pImpulse[i]);
            t->FMFilterSpectrum19k[2 * i + 1] = (Single)((Single)System.Math.Sin(phase) * pImpulse[i]);
        }
        ippsFFTFwd_CToC_32fc_I((Ipp32fc*)t->FMFilterSpectrum19k, t->pstFFTSpec0, t->pFFTWorkBuffer0);
    }


    internal static void SetDefaultAgcParams(Receiver* t)
    {
        t->AgcGain = 1.0f;
        t->AgcThreshold = 0.703125f;
        t->AgcOffset = 0.0f;
    }


    internal static void SetAgcDesiredAmplitude(Receiver* t, Single AgcDesAvgAmpl)
    {
        t->AgcDesAvgAmpl = AgcDesAvgAmpl;
    }


    /// <summary>
    /// All processing runs only when BassBoost is set; otherwise the samples pass through
    /// unchanged. The LMS step size is RXBassBoostStep divided by RXBassBoostGain, so a step of
    /// 0.01 with a gain of 2 gives 0.005.
    /// </summary>
    internal static void ApplyAgc(Receiver* t, Single* AudioDataSamples)
    {

        Int32 sample;
        Single s;
        Single AmplDetected;
        Single BassBoostGain;
        Single BassBoostMu;

        BassBoostGain = t->RXBassBoostGain;
        BassBoostMu = (Single)((Double)t->RXBassBoostStep / t->RXBassBoostGain);

        if (t->BassBoost)
        {
            ippsCopy_32f(AudioDataSamples, t->RXBassBoostInput, 3072);

            for (sample = 0; sample < 3072; sample = sample + 1)
            {
                // Each sample is both the input and the reference of a 128-tap LMS filter. Its
                // taps, delay line and position persist in the Receiver across blocks.
                ippsFIRLMSOne_Direct_32f(t->RXBassBoostInput[sample], t->RXBassBoostInput[sample], &AudioDataSamples[sample], t->RXBassBoostFilter, 128, BassBoostMu, t->RXBassBoostDelay, &t->RXBassBoostDPos);
                // The gain scales this sample's output; the taps stay as the LMS adapts them.
                ippsMulC_32f_I(BassBoostGain, &AudioDataSamples[sample], 1);
            }

            for (sample = 0; sample < 3072; sample = sample + 1)
            {
                // Stores the sample in a 480-entry ring and advances the position. After the
                // advance, RXDCBlockPos points at the oldest entry, so the read at the end of this
                // iteration returns the sample from 480 samples earlier.
                t->RXDCBlock[t->RXDCBlockPos] = AudioDataSamples[sample];
                t->RXDCBlockPos = t->RXDCBlockPos + 1;
                if (t->RXDCBlockPos >= 480) t->RXDCBlockPos = 0;

                // Peak follower computing new = (old − s)·coef + s, with the attack coefficient
                // when the level rises and the release coefficient when it falls. For example, old
                // 0.5, s 1.0 and attack 0.9 give 0.55.
                s = System.Math.Abs(AudioDataSamples[sample]);
                AmplDetected = t->RXDetectorAmpl;
                if (s > AmplDetected)
                {
                    AmplDetected = (Single)(((Double)AmplDetected - s) * t->RXDetectorAttack + s);
                }
                else
                {
                    AmplDetected = (Single)(((Double)AmplDetected - s) * t->RXDetectorRelease + s);
                }
                t->RXDetectorAmpl = AmplDetected;
                // Only the stored level is floored at 0.1, which caps the gain at ten times
                // BassBoostHighAccent.
                if (AmplDetected < 0.1f) t->RXDetectorAmpl = 0.1f;

                // Scales the delayed sample by BassBoostHighAccent over the current peak, so the
                // gain reacts to a peak up to 480 samples before that peak reaches the output.
                AudioDataSamples[sample] = (Single)(t->RXDCBlock[t->RXDCBlockPos] * ((Double)t->BassBoostHighAccent / t->RXDetectorAmpl));
            }
        }

    }




    /// <summary>
    /// Designs a 1024-tap windowed-sinc low-pass with its cutoff taken relative to 48000, so 3000
    /// Hz gives 0.0625. It zero-pads the taps to 4096 and stores their packed real FFT in
    /// RXFFTBuffer0.
    /// </summary>
    internal static void DesignLowPassFilter(Receiver* t, Single FilterFreqStop)
    {
        Int32 i = 0;
        FillBlackmanHarrisWindow(t, t->RXFIRWindow, 1024);
        BuildSincFilter(t, FilterFreqStop / 48000.0f, t->RXFIRWindow, t->RXFIRImpulse, 1024);

        ippsZero_32f(t->RXFFTBuffer0, 4096);
        for (i = 0; i < 1024; i = i + 1)
        {
            // The cosine argument is multiplied by 0.0, so every factor is cos(0) = 1 and the taps
            // are copied unchanged.
            t->RXFFTBuffer0[i] = (Single)((Single)System.Math.Cos(i * 0.0f / 48000.0f * 2.0f * System.Math.PI) * t->RXFIRImpulse[i]);
        }
        ippsFFTFwd_RToPack_32f_I(t->RXFFTBuffer0, t->pstRXFFTSpec_N, t->pstRXFFTInitBuffer);
    }


    /// <summary>
    /// Overlap-save filter on a 3072-sample block with a 4096-point real FFT, where 1024 saved
    /// samples plus the 3072 new ones fill the transform. After the spectrum is multiplied by
    /// RXFIRResponse and inverted, the first 1024 outputs hold circular wrap-around and are
    /// dropped. The remaining 3072 overwrite the input.
    /// </summary>
    internal static void ApplyFftFilter(Receiver* t, Single* AudioDataSamples)
    {

        Int32 FilterInLength = 1024;
        Single* pOldSamples;
        Single* pNewSamples;
        Single* pSamples;

        pNewSamples = &AudioDataSamples[0];
        pOldSamples = &t->RXFilterState[0];
        pSamples = &t->RXFFTBuffer1[0] + FilterInLength;

        ippsCopy_32f(pOldSamples, t->RXFFTBuffer1, FilterInLength);
        ippsCopy_32f(pNewSamples, pSamples, 3072);
        // Saves new samples 2048 to 3071 as history, so new sample 2048 becomes position 0 of the
        // next call's buffer.
        ippsCopy_32f((pNewSamples + 2048), pOldSamples, FilterInLength);

        ippsFFTFwd_RToPack_32f(t->RXFFTBuffer1, &t->RXFFTBuffer3[0], t->pstRXFFTSpec_N, t->pstRXFFTInitBuffer);
        // Multiplies two Pack-format spectra bin by bin over 4096 points, so RXFIRResponse must
        // use the same Pack layout and FFT size.
        ippsMulPack_32f_I(&t->RXFIRResponse[0], &t->RXFFTBuffer3[0], 4096);
        ippsFFTInv_PackToR_32f(&t->RXFFTBuffer3[0], t->RXFFTBuffer1, t->pstRXFFTSpec_N, t->pstRXFFTInitBuffer);

        ippsCopy_32f(pSamples, pNewSamples, 3072);
        
    }

}
