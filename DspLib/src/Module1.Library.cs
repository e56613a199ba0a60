using System;
using System.Runtime.InteropServices;

/// <summary>
/// The library-wide state and start-up of the DSP library: identity handed over by the host,
/// the channel table, the error state the status commands report, the receiver's memory layout
/// and the small helpers the present code calls.
/// </summary>
internal unsafe partial class Module1
{
    internal const int MAX_CHANNELS = 2;

    internal static bool OfflineMode;
    internal static bool ServiceMode;
    internal static ushort DeviceVID, DevicePID;
    internal static string DeviceSerialNumber = "";
    internal static int HwTuningFrequency;
    internal static int DspLibErrorState;
    internal static int ExtIOOpenStatus, ExtIOcntReadUsbError, ExtIOcntWriteUsbError;
    internal static ushort ThRecBuffMilliSec;
    internal static float SoundCardAudioFull_OffLine, SoundcarAudioFull = 0.5f;
    internal static float SMeterCompensation;
    internal static int SpectrumWindowType;
    internal static float DefaultChannelSampleRate = 192000f;

    internal static Channel*[] Channels = new Channel*[MAX_CHANNELS];
    internal static bool[] ChannelOffline = new bool[MAX_CHANNELS];

    internal static HWAVE__* hWaveIn;
    internal static wavehdr_tag** WaveInHdr;
    internal static int MAX_WAVE_IN_HEADERS, WAVE_IN_BUFFER_SIZE, SOUNDCRD_SAMPLE_RATE_IN;

    /// <summary>
    /// Starts the library for the device the host names and, online, opens that device (its
    /// result becomes ExtIOOpenStatus). Returns the IPP start-up status, which DemodClass keeps
    /// in IppCompatibilityError. Service mode is granted only to a device
    /// identified by its serial number; offline (no device) it stays off.
    /// </summary>
    internal static int GlobalInit(ushort VID, ushort PID, string SerialNumber, bool Offline, bool ServiceMode, bool Is64BitOS)
    {
        IppStatus status = ippInit();
        OfflineMode = Offline;
        DeviceVID = VID;
        DevicePID = PID;
        DeviceSerialNumber = SerialNumber ?? "";
        SMeterCompensation = 0f;
        CalcSMeterCompensation(PID);
        SetServiceMode(ServiceMode && !Offline && DeviceSerialNumber.Length > 0);
        ExtIOcntReadUsbError = ExtIOcntWriteUsbError = 0;
        ExtIOOpenStatus = Offline ? 0 : OpenDevice(VID, PID, DeviceSerialNumber);
        DspLibErrorState = (int)status;
        return (int)status;
    }

    internal static void SetServiceMode(bool val)
    {
        ServiceMode = val;
    }

    /// <summary>Closes every open channel and the sound-card input.</summary>
    internal static void GlobalFreeDspLib()
    {
        StopRecPlay();
        for (int i = 0; i < MAX_CHANNELS; i++)
            CloseChannel(i);
        CloseInputSoundcard();
        WaveInHdr = null;
        CloseDevice();
    }

    /// <summary>
    /// Opens channel IdxChannel (0 or 1) at the device's rate for it (offline, the default input
    /// rate); Offline marks a channel fed from a file. Returns 1 when opened, 0 when it was already open, -1 for a bad index or no
    /// memory.
    /// </summary>
    internal static int OpenChannel(int IdxChannel, bool Offline)
    {
        if ((uint)IdxChannel >= MAX_CHANNELS)
            return -1;
        if (Channels[IdxChannel] != null)
            return 0;
        Channel* channel = (Channel*)@new((uint)sizeof(Channel));
        if (channel == null)
            return -1;
        int rate = DeviceOpen ? ExtIO_GetSampleRate(IdxChannel) : 0;
        Channels[IdxChannel] = InitChannel(channel, rate > 0 ? rate : DefaultChannelSampleRate);
        ChannelOffline[IdxChannel] = Offline;
        return 1;
    }

    /// <summary>Returns 1 when closed, 0 when it was not open, -1 for a bad index.</summary>
    internal static int CloseChannel(int IdxChannel)
    {
        if ((uint)IdxChannel >= MAX_CHANNELS)
            return -1;
        Channel* channel = Channels[IdxChannel];
        if (channel == null)
            return 0;
        lock (EngineLock)
        {
            Channels[IdxChannel] = null;
            CloseChannelStream(IdxChannel);
            for (int rx = 0; rx < 4; rx++)
            {
                CloseAuxDevAudio(IdxChannel, rx);
                if (IsReceiverActive(channel, rx))
                    ReleaseDrmDecoder((&channel->Receiver0)[rx]);
            }
            ReleaseChannelAndFree(channel, 1u);
        }
        return 1;
    }

    internal static void SetSpectrumWindow(int WindowType)
    {
        SpectrumWindowType = WindowType;
    }

