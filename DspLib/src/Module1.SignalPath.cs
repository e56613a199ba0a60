/*
 * Signal-path helpers for a receiver whose state lives in one Receiver struct reached through a
 * raw pointer. Incoming samples are slid into a 16384-entry input ring or demodulator buffer, each
 * guarded by a one-byte busy flag. They are then filtered by FFT overlap-save or IIR stages,
 * corrected in frequency through the NCO, searched bit by bit for RDS groups, and levelled by a
 * look-ahead limiter. The limiter expects InitAudioLimiter to fill its defaults before
 * ResetAudioLimiter copies them into the working fields. The rest sizes and tears down WinMM
 * wave-in headers and wraps C-style math and memory routines.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Byte offsets of Receiver fields, for use with ReceiverField; each must match the struct
    /// layout or reads land on the wrong field.
    /// </summary>
    private const int OffsetFreqCorrectionScale = 344068;
    private const int OffsetFreqCorrectionHz = 344072;
    private const int OffsetFreqCorrectionNorm = 344076;
    private const int OffsetDemodulationMode = 344080;
    private const int OffsetTuningNco = 540696;
    private const int OffsetComplexFftSpec = 1490884;
    private const int OffsetComplexFftBuffer = 1490896;
    private const int OffsetWindowScratch = 2047960;
    private const int OffsetFilterTaps = 2064344;
    private const int OffsetRealFftSpec = 2473960;
    private const int OffsetRealFftBuffer = 2473964;
    private const int OffsetOverlapSpectrum = 2478064;
    private const int OffsetOverlapWork = 2494448;
    private const int OffsetAudioInputScale = 2535420;
    private const int OffsetOverlapHistory = 2535484;
    private const int OffsetAudioFilterPacked = 2539580;
    private const int OffsetBlockOffset = 2555976;
    private const int OffsetBlockLength = 2555980;
    private const int OffsetDemodIirEnabled = 2668116;
    private const int OffsetDemodIirStateMode0 = 2668124;
    private const int OffsetDemodIirStateMode13 = 2668128;
    private const int OffsetDemodIirStateSideband = 2668132;
    private const int OffsetDiffEncLastBit = 4962032;
    private const int OffsetSyncWord0 = 5074140;
    private const int OffsetSyncWord1 = 5074144;
    private const int OffsetSyncWord2 = 5074148;
    private const int OffsetSyncWord3 = 5074152;
    private const int OffsetSyncBitCounter = 5074156;
    private const int OffsetLimiterConfigBuffer = 5074160;
    private const int OffsetLimiterConfigFlag = 5076080;
    private const int OffsetLimiterDefaultMode = 5076084;
    private const int OffsetLimiterConfigCounter = 5076088;
    private const int OffsetLimiterDefaultAttack = 5076092;
    private const int OffsetLimiterDefaultDecay = 5076096;
    private const int OffsetLimiterConfigLevel = 5076100;
    private const int OffsetLimiterSetting1 = 5076108;
    private const int OffsetLimiterSetting2 = 5076112;
    private const int OffsetLimiterSetting3 = 5076116;
    private const int OffsetLimiterSetting4 = 5076120;
    private const int OffsetLimiterSetting5 = 5076124;
    private const int OffsetLimiterSetting6 = 5076128;
    private const int OffsetLimiterConfigFlag2 = 5076136;
    private const int OffsetFilterOverlapBuffer = 5125292;
    private const int OffsetFilterOverlapHistory = 5158060;
    private const int OffsetPllFreqDomainFilter = 5166252;
    private const int OffsetAfcFreqDomainFilter = 5199020;
    private const int OffsetPeakLevelA = 5264568;
    private const int OffsetPeakLevelB = 5264572;
    private const int OffsetSquelchEnabled2 = 5264576;
    private const int OffsetEcssSideband = 5264584;
    private const int OffsetLimiterDelayLine = 5278416;
    private const int OffsetLimiterActive = 5280336;
    private const int OffsetLimiterMode = 5280340;
    private const int OffsetLimiterDelayIndex = 5280344;
    private const int OffsetLimiterAttack = 5280348;
    private const int OffsetLimiterDecay = 5280352;
    private const int OffsetLimiterGain = 5280356;
    private const int OffsetLimiterTarget = 5280360;
    private const int OffsetInputRing = 5629748;
    private const int OffsetInputRingShifted = 5654324;
    private const int OffsetInputNewSamples = 5736244;
    private const int OffsetDemodInputBuffer = 5760820;
    private const int OffsetInputBufferBusy = 6022964;
    private const int OffsetDemodBufferBusy = 6022965;

    /// <summary>
    /// Adds a byte offset to the struct's base address; the caller casts the result to the field's
    /// real type.
    /// </summary>
    private static byte* ReceiverField(Receiver* t, int offset)
    {
        return (byte*)t + offset;
    }

    /// <summary>
    /// Overlap-save filtering of a fixed block of 3072 real samples. The 4096-point work buffer
    /// holds the previous block's last 1024 samples, followed by the new 3072. After the packed
    /// forward FFT, the spectrum is multiplied by AudioFilterPacked and transformed back. The first
    /// 1024 outputs carry circular wrap-around and are dropped, and only work[1024..4095] is
    /// returned in place.
    /// </summary>
    internal static void ConvolveOverlapSave(Receiver* t, float* AudioDataSamples)
    {
        float* _history = t->OverlapHistory;
        float* _work = t->OverlapWork;
        // History must enter the work buffer before it is overwritten below, or the previous
        // block's tail would be lost.
        ippsCopy_32f(_history, _work, 1024);
        float* _newSamples = _work + 1024;
        ippsCopy_32f(AudioDataSamples, _newSamples, 3072);
        // Saves samples 2048..3071, the last 1024 of this block, as history for the next call.
        ippsCopy_32f(&AudioDataSamples[2048], _history, 1024);
        float* _spectrum = t->OverlapSpectrum;
        ippsFFTFwd_RToPack_32f(_work, _spectrum, t->pstRXFFTSpec_N, t->pstRXFFTInitBuffer);
        ippsMulPack_32f_I(t->AudioFilterPacked, _spectrum, 4096);
        ippsFFTInv_PackToR_32f(_spectrum, _work, t->pstRXFFTSpec_N, t->pstRXFFTInitBuffer);
        ippsCopy_32f(_newSamples, AudioDataSamples, 3072);
    }

    /// <summary>
    /// Builds the PLL loop filter's frequency response: a 1024-tap Blackman-Harris-windowed sinc
    /// with bandwidth SamPllBwNorm, zero-padded to 4096 complex points and FFT'd in place with the
    /// shared spec and work buffer.
    /// </summary>
    internal static void UpdatePllLoopFilter(Receiver* t, float SamPllBwNorm)
    {
        float* _window = t->FilterWindow;
        FillBlackmanHarrisWindow(t, _window, 1024);
        float* _taps = t->FilterTaps;
        BuildSincFilter(t, SamPllBwNorm, _window, _taps, 1024);
        Ipp32fc* __pSrcDst = (Ipp32fc*)t->PllFreqDomainFilter;
        // Zeroing the whole 4096 points provides the padding past tap 1023, so the FFT does not
        // pick up stale values.
        ippsZero_32fc(__pSrcDst, 4096);
        // The shift frequency is zero, so every phase is 0, cos is 1 and sin is 0: each point
        // becomes (tap × 0.5, 0). For example, a tap of 0.8 gives 0.4 + 0i.
        double _normalisedFreq = 0d * 2 * 3.1415927f;
        for (int _i = 0; _i < 1024; _i++)
        {
            double _phase = _i * _normalisedFreq;
            __pSrcDst[_i].re = (float)((float)System.Math.Cos(_phase) * (_taps[_i] * 0.5));
            __pSrcDst[_i].im = (float)((float)System.Math.Sin(_phase) * (_taps[_i] * 0.5));
        }
        ippsFFTFwd_CToC_32fc_I(__pSrcDst, t->pstFFTSpec1, t->pFFTWorkBuffer1);
    }

    /// <summary>
    /// Same construction as the PLL filter, but with a fixed normalised bandwidth of 0.004166667
    /// (1/240), written into AfcFreqDomainFilter.
    /// </summary>
    internal static void UpdateAfcLoopFilter(Receiver* t)
    {
        float* _window = t->FilterWindow;
        FillBlackmanHarrisWindow(t, _window, 1024);
        float* _taps = t->FilterTaps;
        BuildSincFilter(t, 0.004166667f, _window, _taps, 1024);
        Ipp32fc* __pSrcDst = (Ipp32fc*)t->AfcFreqDomainFilter;
        ippsZero_32fc(__pSrcDst, 4096);
        double _normalisedFreq = 0d * 2 * 3.1415927f;
        for (int _i = 0; _i < 1024; _i++)
        {
            double _phase = _i * _normalisedFreq;
            __pSrcDst[_i].re = (float)((float)System.Math.Cos(_phase) * (_taps[_i] * 0.5));
            __pSrcDst[_i].im = (float)((float)System.Math.Sin(_phase) * (_taps[_i] * 0.5));
        }
        ippsFFTFwd_CToC_32fc_I(__pSrcDst, t->pstFFTSpec1, t->pFFTWorkBuffer1);
    }

    /// <summary>
    /// Complex overlap-save: the new input is merged with the saved history into the overlap
    /// buffer, and that buffer is filtered by the given frequency-domain response into
    /// OutputDataSamples.
    /// </summary>
    internal static void ApplyFrequencyFilter(Receiver* t, Ipp32fc* InputDataSamples, Ipp32fc* Ipp32fcSAMFreqDomainFilter, Ipp32fc* OutputDataSamples)
    {
        Ipp32fc* _overlap = (Ipp32fc*)t->FilterOverlapBuffer;
        UpdateOverlapBuffer(t, InputDataSamples, _overlap, (Ipp32fc*)t->FilterOverlapHistory);
        FilterOverlapSave(t, _overlap, Ipp32fcSAMFreqDomainFilter, OutputDataSamples);
    }

    /// <summary>
    /// Clears both peak levels. TuningFreq does not affect the result.
    /// </summary>
    internal static void ResetPeakLevels(Receiver* t, float TuningFreq)
    {
        t->PeakLevelA = 0f;
        t->PeakLevelB = 0f;
    }

    internal static void SetSquelchEnabled2(Receiver* t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool OnOff)
    {
        // Compares the stored flag's raw byte with 1 or 0, so nothing changes when the state is
        // already the requested one.
        if (*(byte*)&t->SquelchEnabled2 != (OnOff ? 1 : 0))
        {
            t->SquelchEnabled2 = OnOff;
            // Only turning the squelch on clears the peak levels. Turning it off keeps them.
            if (OnOff == true)
            {
                t->PeakLevelA = 0f;
                t->PeakLevelB = 0f;
            }
        }
    }

    /// <summary>
    /// Accumulates the correction: the new normalised offset is FrequencyError / scale plus the
    /// previous offset. With scale 48000, error 480 and a prior offset of 0.01, the offset becomes
    /// 0.02 and FreqCorrectionHz becomes (int)(960 + 0.5) = 960. The NCO is retuned to the
    /// accumulated offset, not to the error alone.
    /// </summary>
    internal static void ApplyFrequencyCorrection(Receiver* t, float FrequencyError)
    {
        float _deltaFreq = (float)((double)FrequencyError / t->FreqCorrectionScale + t->FreqCorrectionNorm);
        t->FreqCorrectionNorm = _deltaFreq;
        t->FreqCorrectionHz = (int)((double)t->FreqCorrectionScale * _deltaFreq + 0.5);
        SetNcoFrequency(t, &t->NCO, _deltaFreq);
    }

    /// <summary>
    /// Returns 1 when the new bit differs from the previous one and 0 when it matches, which is the
    /// XOR of consecutive bits. The new bit is stored in both cases, so the next call compares
    /// against it.
    /// </summary>
    internal static uint SetDiffEncBitChanged(Receiver* t, byte NewDiffEncBit)
    {
        if ((NewDiffEncBit == t->DiffEncLastBit) == false)
        {
            t->DiffEncLastBit = NewDiffEncBit;
            return 1;
        }
        else
        {
            t->DiffEncLastBit = NewDiffEncBit;
        }
        return 0;
    }

    /// <summary>
    /// Shifts one bit into a 104-bit register made of four 26-bit words. Bit 25 of each later word
    /// moves into bit 0 of the word before it, and the new bit enters word 3. The counter says how
    /// many bits remain before the next sync check.
    /// </summary>
    internal static void PushSyncBit(Receiver* t, uint NewBit)
    {
        int* _counter = &t->SyncBitCounter;
        int* _word0 = &t->SyncWord0;
        int* _word1 = &t->SyncWord1;
        int* _word2 = &t->SyncWord2;
        int* _word3 = &t->SyncWord3;
        (*_counter)--;
        int _remaining = *_counter;
        uint _i = (uint)*_word1;
        *_word0 = (int)((_i >> 25) & 1u) | (*_word0 << 1);
        uint _j = (uint)*_word2;
        *_word1 = (int)((_j >> 25) & 1u) | (int)(_i << 1);
        uint _k = (uint)*_word3;
        *_word2 = (int)((_k >> 25) & 1u) | (int)(_j << 1);
        uint _l = (_k << 1) | NewBit;
        *_word3 = (int)_l;
        // The low 26 bits of each word (mask 67108863 = 2^26 − 1) must give syndromes 984, 980,
        // 604 or 972, and 600, in that order. Bits above bit 25 that build up from the shifts are
        // masked off here.
        if (_remaining == 0)
        {
            if (RdsSyndrome(t, (uint)(*_word0 & 67108863)) == 984 && RdsSyndrome(t, (uint)(*_word1 & 67108863)) == 980)
            {
                int _syndrome = RdsSyndrome(t, (uint)(*_word2 & 67108863));
                if ((_syndrome == 604 || _syndrome == 972) && RdsSyndrome(t, _l & 67108863u) == 600)
                {
                    // After a full match the group is decoded and the counter is set to 104, so
                    // the next check happens one whole group later.
                    DecodeRdsGroup(t);
                    *_counter = 104;
                    return;
                }
            }
            *_counter = 1;
        }
    }

    /// <summary>
    /// Runs only when DemodIirEnabled is exactly 1. Each case filters DspNewDataBufferSize samples
    /// in place with its own IIR state, so modes do not share filter history: mode 0, modes 1 and 2
    /// (one state), and mode 13. Any other mode passes through untouched.
    /// </summary>
    internal static void ApplyDemodIirFilter(Receiver* t, Ipp32fc* DataIn, int DemodulationMode)
    {
        if (t->DemodIirEnabled == 1)
        {
            switch (DemodulationMode)
            {
                case 0:
                    {
                        ippsIIR_32fc_I(DataIn, t->DspNewDataBufferSize, t->DemodIirStateMode0);
                        break;
                    }

                case 1:
                case 2:
                    {
                        ippsIIR_32fc_I(DataIn, t->DspNewDataBufferSize, t->DemodIirStateSideband);
                        break;
                    }

                case 13:
                    {
                        ippsIIR_32fc_I(DataIn, t->DspNewDataBufferSize, t->DemodIirStateMode13);
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Sets the limiter's configuration defaults. The attack and decay values are per-sample
    /// smoothing coefficients: exp(−0.005/6) ≈ 0.99917 and exp(−0.005/960) ≈ 0.9999948, so the
    /// level rises much faster than it falls.
    /// </summary>
    internal static void InitAudioLimiter(Receiver* t)
    {
        *(sbyte*)&t->LimiterConfigFlag = 0;
        t->LimiterSetting1 = 0.005f;
        t->LimiterSetting2 = 0.2f;
        t->LimiterSetting3 = 0.015f;
        t->LimiterSetting4 = 2f;
        t->LimiterSetting5 = 0.025f;
        t->LimiterSetting6 = 4f;
        t->LimiterDefaultMode = 0;
        t->LimiterDefaultAttack = (float)System.Math.Exp(-0.005f / 6f);
        t->LimiterDefaultDecay = (float)System.Math.Exp(-0.005f / 960f);
        *(sbyte*)&t->LimiterConfigFlag2 = 0;
        t->LimiterConfigLevel = 0.05f;
        t->LimiterConfigCounter = 0;
        ippsZero_32f(t->LimiterConfigBuffer, 480);
    }

    /// <summary>
    /// Loads the working limiter fields from the defaults set by InitAudioLimiter, then starts the
    /// level at 0.05, the output target at 0.3, and clears the 480-sample delay line.
    /// </summary>
    internal static void ResetAudioLimiter(Receiver* t)
    {
        *(sbyte*)&t->LimiterActive = 1;
        t->LimiterMode = t->LimiterDefaultMode;
        t->LimiterAttack = t->LimiterDefaultAttack;
        t->LimiterDecay = t->LimiterDefaultDecay;
        t->LimiterGain = 0.05f;
        t->LimiterTarget = 0.3f;
        t->LimiterDelayIndex = 0;
        ippsZero_32f(t->LimiterDelayLine, 480);
    }

    /// <summary>
    /// Look-ahead limiter over a fixed 3072 samples in place. Each input is written into a 480-slot
    /// circular delay line. Its magnitude drives an envelope (level = coef·level + (1−coef)·|x|,
    /// using attack when rising and decay when falling). The output is the delayed sample times
    /// target / level.
    /// </summary>
    internal static void ApplyAudioLimiter(Receiver* t, float* AudioDataSamples)
    {
        float* _delayLine = t->LimiterDelayLine;
        int* _index = &t->LimiterDelayIndex;
        float* _gainLevel = &t->LimiterGain;
        for (int _n = 0; _n < 3072; _n++)
        {
            _delayLine[*_index] = AudioDataSamples[_n];
            (*_index)++;
            // After this increment the index points at the oldest slot, written 479 samples
            // earlier, so gain changes act before the loud sample that caused them reaches the
            // output.
            if (*_index >= 480)
                *_index = 0;
            float _input = AudioDataSamples[_n];
            float _absin = System.Math.Abs(_input);
            float _gain = *_gainLevel;
            float _attack = t->LimiterAttack;
            float _decay = t->LimiterDecay;
            if (_absin > _gain)
                _gain = (float)(((double)_gain - _absin) * _attack + _absin);
            else
                _gain = (float)(((double)_gain - _absin) * _decay + _absin);
            *_gainLevel = _gain;
            // The stored level is floored at 0.1, which caps the gain at target / 0.1. With target
            // 0.3 that is ×3, so near-silence is not amplified without limit. A level of 0.6 gives
            // ×0.5.
            if (_gain < 0.1f)
                *_gainLevel = 0.1f;
            AudioDataSamples[_n] = (float)(_delayLine[*_index] * ((double)t->LimiterTarget / *_gainLevel));
        }
    }

    /// <summary>
    /// Waits while another caller holds the ring, polling every millisecond, then sets the busy
    /// flag and clears it again once the 3072 new samples are in place.
    /// </summary>
    internal static void PushScaledAudioInput(Receiver* t, AudioSampleInt* InputData, int InputDataStartPoint)
    {
        while (t->InputBufferBusy == 1)
            Sleep(1);
        *(sbyte*)&t->InputBufferBusy = 1;
        // Slides entries 3072..16383 down to 0..13311, discarding the oldest 3072, so the new
        // block goes into 13312..16383.
        ippsMove_32fc((t->InputRing + 3072), t->InputRing, 13312);
        AudioSampleInt* _ptrCounter = InputData + InputDataStartPoint;
        Ipp32fc* _ptrOut = (t->InputRing + 13312);
        for (int _j = 0; _j < 3072; _j++)
        {
            // Reads the first 4 bytes of each input element as an int and divides by
            // AudioInputScale. For example, 16384 / 32768 gives 0.5. The imaginary part is set to
            // 0.
            _ptrOut[_j].re = (float)(*(int*)(_ptrCounter + _j)) / t->AudioInputScale;
            _ptrOut[_j].im = 0f;
        }
        *(sbyte*)&t->InputBufferBusy = 0;
    }

    /// <summary>
    /// Same sliding ring update as PushScaledAudioInput, but it keeps only the real part of each
    /// complex input and zeroes the imaginary part.
    /// </summary>
    internal static void PushComplexSamples(Receiver* t, Ipp32fc* InputData)
    {
        while (t->InputBufferBusy == 1)
            Sleep(1);
        *(sbyte*)&t->InputBufferBusy = 1;
        ippsMove_32fc((t->InputRing + 3072), t->InputRing, 13312);
        Ipp32fc* _ptrOut = (t->InputRing + 13312);
        for (int _j = 0; _j < 3072; _j++)
        {
            _ptrOut[_j].re = InputData[_j].re;
            _ptrOut[_j].im = 0f;
        }
        *(sbyte*)&t->InputBufferBusy = 0;
    }

    /// <summary>
    /// Appends one block of DspNewDataBufferSize samples to the end of the demodulator window,
    /// after sliding older samples left by that length, under the demod busy flag.
    /// </summary>
    internal static void AppendDemodInput(Receiver* t, Ipp32fc* InputData)
    {
        while (t->DemodBufferBusy == 1)
            Sleep(1);
        *(sbyte*)&t->DemodBufferBusy = 1;
        Ipp32fc* _buffer = t->DemodInputBuffer;
        int* _blockLength = &t->DspNewDataBufferSize;
        // Most modes use the full 16384-sample window. With a block of 512, entries 512..16383
        // move to 0..15871 and the block fills 15872..16383.
        if (t->DemodulatorType != 13)
        {
            int _j = *_blockLength;
            ippsMove_32fc(&_buffer[_j], _buffer, 16384 - _j);
            ippsCopy_32fc(InputData, &_buffer[16384 - *_blockLength], *_blockLength);
        }
        else
        {
            // Mode 13 uses only the first 2048 entries and zeroes the remaining 14336, so later
            // full-length processing sees zeros past 2048.
            int _j = *_blockLength;
            ippsMove_32fc(&_buffer[_j], _buffer, 2048 - _j);
            ippsCopy_32fc(InputData, &_buffer[2048 - *_blockLength], *_blockLength);
            ippsZero_32fc(&_buffer[2048], 14336);
        }
        *(sbyte*)&t->DemodBufferBusy = 0;
    }

    /// <summary>
    /// Like AppendDemodInput, but it reads each source from DspSelectedOverlapSamples onward,
    /// skipping the overlap prefix of the input block.
    /// </summary>
    internal static void AppendEcssSamples(Receiver* t, Ipp32fc* InputData, Ipp32fc* InputDataEcssLSB)
    {
        while (t->DemodBufferBusy == 1)
            Sleep(1);
        *(sbyte*)&t->DemodBufferBusy = 1;
        Ipp32fc* _buffer = t->DemodInputBuffer;
        int* _blockLength = &t->DspNewDataBufferSize;
        switch (t->DemodulatorType)
        {
            case 13:
                {
                    int _j = *_blockLength;
                    ippsMove_32fc(&_buffer[_j], _buffer, 2048 - _j);
                    ippsCopy_32fc(&InputData[t->DspSelectedOverlapSamples], &_buffer[2048 - *_blockLength], *_blockLength);
                    ippsZero_32fc(&_buffer[2048], 14336);
                    break;
                }

            case 14:
                {
                    int _j = *_blockLength;
                    ippsMove_32fc(&_buffer[_j], _buffer, 16384 - _j);
                    // In mode 14 the sideband choice picks the source: 0 takes the LSB input, 1
                    // takes the main input, and any other value takes their sum.
                    switch (t->DspECSSSideband)
                    {
                        case 0:
                            {
                                ippsCopy_32fc(&InputDataEcssLSB[t->DspSelectedOverlapSamples], &_buffer[16384 - *_blockLength], *_blockLength);
                                break;
                            }

                        case 1:
                            {
                                ippsCopy_32fc(&InputData[t->DspSelectedOverlapSamples], &_buffer[16384 - *_blockLength], *_blockLength);
                                break;
                            }

                        default:
                            {
                                // The sum is built in the area just past the 16384-entry window
                                // and then copied in. The buffer therefore needs room for another
                                // block beyond entry 16383.
                                Ipp32fc* _tempCounter2 = &_buffer[16384];
                                int _offset = t->DspSelectedOverlapSamples;
                                ippsAdd_32fc(&InputData[_offset], &InputDataEcssLSB[_offset], _tempCounter2, *_blockLength);
                                ippsCopy_32fc(_tempCounter2, &_buffer[16384 - *_blockLength], *_blockLength);
                                break;
                            }
                    }

                    break;
                }

            default:
                {
                    int _j = *_blockLength;
                    ippsMove_32fc(&_buffer[_j], _buffer, 16384 - _j);
                    ippsCopy_32fc(&InputData[t->DspSelectedOverlapSamples], &_buffer[16384 - *_blockLength], *_blockLength);
                    break;
                }
        }

        *(sbyte*)&t->DemodBufferBusy = 0;
    }

    /// <summary>
    /// Slides the demod window like the other appenders and writes real samples, times a fixed
    /// factor, into the last block slots with zero imaginary parts.
    /// </summary>
    internal static void PushRealSamples(Receiver* t, float* InputData)
    {
        while (t->DemodBufferBusy == 1)
            Sleep(1);
        *(sbyte*)&t->DemodBufferBusy = 1;
        Ipp32fc* _buffer = t->DemodInputBuffer;
        int* _blockLength = &t->DspNewDataBufferSize;
        int _j = *_blockLength;
        ippsMove_32fc(&_buffer[_j], _buffer, 16384 - _j);
        for (int _k = 0; _k < *_blockLength; _k++)
        {
            _buffer[_k - *_blockLength + 16384].re = (float)(InputData[_k] * 1.977105975151062);
            _buffer[_k - *_blockLength + 16384].im = 0f;
        }
        *(sbyte*)&t->DemodBufferBusy = 0;
    }

    /// <summary>
    /// C-library-style float wrappers that compute in double through System.Math and narrow the
    /// result back to float.
    /// </summary>
    internal static float sqrtf(float _X)
    {
        return (float)System.Math.Sqrt(_X);
    }

    internal static float sqrt(float _X)
    {
        return (float)System.Math.Sqrt(_X);
    }

    internal static float fabs(float _X)
    {
        return System.Math.Abs(_X);
    }

    internal static float fabsf(float _X)
    {
        return System.Math.Abs(_X);
    }

    internal static float abs(float _X)
    {
        return System.Math.Abs(_X);
    }

    internal static float powf(float _X, float _Y)
    {
        return (float)System.Math.Pow(_X, _Y);
    }

    internal static float pow(float _X, float _Y)
    {
        return (float)System.Math.Pow(_X, _Y);
    }

    internal static float expf(float _X)
    {
        return (float)System.Math.Exp(_X);
    }

    internal static float exp(float _X)
    {
        return (float)System.Math.Exp(_X);
    }

    internal static float sinf(float _X)
    {
        return (float)System.Math.Sin(_X);
    }

    internal static float sin(float _X)
    {
        return (float)System.Math.Sin(_X);
    }

    /// <summary>
    /// Sizes the wave-in buffers as SampleRate × AcquisitionTime × 8 bytes, and the header count as
    /// the total length AudioFull divided by that size. With 48000, 0.1 and 1, each buffer is 38400
    /// bytes and there are 10 headers. Then it allocates the array of header pointers.
    /// </summary>
    internal static void InitIn(float SampleRate, float AcquisitionTime, float AudioFull)
    {
        WAVE_IN_BUFFER_SIZE = (int)((double)SampleRate * AcquisitionTime * 2d * 4d);
        MAX_WAVE_IN_HEADERS = (int)((double)SampleRate * AudioFull * 2d * 4d / (float)WAVE_IN_BUFFER_SIZE);
        SOUNDCRD_SAMPLE_RATE_IN = (int)SampleRate;
        int _headerCount = MAX_WAVE_IN_HEADERS;
        // Counts whose pointer array would overflow int map to -1 and become a huge unsigned
        // request that is expected to fail.
        int _byteCount = (uint)_headerCount <= (uint)(int.MaxValue / sizeof(wavehdr_tag*)) ? _headerCount * sizeof(wavehdr_tag*) : -1;
        WaveInHdr = (wavehdr_tag**)AllocLocaleFacet((uint)_byteCount);
    }

    /// <summary>
    /// Stops and resets the device before unpreparing, because headers still queued to the device
    /// cannot be unprepared or freed. The handle is closed only after the headers are gone. Both
    /// globals are nulled so a second call does nothing. It returns 0 in every case.
    /// </summary>
    internal static int CloseInputSoundcard()
    {
        if (hWaveIn != null)
        {
            waveInStop((HWAVEIN__*)hWaveIn);
            waveInReset((HWAVEIN__*)hWaveIn);
            FreeWaveHdrs(MAX_WAVE_IN_HEADERS, WaveInHdr, 1, hWaveIn);
            waveInClose((HWAVEIN__*)hWaveIn);
            hWaveIn = null;
        }
        if (WaveInHdr != null)
        {
            delete((void*)WaveInHdr);
            WaveInHdr = null;
        }
        return 0;
    }

    /// <summary>
    /// bInput chooses between the wave-in and wave-out unprepare calls for the same header array.
    /// The result is always 0, including when NumBuffers is 0 or less.
    /// </summary>
    internal static int FreeWaveHdrs(int NumBuffers, wavehdr_tag** pWaveHdr, int bInput, HWAVE__* hWave)
    {
        int _i = 0;
        if (0 < NumBuffers)
        {
            do
            {
                // Null slots are skipped, and every slot is nulled anyway. Each header is passed
                // with the platform's WAVEHDR size.
                wavehdr_tag* _header = pWaveHdr[_i];
                if (_header != null)
                {
                    if (bInput != 0)
                        waveInUnprepareHeader((HWAVEIN__*)hWave, _header, (uint)sizeof(wavehdr_tag));
                    else
                        waveOutUnprepareHeader((HWAVEOUT__*)hWave, _header, (uint)sizeof(wavehdr_tag));
                    GlobalFree(pWaveHdr[_i]);
                }
                pWaveHdr[_i] = null;
                _i++;
            }
            while (_i < NumBuffers);
        }
        return 0;
    }

    /// <summary>
    /// Reports at most 20 input devices, whatever count the system returns.
    /// </summary>
    internal static int FindInSoundcard()
    {
        int _sc = (int)waveInGetNumDevs();
        if (_sc > 20)
            _sc = 20;
        return _sc;
    }

    /// <summary>
    /// Reports at most 20 output devices, whatever count the system returns.
    /// </summary>
    internal static int FindOutSoundcard()
    {
        int _sc = (int)waveOutGetNumDevs();
        if (_sc > 20)
            _sc = 20;
        return _sc;
    }

    /// <summary>
    /// Copies the exception pointer into _Left and returns _Left, so calls can be chained.
    /// </summary>
    internal static CppStandard._Exception_ptr* CopyExceptionPtr(CppStandard._Exception_ptr* _Left, CppStandard._Exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy((void*)_Left, (void*)_Rhs);
        return _Left;
    }

    /// <summary>
    /// The count is in chars, scaled to bytes by the 2-byte char size. Because memmove is used,
    /// overlapping ranges copy correctly.
    /// </summary>
    internal static char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return ((char*)memmove((void*)_S1, (void*)_S2, _N * sizeof(char)));
    }

    /// <summary>
    /// Same overlap-tolerant copy as wmemmove, taking the count in chars.
    /// </summary>
    internal static char* CopyWideChars(char* _First1, char* _First2, uint _Count)
    {
        return ((char*)memmove((void*)_First1, (void*)_First2, _Count * sizeof(char)));
    }

    internal static void AssignChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }
}
