/*
 * Holds the state that the partial Form1 class shares across its other parts. This covers the
 * channel-0 model objects and device-wide settings, band, memory and configuration tables, and
 * device and firmware information. It also covers the paired UI_/HW_ requests, colours, plot
 * buffers, S-meter tables, child windows, TMate controllers, network links, recording and
 * playback, and the threads of the data loop. Only fields, constants and two read-only properties
 * are declared; the initial values given here are what a fresh instance starts from before any
 * settings are applied. Several arrays are parallel and must keep equal lengths, such as the
 * filter presets with their enable flags and the S-meter labels with their two level tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class Form1
    {
        #region model
        // Channel 0: its flux with the four VRX, the receiver in use and the device-wide objects.
        private Flux HwFlux;
        /// <summary>
        /// The receiver in use, separate from HwFlux, which holds all four.
        /// </summary>
        private VRX ActiveRx;
        private FDMDuoSyncClass FDMDUO;
        private PanAdapterProperties PanAdapterProp;
        private DwConvProperties DwConvProp;
        private TransvProperties TransvProp;
        private S3DcmProperties S3DcmProp;
        private AgcParemters AgcParam;
        private FdmOffsets FdmHwOffsets;
        private CATController CATManager;
        private AorRS232 AorInterface;
        /// <summary>
        /// One status entry per VRX, sized for the four receivers of the flux; an index outside 0
        /// to 3 throws IndexOutOfRangeException.
        /// </summary>
        private VRXButtonStatus[] VRXStatusVector = new VRXButtonStatus[4];
        private TXDuoPanel[] TXDuoPanelList;
        /// <summary>
        /// Plain int rather than bool, so it can carry more than an on/off state; it starts at 0.
        /// </summary>
        private int VrxOpenFlag;
        private bool UnMuteSelectedRxFlag;
        // Band presets, station memories, configuration and preselector tables.
        private List<RadioAmBand> RadioAmBandList;
        private bool SaveRadioAmRxSettings;
        private bool ShowRadioAmBandOnSpectrum;
        /// <summary>
        /// The DataTable fields are unset until assigned, so any access before loading finds null.
        /// </summary>
        private DataTable StationListTable;
        private DataTable MemFileListTable;
        private DataTable ConfigTable;
        private DataTable SPF08Table;
        private DataTable SFETable;
        /// <summary>
        /// Chooses between ConfigTable and the per-device values; UsedExtIOTable holds the number
        /// of the table in use.
        /// </summary>
        private bool UseConfigTable;
        private int UsedExtIOTable;
        private MemoryTypes memoryType;
        private string CsvEibiFilePath;
        private string CsvSkedsFilePath;
        private string DefaultMemDirectory;
        private bool EnableFindStation;
        private string ActiveProfilePath;
        private int ActiveProfileIndex;
        private bool LoadProfileOnStart;
        private bool SaveProfileOnExit;
        #endregion

        #region device
        // Set by the launcher before the window is shown.
        public bool ClientMode;
        public bool OfflineMode;
        public bool ServiceFlag;
        public ushort DevicePID;
        public ushort DeviceVID;
        public string SerialNumber;
        public string OKSerialNumber;
        public string AppInstalledName;
        // Read by SetupForm.
        public string Prop_DeviceName { get { return DeviceName; } }
        /// <summary>
        /// Read-only views of DeviceName and DeviceHwVersion, so SetupForm can read them without
        /// being able to change them.
        /// </summary>
        public string Prop_DeviceHwVersion { get { return DeviceHwVersion; } }

        /// <summary>
        /// Device and firmware strings, null until filled; the DUO_ entries hold one version per
        /// component of the unit.
        /// </summary>
        private string DeviceName;
        private string DeviceHwVersion;
        private string strSwVer;
        private string DllDescription;
        private string DllMsg;
        private string CyUsbFwVers;
        private string DUO_UIversion;
        private string DUO_FPGAversion;
        private string DUO_USBversion;
        private string DUO_Rxversion;
        private string DUO_Txversion;
        private string ExtIODllVersion_S3;
        private int ExtIODllStatus;
        private int ExtIOReadUsbError;
        private int ExtIOWriteUsbError;
        /// <summary>
        /// Earlier counts of the USB read and write errors, kept beside the current ones so a
        /// change between two readings can be seen.
        /// </summary>
        private int PrevExtIOReadUsbError;
        private int PrevExtIOWriteUsbError;
        private bool PDC1Present;
        private bool RFGainEnabled;
        /// <summary>
        /// Spelled as it stands; IdSampleRate is a separate index-like value, and
        /// ADC_SampligFrequency holds the converter rate apart from this one.
        /// </summary>
        private int SampligFrequency;
        private int IdSampleRate;
        private byte ServerConfigId;
        private bool StartHwFlag;
        private StartHwStruct StartHwOptions;
        private bool Started;
        private bool AutoStart;
        // First-run values (no settings file yet): the sound card on, at unit gain.
        private bool UseSoundcard = true;
        private bool SoundCardOK;
        private int SoundCardBufferSize;
        private int SoundCardRecBufferSize;
        private int AudioOutDeviceId;
        private string AudioOutDeviceName;
        private int AudioVolumePrescaler = 1;
        private float AudioVolumePrescaler2 = 1f;
        private int FreqOffset;
        private bool FreqOffsetEnabled;
        /// <summary>
        /// Starts at -1 rather than 0 or 1, a value distinct from both boolean-like states.
        /// </summary>
        private int FlgWriteOffset = -1;
        private bool ForceExtIOSettings;
        private bool ForcePreselBypass;
        private bool KeepSplitStatusFlg;
        private bool UI_StartDuoFreqAutoCal;
        private bool FDMDuoForceLpCommand;
        private bool FDMDuoForceAttCommand;
        private bool PanAdapterIFChanged;
        private int IndexComboPanAdapter;
        // FDM-S2 Y9 preselector: bypassed at and below this frequency.
        private bool HWS2_Y9;
        /// <summary>
        /// 30 MHz written in Hz; declared long so it compares directly with the long frequencies
        /// used elsewhere.
        /// </summary>
        private const long FREQ_BYPASS_Y9 = 30000000;
        // FDM-S3 options and GPS-DO information.
        private bool S3PreampStateWhenEnable;
        private int S3Gps_StateReq;
        private string S3Gps_StateStr;
        private string S3Gps_HwVerStr;
        private string S3Gps_FwVerStr;
        private string S3Gps_SerialNumberStr;
        #endregion

        #region UI_/HW_ pairs
        // UI_ is what the window asks for, HW_ what CheckSettings last sent; -1 makes the first pass
        // send the settings that ForceSettings does not resend.
        public bool UI_Att20DB;
        /// <summary>
        /// UI_Att20DB and UI_AttDUOrr are public, unlike the rest of the UI_ fields, so code
        /// outside the form can read and set these two requests.
        /// </summary>
        private bool HW_Att20DB;
        public int UI_AttDUOrr;
        private int HW_AttDUOrr;
        private int UI_AttS3;
        private int HW_AttS3;
        private bool UI_PreampOn;
        private bool HW_PreampOn;
        private bool UI_LP30MHZ;
        private bool HW_LP30MHZ;
        private int UI_AntennaIndex;
        private int HW_AntennaIndex;
        private int UI_Bias1_Hf;
        private int HW_Bias1_Hf = -1;
        private int UI_Bias2_Vhf;
        private int HW_Bias2_Vhf = -1;
        private int UI_Bias2_Dcm;
        private int HW_Bias2_Dcm = -1;
        private bool UI_ADC_Dither;
        private bool HW_ADC_Dither;
        private bool UI_ADC_Fs;
        private bool HW_ADC_Fs;
        /// <summary>
        /// Its HW_ partner, HW_ADC_Corr, is declared at the end of the class rather than here.
        /// </summary>
        private bool UI_ADC_Corr;
        private int UI_RecExtIOThreadSpeedIdx;
        private int HW_RecExtIOThreadSpeedIdx = -1;
        private byte UI_ExtIO;
        private byte HW_ExtIO;
        private int UI_RFGain;
        private int HW_RFGain;
        private int UI_Window;
        private int HW_Window;
        /// <summary>
        /// 2125 Hz is the common RTTY mark tone; HW_RttyBfo starts at 0, so the pair differ from
        /// the start.
        /// </summary>
        private int UI_RttyBfo = 2125;
        private int HW_RttyBfo;
        private int UI_CwBfoFreq;
        private int HW_CwBfoFreq;
        private int UI_CwShDeltaFreq;
        private int HW_CwShDeltaFreq;
        private int UI_DeEmphType;
        private int HW_DeEmphType;
        private int UI_DRM_Channel;
        private int HW_DRM_Channel = -1;
        private bool UI_AudioOff;
        private bool HW_AudioOff;
        // Service panel: offsets, serial number, HW version and A/D tables.
        private bool UI_EnableOffset;
        private bool HW_EnableOffset;
        private bool UI_WrFreqOffset;
        private bool HW_WrFreqOffset;
        private bool UI_EnableRdSN;
        private bool HW_EnableRdSN;
        private bool UI_EnableWrSN;
        private bool HW_EnableWrSN;
        private bool UI_EnableRdTabAD;
        private bool HW_EnableRdTabAD;
        private bool UI_EnableWrTabAD;
        private bool HW_EnableWrTabAD;
        private bool UI_EnableRdHWver;
        private bool HW_EnableRdHWver;
        private bool UI_EnableWrHWver;
        private bool HW_EnableWrHWver;
        private string UI_SerialNumberStr;
        /// <summary>
        /// The text entered for the serial number and HW version writes, used with UI_EnableWrSN
        /// and UI_EnableWrHWver.
        /// </summary>
        private string UI_HWverStr;
        #endregion

        #region colours
        private MainColorsStruct MainColorDef;
        private AuxColorsStruct IFColors;
        /// <summary>
        /// Each AuxColorsStruct comes in two copies, the colours in use and a Def copy kept beside
        /// them.
        /// </summary>
        private AuxColorsStruct IFColorsDef;
        private AuxColorsStruct AudioColors;
        private AuxColorsStruct AudioColorsDef;
        private Color FreqBarGridColor;
        private bool ApplyVrxColorToStepLabel;
        private bool ApplyVrxColorToReceiverParams;
        private bool ApplyVrxColorToRdsText;
        private bool HighlightSelectedVRXVolumePanel;
        #endregion

        #region plot
        // Spectrum and waterfall; the scale defaults are those of the graphics setup dialog.
        private EVRIVEX_FastPlotterControl plotterWeb;
        private double PlotRefLevel;
        /// <summary>
        /// With 10 per division over 14 divisions, the vertical scale spans 10 × 14 = 140 units at
        /// first run.
        /// </summary>
        private double PlotPointPerDiv = 10;
        private double PlotDivNumber = 14;
        private int PlotAvgDepth = 1;
        /// <summary>
        /// Starts at -1 while PlotAvgDepth starts at 1, so the two differ before any depth is
        /// stored.
        /// </summary>
        private int MemPlotAvgDepth = -1;
        private int PlotAvgIndex;
        /// <summary>
        /// Two-dimensional buffer, indexed with PlotAvgIndex and flagged by PlotArrayFull; null
        /// until allocated.
        /// </summary>
        private double[,] PlotArray;
        private bool PlotAVG_disable;
        private bool PlotAVGWaterfall;
        private bool PlotPersistance;
        private int PlotDecayTime;
        /// <summary>
        /// Same length as the other spectrum buffers below, so one index addresses the same point
        /// in each.
        /// </summary>
        private double[] YdataPersistance = new double[SPECTRUM_POINT];
        // First run: 2-byte spectrum points (hundredths of a dB), spectrum on.
        private byte PlotDataSize = 2;
        private int PlotSpectrumPointN;
        /// <summary>
        /// Start and stop indices into the spectrum point arrays; they must stay within 0 to
        /// SPECTRUM_POINT - 1.
        /// </summary>
        private int StartSpectrumIdx;
        private int StopSpectrumIdx;
        private int DisplSpectrumBW;
        /// <summary>
        /// 200 kHz, which is one of the entries of ZoomFreqGridStepPresetVect.
        /// </summary>
        private double DefaultFreqGridStep = 200000;
        private TimeSpan WfallUpdatePeriod;
        private int DrawFilterWaterfallMode;
        private int FFT_SMOOTHindex;
        private bool EnableSpectrum = true;
        private bool FreezeSpectrumOnMute;
        private bool FullBwDisplayMode;
        private bool MaxHoldActive;
        private bool ResetMaxHoldFlag;
        private bool ForceResetZoomFlag;
        private bool mMainSwapWaterfSpectState;
        private bool FreqCursorActive;
        private bool DeltaLevHzEnabled;
        private LabelsDisplay labelDisplay;
        private LabelsDisplayModes labelDisplayMode;
        private LabelsOrientation labelOrientation;
        private FreqUnits FreqMeasUnit;
        private string FreqFormatStr;
        private long MinFreq;
        private long MaxFreq;
        private const int LimitNotch = 900000000;
        /// <summary>
        /// Two start/stop pairs of tuning limits in Hz, held as long so values above 2^31 Hz fit.
        /// </summary>
        private long StartTuning1;
        private long StopTuning1;
        private long StartTuning2;
        private long StopTuning2;
        private int MousePosTolerance;
        /// <summary>
        /// Starts at -1, as does DragTuneActive, a value outside the 0-or-more range of an index.
        /// </summary>
        private int DragTuneEnabled = -1;
        private bool EnableTrackBarChange;
        private int UIRefreshCounter;
        private int RefreshCount;
        private bool EnableSetDemodFormCenter;
        private string PlotWebPath;
        private DateTime PlotBitmapTime;
        // Spurious search and marker logger.
        private int SpurScanStartFreq;
        private int SpurScanStopFreq;
        private int SpurScanStep;
        private float SpurScanThr;
        private int ScanSpectrumNumber;
        private bool StopSpurDetected;
        private bool LogMkEnabledFlag;
        private bool LogMkActiveFlag;
        #endregion

        #region tuning and receiver options
        /// <summary>
        /// A delay in milliseconds, 50 at first run.
        /// </summary>
        private int Delay_ms = 50;
        private bool LockFrequency;
        private bool LockAllMode;
        private bool LockOnlyOscill;
        private bool TuningLocked;
        private bool UseStepSnap;
        private bool UseStepFromTable;
        /// <summary>
        /// Starts at -1 rather than 0.
        /// </summary>
        private int changeStepFreq = -1;
        /// <summary>
        /// The filter presets and enable flags in use; null until copied from the Const vectors
        /// below or from stored settings.
        /// </summary>
        private int[] BwDefaultPresetVector;
        private int[] BwPresetEnVect;
        /// <summary>
        /// Parallel arrays: entry i of the enable list belongs to step value i, so both must have
        /// the same length.
        /// </summary>
        private int[] CompleteStepList_Value;
        private int[] CompleteStepList_Enable;
        private int DefaultSSBFilterStart;
        private int DefaultFMAudioLP;
        private double FreqRelatedOffset;
        private int ArrowKeysMode;
        private bool InvertiScrollMouse;
        private bool InvertClickForStepChange;
        private bool InvertCatTxStatus;
        private bool SameTxAndRxMode;
        private bool FDMDuoSyncRxMode;
        private bool FMStereo;
        private bool Mute;
        private bool MuteOnTx;
        private bool UnmuteDuringMuteOnTx;
        private int LanguageCode;
        #endregion

        #region S-meter
        private float SmeterT1;
        private float SmeterT2;
        /// <summary>
        /// Indices into SmeterRisePreset (0 to 2) and SmeterFallPreset (0 to 5).
        /// </summary>
        private int SmeterRisePresetIdx;
        private int SmeterFallPresetIdx;
        // Rise and fall time constants in ms, as listed by the graphics setup dialog.
        private float[] SmeterRisePreset = { 1, 2, 5 };
        /// <summary>
        /// Six fall times against three rise times; the longest fall, 500 ms, is 100 times the
        /// longest rise, 5 ms.
        /// </summary>
        private float[] SmeterFallPreset = { 10, 20, 50, 100, 200, 500 };
        private float SmeterDisplVal;
        /// <summary>
        /// Ten slots with a write index, the same size as SmeterAvgVector below.
        /// </summary>
        private double[] smVrxAvgVector = new double[10];
        private int smVrxAvgVectorIdx;
        private double smVrxOut;
        private float smVrxDisplValue;
        private string smVrxDisplString;
        #endregion

        #region windows
        private RX2 RX2Form;
        private bool Rx2Open;
        private AuxForm AudioForm;
        private bool AudioFormOpen;
        private bool ShowAudioForm;
        private int AudioFormLocationX;
        private int AudioFormLocationY;
        /// <summary>
        /// First-run size of the audio window, 527 by 401 pixels.
        /// </summary>
        private int AudioFormW = 527;
        private int AudioFormH = 401;
        /// <summary>
        /// The audio plot starts with the same 14 divisions of 10 as the main plot.
        /// </summary>
        private int AudioFormPlotDivNum = 14;
        private double AudioFormPlotRefLevel;
        private double AudioFormPointPerDiv = 10;
        private int AudioFormPlotAvg = 20;
        private bool AudioWaterfallAVG;
        private bool AudioFormFill;
        /// <summary>
        /// Waterfall range from -140 to 60, a span of 200.
        /// </summary>
        private double AudioFormWfallMax = 60;
        private double AudioFormWfallMin = -140;
        private double AudioFormHzPerDiv = 1000;
        private int AudioFormBarVal = 50;
        private bool AudioFormSwap;
        private AuxForm WaterfallHorizForm;   // the horizontal waterfall: an AuxForm in mode 3
        private bool WAformOpen;
        private bool EnableHorizontalWaterfall;
        private int WAformLocationX;
        private int WAformLocationY;
        private int WAformW;
        private int WAformH;
        /// <summary>
        /// Two AdvTxFormNew references, with EnableAdvTxFormNew deciding between them.
        /// </summary>
        private AdvTxFormNew AdvTx;
        private AdvTxFormNew AdvTxNew;
        private bool AdvTxOpen;
        private bool EnableAdvTxFormNew;
        private int ADVtxLocationLocationX;
        private int ADVtxLocationLocationY;
        private int ADVFdmS4LocationLocationX;
        private int ADVFdmS4LocationLocationY;
        private FdmS4FormStatus FdmS4Status;
        private DuoSyncForm FDMDuoSync;
        private bool FDMDuoSyncOpen;
        private bool ShowFDMDuoSyncForm;
        private int FDMduoSyncLocationX;
        private int FDMduoSyncLocationY;
        private int FDMduoSyncOptLocationX;
        private int FDMduoSyncOptLocationY;
        private FdmDuoPanelPosition DuoPanelPosition;
        private string MacroFolderPath;
        private StationListForm MemListForm;
        private bool MemListFormOpen;
        private LogListForm LogForm;
        private bool LogFormOpen;
        private DxClientInterfaceForm ClusterInterface;
        private bool ClusterInterfaceOpen;
        private bool ShowTelnetInterface;
        private int TelnetInterfaceX;
        private int TelnetInterfaceY;
        private int TelnetInterfaceW;
        private int TelnetInterfaceH;
        private Form OmnirigControlInterface;
        private bool OmnirigControlOpen;
        /// <summary>
        /// Starts at (-32000, -32000), far outside the visible desktop.
        /// </summary>
        private Point OmnirigControlInterfaceLocation = new Point(-32000, -32000);
        private bool ShowSetup;
        private int SetupFormLocationX;
        private int SetupFormLocationY;
        private int InputBoxLocationX;
        private int InputBoxLocationY;
        private int InputBoxTuneMode;
        private bool InputBoxReducedMode;
        private int DrmLocationX;
        private int DrmLocationY;
        private bool LockForms;
        private bool StayOnTopPanel;
        private bool StayOnTopPanelDUO;
        private bool StayOnTopWinMemLog;
        private bool StayOnTopWinRdsDrm;
        private bool StayOnTopWinOther;
        #endregion

        #region TMate
        private bool TMateActive;
        private bool TMateConnected;
        private bool TMateConnectionOpen;
        private int TMateConfiguration;
        private int TMateKeyPressed;
        private int TMateKey4Function;
        /// <summary>
        /// The TMate encoder and key readings; TMate2 has its own set below.
        /// </summary>
        private int TMateEnc1Rd;
        private bool TMate2Active;
        private bool TMate2Connected;
        private bool TMate2ConnectionOpen;
        private bool TMate2UseRxColor;
        /// <summary>
        /// Backlight colour as three 0–255 channels plus a contrast byte; TmpR, TmpG and TmpB hold
        /// a second colour of the same form.
        /// </summary>
        private byte TMate2BackR;
        private byte TMate2BackG;
        private byte TMate2BackB;
        private byte TMate2Contrast;
        private int TMate2KeyPressed;
        private int TMate2MainDisplayFunction;
        private int TMate2MainEncKeyFunc;
        private DateTime TMate2LastEncoderEventTime;
        private int Tmate2Enc1FunctionId;
        private int Tmate2Enc2FunctionId;
        private int Tmate2FreqIncr;
        private long Tmate2FreqGUI;
        /// <summary>
        /// Three increment sizes and two thresholds, with Tmate2ThrEvalTime and Tmate2RefreshTime
        /// as the timing values.
        /// </summary>
        private int Tmate2IncrStep1;
        private int Tmate2IncrStep2;
        private int Tmate2IncrStep3;
        private int Tmate2Thr1;
        private int Tmate2Thr2;
        private int Tmate2ThrEvalTime;
        private int Tmate2RefreshTime;
        private int Tmate2CircusStatus;
        private byte TmpR;
        private byte TmpG;
        private byte TmpB;
        // LCD segments of the 15 S-meter bars, lit by the low 15 bits of the bar value.
        private const int SMETER_BAR12 = 76;
        /// <summary>
        /// Fifteen entries in bar order, BAR1 first; an instance array built from constants when
        /// the form is constructed.
        /// </summary>
        private int[] smeter_segments = { SMETER_BAR1, SMETER_BAR2, SMETER_BAR3, SMETER_BAR4, SMETER_BAR5,
            SMETER_BAR6, SMETER_BAR7, SMETER_BAR8, SMETER_BAR9, SMETER_BAR10, SMETER_BAR11, SMETER_BAR12,
            SMETER_BAR13, SMETER_BAR14, SMETER_BAR15 };
        #endregion

        #region links
        // TCP command server, loopback server, HTTP and web plot.
        private bool TcpServerEnabled;
        private bool TcpServerAnyIpUsed;
        /// <summary>
        /// The server address and ports start from the defaults held in clsDefForMiraLin.
        /// </summary>
        private string TcpServerIpAddress = clsDefForMiraLin.mTcpServerIpAddress;
        private int TcpServerPort = clsDefForMiraLin.mTcpServerPort;
        private bool HttpServerEnabled;
        private int HttpServerPort = clsDefForMiraLin.mHttpServerPort;
        private string WebControlPortStr;
        private int RemoteControlPollingTime;
        private bool AudioStreamingEnabled;
        private bool AudioStreamingActive;
        /// <summary>
        /// The field shares its name with its type System.Net.Sockets.TcpListener, which C# allows.
        /// </summary>
        private TcpListener TcpListener;
        private bool RunTcpServer;
        private Thread ServerThread;
        // Each loopback client's thread (HandleClientComm) has its own client and stream.
        [ThreadStatic] private static TcpClient tcpClient;
        /// <summary>
        /// As [ThreadStatic] statics, each thread sees its own copy, shared by any Form1 on that
        /// thread, and every thread starts with null.
        /// </summary>
        [ThreadStatic] private static NetworkStream clientStream;
        private bool RunPipeServer;
        // OmniRig, DUO manager port, N1MM, CW Skimmer.
        private bool OmniRigControl;
        private bool OmniRigSplit;
        private bool OmniRigAllRXs;
        private bool OmniRigEnableRig1;
        private bool OmniRigEnableRig2;
        private bool OmnirigRig1Tx;
        private bool OmnirigRig2Tx;
        private string DuoManagerPort;
        private int DuoManagerBaudrate;
        private bool EnableN1MM;
        private string N1MM_IP;
        private bool CwSkimmerInterfaceEnabled;
        private string CwSkimmerExecutablePath;
        private int CwSkimmerExecutableDelay;
        private int CwSkimmerRxSync;
        private int RxIdSyncCwSkimmer;
        // DX cluster and log.
        private string DxClusterHost;
        private int DxClusterPort;
        /// <summary>
        /// Not initialised, so the list is null until assigned, unlike SpurScanFound and
        /// HwConfigList below.
        /// </summary>
        private List<DxCluterHost> DxClusterList;
        private bool DxClusterUseUtcTime;
        private DxClusterCommands DxCommandsDefault;
        private DxCluterContactBandConfig DXClusterBandConfig;
        private List<DxLog> LogList;
        /// <summary>
        /// 100 at first run.
        /// </summary>
        private int MaxContactLength = 100;
        private int ContactTimeoutSec;
        private bool ExpireWithTimeout;
        private bool ShowLogTime;
        private bool ShowLogTimeout;
        private bool LogbookUseUtc;
        #endregion

        #region recording
        private string DefaultRecDirectory;
        private string DefaultRecFname;
        // First run: recordings of one file of at most 1 GiB.
        private uint DefaultMaxRecFileSize = 1024;
        /// <summary>
        /// With DefaultMaxRecFileSize at 1024, the first-run limit is a single file of that size.
        /// </summary>
        private uint DefaultMaxRecFileCount = 1;
        private int RecordingMode;
        private int RecordedFileType;
        private bool ForceRecIfLowDiskSpace;
        private bool DisableAllRecordings;
        private bool UseLocalTimeRecTimer;
        private bool GenerateTimeStamp;
        private byte DllRecPlayStatus;
        private bool IsDllRecPlayStatusChanged;
        private bool ForceStop;
        /// <summary>
        /// Earlier value of ForceStop, so a change of ForceStop between two passes can be seen.
        /// </summary>
        private bool oldForceStop;
        private CheckRecStatus CheckRecProcStatus;
        private bool bScheduledRecordingStarted;
        private RecSchedule CurrentRec;
        private TimeStampLog tsRec;
        private string RecordingLogString;
        // Played file: name, header and position.
        private string PlayFileName = "";
        /// <summary>
        /// Unlike PlayFileName, which starts as "", FileName starts as null.
        /// </summary>
        private string FileName;
        private string PlayFileCreationDate;
        private string PlayFileCreationTime;
        private int PlayFileLO;
        private uint FileExtFrequency;
        private byte FileRecordingMode;
        private uint FileDuration_ms;
        private DateTime FileStartTime;
        private DateTime PlayDate;
        private bool ApplyFileSettings;
        private bool ForceApplyPlayFileSettings;
        private bool LoopABActive;
        /// <summary>
        /// Positions of the A and B markers of the loop, used with LoopABActive.
        /// </summary>
        private int MkAPosition;
        private int MkBPosition;
        private DateTime OvrTime;
        // DRM: offline use is limited to 2 minutes.
        private bool DrmProtectionActive = true;
        private int MaxDrmTimeSec = 120;
        /// <summary>
        /// True at first, with DrmUpdateTime still at default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
        private bool DrmFirstUpdate = true;
        private DateTime DrmUpdateTime;
        private TimeSpan DrmTime;
        private string drmSource_CustomUrl;
        private string drmSource_IniFile;
        private int drmSource_Choice;
        #endregion

        #region handlers: plot mouse, zoom, window drag, info tooltip
        private bool RightButtonOnPlot;
        private bool ZoomEnabled;
        private int StartZoomIdx;
        private int StopZoomIdx;
        private int ZoomPresetIdx;
        // Zoom spans in spectrum points, widest first; ZoomPreset steps through them.
        private int[] ZoomPresetVector = { 16384, 8192, 4096, 2048, 1024, 512, 256, 128, 64 };
        // Grid steps in Hz that SetPlotGridStep snaps to, ascending.
        private double[] ZoomFreqGridStepPresetVect = { 10, 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 20000, 50000, 100000, 200000, 500000, 1000000 };
        // Share of the spectrum the device delivers (Management.GetSpectBwPercent); 100 until read.
        private int SpectrBwPercent = 100;
        /// <summary>
        /// 1 at first, so a value multiplied or divided by it is unchanged until it is set.
        /// </summary>
        private int FreqConvConst = 1;
        private int DragTuneActive = -1;
        private int DeltaClickFreq;
        private uint clickOptionsIndex;
        private int DoubleClickFlg;
        private bool ForceToCF;
        private Point LastMousePosOnPlot;
        private bool LoChangeEnable = true;
        private bool ConstellationMode;
        private bool RefreshAllGraphics;
        private bool SmeterInDBuVUnit;
        private bool ShowRefCurve;
        private bool bChkFreqLockAdjustement;
        private bool CheckModeInCF = true;
        private bool SaveAudioFilterDefaultFlag = true;
        private int[] BwPresetVector;
        /// <summary>
        /// A single ToolTip created with the form; the five strings below start empty rather than
        /// null.
        /// </summary>
        private ToolTip infoToolTip = new ToolTip();
        private string[] infoToolTipStrings = { "", "", "", "", "" };
        // Background of the frequency bar under the mouse.
        private Color BarActiveColor = Color.FromArgb(32, 32, 32);
        private bool IsMouseDown;
        private Point LastCursorPosition;
        private bool EnableResizeRoutine;
        private int mWaterfallPlotterPosX;
        private int mWaterfallPlotterPosY;
        private int DistWaterfallPlot;
        private int WaterfallHigh = 50;
        private int firstCellRowIdx;
        /// <summary>
        /// Starts at -1, outside the range of a row index, while firstCellRowIdx and
        /// selectedColumnIdx start at 0.
        /// </summary>
        private int selectedRowIdx = -1;
        private int selectedColumnIdx;
        private uint MaxRecFileCount;
        private uint MaxRecFileSize;
        private MkLoggerClass MkLogger;
        // Frequency history behind menuFreqsList (lblFtune right click), newest first.
        private FreqSettings[] FreqSettingsList = new FreqSettings[FREQ_SETTINGS_LIST_LENGTH];
        /// <summary>
        /// Count of filled entries and the current position in FreqSettingsList; both start at 0,
        /// an empty history.
        /// </summary>
        private int FreqSettingsListCount;
        private int FreqSettingsListIdx;
        private DRMStationsForm DrmSchedForm;
        private bool DrmSchedFormOpen;
        // ADIF logbook (btnLog, "Add Log").
        private ADIFManager AdifLog;
        private string LogbookFilePath;
        // Spur search ("Ricerca Spurie").
        private System.Windows.Forms.Timer SpurScanTimer;
        private SpurScanStatus SpurScanState;
        private int SpurScanFreq;
        private int SpurScanWait;
        /// <summary>
        /// Created empty, so results can be added without a null check.
        /// </summary>
        private List<string> SpurScanFound = new List<string>();
        #endregion

        #region start-up, data loop and closing
        // The DSP library this window drives (created in Form1_Load) and the data loop thread.
        private DspLib.DemodClass DspLibrary;
        /// <summary>
        /// The data loop thread and its run flag, both unset until the loop is started.
        /// </summary>
        private Thread DemodThread;
        private bool RunDemodulationThread;
        // Set while a file is played without the device (see GetPlayRecStatus).
        private bool ForceOfflineFlg;
        // Receiver requests handled one per pass by CheckStartVRX, one bit per VRX.
        private int VrxSelectFlag;
        /// <summary>
        /// Four VRX need only the low four bits of each flag word.
        /// </summary>
        private int VrxCloseFlag;
        /// <summary>
        /// An empty array rather than null, so Length is 0 before any device list is read.
        /// </summary>
        private string[] AudioOutDevList = new string[0];
        private List<HwConfiguration> HwConfigList = new List<HwConfiguration>();
        private bool DacEnabled;
        /// <summary>
        /// One remembered volume per VRX for each of the two volume sets.
        /// </summary>
        private int[] PrevVolume1Vect = new int[4];
        private int[] PrevVolume2Vect = new int[4];
        // Spectrum buffers of GetData: averaged, max-hold (averaged and raw) and waterfall lines.
        private double[] Ydata = new double[SPECTRUM_POINT];
        /// <summary>
        /// All five spectrum buffers have SPECTRUM_POINT entries, allocated once with the form.
        /// </summary>
        private double[] YdataTotal = new double[SPECTRUM_POINT];
        private double[] YdataTotalMH = new double[SPECTRUM_POINT];
        private double[] YdataTotalMHW = new double[SPECTRUM_POINT];
        private double[] YdataWfall = new double[SPECTRUM_POINT];
        /// <summary>
        /// False until PlotArray holds a full set of lines for averaging.
        /// </summary>
        private bool PlotArrayFull;
        private double NoiseSpectrumValue;
        /// <summary>
        /// Created with the form, so it is never null for the data loop.
        /// </summary>
        private NoiseFloorIIRClass NoiseFloorIIR = new NoiseFloorIIRClass();
        private int ADC_SampligFrequency;
        private DateTime WfallLastIpdateTime;
        private DateTime TimeOfLastStamp;
        private double TimeStampSec;
        private byte[] PlayFileData;
        #endregion

        #region helper methods (Form1.Methods.cs)
        /// <summary>
        /// .NET custom format: thousands separators, at least one integer digit and three decimals,
        /// so 7074.5 prints as "7,074.500" in the invariant culture.
        /// </summary>
        private const string FREQ_FORMAT_KHZ = "###,##0.000";
        // S-meter: S1..S9 every 6 dB, then S9+10..S9+60; S9 is -73 dBm below 54 MHz and -93 dBm above.
        private string[] SMeterStr = { "S1", "S2", "S3", "S4", "S5", "S6", "S7", "S8", "S9",
            "S9+10", "S9+20", "S9+30", "S9+40", "S9+50", "S9+60" };
        /// <summary>
        /// Entry i pairs with SMeterStr[i]; 6 dB steps up to S9, then 10 dB steps, ending at -13
        /// dBm for S9+60.
        /// </summary>
        private double[] SMeterTableBelow54MHz = { -121, -115, -109, -103, -97, -91, -85, -79, -73, -63, -53, -43, -33, -23, -13 };
        /// <summary>
        /// Each entry is the one of the table below 54 MHz minus 20 dB, fifteen entries like
        /// SMeterStr.
        /// </summary>
        private double[] SMeterTableAbowe54MHz = { -141, -135, -129, -123, -117, -111, -105, -99, -93, -83, -73, -63, -53, -43, -33 };
        /// <summary>
        /// Ten slots with a write index, like smVrxAvgVector.
        /// </summary>
        private double[] SmeterAvgVector = new double[10];
        private int SmeterAvgVectorIdx;
        private double SmeterOut;
        // Averaged SNR of marker 1.
        private IIRClass SigNoiseIRR = new IIRClass();
        // Filter presets (Hz, ascending) with all entries enabled; the setup may store other ones.
        private int[] BwDefaultPresetVectorConst = { 100, 200, 250, 500, 1000, 1500, 2000, 2400, 2700, 3000, 4000,
            5000, 6000, 8000, 10000, 12000, 15000, 20000, 50000, 100000, 150000, 192000 };
        /// <summary>
        /// Twenty-two ones, one per entry of BwDefaultPresetVectorConst, so both vectors must keep
        /// the same length.
        /// </summary>
        private int[] BwPresetEnVectConst = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        /// <summary>
        /// Index into the preset vector in use, starting at its first entry.
        /// </summary>
        private int BwPresetIdx;
        // The enabled tuning steps (CreateUserStepList) and the one in use.
        private int[] UserStepList = new int[0];
        /// <summary>
        /// UserStepList starts empty, so index 0 points at no step until the list is filled.
        /// </summary>
        private int UserStepListIdx;
        // Callbacks of the AF and IF windows (GetAuxFormInterface) and the advanced tuning box.
        private MainFormInterfaceClass AuxFormIntClass;
        private InputBoxForm InputBox;
        private bool InputBoxOpen;
        // Down-converter module codes of comboS3DCM's entries (Preamp 2 ... ATT 16 dB).
        private const byte S3DCM_PBA_BYPASS = 2;
        /// <summary>
        /// Codes 2 and 5 sit at the two ends of the comboS3DCM list.
        /// </summary>
        private const byte S3DCM_PBA_ATT16 = 5;
        // CPU load of GetCpuLoad: the last reading and the machine-wide counter (none where the
        // system has no such counter).
        private DateTime CpuLoadLastTime = DateTime.MinValue;
        /// <summary>
        /// The process CPU time at the last reading, used with CpuLoadLastTime to get the load over
        /// the time between readings.
        /// </summary>
        private TimeSpan CpuLoadLastProcTime;
        private System.Diagnostics.PerformanceCounter TotalCpuCounter;
        /// <summary>
        /// Marks that the machine-wide counter could not be created, so TotalCpuCounter stays null.
        /// </summary>
        private bool TotalCpuCounterFailed;
        // Size of the web plot image.
        private int PlotWebWidth = 800;
        private int PlotWebHeight = 400;
        // Recorder: the file being written, and the reserved header block of a played file.
        private string DefaultRecFnameInUse = "";
        /// <summary>
        /// At most 32 remote spectrum parameters.
        /// </summary>
        private const int N_REMOTE_SPECTRUM_PARAMS_MAX = 32;
        // Loopback command server, OmniRig server, CAT polling and the DX cluster link.
        private RemoteCmdDecoder LoopbackDecoder = new RemoteCmdDecoder();
        private OmniRig.OmniRigX OmniRigServer;
        /// <summary>
        /// Set when the OmniRig server cannot be reached; OmniRigServer stays null until created.
        /// </summary>
        private bool OmniRigUnavailable;
        private Thread CatPollThread;
        private TelnetConnection ClusterTelnetConn;
        private Thread ClusterThread;
        private bool RunClusterThread;
        // Remote-control server of the TcpServer settings (none while disabled).
        private AsyncSocketListener RemoteListener;
        // Centre and span last sent to each pane of the horizontal waterfall.
        private long[] WAformCenter = new long[6];
        /// <summary>
        /// Six entries each, one per pane, so WAformCenter[i] and WAformFs[i] describe the same
        /// pane.
        /// </summary>
        private int[] WAformFs = new int[6];
        // OmniRig: the frequency each rig and its receiver last agreed on; the rig modes of the
        // demodulators a rig has.
        private long OmniRigSyncFreq1;
        /// <summary>
        /// One synchronised frequency per rig, matching OmniRigEnableRig1 and OmniRigEnableRig2.
        /// </summary>
        private long OmniRigSyncFreq2;
        // N1MM: the last datagram sent. CW Skimmer: the program started for the cluster window.
        private string N1MMSent;
        private System.Diagnostics.Process CwSkimmerProcess;
        // The thread reading the TMate knobs.
        private Thread TMateThread;
        /// <summary>
        /// The TMate thread and its run flag, unset until that thread is started.
        /// </summary>
        private bool RunTMateThread;
        /// <summary>
        /// A static map with entries for five modes, CW taken as upper CW; any other DemodMode has
        /// no key, so the indexer throws KeyNotFoundException and TryGetValue returns false.
        /// </summary>
        private static readonly Dictionary<DemodMode, OmniRig.RigParamX> OmniRigModes = new Dictionary<DemodMode, OmniRig.RigParamX>
        {
            { DemodMode.cw, OmniRig.RigParamX.PM_CW_U }, { DemodMode.usb, OmniRig.RigParamX.PM_SSB_U },
            { DemodMode.lsb, OmniRig.RigParamX.PM_SSB_L }, { DemodMode.am, OmniRig.RigParamX.PM_AM },
            { DemodMode.fm, OmniRig.RigParamX.PM_FM }
        };
        #endregion

        /// <summary>The ADC DC correction last sent (FDM-S1).</summary>
        private bool HW_ADC_Corr;
    }
}
