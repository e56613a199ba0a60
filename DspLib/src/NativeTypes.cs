/*
 * Declares the value types that the DSP code and the Windows audio and mixer structures share with
 * unmanaged memory: enums and handle types for the signal-processing library, explicit-offset
 * structs for channel, notch filter and noise blanker, the large Receiver record, and packed
 * Windows records. Apart from Receiver's alias properties and one shared buffer allocation,
 * nothing here runs; each type only fixes a layout, so a field's type, order or offset decides
 * which bytes other code reads and writes. Receiver and Channel hold pointers to states and
 * buffers that other code allocates and frees.
 */
using System;
using System.Runtime.InteropServices;

// The native types of the DSP library, with what the code reaches in them. Sizes follow the
// process: pointers are pointer-sized, so the layouts hold on 32-bit and 64-bit alike.

internal struct Ipp32fc
{
    /// <summary>
    /// Interleaved complex value, real then imaginary, 8 bytes, so an Ipp32fc* steps 8 bytes per
    /// sample and a byte count divided by 8 is a sample count.
    /// </summary>
    public float re;
    public float im;
}

/// <summary>
/// Only success is named; any other status the library returns arrives as an unnamed enum value, so
/// test against ippStsNoErr rather than switching on names.
/// </summary>
internal enum IppStatus
{
    ippStsNoErr = 0
}

/// <summary>
/// Members number from 0 in declaration order (None 0, Fast 1, Accurate 2); inserting or reordering
/// a member changes the number the library receives.
/// </summary>
internal enum IppHintAlgorithm
{
    ippAlgHintNone,
    ippAlgHintFast,
    ippAlgHintAccurate
}

/// <summary>
/// Numbered 0 to 4 in this order, Bartlett 0 through Rect 4, so the order itself is the value
/// passed on.
/// </summary>
internal enum IppWinType
{
    ippWinBartlett,
    ippWinBlackman,
    ippWinHamming,
    ippWinHann,
    ippWinRect
}

internal enum IppBool
{
    ippFalse = 0,
    ippTrue = 1
}

// Opaque IPP states: the stand-in library owns their contents.
internal struct IIRState_32f { }
/// <summary>
/// Only pointers to these appear; the empty struct's managed size says nothing about the object
/// behind the pointer, so never size or copy one through sizeof.
/// </summary>
internal struct IIRState_32fc { }
internal struct FIRState_32fc { }
internal struct FFTSpec_C_32fc { }
internal struct FFTSpec_R_32f { }

/// <summary>
/// Oscillator: busy byte, magnitude, rate (stored as 1-f for positive f) and phase, as InitNco,
/// SetNcoFrequency and MixWithOscillator reach them.
/// </summary>
internal struct IppNCO
{
    /// <summary>
    /// A byte then three floats: the floats align at 4, so the struct is 16 bytes, the same 16-byte
    /// step as from Receiver's NCO note (+540696) to DspAudioRatio (+540712).
    /// </summary>
    public byte Busy;
    public float Magnitude;
    public float Rate;
    public float Phase;
}

/// <summary>32-bit stereo sample pair (InitIn sizes buffers as 2 channels x 4 bytes).</summary>
internal struct AudioSampleInt
{
    /// <summary>
    /// Two 4-byte ints make 8 bytes per stereo frame, so 3072 frames take 24576 bytes.
    /// </summary>
    public int L;
    public int R;
}

/// <summary>Per-receiver left/right volume pair, 8 bytes apart in the volume vector.</summary>
internal struct AudioSampleFloat
{
    /// <summary>
    /// Same 8-byte stride as the integer pair: receiver n's left volume is at byte 8n of the vector
    /// and its right at 8n + 4.
    /// </summary>
    public float L;
    public float R;
}

