using System;
using System.Text;

namespace DspLib
{
    /// <summary>
    /// Device commands: identity, EEPROM (serial number, HW version, calibration offsets), HW
    /// configurations, the transceiver's CAT link, and the front-end settings of codes 136-182.
    /// Offline (no device) the settings are not sent and report success, as the front-end
    /// handlers of DemodClass_ do; reads fail with -1.
    /// </summary>
    public unsafe partial class DemodClass
    {
        private const string DllDescriptor = "DspLib 2.3.0";

        /// <summary>Codes 136-182, which the main switch leaves here; any other code returns 0.</summary>
        private int DecodeCmdLibExtended(int CmdCode, ref byte[] Data)
        {
            switch (CmdCode)
            {
                case 136: return SetPllParam(ref Data);
                case 137: return SetAgcMaxGain();
                case 138: return SetEcssDsbFiltersBw(ref Data);
                case 139: return GetDuoRxBuffStatus(ref Data);
                case 140: return ReadDeviceInt("OFFSET_HZ", ref Data);
                case 141: return SetAgcThreshold(ref Data);
                case 142: return Control("CHAN_OP", BitConverter.ToInt32(Data, 0)) | Control("IMBALANCE_ON", BitConverter.ToInt32(Data, 4));
                case 143: return Control("IMBALANCE_GAIN", BitConverter.ToDouble(Data, 0)) | Control("IMBALANCE_PHASE", BitConverter.ToDouble(Data, 8));
                case 145: return SetRecMaxFileSize(ref Data);
                case 146: return SetEqualizerParam(ref Data);
                case 147: return SetRecDescriptorInfo(ref Data);
                case 148: return StoreOffset(6, Data);
                case 149: return ReadOffset(6, ref Data);
                case 150: return SetOffsetValue(6, Data);
                case 151: return StoreOffset(7, Data);
                case 152: return ReadOffset(7, ref Data);
                case 153: return SetOffsetValue(7, Data);
                case 154: return StoreOffset(8, Data);
                case 155: return ReadOffset(8, ref Data);
                case 156: return SetOffsetValue(8, Data);
                case 157: return Control("ATT_S3", BitConverter.ToInt32(Data, 0));
                case 158: return Control("PREAMP", Data[0]);
                case 159: return Control("ANTENNA", Data[0]);
                case 160: return Control("ADC_DITHER", Data[0]);
                case 161: return Control("ADC_FS", Data[0]);
                case 162: return Control("HF_PRESEL", Data[0]);
                case 165: return I2C(true, ref Data);
                case 166: return I2C(false, ref Data);
                case 167: return GetBandTables(ref Data);
                case 168: return GetExtIODllVersion(ref Data);
                case 169: return StoreOffset(9, Data);
                case 170: return ReadOffset(9, ref Data);
                case 171: return SetOffsetValue(9, Data);
                case 172: return Control("REC_THREAD_SPEED", BitConverter.ToInt32(Data, 4));
                case 173: return Control("VHF_BIAS2", Data[0] & 1);
                case 174: return Control("HF_BIAS1", Data[0] & 1);
                case 175: return Control("DCM_CLOCK", Data[0]);
                case 176: return Control("DCM_USE", Data[0]);
                case 177: return ReadOffset(10, ref Data);
                case 178: return StoreOffset(10, Data);
                case 179: return SetOffsetValue(10, Data);
                case 180: return ReadDcmSerial(ref Data);
                case 181: return Module1.WriteEepromText(2, Encoding.ASCII.GetString(Data, 0, Math.Min(16, Data.Length)).TrimEnd('\0')) ? 0 : -1;
                case 182: return Control("BIAS_LED", Data[0]);
            }
            return 0;
        }

        private static int Control(string Name, double Value)
        {
            if (Module1.OfflineMode)
                return 0;
            return Module1.SetDeviceControl(Name, Value) ? 0 : -1;
        }

        private static int ReadDeviceInt(string Name, ref byte[] Data)
        {
            if (!Module1.DeviceOpen)
                return -1;
            Data = BitConverter.GetBytes((int)Module1.GetDeviceControl(Name));
            return 0;
        }

        private static int StoreOffset(int Idx, byte[] Data)
        {
            return Module1.WriteOffset(Idx, BitConverter.ToSingle(Data, 0)) ? 0 : -1;
        }

        private static int SetOffsetValue(int Idx, byte[] Data)
        {
            return Module1.SetOffset(Idx, BitConverter.ToSingle(Data, 0)) ? 0 : -1;
        }

        /// <summary>Reply: the offset stored in the EEPROM, a 4-byte float.</summary>
        private static int ReadOffset(int Idx, ref byte[] Data)
        {
            if (!Module1.ReadEepromOffset(Idx, out float value))
                return -1;
            Data = BitConverter.GetBytes(value);
            return 0;
        }

