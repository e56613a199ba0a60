/*
 * Sends transmit-side DSP commands for a radio form and keeps their settings: it reads the audio
 * device lists and sends mode, filter, compressor, equalizer and IQ-swap settings. It also fetches
 * waveform samples and starts or stops file playback, each through
 * EladFdmTxInterfaceClass.DecodeCmd with a command code and a byte buffer. LoadSettings moves
 * values from an XML file into fields and combo boxes, and SaveSettings writes them back; play
 * presets use a second XML file. The static compressor plot helpers turn a sweep of input levels
 * in dB into the output curve the compressor settings imply. AsyncRefreshButton lets any thread
 * change the loop button's image on the UI thread.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using EladFdmTxInterface;

namespace MiraLin
{
    public partial class AdvTxFormNew : Form
    {
        /// <summary>
        /// Timeout in seconds for IQ traffic; it pairs with LastIqSendTime, which starts at the
        /// moment the form object is created.
        /// </summary>
        private const double IQ_TIMEOUT_SEC = 20;

        // TX VOICE CODED PARAM
        private const int DSP_TX_CMD_GET_AUDIO_IN_DEVICES = 1;
        /// <summary>
        /// Command codes 1 to 13 are the first argument to DecodeCmd; each Cmd method below builds
        /// the byte buffer that goes with one of these codes.
        /// </summary>
        private const int DSP_TX_CMD_GET_AUDIO_OUT_DEVICES = 2;
        private const int DSP_TX_CMD_SET_EQUALIZER_PARAM = 3;
        private const int DSP_TX_CMD_SET_COMPRESSOR_PARAM = 4;
        private const int DSP_TX_CMD_SET_MODULATION_TYPE = 5;
        private const int DSP_TX_CMD_SET_FILTER_BANDWIDTH = 6;
        private const int DSP_TX_CMD_GET_AUDIO_WAVEFORM = 7;
        private const int DSP_TX_CMD_PLAY = 8;
        private const int DSP_TX_CMD_STOP = 9;
        private const int DSP_TX_CMD_PLAY_STATUS = 10;
        private const int DSP_TX_SET_VOX_PARAM = 11;
        private const int DSP_TX_GET_VOX_STATUS = 12;
        private const int DSP_TX_SWAP_IQ = 13;

        /// <summary>
        /// Minimum and maximum pairs for each compressor and equalizer setting; thresholds and
        /// noise floor sit on the same dB scale that the compressor plot helpers use.
        /// </summary>
        private const float COMP_THRESHOLD_MIN = -60;
        private const float COMP_THRESHOLD_MAX = -1;
        private const float COMP_RATIO_MIN = 1;
        private const float COMP_RATIO_MAX = 20;
        private const float COMP_KNEE_WIDTH_MIN = 1;
        private const float COMP_KNEE_WIDTH_MAX = 10;
        private const float COMP_NOISE_FLOOR_MIN = -80;
        private const float COMP_NOISE_FLOOR_MAX = -20;
        private const float COMP_RELEASE_TIME_MIN = 0.1F;
        private const float COMP_RELEASE_TIME_MAX = 1;
        private const float EQ_VALUE_MIN = -12;
        private const float EQ_VALUE_MAX = 12;
        private const float EQ_VALUE_DEFAULT = 0;

        /// <summary>
        /// Bounds for the VOX threshold and release settings.
        /// </summary>
        private const float VOX_THR_MIN = -30;
        private const float VOX_THR_MAX = 0;
        private const float VOX_REL_MIN = 0.1F;
        private const float VOX_REL_MAX = 5.0f;

        /// <summary>
        /// Number formats for frequency text: 7100000 prints as "7,100,000" with the Hz format and
        /// 7100 as "7,100.000" with the kHz format, with separators that follow the current
        /// culture.
        /// </summary>
        private const string FREQ_FORMAT_HZ = "###,###,##0";
        private const string FREQ_FORMAT_KHZ = "###,##0.000";

        /// <summary>
        /// Mode identifiers numbered 0 to 14; they are separate from the codes EncodeMode sends to
        /// the DSP, where USB is 1, not 3.
        /// </summary>
        private const int ID_MODE_CW = 0;
        private const int ID_MODE_CW_PLUS = 1;
        private const int ID_MODE_CW_NEG = 2;
        private const int ID_MODE_USB = 3;
        private const int ID_MODE_LSB = 4;
        private const int ID_MODE_AM = 5;
        private const int ID_MODE_FM = 6;
        private const int ID_MODE_DRM = 7;
        private const int ID_MODE_WB_FM = 8;
        private const int ID_MODE_SYNC_AM = 9;
        private const int ID_MODE_DSB = 10;
        private const int ID_MODE_RTTY = 11;
        private const int ID_MODE_WB_FM_PLUS = 12;
        private const int ID_MODE_CW_NW = 13;
        private const int ID_MODE_ECSS = 14;

        private FDMDuoSyncClass FDMDUO;
        private Func<int, int, int> closingRoutine;
        private Func<int, string, int, int> setMainControlTxMode;
        private DateTime LastIqSendTime = DateTime.Now;
        private int channelFDMDUO = 0;

        bool StartPlayFlg;
        /// <summary>
        /// Loop-play flag, toggled by the loop button handlers below, which also swap the button
        /// image to match its state.
        /// </summary>
        bool RestartPlayFlg;
        bool StopPlayFlg;

        /// <summary>
        /// Rebuilds the input device list from GetAudioInDevList; with no devices it warns and
        /// leaves nothing selected, otherwise it selects the first entry.
        /// </summary>
        private void FillComboAudioIn()
        {
            comboAudioIn.Items.Clear();

            string[] AudioInDevices = GetAudioInDevList();

            for (int i = 0; i < AudioInDevices.Length; i++)
            {
                comboAudioIn.Items.Add(AudioInDevices[i]);
            }
            if (comboAudioIn.Items.Count == 0)
            {
                MessageBox.Show("No input device available!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            comboAudioIn.SelectedIndex = 0;
        }
        /// <summary>
        /// Same as FillComboAudioIn but for output devices; an empty list leaves comboAudioOut with
        /// no selection.
        /// </summary>
        private void FillComboAudioOut()
        {
            comboAudioOut.Items.Clear();

            string[] AudioOutDevices = GetAudioOutDevList();

            for (int i = 0; i < AudioOutDevices.Length; i++)
            {
                comboAudioOut.Items.Add(AudioOutDevices[i]);
            }
            if (comboAudioOut.Items.Count == 0)
            {
                MessageBox.Show("No output device available!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            comboAudioOut.SelectedIndex = 0;
        }
        /// <summary>
        /// Parses the reply to DSP_TX_CMD_GET_AUDIO_IN_DEVICES, which has a count byte followed by
        /// that many NUL-terminated ASCII names; the buffer starts empty and is filled through the
        /// ref argument.
        /// </summary>
        private string[] GetAudioInDevList()
        {
            string[] Devices = new string[0];
            byte[] AudioDevicesBuf = new byte[0];
            int NumByteReturned = 0;

            int length = 0, head = 0, i;
            ASCIIEncoding asc = new ASCIIEncoding();

            EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_CMD_GET_AUDIO_IN_DEVICES, ref AudioDevicesBuf, ref NumByteReturned);

            int NumDevices = Convert.ToInt32(AudioDevicesBuf[head++]);
            Devices = new string[NumDevices];
            for (i = 0; i < NumDevices; i++)
            {
                // IndexOf looks for the next NUL from head; for the reply [2,'A','B',0,'C',0] the
                // first pass finds it at 3, giving length 2 and "AB", and moves head to 4, then
                // the second pass yields "C" and head 6.
                length = Array.IndexOf<byte>(AudioDevicesBuf, 0, head);
                length = length - head;
                Devices[i] = asc.GetString(AudioDevicesBuf, head, length);
                // The extra 1 steps past the NUL terminator so the next name starts at its first
                // character.
                head = head + length + 1;
            }

            return Devices;
        }
        /// <summary>
        /// Same parsing as GetAudioInDevList, applied to the reply to
        /// DSP_TX_CMD_GET_AUDIO_OUT_DEVICES.
        /// </summary>
        private string[] GetAudioOutDevList()
        {
            string[] Devices = new string[0];
            byte[] AudioDevicesBuf = new byte[0];
            int NumByteReturned = 0;

            int length = 0, head = 0, i;
            ASCIIEncoding asc = new ASCIIEncoding();

            EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_CMD_GET_AUDIO_OUT_DEVICES, ref AudioDevicesBuf, ref NumByteReturned);

            int NumDevices = Convert.ToInt32(AudioDevicesBuf[head++]);
            Devices = new string[NumDevices];
            for (i = 0; i < NumDevices; i++)
            {
                length = Array.IndexOf<byte>(AudioDevicesBuf, 0, head);
                length = length - head;
                Devices[i] = asc.GetString(AudioDevicesBuf, head, length);
                head = head + length + 1;
            }

            return Devices;
        }

        bool Started = false;

        Thread DataThread;
        bool RunDataThread = false;

        bool TuneActive = false;

        private int editmsg1;
        private int editmsg2;
        private int editmsg3;
        private int editmsg4;
        private int editmsg5;
        private int editmsg6;
        private int editmsg7;
        private int editmsg8;
        private int editmsg9;
        private int editmsg10;

        /// <summary>
        /// Reads the transmit setup XML from the user's Personal folder; when the file is missing,
        /// SaveSettings first writes the current control values, so the load then reads those back.
        /// </summary>
        public void LoadSettings()
        {
            string DataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string FileName = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2TxSetup.xml", DataPath);

            if (!File.Exists(FileName))
            {
                SaveSettings();
            }
            try
            {
                Xmlconfig Xml = new Xmlconfig(FileName, false);

                string AudioIn = "";
                // Each key is read in its own try, so a missing or unreadable key keeps the
                // field's current value and the remaining keys still load.
                try { AudioIn = Xml.Settings["AudioIn"].Value; }
                catch { }
                string AudioOut = "";
                try { AudioOut = Xml.Settings["AudioOut"].Value; }
                catch { }
                try { ModeStr = Xml.Settings["Mode"].Value; }
                catch { }
                try { FilterId = Xml.Settings["FilterId"].intValue; }
                catch { }
                try { CompParam.Threshold = Xml.Settings["CompThr"].floatValue; }
                catch { }
                try { CompParam.Ratio = Xml.Settings["CompRatio"].floatValue; }
                catch { }
                try { CompParam.KneeWidth = Xml.Settings["CompKneeWidth"].floatValue; }
                catch { }
                try { CompParam.NoiseFloor = Xml.Settings["CompNoiseFloor"].floatValue; }
                catch { }
                try { CompParam.ReleaseTime = Xml.Settings["CompReleaseTime"].floatValue; }
                catch { }
                try { CompParam.KneeType = Xml.Settings["CompKneeType"].intValue; }
                catch { }
                try { EqOn = Xml.Settings["EqOn"].intValue == 1; }
                catch { }
                // Keys are EQ0, EQ1 and so on, one per element of EQVector, matching the names
                // SaveSettings writes.
                for (int i = 0; i < EQVector.Length; i++)
                {
                    try { EQVector[i] = Xml.Settings[string.Format("EQ{0}", i.ToString())].floatValue; }
                    catch { }
                }
                // Mode and filter controls are set only after all keys are read, so they show the
                // loaded ModeStr and FilterId.
                comboMode.Text = ModeStr;
                comboFilter.SelectedIndex = FilterId;
                try { comboWaveMode.SelectedIndex = Xml.Settings["WaveMode"].intValue; }
                catch { }
                try { Vox.On = Xml.Settings["VoxOn"].intValue == 1; }
                catch { }
                try { Vox.Threshold = Xml.Settings["VoxThreshold"].floatValue; }
                catch { }
                try { Vox.Delay = Xml.Settings["VoxDelay"].floatValue; }
                catch { }

                // The loaded values are passed on to the controls and DSP only after every key has
                // been read, in the order audio, compressor, equalizer, VOX.
                LoadAudioSettings(AudioIn, AudioOut);
                LoadComprParam(CompParam);
                LoadEqualizerSettings(EQVector);
                LoadVoxParam(Vox);
            }
            catch (Exception er)
            {
                // Any failure outside the per-key try blocks, such as opening the file, is shown
                // to the user with its stack trace instead of being rethrown.
                MessageBox.Show(er.Message + "\n\n" + er.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes every transmit setting under the same key names LoadSettings reads; the device
        /// names come from the combo text, not from an index.
        /// </summary>
        public void SaveSettings()
        {
            string DataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string FileName = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2TxSetup.xml", DataPath);

            Xmlconfig Xml = new Xmlconfig(FileName, true);

            // An empty device selection is stored as "0" instead of an empty string.
            if (comboAudioIn.Text.Length > 0)
            {
                Xml.Settings["AudioIn"].Value = comboAudioIn.Text;
            }
            else
            {
                Xml.Settings["AudioIn"].Value = "0";
            }
            if (comboAudioOut.Text.Length > 0)
            {
                Xml.Settings["AudioOut"].Value = comboAudioOut.Text;
            }
            else
            {
                Xml.Settings["AudioOut"].Value = "0";
            }
            Xml.Settings["Mode"].Value = comboMode.Text;
            Xml.Settings["FilterId"].intValue = comboFilter.SelectedIndex;
            Xml.Settings["CompThr"].floatValue = CompParam.Threshold;
            Xml.Settings["CompRatio"].floatValue = CompParam.Ratio;
            Xml.Settings["CompKneeWidth"].floatValue = CompParam.KneeWidth;
            Xml.Settings["CompNoiseFloor"].floatValue = CompParam.NoiseFloor;
            Xml.Settings["CompReleaseTime"].floatValue = CompParam.ReleaseTime;
            Xml.Settings["CompKneeType"].intValue = CompParam.KneeType;
            Xml.Settings["EqOn"].intValue = EqOn ? 1 : 0;
            // One EQ key per element of EQVector, so the number of keys written follows the array
            // length.
            for (int i = 0; i < EQVector.Length; i++)
            {
                Xml.Settings[string.Format("EQ{0}", i.ToString())].floatValue = EQVector[i];
            }
            Xml.Settings["WaveMode"].intValue = comboWaveMode.SelectedIndex;
            Xml.Settings["VoxOn"].intValue = Vox.On ? 1 : 0;
            Xml.Settings["VoxThreshold"].floatValue = Vox.Threshold;
            Xml.Settings["VoxDelay"].floatValue = Vox.Delay;

            Xml.Save(FileName);
        }

        /// <summary>
        /// Loads exactly four play presets under the keys MSG0 to MSG3; a missing file is first
        /// filled with defaults from InitPlayPresetList and saved.
        /// </summary>
        public void LoadPlayPresetSettings()
        {
            string DataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string FileName = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2TxPlaySetup.xml", DataPath);

            if (File.Exists(FileName) == false)
            {
                InitPlayPresetList();
                SavePlayPresetSettings();
            }
            try
            {
                // The list is cleared before loading so that repeated calls do not add duplicate
                // presets.
                PlayPresetList.Clear();

                Xmlconfig Xml = new Xmlconfig(FileName, false);
                for (int i = 0; i < 4; i++)
                {
                    bool InUse = false;
                    string ToolTipText = "";
                    string FilePath = "";
                    // A missing key leaves that preset disabled, with empty tooltip text and an
                    // empty file path.
                    try { InUse = Xml.Settings[string.Format("MSG{0}MsgEnabled", i)].intValue == 1; } catch { }
                    try { ToolTipText = Xml.Settings[string.Format("MSG{0}MsgToolTip", i)].Value; } catch { }
                    try { FilePath = Xml.Settings[string.Format("MSG{0}MsgFilePath", i)].Value; } catch { }

                    PlayPresetList.Add(new PlayMessageClass(InUse, ToolTipText, FilePath));
                }
                LoadPlayPresetCtrls();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message + "\n\n" + er.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes one group of MSG keys for each preset in PlayPresetList; LoadPlayPresetSettings
        /// reads back only the first four.
        /// </summary>
        public void SavePlayPresetSettings()
        {
            string DataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string FileName = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2TxPlaySetup.xml", DataPath);

            Xmlconfig Xml = new Xmlconfig(FileName, true);
            for (int i = 0; i < PlayPresetList.Count; i++)
            {
                Xml.Settings[string.Format("MSG{0}MsgEnabled", i)].intValue =
                    PlayPresetList[i].InUse ? 1 : 0;
                Xml.Settings[string.Format("MSG{0}MsgToolTip", i)].Value =
                    PlayPresetList[i].ToolTipText;
                Xml.Settings[string.Format("MSG{0}MsgFilePath", i)].Value =
                    PlayPresetList[i].FilePath;
            }

            Xml.Save(FileName);
        }

        /// <summary>
        /// Sends the modulation type as the 4-byte integer from EncodeMode, in machine byte order
        /// as BitConverter produces it.
        /// </summary>
        private void CmdSetMode(string ModeStr)
        {
            byte[] EncodeBuf = new byte[0];
            int NumByteReturned = 0;

            int Code = EncodeMode(ModeStr);
            EncodeBuf = BitConverter.GetBytes(Code);

            EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_CMD_SET_MODULATION_TYPE, ref EncodeBuf, ref NumByteReturned);
        }
        /// <summary>
        /// Maps the mode text to the DSP code: USB 1, LSB 2, AM 3, FM 4; any other text, including
        /// CW modes and null, gives 0.
        /// </summary>
        private static int EncodeMode(string ModeStr)
        {
            int Mode = 0;
            switch (ModeStr)
            {
                case "USB": Mode = 1; break;
                case "LSB": Mode = 2; break;
                case "AM": Mode = 3; break;
                case "FM": Mode = 4; break;
            }
            return Mode;
        }

        /// <summary>
        /// Sends the filter index as a 4-byte integer; the value is the combo index that
        /// SaveSettings stores as FilterId.
        /// </summary>
        private void CmdSetFilter(int FilterId)
        {
            byte[] EncodeBuf = new byte[0];
            int NumByteReturned = 0;

            EncodeBuf = BitConverter.GetBytes(FilterId);

            EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_CMD_SET_FILTER_BANDWIDTH, ref EncodeBuf, ref NumByteReturned);
        }

        /// <summary>
        /// Working compressor and equalizer settings; LoadSettings fills them key by key and
        /// SaveSettings writes them out.
        /// </summary>
        private int FilterId;
        private CompressorParameters CompParam;
        private float[] EQVector;

        private bool PTTPlayFileOn = false;
        private bool PTTVoxOn = false;
        private bool PTTGuiOn = false;
        private bool TUNEGuiOn = false;

        /// <summary>
        /// Gain that lifts the curve back after compression by the drop at 0 dB input: threshold
        /// -20 and ratio 4 give -(-20 - (-5)) = 15 dB.
        /// </summary>
        private static float ComputeMakeUpGain(float Threshold_dB, float Ratio)
        {
            return -(Threshold_dB - (Threshold_dB / Ratio));
        }

        /// <summary>
        /// Fills OutputLevel_dB point by point; the caller supplies an output array at least as
        /// long as the input sweep.
        /// </summary>
        private static void PlotHardKneeCompressorResponse(CompressorParameters comp, float[] InputLevel_dB, ref float[] OutputLevel_dB)
        {
            int i;
            float MakeUpGain = ComputeMakeUpGain(comp.Threshold, comp.Ratio);
            for (i = 0; i < InputLevel_dB.Length; i++)
            {
                // Inputs below the noise floor pass through unchanged and get no make-up gain.
                if (InputLevel_dB[i] >= comp.NoiseFloor)
                {
                    if (InputLevel_dB[i] <= comp.Threshold)
                    {
                        OutputLevel_dB[i] = InputLevel_dB[i];
                    }
                    else
                    {
                        // Above the threshold the excess is divided by the ratio: with threshold
                        // -20 and ratio 4, input -10 gives -17.5, and the make-up gain of 15 then
                        // yields -2.5.
                        OutputLevel_dB[i] = comp.Threshold + (InputLevel_dB[i] - comp.Threshold) / comp.Ratio;
                    }
                    OutputLevel_dB[i] += MakeUpGain;
                }
                else
                {
                    OutputLevel_dB[i] = InputLevel_dB[i];
                }
            }
        }
        /// <summary>
        /// Like the hard-knee plot, but inside a band of KneeWidth centred on the threshold the
        /// curve follows a quadratic that joins the straight and compressed lines.
        /// </summary>
        private static void PlotSoftKneeCompressorResponse(CompressorParameters comp, float[] InputLevel_dB, ref float[] OutputLevel_dB)
        {
            int i;
            float x;
            float MakeUpGain = ComputeMakeUpGain(comp.Threshold, comp.Ratio);
            for (i = 0; i < InputLevel_dB.Length; i++)
            {
                if (InputLevel_dB[i] >= comp.NoiseFloor)
                {
                    // Doubling the distance tests the input against half the knee width: with
                    // threshold -20 and width 6, inputs below -23 stay unchanged and inputs above
                    // -17 are fully compressed.
                    if ((2 * (InputLevel_dB[i] - comp.Threshold)) < -comp.KneeWidth)
                    {
                        OutputLevel_dB[i] = InputLevel_dB[i];
                    }
                    else if ((2 * (InputLevel_dB[i] - comp.Threshold)) > comp.KneeWidth)
                    {
                        OutputLevel_dB[i] = comp.Threshold + (InputLevel_dB[i] - comp.Threshold) / comp.Ratio;
                    }
                    else
                    {
                        x = InputLevel_dB[i] - comp.Threshold + comp.KneeWidth / 2;
                        // At the threshold itself, with width 6 and ratio 4, x is 3 and the output
                        // is -20 + (-0.75 * 9 / 12) = -20.5625 before the make-up gain.
                        OutputLevel_dB[i] = InputLevel_dB[i] + ((1 / comp.Ratio) - 1) * x * x / (2 * comp.KneeWidth);
                    }
                    OutputLevel_dB[i] += MakeUpGain;
                }
                else
                {
                    OutputLevel_dB[i] = InputLevel_dB[i];
                }
            }
        }

        /// <summary>
        /// Packs 22 bytes: an on/off byte, a knee type byte, then threshold, ratio, knee width,
        /// noise floor and release time as 4-byte floats at offsets 2, 6, 10, 14 and 18.
        /// </summary>
        private void CmdSetCompressorParameters(CompressorParameters comp)
        {
            byte[] EncodeBuf = new byte[22];
            int Offset = 0;

            EncodeBuf[Offset] = comp.CompressorOn ? (byte)1 : (byte)0;
            Offset += 1;
            EncodeBuf[Offset] = (byte)comp.KneeType;
            Offset += 1;
            Array.Copy(BitConverter.GetBytes(comp.Threshold), 0, EncodeBuf, Offset, 4);
            Offset += 4;
            Array.Copy(BitConverter.GetBytes(comp.Ratio), 0, EncodeBuf, Offset, 4);
            Offset += 4;
            Array.Copy(BitConverter.GetBytes(comp.KneeWidth), 0, EncodeBuf, Offset, 4);
            Offset += 4;
            Array.Copy(BitConverter.GetBytes(comp.NoiseFloor), 0, EncodeBuf, Offset, 4);
            Offset += 4;
            Array.Copy(BitConverter.GetBytes(comp.ReleaseTime), 0, EncodeBuf, Offset, 4);

            // This overload of DecodeCmd takes no ref arguments, so no reply bytes are read back.
            EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_CMD_SET_COMPRESSOR_PARAM, EncodeBuf);
        }
        private void CmdTxSwapIQ(bool SwapIQ)
        {
            int NumByteReturned = 0;
            byte[] EncodeBuf = new byte[1];

            EncodeBuf[0] = (SwapIQ) ? (byte)1 : (byte)0;
            EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_SWAP_IQ, ref EncodeBuf, ref NumByteReturned);
        }
        /// <summary>
        /// Packs the EqOn byte followed by one 4-byte float per band; seven bands give 1 + 7 * 4 =
        /// 29 bytes.
        /// </summary>
        private void CmdSetEqualizer(float[] EQ)
        {
            byte[] EncodeBuf = new byte[1 + EQ.Length * 4];
            int Offset = 0;

            EncodeBuf[Offset] = EqOn ? (byte)1 : (byte)0;
            Offset += 1;
            for (int i = 0; i < EQ.Length; i++)
            {
                Array.Copy(BitConverter.GetBytes(EQ[i]), 0, EncodeBuf, Offset, 4);
                Offset += 4;
            }
            EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_CMD_SET_EQUALIZER_PARAM, EncodeBuf);
        }
        private int CmdGetWaveform(ref float[] WaveDataI, ref float[] WaveDataQ)
        {
            int WavePoints = 0;
            byte[] DecodeBuf = new byte[1];
            DecodeBuf[0] = (byte)WaveformType;
            int NumByteReturned = 0;

            // The arrays are replaced only on a zero return; on any other code they are left as
            // passed and the method returns 0 points.
            if (EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_CMD_GET_AUDIO_WAVEFORM, ref DecodeBuf, ref NumByteReturned) == 0)
            {
                int offset = 0;
                WavePoints = BitConverter.ToInt32(DecodeBuf, offset);
                offset += 4;
                WaveDataI = new float[WavePoints];
                WaveDataQ = new float[WavePoints];
                for (int i = 0; i < WavePoints; i++)
                {
                    WaveDataI[i] = BitConverter.ToSingle(DecodeBuf, offset);
                    offset += 4;
                    WaveDataQ[i] = BitConverter.ToSingle(DecodeBuf, offset);
                    offset += 4;
                }
            }
            return WavePoints;
        }
        /// <summary>
        /// Any current playback is stopped before the new file starts; when SearchFilePlay returns
        /// false, the file is not sent and 1 is returned.
        /// </summary>
        private int Play(string PlayFilePath)
        {
            CmdStop();
            if (SearchFilePlay())
            {
                return CmdPlayFile(PlayFilePath);
            }
            else
            {
                return 1;
            }
        }
        private static void CmdStop()
        {
            byte[] EncodeBuf = new byte[0];
            EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_CMD_STOP, EncodeBuf);
        }
        /// <summary>
        /// The path goes out serialized by StringSerializer; on a nonzero return the same buffer
        /// holds the error code in its first byte.
        /// </summary>
        private static int CmdPlayFile(string PlayFilePath)
        {
            byte[] EncodeBuf = StringSerializer.SerializeString(PlayFilePath);
            int BytesReturned = 0;
            int rc = EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_CMD_PLAY, ref EncodeBuf, ref BytesReturned);

            if (rc != 0)
            {
                string Msg = "Start Play error\n";
                // Codes 1 to 3 add a reason to the message; any other code shows only the "Start
                // Play error" line.
                switch (EncodeBuf[0])
                {
                    case 1: Msg += "Open file error."; break;
                    case 2: Msg += "Wrong data format."; break;
                    case 3: Msg += "Play already in progress"; break;
                }
                MessageBox.Show(Msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return rc;
        }
        /// <summary>
        /// Returns the first reply byte as the play status, or 0 after a message box when the reply
        /// is empty.
        /// </summary>
        private static int CmdGetPlayStatus()
        {
            byte[] EncodeBuf = new byte[0];
            int NumByteReturned = 0;
            int Status = 0;

            EladFdmTxInterfaceClass.DecodeCmd(DSP_TX_CMD_PLAY_STATUS, ref EncodeBuf, ref NumByteReturned);
            if (NumByteReturned > 0)
            {
                Status = EncodeBuf[0];
            }
            else
                MessageBox.Show("CmdGetPlayStatus");
            return Status;

        }

        /// <summary>
        /// Only a left click toggles looping; the button image changes to btnLoopOn or back to
        /// btnLoop to match RestartPlayFlg.
        /// </summary>
        private void PlayLoopOnOff(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (RestartPlayFlg)
                {
                    RestartPlayFlg = false;
                    AsyncRefreshButton(btnPlayLoop, "btnLoop");
                }
                else
                {
                    RestartPlayFlg = true;
                    AsyncRefreshButton(btnPlayLoop, "btnLoopOn");
                }
            }
        }

        /// <summary>
        /// Clears looping and resets the image only when looping is on, so calling it when looping
        /// is already off does nothing.
        /// </summary>
        private void PlayLoopOff()
        {
            if (RestartPlayFlg)
            {
                RestartPlayFlg = false;
                AsyncRefreshButton(btnPlayLoop, "btnLoop");
            }
        }
        private void DisablePlayLoop()
        {
            RestartPlayFlg = false;
            AsyncRefreshButton(btnPlayLoop, "btnLoop");
        }
        private void EnablePlayLoop()
        {
            RestartPlayFlg = false;
            AsyncRefreshButton(btnPlayLoop, "btnLoop");
        }

        private delegate void AsyncRefreshButtonCb(Button ctrl, string strImageName);
        /// <summary>
        /// When called from a thread other than the one that owns the button, the call is re-sent
        /// through Invoke on the form's thread; any exception from Invoke is discarded and the
        /// image stays unchanged.
        /// </summary>
        private void AsyncRefreshButton(Button ctrl, string strImageName)
        {
            if (ctrl.InvokeRequired)
            {
                AsyncRefreshButtonCb d = new AsyncRefreshButtonCb(AsyncRefreshButton);
                try { this.Invoke(d, new object[] { ctrl, strImageName }); } catch (Exception) { }
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(ctrl, strImageName);
                // Refresh repaints the button at once, so the new image shows without waiting for
                // the next paint.
                ctrl.Refresh();
            }
        }

        /// <summary>
        /// Controls of the form; comboAudioIn, comboAudioOut, comboMode, comboFilter and
        /// comboWaveMode hold the values that SaveSettings writes and LoadSettings restores.
        /// </summary>
        private IContainer components;
        private CheckBox chkPTT;
        private System.Windows.Forms.Timer timerRefreshIQ;
        private Button btnStartOpen;
        private ComboBox comboAudioIn;
        private ComboBox comboAudioOut;
        private Panel panADV;
        private ComboBox comboFilter;
        private Label lblRelTime;
        private Label lblNoise;
        private Label lblKneeW;
        private Label lblRatio;
        private Label lblThr;
        private Label label9;
        private Label label8;
        private Label lblKnee;
        private Label label6;
        private Label label5;
        private MB.Controls.ColorSlider barThr;
        private MB.Controls.ColorSlider barRelTime;
        private MB.Controls.ColorSlider barRatio;
        private MB.Controls.ColorSlider barNoise;
        private MB.Controls.ColorSlider barKneeW;
        /// <summary>
        /// Equalizer sliders barEq1 to barEq7, one per band of the EQ settings.
        /// </summary>
        private MB.Controls.ColorSlider barEq1;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label10;
        private MB.Controls.ColorSlider barEq7;
        private MB.Controls.ColorSlider barEq6;
        private MB.Controls.ColorSlider barEq5;
        private MB.Controls.ColorSlider barEq4;
        private MB.Controls.ColorSlider barEq2;
        private MB.Controls.ColorSlider barEq3;
        private Button btnEqFlat;
        private Button btnCompDefault;
        private CheckBox chkCompOn;
        private CheckBox chkEqOn;
        private EVRIVEX_ScopePlotterControl plotWave;
        private ComboBox comboKnee;
        private Label label17;
        private Label label18;
        private ComboBox comboWaveMode;
        private ComboBox comboMode;
        private GroupBox groupBox7;
        private GroupBox groupBox6;
        private Label label4;
        private GroupBox panFilter;
        private Label label20;
        private EVRIVEX_ScopePlotterControl plotComp;
        private GroupBox panComp;
        private GroupBox panEq;
        private Label label19;
        private GroupBox panAudioOut;
        private Label label3;
        private GroupBox panAudioIn;
        private Label lblOnAir;
        private Button btnPlay1;
        private Button btnStop;
        private Button btnPlay4;
        private Button btnPlay3;
        private Button btnPlay2;
        private Button btnSet;
        private ToolTip toolTip1;
        private GroupBox panPlay;
        private Label label1;
        private Label label21;
        private GroupBox groupBox11;
        private Label lblVoxRelease;
        private Label label24;
        private MB.Controls.ColorSlider barVoxRelease;
        private Label label7;
        private Label lblVoxThr;
        private MB.Controls.ColorSlider barVoxThr;
        private Label label2;
        private CheckBox chkVoxOn;
        private Label label23;
        private Panel panVoxCtrl;
        private Panel panEqCtrl;
        private Panel panCompCtrl;
        private Button btnClose;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Button btnTune;
        private Label label22;
        /// <summary>
        /// Loop button whose background image AsyncRefreshButton switches between btnLoop and
        /// btnLoopOn.
        /// </summary>
        private Button btnPlayLoop;
        private System.Windows.Forms.Timer timeRefreshImpostazioni;
        private GroupBox groupTUNE;
        private Panel panel10;
        private Label label26;
        private Label label25;
        private ComboBox comboTunePWR;
        /// <summary>
        /// These controls are public, unlike the rest, so code outside the form can reach them
        /// directly.
        /// </summary>
        public Panel panRx1;
        public CheckBox chkTxInPad;
        public CheckBox chkTxInKey;
        public CheckBox chkTxInUsb;
        public CheckBox chkTxInMic;
        public ComboBox comboTxMode;
        public RoundedBasicCheckbox chkTx;
        public Label lblFreqRx;
        public ComboBox comboRXsel;
        private CheckBox chkTxInAdv;
        private GroupBox groupPAD;
        private Panel panel11;
        private Button btnEditMsg1;
        private ComboBox comboTUNEPTT;
        private GroupBox groupKEYPAD;
        private Panel panCWIN;
        private Label lblCW_TX_IN;
        private Label label29;
        private GroupBox groupBox1;
        private Panel panel14;
        private Label label30;
        private ComboBox comboTXPower;
        private Label label32;
        private TextBox txtmsg2;
        private Button btnSendMsg2;
        private Button btnEditMsg2;
        private Label label31;
        private TextBox txtmsg1;
        private Button btnSendMsg1;
        private Panel pnaleCW;
        private Label label36;
        private TextBox txtmsg10;
        private Button btnSendMsg10;
        private Button btnEditMsg10;
        private Label label37;
        private TextBox txtmsg9;
        private Button btnSendMsg9;
        private Button btnEditMsg9;
        private Label label38;
        private TextBox txtmsg8;
        private Button btnSendMsg8;
        private Button btnEditMsg8;
        private Label label39;
        private TextBox txtmsg7;
        private Button btnSendMsg7;
        private Button btnEditMsg7;
        private Label label40;
        private TextBox txtmsg6;
        private Button btnSendMsg6;
        private Button btnEditMsg6;
        private Label label35;
        private TextBox txtmsg5;
        private Button btnSendMsg5;
        private Button btnEditMsg5;
        private Label label34;
        private TextBox txtmsg4;
        private Button btnSendMsg4;
        private Button btnEditMsg4;
        private Label label33;
        private TextBox txtmsg3;
        private Button btnSendMsg3;
        private Button btnEditMsg3;
        private Button btnReadAllMsg;
        private Panel panNoADV;
        private GroupBox groupBox2;
        private Label label27;
        private Label lblGainMic;
        private MB.Controls.ColorSlider barGainMic;
        private Label lblCompGain;
        private Label label41;
        private MB.Controls.ColorSlider barGain;
        private Label label28;
        private ComboBox comboTXband;
        private Button btnStopTX;
        private Label lblSpeedCW;
        private MB.Controls.ColorSlider barSpeedCW;
        private Label label43;
        private Label lblDelayCW;
        private MB.Controls.ColorSlider barDelayCW;
        private Label label45;
    }
}