/// <summary>
/// A channel as InitChannel lays it out: the non-pointer fields at the byte offsets the code uses,
/// the pointers after them, each pointer-sized.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal unsafe struct Channel
{
    /// <summary>
    /// Bytes 0 to 27 carry no declared field; the explicit offset keeps SampleRate at byte 28.
    /// </summary>
    [FieldOffset(28)] public float SampleRate;
    /// <summary>
    /// 32768 floats take 131072 bytes, so the buffer covers bytes 32 to 131103 and SpectrumBusy
    /// sits directly after it at 131104.
    /// </summary>
    [FieldOffset(32)] public fixed float SpectrumBuffer[32768];
    [FieldOffset(131104)] public byte SpectrumBusy;
    /// <summary>
    /// Four flags at bytes 131105 to 131108; the next field starts at 131112, leaving three bytes
    /// so the pointers begin on an 8-byte boundary.
    /// </summary>
    [FieldOffset(131105)] public fixed byte ReceiverActive[4];
    /// <summary>
    /// Pointers are placed 8 bytes apart, which holds a 64-bit pointer; a 4-byte pointer just
    /// leaves 4 unused bytes in its slot, so the same offsets serve both processes.
    /// </summary>
    [FieldOffset(131112)] public CplxNoiseBlanker* NoiseBlanker;
    [FieldOffset(131120)] public CplxNotchFilter* Notch1;
    [FieldOffset(131128)] public CplxNotchFilter* Notch2;
    [FieldOffset(131136)] public Receiver* Receiver0;
    [FieldOffset(131144)] public Receiver* Receiver1;
    [FieldOffset(131152)] public Receiver* Receiver2;
    [FieldOffset(131160)] public Receiver* Receiver3;
}

/// <summary>
/// Notch filter: flags and tone state at the offsets the code uses, three 12288-sample work
/// vectors, then the IIR state pointer.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal unsafe struct CplxNotchFilter
{
    /// <summary>
    /// On and Busy are bytes 0 and 1 and FreqBusy sits alone at 4; bytes 2, 3 and 5 to 7 are
    /// unused, so Magnitude starts at 8.
    /// </summary>
    [FieldOffset(0)] public byte On;
    [FieldOffset(1)] public byte Busy;
    [FieldOffset(4)] public byte FreqBusy;
    [FieldOffset(8)] public float Magnitude;
    /// <summary>
    /// Magnitude, NormFrequency and Phase are consecutive floats at 8, 12 and 16; bytes 20 to 23
    /// are left so the first vector starts at 24.
    /// </summary>
    [FieldOffset(12)] public float NormFrequency;
    [FieldOffset(16)] public float Phase;
    /// <summary>
    /// Each vector is 24576 floats, 98304 bytes, 12288 complex samples: 24 + 98304 = 98328 and
    /// 98328 + 98304 = 196632, the starts of the next two.
    /// </summary>
    [FieldOffset(24)] public fixed float ConjPhasor[24576];
    [FieldOffset(98328)] public fixed float StartupPhasor[24576];
    [FieldOffset(196632)] public fixed float TempPhasor[24576];
    /// <summary>
    /// 196632 + 98304 = 294936, the byte right after TempPhasor; the IIR state itself lies outside
    /// the struct and only its address is kept.
    /// </summary>
    [FieldOffset(294936)] public IIRState_32fc* IIRState;
}

/// <summary>
/// Noise blanker: on flag, three levels and the threshold, then the work area of the blanker.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 147476)]
internal unsafe struct CplxNoiseBlanker
{
    /// <summary>
    /// On takes byte 0 alone, bytes 1 to 3 are unused, and the four floats fill 4 to 19.
    /// </summary>
    [FieldOffset(0)] public byte On;
    [FieldOffset(4)] public float Level1;
    [FieldOffset(8)] public float Level2;
    [FieldOffset(12)] public float Level3;
    [FieldOffset(16)] public float Threshold;
    /// <summary>
    /// 36864 floats are 147456 bytes, and 20 + 147456 = 147476, the declared Size, so the struct
    /// ends exactly where Work ends.
    /// </summary>
    [FieldOffset(20)] public fixed float Work[36864];
}

internal unsafe struct FIRBank
{
    /// <summary>
    /// Ten FIR state pointers in declared order; Receiver's notes give +540740 to +540776 for them
    /// at 4 bytes each, while here each takes the process's pointer size.
    /// </summary>
    public FIRState_32fc* TransFIRp, TransFIRq, TransFIRr, TransFIRp1, TransFIRq1, TransFIRr1, TransFIRp2, TransFIRq2, TransFIRr2, TransFIRDC;
}

