using System;
using System.Collections.Generic;

namespace DspLib
{
    /// <summary>
    /// Handlers that set one receiver's or one channel's parameters. Requests start with the
    /// Int32 channel index (and, for a receiver, the Int32 receiver index), as Management packs
    /// them; the value follows. Each returns 0, or -1 when the channel is not open; the settings
    /// of a receiver that is not open are kept until it opens.
    /// </summary>
    public unsafe partial class DemodClass
    {
        private static Receiver* FindReceiver(byte[] Data)
        {
            int idxChannel = BitConverter.ToInt32(Data, 0);
            int idxRx = BitConverter.ToInt32(Data, 4);
            if ((uint)idxChannel >= Module1.MAX_CHANNELS || (uint)idxRx > 3u)
                return null;
            Channel* channel = Module1.Channels[idxChannel];
            if (channel == null || !Module1.IsReceiverActive(channel, idxRx))
                return null;
            return (&channel->Receiver0)[idxRx];
        }

        private delegate int ReceiverSetter(ref byte[] Data);

        // The last request of each setting sent to a receiver that is not open, per channel and
        // receiver: the windows send a receiver's settings before they open it.
        private readonly Dictionary<ReceiverSetter, byte[]>[,] KeptSettings = new Dictionary<ReceiverSetter, byte[]>[Module1.MAX_CHANNELS, 4];

        /// <summary>
        /// Keeps a setting for a receiver of an open channel until CmdOpenReceiver opens it, and
        /// returns 0; -1 for a bad index or a channel that is not open.
        /// </summary>
        private int KeepUntilOpen(byte[] Data, ReceiverSetter Setter)
        {
            int idxChannel = BitConverter.ToInt32(Data, 0), idxRx = BitConverter.ToInt32(Data, 4);
            if (FindChannel(Data) == null || (uint)idxRx > 3u)
                return -1;
            if (KeptSettings[idxChannel, idxRx] == null)
                KeptSettings[idxChannel, idxRx] = new Dictionary<ReceiverSetter, byte[]>();
            KeptSettings[idxChannel, idxRx][Setter] = Data;
            return 0;
        }

        /// <summary>Sends a receiver that has just opened the settings kept for it.</summary>
        private void ApplyKeptSettings(int idxChannel, int idxRx)
        {
            Dictionary<ReceiverSetter, byte[]> kept = KeptSettings[idxChannel, idxRx];
            KeptSettings[idxChannel, idxRx] = null;
            if (kept == null)
                return;
            foreach (KeyValuePair<ReceiverSetter, byte[]> setting in kept)
            {
                byte[] request = setting.Value;
                setting.Key(ref request);
            }
        }

        private static Channel* FindChannel(byte[] Data)
        {
            int idxChannel = BitConverter.ToInt32(Data, 0);
            return (uint)idxChannel < Module1.MAX_CHANNELS ? Module1.Channels[idxChannel] : null;
        }

        private int SetFilterBW(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetFilterBW);
            Module1.SetBandWidth(rx, BitConverter.ToInt32(Data, 8));
            return 0;
        }

