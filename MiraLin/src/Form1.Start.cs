using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EVRIVEX_DspLibInterface;

namespace MiraLin
{
    /// <summary>
    /// Start-up, data loop and shut-down of the main window (channel 0), in the order RX2 keeps for
    /// channel 1: the model objects are built with the window, the device and the settings are read
    /// at Load, and the loop polls the DSP library while the receiver runs.
    /// </summary>
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {
        /// <summary>
        /// Channel of the device this window drives; RX2 drives channel 1.
        /// </summary>
        private const int FDM_CHANNEL_IDX = 0;

        /// <summary>
        /// Points of the plotted trace. The zoom keeps spans under 1024 spectrum points at their
        /// own length and shows wider spans on this many points.
        /// </summary>
        private const int PLOT_TRACE_POINTS = 1024;

        public Form1()
        {
            InitializeComponent();

            // Channel model: the flux with its four VRX, and the receiver the controls show.
            HwFlux = new Flux(FDM_CHANNEL_IDX);
            ActiveRx = HwFlux.VRXVector[0];
            FDMDUO = new FDMDuoSyncClass();
            PanAdapterProp = new PanAdapterProperties();
            DwConvProp = new DwConvProperties();
            TransvProp = new TransvProperties();
            S3DcmProp = new S3DcmProperties();
            AgcParam = new AgcParemters();
            CATManager = new CATController();
            AorInterface = new AorRS232();
            FdmHwOffsets = new FdmOffsets();
            DxCommandsDefault = new DxClusterCommands("", "", "", "", "");
            DxClusterList = new List<DxCluterHost>();
            DXClusterBandConfig = new DxCluterContactBandConfig(false);
            LogList = new List<DxLog>();

            // First-run filter and step presets, all enabled; the settings replace them.
            BwDefaultPresetVector = (int[])BwDefaultPresetVectorConst.Clone();
            BwPresetEnVect = (int[])BwPresetEnVectConst.Clone();
            CompleteStepList_Value = new int[] { 1, 10, 50, 100, 500, 1000, 2500, 5000, 8330, 9000, 10000, 12500, 25000, 50000, 100000 };
            CompleteStepList_Enable = new int[CompleteStepList_Value.Length];
            for (int i = 0; i < CompleteStepList_Enable.Length; i++)
            {
                CompleteStepList_Enable[i] = 1;
            }

            // One transmit panel per VRX.
            TXDuoPanelList = new TXDuoPanel[]
            {
                new TXDuoPanel(panRx1, chkTx1, lblFreqRx1, comboTxMode1, chkTx1InMic, chkTx1InUsb, chkTx1InKey, chkTx1InPad, chkTx1Adv),
                new TXDuoPanel(panRx2, chkTx2, lblFreqRx2, comboTxMode2, chkTx2InMic, chkTx2InUsb, chkTx2InKey, chkTx2InPad, chkTx2Adv),
                new TXDuoPanel(panRx3, chkTx3, lblFreqRx3, comboTxMode3, chkTx3InMic, chkTx3InUsb, chkTx3InKey, chkTx3InPad, chkTx3Adv),
                new TXDuoPanel(panRx4, chkTx4, lblFreqRx4, comboTxMode4, chkTx4InMic, chkTx4InUsb, chkTx4InKey, chkTx4InPad, chkTx4Adv)
            };

            // The plotted trace exists before the settings are read, because they size the
            // max-hold trace after it.
            PlotSpectrumPointN = PLOT_TRACE_POINTS;
            plotter1.Ydata1 = new double[PlotSpectrumPointN];
            plotter1.Xdata1 = new double[PlotSpectrumPointN];
            for (int i = 0; i < PlotSpectrumPointN; i++)
            {
                plotter1.Ydata1[i] = -140;
                plotter1.Xdata1[i] = i;
            }
            plotter1.Trace1Length = PlotSpectrumPointN;
            PlotArray = new double[PlotAvgDepth, SPECTRUM_POINT];

            // The web copy of the plot, drawn off screen.
            plotterWeb = new EVRIVEX_FastPlotterControl();
            plotterWeb.Size = plotter1.Size;
            plotterWeb.Ydata1 = new double[PlotSpectrumPointN];
            plotterWeb.Xdata1 = (double[])plotter1.Xdata1.Clone();
            plotterWeb.Trace1Length = PlotSpectrumPointN;

            // The designer colours are the defaults the colour files fall back to.
            InitFormColors();
            CreateDefaultPresetTable();

            // Default folders for memories and recordings; the settings keep the user's choice.
            string SettingsDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + clsDefForMiraLin.mSettingsDir;
            DefaultMemDirectory = SettingsDir + "\\Memories";
            DefaultRecDirectory = SettingsDir + "\\Recordings";

            // Mouse wheel events are not exposed to the designer: the plots step the active
            // receiver, the frequency bars move the LO to the value they scrolled to.
            plotter1.MouseWheel += (s, e) => TuneWithMouseWheel(e.Delta);
            evrivexWaterfall1.MouseWheel += (s, e) => TuneWithMouseWheel(e.Delta);
            foreach (FreqScrollBarLib.FreqScrollBar bar in new[] { freqScrollBar1, freqScrollBar2, freqScrollBar3 })
                bar.MouseWheel += (s, e) => { if (!TuningLocked && LoChangeEnable) SetLoFreq(HwFlux, (long)((FreqScrollBarLib.FreqScrollBar)s).RealValue, true, true, false); };

            RefreshAllGraphics = refreshAllGraphicsToolStripMenuItem.Checked;
            ForceResetZoomFlag = true;
            strSwVer = typeof(Form1).Assembly.GetName().Version.ToString(3);
            AppInstalledName = clsDefForMiraLin.mApplicationName;
        }

        /// <summary>
        /// The launcher sets the device identity after the constructor, so the DSP library and
        /// everything that depends on the device start here.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            DspLibrary = EVRIVEX_DspLibInterfaceClass.CreateDemodulator(DeviceVID, DevicePID, SerialNumber, OfflineMode, ServiceFlag);
            if (DspLibrary.IppCompatibilityError != 0)
            {
                MessageBox.Show("DSP library start-up error " + DspLibrary.IppCompatibilityError.ToString() + ".", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            ReadDeviceIdentity();

            LoadConfigurationFiles();

            // The configuration chosen in the setup is applied to the device before any channel
            // opens; offline the list is empty.
            if (ServerConfigId < HwConfigList.Count)
            {
                Management.CmdSetHwConfig(ServerConfigId, HwConfigList[ServerConfigId].ChannelNumber);
                // A configuration with a second channel offers its window.
                btnRX2.Visible = HwConfigList[ServerConfigId].ChannelNumber > 1;
            }

            // The span shown limits the tuning offsets the receiver controls take back, so it is
            // known first, as in RX2; offline it comes with the file played.
            if (!OfflineMode)
            {
                Management.GetSamplingFrequency(HwFlux, ref SampligFrequency);
                Management.GetSpectBwPercent(OfflineMode, FullBwDisplayMode, out SpectrBwPercent);
                InitPlotFreqScale(SampligFrequency);
            }

            LoadRXGui(ActiveRx, false, false);
            LoadRxVolPanel();
            LoadTMateConfig();
            StartTMateThread();
            OpenAorPort();

            // Servers: the loopback command server, the remote-control server and the web plot.
            StartTcpServer();
            StartRemoteListener();
            SetWebPlot();

            if (ShowFDMDuoSyncForm)
            {
                OpenFDMDuoSync();
            }

            // The S-meter shows the level known so far (none) rather than the designer's text.
            UpdateSMeter();

            if (AutoStart)
            {
                StartDemodThread(false);
            }
        }

        /// <summary>
        /// Device name, hardware and firmware versions, configurations, audio outputs and EEPROM
        /// offsets. Offline there is no device: only what the library itself reports is read.
        /// </summary>
        private void ReadDeviceIdentity()
        {
            if (!OfflineMode)
            {
                GetDevId(ref DeviceName, ref DeviceHwVersion);
                // The two DUO models report the same name; the hardware type tells them apart.
                if (DeviceName == "FDM-DUO")
                {
                    if (Management.CmdGetDuoType() == (int)DuoType.DuoClassicType)
                    {
                        DeviceName = "FDM-DUOr";
                    }
                }
                UI_HWverStr = DeviceHwVersion;
                string EepromSN = "";
                if (Management.CmdReadSerialNumber(ref EepromSN) >= 0)
                {
                    UI_SerialNumberStr = EepromSN;
                }
                Management.CmdReadOffsets(DeviceName, ref FdmHwOffsets);
                // The service panel starts from the stored offsets (its boxes give the UI copies),
                // so the data loop neither resets them in the radio nor stores them again.
                NumericUpDown[] offsetBoxes = { numGlobalOffset, numAttOffset, numLP30Offset, numPreOffset, numSwOffset, numAttOffset2, numFmFilOffset, numAttVhfOffset, numAtt2VhfOffset, numPre2VhfOffset, numDcmOffset };
                float[] stored = { FdmHwOffsets.HW_GlbOffset, FdmHwOffsets.HW_AttOffset, FdmHwOffsets.HW_LP30Offset, FdmHwOffsets.HW_PreOffset, FdmHwOffsets.HW_SwOffset, FdmHwOffsets.HW_Att2Offset,
                    FdmHwOffsets.HW_FmFilOffset, FdmHwOffsets.HW_AttVhfOffset, FdmHwOffsets.HW_Att2VhfOffset, FdmHwOffsets.HW_Pre2VhfOffset, FdmHwOffsets.HW_DcmOffset };
                for (int i = 0; i < offsetBoxes.Length; i++)
                    offsetBoxes[i].Value = Math.Max(offsetBoxes[i].Minimum, Math.Min(offsetBoxes[i].Maximum, (decimal)stored[i]));
                ApplyServiceOffsets(-1);
                FlgWriteOffset = -1;
                Management.GetRfGainEnabled(ref RFGainEnabled);
                Management.CmdGetS3ExtIODllVersion(DeviceName, ref ExtIODllVersion_S3);

                // Hardware configurations the device offers, for the setup window.
                HwConfigList = new List<HwConfiguration>();
                int ConfigNum = Management.CmdGetHwConfigNum();
                for (int i = 0; i < ConfigNum; i++)
                {
                    HwConfiguration Config = new HwConfiguration();
                    if (Management.CmdGetHwConfigInfo(i, ref Config.ChannelNumber, ref Config.ConfigInfo) == 0)
                    {
                        HwConfigList.Add(Config);
                    }
                }
            }

            DllDescription = Management.ReadDllDescr(OfflineMode);
            Management.GetCyFwVers(OfflineMode, ref CyUsbFwVers, typeof(DspLib.DemodClass).Assembly.GetName().Version.ToString(3));
            DacEnabled = Management.GetDacEnabled(OfflineMode);
            string PDCV1_StringId = "";
            Management.CmdGetPDCV1Info(OfflineMode, DwConvProp, ref PDCV1_StringId, ref PDC1Present);

            // The sound card is usable when the library opened it and an output exists. The
            // settings read next restore the soundcard options only when it is.
            Management.GetAudioOutDevices(ref AudioOutDevList);
            int DllStatus = 0;
            Management.GetDLLStatus(ref DllStatus);
            SoundCardOK = ((DllStatus & Management.DSPLIB_ERROR_OPEN_SOUNDCARD) == 0) && (AudioOutDevList.Length > 0);
        }

        /// <summary>
        /// The reply holds two NUL-terminated ASCII strings: the device name, then the hardware
        /// version.
        /// </summary>
        private void GetDevId(ref string DeviceNameString, ref string HardwareVersionString)
        {
            byte[] data = new byte[0];
            if (Management.CmdGetDevId(out data) == 0)
            {
                ASCIIEncoding ascii = new ASCIIEncoding();
                int end = Array.IndexOf<byte>(data, 0);
                DeviceNameString = ascii.GetString(data, 0, end);
                int start = end + 1;
                end = Array.IndexOf<byte>(data, 0, start);
                HardwareVersionString = ascii.GetString(data, start, end - start);
            }
        }

        /// <summary>
        /// Reads every settings file. Order matters as in RX2: the global software setup first,
        /// then the device setup, then one setup per VRX; the tables and colours follow.
        /// </summary>
        private void LoadConfigurationFiles()
        {
            try
            {
                Read_FDMSW2SwSetup(true, PanAdapterProp, false);

                // The DUO reports its own frequency when it starts, so the saved one is not forced.
                Read_FDMSW2SwSetup_SN(HwFlux.FluxIdx, true, false, PanAdapterProp, false);

                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    Read_FDMSW2RxSetup_SN(HwFlux.VRXVector[i]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            Read_ProfilesSettings();
            Read_IdSampleRate();
            Read_FullBwOption();
            ReloadRecOptions();

            UserConfig_Load(clsDefForMiraLin.TFRST_PATH);

            // Broken colours in the band file are mended before the table is loaded from it.
            CheckColorInBandTable();
            LoadPresetTable();
            LoadDxClusterBands();

            // The S3 keeps its preselector table in its own file.
            if (DeviceName == "FDM-S3")
            {
                LoadTableS3();
            }
            else
            {
                LoadSPF08Table();
            }
            LoadSFETable();

            LoadColorsCh1Ch2();

            LoadMemoryList();
        }

        /// <summary>
        /// Fills the station list of the selected memory source, as RX2's LoadMemoryList does: the
        /// checked memory files, the stations of the EiBi or SWSkeds schedule on the air now, or
        /// the DX cluster spots.
        /// </summary>
        private void LoadMemoryList()
        {
            LoadMemFileList();
            if (memoryType == MemoryTypes.MemFile)
                InitStationList(MemFileListTable);
            if (memoryType == MemoryTypes.EiBi || memoryType == MemoryTypes.SWSkeds)
            {
                StationListTable = GetOnAirStations(memoryType == MemoryTypes.EiBi ? ReadEibiFile(CsvEibiFilePath) : ReadSwskedsFile(CsvSkedsFilePath));
                InitMemoryDataGridView(StationListTable);
            }
            if (memoryType == MemoryTypes.DxCluster)
                RefreshList(LogList);
            SetAllPlotStat();
        }

        /// <summary>
        /// Other windows are closed and the settings written before the library stops, so that
        /// the closing routines of those windows still find the receiver they report to.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The loop may be waiting for this thread in Invoke, so messages are pumped until it
            // has ended.
            Thread LoopThread = DemodThread;
            StopDemodThread();
            DemodThread = null;
            if (LoopThread != null)
            {
                while (!LoopThread.Join(Delay_ms))
                {
                    Application.DoEvents();
                }
            }

            if (Rx2Open)
            {
                RX2Form.Close();
            }

            // The windows are closed without clearing the flags that reopen them at the next start.
            if (AudioFormOpen)
            {
                AudioForm.ExeAuxFormSetVisibleVar = false;
                AudioForm.Close();
            }
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                VRX rx = HwFlux.VRXVector[i];
                if (rx.DemodFormOpen)
                {
                    rx.DemodForm.ExeAuxFormSetVisibleVar = false;
                    rx.DemodForm.Close();
                }
                if (rx.RDSFormOpen)
                {
                    rx.RDS.Close();
                }
            }
            if (FDMDuoSyncOpen)
            {
                bool ShowDuoSync = ShowFDMDuoSyncForm;
                FDMDuoSync.Close();
                ShowFDMDuoSyncForm = ShowDuoSync;
            }
            if (AdvTxOpen)
            {
                AdvTxNew.Close();
            }
            if (WAformOpen)
            {
                WaterfallHorizForm.Close();
            }
            if (MemListFormOpen)
            {
                MemListForm.Close();
            }
            if (LogFormOpen)
            {
                LogForm.Close();
            }
            if (ClusterInterfaceOpen)
            {
                ClusterInterface.Close();
            }
            if (OmnirigControlOpen)
            {
                OmnirigControlInterface.Close();
            }

            Write_FDMSW2SwSetup();
            Write_FDMSW2SwSetup_SN(HwFlux.FluxIdx);
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                Write_FDMSW2RxSetup_SN(HwFlux.VRXVector[i]);
            }
            SavePresetTable();
            SaveDxClusterBands();

            RunTMateThread = false;
            TMateThread?.Join(1000);
            TMateClose();
            TMate2Close();
            foreach (VRX rx in HwFlux.VRXVector)
            {
                CATManager.UnInitCatVRX(rx);
            }
            AorInterface.RS232Port?.Close();
            if (RunTcpServer)
            {
                RunTcpServer = false;
                TcpListener.Stop();
            }
            StopRemoteListener();

            // StopHW also closes the channel.
            if (Started)
            {
                Management.StopHW(HwFlux.FluxIdx);
                Started = false;
            }
            Management.CmdReleaseResources();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposed without being closed (Dispose raises no FormClosing): the closing still ends
            // the loop before the library is released, so the loop cannot outlive the window.
            if (disposing && DemodThread != null)
                Form1_FormClosing(this, null);
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The web plot is not on the form, so the form does not dispose it.
                plotterWeb.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Data loop

        /// <summary>
        /// Starts the receiver: the first call opens the channel and asks CheckSettings to start
        /// the hardware; later calls (after StopDemodThread) only set the display up again. The
        /// loop then polls the library every Delay_ms. ForceOffline plays a file without the
        /// device.
        /// </summary>
        public void StartDemodThread(bool ForceOffline)
        {
            // A fresh array of the same length clears the old trace. Filling every averaging row
            // with -140 keeps old samples out of the new average.
            plotter1.Ydata1 = new double[plotter1.Ydata1.Length];
            for (int i = 0; i < PlotAvgDepth; i++)
            {
                for (int j = 0; j < SPECTRUM_POINT; j++)
                {
                    PlotArray[i, j] = -140;
                }
            }
            ForceOfflineFlg = ForceOffline;

            if (!Started)
            {
                Management.CmdOpenChannel(HwFlux.FluxIdx, OfflineMode);
                Management.CmdSetSoundCardBuffer(SoundCardBufferSize);
                Management.CmdSetSoundCardRecBuffer(SoundCardRecBufferSize);
                // CheckSettings sends CmdStartHw on the loop's first pass.
                StartHwOptions.SoundCardEnabled = UseSoundcard;
                StartHwOptions.AudioDevId = (byte)AudioOutDeviceId;
                StartHwOptions.DemoMode = OfflineMode;
                StartHwOptions.PlotDataLength = PlotDataSize;
                StartHwOptions.ServerConfigId = ServerConfigId;
                StartHwFlag = true;
                Started = true;
                // The receivers of a running channel stay open across a stop and start.
                SetRecvOpenFlag();
            }

            // The result is ignored here; a missing device only shows up as disabled volume
            // controls through CheckAudioControls below.
            ChekAudioDevice();
            SetRecvSelectFlag(ActiveRx.RxIdx);

            if ((DeviceName == "FDM-DUO") || (DeviceName == "FDM-DUOr"))
            {
                Management.GetExtIODLLStatus(ref ExtIODllStatus, ref ExtIOReadUsbError, ref ExtIOWriteUsbError);
                Management.GetDuoCF(HwFlux, DwConvProp, TransvProp, UseConfigTable);
                CbSetLoFreq(HwFlux.HW_LoFreq);
                CbSetAllPlotStat();
            }

            // Frequencies are applied before the sampling rate is read, so the plot scale below is
            // built for the current tuning.
            SetLoFreq(HwFlux, HwFlux.UI_LoFreq, true, false, false);
            SetTuneFreq(ActiveRx, ActiveRx.UI_TuningFreq, true, false, false);

            if (!OfflineMode)
            {
                if (!ForceOffline)
                {
                    Management.GetSamplingFrequency(HwFlux, ref SampligFrequency);
                    Management.GetADCfrequencySampling(OfflineMode, DeviceName, ref ADC_SampligFrequency);
                    plotter1.NyqFreq = ADC_SampligFrequency / 2;
                    Management.GetSpectBwPercent(OfflineMode, FullBwDisplayMode, out SpectrBwPercent);
                    InitPlotFreqScale(SampligFrequency);
                    // WB FM+ needs more than 192 kHz of sampling rate: when the active mode no
                    // longer fits the rate, the mode combo is applied again and the receivers left
                    // in WB FM+ go back to WB FM.
                    if ((SampligFrequency <= 192000 && ActiveRx.UI_DemodType == (int)DemodMode.wbfm_p) ||
                        (SampligFrequency > 192000 && ActiveRx.UI_DemodType == (int)DemodMode.wbfm))
                    {
                        ComboModeChangeIdx();
                        for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                        {
                            VRX rx = HwFlux.VRXVector[i];
                            rx.BwDefaultVector[ActiveRx.UI_DemodType] = DisplSpectrumBW;
                            if (rx.UI_DemodType == (int)DemodMode.wbfm_p)
                            {
                                rx.UI_DemodType = (int)DemodMode.wbfm;
                            }
                        }
                        if (FreqMeasUnit == FreqUnits.Hz)
                        {
                            numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(DisplSpectrumBW), numFilterBW.Minimum, numFilterBW.Maximum);
                        }
                        else
                        {
                            numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(DisplSpectrumBW * 0.001), numFilterBW.Minimum, numFilterBW.Maximum);
                        }
                    }
                }
                else
                {
                    ApplyPlayFileSettings(ForceApplyPlayFileSettings, false);
                }
            }
            else
            {
                if (SoundCardOK)
                {
                    ApplyPlayFileSettings(ForceApplyPlayFileSettings, false);
                }
            }

            if (!ForceOffline)
            {
                // Zoom and bars are rebuilt once after a request, then the flag is cleared so
                // later starts keep the user's zoom.
                if (ForceResetZoomFlag)
                {
                    InitBar1(false);
                    InitBar2(false);
                    InitBar3();
                    ResetZoom();
                    ForceResetZoomFlag = false;
                }
            }

            if (!OfflineMode && !ForceOffline)
            {
                if (ShowAudioForm && !AudioFormOpen)
                {
                    ShowAfWindow(ActiveRx);
                }
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    VRX rx = HwFlux.VRXVector[i];
                    if (rx.ShowDemodForm && VRXStatusVector[i] != VRXButtonStatus.Off && !rx.DemodFormOpen)
                    {
                        OpenIfWindow(rx);
                    }
                }
            }