internal unsafe struct IIRFilter32fc
{
    /// <summary>
    /// Copying this wrapper copies only the address, so every copy refers to the same IIR state.
    /// </summary>
    public IIRState_32fc* pState;
}

internal unsafe struct IIRFilter32f
{
    public IIRState_32f* pState;
}

internal struct AgcState
{
    public bool On;
    public int Type;
    public float FastAttack, FastDecay, MedAttack, MedDecay, SlowAttack, SlowDecay;
    public float AttackLambda, DecayLambda;
    public int Clipping;
    public float Gain;
}

internal struct tDrmCdLibControl
{
    /// <summary>
    /// Two shorts then an int: 2 + 2 + 4 = 8 bytes with no padding.
    /// </summary>
    public short Service;
    public short ServiceBackup;
    public int RSCLevel;
}

internal struct tDrmCdLibStatus
{
    public int SyncFound;
    public int FacOk;
    public int SdcOk;
    public int MscOk;
    public float Snr;
}

internal unsafe struct DrmDllState
{
    public byte isLoaded;
    public int lpDrmCdLibInit;
    /// <summary>
    /// The 260-byte name is inline, so copying a DrmDllState copies the whole buffer along with it.
    /// </summary>
    public fixed sbyte FileName[260];
    public tDrmCdLibControl DrmControl;
}

internal unsafe struct DrmInfoState
{
    public fixed byte IsServiceValid[4];
}

internal enum modes
{
    /// <summary>
    /// Values run from 0 in this order, modeAM 0 to modeDRM 11 and modeMax 12; modeWAMdsa and
    /// modeECSS follow modeMax as 13 and 14, so a value above modeMax can still be a declared mode.
    /// </summary>
    modeAM, modeSAM, modeLSB, modeDSB, modeUSB, modeFMFixed, modeCWL, modeRAW, modeIQ, modeNBFM,
    modeFMStereo, modeDRM, modeMax, modeWAMdsa, modeECSS
}