        private int ReadGlobalOffset(ref byte[] Data) { return ReadOffset(0, ref Data); }
        private int ReadAttOffset(ref byte[] Data) { return ReadOffset(1, ref Data); }
        private int ReadLP30Offset(ref byte[] Data) { return ReadOffset(2, ref Data); }
        private int ReadPreOffset(ref byte[] Data) { return ReadOffset(3, ref Data); }
        private int ReadSwOffset(ref byte[] Data) { return ReadOffset(4, ref Data); }
        private int ReadAtt2Offset(ref byte[] Data) { return ReadOffset(5, ref Data); }

        private int EnableOffset(ref byte[] Data) { return Control("OFFSET_ON", Data[0]); }
        private int SetFreqOffset(ref byte[] Data) { return Control("OFFSET_HZ", BitConverter.ToInt32(Data, 0)); }

        /// <summary>Int32 channel, bool on, Int32 level 0..1000: threshold 12 (weakest) to 2 times the mean level.</summary>
        private int SetNoiseBlanker(ref byte[] Data)
        {
            Channel* channel = FindChannel(Data);
            if (channel == null)
                return -1;
            int level = Math.Max(0, Math.Min(1000, BitConverter.ToInt32(Data, 5)));
            Module1.SetNoiseBlanker(channel->NoiseBlanker, Data[4] != 0, 12f - level / 100f);
            return 0;
        }

        private static byte[] Text(string Value, int Length)
        {
            byte[] text = new byte[Math.Max(Length, Value.Length + 1)];
            Encoding.ASCII.GetBytes(Value).CopyTo(text, 0);
            return text;
        }

        /// <summary>Reply: the model name and the HW version, each NUL-terminated.</summary>
        private int GetDevID(ref byte[] Data)
        {
            string version = Module1.ReadEepromText(1);
            if (version == null)
                return -1;
            Data = Text(Module1.DeviceModel + "\0" + version, 0);
            return 0;
        }

        private int ReadDllDescriptor(ref byte[] Data)
        {
            Data = Text(DllDescriptor, 0);
            return 0;
        }

        /// <summary>Reply: the firmware version, three ASCII characters ("3.1").</summary>
        private int ReadUsbFwVers(ref byte[] Data)
        {
            if (!Module1.DeviceOpen)
                return -1;
            Data = Encoding.ASCII.GetBytes(Module1.FwMajor + "." + Module1.FwMinor);
            return 0;
        }

        private int ExeRdSN(ref byte[] Data)
        {
            string serial = Module1.ReadEepromText(0);
            if (serial == null)
                return -1;
            Data = Text(serial, 0);
            return 0;
        }

        /// <summary>The serial number's ASCII characters; written to the EEPROM in service mode only.</summary>
        private int ExeWrSN(ref byte[] Data)
        {
            return Module1.WriteEepromText(0, Encoding.ASCII.GetString(Data).TrimEnd('\0')) ? 0 : -1;
        }

        /// <summary>Reply: the HW version, three ASCII characters.</summary>
        private int EepromRdHWvers(ref byte[] Data)
        {
            string version = Module1.ReadEepromText(1);
            if (version == null)
                return -1;
            Data = Text(version, 3);
            return 0;
        }

        private int EepromWrHWvers(ref byte[] Data)
        {
            return Module1.WriteEepromText(1, Encoding.ASCII.GetString(Data).TrimEnd('\0')) ? 0 : -1;
        }

        private int ReadDcmSerial(ref byte[] Data)
        {
            string serial = Module1.ReadEepromText(2);
            if (serial == null)
                return -1;
            Data = new byte[16];
            Encoding.ASCII.GetBytes(serial, 0, Math.Min(16, serial.Length), Data, 0);
            return 0;
        }

        /// <summary>Reply: Int32, the ADC's sample rate.</summary>
        private int GetADCfs(ref byte[] Data)
        {
            if (!Module1.DeviceOpen)
                return -1;
            Data = BitConverter.GetBytes(Module1.AdcClock);
            return 0;
        }

        /// <summary>Reply: the device count in one byte, then each output device's name NUL-terminated.</summary>
        private int GetAudioOutDevices(ref byte[] Data)
        {
            int count = FindAudioOut();
            var reply = new System.IO.MemoryStream();
            reply.WriteByte((byte)count);
            sbyte* name = stackalloc sbyte[32];
            for (int i = 0; i < count; i++)
            {
                int length = Math.Max(0, GetAudioOutDevName(i, name));
                for (int k = 0; k < length; k++)
                    reply.WriteByte((byte)name[k]);
                reply.WriteByte(0);
            }
            Data = reply.ToArray();
            return 0;
        }

        private int CmdGetHwConfNum(ref byte[] Data)
        {
            if (!Module1.DeviceOpen)
                return -1;
            Data = BitConverter.GetBytes(Module1.ExtIO_ConfigCount());
            return 0;
        }