    internal static int GetInputDeviceName(int devId, sbyte* devName)
    {
        tagWAVEINCAPSW caps;
        if (waveInGetDevCapsW((uint)devId, &caps, (uint)sizeof(tagWAVEINCAPSW)) != 0)
            return -1;
        return CopyDeviceName(caps.szPname, devName);
    }

    internal static int GetOutputDeviceName(int devId, sbyte* devName)
    {
        tagWAVEOUTCAPSW caps;
        if (waveOutGetDevCapsW((uint)devId, &caps, (uint)sizeof(tagWAVEOUTCAPSW)) != 0)
            return -1;
        return CopyDeviceName(caps.szPname, devName);
    }

    /// <summary>Copies a 32-character device name as NUL-terminated ANSI; returns its length.</summary>
    private static int CopyDeviceName(char* name, sbyte* devName)
    {
        int i = 0;
        for (; i < 31 && name[i] != '\0'; i++)
            devName[i] = (sbyte)name[i];
        devName[i] = 0;
        return i;
    }

    /// <summary>
    /// Noise blanker: samples whose magnitude exceeds Threshold times the running mean magnitude
    /// are zeroed (and count at the threshold in the mean). Level1 keeps the running mean across
    /// blocks.
    /// </summary>
    internal static void ProcessNoiseBlanker(CplxNoiseBlanker* NoiseBlanker_ptr, Ipp32fc* CplxInput)
    {
        if (NoiseBlanker_ptr == null || NoiseBlanker_ptr->On == 0)
            return;
        float* magnitude = NoiseBlanker_ptr->Work;
        ippsMagnitude_32fc(CplxInput, magnitude, 12288);
        float mean = NoiseBlanker_ptr->Level1;
        if (mean <= 0f)
        {
            // The first block seeds the running mean, or every sample would exceed a zero mean.
            for (int i = 0; i < 12288; i++)
                mean += magnitude[i] / 12288f;
        }
        for (int i = 0; i < 12288; i++)
        {
            if (mean > 0f && magnitude[i] > NoiseBlanker_ptr->Threshold * mean)
            {
                CplxInput[i].re = 0f;
                CplxInput[i].im = 0f;
                // Counted at the threshold, so a lasting stronger signal raises the mean.
                mean = mean * 0.999f + NoiseBlanker_ptr->Threshold * mean * 0.001f;
                continue;
            }
            mean = mean * 0.999f + magnitude[i] * 0.001f;
        }
        NoiseBlanker_ptr->Level1 = mean;
    }

    /// <summary>
    /// Prepares a notch filter: unit tone at 0 Hz, off, with its DC-notch IIR state.
    /// </summary>
    internal static CplxNotchFilter* Init_CplxNotchFilter(CplxNotchFilter* CplxNotchFil_ptr, float SampleRate)
    {
        CplxNotchFil_ptr->On = 0;
        CplxNotchFil_ptr->Busy = 0;
        InitNotchFilter(CplxNotchFil_ptr, 0f);
        Ipp32fc* taps = stackalloc Ipp32fc[4];
        NotchTaps(taps, 100, SampleRate);
        IIRState_32fc* state;
        ippsIIRInitAlloc_32fc(&state, taps, 1, null);
        CplxNotchFil_ptr->IIRState = state;
        return CplxNotchFil_ptr;
    }

    /// <summary>
    /// The signal is shifted so the notch frequency sits at 0 Hz; the IIR is a first-order DC
    /// notch whose width follows NotchBW.
    /// </summary>
    internal static void Calc_ParametersForIIRFilters(CplxNotchFilter* CplxNotchFil_ptr, int NotchFrequency, int NotchBW, float InputSampleRate)
    {
        Ipp32fc* taps = stackalloc Ipp32fc[4];
        NotchTaps(taps, NotchBW, InputSampleRate);
        ippsIIRSetTaps_32fc(taps, CplxNotchFil_ptr->IIRState);
    }

    private static void NotchTaps(Ipp32fc* taps, int NotchBW, float SampleRate)
    {
        float r = 1f - (float)(Math.PI * Math.Max(NotchBW, 1) / SampleRate);
        if (r < 0f)
            r = 0f;
        taps[0].re = 1f; taps[0].im = 0f;
        taps[1].re = -1f; taps[1].im = 0f;
        taps[2].re = 1f; taps[2].im = 0f;
        taps[3].re = -r; taps[3].im = 0f;
    }

    internal static byte[] CopyIntToCliByteArray(string[] srcStringArray, bool mfirstFlag)
    {
        return CopyNumbersToCliByteArray(srcStringArray, 4, s => BitConverter.GetBytes(Convert.ToInt32(s)), mfirstFlag);
    }

    internal static byte[] CopyShortToCliByteArray(string[] srcStringArray, bool mfirstFlag)
    {
        return CopyNumbersToCliByteArray(srcStringArray, 2, s => BitConverter.GetBytes(Convert.ToInt16(s)), mfirstFlag);
    }

