/*
 * Manages one receive channel kept in caller-allocated unmanaged memory. The channel holds a noise
 * blanker, two notch filters, four receiver slots with an active byte each from offset 131105, and
 * a 16384-sample complex spectrum history at offset 32 guarded by a busy byte at 131104.
 * InitChannel must run before anything else, and a slot must be filled by CreateReceiver before
 * the per-receiver loops process it. Each input block goes through PushInputSamples (blanker,
 * notches, spectrum history) and then to every active receiver; the mixers add each active
 * receiver's stereo audio, scaled by its own volume pair, into an interleaved integer soundcard
 * buffer. The remaining helpers read PDC data, open auxiliary audio devices, build a
 * Blackman-Harris window and turn string arrays into byte arrays by format code.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;

partial class Module1
{
    /// <summary>
    /// Fills in a caller-allocated channel: sample rate at offset 28, the noise blanker, the two
    /// notch filters and four receiver pointers, the spectrum flag at 131104 and four
    /// receiver-active bytes from 131105.
    /// </summary>
    internal unsafe static Channel* InitChannel(Channel* InputChannel, float SampleRate)
    {
        int i;
        Receiver** receivers;
        byte* receiverActive;
        CplxNoiseBlanker* SharedMem0;
        CplxNotchFilter* CplxTransverterMem1, CplxTransverterMem2;
        bool ok, ok3, ok4;

        *(float*)((byte*)InputChannel + 28) = SampleRate;// Input channel sample rate

        // The blanker block is allocated and initialized inside a try; a null allocation leaves
        // the field null instead of failing.
        CplxNoiseBlanker* noiseBlankerMem = (CplxNoiseBlanker*)@new(147476u);
        ok = false;
        try
        {
            if (noiseBlankerMem != null)
            {
                SharedMem0 = InitNoiseBlanker(noiseBlankerMem);
            }
            else
            {
                SharedMem0 = null;
            }
            ok = true;
        }
        finally
        {
            // ok is still false only if InitNoiseBlanker threw, so the block is freed before the
            // exception leaves; on success the channel owns it and ReleaseChannel frees it.
            if (!ok)
                delete(noiseBlankerMem);
        }
        InputChannel->NoiseBlanker = SharedMem0;

        // Each notch filter gets its own block, set up with the channel sample rate under the same
        // allocate-then-guard pattern as the blanker.
        CplxNotchFilter* notchMem1 = (CplxNotchFilter*)@new((uint)sizeof(CplxNotchFilter));
        ok3 = false;
        try
        {
            if (notchMem1 != null)
            {
                CplxTransverterMem1 = Init_CplxNotchFilter(notchMem1, SampleRate);
            }
            else
            {
                CplxTransverterMem1 = null;
            }
            ok3 = true;
        }
        finally
        {
            if (!ok3)
                delete(notchMem1);
        }
        InputChannel->Notch1 = CplxTransverterMem1;

        CplxNotchFilter* notchMem2 = (CplxNotchFilter*)@new((uint)sizeof(CplxNotchFilter));
        ok4 = false;
        try
        {
            if (notchMem2 != null)
            {
                CplxTransverterMem2 = Init_CplxNotchFilter(notchMem2, SampleRate);
            }
            else
            {
                CplxTransverterMem2 = null;
            }
            ok4 = true;
        }
        finally
        {
            if (!ok4)
                delete(notchMem2);
        }
        InputChannel->Notch2 = CplxTransverterMem2;

        // All four slots start empty and inactive because CreateReceiver only fills a slot whose
        // active byte is 0. The spectrum busy byte starts at 0 so the first push does not wait.
        i = 0;
        receivers = &InputChannel->Receiver0;
        receiverActive = (byte*)InputChannel + 131105;
        do
        {
            receivers[i] = null;
            receiverActive[i] = 0;
            i = i + 1;
        }
        while (i < 4);
        *((byte*)InputChannel + 131104) = 0;
        return InputChannel;
    }

    /// <summary>
    /// Frees the blanker, both notch filters and every receiver in an active slot, but not the
    /// channel block itself; ReleaseChannelAndFree adds that step.
    /// </summary>
    internal unsafe static void ReleaseChannel(Channel* InputChannel)
    {
        int i;
        CplxNoiseBlanker* SharedMem0;
        CplxNotchFilter* CplxTransverterMem1, CplxTransverterMem2;
        Receiver** receivers;
        byte* receiverActive;

        SharedMem0 = InputChannel->NoiseBlanker;
        if (SharedMem0 != null)
        {
            DestroyNoiseBlanker(SharedMem0);
            delete(SharedMem0);
        }
        CplxTransverterMem1 = InputChannel->Notch1;
        if (CplxTransverterMem1 != null)
        {
            FreeNotchFilter(CplxTransverterMem1);
            delete(CplxTransverterMem1);
        }
        CplxTransverterMem2 = InputChannel->Notch2;
        if (CplxTransverterMem2 != null)
        {
            FreeNotchFilter(CplxTransverterMem2);
            delete(CplxTransverterMem2);
        }
        i = 0;
        receivers = &InputChannel->Receiver0;
        receiverActive = (byte*)InputChannel + 131105;
        do
        {
            // RemoveReceiver frees a receiver but leaves its pointer in the slot, so testing the
            // active byte here keeps that receiver from being released a second time.
            if (receiverActive[i] == 1)
            {
                Receiver* receiver = receivers[i];
                if (receiver != null)
                {
                    ReleaseResources(receiver);
                    delete(receiver);
                }
            }
            i = i + 1;
        }
        while (i < 4);
    }

    /// <summary>
    /// The dispose helpers share one pattern: inner cleanup always runs, and the block is deleted
    /// only when bit 0 of n is set. For example, n = 1 frees the memory and n = 2 does not. The
    /// pointer is returned either way.
    /// </summary>
    internal unsafe static void* DisposeNoiseBlanker(CplxNoiseBlanker* NoiseBlanker_ptr, uint n)
    {
        DestroyNoiseBlanker(NoiseBlanker_ptr);
        if ((n & 1u) != 0u)
        {
            delete(NoiseBlanker_ptr);
        }
        return NoiseBlanker_ptr;
    }

    internal unsafe static void* DisposeNotchFilter(CplxNotchFilter* CplxNotchFil_ptr, uint n)
    {
        FreeNotchFilter(CplxNotchFil_ptr);
        if ((n & 1u) != 0u)
        {
            delete(CplxNotchFil_ptr);
        }
        return CplxNotchFil_ptr;
    }

    internal unsafe static void* DisposeReceiver(Receiver* Receiver_ptr, uint n)
    {
        ReleaseResources(Receiver_ptr);
        if ((n & 1u) != 0u)
        {
            delete(Receiver_ptr);
        }
        return Receiver_ptr;
    }

    /// <summary>
    /// Returns -1 for an index outside 0..3, 0 if the slot is already active, and 1 after creating
    /// a receiver and marking the slot active.
    /// </summary>
    internal unsafe static int CreateReceiver(Channel* InputChannel, int IdxVirtualRx, [MarshalAs(UnmanagedType.U1)] bool DrmPermitted, [MarshalAs(UnmanagedType.U1)] bool RxOfflineMode, byte RxPlayDataType)
    {
        Receiver* receiver;
        // The unsigned cast rejects negative indexes in the same test; for example, -1 becomes
        // 4294967295, which is greater than 3.
        if ((uint)IdxVirtualRx <= 3u)
        {
            if (*((byte*)InputChannel + IdxVirtualRx + 131105) == 0)
            {
                Receiver* receiverMem = (Receiver*)@new(ReceiverAllocSize);
                bool ok2 = false;
                try
                {
                    if (receiverMem != null)
                    {
                        // The raw block passes through LayoutReceiver before Init_Receiver, which
                        // receives the channel's current sample rate from offset 28.
                        receiver = Init_Receiver(LayoutReceiver(receiverMem), *(float*)((byte*)InputChannel + 28), DrmPermitted, RxOfflineMode, RxPlayDataType);
                    }
                    else
                    {
                        receiver = null;
                    }
                    ok2 = true;
                }
                finally
                {
                    if (!ok2)
                        delete(receiverMem);
                }
                (&InputChannel->Receiver0)[IdxVirtualRx] = receiver;
                *((byte*)InputChannel + IdxVirtualRx + 131105) = 1;
                return 1;
            }
            return 0;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Uses the same return codes as CreateReceiver: -1 for a bad index, 0 if the slot was not
    /// active, 1 after removal.
    /// </summary>
    internal unsafe static int RemoveReceiver(Channel* InputChannel, int IdxVirtualRx)
    {
        Receiver* receiver;
        if ((uint)IdxVirtualRx <= 3u)
        {
            // The slot pointer is not cleared, so the active byte is the only sign that the slot
            // is free. Every loop in this file tests that byte before using the pointer.
            if (*((byte*)InputChannel + IdxVirtualRx + 131105) == 1)
            {
                *((byte*)InputChannel + IdxVirtualRx + 131105) = 0;
                receiver = (&InputChannel->Receiver0)[IdxVirtualRx];
                if (receiver != null)
                {
                    ReleaseResources(receiver);
                    delete(receiver);
                }
                return 1;
            }
            return 0;
        }
        return -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsReceiverActive(Channel* InputChannel, int IdxVirtualRx)
    {
        // Expects an index in 0..3; unlike CreateReceiver and RemoveReceiver, this reads the byte
        // without a range test.
        return *((byte*)InputChannel + IdxVirtualRx + 131105) != 0;
    }

    internal unsafe static void SetChannelNotch(Channel* InputChannel, int NotchIdx, [MarshalAs(UnmanagedType.U1)] bool NotchOnOff, int NotchFrequency, int NotchBW)
    {
        // NotchIdx 1 and 2 select Notch1 and Notch2, and any other value is ignored. The stored
        // channel sample rate normalizes the frequency.
        switch (NotchIdx)
        {
            case 1:
                SetNotchFilter(InputChannel->Notch1, NotchOnOff, NotchFrequency, NotchBW, *(float*)((byte*)InputChannel + 28));
                break;
            case 2:
                SetNotchFilter(InputChannel->Notch2, NotchOnOff, NotchFrequency, NotchBW, *(float*)((byte*)InputChannel + 28));
                break;
        }
    }

    /// <summary>
    /// Runs the block through the blanker, the notches and the spectrum history first, all in
    /// place. Each active receiver then processes the modified samples.
    /// </summary>
    internal unsafe static void FeedReceiversAudio(Channel* InputChannel, Ipp32fc* Ipp32fcInputBuffer, int* ReceiversAudioDataChunkIdx)
    {
        int i;
        Receiver** receivers;
        byte* receiverActive;
        int* numPtr;
        PushInputSamples(InputChannel, Ipp32fcInputBuffer);
        numPtr = ReceiversAudioDataChunkIdx;
        receivers = &InputChannel->Receiver0;
        receiverActive = (byte*)InputChannel + 131105;
        i = 0;
        do
        {
            if (receiverActive[i] == 1)
            {
                ReceiverCoreProcess_CplxInput(receivers[i], Ipp32fcInputBuffer, numPtr);
            }
            i = i + 1;
            // The chunk-index pointer advances for inactive slots too, so element i of the array
            // always belongs to receiver i.
            numPtr = numPtr + 1;
        }
        while (i < 4);
    }

    /// <summary>
    /// Walks the same active slots as FeedReceiversAudio but calls FillAudioChunk and leaves the
    /// input unfiltered. FeedReceiversSpectrum has the same body.
    /// </summary>
    internal unsafe static void DispatchReceiversSpectrum(Channel* InputChannel, Ipp32fc* Ipp32fcInputBuffer, int* ReceiversAudioDataChunkIdx)
    {
        int i;
        Receiver** receivers;
        byte* receiverActive;
        int* numPtr = ReceiversAudioDataChunkIdx;
        receivers = &InputChannel->Receiver0;
        receiverActive = (byte*)InputChannel + 131105;
        i = 0;
        do
        {
            if (receiverActive[i] == 1) // if receiver enable turn it on
            {
                FillAudioChunk(receivers[i], Ipp32fcInputBuffer, numPtr);
            }
            i = i + 1;
            numPtr = numPtr + 1;
        }
        while (i < 4);
    }

    internal unsafe static float GetSampleRate(Channel* Channel)
    {
        // The sample rate is a float at byte offset 28, the same field that InitChannel and
        // SetSampleRate write.
        return *(float*)((byte*)Channel + 28);
    }

    /// <summary>
    /// Stores the new rate and forwards it to each active receiver. Notch coefficients are not
    /// recomputed here; they pick up the new rate the next time SetChannelNotch runs.
    /// </summary>
    internal unsafe static void SetSampleRate(Channel* InputChannel, float SampleRate)
    {
        int i;
        Receiver** receivers;
        byte* receiverActive;
        *(float*)((byte*)InputChannel + 28) = SampleRate;

        receivers = &InputChannel->Receiver0;
        receiverActive = (byte*)InputChannel + 131105;
        i = 0;
        do
        {
            if (receiverActive[i] == 1)
            {
                SetSampleRate(receivers[i], SampleRate);
            }
            i = i + 1;
        } while (i < 4);
    }

    /// <summary>
    /// For each active receiver, adds its interleaved left/right samples into the soundcard buffer.
    /// Values already in the buffer are kept and summed, so several receivers mix into one output.
    /// </summary>
    internal unsafe static void MixVolumeIntoSoundcard(Channel* InputChannel,
        AudioSampleInt* SoundcardBuffer, AudioSampleFloat* ReceiversVolumeVector, int BufferLen)
    {
        int i;
        Receiver** receivers;
        byte* receiverActive;
        int* ptr;
        int* receiverAudio;
        int l;
        float* volume_ptr;
        i = 0;
        receivers = &InputChannel->Receiver0;
        receiverActive = (byte*)InputChannel + 131105;
        do
        {
            // BufferLen counts stereo frames, and each frame advances both pointers by two ints. A
            // BufferLen of 0 or less skips the receiver, because the do-while below would
            // otherwise run once.
            if (receiverActive[i] == 1 && 0 < BufferLen)
            {
                // Each receiver owns 8 bytes of the volume vector, a left and a right float;
                // receiver 2, for example, reads the floats at bytes 16 and 20.
                volume_ptr = (float*)((byte*)ReceiversVolumeVector + i * 8);
                ptr = (int*)SoundcardBuffer;
                // Audio for this path starts 55296 ints into AudioData; the 192 kHz and 48 kHz
                // mixers read from 24576 and 49152.
                receiverAudio = receivers[i]->AudioData + 55296;
                l = BufferLen;
                do
                {
                    // The sample is scaled in double and truncated toward zero. For example, 1000
                    // × 0.5 adds 500, while -3 × 0.5 = -1.5 adds -1.
                    ptr[0] = ptr[0] + (int)((double)(float)receiverAudio[0] * (double)volume_ptr[0]);
                    ptr[1] = ptr[1] + (int)((double)(float)receiverAudio[1] * (double)volume_ptr[1]);

                    ptr = ptr + 2;
                    receiverAudio = receiverAudio + 2;
                    l = l - 1;
                }
                while (l > 0);
            }
            i = i + 1;
        }
        while (i < 4);
    }

    /// <summary>
    /// Same mixing as MixVolumeIntoSoundcard, reading the receiver audio from offset 24576 instead.
    /// </summary>
    internal unsafe static void MixVolumeIntoSoundcard192kHz(Channel* InputChannel,
        AudioSampleInt* SoundcardBufferIf192kHz, AudioSampleFloat* ReceiversVolumeVector, int BufferLen)
    {
        int i;
        Receiver** receivers;
        byte* receiverActive;
        int* ptr3;
        int* receiverAudio;
        int NofSamples;
        float* ptr;
        i = 0;
        receivers = &InputChannel->Receiver0;
        receiverActive = (byte*)InputChannel + 131105;
        do
        {
            if (receiverActive[i] == 1 && 0 < BufferLen)
            {
                ptr = (float*)((byte*)ReceiversVolumeVector + i * 8);
                ptr3 = (int*)SoundcardBufferIf192kHz;
                receiverAudio = receivers[i]->AudioData + 24576;
                NofSamples = BufferLen;
                do
                {
                    ptr3[0] = ptr3[0] + (int)((double)(float)receiverAudio[0] * (double)ptr[0]);
                    ptr3[1] = ptr3[1] + (int)((double)(float)receiverAudio[1] * (double)ptr[1]);

                    ptr3 = ptr3 + 2;
                    receiverAudio = receiverAudio + 2;
                    NofSamples = NofSamples - 1;
                }
                while (NofSamples > 0);
            }
            i = i + 1;
        }
        while (i < 4);
    }

    /// <summary>
    /// Same mixing again, reading from offset 49152. The frame counter is decremented inside the
    /// loop condition rather than in the body.
    /// </summary>
    internal unsafe static void MixVolumeIntoSoundcard48kHz(Channel* InputChannel,
        AudioSampleInt* SoundcardBufferIf48kHz, AudioSampleFloat* ReceiversVolumeVector, int BufferLen)
    {
        int num;
        Receiver** receivers;
        byte* receiverActive;
        int* ptr3;
        int* receiverAudio;
        int NofSamples;
        float* ptr5;
        num = 0;
        receivers = &InputChannel->Receiver0;
        receiverActive = (byte*)InputChannel + 131105;
        do
        {
            if (receiverActive[num] == 1 && 0 < BufferLen)
            {
                ptr5 = (float*)((byte*)ReceiversVolumeVector + num * 8);
                ptr3 = (int*)SoundcardBufferIf48kHz;
                receiverAudio = receivers[num]->AudioData + 49152;
                NofSamples = BufferLen;
                do
                {
                    ptr3[0] = ptr3[0] + (int)((double)(float)receiverAudio[0] * (double)ptr5[0]);
                    ptr3[1] = ptr3[1] + (int)((double)(float)receiverAudio[1] * (double)ptr5[1]);

                    ptr3 = ptr3 + 2;
                    receiverAudio = receiverAudio + 2;
                }
                while (--NofSamples > 0);
            }
            num = num + 1;
        }
        while (num < 4);
    }

    internal unsafe static int CopySpectrum(Channel* InputChannel, Ipp32fc* SpectrumBuffer)
    {
        byte* semaphoreSpectrum = (byte*)InputChannel + 131104;
        if (*semaphoreSpectrum == 1)
        {
            Thread.Sleep(0);
        }
        *semaphoreSpectrum = 1;
        // The whole 16384-sample history at offset 32 is copied while the busy byte is 1; the
        // result is always 0.
        ippsCopy_32fc((Ipp32fc*)((byte*)InputChannel + 32), SpectrumBuffer, 16384);
        *semaphoreSpectrum = 0;
        return 0;
    }

    /// <summary>
    /// Processes one 12288-sample block in place and appends it to the spectrum history.
    /// ProcessNoiseBlanker is called on every block, while each notch runs only when its enable
    /// byte is set; NBon is just the constant true compared with IsNotchFilterOn.
    /// </summary>
    internal unsafe static void PushInputSamples(Channel* InputChannel, Ipp32fc* Ipp32fcInputBuffer)
    {
        byte* semaphoreSpectrum = (byte*)InputChannel + 131104;
        Ipp32fc* localSpectrumBuffer = (Ipp32fc*)((byte*)InputChannel + 32);
        CplxNotchFilter* CplxTransverterMem1 = InputChannel->Notch1;
        CplxNotchFilter* CplxTransverterMem2 = InputChannel->Notch2;
        // noise blanker
        var NBon = true;
        ProcessNoiseBlanker(InputChannel->NoiseBlanker, Ipp32fcInputBuffer);
        // notch 1
        if (IsNotchFilterOn(CplxTransverterMem1) == NBon)
        {
            ApplyNotchFilter(CplxTransverterMem1, Ipp32fcInputBuffer);
        }
        // notch 2
        if (IsNotchFilterOn(CplxTransverterMem2) == NBon)
        {
            ApplyNotchFilter(CplxTransverterMem2, Ipp32fcInputBuffer);
        }

        // Waits, yielding with Sleep(0), until no copy holds the busy byte, then holds it across
        // the history update.
        if (*semaphoreSpectrum == 1)
        {
            do
            {
                Thread.Sleep(0);
            }
            while (*semaphoreSpectrum == 1);
        }
        *semaphoreSpectrum = 1;
        // Slides the history: the last 4096 samples (indices 12288..16383) move to the front, then
        // 12288 new samples fill 4096..16383. After blocks A and B, the buffer holds the last 4096
        // samples of A followed by all of B.
        ippsMove_32fc(localSpectrumBuffer + 12288, localSpectrumBuffer, 4096);
        ippsCopy_32fc(Ipp32fcInputBuffer, localSpectrumBuffer + 4096, 12288);
        *semaphoreSpectrum = 0;
    }

    /// <summary>
    /// Same per-slot audio loop as FeedReceiversAudio without the PushInputSamples step, for input
    /// that has already been filtered and recorded.
    /// </summary>
    internal unsafe static void DispatchReceiversAudio(Channel* InputChannel, Ipp32fc* Ipp32fcInputBuffer, int* ReceiversAudioDataChunkIdx)
    {
        int i;
        Receiver** receivers;
        byte* receiverActive;
        int* numPtr;
        numPtr = ReceiversAudioDataChunkIdx;
        receivers = &InputChannel->Receiver0;
        receiverActive = (byte*)InputChannel + 131105;
        i = 0;
        do
        {
            if (receiverActive[i] == 1)
            {
                ReceiverCoreProcess_CplxInput(receivers[i], Ipp32fcInputBuffer, numPtr);
            }
            i = i + 1;
            numPtr = numPtr + 1;
        }
        while (i < 4);
    }

    /// <summary>
    /// Same body as DispatchReceiversSpectrum.
    /// </summary>
    internal unsafe static void FeedReceiversSpectrum(Channel* InputChannel, Ipp32fc* Ipp32fcInputBuffer, int* ReceiversAudioDataChunkIdx)
    {
        int i;
        Receiver** receivers;
        byte* receiverActive;
        int* numPtr;
        numPtr = ReceiversAudioDataChunkIdx;
        receivers = &InputChannel->Receiver0;
        receiverActive = (byte*)InputChannel + 131105;
        i = 0;
        do
        {
            if (receiverActive[i] == 1)
            {
                FillAudioChunk(receivers[i], Ipp32fcInputBuffer, numPtr);
            }
            i = i + 1;
            numPtr = numPtr + 1;
        }
        while (i < 4);
    }

    /// <summary>
    /// Updates the spectrum history exactly as PushInputSamples does, but skips the blanker and
    /// notches and leaves InputData unchanged.
    /// </summary>
    internal unsafe static void PushInputData(Channel* InputChannel, Ipp32fc* InputData)
    {
        byte* semaphoreSpectrum = (byte*)InputChannel + 131104;
        Ipp32fc* localSpectrumBuffer = (Ipp32fc*)((byte*)InputChannel + 32);
        if (*semaphoreSpectrum == 1)
        {
            do
            {
                Thread.Sleep(0);
            }
            while (*semaphoreSpectrum == 1);
        }
        *semaphoreSpectrum = 1;
        // Transfer without check for sample overrun
        ippsMove_32fc(localSpectrumBuffer + 12288, localSpectrumBuffer, 4096);
        ippsCopy_32fc(InputData, localSpectrumBuffer + 4096, 12288);
        //Mutex for spectrum
        *semaphoreSpectrum = 0;
    }

    /// <summary>
    /// Clears the enable byte at offset 0 and the floats at 4, 8 and 12, and sets the threshold at
    /// 16; SetNoiseBlanker later writes the same offsets 0 and 16.
    /// </summary>
    internal unsafe static CplxNoiseBlanker* InitNoiseBlanker(CplxNoiseBlanker* NoiseBlanker_ptr)
    {
        *(byte*)NoiseBlanker_ptr = 0;
        *(float*)((byte*)NoiseBlanker_ptr + 4) = 0f;
        *(float*)((byte*)NoiseBlanker_ptr + 8) = 0f;
        *(float*)((byte*)NoiseBlanker_ptr + 12) = 0f;
        *(float*)((byte*)NoiseBlanker_ptr + 16) = 6.5f;// threshold

        return NoiseBlanker_ptr;
    }

    /// <summary>
    /// Has no body; the block itself is deleted by ReleaseChannel or by DisposeNoiseBlanker when
    /// bit 0 of n is set.
    /// </summary>
    internal unsafe static void DestroyNoiseBlanker(CplxNoiseBlanker* NoiseBlanker_ptr)
    {
    }

    internal unsafe static void SetNoiseBlanker(CplxNoiseBlanker* NoiseBlanker_ptr, [MarshalAs(UnmanagedType.U1)] bool NBOn, float NBThr)
    {
        *(bool*)NoiseBlanker_ptr = NBOn;
        *(float*)((byte*)NoiseBlanker_ptr + 16) = NBThr;
    }

    /// <summary>
    /// Frees only the IPP IIR state; the filter block is deleted separately by its owner.
    /// </summary>
    internal unsafe static void FreeNotchFilter(CplxNotchFilter* CplxNotchFil_ptr)
    {
        ippsIIRFree_32fc(CplxNotchFil_ptr->IIRState);
    }

    /// <summary>
    /// Normalizes the frequency by the sample rate; for example, 1000 Hz at 48000 gives about
    /// 0.0208. The busy byte at offset 1 is shared with ApplyNotchFilter, so coefficients never
    /// change in the middle of a filtered block.
    /// </summary>
    internal unsafe static void SetNotchFilter(CplxNotchFilter* CplxNotchFil_ptr, [MarshalAs(UnmanagedType.U1)] bool NotchOnOff, int NotchFrequency, int NotchBW, float InputSampleRate)
    {
        var normFilterfreq = (float)NotchFrequency / InputSampleRate;
        byte* flagSemaphore = (byte*)CplxNotchFil_ptr + 1;

        if (*flagSemaphore == 1)
        {
            do
            {
                Thread.Sleep(1);
            }
            while (*flagSemaphore == 1);
        }
        *flagSemaphore = 1;
        *(bool*)CplxNotchFil_ptr = NotchOnOff;
        // SetNotchFrequency takes its own flag at offset 4 around the phasor frequency, apart from
        // the offset-1 flag held here.
        SetNotchFrequency(CplxNotchFil_ptr, normFilterfreq);
        Calc_ParametersForIIRFilters(CplxNotchFil_ptr, NotchFrequency, NotchBW, InputSampleRate);

        *flagSemaphore = 0;
    }

    /// <summary>
    /// Moves the notch frequency to 0 by multiplying with a tone, runs the IIR filter, then
    /// multiplies by the conjugate tone to move the spectrum back. The conjugate, tone and
    /// temporary vectors are each 12288 complex floats (98304 bytes), at offsets 24, 98328 and
    /// 196632.
    /// </summary>
    internal unsafe static void ApplyNotchFilter(CplxNotchFilter* Processor_ptr, Ipp32fc* CplxInput)
    {
        byte* flagSemaphore = (byte*)Processor_ptr + 1;
        if (*flagSemaphore == 1)
        {
            do
            {
                Thread.Sleep(1);
            }
            while (*flagSemaphore == 1);
        }
        *flagSemaphore = 1;

        var startupPhasorVec = (Ipp32fc*)((byte*)Processor_ptr + 98328);

        var ConjPhasorVec = (Ipp32fc*)((byte*)Processor_ptr + 24);
        // Tone magnitude comes from offset 8 and relative frequency from offset 12. IPP updates
        // the phase at offset 16 after each call, so consecutive blocks continue the same rotation
        // without a phase jump.
        ippsTone_Direct_32fc(startupPhasorVec, 12288, *(float*)((byte*)Processor_ptr + 8), *(float*)((byte*)Processor_ptr + 12),
                                          (float*)((byte*)Processor_ptr + 16), IppHintAlgorithm.ippAlgHintNone);
        // The conjugate tone rotates the opposite way, so the second multiply undoes the first
        // shift.
        ippsConj_32fc(startupPhasorVec, ConjPhasorVec, 12288);

        var temporaryPhasorVec = (Ipp32fc*)((byte*)Processor_ptr + 196632);
        ippsMul_32fc(CplxInput, startupPhasorVec, temporaryPhasorVec, 12288);
        // The IIR state keeps its history across calls; it is released only by
        // FreeNotchFilter.
        ippsIIR_32fc_I(temporaryPhasorVec, 12288, Processor_ptr->IIRState);
        ippsMul_32fc(temporaryPhasorVec, ConjPhasorVec, CplxInput, 12288);

        *flagSemaphore = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNotchFilterOn(CplxNotchFilter* CplxNotchFil_ptr)
    {
        // The enable flag is the first byte of the filter, written by SetNotchFilter and cleared
        // by Init.
        return *(byte*)CplxNotchFil_ptr != 0;
    }

    /// <summary>
    /// Sets magnitude 1, phase 0 and a cleared offset-4 flag, and maps the frequency the same way
    /// SetNotchFrequency does.
    /// </summary>
    internal unsafe static void InitNotchFilter(CplxNotchFilter* CplxNotchFil_ptr, float NormFrequency)
    {
        *(float*)((byte*)CplxNotchFil_ptr + 8) = 1f;
        if (NormFrequency > 0f)
        {
            *(float*)((byte*)CplxNotchFil_ptr + 12) = (float)(1.0 - NormFrequency);
        }
        else if (NormFrequency < 0f)
        {
            *(float*)((byte*)CplxNotchFil_ptr + 12) = -NormFrequency;
        }
        else
        {
            *(float*)((byte*)CplxNotchFil_ptr + 12) = 0f;
        }

        *(float*)((byte*)CplxNotchFil_ptr + 16) = 0f;
        *((byte*)CplxNotchFil_ptr + 4) = 0;
    }

    /// <summary>
    /// IPP relative frequencies must lie in [0, 1), so a positive f is stored as 1 - f and a
    /// negative f as -f. For example, f = 0.0208 becomes 0.9792, a rotation of -0.0208 cycles per
    /// sample that brings the notch down to 0; f = -0.1 becomes 0.1.
    /// </summary>
    internal unsafe static void SetNotchFrequency(CplxNotchFilter* CplxNotchFil_ptr, float NormFrequency)
    {
        byte* flagOctaveX1X2 = (byte*)CplxNotchFil_ptr + 4;
        if (*flagOctaveX1X2 == 1)
        {
            do
            {
                Thread.Sleep(1);
            }
            while (*flagOctaveX1X2 == 1);
        }
        *flagOctaveX1X2 = 1;
        if (NormFrequency > 0f)
        {
            *(float*)((byte*)CplxNotchFil_ptr + 12) = (float)(1.0 - NormFrequency);
        }
        else if (NormFrequency < 0f)
        {
            *(float*)((byte*)CplxNotchFil_ptr + 12) = -NormFrequency;
        }
        else
        {
            *(float*)((byte*)CplxNotchFil_ptr + 12) = 0f;
        }
        *flagOctaveX1X2 = 0;
    }

    /// <summary>
    /// Uses the same bit-0 rule as the dispose helpers: the channel is always released, and its own
    /// block is deleted only when n is odd.
    /// </summary>
    internal unsafe static void* ReleaseChannelAndFree(Channel* InputChannel, uint n)
    {
        ReleaseChannel(InputChannel);
        if ((n & 1u) != 0u)
        {
            delete(InputChannel);
        }
        return InputChannel;
    }

    /// <summary>
    /// On success, Data becomes the first BitConverter byte of each text character (the low byte on
    /// little-endian machines), then the four bytes of PDC in machine byte order, then 1 or 0 for
    /// PDCCorrn. For example, text "AB" gives a 7-byte array. Returns 0, or -1 with Data unchanged
    /// if the read fails.
    /// </summary>
    internal static int ReadPDCV1Data(ref byte[] Data)
    {
        int num;
        byte[] by;
        byte[] bytes;
        string text = "";
        byte[] numArray;
        int i;
        int num2 = 0;
        text = "";
        int PDC = 0;
        bool PDCCorrn = false;
        if (ReadPDCV1Param(ref text, ref PDC, ref PDCCorrn))
            {
                by = new byte[text.Length];
                num = 0;
                if (0 < text.Length)
                {
                    do
                    {
                        numArray = System.BitConverter.GetBytes(Convert.ToChar(text[num]));
                        by[num] = numArray[0];
                        num++;
                    }
                    while (num < text.Length);
                }
                bytes = System.BitConverter.GetBytes(PDC);
                numArray = new byte[by.Length + bytes.Length + 1];
                Data = numArray;
                System.Array.Copy(by, 0, Data, 0, by.Length);
                num = by.Length;
                System.Array.Copy(bytes, 0, Data, num, bytes.Length);
                i = bytes.Length + num;
                if (PDCCorrn)
                {
                    Data[i] = 1;
                }
                else
                {
                    Data[i] = 0;
                }
            }
            else
            {
                num2 = -1;//PDCV1Data_read_error
            }
        return num2;
    }

    internal static int SetServiceModeNoCheckSN([MarshalAs(UnmanagedType.U1)] bool val)
    {
        SetServiceMode(val);
        return 0;
    }

    /// <summary>
    /// Types 0 and 2 open the device at 48000 Hz and types 1 and 3 at 192000 Hz, each with 0.064
    /// and 16. A negative open result returns 64; any other type returns 0 without opening
    /// anything.
    /// </summary>
    internal static int OpenAuxDevAudio(int IdxChannel, int IdxVirtualRx, int AudioDevId, byte AudioDevType)
    {
        switch (AudioDevType)
        {
            case 0:
                if (OpenOutputSoundcard_Aux(IdxChannel, IdxVirtualRx, AudioDevId, 48000f, 64f / 1000f, 16, SoundcarAudioFull) < 0)
                {
                    return 64;
                }

                break;
            case 1:
                if (OpenOutputSoundcard_Aux(IdxChannel, IdxVirtualRx, AudioDevId, 192000f, 64f / 1000f, 16, SoundcarAudioFull) < 0)
                {
                    return 64;
                }
                break;
            case 2:
                if (OpenOutputSoundcard_Aux(IdxChannel, IdxVirtualRx, AudioDevId, 48000f, 64f / 1000f, 16, SoundcarAudioFull) < 0)
                {
                    return 64;
                }
                break;
            case 3:
                if (OpenOutputSoundcard_Aux(IdxChannel, IdxVirtualRx, AudioDevId, 192000f, 64f / 1000f, 16, SoundcarAudioFull) < 0)
                {
                    return 64;
                }
                break;
        }
        return 0;
    }

    internal static int CloseAuxDevAudio(int IdxChannel, int IdxVirtualRx)
    {
        CloseOutputSoundcard_Aux(IdxChannel, IdxVirtualRx);
        return 0;
    }

    /// <summary>
    /// Fills the real parts with the 4-term Blackman-Harris window times WinGain and sets every
    /// imaginary part to 0. At n = 0 the value is about 0.00006 × gain; at the centre of an
    /// odd-length window the cosines are -1, 1 and -1, giving 1.0 × gain. A WinLen of 0 or less
    /// leaves the buffer untouched.
    /// </summary>
    internal unsafe static void GenBlackmanHarrisWin(Ipp32fc* WinBuffer, int WinLen, float WinGain)
    {
        int num;
        num = 0;
        if (0 < WinLen)
        {
            float num2 = (float)(WinLen - 1);
            float num3;
            float num4, winfloatindex;

            do
            {
                winfloatindex = (float)num;
                num3 = (float)System.Math.Cos((double)(float)(winfloatindex * 6.2831854820251465 / num2));
                num4 = (float)System.Math.Cos((double)(float)(winfloatindex * 12.566370964050293 / num2));
                *(float*)((byte*)WinBuffer + num * 8) = (float)((double)(float)(0.35874998569488525 - num3 * 0.488290011882782 + num4 * 0.14127999544143677 - (float)System.Math.Cos((double)(float)(winfloatindex * 18.84955596923828 / num2)) * 0.011680000461637974) * (double)WinGain);
                *(float*)((byte*)WinBuffer + num * 8 + 4) = 0f;
                num++;
            }
            while (num < WinLen);
        }
    }

    /// <summary>
    /// Any PID other than 1552 resets the compensation to 0. For 1552, the current value changes by
    /// +3 then -5.4, a net -2.4 on each call; from 0 it becomes -2.4.
    /// </summary>
    internal static void CalcSMeterCompensation(ushort DevPID)
    {
        if (DevPID != 1552)
        {
            SMeterCompensation = 0f;
        }
        else
        {
            SMeterCompensation = SMeterCompensation + 3f;
            SMeterCompensation = SMeterCompensation - 5.4f;
        }
    }

    /// <summary>
    /// PtrToStringAnsi reads bytes up to the first zero and returns null for a null pointer.
    /// </summary>
    internal unsafe static string UnmanagedCharArrayToManagedString(sbyte* p_str)
    {
        return Marshal.PtrToStringAnsi((IntPtr)p_str);
    }

    internal unsafe static sbyte* strrchr(sbyte* _Str, int _Ch)
    {
        return StrAppend(_Str, _Ch);
    }

    internal unsafe static sbyte* strstr(sbyte* _Str, sbyte* _SubStr)
    {
        return StrCopy(_Str, _SubStr);
    }

    /// <summary>
    /// The float is widened to double for Math.Log10 and the result rounded back to float; 0 gives
    /// negative infinity and a negative input gives NaN.
    /// </summary>
    internal static float log10f(float _X)
    {
        return(float)Math.Log10(_X);
    }

    internal static float log10(float _X)
    {
        return (float)Math.Log10(_X);
    }

    internal static float cosf(float _X)
    {
        return (float)Math.Cos((double)_X);
    }

    internal static float cos(float _X)
    {
        return (float)Math.Cos((double)_X);
    }

    /// <summary>
    /// Upper-cases and trims the text, then decodes consecutive character pairs and returns the
    /// pair count; a trailing odd character is ignored. For example, "0a1f" fills 0x0A, 0x1F and
    /// returns 2. buf must hold at least Length/2 bytes, and a non-hex pair throws from
    /// Convert.ToByte.
    /// </summary>
    internal static int Hex2Bytes(string byteChars, byte[] buf)
    {
        int i, j;
        var sendedby = byteChars.ToUpper().Trim();
        j = sendedby.Length / 2;
        if(0 != j)
        {
            i = 0;
            if(0<j)
            {
                do
                {
                    var hex = sendedby.Substring(i * 2, 2);
                    buf[i] = Convert.ToByte(hex, 16);
                    i = i + 1;
                }
                while (i < j);
            }
        }
        return j;
    }

    // for Request list or configure PDC

    internal static string GetDataTxtFile(string text)
    {
        // Returns the part of the first *.txt path in the current directory that starts at the
        // search text; for example, "C:\run\cfg_pdc.txt" with "pdc" gives "pdc.txt". Returns ""
        // when no file exists or none matches.
        var num = default(int);
        int i;
        string[] files;
        string fileTXT = null;
        int num2;
        var currentDirectory = Directory.GetCurrentDirectory();
        Console.WriteLine("The current directory is {0}", currentDirectory);
        files = Directory.GetFiles(currentDirectory, "*.txt");
        num2 = files.Length;
        if (num2 == 0)
        {
            Console.WriteLine("There is no txt File to configure PDC");
            return "";
        }
        i = 0;
        if (0 < num2)
        {
            do
            {
                // When the loop ends without a match, num keeps the last file's -1, which sends
                // control to the not-found branch below.
                num = files[i].IndexOf(text);
                if (num >= 0)
                {
                    break;
                }
                i = i + 1;
            }
            while (i < files.Length);
            if (num >= 0)
            {
                fileTXT = files[i].Substring(num, files[i].Length - num);
                Console.WriteLine("Files .txt: {0}.", fileTXT);
            }
        }
        if (num < 0)
        {
            fileTXT = "";
            Console.WriteLine("{0} file not found", text);
        }
        return fileTXT;
    }

    /// <summary>
    /// Writes size bytes into the slot that *index selects, starting at *index × size; mfirstFlag
    /// reverses their order. For example, size 4, index 2 and source {1,2,3,4} with the flag set
    /// give dst[8..11] = 4,3,2,1.
    /// </summary>
    internal unsafe static void CopyValueToCliByteArray(byte[] dstArray, byte[] srcArray, int* index, int size, [MarshalAs(UnmanagedType.U1)] bool mfirstFlag)
    {
        int i;
        if (mfirstFlag)
        {
            i = size;
            int j = 0;
            if (size > 0)
            {
                do
                {
                    int k = i - 1;
                    dstArray[*index * size + j] = srcArray[k];
                    i = k;
                    j++;
                }
                while (i > 0);
            }
        }
        else
        {
            i = 0;
            if (0 < size)
            {
                do
                {
                    dstArray[*index * size + i] = srcArray[i];
                    i = i + 1;
                }
                while (i < size);
            }
        }
    }

    /// <summary>
    /// Joins the strings with a trailing space after each and drops the final space, then keeps one
    /// byte per character. For example, {"ab","c"} becomes "ab c " and four bytes. An empty array
    /// gives null, and a conversion exception gives null after a console message.
    /// </summary>
    internal static byte[] CopyStringToCliByteArray(string[] srcStringArray)
    {
        int i;
        byte[] str = null;
        string text = "";
        byte[] bytes;
        string v2;
        int resultbyte;
        int strLen = srcStringArray.Length;
        if (strLen == 0)
        {
            return str;
        }

        i = 0;
        if (0 < strLen)
        {
            do
            {
                v2 = string.Copy(srcStringArray[i]);
                v2 = string.Concat(v2, " ");
                text = string.Concat(text, v2);
                i++;
            }
            while (i < srcStringArray.Length);
        }
        resultbyte = text.Length - 1;
        str = new byte[resultbyte];
        if (str == null)
        {
            return str;
        }
        i = 0;
        try
        {
            while (i < resultbyte)
            {
                bytes = System.BitConverter.GetBytes(Convert.ToChar(text[i]));
                str[i] = bytes[0];
                i++;
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("\tError in CopyStringToCliByteArray(): {0}", ex.Message);
            str = null;
            return null;
        }
        return str;
    }

    /// <summary>
    /// Each string is parsed as a decimal byte; for example, {"10","255"} gives {10,255}, while
    /// "256" raises an overflow that is caught, so the result is null. An empty array also gives
    /// null.
    /// </summary>
    internal static byte[] CopyByteToCliByteArray(string[] srcStringArray)
    {
        byte[] array = null;
        int i = 0;
        int bytearraylength= srcStringArray.Length;
        if (bytearraylength == 0)
        {
            return array;
        }
        array = new byte[bytearraylength];
        if (array == null)
        {
            return array;
        }
        try
        {
            while (i < srcStringArray.Length)
            {
                array[i] = Convert.ToByte(srcStringArray[i]);
                i++;
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("\tError in CopyByteToCliByteArray() : {0}", ex.Message);
            array = null;
            return null;
        }
        return array;
    }

    /// <summary>
    /// The total length is the sum of each string's Length/2, and the decoded pieces are placed
    /// back to back; for example, {"0A1F","FF"} gives {0x0A,0x1F,0xFF}. Exceptions from Hex2Bytes
    /// are not caught here, unlike in the decimal and text converters.
    /// </summary>
    internal static byte[] CopyHexToCliByteArray(string[] srcStringArray)
    {
        int i;
        byte[] result = null;
        int hexlen = 0;
        byte[] hexbytes;
        int index;
        int offset;
        int ArrayLen = srcStringArray.Length;
        if (ArrayLen == 0)
        {
            return result;
        }

        i = 0;
        if (0 < ArrayLen)
        {
            do
            {
                hexlen = ((srcStringArray[i].Length / 2) + hexlen);
                i++;

            }
            while (i < srcStringArray.Length);

            result = new byte[hexlen];
            if (result == null)
            {
                return result;
            }

            i = 0;
            offset = 0;
            if (0 < srcStringArray.Length)
            {
                do
                {
                    index = srcStringArray[i].Length / 2;
                    hexbytes = new byte[index];
                    if(hexbytes == null)
                    {
                        return hexbytes;
                    }
                Hex2Bytes(srcStringArray[i], hexbytes);
            
                int j = 0;
                    if(0<index)
                    { 
                    do
                    {
                        result[offset + j] = hexbytes[j];
                        j++;
                    }
                    while (j < index);
                }
                offset = offset + index;
                i++;
            }
            while (i < srcStringArray.Length);
            }
        }
        return result;
    }

    /// <summary>
    /// Switches on the first character at code: 'i' and 's' go to the int and short converters, and
    /// 't' goes to the text converter. Any other code returns null.
    /// </summary>
    internal unsafe static byte[] SFormatDecode(char* code, string[] inputStringArray)
    {
        byte[] array = null;
        int v3 = *(ushort*)code;
        switch (v3)
        {
            case ('i'):
                array = CopyIntToCliByteArray(inputStringArray, false);
                break;
            case ('s'):
                array = CopyShortToCliByteArray(inputStringArray, false);
                break;
            case ('t'):
                array = CopyStringToCliByteArray(inputStringArray);
                break;
        }
        return array;
    }

     /// <summary>
     /// Only 'b' (decimal bytes), 'h' (hex), 'i' and 's' produce an array. Every other letter,
     /// including the listed ones with empty cases, returns null.
     /// </summary>
     internal unsafe static byte[] UFormatDecode(char* code, string[] inputStringArray)
    {
        byte[] array = null;
        switch (*(ushort*)code)
        {
            case ('b'):// byte
                array = CopyByteToCliByteArray(inputStringArray);
                break;
            case ('c'):// char
                break;
            case ('d'):
                break;
            case ('e'):
                break;
            case ('f'):
                break;
            case ('g'):
                break;
            case ('h'):// hex
                array = CopyHexToCliByteArray(inputStringArray);
                break;
            case ('i'):// uint
                array = CopyUIntToCliByteArray(inputStringArray, false);
                break;
            case ('j'):
                break;
            case ('k'):
                break;
            case ('l'):
                break;
            case ('m'):
                break;
            case ('n'):
                break;
            case ('o'):
                break;
            case ('p'):
                break;
            case ('q'):
                break;
            case ('r'):
                break;
            case ('s'):
                array = CopyUShortToCliByteArray(inputStringArray, false);
                break;
            default:
                break;
        }
        return array;
    }
}
