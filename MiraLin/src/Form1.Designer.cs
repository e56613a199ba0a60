using System;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{

public partial class Form1
{
	#region Windows Form Designer generated code

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.menuPlot = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.spectrumModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.inputSpectrumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.filteredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.mixedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.demodulatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.constellationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.viewFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.viewNotch1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.viewNotch2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.clickOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.setTuneFrequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.setMarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.setMarker2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.setNotch1FrequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.setNotch2FrequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.graphicsSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.displaySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.colorSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.bothSpectrumWaterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.invertSpectrumWaterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.centerSpectrumWaterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.spectrumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.waterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.mouseCursorTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.crossToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.largeCrossToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.setReferenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.maxHoldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.maxHoldResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.frequencyCalibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.ricercaSpurieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.refreshPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.refreshWaterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.refreshAllGraphicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.saveToMemFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.addLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.mkLoggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.showMk1 = new System.Windows.Forms.ToolStripMenuItem();
		this.showMk2 = new System.Windows.Forms.ToolStripMenuItem();
		this.showMarkerAdvanceMeasTool = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.closeMenuPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.btnPlay = new System.Windows.Forms.Button();
		this.btnStopRec = new System.Windows.Forms.Button();
		this.btnStartRec = new System.Windows.Forms.Button();
		this.chkSamMed = new System.Windows.Forms.RadioButton();
		this.chkSamSlow = new System.Windows.Forms.RadioButton();
		this.chkSamFast = new System.Windows.Forms.RadioButton();
		this.chkSamWide = new System.Windows.Forms.RadioButton();
		this.chkSamNarrow = new System.Windows.Forms.RadioButton();
		this.chkEcssMed = new System.Windows.Forms.RadioButton();
		this.chkEcssSlow = new System.Windows.Forms.RadioButton();
		this.chkEcssFast = new System.Windows.Forms.RadioButton();
		this.chkEcssNarrow = new System.Windows.Forms.RadioButton();
		this.chkEcssWide = new System.Windows.Forms.RadioButton();
		this.chkEcssL = new System.Windows.Forms.RadioButton();
		this.chkEcssD = new System.Windows.Forms.RadioButton();
		this.chkEcssH = new System.Windows.Forms.RadioButton();
		this.btnLoop2 = new System.Windows.Forms.Button();
		this.btnA = new System.Windows.Forms.Button();
		this.btnB = new System.Windows.Forms.Button();
		this.lblStep = new System.Windows.Forms.Label();
		this.chkSnap = new System.Windows.Forms.CheckBox();
		this.btnToCF = new System.Windows.Forms.Button();
		this.chkTuneLock = new System.Windows.Forms.CheckBox();
		this.chkLockAbs = new System.Windows.Forms.CheckBox();
		this.chkFreqLock = new System.Windows.Forms.CheckBox();
		this.btnZoomM = new System.Windows.Forms.Button();
		this.btnZoomP = new System.Windows.Forms.Button();
		this.btnVol = new System.Windows.Forms.Button();
		this.comboMode = new System.Windows.Forms.ComboBox();
		this.chkRx1Mute = new System.Windows.Forms.CheckBox();
		this.chkRx4Mute = new System.Windows.Forms.CheckBox();
		this.chkRx3Mute = new System.Windows.Forms.CheckBox();
		this.chkRx2Mute = new System.Windows.Forms.CheckBox();
		this.btnVR4 = new System.Windows.Forms.Button();
		this.btnVR3 = new System.Windows.Forms.Button();
		this.btnVR2 = new System.Windows.Forms.Button();
		this.btnVR1 = new System.Windows.Forms.Button();
		this.lblMeterLevel = new System.Windows.Forms.Label();
		this.btnRX2 = new System.Windows.Forms.Button();
		this.btnShowAF = new System.Windows.Forms.Button();
		this.btnShowIF = new System.Windows.Forms.Button();
		this.btnCompact2 = new System.Windows.Forms.Button();
		this.btnLog = new System.Windows.Forms.Button();
		this.btnMem = new System.Windows.Forms.Button();
		this.btnLoadFile = new System.Windows.Forms.Button();
		this.menuEditRecFile = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.saveABSelectionAsNewFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.closeEditRecFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.lblFtune = new CustomLabelLib.DualFontLabel();
		this.menuFreqsList = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.menuFreqsListToolStripMenuItem0 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
		this.menuFreqsListToolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.clearMenuFreqsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.closeMenuFreqsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.panMute = new System.Windows.Forms.Panel();
		this.labelMutePanel = new System.Windows.Forms.Label();
		this.pictureBoxMutePanel = new System.Windows.Forms.PictureBox();
		this.btnDRMSched = new System.Windows.Forms.Button();
		this.chckBoxOffsets = new System.Windows.Forms.CheckBox();
		this.barRx1Vol1 = new MB.Controls.ColorSlider();
		this.barRx4Vol1 = new MB.Controls.ColorSlider();
		this.barRx3Vol1 = new MB.Controls.ColorSlider();
		this.barRx2Vol1 = new MB.Controls.ColorSlider();
		this.colorSlider1 = new MB.Controls.ColorSlider();
		this.pictHelp = new System.Windows.Forms.PictureBox();
		this.btnDuo = new System.Windows.Forms.Button();
		this.btnOmnirig = new System.Windows.Forms.Button();
		this.pictureProfile = new System.Windows.Forms.PictureBox();
		this.btnRDS = new System.Windows.Forms.Button();
		this.btnShowInfo = new System.Windows.Forms.Button();
		this.numFilterBW = new MiraLin.CustomNumUpdown();
		this.panRx1Vol = new System.Windows.Forms.Panel();
		this.chkRx1Vol1R = new System.Windows.Forms.CheckBox();
		this.chkRx1Vol1L = new System.Windows.Forms.CheckBox();
		this.chkRx1Vol2R = new System.Windows.Forms.CheckBox();
		this.chkRx1Vol2L = new System.Windows.Forms.CheckBox();
		this.lblRx1Vol1 = new System.Windows.Forms.Label();
		this.chkRx1Sql = new System.Windows.Forms.CheckBox();
		this.barRx1Vol2 = new MB.Controls.ColorSlider();
		this.barRx1Sql = new MB.Controls.ColorSlider();
		this.lblRx1Sql = new System.Windows.Forms.Label();
		this.lblRx1Vol2 = new System.Windows.Forms.Label();
		this.lblRx1Vol1Val = new System.Windows.Forms.Label();
		this.lblRx1Vol2Val = new System.Windows.Forms.Label();
		this.panRx4Vol = new System.Windows.Forms.Panel();
		this.chkRx4Vol1R = new System.Windows.Forms.CheckBox();
		this.chkRx4Vol1L = new System.Windows.Forms.CheckBox();
		this.chkRx4Vol2R = new System.Windows.Forms.CheckBox();
		this.chkRx4Vol2L = new System.Windows.Forms.CheckBox();
		this.lblRx4Vol1 = new System.Windows.Forms.Label();
		this.chkRx4Sql = new System.Windows.Forms.CheckBox();
		this.barRx4Vol2 = new MB.Controls.ColorSlider();
		this.barRx4Sql = new MB.Controls.ColorSlider();
		this.lblRx4Sql = new System.Windows.Forms.Label();
		this.lblRx4Vol2 = new System.Windows.Forms.Label();
		this.lblRx4Vol1Val = new System.Windows.Forms.Label();
		this.lblRx4Vol2Val = new System.Windows.Forms.Label();
		this.panRx3Vol = new System.Windows.Forms.Panel();
		this.chkRx3Vol1R = new System.Windows.Forms.CheckBox();
		this.chkRx3Vol1L = new System.Windows.Forms.CheckBox();
		this.chkRx3Vol2R = new System.Windows.Forms.CheckBox();
		this.chkRx3Vol2L = new System.Windows.Forms.CheckBox();
		this.lblRx3Vol1 = new System.Windows.Forms.Label();
		this.chkRx3Sql = new System.Windows.Forms.CheckBox();
		this.barRx3Vol2 = new MB.Controls.ColorSlider();
		this.barRx3Sql = new MB.Controls.ColorSlider();
		this.lblRx3Sql = new System.Windows.Forms.Label();
		this.lblRx3Vol2 = new System.Windows.Forms.Label();
		this.lblRx3Vol1Val = new System.Windows.Forms.Label();
		this.lblRx3Vol2Val = new System.Windows.Forms.Label();
		this.panRx2Vol = new System.Windows.Forms.Panel();
		this.chkRx2Vol1R = new System.Windows.Forms.CheckBox();
		this.chkRx2Vol1L = new System.Windows.Forms.CheckBox();
		this.chkRx2Vol2R = new System.Windows.Forms.CheckBox();
		this.chkRx2Vol2L = new System.Windows.Forms.CheckBox();
		this.lblRx2Vol1 = new System.Windows.Forms.Label();
		this.chkRx2Sql = new System.Windows.Forms.CheckBox();
		this.barRx2Vol2 = new MB.Controls.ColorSlider();
		this.barRx2Sql = new MB.Controls.ColorSlider();
		this.lblRx2Sql = new System.Windows.Forms.Label();
		this.lblRx2Vol2 = new System.Windows.Forms.Label();
		this.lblRx2Vol1Val = new System.Windows.Forms.Label();
		this.lblRx2Vol2Val = new System.Windows.Forms.Label();
		this.btnStart = new System.Windows.Forms.Button();
		this.btnStop = new System.Windows.Forms.Button();
		this.numCwBfoFreq = new System.Windows.Forms.NumericUpDown();
		this.numCwHsDeltaFreq = new System.Windows.Forms.NumericUpDown();
		this.numAgcFastAttack = new System.Windows.Forms.NumericUpDown();
		this.numAgcMedAttack = new System.Windows.Forms.NumericUpDown();
		this.numAgcFastDecay = new System.Windows.Forms.NumericUpDown();
		this.numAgcMedDecay = new System.Windows.Forms.NumericUpDown();
		this.numAgcSlowAttack = new System.Windows.Forms.NumericUpDown();
		this.numAgcSlowDecay = new System.Windows.Forms.NumericUpDown();
		this.lblCAT = new System.Windows.Forms.Label();
		this.lblSmeter = new System.Windows.Forms.Label();
		this.label21 = new System.Windows.Forms.Label();
		this.lblTMate = new System.Windows.Forms.Label();
		this.panelSetOffset = new System.Windows.Forms.Panel();
		this.btnCloseSetOffset = new System.Windows.Forms.Button();
		this.btnResetOffset = new System.Windows.Forms.Button();
		this.btnSetOffset = new System.Windows.Forms.Button();
		this.label20 = new System.Windows.Forms.Label();
		this.panelMain = new System.Windows.Forms.Panel();
		this.panSet2dbg = new System.Windows.Forms.Panel();
		this.lblAN_par2 = new System.Windows.Forms.Label();
		this.lblAN_par1 = new System.Windows.Forms.Label();
		this.chkAN_par2 = new System.Windows.Forms.CheckBox();
		this.chkAN_par1 = new System.Windows.Forms.CheckBox();
		this.label31 = new System.Windows.Forms.Label();
		this.colorSlider_AN_par2 = new MB.Controls.ColorSlider();
		this.btnANdefault = new System.Windows.Forms.Button();
		this.label30 = new System.Windows.Forms.Label();
		this.comboLMSndelay = new System.Windows.Forms.ComboBox();
		this.comboLMSfirNtaps = new System.Windows.Forms.ComboBox();
		this.label29 = new System.Windows.Forms.Label();
		this.label28 = new System.Windows.Forms.Label();
		this.label27 = new System.Windows.Forms.Label();
		this.colorSlider_AN_par1 = new MB.Controls.ColorSlider();
		this.freqScrollBar3 = new FreqScrollBarLib.FreqScrollBar();
		this.freqScrollBar2 = new FreqScrollBarLib.FreqScrollBar();
		this.freqScrollBar1 = new FreqScrollBarLib.FreqScrollBar();
		this.panelRFGain = new System.Windows.Forms.Panel();
		this.label24 = new System.Windows.Forms.Label();
		this.barRFGain = new MB.Controls.ColorSlider();
		this.panRx3 = new System.Windows.Forms.Panel();
		this.chkTx3Adv = new System.Windows.Forms.CheckBox();
		this.chkTx3InPad = new System.Windows.Forms.CheckBox();
		this.chkTx3InKey = new System.Windows.Forms.CheckBox();
		this.chkTx3InUsb = new System.Windows.Forms.CheckBox();
		this.chkTx3InMic = new System.Windows.Forms.CheckBox();
		this.comboTxMode3 = new System.Windows.Forms.ComboBox();
		this.chkTx3 = new MiraLin.RoundedBasicCheckbox();
		this.lblFreqRx3 = new System.Windows.Forms.Label();
		this.panRx4 = new System.Windows.Forms.Panel();
		this.chkTx4Adv = new System.Windows.Forms.CheckBox();
		this.chkTx4InPad = new System.Windows.Forms.CheckBox();
		this.chkTx4InKey = new System.Windows.Forms.CheckBox();
		this.chkTx4InUsb = new System.Windows.Forms.CheckBox();
		this.chkTx4InMic = new System.Windows.Forms.CheckBox();
		this.comboTxMode4 = new System.Windows.Forms.ComboBox();
		this.chkTx4 = new MiraLin.RoundedBasicCheckbox();
		this.lblFreqRx4 = new System.Windows.Forms.Label();
		this.panRx2 = new System.Windows.Forms.Panel();
		this.chkTx2Adv = new System.Windows.Forms.CheckBox();
		this.chkTx2InPad = new System.Windows.Forms.CheckBox();
		this.chkTx2InKey = new System.Windows.Forms.CheckBox();
		this.chkTx2InUsb = new System.Windows.Forms.CheckBox();
		this.chkTx2InMic = new System.Windows.Forms.CheckBox();
		this.comboTxMode2 = new System.Windows.Forms.ComboBox();
		this.chkTx2 = new MiraLin.RoundedBasicCheckbox();
		this.lblFreqRx2 = new System.Windows.Forms.Label();
		this.panRx1 = new System.Windows.Forms.Panel();
		this.chkTx1Adv = new System.Windows.Forms.CheckBox();
		this.chkTx1InPad = new System.Windows.Forms.CheckBox();
		this.chkTx1InKey = new System.Windows.Forms.CheckBox();
		this.chkTx1InUsb = new System.Windows.Forms.CheckBox();
		this.chkTx1InMic = new System.Windows.Forms.CheckBox();
		this.comboTxMode1 = new System.Windows.Forms.ComboBox();
		this.chkTx1 = new MiraLin.RoundedBasicCheckbox();
		this.lblFreqRx1 = new System.Windows.Forms.Label();
		this.evrivexRangeControl1 = new MiraLin.EvrivexRangeControl();
		this.panelLoading = new System.Windows.Forms.Panel();
		this.progrDownLoad = new System.Windows.Forms.ProgressBar();
		this.label23 = new System.Windows.Forms.Label();
		this.panelPerformance = new System.Windows.Forms.Panel();
		this.chkRefreshSpectrum = new System.Windows.Forms.CheckBox();
		this.label16 = new System.Windows.Forms.Label();
		this.numDelay = new System.Windows.Forms.NumericUpDown();
		this.chkRefreshWaterfall = new System.Windows.Forms.CheckBox();
		this.chkEnableRefresh = new System.Windows.Forms.CheckBox();
		this.trackBar1 = new MB.Controls.ColorSlider();
		this.panel2 = new System.Windows.Forms.Panel();
		this.btnPanRight = new System.Windows.Forms.Button();
		this.btnPanLeft = new System.Windows.Forms.Button();
		this.btnResetZoom = new System.Windows.Forms.Button();
		this.plotter1 = new EVRIVEX_FastPlotterControl();
		this.evrivexWaterfall1 = new EVRIVEXWaterfall();
		this.comboS3DCM = new System.Windows.Forms.ComboBox();
		this.panelMem = new System.Windows.Forms.Panel();
		this.tablePreset = new System.Windows.Forms.TableLayoutPanel();
		this.btnPreset16 = new System.Windows.Forms.Button();
		this.btnPreset15 = new System.Windows.Forms.Button();
		this.btnPreset14 = new System.Windows.Forms.Button();
		this.btnPreset13 = new System.Windows.Forms.Button();
		this.btnPreset12 = new System.Windows.Forms.Button();
		this.btnPreset11 = new System.Windows.Forms.Button();
		this.btnPreset10 = new System.Windows.Forms.Button();
		this.btnPreset9 = new System.Windows.Forms.Button();
		this.btnPreset8 = new System.Windows.Forms.Button();
		this.btnPreset7 = new System.Windows.Forms.Button();
		this.btnPreset6 = new System.Windows.Forms.Button();
		this.btnPreset5 = new System.Windows.Forms.Button();
		this.btnPreset4 = new System.Windows.Forms.Button();
		this.btnPreset3 = new System.Windows.Forms.Button();
		this.btnPreset2 = new System.Windows.Forms.Button();
		this.btnPreset1 = new System.Windows.Forms.Button();
		this.gridStatList = new System.Windows.Forms.DataGridView();
		this.colColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colDemod = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.lblOVR = new System.Windows.Forms.Label();
		this.paneltop = new System.Windows.Forms.Panel();
		this.lblFifoFullCnt = new System.Windows.Forms.Label();
		this.lblS3GpsState = new System.Windows.Forms.Label();
		this.btnMultiPlot = new System.Windows.Forms.Button();
		this.lblTxMute = new System.Windows.Forms.Label();
		this.barMeter1 = new MeterBarLib.BarMeter();
		this.pictLogoEvrivex = new System.Windows.Forms.PictureBox();
		this.pictOverRange = new System.Windows.Forms.PictureBox();
		this.btnAdvFdmS4Form = new System.Windows.Forms.Button();
		this.panTuneOverRange = new System.Windows.Forms.Panel();
		this.pictureBox3 = new System.Windows.Forms.PictureBox();
		this.label19 = new System.Windows.Forms.Label();
		this.pictBorderRight = new System.Windows.Forms.PictureBox();
		this.pictCornerUpRight = new System.Windows.Forms.PictureBox();
		this.pictSeparatoreAlto = new System.Windows.Forms.PictureBox();
		this.pictBorderTop = new System.Windows.Forms.PictureBox();
		this.pictBorderLeft = new System.Windows.Forms.PictureBox();
		this.pictCornerUpLeft = new System.Windows.Forms.PictureBox();
		this.pictSeparatore1 = new System.Windows.Forms.PictureBox();
		this.pictVertFino = new System.Windows.Forms.PictureBox();
		this.pictR = new System.Windows.Forms.PictureBox();
		this.panelButtons = new System.Windows.Forms.Panel();
		this.btnFormSetup = new System.Windows.Forms.Button();
		this.pictPower = new System.Windows.Forms.PictureBox();
		this.pictureVertGrosso = new System.Windows.Forms.PictureBox();
		this.panelUTC = new System.Windows.Forms.Panel();
		this.label14 = new System.Windows.Forms.Label();
		this.label13 = new System.Windows.Forms.Label();
		this.label10 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.lblLocalTime = new System.Windows.Forms.Label();
		this.lblUTC = new System.Windows.Forms.Label();
		this.lblProcCpuUsage = new System.Windows.Forms.Label();
		this.lblGain = new System.Windows.Forms.Label();
		this.numInputGain = new System.Windows.Forms.NumericUpDown();
		this.lblTotalCPU = new System.Windows.Forms.Label();
		this.panelSetup = new System.Windows.Forms.Panel();
		this.lblVersion = new System.Windows.Forms.Label();
		this.panSetup1 = new System.Windows.Forms.Panel();
		this.chkPreselBypass = new System.Windows.Forms.CheckBox();
		this.checkBoxNotch1 = new System.Windows.Forms.CheckBox();
		this.checkBoxNotch2 = new System.Windows.Forms.CheckBox();
		this.chkPreamp = new System.Windows.Forms.CheckBox();
		this.panSAM = new System.Windows.Forms.Panel();
		this.barSAMLockBw = new MB.Controls.ColorSlider();
		this.panel4 = new System.Windows.Forms.Panel();
		this.lblSAMLockBw = new System.Windows.Forms.Label();
		this.label25 = new System.Windows.Forms.Label();
		this.panECSS = new System.Windows.Forms.Panel();
		this.panel3 = new System.Windows.Forms.Panel();
		this.label26 = new System.Windows.Forms.Label();
		this.barEcssLockBw = new MB.Controls.ColorSlider();
		this.panel1 = new System.Windows.Forms.Panel();
		this.chkDres = new System.Windows.Forms.CheckBox();
		this.pictAgcSat = new System.Windows.Forms.PictureBox();
		this.lblStereo = new System.Windows.Forms.Label();
		this.chkMono = new System.Windows.Forms.CheckBox();
		this.barGain = new MB.Controls.ColorSlider();
		this.lblPresel = new System.Windows.Forms.Label();
		this.pictVRX4 = new System.Windows.Forms.PictureBox();
		this.pictVRX3 = new System.Windows.Forms.PictureBox();
		this.pictVRX2 = new System.Windows.Forms.PictureBox();
		this.pictVRX1 = new System.Windows.Forms.PictureBox();
		this.barNB = new MB.Controls.ColorSlider();
		this.checkBoxLP30MHZ = new System.Windows.Forms.CheckBox();
		this.chkNB = new System.Windows.Forms.CheckBox();
		this.label11 = new System.Windows.Forms.Label();
		this.lblAgcSat = new System.Windows.Forms.Label();
		this.numNotch2Freq = new System.Windows.Forms.NumericUpDown();
		this.numNotch1Freq = new System.Windows.Forms.NumericUpDown();
		this.numNotch1Bw = new System.Windows.Forms.NumericUpDown();
		this.label12 = new System.Windows.Forms.Label();
		this.numNotch2Bw = new System.Windows.Forms.NumericUpDown();
		this.comboBoxAGC = new System.Windows.Forms.ComboBox();
		this.label17 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.lblAgcGain = new System.Windows.Forms.Label();
		this.barDres = new MB.Controls.ColorSlider();
		this.lblEcssLockBw = new System.Windows.Forms.Label();
		this.chkCwRev = new System.Windows.Forms.CheckBox();
		this.comboAntenna = new System.Windows.Forms.ComboBox();
		this.checkBoxATT = new System.Windows.Forms.CheckBox();
		this.comboAttDUOrS3 = new System.Windows.Forms.ComboBox();
		this.panSet2 = new System.Windows.Forms.Panel();
		this.colorSliderLMS = new MB.Controls.ColorSlider();
		this.chkDenoise = new System.Windows.Forms.CheckBox();
		this.colorSlider_AN = new MB.Controls.ColorSlider();
		this.chkAutoNotch = new System.Windows.Forms.CheckBox();
		this.btnHideServicePanel = new System.Windows.Forms.Button();
		this.panVol = new System.Windows.Forms.Panel();
		this.panService = new System.Windows.Forms.Panel();
		this.chckBoxDCM = new System.Windows.Forms.CheckBox();
		this.numDcmOffset = new System.Windows.Forms.NumericUpDown();
		this.lblDcmOffset = new System.Windows.Forms.Label();
		this.numPre2VhfOffset = new System.Windows.Forms.NumericUpDown();
		this.lblPre2VhfOffset = new System.Windows.Forms.Label();
		this.lblAtt2VhfOffset = new System.Windows.Forms.Label();
		this.numAtt2VhfOffset = new System.Windows.Forms.NumericUpDown();
		this.lblAttVhfOffset = new System.Windows.Forms.Label();
		this.numAttVhfOffset = new System.Windows.Forms.NumericUpDown();
		this.numFmFilOffset = new System.Windows.Forms.NumericUpDown();
		this.btnReadHW_Ver = new System.Windows.Forms.Button();
		this.btnStoreHW_Ver = new System.Windows.Forms.Button();
		this.label15 = new System.Windows.Forms.Label();
		this.txtHWver = new System.Windows.Forms.TextBox();
		this.btnWrSn = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.btnRdSn = new System.Windows.Forms.Button();
		this.txtSN = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.numSwOffset = new System.Windows.Forms.NumericUpDown();
		this.lblAttOffset = new System.Windows.Forms.Label();
		this.numAttOffset = new System.Windows.Forms.NumericUpDown();
		this.lblPreamp = new System.Windows.Forms.Label();
		this.numPreOffset = new System.Windows.Forms.NumericUpDown();
		this.numLP30Offset = new System.Windows.Forms.NumericUpDown();
		this.label5 = new System.Windows.Forms.Label();
		this.numGlobalOffset = new System.Windows.Forms.NumericUpDown();
		this.lblAtt2Offset = new System.Windows.Forms.Label();
		this.numAttOffset2 = new System.Windows.Forms.NumericUpDown();
		this.lblFmFilOffset = new System.Windows.Forms.Label();
		this.lblLP30Offset = new System.Windows.Forms.Label();
		this.pictSql4 = new System.Windows.Forms.PictureBox();
		this.pictSql3 = new System.Windows.Forms.PictureBox();
		this.pictSql2 = new System.Windows.Forms.PictureBox();
		this.pictSql1 = new System.Windows.Forms.PictureBox();
		this.lblRX4 = new System.Windows.Forms.Label();
		this.lblRX3 = new System.Windows.Forms.Label();
		this.lblRX1 = new System.Windows.Forms.Label();
		this.lblRX2 = new System.Windows.Forms.Label();
		this.btnMaximize = new System.Windows.Forms.Button();
		this.btnClose = new System.Windows.Forms.Button();
		this.btnMin = new System.Windows.Forms.Button();
		this.label22 = new System.Windows.Forms.Label();
		this.numANLmsPar2 = new System.Windows.Forms.NumericUpDown();
		this.numANLmsPar1 = new System.Windows.Forms.NumericUpDown();
		this.label18 = new System.Windows.Forms.Label();
		this.numNRLmsPar1 = new System.Windows.Forms.NumericUpDown();
		this.numNRLmsPar2 = new System.Windows.Forms.NumericUpDown();
		this.panelBottom = new System.Windows.Forms.Panel();
		this.lblMSG = new System.Windows.Forms.Label();
		this.lblConn = new System.Windows.Forms.Label();
		this.lblFlo = new System.Windows.Forms.Label();
		this.lblFileTime = new System.Windows.Forms.Label();
		this.lblMode = new System.Windows.Forms.Label();
		this.lblBW = new System.Windows.Forms.Label();
		this.lblPlayUTC = new System.Windows.Forms.Label();
		this.lblLo = new System.Windows.Forms.Label();
		this.lblPanadapter = new System.Windows.Forms.Label();
		this.lblNR = new System.Windows.Forms.Label();
		this.lblSwap = new System.Windows.Forms.Label();
		this.lblAN = new System.Windows.Forms.Label();
		this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
		this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.menuPlot.SuspendLayout();
		this.menuEditRecFile.SuspendLayout();
		this.menuFreqsList.SuspendLayout();
		this.panMute.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxMutePanel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictHelp)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureProfile)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numFilterBW)).BeginInit();
		this.panRx1Vol.SuspendLayout();
		this.panRx4Vol.SuspendLayout();
		this.panRx3Vol.SuspendLayout();
		this.panRx2Vol.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numCwBfoFreq)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numCwHsDeltaFreq)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numAgcFastAttack)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numAgcMedAttack)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numAgcFastDecay)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numAgcMedDecay)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numAgcSlowAttack)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numAgcSlowDecay)).BeginInit();
		this.panelSetOffset.SuspendLayout();
		this.panelMain.SuspendLayout();
		this.panSet2dbg.SuspendLayout();
		this.panelRFGain.SuspendLayout();
		this.panRx3.SuspendLayout();
		this.panRx4.SuspendLayout();
		this.panRx2.SuspendLayout();
		this.panRx1.SuspendLayout();
		this.panelLoading.SuspendLayout();
		this.panelPerformance.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numDelay)).BeginInit();
		this.panel2.SuspendLayout();
		this.panelMem.SuspendLayout();
		this.tablePreset.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridStatList)).BeginInit();
		this.paneltop.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictLogoEvrivex)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictOverRange)).BeginInit();
		this.panTuneOverRange.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictBorderRight)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictCornerUpRight)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictSeparatoreAlto)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictBorderTop)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictBorderLeft)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictCornerUpLeft)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictSeparatore1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictVertFino)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictR)).BeginInit();
		this.panelButtons.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictPower)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureVertGrosso)).BeginInit();
		this.panelUTC.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numInputGain)).BeginInit();
		this.panelSetup.SuspendLayout();
		this.panSetup1.SuspendLayout();
		this.panSAM.SuspendLayout();
		this.panel4.SuspendLayout();
		this.panECSS.SuspendLayout();
		this.panel3.SuspendLayout();
		this.panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictAgcSat)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictVRX4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictVRX3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictVRX2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictVRX1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numNotch2Freq)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numNotch1Freq)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numNotch1Bw)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numNotch2Bw)).BeginInit();
		this.panSet2.SuspendLayout();
		this.panVol.SuspendLayout();
		this.panService.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numDcmOffset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numPre2VhfOffset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numAtt2VhfOffset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numAttVhfOffset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numFmFilOffset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numSwOffset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numAttOffset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numPreOffset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numLP30Offset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numGlobalOffset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numAttOffset2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictSql4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictSql3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictSql2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictSql1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numANLmsPar2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numANLmsPar1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numNRLmsPar1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numNRLmsPar2)).BeginInit();
		this.panelBottom.SuspendLayout();
		this.SuspendLayout();
		// 
		// menuPlot
		// 
		this.menuPlot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spectrumModeToolStripMenuItem,
            this.filterToolStripMenuItem,
            this.clickOptionsToolStripMenuItem,
            this.graphicsSettingsToolStripMenuItem,
            this.layoutToolStripMenuItem,
            this.mouseCursorTypeToolStripMenuItem,
            this.setReferenceToolStripMenuItem,
            this.maxHoldToolStripMenuItem,
            this.maxHoldResetToolStripMenuItem,
            this.frequencyCalibrationToolStripMenuItem,
            this.ricercaSpurieToolStripMenuItem,
            this.refreshPlotToolStripMenuItem,
            this.refreshWaterfallToolStripMenuItem,
            this.refreshAllGraphicsToolStripMenuItem,
            this.saveToMemFileToolStripMenuItem,
            this.addLogToolStripMenuItem,
            this.mkLoggerToolStripMenuItem,
            this.showMk1,
            this.showMk2,
            this.showMarkerAdvanceMeasTool,
            this.toolStripSeparator2,
            this.closeMenuPlotToolStripMenuItem});
		this.menuPlot.Name = "menuPlot";
		this.menuPlot.Size = new System.Drawing.Size(273, 472);
		this.menuPlot.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.menuPlot_Closed);
		this.menuPlot.Opened += new System.EventHandler(this.menuPlot_Opened);
		// 
		// spectrumModeToolStripMenuItem
		// 
		this.spectrumModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inputSpectrumToolStripMenuItem,
            this.filteredToolStripMenuItem,
            this.mixedToolStripMenuItem,
            this.demodulatedToolStripMenuItem,
            this.constellationToolStripMenuItem});
		this.spectrumModeToolStripMenuItem.Name = "spectrumModeToolStripMenuItem";
		this.spectrumModeToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.spectrumModeToolStripMenuItem.Text = "Spectrum Mode";
		// 
		// inputSpectrumToolStripMenuItem
		// 
		this.inputSpectrumToolStripMenuItem.Checked = true;
		this.inputSpectrumToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.inputSpectrumToolStripMenuItem.Name = "inputSpectrumToolStripMenuItem";
		this.inputSpectrumToolStripMenuItem.Size = new System.Drawing.Size(SEG_SMETER_3B, 22);
		this.inputSpectrumToolStripMenuItem.Text = "Input Spectrum";
		this.inputSpectrumToolStripMenuItem.Click += new System.EventHandler(this.inputSpectrumToolStripMenuItem_Click);
		// 
		// filteredToolStripMenuItem
		// 
		this.filteredToolStripMenuItem.Name = "filteredToolStripMenuItem";
		this.filteredToolStripMenuItem.Size = new System.Drawing.Size(SEG_SMETER_3B, 22);
		this.filteredToolStripMenuItem.Text = "Filtered";
		this.filteredToolStripMenuItem.Click += new System.EventHandler(this.filteredToolStripMenuItem_Click);
		// 
		// mixedToolStripMenuItem
		// 
		this.mixedToolStripMenuItem.Name = "mixedToolStripMenuItem";
		this.mixedToolStripMenuItem.Size = new System.Drawing.Size(SEG_SMETER_3B, 22);
		this.mixedToolStripMenuItem.Text = "Mixed";
		this.mixedToolStripMenuItem.Click += new System.EventHandler(this.mixedToolStripMenuItem_Click);
		// 
		// demodulatedToolStripMenuItem
		// 
		this.demodulatedToolStripMenuItem.Name = "demodulatedToolStripMenuItem";
		this.demodulatedToolStripMenuItem.Size = new System.Drawing.Size(SEG_SMETER_3B, 22);
		this.demodulatedToolStripMenuItem.Text = "Demodulated";
		this.demodulatedToolStripMenuItem.Click += new System.EventHandler(this.demodulatedToolStripMenuItem_Click);
		// 
		// constellationToolStripMenuItem
		// 
		this.constellationToolStripMenuItem.Name = "constellationToolStripMenuItem";
		this.constellationToolStripMenuItem.Size = new System.Drawing.Size(SEG_SMETER_3B, 22);
		this.constellationToolStripMenuItem.Text = "Constellation";
		this.constellationToolStripMenuItem.Click += new System.EventHandler(this.constellationToolStripMenuItem_Click);
		// 
		// filterToolStripMenuItem
		// 
		this.filterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewFilterToolStripMenuItem,
            this.viewNotch1ToolStripMenuItem,
            this.viewNotch2ToolStripMenuItem});
		this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
		this.filterToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.filterToolStripMenuItem.Text = "Filter Spectrum";
		// 
		// viewFilterToolStripMenuItem
		// 
		this.viewFilterToolStripMenuItem.Checked = true;
		this.viewFilterToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.viewFilterToolStripMenuItem.Name = "viewFilterToolStripMenuItem";
		this.viewFilterToolStripMenuItem.Size = new System.Drawing.Size(SEG_MAIN_2A, 22);
		this.viewFilterToolStripMenuItem.Text = "View Filter";
		this.viewFilterToolStripMenuItem.Click += new System.EventHandler(this.viewFilterToolStripMenuItem_Click);
		// 
		// viewNotch1ToolStripMenuItem
		// 
		this.viewNotch1ToolStripMenuItem.Name = "viewNotch1ToolStripMenuItem";
		this.viewNotch1ToolStripMenuItem.Size = new System.Drawing.Size(SEG_MAIN_2A, 22);
		this.viewNotch1ToolStripMenuItem.Text = "View Notch1";
		this.viewNotch1ToolStripMenuItem.Click += new System.EventHandler(this.viewNotch1ToolStripMenuItem_Click);
		// 
		// viewNotch2ToolStripMenuItem
		// 
		this.viewNotch2ToolStripMenuItem.Name = "viewNotch2ToolStripMenuItem";
		this.viewNotch2ToolStripMenuItem.Size = new System.Drawing.Size(SEG_MAIN_2A, 22);
		this.viewNotch2ToolStripMenuItem.Text = "View Notch2";
		this.viewNotch2ToolStripMenuItem.Click += new System.EventHandler(this.viewNotch2ToolStripMenuItem_Click);
		// 
		// clickOptionsToolStripMenuItem
		// 
		this.clickOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setTuneFrequencyToolStripMenuItem,
            this.setMarkerToolStripMenuItem,
            this.setMarker2ToolStripMenuItem,
            this.setNotch1FrequencyToolStripMenuItem,
            this.setNotch2FrequencyToolStripMenuItem});
		this.clickOptionsToolStripMenuItem.Name = "clickOptionsToolStripMenuItem";
		this.clickOptionsToolStripMenuItem.ShortcutKeyDisplayString = "";
		this.clickOptionsToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.clickOptionsToolStripMenuItem.Text = "Click Options (Keyboard Shortcut : Q)";
		// 
		// setTuneFrequencyToolStripMenuItem
		// 
		this.setTuneFrequencyToolStripMenuItem.Checked = true;
		this.setTuneFrequencyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.setTuneFrequencyToolStripMenuItem.Name = "setTuneFrequencyToolStripMenuItem";
		this.setTuneFrequencyToolStripMenuItem.ShortcutKeyDisplayString = "";
		this.setTuneFrequencyToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
		this.setTuneFrequencyToolStripMenuItem.Text = CLICK_OPTIONS_STR__SET_FREQUENCY;
		this.setTuneFrequencyToolStripMenuItem.Click += new System.EventHandler(this.setTuneFrequencyToolStripMenuItem_Click);
		// 
		// setMarkerToolStripMenuItem
		// 
		this.setMarkerToolStripMenuItem.Name = "setMarkerToolStripMenuItem";
		this.setMarkerToolStripMenuItem.ShortcutKeyDisplayString = "";
		this.setMarkerToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
		this.setMarkerToolStripMenuItem.Text = CLICK_OPTIONS_STR__SET_MARKER_1;
		this.setMarkerToolStripMenuItem.Click += new System.EventHandler(this.setMarkerToolStripMenuItem_Click);
		// 
		// setMarker2ToolStripMenuItem
		// 
		this.setMarker2ToolStripMenuItem.Name = "setMarker2ToolStripMenuItem";
		this.setMarker2ToolStripMenuItem.ShortcutKeyDisplayString = "";
		this.setMarker2ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
		this.setMarker2ToolStripMenuItem.Text = CLICK_OPTIONS_STR__SET_MARKER_2;
		this.setMarker2ToolStripMenuItem.Click += new System.EventHandler(this.setMarker2ToolStripMenuItem_Click);
		// 
		// setNotch1FrequencyToolStripMenuItem
		// 
		this.setNotch1FrequencyToolStripMenuItem.Name = "setNotch1FrequencyToolStripMenuItem";
		this.setNotch1FrequencyToolStripMenuItem.ShortcutKeyDisplayString = "";
		this.setNotch1FrequencyToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
		this.setNotch1FrequencyToolStripMenuItem.Text = CLICK_OPTIONS_STR__SET_NOTCH_1;
		this.setNotch1FrequencyToolStripMenuItem.Click += new System.EventHandler(this.setNotch1FrequencyToolStripMenuItem_Click);
		// 
		// setNotch2FrequencyToolStripMenuItem
		// 
		this.setNotch2FrequencyToolStripMenuItem.Name = "setNotch2FrequencyToolStripMenuItem";
		this.setNotch2FrequencyToolStripMenuItem.ShortcutKeyDisplayString = "";
		this.setNotch2FrequencyToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
		this.setNotch2FrequencyToolStripMenuItem.Text = CLICK_OPTIONS_STR__SET_NOTCH_2;
		this.setNotch2FrequencyToolStripMenuItem.Click += new System.EventHandler(this.setNotch2FrequencyToolStripMenuItem_Click);
		// 
		// graphicsSettingsToolStripMenuItem
		// 
		this.graphicsSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displaySettingsToolStripMenuItem,
            this.colorSettingsToolStripMenuItem});
		this.graphicsSettingsToolStripMenuItem.Name = "graphicsSettingsToolStripMenuItem";
		this.graphicsSettingsToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.graphicsSettingsToolStripMenuItem.Text = "Graphics Settings";
		// 
		// displaySettingsToolStripMenuItem
		// 
		this.displaySettingsToolStripMenuItem.Name = "displaySettingsToolStripMenuItem";
		this.displaySettingsToolStripMenuItem.Size = new System.Drawing.Size(SEG_SMETER_3C, 22);
		this.displaySettingsToolStripMenuItem.Text = "Display Settings";
		this.displaySettingsToolStripMenuItem.Click += new System.EventHandler(this.displaySettingsToolStripMenuItem_Click);
		// 
		// colorSettingsToolStripMenuItem
		// 
		this.colorSettingsToolStripMenuItem.Name = "colorSettingsToolStripMenuItem";
		this.colorSettingsToolStripMenuItem.Size = new System.Drawing.Size(SEG_SMETER_3C, 22);
		this.colorSettingsToolStripMenuItem.Text = "Color Settings";
		this.colorSettingsToolStripMenuItem.Click += new System.EventHandler(this.colorSettingsToolStripMenuItem_Click);
		// 
		// layoutToolStripMenuItem
		// 
		this.layoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bothSpectrumWaterfallToolStripMenuItem,
            this.spectrumToolStripMenuItem,
            this.waterfallToolStripMenuItem});
		this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
		this.layoutToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.layoutToolStripMenuItem.Text = "Layout";
		// 
		// bothSpectrumWaterfallToolStripMenuItem
		// 
		this.bothSpectrumWaterfallToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.invertSpectrumWaterfallToolStripMenuItem,
            this.centerSpectrumWaterfallToolStripMenuItem});
		this.bothSpectrumWaterfallToolStripMenuItem.Name = "bothSpectrumWaterfallToolStripMenuItem";
		this.bothSpectrumWaterfallToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
		this.bothSpectrumWaterfallToolStripMenuItem.Text = "Spectrum + Waterfall";
		this.bothSpectrumWaterfallToolStripMenuItem.Click += new System.EventHandler(this.bothSpectrumWaterfallToolStripMenuItem_Click);
		// 
		// invertSpectrumWaterfallToolStripMenuItem
		// 
		this.invertSpectrumWaterfallToolStripMenuItem.Name = "invertSpectrumWaterfallToolStripMenuItem";
		this.invertSpectrumWaterfallToolStripMenuItem.Size = new System.Drawing.Size(SEG_MAIN_7D, 22);
		this.invertSpectrumWaterfallToolStripMenuItem.Text = "Swap";
		this.invertSpectrumWaterfallToolStripMenuItem.Click += new System.EventHandler(this.invertSpectrumWaterfallToolStripMenuItem_Click);
		// 
		// centerSpectrumWaterfallToolStripMenuItem
		// 
		this.centerSpectrumWaterfallToolStripMenuItem.Name = "centerSpectrumWaterfallToolStripMenuItem";
		this.centerSpectrumWaterfallToolStripMenuItem.Size = new System.Drawing.Size(SEG_MAIN_7D, 22);
		this.centerSpectrumWaterfallToolStripMenuItem.Text = "Center";
		this.centerSpectrumWaterfallToolStripMenuItem.Click += new System.EventHandler(this.centerSpectrumWaterfallToolStripMenuItem_Click);
		// 
		// spectrumToolStripMenuItem
		// 
		this.spectrumToolStripMenuItem.Checked = true;
		this.spectrumToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.spectrumToolStripMenuItem.Name = "spectrumToolStripMenuItem";
		this.spectrumToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
		this.spectrumToolStripMenuItem.Text = "Spectrum";
		this.spectrumToolStripMenuItem.Click += new System.EventHandler(this.spectrumToolStripMenuItem_Click);
		// 
		// waterfallToolStripMenuItem
		// 
		this.waterfallToolStripMenuItem.Name = "waterfallToolStripMenuItem";
		this.waterfallToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
		this.waterfallToolStripMenuItem.Text = "Waterfall";
		this.waterfallToolStripMenuItem.Click += new System.EventHandler(this.waterfallToolStripMenuItem_Click);
		// 
		// mouseCursorTypeToolStripMenuItem
		// 
		this.mouseCursorTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.crossToolStripMenuItem,
            this.largeCrossToolStripMenuItem});
		this.mouseCursorTypeToolStripMenuItem.Name = "mouseCursorTypeToolStripMenuItem";
		this.mouseCursorTypeToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.mouseCursorTypeToolStripMenuItem.Text = "Mouse Cursor Type";
		// 
		// defaultToolStripMenuItem
		// 
		this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
		this.defaultToolStripMenuItem.Size = new System.Drawing.Size(SEG_MAIN_3B, 22);
		this.defaultToolStripMenuItem.Text = "Default";
		this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
		// 
		// crossToolStripMenuItem
		// 
		this.crossToolStripMenuItem.Name = "crossToolStripMenuItem";
		this.crossToolStripMenuItem.Size = new System.Drawing.Size(SEG_MAIN_3B, 22);
		this.crossToolStripMenuItem.Text = "Cross";
		this.crossToolStripMenuItem.Click += new System.EventHandler(this.crossToolStripMenuItem_Click);
		// 
		// largeCrossToolStripMenuItem
		// 
		this.largeCrossToolStripMenuItem.Name = "largeCrossToolStripMenuItem";
		this.largeCrossToolStripMenuItem.Size = new System.Drawing.Size(SEG_MAIN_3B, 22);
		this.largeCrossToolStripMenuItem.Text = "Large Cross";
		this.largeCrossToolStripMenuItem.Click += new System.EventHandler(this.largeCrossToolStripMenuItem_Click);
		// 
		// setReferenceToolStripMenuItem
		// 
		this.setReferenceToolStripMenuItem.Name = "setReferenceToolStripMenuItem";
		this.setReferenceToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.setReferenceToolStripMenuItem.Text = "Set Reference";
		this.setReferenceToolStripMenuItem.Click += new System.EventHandler(this.setReferenceToolStripMenuItem_Click);
		// 
		// maxHoldToolStripMenuItem
		// 
		this.maxHoldToolStripMenuItem.Name = "maxHoldToolStripMenuItem";
		this.maxHoldToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.maxHoldToolStripMenuItem.Text = "Max Hold";
		this.maxHoldToolStripMenuItem.Click += new System.EventHandler(this.maxHoldToolStripMenuItem_Click);
		// 
		// maxHoldResetToolStripMenuItem
		// 
		this.maxHoldResetToolStripMenuItem.Enabled = false;
		this.maxHoldResetToolStripMenuItem.Name = "maxHoldResetToolStripMenuItem";
		this.maxHoldResetToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.maxHoldResetToolStripMenuItem.Text = "Max Hold Reset";
		this.maxHoldResetToolStripMenuItem.Click += new System.EventHandler(this.maxHoldResetToolStripMenuItem_Click);
		// 
		// frequencyCalibrationToolStripMenuItem
		// 
		this.frequencyCalibrationToolStripMenuItem.Enabled = false;
		this.frequencyCalibrationToolStripMenuItem.Name = "frequencyCalibrationToolStripMenuItem";
		this.frequencyCalibrationToolStripMenuItem.ShowShortcutKeys = false;
		this.frequencyCalibrationToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.frequencyCalibrationToolStripMenuItem.Text = "Frequency Calibration";
		this.frequencyCalibrationToolStripMenuItem.Click += new System.EventHandler(this.frequencyCalibrationToolStripMenuItem_Click);
		// 
		// ricercaSpurieToolStripMenuItem
		// 
		this.ricercaSpurieToolStripMenuItem.Name = "ricercaSpurieToolStripMenuItem";
		this.ricercaSpurieToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.ricercaSpurieToolStripMenuItem.Text = "Ricerca Spurie";
		this.ricercaSpurieToolStripMenuItem.Visible = false;
		this.ricercaSpurieToolStripMenuItem.Click += new System.EventHandler(this.ricercaSpurieToolStripMenuItem_Click);
		// 
		// refreshPlotToolStripMenuItem
		// 
		this.refreshPlotToolStripMenuItem.Checked = true;
		this.refreshPlotToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.refreshPlotToolStripMenuItem.Name = "refreshPlotToolStripMenuItem";
		this.refreshPlotToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.refreshPlotToolStripMenuItem.Text = "Refresh Plot";
		this.refreshPlotToolStripMenuItem.Visible = false;
		this.refreshPlotToolStripMenuItem.Click += new System.EventHandler(this.refreshPlotToolStripMenuItem_Click);
		// 
		// refreshWaterfallToolStripMenuItem
		// 
		this.refreshWaterfallToolStripMenuItem.Checked = true;
		this.refreshWaterfallToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.refreshWaterfallToolStripMenuItem.Name = "refreshWaterfallToolStripMenuItem";
		this.refreshWaterfallToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.refreshWaterfallToolStripMenuItem.Text = "Refresh Waterfall";
		this.refreshWaterfallToolStripMenuItem.Visible = false;
		this.refreshWaterfallToolStripMenuItem.Click += new System.EventHandler(this.refreshWaterfallToolStripMenuItem_Click);
		// 
		// refreshAllGraphicsToolStripMenuItem
		// 
		this.refreshAllGraphicsToolStripMenuItem.Checked = true;
		this.refreshAllGraphicsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.refreshAllGraphicsToolStripMenuItem.Name = "refreshAllGraphicsToolStripMenuItem";
		this.refreshAllGraphicsToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.refreshAllGraphicsToolStripMenuItem.Text = "Refresh All Graphics";
		this.refreshAllGraphicsToolStripMenuItem.Visible = false;
		this.refreshAllGraphicsToolStripMenuItem.Click += new System.EventHandler(this.refreshAllGraphicsToolStripMenuItem_Click);
		// 
		// saveToMemFileToolStripMenuItem
		// 
		this.saveToMemFileToolStripMenuItem.Name = "saveToMemFileToolStripMenuItem";
		this.saveToMemFileToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.saveToMemFileToolStripMenuItem.Text = "Save To Mem File";
		this.saveToMemFileToolStripMenuItem.Click += new System.EventHandler(this.saveToMemFileToolStripMenuItem_Click);
		// 
		// addLogToolStripMenuItem
		// 
		this.addLogToolStripMenuItem.Name = "addLogToolStripMenuItem";
		this.addLogToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.addLogToolStripMenuItem.Text = "Add Log";
		this.addLogToolStripMenuItem.Click += new System.EventHandler(this.addLogToolStripMenuItem_Click);
		// 
		// mkLoggerToolStripMenuItem
		// 
		this.mkLoggerToolStripMenuItem.Name = "mkLoggerToolStripMenuItem";
		this.mkLoggerToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.mkLoggerToolStripMenuItem.Text = "Mk Logger";
		this.mkLoggerToolStripMenuItem.Visible = false;
		this.mkLoggerToolStripMenuItem.Click += new System.EventHandler(this.mkLoggerToolStripMenuItem_Click);
		// 
		// showMk1
		// 
		this.showMk1.Name = "showMk1";
		this.showMk1.Size = new System.Drawing.Size(272, 22);
		this.showMk1.Text = "Marker 1 On Screen";
		this.showMk1.Click += new System.EventHandler(this.showMk1_Click);
		// 
		// showMk2
		// 
		this.showMk2.Name = "showMk2";
		this.showMk2.Size = new System.Drawing.Size(272, 22);
		this.showMk2.Text = "Marker 2 On Screen";
		this.showMk2.Click += new System.EventHandler(this.showMk2_Click);
		// 
		// showMarkerAdvanceMeasTool
		// 
		this.showMarkerAdvanceMeasTool.Name = "showMarkerAdvanceMeasTool";
		this.showMarkerAdvanceMeasTool.Size = new System.Drawing.Size(272, 22);
		this.showMarkerAdvanceMeasTool.Text = "Marker Advanced Measurement";
		this.showMarkerAdvanceMeasTool.Click += new System.EventHandler(this.showMarkerAdvanceMeasumentToolStripMenuItem_Click);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(269, 6);
		// 
		// closeMenuPlotToolStripMenuItem
		// 
		this.closeMenuPlotToolStripMenuItem.Name = "closeMenuPlotToolStripMenuItem";
		this.closeMenuPlotToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
		this.closeMenuPlotToolStripMenuItem.Text = "Close Menu";
		this.closeMenuPlotToolStripMenuItem.Click += new System.EventHandler(this.closeMenuPlotToolStripMenuItem_Click);
		// 
		// toolTip1
		// 
		this.toolTip1.AutoPopDelay = 30000;
		this.toolTip1.InitialDelay = 500;
		this.toolTip1.ReshowDelay = SEG_MAIN_8B;
		// 
		// btnPlay
		// 
		this.btnPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnPlay.BackColor = System.Drawing.Color.Transparent;
		this.btnPlay.BackgroundImage = global::MiraLin.Properties.Resources.btnPlay;
		this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.btnPlay.FlatAppearance.BorderColor = System.Drawing.Color.Black;
		this.btnPlay.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
		this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
		this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
		this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnPlay.ForeColor = System.Drawing.Color.Black;
		this.btnPlay.Location = new System.Drawing.Point(SEG_SMETER_2B, 48);
		this.btnPlay.Name = "btnPlay";
		this.btnPlay.Size = new System.Drawing.Size(22, 22);
		this.btnPlay.TabIndex = 1106;
		this.toolTip1.SetToolTip(this.btnPlay, "PLAY - PAUSE\r\nKeyboard Shortcut : CTRL+P");
		this.btnPlay.UseVisualStyleBackColor = false;
		this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
		// 
		// btnStopRec
		// 
		this.btnStopRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnStopRec.BackColor = System.Drawing.Color.Transparent;
		this.btnStopRec.BackgroundImage = global::MiraLin.Properties.Resources.btnStopDimmed;
		this.btnStopRec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.btnStopRec.Enabled = false;
		this.btnStopRec.FlatAppearance.BorderColor = System.Drawing.Color.Black;
		this.btnStopRec.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
		this.btnStopRec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
		this.btnStopRec.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
		this.btnStopRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnStopRec.ForeColor = System.Drawing.Color.Black;
		this.btnStopRec.Location = new System.Drawing.Point(186, 48);
		this.btnStopRec.Name = "btnStopRec";
		this.btnStopRec.Size = new System.Drawing.Size(22, 22);
		this.btnStopRec.TabIndex = 1107;
		this.toolTip1.SetToolTip(this.btnStopRec, "STOP\r\nKeyboard Shortcut : CTRL+S");
		this.btnStopRec.UseVisualStyleBackColor = false;
		this.btnStopRec.Click += new System.EventHandler(this.btnStopRec_Click);
		// 
		// btnStartRec
		// 
		this.btnStartRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnStartRec.BackColor = System.Drawing.Color.Transparent;
		this.btnStartRec.BackgroundImage = global::MiraLin.Properties.Resources.btnRecRed;
		this.btnStartRec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.btnStartRec.FlatAppearance.BorderColor = System.Drawing.Color.Black;
		this.InitializeComponentPart2();
		this.InitializeComponentPart3();
		this.InitializeComponentPart4();
		this.InitializeComponentPart5();
		this.InitializeComponentPart6();
		this.InitializeComponentPart7();
		this.InitializeComponentPart8();
		this.InitializeComponentPart9();
	}

	#endregion
}
}