/// <summary>
/// One virtual receiver. Module1.ReceiverSettings and Module1.Demodulation reach it by these names,
/// and Module1.Channels, Module1.Filters and Module1.SignalPath reached it by
/// x86 byte offsets, now rewritten to the same names (the x86 offset is noted beside each). The
/// large buffers are pointers into the same allocation, after the struct: LayoutReceiver sets them
/// and ReceiverAllocSize is what CreateReceiver allocates, so one delete frees it all.
/// </summary>
internal unsafe struct Receiver
{
    /// <summary>
    /// 14 chunks × 3072 stereo pairs × 2 ints × 4 bytes = 344064 bytes; with the 4-byte address
    /// first, that is the 344068 between this note and the next.
    /// </summary>
    public int* AudioData;                    // +0: 14 chunks of 3072 stereo ints
    /// <summary>
    /// The notes are not where fields lie in this struct: the big buffers sit behind pointers, so
    /// FreqCorrectionScale follows AudioData at byte 4 or 8, not 344068; reach fields by name.
    /// </summary>
    public float FreqCorrectionScale;         // +344068
    public int FreqCorrectionHz;              // +344072
    public float FreqCorrectionNorm;          // +344076
    public int DemodulatorType;               // +344080
    public Ipp32fc* ToneBuffer;               // +344088
    /// <summary>
    /// The oscillator is held by value, so a copied Receiver carries its own independent NCO state.
    /// </summary>
    public IppNCO NCO;                        // +540696
    public int DspAudioRatio;                 // +540712
    public int DemodHilbertDecimationStep;    // +540716
    public int DemodbbDecimationStep;         // +540720
    public int DspAudioDecimationSamples;
    public int DemodbbDecimationSamples;      // +540732
    public int DemodHilbertDecimationSamples; // +540736
    /// <summary>
    /// Filter and Filter2 are two separate banks of ten pointers, each held by value; only Filter
    /// carries offset notes.
    /// </summary>
    public FIRBank Filter;                    // +540740 .. +540776: half-band stages, last stage
    public FIRState_32fc* TransFIRp;          // +540780: 192 kHz output filter
    public FIRState_32fc* TransFIRq;          // +540784: 48 kHz output filter
    public FIRBank Filter2;
    public Ipp32fc* HalfBand1, HalfBand2, HalfBand3, HalfBand4, HalfBand5, HalfBand6, HalfBand7, HalfBand8, HalfBand9; // +540788 .. +638708
    public Ipp32fc* Hilbert192In;             // +737204
    public Ipp32fc* Bb48In;                   // +737208
    public byte FilterBusy;                   // +1490876
    public FFTSpec_C_32fc* pstFFTSpec0, pstFFTSpec1, pstFFTSpec2;    // +1490880/84/88
    public byte* pFFTWorkBuffer0, pFFTWorkBuffer1, pFFTWorkBuffer2;  // +1490892/96/900
    /// <summary>
    /// By the notes, OverlapFftBuffer, BandPassFilter and BandPassFilterLsb each lie 131072 bytes
    /// (16384 complex samples) before the next note, and OverlapOld 32768 bytes, 4096 samples.
    /// </summary>
    public Ipp32fc* OverlapFftBuffer;         // +1621976
    public Ipp32fc* OverlapOld;               // +1753048
    public Ipp32fc* BandPassFilter;           // +1785816
    public Ipp32fc* BandPassFilterLsb;        // +1916888
    /// <summary>
    /// 4096 floats are 16384 bytes: +2047960 + 16384 = +2064344 and again +2080728, so window and
    /// taps are back to back.
    /// </summary>
    public fixed float FilterWindow[4096];    // +2047960
    public fixed float FilterTaps[4096];      // +2064344
    public float SmoothLevel;                 // +2080728
    public float SmoothFast;                  // +2080736
    public float SmoothSlow;                  // +2080740
    public Ipp32fc* BandPassShifted;          // +2080744
    public Ipp32fc* BandPassShiftedLsb;       // +2211816
    public FFTSpec_R_32f* pstRXFFTSpec_N;     // +2473960
    public byte* pstRXFFTInitBuffer;          // +2473964
    /// <summary>
    /// Inline sizes agree with the notes: 4096 floats step 16384 bytes (+2478064 to +2494448), 1024
    /// floats step 4096 (+2535484 to +2539580), and AudioFilterPacked ends at +2555964, where the
    /// selected spec pointer is noted.
    /// </summary>
    public fixed float OverlapSpectrum[4096]; // +2478064
    public fixed float OverlapWork[4096];     // +2494448
    public float AudioInputScale;             // +2535420
    public float SsbBandwidthNorm;            // +2535436
    public float CwBfoFrequencyNorm;          // +2535452
    public float CwBfoFrequencyNormSmall;     // +2535456
    public float CwShDeltaFrequencyNorm;      // +2535460
    public float RttyBfoFrequencyNorm;        // +2535464
    public fixed float OverlapHistory[1024];  // +2535484
    public fixed float AudioFilterPacked[4096]; // +2539580
    public FFTSpec_C_32fc* pstSelectedFFTSpec; // +2555964
    public byte* pSelectedFFTWorkBuffer;      // +2555968
    public int DspSelectedFFTSize;            // +2555972
    public int DspSelectedOverlapSamples;     // +2555976
    public int DspNewDataBufferSize;          // +2555980
    public float DspSelectedSampleRate;       // +2555984
    public byte DemodIirEnabled;              // +2668116
    public IIRState_32fc* DemodIirStateMode0; // +2668124
    public IIRState_32fc* DemodIirStateMode13; // +2668128
    public IIRState_32fc* DemodIirStateSideband; // +2668132
    /// <summary>
    /// ConvInput lies 131072 bytes (16384 samples) before the next note; ConvSpectrum and each
    /// output and response after it step 262144 bytes, 32768 samples.
    /// </summary>
    public Ipp32fc* ConvInput;                // +2799216
    public Ipp32fc* ConvSpectrum;             // +2930288
    public Ipp32fc* ConvOutput1;              // +3192432
    public Ipp32fc* ConvOutput2;              // +3454576
    public Ipp32fc* ConvResponse1;            // +3716720
    public Ipp32fc* ConvResponse2;            // +3978864
    public byte DiffEncLastBit;               // +4962032
    /// <summary>
    /// Four sync words and the bit counter are consecutive ints, +5074140 to +5074156 in 4-byte
    /// steps.
    /// </summary>
    public int SyncWord0, SyncWord1, SyncWord2, SyncWord3; // +5074140 .. +5074152
    public int SyncBitCounter;                // +5074156
    /// <summary>
    /// 480 floats are 1920 bytes: +5074160 + 1920 = +5076080, the config flag.
    /// </summary>
    public fixed float LimiterConfigBuffer[480]; // +5074160
    public byte LimiterConfigFlag;            // +5076080
    public int LimiterDefaultMode;            // +5076084
    public int LimiterConfigCounter;          // +5076088
    public float LimiterDefaultAttack;        // +5076092
    public float LimiterDefaultDecay;         // +5076096
    public float LimiterConfigLevel;          // +5076100
    public float LimiterSetting1, LimiterSetting2, LimiterSetting3, LimiterSetting4, LimiterSetting5, LimiterSetting6; // +5076108 .. +5076128
    public byte LimiterConfigFlag2;           // +5076136
    /// <summary>
    /// 8192 floats are 32768 bytes and 2048 floats 8192 bytes: +5125292 + 32768 = +5158060, + 8192
    /// = +5166252, + 32768 = +5199020, so these four arrays lie back to back.
    /// </summary>
    public fixed float FilterOverlapBuffer[8192];  // +5125292
    public fixed float FilterOverlapHistory[2048]; // +5158060
    public fixed float PllFreqDomainFilter[8192];  // +5166252
    public fixed float AfcFreqDomainFilter[8192];  // +5199020
    public float PeakLevelA;                  // +5264568
    public float PeakLevelB;                  // +5264572
    public bool SquelchEnabled2;              // +5264576
    public int DspECSSSideband;               // +5264584
    /// <summary>
    /// Same 480-float size as LimiterConfigBuffer: +5278416 + 1920 = +5280336, where LimiterActive
    /// is noted.
    /// </summary>
    public fixed float LimiterDelayLine[480]; // +5278416
    public byte LimiterActive;                // +5280336
    public int LimiterMode;                   // +5280340
    public int LimiterDelayIndex;             // +5280344
    public float LimiterAttack;               // +5280348
    public float LimiterDecay;                // +5280352
    public float LimiterGain;                 // +5280356
    public float LimiterTarget;               // +5280360
    /// <summary>
    /// 16384 samples × 8 bytes = 131072, exactly the gap to DemodInputBuffer's note; 32768 × 8 =
    /// 262144 leads to +6022964, the first busy byte.
    /// </summary>
    public Ipp32fc* InputRing;                // +5629748: 16384 samples
    public Ipp32fc* DemodInputBuffer;         // +5760820: 32768 samples
    public byte InputBufferBusy;              // +6022964
    public byte DemodBufferBusy;              // +6022965