        private int SetSsbFilterStart(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetSsbFilterStart);
            Module1.SetSsbStartFrequency(rx, BitConverter.ToInt32(Data, 8));
            return 0;
        }

        private int SeRttyParam(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SeRttyParam);
            Module1.SetRttyBfoFrequency(rx, BitConverter.ToInt32(Data, 8));
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, bool AGC on, Int32 AGC type.</summary>
        private int SetAGC(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetAGC);
            Module1.ConfigureAgc(rx, Data[8] != 0, BitConverter.ToInt32(Data, 9));
            return 0;
        }

        private int SetSquelchThreshold(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetSquelchThreshold);
            Module1.SetThresholdLevel(rx, BitConverter.ToSingle(Data, 8));
            return 0;
        }

        private int SetSquelchActivation(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetSquelchActivation);
            Module1.SetSquelchEnabled(rx, Data[8] != 0);
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, Int32 filter start and stop in Hz.</summary>
        private int SetAudioFilter(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetAudioFilter);
            Module1.DesignBandpassFilter(rx, BitConverter.ToInt32(Data, 8), BitConverter.ToInt32(Data, 12));
            Module1.UpdateAudioResponse(rx);
            return 0;
        }

        private int SetDeNoiser(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetDeNoiser);
            Module1.SetAuxFilterOn(rx, Data[8] != 0);
            return 0;
        }

        private int SetNrLmsPar1(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetNrLmsPar1);
            Module1.SetAuxFilterPar1(rx, BitConverter.ToSingle(Data, 8));
            return 0;
        }

        private int SetNrLmsPar2(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetNrLmsPar2);
            Module1.SetAuxFilterPar2(rx, BitConverter.ToSingle(Data, 8));
            return 0;
        }

        private int SetAutoNotch(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetAutoNotch);
            Module1.SetPeakFilterOn(rx, Data[8] != 0);
            return 0;
        }

        private int SetAnLmsPar1(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetAnLmsPar1);
            Module1.SetPeakFilterPar1(rx, BitConverter.ToSingle(Data, 8));
            return 0;
        }

        private int SetAnLmsPar2(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetAnLmsPar2);
            Module1.SetPeakFilterPar2(rx, BitConverter.ToSingle(Data, 8));
            return 0;
        }

        private int SetWbFmMonoOnOff(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetWbFmMonoOnOff);
            Module1.SetMonoMode(rx, Data[8] != 0);
            return 0;
        }

        private int SetRdsOnOff(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetRdsOnOff);
            Module1.SetRdsEnabled(rx, Data[8] != 0);
            return 0;
        }

        private int SetDrmService(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetDrmService);
            Module1.SetDrmService(rx, Data[8]);
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, bool resonator on, Int32 Q index 0..100.</summary>
        private int CmdSetCwResonantParam(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, CmdSetCwResonantParam);
            Module1.ConfigureCwResonator(rx, Data[8] != 0, BitConverter.ToInt32(Data, 9));
            return 0;
        }

        /// <summary>Int32 channel, Int32 receiver, Int32 ECSS sideband: 0 lower, 1 upper, 2 both.</summary>
        private int CmdSetEcssMode(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, CmdSetEcssMode);
            rx->DspECSSSideband = BitConverter.ToInt32(Data, 8);
            return 0;
        }

        private int SetIFSpectrumMode(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return KeepUntilOpen(Data, SetIFSpectrumMode);
            Module1.SetIfPlotSpectrumType(rx, BitConverter.ToInt32(Data, 8));
            return 0;
        }

        /// <summary>Reply: Int32 point count (150), then each point's I and Q as floats.</summary>
        private int GetConstellation(ref byte[] Data)
        {
            Receiver* rx = FindReceiver(Data);
            if (rx == null)
                return -1;
            Ipp32fc* points = stackalloc Ipp32fc[150];
            Module1.CopyRdsConstellation(rx, points);
            Data = new byte[4 + 150 * 8];
            BitConverter.GetBytes(150).CopyTo(Data, 0);
            for (int i = 0; i < 150; i++)
            {
                BitConverter.GetBytes(points[i].re).CopyTo(Data, 4 + i * 8);
                BitConverter.GetBytes(points[i].im).CopyTo(Data, 8 + i * 8);
            }
            return 0;
        }

        /// <summary>Int32 channel, bool notch on, Int32 frequency offset and Int32 width in Hz.</summary>
        private int SetNotch1(ref byte[] Data)
        {
            return SetNotch(Data, 1);
        }

        private int SetNotch2(ref byte[] Data)
        {
            return SetNotch(Data, 2);
        }

        private static int SetNotch(byte[] Data, int NotchIdx)
        {
            Channel* channel = FindChannel(Data);
            if (channel == null)
                return -1;
            Module1.SetChannelNotch(channel, NotchIdx, Data[4] != 0, BitConverter.ToInt32(Data, 5), BitConverter.ToInt32(Data, 9));
            return 0;
        }
    }
}
