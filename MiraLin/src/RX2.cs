/*
 * Holds the constants and per-window state of the RX2 receiver form and declares no methods; its
 * other partial parts share these fields. Write_FDMSW2SwSetup_SN reads many of them, along with
 * control states such as chkNB, trackBar1 and the grid column widths, and copies them into the
 * settings file named from OKSerialNumber. Instance fields belong to one RX2 window, so two open
 * windows keep separate copies, while every const is shared by all. Several settings come in UI_
 * and HW_ pairs, and the mode, ECSS type, sampling and click-option indices are built as chains in
 * which each const adds one to the one before.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using static MiraLin.Form1;

namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {
        #region //////////////////////////// CONSTANTS ////////////////////////////
        /// <summary>
        /// As a const, 32 is fixed when the class is compiled and cannot change at run time. Unlike
        /// LimitNotch it is private, so no other assembly takes a copy of it.
        /// </summary>
        private const int N_REMOTE_SPECTRUM_PARAMS_MAX = 32;
        private const int FDM_CHANNEL_IDX = 1;

        /// <summary>
        /// The mode IDs are chained, each one more than the one before, so they run 0 to 14 with no
        /// gaps: CW is 0, USB is 3, AM is 5 and ECSS is 14. Inserting or removing an ID renumbers
        /// every mode after it.
        /// </summary>
        private const int ID_MODE_CW = 0;
        private const int ID_MODE_CW_PLUS = ID_MODE_CW + 1;
        private const int ID_MODE_CW_NEG = ID_MODE_CW_PLUS + 1;
        private const int ID_MODE_USB = ID_MODE_CW_NEG + 1;
        private const int ID_MODE_LSB = ID_MODE_USB + 1;
        private const int ID_MODE_AM = ID_MODE_LSB + 1;
        private const int ID_MODE_FM = ID_MODE_AM + 1;
        private const int ID_MODE_DRM = ID_MODE_FM + 1;
        private const int ID_MODE_WB_FM = ID_MODE_DRM + 1;
        private const int ID_MODE_SYNC_AM = ID_MODE_WB_FM + 1;
        private const int ID_MODE_DSB = ID_MODE_SYNC_AM + 1;
        private const int ID_MODE_RTTY = ID_MODE_DSB + 1;
        private const int ID_MODE_WB_FM_PLUS = ID_MODE_RTTY + 1;
        private const int ID_MODE_CW_NW = ID_MODE_WB_FM_PLUS + 1;
        /// <summary>
        /// ECSS closes the chain at 14, so there are fifteen mode IDs and an array indexed by mode
        /// ID needs fifteen entries. A mode added after ECSS would take 15.
        /// </summary>
        private const int ID_MODE_ECSS = ID_MODE_CW_NW + 1;

        /// <summary>
        /// The ECSS type IDs are chained the same way as the mode IDs: LOW is 0, HIGH is 1 and BOTH
        /// is 2.
        /// </summary>
        private const int ID_ECSS_TYPE_LOW = 0;
        private const int ID_ECSS_TYPE_HIGH = ID_ECSS_TYPE_LOW + 1;
        /// <summary>
        /// BOTH closes this chain at 2, so there are three ECSS types, and any value above 2
        /// matches none of these constants.
        /// </summary>
        private const int ID_ECSS_TYPE_BOTH = ID_ECSS_TYPE_HIGH + 1;

        /// <summary>
        /// 192 kHz sampling frequency
        /// </summary>
        private const int ID_SAMPLING_192k = 0;
        /// <summary>
        /// 384 kHz sampling frequency
        /// </summary>
        private const int ID_SAMPLING_384k = ID_SAMPLING_192k + 1;
        /// <summary>
        /// 768 kHz sampling frequency
        /// </summary>
        private const int ID_SAMPLING_768k = ID_SAMPLING_384k + 1;
        /// <summary>
        /// 1536 kHz sampling frequency
        /// </summary>
        private const int ID_SAMPLING_1536k = ID_SAMPLING_768k + 1;
        /// <summary>
        /// 3072 kHz sampling frequency
        /// </summary>
        private const int ID_SAMPLING_3072k = ID_SAMPLING_1536k + 1;
        /// <summary>
        /// 6144 kHz sampling frequency
        /// </summary>
        private const int ID_SAMPLING_6144k = ID_SAMPLING_3072k + 1;
        /// <summary>
        /// 12288 kHz sampling frequency
        /// </summary>
        private const int ID_SAMPLING_12288k = ID_SAMPLING_6144k + 1;
        /// <summary>
        /// 24576 kHz sampling frequency
        /// </summary>
        private const int ID_SAMPLING_24576k = ID_SAMPLING_12288k + 1;

        /// <summary>
        /// 1024 × 16 = 16384 points.
        /// </summary>
        private const int SPECTRUM_POINT = 1024 * 16;

        /// <summary>
        /// search points
        /// </summary>
        private const int MK_SEARCH_POINTS = 10;
        /// <summary>
        /// Named true and false values, so a call that passes this choice reads as _YES or _NO
        /// instead of a bare literal.
        /// </summary>
        private const bool SET_EQ_ON_AUXFORM_LOAD__NO = false;
        private const bool SET_EQ_ON_AUXFORM_LOAD__YES = true;
        /// <summary>
        /// Registry.GetValue and SetValue accept a path only if it begins with a root hive name
        /// such as this one, so the text must stay spelled exactly as shown.
        /// </summary>
        private const string userRoot = "HKEY_CURRENT_USER";
        /// <summary>
        /// Changing this name moves every value reached through keyName to a different per-user
        /// key, and values stored under the old name are no longer found.
        /// </summary>
        private const string subkey = "FDMSW2_HW";
        /// <summary>
        /// This resolves to "HKEY_CURRENT_USER\FDMSW2_HW", a per-user key with its root hive in
        /// front. That is the full-path form taken by Microsoft.Win32.Registry.GetValue and
        /// SetValue.
        /// </summary>
        private const string keyName = userRoot + "\\" + subkey;


        /// <summary>
        /// In .NET custom formats a '#' place drops leading zeros and a '0' place always prints, so
        /// 0 shows as "0" here and as "0.000" in kHz. Digits beyond the pattern still print:
        /// 1234567890 gives "1,234,567,890" under English rules. The group and decimal marks follow
        /// the culture used to format.
        /// </summary>
        private const string FREQ_FORMAT_HZ = "###,###,##0";
        /// <summary>
        /// Under English rules 7123.456 gives "7,123.456". Under Italian rules, where the comma is
        /// the decimal mark, it gives "7.123,456".
        /// </summary>
        private const string FREQ_FORMAT_KHZ = "###,##0.000";
        /// <summary>
        /// Twenty, the same count as the menuFreqsListToolStripMenuItem entries 0 to 19.
        /// </summary>
        private const int FREQ_SETTINGS_LIST_LENGTH = 20;

        //----------------------------
        private const int cGrip = 16;      // Grip size
        private const int cCaption = 0;   //leaveroom for title bar
        private const int UI_REFRESH_TIMER = 8;
        #endregion

        #region ///////////////////// DEFINITIONS /////////////////////////////////
        #region notch limit
        /// <summary>
        /// A public const is copied into every assembly compiled against it, so a changed value
        /// reaches those assemblies only when they are rebuilt.
        /// </summary>
        public const int LimitNotch = 900000000;
        #endregion

        #region click options
        /// <summary>
        /// The click option indices run 0 to 4. Each one pairs by name with the CLICK_OPTIONS_STR__
        /// text that has the same suffix, so adding an option means adding both.
        /// </summary>
        private const uint CLICK_OPTIONS__SET_FREQUENCY = 0;
        private const uint CLICK_OPTIONS__SET_MARKER_1 = CLICK_OPTIONS__SET_FREQUENCY + 1;
        private const uint CLICK_OPTIONS__SET_MARKER_2 = CLICK_OPTIONS__SET_MARKER_1 + 1;
        private const uint CLICK_OPTIONS__SET_NOTCH_1 = CLICK_OPTIONS__SET_MARKER_2 + 1;
        /// <summary>
        /// Being uint, these indices cannot be negative. Subtracting one from
        /// CLICK_OPTIONS__SET_FREQUENCY in an unchecked context wraps to 4,294,967,295 rather than
        /// giving -1.
        /// </summary>
        private const uint CLICK_OPTIONS__SET_NOTCH_2 = CLICK_OPTIONS__SET_NOTCH_1 + 1;

        /// <summary>
        /// These labels are compile-time constants, so their text stays the same whatever
        /// LanguageCode holds at run time.
        /// </summary>
        private const string CLICK_OPTIONS_STR__SET_FREQUENCY = "Set Tune Frequency";
        private const string CLICK_OPTIONS_STR__SET_MARKER_1 = "Set Marker 1";
        private const string CLICK_OPTIONS_STR__SET_MARKER_2 = "Set Marker 2";
        private const string CLICK_OPTIONS_STR__SET_NOTCH_1 = "Set Notch 1 Frequency";
        private const string CLICK_OPTIONS_STR__SET_NOTCH_2 = "Set Notch 2 Frequency";
        #endregion

        #endregion

        #region aux form
        //aux form
        private AuxColorsStruct IFColors;
        private AuxColorsStruct IFColorsDef;
        private AuxColorsStruct AudioColors;
        private AuxColorsStruct AudioColorsDef;
        private MainColorsStruct MainColorDef;
        private bool SaveRadioAmRxSettings;
        private bool ShowRadioAmBandOnSpectrum;
        /// <summary>
        /// Public, so other classes can read and change this list through the field. Like any
        /// reference field, it is null until a list is assigned.
        /// </summary>
        public List<RadioAmBand> RadioAmBandList;
        private bool CheckModeInCF;
        public DxCluterContactBandConfig DXClusterBandConfig;

        #endregion

        #region ///////////////////// MEMBERS /////////////////////////////////////

        #region VRX
        private bool UnMuteSelectedRxFlag;
        private VRXButtonStatus[] VRXStatusVector;
        /// <summary>
        /// The settings file's VrxOpenFlagF key is filled from GetRecvStatus() at save time, not
        /// from this field, so changing this field alone does not change what is saved.
        /// </summary>
        private int VrxOpenFlag;
        private int VrxCloseFlag;
        private int VrxSelectFlag;
        private double[] smVrxAvgVector;
        private int smVrxAvgVectorIdx;
        private double smVrxOut;
        private float smVrxDisplValue;
        private string smVrxDisplString;

        private IContainer components;

        private ContextMenuStrip menuPlot;
        private ToolStripMenuItem spectrumModeToolStripMenuItem;
        private ToolStripMenuItem inputSpectrumToolStripMenuItem;
        private ToolStripMenuItem filteredToolStripMenuItem;
        private ToolStripMenuItem mixedToolStripMenuItem;
        private ToolStripMenuItem demodulatedToolStripMenuItem;
        private ToolStripMenuItem filterToolStripMenuItem;
        /// <summary>
        /// The save stores the Checked state of this item and of the two notch view items below per
        /// window, as 1 or 0. Each key is the item's name with F and the window index appended.
        /// </summary>
        private ToolStripMenuItem viewFilterToolStripMenuItem;
        private ToolStripMenuItem viewNotch1ToolStripMenuItem;
        private ToolStripMenuItem viewNotch2ToolStripMenuItem;
        private ToolStripMenuItem clickOptionsToolStripMenuItem;
        private ToolStripMenuItem setTuneFrequencyToolStripMenuItem;
        private ToolStripMenuItem setNotch1FrequencyToolStripMenuItem;
        private ToolStripMenuItem setNotch2FrequencyToolStripMenuItem;
        private ToolTip toolTip1;
        private ToolStripMenuItem constellationToolStripMenuItem;
        private ToolStripMenuItem layoutToolStripMenuItem;
        private ToolStripMenuItem spectrumToolStripMenuItem;
        private ToolStripMenuItem bothSpectrumWaterfallToolStripMenuItem;
        private ToolStripMenuItem setReferenceToolStripMenuItem;
        private ToolStripMenuItem setMarkerToolStripMenuItem;
        private FreqScrollBarLib.FreqScrollBar freqScrollBar1;
        private CheckBox chkFreqLock;
        /// <summary>
        /// Its RealSpan and ScrollStep are saved per window after an int cast, so a span of 48000.7
        /// is stored as 48000.
        /// </summary>
        private FreqScrollBarLib.FreqScrollBar freqScrollBar3;
        private FreqScrollBarLib.FreqScrollBar freqScrollBar2;
        private Button btnFormSetup;
        private Label lblConn;
        private Label lblStep;
        private Button btnResetZoom;
        private NumericUpDown numCwBfoFreq;
        private NumericUpDown numCwHsDeltaFreq;
        private NumericUpDown numAgcFastAttack;
        private NumericUpDown numAgcMedAttack;
        private NumericUpDown numAgcFastDecay;
        private NumericUpDown numAgcMedDecay;
        private NumericUpDown numAgcSlowAttack;
        private NumericUpDown numAgcSlowDecay;
        private Label lblSmeter;
        private MeterBarLib.BarMeter barMeter1;
        private Label label21;
        private Label lblTMate;
        private Label lblMeterLevel;
        private Panel panelMain;
        private Button btnVol;
        private Button btnZoomM;
        private Button btnZoomP;
        private Button btnMem;
        private ToolStripMenuItem graphicsSettingsToolStripMenuItem;
        private CustomLabelLib.DualFontLabel lblFtune;
        private Label lblOVR;
        private PictureBox pictOverRange;
        private Panel panMute;
        private Label labelMutePanel;
        private PictureBox pictureBoxMutePanel;
        private ToolStripMenuItem refreshPlotToolStripMenuItem;
        private ToolStripMenuItem refreshWaterfallToolStripMenuItem;
        private ToolStripMenuItem refreshAllGraphicsToolStripMenuItem;
        private PictureBox pictLogoEvrivex;
        private Button btnCompact2;
        private Label lblFlo;
        private Label lblBW;
        private Label lblMode;
        private Label lblLo;
        private Label lblAN;
        private Label lblNR;
        private Label lblPanadapter;
        private Label lblSwap;
        private Button btnPanRight;
        private Button btnPanLeft;
        private EVRIVEX_FastPlotterControl plotter1;
        private Panel panel2;
        private Panel paneltop;
        private Panel panelBottom;
        private Panel panelButtons;
        #endregion

        private MB.Controls.ColorSlider colorSliderLMS;
        private PictureBox pictAgcSat;
        private Label label11;
        private Label lblAgcSat;
        private NumericUpDown numNotch2Freq;
        private NumericUpDown numNotch1Freq;
        private NumericUpDown numNotch1Bw;
        private Label label12;
        private NumericUpDown numNotch2Bw;
        private MB.Controls.ColorSlider colorSlider_AN;
        private ComboBox comboBoxAGC;
        private NumericUpDown numFilterBW;
        private Label label3;
        private Label label9;
        private Label lblAgcGain;
        private CheckBox chkDenoise;
        private MB.Controls.ColorSlider barGain;
        private ComboBox comboMode;
        private CheckBox chkAutoNotch;
        private Label label2;
        private Button btnMin;
        private Button btnClose;
        private NumericUpDown numNRLmsPar2;
        private NumericUpDown numNRLmsPar1;
        private Label label18;
        private NumericUpDown numANLmsPar1;
        private NumericUpDown numANLmsPar2;
        private Label label22;
        private Panel panelSetup;
        private PictureBox pictR;
        private PictureBox pictSeparatore1;
        private PictureBox pictureVertGrosso;
        private PictureBox pictVertFino;
        private PictureBox pictCornerUpLeft;
        private PictureBox pictBorderLeft;
        private PictureBox pictBorderTop;
        private PictureBox pictSeparatoreAlto;
        private PictureBox pictCornerUpRight;
        private PictureBox pictBorderRight;
        /// <summary>
        /// Its MaxValue and MinValue are saved through Convert.ToInt32 as WfallMaxF and WfallMinF,
        /// so only whole numbers reach the file.
        /// </summary>
        private EVRIVEXWaterfall evrivexWaterfall1;
        /// <summary>
        /// Its Value, not a separate field, is saved as TrackWaterfallF, so the slider position
        /// itself is the stored state.
        /// </summary>
        private MB.Controls.ColorSlider trackBar1;
        private Button btnMaximize;
        private ToolStripMenuItem waterfallToolStripMenuItem;
        private CheckBox chkLockAbs;
        private Button btnToCF;
        private CheckBox chkSnap;
        /// <summary>
        /// The save writes this box's Checked state as TuningLockedF. It does not use the
        /// TuningLocked field, so when the two differ, the check box decides what the file holds.
        /// </summary>
        private CheckBox chkTuneLock;
        private Panel panSet2;
        private Panel panSetup1;
        private ToolStripMenuItem maxHoldToolStripMenuItem;
        private ToolStripMenuItem maxHoldResetToolStripMenuItem;
        private ToolStripMenuItem saveToMemFileToolStripMenuItem;
        private ToolStripMenuItem displaySettingsToolStripMenuItem;
        private ToolStripMenuItem colorSettingsToolStripMenuItem;

        /// <summary>
        /// Its Value goes to NBValueF and chkNB's Checked state goes to NBF, both per window.
        /// </summary>
        private MB.Controls.ColorSlider barNB;
        private CheckBox chkNB;
        private Button btnShowAF;
        private Button btnShowIF;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

        private byte DllRecPlayStatus;

        private bool SoundCardOK;

        private int BwPresetIdx;
        /// <summary>
        /// "Const" is only part of the name. These are writable array references, and assigning one
        /// array field to another makes both names refer to the same array, so a change made
        /// through either one shows in both.
        /// </summary>
        private int[] BwDefaultPresetVectorConst;
        private int[] BwDefaultPresetVector;
        private int[] BwPresetEnVectConst;
        private int[] BwPresetEnVect;
        private int[] BwPresetVector;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private Button btnVR4;
        private Button btnVR3;
        private Button btnVR2;
        private Button btnVR1;
        private Label label17;
        private PictureBox pictVRX1;
        private PictureBox pictVRX4;
        private PictureBox pictVRX3;
        private PictureBox pictVRX2;

        private Panel panVol;
        private Panel panRx4Vol;
        private Label lblRx4Vol1;
        private CheckBox chkRx4Sql;
        private MB.Controls.ColorSlider barRx4Vol2;
        private MB.Controls.ColorSlider barRx4Sql;
        private MB.Controls.ColorSlider barRx4Vol1;
        private Label lblRx4Sql;
        private Label lblRx4Vol2;
        private Label lblRx4Vol1Val;
        private Label lblRx4Vol2Val;
        private Panel panRx3Vol;
        private Label lblRx3Vol1;
        private CheckBox chkRx3Sql;
        private MB.Controls.ColorSlider barRx3Vol2;
        private MB.Controls.ColorSlider barRx3Sql;
        private MB.Controls.ColorSlider barRx3Vol1;
        private Label lblRx3Sql;
        private Label lblRx3Vol2;
        private Label lblRx3Vol1Val;
        private Label lblRx3Vol2Val;
        private Panel panRx2Vol;
        private Label lblRx2Vol1;
        private CheckBox chkRx2Sql;
        private MB.Controls.ColorSlider barRx2Vol2;
        private MB.Controls.ColorSlider barRx2Sql;
        private MB.Controls.ColorSlider barRx2Vol1;
        private Label lblRx2Sql;
        private Label lblRx2Vol2;
        private Label lblRx2Vol1Val;
        private Label lblRx2Vol2Val;
        private Panel panRx1Vol;
        private Label lblRx1Vol1;
        private CheckBox chkRx1Sql;
        private MB.Controls.ColorSlider barRx1Vol2;
        private MB.Controls.ColorSlider barRx1Sql;
        private MB.Controls.ColorSlider barRx1Vol1;
        private Label lblRx1Sql;
        private Label lblRx1Vol2;
        private Label lblRx1Vol1Val;
        private Label lblRx1Vol2Val;
        private CheckBox chkRx1Mute;
        private CheckBox chkRx4Mute;
        private CheckBox chkRx3Mute;
        private CheckBox chkRx2Mute;
        private Button btnRDS;

        private PictureBox pictBorderLowRight;
        private PictureBox pictBordoStatus;
        private bool HighlightSelectedVRXVolumePanel;

        private CheckBox chkRx1Vol1R;
        private CheckBox chkRx1Vol1L;
        private CheckBox chkRx1Vol2R;
        private CheckBox chkRx1Vol2L;
        private CheckBox chkRx2Vol1R;
        private CheckBox chkRx2Vol1L;
        private CheckBox chkRx2Vol2R;
        private CheckBox chkRx2Vol2L;
        private CheckBox chkRx3Vol1R;
        private CheckBox chkRx3Vol1L;
        private CheckBox chkRx3Vol2R;
        private CheckBox chkRx3Vol2L;
        private CheckBox chkRx4Vol1R;
        private CheckBox chkRx4Vol1L;
        private CheckBox chkRx4Vol2R;
        private CheckBox chkRx4Vol2L;
        private PictureBox pictSql1;
        private PictureBox pictSql4;
        private PictureBox pictSql3;
        private PictureBox pictSql2;

        private bool ApplyVrxColorToStepLabel;
        private Label lblRX4;
        private Label lblRX3;
        private Label lblRX1;
        private Label lblRX2;
        private Panel panTuneOverRange;
        private PictureBox pictureBox4;
        private Label label19;
        private Label lblAllowedTuneRange;
        private string[] AllowedTuneRangeStr;

        private bool ApplyVrxColorToReceiverParams;
        private bool ApplyVrxColorToRdsText;
        private bool InvertCatTxStatus;
        private EvrivexRangeControl evrivexRangeControl1;

        private FdmDuoPanelPosition DuoPanelPosition;

        private CheckBox chkMono;
        private Label lblStereo;

        private CheckBox chkDres;
        private MB.Controls.ColorSlider barDres;
        private Panel panelMem;
        private TableLayoutPanel tablePreset;
        private Button btnPreset16;
        private Button btnPreset15;
        private Button btnPreset14;
        private Button btnPreset13;
        private Button btnPreset12;
        private Button btnPreset11;
        private Button btnPreset10;
        private Button btnPreset9;
        private Button btnPreset8;
        private Button btnPreset7;
        private Button btnPreset6;
        private Button btnPreset5;
        private Button btnPreset4;
        private Button btnPreset3;
        private Button btnPreset2;
        private Button btnPreset1;

        private DataGridView gridStatList;
        private DataGridViewTextBoxColumn colColor;
        /// <summary>
        /// The widths of this column and of colName, colDate, colTimeout and colDemod are saved per
        /// window; the width of colColor is not saved.
        /// </summary>
        private DataGridViewTextBoxColumn colFreq;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colTimeout;
        private DataGridViewTextBoxColumn colDemod;
        private bool UseLocalTimeRecTimer;
        private Label lblTxMute;
        private Panel panECSS;
        private RadioButton chkEcssL;
        private RadioButton chkEcssD;
        private RadioButton chkEcssH;
        private Panel panel1;
        private RadioButton chkEcssNarrow;
        private RadioButton chkEcssWide;
        private Label label26;
        private Label lblEcssLockBw;
        private MB.Controls.ColorSlider barEcssLockBw;
        private Panel panSAM;
        private RadioButton chkSamWide;
        private RadioButton chkSamNarrow;
        private Label label25;
        private Label lblSAMLockBw;
        private MB.Controls.ColorSlider barSAMLockBw;
        private ToolStripMenuItem setMarker2ToolStripMenuItem;
        /// <summary>
        /// showMk1, showMk2 and showMarkerAdvanceMeasTool are saved through their Checked states as
        /// Mk1EnabledF, Mk2EnabledF and MkAdvMeasF. Each marker's index and frequency come from
        /// HwFlux instead.
        /// </summary>
        private ToolStripMenuItem showMk1;
        private ToolStripMenuItem showMk2;
        private ToolStripMenuItem showMarkerAdvanceMeasTool;
        private Panel panel3;
        private RadioButton chkEcssSlow;
        private RadioButton chkEcssFast;
        private RadioButton chkEcssMed;
        private Panel panel4;
        private RadioButton chkSamMed;
        private RadioButton chkSamSlow;
        private RadioButton chkSamFast;
        private Panel panRx3;
        private CheckBox chkTx3Adv;
        private CheckBox chkTx3InPad;
        private CheckBox chkTx3InKey;
        private CheckBox chkTx3InUsb;
        private CheckBox chkTx3InMic;
        private ComboBox comboTxMode3;
        private RoundedBasicCheckbox chkTx3;
        private Label lblFreqRx3;
        private Panel panRx4;
        private CheckBox chkTx4Adv;
        private CheckBox chkTx4InPad;
        private CheckBox chkTx4InKey;
        private CheckBox chkTx4InUsb;
        private CheckBox chkTx4InMic;
        private ComboBox comboTxMode4;
        private RoundedBasicCheckbox chkTx4;
        private Label lblFreqRx4;
        private Panel panRx2;
        private CheckBox chkTx2Adv;
        private CheckBox chkTx2InPad;
        private CheckBox chkTx2InKey;
        private CheckBox chkTx2InUsb;
        private CheckBox chkTx2InMic;
        private ComboBox comboTxMode2;
        private RoundedBasicCheckbox chkTx2;
        private Label lblFreqRx2;
        private Panel panRx1;
        private CheckBox chkTx1Adv;
        private CheckBox chkTx1InPad;
        private CheckBox chkTx1InKey;
        private CheckBox chkTx1InUsb;
        private CheckBox chkTx1InMic;
        private ComboBox comboTxMode1;
        private RoundedBasicCheckbox chkTx1;
        private Label lblFreqRx1;
        private Label lblCAT;
        private CheckBox chkCwRev;
        private ToolStripMenuItem invertSpectrumWaterfallToolStripMenuItem;
        private ToolStripMenuItem mouseCursorTypeToolStripMenuItem;
        private ToolStripMenuItem defaultToolStripMenuItem;
        private ToolStripMenuItem crossToolStripMenuItem;
        private ToolStripMenuItem largeCrossToolStripMenuItem;
        /// <summary>
        /// The checkBoxNotch1F and checkBoxNotch2F keys are filled from HwFlux.UI_Notch1Active and
        /// UI_Notch2Active, not from these check boxes. A box's Checked state reaches the file only
        /// by way of those HwFlux values.
        /// </summary>
        private CheckBox checkBoxNotch1;
        private CheckBox checkBoxNotch2;
        private ToolStripMenuItem centerSpectrumWaterfallToolStripMenuItem;
        private Label lblVersion;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem closeMenuPlotToolStripMenuItem;
        private ContextMenuStrip menuFreqsList;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem0;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem1;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem2;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem3;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem4;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem5;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem6;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem7;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem8;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem9;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem10;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem11;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem12;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem13;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem14;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem15;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem16;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem17;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem18;
        private ToolStripMenuItem menuFreqsListToolStripMenuItem19;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem clearMenuFreqsListToolStripMenuItem;
        private ToolStripMenuItem closeMenuFreqsListToolStripMenuItem;
        private ToolTip toolTip2;

        #region CLUSTER INFO PANEL
        private bool RefreshContactListFlag;

        private TelnetConnection ClusterTelnetConn;

        private Thread ConnectionThread;
        private bool RunConnectionThread;

        /// <summary>
        /// Saved per window as DxClusterHostF and DxClusterPortF, so each window keeps its own
        /// cluster host and port.
        /// </summary>
        private string DxClusterHost;
        private int DxClusterPort;
        /// <summary>
        /// The save copies this object's Callsign and Cmd1 to Cmd4 into DxClusterCallsignF and
        /// DxClusterCmd1F to DxClusterCmd4F for the window being saved.
        /// </summary>
        private DxClusterCommands DxCommandsDefault;

        private bool DxClusterUseUtcTime;

        private List<DxLog> LogList;

        private List<DxCluterHost> DxClusterList;

        /// <summary>
        /// Two cultures are kept side by side because number text depends on the culture. Under
        /// Italian rules "1,5" parses as 1.5, while double.Parse with English rules reads the comma
        /// as a group mark and returns 15.
        /// </summary>
        private System.Globalization.CultureInfo UserCI;
        private System.Globalization.CultureInfo EnCI;

        private bool ExpireWithTimeout;
        private int MaxContactLength;
        private int ContactTimeoutSec;

        private int CwSkimmerRxSync;

        private DxClientInterfaceForm ClusterInterface;
        private bool ClusterInterfaceOpen;
        private LogListForm LogForm;
        private bool LogFormOpen;

        public bool ShowLogTime;
        public bool ShowLogTimeout;

        private int LogRefreshCounter;

        private bool AutoStart;

        #endregion       
        #endregion


        #region CLASS DEFINITIONS
        /// <summary>
        /// The using static of Form1 at the top of this file lets Form1's nested types and static
        /// members be named here without the Form1 prefix.
        /// </summary>
        private Form1 MainControl;
        private FDMDuoSyncClass FDMDUO;
        #endregion

        #region Membri
        public string strSwVer;
        public string AppInstalledName;

        /// <summary>
        /// The ID_SAMPLING_ constants run 0 to 7, and the rate doubles at each step from 192 kHz.
        /// Index 3 gives 192 × 2³ = 1536 kHz, and index 7 gives 192 × 2⁷ = 24576 kHz.
        /// </summary>
        private int IdSampleRate;

        private string DeviceName;
        private string DeviceHwVersion;

        public bool ServiceFlag;
        public long MaxFreq;
        public long MinFreq;
        private string DllDescription;
        /// <summary>
        /// Public, so other classes can replace the object. The save reads the LO, notch and marker
        /// settings straight from it; for example, UI_LoFreq is stored as a long under numLoFreqF.
        /// </summary>
        public Flux HwFlux;
        /// <summary>
        /// Its AFManFilter flag is saved per window as AFManFilterF, 1 for true and 0 for false.
        /// </summary>
        public VRX ActiveRx;

        private bool InvertiScrollMouse;
        private bool InvertClickForStepChange;

        //StayOnTop
        private bool StayOnTopPanel;
        private bool StayOnTopWinMemLog;
        private bool StayOnTopWinRdsDrm;
        private bool StayOnTopWinOther;

        /// <summary>
        /// Saved per window as DelayMsF.
        /// </summary>
        private int Delay_ms;

        /// <summary>
        /// PlotRefLevel and PlotDivNumber are saved through Convert.ToInt32. It rounds to the
        /// nearest whole number and sends a tie to the even one, so -95.5 becomes -96 and -94.5
        /// becomes -94.
        /// </summary>
        private double PlotRefLevel;
        private double PlotPointPerDiv;
        private double PlotDivNumber;
        private byte PlotDataSize;

        private bool EnableSpectrum;
        private int PlotSpectrumPointN;
        private int WaterfallPointN;

        private double Plot_r;

        private bool FullBwDisplayMode;
        private int SpectrBwPercent;

        private int DisplSpectrumBW;
        private int StartSpectrumIdx;
        private int StopSpectrumIdx;
        /// <summary>
        /// The largest listed sampling rate, 24576 kHz, is 24,576,000 Hz, well inside int's
        /// 2,147,483,647.
        /// </summary>
        private int SamplingFrequency;
        private int ADC_SampligFrequency;

        private int MousePosTolerance;
        private bool EnableFindStation;

        /// <summary>
        /// Saved per window as AudioOffF. Its twin HW_AudioOff is not written to the settings file.
        /// </summary>
        private bool UI_AudioOff;
        private bool HW_AudioOff;
        private int UI_CwBfoFreq;
        /// <summary>
        /// Every UI_ field in this group except UI_ADC_Corr has an HW_ twin of the same type, so
        /// each pair compares directly.
        /// </summary>
        private int HW_CwBfoFreq;
        private int UI_CwShDeltaFreq;
        private int HW_CwShDeltaFreq;
        private AgcParemters AgcParam;
        private bool UI_WrFreqOffset;
        private bool HW_WrFreqOffset;

        private bool UI_EnableOffset;
        private bool HW_EnableOffset;

        private int UI_DeEmphType;
        private int HW_DeEmphType;

        private bool ForceExtIOSettings;

        /// <summary>
        /// Both are bytes holding 0 to 255. Arithmetic on them yields an int, which needs a cast to
        /// be stored back.
        /// </summary>
        private byte HW_ExtIO;
        private byte UI_ExtIO;

        private bool UI_ADC_Corr;

        private int UI_RttyBfo;
        private int HW_RttyBfo;

        //Audio parameters***********************
        private int DefaultSSBFilterStart;
        private int DefaultFMAudioLP;

        //Window type
        public int UI_Window;
        public int HW_Window;

        //------------------------------------------------
        private bool RunDemodulationThread;
        private int DllStatus;
        private int ExtIODllStatus;

        private int ExtIOReadUsbError;
        private int PrevExtIOReadUsbError;
        private int ExtIOWriteUsbError;
        private int PrevExtIOWriteUsbError;

        //Dll Play/Record
        private string DllMsg;

        /// <summary>
        /// These sample arrays are null until created, and none of them is written to the settings
        /// file.
        /// </summary>
        private double[] Xdata;
        private double[] Ydata;
        private double[] YdataFilter;
        private double[] YdataTotal;
        private double[] YdataTotalMH;
        private double[] YdataTotalMHW;
        private double[] YdataWfall;
        private double[] YdataPersistance;

        private float[] XdataConstellation;
        private float[] YdataConstellation;

        /// <summary>
        /// Saved per window through an (int) cast, which truncates toward zero: 2500.9 is stored as
        /// 2500 and -0.5 as 0.
        /// </summary>
        private double DefaultFreqGridStep;

        /// <summary>
        /// The save does not write this field; TuningLockedF takes chkTuneLock.Checked instead, so
        /// a value held only here is not kept between runs.
        /// </summary>
        private bool TuningLocked;
        /// <summary>
        /// Saved per window as UseStepSnapF, 1 for true and 0 for false.
        /// </summary>
        private bool UseStepSnap;

        private bool UseConfigTable;

        private DataTable ConfigTable;

        private bool LoChangeEnable;

        //---------------- input device -----------------
        private bool UseSoundcard;
        private int AudioOutDeviceId;
        private string AudioOutDeviceName;
        private int SoundCardBufferSize;
        public int AudioVolumePrescaler;
        public float AudioVolumePrescaler2;
        private string[] AudioOutDevList;
        private bool UseDac;
        private bool DacEnabled;

        public bool ClientMode;
        public bool DemoMode;
        private bool ForceStop;

        private bool ConstellationMode;

        private bool UseStepFromTable;
        public int[] DefaultStepList;
        private int[] CompleteStepList_Value;
        private int[] CompleteStepList_Enable;

        //---------------------------------------

        private int[] UserStepList;
        private int UserStepListIdx;

        /// <summary>
        /// Subtracting one DateTime from another gives a TimeSpan, which compares directly with
        /// this period.
        /// </summary>
        private TimeSpan WfallUpdatePeriod;
        /// <summary>
        /// Until assigned it holds DateTime.MinValue, so the time elapsed since it is very large
        /// and exceeds any WfallUpdatePeriod.
        /// </summary>
        private DateTime WfallLastIpdateTime;

        private bool ShowRefCurve;
        public bool ZoomEnabled;

        private bool ForceToCF;
        private int StartZoomIdx;
        private int StopZoomIdx;
        private long StartTuning1;
        private long StopTuning1;
        private long StartTuning2;

        private long StopTuning2;

        private bool EnableSetDemodFormCenter;

        /// <summary>
        /// A uint of milliseconds tops out at 4,294,967,295 ms, about 49.7 days.
        /// </summary>
        private uint FileDuration_ms;
        private DateTime FileStartTime;

        /// <summary>
        /// Like FreqOffset, these are ints, so in Hz they hold at most 2,147,483,647, about 2.147
        /// GHz. Frequencies above that fit only in the long fields.
        /// </summary>
        private int PlayFileLO;
        private int PlayFileTuneFreq;
        /// <summary>
        /// As a uint it holds 0 to 4,294,967,295, which in Hz is about 4.29 GHz, twice the reach of
        /// the int fields beside it.
        /// </summary>
        private uint FileExtFrequency;

        /// <summary>
        /// A byte, 0 to 255, whereas RecordingMode, which is saved per window as RecordingModeF, is
        /// an int.
        /// </summary>
        private byte FileRecordingMode;

        public string SerialNumber;
        /// <summary>
        /// Write_FDMSW2SwSetup_SN builds the settings file name from this value, so it must be set
        /// before saving. String concatenation joins a null as nothing, so every window with a null
        /// serial would write the same file.
        /// </summary>
        public string OKSerialNumber;
        private string SetupFileName;
        public ushort DeviceVID;
        public ushort DevicePID;

        /// <summary>
        /// Despite the key name FormMaximazedF, the save writes this flag there, inverted, and does
        /// not read the window's WindowState at all.
        /// </summary>
        private bool ShowSetup;

        private bool EnableResizeRoutine;

        private int WaterfallHigh;

        public bool Started;
        public bool InitializationComplete;

        private int LanguageCode;

        private bool FreqOffsetEnabled;
        /// <summary>
        /// An int spans ±2,147,483,647, which in Hz is about ±2.147 GHz. MaxFreq, MinFreq and the
        /// tuning limits are long, so they are not bound by that range.
        /// </summary>
        private int FreqOffset;    // for HW... no need for 64 bit

        /// <summary>
        /// Saved per window as ShowDUOSyncFormF, 1 for true and 0 for false.
        /// </summary>
        private bool ShowFDMDuoSyncForm;
        private bool PDC1Present;

        private string[] SMeterStr;
        private double[] SMeterTableBelow54MHz;
        private double[] SMeterTableAbowe54MHz;

        private bool FMStereo;

        private int ZoomPresetIdx;
        private int[] ZoomPresetVector;
        private double[] ZoomFreqGridStepPresetVect;

        private bool LockFrequency;

        private DataTable MemFileListTable;
        private DataTable StationListTable;
        private DataTable CsvDatabaseFileTable;
        private string CsvEibiFilePath;
        private string CsvSkedsFilePath;

        private bool MemListFormOpen;
        private StationListForm MemListForm;

        /// <summary>
        /// Point is a struct, so this field holds its own value and starts at (0, 0) until
        /// assigned.
        /// </summary>
        private Point LastMousePosOnPlot;

        /// <summary>
        /// Saved as its number through an (int) cast under StationDisplayModeF, so renumbering or
        /// reordering the enum members changes what a saved number means.
        /// </summary>
        private LabelsDisplayModes labelDisplayMode;

        private string DefaultRecDirectory;
        private string DefaultMemDirectory;

        private int PlotAvgDepth;
        /// <summary>
        /// When PlotAVG_disable is set and this value is 0 or more, the save first copies it into
        /// PlotAvgDepth. Saving therefore also changes the live depth: a working depth of 1 with 16
        /// remembered becomes 16 in both the field and the file.
        /// </summary>
        private int MemPlotAvgDepth;
        private bool PlotArrayFull;
        private int PlotAvgIndex;
        private double[,] PlotArray;
        private bool PlotAVGWaterfall;
        private bool PlotPersistance;
        /// <summary>
        /// Saved as DisablePlotAVG with no F before the window index. It is also the flag that
        /// makes the save restore PlotAvgDepth from MemPlotAvgDepth.
        /// </summary>
        private bool PlotAVG_disable;
        private int PlotDecayTime;

        /// <summary>
        /// Stored as an int under SourceMemoryTypeF, so saved files depend on the enum's numbering.
        /// </summary>
        private MemoryTypes memoryType;

        private double FreqRelatedOffset;

        private bool RefreshAllGraphics;

        private string DefaultRecFname;

        /// <summary>
        /// As uints these hold 0 to 4,294,967,295, and subtracting past zero wraps around instead
        /// of going negative.
        /// </summary>
        private uint DefaultMaxRecFileSize;
        private uint DefaultMaxRecFileCount;
        private uint MaxRecFileSize;
        private uint MaxRecFileCount;
        private int RecordingMode;
        private int RecordedFileType;
        private List<RecSchedule> RecSchedList;

        private FreqUnits FreqMeasUnit;
        private string FreqFormatStr;
        private int FreqConvConst;

        private byte[] PlayFileData;

        private bool ApplyFileSettings;
        private bool ForceApplyPlayFileSettings;

        private int FreqSettingsListIdx;
        /// <summary>
        /// A List grows as items are added, so its type does not enforce FREQ_SETTINGS_LIST_LENGTH.
        /// Any cap of twenty has to be kept by the code that adds entries.
        /// </summary>
        private List<FreqSettings> FreqSettingsList;

        //Audio form
        private AuxForm AudioForm;
        /// <summary>
        /// The initializer runs before any constructor body, so each new RX2 window starts at 20
        /// until the value is changed. It is saved per window as AudioFormPlotAvgF.
        /// </summary>
        private int AudioFormPlotAvg = 20;
        private bool AudioWaterfallAVG;
        private bool ShowAudioForm;
        public bool AudioFormOpen;
        /// <summary>
        /// These four public values are saved per window, together with AudioFormBarVal,
        /// ShowAudioForm and AudioFormSwap, so each receiver window keeps its own audio window
        /// place and size.
        /// </summary>
        public int AudioFormLocationX;
        public int AudioFormLocationY;
        public int AudioFormW;
        public int AudioFormH;
        private double AudioFormHzPerDiv;
        private double AudioFormPlotRefLevel;
        private int AudioFormPlotDivNum;
        private double AudioFormPointPerDiv;
        private bool AudioFormFill;
        private double AudioFormWfallMax;
        private double AudioFormWfallMin;
        private int AudioFormBarVal;
        private bool AudioFormSwap;

        /// <summary>
        /// These location pairs, down to SetupFormLocationY, are saved under keys without an F
        /// before the index; window 2, for example, writes ADVtxLocationX2.
        /// </summary>
        private int ADVtxLocationLocationX;
        private int ADVtxLocationLocationY;

        private int ADVFdmS4LocationLocationX;
        private int ADVFdmS4LocationLocationY;

        private int FDMduoSyncLocationX;
        private int FDMduoSyncLocationY;

        private int FDMduoSyncOptLocationX;
        private int FDMduoSyncOptLocationY;

        private int SetupFormLocationX;
        private int SetupFormLocationY;

        private int ArrowKeysMode;

        private bool ResetMaxHoldFlag;
        /// <summary>
        /// Saved per window as MaxHoldActiveF, 1 for true and 0 for false.
        /// </summary>
        private bool MaxHoldActive;

        private bool ExeClosingRoutine;

        /// <summary>
        /// labelOrientation and labelDisplay are saved as ints under MemLabelOrientationF and
        /// MemLabelEnabledF, so they also depend on their enums' numbering.
        /// </summary>
        private LabelsOrientation labelOrientation;
        private LabelsDisplay labelDisplay;

        private bool AudioStreamingActive;

        private byte ServerConfigId;

        private bool DeltaLevHzEnabled;

        private bool FDMDuoSyncRxMode;
        private bool SameTxAndRxMode;

        /// <summary>
        /// A bool, so the ToString call in the save writes the text "True" or "False" under
        /// MainSwapWaterfSpectState followed by the window index.
        /// </summary>
        private bool mMainSwapWaterfSpectState;
        private int mWaterfallPlotterPosX;
        private int mWaterfallPlotterPosY;
        private int DistWaterfallPlot;

        private TXDuoPanel TXDuoPanelRX1;
        private TXDuoPanel TXDuoPanelRX2;
        private TXDuoPanel TXDuoPanelRX3;
        private TXDuoPanel TXDuoPanelRX4;
        private TXDuoPanel[] TXDuoPanelList;

        public DUOPanelADV[] ADVpanelNew;

        private AdvTxFormNew AdvTx;
        public bool AdvTxOpen;

        private bool ForceTxUsbMode;

        private bool EnableAdvTxFormNew;

        private bool RunRefreshDateTimeThread;
        private Thread RefreshDateTimeThread;
        private DateTime UtcTime;
        /// <summary>
        /// UtcTime and LocalTime also hold DateTime.MinValue until assigned.
        /// </summary>
        private DateTime LocalTime;

        private MainFormInterfaceClass AuxFormIntClass;
        private DateTime LastEibiTableRefreshTime;

        private byte PrevDllRecPlayStatus;
        private int[] PrevVolume1Vect;
        private int[] PrevVolume2Vect;

        private bool Mute;
        private bool MuteOnTx;
        private bool UnmuteDuringMuteOnTx;
        private bool FreezeSpectrumOnMute;

        //refresh periodic action
        private int UIRefreshCounter;

        private DateTime PlotBitmapTime;

        private bool ForceResetZoomFlag;

        private bool ForceOfflineFlg;

        private double NoiseSpectrumValue;
        private NoiseFloorIIRClass NoiseFloorIIR;
        private IIRClass SigNoiseIRR;

        /// <summary>
        /// DwProp and TransvProp are saved under keys with no window index. DwConvOffset and
        /// TransvOffset go in as floats, and the frequency shifts go in as longs.
        /// </summary>
        private DwConvProperties DwProp;
        private TransvProperties TransvProp;
        private S3DcmProperties S3DcmProp;
        private PanAdapterProperties PanProp;

        private AorRS232 AorInterface;

        // Make Stamp
        private bool GenerateTimeStamp;
        private DateTime TimeOfLastStamp;
        private double TimeStampSec;

        private bool WebControlActive;
        private string PlotWebPath;
        private int PlotWebWidth;
        private int PlotWebHeight;
        private EVRIVEX_FastPlotterControl plotterWeb;

        /// <summary>
        /// TimerRoutineDel takes no arguments and returns nothing, so only parameterless void
        /// methods can be assigned to del_TimerRefr.
        /// </summary>
        private delegate void TimerRoutineDel();
        /// <summary>
        /// Null until a method is assigned; invoking it while null throws a NullReferenceException.
        /// </summary>
        private TimerRoutineDel del_TimerRefr;
        private DateTime OvrTime;

        private string EditFrequencyStr;

        private bool EditFreqMode;

        private bool SaveAudioFilterDefaultFlag;

        private Color BarActiveColor;
        private Color FreqBarGridColor;

        private bool bChkFreqLockAdjustement;
        /// <summary>
        /// This is a uint, like the CLICK_OPTIONS__ constants, so it compares with them without a
        /// cast.
        /// </summary>
        private uint clickOptionsIndex;

        private ToolTip infoToolTip;
        private string[] infoToolTipStrings;

        /// <summary>
        /// These are ints rather than bools, so they can hold values other than 0 and 1.
        /// </summary>
        private int DragTuneEnabled;
        private int DragTuneActive;

        private int DrawFilterWaterfallMode;


        private bool RightButtonOnPlot;

        private int DeltaClickFreq;
        private int DoubleClickFlg;

        //Frequency cursor
        private bool FreqCursorActive;

        //Record file routine
        private string PlayFileName;

        private string StrRecAudioFname;
        private string StrRecAudioFtune;
        private string StrRecAudioMode;
        private string StrRecAudioBw;
        private string StrRecAudioLo;

        private InputBoxForm InputBox;
        private bool InputBoxOpen;
        /// <summary>
        /// The input box position, tune mode and reduced mode are saved per window as
        /// InputBoxLocationXF, InputBoxLocationYF, InputBoxTuneModeF and InputBoxReducedModeF.
        /// </summary>
        private int InputBoxLocationX;
        private int InputBoxLocationY;
        private int InputBoxTuneMode;
        private bool InputBoxReducedMode;

        //SMeter parameters
        private int SmeterRisePresetIdx;
        private int SmeterFallPresetIdx;
        private float SmeterT1;
        private float SmeterT2;
        private float[] SmeterRisePreset;
        private float[] SmeterFallPreset;

        private double[] SmeterAvgVector;
        private int SmeterAvgVectorIdx;
        private double SmeterOut;
        private float SmeterDisplVal;

        private bool SmeterInDBuVUnit;

        /// <summary>
        /// Its CAT_Mode is saved as an int under the shared CatMode key, so the last window to save
        /// sets it for the device.
        /// </summary>
        private CATController CATManager;
        private Thread RemoteCtrlThread;
        private bool RunRemoteCtrlThread;
        private bool TmpUseStepSnap;
        private bool TmpUseConfigTable;
        private int RemoteControlPollingTime;

        public bool KeepSplitStatusFlg;


        private bool LoopABActive;


        private int selectedRowIdx;
        private int selectedColumnIdx;
        private int firstCellRowIdx;
        /// <summary>
        /// Like LastMousePosOnPlot, a Point value that starts at (0, 0).
        /// </summary>
        private Point LastCursorPosition;

        private bool IsMouseDown;

        private bool EnableChkTxCheck;

        #endregion
    }
}