            CheckAudioControls();
            SetDefaultParameter(ActiveRx.UI_TuningFreq);
            SetTuneFreq(ActiveRx, ActiveRx.UI_TuningFreq, true, false, false);
            btnVol.Enabled = true;

            InitGetDataLoop();
            RunDemodulationThread = true;
            DemodThread = new Thread(DemodThreadLoop);
            DemodThread.IsBackground = true;
            DemodThread.Start();
        }

        /// <summary>
        /// Ends the loop after its current pass and turns off the volume controls of every
        /// receiver. The hardware keeps running: StartDemodThread resumes it.
        /// </summary>
        public void StopDemodThread()
        {
            RunDemodulationThread = false;

            btnVol.Enabled = false;

            lblRx1Vol1.Enabled = false;
            lblRx2Vol1.Enabled = false;
            lblRx3Vol1.Enabled = false;
            lblRx4Vol1.Enabled = false;
            lblRx1Vol1Val.Enabled = false;
            lblRx2Vol1Val.Enabled = false;
            lblRx3Vol1Val.Enabled = false;
            lblRx4Vol1Val.Enabled = false;
            barRx1Vol1.Enabled = false;
            barRx2Vol1.Enabled = false;
            barRx3Vol1.Enabled = false;
            barRx4Vol1.Enabled = false;

            lblRx1Vol2.Enabled = false;
            lblRx2Vol2.Enabled = false;
            lblRx3Vol2.Enabled = false;
            lblRx4Vol2.Enabled = false;
            lblRx1Vol2Val.Enabled = false;
            lblRx2Vol2Val.Enabled = false;
            lblRx3Vol2Val.Enabled = false;
            lblRx4Vol2Val.Enabled = false;
            barRx1Vol2.Enabled = false;
            barRx2Vol2.Enabled = false;
            barRx3Vol2.Enabled = false;
            barRx4Vol2.Enabled = false;

            for (int Rx = 0; Rx < HwFlux.VRXVector.Length; Rx++)
            {
                EnablePanControl(Rx, 1, false);
                EnablePanControl(Rx, 2, false);
            }
        }

        /// <summary>
        /// Stops the loop and the hardware, as the DUO sync window needs before it drives the
        /// radio alone. StartDemodThread opens the channel again.
        /// </summary>
        private int StopSampler()
        {
            StopDemodThread();
            // The loop's pass in progress ends before the channel closes under it; it may be
            // waiting for this thread in Invoke.
            while (DemodThread != null && !DemodThread.Join(Delay_ms))
            {
                Application.DoEvents();
            }
            if (Started)
            {
                Management.StopHW(HwFlux.FluxIdx);
                Started = false;
            }
            return 0;
        }

        /// <summary>
        /// The loop of DemodThread: one GetData per Delay_ms, for this channel and for RX2's while
        /// it is open. A thread replaced by a later StartDemodThread ends at its next pass.
        /// </summary>
        private void DemodThreadLoop()
        {
            while (RunDemodulationThread && DemodThread == Thread.CurrentThread)
            {
                GetData();
                if (Rx2Open && RX2Form.InitializationComplete)
                {
                    RX2Form.GetData();
                }
                Thread.Sleep(Delay_ms);
            }
        }

        /// <summary>
        /// Pushes the UI LO and delta to the hardware before polling starts. The HW_ fields are set
        /// before the Management calls that may read them.
        /// </summary>
        public void InitGetDataLoop()
        {
            HwFlux.HW_LoFreq = HwFlux.UI_LoFreq;
            Management.SetHwTuningFreq(HwFlux, ActiveRx, PanAdapterProp, DwConvProp, TransvProp, AorInterface, UseConfigTable, IsPanAdapterActive(), S3DcmProp);
            ActiveRx.HW_DeltaFreq = ActiveRx.UI_DeltaFreq;
            Management.SetTuningFreq(ActiveRx);
            Management.SwapIQ(DwConvProp, TransvProp, UseConfigTable, IsPanAdapterActive(), IsPanReverseIF(), S3DcmProp);
        }

        /// <summary>
        /// Polls the device once: settings, receiver requests, spectrum, audio and IF plots,
        /// S-meter values, PLL frequencies, FM stereo and RDS, then the UI refresh. Each command is
        /// ignored unless it returns 0, so a failed call leaves the previous data on screen.
        /// </summary>
        public void GetData()
        {
            byte[] array = new byte[1];
            bool flag = true;
            double num2 = 0.0;
            // num2 is a level offset in dB added to the main spectrum and S-meters. When both
            // modes are on, the transverter offset replaces the down-converter offset.
            if (DwConvProp.DwConvMode || (DwConvProp.DwConvModeFreqDefault && UseConfigTable))
            {
                num2 = DwConvProp.DwConvOffset;
            }
            if (TransvProp.TransvMode)
            {
                num2 = TransvProp.TransvOffset;
            }
            // flag = false freezes the main spectrum and waterfall while muted, but the device is
            // still polled.
            if (Mute && FreezeSpectrumOnMute)
            {
                flag = false;
            }
            CheckSettings(HwFlux, ActiveRx);
            CheckStartVRX(HwFlux);
            if (RecordedFileType == 1 && DllRecPlayStatus == 2 && EnableSpectrum)
            {
                if (Management.CmdGetSpectrumAudio(ActiveRx.FluxIdx, ActiveRx.RxIdx, out array) == 0)
                {
                    // Only the second half of the returned buffer is used.
                    int num3 = array.Length / 2;
                    Array.Copy(array, num3, array, 0, num3);
                    if (AudioFormOpen)
                    {
                        double[] array2 = new double[num3 / 8];
                        for (int i = 0; i < array2.Length; i++)
                        {
                            array2[i] = BitConverter.ToDouble(array, i * 8);
                        }
                        AudioForm.SetData(array2);
                    }
                    GetPlayRecStatus();
                }
            }
            else
            {
                if (AudioFormOpen && EnableSpectrum)
                {
                    if (Management.CmdGetRemoteSpecturmAudio(ActiveRx.FluxIdx, ActiveRx.RxIdx, (ushort)AudioForm.PlotSpectrumPointN, out array) == 0)
                    {
                        AudioForm.SetData(DecodeRemoteSpectrum(array));
                    }
                }
                // Each open demodulator window asks for the IF spectrum between its own start and
                // stop frequencies.
                for (int k = 0; k < HwFlux.VRXVector.Length; k++)
                {
                    VRX vrx = HwFlux.VRXVector[k];
                    if (vrx.DemodFormOpen && EnableSpectrum)
                    {
                        int num7 = 0;
                        int num8 = 0;
                        vrx.DemodForm.GetStartStopFreq(ref num7, ref num8);
                        ushort num9 = Convert.ToUInt16(vrx.DemodForm.PlotSpectrumPointN);
                        if (Management.CmdGetRemoteSpectrumIF(ActiveRx.FluxIdx, vrx.RxIdx, num7, num8, num9, out array) == 0)
                        {
                            vrx.DemodForm.SetData(DecodeRemoteSpectrum(array));
                        }
                    }
                }
                if (WAformOpen && EnableSpectrum)
                {
                    FeedWaterfallHoriz();
                }
                if (EnableSpectrum)
                {
                    // The spectrum request uses frequencies relative to the LO.
                    int startFreq = (int)(CalcFreqFromIdx(StartSpectrumIdx) - HwFlux.UI_LoFreq);
                    int stopFreq = (int)(CalcFreqFromIdx(StopSpectrumIdx) - HwFlux.UI_LoFreq);
                    if (Management.CmdGetRemoteSpectrum(HwFlux.FluxIdx, startFreq, stopFreq, plotter1.Trace1Length, out array) == 0)
                    {
                        int num12 = 0;
                        if (flag)
                        {
                            int num13 = BitConverter.ToUInt16(array, num12);
                            num12 += 2;
                            for (int m = 0; m < num13; m++)
                            {
                                double num14 = 0.0;
                                if (PlotDataSize == 1)
                                {
                                    num14 = 50.0 - Convert.ToDouble(array[num12]);
                                }
                                if (PlotDataSize == 2)
                                {
                                    num14 = 50.0 - Convert.ToDouble(BitConverter.ToUInt16(array, num12)) / 100.0;
                                }
                                // PlotArray is a ring of PlotAvgDepth rows; the row at
                                // PlotAvgIndex takes the newest sweep.
                                PlotArray[PlotAvgIndex, m] = num14 + num2 + FreqRelatedOffset;
                                num12 += PlotDataSize;
                                // Until every row has been written once no average is shown.
                                if (PlotArrayFull)
                                {
                                    YdataTotal[m] = 0.0;
                                    for (int n = 0; n < PlotAvgDepth; n++)
                                    {
                                        YdataTotal[m] += PlotArray[n, m];
                                    }
                                    YdataTotal[m] /= (double)PlotAvgDepth;
                                    Ydata[m] = YdataTotal[m];
                                    if (MaxHoldActive)
                                    {
                                        if (ResetMaxHoldFlag)
                                        {
                                            YdataTotalMH[m] = YdataTotal[m];
                                            YdataTotalMHW[m] = PlotArray[PlotAvgIndex, m];
                                        }
                                        else
                                        {
                                            if (YdataTotalMH[m] < YdataTotal[m])
                                            {
                                                YdataTotalMH[m] = YdataTotal[m];
                                            }
                                            if (YdataTotalMHW[m] < PlotArray[PlotAvgIndex, m])
                                            {
                                                YdataTotalMHW[m] = PlotArray[PlotAvgIndex, m];
                                            }
                                        }
                                    }
                                    if (m < plotter1.Trace1Length && m < plotter1.Ydata1.Length)
                                    {
                                        plotter1.Ydata1[m] = Ydata[m];
                                        if (evrivexWaterfall1.Visible && !MaxHoldActive)
                                        {
                                            if (PlotAVGWaterfall)
                                            {
                                                YdataWfall[m] = Ydata[m];
                                            }
                                            else
                                            {
                                                YdataWfall[m] = PlotArray[PlotAvgIndex, m];
                                            }
                                        }
                                        if (MaxHoldActive)
                                        {
                                            plotter1.YdataMH[m] = YdataTotalMH[m];
                                        }
                                    }
                                    if (ResetMaxHoldFlag && m == num13 - 1)
                                    {
                                        ResetMaxHoldFlag = false;
                                    }
                                    // Persistence runs once per sweep: rises are taken at once and
                                    // falls decay.
                                    if (PlotPersistance && m == num13 - 1)
                                    {
                                        for (int num15 = 0; num15 < plotter1.Ydata1.Length; num15++)
                                        {
                                            if (PlotDecayTime < 1)
                                            {
                                                PlotDecayTime = 1;
                                            }
                                            if (plotter1.Ydata1[num15] > YdataPersistance[num15])
                                            {
                                                plotter1.YdataMH[num15] = plotter1.Ydata1[num15];
                                            }
                                            else
                                            {
                                                plotter1.YdataMH[num15] = ((double)(PlotDecayTime - 1) * YdataPersistance[num15] + plotter1.Ydata1[num15]) / (double)PlotDecayTime;
                                            }
                                            YdataPersistance[num15] = plotter1.YdataMH[num15];
                                        }
                                    }
                                }
                            }
                            NoiseSpectrumValue = NoiseFloorIIR.CalcNoiseFloor(Ydata, plotter1.Trace1Length);
                            // After the points come trailers for exactly four receivers: a float
                            // S-meter each, then an AGC-saturation byte each, then a squelch byte
                            // each.
                            for (int num16 = 0; num16 < 4; num16++)
                            {
                                HwFlux.VRXVector[num16].SmeterVal = (double)BitConverter.ToSingle(array, num12) + num2 + FreqRelatedOffset;
                                num12 += 4;
                            }
                            for (int num17 = 0; num17 < 4; num17++)
                            {
                                HwFlux.VRXVector[num17].AGCSat = BitConverter.ToBoolean(array, num12);
                                num12++;
                            }
                            for (int num18 = 0; num18 < 4; num18++)
                            {
                                HwFlux.VRXVector[num18].OverSqlThr = BitConverter.ToBoolean(array, num12);
                                num12++;
                            }
                        }
                    }
                    GetPlayRecStatus();
                    if (!OfflineMode)
                    {
                        Management.GetExtIODLLStatus(ref ExtIODllStatus, ref ExtIOReadUsbError, ref ExtIOWriteUsbError);
                        Management.GetADCfrequencySampling(OfflineMode, DeviceName, ref ADC_SampligFrequency);
                    }
                    // The ring index advances even when the sweep was frozen or failed.
                    if (PlotAvgIndex < PlotAvgDepth - 1)
                    {
                        PlotAvgIndex++;
                    }
                    else
                    {
                        PlotAvgIndex = 0;
                        PlotArrayFull = true;
                    }
                    for (int num19 = 0; num19 < HwFlux.VRXVector.Length; num19++)
                    {
                        VRX vrx2 = HwFlux.VRXVector[num19];
                        // SYNC AM and ECSS read the hardware PLL back; the UI tuning follows it.
                        if (vrx2.UI_DemodType == (int)DemodMode.sam || vrx2.UI_DemodType == (int)DemodMode.ecss)
                        {
                            if (Management.CmdGetPllFreq(vrx2.FluxIdx, vrx2.RxIdx, out array) == 0)
                            {
                                vrx2.HW_PLL_FREQ = BitConverter.ToInt32(array, 0) + (int)HwFlux.UI_LoFreq;
                                if (vrx2.HW_PLL_FREQ != vrx2.UI_TuningFreq)
                                {
                                    vrx2.UI_TuningFreq = (long)vrx2.HW_PLL_FREQ;
                                    vrx2.HW_DeltaFreq = (int)(vrx2.UI_TuningFreq - vrx2.HwFlux.UI_LoFreq);
                                    CbSetTuneFreq(vrx2, vrx2.UI_TuningFreq, false, true);
                                }
                            }
                        }
                    }
                    DateTime now = DateTime.Now;
                    // The waterfall is updated at most once per WfallUpdatePeriod, and only after
                    // the averaging ring has filled.
                    if (now.Subtract(WfallLastIpdateTime).TotalSeconds > WfallUpdatePeriod.TotalSeconds && PlotArrayFull)
                    {
                        if (flag && evrivexWaterfall1.Visible)
                        {
                            evrivexWaterfall1.AddData(YdataWfall, plotter1.Trace1Length);
                            WfallLastIpdateTime = now;
                        }
                        if (GenerateTimeStamp)
                        {
                            now = DateTime.Now;
                            if (now.Subtract(TimeOfLastStamp).TotalSeconds > TimeStampSec)
                            {
                                evrivexWaterfall1.AddStamp(DateTime.Now.ToLongTimeString());
                                TimeOfLastStamp = DateTime.Now;
                            }
                        }
                    }
                    if (ActiveRx.UI_DemodType == (int)DemodMode.wbfm || ActiveRx.UI_DemodType == (int)DemodMode.wbfm_p)
                    {
                        Management.GetFMStereo(ActiveRx.FluxIdx, ActiveRx.RxIdx, ref FMStereo);
                    }
                    foreach (VRX vrx3 in HwFlux.VRXVector)
                    {
                        if (vrx3.UI_DemodType == (int)DemodMode.wbfm || vrx3.UI_DemodType == (int)DemodMode.wbfm_p)
                        {
                            if (vrx3.RDSFormOpen)
                            {
                                Management.GetRdsInfo(vrx3, ref array);
                            }
                        }
                    }
                }
            }
            if (RefreshAllGraphics)
            {
                TimerRoutineCb(true);
            }
        }

        /// <summary>
        /// The audio and IF replies start with a 16-bit point count, followed by PlotDataSize bytes
        /// per point: 50 minus the byte, or 50 minus the word in hundredths, floored at -1000.
        /// </summary>
        private double[] DecodeRemoteSpectrum(byte[] array)
        {
            int pos = 0;
            int count = BitConverter.ToUInt16(array, pos);
            pos += 2;
            double[] data = new double[count];
            for (int j = 0; j < count; j++)
            {
                double val = 0.0;
                if (PlotDataSize == 1)
                {
                    val = 50.0 - Convert.ToDouble(array[pos]);
                }
                if (PlotDataSize == 2)
                {
                    val = 50.0 - Convert.ToDouble(BitConverter.ToUInt16(array, pos)) / 100.0;
                }
                if (val < -1000.0)
                {
                    val = -1000.0;
                }
                data[j] = val;
                pos += PlotDataSize;
            }
            return data;
        }

        /// <summary>
        /// Runs TimerRoutine on the UI thread. Any exception from Invoke is swallowed, for example
        /// one thrown while the form is closing.
        /// </summary>
        private void TimerRoutineCb(bool RefreshWaterfall)
        {
            if (InvokeRequired)
            {
                try
                {
                    TimerRoutineDel d = new TimerRoutineDel(TimerRoutineCb);
                    Invoke(d, RefreshWaterfall);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                TimerRoutine("GetData", RefreshWaterfall);
            }
        }

        /// <summary>
        /// Reads the recorder and player status. When a file is played offline, it also reads the
        /// file's length, start time and name from the fixed-layout player message.
        /// </summary>
        private void GetPlayRecStatus()
        {
            // The file name always begins at byte 269 of the player message.
            const int player_filename_field_start = 269;
            byte[] DllPlayerMessage;
            byte PrevRecPlayStatus = DllRecPlayStatus;
            if (Management.CmdGetRecPlayStatus(ref ForceStop, ref DllRecPlayStatus, out DllPlayerMessage) == 0)
            {
                // TimerRoutine logs a change once and clears the flag.
                if (DllRecPlayStatus != PrevRecPlayStatus)
                {
                    IsDllRecPlayStatusChanged = true;
                }
                string PreviousFileName = DllMsg;
                DllMsg = "";

                if (ForceOfflineFlg)
                {
                    // Byte 4 holds the player status: 0 OK, -1 the file cannot be played, -2 the
                    // file cannot be found.
                    int PlayerFlg = 4;
                    sbyte PlayerStatus = (sbyte)DllPlayerMessage[PlayerFlg];
                    if (PlayerStatus == 0)
                    {
                        if (DllRecPlayStatus > 0)
                        {
                            // From byte 5: run index, frame count, then seven 2-byte date and
                            // time fields.
                            PlayerFlg += 1;
                            PlayerFlg += 4;
                            uint playset_nframes = BitConverter.ToUInt32(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 4;
                            ushort playset_year = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            ushort playset_month = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 4;
                            ushort playset_day = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            ushort playset_hour = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            ushort playset_minute = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            PlayerFlg += 2;
                            ushort playset_second = BitConverter.ToUInt16(DllPlayerMessage, PlayerFlg);
                            // The frame count is the duration in milliseconds.
                            FileDuration_ms = playset_nframes;
                            FileStartTime = new DateTime(playset_year, playset_month, playset_day, playset_hour, playset_minute, playset_second);
                            string playerString = StringSerializer.UnserializeString(DllPlayerMessage, player_filename_field_start, DllPlayerMessage.Length - player_filename_field_start);
                            DllMsg = playerString;
                            // A different file name makes TimerRoutine apply that file's settings.
                            if (playerString != PreviousFileName)
                            {
                                ApplyFileSettings = true;
                            }
                            // The 266 bytes from the status byte up to the file name.
                            PlayFileData = new byte[266];
                            Array.Copy(DllPlayerMessage, 4, PlayFileData, 0, PlayFileData.Length);
                        }
                    }
                    else
                    {
                        if (PlayerStatus == -1)
                        {
                            MessageBox.Show("The file cannot be played!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (PlayerStatus == -2)
                        {
                            MessageBox.Show("The file cannot be found!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // Any error status stops offline playback.
                        ForceOfflineFlg = false;
                    }
                }
                else
                {
                    DllMsg = StringSerializer.UnserializeString(DllPlayerMessage, player_filename_field_start, DllPlayerMessage.Length - player_filename_field_start);
                }
            }
        }

        #endregion

        #region Receivers

        /// <summary>
        /// Handles at most one pending open, select and close per call, each taken as the index
        /// FindSetBit returns from its flag. Other bits stay set for the next call.
        /// </summary>
        private void CheckStartVRX(Flux HWFLX)
        {
            int Selected = -1;
            if (VrxOpenFlag != 0)
            {
                Selected = FindSetBit(VrxOpenFlag);
                for (int i = 0; i < VRXStatusVector.Length; i++)
                {
                    if (i != Selected && VRXStatusVector[i] == VRXButtonStatus.Selected)
                    {
                        VRXStatusVector[i] = VRXButtonStatus.On;
                    }
                }
                // At most one receiver is Selected at a time; the previous one drops back to On.
                VRXStatusVector[Selected] = VRXButtonStatus.Selected;
                bool Audio0 = false;
                bool Audio1 = false;
                CheckSoundCard(HwFlux.VRXVector[Selected], out Audio0, out Audio1);
                Management.CmdOpenReceiver(HWFLX.FluxIdx, Selected, Audio1, (byte)HwFlux.VRXVector[Selected].AudioOutDeviceId2, (byte)HwFlux.VRXVector[Selected].SoundCard2Mode);
                ActiveRx = HwFlux.VRXVector[Selected];
                LoadRXGuiCb(HwFlux.VRXVector[Selected], true, true);
                HwFlux.VRXVector[Selected].ForceSettings = true;
                VrxOpenFlag &= ~(1 << Selected);
            }
            // A select is skipped in the same call as an open, because opening already made that
            // receiver active.
            if (Selected == -1 && VrxSelectFlag != 0)
            {
                Selected = FindSetBit(VrxSelectFlag);
                for (int i = 0; i < VRXStatusVector.Length; i++)
                {
                    if (i != Selected && VRXStatusVector[i] == VRXButtonStatus.Selected)
                    {
                        VRXStatusVector[i] = VRXButtonStatus.On;
                    }
                }
                VRXStatusVector[Selected] = VRXButtonStatus.Selected;
                ActiveRx = HwFlux.VRXVector[Selected];
                LoadRXGuiCb(HwFlux.VRXVector[Selected], false, false);
                VrxSelectFlag &= ~(1 << Selected);
            }
            if (VrxCloseFlag != 0)
            {
                int Deselected = FindSetBit(VrxCloseFlag);
                VRXStatusVector[Deselected] = VRXButtonStatus.Off;
                Management.CmdCloseReceiver(HWFLX.FluxIdx, Deselected);
                // After a close, the first receiver still On becomes Selected and active.
                for (int i = 0; i < VRXStatusVector.Length; i++)
                {
                    if (i != Deselected && VRXStatusVector[i] == VRXButtonStatus.On)
                    {
                        VRXStatusVector[i] = VRXButtonStatus.Selected;
                        ActiveRx = HwFlux.VRXVector[i];
                        LoadRXGuiCb(HwFlux.VRXVector[i], false, false);
                        break;
                    }
                }
                VrxCloseFlag &= ~(1 << Deselected);
            }
        }

        /// <summary>
        /// Index of the lowest set bit; -1 when none is.
        /// </summary>
        private int FindSetBit(int flag)
        {
            for (int i = 0; i < 32; i++)
            {
                if ((flag & (1 << i)) != 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Asks CheckStartVRX to open again every receiver that is on, besides those the settings
        /// restored. With none at all, the active receiver is opened.
        /// </summary>
        private void SetRecvOpenFlag()
        {
            for (int i = 0; i < VRXStatusVector.Length; i++)
            {
                if (VRXStatusVector[i] != VRXButtonStatus.Off)
                {
                    VrxOpenFlag |= 1 << i;
                }
            }
            if (VrxOpenFlag == 0)
            {
                VrxOpenFlag = 1 << ActiveRx.RxIdx;
            }
        }

        private void SetRecvSelectFlag(int RxIdx)
        {
            VrxSelectFlag |= 1 << RxIdx;
        }

        /// <summary>
        /// Switches to the UI thread when called from another thread. Any exception from Invoke is
        /// swallowed, for example one thrown while the form is closing.
        /// </summary>
        private void LoadRXGuiCb(VRX RX, bool ApplyFreqRelatedSettings, bool ShowIF)
        {
            if (panSetup1.InvokeRequired)
            {
                LoadRxGUIDelegate d = new LoadRxGUIDelegate(LoadRXGuiCb);
                try
                {
                    Invoke(d, RX, ApplyFreqRelatedSettings, ShowIF);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                LoadRXGui(RX, ApplyFreqRelatedSettings, ShowIF);
            }
        }

        #endregion

        #region Audio

        /// <summary>
        /// Restores the volumes saved by MuteReceivers, so it must follow a MuteReceivers call.
        /// Receivers whose button is Off get their stored volume back but nothing is sent.
        /// </summary>
        private void UnMuteReceivers()
        {
            if (UseSoundcard && SoundCardOK)
            {
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    HwFlux.VRXVector[i].UI_AudioOutVolume = PrevVolume1Vect[i];
                    if (VRXStatusVector[i] != VRXButtonStatus.Off)
                    {
                        SetAudioVolume(HwFlux.VRXVector[i], 1, HwFlux.VRXVector[i].UI_AudioOutVolume);
                    }
                }
            }
            // The second output depends only on SoundCardOK, not on UseSoundcard.
            if (SoundCardOK)
            {
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    if (HwFlux.VRXVector[i].UseSoundcard2)
                    {
                        HwFlux.VRXVector[i].UI_AudioOutVolume2 = PrevVolume2Vect[i];
                        if (VRXStatusVector[i] != VRXButtonStatus.Off)
                        {
                            SetAudioVolume(HwFlux.VRXVector[i], 2, HwFlux.VRXVector[i].UI_AudioOutVolume2);
                        }
                    }
                }
            }
            HwFlux.HW_Mute = false;
        }

        /// <summary>
        /// Saves each volume in PrevVolume1Vect/PrevVolume2Vect before zeroing it.
        /// </summary>
        private void MuteReceivers()
        {
            if (UseSoundcard && SoundCardOK)
            {
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    PrevVolume1Vect[i] = HwFlux.VRXVector[i].UI_AudioOutVolume;
                    HwFlux.VRXVector[i].UI_AudioOutVolume = 0;
                    if (VRXStatusVector[i] != VRXButtonStatus.Off)
                    {
                        SetAudioVolume(HwFlux.VRXVector[i], 1, 0);
                    }
                }
            }
            if (SoundCardOK)
            {
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    if (HwFlux.VRXVector[i].UseSoundcard2)
                    {
                        PrevVolume2Vect[i] = HwFlux.VRXVector[i].UI_AudioOutVolume2;
                        HwFlux.VRXVector[i].UI_AudioOutVolume2 = 0;
                        if (VRXStatusVector[i] != VRXButtonStatus.Off)
                        {
                            SetAudioVolume(HwFlux.VRXVector[i], 2, 0);
                        }
                    }
                }
            }
            HwFlux.HW_Mute = true;
        }

        /// <summary>
        /// Resolves the saved device names to indexes in AudioOutDevList. Returns false only when
        /// the main output is wanted and the list is empty; UseSoundcard is then cleared. Offline
        /// the soundcard is always tried, and a second output may share the main device.
        /// </summary>
        private bool ChekAudioDevice()
        {
            bool RetVal = true;
            if (OfflineMode)
            {
                UseSoundcard = true;
            }
            if (UseSoundcard)
            {
                bool Found = false;
                for (int i = 0; i < AudioOutDevList.Length; i++)
                {
                    if (AudioOutDeviceName == AudioOutDevList[i])
                    {
                        AudioOutDeviceId = i;
                        Found = true;
                    }
                }
                if (!Found)
                {
                    // A vanished device falls back to the first one; an empty list disables the
                    // soundcard.
                    if (AudioOutDevList.Length == 0)
                    {
                        UseSoundcard = false;
                        MessageBox.Show("No soundcard found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        RetVal = false;
                    }
                    else
                    {
                        AudioOutDeviceName = AudioOutDevList[0];
                        AudioOutDeviceId = 0;
                    }
                }
            }
            for (int Rx = 0; Rx < HwFlux.VRXVector.Length; Rx++)
            {
                VRX ThisRXp = HwFlux.VRXVector[Rx];
                if (ThisRXp.UseSoundcard2)
                {
                    bool Found = false;
                    for (int i = 0; i < AudioOutDevList.Length; i++)
                    {
                        if (ThisRXp.AudioOutDeviceName2 == AudioOutDevList[i] && (OfflineMode || ThisRXp.AudioOutDeviceName2 != AudioOutDeviceName))
                        {
                            ThisRXp.AudioOutDeviceId2 = i;
                            Found = true;
                        }
                    }
                    if (!Found)
                    {
                        ThisRXp.UseSoundcard2 = false;
                    }
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Enables the volume controls of each receiver's outputs. The return value is the
        /// main-output state of the last receiver checked.
        /// </summary>
        private bool CheckAudioControls()
        {
            Label[] Vol1Lbl = { lblRx1Vol1, lblRx2Vol1, lblRx3Vol1, lblRx4Vol1 };
            Label[] Vol1Val = { lblRx1Vol1Val, lblRx2Vol1Val, lblRx3Vol1Val, lblRx4Vol1Val };
            MB.Controls.ColorSlider[] Vol1Bar = { barRx1Vol1, barRx2Vol1, barRx3Vol1, barRx4Vol1 };
            Label[] Vol2Lbl = { lblRx1Vol2, lblRx2Vol2, lblRx3Vol2, lblRx4Vol2 };
            Label[] Vol2Val = { lblRx1Vol2Val, lblRx2Vol2Val, lblRx3Vol2Val, lblRx4Vol2Val };
            MB.Controls.ColorSlider[] Vol2Bar = { barRx1Vol2, barRx2Vol2, barRx3Vol2, barRx4Vol2 };
            bool SoundCard = false;
            bool SoundCard2 = false;
            for (int i = 0; i < Vol1Bar.Length; i++)
            {
                CheckSoundCard(HwFlux.VRXVector[i], out SoundCard, out SoundCard2);
                Vol1Lbl[i].Enabled = SoundCard;
                Vol1Val[i].Enabled = SoundCard;
                Vol1Bar[i].Enabled = SoundCard;
                EnablePanControl(i, 1, SoundCard);
                // In client mode the second outputs are always disabled.
                bool Second = SoundCard2 && !ClientMode;
                Vol2Lbl[i].Enabled = Second;
                Vol2Val[i].Enabled = Second;
                Vol2Bar[i].Enabled = Second;
                EnablePanControl(i, 2, Second);
            }
            return SoundCard;
        }

        /// <summary>
        /// Offline the outputs also need SoundCardOK and a non-empty device list; with the device
        /// the stored flags are passed through unchanged.
        /// </summary>
        private void CheckSoundCard(VRX RX, out bool use_sound_card, out bool use_sound_card2)
        {
            if (!OfflineMode)
            {
                use_sound_card = UseSoundcard;
                use_sound_card2 = RX.UseSoundcard2;
            }
            else if (SoundCardOK)
            {
                use_sound_card = UseSoundcard && (AudioOutDevList.Length > 0);
                use_sound_card2 = RX.UseSoundcard2 && (AudioOutDevList.Length > 0);
            }
            else
            {
                use_sound_card = false;
                use_sound_card2 = false;
            }
        }

        /// <summary>
        /// Enables the left/right buttons of one output of one receiver; their EnabledChanged
        /// handlers draw the matching images.
        /// </summary>
        private void EnablePanControl(int RxIdx, int SoundCard, bool val)
        {
            CheckBox[,] PanL = { { chkRx1Vol1L, chkRx1Vol2L }, { chkRx2Vol1L, chkRx2Vol2L }, { chkRx3Vol1L, chkRx3Vol2L }, { chkRx4Vol1L, chkRx4Vol2L } };
            CheckBox[,] PanR = { { chkRx1Vol1R, chkRx1Vol2R }, { chkRx2Vol1R, chkRx2Vol2R }, { chkRx3Vol1R, chkRx3Vol2R }, { chkRx4Vol1R, chkRx4Vol2R } };
            PanL[RxIdx, SoundCard - 1].Enabled = val;
            PanR[RxIdx, SoundCard - 1].Enabled = val;
            RefreshVrxButtons();
        }

        #endregion

        #region Frequency bars and plot scale

        /// <summary>
        /// Span of the spectrum shown for a sampling rate: the share of the sampled band that the
        /// library marks usable (SpectrBwPercent). The plot axis follows the current zoom.
        /// </summary>
        private void InitPlotFreqScale(int Fs)
        {
            DisplSpectrumBW = (int)((long)Fs * SpectrBwPercent / 100);
            freqScrollBar3.RealSpan = DisplSpectrumBW;
            SetStartStopPlot(HwFlux.UI_LoFreq, false);
        }

        /// <summary>
        /// Bar 1 shows the whole tuning range with the LO on its centre line. Unless KeepView is
        /// set the view is the full range again.
        /// </summary>
        private void InitBar1(bool KeepView)
        {
            freqScrollBar1.MinValue = (int)MinFreq;
            freqScrollBar1.MaxValue = (int)Math.Min(MaxFreq, int.MaxValue);
            freqScrollBar1.RealSpan = freqScrollBar1.MaxValue - freqScrollBar1.MinValue;
            freqScrollBar1.MinimumSpan = freqScrollBar1.RealSpan;
            if (!KeepView)
            {
                freqScrollBar1.DisplSpan = freqScrollBar1.RealSpan;
                freqScrollBar1.DisplValue = freqScrollBar1.MinValue + freqScrollBar1.RealSpan / 2;
            }
            freqScrollBar1.RealValue = HwFlux.UI_LoFreq;
            freqScrollBar1.Refresh();
        }

        /// <summary>
        /// Bar 2 shows ten spectrum spans around the LO (at most the tuning range), with the
        /// spectrum span marked inside. Unless KeepView is set the view is centred on the LO.
        /// </summary>
        private void InitBar2(bool KeepView)
        {
            // Without a sampling rate (offline, before a file plays) there is no spectrum span
            // yet: the bar keeps the one it has.
            if (DisplSpectrumBW <= 0)
            {
                return;
            }
            freqScrollBar2.MinValue = (int)MinFreq;
            freqScrollBar2.MaxValue = (int)Math.Min(MaxFreq, int.MaxValue);
            freqScrollBar2.RealSpan = (int)Math.Min(10L * DisplSpectrumBW, (long)freqScrollBar2.MaxValue - freqScrollBar2.MinValue);
            freqScrollBar2.MinimumSpan = freqScrollBar2.RealSpan;
            freqScrollBar2.DrawInnerSpanEnabled = true;
            freqScrollBar2.InnerStart = HwFlux.UI_LoFreq - DisplSpectrumBW / 2;
            freqScrollBar2.InnerStop = HwFlux.UI_LoFreq + DisplSpectrumBW / 2;
            freqScrollBar2.RealValue = HwFlux.UI_LoFreq;
            if (!KeepView)
            {
                freqScrollBar2.DisplSpan = freqScrollBar2.RealSpan;
                freqScrollBar2.DisplValue = HwFlux.UI_LoFreq;
            }
            freqScrollBar2.Refresh();
        }

        /// <summary>
        /// Bar 3 is the scale of the spectrum: its span is the displayed spectrum, centred on the
        /// LO, with the tuned filter marked.
        /// </summary>
        private void InitBar3()
        {
            if (DisplSpectrumBW <= 0)
            {
                return;
            }
            freqScrollBar3.MinValue = (int)MinFreq;
            freqScrollBar3.MaxValue = (int)Math.Min(MaxFreq, int.MaxValue);
            freqScrollBar3.RealSpan = DisplSpectrumBW;
            freqScrollBar3.DisplSpan = DisplSpectrumBW;
            freqScrollBar3.MinimumSpan = DisplSpectrumBW;
            freqScrollBar3.DrawTuneSpan = true;
            freqScrollBar3.RealValue = HwFlux.UI_LoFreq;
            freqScrollBar3.DisplValue = HwFlux.UI_LoFreq;
            freqScrollBar3.ScrollStep = ActiveRx.FreqStep;
            freqScrollBar3.Refresh();
        }

        #endregion

        #region Setup window

        /// <summary>
        /// Opens the setup dialog, on its Graphics tab when SelTabGraphics is set. It writes the
        /// settings files itself and calls ApplySetupSettings to reload them.
        /// </summary>
        public int OpenSetupForm(bool SelTabGraphics)
        {
            SetupForm Setup = new SetupForm(this, SelTabGraphics, HwConfigList, AudioOutDevList, DacEnabled, SoundCardOK,
                !ClientMode, TMateConnected, SerialNumber, OKSerialNumber, GetAboutMsg, ActiveRx.UI_TuningFreq,
                BwDefaultPresetVector, BwPresetEnVect, CompleteStepList_Value, CompleteStepList_Enable, DxClusterList,
                ApplySetupSettings, TMate2Connected, OpenColorSettings, plotter1.ContactColor, ClientMode, PDC1Present,
                this, AppInstalledName, SetupFormLocationX, SetupFormLocationY, CloseSetupForm, HWS2_Y9);
            Setup.TopMost = StayOnTopWinOther;
            Setup.ShowDialog();
            return 0;
        }

        public int OpenGraphSetupForm()
        {
            return OpenSetupForm(true);
        }

        /// <summary>
        /// Reloads what the setup dialog has written: the three setup files, the tables and the
        /// display scale, as RX2's ApplySettings does; the loop is restarted when asked. RX2 reloads
        /// its own settings too.
        /// </summary>
        private int ApplySetupSettings(bool RestartDemodThread, bool ChangeFsample, bool RestartTcpServer, bool RestartHttpServer,
            bool ReadPreselBypass, PanAdapterProperties LoadedPanProp, int RecExtIOThreadSpeedIdx)
        {
            // The thread state is recorded before the thread is stopped, so it is restarted at the
            // end only if it was running and a restart was asked for.
            bool DemodThreadState = RunDemodulationThread;
            int DemodType = ActiveRx.UI_DemodType;
            if (RunDemodulationThread && RestartDemodThread)
            {
                StopDemodThread();
            }

            Read_FDMSW2SwSetup(ReadPreselBypass, LoadedPanProp, LoadedPanProp != null);
            Read_FDMSW2SwSetup_SN(HwFlux.FluxIdx, false, false, LoadedPanProp, LoadedPanProp != null);
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                Read_FDMSW2RxSetup_SN(HwFlux.VRXVector[i]);
            }
            OpenAorPort();
            Read_ProfilesSettings();
            Read_FullBwOption();
            ReloadRecOptions();
            if (ChangeFsample)
            {
                Read_IdSampleRate();
            }
            UI_RecExtIOThreadSpeedIdx = RecExtIOThreadSpeedIdx;
            LoadRXGui(ActiveRx, false, false);

            Management.GetSpectBwPercent(OfflineMode, FullBwDisplayMode, out SpectrBwPercent);
            // Without a sampling rate (offline, before a file plays) the scale keeps its span.
            if (SampligFrequency > 0)
                InitPlotFreqScale(SampligFrequency);
            InitBar1(false);
            InitBar2(false);
            InitBar3();
            LoadRxVolPanel();

            ForceExtIOSettings = true;
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                HwFlux.VRXVector[i].ForceSettings = true;
            }
            // Moving the stored hardware LO one step away makes the next LO update differ.
            HwFlux.HW_LoFreq -= 1;
            // The new limits may exclude the current frequencies.
            if (HwFlux.UI_LoFreq > MaxFreq)
                SetLoFreq(HwFlux, MaxFreq, true, true, false);
            if (HwFlux.UI_LoFreq < MinFreq)
                SetLoFreq(HwFlux, MinFreq, true, true, false);
            if (ActiveRx.UI_TuningFreq > MaxFreq)
                SetTuneFreq(ActiveRx, MaxFreq, true, true, false);
            if (ActiveRx.UI_TuningFreq < MinFreq)
                SetTuneFreq(ActiveRx, MinFreq, true, true, false);
            // Every VRX's tuning is kept inside the new limits around the LO (none without a
            // sampling rate, as the scale above).
            foreach (VRX Rx in HwFlux.VRXVector)
            {
                bool match = false;
                if (SampligFrequency > 0)
                    Rx.UI_TuningFreq = Math.Max(MinFreq, Math.Min(MaxFreq, CalcDeltaFreq(Rx.UI_TuningFreq, Rx.UI_DemodType, Rx.UI_ECSSType, Rx.UI_FilterBW, ref match)));
            }
            LoadMemoryList();

            UserConfig_Load(clsDefForMiraLin.TFRST_PATH);
            CheckColorInBandTable();
            LoadPresetTable();
            LoadDxClusterBands();
            if (DeviceName == "FDM-S3")
            {
                LoadTableS3();
            }
            else
            {
                LoadSPF08Table();
            }
            LoadSFETable();

            // -1 makes SetDefaultParameter select the frequency-related settings again.
            ActiveRx.FreqRelatedSettingsIdx = -1;
            SetDefaultParameter(ActiveRx.UI_TuningFreq);
            if (DemodThreadState && RestartDemodThread)
            {
                StartDemodThread(false);
            }

            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                VRX Rx = HwFlux.VRXVector[i];
                if (Rx.DemodFormOpen)
                {
                    SetDemodFormCenter(Rx);
                }
            }
            ResetZoomPreset(ZoomPresetIdx);
            // The demodulation mode saved at the start is written back after the reload.
            comboMode.Text = Management.GetNameFromModeId(DemodType);
            // The spots' time follows the cluster setting; a schedule's is in UTC.
            colDate.HeaderText = (DxClusterUseUtcTime || memoryType != MemoryTypes.DxCluster) ? "UTC" : "Local Time";
            if (LogFormOpen)
            {
                LogForm.ChangeTimeMode(DxClusterUseUtcTime);
                LogForm.SetTimeoutColumnVisible(ShowLogTimeout);
                LogForm.SetTimeColumnVisible(ShowLogTime);
                LogForm.SetMaxContactsValue(MaxContactLength);
            }

            if (RestartTcpServer)
            {
                StartRemoteListener();
            }
            SetWebPlot();

            if (Rx2Open)
            {
                RX2Form.ApplySettings(RestartDemodThread);
            }
            return 0;
        }

        /// <summary>
        /// Shows a zoom preset again after the settings were reloaded: preset 0 is the full view,
        /// the others are centred on the tuning and kept inside the usable spectrum.
        /// </summary>
        private void ResetZoomPreset(int preset_idx)
        {
            // The unusable margin on each side of the 16384 spectrum points.
            int empty_start = (int)(16384d * ((100d - SpectrBwPercent) / (2 * 100d)));
            int empty_end = SPECTRUM_POINT - empty_start;

            ZoomPresetIdx = preset_idx;
            if (ZoomPresetIdx == 0)
            {
                ResetZoom();
            }
            else
            {
                int span_div2 = ZoomPresetVector[ZoomPresetIdx] / 2;
                int idx_mid = GetIdxFromFreq(ActiveRx.UI_TuningFreq);
                StartZoomIdx = Math.Max(idx_mid - span_div2, empty_start);
                StopZoomIdx = Math.Min(idx_mid + span_div2, empty_end);
                SetZoom();
            }

            if ((labelDisplayMode == LabelsDisplayModes.MousePos) || (labelDisplayMode == LabelsDisplayModes.FreqRange))
                SetAllPlotStat();
        }

        private int CloseSetupForm(int LocationX, int LocationY)
        {
            SetupFormLocationX = LocationX;
            SetupFormLocationY = LocationY;
            return 0;
        }

        /// <summary>
        /// The IPv4 addresses of this computer, for the TCP server choice in the setup: the loopback
        /// address (the server's default) first.
        /// </summary>
        public List<string> GetIPAddressList()
        {
            List<string> AddrList = new List<string> { IPAddress.Loopback.ToString() };
            foreach (IPAddress Addr in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (Addr.AddressFamily == AddressFamily.InterNetwork && !AddrList.Contains(Addr.ToString()))
                {
                    AddrList.Add(Addr.ToString());
                }
            }
            return AddrList;
        }

        public int GetFsample()
        {
            return SampligFrequency;
        }

        #endregion

        /// <summary>
        /// One trace line per event, with the time and the part of the program it comes from.
        /// </summary>
        private void Log(string Source, string Msg)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, Source, Msg));
        }
    }
}
