/*
 * DemodClass is the command front end of the DSP library. Callers send an integer command code
 * together with a byte array, and DecodeCmdLib routes the pair to a handler. The handler reads its
 * arguments from the array and often replaces it with a freshly allocated reply. Most handlers
 * forward to static members of Module1, and many check Module1.OfflineMode before calling device
 * functions. Return codes differ between handlers: some return 0 on success, some always return 1,
 * others return -1 on failure or pass on a value from Module1. Construction initialises the
 * library through Module1.GlobalInit, and teardown always stops the demodulation thread before
 * calling Module1.GlobalFreeDspLib.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;

namespace DspLib
{
    public partial class DemodClass : IDisposable
    {
        /// <summary>
        /// Marshalled as a one-byte boolean. When it is true, DecodeCmdLib and Dbg write command
        /// names to the console.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool DbgMode;

        /// <summary>
        /// Set once from the value that Module1.GlobalInit returns in the constructor.
        /// </summary>
        public int IppCompatibilityError;

        private Thread DataFromFileDemodThread;

        private string RecPlayFileName;

        /// <summary>
        /// Library initialisation is a side effect of construction. The result of GlobalInit is
        /// stored rather than checked, so the constructor itself throws nothing for any value
        /// GlobalInit returns. RecPlayFileName starts out non-null.
        /// </summary>
        public DemodClass(ushort VID, ushort PID, string SerialNumber, [MarshalAs(UnmanagedType.U1)] bool Offline, [MarshalAs(UnmanagedType.U1)] bool ServiceMode, [MarshalAs(UnmanagedType.U1)] bool Is64BitOS)
        {
            IppCompatibilityError = Module1.GlobalInit(VID, PID, SerialNumber, Offline, ServiceMode, Is64BitOS);
            RecPlayFileName = "";
        }

        /// <summary>
        /// The thread is stopped before the library is freed; Dispose(true), ReleaseDSPLibResources
        /// and command 105 use the same order.
        /// </summary>
        private void DestroyDemodulator()
        {
            StopDemodulationThread();
            Module1.GlobalFreeDspLib();
        }

        /// <summary>
        /// Dispatches on CmdCode, and any code without a case of its own (for example 0, a negative
        /// value or anything above 135) goes to DecodeCmdLibExtended. Data is passed by ref because
        /// many handlers assign a new reply array to it. Callers must therefore read the reply from
        /// their own variable after the call, not from the array they passed in. result starts at 0
        /// and stays 0 for codes that set nothing, such as 64 to 73.
        /// </summary>
        public int DecodeCmdLib(int CmdCode, ref byte[] Data)
        {
            int result = 0;
            uint EmOutputBuffSize;
            switch (CmdCode)
            {
                case 1:
                    if (DbgMode)
                    {
                        Console.WriteLine("DSPLIB_CMD_START");
                    }

                    result = StartDemodulationThread(ref Data);
                    break;
                case 2:
                    if (DbgMode)
                    {
                        Console.WriteLine("DSPLIB_CMD_STOP");
                    }

                    result = StopDemodulationThread();
                    break;
                case 3:
                    result = SetHwTuningFreq(ref Data);
                    if (DbgMode)
                    {
                        Console.WriteLine("DSPLIB_CMD_SET_HW_FREQ");
                    }

                    // The message string is built even when DbgMode is off. It reads
                    // Module1.HwTuningFrequency after SetHwTuningFreq has returned, so it shows
                    // whatever value that call left.
                    string message = "HwTuningFrequency: " + Module1.HwTuningFrequency;
                    if (DbgMode)
                    {
                        Console.WriteLine(message);
                    }

                    break;
                case 4:
                    result = SetTuningFreq(ref Data);
                    if (DbgMode)
                    {
                        Console.WriteLine("DSPLIB_CMD_SET_TUNING_FREQ");
                    }

                    break;
                case 5:
                    result = SetDemodMode(ref Data);
                    break;
                case 6:
                    result = SetFilterBW(ref Data);
                    break;
                case 7:
                    result = SetNotch1(ref Data);
                    if (DbgMode)
                    {
                        Console.WriteLine("DSPLIB_CMD_SET_NOTCH1");
                    }

                    break;
                case 8:
                    result = SetNotch2(ref Data);
                    if (DbgMode)
                    {
                        Console.WriteLine("DSPLIB_CMD_SET_NOTCH2");
                    }

                    break;
                case 9:
                    result = SetAGC(ref Data);
                    if (DbgMode)
                    {
                        Console.WriteLine("DSPLIB_CMD_SET_AGC");
                    }

                    break;
                case 10:
                    result = SetInputGain(ref Data);
                    if (DbgMode)
                    {
                        Console.WriteLine("DSPLIB_CMD_SET_INPUT_GAIN");
                    }

                    break;
                case 11:
                    result = GetDrmInfo(ref Data);
                    if (DbgMode)
                    {
                        Console.WriteLine("DSPLIB_CMD_GET_DRM_INFO");
                    }

                    break;
                case 12:
                    result = SetIFSpectrumMode(ref Data);
                    break;
                case 13:
                    result = GetSignalSpectrum(ref Data);
                    break;
                case 14:
                    // Codes 14, 15 and 16 each hand back a zero-filled 131072-byte array and
                    // report 0 without touching Module1.
                    Data = new byte[131072];
                    EmOutputBuffSize = (uint)Data.Length;
                    result = 0;
                    break;
                case 15:
                    Data = new byte[131072];
                    EmOutputBuffSize = (uint)Data.Length;
                    result = 0;
                    break;
                case 16:
                    Data = new byte[131072];
                    EmOutputBuffSize = (uint)Data.Length;
                    result = 0;
                    break;
                case 17:
                    result = GetPLLFreq(ref Data);
                    break;
                case 18:
                    result = GetDLLStatus(ref Data);
                    break;
                case 19:
                    result = GetDevID(ref Data);
                    break;
                case 20:
                    result = StartRecordingWav(Data);
                    break;
                case 21:
                    result = StopRecordingWav();
                    Console.WriteLine("DSPLIB_CMD_STOP_REC_PLAY");
                    break;
                case 22:
                    result = StartPlayingWav(Data);
                    break;
                case 23:
                    result = GetRecPlayStatus(ref Data);
                    break;
                case 24:
                    result = GetWavInfo(ref Data);
                    break;
                case 25:
                    result = GetAudioOutDevices(ref Data);
                    break;
                case 26:
                    result = GetExtIODllStatus(ref Data);
                    break;
                case 27:
                    result = GetDacEnabled(ref Data);
                    break;
                case 28:
                    result = EnableDac(ref Data);
                    break;
                case 29:
                    result = GetConstellation(ref Data);
                    break;
                case 30:
                    // Reads an Int32 from bytes 0 to 3, so Data needs at least four bytes. This is
                    // the same call that SetWindow makes.
                    Module1.SetSpectrumWindow(BitConverter.ToInt32(Data, 0));
                    result = 0;
                    break;
                case 31:
                    result = GetDisplSpectrumPercent(ref Data);
                    break;
                case 32:
                    result = PausePlayingWav();
                    break;
                case 33:
                    result = RestartPlayingWav(Data);
                    break;
                case 34:
                    result = GetWaveTime(ref Data);
                    break;
                case 35:
                    result = SetWaveTime(ref Data);
                    break;
                case 36:
                    result = SeCwParam(ref Data);
                    break;
                case 37:
                    result = SetLP30MHZ(ref Data);
                    break;
                case 38:
                    result = SetATT20DB(ref Data);
                    break;
                case 39:
                    result = ExeWrSN(ref Data);
                    break;
                case 40:
                    result = ExeRdSN(ref Data);
                    break;
                case 41:
                    {
                        // Codes 41 and 42 read a boolean from byte 0 and discard it, then return
                        // 1. A null or empty Data still throws from BitConverter.
                        _ = BitConverter.ToBoolean(Data, 0);
                        result = 1;
                        break;
                    }
                case 42:
                    {
                        _ = BitConverter.ToBoolean(Data, 0);
                        result = 1;
                        break;
                    }
                case 43:
                    result = SeAgcParam(ref Data);
                    break;
                case 44:
                    result = GetDisplSampleRate(ref Data);
                    break;
                case 45:
                    result = EnableOffset(ref Data);
                    break;
                case 46:
                    result = SetFreqOffset(ref Data);
                    break;
                case 47:
                    result = GetWbFmType(ref Data);
                    break;
                case 48:
                    result = SetWBFMDeEmphasisConstant(ref Data);
                    break;
                case 49:
                    result = SetSsbFilterStart(ref Data);
                    break;
                case 50:
                    result = SetAudioOutVolume(ref Data);
                    break;
                case 51:
                    result = 0;
                    break;
                case 52:
                    result = ReadDllDescriptor(ref Data);
                    break;
                case 53:
                    result = GetDllFilterTapsNumber(ref Data);
                    break;
                case 54:
                    result = StoreGlobalOffset(ref Data);
                    break;
                case 55:
                    result = StoreLP30Offset(ref Data);
                    break;
                case 56:
                    result = StoreAttOffset(ref Data);
                    break;
                case 57:
                    result = StorePreOffset(ref Data);
                    break;
                case 58:
                    result = StoreSwOffset(ref Data);
                    break;
                case 59:
                    result = ReadGlobalOffset(ref Data);
                    break;
                case 60:
                    result = ReadLP30Offset(ref Data);
                    break;
                case 61:
                    result = ReadAttOffset(ref Data);
                    break;
                case 62:
                    result = ReadPreOffset(ref Data);
                    break;
                case 63:
                    result = ReadSwOffset(ref Data);
                    break;
                case 64:
                    // Codes 64 to 73 do nothing and return 0.
                    break;
                case 65:
                    break;
                case 66:
                    break;
                case 67:
                    break;
                case 68:
                    break;
                case 69:
                    break;
                case 70:
                    break;
                case 71:
                    break;
                case 72:
                    break;
                case 73:
                    break;
                case 74:
                    result = SetGlobalOffset(ref Data);
                    break;
                case 75:
                    result = SetLP30Offset(ref Data);
                    break;
                case 76:
                    result = SetAttOffset(ref Data);
                    break;
                case 77:
                    result = SetPreOffset(ref Data);
                    break;
                case 78:
                    result = SetSwOffset(ref Data);
                    break;
                case 79:
                    result = SetExtIOSwitch(ref Data);
                    break;
                case 80:
                    result = ReadUsbFwVers(ref Data);
                    break;
                case 81:
                    result = SetDeNoiser(ref Data);
                    break;
                case 82:
                    result = SetAutoNotch(ref Data);
                    break;
                case 83:
                    result = SetNrLmsPar1(ref Data);
                    break;
                case 84:
                    result = SetNrLmsPar2(ref Data);
                    break;
                case 85:
                    result = SetAnLmsPar1(ref Data);
                    break;
                case 86:
                    result = SetAnLmsPar2(ref Data);
                    break;
                case 87:
                    result = EepromWrHWvers(ref Data);
                    break;
                case 88:
                    result = EepromRdHWvers(ref Data);
                    break;
                case 89:
                    result = ResetToDefaultADCconfig();
                    break;
                case 90:
                    result = DisableAllDigitalAdcFDMS1fun();
                    break;
                case 91:
                    result = SetAdcFDMS1gain(ref Data);
                    break;
                case 92:
                    result = SetAdcFDMS1gainValue(ref Data);
                    break;
                case 93:
                    result = SetAdcFDMS1dccorr(ref Data);
                    break;
                case 94:
                    result = SetSquelchThreshold(ref Data);
                    break;
                case 95:
                    result = SetAgcOffGain(ref Data);
                    break;
                case 96:
                    result = SwapIQ(ref Data);
                    break;
                case 97:
                    result = GetADCfs(ref Data);
                    break;
                case 98:
                    result = CutWaveFile(ref Data);
                    break;
                case 99:
                    result = GetRDSInfo(ref Data);
                    Dbg("DSPLIB_CMD_GET_RDS_INFO");
                    break;
                case 100:
                    result = GetSignalSpectrumAudio(ref Data);
                    break;
                case 101:
                    result = GetSignalSpectrumIF(ref Data);
                    break;
                case 102:
                    result = SetAudioFilter(ref Data);
                    Dbg("DSPLIB_CMD_SET_AUDIO_FILTER");
                    break;
                case 103:
                    result = SeRttyParam(ref Data);
                    Dbg("DSPLIB_CMD_SET_RTTY_PARAM");
                    break;
                case 104:
                    result = SetSquelchActivation(ref Data);
                    Dbg("DSPLIB_CMD_SET_SQUELCH_ACTIVE");
                    break;
                case 105:
                    // Frees the library through the same sequence as DestroyDemodulator.
                    StopDemodulationThread();
                    Module1.GlobalFreeDspLib();
                    result = 0;
                    break;
                case 106:
                    result = SetDrmService(ref Data);
                    break;
                case 107:
                    result = SetNoiseBlanker(ref Data);
                    break;
                case 108:
                    result = GetRemoteSignalSpectrum(ref Data);
                    break;
                case 109:
                    result = GetRemoteSignalSpectrumAudio(ref Data);
                    break;
                case 110:
                    result = GetRemoteSignalSpectrumIF(ref Data);
                    break;
                case 111:
                    result = 0;
                    break;
                case 112:
                    // The ref array goes straight to Module1, which may replace Data itself.
                    result = Module1.ReadPDCV1Data(ref Data);
                    break;
                case 113:
                    result = SetSoundcardBufferSize_OffLine(ref Data);
                    break;
                case 114:
                    result = CmdOpenChannel(ref Data);
                    break;
                case 115:
                    result = CmdCloseChannel(ref Data);
                    break;
                case 116:
                    result = CmdOpenReceiver(ref Data);
                    break;
                case 117:
                    result = CmdCloseReceiver(ref Data);
                    break;
                case 118:
                    result = CmdGetHwConfNum(ref Data);
                    break;
                case 119:
                    result = CmdGetHwConfInfo(ref Data);
                    break;
                case 120:
                    result = CmdSetHwConf(ref Data);
                    break;
                case 121:
                    result = SetWbFmMonoOnOff(ref Data);
                    break;
                case 122:
                    result = SetRdsOnOff(ref Data);
                    break;
                case 123:
                    result = CmdReadDuoFreq(ref Data);
                    break;
                case 124:
                    // The first two bytes become an unsigned 16-bit value, the same as in
                    // CmdSetRecBufferSize. For example, bytes 0xE8 and 0x03 give 232 + 3 × 256 =
                    // 1000 on a little-endian machine.
                    Module1.ThRecBuffMilliSec = BitConverter.ToUInt16(Data, 0);
                    result = 0;
                    break;
                case 125:
                    result = CmdSetCwResonantParam(ref Data);
                    break;
                case 126:
                    result = CmdSendCatCmd(ref Data);
                    break;
                case 127:
                    result = CmdReadCatCmd(ref Data);
                    break;
                case 128:
                    result = CmdReadRfGainEnabled(ref Data);
                    break;
                case 129:
                    result = CmdSetRfGain(ref Data);
                    break;
                case 130:
                    result = CmdGetDuoType(ref Data);
                    break;
                case 131:
                    result = SetAttDUOr(ref Data);
                    break;
                case 132:
                    result = StoreAtt2Offset(ref Data);
                    break;
                case 133:
                    result = ReadAtt2Offset(ref Data);
                    break;
                case 134:
                    result = SetAtt2Offset(ref Data);
                    break;
                case 135:
                    result = CmdSetEcssMode(ref Data);
                    break;
                default:
                    // Every code without a case above ends up here, and its return value becomes
                    // the result.
                    result = DecodeCmdLibExtended(CmdCode, ref Data);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Writes str to the console only when DbgMode is true.
        /// </summary>
        public void Dbg(string str)
        {
            if (DbgMode)
            {
                Console.WriteLine(str);
            }
        }

        /// <summary>
        /// Copies Length bytes starting at StartIdx into a new MemoryStream and deserializes a
        /// single object from them. If the root object is not a string, the cast throws
        /// InvalidCastException.
        /// </summary>
        private string UserializeString(byte[] data, int StartIdx, int Length)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // Any record that needs type resolution reaches BindToType and throws
            // SerializationException. A top-level string record does not need type resolution.
            binaryFormatter.Binder = new StringOnlyBinder();
            MemoryStream memoryStream = new MemoryStream();
            memoryStream.Write(data, StartIdx, Length);
            // Writing leaves the position at the end of the stream, so the stream is rewound to
            // let Deserialize read from the first byte.
            memoryStream.Seek(0L, SeekOrigin.Begin);
            return (string)binaryFormatter.Deserialize(memoryStream);
        }

        /// <summary>
        /// This binder refuses every type lookup; the exception message is the only information it
        /// gives back.
        /// </summary>
        private sealed class StringOnlyBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                throw new SerializationException("Only serialized strings are accepted.");
            }
        }

        /// <summary>
        /// ToArray returns every byte written, whatever the stream position. With StartIdx 0 and
        /// Length equal to the array length, the output can be passed straight to UserializeString.
        /// </summary>
        private byte[] SerializeString(string str)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream();
            binaryFormatter.Serialize(memoryStream, str);
            memoryStream.Seek(0L, SeekOrigin.Begin);
            return memoryStream.ToArray();
        }

        private int SetDeviceSampleRate(ref byte[] Data)
        {
            return 0;
        }

        /// <summary>
        /// GetFilterSpectrum and the two notch variants below each replace Data with a zero-filled
        /// 131072-byte array and return 0.
        /// </summary>
        private int GetFilterSpectrum(ref byte[] Data)
        {
            Data = new byte[131072];
            uint EmOutputBuffSize = (uint)Data.Length;
            return 0;
        }

        private int GetNotch1Spectrum(ref byte[] Data)
        {
            Data = new byte[131072];
            uint EmOutputBuffSize = (uint)Data.Length;
            return 0;
        }

        private int GetNotch2Spectrum(ref byte[] Data)
        {
            Data = new byte[131072];
            uint EmOutputBuffSize = (uint)Data.Length;
            return 0;
        }

        /// <summary>
        /// The reply is four bytes: the first four bytes of
        /// BitConverter.GetBytes(Module1.DspLibErrorState), in the machine's byte order. The method
        /// returns 0.
        /// </summary>
        private int GetDLLStatus(ref byte[] Data)
        {
            byte[] emOutputBuffSize = new byte[4];
            Data = new byte[4];
            byte[] array = BitConverter.GetBytes(Module1.DspLibErrorState);
            for (int i = 0; i < 4; i++)
            {
                Data[i] = array[i];
            }

            return 0;
        }

        /// <summary>
        /// Reads an Int32 window selector from bytes 0 to 3 and passes it to
        /// Module1.SetSpectrumWindow. It returns 0 whatever that call does.
        /// </summary>
        private int SetWindow(ref byte[] Data)
        {
            Module1.SetSpectrumWindow(BitConverter.ToInt32(Data, 0));
            return 0;
        }

        /// <summary>
        /// The reply is one byte. The value from GetSpectrumBwPercent is truncated to its low 8
        /// bits, so 300 would become 44.
        /// </summary>
        private int GetDisplSpectrumPercent(ref byte[] Data)
        {
            Data = new byte[1];
            Data[0] = (byte)Module1.GetSpectrumBwPercent();
            return 0;
        }

        private int FindAudioIn()
        {
            return Module1.FindInSoundcard();
        }

        /// <summary>
        /// devName is passed unchanged to Module1.GetInputDeviceName. The caller owns that memory
        /// and is responsible for how large it is.
        /// </summary>
        private unsafe int GetAudioInDevName(int devId, sbyte* devName)
        {
            return Module1.GetInputDeviceName(devId, devName);
        }

        private int FindAudioOut()
        {
            return Module1.FindOutSoundcard();
        }

        private unsafe int GetAudioOutDevName(int devId, sbyte* devName)
        {
            return Module1.GetOutputDeviceName(devId, devName);
        }

        private int GetAudioOutVolume(ref byte[] Data)
        {
            return 0;
        }

        /// <summary>
        /// The reply is 12 bytes laid out in three four-byte slots: ExtIODllErrorCode at bytes 0 to
        /// 3, ExtIOcntReadUsbError at bytes 4 to 7 and ExtIOcntWriteUsbError at bytes 8 to 11. num
        /// is the running write position across the three loops.
        /// </summary>
        private int GetExtIODllStatus(ref byte[] Data)
        {
            int num = 0;
            Data = new byte[12];
            byte[] emOutputBuffSize = new byte[4];
            byte[] array = BitConverter.GetBytes(Module1.ExtIODllErrorCode);
            for (int i = 0; i < 4; i++)
            {
                Data[num] = array[i];
                num++;
            }

            byte[] array2 = BitConverter.GetBytes(Module1.ExtIOcntReadUsbError);
            for (int i = 0; i < 4; i++)
            {
                Data[num] = array2[i];
                num++;
            }

            byte[] array3 = BitConverter.GetBytes(Module1.ExtIOcntWriteUsbError);
            for (int i = 0; i < 4; i++)
            {
                Data[num] = array3[i];
                num++;
            }

            return 1;
        }

        /// <summary>
        /// The reply is one byte: 1 if Module1.IsXilinxI2S returns a nonzero value, otherwise 0.
        /// The method returns 1.
        /// </summary>
        private int GetDacEnabled(ref byte[] Data)
        {
            Data = new byte[1];
            Data[0] = ((!Convert.ToBoolean(Module1.IsXilinxI2S())) ? ((byte)0) : ((byte)1));
            return 1;
        }

        /// <summary>
        /// result starts at -1 and is negated on success, so the method returns 1 when
        /// EnableXilinxDAC succeeds and -1 when it fails. The flag comes from byte 0 of Data.
        /// </summary>
        private int EnableDac(ref byte[] Data)
        {
            bool bStatus = BitConverter.ToBoolean(Data, 0);
            int result = -1;
            if (Module1.EnableXilinxDAC(bStatus))
            {
                result = -result;
            }

            return result;
        }

        /// <summary>
        /// The flag is read even in offline mode, so a short Data still throws. Module1 is called
        /// only when online, and the method always returns 1; SetATT20DB below follows the same
        /// pattern.
        /// </summary>
        private int SetLP30MHZ(ref byte[] Data)
        {
            bool bStatus = BitConverter.ToBoolean(Data, 0);
            if (!Module1.OfflineMode)
            {
                Module1.EnableLP30MHZ(bStatus);
            }

            return 1;
        }

        private int SetATT20DB(ref byte[] Data)
        {
            bool bStatus = BitConverter.ToBoolean(Data, 0);
            if (!Module1.OfflineMode)
            {
                Module1.EnableAtt(bStatus);
            }

            return 1;
        }

        /// <summary>
        /// The Int32 in bytes 0 to 3 acts as a two-bit mask: bit 0 drives EnableAtt and bit 1
        /// drives EnableAtt2. For example, 2 gives EnableAtt(false) and EnableAtt2(true). Values
        /// outside 0 to 3 change nothing, offline mode changes nothing, and the method returns 1 in
        /// every case.
        /// </summary>
        private int SetAttDUOr(ref byte[] Data)
        {
            int num = BitConverter.ToInt32(Data, 0);
            if (!Module1.OfflineMode)
            {
                switch (num)
                {
                    case 0:
                        Module1.EnableAtt(false);
                        Module1.EnableAtt2(false);
                        break;
                    case 1:
                        Module1.EnableAtt(true);
                        Module1.EnableAtt2(false);
                        break;
                    case 2:
                        Module1.EnableAtt(false);
                        Module1.EnableAtt2(true);
                        break;
                    case 3:
                        Module1.EnableAtt(true);
                        Module1.EnableAtt2(true);
                        break;
                }
            }

            return 1;
        }

        private int ExeWrTabAD(ref byte[] Data)
        {
            _ = BitConverter.ToBoolean(Data, 0);
            return 1;
        }

        private int ExeRdTabAD(ref byte[] Data)
        {
            _ = BitConverter.ToBoolean(Data, 0);
            return 1;
        }

        /// <summary>
        /// The Int32 is divided by 1000 before it is stored, so 250 becomes 0.25.
        /// </summary>
        private int SetSoundcardBufferSize_OffLine(ref byte[] Data)
        {
            Module1.SoundCardAudioFull_OffLine = (float)((float)BitConverter.ToInt32(Data, 0) / 1000.0);
            return 0;
        }

        /// <summary>
        /// Data ends up as the four bytes of BitConverter.GetBytes for the taps count. The method
        /// returns 0.
        /// </summary>
        private int GetDllFilterTapsNumber(ref byte[] Data)
        {
            Data = new byte[4];
            int num = Module1.GetFilterTapsNumber();
            Data = BitConverter.GetBytes(num);
            return 0;
        }

        /// <summary>
        /// The Store*Offset methods read a float from bytes 0 to 3 and pass it to
        /// Module1.WriteOffset. Each kind uses a fixed index: 0 global, 1 attenuator, 2 LP30, 3
        /// pre, 4 sw, 5 second attenuator. A false result from WriteOffset becomes -1, and success
        /// gives 0.
        /// </summary>
        private int StoreGlobalOffset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.WriteOffset(0, num))
            {
                result = -1;
            }

            return result;
        }

        private int StoreAttOffset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.WriteOffset(1, num))
            {
                result = -1;
            }

            return result;
        }

        private int StoreAtt2Offset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.WriteOffset(5, num))
            {
                result = -1;
            }

            return result;
        }

        private int StoreLP30Offset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.WriteOffset(2, num))
            {
                result = -1;
            }

            return result;
        }

        private int StorePreOffset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.WriteOffset(3, num))
            {
                result = -1;
            }

            return result;
        }

        private int StoreSwOffset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.WriteOffset(4, num))
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// The Set*Offset methods mirror the Store*Offset ones with the same index for each kind,
        /// but they call Module1.SetOffset. Both sets must use matching indices. They return 0 on
        /// success and -1 on failure.
        /// </summary>
        private int SetGlobalOffset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.SetOffset(0, num))
            {
                result = -1;
            }

            return result;
        }

        private int SetAttOffset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.SetOffset(1, num))
            {
                result = -1;
            }

            return result;
        }

        private int SetAtt2Offset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.SetOffset(5, num))
            {
                result = -1;
            }

            return result;
        }

        private int SetLP30Offset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.SetOffset(2, num))
            {
                result = -1;
            }

            return result;
        }

        private int SetPreOffset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.SetOffset(3, num))
            {
                result = -1;
            }

            return result;
        }

        private int SetSwOffset(ref byte[] Data)
        {
            int result = 0;
            float num = BitConverter.ToSingle(Data, 0);
            if (!Module1.SetOffset(4, num))
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Because of the short-circuit, offline mode skips SetExtIO and returns 0. Online, byte 0
        /// is passed to SetExtIO, and a false result gives -1.
        /// </summary>
        private int SetExtIOSwitch(ref byte[] Data)
        {
            int result = 0;
            if (!Module1.OfflineMode && !Module1.SetExtIO(Data[0]))
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Request layout: an Int32 channel number in bytes 0 to 3, and byte 4 as the offline flag
        /// where any nonzero value means true. Data needs at least 5 bytes.
        /// </summary>
        private int CmdOpenChannel(ref byte[] Data)
        {
            int num = BitConverter.ToInt32(Data, 0);
            bool offline;
            if (Data[4] == 0)
            {
                offline = false;
            }
            else
            {
                offline = true;
            }

            int num2 = Module1.OpenChannel(num, offline);
            // The request array is replaced by a one-byte reply holding the low byte of
            // OpenChannel's result, so -1 becomes 255. The full int is returned unchanged.
            byte[] array = (Data = new byte[1]);
            array[0] = (byte)num2;
            return num2;
        }

        /// <summary>
        /// Reads the channel number from bytes 0 to 3. It then replies the same way as
        /// CmdOpenChannel: a one-byte truncated copy in Data and the full int as the return value.
        /// </summary>
        private int CmdCloseChannel(ref byte[] Data)
        {
            int num = Module1.CloseChannel(BitConverter.ToInt32(Data, 0));
            byte[] array = (Data = new byte[1]);
            array[0] = (byte)num;
            return num;
        }

        /// <summary>
        /// In offline mode the method reports success (0) without calling Module1. Online, it
        /// returns 0 only if WriteDefaultADCconfiguration succeeds and -1 otherwise;
        /// DisableAllDigitalAdcFDMS1fun below follows the same rule.
        /// </summary>
        private int ResetToDefaultADCconfig()
        {
            int result = -1;
            if (!Module1.OfflineMode)
            {
                if (Module1.WriteDefaultADCconfiguration())
                {
                    result = 0;
                }
            }
            else
            {
                result = 0;
            }

            return result;
        }

        private int DisableAllDigitalAdcFDMS1fun()
        {
            int result = -1;
            if (!Module1.OfflineMode)
            {
                if (Module1.DisableAdcFDMS1digitalSettings())
                {
                    result = 0;
                }
            }
            else
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Unlike SetAdcFDMS1dccorr, this does not check OfflineMode. Byte 0 chooses between the
        /// enable and disable call, and the method returns 0 only when that call succeeds,
        /// otherwise -1.
        /// </summary>
        private int SetAdcFDMS1gain(ref byte[] Data)
        {
            bool returnVal = false;
            int result = -1;
            if (BitConverter.ToBoolean(Data, 0))
            {
                returnVal = Module1.EnableAdcFDMS1gain();
            }
            else
            {
                returnVal = Module1.DisableAdcFDMS1gain();
            }

            if (returnVal)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Reads a float gain level from bytes 0 to 3. It returns 0 if SetAdcFDMS1gainLevel accepts
        /// the value and -1 otherwise.
        /// </summary>
        private int SetAdcFDMS1gainValue(ref byte[] Data)
        {
            int result = -1;
            float num = BitConverter.ToSingle(Data, 0);
            if (Module1.SetAdcFDMS1gainLevel(num))
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// The flag is read before the offline check, so Data must hold at least one byte even
        /// offline. Offline always returns 0, and online returns 0 only if the chosen DC-correction
        /// call succeeds.
        /// </summary>
        private int SetAdcFDMS1dccorr(ref byte[] Data)
        {
            int result = -1;
            bool returnVal = false;
            bool flag = BitConverter.ToBoolean(Data, 0);
            if (!Module1.OfflineMode)
            {
                if (flag)
                {
                    returnVal = Module1.EnableAdcFDMS1DCoffCorrection();
                }
                else
                {
                    returnVal = Module1.DisableAdcFDMS1DCoffCorrection();
                }
                if (returnVal)
                {
                    result = 0;
                }
            }
            else
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Offline returns 0 without calling Module1. Online, byte 0 goes to CmdSwapIQ, and a false
        /// result gives -1.
        /// </summary>
        private int SwapIQ(ref byte[] Data)
        {
            int result = 0;
            if (!Module1.OfflineMode && !Module1.CmdSwapIQ(Data[0]))
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Same teardown as command 105, with the thread stopped before the free. It returns 0.
        /// </summary>
        private int ReleaseDSPLibResources()
        {
            StopDemodulationThread();
            Module1.GlobalFreeDspLib();
            return 0;
        }

        /// <summary>
        /// Reads bytes 0 and 1 as a UInt16, which is the same effect as command 124.
        /// </summary>
        private int CmdSetRecBufferSize(ref byte[] Data)
        {
            Module1.ThRecBuffMilliSec = BitConverter.ToUInt16(Data, 0);
            return 0;
        }

        /// <summary>
        /// Writes into the caller's array instead of allocating a new one, so Data must already
        /// hold at least one byte. Byte 0 becomes 1 or 0, and the method always returns 0.
        /// </summary>
        private int CmdReadRfGainEnabled(ref byte[] Data)
        {
            int num = (Data[0] = (Module1.GetRfGainEnabled() ? ((byte)1) : ((byte)0)));
            return 0;
        }

        /// <summary>
        /// Data[0] is the gain value. On failure the method returns ~0, which is -1, and on success
        /// it returns 0.
        /// </summary>
        private int CmdSetRfGain(ref byte[] Data)
        {
            byte gainValue = Data[0];
            int result = 0;
            if (!Module1.SetRfGain(gainValue))
            {
                result = ~result;
            }

            return result;
        }

        /// <summary>
        /// Dispose(false) does nothing. Each Dispose(true) call stops the thread and frees the
        /// library again, because no flag records an earlier call.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                StopDemodulationThread();
                Module1.GlobalFreeDspLib();
            }
        }

        /// <summary>
        /// Runs the managed teardown and then tells the GC not to run a finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
