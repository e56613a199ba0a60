/*
 * Turns receiver, recording, spectrum, calibration and device requests into numbered commands for
 * the DSP library's single DecodeCmdLib entry point, and also drives a transceiver's text command
 * channel through that entry point. Each wrapper packs its arguments into a byte array with
 * BitConverter and hands the array over by reference. It then reads any reply out of whatever
 * array the library leaves behind, and shows a modal error box when the result signals failure.
 * Text commands pass through SendVCAT, which drains any pending reply, sends and pauses, and then
 * through ReadVCAT, which polls a status bit before reading. A send and its read are separate
 * library calls, so a second SendVCAT between them would flush and discard the first reply. Some
 * methods also write their results into the objects passed in, such as flux frequencies, offsets
 * or a receiver's RDS data.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EVRIVEX_DspLibInterface;

namespace MiraLin
{
    /// <summary>
    /// Apart from the public mode-name array, the class keeps no fields of its own. Every method
    /// builds a fresh request buffer on each call, so a result depends only on the arguments and on
    /// the state held inside the library.
    /// </summary>
    public static class Management
    {
        /// <summary>
        /// Pause in milliseconds. SendVCAT waits this long after each text command, ReadVCAT waits
        /// it between reply polls, and EditCWmsg adds it again between message parts.
        /// </summary>
        private const int FDMDUO_DELAY_STATUS = 50;
        /// <summary>
        /// Command codes passed as the first argument of DecodeCmdLib. Only the numeric value
        /// reaches the library, so renaming a constant changes nothing at run time, but renumbering
        /// one changes which library command a wrapper triggers.
        /// </summary>
        private const int DSPLIB_CMD_START = 1;
        private const int DSPLIB_CMD_STOP = 2;
        private const int DSPLIB_CMD_SET_HW_FREQ = 3;
        private const int DSPLIB_CMD_SET_TUNING_FREQ = 4;
        private const int DSPLIB_CMD_SET_DEMOD_MODE = 5;
        private const int DSPLIB_CMD_SET_FILTER_BW = 6;
        private const int DSPLIB_CMD_SET_NOTCH1 = 7;
        private const int DSPLIB_CMD_SET_NOTCH2 = 8;
        private const int DSPLIB_CMD_SET_AGC = 9;
        private const int DSPLIB_CMD_SET_INPUT_GAIN = 10;
        private const int DSPLIB_CMD_GET_DRM_INFO = 11;
        private const int DSPLIB_CMD_SET_IF_MODE = 12;
        private const int DSPLIB_CMD_GET_SPECTRUM = 13;
        private const int DSPLIB_CMD_GET_FILTER_SPEC = 14;
        private const int DSPLIB_CMD_GET_NOTCH1_SPEC = 15;
        private const int DSPLIB_CMD_GET_NOTCH2_SPEC = 16;
        private const int DSPLIB_CMD_GET_PLL_FREQ = 17;
        private const int DSPLIB_CMD_GET_DLL_STATUS = 18;
        private const int DSPLIB_CMD_GET_DEV_ID = 19;
        private const int DSPLIB_CMD_START_REC = 20;
        private const int DSPLIB_CMD_STOP_REC = 21;
        private const int DSPLIB_CMD_PLAY_REC = 22;
        private const int DSPLIB_CMD_GET_REC_PLAY_STATUS = 23;
        private const int DSPLIB_CMD_GET_WAV_INFO = 24;
        private const int DSPLIB_CMD_GET_AUDIO_OUT_DEV = 25;
        private const int DSPLIB_CMD_GET_EXTIO_ERROR = 26;
        private const int DSPLIB_CMD_GET_DAC_ENABLED = 27;
        private const int DSPLIB_CMD_SET_DAC_ENABLED = 28;
        private const int DSPLIB_CMD_GET_CONSTELLATION = 29;
        private const int DSPLIB_CMD_SET_WINDOW = 30;
        private const int DSPLIB_CMD_GET_SPECT_PERCENT = 31;
        private const int DSPLIB_CMD_PAUSE_PLAY = 32;
        private const int DSPLIB_CMD_RESTART_PLAY = 33;
        private const int DSPLIB_CMD_GET_WAVE_TIME = 34;
        private const int DSPLIB_CMD_SET_WAVE_TIME = 35;
        private const int DSPLIB_CMD_SET_CW_PARAM = 36;
        private const int DSPLIB_CMD_SET_LP30MHZ = 37;
        private const int DSPLIB_CMD_SET_ATT20DB = 38;
        private const int DSPLIB_CMD_SET_EXE_WR_SN = 39;
        private const int DSPLIB_CMD_GET_EXE_RD_SN = 40;
        private const int DSPLIB_CMD_SET_EXE_WR_TABAD = 41;
        private const int DSPLIB_CMD_GET_EXE_RD_TABAD = 42;
        private const int DSPLIB_CMD_SET_AGC_PARAM = 43;
        private const int DSPLIB_CMD_GET_SAMPLE_RATE = 44;
        private const int DSPLIB_CMD_ENABLE_OFFSET = 45;
        private const int DSPLIB_CMD_SET_OFFSET = 46;
        private const int DSPLIB_CMD_GET_WBFM_TYPE = 47;
        private const int DSPLIB_CMD_SET_DEEMPH_TYPE = 48;
        private const int DSPLIB_CMD_SET_SSB_FILTER_START = 49;
        private const int DSPLIB_CMD_SET_AUDIO_VOL = 50;
        private const int DSPLIB_CMD_GET_AUDIO_VOL = 51;
        private const int DSPLIB_CMD_GET_DLL_DESCR = 52;
        private const int DSPLIB_CMD_GET_FIR_TAPS = 53;
        private const int DSPLIB_CMD_IO_WR_EE_GLB_OFFSET = 54;
        private const int DSPLIB_CMD_IO_WR_EE_LP30_OFFSET = 55;
        private const int DSPLIB_CMD_IO_WR_EE_ATT_OFFSET = 56;
        private const int DSPLIB_CMD_IO_WR_EE_PRE_OFFSET = 57;
        private const int DSPLIB_CMD_IO_WR_EE_REF_SW_OFFSET = 58;
        private const int DSPLIB_CMD_IO_RD_EE_GLB_OFFSET = 59;
        private const int DSPLIB_CMD_IO_RD_EE_LP30_OFFSET = 60;
        private const int DSPLIB_CMD_IO_RD_EE_ATT_OFFSET = 61;
        private const int DSPLIB_CMD_IO_RD_EE_PRE_OFFSET = 62;
        private const int DSPLIB_CMD_IO_RD_EE_REF_SW_OFFSET = 63;
        private const int DSPLIB_CMD_IO_SET_GLB_OFFSET = 74;
        private const int DSPLIB_CMD_IO_SET_LP30_OFFSET = 75;
        private const int DSPLIB_CMD_IO_SET_ATT_OFFSET = 76;
        private const int DSPLIB_CMD_IO_SET_PRE_OFFSET = 77;
        private const int DSPLIB_CMD_IO_SET_REF_SW_OFFSET = 78;
        private const int DSPLIB_CMD_IO_SET_EXT_IO = 79;
        private const int DSPLIB_CMD_EXT_IO_FWCY_VER = 80;
        private const int DSPLIB_CMD_DENOISER = 81;
        private const int DSPLIB_CMD_AUTONOTCH = 82;
        private const int DSPLIB_CMD_NR_PAR1 = 83;
        private const int DSPLIB_CMD_NR_PAR2 = 84;
        private const int DSPLIB_CMD_AN_PAR1 = 85;
        private const int DSPLIB_CMD_AN_PAR2 = 86;
        private const int DSPLIB_CMD_EXT_IO_WR_EE_HW_VER = 87;
        private const int DSPLIB_CMD_EXT_IO_RD_EE_HW_VER = 88;
        private const int DSPLIB_CMD_EXT_IO_ADC_DEFAULT = 89;
        private const int DSPLIB_CMD_EXT_IO_ADC_DISABLE_ALL = 90;
        private const int DSPLIB_CMD_EXT_IO_ADC_GAIN = 91;
        private const int DSPLIB_CMD_EXT_IO_ADC_GAIN_VALUE = 92;
        private const int DSPLIB_CMD_EXT_IO_ADC_DC_CORR = 93;
        private const int DSPLIB_CMD_SET_FM_SQUELCH_THR = 94;
        private const int DSPLIB_CMD_SET_MAN_GAIN = 95;
        private const int DSPLIB_CMD_SWAP_IQ = 96;
        private const int DSPLIB_CMD_ADC_FS = 97;
        private const int DSPLIB_CMD_CUT_FILE = 98;
        private const int DSPLIB_CMD_GET_RDS_INFO = 99;
        private const int DSPLIB_CMD_GET_SPECTRUM_AUDIO = 100;
        private const int DSPLIB_CMD_GET_SPECTRUM_IF = 101;
        private const int DSPLIB_CMD_SET_AUDIO_FILTER = 102;
        private const int DSPLIB_CMD_SET_RTTY_BFO = 103;
        private const int DSPLIB_CMD_SET_SQUELCH_ACTIVE = 104;
        private const int DSPLIB_CMD_RELEASE_RESOURCES = 105;
        private const int DSPLIB_CMD_SET_DRM_CHANNEL = 106;
        private const int DSPLIB_CMD_NB = 107;
        private const int DSPLIB_CMD_GET_REMOTE_SPECTRUM = 108;
        private const int DSPLIB_CMD_GET_REMOTE_SPECTRUM_AUDIO = 109;
        private const int DSPLIB_CMD_GET_REMOTE_SPECTRUM_IF = 110;
        private const int DSPLIB_CMD_SET_FSAMPLING = 111;
        private const int DSPLIB_CMD_READ_PDC_V1 = 112;
        private const int DSPLIB_CMD_SET_SOUNDCARD_BUFFER_OFF_LINE = 113;
        private const int DSPLIB_CMD_OPEN_CHANNEL = 114;
        private const int DSPLIB_CMD_CLOSE_CHANNEL = 115;
        private const int DSPLIB_CMD_OPEN_RECEIVER = 116;
        private const int DSPLIB_CMD_CLOSE_RECEIVER = 117;
        private const int DSPLIB_CMD_GET_HW_CONF_NUM = 118;
        private const int DSPLIB_CMD_GET_HW_CONF_INFO = 119;
        private const int DSPLIB_CMD_SET_HW_CONF = 120;
        private const int DSPLIB_CMD_FORCE_WBFM_MONO = 121;
        private const int DSPLIB_CMD_RDS_ACTIVE = 122;
        private const int DSPLIB_CMD_READ_DUO_FREQ = 123;
        private const int DSPLIB_CMD_SET_REC_BUFFER_SIZE = 124;
        private const int DSPLIB_CMD_SET_CW_RESONANT_PARAM = 125;
        private const int DSPLIB_CMD_SEND_CAT_CMD = 126;
        private const int DSPLIB_CMD_READ_CAT_CMD = 127;
        private const int DSPLIB_CMD_GET_RF_GAIN_ENABLED = 128;
        private const int DSPLIB_CMD_SET_RF_GAIN = 129;
        private const int DSPLIB_CMD_GET_DUO_TYPE = 130;
        private const int DSPLIB_CMD_SET_ATT_DUOr = 131;
        private const int DSPLIB_CMD_IO_WR_EE_ATT2_OFFSET = 132;
        private const int DSPLIB_CMD_IO_RD_EE_ATT2_OFFSET = 133;
        private const int DSPLIB_CMD_IO_SET_ATT2_OFFSET = 134;
        private const int DSPLIB_CMD_SET_ECSS_MODE = 135;
        private const int DSPLIB_CMD_SET_PLL_PARAM = 136;
        private const int DSPLIB_CMD_SET_AGC_MAXGAIN = 137;
        private const int DSPLIB_CMD_SET_ECSS_DSB_FILTERS_BW = 138;
        private const int DSPLIB_CMD_GET_DUO_RX_BUFF_STATUS = 139;
        private const int DSPLIB_CMD_READ_FREQ_OFFSET = 140;
        private const int DSPLIB_CMD_SET_AGC_THR = 141;
        private const int DSPLIB_CMD_CHAN_OP_FDMS4 = 142;
        private const int DSPLIB_CMD_IMBALANCE_CORR_FDMS4 = 143;
        private const int DSPLIB_CMD_SET_REC_MAXFILE_SIZE = 145;
        /// <summary>
        /// Unlike the other codes, this one goes straight to the library call in
        /// CmdSetHwRxEqualizer, because that method needs the returned length that the private
        /// wrapper discards.
        /// </summary>
        private const int DSP_CMD_SET_EQUALIZER_PARAM = 146;
        private const int DSPLIB_CMD_SET_REC_DESCRIPTOR_INFO = 147;
        private const int DSPLIB_CMD_IO_WR_EE_FM_FIL_OFFSET = 148;
        private const int DSPLIB_CMD_IO_RD_EE_FM_FIL_OFFSET = 149;
        private const int DSPLIB_CMD_IO_SET_FM_FIL_OFFSET = 150;
        private const int DSPLIB_CMD_IO_WR_EE_ATT_VHF_OFFSET = 151;
        private const int DSPLIB_CMD_IO_RD_EE_ATT_VHF_OFFSET = 152;
        private const int DSPLIB_CMD_IO_SET_ATT_VHF_OFFSET = 153;
        private const int DSPLIB_CMD_IO_WR_EE_ATT2_VHF_OFFSET = 154;
        private const int DSPLIB_CMD_IO_RD_EE_ATT2_VHF_OFFSET = 155;
        private const int DSPLIB_CMD_IO_SET_ATT2_VHF_OFFSET = 156;
        private const int DSPLIB_CMD_SET_ATT_S3 = 157;
        private const int DSPLIB_CMD_IO_SET_PREAMP = 158;
        private const int DSPLIB_CMD_IO_SET_ANTENNA = 159;
        private const int DSPLIB_CMD_IO_SET_ADC_DITHER = 160;
        private const int DSPLIB_CMD_IO_SET_ADC_FS = 161;
        private const int DSPLIB_CMD_IO_SET_HF_PRESEL = 162;
        private const int DSPLIB_CMD_SEND_I2C_DATA = 165;
        private const int DSPLIB_CMD_RECV_I2C_DATA = 166;
        private const int DSPLIB_CMD_GET_S3_FREQ_TABLES = 167;
        private const int DSPLIB_CMD_GET_EXTIO_DLL_VER = 168;
        private const int DSPLIB_CMD_IO_WR_EE_PRE2_VHF_OFFSET = 169;
        private const int DSPLIB_CMD_IO_RD_EE_PRE2_VHF_OFFSET = 170;
        private const int DSPLIB_CMD_IO_SET_PRE2_VHF_OFFSET = 171;
        private const int DSPLIB_CMD_IO_SET_REC_THREAD_SPEED = 172;
        private const int DSPLIB_CMD_IO_SET_VHF_BIAS2 = 173;
        private const int DSPLIB_CMD_IO_SET_HF_BIAS1 = 174;
        private const int DSPLIB_CMD__SET_DCM_CLOCK = 175;
        private const int DSPLIB_CMD__SET_DCM_USE = 176;
        private const int DSPLIB_CMD__RD_EE_DCM_OFFSET = 177;
        private const int DSPLIB_CMD__WR_EE_DCM_OFFSET = 178;
        private const int DSPLIB_CMD__SET_DCM_OFFSET = 179;
        private const int DSPLIB_CMD__RD_EE_DCM_SERIAL = 180;
        private const int DSPLIB_CMD__WR_EE_DCM_SERIAL = 181;
        private const int DSPLIB_CMD__SET_S3_BIAS_LED = 182;
        /// <summary>
        /// Single-bit status flags, each a distinct power of two from 256 upward, meant to be
        /// tested with a bitwise AND against a status word.
        /// </summary>
        public const int STATUS_OVR = 256;
        public const int STATUS_MUTE = 512;
        public const int STATUS_ATT = 1024;
        public const int STATUS_LP = 2048;
        public const int STATUS_ATT2 = 4096;
        public const int STATUS_TW = 8192;
        /// <summary>
        /// FlushVCAT and ReadVCAT test this bit against the word that GetDuoRxBuffStatus reads. It
        /// has the same numeric value as STATUS_LP, so its meaning depends on which status word it
        /// is tested against.
        /// </summary>
        public const int STATUS_CAT_BYTE_TO_READ = 2048;
        /// <summary>
        /// Library result codes. CmdStartHw tests DSPLIB_ERROR_OPEN_HW with a mask rather than with
        /// equality, so a result that carries other bits as well still matches it.
        /// </summary>
        public const int DSPLIB_NO_ERROR = 0;
        public const int DSPLIB_ERROR_OPEN_HW = 4;
        public const int DSPLIB_ERROR_UNSUPPORTED_HW = 32;
        public const int DSPLIB_ERROR_OPEN_SOUNDCARD = 64;
        /// <summary>
        /// Number of CW message slots that CmdFDMDuoReadCWmsg queries, and the length of the array
        /// it returns.
        /// </summary>
        private const int MAX_CW_MESSAGE = 10;

        /// <summary>
        /// Each name's position in the array is its mode id: CW 0, USB 3, LSB 4, AM 5, FM 6, SYNC
        /// AM 9, RTTY 11, CW NW 13 and ECSS 14. The text-command mode tables further down switch on
        /// these same numbers, so reordering the array would change what every one of those tables
        /// maps.
        /// </summary>
        public static string[] ModeNameVector = new string[] { "CW", "CW SH+", "CW SH-", "USB", "LSB", "AM", "FM", "DRM", "WB FM", "SYNC AM", "DSB", "RTTY", "WB FM+", "CW NW", "ECSS" };

        // Mode ids (index in ModeNameVector): CWU/CWL are the shifted CW modes, NFM is FM, SAM is SYNC AM.
        public const int ID_MODE_CW = (int)DemodMode.cw;
        public const int ID_MODE_CWU = (int)DemodMode.cwshp;
        public const int ID_MODE_CWL = (int)DemodMode.cwshm;
        public const int ID_MODE_USB = (int)DemodMode.usb;
        public const int ID_MODE_LSB = (int)DemodMode.lsb;
        public const int ID_MODE_AM = (int)DemodMode.am;
        public const int ID_MODE_FM = (int)DemodMode.fm;
        /// <summary>
        /// ID_MODE_NFM and ID_MODE_FM hold the same value, so one switch statement cannot use both
        /// as separate case labels.
        /// </summary>
        public const int ID_MODE_NFM = (int)DemodMode.fm;
        public const int ID_MODE_WB_FM = (int)DemodMode.wbfm;
        public const int ID_MODE_SAM = (int)DemodMode.sam;

        /// <summary>
        /// Above 192 kHz sampling, "WB FM" resolves to the "WB FM+" entry. An unknown name returns
        /// -1 from Array.IndexOf.
        /// </summary>
        public static int GetModeIdFromName(string ModeName, int freqSampling)
        {
            // Example: "WB FM" at 250,000 Hz becomes "WB FM+" and yields 12. At exactly 192,000 Hz
            // it stays "WB FM" and yields 8, because the test is strictly greater than.
            string modeName = ModeName;
            if (modeName == "WB FM" && freqSampling > 192000)
            {
                modeName = "WB FM+";
            }
            // The lookup uses string equality, which is ordinal and case-sensitive, so "usb" or
            // "Usb" returns -1.
            return Array.IndexOf<string>(ModeNameVector, modeName);
        }

        /// <summary>
        /// The reverse of GetModeIdFromName: "WB FM+" is shown as "WB FM". idx must be in range for
        /// ModeNameVector.
        /// </summary>
        public static string GetNameFromModeId(int idx)
        {
            // An idx outside 0-14 throws IndexOutOfRangeException before the rename is reached.
            string modeName = Convert.ToString(ModeNameVector[idx]);
            if (modeName == "WB FM+")
            {
                modeName = "WB FM";
            }
            return modeName;
        }

        /// <summary>
        /// data is both the request and the reply buffer, and the library may replace it with a
        /// reply of another length through ref. The returned length is discarded here.
        /// </summary>
        private static int DecodeCmdLib(int CmdCode, ref byte[] data)
        {
            // The library signature requires returnedLength, but this wrapper returns only the
            // result code. CmdSetHwRxEqualizer calls the library directly because it needs that
            // length.
            int returnedLength = 0;
            return EVRIVEX_DspLibInterfaceClass.DecodeCmdLib(CmdCode, ref data, ref returnedLength);
        }

        /// <summary>
        /// Stores the USB firmware version text in CyUsbFwVers. In demo mode it sets "1.0" without
        /// calling the library. Every error path returns without touching CyUsbFwVers, so the
        /// caller's previous value survives a failure.
        /// </summary>
        public static void GetCyFwVers(bool DemoMode, ref string CyUsbFwVers, string dspLibVers)
        {
            byte[] data = new byte[3];
            // Computed before the demo check, but read only on the path where the first request
            // fails.
            int versionCompare = clsDefForMiraLin.CompareVersionString("2.3.0", dspLibVers);
            if (DemoMode)
            {
                CyUsbFwVers = "1.0";
                return;
            }
            // On failure, a negative comparison against version 2.3.0 reports the error at once.
            // Otherwise, if the library enlarged the buffer past 4 bytes, its first 4 bytes are
            // set to that length and the call is repeated. The version text then follows the
            // 4-byte prefix.
            if (DecodeCmdLib(DSPLIB_CMD_EXT_IO_FWCY_VER, ref data) < 0)
            {
                if (versionCompare < 0)
                {
                    MessageBox.Show("Get Cy FW Version error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (data.Length > 4)
                {
                    byte[] lengthBytes = BitConverter.GetBytes(data.Length);
                    Array.Copy(lengthBytes, 0, data, 0, lengthBytes.Length);
                    if (DecodeCmdLib(DSPLIB_CMD_EXT_IO_FWCY_VER, ref data) < 0)
                    {
                        MessageBox.Show("Get Cy FW Version error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Example: a 12-byte buffer from the library gives a textLength of 8, decoded
                    // from bytes 4 to 11.
                    int textLength = data.Length - lengthBytes.Length;
                    ASCIIEncoding ascii = new ASCIIEncoding();
                    CyUsbFwVers = ascii.GetString(data, lengthBytes.Length, textLength);
                    return;
                }
                MessageBox.Show("Get Cy FW Version error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            ASCIIEncoding encoding = new ASCIIEncoding();
            // The normal reply is exactly 3 ASCII characters.
            CyUsbFwVers = encoding.GetString(data, 0, 3);
        }

        /// <summary>
        /// Sends the flux index in the first 4 bytes of an 8-byte request and reads the rate back
        /// as a 4-byte float from the start of the reply. On failure SampligFrequency keeps the
        /// caller's value.
        /// </summary>
        public static void GetSamplingFrequency(Flux HWFLX, ref int SampligFrequency)
        {
            byte[] data = new byte[8];
            byte[] bytes = BitConverter.GetBytes(HWFLX.FluxIdx);
            Array.Copy(bytes, 0, data, 0, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_GET_SAMPLE_RATE, ref data) < 0)
            {
                MessageBox.Show("Get Sampling Frequency error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The cast to int truncates toward zero, so a rate of 47,999.9 becomes 47,999.
            float rate = BitConverter.ToSingle(data, 0);
            SampligFrequency = (int)rate;
        }

        /// <summary>
        /// Same request and reply as the Flux overload. Here the index comes in directly as channel
        /// instead of from a Flux object.
        /// </summary>
        public static void GetSamplingFrequency(int channel, ref int SampligFrequency)
        {
            byte[] data = new byte[8];
            byte[] bytes = BitConverter.GetBytes(channel);
            Array.Copy(bytes, 0, data, 0, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_GET_SAMPLE_RATE, ref data) < 0)
            {
                MessageBox.Show("Get Sampling Frequency error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            float rate = BitConverter.ToSingle(data, 0);
            SampligFrequency = (int)rate;
        }

        /// <summary>
        /// Starts with a 1-byte buffer and relies on the library to return a longer one holding the
        /// text. The library result is passed back unchanged for the caller to test, and
        /// SerialNumber is left alone when it is negative.
        /// </summary>
        public static int CmdReadSerialNumber(ref string SerialNumber)
        {
            byte[] data = new byte[1];
            int result = DecodeCmdLib(DSPLIB_CMD_GET_EXE_RD_SN, ref data);
            if (result < 0)
            {
                MessageBox.Show("Read SN error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                int length = 0;
                // The text runs up to the first NUL. If there is no NUL, length stays 0 and an
                // empty string results.
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] == 0)
                    {
                        length = i;
                        break;
                    }
                }
                ASCIIEncoding ascii = new ASCIIEncoding();
                SerialNumber = ascii.GetString(data, 0, length);
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string in demo mode and on failure, otherwise the reply text up to its
        /// first NUL. As with the serial number, a reply without any NUL also decodes to an empty
        /// string, because length stays 0.
        /// </summary>
        public static string ReadDllDescr(bool DemoMode)
        {
            byte[] data = new byte[1];
            string description = "";
            if (!DemoMode)
            {
                if (DecodeCmdLib(DSPLIB_CMD_GET_DLL_DESCR, ref data) < 0)
                {
                    MessageBox.Show("Read Dll Descr error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    int length = 0;
                    for (int i = 0; i < data.Length; i++)
                    {
                        if (data[i] == 0)
                        {
                            length = i;
                            break;
                        }
                    }
                    ASCIIEncoding ascii = new ASCIIEncoding();
                    description = ascii.GetString(data, 0, length);
                }
            }
            return description;
        }

        /// <summary>
        /// DllStatus is preset to -1 and overwritten only when the library returns exactly 0, so a
        /// positive result also leaves -1. The status is the first 4 bytes of the reply, which must
        /// be at least 4 bytes long or ToInt32 throws ArgumentException.
        /// </summary>
        public static int GetDLLStatus(ref int DllStatus)
        {
            byte[] data = new byte[0];
            DllStatus = -1;
            int result = DecodeCmdLib(DSPLIB_CMD_GET_DLL_STATUS, ref data);
            if (result == 0)
            {
                DllStatus = BitConverter.ToInt32(data, 0);
            }
            return result;
        }

        /// <summary>
        /// The reply holds three 4-byte integers, at offsets 0, 4 and 8. The outputs change only on
        /// a non-negative result. The method returns 0 on every path, so a caller cannot learn from
        /// the return value whether the read worked.
        /// </summary>
        public static int GetExtIODLLStatus(ref int ExtIODllStatus, ref int ExtIOReadUsbError, ref int ExtIOWriteUsbError)
        {
            byte[] data = new byte[0];
            if (DecodeCmdLib(DSPLIB_CMD_GET_EXTIO_ERROR, ref data) >= 0)
            {
                ExtIODllStatus = BitConverter.ToInt32(data, 0);
                ExtIOReadUsbError = BitConverter.ToInt32(data, 4);
                ExtIOWriteUsbError = BitConverter.ToInt32(data, 8);
            }
            return 0;
        }

        /// <summary>
        /// Reads a 2-byte status word into RxBuffStatus. A short or missing reply makes ToInt16
        /// throw, and the catch swallows it, leaving the previous value. The method returns 0 on
        /// every path, so callers learn about a waiting reply only from the status bits.
        /// </summary>
        public static int GetDuoRxBuffStatus(ref int RxBuffStatus)
        {
            byte[] data = new byte[0];
            if (DecodeCmdLib(DSPLIB_CMD_GET_DUO_RX_BUFF_STATUS, ref data) >= 0)
            {
                try
                {
                    RxBuffStatus = BitConverter.ToInt16(data, 0);
                }
                catch (Exception)
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// Hands the caller the buffer left after the device-id command, together with the library
        /// result. data starts as an empty array.
        /// </summary>
        public static int CmdGetDevId(out byte[] data)
        {
            data = new byte[0];
            return DecodeCmdLib(DSPLIB_CMD_GET_DEV_ID, ref data);
        }

        /// <summary>
        /// Each char is cast straight to a byte, which keeps only its low 8 bits. The buffer is one
        /// byte longer than the text, so a zero terminator follows. Example: "3.0" is sent as 4
        /// bytes, the last one 0.
        /// </summary>
        public static void WrEEpromHwVers(string UI_HWverStr)
        {
            char[] chars = UI_HWverStr.ToCharArray();
            byte[] data = new byte[UI_HWverStr.Length + 1];
            for (int i = 0; i < UI_HWverStr.Length; i++)
            {
                data[i] = (byte)chars[i];
            }
            if (DecodeCmdLib(DSPLIB_CMD_EXT_IO_WR_EE_HW_VER, ref data) < 0)
            {
                MessageBox.Show("Wr Eeprom HW Version error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Decodes the first 3 reply bytes as ASCII. Returns -1 and leaves UI_HWverStr unchanged on
        /// failure, otherwise 0. A reply shorter than 3 bytes would make GetString throw.
        /// </summary>
        public static int RdEEpromHwVers(ref string UI_HWverStr)
        {
            byte[] data = new byte[3];
            int result = 0;
            if (DecodeCmdLib(DSPLIB_CMD_EXT_IO_RD_EE_HW_VER, ref data) < 0)
            {
                MessageBox.Show("Rd Eeprom HW Version error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            else
            {
                ASCIIEncoding ascii = new ASCIIEncoding();
                UI_HWverStr = ascii.GetString(data, 0, 3);
            }
            return result;
        }

        /// <summary>
        /// Sends a single zero byte as the payload. The outcome is reported only by an error box.
        /// </summary>
        public static void ResetToDefaultADCconfig()
        {
            byte[] data = new byte[1];
            if (DecodeCmdLib(DSPLIB_CMD_EXT_IO_ADC_DEFAULT, ref data) < 0)
            {
                MessageBox.Show("Reset to Default ADC Config error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same single zero-byte payload as ResetToDefaultADCconfig, under the disable-all code.
        /// </summary>
        public static void DisableAllDigitalADCfun()
        {
            byte[] data = new byte[1];
            if (DecodeCmdLib(DSPLIB_CMD_EXT_IO_ADC_DISABLE_ALL, ref data) < 0)
            {
                MessageBox.Show("Disable All Digital ADC fct error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// BitConverter.GetBytes(true) is one byte with value 1, so this method always sends the
        /// enable flag and cannot turn the gain off.
        /// </summary>
        public static void SetADCgain()
        {
            byte[] data = BitConverter.GetBytes(true);
            if (DecodeCmdLib(DSPLIB_CMD_EXT_IO_ADC_GAIN, ref data) < 0)
            {
                MessageBox.Show("Set ADC Gain error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Always sends 6.0 as a 4-byte float. No parameter selects any other gain value.
        /// </summary>
        public static void SetADCgainValue()
        {
            float gain = 6f;
            byte[] data = BitConverter.GetBytes(gain);
            if (DecodeCmdLib(DSPLIB_CMD_EXT_IO_ADC_GAIN_VALUE, ref data) < 0)
            {
                MessageBox.Show("Set ADC Gain Value error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Acts only when DevName is exactly "FDM-S1", and any other name does nothing. Turning the
        /// correction off sends the disable-all command rather than a false flag, so the
        /// DC-correction command itself only ever carries true.
        /// </summary>
        public static void SetADCdccorr(string DevName, bool UI_adcDcCorrFlag)
        {
            if (DevName == "FDM-S1")
            {
                if (!UI_adcDcCorrFlag)
                {
                    DisableAllDigitalADCfun();
                    return;
                }
                byte[] data = BitConverter.GetBytes(UI_adcDcCorrFlag);
                if (DecodeCmdLib(DSPLIB_CMD_EXT_IO_ADC_DC_CORR, ref data) < 0)
                {
                    MessageBox.Show("Set ADC DC Corr error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Sends the 1-byte flag only when DevName is exactly "FDM-S3". Other devices are skipped
        /// without any message.
        /// </summary>
        public static void SetADCdither(string DevName, bool UI_adcDitherFlag)
        {
            if (DevName == "FDM-S3")
            {
                byte[] data = BitConverter.GetBytes(UI_adcDitherFlag);
                if (DecodeCmdLib(DSPLIB_CMD_IO_SET_ADC_DITHER, ref data) < 0)
                {
                    MessageBox.Show("Set ADC Dither error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Same device gate and 1-byte flag layout as SetADCdither, under the ADC fs code.
        /// </summary>
        public static void SetADCfs(string DevName, bool UI_adcFsFlag)
        {
            if (DevName == "FDM-S3")
            {
                byte[] data = BitConverter.GetBytes(UI_adcFsFlag);
                if (DecodeCmdLib(DSPLIB_CMD_IO_SET_ADC_FS, ref data) < 0)
                {
                    MessageBox.Show("Set ADC fs error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Packs the two file names, two cut markers and two timestamps into one buffer for the cut
        /// command. MkAPosition and MkBPosition are percentages of FileDuration_ms. Each timestamp
        /// is FileStartTime moved forward by its marker.
        /// </summary>
        public static void CmdCutFile(string source_file_name, string dest_file_name, DateTime FileStartTime, uint FileDuration_ms, int MkAPosition, int MkBPosition)
        {
            byte[] sourceName = StringSerializer.SerializeString(source_file_name);
            byte[] destName = StringSerializer.SerializeString(dest_file_name);
            // Buffer layout: the 4-byte source name length, the source name, the 4-byte
            // destination name length, the destination name, two 4-byte markers, and 32 bytes for
            // 16 ushort date fields (8 for start, 8 for stop).
            byte[] data = new byte[4 + sourceName.Length + 4 + destName.Length + 8 + 32];
            // uint times int is computed in long, so the product cannot overflow before the
            // division. Example: with 60,000 ms at 25 %, markerA is 15,000 ms.
            uint markerA = (uint)(FileDuration_ms * MkAPosition / 100);
            uint markerB = (uint)(FileDuration_ms * MkBPosition / 100);
            // Example: a file that starts at 10:00:00.000 with marker A at 15,000 ms gets a start
            // time of 10:00:15.000. A marker above int.MaxValue milliseconds, about 24.8 days,
            // turns negative in the (int) cast.
            DateTime startTime = FileStartTime.Add(new TimeSpan(0, 0, 0, 0, (int)markerA));
            DateTime stopTime = FileStartTime.Add(new TimeSpan(0, 0, 0, 0, (int)markerB));
            // offset walks the buffer in the order of the layout above. When every piece has been
            // written, it ends exactly at data.Length.
            int offset = 0;

            byte[] bytes = BitConverter.GetBytes(sourceName.Length);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            Array.Copy(sourceName, 0, data, offset, sourceName.Length);
            offset += sourceName.Length;
            bytes = BitConverter.GetBytes(destName.Length);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            Array.Copy(destName, 0, data, offset, destName.Length);
            offset += destName.Length;
            bytes = BitConverter.GetBytes(markerA);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(markerB);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;

            // The eight fields per time follow the order of the Win32 SYSTEMTIME structure: year,
            // month, day of week, day, hour, minute, second, millisecond. DayOfWeek comes from the
            // .NET enum, where Sunday is 0.
            ushort[] timeFields = new ushort[]
            {
                (ushort)startTime.Year, (ushort)startTime.Month, (ushort)startTime.DayOfWeek, (ushort)startTime.Day,
                (ushort)startTime.Hour, (ushort)startTime.Minute, (ushort)startTime.Second, (ushort)startTime.Millisecond,
                (ushort)stopTime.Year, (ushort)stopTime.Month, (ushort)stopTime.DayOfWeek, (ushort)stopTime.Day,
                (ushort)stopTime.Hour, (ushort)stopTime.Minute, (ushort)stopTime.Second, (ushort)stopTime.Millisecond
            };
            // Each ushort is 2 bytes, so the 16 fields fill the last 32 bytes of the buffer
            // exactly.
            foreach (ushort field in timeFields)
            {
                bytes = BitConverter.GetBytes(field);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
            }

            if (DecodeCmdLib(DSPLIB_CMD_CUT_FILE, ref data) < 0)
            {
                MessageBox.Show("Cut File error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Outside demo mode, the rate is the first 4 bytes of the reply read as an int, and a
        /// failure leaves the ref value alone. In demo mode no call is made: the value is
        /// 122,880,000 Hz, or 61,440,000 Hz when DevName is "FDM-S1".
        /// </summary>
        public static void GetADCfrequencySampling(bool DemoMode, string DevName, ref int ADC_SampligFrequency)
        {
            byte[] data = new byte[0];
            if (!DemoMode)
            {
                if (DecodeCmdLib(DSPLIB_CMD_ADC_FS, ref data) < 0)
                {
                    MessageBox.Show("Get ADC Frequency Sampling error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                ADC_SampligFrequency = BitConverter.ToInt32(data, 0);
                return;
            }
            ADC_SampligFrequency = 122880000;
            if (DevName == "FDM-S1")
            {
                ADC_SampligFrequency = 61440000;
            }
        }

        /// <summary>
        /// The flag is decided by precedence, with the last matching block winning: pan-adapter
        /// reverse, then down-converter swap, then transverter swap, then DCM. When the DCM update
        /// flag is set but the DCM is not in use, swap is forced to 0 whatever the earlier blocks
        /// chose.
        /// </summary>
        public static void SwapIQ(DwConvProperties DwProperties, TransvProperties TransvProp, bool UseConfigTable, bool PanAdapterMode, bool PanAdapterReverseIF, S3DcmProperties S3DcmProp)
        {
            // Starts at 0, which is the value sent when none of the blocks below applies.
            byte[] data = new byte[1];
            data[0] = 0;
            // Example: pan-adapter mode with reverse IF, together with an active transverter whose
            // TransvSwap is false, sends 0, because the transverter block runs later and
            // overwrites the pan-adapter choice.
            if (PanAdapterMode)
            {
                data[0] = PanAdapterReverseIF ? (byte)1 : (byte)0;
            }
            // DwConvModeFreqDefault counts only when UseConfigTable is set. SetHwTuningFreq,
            // CmdSetCF, GetDuoFreq and CmdReadCF use the same test, so any change to it here has
            // to be matched in those methods.
            if (DwProperties.DwConvMode || (DwProperties.DwConvModeFreqDefault && UseConfigTable))
            {
                data[0] = DwProperties.DwConvSwap ? (byte)1 : (byte)0;
            }
            if (TransvProp.TransvMode)
            {
                data[0] = TransvProp.TransvSwap ? (byte)1 : (byte)0;
            }
            if (S3DcmProp.Work_UpdateSwap)
            {
                if (S3DcmProp.Work_UseDCM)
                {
                    data[0] = S3DcmProp.Out_SwapIQ ? (byte)1 : (byte)0;
                }
                else
                {
                    data[0] = 0;
                }
            }
            if (DecodeCmdLib(DSPLIB_CMD_SWAP_IQ, ref data) < 0)
            {
                MessageBox.Show("Swap IQ error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The request carries flux and receiver indices. The reply holds four status bytes, nine
        /// length-prefixed strings, an 8-byte service matrix, and four more length-prefixed
        /// strings, all read strictly in that order.
        /// </summary>
        public static void GetDrmInfo(int IdxFlux, int IdxRx, out DRMInfoStruct DrmInfoStr)
        {
            byte[] data = new byte[8];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            DrmInfoStr = new DRMInfoStruct();
            // Only a result of exactly 0 is parsed. On any other result, DrmInfoStr stays the
            // freshly constructed value.
            if (DecodeCmdLib(DSPLIB_CMD_GET_DRM_INFO, ref data) == 0)
            {
                int length;
                int pos = 0;
                // BitConverter.ToBoolean treats any non-zero byte as true.
                DrmInfoStr.SYNC = BitConverter.ToBoolean(data, pos);
                pos++;
                DrmInfoStr.FAC = BitConverter.ToBoolean(data, pos);
                pos++;
                DrmInfoStr.SDC = BitConverter.ToBoolean(data, pos);
                pos++;
                DrmInfoStr.MSC = BitConverter.ToBoolean(data, pos);
                pos++;
                // Each string is a 4-byte length followed by that many bytes, and pos moves past
                // both. A wrong length therefore shifts every later field, and a reply that runs
                // short makes ToInt32 or the unserializer throw to the caller.
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.DrmLabel = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.LableMode = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.LableBand = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.LableSNR = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.LableInterl = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.SdcMode = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.MscMode = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.LableProtect = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.DrmText = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                DrmInfoStr.ServiceMatrix = new bool[8];
                for (int i = 0; i < 8; i++)
                {
                    // Here only a byte of exactly 1 counts as set, unlike the four ToBoolean reads
                    // at the start, which accept any non-zero byte.
                    DrmInfoStr.ServiceMatrix[i] = data[pos] == 1;
                    pos++;
                }
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.ServiceDesc1 = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.ServiceDesc2 = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.ServiceDesc3 = StringSerializer.UnserializeString(data, pos, length);
                pos += length;
                length = BitConverter.ToInt32(data, pos);
                pos += 4;
                DrmInfoStr.ServiceDesc4 = StringSerializer.UnserializeString(data, pos, length);
            }
        }

        /// <summary>
        /// Sends the same stop code that CmdStopRec uses, with an empty request, and discards any
        /// reply. Only the result is returned.
        /// </summary>
        public static int CmdStopDrmPlay()
        {
            byte[] data = new byte[0];
            int result = DecodeCmdLib(DSPLIB_CMD_STOP_REC, ref data);
            if (result < 0)
            {
                MessageBox.Show("Stop Drm Play error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return result;
        }

        /// <summary>
        /// The reply is copied into a new array so the caller gets a buffer it owns. The copy
        /// happens even when the call failed, and then it holds whatever array the library left,
        /// possibly still the empty one.
        /// </summary>
        public static int CmdStopRec(out byte[] dataArray)
        {
            byte[] data = new byte[0];
            int result = DecodeCmdLib(DSPLIB_CMD_STOP_REC, ref data);
            if (result < 0)
            {
                MessageBox.Show("Stop REC error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            dataArray = new byte[data.Length];
            Array.Copy(data, 0, dataArray, 0, data.Length);
            return result;
        }

        /// <summary>
        /// Request: the flux index in bytes 0-3 and the offline flag as a 0 or 1 byte at byte 4.
        /// The result is only reported through the error box, never returned.
        /// </summary>
        public static void CmdOpenChannel(int IdxFlux, bool OfflineMode)
        {
            byte[] data = new byte[5];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = Convert.ToByte(OfflineMode);
            int result = DecodeCmdLib(DSPLIB_CMD_OPEN_CHANNEL, ref data);
            // Unlike most commands, a 0 result counts as failure here. Only a positive result
            // means the channel opened.
            if (result <= 0)
            {
                string message = string.Format("Open Channel error. Code {0}.", result.ToString());
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Unlike the open commands, this one treats a 0 result as success. Only a negative result
        /// is reported.
        /// </summary>
        public static void CmdCloseChannel(int IdxFlux)
        {
            byte[] data = new byte[4];
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, 0, bytes.Length);
            int result = DecodeCmdLib(DSPLIB_CMD_CLOSE_CHANNEL, ref data);
            if (result < 0)
            {
                string message = string.Format("Close Channel error. Code {0}.", result.ToString());
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Request layout, 11 bytes: flux index, receiver index, the second-sound-card flag as one
        /// byte, that card's device id, then its type.
        /// </summary>
        public static void CmdOpenReceiver(int IdxFlux, int IdxRx, bool SoundCardEnabled2, byte AudioDevId2, byte SoundCard2Type)
        {
            byte[] data = new byte[11];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(SoundCardEnabled2);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = AudioDevId2;
            offset++;
            data[offset] = SoundCard2Type;
            int result = DecodeCmdLib(DSPLIB_CMD_OPEN_RECEIVER, ref data);
            // A 0 result also counts as an opening failure.
            if (result <= 0)
            {
                // The message numbers receivers from 1, so an IdxRx of 0 is shown as RX1.
                string message = string.Format("RX{0} opening error. Code {1}.", IdxRx + 1, result.ToString());
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same 8-byte index pair as the open request. Like the open commands, it treats a result
        /// of 0 as a failure, unlike CmdCloseChannel.
        /// </summary>
        public static void CmdCloseReceiver(int IdxFlux, int IdxRx)
        {
            byte[] data = new byte[8];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            int result = DecodeCmdLib(DSPLIB_CMD_CLOSE_RECEIVER, ref data);
            if (result <= 0)
            {
                string message = string.Format("RX{0} closing error. Code {1}.", IdxRx + 1, result.ToString());
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Request: five single-byte fields at offsets 0-4, namely the sound-card flag, audio
        /// device, demo flag, plot data length and server config id. Bytes 5-7 stay zero.
        /// </summary>
        public static int CmdStartHw(StartHwStruct StartHwOptions)
        {
            byte[] data = new byte[8];
            int status = 0;
            int offset = 0;
            data[offset] = Convert.ToByte(StartHwOptions.SoundCardEnabled);
            offset++;
            data[offset] = StartHwOptions.AudioDevId;
            offset++;
            data[offset] = Convert.ToByte(StartHwOptions.DemoMode);
            offset++;
            data[offset] = StartHwOptions.PlotDataLength;
            offset++;
            data[offset] = StartHwOptions.ServerConfigId;
            int result = DecodeCmdLib(DSPLIB_CMD_START, ref data);
            // In demo mode, a result that includes the open-hardware bit is accepted and still
            // returns 0. Outside demo mode, errors are shown but status stays 0.
            if (result != 0)
            {
                if (StartHwOptions.DemoMode)
                {
                    // Example: in demo mode a result of 4 or of 36 (32 + 4) passes silently, while
                    // a result of 64 alone shows error A and returns -1.
                    if ((result & DSPLIB_ERROR_OPEN_HW) != DSPLIB_ERROR_OPEN_HW)
                    {
                        MessageBox.Show("Start HW error A: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        status = -1;
                    }
                }
                else
                {
                    MessageBox.Show("Start HW error B: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return status;
        }

        /// <summary>
        /// Stops streaming with an empty request, then closes the channel named by IdxFlux.
        /// </summary>
        public static void StopHW(int IdxFlux)
        {
            byte[] data = new byte[0];
            if (DecodeCmdLib(DSPLIB_CMD_STOP, ref data) < 0)
            {
                MessageBox.Show("Stop HW error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The channel is closed even when the stop command failed.
            CmdCloseChannel(IdxFlux);
        }

        /// <summary>
        /// Passes the caller's buffer straight to the library. The parameter is not declared ref,
        /// so a replacement buffer from the library never reaches the caller, while changes made
        /// inside the same array do.
        /// </summary>
        public static int SetFileRecordingMaxSize(byte[] RecordingParamData)
        {
            int result = DecodeCmdLib(DSPLIB_CMD_SET_REC_MAXFILE_SIZE, ref RecordingParamData);
            if (result < 0)
            {
                MessageBox.Show("Set File Recording Max Size error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return result;
        }

        /// <summary>
        /// Same pass-through as SetFileRecordingMaxSize, under the descriptor-info code.
        /// </summary>
        public static int SetFileRecordingHeader(byte[] HeaderParamData)
        {
            int result = DecodeCmdLib(DSPLIB_CMD_SET_REC_DESCRIPTOR_INFO, ref HeaderParamData);
            if (result < 0)
            {
                MessageBox.Show("Set File Recording Header error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return result;
        }

        /// <summary>
        /// Same pass-through of the caller's buffer. The error text includes the numeric result.
        /// </summary>
        public static int StartRecording(byte[] StartRecParamData)
        {
            int result = DecodeCmdLib(DSPLIB_CMD_START_REC, ref StartRecParamData);
            // The 500 ms pause runs whether the start succeeded or not.
            Thread.Sleep(500);
            if (result < 0)
            {
                MessageBox.Show("Start REC error: " + result.ToString() + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return result;
        }

        /// <summary>
        /// Only the first 4 bytes of the 12-byte request are filled. The remaining 8 go to the
        /// library as zeros.
        /// </summary>
        public static void SetWindow(int HW_Window)
        {
            byte[] data = new byte[12];
            byte[] bytes = BitConverter.GetBytes(HW_Window);
            Array.Copy(bytes, 0, data, 0, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_WINDOW, ref data) < 0)
            {
                MessageBox.Show("Set Window error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Turns a percentage of the file length into a millisecond position and sends it as a
        /// 4-byte uint. Returns -1 on failure, otherwise 0.
        /// </summary>
        public static int CmdSetPlayPos(uint FileDuration_ms, uint percent)
        {
            // This product is computed in uint, so FileDuration_ms * percent must stay below 2^32.
            // Example: 120,000 ms at 50 % gives 60,000 ms.
            uint position = FileDuration_ms * percent / 100u;
            byte[] data = BitConverter.GetBytes(position);
            int result = 0;
            if (DecodeCmdLib(DSPLIB_CMD_SET_WAVE_TIME, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Play Pos error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Reads a 4-byte int of milliseconds from the start of the reply. On failure ms is left
        /// untouched and -1 is returned.
        /// </summary>
        public static int CmdGetPlayPos(ref int ms)
        {
            int result = 0;
            byte[] data = new byte[1];
            if (DecodeCmdLib(DSPLIB_CMD_GET_WAVE_TIME, ref data) < 0)
            {
                MessageBox.Show("Cmd Get Play Pos error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            else
            {
                ms = BitConverter.ToInt32(data, 0);
            }
            return result;
        }

        /// <summary>
        /// The per-receiver setters that follow share one layout: FluxIdx in bytes 0-3, RxIdx in
        /// bytes 4-7, then the value. The buffer sizes are fixed, so a field whose BitConverter
        /// form is longer than the space left makes Array.Copy throw ArgumentException.
        /// </summary>
        public static void SetTuningFreq(VRX RX)
        {
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.HW_DeltaFreq);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_TUNING_FREQ, ref data) < 0)
            {
                MessageBox.Show("Set Tuning Freq error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// HW_FilterBW goes in bytes 8-11 after the two indices.
        /// </summary>
        public static void SetFilterBW(VRX RX)
        {
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.HW_FilterBW);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_FILTER_BW, ref data) < 0)
            {
                MessageBox.Show("Set Filter BW error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 16 bytes: the indices, then the high edge in bytes 8-11 and the low edge in bytes 12-15.
        /// High is written before low.
        /// </summary>
        public static void SetEcssFilterBW(VRX RX)
        {
            byte[] data = new byte[16];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.HW_ECSSHighFilter);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.HW_ECSSLowFilter);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_ECSS_DSB_FILTERS_BW, ref data) < 0)
            {
                MessageBox.Show("Set Filter BW error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// HW_SSBFilterStart goes in bytes 8-11 after the indices.
        /// </summary>
        public static void SetSSBFilterStart(VRX RX)
        {
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.HW_SSBFilterStart);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_SSB_FILTER_START, ref data) < 0)
            {
                MessageBox.Show("Set SSB Filter Start error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// UI_AudioFilterStart goes in bytes 8-11 and UI_AudioFilterStop in bytes 12-15. Both are
        /// UI fields, not HW ones.
        /// </summary>
        public static void CmdSetAudioFilter(VRX RX)
        {
            byte[] data = new byte[16];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.UI_AudioFilterStart);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.UI_AudioFilterStop);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_AUDIO_FILTER, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Audio Filter error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The BFO value comes from the argument rather than from RX, and goes in bytes 8-11.
        /// </summary>
        public static void CmdSetRttyBfo(VRX RX, int UI_RttyBfo)
        {
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(UI_RttyBfo);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_RTTY_BFO, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Rtty Bfo error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Nine bytes leave room for exactly one byte after the indices, so HW_SquelchActive must
        /// serialize to a single byte, as a bool does.
        /// </summary>
        public static void CmdSetSquelchActive(VRX RX)
        {
            byte[] data = new byte[9];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.HW_SquelchActive);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_SQUELCH_ACTIVE, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Squelch Active error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The flag is one byte at offset 8. The library result is not checked, so a failure shows
        /// no message.
        /// </summary>
        public static void SetDenoiserEnabled(int IdxFlux, int IdxRx, bool val)
        {
            byte[] data = new byte[9];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = Convert.ToByte(val);
            DecodeCmdLib(DSPLIB_CMD_DENOISER, ref data);
        }

        /// <summary>
        /// Sends an empty request and reports only a negative result.
        /// </summary>
        public static void CmdReleaseResources()
        {
            byte[] data = new byte[0];
            if (DecodeCmdLib(DSPLIB_CMD_RELEASE_RESOURCES, ref data) < 0)
            {
                MessageBox.Show("Cmd Release Resources error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The computed float goes in bytes 8-11 and is sent under the second NR parameter code.
        /// </summary>
        public static void SetNrParam(int IdxFlux, int IdxRx, int LmsBar)
        {
            // The slider value maps to 10^-(bar/100). A bar of 200 gives 0.01, and a bar of 0
            // gives 1.0.
            float value = Convert.ToSingle(Math.Pow(10d, -(LmsBar / 100d)));
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(value);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_NR_PAR2, ref data) < 0)
            {
                MessageBox.Show("Set NR Lms Par2 error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public static void SetAnParam(int IdxFlux, int IdxRx, int LmsBar, int LmsRangeStep, int LmsRangeMax, int LmsRangeMin)
        {
            // The bar is inverted within its range before scaling, so a higher bar gives a larger
            // value. Example: with min 0, max 100 and step 50, a bar of 100 gives barValue 0 and a
            // value of 1.0. A bar of 0 gives barValue 100 and a value of 0.01.
            int barValue = LmsRangeMax - LmsBar + LmsRangeMin;
            // If LmsRangeStep is 0, the double division gives infinity or NaN instead of throwing,
            // so the value sent is 0, infinity or NaN depending on the sign of barValue.
            float value = Convert.ToSingle(Math.Pow(10d, -((double)barValue / (double)LmsRangeStep)));
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(value);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_AN_PAR2, ref data) < 0)
            {
                MessageBox.Show("Set An Param2 error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 9 bytes: the flux index, a 0 or 1 active byte at offset 4, then the level in bytes 5-8.
        /// The request carries no receiver index.
        /// </summary>
        public static void SetNBParam(int IdxFlux, bool nb_active, int val)
        {
            byte[] data = new byte[9];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = nb_active ? (byte)1 : (byte)0;
            offset++;
            bytes = BitConverter.GetBytes(val);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_NB, ref data) < 0)
            {
                MessageBox.Show("Set NB Param error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The channel is cast to one byte, so values above 255 wrap around. For example, 257 is
        /// sent as 1.
        /// </summary>
        public static void CmdSetDrmChannel(int IdxFlux, int IdxRx, int UI_DRM_Channel)
        {
            byte[] data = new byte[9];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = (byte)UI_DRM_Channel;
            if (DecodeCmdLib(DSPLIB_CMD_SET_DRM_CHANNEL, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Drm Channel error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sends the size as a bare 4-byte int, with no flux or receiver index.
        /// </summary>
        public static void CmdSetSoundCardBuffer(int SoundCardBufferSize)
        {
            byte[] data = BitConverter.GetBytes(SoundCardBufferSize);
            if (DecodeCmdLib(DSPLIB_CMD_SET_SOUNDCARD_BUFFER_OFF_LINE, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Sound Card Buffer error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public static void CmdSetSoundCardRecBuffer(int SoundCardRecBufferSize)
        {
            // Convert.ToUInt16 throws for sizes outside 0-65535.
            ushort size = Convert.ToUInt16(SoundCardRecBufferSize);
            byte[] data = BitConverter.GetBytes(size);
            if (DecodeCmdLib(DSPLIB_CMD_SET_REC_BUFFER_SIZE, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Sound Card Rec Buffer error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns the same value it stores in RFGainEnabled. Only a reply byte of exactly 1 counts
        /// as enabled. A failed call gives false without any message.
        /// </summary>
        public static bool GetRfGainEnabled(ref bool RFGainEnabled)
        {
            byte[] data = new byte[1];
            if (DecodeCmdLib(DSPLIB_CMD_GET_RF_GAIN_ENABLED, ref data) < 0)
            {
                RFGainEnabled = false;
            }
            else
            {
                RFGainEnabled = data[0] == 1;
            }
            return RFGainEnabled;
        }

        /// <summary>
        /// Sends one raw gain byte with no index.
        /// </summary>
        public static void CmdSetRfGain(byte gain)
        {
            byte[] data = new byte[1];
            data[0] = gain;
            if (DecodeCmdLib(DSPLIB_CMD_SET_RF_GAIN, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Rf Gain error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Five 4-byte ints fill all 20 bytes: the two indices, the lock filter type, the lock
        /// bandwidth and the lock speed.
        /// </summary>
        public static void CmdSetPllParam(int IdxFlux, int IdxRx, int FilterLockType, int FilterLockBw, int LockSpeed)
        {
            byte[] data = new byte[20];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(FilterLockType);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(FilterLockBw);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(LockSpeed);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_PLL_PARAM, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Drm Channel error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public static int GetAudioOutDevices(ref string[] DevList)
        {
            int position = 1;
            byte[] data = new byte[0];
            ASCIIEncoding ascii = new ASCIIEncoding();
            DevList = new string[0];
            DecodeCmdLib(DSPLIB_CMD_GET_AUDIO_OUT_DEV, ref data);
            // Reply layout: a device count in byte 0, then that many NUL-terminated ASCII names
            // back to back. The return value of the call is ignored, so a failed call is parsed
            // like a good one.
            int deviceCount = Convert.ToInt32(data[0]);
            DevList = new string[deviceCount];
            for (int i = 0; i < deviceCount; i++)
            {
                // Example: a reply of 2, 'A', 0, 'B', 'C', 0 gives "A" and "BC", with position
                // going 1, 3, 6. A missing terminator makes IndexOf return -1, and GetString then
                // throws on the negative length.
                int terminator = Array.IndexOf<byte>(data, (byte)0, position);
                int length = terminator - position;
                DevList[i] = ascii.GetString(data, position, length);
                position += length + 1;
            }
            return deviceCount;
        }

        /// <summary>
        /// BitConverter writes the bool as one byte, 1 for true.
        /// </summary>
        public static void SetOffsetEnabled(bool FreqOffsetEnabled)
        {
            byte[] data = BitConverter.GetBytes(FreqOffsetEnabled);
            if (DecodeCmdLib(DSPLIB_CMD_ENABLE_OFFSET, ref data) < 0)
            {
                MessageBox.Show("Set Offset Enabled error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sends the offset as a bare 4-byte int.
        /// </summary>
        public static void SetFreqOffset(int FreqOffset)
        {
            byte[] data = BitConverter.GetBytes(FreqOffset);
            if (DecodeCmdLib(DSPLIB_CMD_SET_OFFSET, ref data) < 0)
            {
                MessageBox.Show("Set Freq Offset error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reads a 4-byte int from the start of the reply. FreqOffset is left unchanged when the
        /// call fails.
        /// </summary>
        public static void ReadFreqOffset(ref int FreqOffset)
        {
            byte[] data = new byte[0];
            if (DecodeCmdLib(DSPLIB_CMD_READ_FREQ_OFFSET, ref data) < 0)
            {
                MessageBox.Show("Set Freq Offset error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            FreqOffset = BitConverter.ToInt32(data, 0);
        }

        /// <summary>
        /// 13 bytes: the flux index, the enable flag as one byte at offset 4, HW_Notch1DeltaL cast
        /// to int in bytes 5-8, then HW_Notch1BW in bytes 9-12. The int cast drops any fractional
        /// part of the delta.
        /// </summary>
        public static void SetNotch1(Flux HWFLX)
        {
            byte[] data = new byte[13];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(HWFLX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(HWFLX.HW_Notch1Enabled);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes((int)HWFLX.HW_Notch1DeltaL);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(HWFLX.HW_Notch1BW);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_NOTCH1, ref data) < 0)
            {
                MessageBox.Show("Set Notch1 error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same 13-byte layout as SetNotch1, filled from the second notch's fields.
        /// </summary>
        public static void SetNotch2(Flux HWFLX)
        {
            byte[] data = new byte[13];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(HWFLX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(HWFLX.HW_Notch2Enabled);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes((int)HWFLX.HW_Notch2DeltaL);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(HWFLX.HW_Notch2BW);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_NOTCH2, ref data) < 0)
            {
                MessageBox.Show("Set Notch2 error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public static void SetManGainValue(int IdxFlux, int IdxRx, int i_val, int MinBar, int MaxBar)
        {
            // The slider position becomes a 0-100 percent. Example: min 0, max 200 and a value of
            // 50 give 25 %. If MaxBar equals MinBar, the float division gives Infinity or NaN
            // rather than throwing.
            float percent = 100f * (i_val - MinBar) / (MaxBar - MinBar);
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(percent);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_MAN_GAIN, ref data) < 0)
            {
                MessageBox.Show("Set Squelch Value error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public static void SetAgcThrValue(int IdxFlux, int IdxRx, int i_val, int MinBar, int MaxBar)
        {
            // Same percentage mapping as SetManGainValue. Example: min 10, max 110 and an i_val of
            // 60 give 50 %, sent as a float in bytes 8-11.
            float percent = 100f * (i_val - MinBar) / (MaxBar - MinBar);
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(percent);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_AGC_THR, ref data) < 0)
            {
                MessageBox.Show("Set Squelch Value error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Both device groups send the same 1-byte flag under the same code, and only the error
        /// text differs. Any other DevName sends nothing.
        /// </summary>
        public static void SetLP30MHZ(bool val, string DevName, int UI_LoFreq)
        {
            if (DevName == "FDM-S1" || DevName == "FDM-DUO")
            {
                byte[] data = new byte[1];
                byte[] bytes = BitConverter.GetBytes(val);
                Array.Copy(bytes, 0, data, 0, bytes.Length);
                if (DecodeCmdLib(DSPLIB_CMD_SET_LP30MHZ, ref data) < 0)
                {
                    MessageBox.Show("Set LP filter error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            if (DevName == "FDM-S2" || DevName == "FDM-S2-25" || DevName == "FDM-S3")
            {
                byte[] data = new byte[1];
                byte[] bytes = BitConverter.GetBytes(val);
                Array.Copy(bytes, 0, data, 0, bytes.Length);
                if (DecodeCmdLib(DSPLIB_CMD_SET_LP30MHZ, ref data) < 0)
                {
                    MessageBox.Show("Set Presel error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// HW_InputGain goes in bytes 8-11 after the indices.
        /// </summary>
        public static void SetInputGain(VRX RX)
        {
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.HW_InputGain);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_INPUT_GAIN, ref data) < 0)
            {
                MessageBox.Show("Set Input Gain error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sends the hardware demodulator type HW_DemodType, not the UI mode id from
        /// ModeNameVector.
        /// </summary>
        public static void SetDemodMode(VRX RX)
        {
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.HW_DemodType);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_DEMOD_MODE, ref data) < 0)
            {
                MessageBox.Show("Set Demod Mode error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sends HW_SpectrumType under the IF mode code.
        /// </summary>
        public static void SetSpectrumMode(VRX RX)
        {
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.HW_SpectrumType);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_IF_MODE, ref data) < 0)
            {
                MessageBox.Show("Set Spec Mode error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns -1 on failure, otherwise the first 4 bytes of the reply read as an int.
        /// </summary>
        public static int CmdGetHwConfigNum()
        {
            int configCount = -1;
            byte[] data = new byte[0];
            if (DecodeCmdLib(DSPLIB_CMD_GET_HW_CONF_NUM, ref data) < 0)
            {
                MessageBox.Show("Cmd Get Hw Config Num error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                configCount = BitConverter.ToInt32(data, 0);
            }
            return configCount;
        }

        /// <summary>
        /// Both outputs are reset to 0 and "" first, so a failure leaves them empty. The return
        /// value is 0 on success and -1 otherwise.
        /// </summary>
        public static int CmdGetHwConfigInfo(int ConfigId, ref int ChannelNum, ref string ConfInfo)
        {
            int result = -1;
            ChannelNum = 0;
            ConfInfo = "";
            byte[] data = BitConverter.GetBytes(ConfigId);
            if (DecodeCmdLib(DSPLIB_CMD_GET_HW_CONF_INFO, ref data) < 0)
            {
                MessageBox.Show("Cmd Get Hw Config Num error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                ChannelNum = BitConverter.ToInt32(data, 0);
                // Reply layout: a 4-byte channel count, then NUL-terminated ASCII text from offset
                // 4.
                int length = Array.IndexOf<byte>(data, (byte)0, 4) - 4;
                ASCIIEncoding ascii = new ASCIIEncoding();
                // Example: a reply of 2, 0, 0, 0, 'A', 'B', 0 gives ChannelNum 2 and ConfInfo
                // "AB". Without a NUL after offset 4, IndexOf returns -1, length becomes -5, and
                // GetString throws.
                ConfInfo = ascii.GetString(data, 4, length);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// 8 bytes: the config id, then the channel number. Returns 0 on success and -1 on failure.
        /// </summary>
        public static int CmdSetHwConfig(int ConfigId, int ChannelNumber)
        {
            int result = -1;
            byte[] data = new byte[8];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(ConfigId);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(ChannelNumber);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_HW_CONF, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Hw Config error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Each block below overwrites loFreq, so the last one that applies wins. The order is
        /// pan-adapter IF, then down-converter shift, then the RS232 interface, then transverter,
        /// and the DCM local oscillator has the final say. Reordering the blocks changes which
        /// source tunes the hardware.
        /// </summary>
        public static void SetHwTuningFreq(Flux HWFLX, VRX ActiveRx, PanAdapterProperties PanProp, DwConvProperties DwProp, TransvProperties TransvProp, AorRS232 AorInterface, bool UseConfigTable, bool PanAdapterMode, S3DcmProperties S3DcmProp)
        {
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(HWFLX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            // With no special mode active, the flux's own HW_LoFreq is sent, truncated to int.
            int loFreq = (int)HWFLX.HW_LoFreq;
            if (PanAdapterMode)
            {
                loFreq = PanProp.GetPanadapterIF(ActiveRx.UI_DemodType);
            }
            if (DwProp.DwConvMode || (DwProp.DwConvModeFreqDefault && UseConfigTable))
            {
                // Example: an LO of 144,100,000 Hz with a shift of 116,000,000 Hz sends 28,100,000
                // Hz.
                loFreq = (int)(HWFLX.HW_LoFreq - DwProp.DwConvFreqShift);
            }
            if (AorInterface.RS232Enabled)
            {
                int roundOffset = AorInterface.RS232DemodRoundOffset(ActiveRx.UI_DemodType);
                // The tuning frequency plus a mode-dependent offset is rounded down to a 10 kHz
                // step, and the residual is taken from the IF. Example: with a tuning frequency of
                // 7,123,456 Hz and an offset of 0, roundedFreq is 7,120,000 and residual is 3,456.
                // loFreq is then PanAdapterIF - 3,456 plus the demod offset.
                int roundedFreq = ((int)ActiveRx.UI_TuningFreq + roundOffset) / 10000 * 10000;
                int residual = (int)ActiveRx.UI_TuningFreq - roundedFreq;
                AorInterface.RS232SetFreq(roundedFreq);
                loFreq = PanProp.PanAdapterIF - residual + AorInterface.RS232DemodOffset(ActiveRx.UI_DemodType);
            }
            if (TransvProp.TransvMode)
            {
                if (TransvProp.TransvModeSign > 0)
                {
                    loFreq = (int)(HWFLX.HW_LoFreq - TransvProp.TransvFreqShift);
                }
                else
                {
                    // With a negative sign the difference is taken the other way round. For
                    // example, an LO of 430,000,000 and a shift of 460,000,000 give 30,000,000.
                    loFreq = (int)(TransvProp.TransvFreqShift - HWFLX.HW_LoFreq);
                }
            }
            if (S3DcmProp.Config_Enabled && S3DcmProp.Work_ConnectionOpen && S3DcmProp.Work_UseDCM)
            {
                loFreq = (int)S3DcmProp.Out_LocalOsc;
            }
            // Bytes 0-3 carry the flux index and bytes 4-7 the chosen frequency. Bytes 8-11 stay
            // zero.
            bytes = BitConverter.GetBytes(loFreq);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_HW_FREQ, ref data) < 0)
            {
                MessageBox.Show("Set Hw Tuning Freq Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same layout as SetDenoiserEnabled. The result is ignored, so a failure is silent.
        /// </summary>
        public static void SetAutoNotchEnabled(int IdxFlux, int IdxRx, bool val)
        {
            byte[] data = new byte[9];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = Convert.ToByte(val);
            DecodeCmdLib(DSPLIB_CMD_AUTONOTCH, ref data);
        }

        /// <summary>
        /// The float threshold goes in bytes 8-11 exactly as given, with no scaling.
        /// </summary>
        public static void SetSquelchValue(int IdxFlux, int IdxRx, float val)
        {
            byte[] data = new byte[12];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(val);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_FM_SQUELCH_THR, ref data) < 0)
            {
                MessageBox.Show("Set Squelch Value error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The 8-byte index request doubles as the reply buffer, which reaches the caller through
        /// Dll_DataVector together with the library result.
        /// </summary>
        public static int CmdGetPllFreq(int FluxIdx, int RxIdx, out byte[] Dll_DataVector)
        {
            Dll_DataVector = new byte[8];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(FluxIdx);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RxIdx);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            return DecodeCmdLib(DSPLIB_CMD_GET_PLL_FREQ, ref Dll_DataVector);
        }

        /// <summary>
        /// Sends a 1-byte zero payload and discards any reply.
        /// </summary>
        public static void ExeWrTabAD()
        {
            byte[] data = new byte[1];
            if (DecodeCmdLib(DSPLIB_CMD_SET_EXE_WR_TABAD, ref data) < 0)
            {
                MessageBox.Show("Exe Wr Tab AD error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same as ExeWrTabAD under the read code. Any reply buffer is discarded.
        /// </summary>
        public static void ExeRdTabAD()
        {
            byte[] data = new byte[1];
            if (DecodeCmdLib(DSPLIB_CMD_GET_EXE_RD_TABAD, ref data) < 0)
            {
                MessageBox.Show("Exe Rd Tab AD error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Unlike WrEEpromHwVers, no terminating zero is added. The buffer holds exactly one byte
        /// per character, keeping the low 8 bits of each.
        /// </summary>
        public static void ExeWrSN(string UI_SerialNumberStr)
        {
            char[] chars = UI_SerialNumberStr.ToCharArray();
            byte[] data = new byte[UI_SerialNumberStr.Length];
            for (int i = 0; i < UI_SerialNumberStr.Length; i++)
            {
                data[i] = (byte)chars[i];
            }
            if (DecodeCmdLib(DSPLIB_CMD_SET_EXE_WR_SN, ref data) < 0)
            {
                MessageBox.Show("Exe Wr SN error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// OffsetCode selects the calibration target: 0 global, 1 att, 2 LP30, 3 pre, 4 ref sw, 5
        /// att2, 6 FM filter, 7 att VHF, 8 att2 VHF, 9 pre2 VHF, 10 DCM. A code outside 0-10 leaves
        /// command 0.
        /// </summary>
        public static void SetHwOffset(int OffsetCode, float OffsetValue)
        {
            // The value travels as a 4-byte float whatever the target. Only the command code
            // changes from case to case.
            byte[] data = BitConverter.GetBytes(OffsetValue);
            int command = 0;
            switch (OffsetCode)
            {
                case 0:
                    command = DSPLIB_CMD_IO_SET_GLB_OFFSET;
                    break;
                case 1:
                    command = DSPLIB_CMD_IO_SET_ATT_OFFSET;
                    break;
                case 2:
                    command = DSPLIB_CMD_IO_SET_LP30_OFFSET;
                    break;
                case 3:
                    command = DSPLIB_CMD_IO_SET_PRE_OFFSET;
                    break;
                case 4:
                    command = DSPLIB_CMD_IO_SET_REF_SW_OFFSET;
                    break;
                case 5:
                    command = DSPLIB_CMD_IO_SET_ATT2_OFFSET;
                    break;
                case 6:
                    command = DSPLIB_CMD_IO_SET_FM_FIL_OFFSET;
                    break;
                case 7:
                    command = DSPLIB_CMD_IO_SET_ATT_VHF_OFFSET;
                    break;
                case 8:
                    command = DSPLIB_CMD_IO_SET_ATT2_VHF_OFFSET;
                    break;
                case 9:
                    command = DSPLIB_CMD_IO_SET_PRE2_VHF_OFFSET;
                    break;
                case 10:
                    command = DSPLIB_CMD__SET_DCM_OFFSET;
                    break;
            }
            if (DecodeCmdLib(command, ref data) < 0)
            {
                MessageBox.Show("Set Hw Offset error (" + OffsetCode.ToString() + ").", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Uses the same code table as SetHwOffset but stores the value to EEPROM.
        /// </summary>
        public static void StoreHwOffset(int OffsetCode, float OffsetValue)
        {
            // The value is sent as a 4-byte float under the matching EEPROM write code.
            byte[] data = BitConverter.GetBytes(OffsetValue);
            int command = 0;
            switch (OffsetCode)
            {
                case 0:
                    command = DSPLIB_CMD_IO_WR_EE_GLB_OFFSET;
                    break;
                case 1:
                    command = DSPLIB_CMD_IO_WR_EE_ATT_OFFSET;
                    break;
                case 2:
                    command = DSPLIB_CMD_IO_WR_EE_LP30_OFFSET;
                    break;
                case 3:
                    command = DSPLIB_CMD_IO_WR_EE_PRE_OFFSET;
                    break;
                case 4:
                    command = DSPLIB_CMD_IO_WR_EE_REF_SW_OFFSET;
                    break;
                case 5:
                    command = DSPLIB_CMD_IO_WR_EE_ATT2_OFFSET;
                    break;
                case 6:
                    command = DSPLIB_CMD_IO_WR_EE_FM_FIL_OFFSET;
                    break;
                case 7:
                    command = DSPLIB_CMD_IO_WR_EE_ATT_VHF_OFFSET;
                    break;
                case 8:
                    command = DSPLIB_CMD_IO_WR_EE_ATT2_VHF_OFFSET;
                    break;
                case 9:
                    command = DSPLIB_CMD_IO_WR_EE_PRE2_VHF_OFFSET;
                    break;
                case 10:
                    command = DSPLIB_CMD__WR_EE_DCM_OFFSET;
                    break;
            }
            if (DecodeCmdLib(command, ref data) < 0)
            {
                MessageBox.Show("Store Hw Offset error (" + OffsetCode.ToString() + ").", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Full-bandwidth display mode returns 100 at once without a library call. Demo mode
        /// returns 80.
        /// </summary>
        public static void GetSpectBwPercent(bool DemoMode, bool FullBwDisplayMode, out int SpectrBwPercent)
        {
            if (FullBwDisplayMode)
            {
                SpectrBwPercent = 100;
                return;
            }
            byte[] data = new byte[0];
            if (!DemoMode)
            {
                if (DecodeCmdLib(DSPLIB_CMD_GET_SPECT_PERCENT, ref data) < 0)
                {
                    MessageBox.Show("Get Spect Bw Percent error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // data[0] is read even after an error box.
                SpectrBwPercent = Convert.ToInt32(data[0]);
                return;
            }
            SpectrBwPercent = 80;
        }

        /// <summary>
        /// Each offset is read independently. A failed read reports its index and keeps the
        /// previous field value. Att2 is read only on FDM-DUOr and FDM-S3, and the FM, VHF, pre2
        /// and DCM offsets only on FDM-S3.
        /// </summary>
        public static void CmdReadOffsets(string DevName, ref FdmOffsets HwOffsets)
        {
            // Every request reuses the same data variable, which the library may replace between
            // reads. Each value is the float in the first 4 bytes of the buffer present after its
            // call.
            byte[] data = new byte[4];
            if (DecodeCmdLib(DSPLIB_CMD_IO_RD_EE_GLB_OFFSET, ref data) < 0)
            {
                MessageBox.Show("Get Hw Offsets error 0.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                HwOffsets.HW_GlbOffset = BitConverter.ToSingle(data, 0);
            }
            if (DecodeCmdLib(DSPLIB_CMD_IO_RD_EE_ATT_OFFSET, ref data) < 0)
            {
                MessageBox.Show("Get Hw Offsets error 1.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                HwOffsets.HW_AttOffset = BitConverter.ToSingle(data, 0);
            }
            if (DecodeCmdLib(DSPLIB_CMD_IO_RD_EE_LP30_OFFSET, ref data) < 0)
            {
                MessageBox.Show("Get Hw Offsets error 2.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                HwOffsets.HW_LP30Offset = BitConverter.ToSingle(data, 0);
            }
            if (DecodeCmdLib(DSPLIB_CMD_IO_RD_EE_PRE_OFFSET, ref data) < 0)
            {
                MessageBox.Show("Get Hw Offsets error 3.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                HwOffsets.HW_PreOffset = BitConverter.ToSingle(data, 0);
            }
            if (DecodeCmdLib(DSPLIB_CMD_IO_RD_EE_REF_SW_OFFSET, ref data) < 0)
            {
                MessageBox.Show("Get Hw Offsets error 4.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                HwOffsets.HW_SwOffset = BitConverter.ToSingle(data, 0);
            }
            // Example: for "FDM-DUOr", six values are read (indices 0-5); for "FDM-S3", all eleven
            // are read.
            if (DevName == "FDM-DUOr" || DevName == "FDM-S3")
            {
                if (DecodeCmdLib(DSPLIB_CMD_IO_RD_EE_ATT2_OFFSET, ref data) < 0)
                {
                    MessageBox.Show("Get Hw Offsets error 5.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    HwOffsets.HW_Att2Offset = BitConverter.ToSingle(data, 0);
                }
            }
            if (DevName == "FDM-S3")
            {
                if (DecodeCmdLib(DSPLIB_CMD_IO_RD_EE_FM_FIL_OFFSET, ref data) < 0)
                {
                    MessageBox.Show("Get Hw Offsets error 6.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    HwOffsets.HW_FmFilOffset = BitConverter.ToSingle(data, 0);
                }
                if (DecodeCmdLib(DSPLIB_CMD_IO_RD_EE_ATT_VHF_OFFSET, ref data) < 0)
                {
                    MessageBox.Show("Get Hw Offsets error 7.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    HwOffsets.HW_AttVhfOffset = BitConverter.ToSingle(data, 0);
                }
                if (DecodeCmdLib(DSPLIB_CMD_IO_RD_EE_ATT2_VHF_OFFSET, ref data) < 0)
                {
                    MessageBox.Show("Get Hw Offsets error 8.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    HwOffsets.HW_Att2VhfOffset = BitConverter.ToSingle(data, 0);
                }
                if (DecodeCmdLib(DSPLIB_CMD_IO_RD_EE_PRE2_VHF_OFFSET, ref data) < 0)
                {
                    MessageBox.Show("Get Hw Offsets error 9.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    HwOffsets.HW_Pre2VhfOffset = BitConverter.ToSingle(data, 0);
                }
                if (DecodeCmdLib(DSPLIB_CMD__RD_EE_DCM_OFFSET, ref data) < 0)
                {
                    MessageBox.Show("Get Hw Offsets error 10.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                HwOffsets.HW_DcmOffset = BitConverter.ToSingle(data, 0);
            }
        }

        /// <summary>
        /// Request: the flux and receiver indices. The caller gets the reply buffer through
        /// Dll_DataVector and the library result as the return value.
        /// </summary>
        public static int CmdGetSpectrumAudio(int ActiveRx_FluxIdx, int ActiveRx_RxIdx, out byte[] Dll_DataVector)
        {
            Dll_DataVector = new byte[8];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(ActiveRx_FluxIdx);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(ActiveRx_RxIdx);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            return DecodeCmdLib(DSPLIB_CMD_GET_SPECTRUM_AUDIO, ref Dll_DataVector);
        }

        /// <summary>
        /// An 18-byte request: flux and receiver indices, a fixed span of 0 to 16,000 Hz in bytes
        /// 8-15, and the point count as 2 bytes at offset 16.
        /// </summary>
        public static int CmdGetRemoteSpecturmAudio(int ActiveRx_FluxIdx, int ActiveRx_RxIdx, ushort AudioForm_PlotSpectrumPointN, out byte[] Dll_DataVector)
        {
            int startFreq = 0;
            int stopFreq = 16000;
            ushort pointCount = Convert.ToUInt16(AudioForm_PlotSpectrumPointN);
            int offset = 0;
            Dll_DataVector = new byte[18];
            byte[] bytes = BitConverter.GetBytes(ActiveRx_FluxIdx);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(ActiveRx_RxIdx);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(startFreq);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(stopFreq);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(pointCount);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            return DecodeCmdLib(DSPLIB_CMD_GET_REMOTE_SPECTRUM_AUDIO, ref Dll_DataVector);
        }

        /// <summary>
        /// Same 18-byte layout as the remote audio request, but the caller supplies the span and
        /// the point count.
        /// </summary>
        public static int CmdGetRemoteSpectrumIF(int ActiveRx_FluxIdx, int ActiveRx_RxIdx, int DemodFstart, int DemodFstop, ushort DemodLen, out byte[] Dll_DataVector)
        {
            Dll_DataVector = new byte[18];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(ActiveRx_FluxIdx);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(ActiveRx_RxIdx);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(DemodFstart);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(DemodFstop);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(DemodLen);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            return DecodeCmdLib(DSPLIB_CMD_GET_REMOTE_SPECTRUM_IF, ref Dll_DataVector);
        }

        /// <summary>
        /// Only 14 of the 18 bytes are filled: the flux index, start, stop and a 2-byte trace
        /// length. There is no receiver index.
        /// </summary>
        public static int CmdGetRemoteSpectrum(int FluxIdx, int Fstart, int Fstop, int TraceLength, out byte[] Dll_DataVector)
        {
            Dll_DataVector = new byte[18];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(FluxIdx);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            // Convert.ToUInt16 throws OverflowException for a TraceLength outside 0-65535, before
            // anything is sent.
            ushort traceLength = Convert.ToUInt16(TraceLength);
            bytes = BitConverter.GetBytes(Fstart);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(Fstop);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(traceLength);
            Array.Copy(bytes, 0, Dll_DataVector, offset, bytes.Length);
            return DecodeCmdLib(DSPLIB_CMD_GET_REMOTE_SPECTRUM, ref Dll_DataVector);
        }

        /// <summary>
        /// ForceStop is raised only when the status drops to 0 from a non-zero value, meaning play
        /// or recording ended on the library side. ForceStop is never reset here.
        /// </summary>
        public static int CmdGetRecPlayStatus(ref bool ForceStop, ref byte DllRecPlayStatus, out byte[] data)
        {
            data = new byte[0];
            int result = DecodeCmdLib(DSPLIB_CMD_GET_REC_PLAY_STATUS, ref data);
            if (result == 0)
            {
                // Example: a stored status of 2 followed by a reply of 0 raises ForceStop. A
                // stored 0 followed by 0 does not.
                if (data[0] == 0 && DllRecPlayStatus != 0)
                {
                    ForceStop = true;
                }
                DllRecPlayStatus = data[0];
            }
            return result;
        }

        /// <summary>
        /// Sends one raw byte with no index.
        /// </summary>
        public static void CmdSetExtIo(byte val)
        {
            byte[] data = new byte[1];
            data[0] = val;
            if (DecodeCmdLib(DSPLIB_CMD_IO_SET_EXT_IO, ref data) < 0)
            {
                MessageBox.Show("Set Ext Io error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 16 bytes with the type in bytes 8-11. The last 4 bytes are sent as zeros.
        /// </summary>
        public static void CmdSetEcssType(int IdxFlux, int IdxRx, int EcssType)
        {
            byte[] data = new byte[16];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(EcssType);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_ECSS_MODE, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Drm Channel error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Does nothing when Mute is true. Otherwise it sends an empty request under the AGC
        /// max-gain code.
        /// </summary>
        public static void CmdSetAgcState(bool Mute)
        {
            if (!Mute)
            {
                byte[] data = new byte[0];
                if (DecodeCmdLib(DSPLIB_CMD_SET_AGC_MAXGAIN, ref data) < 0)
                {
                    MessageBox.Show("Cmd Set Agc State error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException for a type outside 0-255, and in that case the
        /// command is never sent.
        /// </summary>
        public static void SetDeEmphType(int IdxFlux, int IdxRx, int UI_DeEmphType)
        {
            byte[] data = new byte[9];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = Convert.ToByte(UI_DeEmphType);
            if (DecodeCmdLib(DSPLIB_CMD_SET_DEEMPH_TYPE, ref data) < 0)
            {
                MessageBox.Show("Set DeEmph Type error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The same 9-byte layout of two indices plus one flag byte as SetRdsActive and
        /// SetDenoiserEnabled.
        /// </summary>
        public static void SetForceMono(int IdxFlux, int IdxRx, bool val)
        {
            byte[] data = new byte[9];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = val ? (byte)1 : (byte)0;
            if (DecodeCmdLib(DSPLIB_CMD_FORCE_WBFM_MONO, ref data) < 0)
            {
                MessageBox.Show("Set Force Mono error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The flag is one byte at offset 8 after the indices.
        /// </summary>
        public static void SetRdsActive(int IdxFlux, int IdxRx, bool val)
        {
            byte[] data = new byte[9];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = val ? (byte)1 : (byte)0;
            if (DecodeCmdLib(DSPLIB_CMD_RDS_ACTIVE, ref data) < 0)
            {
                MessageBox.Show("Set Rds Active error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The stereo flag is read from byte 0 of whatever buffer is present after the call, even
        /// after an error box has been shown.
        /// </summary>
        public static void GetFMStereo(int IdxFlux, int IdxRx, ref bool FMStereo)
        {
            byte[] data = new byte[9];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_GET_WBFM_TYPE, ref data) < 0)
            {
                MessageBox.Show("Get FM Stereo error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            FMStereo = BitConverter.ToBoolean(data, 0);
        }

        public static void GetRdsInfo(VRX RX, ref byte[] data)
        {
            try
            {
                // data is overwritten on entry, so whatever the caller passed is never sent. After
                // a successful RDS read, it ends up holding the constellation request or reply.
                data = new byte[8];
                int offset = 0;
                byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
                bytes = BitConverter.GetBytes(RX.RxIdx);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                if (DecodeCmdLib(DSPLIB_CMD_GET_RDS_INFO, ref data) == 0)
                {
                    // Fields are read in sequence: a 2-byte PI code, a 4-byte PS length, the PS, a
                    // 4-byte text length, and the text. Any parse error is swallowed by the catch
                    // below, which leaves whatever fields were already set.
                    RX.RdsInfoStr = default(RDSInfoStruct);
                    int pos = 0;
                    ushort piCode = BitConverter.ToUInt16(data, pos);
                    pos += 2;
                    int psLength = BitConverter.ToInt32(data, pos);
                    pos += 4;
                    RX.RdsInfoStr.PS = StringSerializer.UnserializeString(data, pos, psLength);
                    pos += psLength;
                    int textLength = BitConverter.ToInt32(data, pos);
                    pos += 4;
                    RX.RdsInfoStr.RadioText = StringSerializer.UnserializeString(data, pos, textLength);

                    data = new byte[8];
                    offset = 0;
                    bytes = BitConverter.GetBytes(RX.FluxIdx);
                    Array.Copy(bytes, 0, data, offset, bytes.Length);
                    offset += bytes.Length;
                    bytes = BitConverter.GetBytes(RX.RxIdx);
                    Array.Copy(bytes, 0, data, offset, bytes.Length);
                    if (DecodeCmdLib(DSPLIB_CMD_GET_CONSTELLATION, ref data) == 0)
                    {
                        offset = 0;
                        // Example: a length of 3 means 6 floats, read from bytes 4 to 27. The
                        // reply must be at least that long, or the catch below ends parsing.
                        RX.RdsInfoStr.ConsellationDataLength = BitConverter.ToInt32(data, offset);
                        offset += 4;
                        RX.RdsInfoStr.ConstellationIQData = new float[2 * RX.RdsInfoStr.ConsellationDataLength];
                        for (int i = 0; i < RX.RdsInfoStr.ConstellationIQData.Length; i++)
                        {
                            RX.RdsInfoStr.ConstellationIQData[i] = BitConverter.ToSingle(data, offset);
                            offset += 4;
                        }
                    }
                    // A PI code is shown only when PS or radio text holds more than a lone NUL.
                    int psCompare = string.Compare(RX.RdsInfoStr.PS, "\0");
                    int textCompare = string.Compare(RX.RdsInfoStr.RadioText, "\0");
                    if (psCompare == 0 && textCompare == 0)
                    {
                        RX.RdsInfoStr.PICode = "PI Code: ----";
                    }
                    else
                    {
                        // X04 gives four upper-case hex digits, so a code of 4660 shows as "PI
                        // Code: 1234".
                        RX.RdsInfoStr.PICode = string.Format("PI Code: {0}", piCode.ToString("X04"));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// In demo mode it returns false without a call. Otherwise the result is ignored and byte 0
        /// of the buffer is read; if the empty request array is still in place, ToBoolean throws.
        /// </summary>
        public static bool GetDacEnabled(bool DemoMode)
        {
            byte[] data = new byte[0];
            bool enabled = false;
            if (!DemoMode)
            {
                DecodeCmdLib(DSPLIB_CMD_GET_DAC_ENABLED, ref data);
                enabled = BitConverter.ToBoolean(data, 0);
            }
            return enabled;
        }

        /// <summary>
        /// The result is ignored, so a failure shows no message.
        /// </summary>
        public static void SetDacEnabled(bool val)
        {
            byte[] data = new byte[1];
            data[0] = Convert.ToByte(val);
            DecodeCmdLib(DSPLIB_CMD_SET_DAC_ENABLED, ref data);
        }

        /// <summary>
        /// 13 bytes: the indices, the on flag at byte 8, and the value in bytes 9-12.
        /// </summary>
        public static void CmdSetDres(int IdxFlux, int IdxRx, bool DresOn, int DresVal)
        {
            byte[] data = new byte[13];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = Convert.ToByte(DresOn);
            offset++;
            bytes = BitConverter.GetBytes(DresVal);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_CW_RESONANT_PARAM, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Drm Channel error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 17 bytes: the indices, the BFO in bytes 8-11, the shift delta in bytes 12-15, and the
        /// reverse flag at byte 16.
        /// </summary>
        public static void SetCwParam(int IdxFlux, int IdxRx, int HW_CwBfoFreq, int HW_CwShDeltaFreq, bool CwReverse)
        {
            byte[] data = new byte[17];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(HW_CwBfoFreq);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(HW_CwShDeltaFreq);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            data[offset] = CwReverse ? (byte)1 : (byte)0;
            if (DecodeCmdLib(DSPLIB_CMD_SET_CW_PARAM, ref data) < 0)
            {
                MessageBox.Show("Set Cw Type error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 17 bytes: the indices, the output device id at byte 8, then two 4-byte float gains.
        /// </summary>
        public static void CmdSetAudioVolume(VRX RX, int SoundCard, int AudioOutDeviceId, int Volume, bool UI_AudioOff, float AudioVolumePrescaler)
        {
            byte deviceId = 0;
            byte[] data = new byte[17];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            // Volume is forced to 0 when audio is off, or when the receiver is muted on sound card
            // 1. A value of 100 with a prescaler of 1.0 gives a gain of 1.0.
            if ((RX.UI_MuteStatus && SoundCard == 1) || UI_AudioOff)
            {
                Volume = 0;
            }
            // Example: a prescaler of 0.8 with a volume of 50 gives 0.4 for both channels before
            // the pan mask is applied.
            float channel1Volume = AudioVolumePrescaler * Volume / 100f;
            float channel2Volume = AudioVolumePrescaler * Volume / 100f;
            // The UI_AudioPan bits enable each channel. Bits 1 and 2 apply to sound card 1, and
            // bits 4 and 8 to sound card 2. A cleared bit silences that channel.
            if (SoundCard == 1)
            {
                if ((RX.UI_AudioPan & 1) == 0)
                {
                    channel1Volume = 0f;
                }
                if ((RX.UI_AudioPan & 2) == 0)
                {
                    channel2Volume = 0f;
                }
                deviceId = (byte)AudioOutDeviceId;
            }
            // A SoundCard other than 1 or 2 skips both blocks, so device id 0 is sent and neither
            // channel is masked.
            if (SoundCard == 2)
            {
                if ((RX.UI_AudioPan & 4) == 0)
                {
                    channel1Volume = 0f;
                }
                if ((RX.UI_AudioPan & 8) == 0)
                {
                    channel2Volume = 0f;
                }
                deviceId = (byte)RX.AudioOutDeviceId2;
            }
            data[offset] = deviceId;
            offset++;
            // channel2Volume is written before channel1Volume. The library reads them in this
            // order.
            bytes = BitConverter.GetBytes(channel2Volume);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(channel1Volume);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_AUDIO_VOL, ref data) < 0)
            {
                MessageBox.Show("Set Audio Volume error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sends one flag byte.
        /// </summary>
        public static void SetAtt20DB(bool HW_Att20DB)
        {
            byte[] data = new byte[1];
            byte[] bytes = BitConverter.GetBytes(HW_Att20DB);
            Array.Copy(bytes, 0, data, 0, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_ATT20DB, ref data) < 0)
            {
                MessageBox.Show("Set Att error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sends the attenuator setting as a 4-byte int.
        /// </summary>
        public static void SetAttDUOr(int HW_AttDUOr)
        {
            byte[] data = new byte[4];
            byte[] bytes = BitConverter.GetBytes(HW_AttDUOr);
            Array.Copy(bytes, 0, data, 0, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_ATT_DUOr, ref data) < 0)
            {
                MessageBox.Show("Att Set error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same 4-byte int layout as SetAttDUOr, under a different code.
        /// </summary>
        public static void SetAttS3(int HW_AttS3)
        {
            byte[] data = new byte[4];
            byte[] bytes = BitConverter.GetBytes(HW_AttS3);
            Array.Copy(bytes, 0, data, 0, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_ATT_S3, ref data) < 0)
            {
                MessageBox.Show("Att Set error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sends one flag byte.
        /// </summary>
        public static void SetPreamplifier(bool HW_PreamplifierFlag)
        {
            byte[] data = new byte[1];
            byte[] bytes = BitConverter.GetBytes(HW_PreamplifierFlag);
            Array.Copy(bytes, 0, data, 0, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_IO_SET_PREAMP, ref data) < 0)
            {
                MessageBox.Show("Set Preamplifier error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public static void SetAntenna(int HW_AntennaIdx)
        {
            byte[] data = new byte[1];
            // The UI antenna index is zero-based. The hardware value is one higher.
            data[0] = (byte)(HW_AntennaIdx + 1);
            if (DecodeCmdLib(DSPLIB_CMD_IO_SET_ANTENNA, ref data) < 0)
            {
                MessageBox.Show("Set Antenna error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The index is cast to a byte with no offset, unlike SetAntenna.
        /// </summary>
        public static void SetPreselHf(int HW_PreselHfIdx)
        {
            byte[] data = new byte[1];
            data[0] = (byte)HW_PreselHfIdx;
            if (DecodeCmdLib(DSPLIB_CMD_IO_SET_HF_PRESEL, ref data) < 0)
            {
                MessageBox.Show("Set Presel Hf error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 32 bytes: the two indices and six AGC timing values of 4 bytes each, in fast, medium,
        /// slow order with attack before decay.
        /// </summary>
        public static void SetAgcParam(int IdxFlux, int IdxRx, AgcParemters AgcParam)
        {
            byte[] data = new byte[32];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(IdxFlux);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(IdxRx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(AgcParam.HW_AgcFastAttack);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(AgcParam.HW_AgcFastDecay);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(AgcParam.HW_AgcMedAttack);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(AgcParam.HW_AgcMedDecay);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(AgcParam.HW_AgcSlowAttack);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(AgcParam.HW_AgcSlowDecay);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_AGC_PARAM, ref data) < 0)
            {
                MessageBox.Show("Set Agc Param error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 13 bytes: the indices, a 1-byte on flag at byte 8, then the type in bytes 9-12.
        /// </summary>
        public static void SetAGC(VRX RX)
        {
            byte[] data = new byte[13];
            int offset = 0;
            byte[] bytes = BitConverter.GetBytes(RX.FluxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            bytes = BitConverter.GetBytes(RX.RxIdx);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            // An AGC type of 3 is sent as "AGC off" with type 0. Every other type is sent as "on"
            // with its own value.
            bytes = BitConverter.GetBytes(RX.HW_AgcType != 3);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
            if (RX.HW_AgcType == 3)
            {
                bytes = BitConverter.GetBytes(0);
            }
            else
            {
                bytes = BitConverter.GetBytes(RX.HW_AgcType);
            }
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_SET_AGC, ref data) < 0)
            {
                MessageBox.Show("Set AGC error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public static bool CmdGetPDCV1Info(bool DemoMode, DwConvProperties DwProp, ref string PDCV1_StringId, ref bool PDC1Present)
        {
            byte[] data = new byte[0];
            bool result = false;
            PDCV1_StringId = "";
            PDC1Present = false;
            // Demo mode, or any result other than 0, returns false with both outputs cleared.
            if (!DemoMode && DecodeCmdLib(DSPLIB_CMD_READ_PDC_V1, ref data) == 0)
            {
                ASCIIEncoding ascii = new ASCIIEncoding();
                int pos = 0;
                // If the reply has no NUL, IndexOf returns -1 and GetString throws on the negative
                // length.
                int terminator = Array.IndexOf<byte>(data, (byte)0, pos);
                int length = terminator - pos;
                PDCV1_StringId = ascii.GetString(data, pos, length);
                // The reply starts with a NUL-terminated ID string. When the ID begins with "PDC",
                // a 4-byte frequency shift follows at fixed offset 15 and a swap flag at offset
                // 19.
                pos = 15;
                if (PDCV1_StringId.StartsWith("PDC"))
                {
                    DwProp.DwConvFreqShift = BitConverter.ToInt32(data, pos);
                    PDC1Present = true;
                    pos += 4;
                    DwProp.DwConvSwap = data[pos] == 1;
                }
                // true means the read worked, not that a device was found; PDC1Present reports
                // that. DwProp fields change only for an ID that starts with "PDC".
                result = true;
            }
            return result;
        }

        /// <summary>
        /// The caller's array is passed by ref, so a reply buffer from the library replaces it.
        /// Returns false after an error box.
        /// </summary>
        public static bool CmdGetWaveInfo(ref byte[] data)
        {
            bool result = true;
            if (DecodeCmdLib(DSPLIB_CMD_GET_WAV_INFO, ref data) < 0)
            {
                MessageBox.Show("Cmd Get Wave Info error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The library gets a copy of fname_c_data, so the caller's array is neither changed nor
        /// replaced.
        /// </summary>
        public static bool CmdRestartPlay(byte[] fname_c_data)
        {
            bool result = true;
            byte[] data = new byte[fname_c_data.Length];
            Array.Copy(fname_c_data, data, fname_c_data.Length);
            if (DecodeCmdLib(DSPLIB_CMD_RESTART_PLAY, ref data) < 0)
            {
                MessageBox.Show("Cmd Restart Play error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Shows no error box; the caller must check the result. A replacement buffer from the
        /// library does not reach the caller.
        /// </summary>
        public static int CmdStartPlayRec(byte[] RecData)
        {
            return DecodeCmdLib(DSPLIB_CMD_PLAY_REC, ref RecData);
        }

        /// <summary>
        /// Same pass-through as CmdStartPlayRec, but a negative result is also reported in a box.
        /// </summary>
        public static int CmdPausePlayRec(byte[] RecData)
        {
            int result = DecodeCmdLib(DSPLIB_CMD_PAUSE_PLAY, ref RecData);
            if (result < 0)
            {
                MessageBox.Show("Cmd Pause Play Rec error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return result;
        }

        /// <summary>
        /// Reads and discards one pending CAT reply if the status bit says one is waiting.
        /// GetDuoRxBuffStatus always returns 0, so the first error box here never appears.
        /// </summary>
        private static void FlushVCAT()
        {
            int status = 0;
            if (GetDuoRxBuffStatus(ref status) < 0)
            {
                MessageBox.Show("Flush VCAT error A.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // At most one read is issued, so each call drains at most one pending reply.
            if ((status & STATUS_CAT_BYTE_TO_READ) == STATUS_CAT_BYTE_TO_READ)
            {
                byte[] data = new byte[0];
                if (DecodeCmdLib(DSPLIB_CMD_READ_CAT_CMD, ref data) < 0)
                {
                    MessageBox.Show("Flush VCAT error B.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Any pending reply is drained before sending, so the next ReadVCAT sees the answer to
        /// this command and not a stale one. The 50 ms pause after sending gives the transceiver
        /// time to answer before its status is polled.
        /// </summary>
        private static void SendVCAT(byte[] data)
        {
            FlushVCAT();
            // data is not passed by ref, so the caller still holds its own array afterwards.
            // ReadVCAT then starts from that buffer, which still holds the command text unless the
            // library wrote into it in place.
            if (DecodeCmdLib(DSPLIB_CMD_SEND_CAT_CMD, ref data) < 0)
            {
                MessageBox.Show("VCAT TX error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            Thread.Sleep(FDMDUO_DELAY_STATUS);
        }

        /// <summary>
        /// Returns -1 only when the first status poll fails or a read fails inside the retry loop.
        /// If no reply byte shows up, it polls up to 10 times, 50 ms apart (about 0.5 s), and still
        /// returns 0. Callers therefore cannot tell a missing reply from a received one by the
        /// result alone, and data keeps the sent command bytes unless a read replaced it.
        /// </summary>
        private static int ReadVCAT(ref byte[] data)
        {
            int result = 0;
            int status = 0;
            if (GetDuoRxBuffStatus(ref status) < 0)
            {
                result = -1;
            }
            else if ((status & STATUS_CAT_BYTE_TO_READ) == STATUS_CAT_BYTE_TO_READ)
            {
                // When the bit is already set, a single read is made. A failed read shows a box
                // but still leaves result at 0.
                if (DecodeCmdLib(DSPLIB_CMD_READ_CAT_CMD, ref data) < 0)
                {
                    MessageBox.Show("VCAT RX error A.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                int maxRetries = 10;
                int retry = 0;
                // Only a failed read ends the loop early. After a successful read the remaining
                // passes still poll, and any further read replaces data, so the last reply read is
                // the one the caller sees.
                while (retry < maxRetries)
                {
                    GetDuoRxBuffStatus(ref status);
                    if ((status & STATUS_CAT_BYTE_TO_READ) == STATUS_CAT_BYTE_TO_READ && DecodeCmdLib(DSPLIB_CMD_READ_CAT_CMD, ref data) < 0)
                    {
                        MessageBox.Show("VCAT RX error B.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        result = -1;
                        break;
                    }
                    retry++;
                    Thread.Sleep(FDMDUO_DELAY_STATUS);
                }
            }
            return result;
        }

        /// <summary>
        /// Text commands are ASCII letters, an optional argument and ';', copied into a zeroed
        /// 16-byte buffer, so the bytes after the text stay 0. This one sends "RX;" and waits for a
        /// reply whose content is not examined.
        /// </summary>
        public static void CmdSetRxMode()
        {
            byte[] data = new byte[16];
            char[] chars = "RX;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd Set Rx Mode error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sends "SP" plus the number, for example "SP1;", without reading a reply.
        /// </summary>
        public static void CmdSetSplitMode(int val)
        {
            byte[] data = new byte[16];
            string command = string.Format("SP{0};", val.ToString());
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Sends "SP;" and reports only whether the read step failed. The reply content is not
        /// used.
        /// </summary>
        public static int CmdReadSplitMode()
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "SP;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd Read Split Mode error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            return result;
        }

        public static void CmdSetTxFreq(long Freq, TransvProperties TransvProp)
        {
            byte[] data = new byte[16];
            // In transverter mode the radio gets the frequency minus the shift, or the shift minus
            // the frequency when the sign is negative.
            int txFreq = (int)Freq;
            // Example: 144,200,000 with a shift of 116,000,000 and a positive sign sends
            // "FX00028200000;".
            if (TransvProp.TransvMode)
            {
                if (TransvProp.TransvModeSign > 0)
                {
                    txFreq = (int)(Freq - TransvProp.TransvFreqShift);
                }
                else
                {
                    txFreq = (int)(TransvProp.TransvFreqShift - Freq);
                }
            }
            // The frequency is sent as 11 zero-padded digits, giving "FX" + 11 + ";" = 14 bytes
            // within the 16-byte buffer.
            string command = string.Format("FX{0};", txFreq.ToString("00000000000"));
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Sends "FR0;" without reading a reply.
        /// </summary>
        public static void CmdSelVFOA()
        {
            byte[] data = new byte[16];
            char[] chars = "FR0;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Sends "FR1;" without reading a reply.
        /// </summary>
        public static void CmdSelVFOB()
        {
            byte[] data = new byte[16];
            char[] chars = "FR1;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Sends the "FR;" query and maps the digit at reply byte 2 to 0, 1 or 2. Anything else
        /// gives 0, including the ';' that is still there when no reply replaced the buffer.
        /// </summary>
        public static int CmdSelVFO_MEM()
        {
            byte[] data = new byte[16];
            char[] chars = "FR;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd Sel VFO_MEM error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
            try
            {
                if (data[2] == '0')
                {
                    return 0;
                }
                if (data[2] == '1')
                {
                    return 1;
                }
                if (data[2] == '2')
                {
                    return 2;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Example: USB (id 3) sends "MX2;", while RTTY (id 11) falls through to "MX0;".
        /// </summary>
        public static void CmdSetTxMode(int ModeId)
        {
            byte[] data = new byte[16];
            int catMode = 0;
            // Maps UI mode ids to MX codes: CW 3, USB 2, LSB 1, AM 5, FM 4. Any other id sends
            // MX0.
            switch (ModeId)
            {
                case 0:
                    catMode = 3;
                    break;
                case 3:
                    catMode = 2;
                    break;
                case 4:
                    catMode = 1;
                    break;
                case 5:
                    catMode = 5;
                    break;
                case 6:
                    catMode = 4;
                    break;
            }
            string command = string.Format("MX{0};", catMode.ToString());
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Sends "VS" plus the id character and returns five characters from reply bytes 3-7,
        /// decoded with Encoding.Default. Returns "" when the read fails or the echo does not
        /// match.
        /// </summary>
        public static string CmdGetVersionDUO(char ModeId)
        {
            byte[] data = new byte[16];
            string version = "";
            string command = string.Format("VS{0};", ModeId);
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd Get Version DUO error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return "";
            }
            try
            {
                // The version is taken only when the reply echoes the requested id at byte 2.
                if (data[2] == ModeId)
                {
                    version = Encoding.Default.GetString(data, 3, 5);
                }
            }
            catch
            {
                return "";
            }
            return version;
        }

        /// <summary>
        /// Sends "TX" plus the type number, such as "TX0;" from SetTx or "TX2;" from SetTxTune, and
        /// waits for a reply it does not examine.
        /// </summary>
        public static void CmdEnableTx(int TxType)
        {
            string command = string.Format("TX{0};", TxType);
            byte[] data = new byte[16];
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd Enable Tx error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sends "AT0;" or "AT1;" without reading a reply.
        /// </summary>
        public static void CmdCATSetAtt(bool AttActive)
        {
            byte[] data = new byte[16];
            int value = AttActive ? 1 : 0;
            string command = string.Format("AT{0};", value.ToString());
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Sends the step number exactly as given, for example "AT3;", without reading a reply.
        /// </summary>
        public static void CmdCATSetAttDUOr(int Att)
        {
            byte[] data = new byte[16];
            string command = string.Format("AT{0};", Att.ToString());
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Att changes only on '0' or '1' at reply byte 2. Any other byte leaves it unchanged and
        /// still returns 0.
        /// </summary>
        public static int CmdCATGetAtt(ref bool Att)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "AT;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd CAT Get Att error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                if (data[2] == '0')
                {
                    Att = false;
                }
                if (data[2] == '1')
                {
                    Att = true;
                }
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        public static int CmdCATGetDuoRxMode(ref int mdSw2)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "MD;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd CAT Get Duo Rx Mode error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            else
            {
                try
                {
                    char mode = (char)data[2];
                    // Reverse of the MD mapping: the reply digit at index 2 is turned into a UI
                    // mode id. Unknown digits leave mdSw2 unchanged.
                    switch (mode)
                    {
                        // Example: a reply of "MD2;" gives 3, the USB mode id.
                        case '1':
                            mdSw2 = 4;
                            break;
                        case '2':
                            mdSw2 = 3;
                            break;
                        case '3':
                            mdSw2 = 0;
                            break;
                        case '4':
                            mdSw2 = 6;
                            break;
                        case '5':
                            mdSw2 = 5;
                            break;
                    }
                }
                catch
                {
                    result = -1;
                }
            }
            return result;
        }

        public static int CmdCATGetDuoTxMode(ref int mdComboTxSw2)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "MX;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd CAT Get Duo Tx Mode error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            else
            {
                try
                {
                    char mode = (char)data[2];
                    // Reverse of the MX mapping into combo-box positions. Unknown digits leave the
                    // value unchanged.
                    switch (mode)
                    {
                        // Example: a reply of "MX3;" gives position 0 and "MX5;" gives position 3.
                        case '1':
                            mdComboTxSw2 = 2;
                            break;
                        case '2':
                            mdComboTxSw2 = 1;
                            break;
                        case '3':
                            mdComboTxSw2 = 0;
                            break;
                        case '4':
                            mdComboTxSw2 = 4;
                            break;
                        case '5':
                            mdComboTxSw2 = 3;
                            break;
                    }
                }
                catch
                {
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Sends "LP0;" or "LP1;" without reading a reply.
        /// </summary>
        public static void CmdCATSetLP(bool LPActive)
        {
            byte[] data = new byte[16];
            int value = LPActive ? 1 : 0;
            string command = string.Format("LP{0};", value.ToString());
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// lp changes only on '0' or '1' at reply byte 2. Other bytes leave it unchanged.
        /// </summary>
        public static int CmdCATGetLP(ref bool lp)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "LP;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd CAT Get LP error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return result;
            }
            try
            {
                if (data[2] == '0')
                {
                    lp = false;
                }
                if (data[2] == '1')
                {
                    lp = true;
                }
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        public static int CmdResetSpi()
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "MD;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd Reset Spi (MD) error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    // Reads the current MD mode and writes the same mode back.
                    int mode = data[2] - '0';
                    string command = string.Format("MD{0};", mode.ToString());
                    data = new byte[16];
                    chars = command.ToCharArray();
                    for (int i = 0; i < chars.Length; i++)
                    {
                        data[i] = Convert.ToByte(chars[i]);
                    }
                    SendVCAT(data);
                }
                catch
                {
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds Cmd, then the number, then ';'. The result must fit in 16 characters, or the copy
        /// loop throws IndexOutOfRangeException.
        /// </summary>
        public static void CmdSetTxInput(string Cmd, int InputId)
        {
            byte[] data = new byte[16];
            string command = string.Format("{0}{1};", Cmd, InputId.ToString());
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Sends "PT0;" or "PT1;" without reading a reply.
        /// </summary>
        public static void CmdSetPTToutEnable(bool EN)
        {
            byte[] data = new byte[16];
            int value = EN ? 1 : 0;
            string command = string.Format("PT{0};", value.ToString());
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Sends "IQ0;" or "IQ1;" without reading a reply.
        /// </summary>
        public static void CmdSetIQ(bool IQ)
        {
            byte[] data = new byte[16];
            int value = IQ ? 1 : 0;
            string command = string.Format("IQ{0};", value.ToString());
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Sends "TX;" or "RX;" and waits for the reply. The "RX;" case is the same text that
        /// CmdSetRxMode sends.
        /// </summary>
        public static void CmdSetPTT(bool PTT)
        {
            byte[] data = new byte[16];
            string command = PTT ? "TX;" : "RX;";
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd Set PTT error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Queries Cmd followed by ';' and reads the input digit at reply byte 2. A missing reply
        /// leaves ';' there, which is outside 0-2 and gives -1.
        /// </summary>
        public static int CmdReadTxInput(string Cmd, ref int TxInput)
        {
            int result = 0;
            byte[] data = new byte[16];
            string command = string.Format("{0};", Cmd);
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show(string.Format("Cmd Read Tx Input error ({0}).", Cmd), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            else
            {
                try
                {
                    // Only input digits 0-2 are accepted.
                    int input = data[2] - '0';
                    if (input < 0 || input > 2)
                    {
                        result = -1;
                    }
                    else
                    {
                        TxInput = input;
                    }
                }
                catch
                {
                    result = -1;
                }
            }
            return result;
        }

        public static void CmdSetCF(long Freq, int Active_Rx_UI_DemodType, PanAdapterProperties PanProp, DwConvProperties DwProp, TransvProperties TransvProp, bool UseConfigTable, bool PanAdapterMode)
        {
            byte[] data = new byte[16];
            int centerFreq = (int)Freq;
            // Unlike SetHwTuningFreq, this method has no serial-interface or DCM blocks.
            if (PanAdapterMode)
            {
                centerFreq = PanProp.GetPanadapterIF(Active_Rx_UI_DemodType);
            }
            if (DwProp.DwConvMode || (DwProp.DwConvModeFreqDefault && UseConfigTable))
            {
                centerFreq = (int)(Freq - DwProp.DwConvFreqShift);
            }
            if (TransvProp.TransvMode)
            {
                if (TransvProp.TransvModeSign > 0)
                {
                    centerFreq = (int)(Freq - TransvProp.TransvFreqShift);
                }
                else
                {
                    centerFreq = (int)(TransvProp.TransvFreqShift - Freq);
                }
            }
            // The same 11-digit format as FX. The pan-adapter, down-converter and transverter
            // blocks override in that order.
            string command = string.Format("CF{0};", centerFreq.ToString("00000000000"));
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        public static void GetDuoFreq(Flux HwFlux, DwConvProperties DwProp, TransvProperties TransvProp, bool UseConfigTable)
        {
            byte[] data = new byte[0];
            if (DecodeCmdLib(DSPLIB_CMD_READ_DUO_FREQ, ref data) < 0)
            {
                MessageBox.Show("Get Duo Freq error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reverses the shifts applied when tuning, turning the radio's frequency back into the
            // displayed one. The parse runs even after an error box.
            int duoFreq = BitConverter.ToInt32(data, 0);
            long freq = duoFreq;
            if (DwProp.DwConvMode || (DwProp.DwConvModeFreqDefault && UseConfigTable))
            {
                freq = duoFreq + DwProp.DwConvFreqShift;
            }
            if (TransvProp.TransvMode)
            {
                if (TransvProp.TransvModeSign > 0)
                {
                    // Example: a shift of 116,000,000 with a positive sign and a radio frequency
                    // of 28,000,000 gives 144,000,000.
                    freq = TransvProp.TransvFreqShift + duoFreq;
                }
                else
                {
                    freq = TransvProp.TransvFreqShift - duoFreq;
                }
            }
            // The hardware and UI copies of the flux LO are both overwritten whenever parsing
            // succeeds, even after an error box.
            HwFlux.HW_LoFreq = freq;
            HwFlux.UI_LoFreq = freq;
        }

        /// <summary>
        /// Same reverse mapping as GetDuoFreq, but through the CF text query. The flux is updated
        /// only when CmdReadCF returns 0.
        /// </summary>
        public static int GetDuoCF(Flux HwFlux, DwConvProperties DwProp, TransvProperties TransvProp, bool UseConfigTable)
        {
            long freq = 0L;
            int result = CmdReadCF(ref freq, DwProp, TransvProp, UseConfigTable);
            if (result == 0)
            {
                HwFlux.HW_LoFreq = freq;
                HwFlux.UI_LoFreq = freq;
            }
            return result;
        }

        public static int CmdReadCF(ref long Freq, DwConvProperties DwProp, TransvProperties TransvProp, bool UseConfigTable)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "CF;".ToCharArray();
            // Freq is cleared first, so every failure path leaves it at 0.
            Freq = 0L;
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd Read CF error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                char[] digits = new char[11];
                // Reply bytes 2 to 12 hold the 11 frequency digits after "CF". They are parsed
                // with ToInt32, so values above int range throw and yield -1.
                for (int i = 2; i < 13; i++)
                {
                    digits[i - 2] = (char)data[i];
                }
                string text = new string(digits);
                // If no reply replaced the buffer, byte 2 is still the ';' of "CF;", so the parse
                // throws and the result is -1.
                long value = Convert.ToInt32(text);
                Freq = value;
                if (DwProp.DwConvMode || (DwProp.DwConvModeFreqDefault && UseConfigTable))
                {
                    Freq = value + DwProp.DwConvFreqShift;
                }
                if (TransvProp.TransvMode)
                {
                    if (TransvProp.TransvModeSign > 0)
                    {
                        Freq = TransvProp.TransvFreqShift + value;
                    }
                    else
                    {
                        Freq = TransvProp.TransvFreqShift - value;
                    }
                }
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Returns -1 on a read failure or when the buffer is shorter than 8 bytes. FwVer is set
        /// only on success.
        /// </summary>
        public static int CmdCATGetFwVer(string FwId, ref string FwVer)
        {
            int result = 0;
            byte[] data = new byte[16];
            string command = string.Format("VS{0};", FwId);
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd CAT Get Fw Ver error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                // The firmware version is the five characters after "VS" and the id character.
                FwVer = string.Format("{0}{1}{2}{3}{4}", (char)data[3], (char)data[4], (char)data[5], (char)data[6], (char)data[7]);
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Sends any caller text exactly as given, without reading a reply. Text over 16 characters
        /// throws IndexOutOfRangeException, and a character above 255 makes Convert.ToByte throw
        /// OverflowException.
        /// </summary>
        public static void CmdSendCAT(string cmd)
        {
            byte[] data = new byte[16];
            char[] chars = cmd.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
        }

        /// <summary>
        /// Split on: receive mode, reselect the current VFO, set the TX mode, enable split and read
        /// it back, set the TX frequency, and optionally force the RX mode. Split off: receive
        /// mode, disable split and read it back, then reselect the current VFO. Each step is its
        /// own send with at least a 50 ms pause.
        /// </summary>
        public static void SetSplit(bool SplitOn, int HwFlux_UI_TxMode, int ActiveRx_UI_DemodeType, bool ForceRxMode, int HwFlux_UI_TxFreq, TransvProperties TransvProp)
        {
            if (SplitOn)
            {
                CmdSetRxMode();
                // The current VFO is read first so the same VFO is reselected around the split
                // change.
                int vfo = CmdSelVFO_MEM();
                if (vfo == 1)
                {
                    CmdSelVFOB();
                }
                else
                {
                    CmdSelVFOA();
                }
                CmdSetTxMode(HwFlux_UI_TxMode);
                CmdSetSplitMode(1);
                CmdReadSplitMode();
                CmdSetTxFreq(HwFlux_UI_TxFreq, TransvProp);
                if (ForceRxMode)
                {
                    CmdSetDuoRxMode(ActiveRx_UI_DemodeType);
                }
            }
            else
            {
                CmdSetRxMode();
                CmdSetSplitMode(0);
                CmdReadSplitMode();
                int vfo = CmdSelVFO_MEM();
                if (vfo == 1)
                {
                    CmdSelVFOB();
                    return;
                }
                CmdSelVFOA();
            }
        }

        /// <summary>
        /// true sends "TX0;". false returns to receive with "RX;".
        /// </summary>
        public static void SetTx(bool val)
        {
            if (val)
            {
                CmdEnableTx(0);
                return;
            }
            CmdSetRxMode();
        }

        /// <summary>
        /// true sends "TX2;". false returns to receive with "RX;".
        /// </summary>
        public static void SetTxTune(bool val)
        {
            if (val)
            {
                CmdEnableTx(2);
                return;
            }
            CmdSetRxMode();
        }

        /// <summary>
        /// IsInTuneMode changes only on '0' or '1' at byte 4. Other bytes leave it as it was.
        /// </summary>
        public static int ReadTuneMode(ref bool IsInTuneMode)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "AC;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Read Tune Mode error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            else
            {
                try
                {
                    // The tune state is taken from reply byte 4.
                    if (data[4] == '0')
                    {
                        IsInTuneMode = false;
                    }
                    if (data[4] == '1')
                    {
                        IsInTuneMode = true;
                    }
                }
                catch
                {
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns 1 when the call fails, otherwise the first reply byte.
        /// </summary>
        public static int CmdGetDuoType()
        {
            byte[] data = new byte[1];
            int duoType = 1;
            if (DecodeCmdLib(DSPLIB_CMD_GET_DUO_TYPE, ref data) < 0)
            {
                MessageBox.Show("Cmd Get Duo Type error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                duoType = data[0];
            }
            return duoType;
        }

        public static int CmdSetDuoRxMode(int ModeId)
        {
            byte[] data = new byte[16];
            int catMode;
            // Maps UI mode ids to MD codes, with the CW variants grouped as 3 and USB and RTTY as
            // 2. Every path sets a non-zero code, so the command is always sent.
            switch (ModeId)
            {
                case 0:
                case 1:
                case 2:
                case 13:
                    catMode = 3;
                    break;
                case 3:
                case 11:
                    catMode = 2;
                    break;
                case 4:
                    catMode = 1;
                    break;
                case 6:
                    catMode = 4;
                    break;
                // Example: AM (id 5), SYNC AM (id 9) and ECSS (id 14) all send "MD5;".
                default:
                    catMode = 5;
                    break;
            }
            // catMode is set on every path above, so this check always passes.
            if (catMode != 0)
            {
                string command = string.Format("MD{0};", catMode.ToString());
                char[] chars = command.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    data[i] = Convert.ToByte(chars[i]);
                }
                SendVCAT(data);
            }
            // Always returns 0, whatever happened to the send.
            return 0;
        }

        /// <summary>
        /// Only '1' or '2' at reply byte 2 is accepted. Anything else, including the ';' left when
        /// no reply arrives, returns -1 with antennaId unchanged.
        /// </summary>
        public static int CmdReadAntennaSelection(ref int antennaId)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "AN;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd Read Antenna Selection error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                if (data[2] == '1')
                {
                    antennaId = 1;
                }
                else if (data[2] == '2')
                {
                    antennaId = 2;
                }
                else
                {
                    result = -1;
                }
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        public static int CmdFDMDuoReadVolume(ref int vol)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "VM;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd FDM Duo Read Volume error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            // Example: a reply of "VM045;" gives 45. A missing reply leaves ";" and zeros at bytes
            // 2-4, so the parse throws and the result is -1.
            string response = Encoding.Default.GetString(data);
            try
            {
                // The volume is the three digits after "VM".
                vol = Convert.ToInt32(response.Substring(2, 3));
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Same three-digit parse as CmdFDMDuoReadVolume, for the "VA" query.
        /// </summary>
        public static int CmdFDMDuoReadVolumeAux(ref int vol)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "VA;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd FDM Duo Read Volume Aux error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            string response = Encoding.Default.GetString(data);
            try
            {
                vol = Convert.ToInt32(response.Substring(2, 3));
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        public static int CmdFDMDuoReadTxPower(ref int tp)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "TP;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd FDM Duo Read Tx Power error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                // Power is a single digit at reply byte 3. Values outside 0-9 return -1 and leave
                // tp unchanged.
                int power = data[3] - '0';
                if (power >= 0 && power <= 9)
                {
                    tp = power;
                }
                else
                {
                    result = -1;
                }
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// The query carries an argument digit, so the value starts at byte 3. For example,
        /// "CG0050;" gives 50.
        /// </summary>
        public static int CmdFDMDuoReadTxCompGain(ref int tp)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "CG0;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd FDM Duo Read Tx Comp Gain error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                string response = Encoding.Default.GetString(data);
                tp = Convert.ToInt32(response.Substring(3, 3));
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Two digits from byte 3. For example, "TB012;" gives 12.
        /// </summary>
        public static int CmdFDMDuoReadTxBandwith(ref int tp)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "TB0;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd FDM Duo Read Tx Bandwith error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                string response = Encoding.Default.GetString(data);
                tp = Convert.ToInt32(response.Substring(3, 2));
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Three digits after "MG". For example, "MG100;" gives 100.
        /// </summary>
        public static int CmdFDMDuoReadTxMICgain(ref int tp)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "MG;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd FDM Duo Read Tx MIC Gain error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                string response = Encoding.Default.GetString(data);
                tp = Convert.ToInt32(response.Substring(2, 3));
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Two 3-digit values sit back to back after "CS". For example, "CS020030;" gives 20 and
        /// 30. If only the second fails to parse, tp1 has already been updated when -1 is returned.
        /// </summary>
        public static int CmdFDMDuoReadCWSpeed(ref int tp1, ref int tp2)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "CS;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd FDM Duo Read CW Speed error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                string response = Encoding.Default.GetString(data);
                string first = response.Substring(2, 3);
                string second = response.Substring(5, 3);
                tp1 = Convert.ToInt32(first);
                tp2 = Convert.ToInt32(second);
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Four digits after "CD". For example, "CD0250;" gives 250.
        /// </summary>
        public static int CmdFDMDuoReadCWdelay(ref int tp)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "CD;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd FDM Duo Read CW Delay error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                string response = Encoding.Default.GetString(data);
                tp = Convert.ToInt32(response.Substring(2, 4));
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Each message is read as four parts of 10 characters. The text starts at reply offset 5,
        /// after "CP", the part digit and the two-digit index. A failed substring marks the result
        /// -1 but keeps reading the other parts.
        /// </summary>
        public static int CmdFDMDuoReadCWmsg(ref string[] mess)
        {
            int result = 0;
            mess = new string[MAX_CW_MESSAGE];
            for (int index = 0; index < MAX_CW_MESSAGE; index++)
            {
                string message = "";
                for (int part = 0; part < 4; part++)
                {
                    // Example: part 1 of message 3 is queried as "CP103;".
                    string command = "CP" + part.ToString("0") + index.ToString("00") + ";";
                    byte[] data = new byte[16];
                    char[] chars = command.ToCharArray();
                    for (int i = 0; i < chars.Length; i++)
                    {
                        data[i] = Convert.ToByte(chars[i]);
                    }
                    // With 40 queries, each adding at least the 50 ms pause after sending, reading
                    // every message takes at least 2 seconds.
                    SendVCAT(data);
                    if (ReadVCAT(ref data) < 0)
                    {
                        MessageBox.Show("Cmd FDM Duo Read CW Msg error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // A read failure abandons the remaining messages and leaves their array
                        // slots null.
                        return -1;
                    }
                    string response = Encoding.Default.GetString(data);
                    try
                    {
                        message += response.Substring(5, 10);
                    }
                    catch
                    {
                        result = -1;
                    }
                }
                mess[index] = message;
            }
            return result;
        }

        /// <summary>
        /// Messages are cut to 32 characters and sent as up to four 10-character parts, each padded
        /// with spaces. "CP" plus the part digit, a two-digit index, 10 characters and ";" come to
        /// exactly 16 bytes, which fills the buffer. Example: a 25-character message goes as 3
        /// parts: 0-9, 10-19, and 20-24 padded to 10.
        /// </summary>
        public static int EditCWmsg(string msg, int index)
        {
            string[] parts = new string[4];
            int partCount;
            string text;
            if (msg.Length > 32)
            {
                text = msg.Substring(0, 32);
            }
            else
            {
                text = msg;
            }
            if (text.Length > 30)
            {
                // These substrings read from msg, not text. Because text is capped at 32
                // characters, the fourth part holds at most 2 characters.
                parts[3] = msg.Substring(30, text.Length - 30);
                parts[0] = msg.Substring(0, 10);
                parts[1] = msg.Substring(10, 10);
                parts[2] = msg.Substring(20, 10);
                partCount = 4;
            }
            else if (text.Length > 20)
            {
                partCount = 3;
                parts[2] = msg.Substring(20, text.Length - 20);
                parts[0] = msg.Substring(0, 10);
                parts[1] = msg.Substring(10, 10);
            }
            else if (text.Length > 10)
            {
                partCount = 2;
                parts[1] = msg.Substring(10, text.Length - 10);
                parts[0] = msg.Substring(0, 10);
            }
            else
            {
                partCount = 1;
                parts[0] = msg.Substring(0, text.Length);
            }
            for (int part = 0; part < partCount; part++)
            {
                // A part index above 9 or a message index above 99 would lengthen the command past
                // 16 bytes and overflow the buffer copy.
                string command = "CP" + part.ToString("0") + index.ToString("00") + parts[part].PadRight(10, ' ') + ";";
                byte[] data = new byte[16];
                char[] chars = command.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    data[i] = Convert.ToByte(chars[i]);
                }
                SendVCAT(data);
                // This pause comes on top of the one inside SendVCAT, so each part costs at least
                // 100 ms.
                Thread.Sleep(FDMDUO_DELAY_STATUS);
            }
            // Always returns 0. No reply is read for any part.
            return 0;
        }

        /// <summary>
        /// Only 0 or 1 is stored. Other digits leave mode unchanged and still return 0.
        /// </summary>
        public static int CmdFDMDuoReadAgcMode(ref int mode)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "GC;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd FDM Duo Read Agc Mode error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            try
            {
                int value = data[2] - '0';
                if (value == 0 || value == 1)
                {
                    mode = value;
                }
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Queries "GS" plus the mode and reads three digits from byte 3. For example, "GS1025;"
        /// gives 25.
        /// </summary>
        public static int CmdFDMDuoReadAgcSettings(int mode, ref int settings)
        {
            byte[] data = new byte[16];
            string command = string.Format("GS{0};", mode.ToString());
            char[] chars = command.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd FDM Duo Read Agc Settings error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            string response = Encoding.Default.GetString(data);
            try
            {
                settings = Convert.ToInt32(response.Substring(3, 3));
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Copies the antenna to both the UI and the HW fields, and only when the read returns 0,
        /// so the two stay equal.
        /// </summary>
        public static void GetFDMDuoAntennaSelection(FDMDuoSyncClass FDMDUO)
        {
            int antennaId = 0;
            if (CmdReadAntennaSelection(ref antennaId) == 0)
            {
                FDMDUO.UI_FDMDuoAntennaSelection = antennaId;
                FDMDUO.HW_FDMDuoAntennaSelection = antennaId;
            }
        }

        public static int CmdCATGetAttDUOr(ref int att)
        {
            byte[] data = new byte[16];
            char[] chars = "AT;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd CAT Get Att DUOr error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
            try
            {
                // The low nibble of the reply digit gives the attenuator step, so '3' becomes 3.
                att = data[2] & 0x0F;
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        public static int CmdCATGetGeneralInfo(FDMDuoSyncClass FDMDUO, int channel)
        {
            int result = 0;
            byte[] data = new byte[16];
            char[] chars = "GI;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd CAT Get General Info error A.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            else if (data.Length != 16)
            {
                MessageBox.Show("Cmd CAT Get General Info error B.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            else
            {
                // Byte 7 of the GI reply carries the TX state: '0' receive, '1' PTT, '2' tune.
                // Other values leave the flags unchanged.
                switch (data[7])
                {
                    case (byte)'0':
                        FDMDUO.HW_PTT = false;
                        // channel indexes HW_TuneMode outside any try, so an out-of-range channel
                        // throws to the caller.
                        FDMDUO.HW_TuneMode[channel] = false;
                        break;
                    case (byte)'1':
                        FDMDUO.HW_PTT = true;
                        FDMDUO.HW_TuneMode[channel] = false;
                        break;
                    case (byte)'2':
                        FDMDUO.HW_PTT = false;
                        FDMDUO.HW_TuneMode[channel] = true;
                        break;
                }
            }
            return result;
        }

        public static int CmdReadClockAdj(ref int ClockAdj)
        {
            byte[] data = new byte[16];
            char[] chars = "CJ;".ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            if (ReadVCAT(ref data) < 0)
            {
                MessageBox.Show("Cmd Read Clock Adj error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
            try
            {
                string response = Encoding.Default.GetString(data);
                // The clock adjustment is the seven characters after "CJ", sign included.
                ClockAdj = Convert.ToInt32(response.Substring(2, 7));
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same as CmdSendCAT, but returns 0 on every path.
        /// </summary>
        public static int CmdFdmDuoCATSend(string cmd)
        {
            byte[] data = new byte[16];
            char[] chars = cmd.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                data[i] = Convert.ToByte(chars[i]);
            }
            SendVCAT(data);
            return 0;
        }

        /// <summary>
        /// 8 bytes: the operation code, then the correction flag as a 4-byte int. Returns 0 on
        /// success and -1 on failure.
        /// </summary>
        public static int CmdSetHwChannelOpOnFDMS4(int OperationCode, int enableHwImbalanceCorrection)
        {
            int result = -1;
            byte[] data = new byte[8];
            byte[] bytes = BitConverter.GetBytes(OperationCode);
            Array.Copy(bytes, 0, data, 0, bytes.Length);
            int offset = bytes.Length;
            bytes = BitConverter.GetBytes(enableHwImbalanceCorrection);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_CHAN_OP_FDMS4, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Hw Channel Op On FDMS4 error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Two 8-byte doubles fill the 16 bytes, gain first and then phase.
        /// </summary>
        public static int CmdSetHwImbalanceCorrectionOnFDMS4(double gainCorr, double phaseCorr)
        {
            int result = -1;
            byte[] data = new byte[16];
            byte[] bytes = BitConverter.GetBytes(gainCorr);
            Array.Copy(bytes, 0, data, 0, bytes.Length);
            int offset = bytes.Length;
            bytes = BitConverter.GetBytes(phaseCorr);
            Array.Copy(bytes, 0, data, offset, bytes.Length);
            if (DecodeCmdLib(DSPLIB_CMD_IMBALANCE_CORR_FDMS4, ref data) < 0)
            {
                MessageBox.Show("Cmd Set Hw Imbalance Correction On FDMS4 error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Returns -1 without sending for another device name, a failed version gate, or a null or
        /// empty payload. Otherwise it returns the library result.
        /// </summary>
        public static int CmdSendI2CdataOnFDMS3(string DevName, string fwDevVer, string hwDevVer, byte addressLen, byte chipaddr, ushort address, ref byte[] payload)
        {
            int result = -1;
            if (DevName == "FDM-S3")
            {
                // FW 1.8 and HW 3.0 are the minimum versions checked before any I2C transfer.
                int versionCompare = clsDefForMiraLin.CompareVersionString("1.8", fwDevVer);
                if (versionCompare < 0)
                {
                    MessageBox.Show("CmdSendI2CdataOnFDMS3: command not available for FW version < 1.8.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                versionCompare = clsDefForMiraLin.CompareVersionString("3.0", hwDevVer);
                if (versionCompare < 0)
                {
                    MessageBox.Show("CmdSendI2CdataOnFDMS3: command not available for HW version < 3.0.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                if (payload == null)
                {
                    MessageBox.Show("CmdSendI2CdataOnFDMS3: payload is null.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                ushort payloadLength = (ushort)payload.Length;
                if (payloadLength < 1)
                {
                    MessageBox.Show("CmdSendI2CdataOnFDMS3: payload length must be >= 1 byte.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                int offset = 0;
                // I2C frame layout: a 4-byte total frame length, a 1-byte address length, a 1-byte
                // chip address, a 2-byte register address, a 2-byte payload length, then the
                // payload. The header is 10 bytes, so a 5-byte payload gives a 15-byte frame. The
                // payload length is cast to ushort, so payloads longer than 65535 bytes wrap.
                byte[] data = new byte[10 + payloadLength];
                byte[] bytes = BitConverter.GetBytes(data.Length);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
                data[offset] = addressLen;
                offset++;
                data[offset] = chipaddr;
                offset++;
                bytes = BitConverter.GetBytes(address);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
                bytes = BitConverter.GetBytes(payloadLength);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
                Array.Copy(payload, 0, data, offset, payload.Length);
                result = DecodeCmdLib(DSPLIB_CMD_SEND_I2C_DATA, ref data);
            }
            return result;
        }

        /// <summary>
        /// Builds the same header as CmdSendI2CdataOnFDMS3 with the payload area left zero. Any
        /// reply payload is copied back into the caller's array in place.
        /// </summary>
        public static int CmdRecvI2CdataOnFDMS3(string DevName, string fwDevVer, string hwDevVer, byte addressLen, byte chipaddr, ushort address, ref byte[] payload)
        {
            int result = -1;
            if (DevName == "FDM-S3")
            {
                int versionCompare = clsDefForMiraLin.CompareVersionString("1.8", fwDevVer);
                if (versionCompare < 0)
                {
                    MessageBox.Show("CmdSendI2CdataOnFDMS3: command not available for FW version < 1.8.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                versionCompare = clsDefForMiraLin.CompareVersionString("3.0", hwDevVer);
                if (versionCompare < 0)
                {
                    MessageBox.Show("CmdSendI2CdataOnFDMS3: command not available for HW version < 3.0.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                if (payload == null)
                {
                    MessageBox.Show("CmdSendI2CdataOnFDMS3: payload is null.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                ushort payloadLength = (ushort)payload.Length;
                if (payloadLength < 1)
                {
                    MessageBox.Show("CmdSendI2CdataOnFDMS3: payload length must be >= 1 byte.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                int offset = 0;
                byte[] data = new byte[10 + payloadLength];
                byte[] bytes = BitConverter.GetBytes(data.Length);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
                data[offset] = addressLen;
                offset++;
                data[offset] = chipaddr;
                offset++;
                bytes = BitConverter.GetBytes(address);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
                bytes = BitConverter.GetBytes(payloadLength);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
                // The caller's payload is zeroed first. It is filled only when the reply length
                // equals the frame sent, so a short reply leaves the payload all zero while result
                // is still non-negative.
                Array.Clear(payload, 0, payload.Length);
                // offset is 10 here, so expectedLength is the full frame size of 10 +
                // payload.Length.
                int expectedLength = offset + payload.Length;
                result = DecodeCmdLib(DSPLIB_CMD_RECV_I2C_DATA, ref data);
                if (result < 0)
                {
                    return result;
                }
                if (expectedLength == data.Length)
                {
                    Array.Copy(data, offset, payload, 0, payload.Length);
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the same version gates, then reads into the caller's array from a fixed chip
        /// address with a 1-byte register address. The array's length sets how many bytes are
        /// requested. The device-name check happens inside the receive call.
        /// </summary>
        public static int GetS3GPSData(string devName, string fwVer, string hwVer, int uiS3GpsState, ref byte[] array)
        {
            int versionCompare = clsDefForMiraLin.CompareVersionString("1.8", fwVer);
            if (versionCompare < 0)
            {
                MessageBox.Show("GetS3GPSData: command not available for FW version < 1.8.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            versionCompare = clsDefForMiraLin.CompareVersionString("3.0", hwVer);
            if (versionCompare < 0)
            {
                MessageBox.Show("GetS3GPSData: command not available for HW version < 3.0.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            byte addressLen = 1;
            byte chipAddress = 0xB6;
            ushort address;
            // GPS state 2 reads from register address 0. Every other state reads from 14.
            if (uiS3GpsState == 2)
            {
                address = 0;
            }
            else
            {
                address = 14;
            }
            return CmdRecvI2CdataOnFDMS3(devName, fwVer, hwVer, addressLen, chipAddress, address, ref array);
        }

        /// <summary>
        /// Sends a fixed 5-byte pattern to a fixed chip and register, waits 1 s, then reads the
        /// same number of bytes back into the cleared array. The outcome stays in payload and is
        /// not compared.
        /// </summary>
        public static void TestLoopbackI2CdataOnFDMS3_OLD(string devName, string fwVer, string hwVer)
        {
            byte[] payload = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x9A };
            int result = CmdSendI2CdataOnFDMS3(devName, fwVer, hwVer, 0, 0x99, 0x55AA, ref payload);
            Thread.Sleep(1000);
            if (result == 0)
            {
                Array.Clear(payload, 0, payload.Length);
                CmdRecvI2CdataOnFDMS3(devName, fwVer, "3.0", 0, 0x99, 0x55AA, ref payload);
            }
        }

        /// <summary>
        /// Same loopback with an 8-byte pattern and an address length of 1.
        /// </summary>
        public static void TestLoopbackI2CdataOnFDMS3_1_OLD(string devName, string fwVer, string hwVer)
        {
            byte[] payload = new byte[] { 0xEF, 0xCD, 0xAB, 0x89, 0x67, 0x45, 0x23, 0x01 };
            int result = CmdSendI2CdataOnFDMS3(devName, fwVer, hwVer, 1, 0x99, 0x55AA, ref payload);
            Thread.Sleep(1000);
            if (result == 0)
            {
                Array.Clear(payload, 0, payload.Length);
                CmdRecvI2CdataOnFDMS3(devName, fwVer, hwVer, 1, 0x99, 0x55AA, ref payload);
            }
        }

        /// <summary>
        /// For any other device, the table is reset and -1 returned. When the first 4-byte request
        /// already succeeds, nothing is parsed and table keeps its previous contents.
        /// </summary>
        public static int CmdGetFreqBandtablesOnFDMS3(string DevName, string extIOdllVer, ref FreqBandTable table)
        {
            int result = -1;
            if (DevName == "FDM-S3")
            {
                int versionCompare = clsDefForMiraLin.CompareVersionString("0.24", extIOdllVer);
                if (versionCompare < 0)
                {
                    MessageBox.Show("CmdGetFreqBandtablesOnFDMS3: command not available for dll extIO version < 0.24.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                byte[] data = new byte[4];
                int payloadSize = 0;
                // A result of -2 means the 4-byte buffer was too small. Its first 4 bytes then
                // hold the size the library needs, and that size counts the 4-byte length prefix,
                // so the prefix is subtracted to get the payload size. A result of -1 is returned
                // at once. Any other negative result leaves payloadSize at 0, so nothing is
                // retried and that result is passed back.
                result = DecodeCmdLib(DSPLIB_CMD_GET_S3_FREQ_TABLES, ref data);
                if (result < 0)
                {
                    if (result == -1)
                    {
                        return result;
                    }
                    if (result == -2)
                    {
                        payloadSize = BitConverter.ToInt32(data, 0);
                        payloadSize -= 4;
                    }
                    if (payloadSize > 0)
                    {
                        int offset = 0;
                        // The second request sends a buffer whose first 4 bytes give its own total
                        // length. Only a reply of exactly that length is parsed.
                        data = new byte[4 + payloadSize];
                        byte[] bytes = BitConverter.GetBytes(data.Length);
                        Array.Copy(bytes, 0, data, offset, bytes.Length);
                        offset += bytes.Length;
                        int expectedLength = offset + payloadSize;
                        result = DecodeCmdLib(DSPLIB_CMD_GET_S3_FREQ_TABLES, ref data);
                        if (result < 0)
                        {
                            return result;
                        }
                        if (expectedLength == data.Length)
                        {
                            // Payload layout: the table count, then one 4-byte entry count per
                            // table, then count-by-entries uint values, filled table by table.
                            // Only the first table's entry count is read, and the rest of the
                            // count block is skipped with 4 * tableCount. Tables are built only
                            // when tableCount is at most 10.
                            int tableCount = BitConverter.ToInt32(data, offset);
                            offset += 4;
                            if (tableCount <= 10)
                            {
                                // Example: 2 tables of 3 entries put the count in bytes 4-7, the
                                // entry counts in bytes 8-15 and the 6 values in bytes 16-39. That
                                // is a 40-byte buffer and a payloadSize of 36.
                                int entryCount = BitConverter.ToInt32(data, offset);
                                offset += 4 * tableCount;
                                uint[,] values = new uint[tableCount, entryCount];
                                for (int t = 0; t < tableCount; t++)
                                {
                                    for (int e = 0; e < entryCount; e++)
                                    {
                                        values[t, e] = BitConverter.ToUInt32(data, offset);
                                        offset += 4;
                                    }
                                }
                                table = new FreqBandTable(tableCount, entryCount, values);
                            }
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }
            }
            else
            {
                table.Reset();
            }
            return result;
        }

        public static int CmdGetS3ExtIODllVersion(string DevName, ref string dllVer)
        {
            int result = -1;
            if (DevName == "FDM-S3")
            {
                int offset = 0;
                // The buffer starts with its own 4-byte length. The reply's major version is at
                // byte 4 and the minor at byte 6, and they are used only if the reply keeps the
                // 7-byte length.
                byte[] data = new byte[7];
                byte[] bytes = BitConverter.GetBytes(data.Length);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
                int expectedLength = data.Length;
                result = DecodeCmdLib(DSPLIB_CMD_GET_EXTIO_DLL_VER, ref data);
                if (result < 0)
                {
                    return result;
                }
                if (expectedLength == data.Length)
                {
                    int major = Convert.ToInt32(data[offset]);
                    offset += 2;
                    int minor = Convert.ToInt32(data[offset]);
                    // Example: 1 at byte 4 and 10 at byte 6 give "1.10". Byte 5 is skipped.
                    dllVer = major.ToString() + "." + minor.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// A failed version gate shows a box and returns 0. The 8-byte request holds its own
        /// length, then speedIdx. Only a reply of the same length returns 0, and a different length
        /// returns -1.
        /// </summary>
        public static int CmdSetRecordingS3ExtIODllThreadSpeed(string DevName, string extIOdllVer, int speedIdx)
        {
            int result = -1;
            if (DevName == "FDM-S3")
            {
                int versionCompare = clsDefForMiraLin.CompareVersionString("1.2", extIOdllVer);
                if (versionCompare < 0)
                {
                    MessageBox.Show("CmdSetRecordingS3ExtIODllThreadSpeed: command not available for dll extIO version < 1.2.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return 0;
                }
                byte[] data = new byte[8];
                int offset = 0;
                byte[] bytes = BitConverter.GetBytes(data.Length);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
                bytes = BitConverter.GetBytes(speedIdx);
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                int expectedLength = data.Length;
                result = DecodeCmdLib(DSPLIB_CMD_IO_SET_REC_THREAD_SPEED, ref data);
                if (result < 0)
                {
                    return result;
                }
                if (expectedLength != data.Length)
                {
                    return -1;
                }
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Non-S3 devices and a failed version gate return 0; only a library failure gives -1.
        /// Example: a bias2Flag of 3 sends 1, and 2 sends 0.
        /// </summary>
        public static int CmdSetVhfBias2(string DevName, string extIOdllVer, int bias2Flag)
        {
            int result = 0;
            if (DevName == "FDM-S3")
            {
                int versionCompare = clsDefForMiraLin.CompareVersionString("1.6", extIOdllVer);
                if (versionCompare < 0)
                {
                    MessageBox.Show("CmdSetVhfBias2: command not available for dll extIO version < 1.6.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return 0;
                }
                byte[] data = new byte[1];
                // Only bit 0 of the flag is sent.
                data[0] = (byte)(bias2Flag & 1);
                if (DecodeCmdLib(DSPLIB_CMD_IO_SET_VHF_BIAS2, ref data) < 0)
                {
                    MessageBox.Show("Cmd Set Vhf Bias2 error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Same gates and bit-0 masking as CmdSetVhfBias2, under the HF bias code.
        /// </summary>
        public static int CmdSetHfBias1(string DevName, string extIOdllVer, int bias1Flag)
        {
            int result = 0;
            if (DevName == "FDM-S3")
            {
                int versionCompare = clsDefForMiraLin.CompareVersionString("1.6", extIOdllVer);
                if (versionCompare < 0)
                {
                    MessageBox.Show("CmdSetHfBias1: command not available for dll extIO version < 1.6.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return 0;
                }
                byte[] data = new byte[1];
                data[0] = (byte)(bias1Flag & 1);
                if (DecodeCmdLib(DSPLIB_CMD_IO_SET_HF_BIAS1, ref data) < 0)
                {
                    MessageBox.Show("Cmd Set Hf Bias1 error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Success is judged by the returned length matching size, not by the library result alone.
        /// </summary>
        public static int CmdSetHwRxEqualizer(ref byte[] data, int size)
        {
            int returnedLength = 0;
            // When the length matches, the library's own result is kept, so a negative result with
            // a matching length is still returned as it is.
            int result = EVRIVEX_DspLibInterfaceClass.DecodeCmdLib(DSP_CMD_SET_EQUALIZER_PARAM, ref data, ref returnedLength);
            if (size != returnedLength)
            {
                MessageBox.Show("Set Hw Rx Equalizer error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Returns -1 only when the library rejects the flag. Every other path, including non-S3
        /// devices, returns 0.
        /// </summary>
        public static int Cmd_SetDcmClock(string fdmName, string fdmHwVersion, string extIoVersion, bool clockState)
        {
            if (fdmName == "FDM-S3")
            {
                // When the hardware or ExtIO version gate fails, the call returns 0 silently and
                // sends nothing.
                if (clsDefForMiraLin.CompareVersionString("4.0", fdmHwVersion) < 0)
                {
                    return 0;
                }
                if (clsDefForMiraLin.CompareVersionString("1.9", extIoVersion) < 0)
                {
                    return 0;
                }
                byte[] data = new byte[1];
                data[0] = (byte)(clockState ? 1 : 0);
                if (DecodeCmdLib(DSPLIB_CMD__SET_DCM_CLOCK, ref data) < 0)
                {
                    MessageBox.Show("Set Dcm Clock error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same gates and return rules as Cmd_SetDcmClock, sending the use flag.
        /// </summary>
        public static int Cmd_SetDcmUse(string fdmName, string fdmHwVersion, string extIoVersion, bool dcmUse)
        {
            if (fdmName == "FDM-S3")
            {
                if (clsDefForMiraLin.CompareVersionString("4.0", fdmHwVersion) < 0)
                {
                    return 0;
                }
                if (clsDefForMiraLin.CompareVersionString("1.9", extIoVersion) < 0)
                {
                    return 0;
                }
                byte[] data = new byte[1];
                data[0] = (byte)(dcmUse ? 1 : 0);
                if (DecodeCmdLib(DSPLIB_CMD__SET_DCM_USE, ref data) < 0)
                {
                    MessageBox.Show("Set Dcm Use error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same hardware gate as the DCM setters, but with ExtIO version 1.10. The mask byte is
        /// sent unchanged.
        /// </summary>
        public static int Cmd_SetS3BiasLed(string fdmName, string fdmHwVersion, string extIoVersion, byte mask)
        {
            int result = 0;
            if (fdmName == "FDM-S3")
            {
                if (clsDefForMiraLin.CompareVersionString("4.0", fdmHwVersion) < 0)
                {
                    return 0;
                }
                if (clsDefForMiraLin.CompareVersionString("1.10", extIoVersion) < 0)
                {
                    return 0;
                }
                byte[] data = new byte[1];
                data[0] = mask;
                if (DecodeCmdLib(DSPLIB_CMD__SET_S3_BIAS_LED, ref data) < 0)
                {
                    MessageBox.Show("Cmd Set S3 Bias Led error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    result = -1;
                }
            }
            return result;
        }

        public static int Cmd_ReadDcmSerial(string fdmName, string fdmHwVersion, string extIoVersion, ref string dcmSerial)
        {
            int result = 0;
            if (fdmName == "FDM-S3")
            {
                if (clsDefForMiraLin.CompareVersionString("4.0", fdmHwVersion) < 0)
                {
                    return 0;
                }
                if (clsDefForMiraLin.CompareVersionString("1.10", extIoVersion) < 0)
                {
                    return 0;
                }
                // The loop below needs at least 16 bytes after the call. A shorter reply throws
                // inside the try, and the catch sets an empty serial while the result stays 0.
                byte[] data = new byte[16];
                if (DecodeCmdLib(DSPLIB_CMD__RD_EE_DCM_SERIAL, ref data) < 0)
                {
                    MessageBox.Show("Cmd Read DCM Serial error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    result = -1;
                    dcmSerial = "";
                }
                else
                {
                    try
                    {
                        // Non-printable bytes become NUL and are then removed, so padding and
                        // garbage drop out of the serial.
                        for (int i = 0; i < 16; i++)
                        {
                            // Example: the bytes "AB12" followed by twelve 0xFF bytes become
                            // "AB12".
                            if (data[i] < 32 || data[i] > 126)
                            {
                                data[i] = 0;
                            }
                        }
                        dcmSerial = Encoding.ASCII.GetString(data);
                        dcmSerial = dcmSerial.Replace("\0", string.Empty);
                        dcmSerial = dcmSerial.Trim();
                    }
                    catch (Exception)
                    {
                        dcmSerial = "";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The return codes tell the failures apart: -1 for the hardware gate, -2 for the ExtIO
        /// gate, -3 for a library error, and 0 otherwise, including non-S3 devices.
        /// </summary>
        public static int Cmd_WriteDcmSerial(string fdmName, string fdmHwVersion, string extIoVersion, string dcmSerial)
        {
            int result = 0;
            if (fdmName == "FDM-S3")
            {
                if (clsDefForMiraLin.CompareVersionString("4.0", fdmHwVersion) < 0)
                {
                    MessageBox.Show("Cmd Write DCM Serial not available for S3 HW version " + fdmHwVersion + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                if (clsDefForMiraLin.CompareVersionString("1.10", extIoVersion) < 0)
                {
                    MessageBox.Show("Cmd Write DCM Serial not available for dll extIO version " + extIoVersion + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -2;
                }
                char[] chars = dcmSerial.ToCharArray();
                // Only the first 16 characters are copied, but the buffer keeps the full string
                // length. Any characters past 16 are sent as zero bytes.
                byte[] data = new byte[dcmSerial.Length];
                // Example: a 20-character serial sends 20 bytes, the first 16 copied from the text
                // and the last 4 left at zero.
                int length = dcmSerial.Length;
                if (length > 16)
                {
                    length = 16;
                }
                for (int i = 0; i < length; i++)
                {
                    data[i] = (byte)chars[i];
                }
                if (DecodeCmdLib(DSPLIB_CMD__WR_EE_DCM_SERIAL, ref data) < 0)
                {
                    MessageBox.Show("Cmd Write DCM Serial error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    result = -3;
                }
            }
            return result;
        }
    }
}