        /// <summary>Int32 configuration. Reply: Int32 channel count, then its description NUL-terminated.</summary>
        private int CmdGetHwConfInfo(ref byte[] Data)
        {
            var text = new StringBuilder(64);
            if (!Module1.DeviceOpen || Module1.ExtIO_ConfigInfo(BitConverter.ToInt32(Data, 0), out int channels, text, text.Capacity) < 0)
                return -1;
            byte[] info = Text(text.ToString(), 0);
            Data = new byte[4 + info.Length];
            BitConverter.GetBytes(channels).CopyTo(Data, 0);
            info.CopyTo(Data, 4);
            return 0;
        }

        /// <summary>Int32 configuration, Int32 channels to use (1 up to the configuration's count): every channel takes its rate.</summary>
        private int CmdSetHwConf(ref byte[] Data)
        {
            int config = BitConverter.ToInt32(Data, 0), channels = BitConverter.ToInt32(Data, 4);
            var text = new StringBuilder(64);
            if (!Module1.DeviceOpen || Module1.ExtIO_ConfigInfo(config, out int most, text, text.Capacity) < 0 || channels < 1 || channels > most)
                return -1;
            lock (Module1.EngineLock)
                for (int ch = 0; ch < channels; ch++)
                    Module1.ApplyDeviceConfig(ch, config);
            return 0;
        }

        /// <summary>Reply: Int32, the LO frequency of channel 0 (the transceiver's VFO).</summary>
        private int CmdReadDuoFreq(ref byte[] Data)
        {
            if (!Module1.DeviceOpen)
                return -1;
            Data = BitConverter.GetBytes((int)Module1.ExtIO_GetLO(0));
            return 0;
        }

        /// <summary>A CAT command (ASCII up to ';') to the transceiver.</summary>
        private int CmdSendCatCmd(ref byte[] Data)
        {
            if (!Module1.DeviceOpen)
                return -1;
            return Module1.ExtIO_CatWrite(Data, Data.Length);
        }

        /// <summary>Reply: the transceiver's pending CAT answer, 16 bytes zero-padded.</summary>
        private int CmdReadCatCmd(ref byte[] Data)
        {
            if (!Module1.DeviceOpen)
                return -1;
            Data = new byte[16];
            Module1.ExtIO_CatRead(Data, 16);
            return 0;
        }

        /// <summary>Reply: Int16 status; 2048 (STATUS_CAT_BYTE_TO_READ) while a CAT answer waits.</summary>
        private int GetDuoRxBuffStatus(ref byte[] Data)
        {
            if (!Module1.DeviceOpen)
                return -1;
            Data = BitConverter.GetBytes((short)(Module1.ExtIO_CatPending() != 0 ? 2048 : 0));
            return 0;
        }

        /// <summary>Reply: one byte, 1 for the transceiver model, 0 for the others.</summary>
        private int CmdGetDuoType(ref byte[] Data)
        {
            if (!Module1.DeviceOpen)
                return -1;
            Data = new byte[] { (byte)(Module1.DevicePID == 0x061A ? 1 : 0) };
            return 0;
        }

        /// <summary>
        /// I2C frame: Int32 frame length, byte address length, byte chip, UInt16 register, UInt16
        /// payload length, payload. Sending writes the payload; receiving fills it and returns the
        /// frame at the same length.
        /// </summary>
        private int I2C(bool Write, ref byte[] Data)
        {
            if (!Module1.DeviceOpen || Data.Length < 10)
                return -1;
            int length = Math.Min(BitConverter.ToUInt16(Data, 8), Data.Length - 10);
            fixed (byte* payload = &Data[10])
                return Module1.ExtIO_I2C(Write ? 1 : 0, Data[5], BitConverter.ToUInt16(Data, 6), payload, length);
        }

        /// <summary>
        /// Band tables. The request starts with its own length; when that is too small the reply is
        /// -2 with the length needed in the first four bytes. Reply: that length, the table count,
        /// the entries of each table, then the band edges (UInt32 Hz).
        /// </summary>
        private int GetBandTables(ref byte[] Data)
        {
            if (!Module1.DeviceOpen)
                return -1;
            uint* words = stackalloc uint[64];
            int count = Module1.ExtIO_GetBandTables(words, 64);
            int need = 4 + 4 * count;
            if (BitConverter.ToInt32(Data, 0) < need)
            {
                Data = BitConverter.GetBytes(need);
                return -2;
            }
            Data = new byte[need];
            BitConverter.GetBytes(need).CopyTo(Data, 0);
            for (int i = 0; i < count; i++)
                BitConverter.GetBytes(words[i]).CopyTo(Data, 4 + 4 * i);
            return 0;
        }

        /// <summary>The request's 7 bytes come back with the ExtIO library's version: UInt16 major at 4, minor at 6.</summary>
        private int GetExtIODllVersion(ref byte[] Data)
        {
            if (!Module1.DeviceOpen || Data.Length < 7)
                return -1;
            Data[4] = (byte)Module1.ExtIODllMajor;
            Data[5] = 0;
            Data[6] = (byte)Module1.ExtIODllMinor;
            return 0;
        }
    }
}
