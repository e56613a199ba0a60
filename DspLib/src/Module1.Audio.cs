using System;

/// <summary>
/// Streaming and sound: the blocks each channel takes from the device (or, offline, from the file
/// source), the receivers they feed, and the audio that goes out through waveOut: each channel's
/// receivers mixed at 48 kHz into the main sound card, and per receiver an auxiliary sound card.
/// </summary>
internal unsafe partial class Module1
{
    internal const int WHDR_DONE = 1;

    /// <summary>Serialises block processing with commands that change a channel's structure.</summary>
    internal static readonly object EngineLock = new object();

    /// <summary>Fills one 12288-sample block for an offline channel; set by file playback.</summary>
    internal delegate bool OfflineBlockSource(int IdxChannel, Ipp32fc* Block);

    internal static OfflineBlockSource OfflineInput;

    internal static bool Streaming, MainSoundEnabled;
    internal static int MainAudioDevId;
    internal static byte PlotDataLength = 1;

    private static readonly bool[] DeviceStreamOn = new bool[MAX_CHANNELS];
    private static readonly AudioOut[] MainOut = new AudioOut[MAX_CHANNELS];
    private static readonly AudioOut[,] AuxOut = new AudioOut[MAX_CHANNELS, 4];
    internal static readonly byte[,] AuxType = new byte[MAX_CHANNELS, 4];
    internal static readonly AudioSampleFloat[][] MainVolume = { new AudioSampleFloat[4], new AudioSampleFloat[4] };
    internal static readonly AudioSampleFloat[,] AuxVolume = new AudioSampleFloat[MAX_CHANNELS, 4];
    private static readonly bool[,] FreshAudio = new bool[MAX_CHANNELS, 4];

    /// <summary>An open waveOut device with its ring of prepared 16-bit stereo buffers.</summary>
    private sealed class AudioOut
    {
        public HWAVEOUT__* Handle;
        public wavehdr_tag*[] Headers;
        public int Next, Samples;
    }

    private static AudioOut OpenOutput(int AudioDevId, float SampleRate, float AcquisitionTime, int BitsPerSample, float AudioFull)
    {
        tWAVEFORMATEX format = new tWAVEFORMATEX
        {
            wFormatTag = 1,
            nChannels = 2,
            nSamplesPerSec = (uint)SampleRate,
            nBlockAlign = (ushort)(2 * BitsPerSample / 8),
            nAvgBytesPerSec = (uint)SampleRate * (uint)(2 * BitsPerSample / 8),
            wBitsPerSample = (ushort)BitsPerSample
        };
        HWAVEOUT__* handle;
        if (waveOutOpen(&handle, (uint)AudioDevId, &format, 0, 0, 0) != 0)
            return null;
        var output = new AudioOut { Handle = handle, Samples = (int)(SampleRate * AcquisitionTime) };
        output.Headers = new wavehdr_tag*[Math.Max(2, (int)(AudioFull / AcquisitionTime))];
        uint bytes = (uint)(output.Samples * format.nBlockAlign);
        for (int i = 0; i < output.Headers.Length; i++)
        {
            wavehdr_tag* header = (wavehdr_tag*)GlobalAlloc(0x40, (nuint)(sizeof(wavehdr_tag) + bytes));
            header->lpData = (sbyte*)(header + 1);
            header->dwBufferLength = bytes;
            waveOutPrepareHeader(handle, header, (uint)sizeof(wavehdr_tag));
            header->dwFlags |= WHDR_DONE;
            output.Headers[i] = header;
        }
        return output;
    }

    private static void CloseOutput(AudioOut Output)
    {
        if (Output == null)
            return;
        waveOutReset(Output.Handle);
        fixed (wavehdr_tag** headers = Output.Headers)
            FreeWaveHdrs(Output.Headers.Length, headers, 0, (HWAVE__*)Output.Handle);
        waveOutClose(Output.Handle);
    }

    /// <summary>Queues Count stereo samples (L, R, scaled to 16 bits); drops them if no buffer is free.</summary>
    private static void WriteOutput(AudioOut Output, float* Left, float* Right, int Stride, int Count, float Scale)
    {
        wavehdr_tag* header = Output.Headers[Output.Next];
        if ((header->dwFlags & WHDR_DONE) == 0)
            return;
        short* pcm = (short*)header->lpData;
        Count = Math.Min(Count, Output.Samples);
        for (int i = 0; i < Count; i++)
        {
            pcm[2 * i] = Clip16(Left[i * Stride] * Scale);
            pcm[2 * i + 1] = Clip16(Right[i * Stride] * Scale);
        }
        header->dwBufferLength = (uint)(Count * 4);
        header->dwFlags &= ~(uint)WHDR_DONE;
        waveOutWrite(Output.Handle, header, (uint)sizeof(wavehdr_tag));
        Output.Next = (Output.Next + 1) % Output.Headers.Length;
    }

