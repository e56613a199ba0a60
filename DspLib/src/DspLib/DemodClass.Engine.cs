using System;
using System.Text;
using System.Threading;

namespace DspLib
{
    /// <summary>
    /// Start and stop, receivers, tuning and demodulation settings, and the spectra and status the
    /// windows read. Requests carry Int32 channel (and Int32 receiver) indices first, as
    /// Management packs them; each handler returns 0, or -1 when the channel or receiver is not
    /// open, unless it says otherwise. A setting for a receiver that is not open is kept until it
    /// opens (KeepUntilOpen).
    /// </summary>
    public unsafe partial class DemodClass
    {
        /// <summary>
        /// START: [0] main sound card on, [1] its device, [2] demo mode, [3] spectrum point size
        /// (1 or 2 bytes), [4] HW configuration. Starts the demodulation thread and returns the
        /// error bits of Module1.StartStreaming (0 when all is well).
        /// </summary>
        private int StartDemodulationThread(ref byte[] Data)
        {
            StopDemodulationThread();
            int result = Module1.StartStreaming(Data[0] != 0, Data[1], Data[3], Data[4]);
            DemodulationThread = new Thread(DemodulationLoop) { IsBackground = true, Name = "Demodulation" };
            DemodulationThread.Start();
            return result;
        }