    // Reached by name only (Module1.ReceiverSettings, Module1.Demodulation).
    public float SampleRate;
    public float SampleRateFMMPX;
    public int InFreq;
    public float IFCentreFreq;
    public int BandWidthSet;
    public float BandWidthNormSet;
    public int SsbBandwidthSet;
    public int CwBfoFrequency;
    public int CwShDeltaFrequency;
    public int RttyBfoFrequency;
    public int FilterFreqStart, FilterFreqStop;
    public int FilterOptDuringFMMPX;
    public float AF_Output_Ampl;
    public float ActMaxLinDemodVal;
    public float AudioOutputScale;
    public float LevelMeterTau;
    public int OverFlow, OverFlowCounter;
    public float TotalNoPowerEst, ShortTermNoPowerEst;
    public AgcState Agc;
    public AgcState AuxAgc;
    public float AgcDesAvgAmpl, AgcGain, AgcOffset, AgcThreshold;
    public bool AuxFilterOn;
    public float AuxFilterPar1, AuxFilterPar2;
    public bool PeakFilterOn;
    public float PeakFilterPar1, PeakFilterPar2;
    public bool ECNSR_ProcCfgOnOff;
    public float ECNSR_ThresholdLevelProc;
    public int TimeDomNoizeSupprOn;
    public int FMMPXSigDetected;
    public bool FMMPXMonoDecodingOn, FMMPXRdsDecodingOn;
    public bool CwResOn;
    public float CwResQval;
    /// <summary>
    /// In C# the * belongs to the type, so both names on this line are float*, as in every comma
    /// list of pointers here.
    /// </summary>
    public float* CwResBufferBig, CwResBufferSmall;
    public IIRFilter32fc DCFilter_Tracking, DCFilter_Ampl, DCFilter_Const, CwFilter;
    public IIRFilter32f HighpassFilter, LowpassFilter;
    /// <summary>
    /// Held by value, so the 260-byte name and the control block sit inside every receiver.
    /// </summary>
    public DrmDllState DrmDll;
    public DrmInfoState DrmInfo;
    public byte ActiveServiceIdx;
    public int MscFrameIdx, PartABLenForMSCDecoder, FAC_BlockCounter, FAC_BlockCounterInit;
    /// <summary>
    /// 16384 complex samples are 32768 floats, 131072 bytes.
    /// </summary>
    public float* SpectrumBuffer1;            // 16384 complex samples
    public int SpectrumBuffersInUse;
    public float* IFPlotSpectrumBuffer;       // 16384 complex samples
    public int IFPlotSpectrumBufferInUse;
    public int IFPlotSpectrumType;
    public fixed float RdsConstellation[300];
    public int RdsConstellationBufferInUse;
    public fixed float NotchWindow[1024];
    public fixed float PilotNotchFilter[1024];
    public fixed float NotchFilterSpectrum[4096];