    private static short Clip16(float v)
    {
        return (short)Math.Max(-32767f, Math.Min(32767f, v));
    }

    /// <summary>Returns 0, or -1 when the device does not open.</summary>
    internal static int OpenOutputSoundcard_Aux(int IdxChannel, int IdxVirtualRx, int AudioDevId, float SampleRate, float AcquisitionTime, int BitsPerSample, float AudioFull)
    {
        CloseOutputSoundcard_Aux(IdxChannel, IdxVirtualRx);
        AuxOut[IdxChannel, IdxVirtualRx] = OpenOutput(AudioDevId, SampleRate, AcquisitionTime, BitsPerSample, AudioFull);
        AuxVolume[IdxChannel, IdxVirtualRx] = new AudioSampleFloat { L = 1f, R = 1f };
        return AuxOut[IdxChannel, IdxVirtualRx] == null ? -1 : 0;
    }

    internal static int CloseOutputSoundcard_Aux(int IdxChannel, int IdxVirtualRx)
    {
        CloseOutput(AuxOut[IdxChannel, IdxVirtualRx]);
        AuxOut[IdxChannel, IdxVirtualRx] = null;
        return 0;
    }

    internal static bool AuxOutputOpen(int IdxChannel, int IdxVirtualRx)
    {
        return AuxOut[IdxChannel, IdxVirtualRx] != null;
    }

    /// <summary>
    /// START: the configuration sets the sample rate of every channel; the main sound card opens
    /// for each open channel. Returns the error bits: 4 no device, 32 configuration the device
    /// lacks, 64 sound card.
    /// </summary>
    internal static int StartStreaming(bool SoundCardEnabled, int AudioDevId, byte PlotLength, int ConfigId)
    {
        int result = 0;
        PlotDataLength = PlotLength == 2 ? (byte)2 : (byte)1;
        MainSoundEnabled = SoundCardEnabled;
        MainAudioDevId = AudioDevId;
        lock (EngineLock)
        {
            if (OfflineMode || !DeviceOpen)
                result |= DSPLIB_ERROR_OPEN_HW;
            else
                for (int ch = 0; ch < MAX_CHANNELS; ch++)
                    if (!ApplyDeviceConfig(ch, ConfigId))
                        result |= DSPLIB_ERROR_UNSUPPORTED_HW;
            for (int ch = 0; ch < MAX_CHANNELS; ch++)
                if (Channels[ch] != null && SoundCardEnabled && !OpenMainOutput(ch))
                    result |= DSPLIB_ERROR_OPEN_SOUNDCARD;
            Streaming = true;
        }
        return result;
    }

    internal const int DSPLIB_ERROR_OPEN_HW = 4, DSPLIB_ERROR_UNSUPPORTED_HW = 32, DSPLIB_ERROR_OPEN_SOUNDCARD = 64;

    /// <summary>Puts the channel on configuration ConfigId; an open channel takes its rate.</summary>
    internal static bool ApplyDeviceConfig(int IdxChannel, int ConfigId)
    {
        int rate = SetDeviceConfig(IdxChannel, ConfigId);
        if (rate <= 0)
            return false;
        Channel* channel = Channels[IdxChannel];
        if (channel != null && channel->SampleRate != rate)
            SetSampleRate(channel, rate);
        return true;
    }

    private static bool OpenMainOutput(int IdxChannel)
    {
        if (MainOut[IdxChannel] == null)
            MainOut[IdxChannel] = OpenOutput(MainAudioDevId, 48000f, 0.064f, 16, OfflineMode || ChannelOffline[IdxChannel] ? SoundCardAudioFull_OffLine : SoundcarAudioFull);
        return MainOut[IdxChannel] != null;
    }

    internal static void StopStreaming()
    {
        lock (EngineLock)
        {
            Streaming = false;
            for (int ch = 0; ch < MAX_CHANNELS; ch++)
                CloseChannelStream(ch);
        }
    }

    /// <summary>Stops the channel's device stream and closes its main sound card.</summary>
    internal static void CloseChannelStream(int IdxChannel)
    {
        if (DeviceStreamOn[IdxChannel])
            StopDeviceStream(IdxChannel);
        DeviceStreamOn[IdxChannel] = false;
        CloseOutput(MainOut[IdxChannel]);
        MainOut[IdxChannel] = null;
        for (int rx = 0; rx < 4; rx++)
            FreshAudio[IdxChannel, rx] = false;
    }