        /// <summary>Takes a block from every channel that has one and runs it through its receivers.</summary>
        private void DemodulationLoop()
        {
            Ipp32fc* block = stackalloc Ipp32fc[12288];
            while (!StopThreadRequested)
            {
                bool any = false;
                for (int ch = 0; ch < Module1.MAX_CHANNELS && !StopThreadRequested; ch++)
                {
                    if (!Module1.ReadChannelBlock(ch, block))
                        continue;
                    any = true;
                    Module1.ProcessChannelBlock(ch, block);
                }
                if (!any)
                    Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Int32 channel, Int32 receiver, bool aux sound card on, byte its device, byte its type.
        /// Returns CreateReceiver's 1 (opened), 0 (already open) or -1 (bad index or channel); -64
        /// when the receiver opened but its sound card did not. The reply is that value's low byte.
        /// </summary>
        private int CmdOpenReceiver(ref byte[] Data)
        {
            int idxChannel = BitConverter.ToInt32(Data, 0), idxRx = BitConverter.ToInt32(Data, 4);
            int result = -1;
            lock (Module1.EngineLock)
            {
                Channel* channel = FindChannel(Data);
                if (channel != null)
                    result = Module1.CreateReceiver(channel, idxRx, !Module1.DrmDecoderInUse, Module1.ChannelOffline[idxChannel], 0);
                if (result == 1)
                {
                    Receiver* rx = (&channel->Receiver0)[idxRx];
                    Module1.DrmDecoderInUse |= rx->DrmDll.isLoaded == 1;
                    Module1.MainVolume[idxChannel][idxRx] = new AudioSampleFloat { L = 1f, R = 1f };
                    Module1.AuxType[idxChannel, idxRx] = Data[10];
                    if (Data[8] != 0 && Module1.OpenAuxDevAudio(idxChannel, idxRx, Data[9], Data[10]) != 0)
                        result = -Module1.DSPLIB_ERROR_OPEN_SOUNDCARD;
                    ApplyKeptSettings(idxChannel, idxRx);
                }
            }
            Data = new byte[] { (byte)result };
            return result;
        }

        /// <summary>Int32 channel, Int32 receiver. Returns RemoveReceiver's 1, 0 or -1.</summary>
        private int CmdCloseReceiver(ref byte[] Data)
        {
            int idxChannel = BitConverter.ToInt32(Data, 0), idxRx = BitConverter.ToInt32(Data, 4);
            int result = -1;
            lock (Module1.EngineLock)
            {
                Channel* channel = FindChannel(Data);
                if (channel != null && (uint)idxRx <= 3u)
                {
                    Module1.CloseAuxDevAudio(idxChannel, idxRx);
                    if (Module1.IsReceiverActive(channel, idxRx))
                        Module1.ReleaseDrmDecoder((&channel->Receiver0)[idxRx]);
                    result = Module1.RemoveReceiver(channel, idxRx);
                }
            }
            Data = new byte[] { (byte)result };
            return result;
        }

        /// <summary>Int32 channel, Int32 LO frequency in Hz: the device's LO for that channel.</summary>
        private int SetHwTuningFreq(ref byte[] Data)
        {
            int idxChannel = BitConverter.ToInt32(Data, 0);
            Module1.HwTuningFrequency = BitConverter.ToInt32(Data, 4);
            if (Module1.OfflineMode)
                return 0;
            return Module1.SetDeviceLO(idxChannel, Module1.HwTuningFrequency) ? 0 : -1;
        }

        /// <summary>Int32 channel, Int32 receiver, Int32 tuning frequency relative to the LO, in Hz.</summary>
        private int SetTuningFreq(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetTuningFreq);
            Module1.SetTuning(rx, BitConverter.ToInt32(Data, 8));
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, Int32 mode 0..14 (Management.ModeNameVector).</summary>
        private int SetDemodMode(ref byte[] Data)
        {
            int mode = BitConverter.ToInt32(Data, 8);
            lock (Module1.EngineLock)
            {
                Receiver* rx = FindReceiver(Data);
                if ((uint)mode > 14u)
                    return -1;
                if (rx == null)
                    return KeepUntilOpen(Data, SetDemodMode);
                if (rx->DemodulatorType != mode)
                    Module1.SetDemodulator(rx, mode);
            }
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, float linear gain on the receiver's input.</summary>
        private int SetInputGain(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetInputGain);
            rx->NCO.Magnitude = BitConverter.ToSingle(Data, 8);
            return 0;
        }

        /// <summary>
        /// Int32 channel, Int32 receiver, Int32 CW BFO, Int32 CW shift (Hz), bool reverse (the BFO
        /// on the other side). The resonator follows the new frequencies.
        /// </summary>
        private int SeCwParam(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SeCwParam);
            int bfo = BitConverter.ToInt32(Data, 8);
            Module1.SetCwFrequencies(rx, Data[16] != 0 ? -bfo : bfo, BitConverter.ToInt32(Data, 12));
            Module1.SetTuning(rx, rx->InFreq);
            Module1.SetCwResonator(rx);
            Module1.SetCwShiftResonator(rx);
            Module1.SetCwNarrowResonator(rx);
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, six Int32 AGC times in ms: fast, medium, slow attack/decay pairs.</summary>
        private int SeAgcParam(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SeAgcParam);
            float* s = stackalloc float[6];
            for (int i = 0; i < 6; i++)
                s[i] = BitConverter.ToInt32(Data, 8 + 4 * i) / 1000f;
            Module1.SetAgcTimeConstants(rx, s[0], s[1], s[2], s[3], s[4], s[5]);
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, float 0..100 %: the gain with the AGC off.</summary>
        private int SetAgcOffGain(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetAgcOffGain);
            Module1.SetAgcGain(rx, Module1.ManualGain(BitConverter.ToSingle(Data, 8)));
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, float 0..100 %: the AGC's highest gain, 0..100 dB.</summary>
        private int SetAgcThreshold(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetAgcThreshold);
            rx->AgcThreshold = Math.Max(0f, Math.Min(100f, BitConverter.ToSingle(Data, 8))) / 100f;
            return 0;
        }

        /// <summary>No data: every receiver's AGC starts again from its highest gain (after a mute).</summary>
        private int SetAgcMaxGain()
        {
            for (int ch = 0; ch < Module1.MAX_CHANNELS; ch++)
                for (int i = 0; i < 4; i++)
                    if (Module1.Channels[ch] != null && Module1.IsReceiverActive(Module1.Channels[ch], i))
                        (&Module1.Channels[ch]->Receiver0)[i]->AgcEnv = 0f;
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, Int32 lock filter type, Int32 lock bandwidth (Hz), Int32 speed.</summary>
        private int SetPllParam(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetPllParam);
            Module1.SetPllParam(rx, BitConverter.ToInt32(Data, 8), BitConverter.ToInt32(Data, 12), BitConverter.ToInt32(Data, 16));
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, Int32 upper and Int32 lower ECSS filter widths (Hz).</summary>
        private int SetEcssDsbFiltersBw(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetEcssDsbFiltersBw);
            Module1.SetBandWidth(rx, BitConverter.ToInt32(Data, 8));
            Module1.SetEcssLowerFilter(rx, BitConverter.ToInt32(Data, 12));
            return 0;
        }

        /// <summary>Reply: Int32 PLL frequency relative to the LO, in Hz (SYNC AM and ECSS follow the carrier).</summary>
        private int GetPLLFreq(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return -1;
            Data = BitConverter.GetBytes(rx->FreqCorrectionHz);
            return 0;
        }

        /// <summary>
        /// Int32 channel, Int32 receiver, byte sound card, float right and float left volume. The
        /// volumes go to the receiver's auxiliary card when that card is open on another device
        /// than the main one, else to its share of the main card.
        /// </summary>
        private int SetAudioOutVolume(ref byte[] Data)
        {
            int idxChannel = BitConverter.ToInt32(Data, 0), idxRx = BitConverter.ToInt32(Data, 4);
            if (FindReceiver(Data) == null)
                return KeepUntilOpen(Data, SetAudioOutVolume);
            var volume = new AudioSampleFloat { L = BitConverter.ToSingle(Data, 13), R = BitConverter.ToSingle(Data, 9) };
            if (Module1.AuxOutputOpen(idxChannel, idxRx) && Data[8] != Module1.MainAudioDevId)
                Module1.AuxVolume[idxChannel, idxRx] = volume;
            else
                Module1.MainVolume[idxChannel][idxRx] = volume;
            return 0;
        }

        /// <summary>
        /// Int32 channel, Int32 receiver, bool equalizer on, ten float gains (dB) for the octave
        /// bands from 31.25 Hz to 16 kHz. The request comes back as it went, so its length tells
        /// the caller the command was taken.
        /// </summary>
        private int SetEqualizerParam(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (Data.Length < 49)
                return -1;
            if (rx == null)
                return KeepUntilOpen(Data, SetEqualizerParam);
            rx->EqOn = Data[8] != 0;
            for (int i = 0; i < 10; i++)
                rx->EqGainDb[i] = BitConverter.ToSingle(Data, 9 + 4 * i);
            Module1.UpdateAudioResponse(rx);
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, byte de-emphasis: 0 50 us, 1 75 us, other off.</summary>
        private int SetWBFMDeEmphasisConstant(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetWBFMDeEmphasisConstant);
            Module1.SetDeEmphasis(rx, Data[8]);
            return 0;
        }

        /// <summary>Reply: bool, true when the WB FM signal is decoded in stereo.</summary>
        private int GetWbFmType(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return -1;
            Data = BitConverter.GetBytes(Module1.IsDecoderActive(rx) && !rx->FMMPXMonoDecodingOn);
            return 0;
        }

        /// <summary>
        /// Reply: bools sync, FAC, SDC, MSC; nine length-prefixed serialised strings (label, mode,
        /// band, SNR, interleaving, SDC and MSC modes, protection, text); eight service flags; four
        /// service descriptions. The decoder's status fills what it reports.
        /// </summary>
        private int GetDrmInfo(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return -1;
            tDrmCdLibStatus status = rx->DrmStatus;
            var reply = new System.IO.MemoryStream();
            foreach (int flag in new[] { status.SyncFound, status.FacOk, status.SdcOk, status.MscOk })
                reply.WriteByte((byte)(flag != 0 ? 1 : 0));
            string snr = status.SyncFound != 0 ? status.Snr.ToString("0.0") + " dB" : "";
            for (int i = 0; i < 9; i++)
                WriteString(reply, i == 3 ? snr : "");
            for (int i = 0; i < 8; i++)
                reply.WriteByte((byte)(i < 4 && rx->DrmInfo.IsServiceValid[i] == 1 ? 1 : 0));
            for (int i = 0; i < 4; i++)
                WriteString(reply, "");
            Data = reply.ToArray();
            return 0;
        }

        private void WriteString(System.IO.MemoryStream Stream, string Text)
        {
            byte[] text = SerializeString(Text);
            Stream.Write(BitConverter.GetBytes(text.Length), 0, 4);
            Stream.Write(text, 0, text.Length);
        }

        /// <summary>Reply: UInt16 PI code, then the programme service name and the radio text, each length-prefixed and serialised.</summary>
        private int GetRDSInfo(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return -1;
            var reply = new System.IO.MemoryStream();
            reply.Write(BitConverter.GetBytes(rx->RdsPI), 0, 2);
            WriteString(reply, RdsText(rx->RdsPS, 8));
            WriteString(reply, RdsText(rx->RdsRT, 64));
            Data = reply.ToArray();
            return 0;
        }

        private static string RdsText(byte* Text, int Length)
        {
            var s = new StringBuilder();
            for (int i = 0; i < Length && Text[i] != 0 && Text[i] != '\r'; i++)
                s.Append((char)Text[i]);
            return s.Length == 0 ? "\0" : s.ToString();
        }

        /// <summary>Int32 channel. Reply: float, the channel's sample rate (for a closed channel the device's, or without a device the rate a channel opens at).</summary>
        private int GetDisplSampleRate(ref byte[] Data)
        {
            int idxChannel = BitConverter.ToInt32(Data, 0);
            Channel* channel = FindChannel(Data);
            float rate = channel != null ? channel->SampleRate : Module1.DeviceOpen ? Module1.ExtIO_GetSampleRate(idxChannel) : Module1.DefaultChannelSampleRate;
            if (rate <= 0)
                return -1;
            Data = BitConverter.GetBytes(rate);
            return 0;
        }

        /// <summary>
        /// Int32 channel, Int32 Fstart, Int32 Fstop (Hz from the LO), UInt16 points. Reply: the
        /// quantised trace, then per receiver slot a float S-meter (dBm), an AGC-saturation bool
        /// and a squelch-open bool.
        /// </summary>
        private int GetRemoteSignalSpectrum(ref byte[] Data)
        {
            Channel* channel = FindChannel(Data);
            if (channel == null)
                return -1;
            float[] levels = Module1.ChannelSpectrum(channel);
            int points = BitConverter.ToUInt16(Data, 12);
            byte[] reply = Module1.QuantizeSpectrum(levels, channel->SampleRate, BitConverter.ToInt32(Data, 4), BitConverter.ToInt32(Data, 8), points, 24);
            int at = reply.Length - 24;
            for (int i = 0; i < 4; i++)
            {
                bool active = Module1.IsReceiverActive(channel, i);
                Receiver* rx = (&channel->Receiver0)[i];
                BitConverter.GetBytes(active ? rx->SmeterDbm : -200f).CopyTo(reply, at + 4 * i);
                reply[at + 16 + i] = (byte)(active && Module1.IsAgcReset(rx) ? 1 : 0);
                reply[at + 20 + i] = (byte)(active && rx->TimeDomNoizeSupprOn != 0 ? 1 : 0);
            }
            Data = reply;
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, Int32 Fstart, Int32 Fstop (Hz), UInt16 points: the receiver's audio.</summary>
        private int GetRemoteSignalSpectrumAudio(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return -1;
            Data = Module1.QuantizeSpectrum(Module1.AudioSpectrum(rx), 48000f, BitConverter.ToInt32(Data, 8), BitConverter.ToInt32(Data, 12), BitConverter.ToUInt16(Data, 16), 0);
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, Int32 Fstart, Int32 Fstop (Hz from the tuning), UInt16 points: the receiver's IF.</summary>
        private int GetRemoteSignalSpectrumIF(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return -1;
            Data = Module1.QuantizeSpectrum(Module1.IfSpectrum(rx), rx->DspSelectedSampleRate, BitConverter.ToInt32(Data, 8), BitConverter.ToInt32(Data, 12), BitConverter.ToUInt16(Data, 16), 0);
            return 0;
        }

        /// <summary>Int32 channel. Reply: the channel spectrum, 16384 float levels (dBm), from -fs/2 up.</summary>
        private int GetSignalSpectrum(ref byte[] Data)
        {
            Channel* channel = Data.Length >= 4 ? FindChannel(Data) : Module1.Channels[0];
            if (channel == null)
                return -1;
            Data = Centred(Module1.ChannelSpectrum(channel));
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver. Reply: the IF spectrum, 16384 float levels (dBm), from -fs/2 up.</summary>
        private int GetSignalSpectrumIF(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return -1;
            Data = Centred(Module1.IfSpectrum(rx));
            return 0;
        }

        /// <summary>
        /// Int32 channel, Int32 receiver. Reply: 1024 doubles, the audio from 0 to 24 kHz in 512
        /// points: first the linear power, then the same in dB full scale.
        /// </summary>
        private int GetSignalSpectrumAudio(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return -1;
            float[] levels = Module1.AudioSpectrum(rx);
            Data = new byte[1024 * 8];
            for (int i = 0; i < 512; i++)
            {
                float level = levels[i * 16];
                BitConverter.GetBytes(Math.Pow(10, level / 10)).CopyTo(Data, i * 8);
                BitConverter.GetBytes((double)level).CopyTo(Data, 4096 + i * 8);
            }
            return 0;
        }

        private static byte[] Centred(float[] Levels)
        {
            int n = Levels.Length;
            byte[] reply = new byte[n * 4];
            for (int i = 0; i < n; i++)
                BitConverter.GetBytes(Levels[(i + n / 2) % n]).CopyTo(reply, i * 4);
            return reply;
        }
    }
}