    // The engine's own state (Module1.Receiver.cs): stage buffers after the struct, then scalars.
    public Ipp32fc* MixOut, DecimOut, Out192k, Out48k;       // 12288, 12288, 12288, 3072
    public Ipp32fc* FrameAccum;                              // 24576: decimated samples awaiting a frame
    public Ipp32fc* FrameOut, FrameOutLsb;                   // 16384 each: band-pass output, whole FFT
    public Ipp32fc* PllOut;                                  // 4096: carrier filter output
    public Ipp32fc* StereoOut;                               // 3072: the frame's audio, left and right
    public float* WbfmFft, WbfmHistory;                      // 16384, 4096: MPX overlap-save
    public int AccumCount, Out48kCount, Out192kCount;
    public float SmeterDbm, AgcEnv, DcIn, DcOut;
    public float PllTheta, PllOmega, PllAlpha, PllBeta;
    public bool PllUseAfc;
    public int PllLockBw, PllSpeed;
    public Ipp32fc FmLast;
    public float DeempAlpha, DeempL, DeempR, PilotLevel;
    /// <summary>
    /// Six inline arrays in one declaration: 32 + 64 + 64 + 32 + 64 + 64 = 320 floats, 1280 bytes.
    /// </summary>
    public fixed float NrTaps[32], NrDly[64], NrHist[64], AnTaps[32], AnDly[64], AnHist[64];
    public int NrIdx, NrHistIdx, AnIdx, AnHistIdx;
    public bool EqOn;
    public fixed float EqGainDb[10];
    public float RdsClock, RdsAngle, RdsSumRe, RdsSumIm, RdsOnLevel, RdsHalfLevel;
    public fixed float RdsHist[32];
    public int RdsDecim, RdsPointIdx;
    public ushort RdsPI;
    public fixed byte RdsPS[8], RdsRT[64];
    public tDrmCdLibStatus DrmStatus;

    // Module1.Demodulation's names.
    public modes DspModeSelected;
    public int DspInputType, DspInputMuted;
    public int DspWAMTimePtrInt, DspWAMTimePtrFrac;
    public FIRState_32fc* RXDecimateState2, RXDecimateState4, RXDecimateState8, RXDecimateState16, RXDecimateState32, RXDecimateState64, RXDecimateState128;
    /// <summary>
    /// One level deeper than the states above: each of these holds the address of a FIRState_32fc
    /// pointer.
    /// </summary>
    public FIRState_32fc** pRXDemodbbDecimateState, pRXDemodHilbertDecimateState;
    public IIRState_32f* pstRXDCBlockingHPFState, pstRXDCBlockingHPFState2;
    public float* RXDemodulatedData, RXDemodulatedData2, RXDemodulatedData3; // 12288 each
    public fixed float RXDemodulatedDataLowRate[384];
    public float* RXModulatedDataReal0, RXModulatedDataImag0; // 12288 each
    public float* FMFilterSpectrumBase, FMFilterSpectrum38k, FMFilterSpectrum57k, FMFilterSpectrum19k; // 16384 complex each
    public fixed float FMFilterImpulse[4096];
    public fixed float FMFilterWindow[4096];
    public bool BassBoost;
    public float BassBoostHighAccent, RXBassBoostGain, RXBassBoostStep;
    public fixed float RXBassBoostInput[3072];
    public fixed float RXBassBoostFilter[128];
    public fixed float RXBassBoostDelay[256];
    public int RXBassBoostDPos;
    public fixed float RXDCBlock[480];
    public int RXDCBlockPos;
    public float RXDetectorAmpl, RXDetectorAttack, RXDetectorRelease;
    public fixed float RXFIRWindow[1024];
    public fixed float RXFIRImpulse[1024];
    public fixed float RXFIRResponse[4096];
    public fixed float RXFilterState[1024];
    public fixed float RXFFTBuffer0[4096];
    public fixed float RXFFTBuffer1[4096];
    public fixed float RXFFTBuffer3[4096];