    internal static byte[] CopyUIntToCliByteArray(string[] srcStringArray, bool mfirstFlag)
    {
        return CopyNumbersToCliByteArray(srcStringArray, 4, s => BitConverter.GetBytes(Convert.ToUInt32(s)), mfirstFlag);
    }

    internal static byte[] CopyUShortToCliByteArray(string[] srcStringArray, bool mfirstFlag)
    {
        return CopyNumbersToCliByteArray(srcStringArray, 2, s => BitConverter.GetBytes(Convert.ToUInt16(s)), mfirstFlag);
    }

    /// <summary>
    /// Parses each string as a decimal number of size bytes and lays them out one after the other
    /// through CopyValueToCliByteArray; any parse failure gives null, as the byte and hex
    /// converters do.
    /// </summary>
    private static byte[] CopyNumbersToCliByteArray(string[] srcStringArray, int size, Func<string, byte[]> convert, bool mfirstFlag)
    {
        if (srcStringArray.Length == 0)
            return null;
        byte[] array = new byte[srcStringArray.Length * size];
        try
        {
            for (int i = 0; i < srcStringArray.Length; i++)
                CopyValueToCliByteArray(array, convert(srcStringArray[i]), &i, size, mfirstFlag);
        }
        catch (Exception ex)
        {
            Console.WriteLine("\tError in CopyNumbersToCliByteArray(): {0}", ex.Message);
            return null;
        }
        return array;
    }

    private static readonly int[] ReceiverBufferBytes =
    {
        86016 * 4, 12288 * 8,
        6144 * 8, 3072 * 8, 1536 * 8, 768 * 8, 384 * 8, 192 * 8, 96 * 8, 48 * 8, 24 * 8,
        16384 * 8, 4096 * 8, 16384 * 8, 16384 * 8, 16384 * 8, 16384 * 8,
        16384 * 8, 16384 * 8, 16384 * 8, 16384 * 8, 16384 * 8, 16384 * 8,
        16384 * 8, 32768 * 8, 32768 * 4, 32768 * 4,
        12288 * 4, 12288 * 4, 12288 * 4, 12288 * 4, 12288 * 4,
        32768 * 4, 32768 * 4, 32768 * 4, 32768 * 4,
        12288 * 8, 12288 * 8, 12288 * 8, 3072 * 8, 24576 * 8, 16384 * 8, 16384 * 8, 4096 * 8, 3072 * 8,
        16384 * 4, 4096 * 4
    };

    /// <summary>Bytes CreateReceiver allocates: the struct and its buffers after it.</summary>
    internal static uint ReceiverAllocSize
    {
        get
        {
            int total = sizeof(Receiver);
            foreach (int bytes in ReceiverBufferBytes)
                total += bytes;
            return (uint)total;
        }
    }

    /// <summary>Points the receiver's buffer fields at their places after the struct.</summary>
    internal static Receiver* LayoutReceiver(Receiver* r)
    {
        if (r == null)
            return null;
        void**[] slots =
        {
            (void**)&r->AudioData, (void**)&r->ToneBuffer,
            (void**)&r->HalfBand1, (void**)&r->HalfBand2, (void**)&r->HalfBand3, (void**)&r->HalfBand4, (void**)&r->HalfBand5,
            (void**)&r->HalfBand6, (void**)&r->HalfBand7, (void**)&r->HalfBand8, (void**)&r->HalfBand9,
            (void**)&r->OverlapFftBuffer, (void**)&r->OverlapOld, (void**)&r->BandPassFilter, (void**)&r->BandPassFilterLsb,
            (void**)&r->BandPassShifted, (void**)&r->BandPassShiftedLsb,
            (void**)&r->ConvInput, (void**)&r->ConvSpectrum, (void**)&r->ConvOutput1, (void**)&r->ConvOutput2,
            (void**)&r->ConvResponse1, (void**)&r->ConvResponse2,
            (void**)&r->InputRing, (void**)&r->DemodInputBuffer, (void**)&r->SpectrumBuffer1, (void**)&r->IFPlotSpectrumBuffer,
            (void**)&r->RXDemodulatedData, (void**)&r->RXDemodulatedData2, (void**)&r->RXDemodulatedData3,
            (void**)&r->RXModulatedDataReal0, (void**)&r->RXModulatedDataImag0,
            (void**)&r->FMFilterSpectrumBase, (void**)&r->FMFilterSpectrum38k, (void**)&r->FMFilterSpectrum57k, (void**)&r->FMFilterSpectrum19k,
            (void**)&r->MixOut, (void**)&r->DecimOut, (void**)&r->Out192k, (void**)&r->Out48k, (void**)&r->FrameAccum,
            (void**)&r->FrameOut, (void**)&r->FrameOutLsb, (void**)&r->PllOut, (void**)&r->StereoOut,
            (void**)&r->WbfmFft, (void**)&r->WbfmHistory
        };
        byte* p = (byte*)(r + 1);
        for (int i = 0; i < slots.Length; i++)
        {
            *slots[i] = p;
            p += ReceiverBufferBytes[i];
        }
        return r;
    }
}
