using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// The rest of the main window's helper methods: the AF/IF, RDS and input windows with the
    /// callbacks they use, the FDM-DUO status reads, the FDM-S3 down-converter and service panel
    /// helpers, CPU load, the web plot and the marker log.
    /// </summary>
    public partial class Form1
    {
        #region AF and IF windows

        /// <summary>
        /// Builds the audio spectrum window (16 kHz, centre 8 kHz). It reads its filter and demod
        /// settings from ActiveRx, while the tune-line colour comes from RX.
        /// </summary>
        private void ShowAfWindow(VRX RX)
        {
            ShowAudioForm = true;
            AudioForm = new AuxForm(16000, 0,
                                        AudioFormPlotDivNum,
                                        AudioFormPlotRefLevel,
                                        AudioFormPointPerDiv,
                                        AudioFormPlotAvg,
                                        AudioWaterfallAVG,
                                        AudioFormFill, AudioFormWfallMax, AudioFormWfallMin,
                                        DrawFilterWaterfallMode,
                                        AudioFormHzPerDiv, AudioFormBarVal, ActiveRx.UI_SpectrumType, 8000, 8000, FreqMeasUnit, ActiveRx.IFMkInfo,
                                        ActiveRx.UI_AudioFilterStart, ActiveRx.UI_AudioFilterStop, TuningLocked, labelOrientation, labelDisplayMode, false, AudioColors, false, ActiveRx.UI_DemodType, 0, 0, ActiveRx.UI_ECSSLowFilter, ActiveRx.UI_ECSSHighFilter, false, plotter1.TuneLineColorVector[RX.RxIdx], ActiveRx.RxIdx, ActiveRx.FluxIdx, GetAuxFormInterface(), false, AudioFormSwap, OfflineMode, true, false, false, 1);
            ControlBackgroundImg.SetGuiItemBackImage(btnShowAF, "btnAfOn");
            AudioForm.TopMost = StayOnTopPanel;
            // Location and size are applied after Show so the stored values take effect.
            AudioForm.Show();
            AudioForm.Location = new Point(AudioFormLocationX, AudioFormLocationY);
            AudioForm.Width = AudioFormW;
            AudioForm.Height = AudioFormH;
            AudioForm.SetFileInfo("AUDIO", "", "", "", "", 0);
            // The audio filter limits are set only once the window exists.
            AudioFormOpen = true;
            SetAudioFilterLimits();
        }

        /// <summary>
        /// Creates and shows the IF window for RX. Its sample rate and centre frequency are worked
        /// out from the demod mode.
        /// </summary>
        private void OpenIfWindow(VRX RX)
        {
            RX.ShowDemodForm = true;
            // 48 kHz by default; the wide FM modes get 192 kHz and narrow CW 6 kHz. The rate is
            // fixed when the window is built, so a demod change needs the window reopened.
            int TmpIF_Rate = 48000;
            if (RX.UI_DemodType == (int)DemodMode.wbfm || RX.UI_DemodType == (int)DemodMode.wbfm_p)
            {
                TmpIF_Rate = 192000;
            }
            else if (RX.UI_DemodType == (int)DemodMode.cwn)
            {
                TmpIF_Rate = 6000;
            }

            // The centre shown is offset from the tuning frequency by the BFO in CW and RTTY and
            // by 12 kHz in DRM.
            long CenterFreq;
            switch ((DemodMode)RX.UI_DemodType)
            {
                case DemodMode.cw:
                case DemodMode.cwn:
                    CenterFreq = RX.UI_CwReverse ? RX.UI_TuningFreq - UI_CwBfoFreq : RX.UI_TuningFreq + UI_CwBfoFreq;
                    break;
                case DemodMode.drm:
                    CenterFreq = RX.UI_TuningFreq - 12000;
                    break;
                case DemodMode.rtty:
                    CenterFreq = RX.UI_TuningFreq - UI_RttyBfo;
                    break;
                default:
                    CenterFreq = RX.UI_TuningFreq;
                    break;
            }

            RX.DemodForm = new AuxForm(TmpIF_Rate, 2,
                                        RX.DemodFormPlotDivNum,
                                        RX.DemodFormPlotRefLevel,
                                        RX.DemodFormPointPerDiv,
                                        RX.IFPlotAvg,
                                        RX.IFPlotAVGWaterfall,
                                        RX.DemodFormFill,
                                        RX.DemodFormWfallMax, RX.DemodFormWfallMin,
                                        DrawFilterWaterfallMode,
                                        RX.DemodFormHzPerDiv, RX.DemodFormBarVal, RX.UI_SpectrumType, CenterFreq, RX.UI_TuningFreq, FreqMeasUnit, RX.IFMkInfo,
                                        RX.UI_AudioFilterStart, RX.UI_AudioFilterStop, TuningLocked, labelOrientation, labelDisplayMode,
                                        (labelDisplay == LabelsDisplay.IF || labelDisplay == LabelsDisplay.MainAndIF), IFColors, false, RX.UI_DemodType, RX.UI_ECSSType, RX.UI_ECSSLockFilter, RX.UI_ECSSLowFilter, RX.UI_ECSSHighFilter, RX.IFTuningEnabled, plotter1.TuneLineColorVector[RX.RxIdx], RX.RxIdx, RX.FluxIdx, GetAuxFormInterface(), RX.IFShowAdvMeas, RX.AuxSwapState, OfflineMode, false, RX.IFPlotPersistance, RX.IFPlotAVG_disable, RX.IFPlotDecayTime);
            // The volume info is pushed before Show, so the first paint shows it.
            RxIfVolInfo IfRxVol = GetVolFromIF(RX.RxIdx);
            RX.DemodForm.SetVolInfo(IfRxVol);
            ControlBackgroundImg.SetGuiItemBackImage(btnShowIF, "btnIfOn");
            RX.DemodForm.TopMost = StayOnTopPanel;
            RX.DemodForm.Show();
            RX.DemodForm.Location = new Point(RX.DemodFormLocationX, RX.DemodFormLocationY);
            RX.DemodForm.Width = RX.DemodFormW;
            RX.DemodForm.Height = RX.DemodFormH;
            RX.DemodForm.SetFileInfo("IF", "", "", "", "", 2);
            // The open flag is set last, once the window exists.
            RX.DemodFormOpen = true;
        }

        /// <summary>
        /// Computes the audio passband for the active demodulation type and applies it. When the
        /// audio form is open the limits go to that form; otherwise the receiver's audio filter is
        /// set directly, for the modes that allow it.
        /// </summary>
        private void SetAudioFilterLimits()
        {
            int AudioMax = 0;
            bool EnableCheckFilter = true;
            // The audio form's lower limit is fixed.
            int AudioMin = 16000;

            switch ((DemodMode)ActiveRx.UI_DemodType)
            {
                case DemodMode.cw:
                case DemodMode.cwn:
                    // Half the filter shifted up by the BFO: 500 Hz with a 700 Hz BFO gives 950.
                    AudioMax = ActiveRx.UI_FilterBW / 2 + UI_CwBfoFreq;
                    break;
                case DemodMode.cwshp:
                case DemodMode.cwshm:
                    AudioMax = ActiveRx.UI_FilterBW / 2 + UI_CwShDeltaFreq;
                    break;
                case DemodMode.usb:
                case DemodMode.lsb:
                    // The whole filter sits above the SSB filter start.
                    AudioMax = ActiveRx.UI_FilterBW + ActiveRx.UI_SSBFilterStart;
                    break;
                case DemodMode.am:
                case DemodMode.fm:
                case DemodMode.sam:
                case DemodMode.dsb:
                    AudioMax = ActiveRx.UI_FilterBW / 2;
                    break;
                case DemodMode.drm:
                    // The value only reaches the audio form; the DRM decoder sets its own audio.
                    AudioMax = ActiveRx.UI_FilterBW / 2;
                    EnableCheckFilter = false;
                    break;
                case DemodMode.rtty:
                    AudioMax = ActiveRx.UI_FilterBW / 2 + UI_RttyBfo;
                    break;
                case DemodMode.ecss:
                    // The larger of the two ECSS edges above the SSB filter start.
                    AudioMax = Math.Max(ActiveRx.UI_ECSSHighFilter, ActiveRx.UI_ECSSLowFilter) + ActiveRx.UI_SSBFilterStart;
                    break;
                default:
                    // The wide FM modes keep the receiver's audio filter.
                    EnableCheckFilter = false;
                    break;
            }

            if (AudioFormOpen)
            {
                AudioForm.SetAudioFilterLimits(AudioMin, AudioMax, DefaultFMAudioLP, EnableCheckFilter);
            }
            else if (EnableCheckFilter)
            {
                // The passband runs from DC up to the computed maximum.
                ActiveRx.UI_AudioFilterStart = 0;
                ActiveRx.UI_AudioFilterStop = AudioMax;
            }
        }

        /// <summary>
        /// The callbacks the AF and IF windows of this channel use, built on first use.
        /// </summary>
        private MainFormInterfaceClass GetAuxFormInterface()
        {
            if (AuxFormIntClass != null)
                return AuxFormIntClass;
            AuxFormIntClass = new MainFormInterfaceClass();
            AuxFormIntClass.manageKeyShortcut = ManageKeyShortcut;
            AuxFormIntClass.mainControlRecFuncLoopPlay = RecFuncLoopPlay;
            AuxFormIntClass.mainControlRecFuncStartRecording = RecFuncStartRecording;
            AuxFormIntClass.mainControlRecFuncPlayPause = RecFuncPlayPause;
            AuxFormIntClass.mainControlRecFuncStop = RecFuncStop;
            AuxFormIntClass.mainControlPlaybackShortcuts = PlaybackShortcuts;
            AuxFormIntClass.mainControlSelectVrxMuteToggle = ToggleMuteOfSelectedVrx;
            AuxFormIntClass.mainControlSelectVrx = CbSelectVrx;
            AuxFormIntClass.mainControlBtnVolCk = BtnVolCk;
            AuxFormIntClass.mainControlSetBarVolIncr = SetBarVolIncr;
            AuxFormIntClass.mainControlRestoreDefaultWindowsPositions = RestoreDefaultWindowsPositions;
            AuxFormIntClass.mainControlFreqSettingsListIncr = FreqSettingsListIncr;
            AuxFormIntClass.mainControlTuneWithMouseWheel = TuneWithMouseWheel;
            AuxFormIntClass.mainControlSetZoomEnabled = SetZoomEnabled;
            AuxFormIntClass.mainControlSetIfTuning = SetRxIfTuning;
            AuxFormIntClass.mainControlSetTuneFromIF = SetTuneFromIF;
            AuxFormIntClass.mainControlSetAudioFilter = SetAudioFilterFromAux;
            AuxFormIntClass.mainControlSetEcssFilter = SetEcssFilterFromAux;
            AuxFormIntClass.mainControlSetBwFilter = SetBwFilterFromAux;
            AuxFormIntClass.mainControlGetAudioFilterManual = GetAudioFilterManual;
            AuxFormIntClass.mainControlSetAudioFilterManual = SetAudioFilterManual;
            AuxFormIntClass.mainControlGetAFManFilter = GetAFManFilter;
            AuxFormIntClass.mainControlSetAFManFilter = SetAFManFilter;
            AuxFormIntClass.mainControlSetEcssParam = SetEcssParamFromAux;
            AuxFormIntClass.mainControlSetUISpectrumType = SetUISpectrumTypeFromAux;
            AuxFormIntClass.mainControlSetVolFromIF = SetVolFromIF;
            AuxFormIntClass.mainControlGetVolFromIF = GetVolFromIF;
            AuxFormIntClass.mainControlSetIFMkInfo = SetIFMkInfo;
            AuxFormIntClass.mainControlOpenGraphSetupForm = OpenGraphSetupForm;
            AuxFormIntClass.mainControlOpenColorSettings = OpenColorSettings;
            AuxFormIntClass.mainIsFDMOn = IsDemodRunning;
            AuxFormIntClass.mainControlAuxFormSaveIFPar = AuxFormSaveIFPar;
            AuxFormIntClass.mainControlAuxFormClosingRoutine = AuxFormClosingRoutine;
            AuxFormIntClass.mainControlAuxFormSetVisibleVar = AuxFormSetVisibleVar;
            return AuxFormIntClass;
        }

        /// <summary>
        /// Mouse wheel over an AF/IF window: one step of the active receiver per notch (120).
        /// </summary>
        private int TuneWithMouseWheel(int delta)
        {
            if (!TuningLocked)
            {
                int steps = delta / 120;
                if (steps != 0)
                {
                    long move = (long)steps * ActiveRx.FreqStep;
                    if (ActiveRx.LockToCF)
                    {
                        if (LoChangeEnable)
                            SetLoFreq(HwFlux, HwFlux.UI_LoFreq + move, true, true, false);
                    }
                    else
                    {
                        SetTuneFreq(ActiveRx, ActiveRx.UI_TuningFreq + move, true, true, false);
                    }
                    SetAllPlotStat();
                }
            }
            return 0;
        }

        private int SetZoomEnabled(bool val)
        {
            ZoomEnabled = val;
            return 0;
        }

        private int SetRxIfTuning(int RxId, bool val)
        {
            HwFlux.VRXVector[RxId].IFTuningEnabled = val;
            return 0;
        }

        /// <summary>
        /// Tuning from an IF window: its receiver becomes the active one first.
        /// </summary>
        private int SetTuneFromIF(int RecvId, long Freq)
        {
            VRX vrx = HwFlux.VRXVector[RecvId];
            if (VRXStatusVector[RecvId] != VRXButtonStatus.Selected)
            {
                BtnVRCk(RecvId);
            }
            ActiveRx = vrx;
            LoadRXGui(vrx, false, false);
            SetTuneFreq(ActiveRx, Freq, true, true, false);
            return 0;
        }

        /// <summary>
        /// Audio filter set in an AF/IF window; save_default also stores it for the mode.
        /// </summary>
        private int SetAudioFilterFromAux(int hp, int lp, bool save_default)
        {
            ActiveRx.UI_AudioFilterStart = hp;
            ActiveRx.UI_AudioFilterStop = lp;
            if (save_default)
            {
                ActiveRx.AudioHPFilterVector[ActiveRx.UI_DemodType] = hp;
                ActiveRx.AudioLPFilterVector[ActiveRx.UI_DemodType] = lp;
            }
            return 0;
        }

        private int SetEcssFilterFromAux(int RxIdx, int low, int high)
        {
            VRX rx = HwFlux.VRXVector[RxIdx];
            rx.UI_ECSSLowFilter = low;
            rx.UI_ECSSHighFilter = high;
            return 0;
        }

        /// <summary>
        /// Filter edges dragged in an IF window: the width becomes the receiver's bandwidth.
        /// </summary>
        private int SetBwFilterFromAux(int RxIdx, int start, int stop)
        {
            int bw = Math.Abs(stop - start);
            if (bw <= 0)
                return -1;
            VRX rx = HwFlux.VRXVector[RxIdx];
            if (rx == ActiveRx)
                SetNumBW(bw);
            else
                rx.UI_FilterBW = bw;
            return 0;
        }

        private bool GetAudioFilterManual()
        {
            return ActiveRx.AudioFilterManual;
        }

        private int SetAudioFilterManual(bool val)
        {
            ActiveRx.AudioFilterManual = val;
            return 0;
        }

        private bool GetAFManFilter()
        {
            return ActiveRx.AFManFilter;
        }

        private int SetAFManFilter(bool val)
        {
            ActiveRx.AFManFilter = val;
            return 0;
        }

        /// <summary>
        /// ECSS panel of an IF window: 0 = L, 1 = D, 2 = H, 3 = Wide, 4 = Narrow.
        /// </summary>
        private int SetEcssParamFromAux(int RxIdx, int control, bool value)
        {
            if (HwFlux.VRXVector[RxIdx] != ActiveRx || !value)
                return 0;
            switch (control)
            {
                case 0: chkEcssL.Checked = true; break;
                case 1: chkEcssD.Checked = true; break;
                case 2: chkEcssH.Checked = true; break;
                case 3: chkEcssWide.Checked = true; break;
                case 4: chkEcssNarrow.Checked = true; break;
            }
            return 0;
        }

        private int SetUISpectrumTypeFromAux(int RxIdx, int type)
        {
            HwFlux.VRXVector[RxIdx].UI_SpectrumType = type;
            return 0;
        }

        private int SetIFMkInfo(int RxIdx, MarkerIFInfoStruct MkInfo)
        {
            HwFlux.VRXVector[RxIdx].IFMkInfo = MkInfo;
            return 0;
        }

        private int IsDemodRunning()
        {
            return RunDemodulationThread ? 1 : 0;
        }

        /// <summary>
        /// Modes 0 and 1 store the layout of the audio window, mode 2 that of receiver RxIdx's IF
        /// window.
        /// </summary>
        private int AuxFormSaveIFPar(int RxIdx, int LocationX, int LocationY, int W, int H, int BarVal, int mode, double WfallMax, double WfallMin, bool IFShowAdvMeas, bool AuxSwapState)
        {
            if (mode == 0 || mode == 1)
            {
                AudioFormLocationX = LocationX;
                AudioFormLocationY = LocationY;
                AudioFormBarVal = BarVal;
                AudioFormW = W;
                AudioFormH = H;
                AudioFormWfallMax = WfallMax;
                AudioFormWfallMin = WfallMin;
            }
            if (mode == 2)
            {
                VRX rx = HwFlux.VRXVector[RxIdx];
                rx.DemodFormLocationX = LocationX;
                rx.DemodFormLocationY = LocationY;
                rx.DemodFormBarVal = BarVal;
                rx.DemodFormW = W;
                rx.DemodFormH = H;
                rx.DemodFormWfallMax = WfallMax;
                rx.DemodFormWfallMin = WfallMin;
                rx.IFShowAdvMeas = IFShowAdvMeas;
                rx.AuxSwapState = AuxSwapState;
            }
            if (mode == 3)
            {
                WAformLocationX = LocationX;
                WAformLocationY = LocationY;
                WAformW = W;
                WAformH = H;
            }
            return 0;
        }

        /// <summary>
        /// An AF/IF window closes: its layout is kept (not when reported at the minimised position
        /// -32000) and its open flag and button are reset.
        /// </summary>
        private int AuxFormClosingRoutine(int RxIdx, int LocationX, int LocationY, int W, int H, int BarVal, int mode, double WFallMax, double WFallMin, bool IFShowAdvMeas, bool AuxSwapState)
        {
            if (WindowState != FormWindowState.Minimized && LocationX != -32000 && LocationY != -32000)
            {
                AuxFormSaveIFPar(RxIdx, LocationX, LocationY, W, H, BarVal, mode, WFallMax, WFallMin, IFShowAdvMeas, AuxSwapState);
                if (mode == 0 || mode == 1)
                    AudioFormSwap = AuxSwapState;
            }
            if (mode == 0 || mode == 1)
            {
                AudioFormOpen = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnShowAF, "btnAfOff");
            }
            else if (mode == 2)
            {
                HwFlux.VRXVector[RxIdx].DemodFormOpen = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnShowIF, "btnIfOff");
            }
            return 0;
        }

        private int AuxFormSetVisibleVar(int mode, int RxIdx)
        {
            if (mode == 0 || mode == 1)
            {
                ShowAudioForm = false;
            }
            if (mode == 2)
            {
                HwFlux.VRXVector[RxIdx].ShowDemodForm = false;
            }
            return 0;
        }

        /// <summary>
        /// AF and IF windows of this channel back to the top-left corner of the screen the window
        /// is on, one below the other.
        /// </summary>
        private int RestoreDefaultWindowsPositions()
        {
            Point origin = Screen.FromControl(this).WorkingArea.Location;
            int y = origin.Y;
            AudioFormLocationX = origin.X;
            AudioFormLocationY = y;
            if (AudioFormOpen)
            {
                AudioForm.Location = new Point(origin.X, y);
                y += 30;
            }
            foreach (VRX rx in HwFlux.VRXVector)
            {
                rx.DemodFormLocationX = origin.X;
                rx.DemodFormLocationY = y;
                if (rx.DemodFormOpen)
                {
                    rx.DemodForm.Location = new Point(origin.X, y);
                    y += 30;
                }
            }
            return 0;
        }

        #endregion

        #region RDS, DRM and input windows

        /// <summary>
        /// A left click toggles the RDS window of the active receiver. The button image and the
        /// RdsActive flag follow it.
        /// </summary>
        private void OpenRDSFrom(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (!ActiveRx.RDSFormOpen)
            {
                ActiveRx.RDS = new RdsForm(RdsFormClosing, RdsChangeParam, ActiveRx.RdsLocationX, ActiveRx.RdsLocationY,
                    HwFlux.FluxIdx, ActiveRx.RxIdx, ActiveRx.ShowRdsPlot, plotter1.TuneLineColorVector[ActiveRx.RxIdx], ApplyVrxColorToRdsText);
                ActiveRx.RDSFormOpen = true;
                ActiveRx.UI_RdsActive = true;
                ControlBackgroundImg.SetGuiItemBackImage(btnRDS, "btnRdsOn");
                ActiveRx.RDS.Show();
                ActiveRx.RDS.TopMost = StayOnTopWinRdsDrm;
                return;
            }
            ActiveRx.RDS.Close();
            ActiveRx.UI_RdsActive = false;
            ActiveRx.RDSFormOpen = false;
            ControlBackgroundImg.SetGuiItemBackImage(btnRDS, "btnRdsOff");
        }

        private int RdsChangeParam(bool ShowPlot)
        {
            ActiveRx.ShowRdsPlot = ShowPlot;
            return 0;
        }

        /// <summary>
        /// Called by the RDS form as it closes, so the position and plot choice are kept for the
        /// next open.
        /// </summary>
        private int RdsFormClosing()
        {
            ActiveRx.RdsLocationX = ActiveRx.RDS.Location.X;
            ActiveRx.RdsLocationY = ActiveRx.RDS.Location.Y;
            ActiveRx.UI_RdsActive = false;
            ActiveRx.ShowRdsPlot = ActiveRx.RDS.ShowRdsPlot;
            ActiveRx.RDSFormOpen = false;
            ControlBackgroundImg.SetGuiItemBackImage(btnRDS, "btnRdsOff");
            return 0;
        }

        /// <summary>
        /// Hands the decoded RDS data of each receiver to its open RDS window.
        /// </summary>
        private void RefreshRdsInfo()
        {
            foreach (VRX vrx in HwFlux.VRXVector)
            {
                if (vrx.RDSFormOpen)
                {
                    vrx.RDS.SetRdsInfo(vrx.RdsInfoStr);
                }
            }
        }

        /// <summary>
        /// DRM decoder state of the active receiver: the stages that are locked (SYNC, FAC, SDC,
        /// MSC) next to the mode in the status bar, and the station label and text in the
        /// receiver's station window when it is open.
        /// </summary>
        private void RefreshDrmInfo()
        {
            DRMInfoStruct info;
            Management.GetDrmInfo(HwFlux.FluxIdx, ActiveRx.RxIdx, out info);
            string state = (info.SYNC ? " SYNC" : "") + (info.FAC ? " FAC" : "") + (info.SDC ? " SDC" : "") + (info.MSC ? " MSC" : "");
            lblMode.Text = comboMode.Text + state;
            if (ActiveRx.RDSFormOpen)
            {
                RDSInfoStruct station = ActiveRx.RdsInfoStr;
                station.PS = info.DrmLabel ?? "";
                station.RadioText = info.DrmText ?? "";
                ActiveRx.RdsInfoStr = station;
                ActiveRx.RDS.SetRdsInfo(station);
            }
        }

        /// <summary>
        /// The advanced tuning box (double click on the frequency): only one exists at a time, a
        /// second request brings it to the front.
        /// </summary>
        private void OpenInputBox(FreqUnits freq_unit, string param_value, Func<FreqUnits, string, int, bool> EnterFunction)
        {
            if (!InputBoxOpen)
            {
                InputBox = new InputBoxForm(InputBoxLocationX, InputBoxLocationY,
                    freq_unit, param_value,
                    EnterFunction,
                    ActiveRx.UI_TuningFreq, SetActiveRxTuneFreq, GetFreq,
                    InputBoxCloseRoutine, lblFtune.ForeColor, "Advanced Tuning", ManageKeyShortcut,
                    InputBoxTuneMode, InputBoxReducedMode);
                InputBoxOpen = true;
                InputBox.Show();
                InputBox.TopMost = StayOnTopWinOther;
            }
            else
            {
                if (InputBox.WindowState == FormWindowState.Minimized)
                    InputBox.WindowState = FormWindowState.Normal;
                InputBox.Activate();
            }
        }

        /// <summary>
        /// The close callback keeps the box's position, tuning mode and size for the next open.
        /// </summary>
        private int InputBoxCloseRoutine()
        {
            InputBoxLocationX = InputBox.Location.X;
            InputBoxLocationY = InputBox.Location.Y;
            InputBoxTuneMode = InputBox.TuneFreqMode;
            InputBoxReducedMode = InputBox.sizeReduced;
            InputBoxOpen = false;
            return 0;
        }

        /// <summary>
        /// Back button of the input box: tunes the active receiver.
        /// </summary>
        private int SetActiveRxTuneFreq(long freq)
        {
            SetFreqFromClickCb(freq, "");
            return 0;
        }

        private long GetFreq()
        {
            return ActiveRx.UI_TuningFreq;
        }

        #endregion

        #region Attenuators, preselector and the FDM-S3 down-converter

        /// <summary>
        /// The step attenuator of the FDM-DUOr and of the FDM-S3 (comboAttDUOrS3: 0, 10, 20, 30
        /// dB); CheckSettings sends it. Also used to give the S3 its own attenuator back when the
        /// down-converter is left.
        /// </summary>
        private void SetAttenuation2()
        {
            int idx = comboAttDUOrS3.SelectedIndex;
            if (idx < 0)
                return;
            if (DeviceName == "FDM-DUOr")
                UI_AttDUOrr = idx;
            else if (DeviceName == "FDM-S3")
                UI_AttS3 = idx;
        }

        /// <summary>
        /// The orange "Presel Bypass" flag shows while the preselector is bypassed (by the user or,
        /// on an FDM-S2 with the Y9 board, below 30 MHz).
        /// </summary>
        private void SetLblPresel()
        {
            if (lblPresel.Visible != ForcePreselBypass)
                lblPresel.Visible = ForcePreselBypass;
        }

        /// <summary>
        /// Preamp/bypass/attenuator code of the down-converter module for an entry of comboS3DCM
        /// (Preamp 2, Preamp 1, Bypass, ATT 5 dB, ATT 10 dB, ATT 16 dB): the module takes them in
        /// this order. An index the combo does not hold gives the bypass.
        /// </summary>
        private byte S3DCM_GetPbaValFromComboIdx(int idx)
        {
            if (idx < 0 || idx > S3DCM_PBA_ATT16)
                return S3DCM_PBA_BYPASS;
            return (byte)idx;
        }

        /// <summary>
        /// The S3's own attenuator (comboAttDUOrS3 index) while the down-converter is in use: the
        /// module in front sets the gain, so the S3 attenuator stays at 0 dB; an index the combo
        /// does not hold leaves the user's attenuator.
        /// </summary>
        private int S3DCM_GetAttValFromComboIdx(int idx)
        {
            if (idx < 0 || idx > S3DCM_PBA_ATT16)
                return Math.Max(comboAttDUOrS3.SelectedIndex, 0);
            return 0;
        }

        /// <summary>
        /// Text of a down-converter library return code, for the log.
        /// </summary>
        private string S3DCM_GetCodeDescription(byte code)
        {
            switch (code)
            {
                case 0:
                    return "(retCode:0 OK)";
                case 1:
                    return "(retCode:1 request refused by the module)";
                default:
                    return string.Format("(retCode:{0} unknown error)", code);
            }
        }

        private byte EVRIVEX_S3DCM_SetFreq(byte channel, uint freq, uint rounding, ref uint outFreq, ref byte swapIQ)
        {
            return S3DCM.S3DcmModule.SetFreq(channel, freq, rounding, ref outFreq, ref swapIQ);
        }

        private byte EVRIVEX_S3DCM_SetPreBypAtt(byte pba)
        {
            return S3DCM.S3DcmModule.SetPreBypAtt(pba);
        }

        private byte EVRIVEX_S3DCM_SetBias(byte enable)
        {
            return S3DCM.S3DcmModule.SetBias(enable);
        }

        #endregion

        #region Service panel

        /// <summary>
        /// The level offsets that apply at the LO frequency are the ones that can be edited: on the
        /// FDM-S3 the VHF ones (and the down-converter's) at and above 54 MHz, the HF ones below;
        /// the other receivers have only the HF path.
        /// </summary>
        private void ChangePanServiceComponents(long LoFreq)
        {
            bool vhf = (DeviceName == "FDM-S3") && (LoFreq >= (long)FreqBands_S3.VHFBandlowLimit);
            bool dcm = vhf && S3DcmProp.Config_Enabled;

            numAttOffset.Enabled = !vhf;
            numAttOffset2.Enabled = !vhf;
            numPreOffset.Enabled = !vhf;
            numLP30Offset.Enabled = !vhf;
            numSwOffset.Enabled = !vhf;
            numFmFilOffset.Enabled = !vhf;

            numAttVhfOffset.Enabled = vhf;
            numAtt2VhfOffset.Enabled = vhf;
            numPre2VhfOffset.Enabled = vhf;
            numDcmOffset.Enabled = dcm;
        }

        /// <summary>
        /// Reads the serial number stored in the receiver's EEPROM into the service panel (from
        /// the data loop).
        /// </summary>
        private void ExeRdSN()
        {
            string sn = "";
            if (Management.CmdReadSerialNumber(ref sn) >= 0)
            {
                UI_SerialNumberStr = sn;
                SetTextBoxCb(txtSN, sn);
            }
        }

        /// <summary>
        /// Shows the hardware version just read (UI_HWverStr) in the service panel; from another
        /// thread it re-enters itself on the UI thread.
        /// </summary>
        private void UpdateTxtHWver()
        {
            if (txtHWver.InvokeRequired)
            {
                UpdateTxtHWverCb d = new UpdateTxtHWverCb(UpdateTxtHWver);
                try
                {
                    this.Invoke(d, new object[] { });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                txtHWver.Text = UI_HWverStr;
            }
        }

        /// <summary>
        /// The clock source of the FDM-S3 GPS-DO (S3Gps_StateStr) in the colour of its PPS state.
        /// </summary>
        private void UpdateS3GpsState(Color color)
        {
            if (lblS3GpsState.InvokeRequired)
            {
                UpdateS3GpsStateCb d = new UpdateS3GpsStateCb(UpdateS3GpsState);
                try
                {
                    this.Invoke(d, new object[] { color });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                lblS3GpsState.Text = S3Gps_StateStr;
                lblS3GpsState.ForeColor = color;
                lblS3GpsState.Visible = true;
            }
        }

        private void SetTextBoxCb(TextBox box, string text)
        {
            if (box.InvokeRequired)
            {
                try
                {
                    this.Invoke(new Action<TextBox, string>(SetTextBoxCb), new object[] { box, text });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                box.Text = text;
            }
        }

        #endregion

        #region FDM-DUO

        /// <summary>
        /// Passing true queries the radio before the comparison is made; with false only the last
        /// read tune state is compared. When the radio changes tune mode itself, the window and the
        /// read loop follow it.
        /// </summary>
        private void SyncFdmDuo(bool enableHwCommand)
        {
            if (enableHwCommand)
            {
                Management.CmdCATGetGeneralInfo(FDMDUO, 0);
            }
            if (FDMDUO.HW_TuneMode[0] != HwFlux.TuneModeReading)
            {
                HwFlux.TuneModeReading = FDMDUO.HW_TuneMode[0];
                HwFlux.TuneModeReadEnabled = FDMDUO.HW_TuneMode[0];
                FDMDUO.UI_TuneMode[0] = FDMDUO.HW_TuneMode[0];
                if (AdvTxOpen)
                {
                    if (!EnableAdvTxFormNew)
                    {
                        AdvTx.SetTuneModeUICb(FDMDUO.HW_TuneMode[0]);
                        AdvTx.EnableAdvBtnTune(true);
                    }
                    else
                    {
                        AdvTxNew.SetTuneModeUICb(FDMDUO.HW_TuneMode[0]);
                        AdvTxNew.EnableAdvBtnTune(true);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the receive settings of the radio (volumes and AGC) into both the UI_ and HW_
        /// copies, so CheckSettings sends nothing back.
        /// </summary>
        private void GetDuoRxStatus()
        {
            int val = 0;
            if (Management.CmdFDMDuoReadVolume(ref val) == 0)
            {
                FDMDUO.UI_FDMDuoVolume = val;
                FDMDUO.HW_FDMDuoVolume = val;
            }
            if (Management.CmdFDMDuoReadVolumeAux(ref val) == 0)
            {
                FDMDUO.UI_FDMDuoVolumeAux = val;
                FDMDUO.HW_FDMDuoVolumeAux = val;
            }

            // AGC: on (status 0, with its gain) or off, then the off setting: 0 disabled (status
            // 1), 1 manual (2), 2 default (3); as CheckSettings sends them.
            int mode = -1;
            if (Management.CmdFDMDuoReadAgcMode(ref mode) == 0 && mode >= 0)
            {
                int setting = 0;
                if (Management.CmdFDMDuoReadAgcSettings(mode, ref setting) == 0)
                {
                    if (mode == 1)
                    {
                        FDMDUO.UI_FDMDuoAGCStatus = 0;
                        FDMDUO.UI_FDMDuoAGCGain = setting;
                    }
                    else
                    {
                        FDMDUO.UI_FDMDuoAGCStatus = Math.Min(Math.Max(setting, 0), 2) + 1;
                    }
                    FDMDUO.HW_FDMDuoAGCStatus = FDMDUO.UI_FDMDuoAGCStatus;
                    FDMDUO.HW_FDMDuoAGCGain = FDMDUO.UI_FDMDuoAGCGain;
                }
            }
        }

        /// <summary>
        /// Reads the receive settings and the transmit ones (power, compressor, band width,
        /// microphone gain, CW speed and delay, antenna) of the transceiver.
        /// </summary>
        private void GetDuoTxStatus()
        {
            GetDuoRxStatus();

            int val = 0;
            if (Management.CmdFDMDuoReadTxPower(ref val) == 0)
            {
                FDMDUO.UI_FDMDuoTXPower = val;
                FDMDUO.HW_FDMDuoTXPower = val;
            }
            if (Management.CmdFDMDuoReadTxCompGain(ref val) == 0)
            {
                FDMDUO.UI_FDMDuoTxCompGain = val;
                FDMDUO.HW_FDMDuoTxCompGain = val;
            }
            if (Management.CmdFDMDuoReadTxBandwith(ref val) == 0)
            {
                FDMDUO.UI_FDMDuoTXBand = val;
                FDMDUO.HW_FDMDuoTXBand = val;
            }
            if (Management.CmdFDMDuoReadTxMICgain(ref val) == 0)
            {
                FDMDUO.UI_FDMDuoGainMic = val;
                FDMDUO.HW_FDMDuoGainMic = val;
            }
            int rxSpeed = 0;
            int txSpeed = 0;
            if (Management.CmdFDMDuoReadCWSpeed(ref rxSpeed, ref txSpeed) == 0)
            {
                FDMDUO.HW_FDMDuoSpeedRxCW = rxSpeed;
                FDMDUO.UI_FDMDuoSpeedTxCW = txSpeed;
                FDMDUO.HW_FDMDuoSpeedTxCW = txSpeed;
            }
            if (Management.CmdFDMDuoReadCWdelay(ref val) == 0)
            {
                FDMDUO.UI_FDMDuoDelayCW = val;
                FDMDUO.HW_FDMDuoDelayCW = val;
            }
            Management.GetFDMDuoAntennaSelection(FDMDUO);
        }

        /// <summary>
        /// Copies the CW memory messages stored in the radio into the PC edit areas.
        /// </summary>
        private void GetCWMessage()
        {
            string[] messages = null;
            if (Management.CmdFDMDuoReadCWmsg(ref messages) == 0 && messages != null)
            {
                for (int i = 0; i < FDMDUO.CWMessage.Length && i < messages.Length; i++)
                {
                    FDMDUO.CWMessage[i] = messages[i] ?? "";
                }
            }
        }

        /// <summary>
        /// The DUO sync window starts the frequency calibration; CheckSettings runs it on its next
        /// pass.
        /// </summary>
        private int StartFdmDuoFreqAlign()
        {
            UI_StartDuoFreqAutoCal = true;
            return 0;
        }

        #endregion

        #region CPU load, web plot and marker log

        /// <summary>
        /// CPU use of this program and of the whole machine, with the UTC and local time, on the
        /// UTC panel. The program's share is its processor time since the last call over the
        /// elapsed time of all processors.
        /// </summary>
        private void GetCpuLoad()
        {
            DateTime now = DateTime.Now;
            double elapsedMs = (now - CpuLoadLastTime).TotalMilliseconds;
            if (elapsedMs < 1000)
                return;
            TimeSpan cpu = Process.GetCurrentProcess().TotalProcessorTime;
            if (CpuLoadLastTime != DateTime.MinValue)
            {
                double procLoad = 100.0 * (cpu - CpuLoadLastProcTime).TotalMilliseconds / (elapsedMs * Environment.ProcessorCount);
                lblProcCpuUsage.Text = procLoad.ToString("0") + "%";
                if (TotalCpuCounter == null && !TotalCpuCounterFailed)
                {
                    try
                    {
                        TotalCpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
                    }
                    catch (Exception)
                    {
                        TotalCpuCounterFailed = true;
                    }
                }
                if (TotalCpuCounter != null)
                {
                    try
                    {
                        lblTotalCPU.Text = TotalCpuCounter.NextValue().ToString("0") + "%";
                    }
                    catch (Exception)
                    {
                        lblTotalCPU.Text = "--";
                    }
                }
                else
                {
                    lblTotalCPU.Text = "--";
                }
            }
            CpuLoadLastTime = now;
            CpuLoadLastProcTime = cpu;
            lblUTC.Text = DateTime.UtcNow.ToString("HH:mm dd/MM/yyyy");
            lblLocalTime.Text = now.ToString("HH:mm dd/MM/yyyy");
        }

        /// <summary>
        /// Copies the visible plot state into the off-screen plotter and renders it to
        /// {PlotWebPath}\plot.png (written as plot1.png first, then copied over).
        /// </summary>
        private void GeneratePlotPng()
        {
            if (string.IsNullOrWhiteSpace(PlotWebPath) || plotterWeb == null)
                return;
            using (Bitmap bitmap = new Bitmap(PlotWebWidth, PlotWebHeight))
            {
                plotterWeb.Size = new Size(PlotWebWidth, PlotWebHeight);
                plotterWeb.YStart = plotter1.YStart;
                plotterWeb.YStop = plotter1.YStop;
                plotterWeb.StartFreq = plotter1.StartFreq;
                plotterWeb.StopFreq = plotter1.StopFreq;
                plotterWeb.Trace1Length = plotter1.Trace1Length;
                plotterWeb.XStart = plotter1.XStart;
                plotterWeb.XStop = plotter1.XStop;
                plotterWeb.Xdata1 = plotter1.Xdata1;
                plotterWeb.Ydata1 = plotter1.Ydata1;
                plotterWeb.YdataMH = plotter1.YdataMH;
                for (int i = 0; i < plotter1.DisplayTuningLineRx.Length; i++)
                {
                    plotterWeb.DisplayTuningLineRx[i] = plotter1.DisplayTuningLineRx[i];
                    plotterWeb.TuningRx[i] = plotter1.TuningRx[i];
                    plotterWeb.StartTuning1Rx[i] = plotter1.StartTuning1Rx[i];
                    plotterWeb.StartTuning2Rx[i] = plotter1.StartTuning2Rx[i];
                    plotterWeb.StopTuning1Rx[i] = plotter1.StopTuning1Rx[i];
                    plotterWeb.StopTuning2Rx[i] = plotter1.StopTuning2Rx[i];
                }
                plotterWeb.DrawPlot();
                plotterWeb.DrawToBitmap(bitmap, plotterWeb.ClientRectangle);
                string tmpFile = string.Format("{0}\\plot1.png", PlotWebPath);
                string plotFile = string.Format("{0}\\plot.png", PlotWebPath);
                // Through a FileStream, so the path is mapped as every other file path is.
                using (FileStream png = File.Create(tmpFile))
                {
                    bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                }
                File.Copy(tmpFile, plotFile, true);
            }
        }

        /// <summary>
        /// Marker 1's frequency and level go to the marker log (at most one line per the
        /// logger's interval); during playback the time is the recording's.
        /// </summary>
        private void AddMkLog()
        {
            if (MkLogger == null || !plotter1.Mk1Enabled)
                return;
            double[] data = MaxHoldActive ? plotter1.YdataMH : plotter1.Ydata1;
            if (data == null || HwFlux.Mk1Index < 0 || HwFlux.Mk1Index >= data.Length)
                return;
            DateTime time = ((DllRecPlayStatus == 2) || (DllRecPlayStatus == 3)) ? PlayDate : DateTime.Now;
            MkLogger.AddLog(time, (long)HwFlux.Mk1Freq, (float)data[HwFlux.Mk1Index]);
        }

        #endregion

        #region TMate and TMate2 knobs (device libraries, stubs/TMate)

        private int OpenConnection()
        {
            return TMate.TMateDevice.OpenConnection();
        }

        private int CloseConnection()
        {
            return TMate.TMateDevice.CloseConnection();
        }

        private int ReadValue(ref int encoder, ref int keys)
        {
            return TMate.TMateDevice.ReadValue(ref encoder, ref keys);
        }

        private int SetLed(int status)
        {
            return TMate.TMateDevice.SetLed(status);
        }

        /// <summary>
        /// Opens the knobs in use (active in the settings and found at the settings read) and
        /// reads them every 50 ms on a thread of their own until the window closes.
        /// </summary>
        private void StartTMateThread()
        {
            if (TMateActive && TMateConnected && !TMateConnectionOpen)
                TMateOpen();
            if (TMate2Active && TMate2Connected && !TMate2ConnectionOpen)
                TMate2Open();
            if ((!TMateConnectionOpen && !TMate2ConnectionOpen) || (TMateThread != null && TMateThread.IsAlive))
                return;
            RunTMateThread = true;
            TMateThread = new System.Threading.Thread(TMateLoop);
            TMateThread.IsBackground = true;
            TMateThread.Start();
        }

        /// <summary>
        /// TMate: the knob tunes, the keys are decoded. TMate2: the main knob tunes, knob 2 works
        /// on the knob-1 function the keys select (volume, NR, NB, AN), knob 3 on the filter, and
        /// the keys are decoded; its LCD is refreshed by the timer routine.
        /// </summary>
        private void TMateLoop()
        {
            while (RunTMateThread)
            {
                int enc1 = 0, enc2 = 0, enc3 = 0, keys = 0;
                if (TMateConnectionOpen && TMateRead(ref enc1, ref keys) >= 0)
                {
                    if (enc1 != 0)
                        TMateKnobEvent(enc1);
                    TMateKeyStatusDecode(keys);
                }
                if (TMate2ConnectionOpen && TMate2Read(ref enc1, ref enc2, ref enc3, ref keys) == 0)
                {
                    TMateEnc1Rd = enc1;
                    if (enc1 != 0)
                        TMate2KnobEvent();
                    if (enc2 != 0)
                    {
                        TMate2LastEncoderEventTime = DateTime.Now;
                        switch (Tmate2Enc1FunctionId)
                        {
                            case 0: SetVolCb(enc2); break;
                            case 2: SetBarNrCb(enc2); break;
                            case 3: SetBarNbCb(enc2); break;
                            case 4: SetBarAnCb(enc2); break;
                        }
                    }
                    if (enc3 != 0)
                        Tmate2Enc2Function(enc3);
                    TMate2KeyStatusDecode(keys);
                }
                System.Threading.Thread.Sleep(50);
            }
        }

        private int TMate2OpenConnection()
        {
            return TMate.TMate2Device.TMate2OpenConnection();
        }

        private int TMate2CloseConnection()
        {
            return TMate.TMate2Device.TMate2CloseConnection();
        }

        private int TMate2ReadValue(ref int encoder1, ref int encoder2, ref int encoder3, ref int keys)
        {
            return TMate.TMate2Device.TMate2ReadValue(ref encoder1, ref encoder2, ref encoder3, ref keys);
        }

        private int TMate2SetLcd(byte[] lcd)
        {
            return TMate.TMate2Device.TMate2SetLcd(lcd);
        }

        private int TMate2SetSegment(byte[] lcd, int segment, byte status)
        {
            return TMate.TMate2Device.TMate2SetSegment(lcd, segment, status);
        }

        private int TMate2WriteNumberOnMainDisplay(byte[] lcd, int value)
        {
            return TMate.TMate2Device.TMate2WriteNumberOnMainDisplay(lcd, value);
        }

        private int TMate2WriteNumberOnSmeterDisplay(byte[] lcd, int value)
        {
            return TMate.TMate2Device.TMate2WriteNumberOnSmeterDisplay(lcd, value);
        }

        #endregion

        #region Recorder and player

        /// <summary>
        /// Plays PlayFileName: the live loop stops (unless the caller has stopped it, StopLoop
        /// false), the library is asked to play the file ([int length][serialized name], as for
        /// CmdCutFile) and the loop restarts on the file (offline data). With PlayAudioMode the
        /// plot shows the audio range (0-24 kHz) instead of the recorded spectrum.
        /// </summary>
        private void PlayFile(bool StopLoop, bool PlayAudioMode)
        {
            if (string.IsNullOrEmpty(PlayFileName))
                return;
            if (StopLoop)
                StopDemodThread();

            int result = Management.CmdStartPlayRec(SerializeFileName(PlayFileName));
            if (result < 0)
            {
                MessageBox.Show("The file cannot be played!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Back to the live receiver.
                StartDemodThread(false);
                return;
            }
            // The file's receiver settings are applied once its header is read (TimerRoutine).
            ApplyFileSettings = true;
            EnableLoChange(false);
            // The position bar and the markers act on the played file only.
            colorSlider1.Enabled = btnA.Enabled = btnB.Enabled = true;
            StartDemodThread(true);
            if (PlayAudioMode)
                SetStartStopPlot(0, true);
        }

        /// <summary>
        /// Ends recording or playback. SendStop asks the library to stop (the user's stop);
        /// without it the library has already stopped (end of file, scheduled stop). A played
        /// file gives the receiver back to the live loop.
        /// </summary>
        private void StopREC_PLAY(bool SendStop)
        {
            byte status = DllRecPlayStatus;
            if (SendStop)
            {
                byte[] data;
                Management.CmdStopRec(out data);
            }
            if (ForceOfflineFlg || (status == 2) || (status == 3))
            {
                // Playback ran on the file: the loop restarts on the device.
                StopDemodThread();
                StartDemodThread(false);
            }
            EnableLoChange(true);
            colorSlider1.Enabled = btnA.Enabled = btnB.Enabled = false;
            bScheduledRecordingStarted = false;
            if (IsSchedRecordingLogEnabled())
            {
                RecordingLogString = string.Format("StopREC_PLAY(SendStop {0}), DllRecPlayStatus was {1}", SendStop, status);
                tsRec.FillTimeStampList(RecordingLogString);
            }
        }

        /// <summary>
        /// The offline DRM limit is reached: playback stops and the first receiver leaves DRM
        /// (AM). The time used is kept, so DRM stays limited for the rest of the session.
        /// </summary>
        private void StopDrmPlay()
        {
            Management.CmdStopDrmPlay();
            LoopABActive = false;
            StopREC_PLAY(false);
            VRX rx = HwFlux.VRXVector[0];
            if (rx.UI_DemodType == (int)DemodMode.drm)
            {
                if (rx == ActiveRx)
                    comboMode.Text = Management.GetNameFromModeId((int)DemodMode.am);
                else
                    rx.UI_DemodType = (int)DemodMode.am;
            }
        }

        /// <summary>
        /// Moves the played file to a position in percent of its length.
        /// </summary>
        private void SetFilePosition(uint percent)
        {
            if (percent > 100)
                percent = 100;
            if (FileDuration_ms > 0)
                Management.CmdSetPlayPos(FileDuration_ms, percent);
        }

        /// <summary>
        /// Applies the header of the played file (PlayFileData, read by GetPlayRecStatus): the
        /// sample rate and displayed band of an I/Q file, its LO and tuning (when the file changed
        /// or ForceSettings), and with ForceSettings also its mode and bandwidth. ShowErrors
        /// reports a file the player refused (GetPlayRecStatus reports it already).
        /// </summary>
        private void ApplyPlayFileSettings(bool ForceSettings, bool ShowErrors)
        {
            if (PlayFileData == null)
                return;
            // Layout: status (1), sample rate (4), duration (4), date (8 x 2), reserved (16), LO
            // (4), ADC rate (4), PPM (4), displayed band (4), demod freq (4), 16 + 96 reserved,
            // last Fs offset (4), carrier offset (4), receiver band (4), demod mode (2), 6 more,
            // N_REMOTE_SPECTRUM_PARAMS_MAX reserved, recording mode (1), recording status (1).
            int ptr = 0;
            sbyte FilePlayStatus = (sbyte)PlayFileData[ptr];
            if (FilePlayStatus != 0)
            {
                if (ShowErrors && FilePlayStatus == -1)
                    MessageBox.Show("The file cannot be played!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (ShowErrors && FilePlayStatus == -2)
                    MessageBox.Show("The file cannot be found!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ptr += 1;
            uint SR_dec = BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
            ptr += 4;       // duration
            ptr += 16;      // date and time
            ptr += 16;
            uint dLO_Frequency = BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
            uint SR_Frequency = BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
            ptr += 4;       // PPM offset
            uint FilterBandwidth = BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
            // A band of zero would become the display span.
            if (FilterBandwidth == 0) FilterBandwidth = 100;
            ptr += 4;       // demod frequency
            ptr += 16;
            ptr += 96;
            ptr += 4;       // last Fs offset
            int Last_Carr_Offset = BitConverter.ToInt32(PlayFileData, ptr); ptr += 4;
            uint RxFilterBandwidth = BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
            ushort Demod_Mode = BitConverter.ToUInt16(PlayFileData, ptr); ptr += 2;
            ptr += 6;       // radio model, band error, LO and reference locks
            ptr += N_REMOTE_SPECTRUM_PARAMS_MAX;
            FileRecordingMode = PlayFileData[ptr]; ptr += 1;
            byte FileRecordingStatus = PlayFileData[ptr];
            // Bit 0 dropped, the rest is the file type: 0 I/Q, 1 audio.
            RecordedFileType = FileRecordingStatus >> 1;

            if (RecordedFileType != 0)
                return;

            int wbfm = (int)DemodMode.wbfm;
            int wbfm_p = (int)DemodMode.wbfm_p;
            ADC_SampligFrequency = (int)SR_Frequency;
            if (SR_dec != SampligFrequency || DisplSpectrumBW != (int)FilterBandwidth)
            {
                SampligFrequency = (int)SR_dec;
                // Switching between WB FM and WB FM+ makes the mode block below run.
                if (Demod_Mode == wbfm)
                {
                    if (ActiveRx.UI_DemodType == wbfm_p)
                        ForceSettings = true;
                    // Up to 192 kHz WB FM is locked to the centre.
                    if (SampligFrequency <= 192000)
                    {
                        SetchkFreqLock(true);
                        chkFreqLock.Enabled = false;
                    }
                    else chkFreqLock.Enabled = true;
                }
                if (Demod_Mode == wbfm_p)
                {
                    if (ActiveRx.UI_DemodType == wbfm)
                        ForceSettings = true;
                    if (SampligFrequency <= 384000)
                    {
                        SetchkFreqLock(true);
                        chkFreqLock.Enabled = false;
                    }
                    else chkFreqLock.Enabled = true;
                }
                InitPlotFreqScale(SampligFrequency);
                DisplSpectrumBW = (int)FilterBandwidth;
                InitBar1(false);
                InitBar2(false);
                InitBar3();
                ResetZoom();
            }

            // The LO and tuning are applied when the file's LO differs from the last one played,
            // or always with ForceSettings. The tuning is the LO plus the recorded carrier offset.
            if ((PlayFileLO != (int)dLO_Frequency) || ForceSettings)
            {
                PlayFileLO = (int)dLO_Frequency;
                SetLoFreq(HwFlux, PlayFileLO, true, true, false);
                if (Last_Carr_Offset != 0)
                    SetTuneFreq(ActiveRx, PlayFileLO + Last_Carr_Offset, true, true, false);
            }
            if (ForceSettings && Demod_Mode < Management.ModeNameVector.Length)
            {
                comboMode.Text = Management.GetNameFromModeId(Demod_Mode);
                if (RxFilterBandwidth != 0)
                    SetNumBW(RxFilterBandwidth);

                if (Demod_Mode == wbfm_p || Demod_Mode == wbfm)
                {
                    // The mode's default band is applied first, then the recorded one.
                    ComboModeChangeIdx();
                    SetNumBW(FilterBandwidth);

                    for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                    {
                        VRX Rx = HwFlux.VRXVector[i];
                        bool match = false;
                        if (Rx.UI_DemodType == wbfm_p && SampligFrequency <= 192000)
                        {
                            Rx.UI_DemodType = wbfm;
                            Rx.BwDefaultVector[Rx.UI_DemodType] = DisplSpectrumBW;
                            CalcBw(i, false);
                        }
                        if (Rx.UI_DemodType == wbfm && SampligFrequency > 192000)
                        {
                            Rx.UI_DemodType = wbfm_p;
                            Rx.BwDefaultVector[Rx.UI_DemodType] = 300000;
                            CalcBw(i, false);
                        }
                        long NewRxFreqVal = CalcDeltaFreq(Rx.UI_TuningFreq, Rx.UI_DemodType, Rx.UI_ECSSType, Rx.UI_FilterBW, ref match);
                        if (NewRxFreqVal > MaxFreq) NewRxFreqVal = MaxFreq;
                        if (NewRxFreqVal < MinFreq) NewRxFreqVal = MinFreq;
                        Rx.UI_TuningFreq = NewRxFreqVal;
                        Rx.UI_DeltaFreq = (int)(NewRxFreqVal - HwFlux.UI_LoFreq);
                    }
                }
            }
        }

        /// <summary>
        /// Gives a receiver the default bandwidth of its mode, at most the displayed span; the box
        /// shows it when the receiver is the active one and UpdateGui is set.
        /// </summary>
        private void CalcBw(int RxIdx, bool UpdateGui)
        {
            VRX rx = HwFlux.VRXVector[RxIdx];
            int bw = rx.BwDefaultVector[rx.UI_DemodType];
            if (DisplSpectrumBW > 0 && bw > DisplSpectrumBW)
                bw = DisplSpectrumBW;
            rx.UI_FilterBW = bw;
            rx.UI_ECSSHighFilter = bw;
            rx.UI_ECSSLowFilter = bw;
            if (UpdateGui && rx == ActiveRx)
            {
                SaveAudioFilterDefaultFlag = false;
                SetNumBW(bw);
                SaveAudioFilterDefaultFlag = true;
            }
        }

        /// <summary>
        /// Starts recording to file_name (CheckDiskSpaceForRec has set the file size and count):
        /// the library gets the size limits ([uint size MiB][uint file count]), then the receiver
        /// data it writes into the file header ([uint LO][uint converter shift][uint displayed
        /// band][int carrier offset][uint receiver band][ushort mode][byte recording mode: 0
        /// standard, 1 down-converter, 2 transverter]), then the start request ([byte type: 0 I/Q,
        /// 1 audio][int receiver][int length][serialized name]).
        /// </summary>
        private void StartRecordingCB(string file_name)
        {
            if (DisableAllRecordings || string.IsNullOrEmpty(file_name))
                return;
            try
            {
                string dir = Path.GetDirectoryName(file_name);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Recording folder error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            uint fileSize = (MaxRecFileSize > 0) ? MaxRecFileSize : DefaultMaxRecFileSize;
            uint fileCount = (MaxRecFileCount > 0) ? MaxRecFileCount : DefaultMaxRecFileCount;
            byte[] sizeData = new byte[8];
            Array.Copy(BitConverter.GetBytes(fileSize), 0, sizeData, 0, 4);
            Array.Copy(BitConverter.GetBytes(fileCount), 0, sizeData, 4, 4);
            if (Management.SetFileRecordingMaxSize(sizeData) < 0)
                return;

            byte recMode = 0;
            uint extFreq = 0;
            if (DwConvProp.DwConvMode || (DwConvProp.DwConvModeFreqDefault && UseConfigTable))
            {
                recMode = 1;
                extFreq = (uint)DwConvProp.DwConvFreqShift;
            }
            if (TransvProp.TransvMode)
            {
                recMode = 2;
                extFreq = (uint)TransvProp.TransvFreqShift;
            }
            byte[] header = new byte[4 + 4 + 4 + 4 + 4 + 2 + 1];
            int ptr = 0;
            ptr = PutBytes(header, ptr, BitConverter.GetBytes((uint)HwFlux.UI_LoFreq));
            ptr = PutBytes(header, ptr, BitConverter.GetBytes(extFreq));
            ptr = PutBytes(header, ptr, BitConverter.GetBytes((uint)DisplSpectrumBW));
            ptr = PutBytes(header, ptr, BitConverter.GetBytes((int)(ActiveRx.UI_TuningFreq - HwFlux.UI_LoFreq)));
            ptr = PutBytes(header, ptr, BitConverter.GetBytes((uint)ActiveRx.UI_FilterBW));
            ptr = PutBytes(header, ptr, BitConverter.GetBytes((ushort)ActiveRx.UI_DemodType));
            header[ptr] = recMode;
            if (Management.SetFileRecordingHeader(header) < 0)
                return;

            byte[] name = SerializeFileName(file_name);
            byte[] start = new byte[1 + 4 + name.Length];
            start[0] = (byte)RecordingMode;
            PutBytes(start, 1, BitConverter.GetBytes(ActiveRx.RxIdx));
            Array.Copy(name, 0, start, 5, name.Length);
            if (Management.StartRecording(start) < 0)
                return;

            DefaultRecFnameInUse = file_name;
            if (IsSchedRecordingLogEnabled())
            {
                RecordingLogString = "StartRecordingCB(" + file_name + ")";
                tsRec.FillTimeStampList(RecordingLogString);
            }
        }

        /// <summary>
        /// The scheduled recording (CurrentRec): at its start the receiver takes the schedule's
        /// LO, tuning and mode and recording starts; at its stop recording stops. A daily schedule
        /// then waits for the next day, a single one ends. A start missed by its whole span is
        /// skipped.
        /// </summary>
        private void CheckRecProc()
        {
            DateTime now = DateTime.UtcNow;
            if (CheckRecProcStatus == CheckRecStatus.WAIT_START && DllRecPlayStatus == 0 && CurrentRec.IsMoreOrEqualThanUtcStartDate(now))
            {
                if (CurrentRec.IsLessThanUtcStopDate(now))
                {
                    SetLoFreq(HwFlux, CurrentRec.Fol, true, true, false);
                    SetTuneFreq(ActiveRx, CurrentRec.Ftune, true, true, false);
                    comboMode.Text = Management.GetNameFromModeId(CurrentRec.DemodIdx);
                    StartRecordingCB(FormatRecFilePath(CurrentRec.FileNamePrefix));
                    bScheduledRecordingStarted = true;
                }
                CheckRecProcStatus = CheckRecStatus.WAIT_STOP;
            }
            if (CheckRecProcStatus == CheckRecStatus.WAIT_STOP && !CurrentRec.IsLessThanUtcStopDate(now))
            {
                StopRecordingCB();
                CheckRecProcStatus = CheckRecStatus.NO_REC_PENDING;
                if (CurrentRec.Repeat == RecScheduleModes.RepeatDaily)
                {
                    CurrentRec.UtcStart = CurrentRec.UtcStart.AddDays(1);
                    CurrentRec.UtcStop = CurrentRec.UtcStop.AddDays(1);
                    CheckRecProcStatus = CheckRecStatus.WAIT_START;
                }
            }
        }

        /// <summary>
        /// Stops a recording in progress; the library closes the file.
        /// </summary>
        private void StopRecordingCB()
        {
            if (DllRecPlayStatus != 1)
                return;
            byte[] data;
            Management.CmdStopRec(out data);
            bScheduledRecordingStarted = false;
            if (IsSchedRecordingLogEnabled())
            {
                RecordingLogString = "StopRecordingCB(" + DefaultRecFnameInUse + ")";
                tsRec.FillTimeStampList(RecordingLogString);
            }
        }

        /// <summary>
        /// Full path of a new recording: the name (a prefix, or a path) in the recording folder,
        /// with '*' replaced by the start time (UTC, or local time when the recording timer uses
        /// it) and the LO in kHz, or these appended when there is no '*'; ".wav" is added.
        /// </summary>
        private string FormatRecFilePath(string name)
        {
            DateTime t = UseLocalTimeRecTimer ? DateTime.Now : DateTime.UtcNow;
            string stamp = string.Format("{0}{1}_{2}kHz", t.ToString("yyyyMMdd_HHmmss"), UseLocalTimeRecTimer ? "" : "Z", HwFlux.UI_LoFreq / 1000);
            string file = (name ?? "").Trim();
            if (file.EndsWith(".wav", StringComparison.OrdinalIgnoreCase))
                file = file.Substring(0, file.Length - 4);
            if (file.Contains("*"))
                file = file.Replace("*", stamp);
            else if (file.Length > 0)
                file = file + "_" + stamp;
            else
                file = stamp;
            file += ".wav";
            if (Path.IsPathRooted(file))
                return file;
            return Path.Combine(DefaultRecDirectory ?? "", file);
        }

        /// <summary>
        /// The recording state machine is logged while a scheduled recording is pending or
        /// running and its log is open.
        /// </summary>
        private bool IsSchedRecordingLogEnabled()
        {
            return (tsRec != null) && (bScheduledRecordingStarted || (CheckRecProcStatus != CheckRecStatus.NO_REC_PENDING));
        }

        private static byte[] SerializeFileName(string file_name)
        {
            byte[] name = StringSerializer.SerializeString(file_name);
            byte[] data = new byte[4 + name.Length];
            Array.Copy(BitConverter.GetBytes(name.Length), 0, data, 0, 4);
            Array.Copy(name, 0, data, 4, name.Length);
            return data;
        }

        private static int PutBytes(byte[] dest, int ptr, byte[] bytes)
        {
            Array.Copy(bytes, 0, dest, ptr, bytes.Length);
            return ptr + bytes.Length;
        }

        #endregion

        #region Loopback command server (127.0.0.1:1895)

        /// <summary>
        /// Accepts the clients of the loopback server, one thread (HandleClientComm) each, until
        /// RunTcpServer is cleared and the listener stopped.
        /// </summary>
        private void ServerThreadLoop()
        {
            try
            {
                TcpListener.Start();
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                Log("TcpServer", "Loopback server not started: " + ex.Message);
                RunTcpServer = false;
                return;
            }
            while (RunTcpServer)
            {
                try
                {
                    System.Net.Sockets.TcpClient client = TcpListener.AcceptTcpClient();
                    System.Threading.Thread clientThread = new System.Threading.Thread(HandleClientComm);
                    clientThread.IsBackground = true;
                    clientThread.Start(client);
                }
                catch (System.Net.Sockets.SocketException)
                {
                    // Stop() of the listener ends the wait.
                    break;
                }
                catch (InvalidOperationException)
                {
                    break;
                }
            }
            TcpListener.Stop();
        }

        /// <summary>
        /// Commands of the loopback clients: the text command set of the remote-control server
        /// (RemoteCmdDecoder, one command a line, window 0 this channel and 1 the second one while
        /// it is open); each reply line goes back through SendResponse.
        /// </summary>
        private void DecodeTcpCommand(string cmdStr)
        {
            string reply;
            lock (LoopbackDecoder)
            {
                LoopbackDecoder.RemoveAllRemoteCmdInterfaceItem();
                LoopbackDecoder.AddRemoteCmdInterfaceItem(this);
                if (Rx2Open && RX2Form != null)
                    LoopbackDecoder.AddRemoteCmdInterfaceItem(RX2Form);
                int enc;
                reply = LoopbackDecoder.DecodeCommand(cmdStr, out enc);
            }
            foreach (string line in reply.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                SendResponse(line);
            }
        }

        #endregion

        #region Remote-control server (TcpServer settings) and web plot

        /// <summary>
        /// (Re)starts the remote-control server as the TcpServer settings say: listening on
        /// TcpServerPort at TcpServerIpAddress (every address with TcpServerAnyIpUsed), serving this
        /// window and the second channel while it is open. Disabled, the server is only stopped.
        /// </summary>
        private void StartRemoteListener()
        {
            StopRemoteListener();
            if (!TcpServerEnabled)
                return;
            AsyncSocketListener listener = new AsyncSocketListener(this, false, "");
            listener.SetListenerParams(TcpServerIpAddress, TcpServerPort, TcpServerAnyIpUsed);
            listener.SetEnable(true);
            // The listener turns itself off when it cannot bind the address or port.
            if (!listener.GetEnable())
            {
                Log("TcpServer", string.Format("Remote-control server not started on {0}:{1}", TcpServerAnyIpUsed ? "*" : TcpServerIpAddress, TcpServerPort));
                return;
            }
            listener.StartThread();
            if (Rx2Open && RX2Form != null)
                listener.AddCmdInterfaceItem(RX2Form);
            RemoteListener = listener;
        }

        private void StopRemoteListener()
        {
            if (RemoteListener == null)
                return;
            RemoteListener.StopThread();
            RemoteListener.SetEnable(false);
            RemoteListener = null;
        }

        /// <summary>
        /// The web plot image is written while a plot web folder is set (" " or empty is none).
        /// </summary>
        private void SetWebPlot()
        {
            RunPipeServer = !string.IsNullOrWhiteSpace(PlotWebPath);
        }

        #endregion

        #region OmniRig and CAT links

        /// <summary>
        /// OmniRig control: connects to the OmniRig server (once; a machine without OmniRig is
        /// logged once and the link stays off for the session) and shows its button.
        /// </summary>
        private void SetOmniRigControl()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new SetOmniRigControlCB(SetOmniRigControl));
                }
                catch (Exception)
                {
                }
                return;
            }
            if (!OmniRigControl || OmniRigUnavailable)
                return;
            if (OmniRigServer == null)
            {
                try
                {
                    OmniRigServer = new OmniRig.OmniRigX();
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    OmniRigUnavailable = true;
                    btnOmnirig.Visible = false;
                    Log("OmniRig", "OmniRig server not available: " + ex.Message);
                    return;
                }
            }
            btnOmnirig.Visible = true;
            // Rig 1 follows the first receiver and rig 2 the second; with "all receivers" both
            // follow the active one.
            if (OmniRigEnableRig1)
                OmnirigRig1Tx = SyncOmniRig(OmniRigServer.Rig1, OmniRigAllRXs ? ActiveRx : HwFlux.VRXVector[0], ref OmniRigSyncFreq1);
            if (OmniRigEnableRig2)
                OmnirigRig2Tx = SyncOmniRig(OmniRigServer.Rig2, OmniRigAllRXs ? ActiveRx : HwFlux.VRXVector[Math.Min(1, HwFlux.VRXVector.Length - 1)], ref OmniRigSyncFreq2);
        }

        /// <summary>
        /// Keeps a rig on line and a receiver in step: the side that moved since the last pass
        /// (syncFreq) sets the other, the rig first. The rig gets the receiver's frequency as
        /// simplex, or with OmniRigSplit as split with the TX frequency; its mode follows the
        /// receiver. Returns whether the rig transmits.
        /// </summary>
        private bool SyncOmniRig(OmniRig.RigX rig, VRX rx, ref long syncFreq)
        {
            if ((int)rig.Status != (int)OmniRig.RigStatusX.ST_ONLINE)
                return false;
            if (rig.Freq != syncFreq)
            {
                syncFreq = rig.Freq;
                SetTuneFreq(rx, rig.Freq, true, true, true);
            }
            else if (rx.UI_TuningFreq != syncFreq)
            {
                syncFreq = rx.UI_TuningFreq;
                if (OmniRigSplit)
                    rig.SetSplitMode((int)rx.UI_TuningFreq, (int)HwFlux.UI_TxFreq);
                else
                    rig.SetSimplexMode((int)rx.UI_TuningFreq);
                OmniRig.RigParamX mode;
                if (OmniRigModes.TryGetValue((DemodMode)rx.UI_DemodType, out mode))
                    rig.Mode = mode;
            }
            return rig.Tx == OmniRig.RigParamX.PM_TX;
        }

        /// <summary>
        /// The AOR receiver's serial link, opened again after its settings are read; a port that
        /// cannot be opened is shown once and the link stays off for the session.
        /// </summary>
        private void OpenAorPort()
        {
            if (AorInterface.RS232Port != null)
                AorInterface.RS232Port.Close();
            AorInterface.RS232Port = null;
            if (!AorInterface.RS232Enabled)
                return;
            try
            {
                AorInterface.RS232Port = new SerialPort(AorInterface.RS232PortName, AorInterface.RS232BaudRate, Parity.None, 8, StopBits.Two);
                AorInterface.RS232Port.ReadTimeout = 1000;
                AorInterface.RS232Port.Open();
                AorInterface.RS232Init();
            }
            catch (Exception ex)
            {
                MessageBox.Show("RS232 Serial port error\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                AorInterface.RS232Enabled = false;
            }
        }

        /// <summary>
        /// N1MM: the active receiver's frequency (and TX frequency, in 10 Hz) and mode, as a
        /// RadioInfo datagram to N1MM_IP ("address" or "address:port", port 12060 by default),
        /// sent when it changes.
        /// </summary>
        private void SendN1MM()
        {
            string mode = ((DemodMode)ActiveRx.UI_DemodType).ToString().ToUpperInvariant();
            string text = string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><RadioInfo><RadioNr>1</RadioNr><Freq>{0}</Freq><TXFreq>{1}</TXFreq><Mode>{2}</Mode></RadioInfo>",
                ActiveRx.UI_TuningFreq / 10, HwFlux.UI_TxFreq / 10, mode);
            if (text == N1MMSent)
                return;
            N1MMSent = text;
            string[] parts = (N1MM_IP ?? "").Split(':');
            System.Net.IPAddress address;
            int port = 12060;
            if (!System.Net.IPAddress.TryParse(parts[0].Trim(), out address) || (parts.Length > 1 && !int.TryParse(parts[1], out port)))
                return;
            try
            {
                using (System.Net.Sockets.UdpClient udp = new System.Net.Sockets.UdpClient())
                {
                    byte[] data = System.Text.Encoding.UTF8.GetBytes(text);
                    udp.Send(data, data.Length, new System.Net.IPEndPoint(address, port));
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                Log("N1MM", ex.Message);
            }
        }

        /// <summary>
        /// The CAT link of a receiver after its settings are read: its serial port (PortName) is
        /// opened again when CAT is active, and the polling thread serves the open links. The CAT
        /// label shows while one is open.
        /// </summary>
        private void CheckCatEnabled(VRX RX, string PortName)
        {
            CATManager.UnInitCatVRX(RX);
            if (RX.CAT_Active)
            {
                RX.CAT_PortName = PortName;
                CATManager.InitCatVRX(RX);
                if (!RX.CAT_CommOk)
                    Log("CAT", string.Format("RX{0}: serial port {1} cannot be opened", RX.RxIdx + 1, PortName));
            }
            bool anyOpen = false;
            foreach (VRX vrx in HwFlux.VRXVector)
            {
                if (vrx != null && vrx.CAT_Active && vrx.CAT_CommOk)
                    anyOpen = true;
            }
            lblCAT.Visible = anyOpen;
            if (anyOpen && (CatPollThread == null || !CatPollThread.IsAlive))
            {
                CatPollThread = new System.Threading.Thread(CatPollLoop);
                CatPollThread.IsBackground = true;
                CatPollThread.Start();
            }
        }

        /// <summary>
        /// Serves the commands of the open CAT links (receivers that are on) every polling period;
        /// it ends when no link is open.
        /// </summary>
        private void CatPollLoop()
        {
            while (true)
            {
                bool anyOpen = false;
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    VRX rx = HwFlux.VRXVector[i];
                    if (rx.CAT_Active && rx.CAT_CommOk)
                    {
                        anyOpen = true;
                        if (VRXStatusVector[i] != VRXButtonStatus.Off)
                        {
                            try
                            {
                                CATManager.Manage_CAT(rx);
                            }
                            catch (Exception ex) when (ex is InvalidOperationException || ex is IOException)
                            {
                                // The port was closed meanwhile (settings applied again).
                            }
                        }
                    }
                }
                if (!anyOpen)
                    break;
                System.Threading.Thread.Sleep(RemoteControlPollingTime > 0 ? RemoteControlPollingTime : 100);
            }
        }

        #endregion

        #region DX cluster

        /// <summary>
        /// Opens the telnet link to a DX cluster, logs in with the callsign and the stored
        /// commands and starts reading spots. Returns 0, or -1 when the connection fails.
        /// </summary>
        private int ConnectToCluster(string host, int port)
        {
            CloseClusterConnection();
            // With the CW Skimmer interface the spots come from the skimmer program: it is started
            // when it does not run, and its port is tried for up to CwSkimmerExecutableDelay ms.
            DateTime until = DateTime.Now;
            if (CwSkimmerInterfaceEnabled && !string.IsNullOrWhiteSpace(CwSkimmerExecutablePath))
            {
                if (CwSkimmerProcess == null || CwSkimmerProcess.HasExited)
                {
                    try
                    {
                        CwSkimmerProcess = Process.Start(new ProcessStartInfo(CwSkimmerExecutablePath) { UseShellExecute = false });
                    }
                    catch (Exception ex)
                    {
                        Log("CW Skimmer", "cannot start " + CwSkimmerExecutablePath + ": " + ex.Message);
                    }
                }
                until = until.AddMilliseconds(CwSkimmerExecutableDelay);
            }
            while (ClusterTelnetConn == null)
            {
                try
                {
                    ClusterTelnetConn = new TelnetConnection(host, port);
                }
                catch (Exception ex)
                {
                    if (DateTime.Now < until)
                    {
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    MessageBox.Show("DX cluster connection error.\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
            }
            DxClusterHost = host;
            DxClusterPort = port;
            if (DxCommandsDefault != null)
            {
                if (!string.IsNullOrEmpty(DxCommandsDefault.Callsign))
                    ClusterTelnetConn.WriteLine(DxCommandsDefault.Callsign);
                foreach (string cmd in new string[] { DxCommandsDefault.Cmd1, DxCommandsDefault.Cmd2, DxCommandsDefault.Cmd3, DxCommandsDefault.Cmd4 })
                {
                    if (!string.IsNullOrEmpty(cmd))
                        ClusterTelnetConn.WriteLine(cmd);
                }
            }
            RunClusterThread = true;
            ClusterThread = new System.Threading.Thread(ClusterReadLoop);
            ClusterThread.IsBackground = true;
            ClusterThread.Start();
            return 0;
        }

        private int CloseClusterConnection()
        {
            RunClusterThread = false;
            if (ClusterThread != null && ClusterThread != System.Threading.Thread.CurrentThread)
                ClusterThread.Join(1000);
            ClusterThread = null;
            if (ClusterTelnetConn != null)
            {
                ClusterTelnetConn.Close();
                ClusterTelnetConn = null;
            }
            return 0;
        }

        private int SendComandToCluster(string cmd)
        {
            if (ClusterTelnetConn == null || !ClusterTelnetConn.IsConnected)
                return -1;
            ClusterTelnetConn.WriteLine(cmd);
            return 0;
        }

        private int CloseClusterInterfaceForm()
        {
            ClusterInterfaceOpen = false;
            return 0;
        }

        private int CloseLogForm()
        {
            LogFormOpen = false;
            return 0;
        }

        /// <summary>
        /// Empties the spot list and every view of it.
        /// </summary>
        private int ClearList()
        {
            LogList.Clear();
            RefreshContactViews();
            return 0;
        }

        /// <summary>
        /// Reads the cluster text and turns "DX de" lines into spots. The spots, and about once a
        /// second an expiry check, are handed to the UI thread, which owns LogList.
        /// </summary>
        private void ClusterReadLoop()
        {
            string pending = "";
            DateTime lastExpiry = DateTime.UtcNow;
            while (RunClusterThread && ClusterTelnetConn != null && ClusterTelnetConn.IsConnected)
            {
                string text = ClusterTelnetConn.Read();
                System.Collections.Generic.List<DxLog> spots = new System.Collections.Generic.List<DxLog>();
                pending += text;
                int nl;
                while ((nl = pending.IndexOf('\n')) >= 0)
                {
                    DxLog spot = DxSpotParser.Parse(pending.Substring(0, nl).Trim('\r'), TimeSpan.FromSeconds(ContactTimeoutSec));
                    pending = pending.Substring(nl + 1);
                    if (spot != null)
                        spots.Add(spot);
                }
                bool expire = (DateTime.UtcNow - lastExpiry).TotalSeconds >= 1;
                if (expire)
                    lastExpiry = DateTime.UtcNow;
                if (spots.Count > 0 || expire)
                {
                    try
                    {
                        this.BeginInvoke(new Action<System.Collections.Generic.List<DxLog>>(UpdateDxSpots), spots);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (text.Length == 0)
                    System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Adds new spots (an older spot of the same station and frequency is replaced), drops
        /// expired spots and the oldest beyond MaxContactLength, and redraws the views when the
        /// list changed.
        /// </summary>
        private void UpdateDxSpots(System.Collections.Generic.List<DxLog> spots)
        {
            bool changed = false;
            foreach (DxLog spot in spots)
            {
                LogList.RemoveAll(l => l.Receiver == spot.Receiver && l.Freq == spot.Freq);
                LogList.Add(spot);
                changed = true;
            }
            if (ExpireWithTimeout && LogList.RemoveAll(l => DateTime.UtcNow - l.LogUtcTime > l.Timeout) > 0)
                changed = true;
            while (MaxContactLength > 0 && LogList.Count > MaxContactLength)
            {
                LogList.RemoveAt(0);
                changed = true;
            }
            if (changed)
                RefreshContactViews();
        }

        /// <summary>
        /// Redraws the spot grid, the log window and the plot labels.
        /// </summary>
        private void RefreshContactViews()
        {
            if (memoryType == MemoryTypes.DxCluster)
            {
                RefreshList(LogList);
                SetAllPlotStat();
            }
            if (LogFormOpen)
                LogForm.RefreshList(LogList);
        }

        #endregion

        #region Second channel and advanced transmit windows

        /// <summary>
        /// Opens the second-channel window on the device's channel 1, sharing this window's dual-
        /// unit, converter, transverter, down-converter and panadapter objects, within the range
        /// CalcRx2FreqLimits gives for the present LO. Its closing clears Rx2Open.
        /// </summary>
        private void OpenRX2Form()
        {
            long maxFreq = 0;
            long minFreq = 0;
            int bandIdx = 0;
            CalcRx2FreqLimits(ref maxFreq, ref minFreq, ref bandIdx);
            RX2Form = new RX2(this, new Flux(FDM_CHANNEL_IDX + 1), FDMDUO, DwConvProp, TransvProp, S3DcmProp, PanAdapterProp,
                DeviceName, OKSerialNumber, OfflineMode, ClientMode, ServiceFlag, SoundCardOK, AudioOutDevList,
                minFreq, maxFreq, Rx2TuneRangeStrings());
            RX2Form.FormClosed += Rx2FormClosed;
            Rx2Open = true;
            RX2Form.Show();
            RX2Form.SetLblTuningRange(bandIdx);
            // The remote-control server serves the second channel as window 1.
            if (RemoteListener != null)
                RemoteListener.AddCmdInterfaceItem(RX2Form);
        }

        private void Rx2FormClosed(object sender, FormClosedEventArgs e)
        {
            Rx2Open = false;
            if (RemoteListener != null)
                RemoteListener.RemoveCmdInterfaceItem((RX2)sender);
        }

        /// <summary>
        /// The texts of the second channel's tuning ranges, one per Nyquist zone of
        /// CalcRx2FreqLimits.
        /// </summary>
        private string[] Rx2TuneRangeStrings()
        {
            long adcFs = ADC_SampligFrequency;
            if (adcFs <= 0)
                adcFs = (DeviceName == "FDM-S1") ? 61440000 : 122880000;
            long nyq = adcFs / 2;
            long[] edges = { MinFreq, Math.Min(MaxFreq, nyq), Math.Min(MaxFreq, adcFs), MaxFreq };
            string[] ranges = new string[3];
            for (int i = 0; i < ranges.Length; i++)
            {
                ranges[i] = string.Format("{0:0.000} - {1:0.000} MHz", Math.Max(edges[i], MinFreq) / 1e6, edges[i + 1] / 1e6);
            }
            return ranges;
        }

        /// <summary>
        /// Opens the advanced transmit window on the four receivers of this channel.
        /// </summary>
        private void OpenAdvTxFormNew()
        {
            AdvTxNew = new AdvTxFormNew(FDMDUO, AdvTxClosingRoutine, SetTxModeFromAdv, FDM_CHANNEL_IDX,
                HwFlux.VRXVector[0], HwFlux.VRXVector[1], HwFlux.VRXVector[2], HwFlux.VRXVector[3], plotter1.TuneLineColorVector);
            AdvTxNew.TopMost = StayOnTopWinOther;
            AdvTxNew.Show();
            AdvTxNew.Location = new Point(ADVtxLocationLocationX, ADVtxLocationLocationY);
            AdvTxOpen = true;
            EnableAdvTxFormNew = true;
        }

        /// <summary>
        /// Closing of the advanced transmit window: its position is kept for the next opening and
        /// the ADV boxes of the transmit panels are cleared.
        /// </summary>
        private int AdvTxClosingRoutine(int x, int y)
        {
            ADVtxLocationLocationX = x;
            ADVtxLocationLocationY = y;
            AdvTxOpen = false;
            for (int i = 0; i < TXDuoPanelList.Length; i++)
            {
                if (TXDuoPanelList[i].ChkAdv.Checked)
                    TXDuoPanelList[i].ChkAdv.Checked = false;
            }
            return 0;
        }

        /// <summary>
        /// Transmit settings chosen in the advanced transmit window for receiver rxSel: 0 selects
        /// it for transmit, 1 sets the transmit mode (of the receiver selected for transmit), 2/3
        /// the CW input (key/pad) and 4/5 the voice input (USB/mic).
        /// </summary>
        private int SetTxModeFromAdv(int code, string value, int rxSel)
        {
            int i = (rxSel >= 4) ? rxSel - 4 : rxSel;
            if (code == 1)
                i = HwFlux.UI_VrxSelectForTx;
            if (i < 0 || i >= TXDuoPanelList.Length)
                return -1;
            TXDuoPanel p = TXDuoPanelList[i];
            switch (code)
            {
                case 0: p.ChkTx.Checked = true; break;
                case 1: p.ComboTxMode.Text = value; break;
                case 2: p.ChkTxKey.Checked = true; break;
                case 3: p.ChkTxPad.Checked = true; break;
                case 4: p.ChkTxUsb.Checked = true; break;
                case 5: p.ChkTxMic.Checked = true; break;
                default: return -1;
            }
            return 0;
        }

        #endregion

        #region User profiles

        // Settings files a profile holds: the name in the settings folder and in the profile.
        private string[,] ProfileFiles()
        {
            return new string[,]
            {
                { "FDMSW2SwSetup.xml", "FDMSW2SwSetup.xml" },
                { "FDMSW2SwSetup_" + OKSerialNumber + ".xml", "FDMSW2SwSetup_SN.xml" },
                { "FDMSW2RxSetup_" + OKSerialNumber + ".xml", "FDMSW2RxSetup_SN.xml" },
                { "MainColorSetup.xml", "MainColorSetup.xml" },
                { "FDMSW2TxSetup.xml", "FDMSW2TxSetup.xml" },
                { "FDMSW2TxPlaySetup.xml", "FDMSW2TxPlaySetup.xml" },
                { "FDMSW2Bands.xml", "FDMSW2Bands.xml" },
                { "FDMSW2BandsRX1.xml", "FDMSW2BandsRX1.xml" },
                { "FDMDSW2Presel.xml", "FDMDSW2Presel.xml" },
                { "FDMDSW2SFE.xml", "FDMDSW2SFE.xml" }
            };
        }

        /// <summary>
        /// The user profile window (store and load sets of settings files).
        /// </summary>
        private void OpenUserProfileForm()
        {
            UserProfileForm profiles = new UserProfileForm(SerialNumber, OKSerialNumber, ApplyUserProfile, HwFlux.FluxIdx,
                UpdateProfileData, ActiveRx.RxIdx, SaveSettingsForProfile, GetFsample);
            profiles.TopMost = StayOnTopWinOther;
            profiles.ShowDialog(this);
        }

        /// <summary>
        /// Loads a profile: its settings files replace those of the settings folder and the
        /// window reads them again (restarting the loop, and the sampling rate when it changed).
        /// </summary>
        private int ApplyUserProfile(bool RestartDemodThread, bool ChangeFsample, int ProfileIdx, string ProfilePath)
        {
            string settingsDir = string.Format("{0}\\EVRIVEX\\FDM-SW2", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            string[,] files = ProfileFiles();
            for (int i = 0; i < files.GetLength(0); i++)
            {
                string source = Path.Combine(ProfilePath, files[i, 1]);
                if (File.Exists(source))
                    File.Copy(source, Path.Combine(settingsDir, files[i, 0]), true);
            }
            UpdateProfileData(ProfileIdx, ProfilePath, false);
            ApplySetupSettings(RestartDemodThread, ChangeFsample, false, false, false, null, UI_RecExtIOThreadSpeedIdx);
            LoadColorsCh1Ch2();
            return 0;
        }

        private int UpdateProfileData(int ProfileIdx, string ProfilePath, bool Loading)
        {
            ActiveProfileIndex = ProfileIdx;
            ActiveProfilePath = ProfilePath;
            if (!Loading)
                Write_ProfilesSettings();
            return 0;
        }

        /// <summary>
        /// Writes the present settings to their files, before they are copied into a new profile.
        /// </summary>
        private int SaveSettingsForProfile()
        {
            Write_FDMSW2SwSetup();
            Write_FDMSW2SwSetup_SN(HwFlux.FluxIdx);
            foreach (VRX rx in HwFlux.VRXVector)
            {
                Write_FDMSW2RxSetup_SN(rx);
            }
            SaveMainFormColors(InvertPaletteBackground.No);
            SavePresetTable();
            return 0;
        }

        #endregion
    }
}