    // Module1.ReceiverSettings names for the same FFT specs and buffers that Module1.Demodulation names.
    public FFTSpec_C_32fc* FFTSpecRev { get => pstFFTSpec0; set => pstFFTSpec0 = value; }
    /// <summary>
    /// Each alias reads and writes its backing field directly, so setting FilterSpecRev sets
    /// pstFFTSpec1; through a Receiver* the change lands in the shared receiver, but on a Receiver
    /// copy only the copy changes.
    /// </summary>
    public FFTSpec_C_32fc* FilterSpecRev { get => pstFFTSpec1; set => pstFFTSpec1 = value; }
    public FFTSpec_C_32fc* FreqPlotSpecRev { get => pstFFTSpec2; set => pstFFTSpec2 = value; }
    public byte* Spec { get => pFFTWorkBuffer0; set => pFFTWorkBuffer0 = value; }
    public byte* FilterSpec { get => pFFTWorkBuffer1; set => pFFTWorkBuffer1 = value; }
    public byte* FreqPlotSpec { get => pFFTWorkBuffer2; set => pFFTWorkBuffer2 = value; }
    /// <summary>
    /// This alias pair maps to the real-FFT spec and its init buffer, not to one of the complex
    /// specs.
    /// </summary>
    public FFTSpec_R_32f* InvFFTSpecRev { get => pstRXFFTSpec_N; set => pstRXFFTSpec_N = value; }
    public byte* IpqCirc { get => pstRXFFTInitBuffer; set => pstRXFFTInitBuffer = value; }
    /// <summary>
    /// DspSampleRateInput and SampleRate are one stored value, so writing either changes both
    /// names.
    /// </summary>
    public float DspSampleRateInput { get => SampleRate; set => SampleRate = value; }
}

// Windows handle types (opaque).
internal struct HWAVEIN__ { }
/// <summary>
/// Empty handle structs used only as pointer types, giving each handle kind a distinct type.
/// </summary>
internal struct HWAVEOUT__ { }
internal struct HWAVE__ { }
internal struct HMIXER__ { }
internal struct HMIXEROBJ__ { }
internal struct HINSTANCE__ { }
internal struct _iobuf { }
internal struct _EXCEPTION_POINTERS { }
internal struct _s__ThrowInfo { }

/// <summary>WAVEHDR, pointer-sized fields as on the platform.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct wavehdr_tag
{
    /// <summary>
    /// Pack = 1 removes padding; on 64-bit the fields fall at 0, 8, 12, 16, 24, 28, 32 and 40 for
    /// 48 bytes, on 32-bit every field is 4 bytes for 32 in all.
    /// </summary>
    public sbyte* lpData;
    public uint dwBufferLength;
    public uint dwBytesRecorded;
    /// <summary>
    /// nuint follows pointer size, so dwUser and reserved grow with the process while the uint
    /// fields stay 4 bytes.
    /// </summary>
    public nuint dwUser;
    public uint dwFlags;
    public uint dwLoops;
    public wavehdr_tag* lpNext;
    public nuint reserved;
}

