/*
 * Runs an advanced transmit window that turns user settings into transmitter commands and keeps
 * the window in step with the radio. UI handlers only raise pending flags and store values in
 * fields. A background data thread wakes about every 50 ms, sends any flagged equalizer,
 * compressor, mode, filter or VOX settings, and then pulls the waveform, play-file status and VOX
 * status. At the end of each pass it publishes the combined PTT to the shared FDMDUO object. The
 * data thread changes controls only through the Cb helpers, which use Invoke to run the change on
 * the UI thread. Start opens the audio path and launches the thread, and Stop tears both down in
 * reverse order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using EladFdmTxInterface;

namespace MiraLin
{
    #region AdvTxForm

    public partial class AdvTxFormNew : Form
    {
        #region Fields

        /// <summary>
        /// Pending-command flags, all raised at first so the first pass of the data thread sends
        /// every setting. Each one is cleared just before its command goes out.
        /// </summary>
        private bool SetCompParamFlag = true;
        private bool SetEqParamFlag = true;
        private bool SetModeFlag = true;
        private bool SetFilterFlag = true;
        private bool SetVoxFlag = true;
        /// <summary>
        /// Four preset slots are filled by InitPlayPresetList in the constructor, and
        /// LoadPlayPresetCtrls reads them by index.
        /// </summary>
        private List<PlayMessageClass> PlayPresetList = new List<PlayMessageClass>();
        /// <summary>
        /// A default value, overwritten by Management.GetSamplingFrequency for this channel at the
        /// end of the constructor.
        /// </summary>
        private int sampleRate = 192000;
        private string ModeStr = "";
        private bool EqOn = true;
        private int WaveformType = 4;
        /// <summary>
        /// The data thread sends these VOX values when SetVoxFlag is raised. It polls the VOX
        /// status only while On is true.
        /// </summary>
        private VoxParameters Vox = new VoxParameters();
        /// <summary>
        /// Held false while EqFlat reloads the bars, and restored to true afterward.
        /// </summary>
        private bool EnableEqSet = true;
        private bool EnableCompSet = true;
        private string PlayFileName = "";

        #endregion

        #region Constructor

        /// <summary>
        /// Fills the gain, compressor and CW controls from the shared FDMDUO state before the
        /// window is shown. The mic gain slider maps to dB as (value − 50) / 2, so 70 reads as
        /// 10.0dB and 50 as 0.0dB. A compressor gain of 0 is shown as OFF.
        /// </summary>
        public AdvTxFormNew(FDMDuoSyncClass FDMDUO, Func<int, int, int> ClosingRoutine, Func<int, string, int, int> SetMainControlTxMode, int channel, VRX RX1, VRX RX2, VRX RX3, VRX RX4, Color[] tuneLineColorVector)
        {
            InitializeComponent();
            this.FDMDUO = FDMDUO;
            RX[0] = RX1;
            RX[1] = RX2;
            RX[2] = RX3;
            RX[3] = RX4;

            barGainMic.Value = this.FDMDUO.HW_FDMDuoGainMic;
            double GainMicdB = (this.FDMDUO.HW_FDMDuoGainMic - 50) / 2.0;
            lblGainMic.Text = string.Format("{0}dB", GainMicdB.ToString("0.0"));

            barGain.Value = this.FDMDUO.HW_FDMDuoTxCompGain;
            if (this.FDMDUO.HW_FDMDuoTxCompGain == 0)
                lblCompGain.Text = "OFF";
            else
                lblCompGain.Text = this.FDMDUO.HW_FDMDuoTxCompGain.ToString();

            barSpeedCW.Value = this.FDMDUO.UI_FDMDuoSpeedTxCW;
            lblSpeedCW.Text = string.Format("{0}", this.FDMDUO.UI_FDMDuoSpeedTxCW.ToString("0"));
            barDelayCW.Value = this.FDMDUO.UI_FDMDuoDelayCW;
            lblDelayCW.Text = string.Format("{0}ms", this.FDMDUO.UI_FDMDuoDelayCW.ToString("0"));
            SetMsgCW();

            comboTXband.SelectedIndex = this.FDMDUO.UI_FDMDuoTXBand;
            closingRoutine = ClosingRoutine;
            setMainControlTxMode = SetMainControlTxMode;
            LastIqSendTime = DateTime.Now;
            InitPlayPresetList();
            channelFDMDUO = channel;
            TuneLineColorVector = tuneLineColorVector;
            Management.GetSamplingFrequency(channel, ref sampleRate);
        }

        #endregion

        #region AdvTx TX-Equalizer TX-Compressor TX-USB Command

        private void CmdSetVoxParameters(VoxParameters Vox)
        {
            // Nine bytes in order: one byte for On (1 or 0), then Delay and Threshold at four
            // bytes each, in BitConverter's machine byte order.
            byte[] bArr = new byte[1 + 4 + 4];    // Byte
            int k = 0;
            bArr[k] = (Vox.On) ? (byte)1 : (byte)0; k++;
            Array.Copy(BitConverter.GetBytes(Vox.Delay), 0, bArr, k, 4); k += 4;
            Array.Copy(BitConverter.GetBytes(Vox.Threshold), 0, bArr, k, 4); k += 4;
            EladFdmTxInterfaceClass.DecodeCmd(CmdCode.SetVoxParameters, bArr);
        }

        /// <summary>
        /// Returns the first reply byte as the VOX status, and the data thread treats 1 as VOX
        /// keyed.
        /// </summary>
        private static int CmdGetVOXStatus()
        {            
            byte[] Bytes = new byte[0];    // Byte
            int nBytes = 0;
            int OnOff = 0;
            EladFdmTxInterfaceClass.DecodeCmd(CmdCode.GetVOXStatus, ref Bytes, ref nBytes);
            // An empty reply reads as VOX off and writes a debug trace. This runs on the data
            // thread, so nothing here may wait for the user.
            if (nBytes > 0) 
                OnOff = Bytes[0];
            else
                System.Diagnostics.Debug.WriteLine("CmdGetVOXStatus");
            return OnOff;

        }
        #endregion

        #region AdvTx Gestione GUI Main

        public void EnableAdvChkPtt(bool val)
        {
            // Safe to call from any thread, because EnableChkBoxCb marshals to the UI thread when
            // needed.
            EnableChkBoxCb(chkPTT, val);
        }
        public void EnableAdvBtnTune(bool val)
        {
            EnableButtonCb(btnTune, val);
        }
        /// <summary>
        /// Shows or hides the on-air state to match the combined PTT, marshalled to the UI thread.
        /// </summary>
        public void SetAdvONAIRstatus()
        {
            SetOnAirCb(GetNewPTT());
        }
        public bool IsStarted()
        {
            return Started;
        }
        /// <summary>
        /// Copies the local tune state into the FDMDUO slot for this window's channel.
        /// </summary>
        private void SetFDMDUOTuneModeForSync()
        {
            FDMDUO.UI_TuneMode[channelFDMDUO] = TUNEGuiOn;
        }

        #region New Ptt Methods

        private VRX[] RX = new VRX[4];
        private VRX[] RXch2 = new VRX[4];

        /// <summary>
        /// Four colours indexed by receiver 0–3. Second-channel receivers 4–7 reuse the same four
        /// colours.
        /// </summary>
        Color[] TuneLineColorVector = new Color[4];

        /// <summary>
        /// Tune mode overrides everything, so PTT is on only when tune is off and at least one of
        /// play-file, GUI or VOX PTT is on.
        /// </summary>
        private bool GetNewPTT()
        {
            bool PttVal = !TUNEGuiOn && (PTTPlayFileOn || PTTGuiOn || PTTVoxOn);
            return PttVal;
        }
        #endregion

        /// <summary>
        /// Outside CW, the space bar toggles PTT and is consumed even when the PTT box is disabled.
        /// In CW, space passes through to normal key handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (comboTxMode.Text != "CW")
            {
                switch (keyData)
                {
                    case Keys.Space:
                        if (chkPTT.Enabled)
                            chkPTT.Checked = !chkPTT.Checked;
                        return (true);
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else return base.ProcessCmdKey(ref msg, keyData);

        }

        #endregion

        #region BarParam Methods

        /// <summary>
        /// Maps a parameter value linearly onto a slider range, clamping values outside [ParamMin,
        /// ParamMax] to the ends. For example, with a bar of 0..100, a range of −60..−1 and a value
        /// of −30.5, the result is 0 + (29.5/59)·100 = 50. The max check runs first, so when
        /// ParamMin equals ParamMax no division happens. Convert.ToInt32 rounds halves to even.
        /// </summary>
        private static int CalcBarValue(float BarMin, float BarMax, float ParamMin, float ParamMax, float ParamVal)
        {
            float BarVal = BarMin;

            if (ParamVal >= ParamMax)
                return (int)BarMax;

            if (ParamVal <= ParamMin)
                return (int)BarMin;

            BarVal = BarMin + ((ParamVal - ParamMin) / (ParamMax - ParamMin)) * (BarMax - BarMin);

            return Convert.ToInt32(BarVal);

        }

        /// <summary>
        /// The inverse of CalcBarValue, with no clamping, so a bar value outside [BarMin, BarMax]
        /// gives a parameter value outside its range.
        /// </summary>
        private static float CalcParamVal(float BarMin, float BarMax, float ParamMin, float ParamMax, float BarVal)
        {
            float ParamVal = ParamMin;

            ParamVal = ParamMin + ((BarVal - BarMin) / (BarMax - BarMin)) * (ParamMax - ParamMin);

            return ParamVal;
        }
        #endregion

        #region Load Methods

        /// <summary>
        /// A device name of "0" leaves that combo untouched. A name that is not in the list falls
        /// back to the first device. An empty list is skipped.
        /// </summary>
        private void LoadAudioSettings(string AudioInDev, string AudioOutDev)
        {
            if (AudioInDev != "0" && comboAudioIn.Items.Count > 0)
            {
                if (comboAudioIn.Items.Contains(AudioInDev)) comboAudioIn.Text = AudioInDev;
                else comboAudioIn.SelectedIndex = 0;
            }
            if (AudioOutDev != "0" && comboAudioOut.Items.Count > 0)
            {
                if (comboAudioOut.Items.Contains(AudioOutDev)) comboAudioOut.Text = AudioOutDev;
                else comboAudioOut.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Threshold maps from COMP_THRESHOLD_MIN to −1 dB, ratio and knee width from 1 up to their
        /// maxima, and release time from 0.1 to 1.0 s. Labels use the "+##0;-##0;+##0" format, so 0
        /// dB shows as "+0".
        /// </summary>
        private void LoadComprParam(CompressorParameters comp)
        {
            barThr.Value = CalcBarValue(barThr.Minimum, barThr.Maximum, COMP_THRESHOLD_MIN, -1.0f, comp.Threshold);
            barRatio.Value = CalcBarValue(barRatio.Minimum, barRatio.Maximum, 1, COMP_RATIO_MAX, comp.Ratio);
            barKneeW.Value = CalcBarValue(barKneeW.Minimum, barKneeW.Maximum, 1, COMP_KNEE_WIDTH_MAX, comp.KneeWidth);
            barNoise.Value = CalcBarValue(barNoise.Minimum, barNoise.Maximum, COMP_NOISE_FLOOR_MIN, COMP_NOISE_FLOOR_MAX, comp.NoiseFloor);
            barRelTime.Value = CalcBarValue(barRelTime.Minimum, barRelTime.Maximum, 0.1f, 1.0f, comp.ReleaseTime);

            lblThr.Text = comp.Threshold.ToString("+##0;-##0;+##0") + " dB";
            lblRatio.Text = comp.Ratio.ToString("##0.0") + ":1";
            lblKneeW.Text = comp.KneeWidth.ToString("##0.0") + " dB";
            lblNoise.Text = comp.NoiseFloor.ToString("+##0;-##0;+##0") + " dB";
            lblRelTime.Text = comp.ReleaseTime.ToString("##0.00") + " s";
            chkCompOn.Checked = comp.CompressorOn;
            comboKnee.SelectedIndex = comp.KneeType;

            // Redraws the transfer curve from the CompParam field and the knee type now selected.
            CalcCompPlot();
        }
        
        /// <summary>
        /// Needs at least seven values, one per band slider. Each value is clamped to the range
        /// EQ_VALUE_MIN to EQ_VALUE_MAX by CalcBarValue.
        /// </summary>
        private void LoadEqualizerSettings(float[] EQ)
        {
            chkEqOn.Checked = EqOn;
            barEq1.Value = CalcBarValue(barEq1.Minimum, barEq1.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, EQ[0]);
            barEq2.Value = CalcBarValue(barEq2.Minimum, barEq2.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, EQ[1]);
            barEq3.Value = CalcBarValue(barEq3.Minimum, barEq3.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, EQ[2]);
            barEq4.Value = CalcBarValue(barEq4.Minimum, barEq4.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, EQ[3]);
            barEq5.Value = CalcBarValue(barEq5.Minimum, barEq5.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, EQ[4]);
            barEq6.Value = CalcBarValue(barEq6.Minimum, barEq6.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, EQ[5]);
            barEq7.Value = CalcBarValue(barEq7.Minimum, barEq7.Maximum, EQ_VALUE_MIN, EQ_VALUE_MAX, EQ[6]);

        }

        #endregion

        #region EQ Management

        /// <summary>
        /// Zeroes all seven bands, moves the sliders to match, and raises SetEqParamFlag so the
        /// data thread sends the flat curve on its next pass.
        /// </summary>
        private void EqFlat()
        {
            for (int i = 0; i < EQVector.Length; i++)
                EQVector[i] = 0.0f;

            EnableEqSet = false;
            LoadEqualizerSettings(EQVector);
            SetEqParamFlag = true;
            EnableEqSet = true;
        }
        #endregion

        #region Compressor Management

        /// <summary>
        /// Replaces CompParam with a fresh CompressorParameters and pushes it to the controls and
        /// the plot. The raised flag sends it to the transmitter.
        /// </summary>
        private void CompDefault()
        {
            CompParam = new CompressorParameters();
            EnableCompSet = false;
            LoadComprParam(CompParam);
            SetCompParamFlag = true;
            EnableCompSet = true;
        }
        #endregion

        #region VOX Management

        /// <summary>
        /// The threshold slider covers VOX_THR_MIN to 0 dB, and the release slider covers 0.1 to 5
        /// s.
        /// </summary>
        private void LoadVoxParam(VoxParameters vox)
        {
            barVoxThr.Value = CalcBarValue(barVoxThr.Minimum, barVoxThr.Maximum, VOX_THR_MIN, 0.0f, vox.Threshold);
            barVoxRelease.Value = CalcBarValue(barVoxRelease.Minimum, barVoxRelease.Maximum, 0.1f, 5.0f, vox.Delay);
            lblVoxThr.Text = vox.Threshold.ToString("+##0;-##0;+##0") + " dB";
            lblVoxRelease.Text = vox.Delay.ToString("##0.0") + " s";
            chkVoxOn.Checked = vox.On;
        }

        #endregion

        #region Gestione GUI

        /// <summary>
        /// Ids 0–3 are first-channel receivers and 4–7 are the second-channel entries, which borrow
        /// the colours of 0–3. Both branches select RecvId in comboRXsel, so ids of 4 or more need
        /// the eight-item list from SetComoRxFreq(true).
        /// </summary>
        private void HighlightTxPanel(int RecvId)
        {
            if (RecvId < 4)
            {
                lblFreqRx.ForeColor = Color.Black;
                lblFreqRx.BackColor = TuneLineColorVector[RecvId];
                chkTx.CheckedTextColor = Color.Black;
                chkTx.BackColor = TuneLineColorVector[RecvId];
                comboRXsel.SelectedIndex = RecvId;
            }
            else
            {
                lblFreqRx.ForeColor = Color.Black;
                lblFreqRx.BackColor = TuneLineColorVector[RecvId - 4];
                chkTx.CheckedTextColor = Color.Black;
                chkTx.BackColor = TuneLineColorVector[RecvId - 4];
                comboRXsel.SelectedIndex = RecvId;
            }
        }

        #region UpdateGuiADV


        /// <summary>
        /// Sets button images, panel visibility and input selectors from the TX mode. CW shows
        /// Key/Pad and the CW panel. Other modes show Mic/USB/ADV, with USB drawn as on whenever
        /// ADV is checked.
        /// </summary>
        private void UpdateGuiAdv()
        {
            if (comboTxMode.Text == "CW")
            {
                if (chkTxInKey.Checked)
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkTxInKey, "btnKeyOn");
                    ControlBackgroundImg.SetGuiItemBackImage(chkTxInPad, "btnPadOff");
                }

                if (chkTxInPad.Checked)
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkTxInPad, "btnPadOn");
                    ControlBackgroundImg.SetGuiItemBackImage(chkTxInKey, "btnKeyOff");
                }
            }
            else
                if (chkTxInAdv.Checked)
                {
                    ControlBackgroundImg.SetGuiItemBackImage(chkTxInAdv, "btnAdvOn");
                    ControlBackgroundImg.SetGuiItemBackImage(chkTxInMic, "btnMicOff");
                    ControlBackgroundImg.SetGuiItemBackImage(chkTxInUsb, "btnUsbOn");
                }
                else
                {
                    if (chkTxInUsb.Checked)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(chkTxInAdv, "btnAdvOff");
                        ControlBackgroundImg.SetGuiItemBackImage(chkTxInMic, "btnMicOff");
                        ControlBackgroundImg.SetGuiItemBackImage(chkTxInUsb, "btnUsbOn");
                    }

                    if (chkTxInMic.Checked)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(chkTxInAdv, "btnAdvOff");
                        ControlBackgroundImg.SetGuiItemBackImage(chkTxInMic, "btnMicOn");
                        ControlBackgroundImg.SetGuiItemBackImage(chkTxInUsb, "btnUsbOff");
                    }
                }

            chkTxInAdv.Visible = comboTxMode.Text != "CW";
            panPlay.Visible = comboTxMode.Text != "CW";
            panAudioOut.Visible = comboTxMode.Text != "CW";
            chkPTT.Visible = comboTxMode.Text != "CW";

            if (chkTxInAdv.Checked)
                panADV.Visible = true;
            else
                panADV.Visible = false;

            // Mic and USB are always left disabled here and are selected only through
            // ChangeDUOADVinterface.
            chkTxInMic.Enabled = false;
            chkTxInUsb.Enabled = false;
            if (comboTxMode.Text != "CW")
            {
                panNoADV.Visible = !chkTxInAdv.Checked;
                
                chkTxInMic.Visible = true;
                chkTxInUsb.Visible = true;
                chkTxInKey.Visible = false;
                chkTxInPad.Visible = false;
                lblCW_TX_IN.Text = "TX IN";
            }
            else
            {
                panNoADV.Visible = false;
                chkTxInMic.Visible = false;
                chkTxInUsb.Visible = false;
                chkTxInKey.Visible = true;
                chkTxInPad.Visible = true;
                lblCW_TX_IN.Text = "CW IN";
            }
            pnaleCW.Visible = comboTxMode.Text == "CW";
            comboTXPower.SelectedIndex = FDMDUO.UI_FDMDuoTXPower;
            comboTXband.SelectedIndex = FDMDUO.UI_FDMDuoTXBand;
        }

        /// <summary>
        /// In CW, mode 0 clears Pad and any other value clears Key. In other modes, ADVenable
        /// selects USB input and its absence selects the mic.
        /// </summary>
        public void ChangeDUOADVinterface(bool ADVenable, int mode)
        {
            if (comboTxMode.Text == "CW")
            {

                if (mode == 0)
                {
                    chkTxInPad.Checked = false;
                }

                else
                    chkTxInKey.Checked = false;
                
            }
            else
            {
                if (ADVenable)
                {
                    chkTxInMic.Checked = false;
                    chkTxInUsb.Checked = true;
                }
                else
                {
                    chkTxInMic.Checked = true;
                    chkTxInUsb.Checked = false;
                }
            }

        }

        #endregion

        public void SetRxSelected(int RXsel)
        {
            HighlightTxPanel(RXsel);
            comboRXsel.SelectedIndex = RXsel;
        }

        public void SetTxMode(string Mode)
        {
            comboTxMode.Text = Mode;
            ModeStr = Mode;
        }
        /// <summary>
        /// Clearing the items also drops the current selection, so callers must reselect, as
        /// SetRxSelected does.
        /// </summary>
        public void SetComoRxFreq(bool enabRX2)
        {
            comboRXsel.Items.Clear();
            if (enabRX2)
                comboRXsel.Items.AddRange(new object[] { "RX1", "RX2", "RX3", "RX4", "RX1C2", "RX2C2", "RX3C2", "RX4C2"});
            else
                comboRXsel.Items.AddRange(new object[] { "RX1", "RX2", "RX3", "RX4" });

        }

        /// <summary>
        /// Fills the ten CW message boxes only when at least ten messages exist. With fewer, the
        /// boxes keep their old text, and with none loaded they read "Not Read!".
        /// </summary>
        private void SetMsgCW()
        {
            if (FDMDUO.CWMessage != null)
            {
                if (FDMDUO.CWMessage.Length >= 10)
                {
                    txtmsg1.Text = FDMDUO.CWMessage[0];
                    txtmsg2.Text = FDMDUO.CWMessage[1];
                    txtmsg3.Text = FDMDUO.CWMessage[2];
                    txtmsg4.Text = FDMDUO.CWMessage[3];
                    txtmsg5.Text = FDMDUO.CWMessage[4];
                    txtmsg6.Text = FDMDUO.CWMessage[5];
                    txtmsg7.Text = FDMDUO.CWMessage[6];
                    txtmsg8.Text = FDMDUO.CWMessage[7];
                    txtmsg9.Text = FDMDUO.CWMessage[8];
                    txtmsg10.Text = FDMDUO.CWMessage[9];
                }
            }
            else
            {
                string NotRead = "Not Read!";
                txtmsg1.Text = NotRead;
                txtmsg2.Text = NotRead;
                txtmsg3.Text = NotRead;
                txtmsg4.Text = NotRead;
                txtmsg5.Text = NotRead;
                txtmsg6.Text = NotRead;
                txtmsg7.Text = NotRead;
                txtmsg8.Text = NotRead;
                txtmsg9.Text = NotRead;
                txtmsg10.Text = NotRead;
            }
        }

        private void ChkPTT(bool Val)
        {
            if (Val)
                ControlBackgroundImg.SetGuiItemBackImage(chkPTT, "BtnPttOn");
            else
                ControlBackgroundImg.SetGuiItemBackImage(chkPTT, "BtnPttOff");
        }

        /// <summary>
        /// Going on air restarts the IQ timeout and starts the refresh timer. The receive mode
        /// combo is locked while on air.
        /// </summary>
        private void SetOnAir(bool Val)
        {
            if (Val)
                LastIqSendTime = DateTime.Now;
            lblOnAir.Visible = Val;
            timerRefreshIQ.Enabled = Val;
            comboMode.Enabled = !Val;
        }

        /// <summary>
        /// Tune mode disables the play panel so a file cannot be keyed during tune.
        /// </summary>
        private void SetTuneModeUI(bool val)
        {
            TuneActive = val;
            if (val)
            {
                panPlay.Enabled = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnTune, "BtnTuneModeOn");
            }
            else
            {
                panPlay.Enabled = true;
                ControlBackgroundImg.SetGuiItemBackImage(btnTune, "BtnTuneModeOff");
            }
        }

        #region Cross-thread Update
        
        /// <summary>
        /// The Cb helpers below re-enter themselves through a synchronous Invoke when called off
        /// the UI thread, so the data thread waits until the UI applies the change. Exceptions from
        /// Invoke, for example once the form has been disposed, are swallowed.
        /// </summary>
        private void EnableChkBoxCb(CheckBox Ctrl, bool val)
        {
            if (Ctrl.InvokeRequired)
            {
                EnableChkBoxDelegate d = new EnableChkBoxDelegate(EnableChkBoxCb);
                try
                {
                    this.Invoke(d, new object[] { Ctrl, val });
                }
                catch { }
            }
            else
                Ctrl.Enabled = val;
        }

        private void EnableButtonCb(Button Ctrl, bool val)
        {
            if (Ctrl.InvokeRequired)
            {
                EnableButtonDelegate d = new EnableButtonDelegate(EnableButtonCb);
                try
                {
                    this.Invoke(d, new object[] { Ctrl, val });
                }
                catch { }
            }
            else
                Ctrl.Enabled = val;
        }


        private void CbRefreshPlot()
        {
            if (plotWave.InvokeRequired)
            {
                PlotRefreshDelegate d = new PlotRefreshDelegate(CbRefreshPlot);
                try
                {
                    this.Invoke(d);
                }
                catch { }
            }
            else
                plotWave.Refresh();
        }

        public void SetMsgCWcb()
        {
            if (txtmsg1.InvokeRequired)
            {
                SetMsgCWDelegate d = new SetMsgCWDelegate(SetMsgCWcb);
                try
                {
                    this.Invoke(d, new object[0]);
                }
                catch { }
            }
            else
                SetMsgCW();
        }
        #endregion

        #endregion

        #region Plot Management

        /// <summary>
        /// The waveform plot spans −1.2 to +1.2 vertically with 2400 points at first.
        /// DataThreadLoop resizes it to whatever count the transmitter returns.
        /// </summary>
        private void InitPlot()
        {
            plotWave.DivX = 10;
            plotWave.DivY = 12;
            plotWave.YStart = -1.2f;
            plotWave.YStop = +1.2f;
            plotWave.ShowVScale = true;
            plotWave.Trace2Enabled = false;
            plotWave.RedrawGrid();
            plotWave.Refresh();

            InitPlotData(2400);
        }

        /// <summary>
        /// X runs from 0 to TraceLength in TraceLength points, so the step is
        /// TraceLength/(TraceLength−1). For 2400 points that is about 1.0004, and the last point
        /// lands exactly on XStop.
        /// </summary>
        private void InitPlotData(int TraceLength)
        {
            plotWave.TraceLength = TraceLength;
            plotWave.Xdata1 = new float[TraceLength];
            plotWave.Ydata1 = new float[TraceLength];
            plotWave.Ydata2 = new float[TraceLength];
            plotWave.XStart = 0.0f;
            plotWave.XStop = TraceLength;
            float Step = (plotWave.XStop - plotWave.XStart) / (TraceLength - 1);
            for (int i = 0; i < TraceLength; i++)
            {
                plotWave.Xdata1[i] = plotWave.XStart + i * Step;
            }
        }
        #endregion

        #region CompPlot Management

        /// <summary>
        /// Both axes span COMP_NOISE_FLOOR_MIN to 0 dB, giving an input-to-output level chart. It
        /// is sampled at 100 input levels.
        /// </summary>
        private void InitCompPlot()
        {
            plotComp.DivX = 5;
            plotComp.DivY = 5;
            plotComp.XStart = COMP_NOISE_FLOOR_MIN;
            plotComp.XStop = 0;
            plotComp.YStart = COMP_NOISE_FLOOR_MIN;
            plotComp.YStop = 0;
            plotWave.Trace2Enabled = false;
            plotComp.RedrawGrid();
            plotComp.Refresh();

            InitPlotCompData(100);
        }

        private void InitPlotCompData(int TraceLength)
        {
            plotComp.TraceLength = TraceLength;
            plotComp.Xdata1 = new float[TraceLength];
            plotComp.Ydata1 = new float[TraceLength];
            float Step = (plotComp.XStop - plotComp.XStart) / (TraceLength - 1);
            for (int i = 0; i < TraceLength; i++)
            {
                plotComp.Xdata1[i] = plotComp.XStart + i * Step;
            }
        }

        /// <summary>
        /// Knee index 0 draws the hard-knee response and 1 the soft-knee one. Any other index
        /// leaves the curve at zeros.
        /// </summary>
        private void CalcCompPlot()
        {
            float[] Ydata = new float[plotComp.Xdata1.Length];

            if (comboKnee.SelectedIndex == 0)
                PlotHardKneeCompressorResponse(CompParam, plotComp.Xdata1, ref Ydata);

            if (comboKnee.SelectedIndex == 1)
                PlotSoftKneeCompressorResponse(CompParam, plotComp.Xdata1, ref Ydata);

            Array.Copy(Ydata, plotComp.Ydata1, Ydata.Length);
        
            plotComp.Refresh();
        }

        #endregion

        #region IQ Refresh

        /// <summary>
        /// While on air, this sets ForceIQ on FDMDUO every IQ_TIMEOUT_SEC seconds and then restarts
        /// the interval.
        /// </summary>
        private void CheckIQ()
        {
            TimeSpan Elapsed = DateTime.Now.Subtract(LastIqSendTime);
            if (Elapsed.TotalSeconds >= IQ_TIMEOUT_SEC)
            {
                FDMDUO.ForceIQ = true;
                LastIqSendTime = DateTime.Now;
            }
        }

        private void timerRefreshIQ_Tick(object sender, EventArgs e)
        {
            CheckIQ();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// SetPttGuiFlg is false only while SetPttPlayFileCb mirrors play-file PTT, so only user
        /// changes count as GUI PTT. Unchecking stops playback unless a restart is queued. Either
        /// way the combined PTT is republished at once.
        /// </summary>
        private void chkPTT_CheckedChanged(object sender, EventArgs e)
        {
            if (SetPttGuiFlg)
                PTTGuiOn = chkPTT.Checked;
            ChkPTT(chkPTT.Checked);
            if (!chkPTT.Checked && !RestartPlayFlg)
                StopPlayFlg = true;
            FDMDUO.UI_PTT = GetNewPTT();
        }

        /// <summary>
        /// Teardown order: stop the refresh timer, drop PTT and tune and force an IQ update, stop
        /// the transmitter if started, close the interface, save settings, then report the window
        /// position to the owner.
        /// </summary>
        private void AdvTxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timeRefreshImpostazioni.Enabled = false;
            FDMDUO.UI_PTT = false;
            TUNEGuiOn = false;
            SetFDMDUOTuneModeForSync();
            FDMDUO.ForceIQ = true;
            if (Started)
            {
                Stop();
                // Leaves a short pause after Stop before the interface is closed.
                Thread.Sleep(100);
            }
            EladFdmTxInterfaceClass.Close();
            SaveSettings();
            SavePlayPresetSettings();
            closingRoutine(Location.X, Location.Y);
        }

        /// <summary>
        /// Fonts are rescaled only when the screen is not at 96 DPI.
        /// </summary>
        private void AdvTxForm_Load(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            float dpiX = g.DpiX;
            g.Dispose();
            if (dpiX != 96f)
                FontResizerClass.ResizeFonts(this, 96f);

            // The interface is opened before the audio combos are filled. Defaults are set before
            // LoadSettings, so saved values override them.
            EladFdmTxInterfaceClass.Open();
            FillComboAudioIn();
            FillComboAudioOut();
            comboMode.SelectedIndex = 0;
            comboFilter.SelectedIndex = 4;

            InitCompPlot();
            CompParam = new CompressorParameters();
            CalcCompPlot();

            EQVector = new float[7];
            for (int i = 0; i < EQVector.Length; i++)
                EQVector[i] = 0.0f;

            comboWaveMode.SelectedIndex = 4;
            InitPlot();
            LoadSettings();
            LoadPlayPresetSettings();
            // Start stays disabled unless both an input and an output device exist.
            btnStartOpen.Enabled = comboAudioIn.Items.Count > 0 && comboAudioOut.Items.Count > 0;
            timeRefreshImpostazioni.Enabled = true;
            pnaleCW.Location = new Point(6, 74);
            panNoADV.Location = new Point(6, 146);
        }

        #endregion

        #region Start/Stop

        /// <summary>
        /// A result of 0 means the audio path opened. The device panels are then locked, the filter
        /// is sent, and the data thread starts. Any other code is shown to the user and leaves the
        /// form stopped.
        /// </summary>
        private void Start()
        {
            int Result = EladFdmTxInterfaceClass.Start(comboAudioIn.SelectedIndex, comboAudioOut.SelectedIndex);
            if (Result == 0)
            {
                panAudioIn.Enabled = false;
                panAudioOut.Enabled = false;
                EnablePlayLoop();
                CmdSetFilter(comboFilter.SelectedIndex);
                StartDataThread();
                Started = true;
                panPlay.Enabled = true;
                ControlBackgroundImg.SetGuiItemBackImage(btnStartOpen, "PowerOnTx");
            }
            else
            {
                DisablePlayLoop();
                Started = false;
                panPlay.Enabled = true;
                MessageBox.Show("Start Error: " + Result.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlBackgroundImg.SetGuiItemBackImage(btnStartOpen, "PowerOffTx");
            }
        }

        /// <summary>
        /// PTT is dropped first, and the data thread is stopped before CmdStop and the interface
        /// Stop, so no pass sends commands to a stopped interface. Play-file PTT is cleared at the
        /// end.
        /// </summary>
        private void Stop()
        {
            chkPTT.Checked = false;
            Started = false;
            DisablePlayLoop();
            panAudioIn.Enabled = true;
            panAudioOut.Enabled = true;
            panPlay.Enabled = true;
            StopDataThread();
            CmdStop();
            EladFdmTxInterfaceClass.Stop();
            SetPttPlayFileCb(false);
            StopPlayFlg = false;
            ControlBackgroundImg.SetGuiItemBackImage(btnStartOpen, "PowerOff");
        }

        #endregion

        #region Main Thead Procedures

        /// <summary>
        /// Runs until RunDataThread is cleared. Each flag is cleared before its command is sent, so
        /// a flag a handler raises during the send survives to the next pass.
        /// </summary>
        private void DataThreadLoop()
        {

            CmdTxSwapIQ(FDMDUO.TxSwapIQ);
            while (RunDataThread)
            {
                #region Equalizer Command
                if (SetEqParamFlag)
                {
                    SetEqParamFlag = false;
                    CmdSetEqualizer(EQVector);
                }
                #endregion

                #region Compressor Command
                if (SetCompParamFlag)
                {
                    SetCompParamFlag = false;
                    CmdSetCompressorParameters(CompParam);
                }
                #endregion

                #region TX Mode Command

                if (SetModeFlag)
                {
                    SetModeFlag = false;
                    CmdSetMode(ModeStr);
                }
                #endregion

                #region USB_AudioFilter Command

                if (SetFilterFlag)
                {
                    SetFilterFlag = false;
                    CmdSetFilter(FilterId);
                }
                #endregion

                #region VOX Command
                if (SetVoxFlag)
                {
                    SetVoxFlag = false;
                    CmdSetVoxParameters(Vox);
                }
                #endregion

                #region Plot Command

                // CmdGetWaveform replaces these arrays. A sample count that differs from the
                // plot's current length reallocates the plot arrays before the copy.
                float[] Vec1 = new float[0];
                float[] Vec2 = new float[0];

                int Nsamples = CmdGetWaveform(ref Vec1, ref Vec2);
                if (Nsamples != plotWave.Xdata1.Length)
                {
                    InitPlotData(Nsamples);
                }
                if (Nsamples > 0)
                {
                    Array.Copy(Vec1, plotWave.Ydata1, Vec1.Length);
                    Array.Copy(Vec2, plotWave.Ydata2, Vec2.Length);
                    CbRefreshPlot();
                }
                #endregion

                #region Start/Stop Play File Command

                if (StopPlayFlg)
                {
                    CmdStop();
                    SetPttPlayFileCb(false);
                    StopPlayFlg = false;
                }

                // Play-file PTT is set and the thread waits one second before starting the file.
                // The checkbox is mirrored only if Play returns 0.
                if (StartPlayFlg)
                {
                    PTTPlayFileOn = true;
                    Thread.Sleep(1000);
                    if (Play(PlayFileName) == 0)
                    {
                        SetPttPlayFileCb(true);
                    }
                    StartPlayFlg = false;
                }

                // A status of 0 means nothing is playing. It clears play-file PTT, queues a replay
                // when RestartPlayFlg is set, and otherwise, when ADV input is not selected, stops
                // the transmitter and hands control back through ExitFromPlayFileCb.
                int PlayStatus = CmdGetPlayStatus();
                if (PlayStatus == 0)
                {
                    PTTPlayFileOn = false;
                    SetPttPlayFileCb(false);

                    if (RestartPlayFlg) 
                        StartPlayFlg = true;

                    if (!chkTxInAdv.Checked)
                    {
                        if (!StartPlayFlg)
                            ExitFromPlayFileCb();
                    }
                }
                #endregion

                #region VOX Status Command

                // The VOX status is polled only while VOX is enabled, and otherwise its PTT input
                // is held off.
                if (Vox.On)
                {
                    int VOXstatus = CmdGetVOXStatus();
                    PTTVoxOn = (VOXstatus == 1);
                }
                else
                    PTTVoxOn = false;

                #endregion

                // Publishes the combined PTT once per pass. The 50 ms sleep caps the loop at about
                // 20 passes a second.
                FDMDUO.UI_PTT = GetNewPTT();
                Thread.Sleep(50);
            }
        }
        private void StartDataThread()
        {
            DataThread = new Thread(DataThreadLoop);
            // As a background thread it does not keep the process alive on exit.
            DataThread.IsBackground = true;
            // All pending flags are raised so a fresh thread sends the full EQ, compressor, mode,
            // filter and VOX state.
            RunDataThread = true;
            SetVoxFlag = true;
            SetCompParamFlag = true;
            SetEqParamFlag = true;
            SetModeFlag = true;
            SetFilterFlag = true;
            DataThread.Start();
        }
        /// <summary>
        /// Gives the loop about 100 ms to see the cleared flag and up to 200 ms more to finish,
        /// then aborts it. Afterward PTT and tune are forced off in FDMDUO.
        /// </summary>
        private void StopDataThread()
        {
            if (DataThread != null && DataThread.IsAlive)
            {
                RunDataThread = false;
                Thread.Sleep(100);
                DataThread.Join(200);
                DataThread.Abort();
                FDMDUO.UI_PTT = false;
                TUNEGuiOn = false;
                SetFDMDUOTuneModeForSync();
            }
        }

        #endregion

        #region Play File Management

        /// <summary>
        /// Four placeholder slots, all unused and labelled "---", until LoadPlayPresetSettings
        /// fills them.
        /// </summary>
        private void InitPlayPresetList()
        {
            PlayPresetList = new List<PlayMessageClass>();
            PlayPresetList.Add(new PlayMessageClass(false, "---", "---"));
            PlayPresetList.Add(new PlayMessageClass(false, "---", "---"));
            PlayPresetList.Add(new PlayMessageClass(false, "---", "---"));
            PlayPresetList.Add(new PlayMessageClass(false, "---", "---"));
        }

        /// <summary>
        /// Each button is enabled only for a preset in use and shows that preset's tooltip text.
        /// </summary>
        private void LoadPlayPresetCtrls()
        {
            btnPlay1.Enabled = PlayPresetList[0].InUse;
            btnPlay1.Text = PlayPresetList[0].ToolTipText;
            btnPlay2.Enabled = PlayPresetList[1].InUse;
            btnPlay2.Text = PlayPresetList[1].ToolTipText;
            btnPlay3.Enabled = PlayPresetList[2].InUse;
            btnPlay3.Text = PlayPresetList[2].ToolTipText;
            btnPlay4.Enabled = PlayPresetList[3].InUse;
            btnPlay4.Text = PlayPresetList[3].ToolTipText;
        }

        /// <summary>
        /// Places the dialog at this form's right edge, 10 px below its top. (−1,−1) marks a failed
        /// position read and selects the default constructor. Presets reload only when the dialog
        /// returns OK.
        /// </summary>
        private void OpenPlayPresetSetup()
        {
            Point NullPoint = new Point(-1, -1);
            Point pt = new Point(-1, -1);
            try
            { 
                Point RealPoint = this.Location;
                pt = new Point(RealPoint.X + this.Size.Width, this.Location.Y + 10);
            }
            catch (Exception) { pt = NullPoint; }

            PlayPresetForm FrmPsp = null;
            if (pt != NullPoint)
                FrmPsp = new PlayPresetForm(pt);
            else
                FrmPsp = new PlayPresetForm();
            DialogResult result = FrmPsp.ShowDialog();
            if (result == DialogResult.OK)
            {
                LoadPlayPresetSettings();
            }
        }
        #endregion
        #region Cross-thread Update

        /// <summary>
        /// Mirrors play-file PTT onto the checkbox only when the user has not pressed PTT.
        /// SetPttGuiFlg is cleared around the change so chkPTT_CheckedChanged does not record it as
        /// a user press.
        /// </summary>
        private void SetPttPlayFileCb(bool val)
        {
            if (chkPTT.InvokeRequired)
            {
                SetOnAirDelegate d = new SetOnAirDelegate(SetPttPlayFileCb);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch { }
            }
            else
            {
                if(!PTTGuiOn)
                    if (chkPTT.Checked != val)
                    {
                        SetPttGuiFlg = false;
                        chkPTT.Checked = val;
                        SetPttGuiFlg = true;
                    }
            }
        }

        /// <summary>
        /// Stops the transmitter on the UI thread and reports mode 5 with the selected receiver to
        /// the main control.
        /// </summary>
        private void ExitFromPlayFileCb()
        {
            if (this.InvokeRequired)
            {
                ExitThreadDelegate d = new ExitThreadDelegate(ExitFromPlayFileCb);
                try
                {
                    this.Invoke(d, new object[0]);
                }
                catch { }
            }
            else
            {
                Stop();
                setMainControlTxMode(5, "", comboRXsel.SelectedIndex);
            }
        }


        #endregion

        #region Cross-thread Update
        /// <summary>
        /// True except while SetPttPlayFileCb changes chkPTT itself.
        /// </summary>
        bool SetPttGuiFlg = true;
        private void SetOnAirCb(bool val)
        {
            if (chkPTT.InvokeRequired)
            {
                SetOnAirDelegate d = new SetOnAirDelegate(SetOnAirCb);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch { }
            }
            else 
                SetOnAir(val);
        }


        /// <summary>
        /// Public so other code may switch the tune UI from any thread.
        /// </summary>
        public void SetTuneModeUICb(bool val)
        {
            if (btnTune.InvokeRequired)
            {
                SetOnAirDelegate d = new SetOnAirDelegate(SetTuneModeUICb);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch { }
            }
            else
                SetTuneModeUI(val);
        }
        #endregion
    }
    #endregion
}