    /// <summary>
    /// Takes the channel's next block: from the device, or for an offline channel from the file
    /// source. False when the channel has nothing to give.
    /// </summary>
    internal static bool ReadChannelBlock(int IdxChannel, Ipp32fc* Block)
    {
        if (!Streaming || Channels[IdxChannel] == null)
            return false;
        if (OfflineMode || ChannelOffline[IdxChannel] || FileFeedsChannel(IdxChannel))
        {
            OfflineBlockSource source = OfflineInput;
            return source != null && source(IdxChannel, Block);
        }
        if (!DeviceStreamOn[IdxChannel])
            DeviceStreamOn[IdxChannel] = StartDeviceStream(IdxChannel);
        return DeviceStreamOn[IdxChannel] && ReadDeviceBlock(IdxChannel, Block, BlockLength);
    }

    /// <summary>
    /// Feeds a block to the channel's receivers. The IQ outputs of the auxiliary sound cards go
    /// out every block; audio goes out per frame: to the auxiliary card at once, and to the main
    /// card mixed by each receiver's volume once every receiver of the channel has a new frame.
    /// </summary>
    internal static void ProcessChannelBlock(int IdxChannel, Ipp32fc* Block)
    {
        lock (EngineLock)
        {
            Channel* channel = Channels[IdxChannel];
            if (channel == null)
                return;
            int* chunk = stackalloc int[4];
            for (int rx = 0; rx < 4; rx++)
                chunk[rx] = AudioChunk;
            FeedReceiversAudio(channel, Block, chunk);
            RecordChannelBlock(IdxChannel, Block, chunk);
            bool any = false, all = true;
            for (int rx = 0; rx < 4; rx++)
            {
                if (!IsReceiverActive(channel, rx))
                    continue;
                Receiver* r = (&channel->Receiver0)[rx];
                any = true;
                if (chunk[rx] > AudioChunk)
                    FreshAudio[IdxChannel, rx] = true;
                all &= FreshAudio[IdxChannel, rx];
                AuxOutput(IdxChannel, rx, r, chunk[rx] > AudioChunk);
            }
            if (!any || !all)
                return;
            for (int rx = 0; rx < 4; rx++)
                FreshAudio[IdxChannel, rx] = false;
            if (!MainSoundEnabled || !OpenMainOutput(IdxChannel))
                return;
            AudioSampleInt* mix = stackalloc AudioSampleInt[3072];
            fixed (AudioSampleFloat* volume = MainVolume[IdxChannel])
                MixVolumeIntoSoundcard(channel, mix, volume, 3072);
            float* samples = stackalloc float[6144];
            for (int i = 0; i < 6144; i++)
                samples[i] = ((int*)mix)[i];
            WriteOutput(MainOut[IdxChannel], samples, samples + 1, 2, 3072, 1f);
        }
    }

    /// <summary>
    /// Auxiliary sound card by type: 0 the receiver's audio at 48 kHz, 1 the same at 192 kHz,
    /// 2 its base-band IQ at 48 kHz, 3 its IQ at 192 kHz; scaled by the receiver's aux volume.
    /// </summary>
    private static void AuxOutput(int IdxChannel, int IdxRx, Receiver* r, bool NewFrame)
    {
        AudioOut output = AuxOut[IdxChannel, IdxRx];
        if (output == null)
            return;
        AudioSampleFloat volume = AuxVolume[IdxChannel, IdxRx];
        int type = AuxType[IdxChannel, IdxRx];
        if (type >= 2)
        {
            Ipp32fc* iq = type == 2 ? r->Out48k : r->Out192k;
            int count = type == 2 ? r->Out48kCount : r->Out192kCount;
            ScaleStereo(iq, count, volume.L * 32767f, volume.R * 32767f);
            WriteOutput(output, &iq->re, &iq->im, 2, count, 1f);
            return;
        }
        if (!NewFrame)
            return;
        int* audio = r->AudioData + AudioChunk * 6144;
        int up = type == 1 ? 4 : 1;
        float* samples = stackalloc float[6144 * up];
        for (int i = 0; i < 3072 * up; i++)
        {
            samples[2 * i] = audio[2 * (i / up)] * volume.L;
            samples[2 * i + 1] = audio[2 * (i / up) + 1] * volume.R;
        }
        WriteOutput(output, samples, samples + 1, 2, 3072 * up, 1f);
    }

    private static void ScaleStereo(Ipp32fc* x, int Count, float Left, float Right)
    {
        for (int i = 0; i < Count; i++)
        {
            x[i].re *= Left;
            x[i].im *= Right;
        }
    }
}