/// <summary>
/// Pack = 1 keeps this at 2 + 2 + 4 + 4 + 2 + 2 + 2 = 18 bytes; natural alignment would pad it to
/// 20.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct tWAVEFORMATEX
{
    public ushort wFormatTag;
    public ushort nChannels;
    public uint nSamplesPerSec;
    public uint nAvgBytesPerSec;
    public ushort nBlockAlign;
    public ushort wBitsPerSample;
    public ushort cbSize;
}

/// <summary>
/// szPname is UTF-16, so its 32 chars take 64 bytes, and the whole struct is 2 + 2 + 4 + 64 + 4 + 2
/// + 2 + 4 = 84 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct tagWAVEOUTCAPSW
{
    public ushort wMid;
    public ushort wPid;
    public uint vDriverVersion;
    public fixed char szPname[32];
    public uint dwFormats;
    public ushort wChannels;
    public ushort wReserved1;
    public uint dwSupport;
}

/// <summary>
/// Same as the output capabilities without dwSupport: 80 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct tagWAVEINCAPSW
{
    public ushort wMid;
    public ushort wPid;
    public uint vDriverVersion;
    public fixed char szPname[32];
    public uint dwFormats;
    public ushort wChannels;
    public ushort wReserved1;
}

/// <summary>
/// With Pack = 1 dwUser sits unaligned at byte 20; the struct is 280 bytes with a 4-byte nuint and
/// 284 with an 8-byte one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct tagMIXERLINEW
{
    public uint cbStruct;
    public uint dwDestination;
    public uint dwSource;
    public uint dwLineID;
    public uint fdwLine;
    public nuint dwUser;
    public uint dwComponentType;
    public uint cChannels;
    public uint cConnections;
    public uint cControls;
    public fixed char szShortName[16];
    public fixed char szName[64];
    public uint dwType;
    public uint dwDeviceID;
    public ushort wMid;
    public ushort wPid;
    public uint vDriverVersion;
    public fixed char szPname[32];
}

/// <summary>
/// pamxctrl follows five uints at byte 20, giving 24 bytes in all on 32-bit and 28 on 64-bit.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct tagMIXERLINECONTROLSW
{
    public uint cbStruct;
    public uint dwLineID;
    public uint dwControlID;
    public uint cControls;
    public uint cbmxctrl;
    public void* pamxctrl;
}

/// <summary>
/// cMultipleItems is pointer-sized, so cbDetails falls at 16 or 20 and paDetails at 20 or 24, for
/// 24 or 32 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct tMIXERCONTROLDETAILS
{
    public uint cbStruct;
    public uint dwControlID;
    public uint cChannels;
    public nuint cMultipleItems;
    public uint cbDetails;
    public void* paDetails;
}

/// <summary>
/// Eight ushorts, 16 bytes, the same on either pointer size.
/// </summary>
internal struct _SYSTEMTIME
{
    public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
}

/// <summary>
/// No Pack here, so natural alignment applies: on 64-bit the pointer moves to byte 8 after 4
/// padding bytes and the struct is 24 bytes, on 32-bit 12.
/// </summary>
internal unsafe struct _SECURITY_ATTRIBUTES
{
    public uint nLength;
    public void* lpSecurityDescriptor;
    public int bInheritHandle;
}

namespace DrmDecoder
{
    /// <summary>Work buffer handed to the DRM decoder at init and with each block.</summary>
    internal unsafe struct DrmCdLibBuffer
    {
        /// <summary>
        /// Data holds all 65536 bytes inline, so copying a DrmCdLibBuffer value copies 64 KiB.
        /// </summary>
        public const int Size = 65536;
        public fixed byte Data[Size];
        /// <summary>
        /// Shared is a separate unmanaged block of the same Size, allocated once when the type is
        /// first initialized and seen by every user; no instance's Data is tied to it.
        /// </summary>
        public static readonly sbyte* Shared = (sbyte*)Marshal.AllocHGlobal(Size);
    }
}

// C++ runtime plumbing named by Module1.cs (start-up statics and externs nothing calls).
namespace CppRuntime
{
    internal static class Progress
    {
        internal struct State { public int Value; }
    }
}

namespace CppStandard
{
    internal static class locale
    {
        internal struct facet { }
    }

    internal struct _Lockit { public int Lock; }
    internal struct exception { }
    internal struct _Exception_ptr { }
}
