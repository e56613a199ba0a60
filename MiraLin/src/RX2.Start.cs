/*
 * Sets up, starts and shuts down a second receiver window that works alongside the main window.
 * The constructor keeps the objects shared with the main window and fills every field with a
 * default before the designer controls exist. RX2_Load then reads the settings and tables, opens
 * the DSP channel, sizes the plot and frequency bars from the sampling frequency, and starts
 * polling. RX2_FormClosing reverses this: it stops polling, saves the settings and closes the
 * receivers and the channel. The settings helpers read XML-backed DataTables and rebuild a default
 * file when the read fails, so a damaged file is replaced rather than stopping the start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using static MiraLin.Form1;

namespace MiraLin
{
    /// <summary>
    /// Construction, start and shut-down of the second-channel window: what it takes from the main
    /// window, the load sequence (settings, colours, tables, DSP channel; the main window then
    /// polls GetData) and the closing sequence (stop, write the settings back, release the channel).
    /// </summary>
    public partial class RX2 : Form, IRemoteCmd
    {
        /// <summary>
        /// Creates the channel-1 window. The flux, the dual-unit sync object and the converter,
        /// transverter, DCM and panadapter properties are the main window's, shared with it; the
        /// AGC parameters, the CAT manager and the serial controller are this window's own.
        /// minFreq/maxFreq are the tuning limits of this channel and allowedTuneRanges the texts
        /// SetLblTuningRange shows for the band indexes the main window passes.
        /// </summary>
        public RX2(Form1 mainControl, Flux hwFlux, FDMDuoSyncClass fdmDuo, DwConvProperties dwProp,
                   TransvProperties transvProp, S3DcmProperties s3DcmProp, PanAdapterProperties panProp,
                   string deviceName, string okSerialNumber, bool demoMode, bool clientMode, bool serviceFlag,
                   bool soundCardOK, string[] audioOutDevList, long minFreq, long maxFreq, string[] allowedTuneRanges)
        {
            // Only references are stored. HwFlux and the converter, transverter, DCM and
            // panadapter objects are the same instances the main window uses, so changes made here
            // are visible there.
            MainControl = mainControl;
            HwFlux = hwFlux;
            FDMDUO = fdmDuo;
            DwProp = dwProp;
            TransvProp = transvProp;
            S3DcmProp = s3DcmProp;
            PanProp = panProp;
            DeviceName = deviceName;
            OKSerialNumber = okSerialNumber;
            DemoMode = demoMode;
            ClientMode = clientMode;
            ServiceFlag = serviceFlag;
            SoundCardOK = soundCardOK;
            // A null list becomes an empty array, so later code can index or iterate these without
            // a null check.
            AudioOutDevList = audioOutDevList ?? new string[0];
            MinFreq = minFreq;
            MaxFreq = maxFreq;
            AllowedTuneRangeStr = allowedTuneRanges ?? new string[0];
            // Needs a non-null HwFlux whose VRXVector has at least one entry, because both are
            // dereferenced here without a check. The first receiver is the one the window starts
            // on.
            ActiveRx = HwFlux.VRXVector[0];

            // These three objects belong to this window alone, unlike the shared ones above.
            AgcParam = new AgcParemters();
            CATManager = new CATController();
            AorInterface = new AorRS232();

            // Each per-receiver array has one slot per entry of VRXVector, and slot i belongs to
            // VRXVector[i]. The closing loop indexes VRXStatusVector with the same i it passes as
            // the receiver number.
            int vrxN = HwFlux.VRXVector.Length;
            VRXStatusVector = new VRXButtonStatus[vrxN];
            PrevVolume1Vect = new int[vrxN];
            PrevVolume2Vect = new int[vrxN];
            ADVpanelNew = new DUOPanelADV[vrxN];

            LogList = new List<DxLog>();
            DxClusterList = new List<DxCluterHost>();
            DxCommandsDefault = new DxClusterCommands("", "", "", "", "");
            DXClusterBandConfig = new DxCluterContactBandConfig(true);
            FreqSettingsList = new List<FreqSettings>();
            RadioAmBandList = new List<RadioAmBand>();
            // The columns are untyped, so every value is stored as a string. For EiBi and SWSkeds
            // sources, LoadMemoryList replaces this table with one returned by the main window.
            StationListTable = new DataTable("Station Memory");
            foreach (string col in new string[] { "Frequency(Hz)", "Name", "Demod", "DispColorR", "DispColorG", "DispColorB", "List" })
                StationListTable.Columns.Add(col);
            // UserCI is the culture of the thread that builds the form. EnCI is a fixed en-US
            // culture kept next to it.
            UserCI = Thread.CurrentThread.CurrentCulture;
            EnCI = new CultureInfo("en-US");

            // Spectrum buffers hold the whole FFT (SPECTRUM_POINT bins).
            Xdata = new double[SPECTRUM_POINT];
            Ydata = new double[SPECTRUM_POINT];
            YdataFilter = new double[SPECTRUM_POINT];
            YdataTotal = new double[SPECTRUM_POINT];
            YdataTotalMH = new double[SPECTRUM_POINT];
            YdataTotalMHW = new double[SPECTRUM_POINT];
            YdataWfall = new double[SPECTRUM_POINT];
            YdataPersistance = new double[SPECTRUM_POINT];
            // X holds the bin index, 0 to SPECTRUM_POINT-1. The live and waterfall levels start at
            // -140, the same floor InitTrace uses, so nothing shows until data arrives.
            for (int i = 0; i < SPECTRUM_POINT; i++)
            {
                Xdata[i] = i;
                Ydata[i] = -140;
                YdataWfall[i] = -140;
            }
            // The plotted trace has 1024 points, a subset of the FFT bins. With an averaging depth
            // of 1, PlotArray has a single row of SPECTRUM_POINT values.
            PlotSpectrumPointN = 1024;
            PlotAvgDepth = 1;
            MemPlotAvgDepth = -1;
            PlotArray = new double[PlotAvgDepth, SPECTRUM_POINT];
            PlotPointPerDiv = 10;
            PlotDivNumber = 14;
            PlotDataSize = 2;
            // Value in Hz. InitBar3 uses it as the label step of the fine bar (200000) and half of
            // it as the tick step (100000).
            DefaultFreqGridStep = 200000;
            EnableSpectrum = true;
            WfallUpdatePeriod = TimeSpan.Zero;
            NoiseFloorIIR = new NoiseFloorIIRClass();
            SigNoiseIRR = new IIRClass();

            // Zoom presets are spans in FFT bins, widest first; index 0 is the full view. The grid
            // steps (Hz) are the values SetPlotGridStep snaps to, in ascending order.
            ZoomPresetVector = new int[] { SPECTRUM_POINT, 8192, 4096, 2048, 1024, 512, 256, 128, 64 };
            // 22 steps in a 1-2-5 sequence per decade, from 1 Hz to 10 MHz.
            ZoomFreqGridStepPresetVect = new double[] { 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000, 2000, 5000,
                10000, 20000, 50000, 100000, 200000, 500000, 1000000, 2000000, 5000000, 10000000 };

            // S-meter: S1..S9 every 6 dB, then S9+10..S9+60; S9 is -73 dBm below 54 MHz and -93 dBm
            // above. Rise and fall time constants in ms, as in the graphics setup.
            SMeterStr = new string[] { "S1", "S2", "S3", "S4", "S5", "S6", "S7", "S8", "S9",
                "S9+10", "S9+20", "S9+30", "S9+40", "S9+50", "S9+60" };
            // One level per SMeterStr label, 15 entries, with index 8 as S9. The upper table is
            // the lower one shifted 20 dB down at every entry, for example S9+10 is -63 dBm below
            // 54 MHz and -83 dBm above.
            SMeterTableBelow54MHz = new double[] { -121, -115, -109, -103, -97, -91, -85, -79, -73, -63, -53, -43, -33, -23, -13 };
            SMeterTableAbowe54MHz = new double[] { -141, -135, -129, -123, -117, -111, -105, -99, -93, -83, -73, -63, -53, -43, -33 };
            SmeterRisePreset = new float[] { 1, 2, 5 };
            SmeterFallPreset = new float[] { 10, 20, 50, 100, 200, 500 };
            // The start values are the first rise preset (1) and the third fall preset (50).
            SmeterT1 = SmeterRisePreset[0];
            SmeterT2 = SmeterFallPreset[2];
            // Both averaging buffers hold the last 10 values.
            SmeterAvgVector = new double[10];
            smVrxAvgVector = new double[10];

            // Filter presets (Hz, ascending) with all entries enabled, and the tuning steps.
            BwDefaultPresetVectorConst = new int[] { 100, 200, 250, 500, 1000, 1500, 2000, 2400, 2700, 3000, 4000,
                5000, 6000, 8000, 10000, 12000, 15000, 20000, 50000, 100000, 150000, 192000 };
            // One enable flag per bandwidth preset, all set to 1. The Const vectors stay as they
            // are, and Clone gives working vectors that can be edited without touching them.
            BwPresetEnVectConst = new int[BwDefaultPresetVectorConst.Length];
            for (int i = 0; i < BwPresetEnVectConst.Length; i++)
                BwPresetEnVectConst[i] = 1;
            BwDefaultPresetVector = (int[])BwDefaultPresetVectorConst.Clone();
            BwPresetEnVect = (int[])BwPresetEnVectConst.Clone();
            // Runs only after both working vectors are assigned.
            CalcBwPresetVector();
            // Tuning steps in Hz, ascending. The list includes 8330 and 9000 next to the decimal
            // steps. The complete list is built first, then the user list.
            DefaultStepList = new int[] { 1, 5, 10, 50, 100, 500, 1000, 2500, 5000, 8330, 9000, 10000, 12500, 25000, 100000 };
            CreateCompleteStepList();
            CreateUserStepList();

            // The base folder is the user's Personal (Documents) folder plus mSettingsDir.
            // Recordings and memories live in subfolders of it.
            string settingsDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + clsDefForMiraLin.mSettingsDir;
            DefaultRecDirectory = settingsDir + "\\Recordings";
            DefaultMemDirectory = settingsDir + "\\Memories";
            CsvEibiFilePath = "";
            CsvSkedsFilePath = "";
            PlotWebPath = " ";
            PlotWebWidth = 800;
            PlotWebHeight = 400;
            DxClusterHost = "";
            // 23 is the standard telnet port.
            DxClusterPort = 23;
            MaxContactLength = 100;
            ContactTimeoutSec = 60;
            ExpireWithTimeout = true;
            RemoteControlPollingTime = 100;
            // Delay_ms is the poll period that WaitForPollToEnd uses to size its wait.
            Delay_ms = 50;
            infoToolTipStrings = new string[] { "", "", "", "", "" };
            DragTuneEnabled = -1;
            DragTuneActive = -1;
            // -1 lies outside any valid row index.
            selectedRowIdx = -1;
            firstCellRowIdx = -1;
            LoChangeEnable = true;
            CheckModeInCF = true;
            SaveAudioFilterDefaultFlag = true;
            ShowSetup = true;
            BarActiveColor = Color.FromArgb(48, 48, 48);
            FreqBarGridColor = Color.Silver;

            // Creates the designer controls. Everything above sets plain values only, and
            // everything below may touch plotter1, the bars, the buttons and the menu items.
            InitializeComponent();

            // Passing the components container lets the tooltip be disposed together with the
            // form.
            infoToolTip = new ToolTip(this.components);
            // The web plotter is built in code and is not added to the form's controls here. Its
            // size comes from PlotWebWidth and PlotWebHeight, which are set above.
            plotterWeb = new EVRIVEX_FastPlotterControl();
            plotterWeb.Size = new Size(PlotWebWidth, PlotWebHeight);
            // The traces exist before the settings are read, which size the max-hold trace after
            // them.
            InitTrace(plotter1);
            InitTrace(plotterWeb);
            // The designer colours are the defaults the colour files fall back to.
            InitFormColors();
            // Every poll refreshes the window unless its menu item is unchecked.
            RefreshAllGraphics = refreshAllGraphicsToolStripMenuItem.Checked;

            // Each TXDuoPanel groups the controls of one of the four panel rows. TXDuoPanelList
            // holds them in order, from index 0 for row 1 to index 3 for row 4.
            TXDuoPanelRX1 = new TXDuoPanel(panRx1, chkTx1, lblFreqRx1, comboTxMode1, chkTx1InMic, chkTx1InUsb, chkTx1InKey, chkTx1InPad, chkTx1Adv);
            TXDuoPanelRX2 = new TXDuoPanel(panRx2, chkTx2, lblFreqRx2, comboTxMode2, chkTx2InMic, chkTx2InUsb, chkTx2InKey, chkTx2InPad, chkTx2Adv);
            TXDuoPanelRX3 = new TXDuoPanel(panRx3, chkTx3, lblFreqRx3, comboTxMode3, chkTx3InMic, chkTx3InUsb, chkTx3InKey, chkTx3InPad, chkTx3Adv);
            TXDuoPanelRX4 = new TXDuoPanel(panRx4, chkTx4, lblFreqRx4, comboTxMode4, chkTx4InMic, chkTx4InUsb, chkTx4InKey, chkTx4InPad, chkTx4Adv);
            TXDuoPanelList = new TXDuoPanel[] { TXDuoPanelRX1, TXDuoPanelRX2, TXDuoPanelRX3, TXDuoPanelRX4 };

            // The displays share one origin; ResizeRoutine stacks them from here.
            mWaterfallPlotterPosX = plotter1.Location.X;
            // X comes from the plotter and Y from the waterfall, as placed by the designer.
            mWaterfallPlotterPosY = evrivexWaterfall1.Location.Y;
            DistWaterfallPlot = 0;
            WaterfallHigh = 50;

            // Mouse wheel events are not exposed to the designer.
            freqScrollBar1.MouseWheel += new MouseEventHandler(BarMouseWheel1);
            // Each of the three bars has its own handler. The plotter and the waterfall share one
            // handler.
            freqScrollBar2.MouseWheel += new MouseEventHandler(BarMouseWheel2);
            freqScrollBar3.MouseWheel += new MouseEventHandler(BarMouseWheel3);
            plotter1.MouseWheel += new MouseEventHandler(PlotterWaterfallMouseWheel);
            evrivexWaterfall1.MouseWheel += new MouseEventHandler(PlotterWaterfallMouseWheel);
        }

        /// <summary>
        /// Start of the window: settings files of channel 1, colours, band, memory and
        /// configuration tables, then the DSP channel and the demodulation. InitializationComplete
        /// is raised last: the main window's data loop polls GetData only once it is set.
        /// </summary>
        private void RX2_Load(object sender, EventArgs e)
        {
            // If any step fails, the rest is skipped and only a warning is shown.
            // InitializationComplete then stays false, so the main window never starts polling
            // this window.
            try
            {
                string pdcId = "";
                // The query fills PDC1Present, which the window keeps.
                Management.CmdGetPDCV1Info(DemoMode, DwProp, ref pdcId, ref PDC1Present);
                DacEnabled = Management.GetDacEnabled(DemoMode);
                // Beside the main window until its settings file holds a place of its own.
                Location = new Point(MainControl.Right, MainControl.Top);
                // Runs before the colour, table and memory loaders, so they see the values read
                // from the settings.
                LoadConfigurationFiles();
                lblConn.Text = DeviceName + " SN: " + OKSerialNumber;
                LoadColorsCh2();
                LoadPresetTable();
                LoadDxClusterBands();
                // If the configuration file is missing, its default row takes ActiveRx's step and
                // mode as they stand after the settings are read.
                UserConfig_Load(clsDefForMiraLin.TFRST_PATH);
                // Runs after LoadColorsCh2. Memory rows without a colour get the plotter's contact
                // colour as it is at this point.
                LoadMemoryList();
                LoadRxVolPanel();
                FillAuxFormInterface();

                // The channel is opened before the sampling frequency is read.
                Management.CmdOpenChannel(HwFlux.FluxIdx, MainControl.OfflineMode);
                Management.GetSamplingFrequency(HwFlux, ref SamplingFrequency);
                Management.GetSpectBwPercent(DemoMode, FullBwDisplayMode, out SpectrBwPercent);
                // The display bandwidth is the sampling frequency times SpectrBwPercent / 100.
                // InitBar2 and InitBar3 use it, so they must run after this call. If the frequency
                // read is zero or less, nothing changes and the bars use whatever DisplSpectrumBW
                // already held.
                InitPlotFreqScale(SamplingFrequency);
                InitBar1(false);
                InitBar2(false);
                InitBar3();
                LoadRXGui(ActiveRx, true, false);
                // Lays out the displays once the plotters and bars are set up.
                ResizeRoutine();

                // The data loop and the demodulation start only after the GUI is complete.
                InitGetDataLoop();
                StartDemodThread(false);
                Started = true;
                // From here on the main window's data loop calls GetData every Delay_ms.
                InitializationComplete = true;
            }
            catch (Exception ex)
            {
                // The form stays open in a partly started state, with Started and
                // InitializationComplete left false.
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Stops the polling and the demodulation, writes the window and receiver settings of
        /// channel 1, closes the windows this one opened and releases the DSP channel.
        /// </summary>
        private void RX2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared first, so the main window starts no new GetData call during the rest of the
            // shutdown.
            InitializationComplete = false;
            WaitForPollToEnd();
            // Demodulation stops only after any poll already running has had time to finish.
            StopDemodThread();
            CloseClusterConnection();

            // Settings are written while HwFlux and the receivers still hold their live values,
            // before anything is closed. Each receiver call opens and saves the per-serial file
            // again.
            Write_FDMSW2SwSetup_SN(HwFlux.FluxIdx);
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                Write_FDMSW2RxSetup_SN(HwFlux.VRXVector[i]);
            }

            // The AF and IF windows close without clearing the flags that reopen them next time.
            if (AudioFormOpen)
            {
                AudioForm.ExeAuxFormSetVisibleVar = false;
                AudioForm.Close();
                // The open flag is cleared once the window has closed.
                AudioFormOpen = false;
            }
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                VRX rx = HwFlux.VRXVector[i];
                if (rx.DemodFormOpen)
                {
                    rx.DemodForm.ExeAuxFormSetVisibleVar = false;
                    rx.DemodForm.Close();
                    rx.DemodFormOpen = false;
                }
                if (rx.RDSFormOpen)
                {
                    rx.RDS.Close();
                    rx.RDSFormOpen = false;
                }
            }
            // These windows are closed only if their open flag is set, and the flags are not reset
            // here.
            if (MemListFormOpen)
                MemListForm.Close();
            if (LogFormOpen)
                LogForm.Close();
            if (ClusterInterfaceOpen)
                ClusterInterface.Close();
            if (InputBoxOpen)
                InputBox.Close();
            if (AdvTxOpen)
                AdvTx.Close();

            // Every receiver not marked Off is closed by its index. All receivers are closed
            // before the channel itself.
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                if (VRXStatusVector[i] != VRXButtonStatus.Off)
                {
                    Management.CmdCloseReceiver(HwFlux.FluxIdx, i);
                    VRXStatusVector[i] = VRXButtonStatus.Off;
                }
            }
            Management.CmdCloseChannel(HwFlux.FluxIdx);
            // Started is cleared only after the channel is released.
            Started = false;
        }

        /// <summary>
        /// Keys pressed on the window go to the keyboard shortcuts first.
        /// </summary>
        private void RX2_KeyDown(object sender, KeyEventArgs e)
        {
            // When ManageKeyShortcut reports the key as used, SuppressKeyPress also stops the
            // key's KeyPress from reaching the focused control.
            if (ManageKeyShortcut(e.KeyData))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The main window's data loop calls GetData only while InitializationComplete is set.
        /// After clearing it, a call already under way may still be running: messages are pumped
        /// for two poll periods, so its refresh marshalled to this thread completes before the
        /// channel is released.
        /// </summary>
        private void WaitForPollToEnd()
        {
            // The limit is 2 × Delay_ms + 20 ms, with Delay_ms raised to at least 10. For example,
            // 50 gives 120 ms and 5 gives 40 ms. Messages are pumped about every 5 ms until then.
            DateTime limit = DateTime.Now.AddMilliseconds(2 * Math.Max(Delay_ms, 10) + 20);
            while (DateTime.Now < limit)
            {
                // Other queued UI events, including the marshalled refresh, run inside this loop.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs TimerRoutine on the UI thread. Exceptions from Invoke, for example while the form
        /// is closing, are discarded.
        /// </summary>
        private void TimerRoutineCb(bool RefreshWaterfall)
        {
            // True when called from the polling thread.
            if (this.InvokeRequired)
            {
                try
                {
                    // Invoke is synchronous, so the polling thread blocks here until TimerRoutine
                    // returns on the UI thread. WaitForPollToEnd pumps messages so that this call
                    // can finish.
                    this.Invoke(new Action<bool>(TimerRoutineCb), new object[] { RefreshWaterfall });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // The marshalled call can arrive after the form has been disposed. In that case it
                // does nothing.
                if (!IsDisposed)
                    TimerRoutine(RefreshWaterfall);
            }
        }

        /// <summary>
        /// Fills the station list of the selected memory source, as ApplySettings does.
        /// </summary>
        private void LoadMemoryList()
        {
            // Each branch checks memoryType separately, so only the branch for the current source
            // runs, and any other value leaves the list as it is.
            if (memoryType == MemoryTypes.MemFile)
            {
                LoadMemFileList();
                InitStationList(MemFileListTable);
            }
            if (memoryType == MemoryTypes.EiBi)
            {
                // EiBi and SWSkeds files are read through the main window. Only the stations
                // returned as on air replace StationListTable.
                CsvDatabaseFileTable = MainControl.ReadEibiFile(CsvEibiFilePath);
                StationListTable = MainControl.GetOnAirStations(CsvDatabaseFileTable);
                InitMemoryDataGridView(StationListTable);
            }
            if (memoryType == MemoryTypes.SWSkeds)
            {
                CsvDatabaseFileTable = MainControl.ReadSwskedsFile(CsvSkedsFilePath);
                StationListTable = MainControl.GetOnAirStations(CsvDatabaseFileTable);
                InitMemoryDataGridView(StationListTable);
            }
            if (memoryType == MemoryTypes.DxCluster)
            {
                // At start-up LogList is the empty list made in the constructor, so the cluster
                // list starts empty.
                RefreshList(LogList);
            }
        }

        /// <summary>
        /// Hands this window's callbacks to the AF and IF windows it opens.
        /// </summary>
        private void FillAuxFormInterface()
        {
            // A new interface object is built on each call and must exist before any AF or IF
            // window opens. Load calls it before the channel and the polling start.
            AuxFormIntClass = new MainFormInterfaceClass();
            AuxFormIntClass.manageKeyShortcut = ManageKeyShortcut;
            // All four recorder callbacks and the playback shortcuts point to NoRecorderOnCh2 and
            // NoPlayerOnCh2, so recording and playback requests from the auxiliary windows end
            // there.
            AuxFormIntClass.mainControlRecFuncLoopPlay = NoRecorderOnCh2;
            AuxFormIntClass.mainControlRecFuncStartRecording = NoRecorderOnCh2;
            AuxFormIntClass.mainControlRecFuncPlayPause = NoRecorderOnCh2;
            AuxFormIntClass.mainControlRecFuncStop = NoRecorderOnCh2;
            AuxFormIntClass.mainControlPlaybackShortcuts = NoPlayerOnCh2;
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
        }

        #region Plot scale and frequency bars

        /// <summary>
        /// Sets the spectrum scale for a sampling frequency: the displayed bandwidth, the trace of
        /// PlotSpectrumPointN points and the full (unzoomed) view.
        /// </summary>
        private void InitPlotFreqScale(int Fsample)
        {
            // A frequency of zero or less leaves the whole scale unchanged.
            if (Fsample <= 0)
                return;
            SamplingFrequency = Fsample;
            // Fsample is widened to long before the multiply, so a product such as 30,000,000 ×
            // 100 does not wrap in int. For example, 192000 at 90 % gives 172800 Hz.
            DisplSpectrumBW = (int)((long)Fsample * SpectrBwPercent / 100);

            InitTrace(plotter1);
            InitTrace(plotterWeb);
            // The max-hold arrays are rebuilt only when max hold or persistence is on. Y starts as
            // a new zeroed array, and X is copied from the fresh trace so both match its length.
            if (MaxHoldActive || PlotPersistance)
            {
                plotter1.YdataMH = new double[plotter1.Ydata1.Length];
                plotter1.XdataMH = new double[plotter1.Xdata1.Length];
                Array.Copy(plotter1.Xdata1, plotter1.XdataMH, plotter1.XdataMH.Length);
            }
            // The zoom is reset last, after the traces have their new length.
            ResetZoom();
        }

        /// <summary>
        /// Rebuilds a plotter trace of PlotSpectrumPointN points with X set to the index and Y set
        /// to -140, then shows the full index range. For example, 1024 points give XStart 0 and
        /// XStop 1023.
        /// </summary>
        private void InitTrace(EVRIVEX_FastPlotterControl plot)
        {
            plot.Trace1Length = PlotSpectrumPointN;
            plot.Xdata1 = new double[PlotSpectrumPointN];
            plot.Ydata1 = new double[PlotSpectrumPointN];
            for (int i = 0; i < PlotSpectrumPointN; i++)
            {
                plot.Xdata1[i] = i;
                plot.Ydata1[i] = -140;
            }
            plot.XStart = 0;
            plot.XStop = PlotSpectrumPointN - 1;
        }

        /// <summary>
        /// Limits of the frequency bars: the tuning range of this channel, within int.
        /// </summary>
        private void SetBarLimits(FreqScrollBarLib.FreqScrollBar bar)
        {
            // The bars work in int Hz. The minimum is clamped to the range 0 to int.MaxValue, and
            // the maximum is capped at int.MaxValue. For example, a MaxFreq of 3,000,000,000
            // becomes 2,147,483,647.
            bar.MinValue = (int)Math.Max(0, Math.Min(MinFreq, int.MaxValue));
            bar.MaxValue = (int)Math.Min(MaxFreq, int.MaxValue);
            bar.MinimumSpan = 0;
        }

        /// <summary>
        /// Coarse bar: the whole tuning range, or the span read from the settings when it fits
        /// and ResetSpan is false.
        /// </summary>
        private void InitBar1(bool ResetSpan)
        {
            SetBarLimits(freqScrollBar1);
            int range = freqScrollBar1.MaxValue - freqScrollBar1.MinValue;
            // A span read from the settings is kept only if it lies in (0, range]. For example,
            // with limits 0 and 60,000,000, a stored span of 0 or 80,000,000 is reset to
            // 60,000,000.
            if (ResetSpan || freqScrollBar1.RealSpan <= 0 || freqScrollBar1.RealSpan > range)
            {
                freqScrollBar1.RealSpan = range;
                freqScrollBar1.DisplSpan = range;
            }
            freqScrollBar1.RealValue = HwFlux.UI_LoFreq;
            freqScrollBar1.DisplValue = HwFlux.UI_LoFreq;
            freqScrollBar1.Refresh();
        }

        /// <summary>
        /// Middle bar: shows the displayed spectrum as its inner span around the LO.
        /// </summary>
        private void InitBar2(bool ResetSpan)
        {
            SetBarLimits(freqScrollBar2);
            int range = freqScrollBar2.MaxValue - freqScrollBar2.MinValue;
            if (ResetSpan || freqScrollBar2.RealSpan <= 0 || freqScrollBar2.RealSpan > range)
            {
                // The span is ten display bandwidths, capped at the full range. Max(...,1) keeps
                // it at 10 or more when the bandwidth is 0. For example, 172800 Hz gives 1,728,000
                // Hz.
                freqScrollBar2.RealSpan = Math.Min(range, 10 * Math.Max(DisplSpectrumBW, 1));
                freqScrollBar2.DisplSpan = freqScrollBar2.RealSpan;
            }
            freqScrollBar2.DrawInnerSpanEnabled = true;
            // The inner span is the LO plus or minus half the display bandwidth. For example, LO
            // 7,100,000 and bandwidth 172,800 give 7,013,600 to 7,186,400.
            freqScrollBar2.InnerStart = HwFlux.UI_LoFreq - DisplSpectrumBW / 2;
            freqScrollBar2.InnerStop = HwFlux.UI_LoFreq + DisplSpectrumBW / 2;
            freqScrollBar2.RealValue = HwFlux.UI_LoFreq;
            freqScrollBar2.DisplValue = HwFlux.UI_LoFreq;
            freqScrollBar2.Refresh();
        }

        /// <summary>
        /// Fine bar: spans the displayed spectrum, scrolls by the receiver's step and shows the
        /// passband of the active receiver.
        /// </summary>
        private void InitBar3()
        {
            SetBarLimits(freqScrollBar3);
            // The fine bar always spans the display bandwidth and keeps no span from the settings.
            freqScrollBar3.RealSpan = DisplSpectrumBW;
            freqScrollBar3.DisplSpan = DisplSpectrumBW;
            // The scroll step is copied from the active receiver when this method runs.
            freqScrollBar3.ScrollStep = ActiveRx.FreqStep;
            freqScrollBar3.DrawTuneSpan = true;
            freqScrollBar3.BarTickStyle = FreqScrollBarLib.FreqScrollBar.TickDivStyle.StepFixed;
            freqScrollBar3.LabelStep = (int)DefaultFreqGridStep;
            // The cast applies before the division, so 200000 gives an int tick step of 100000.
            freqScrollBar3.TickStep = (int)DefaultFreqGridStep / 2;
            freqScrollBar3.RealValue = HwFlux.UI_LoFreq;
            freqScrollBar3.DisplValue = HwFlux.UI_LoFreq;
            freqScrollBar3.Refresh();
        }

        /// <summary>
        /// After a resize or zoom the waterfall restarts with one level per trace point and the
        /// plot grid and mouse tolerance follow the new width.
        /// </summary>
        private void SetPlotWaterfallForResize()
        {
            // The waterfall gets one level per trace point, for example 1024, and restarts from
            // empty.
            evrivexWaterfall1.InitData(plotter1.Trace1Length);
            plotter1.RedrawGrid();
            SetMousePosTolerance();
            plotter1.Refresh();
            evrivexWaterfall1.Refresh();
        }

        #endregion

        #region Settings files and tables

        /// <summary>
        /// Saves one receiver of channel 1 (keys F{FluxIdx}R{RxIdx}); Read_FDMSW2RxSetup_SN reads
        /// the same keys back.
        /// </summary>
        void Write_FDMSW2RxSetup_SN(VRX RX)
        {
            // This file lives under the Personal folder in a fixed subfolder, not under
            // mSettingsDir. It is named by serial number, so each unit keeps its own receiver
            // settings.
            string path = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2RxSetup_{1}.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal), OKSerialNumber);
            Xmlconfig Cfg = new Xmlconfig(path, true);
            // The key suffix names the channel and receiver. For example, FluxIdx 1 and RxIdx 2
            // give "F1R2", so the step is saved as "numTuneFreqIncrementF1R2".
            string k = string.Format("F{0}R{1}", RX.FluxIdx, RX.RxIdx);

            Cfg.Settings["numTuneFreqIncrement" + k].intValue = RX.FreqStep;
            Cfg.Settings["numDeltaFreq" + k].intValue = RX.UI_DeltaFreq;
            Cfg.Settings["numInputGain" + k].floatValue = RX.UI_InputGain;
            Cfg.Settings["comboBoxAGC" + k].intValue = RX.UI_AgcType;
            Cfg.Settings["barGain" + k].intValue = RX.UI_GainBarVal;
            Cfg.Settings["AudioPan" + k].intValue = RX.UI_AudioPan;
            Cfg.Settings["AudioOutVolume" + k].intValue = RX.UI_AudioOutVolume;
            Cfg.Settings["AudioOutVolume2" + k].intValue = RX.UI_AudioOutVolume2;

            // Per-mode vectors: index order CW, CW SH+, CW SH-, USB, LSB, AM, FM, DRM, WB FM, SAM,
            // DSB, RTTY, then WB FM+, CW NW and ECSS under their own key names.
            string[] modeKeys = { "CW", "CWSHP", "CWSHM", "USB", "LSB", "AM", "FM", "DRM", "WBFM", "SAM", "DSB" };
            // Position m in modeKeys is also the index into the per-mode vectors for the first
            // eleven modes, from 0 (CW) to 10 (DSB).
            for (int m = 0; m < modeKeys.Length; m++)
            {
                Cfg.Settings["BwDefault" + modeKeys[m] + k].intValue = RX.BwDefaultVector[m];
                Cfg.Settings["AudioLPDefault" + modeKeys[m] + k].intValue = RX.AudioLPFilterVector[m];
                Cfg.Settings["AudioHPDefault" + modeKeys[m] + k].intValue = RX.AudioHPFilterVector[m];
            }
            // This key leaves out the "F" of the usual suffix ("BwDefaultRTTY1R2"), unlike its LP
            // and HP neighbours. The reader must use exactly the same strings, so changing the
            // pattern would lose the stored values.
            Cfg.Settings[string.Format("BwDefaultRTTY{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[ID_MODE_RTTY];
            Cfg.Settings["AudioLPDefaultRTTY" + k].intValue = RX.AudioLPFilterVector[ID_MODE_RTTY];
            Cfg.Settings["AudioHPDefaultRTTY" + k].intValue = RX.AudioHPFilterVector[ID_MODE_RTTY];

            Cfg.Settings["comboMode" + k].intValue = RX.UI_DemodType;
            Cfg.Settings["numFilterBW" + k].intValue = RX.UI_FilterBW;
            // Booleans are stored as 1 or 0 in int settings, except AuxSwapState, which uses the
            // bool setting.
            Cfg.Settings["SquelchActive" + k].intValue = RX.UI_SquelchActive ? 1 : 0;
            // The cast truncates, so a squelch of 12.7 is saved as 12.
            Cfg.Settings["FMSquelch" + k].intValue = (int)RX.UI_SquelchValue;
            Cfg.Settings["Denoise" + k].intValue = RX.UI_DenoiserActive ? 1 : 0;
            Cfg.Settings["barDenoiser" + k].intValue = RX.UI_NRBarVal;
            Cfg.Settings["Autonotch" + k].intValue = RX.UI_AutoNotchActive ? 1 : 0;
            Cfg.Settings["barAutonotch" + k].intValue = RX.UI_ANBarVal;
            Cfg.Settings["AudioFilterStart" + k].intValue = RX.UI_AudioFilterStart;
            // The stop key has no "R" separator, so FluxIdx 1 and RxIdx 2 give
            // "AudioFilterStopF12" while the start key is "AudioFilterStartF1R2". The two must
            // stay as written to match the reader.
            Cfg.Settings[string.Format("AudioFilterStopF{0}{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.UI_AudioFilterStop;

            Cfg.Settings["Mk1IFStatus" + k].intValue = RX.IFMkInfo.Mk1IFStatus;
            Cfg.Settings["Mk2IFStatus" + k].intValue = RX.IFMkInfo.Mk2IFStatus;
            Cfg.Settings["DeltaMkIFStatus" + k].intValue = RX.IFMkInfo.DeltaMkIFStatus ? 1 : 0;
            // Marker frequencies use long settings, unlike the int fields above.
            Cfg.Settings["Mk1IFFreq" + k].longValue = RX.IFMkInfo.Mk1IFFreq;
            Cfg.Settings["Mk2IFFreq" + k].longValue = RX.IFMkInfo.Mk2IFFreq;

            Cfg.Settings["DemodFormLocationX" + k].intValue = RX.DemodFormLocationX;
            Cfg.Settings["DemodFormLocationY" + k].intValue = RX.DemodFormLocationY;
            Cfg.Settings["DemodFormW" + k].intValue = RX.DemodFormW;
            Cfg.Settings["DemodFormH" + k].intValue = RX.DemodFormH;
            // These display values are stored as float settings, so each double is narrowed on
            // saving.
            Cfg.Settings["DemodFormHzPerDiv" + k].floatValue = (float)RX.DemodFormHzPerDiv;
            Cfg.Settings["DemodFormPlotRefLevel" + k].floatValue = (float)RX.DemodFormPlotRefLevel;
            Cfg.Settings["DemodFormPlotDivNum" + k].intValue = RX.DemodFormPlotDivNum;
            Cfg.Settings["DemodFormPointPerDiv" + k].floatValue = (float)RX.DemodFormPointPerDiv;
            Cfg.Settings["DemodFormFill" + k].intValue = RX.DemodFormFill ? 1 : 0;
            Cfg.Settings["DemodFormWfallMax" + k].floatValue = (float)RX.DemodFormWfallMax;
            Cfg.Settings["DemodFormWfallMin" + k].floatValue = (float)RX.DemodFormWfallMin;
            Cfg.Settings["DemodFormBarVal" + k].intValue = RX.DemodFormBarVal;
            Cfg.Settings["ShowDemodForm" + k].intValue = RX.ShowDemodForm ? 1 : 0;
            Cfg.Settings["IFTuningEnabled" + k].intValue = RX.IFTuningEnabled ? 1 : 0;

            Cfg.Settings["UseSoundcard2" + k].intValue = RX.UseSoundcard2 ? 1 : 0;
            Cfg.Settings["AudioOutDeviceId2" + k].intValue = RX.AudioOutDeviceId2;
            Cfg.Settings["AudioOutDeviceName2" + k].Value = RX.AudioOutDeviceName2;
            Cfg.Settings["SoundCard2Mode" + k].intValue = RX.SoundCard2Mode;
            Cfg.Settings["MuteStatus" + k].intValue = RX.UI_MuteStatus ? 1 : 0;
            Cfg.Settings["IFPlotAvg" + k].intValue = RX.IFPlotAvg;
            Cfg.Settings["ShowRdsPlot" + k].intValue = RX.ShowRdsPlot ? 1 : 0;
            Cfg.Settings["ForceMono" + k].intValue = RX.UI_ForceMono ? 1 : 0;
            Cfg.Settings["chkFreqLock" + k].intValue = RX.LockToCF ? 1 : 0;
            Cfg.Settings["AbsFreqLocked" + k].intValue = RX.LockToAbs ? 1 : 0;
            Cfg.Settings["RdsLocationX" + k].intValue = RX.RdsLocationX;
            Cfg.Settings["RdsLocationY" + k].intValue = RX.RdsLocationY;
            Cfg.Settings["Dres" + k].intValue = RX.UI_Dres ? 1 : 0;
            Cfg.Settings["DresVal" + k].intValue = RX.UI_DresVal;

            // These three bandwidth keys also use the shortened suffix without "F", for example
            // "BwDefaultCWn1R2".
            Cfg.Settings[string.Format("BwDefaultWBFMp{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[ID_MODE_WB_FM_PLUS];
            Cfg.Settings[string.Format("BwDefaultCWn{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[ID_MODE_CW_NW];
            Cfg.Settings[string.Format("BwDefaultECSSh{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.BwDefaultVector[ID_MODE_ECSS];
            Cfg.Settings["AudioLPDefaultWBFMp" + k].intValue = RX.AudioLPFilterVector[ID_MODE_WB_FM_PLUS];
            Cfg.Settings["AudioHPDefaultWBFMp" + k].intValue = RX.AudioHPFilterVector[ID_MODE_WB_FM_PLUS];
            Cfg.Settings["AudioLPDefaultCWNW" + k].intValue = RX.AudioLPFilterVector[ID_MODE_CW_NW];
            Cfg.Settings["AudioHPDefaultCWNW" + k].intValue = RX.AudioHPFilterVector[ID_MODE_CW_NW];
            Cfg.Settings["AudioLPDefaultECSS" + k].intValue = RX.AudioLPFilterVector[ID_MODE_ECSS];
            Cfg.Settings["AudioHPDefaultECSS" + k].intValue = RX.AudioHPFilterVector[ID_MODE_ECSS];

            Cfg.Settings["IFShowAdvMeas" + k].intValue = RX.IFShowAdvMeas ? 1 : 0;
            Cfg.Settings["ECSSLockFilter" + k].intValue = RX.UI_ECSSLockFilter;
            Cfg.Settings["ECSSLockBw" + k].intValue = RX.UI_ECSSLockBw;
            Cfg.Settings["ECSSSpeed" + k].intValue = RX.UI_ECSSSpeed;
            Cfg.Settings["SAMLockFilter" + k].intValue = RX.UI_SAMLockFilter;
            Cfg.Settings["SAMLockBw" + k].intValue = RX.UI_SAMLockBw;
            Cfg.Settings["SAMSpeed" + k].intValue = RX.UI_SAMSpeed;
            Cfg.Settings["CATActive" + k].intValue = RX.CAT_Active ? 1 : 0;
            Cfg.Settings["CATPortName" + k].Value = RX.CAT_PortName;
            Cfg.Settings["CATBaudrate" + k].intValue = RX.CAT_Baudrate;
            Cfg.Settings["CwReverse" + k].intValue = RX.UI_CwReverse ? 1 : 0;
            Cfg.Settings["barAgcThr" + k].intValue = RX.UI_AgcThrBarVal;
            // These last two keys use the same shortened suffix.
            Cfg.Settings[string.Format("EnableWaterfallAVGIF{0}R{1}", RX.FluxIdx, RX.RxIdx)].intValue = RX.IFPlotAVGWaterfall ? 1 : 0;
            Cfg.Settings[string.Format("AuxSwapState{0}R{1}", RX.FluxIdx, RX.RxIdx)].boolValue = RX.AuxSwapState;

            // All keys are written to the file in one save at the end.
            Cfg.Save(path);
        }

        /// <summary>
        /// Loads the frequency-range configuration table, writing the default one first when the
        /// file is missing.
        /// </summary>
        private void UserConfig_Load(string filePath)
        {
            try
            {
                // If the file is missing, a one-row default table is built and written first. The
                // table is then rebuilt empty and read back, so its contents always come from the
                // file. Reading into the default table instead would add a second copy of the row.
                if (!File.Exists(filePath))
                {
                    UserConfig_Init();
                    UserConfig_Default();
                    UserConfig_Write(filePath);
                }
                UserConfig_Init();
                ConfigTable.ReadXml(filePath);
            }
            catch (Exception ex)
            {
                // After an error the window keeps whatever ConfigTable holds at that point, which
                // may be the empty table just created.
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Empty configuration table; other code reads the columns by position (0..14).
        /// </summary>
        private void UserConfig_Init()
        {
            ConfigTable = new DataTable("Configuration Table");
            ConfigTable.Columns.Add("Start Frequency");
            ConfigTable.Columns.Add("Stop Frequency");
            ConfigTable.Columns.Add("Frequency Step");
            ConfigTable.Columns.Add("Change demodulation");
            ConfigTable.Columns.Add("Demodulation");
            ConfigTable.Columns.Add("Change filter BW");
            ConfigTable.Columns.Add("Filter BW");
            ConfigTable.Columns.Add("Attenuation");
            ConfigTable.Columns.Add("LP30MHz");
            ConfigTable.Columns.Add("ExtIO");
            ConfigTable.Columns.Add("Offset");
            ConfigTable.Columns.Add("DwConv");
            ConfigTable.Columns.Add("HfBias1_S3");
            ConfigTable.Columns.Add("VhfBias2_S3");
            ConfigTable.Columns.Add("DcmBias_S3");
        }

        /// <summary>
        /// Default table: one row over the whole tuning range that keeps the current step and
        /// mode and switches nothing on.
        /// </summary>
        private void UserConfig_Default()
        {
            // The values follow the column order. The columns are untyped, so each value is stored
            // as its string form, for example false as "False".
            ConfigTable.Rows.Add(0, MaxFreq, ActiveRx.FreqStep, false, ActiveRx.UI_DemodType, false, ActiveRx.UI_FilterBW,
                false, false, 0, 0, false, false, false, false);
        }

        private void UserConfig_Write(string filePath)
        {
            ConfigTable.WriteXml(filePath);
        }

        /// <summary>
        /// Memory-file list (MemFileList.xml); rows without a display colour get the plot's
        /// contact colour.
        /// </summary>
        private void LoadMemFileList()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + clsDefForMiraLin.mSettingsDir + "\\MemFileList.xml";
            // A new table is built on every call, and its column names must match the XML file.
            MemFileListTable = new DataTable("Memory File List");
            foreach (string col in new string[] { "FilePath", "Enabled", "DispColorR", "DispColorG", "DispColorB" })
                MemFileListTable.Columns.Add(col);
            try
            {
                if (!File.Exists(path))
                {
                    // An empty table is written so that ReadXml below has a file to read.
                    MemFileListTable.WriteXml(path);
                }
                MemFileListTable.ReadXml(path);
                bool needUpdate = false;
                foreach (DataRow R in MemFileListTable.Rows)
                {
                    if (R["DispColorR"] == DBNull.Value)
                    {
                        // All three components are filled as two-digit hex, for example 255
                        // becomes "FF" and 10 becomes "0A". A row is treated as colourless when
                        // its R value is missing.
                        R["DispColorR"] = plotter1.ContactColor.R.ToString("X02");
                        R["DispColorG"] = plotter1.ContactColor.G.ToString("X02");
                        R["DispColorB"] = plotter1.ContactColor.B.ToString("X02");
                        needUpdate = true;
                    }
                }
                // The file is rewritten only when at least one row was changed.
                if (needUpdate)
                    MemFileListTable.WriteXml(path);
            }
            catch (Exception ex)
            {
                // On failure the error is only logged, and the table keeps whatever rows were
                // read.
                Console.Error.WriteLine("RX2 LoadMemFileList: " + ex.Message);
            }
        }

        /// <summary>
        /// Band presets: the shared band table (FDMSW2Bands.xml) with the receiver settings of
        /// channel 1 (FDMSW2BandsRX2.xml). A missing or broken file is replaced by the defaults.
        /// </summary>
        private void LoadPresetTable()
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + clsDefForMiraLin.mSettingsDir;
            string bandTablePath = dir + "\\FDMSW2Bands.xml";
            string settingsTablePath = dir + "\\FDMSW2BandsRX2.xml";
            DataTable bandTable = NewRadioAmBandDataTable();
            DataTable settingsTable = NewRadioAmSettingsDataTable();
            try
            {
                InitRadioAmList();
                // Row i of the settings file belongs to row i of the band file. If the settings
                // file has fewer rows, or a value fails to convert, the catch below switches to
                // the defaults.
                bandTable.ReadXml(bandTablePath);
                settingsTable.ReadXml(settingsTablePath);
                for (int i = 0; i < bandTable.Rows.Count; i++)
                {
                    DataRow band = bandTable.Rows[i];
                    DataRow settings = settingsTable.Rows[i];
                    bool enabled = Convert.ToInt32(band["Enabled"]) == 1;
                    long startFreq = Convert.ToInt64(band["StartFreq"]);
                    long stopFreq = Convert.ToInt64(band["StopFreq"]);
                    long loFreq = Convert.ToInt64(settings["LoFreq"]);
                    // An LO outside its band is moved to the middle. For example, 7,000,000 to
                    // 7,200,000 gives 7,100,000.
                    if (loFreq < startFreq || loFreq > stopFreq)
                        loFreq = (startFreq + stopFreq) / 2;
                    // The colour is stored as decimal "R;G;B", as written by
                    // GenerateRadioAmBandDataTable.
                    string[] rgb = Convert.ToString(band["RGB"]).Split(';');
                    string[] statusV = Convert.ToString(settings["RxStatusVector"]).Split(';');
                    string[] modeV = Convert.ToString(settings["RxModeVector"]).Split(';');
                    string[] freqV = Convert.ToString(settings["RxFreqVector"]).Split(';');
                    string[] bwV = Convert.ToString(settings["RxBwVector"]).Split(';');
                    // The receiver arrays are sized by the frequency vector. The status and
                    // bandwidth vectors need at least as many entries, or the row fails.
                    VRXButtonStatus[] rxStatus = new VRXButtonStatus[freqV.Length];
                    long[] rxFreq = new long[freqV.Length];
                    int[] rxBw = new int[freqV.Length];
                    for (int k = 0; k < freqV.Length; k++)
                    {
                        rxFreq[k] = Convert.ToInt64(freqV[k]);
                        rxBw[k] = Convert.ToInt32(bwV[k]);
                        rxStatus[k] = (VRXButtonStatus)Convert.ToInt32(statusV[k]);
                    }
                    Color lines = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
                    RadioAmBandList.Add(new RadioAmBand(enabled, startFreq, stopFreq, Convert.ToString(band["Label"]), loFreq,
                        rxStatus, modeV, rxFreq, rxBw, Convert.ToString(band["Note"]), lines));
                }
                ConfigurePresetButtons();
            }
            catch
            {
                // The default list replaces any rows added before the failure. The shared band
                // file is written only if it is missing, while this channel's settings file is
                // always overwritten with the defaults.
                CreateDefaultPresetTable();
                try
                {
                    if (!File.Exists(bandTablePath))
                        GenerateRadioAmBandDataTable().WriteXml(bandTablePath);
                    GenerateRadioAmSettingsDataTable().WriteXml(settingsTablePath);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("RX2 LoadPresetTable: " + ex.Message);
                }
                ConfigurePresetButtons();
            }
            // The plot lines follow whichever list was loaded, from the files or the defaults.
            LoadRadioAmBandOnPlot();
        }

        /// <summary>
        /// Writes the band settings of channel 1 (the band table itself is the main window's).
        /// </summary>
        private void SavePresetTable()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + clsDefForMiraLin.mSettingsDir + "\\FDMSW2BandsRX2.xml";
            // Only this channel's settings file is written. Its rows follow the order of
            // RadioAmBandList, matching the band file row for row.
            GenerateRadioAmSettingsDataTable().WriteXml(path);
        }

        private static DataTable NewRadioAmBandDataTable()
        {
            DataTable table = new DataTable("RadioAmBandTable");
            foreach (string col in new string[] { "Enabled", "StartFreq", "StopFreq", "Label", "Note", "RGB" })
                table.Columns.Add(col);
            return table;
        }

        private static DataTable NewRadioAmSettingsDataTable()
        {
            DataTable table = new DataTable("RadioAmSettingsTable");
            foreach (string col in new string[] { "LoFreq", "RxStatusVector", "RxModeVector", "RxFreqVector", "RxBwVector" })
                table.Columns.Add(col);
            return table;
        }

        private DataTable GenerateRadioAmBandDataTable()
        {
            DataTable table = NewRadioAmBandDataTable();
            foreach (RadioAmBand band in RadioAmBandList)
            {
                string rgb = band.LimitLinesColor.R + ";" + band.LimitLinesColor.G + ";" + band.LimitLinesColor.B;
                table.Rows.Add(band.Enabled ? 1 : 0, band.StartFreq, band.StopFreq, band.Label, band.Note, rgb);
            }
            return table;
        }

        private DataTable GenerateRadioAmSettingsDataTable()
        {
            DataTable table = NewRadioAmSettingsDataTable();
            foreach (RadioAmBand band in RadioAmBandList)
            {
                string[] status = new string[band.RxStatus.Length];
                for (int i = 0; i < status.Length; i++)
                    status[i] = ((int)band.RxStatus[i]).ToString();
                table.Rows.Add(band.LoFreq, string.Join(";", status), string.Join(";", band.RxModeVector),
                    string.Join(";", Array.ConvertAll(band.RxFreqVector, f => f.ToString())),
                    string.Join(";", Array.ConvertAll(band.RxBwVector, b => b.ToString())));
            }
            return table;
        }

        /// <summary>
        /// The default bands of the preset buttons (amateur and broadcast bands).
        /// </summary>
        private void CreateDefaultPresetTable()
        {
            // Sixteen bands, one for each preset button. The 2m and broadcast FM entries start
            // disabled.
            Color frame = Color.OrangeRed;
            RadioAmBandList = new List<RadioAmBand>()
            {
                new RadioAmBand(true, 1830000, 1850000, "160m", 1840000, "LSB", 2500, "160m", frame),
                new RadioAmBand(true, 3500000, 3800000, "80m", 3650000, "LSB", 2500, "80m", frame),
                new RadioAmBand(true, 5730000, 6300000, "49m", 6015000, "AM", 5000, "49m", frame),
                new RadioAmBand(true, 7000000, 7200000, "40m", 7100000, "LSB", 5000, "40m", frame),
                new RadioAmBand(true, 10100000, 10150000, "30m", 10125000, "USB", 2500, "30m", frame),
                new RadioAmBand(true, 11600000, 12100000, "25m", 11850000, "AM", 5000, "25m", frame),
                new RadioAmBand(true, 14000000, 14350000, "20m", 14175000, "USB", 2500, "20m", frame),
                new RadioAmBand(true, 15100000, 15800000, "19m", 15450000, "AM", 5000, "19m", frame),
                new RadioAmBand(true, 18068000, 18168000, "17m", 18118000, "USB", 2500, "17m", frame),
                new RadioAmBand(true, 21000000, 21450000, "15m", 21225000, "USB", 2500, "15m", frame),
                new RadioAmBand(true, 24890000, 24940000, "12m", 24915000, "USB", 2500, "12m", frame),
                new RadioAmBand(true, 25600000, 26100000, "11m", 25850000, "AM", 5000, "11m", frame),
                new RadioAmBand(true, 28000000, 29700000, "10m", 28850000, "USB", 2500, "10m", frame),
                new RadioAmBand(true, 50000000, 51000000, "6m", 50500000, "USB", 2500, "6m", frame),
                new RadioAmBand(false, 144000000, 146000000, "2m", 145000000, "FM", 3000, "2m", frame),
                new RadioAmBand(false, 87500000, 108000000, "WFM", 97700000, "WB FM", 150000, "FM broadcasting", frame)
            };
        }

        /// <summary>
        /// Shows the first sixteen bands on the preset buttons.
        /// </summary>
        private void ConfigurePresetButtons()
        {
            // Only the first sixteen bands get a button. When there are fewer bands, the remaining
            // buttons are disabled and show "--".
            Button[] buttons = { btnPreset1, btnPreset2, btnPreset3, btnPreset4, btnPreset5, btnPreset6, btnPreset7, btnPreset8,
                btnPreset9, btnPreset10, btnPreset11, btnPreset12, btnPreset13, btnPreset14, btnPreset15, btnPreset16 };
            for (int i = 0; i < buttons.Length; i++)
            {
                if (i < RadioAmBandList.Count)
                    LoadPresetButton(buttons[i], RadioAmBandList[i]);
                else
                {
                    buttons[i].Enabled = false;
                    buttons[i].Text = "--";
                }
            }
        }

        /// <summary>
        /// Limit lines of every band on the plot.
        /// </summary>
        private void LoadRadioAmBandOnPlot()
        {
            // A new list replaces the plotter's previous one, so bands removed from
            // RadioAmBandList also disappear from the plot.
            plotter1.RadioAmBandList = new List<RadioAmBandPlot>();
            foreach (RadioAmBand band in RadioAmBandList)
            {
                plotter1.RadioAmBandList.Add(new RadioAmBandPlot(band.StartFreq, band.StopFreq, band.LimitLinesColor));
            }
        }

        /// <summary>
        /// DX-cluster bands (FDMSW2DxBands.xml, shared with the main window); a missing or broken
        /// file is replaced by the default band list.
        /// </summary>
        private void LoadDxClusterBands()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + clsDefForMiraLin.mSettingsDir + "\\FDMSW2DxBands.xml";
            try
            {
                DataTable table = new DataTable("DxClusterBands");
                foreach (string col in new string[] { "StartFreq", "StopFreq", "BandName", "Enabled" })
                    table.Columns.Add(col);
                // Values are read as strings. A non-numeric or negative frequency, or an Enabled
                // value other than "True" or "False", throws and leads to the defaults.
                table.ReadXml(path);
                List<DxCluterContactBand> bands = new List<DxCluterContactBand>();
                foreach (DataRow row in table.Rows)
                {
                    bands.Add(new DxCluterContactBand(Convert.ToUInt32(row["StartFreq"]), Convert.ToUInt32(row["StopFreq"]),
                        Convert.ToString(row["BandName"]), Convert.ToBoolean(row["Enabled"])));
                }
                // EnableAllBands is carried over from the configuration built in the constructor.
                DXClusterBandConfig = new DxCluterContactBandConfig(bands, DXClusterBandConfig.EnableAllBands);
            }
            catch
            {
                // The default list is saved at once, so the next start reads a valid file.
                DXClusterBandConfig = new DxCluterContactBandConfig(CreateDefaultBandList(), DXClusterBandConfig.EnableAllBands);
                SaveDxClusterBands(path);
            }
        }

        private static List<DxCluterContactBand> CreateDefaultBandList()
        {
            return new List<DxCluterContactBand>()
            {
                new DxCluterContactBand(1810000, 1850000, "160m", true),
                new DxCluterContactBand(3500000, 3800000, "80m", true),
                new DxCluterContactBand(5351500, 5366500, "60m", true),
                new DxCluterContactBand(7000000, 7200000, "40m", true),
                new DxCluterContactBand(10100000, 10150000, "30m", true),
                new DxCluterContactBand(14000000, 14350000, "20m", true),
                new DxCluterContactBand(18068000, 18168000, "17m", true),
                new DxCluterContactBand(21000000, 21450000, "15m", true),
                new DxCluterContactBand(24890000, 24990000, "12m", true),
                new DxCluterContactBand(28000000, 29700000, "10m", true),
                new DxCluterContactBand(50000000, 52000000, "6m", true),
                new DxCluterContactBand(144000000, 146000000, "2m", true),
            };
        }

        private void SaveDxClusterBands(string path)
        {
            DataTable table = new DataTable("DxClusterBands");
            foreach (string col in new string[] { "StartFreq", "StopFreq", "BandName", "Enabled" })
                table.Columns.Add(col);
            foreach (DxCluterContactBand band in DXClusterBandConfig.BandList)
            {
                // Every value is written as a string. Enabled becomes "True" or "False", which
                // Convert.ToBoolean reads back when loading.
                table.Rows.Add(band.StartFrequency.ToString(), band.StopFrequency.ToString(), band.BandName, band.DisplayedOnContactList.ToString());
            }
            try
            {
                table.WriteXml(path);
            }
            catch (Exception ex)
            {
                // A failed write is only logged, and the bands stay in memory.
                Console.Error.WriteLine("RX2 SaveDxClusterBands: " + ex.Message);
            }
        }

        #endregion
    }
}
