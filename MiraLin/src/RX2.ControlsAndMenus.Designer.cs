namespace MiraLin
{
    partial class RX2
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RX2));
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
            this.refreshPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshWaterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshAllGraphicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToMemFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMk1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showMk2 = new System.Windows.Forms.ToolStripMenuItem();
            this.showMarkerAdvanceMeasTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeMenuPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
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
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearMenuFreqsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeMenuFreqsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.chkSnap = new System.Windows.Forms.CheckBox();
            this.btnToCF = new System.Windows.Forms.Button();
            this.chkTuneLock = new System.Windows.Forms.CheckBox();
            this.chkLockAbs = new System.Windows.Forms.CheckBox();
            this.chkFreqLock = new System.Windows.Forms.CheckBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.btnZoomM = new System.Windows.Forms.Button();
            this.btnZoomP = new System.Windows.Forms.Button();
            this.btnVol = new System.Windows.Forms.Button();
            this.barRx4Vol1 = new MB.Controls.ColorSlider();
            this.barRx3Vol1 = new MB.Controls.ColorSlider();
            this.barRx2Vol1 = new MB.Controls.ColorSlider();
            this.barRx1Vol1 = new MB.Controls.ColorSlider();
            this.chkRx4Mute = new System.Windows.Forms.CheckBox();
            this.chkRx1Mute = new System.Windows.Forms.CheckBox();
            this.chkRx3Mute = new System.Windows.Forms.CheckBox();
            this.chkRx2Mute = new System.Windows.Forms.CheckBox();
            this.numFilterBW = new System.Windows.Forms.NumericUpDown();
            this.comboMode = new System.Windows.Forms.ComboBox();
            this.btnVR4 = new System.Windows.Forms.Button();
            this.btnVR3 = new System.Windows.Forms.Button();
            this.btnVR2 = new System.Windows.Forms.Button();
            this.btnVR1 = new System.Windows.Forms.Button();
            this.lblMeterLevel = new System.Windows.Forms.Label();
            this.btnShowAF = new System.Windows.Forms.Button();
            this.btnShowIF = new System.Windows.Forms.Button();
            this.btnCompact2 = new System.Windows.Forms.Button();
            this.btnMem = new System.Windows.Forms.Button();
            this.panMute = new System.Windows.Forms.Panel();
            this.pictureBoxMutePanel = new System.Windows.Forms.PictureBox();
            this.labelMutePanel = new System.Windows.Forms.Label();
            this.numCwBfoFreq = new System.Windows.Forms.NumericUpDown();
            this.numCwHsDeltaFreq = new System.Windows.Forms.NumericUpDown();
            this.numAgcFastAttack = new System.Windows.Forms.NumericUpDown();
            this.numAgcMedAttack = new System.Windows.Forms.NumericUpDown();
            this.numAgcFastDecay = new System.Windows.Forms.NumericUpDown();
            this.numAgcMedDecay = new System.Windows.Forms.NumericUpDown();
            this.numAgcSlowAttack = new System.Windows.Forms.NumericUpDown();
            this.numAgcSlowDecay = new System.Windows.Forms.NumericUpDown();
            this.lblSmeter = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblTMate = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.lblCAT = new System.Windows.Forms.Label();
            this.panRx3 = new System.Windows.Forms.Panel();
            this.chkTx3Adv = new System.Windows.Forms.CheckBox();
            this.chkTx3InPad = new System.Windows.Forms.CheckBox();
            this.chkTx3InKey = new System.Windows.Forms.CheckBox();
            this.chkTx3InUsb = new System.Windows.Forms.CheckBox();
            this.chkTx3InMic = new System.Windows.Forms.CheckBox();
            this.comboTxMode3 = new System.Windows.Forms.ComboBox();
            this.chkTx3 = new RoundedBasicCheckbox();
            this.lblFreqRx3 = new System.Windows.Forms.Label();
            this.panRx4 = new System.Windows.Forms.Panel();
            this.chkTx4Adv = new System.Windows.Forms.CheckBox();
            this.chkTx4InPad = new System.Windows.Forms.CheckBox();
            this.chkTx4InKey = new System.Windows.Forms.CheckBox();
            this.chkTx4InUsb = new System.Windows.Forms.CheckBox();
            this.chkTx4InMic = new System.Windows.Forms.CheckBox();
            this.comboTxMode4 = new System.Windows.Forms.ComboBox();
            this.chkTx4 = new RoundedBasicCheckbox();
            this.lblFreqRx4 = new System.Windows.Forms.Label();
            this.panRx2 = new System.Windows.Forms.Panel();
            this.chkTx2Adv = new System.Windows.Forms.CheckBox();
            this.chkTx2InPad = new System.Windows.Forms.CheckBox();
            this.chkTx2InKey = new System.Windows.Forms.CheckBox();
            this.chkTx2InUsb = new System.Windows.Forms.CheckBox();
            this.chkTx2InMic = new System.Windows.Forms.CheckBox();
            this.comboTxMode2 = new System.Windows.Forms.ComboBox();
            this.chkTx2 = new RoundedBasicCheckbox();
            this.lblFreqRx2 = new System.Windows.Forms.Label();
            this.panRx1 = new System.Windows.Forms.Panel();
            this.chkTx1Adv = new System.Windows.Forms.CheckBox();
            this.chkTx1InPad = new System.Windows.Forms.CheckBox();
            this.chkTx1InKey = new System.Windows.Forms.CheckBox();
            this.chkTx1InMic = new System.Windows.Forms.CheckBox();
            this.comboTxMode1 = new System.Windows.Forms.ComboBox();
            this.chkTx1 = new RoundedBasicCheckbox();
            this.lblFreqRx1 = new System.Windows.Forms.Label();
            this.chkTx1InUsb = new System.Windows.Forms.CheckBox();
            this.evrivexRangeControl1 = new EvrivexRangeControl();
            this.trackBar1 = new MB.Controls.ColorSlider();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPanRight = new System.Windows.Forms.Button();
            this.btnPanLeft = new System.Windows.Forms.Button();
            this.freqScrollBar2 = new FreqScrollBarLib.FreqScrollBar();
            this.freqScrollBar3 = new FreqScrollBarLib.FreqScrollBar();
            this.btnResetZoom = new System.Windows.Forms.Button();
            this.freqScrollBar1 = new FreqScrollBarLib.FreqScrollBar();
            this.plotter1 = new EVRIVEX_FastPlotterControl();
            this.evrivexWaterfall1 = new EVRIVEXWaterfall();
            this.lblOVR = new System.Windows.Forms.Label();
            this.paneltop = new System.Windows.Forms.Panel();
            this.lblTxMute = new System.Windows.Forms.Label();
            this.panTuneOverRange = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.barMeter1 = new MeterBarLib.BarMeter();
            this.lblAllowedTuneRange = new System.Windows.Forms.Label();
            this.pictLogoEvrivex = new System.Windows.Forms.PictureBox();
            this.pictOverRange = new System.Windows.Forms.PictureBox();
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
            this.pictBordoStatus = new System.Windows.Forms.PictureBox();
            this.pictBorderLowRight = new System.Windows.Forms.PictureBox();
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
            this.pictureVertGrosso = new System.Windows.Forms.PictureBox();
            this.panelSetup = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panVol = new System.Windows.Forms.Panel();
            this.pictSql4 = new System.Windows.Forms.PictureBox();
            this.pictSql3 = new System.Windows.Forms.PictureBox();
            this.pictSql2 = new System.Windows.Forms.PictureBox();
            this.pictSql1 = new System.Windows.Forms.PictureBox();
            this.lblRX4 = new System.Windows.Forms.Label();
            this.lblRX3 = new System.Windows.Forms.Label();
            this.lblRX1 = new System.Windows.Forms.Label();
            this.lblRX2 = new System.Windows.Forms.Label();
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
            this.panSet2 = new System.Windows.Forms.Panel();
            this.chkDenoise = new System.Windows.Forms.CheckBox();
            this.colorSliderLMS = new MB.Controls.ColorSlider();
            this.colorSlider_AN = new MB.Controls.ColorSlider();
            this.chkAutoNotch = new System.Windows.Forms.CheckBox();
            this.panSetup1 = new System.Windows.Forms.Panel();
            this.checkBoxNotch1 = new System.Windows.Forms.CheckBox();
            this.checkBoxNotch2 = new System.Windows.Forms.CheckBox();
            this.panSAM = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.lblSAMLockBw = new System.Windows.Forms.Label();
            this.barSAMLockBw = new MB.Controls.ColorSlider();
            this.panECSS = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.barEcssLockBw = new MB.Controls.ColorSlider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEcssLockBw = new System.Windows.Forms.Label();
            this.pictAgcSat = new System.Windows.Forms.PictureBox();
            this.chkDres = new System.Windows.Forms.CheckBox();
            this.barDres = new MB.Controls.ColorSlider();
            this.lblStereo = new System.Windows.Forms.Label();
            this.chkMono = new System.Windows.Forms.CheckBox();
            this.btnRDS = new System.Windows.Forms.Button();
            this.pictVRX4 = new System.Windows.Forms.PictureBox();
            this.pictVRX3 = new System.Windows.Forms.PictureBox();
            this.pictVRX2 = new System.Windows.Forms.PictureBox();
            this.pictVRX1 = new System.Windows.Forms.PictureBox();
            this.barNB = new MB.Controls.ColorSlider();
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
            this.barGain = new MB.Controls.ColorSlider();
            this.chkCwRev = new System.Windows.Forms.CheckBox();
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
            this.lblConn = new System.Windows.Forms.Label();
            this.lblFlo = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblBW = new System.Windows.Forms.Label();
            this.lblLo = new System.Windows.Forms.Label();
            this.lblPanadapter = new System.Windows.Forms.Label();
            this.lblNR = new System.Windows.Forms.Label();
            this.lblSwap = new System.Windows.Forms.Label();
            this.lblAN = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.menuPlot.SuspendLayout();
            this.menuFreqsList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFilterBW)).BeginInit();
            this.panMute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMutePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCwBfoFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCwHsDeltaFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcFastAttack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcMedAttack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcFastDecay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcMedDecay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcSlowAttack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcSlowDecay)).BeginInit();
            this.panelMain.SuspendLayout();
            this.panRx3.SuspendLayout();
            this.panRx4.SuspendLayout();
            this.panRx2.SuspendLayout();
            this.panRx1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.paneltop.SuspendLayout();
            this.panTuneOverRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictLogoEvrivex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictOverRange)).BeginInit();
            this.panelMem.SuspendLayout();
            this.tablePreset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStatList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBordoStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBorderLowRight)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureVertGrosso)).BeginInit();
            this.panelSetup.SuspendLayout();
            this.panVol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql1)).BeginInit();
            this.panRx4Vol.SuspendLayout();
            this.panRx3Vol.SuspendLayout();
            this.panRx2Vol.SuspendLayout();
            this.panRx1Vol.SuspendLayout();
            this.panSet2.SuspendLayout();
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
            this.refreshPlotToolStripMenuItem,
            this.refreshWaterfallToolStripMenuItem,
            this.refreshAllGraphicsToolStripMenuItem,
            this.saveToMemFileToolStripMenuItem,
            this.showMk1,
            this.showMk2,
            this.showMarkerAdvanceMeasTool,
            this.toolStripSeparator1,
            this.closeMenuPlotToolStripMenuItem});
            this.menuPlot.Name = "menuPlot";
            this.menuPlot.Size = new System.Drawing.Size(244, 384);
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
            this.spectrumModeToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.spectrumModeToolStripMenuItem.Text = "Spectrum Mode";
            // 
            // inputSpectrumToolStripMenuItem
            // 
            this.inputSpectrumToolStripMenuItem.Checked = true;
            this.inputSpectrumToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.inputSpectrumToolStripMenuItem.Name = "inputSpectrumToolStripMenuItem";
            this.inputSpectrumToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.inputSpectrumToolStripMenuItem.Text = "Input Spectrum";
            this.inputSpectrumToolStripMenuItem.Click += new System.EventHandler(this.inputSpectrumToolStripMenuItem_Click);
            // 
            // filteredToolStripMenuItem
            // 
            this.filteredToolStripMenuItem.Name = "filteredToolStripMenuItem";
            this.filteredToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.filteredToolStripMenuItem.Text = "Filtered";
            this.filteredToolStripMenuItem.Click += new System.EventHandler(this.filteredToolStripMenuItem_Click);
            // 
            // mixedToolStripMenuItem
            // 
            this.mixedToolStripMenuItem.Name = "mixedToolStripMenuItem";
            this.mixedToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.mixedToolStripMenuItem.Text = "Mixed";
            this.mixedToolStripMenuItem.Click += new System.EventHandler(this.mixedToolStripMenuItem_Click);
            // 
            // demodulatedToolStripMenuItem
            // 
            this.demodulatedToolStripMenuItem.Name = "demodulatedToolStripMenuItem";
            this.demodulatedToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.demodulatedToolStripMenuItem.Text = "Demodulated";
            this.demodulatedToolStripMenuItem.Click += new System.EventHandler(this.demodulatedToolStripMenuItem_Click);
            // 
            // constellationToolStripMenuItem
            // 
            this.constellationToolStripMenuItem.Name = "constellationToolStripMenuItem";
            this.constellationToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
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
            this.filterToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.filterToolStripMenuItem.Text = "Filter Spectrum";
            // 
            // viewFilterToolStripMenuItem
            // 
            this.viewFilterToolStripMenuItem.Checked = true;
            this.viewFilterToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.viewFilterToolStripMenuItem.Name = "viewFilterToolStripMenuItem";
            this.viewFilterToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.viewFilterToolStripMenuItem.Text = "View Filter";
            this.viewFilterToolStripMenuItem.Click += new System.EventHandler(this.viewFilterToolStripMenuItem_Click);
            // 
            // viewNotch1ToolStripMenuItem
            // 
            this.viewNotch1ToolStripMenuItem.Name = "viewNotch1ToolStripMenuItem";
            this.viewNotch1ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.viewNotch1ToolStripMenuItem.Text = "View Notch1";
            this.viewNotch1ToolStripMenuItem.Click += new System.EventHandler(this.viewNotch1ToolStripMenuItem_Click);
            // 
            // viewNotch2ToolStripMenuItem
            // 
            this.viewNotch2ToolStripMenuItem.Name = "viewNotch2ToolStripMenuItem";
            this.viewNotch2ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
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
            this.clickOptionsToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.clickOptionsToolStripMenuItem.Text = "Click Options";
            // 
            // setTuneFrequencyToolStripMenuItem
            // 
            this.setTuneFrequencyToolStripMenuItem.Checked = true;
            this.setTuneFrequencyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setTuneFrequencyToolStripMenuItem.Name = "setTuneFrequencyToolStripMenuItem";
            this.setTuneFrequencyToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.setTuneFrequencyToolStripMenuItem.Text = CLICK_OPTIONS_STR__SET_FREQUENCY;
            this.setTuneFrequencyToolStripMenuItem.Click += new System.EventHandler(this.setTuneFrequencyToolStripMenuItem_Click);
            // 
            // setMarkerToolStripMenuItem
            // 
            this.setMarkerToolStripMenuItem.Name = "setMarkerToolStripMenuItem";
            this.setMarkerToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.setMarkerToolStripMenuItem.Text = CLICK_OPTIONS_STR__SET_MARKER_1;
            this.setMarkerToolStripMenuItem.Click += new System.EventHandler(this.setMarkerToolStripMenuItem_Click);
            // 
            // setMarker2ToolStripMenuItem
            // 
            this.setMarker2ToolStripMenuItem.Name = "setMarker2ToolStripMenuItem";
            this.setMarker2ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.setMarker2ToolStripMenuItem.Text = CLICK_OPTIONS_STR__SET_MARKER_2;
            this.setMarker2ToolStripMenuItem.Click += new System.EventHandler(this.setMarker2ToolStripMenuItem_Click);
            // 
            // setNotch1FrequencyToolStripMenuItem
            // 
            this.setNotch1FrequencyToolStripMenuItem.Name = "setNotch1FrequencyToolStripMenuItem";
            this.setNotch1FrequencyToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.setNotch1FrequencyToolStripMenuItem.Text = CLICK_OPTIONS_STR__SET_NOTCH_1;
            this.setNotch1FrequencyToolStripMenuItem.Click += new System.EventHandler(this.setNotch1FrequencyToolStripMenuItem_Click);
            // 
            // setNotch2FrequencyToolStripMenuItem
            // 
            this.setNotch2FrequencyToolStripMenuItem.Name = "setNotch2FrequencyToolStripMenuItem";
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
            this.graphicsSettingsToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.graphicsSettingsToolStripMenuItem.Text = "Graphics Settings";
            // 
            // displaySettingsToolStripMenuItem
            // 
            this.displaySettingsToolStripMenuItem.Name = "displaySettingsToolStripMenuItem";
            this.displaySettingsToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.displaySettingsToolStripMenuItem.Text = "Display Settings";
            this.displaySettingsToolStripMenuItem.Click += new System.EventHandler(this.displaySettingsToolStripMenuItem_Click);
            // 
            // colorSettingsToolStripMenuItem
            // 
            this.colorSettingsToolStripMenuItem.Name = "colorSettingsToolStripMenuItem";
            this.colorSettingsToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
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
            this.layoutToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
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
            this.invertSpectrumWaterfallToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.invertSpectrumWaterfallToolStripMenuItem.Text = "Swap";
            this.invertSpectrumWaterfallToolStripMenuItem.Click += new System.EventHandler(this.invertSpectrumWaterfallToolStripMenuItem_Click);
            // 
            // centerSpectrumWaterfallToolStripMenuItem
            // 
            this.centerSpectrumWaterfallToolStripMenuItem.Name = "centerSpectrumWaterfallToolStripMenuItem";
            this.centerSpectrumWaterfallToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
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
            this.mouseCursorTypeToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.mouseCursorTypeToolStripMenuItem.Text = "Mouse Cursor Type";
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.defaultToolStripMenuItem.Text = "Default";
            this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
            // 
            // crossToolStripMenuItem
            // 
            this.crossToolStripMenuItem.Name = "crossToolStripMenuItem";
            this.crossToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.crossToolStripMenuItem.Text = "Cross";
            this.crossToolStripMenuItem.Click += new System.EventHandler(this.crossToolStripMenuItem_Click);
            // 
            // largeCrossToolStripMenuItem
            // 
            this.largeCrossToolStripMenuItem.Name = "largeCrossToolStripMenuItem";
            this.largeCrossToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.largeCrossToolStripMenuItem.Text = "Large Cross";
            this.largeCrossToolStripMenuItem.Click += new System.EventHandler(this.largeCrossToolStripMenuItem_Click);
            // 
            // setReferenceToolStripMenuItem
            // 
            this.setReferenceToolStripMenuItem.Name = "setReferenceToolStripMenuItem";
            this.setReferenceToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.setReferenceToolStripMenuItem.Text = "Set Reference";
            this.setReferenceToolStripMenuItem.Click += new System.EventHandler(this.setReferenceToolStripMenuItem_Click);
            // 
            // maxHoldToolStripMenuItem
            // 
            this.maxHoldToolStripMenuItem.Name = "maxHoldToolStripMenuItem";
            this.maxHoldToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.maxHoldToolStripMenuItem.Text = "Max Hold";
            this.maxHoldToolStripMenuItem.Click += new System.EventHandler(this.maxHoldToolStripMenuItem_Click);
            // 
            // maxHoldResetToolStripMenuItem
            // 
            this.maxHoldResetToolStripMenuItem.Enabled = false;
            this.maxHoldResetToolStripMenuItem.Name = "maxHoldResetToolStripMenuItem";
            this.maxHoldResetToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.maxHoldResetToolStripMenuItem.Text = "Max Hold Reset";
            this.maxHoldResetToolStripMenuItem.Click += new System.EventHandler(this.maxHoldResetToolStripMenuItem_Click);
            // 
            // refreshPlotToolStripMenuItem
            // 
            this.refreshPlotToolStripMenuItem.Checked = true;
            this.refreshPlotToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.refreshPlotToolStripMenuItem.Name = "refreshPlotToolStripMenuItem";
            this.refreshPlotToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.refreshPlotToolStripMenuItem.Text = "Refresh Plot";
            this.refreshPlotToolStripMenuItem.Visible = false;
            this.refreshPlotToolStripMenuItem.Click += new System.EventHandler(this.refreshPlotToolStripMenuItem_Click);
            // 
            // refreshWaterfallToolStripMenuItem
            // 
            this.refreshWaterfallToolStripMenuItem.Checked = true;
            this.refreshWaterfallToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.refreshWaterfallToolStripMenuItem.Name = "refreshWaterfallToolStripMenuItem";
            this.refreshWaterfallToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.refreshWaterfallToolStripMenuItem.Text = "Refresh Waterfall";
            this.refreshWaterfallToolStripMenuItem.Visible = false;
            this.refreshWaterfallToolStripMenuItem.Click += new System.EventHandler(this.refreshWaterfallToolStripMenuItem_Click);
            // 
            // refreshAllGraphicsToolStripMenuItem
            // 
            this.refreshAllGraphicsToolStripMenuItem.Checked = true;
            this.refreshAllGraphicsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.refreshAllGraphicsToolStripMenuItem.Name = "refreshAllGraphicsToolStripMenuItem";
            this.refreshAllGraphicsToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.refreshAllGraphicsToolStripMenuItem.Text = "Refresh All Graphics";
            this.refreshAllGraphicsToolStripMenuItem.Visible = false;
            this.refreshAllGraphicsToolStripMenuItem.Click += new System.EventHandler(this.refreshAllGraphicsToolStripMenuItem_Click);
            // 
            // saveToMemFileToolStripMenuItem
            // 
            this.saveToMemFileToolStripMenuItem.Name = "saveToMemFileToolStripMenuItem";
            this.saveToMemFileToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.saveToMemFileToolStripMenuItem.Text = "Save To Mem File";
            this.saveToMemFileToolStripMenuItem.Click += new System.EventHandler(this.saveToMemFileToolStripMenuItem_Click);
            // 
            // showMk1
            // 
            this.showMk1.Name = "showMk1";
            this.showMk1.Size = new System.Drawing.Size(243, 22);
            this.showMk1.Text = "Marker 1 On Screen";
            this.showMk1.Click += new System.EventHandler(this.showMk1_Click);
            // 
            // showMk2
            // 
            this.showMk2.Name = "showMk2";
            this.showMk2.Size = new System.Drawing.Size(243, 22);
            this.showMk2.Text = "Marker 2 On Screen";
            this.showMk2.Click += new System.EventHandler(this.showMk2_Click);
            // 
            // showMarkerAdvanceMeasTool
            // 
            this.showMarkerAdvanceMeasTool.Name = "showMarkerAdvanceMeasTool";
            this.showMarkerAdvanceMeasTool.Size = new System.Drawing.Size(243, 22);
            this.showMarkerAdvanceMeasTool.Text = "Marker Advanced Measurement";
            this.showMarkerAdvanceMeasTool.Click += new System.EventHandler(this.showMarkerAdvancedMeasurementToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(240, 6);
            // 
            // closeMenuPlotToolStripMenuItem
            // 
            this.closeMenuPlotToolStripMenuItem.Name = "closeMenuPlotToolStripMenuItem";
            this.closeMenuPlotToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.closeMenuPlotToolStripMenuItem.Text = "Close Menu";
            this.closeMenuPlotToolStripMenuItem.Click += new System.EventHandler(this.closeMenuPlotToolStripMenuItem_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // lblFtune
            // 
            this.lblFtune.BackColor = System.Drawing.Color.Black;
            this.lblFtune.ContextMenuStrip = this.menuFreqsList;
            this.lblFtune.Font1 = new System.Drawing.Font("LCDMono", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFtune.Font2 = new System.Drawing.Font("Arial", 8F);
            this.lblFtune.ForeColor = System.Drawing.Color.Red;
            this.lblFtune.Location = new System.Drawing.Point(174, 3);
            this.lblFtune.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblFtune.Name = "lblFtune";
            this.lblFtune.RectAutoSize = false;
            this.lblFtune.Size = new System.Drawing.Size(260, 28);
            this.lblFtune.TabIndex = 1148;
            this.lblFtune.Text1 = "123,400,000,000";
            this.lblFtune.Text2 = "kHz";
            this.toolTip1.SetToolTip(this.lblFtune, resources.GetString("lblFtune.ToolTip"));
            this.lblFtune.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dualFontLabel1_MouseDoubleClick);
            // 
            // menuFreqsList
            // 
            this.menuFreqsList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFreqsListToolStripMenuItem0,
            this.menuFreqsListToolStripMenuItem1,
            this.menuFreqsListToolStripMenuItem2,
            this.menuFreqsListToolStripMenuItem3,
            this.menuFreqsListToolStripMenuItem4,
            this.menuFreqsListToolStripMenuItem5,
            this.menuFreqsListToolStripMenuItem6,
            this.menuFreqsListToolStripMenuItem7,
            this.menuFreqsListToolStripMenuItem8,
            this.menuFreqsListToolStripMenuItem9,
            this.menuFreqsListToolStripMenuItem10,
            this.menuFreqsListToolStripMenuItem11,
            this.menuFreqsListToolStripMenuItem12,
            this.menuFreqsListToolStripMenuItem13,
            this.menuFreqsListToolStripMenuItem14,
            this.menuFreqsListToolStripMenuItem15,
            this.menuFreqsListToolStripMenuItem16,
            this.menuFreqsListToolStripMenuItem17,
            this.menuFreqsListToolStripMenuItem18,
            this.menuFreqsListToolStripMenuItem19,
            this.toolStripSeparator2,
            this.clearMenuFreqsListToolStripMenuItem,
            this.closeMenuFreqsListToolStripMenuItem});
            this.menuFreqsList.Name = "menuFreqsList";
            this.menuFreqsList.Size = new System.Drawing.Size(267, 494);
            // 
            // menuFreqsListToolStripMenuItem0
            // 
            this.menuFreqsListToolStripMenuItem0.Name = "menuFreqsListToolStripMenuItem0";
            this.menuFreqsListToolStripMenuItem0.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem0.Tag = "0";
            this.menuFreqsListToolStripMenuItem0.Text = "menuFreqsListToolStripMenuItem0";
            this.menuFreqsListToolStripMenuItem0.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem1
            // 
            this.menuFreqsListToolStripMenuItem1.Name = "menuFreqsListToolStripMenuItem1";
            this.menuFreqsListToolStripMenuItem1.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem1.Tag = "1";
            this.menuFreqsListToolStripMenuItem1.Text = "menuFreqsListToolStripMenuItem1";
            this.menuFreqsListToolStripMenuItem1.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem2
            // 
            this.menuFreqsListToolStripMenuItem2.Name = "menuFreqsListToolStripMenuItem2";
            this.menuFreqsListToolStripMenuItem2.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem2.Tag = "2";
            this.menuFreqsListToolStripMenuItem2.Text = "menuFreqsListToolStripMenuItem2";
            this.menuFreqsListToolStripMenuItem2.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem3
            // 
            this.menuFreqsListToolStripMenuItem3.Name = "menuFreqsListToolStripMenuItem3";
            this.menuFreqsListToolStripMenuItem3.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem3.Tag = "3";
            this.menuFreqsListToolStripMenuItem3.Text = "menuFreqsListToolStripMenuItem3";
            this.menuFreqsListToolStripMenuItem3.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem4
            // 
            this.menuFreqsListToolStripMenuItem4.Name = "menuFreqsListToolStripMenuItem4";
            this.menuFreqsListToolStripMenuItem4.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem4.Tag = "4";
            this.menuFreqsListToolStripMenuItem4.Text = "menuFreqsListToolStripMenuItem4";
            this.menuFreqsListToolStripMenuItem4.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem5
            // 
            this.menuFreqsListToolStripMenuItem5.Name = "menuFreqsListToolStripMenuItem5";
            this.menuFreqsListToolStripMenuItem5.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem5.Tag = "5";
            this.menuFreqsListToolStripMenuItem5.Text = "menuFreqsListToolStripMenuItem5";
            this.menuFreqsListToolStripMenuItem5.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem6
            // 
            this.menuFreqsListToolStripMenuItem6.Name = "menuFreqsListToolStripMenuItem6";
            this.menuFreqsListToolStripMenuItem6.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem6.Tag = "6";
            this.menuFreqsListToolStripMenuItem6.Text = "menuFreqsListToolStripMenuItem6";
            this.menuFreqsListToolStripMenuItem6.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem7
            // 
            this.menuFreqsListToolStripMenuItem7.Name = "menuFreqsListToolStripMenuItem7";
            this.menuFreqsListToolStripMenuItem7.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem7.Tag = "7";
            this.menuFreqsListToolStripMenuItem7.Text = "menuFreqsListToolStripMenuItem7";
            this.menuFreqsListToolStripMenuItem7.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem8
            // 
            this.menuFreqsListToolStripMenuItem8.Name = "menuFreqsListToolStripMenuItem8";
            this.menuFreqsListToolStripMenuItem8.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem8.Tag = "8";
            this.menuFreqsListToolStripMenuItem8.Text = "menuFreqsListToolStripMenuItem8";
            this.menuFreqsListToolStripMenuItem8.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem9
            // 
            this.menuFreqsListToolStripMenuItem9.Name = "menuFreqsListToolStripMenuItem9";
            this.menuFreqsListToolStripMenuItem9.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem9.Tag = "9";
            this.menuFreqsListToolStripMenuItem9.Text = "menuFreqsListToolStripMenuItem9";
            this.menuFreqsListToolStripMenuItem9.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem10
            // 
            this.menuFreqsListToolStripMenuItem10.Name = "menuFreqsListToolStripMenuItem10";
            this.menuFreqsListToolStripMenuItem10.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem10.Tag = "10";
            this.menuFreqsListToolStripMenuItem10.Text = "menuFreqsListToolStripMenuItem10";
            this.menuFreqsListToolStripMenuItem10.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem11
            // 
            this.menuFreqsListToolStripMenuItem11.Name = "menuFreqsListToolStripMenuItem11";
            this.menuFreqsListToolStripMenuItem11.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem11.Tag = "11";
            this.menuFreqsListToolStripMenuItem11.Text = "menuFreqsListToolStripMenuItem11";
            this.menuFreqsListToolStripMenuItem11.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem12
            // 
            this.menuFreqsListToolStripMenuItem12.Name = "menuFreqsListToolStripMenuItem12";
            this.menuFreqsListToolStripMenuItem12.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem12.Tag = "12";
            this.menuFreqsListToolStripMenuItem12.Text = "menuFreqsListToolStripMenuItem12";
            this.menuFreqsListToolStripMenuItem12.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem13
            // 
            this.menuFreqsListToolStripMenuItem13.Name = "menuFreqsListToolStripMenuItem13";
            this.menuFreqsListToolStripMenuItem13.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem13.Tag = "13";
            this.menuFreqsListToolStripMenuItem13.Text = "menuFreqsListToolStripMenuItem13";
            this.menuFreqsListToolStripMenuItem13.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem14
            // 
            this.menuFreqsListToolStripMenuItem14.Name = "menuFreqsListToolStripMenuItem14";
            this.menuFreqsListToolStripMenuItem14.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem14.Tag = "14";
            this.menuFreqsListToolStripMenuItem14.Text = "menuFreqsListToolStripMenuItem14";
            this.menuFreqsListToolStripMenuItem14.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem15
            // 
            this.menuFreqsListToolStripMenuItem15.Name = "menuFreqsListToolStripMenuItem15";
            this.menuFreqsListToolStripMenuItem15.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem15.Tag = "15";
            this.menuFreqsListToolStripMenuItem15.Text = "menuFreqsListToolStripMenuItem15";
            this.menuFreqsListToolStripMenuItem15.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem16
            // 
            this.menuFreqsListToolStripMenuItem16.Name = "menuFreqsListToolStripMenuItem16";
            this.menuFreqsListToolStripMenuItem16.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem16.Tag = "16";
            this.menuFreqsListToolStripMenuItem16.Text = "menuFreqsListToolStripMenuItem16";
            this.menuFreqsListToolStripMenuItem16.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem17
            // 
            this.menuFreqsListToolStripMenuItem17.Name = "menuFreqsListToolStripMenuItem17";
            this.menuFreqsListToolStripMenuItem17.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem17.Tag = "17";
            this.menuFreqsListToolStripMenuItem17.Text = "menuFreqsListToolStripMenuItem17";
            this.menuFreqsListToolStripMenuItem17.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem18
            // 
            this.menuFreqsListToolStripMenuItem18.Name = "menuFreqsListToolStripMenuItem18";
            this.menuFreqsListToolStripMenuItem18.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem18.Tag = "18";
            this.menuFreqsListToolStripMenuItem18.Text = "menuFreqsListToolStripMenuItem18";
            this.menuFreqsListToolStripMenuItem18.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem19
            // 
            this.menuFreqsListToolStripMenuItem19.Name = "menuFreqsListToolStripMenuItem19";
            this.menuFreqsListToolStripMenuItem19.Size = new System.Drawing.Size(266, 22);
            this.menuFreqsListToolStripMenuItem19.Tag = "19";
            this.menuFreqsListToolStripMenuItem19.Text = "menuFreqsListToolStripMenuItem19";
            this.menuFreqsListToolStripMenuItem19.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(263, 6);
            // 
            // clearMenuFreqsListToolStripMenuItem
            // 
            this.clearMenuFreqsListToolStripMenuItem.Name = "clearMenuFreqsListToolStripMenuItem";
            this.clearMenuFreqsListToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.clearMenuFreqsListToolStripMenuItem.Text = "Clear History";
            this.clearMenuFreqsListToolStripMenuItem.Click += new System.EventHandler(this.clearMenuFreqsListToolStripMenuItem_Click);
            // 
            // closeMenuFreqsListToolStripMenuItem
            // 
            this.closeMenuFreqsListToolStripMenuItem.Name = "closeMenuFreqsListToolStripMenuItem";
            this.closeMenuFreqsListToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.closeMenuFreqsListToolStripMenuItem.Text = "Close Menu";
            this.closeMenuFreqsListToolStripMenuItem.Click += new System.EventHandler(this.closeMenuFreqsListToolStripMenuItem_Click);
            // 
            // chkSamMed
            // 
            this.chkSamMed.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSamMed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSamMed.BackgroundImage")));
            this.chkSamMed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkSamMed.FlatAppearance.BorderSize = 0;
            this.chkSamMed.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkSamMed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkSamMed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkSamMed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSamMed.Location = new System.Drawing.Point(21, 5);
            this.chkSamMed.Name = "chkSamMed";
            this.chkSamMed.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkSamMed.TabIndex = 1221;
            this.toolTip1.SetToolTip(this.chkSamMed, "Medium");
            this.chkSamMed.UseVisualStyleBackColor = true;
            this.chkSamMed.CheckedChanged += new System.EventHandler(this.chkSamMed_CheckedChanged);
            // 
            // chkSamSlow
            // 
            this.chkSamSlow.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSamSlow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSamSlow.BackgroundImage")));
            this.chkSamSlow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkSamSlow.Checked = true;
            this.chkSamSlow.FlatAppearance.BorderSize = 0;
            this.chkSamSlow.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkSamSlow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkSamSlow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkSamSlow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSamSlow.Location = new System.Drawing.Point(39, 5);
            this.chkSamSlow.Name = "chkSamSlow";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }

    }
}
