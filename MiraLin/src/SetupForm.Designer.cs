using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LaMarvin.Windows.Forms;

namespace MiraLin
{
    partial class SetupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Layout helpers
        // One tab page per group of settings. A page flows its group boxes in columns; a group box stacks
        // its controls in rows: a label on the left, the controls of the row after it.
        private const int ROW_LABEL_W = 170;
        private const int GROUP_MIN_W = 400;
        private readonly Dictionary<Control, int> nextRowY = new Dictionary<Control, int>();

        private TabPage Page(string name, string text)
        {
            TabPage page = new TabPage(text);
            page.Name = name;
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.Dock = DockStyle.Fill;
            flow.AutoScroll = true;
            flow.FlowDirection = FlowDirection.TopDown;
            page.Controls.Add(flow);
            this.tabControl1.TabPages.Add(page);
            return page;
        }

        private GroupBox Group(TabPage page, string name, string text)
        {
            GroupBox box = new GroupBox();
            box.Name = name;
            box.Text = text;
            box.Size = new Size(GROUP_MIN_W, 24);
            page.Controls[0].Controls.Add(box);
            nextRowY[box] = 20;
            return box;
        }

        private void Row(Control box, string label, params Control[] ctls)
        {
            int y = nextRowY[box];
            int x = 8;
            int h = 22;
            if (label != null)
            {
                Label lbl = new Label();
                lbl.Text = label;
                lbl.Location = new Point(x, y + 3);
                lbl.Size = new Size(ROW_LABEL_W, 18);
                box.Controls.Add(lbl);
                x += ROW_LABEL_W;
            }
            foreach (Control c in ctls)
            {
                c.Location = new Point(x, y);
                box.Controls.Add(c);
                x += c.Width + 6;
                h = System.Math.Max(h, c.Height);
            }
            nextRowY[box] = y + h + 4;
            box.Size = new Size(System.Math.Max(box.Width, x + 8), y + h + 12);
        }

        private static CheckBox Chk(string name, string text, int width = 380)
        {
            CheckBox c = new CheckBox();
            c.Name = name;
            c.Text = text;
            c.Size = new Size(width, 22);
            return c;
        }

        private static ComboBox Cmb(string name, params object[] items)
        {
            ComboBox c = new ComboBox();
            c.Name = name;
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Size = new Size(180, 21);
            c.Items.AddRange(items);
            if (items.Length > 0)
                c.SelectedIndex = 0;
            return c;
        }

        private static NumericUpDown Num(string name, decimal min, decimal max, int decimals = 0)
        {
            NumericUpDown n = new NumericUpDown();
            n.Name = name;
            n.DecimalPlaces = decimals;
            n.Minimum = min;
            n.Maximum = max;
            n.Value = System.Math.Max(min, System.Math.Min(max, 0));
            n.ThousandsSeparator = true;
            n.Size = new Size(120, 20);
            return n;
        }

        private static TextBox Txt(string name, int width = 210)
        {
            TextBox t = new TextBox();
            t.Name = name;
            t.Size = new Size(width, 20);
            return t;
        }

        private static Label Lbl(string name, string text, int width = 210)
        {
            Label l = new Label();
            l.Name = name;
            l.Text = text;
            l.Size = new Size(width, 20);
            return l;
        }

        private static Button Btn(string name, string text, System.EventHandler click)
        {
            Button b = new Button();
            b.Name = name;
            b.Text = text;
            b.Size = new Size(120, 24);
            b.Click += click;
            return b;
        }

        private static TrackBar Bar(string name)
        {
            TrackBar t = new TrackBar();
            t.Name = name;
            t.AutoSize = false;
            t.Size = new Size(200, 26);
            t.Minimum = 0;
            t.Maximum = 255;
            t.TickStyle = TickStyle.None;
            return t;
        }

        private static RadioButton Radio(string name, string text)
        {
            RadioButton r = new RadioButton();
            r.Name = name;
            r.Text = text;
            r.Size = new Size(180, 22);
            return r;
        }

        private static DataGridView Grid(string name, int width, int height, params DataGridViewColumn[] columns)
        {
            DataGridView g = new DataGridView();
            g.Name = name;
            g.Size = new Size(width, height);
            g.AllowUserToAddRows = false;
            g.AllowUserToResizeRows = false;
            g.RowHeadersVisible = false;
            g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            g.Columns.AddRange(columns);
            return g;
        }

        private static T Col<T>(T col, string name, string header, int width = 90) where T : DataGridViewColumn
        {
            col.Name = name;
            col.HeaderText = header;
            col.Width = width;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            return col;
        }

        private static DataGridViewTextBoxColumn TextCol(string name, string header, int width = 90)
        {
            return Col(new DataGridViewTextBoxColumn(), name, header, width);
        }

        private static DataGridViewCheckBoxColumn CheckCol(string name, string header, int width = 60)
        {
            return Col(new DataGridViewCheckBoxColumn(), name, header, width);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.tabControl1 = new TabControl();
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = DockStyle.Fill;
            this.SuspendLayout();

            // ---------------- General
            this.tabGeneral = Page("tabGeneral", "General");
            this.grpGeneralSettings = Group(tabGeneral, "grpGeneralSettings", "General Settings");
            Row(grpGeneralSettings, null, this.chkShowHwConfig = Chk("chkShowHwConfig", "Show the hardware configuration window at start-up"));
            // As the launcher, which shows its list while the settings hold no choice.
            this.chkShowHwConfig.Checked = true;
            Row(grpGeneralSettings, null, this.chkUseDefaultTable = Chk("chkUseDefaultTable", "Use the frequency configuration table"));
            Row(grpGeneralSettings, null, this.chkLockFrequency = Chk("chkLockFrequency", "Lock Max. Freq."));
            Row(grpGeneralSettings, null, this.chkUseDac = Chk("chkUseDac", "Use the DAC"));
            Row(grpGeneralSettings, null, this.chkAutoStart = Chk("chkAutoStart", "Start receiving when the program starts"));
            Row(grpGeneralSettings, null, this.chkForceSettings = Chk("chkForceSettings", "Apply the settings stored in a played file"));
            Row(grpGeneralSettings, null, this.chkAdcCorr = Chk("chkAdcCorr", "ADC correction"));
            Row(grpGeneralSettings, null, this.chkAdcFs = Chk("chkAdcFs", "ADC sampling frequency"));
            Row(grpGeneralSettings, null, this.chkAdcDither = Chk("chkAdcDither", "ADC dither"));
            Row(grpGeneralSettings, null, this.chkMuteRxNotSel = Chk("chkMuteRxNotSel", "Mute the receivers not selected"));
            Row(grpGeneralSettings, null, this.chkMuteOnTx = Chk("chkMuteOnTx", "Mute on CAT Keyed Status"));
            Row(grpGeneralSettings, null, this.chkFreezeSpectrumOnMute = Chk("chkFreezeSpectrumOnMute", "Freeze Spectrum on CAT Keyed Status"));
            Row(grpGeneralSettings, null, this.chkNewAdvPanel = Chk("chkNewAdvPanel", "Use the new advanced TX panel"));
            Row(grpGeneralSettings, null, this.chkDirTuningWheel = Chk("chkDirTuningWheel", "Invert the tuning direction of the mouse wheel"));
            Row(grpGeneralSettings, null, this.chkClickStepChange = Chk("chkClickStepChange", "Invert the step change on click"));
            Row(grpGeneralSettings, null, this.chkVrxVolPanHighlighted = Chk("chkVrxVolPanHighlighted", "Highlight the volume panel of the selected VRX"));
            Row(grpGeneralSettings, null, this.chkApplyVrxColorToStepLabel = Chk("chkApplyVrxColorToStepLabel", "Apply the VRX colour to the step label"));
            Row(grpGeneralSettings, null, this.chkApplyVrxColorToReceiverParams = Chk("chkApplyVrxColorToReceiverParams", "Apply the VRX colour to the receiver parameters"));
            Row(grpGeneralSettings, null, this.chkApplyVrxColorToRdsText = Chk("chkApplyVrxColorToRdsText", "Apply the VRX colour to the RDS text"));
            // Shown only for the devices that have them (SetupForm constructor).
            this.chkLockFrequency.Visible = false;
            this.chkAdcFs.Visible = false;
            this.chkAdcDither.Visible = false;
            this.chkNewAdvPanel.Visible = false;
            Row(grpGeneralSettings, "Frequency units", this.comboFreqUnits = Cmb("comboFreqUnits", "Hz", "kHz"));
            Row(grpGeneralSettings, "FFT window", this.comboWindow = Cmb("comboWindow", "Blackman-Harris", "Hann", "Hamming", "Blackman", "Flat top", "Rectangular"));
            Row(grpGeneralSettings, "Hardware configuration", this.comboConfIdx = Cmb("comboConfIdx"));
            this.panFreqSampling = new Panel();
            this.panFreqSampling.Name = "panFreqSampling";
            this.panFreqSampling.Size = new Size(180, 22);
            this.panFreqSampling.Enabled = false;
            this.comboSampleRate = Cmb("comboSampleRate", "192 kHz", "384 kHz", "768 kHz", "1536 kHz", "3072 kHz", "6144 kHz");
            this.panFreqSampling.Controls.Add(this.comboSampleRate);
            Row(grpGeneralSettings, "Sample rate", this.panFreqSampling);

            GroupBox grpLock = Group(tabGeneral, "grpLock", "Lock Mode");
            Row(grpLock, null, this.radioLockAll = Radio("radioLockAll", "Lock all"), this.radioLockOscill = Radio("radioLockOscill", "Lock the oscillator only"));

            GroupBox grpArrows = Group(tabGeneral, "grpArrows", "Arrow Keys");
            Row(grpArrows, "Configuration", this.comboArrowConfig = Cmb("comboArrowConfig", "Up/Down tune, Left/Right step", "Up/Down step, Left/Right tune"));
            this.comboArrowConfig.SelectedIndexChanged += new System.EventHandler(this.comboArrowConfig_SelectedIndexChanged);
            Row(grpArrows, "Up", this.lblUp = Lbl("lblUp", "Tune up one step"));
            Row(grpArrows, "Down", this.lblDw = Lbl("lblDw", "Tune down one step"));
            Row(grpArrows, "Left", this.lblLeft = Lbl("lblLeft", "Reduce tuning step (preset list)"));
            Row(grpArrows, "Right", this.lblRight = Lbl("lblRight", "Increase tuning step (preset list)"));

            GroupBox grpBars = Group(tabGeneral, "grpBars", "Frequency Scroll Bars");
            Row(grpBars, "Bar 1 span / step (kHz)", this.numBar1Span = Num("numBar1Span", 1, 1000000), this.numBar1Step = Num("numBar1Step", 1, 1000000));
            Row(grpBars, "Bar 2 span / step (Hz)", this.numBar2Span = Num("numBar2Span", 1, 100000000), this.numBar2Step = Num("numBar2Step", 1, 100000000));
            Row(grpBars, "Bar 3 span (Hz)", this.numBar3Span = Num("numBar3Span", 1, 100000000));

            GroupBox grpStayOnTop = Group(tabGeneral, "grpStayOnTop", "Stay on Top");
            Row(grpStayOnTop, null, this.chk_stayTopPanel = Chk("chk_stayTopPanel", "Panels"));
            Row(grpStayOnTop, null, this.chk_stayTopPanelDUO = Chk("chk_stayTopPanelDUO", "FDM-DUO panels"));
            Row(grpStayOnTop, null, this.chk_stayTopWinMemLog = Chk("chk_stayTopWinMemLog", "Memory and log windows"));
            Row(grpStayOnTop, null, this.chk_stayTopWinRdsDrm = Chk("chk_stayTopWinRdsDrm", "RDS and DRM windows"));
            Row(grpStayOnTop, null, this.chk_stayTopWinOther = Chk("chk_stayTopWinOther", "Other windows"));

            GroupBox grpProfiles = Group(tabGeneral, "grpProfiles", "Profiles");
            Row(grpProfiles, null, this.checkLoadProfileStarttup = Chk("checkLoadProfileStarttup", "Load the profile at start-up"));
            Row(grpProfiles, null, this.checkSaveProfileExit = Chk("checkSaveProfileExit", "Save the profile at exit"));

            this.grpSpurScan = Group(tabGeneral, "grpSpurScan", "Spur Scan");
            this.grpSpurScan.Visible = false;
            Row(grpSpurScan, "Start / stop (Hz)", this.numSpurFstart = Num("numSpurFstart", 0, 2000000000), this.numSpurFstop = Num("numSpurFstop", 0, 2000000000));
            Row(grpSpurScan, "Threshold (dB)", this.numSpurThr = Num("numSpurThr", -200, 200, 1));
            Row(grpSpurScan, "Step (Hz)", this.numSpurScanStep = Num("numSpurScanStep", 1, 1000000000));
            Row(grpSpurScan, "Spectra per step", this.numScanSpectrumNumber = Num("numScanSpectrumNumber", 1, 10000));
            Row(grpSpurScan, null, this.chkStopSpur = Chk("chkStopSpur", "Stop when a spur is found"));

            // ---------------- Graphics (the controls of the former Graphics Setup window)
            this.tabGraphics = Page("tabGraphics", "Graphics");
            this.grpSpectrumPlot = Group(tabGraphics, "grpSpectrumPlot", "Main Spectrum Plot");
            Row(grpSpectrumPlot, "Ref. Level (dBm)", this.numRefLevel = Num("numRefLevel", -200, 20));
            Row(grpSpectrumPlot, "dB/Div", this.numPointPerDiv = Num("numPointPerDiv", 1, 20));
            Row(grpSpectrumPlot, "Div. number", this.numDivNumber = Num("numDivNumber", 2, 20));
            Row(grpSpectrumPlot, "Averaging", this.numPlotAvg = Num("numPlotAvg", 1, 32));
            Row(grpSpectrumPlot, "Point smoothing", this.numSmoothing = Num("numSmoothing", 0, 100));
            Row(grpSpectrumPlot, "Decay time", this.numDecayTime = Num("numDecayTime", 0, 100000));
            Row(grpSpectrumPlot, null, this.chkFill = Chk("chkFill", "Fill the region under the spectrum trace"));
            Row(grpSpectrumPlot, null, this.checkDisableAVG = Chk("checkDisableAVG", "Disable averaging"));
            Row(grpSpectrumPlot, null, this.chkPlotPersistance = Chk("chkPlotPersistance", "Persistence"));
            Row(grpSpectrumPlot, null, this.chkFreqCursor = Chk("chkFreqCursor", "Frequency cursor"));
            Row(grpSpectrumPlot, null, this.chkFullBw = Chk("chkFullBw", "Display the full bandwidth"));
            Row(grpSpectrumPlot, null, this.chkDisplAliasFreq = Chk("chkDisplAliasFreq", "Show the alias (Nyquist) frequencies"));

            this.grpWaterfall = Group(tabGraphics, "grpWaterfall", "Main Waterfall");
            Row(grpWaterfall, "Scale speed", this.comboWfallScale = Cmb("comboWfallScale", "Fast", "2s", "5s", "10s", "20s", "40s", "60s"));
            Row(grpWaterfall, "Filter drawing", this.comboDrawFilterWaterfallMode = Cmb("comboDrawFilterWaterfallMode", "Lines", "Area", "None"));
            Row(grpWaterfall, null, this.checkBoxWaterfallAVG = Chk("checkBoxWaterfallAVG", "Averaging"));
            Row(grpWaterfall, null, this.chkAddStamps = Chk("chkAddStamps", "Add Time Stamps"));
            Row(grpWaterfall, null, this.chk_enHorizontalWaterfall = Chk("chk_enHorizontalWaterfall", "Enable the horizontal waterfall window"));
            this.chk_enHorizontalWaterfall.Visible = false;

            this.groupBox2 = Group(tabGraphics, "groupBox2", "Audio Spectrum Plot");
            Row(groupBox2, "Ref. Level (dBm)", this.numAudioRefLevel = Num("numAudioRefLevel", -200, 20));
            Row(groupBox2, "dB/Div", this.numAudioPointPerDiv = Num("numAudioPointPerDiv", 1, 20));
            Row(groupBox2, "Div. number", this.numAudioDivNumber = Num("numAudioDivNumber", 2, 20));
            Row(groupBox2, "Hz/Div", this.numAudioHzDiv = Num("numAudioHzDiv", 10, 50000));
            Row(groupBox2, null, this.chkAudioFill = Chk("chkAudioFill", "Fill the region under the spectrum trace"));

            this.groupBox5 = Group(tabGraphics, "groupBox5", "IF Spectrum Plot");
            Row(groupBox5, "Ref. Level (dBm)", this.numIFRefLevel = Num("numIFRefLevel", -200, 20));
            Row(groupBox5, "dB/Div", this.numIFPointPerDiv = Num("numIFPointPerDiv", 1, 20));
            Row(groupBox5, "Div. number", this.numIFDivNumber = Num("numIFDivNumber", 2, 20));
            Row(groupBox5, "Hz/Div", this.numIFHzDiv = Num("numIFHzDiv", 10, 50000));
            Row(groupBox5, "Averaging", this.numPlotAvgIF = Num("numPlotAvgIF", 1, 32));
            Row(groupBox5, "Decay time", this.munDecayTimeIF = Num("munDecayTimeIF", 0, 100000));
            Row(groupBox5, null, this.chkIFFill = Chk("chkIFFill", "Fill the region under the spectrum trace"));
            Row(groupBox5, null, this.checkDisableAVGIF = Chk("checkDisableAVGIF", "Disable averaging"));
            Row(groupBox5, null, this.checkBoxWaterfallAVGIF = Chk("checkBoxWaterfallAVGIF", "Waterfall averaging"));
            Row(groupBox5, null, this.checkEnablePersistanceIF = Chk("checkEnablePersistanceIF", "Persistence"));

            this.groupBox23 = Group(tabGraphics, "groupBox23", "S-Meter");
            Row(groupBox23, "Rise", this.comboSmeterRise = Cmb("comboSmeterRise", "1", "2", "5"));
            Row(groupBox23, "Fall", this.comboSmeterFall = Cmb("comboSmeterFall", "10", "20", "50", "100", "200", "500"));

            GroupBox grpDisplay = Group(tabGraphics, "grpDisplay", "Display");
            Row(grpDisplay, "Refresh period (ms)", this.numDelay = Num("numDelay", 10, 20000));
            this.lblVertRes = Lbl("lblVertRes", "Vertical Resolution", 164);
            Row(grpDisplay, null, this.lblVertRes, this.comboVertRes = Cmb("comboVertRes", "8bit", "16bit"));
            Row(grpDisplay, null, this.chkEnableSpectrum = Chk("chkEnableSpectrum", "Enable Get Spectrum"));
            Row(grpDisplay, null, this.chkLockPos = Chk("chkLockPos", "Lock windows position and disable resize"));

            // ---------------- Audio
            this.tabAudio = Page("tabAudio", "Audio");
            this.grpAudioOut = Group(tabAudio, "grpAudioOut", "Audio Output");
            Row(grpAudioOut, null, this.chkUseSoundCard = Chk("chkUseSoundCard", "Use the sound card"));
            Row(grpAudioOut, "Output device", this.comboOutputDevice = Cmb("comboOutputDevice"));
            Row(grpAudioOut, "Playback buffer", this.numSoundCardBufferSize = Num("numSoundCardBufferSize", 0, 100000));
            Row(grpAudioOut, "Recording buffer", this.numSoundCardRecBufferSize = Num("numSoundCardRecBufferSize", 0, 100000));
            Row(grpAudioOut, null, this.chkAudioStreamingEnabled = Chk("chkAudioStreamingEnabled", "Audio streaming"));

            GroupBox grpAuxOut = Group(tabAudio, "grpAuxOut", "Auxiliary Outputs");
            Row(grpAuxOut, null, this.chkAuxOut00 = Chk("chkAuxOut00", "Ch1 RX1", 90), this.comboAuxOut00 = Cmb("comboAuxOut00"), this.comboAuxMode00 = Cmb("comboAuxMode00", "Stereo", "Left", "Right"));
            Row(grpAuxOut, null, this.chkAuxOut01 = Chk("chkAuxOut01", "Ch1 RX2", 90), this.comboAuxOut01 = Cmb("comboAuxOut01"), this.comboAuxMode01 = Cmb("comboAuxMode01", "Stereo", "Left", "Right"));
            Row(grpAuxOut, null, this.chkAuxOut02 = Chk("chkAuxOut02", "Ch1 RX3", 90), this.comboAuxOut02 = Cmb("comboAuxOut02"), this.comboAuxMode02 = Cmb("comboAuxMode02", "Stereo", "Left", "Right"));
            Row(grpAuxOut, null, this.chkAuxOut03 = Chk("chkAuxOut03", "Ch1 RX4", 90), this.comboAuxOut03 = Cmb("comboAuxOut03"), this.comboAuxMode03 = Cmb("comboAuxMode03", "Stereo", "Left", "Right"));
            Row(grpAuxOut, null, this.chkAuxOut10 = Chk("chkAuxOut10", "Ch2 RX1", 90), this.comboAuxOut10 = Cmb("comboAuxOut10"), this.comboAuxMode10 = Cmb("comboAuxMode10", "Stereo", "Left", "Right"));
            Row(grpAuxOut, null, this.chkAuxOut11 = Chk("chkAuxOut11", "Ch2 RX2", 90), this.comboAuxOut11 = Cmb("comboAuxOut11"), this.comboAuxMode11 = Cmb("comboAuxMode11", "Stereo", "Left", "Right"));
            Row(grpAuxOut, null, this.chkAuxOut12 = Chk("chkAuxOut12", "Ch2 RX3", 90), this.comboAuxOut12 = Cmb("comboAuxOut12"), this.comboAuxMode12 = Cmb("comboAuxMode12", "Stereo", "Left", "Right"));
            Row(grpAuxOut, null, this.chkAuxOut13 = Chk("chkAuxOut13", "Ch2 RX4", 90), this.comboAuxOut13 = Cmb("comboAuxOut13"), this.comboAuxMode13 = Cmb("comboAuxMode13", "Stereo", "Left", "Right"));

            this.grpVolumeSettings = Group(tabAudio, "grpVolumeSettings", "Volume");
            Row(grpVolumeSettings, "Volume prescaler", this.comboVolPre = Cmb("comboVolPre", "1", "2", "5"));
            Row(grpVolumeSettings, "Volume prescaler 2", this.comboVolPre2 = Cmb("comboVolPre2", "0.1", "0.5", "1", "2", "5", "10", "20"));
            this.comboVolPre2.SelectedIndex = 2;

            // ---------------- Demodulation
            this.tabDemod = Page("tabDemod", "Demodulation");
            GroupBox grpAgc = Group(tabDemod, "grpAgc", "AGC (attack / decay)");
            Row(grpAgc, "Fast", this.numAgcFastAttack = Num("numAgcFastAttack", 0, 100000), this.numAgcFastDecay = Num("numAgcFastDecay", 0, 100000));
            Row(grpAgc, "Medium", this.numAgcMedAttack = Num("numAgcMedAttack", 0, 100000), this.numAgcMedDecay = Num("numAgcMedDecay", 0, 100000));
            Row(grpAgc, "Slow", this.numAgcSlowAttack = Num("numAgcSlowAttack", 0, 100000), this.numAgcSlowDecay = Num("numAgcSlowDecay", 0, 100000));
            GroupBox grpDemod = Group(tabDemod, "grpDemod", "Demodulators");
            Row(grpDemod, "CW BFO (Hz)", this.numCwBfoFreq = Num("numCwBfoFreq", 0, 10000));
            Row(grpDemod, "CW SH delta (Hz)", this.numCwHsDeltaFreq = Num("numCwHsDeltaFreq", 0, 10000));
            Row(grpDemod, "RTTY BFO (Hz)", this.numRttyBfoFreq = Num("numRttyBfoFreq", 0, 10000));
            Row(grpDemod, "SSB filter start (Hz)", this.numFilterStart = Num("numFilterStart", 0, 10000));
            Row(grpDemod, "FM audio low pass (Hz)", this.numFmAudioLP = Num("numFmAudioLP", 0, 100000));
            Row(grpDemod, "FM de-emphasis", this.comboDeEmph = Cmb("comboDeEmph", "None", "50 us", "75 us"));

            // ---------------- Bandwidth and step presets
            this.tabBwStep = Page("tabBwStep", "BW / Step Presets");
            GroupBox grpBwStep = Group(tabBwStep, "grpBwStep", "Bandwidth and Step Presets");
            Row(grpBwStep, null,
                this.grdBwPreset = Grid("grdBwPreset", 200, 330, this.colBwPresetEn = CheckCol("colBwPresetEn", "On", 40), this.colBwPresetValue = TextCol("colBwPresetValue", "BW (Hz)", 140)),
                this.grdStepPreset = Grid("grdStepPreset", 200, 330, this.colStepPresetEn = CheckCol("colStepPresetEn", "On", 40), this.colStepPresetValue = TextCol("colStepPresetValue", "Step (Hz)", 140)));
            Row(grpBwStep, null, this.chkUseDefStep = Chk("chkUseDefStep", "Take the step from the frequency configuration table"));

            // ---------------- Band presets
            this.tabPresets = Page("tabPresets", "Band Presets");
            GroupBox grpPresets = Group(tabPresets, "grpPresets", "Preset Buttons");
            Row(grpPresets, null, this.chkShowPresetCh1Settings = Chk("chkShowPresetCh1Settings", "Show channel 1 settings", 200),
                this.chkShowPresetCh2Settings = Chk("chkShowPresetCh2Settings", "Show channel 2 settings", 200));
            this.chkShowPresetCh1Settings.Checked = true;
            Row(grpPresets, null,
                this.grdPreset = Grid("grdPreset", 860, 380,
                    TextCol("colPresetId", "#", 30),
                    CheckCol("colPresetEnabled", "On", 35),
                    Col(new ColorPickerColumn(), "colPresetColor", "Color", 45),
                    TextCol("colPresetStart", "Start (Hz)"),
                    TextCol("colPresetStop", "Stop (Hz)"),
                    this.colPresetCh1LO = TextCol("colPresetCh1LO", "Ch1 LO"),
                    this.colPresetCh1Tune = TextCol("colPresetCh1Tune", "Ch1 Tune"),
                    this.colPresetCh1Mode = TextCol("colPresetCh1Mode", "Ch1 Mode", 60),
                    this.colPresetCh1Bw = TextCol("colPresetCh1Bw", "Ch1 BW", 70),
                    this.colPresetCh2LO = TextCol("colPresetCh2LO", "Ch2 LO"),
                    this.colPresetCh2Tune = TextCol("colPresetCh2Tune", "Ch2 Tune"),
                    this.colPresetCh2Mode = TextCol("colPresetCh2Mode", "Ch2 Mode", 60),
                    this.colPresetCh2Bw = TextCol("colPresetCh2Bw", "Ch2 BW", 70),
                    TextCol("colPresetBtnLabel", "Label", 60),
                    TextCol("colPresetNote", "Note", 120)));
            this.grdPreset.Columns["colPresetId"].ReadOnly = true;
            Row(grpPresets, null, this.chkPresetSaveLastFreq = Chk("chkPresetSaveLastFreq", "Save the last frequency of each band"));
            Row(grpPresets, null, this.chkPresetShowFreq = Chk("chkPresetShowFreq", "Show the bands on the spectrum"));

            // ---------------- Frequency configuration table
            this.tabConfig = Page("tabConfig", "Config Table");
            GroupBox grpConfig = Group(tabConfig, "grpConfig", "Frequency Configuration Table");
            this.colConfigDemod = Col(new DataGridViewComboBoxColumn(), "colConfigDemod", "Demodulation", 80);
            this.colAtt = CheckCol("colAtt", "Att");
            this.colLP30MHz = CheckCol("colLP30MHz", "LP");
            // The columns of the configuration table file, in its order.
            Row(grpConfig, null,
                this.gridConfig = Grid("gridConfig", 860, 420,
                    TextCol("colConfigStart", "Start (Hz)"),
                    TextCol("colConfigStop", "Stop (Hz)"),
                    TextCol("colConfigStep", "Step (Hz)", 70),
                    CheckCol("colConfigChangeDemod", "Set mode"),
                    this.colConfigDemod,
                    CheckCol("colConfigChangeBw", "Set BW"),
                    TextCol("colConfigBw", "BW (Hz)", 70),
                    this.colAtt,
                    this.colLP30MHz,
                    TextCol("colConfigExtIO", "ExtIO", 50),
                    TextCol("colConfigOffset", "Offset", 50),
                    CheckCol("colConfigDwConv", "DwConv"),
                    CheckCol("colConfigHfBias", "HF bias"),
                    CheckCol("colConfigVhfBias", "VHF bias"),
                    CheckCol("colConfigDcmBias", "DCM bias")));
            this.gridConfig.AllowUserToAddRows = true;

            // ---------------- ExtIO (preselector tables)
            this.tabExtIO = Page("tabExtIO", "ExtIO");
            GroupBox grpExtIO = Group(tabExtIO, "grpExtIO", "External Preselector");
            this.lblExtHwPath = Lbl("lblExtHwPath", "Preselector table", 150);
            Row(grpExtIO, null, this.comboExtIO = Cmb("comboExtIO", "None", "SFE", "SPF08"), this.lblExtHwPath);
            this.comboExtIO.SelectedIndexChanged += new System.EventHandler(this.comboExtIO_SelectedIndexChanged);

            this.grpSpf08 = Group(tabExtIO, "grpSpf08", "Preselector Table (SPF08)");
            this.grpSpf08.Enabled = false;
            Row(grpSpf08, null,
                this.grdSpf08 = Grid("grdSpf08", 380, 260,
                    this.colIdSpf08 = Col(new DataGridViewComboBoxColumn(), "colIdSpf08", "Filter", 60),
                    CheckCol("colEnabledSpf08", "On", 40),
                    this.colStartFreqSpf08 = TextCol("colStartFreqSpf08", "Start (Hz)", 120),
                    this.colStopFreqSpf08 = TextCol("colStopFreqSpf08", "Stop (Hz)", 120)));
            this.colIdSpf08.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8" });
            this.grdSpf08.CellValueChanged += new DataGridViewCellEventHandler(this.grdExtIO_CellValueChanged);
            this.grdSpf08.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdExtIO_EditingControlShowing);
            Row(grpSpf08, null, this.btnLoadPreselTableFromFile = Btn("btnLoadPreselTableFromFile", "Load from file", new System.EventHandler(this.btnLoadPreselTableFromFile_Click)),
                this.btnSavePreselTableToFile = Btn("btnSavePreselTableToFile", "Save to file", new System.EventHandler(this.btnSavePreselTableToFile_Click)));

            this.grpSfe = Group(tabExtIO, "grpSfe", "SFE Table");
            this.grpSfe.Enabled = false;
            Row(grpSfe, null,
                this.grdSfe = Grid("grdSfe", 440, 260,
                    this.colStartFreqSfe = TextCol("colStartFreqSfe", "Start (Hz)", 90),
                    this.colStopFreqSfe = TextCol("colStopFreqSfe", "Stop (Hz)", 90),
                    CheckCol("colSfeOut1", "1", 30), CheckCol("colSfeOut2", "2", 30), CheckCol("colSfeOut3", "3", 30), CheckCol("colSfeOut4", "4", 30),
                    CheckCol("colSfeOut5", "5", 30), CheckCol("colSfeOut6", "6", 30), CheckCol("colSfeOut7", "7", 30), CheckCol("colSfeOut8", "8", 30)));
            this.grdSfe.CellValueChanged += new DataGridViewCellEventHandler(this.grdSfe_CellValueChanged);
            Row(grpSfe, null, this.btnAddSfeRow = Btn("btnAddSfeRow", "Add row", new System.EventHandler(this.btnAddSfeRow_Click)),
                this.btnRemSfeRow = Btn("btnRemSfeRow", "Remove row", new System.EventHandler(this.btnRemSfeRow_Click)),
                this.btnReorderSfeTable = Btn("btnReorderSfeTable", "Sort rows", new System.EventHandler(this.btnReorderSfeTable_Click)));
            Row(grpSfe, null, this.btnLoadSFETableFromFile = Btn("btnLoadSFETableFromFile", "Load from file", new System.EventHandler(this.btnLoadSFETableFromFile_Click)),
                this.btnSaveSFETableToFile = Btn("btnSaveSFETableToFile", "Save to file", new System.EventHandler(this.btnSaveSFETableToFile_Click)));

            // ---------------- CAT
            this.tabCat = Page("tabCat", "CAT");
            this.grpCAT = Group(tabCat, "grpCAT", "CAT Ports");
            Row(grpCAT, "CAT mode", this.comboCatMode = Cmb("comboCatMode", "Standard (LO)", "Standard (RX)", "Virtual RXs"));
            Row(grpCAT, null, this.chkCatCh1Rx1 = Chk("chkCatCh1Rx1", "Ch1 RX1", 90), this.comboCatPortCh1Rx1 = Cmb("comboCatPortCh1Rx1"), this.comboBaudRateCh1Rx1 = Cmb("comboBaudRateCh1Rx1", BaudRates));
            Row(grpCAT, null, this.chkCatCh1Rx2 = Chk("chkCatCh1Rx2", "Ch1 RX2", 90), this.comboCatPortCh1Rx2 = Cmb("comboCatPortCh1Rx2"), this.comboBaudRateCh1Rx2 = Cmb("comboBaudRateCh1Rx2", BaudRates));
            Row(grpCAT, null, this.chkCatCh1Rx3 = Chk("chkCatCh1Rx3", "Ch1 RX3", 90), this.comboCatPortCh1Rx3 = Cmb("comboCatPortCh1Rx3"), this.comboBaudRateCh1Rx3 = Cmb("comboBaudRateCh1Rx3", BaudRates));
            Row(grpCAT, null, this.chkCatCh1Rx4 = Chk("chkCatCh1Rx4", "Ch1 RX4", 90), this.comboCatPortCh1Rx4 = Cmb("comboCatPortCh1Rx4"), this.comboBaudRateCh1Rx4 = Cmb("comboBaudRateCh1Rx4", BaudRates));
            Row(grpCAT, null, this.chkCatCh2Rx1 = Chk("chkCatCh2Rx1", "Ch2 RX1", 90), this.comboCatPortCh2Rx1 = Cmb("comboCatPortCh2Rx1"), this.comboBaudRateCh2Rx1 = Cmb("comboBaudRateCh2Rx1", BaudRates));
            Row(grpCAT, null, this.chkCatCh2Rx2 = Chk("chkCatCh2Rx2", "Ch2 RX2", 90), this.comboCatPortCh2Rx2 = Cmb("comboCatPortCh2Rx2"), this.comboBaudRateCh2Rx2 = Cmb("comboBaudRateCh2Rx2", BaudRates));
            Row(grpCAT, null, this.chkCatCh2Rx3 = Chk("chkCatCh2Rx3", "Ch2 RX3", 90), this.comboCatPortCh2Rx3 = Cmb("comboCatPortCh2Rx3"), this.comboBaudRateCh2Rx3 = Cmb("comboBaudRateCh2Rx3", BaudRates));
            Row(grpCAT, null, this.chkCatCh2Rx4 = Chk("chkCatCh2Rx4", "Ch2 RX4", 90), this.comboCatPortCh2Rx4 = Cmb("comboCatPortCh2Rx4"), this.comboBaudRateCh2Rx4 = Cmb("comboBaudRateCh2Rx4", BaudRates));
            Row(grpCAT, null, this.chkInvertCatTxStatus = Chk("chkInvertCatTxStatus", "Invert the CAT TX status"));

            GroupBox grpOmniRig = Group(tabCat, "grpOmniRig", "OmniRig");
            Row(grpOmniRig, null, this.chkOmnirigState = Chk("chkOmnirigState", "OmniRig control"));
            Row(grpOmniRig, null, this.chkOmnirigSplit = Chk("chkOmnirigSplit", "Split"));
            Row(grpOmniRig, null, this.chkOmnirigAllRXs = Chk("chkOmnirigAllRXs", "All receivers"));
            Row(grpOmniRig, null, this.lblOmnirigWarning = Lbl("lblOmnirigWarning", "OmniRig is not installed.", 380));
            this.lblOmnirigWarning.ForeColor = Color.Red;
            this.lblOmnirigWarning.Visible = false;

            this.grpSerial = Group(tabCat, "grpSerial", "RS232 Receiver Interface");
            Row(grpSerial, null, this.chkEnable232 = Chk("chkEnable232", "Enable"));
            Row(grpSerial, "Port", this.comboSerial = Cmb("comboSerial"));
            Row(grpSerial, "Baud rate", this.comboBaudRate2 = Cmb("comboBaudRate2", BaudRates));

            GroupBox grpLinks = Group(tabCat, "grpLinks", "Other Programs");
            Row(grpLinks, null, this.checkN1MM = Chk("checkN1MM", "Send to N1MM"));
            Row(grpLinks, "N1MM IP address", this.textBoxIPN1MM = Txt("textBoxIPN1MM", 200));
            Row(grpLinks, null, this.chkCwSkimmer = Chk("chkCwSkimmer", "CW Skimmer interface"));
            Row(grpLinks, "CW Skimmer receiver", this.comboCwSkimmerRx = Cmb("comboCwSkimmerRx", "RX1", "RX2", "RX3", "RX4"));
            Row(grpLinks, "CW Skimmer sync", this.comboBoxCwSkimmerRxSync = Cmb("comboBoxCwSkimmerRxSync", "RX1", "RX2", "RX3", "RX4"));
            Row(grpLinks, "Remote control polling (ms)", this.numRemControlPollingTime = Num("numRemControlPollingTime", 0, 100000));

            // ---------------- TMate
            this.tabTMate = Page("tabTMate", "TMate");
            this.grpTMate = Group(tabTMate, "grpTMate", "TMate");
            Row(grpTMate, null, this.chkTMate = Chk("chkTMate", "TMate active"));
            Row(grpTMate, "Configuration", this.comboTMateConfig = Cmb("comboTMateConfig", "Step down / up", "Step circular / lock"));
            this.grpTMate2 = Group(tabTMate, "grpTMate2", "TMate2");
            Row(grpTMate2, null, this.chkTMate2 = Chk("chkTMate2", "TMate2 active"));
            Row(grpTMate2, null, this.chkTmate2UseRxColor = Chk("chkTmate2UseRxColor", "Use the receiver colour"));
            Row(grpTMate2, "Contrast", this.barContrast = Bar("barContrast"));
            Row(grpTMate2, "Background red", this.barColorR = Bar("barColorR"));
            Row(grpTMate2, "Background green", this.barColorG = Bar("barColorG"));
            Row(grpTMate2, "Background blue", this.barColorB = Bar("barColorB"));
            Row(grpTMate2, "Refresh time (ms)", this.numTmate2RefrTime = Num("numTmate2RefrTime", 0, 100000));
            Row(grpTMate2, "Acceleration preset", this.comboTmate2AccPresets = Cmb("comboTmate2AccPresets", "Slow", "Medium", "Fast", "User"));
            Row(grpTMate2, "Steps 1 / 2 / 3", this.numTmate2StepVel1 = Num("numTmate2StepVel1", 0, 1000000), this.numTmate2StepVel2 = Num("numTmate2StepVel2", 0, 1000000), this.numTmate2StepVel3 = Num("numTmate2StepVel3", 0, 1000000));
            Row(grpTMate2, "Thresholds 1 / 2", this.numTmate2Thr1 = Num("numTmate2Thr1", 0, 100000), this.numTmate2Thr2 = Num("numTmate2Thr2", 0, 100000));
            Row(grpTMate2, "Evaluation time (ms)", this.numTmateEvalTime = Num("numTmateEvalTime", 0, 100000));
            Row(grpTMate2, "Main knob key", this.comboTmate2TuneEnc = Cmb("comboTmate2TuneEnc", "None", "Lock"));

            // ---------------- Servers
            this.tabServers = Page("tabServers", "Servers");
            this.groupBoxTCP = Group(tabServers, "groupBoxTCP", "TCP Server");
            Row(groupBoxTCP, null, this.chkEnableTcpServer = Chk("chkEnableTcpServer", "Enable"));
            Row(groupBoxTCP, "Port", this.numTcpServerPort = Num("numTcpServerPort", 1, 65535));
            Row(groupBoxTCP, "IP address", this.comboIPAddress = Cmb("comboIPAddress"));
            this.groupBoxHTTP = Group(tabServers, "groupBoxHTTP", "HTTP Server");
            Row(groupBoxHTTP, null, this.chkEnableHTTPServer = Chk("chkEnableHTTPServer", "Enable"));
            Row(groupBoxHTTP, "Port", this.numHTTPServerPort = Num("numHTTPServerPort", 1, 65535));
            Row(groupBoxHTTP, "Plot web folder", this.txtServerRootDir = Txt("txtServerRootDir", 220));
            GroupBox grpWeb = Group(tabServers, "grpWeb", "Web Control");
            Row(grpWeb, "Port", this.numServerPort = Num("numServerPort", 1, 65535));
            this.numServerPort.ThousandsSeparator = false;
            this.numTcpServerPort.ThousandsSeparator = false;
            this.numHTTPServerPort.ThousandsSeparator = false;

            // ---------------- Recording
            this.tabRecording = Page("tabRecording", "Recording");
            GroupBox grpRec = Group(tabRecording, "grpRec", "Recording");
            Row(grpRec, "Folder", this.txtDefaultRecDir = Txt("txtDefaultRecDir"));
            Row(grpRec, "File name", this.txtDefaultFilename = Txt("txtDefaultFilename"));
            Row(grpRec, "Mode", this.comboRecMode = Cmb("comboRecMode", "IQ", "Audio"));
            Row(grpRec, "Max. file size (MB)", this.numMaxFilezize = Num("numMaxFilezize", 0, 1000000));
            Row(grpRec, "Max. file count", this.numMaxRecFileCount = Num("numMaxRecFileCount", 0, 1000000));
            Row(grpRec, "One file lasts", this.lblSingleFileTime = Lbl("lblSingleFileTime", "", 320));
            Row(grpRec, "All files last", this.lblTotalFileTime = Lbl("lblTotalFileTime", "", 320));
            Row(grpRec, null, this.chkDisableLowDiskCheck = Chk("chkDisableLowDiskCheck", "Record even when the disk is low on space"));
            this.lblRecExtIOThreadSpeed = Lbl("lblRecExtIOThreadSpeed", "ExtIO thread speed", 164);
            Row(grpRec, null, this.lblRecExtIOThreadSpeed, this.cmbRecExtIOThreadSpeed = Cmb("cmbRecExtIOThreadSpeed", "Normal", "High", "Highest"));
            this.cmbRecExtIOThreadSpeed.SelectedIndexChanged += new System.EventHandler(this.cmbRecExtIOThreadSpeed_SelectedIndexChanged);

            // ---------------- Memories
            this.tabMemories = Page("tabMemories", "Memories");
            GroupBox grpMem = Group(tabMemories, "grpMem", "Memories and Station Lists");
            Row(grpMem, "Memory folder", this.txtDefaultMemDir = Txt("txtDefaultMemDir"));
            Row(grpMem, "Station source", this.comboSourceType = Cmb("comboSourceType", "Memory files", "DX cluster", "EiBi", "SWSkeds"));
            Row(grpMem, "EiBi file", this.txtEibiFilePath = Txt("txtEibiFilePath"));
            Row(grpMem, "SWSkeds file", this.txtSkedsFilePath = Txt("txtSkedsFilePath"));
            Row(grpMem, "Station labels", this.comboStationInfoDisplayMode = Cmb("comboStationInfoDisplayMode", "None", "Mouse position", "LO frequency", "Frequency range"));
            Row(grpMem, "Label orientation", this.comboAngle = Cmb("comboAngle", "Horizontal", "Oblique", "Vertical"));
            Row(grpMem, "Labels shown on", this.comboLblDisplWin = Cmb("comboLblDisplWin", "Main", "IF", "Main and IF"));
            Row(grpMem, "DRM schedule", this.comboDRM = Cmb("comboDRM", "Default URL", "Custom URL", "INI file"));
            this.comboDRM.SelectionChangeCommitted += new System.EventHandler(this.comboDRM_SelectionChangeCommitted);
            Row(grpMem, null,
                this.gridMemFileList = Grid("gridMemFileList", 620, 200, TextCol("colMemFilePath", "Memory file", 480), CheckCol("colMemEnabled", "On", 40)));
            Row(grpMem, null,
                this.gridStatList = Grid("gridStatList", 300, 100, TextCol("colStatFreq", "Freq. (Hz)"), TextCol("colStatName", "Name", 180)));
            this.gridStatList.Visible = false;

            // ---------------- DX cluster
            this.tabDxCluster = Page("tabDxCluster", "DX Cluster");
            GroupBox grpCluster = Group(tabDxCluster, "grpCluster", "DX Cluster");
            this.txtHost = Cmb("txtHost");
            this.txtHost.DropDownStyle = ComboBoxStyle.DropDown;
            this.txtHost.SelectedIndexChanged += new System.EventHandler(this.txtHost_SelectedIndexChanged);
            Row(grpCluster, "Host", this.txtHost);
            Row(grpCluster, "Port", this.numPort = Num("numPort", 0, 65535));
            this.numPort.ThousandsSeparator = false;
            Row(grpCluster, "Max. contacts", this.numMaxLength = Num("numMaxLength", 1, 100000));
            Row(grpCluster, "Contacts expire after", this.comboExpireTime = Cmb("comboExpireTime", "1 min", "2 min", "10 min", "20 min", "60 min", "120 min", "Never"));
            Row(grpCluster, "Time", this.comboClusterUtcLocal = Cmb("comboClusterUtcLocal", "UTC", "Local"));
            Row(grpCluster, null, this.chkShowLogUTC = Chk("chkShowLogUTC", "Show the log in UTC"));
            Row(grpCluster, null, this.chkShowLogTimeout = Chk("chkShowLogTimeout", "Show the contact timeout in the log"));

            // ---------------- Converters (panadapter, down-converter, transverter, S3 DCM)
            this.tabConverters = Page("tabConverters", "Converters");
            this.grpPanAdapter = Group(tabConverters, "grpPanAdapter", "Panadapter");
            // The first selection already runs the handler, which picks the properties Apply passes on.
            this.comboBoxIF = Cmb("comboBoxIF");
            this.comboBoxIF.SelectedIndexChanged += new System.EventHandler(this.comboBoxIF_SelectedIndexChanged);
            this.comboBoxIF.Items.AddRange(new object[] { "None", "Generic", "FT991" });
            this.comboBoxIF.SelectedIndex = 0;
            Row(grpPanAdapter, "Transceiver IF", this.comboBoxIF);
            Row(grpPanAdapter, "IF AM / CW (Hz)", this.numPanAdapterIFAM = Num("numPanAdapterIFAM", 0, 2000000000), this.numPanAdapterIFCW = Num("numPanAdapterIFCW", 0, 2000000000));
            Row(grpPanAdapter, "IF LSB / USB (Hz)", this.numPanAdapterIFLSB = Num("numPanAdapterIFLSB", 0, 2000000000), this.numPanAdapterIFUSB = Num("numPanAdapterIFUSB", 0, 2000000000));
            Row(grpPanAdapter, "IF FM / WFM (Hz)", this.numPanAdapterIFFM = Num("numPanAdapterIFFM", 0, 2000000000), this.numPanAdapterIFWFM = Num("numPanAdapterIFWFM", 0, 2000000000));
            Row(grpPanAdapter, "Offset (Hz)", this.numPanadapterOffset = Num("numPanadapterOffset", -1000000, 1000000, 2));
            Row(grpPanAdapter, null, this.chkPanAdapterRevIF = Chk("chkPanAdapterRevIF", "Reverse IF"));

            this.grpDwConv = Group(tabConverters, "grpDwConv", "Down-converter");
            Row(grpDwConv, null, this.chkEnDwConv = Chk("chkEnDwConv", "Enable"));
            Row(grpDwConv, null, this.chkDwConvSwapIQ = Chk("chkDwConvSwapIQ", "Swap I/Q"));
            this.lblDwConvFreq = Lbl("lblDwConvFreq", "Frequency shift (Hz)", 164);
            Row(grpDwConv, null, this.lblDwConvFreq, this.numDwConvShift = Num("numDwConvShift", -100000000000, 100000000000));
            Row(grpDwConv, "Offset (Hz)", this.numDwConvOffset = Num("numDwConvOffset", -1000000, 1000000, 2));
            Row(grpDwConv, null, this.lblPDCV1 = Lbl("lblPDCV1", "PDC V1 connected: the shift follows the converter.", 380));

            GroupBox grpTransv = Group(tabConverters, "grpTransv", "Transverter");
            Row(grpTransv, null, this.chkEnTransv = Chk("chkEnTransv", "Enable"));
            Row(grpTransv, null, this.chkTransvSwapIQ = Chk("chkTransvSwapIQ", "Swap I/Q"));
            this.comboTransvSign = Cmb("comboTransvSign", "+", "-");
            this.comboTransvSign.Width = 50;
            Row(grpTransv, "Frequency shift (Hz)", this.numTransvShift = Num("numTransvShift", -100000000000, 100000000000), this.comboTransvSign);
            Row(grpTransv, "Offset (Hz)", this.numTransvOffset = Num("numTransvOffset", -1000000, 1000000, 2));

            this.grpS3DownConv = Group(tabConverters, "grpS3DownConv", "FDM-S3 Down-converter (DCM)");
            this.grpS3DownConv.Visible = false;
            Row(grpS3DownConv, null, this.chkEnS3DownConv = Chk("chkEnS3DownConv", "Enable"));
            Row(grpS3DownConv, "Serial number", this.txtBoxSnS3DownConv = Txt("txtBoxSnS3DownConv", 200));
            this.lblRoundingS3DownConv = Lbl("lblRoundingS3DownConv", "Rounding (Hz)", 164);
            this.cmbBxRndS3DownConv = Cmb("cmbBxRndS3DownConv", "1", "10", "100", "1000", "10000", "100000", "1000000");
            this.cmbBxRndS3DownConv.DropDownStyle = ComboBoxStyle.DropDown;
            this.cmbBxRndS3DownConv.Text = "1000000";
            Row(grpS3DownConv, null, this.lblRoundingS3DownConv, this.cmbBxRndS3DownConv);
            this.lblRoundingS3DownConv.Visible = false;
            this.cmbBxRndS3DownConv.Visible = false;
            Row(grpS3DownConv, "Offset (Hz)", this.numOffsetS3DownConv = Num("numOffsetS3DownConv", -1000000, 1000000, 2));

            // ---------------- Info
            this.tabInfo = Page("tabInfo", "Info");
            this.txtBox_Info = Txt("txtBox_Info", 860);
            this.txtBox_Info.Multiline = true;
            this.txtBox_Info.ReadOnly = true;
            this.txtBox_Info.ScrollBars = ScrollBars.Vertical;
            this.txtBox_Info.Height = 400;
            this.tabInfo.Controls[0].Controls.Add(this.txtBox_Info);

            // ---------------- Buttons
            this.panButtons = new FlowLayoutPanel();
            this.panButtons.Name = "panButtons";
            this.panButtons.Dock = DockStyle.Bottom;
            this.panButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panButtons.Height = 36;
            this.btnOk = Btn("btnOk", "OK", new System.EventHandler(this.btnOk_Click));
            this.btnOk.Visible = false;
            this.btnApply = Btn("btnApply", "Apply", new System.EventHandler(this.btnApply_Click));
            this.btnCancel = Btn("btnCancel", "Close", new System.EventHandler(this.btnCancel_Click));
            this.panButtons.Controls.Add(this.btnCancel);
            this.panButtons.Controls.Add(this.btnApply);
            this.panButtons.Controls.Add(this.btnOk);

            // 
            // SetupForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 640);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panButtons);
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Setup";
            this.Load += new System.EventHandler(this.SetupForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.SetupForm_FormClosing);
            this.ResumeLayout(false);
        }

        private static readonly object[] BaudRates = new object[] { "115200", "57600", "38400", "19200", "9600", "4800" };
        #endregion

        private ToolTip toolTip1;
        private TabControl tabControl1;
        private FlowLayoutPanel panButtons;
        private Button btnOk;
        private Button btnApply;
        private Button btnCancel;

        private TabPage tabGeneral;
        private GroupBox grpGeneralSettings;
        private CheckBox chkShowHwConfig;
        private CheckBox chkUseDefaultTable;
        private CheckBox chkLockFrequency;
        private CheckBox chkUseDac;
        private CheckBox chkAutoStart;
        private CheckBox chkForceSettings;
        private CheckBox chkAdcCorr;
        private CheckBox chkAdcFs;
        private CheckBox chkAdcDither;
        private CheckBox chkMuteRxNotSel;
        private CheckBox chkMuteOnTx;
        private CheckBox chkFreezeSpectrumOnMute;
        private CheckBox chkNewAdvPanel;
        private CheckBox chkDirTuningWheel;
        private CheckBox chkClickStepChange;
        private CheckBox chkVrxVolPanHighlighted;
        private CheckBox chkApplyVrxColorToStepLabel;
        private CheckBox chkApplyVrxColorToReceiverParams;
        private CheckBox chkApplyVrxColorToRdsText;
        private ComboBox comboFreqUnits;
        private ComboBox comboWindow;
        private ComboBox comboConfIdx;
        private Panel panFreqSampling;
        private ComboBox comboSampleRate;
        private RadioButton radioLockAll;
        private RadioButton radioLockOscill;
        private ComboBox comboArrowConfig;
        private Label lblUp;
        private Label lblDw;
        private Label lblLeft;
        private Label lblRight;
        private NumericUpDown numBar1Span;
        private NumericUpDown numBar1Step;
        private NumericUpDown numBar2Span;
        private NumericUpDown numBar2Step;
        private NumericUpDown numBar3Span;
        private CheckBox chk_stayTopPanel;
        private CheckBox chk_stayTopPanelDUO;
        private CheckBox chk_stayTopWinMemLog;
        private CheckBox chk_stayTopWinRdsDrm;
        private CheckBox chk_stayTopWinOther;
        private CheckBox checkLoadProfileStarttup;
        private CheckBox checkSaveProfileExit;
        private GroupBox grpSpurScan;
        private NumericUpDown numSpurFstart;
        private NumericUpDown numSpurFstop;
        private NumericUpDown numSpurThr;
        private NumericUpDown numSpurScanStep;
        private NumericUpDown numScanSpectrumNumber;
        private CheckBox chkStopSpur;

        private TabPage tabGraphics;
        private GroupBox grpSpectrumPlot;
        private NumericUpDown numRefLevel;
        private NumericUpDown numPointPerDiv;
        private NumericUpDown numDivNumber;
        private NumericUpDown numPlotAvg;
        private NumericUpDown numSmoothing;
        private NumericUpDown numDecayTime;
        private CheckBox chkFill;
        private CheckBox checkDisableAVG;
        private CheckBox chkPlotPersistance;
        private CheckBox chkFreqCursor;
        private CheckBox chkFullBw;
        private CheckBox chkDisplAliasFreq;
        private GroupBox grpWaterfall;
        private ComboBox comboWfallScale;
        private ComboBox comboDrawFilterWaterfallMode;
        private CheckBox checkBoxWaterfallAVG;
        private CheckBox chkAddStamps;
        private CheckBox chk_enHorizontalWaterfall;
        private GroupBox groupBox2;
        private NumericUpDown numAudioRefLevel;
        private NumericUpDown numAudioPointPerDiv;
        private NumericUpDown numAudioDivNumber;
        private NumericUpDown numAudioHzDiv;
        private CheckBox chkAudioFill;
        private GroupBox groupBox5;
        private NumericUpDown numIFRefLevel;
        private NumericUpDown numIFPointPerDiv;
        private NumericUpDown numIFDivNumber;
        private NumericUpDown numIFHzDiv;
        private NumericUpDown numPlotAvgIF;
        private NumericUpDown munDecayTimeIF;
        private CheckBox chkIFFill;
        private CheckBox checkDisableAVGIF;
        private CheckBox checkBoxWaterfallAVGIF;
        private CheckBox checkEnablePersistanceIF;
        private GroupBox groupBox23;
        private ComboBox comboSmeterRise;
        private ComboBox comboSmeterFall;
        private NumericUpDown numDelay;
        private Label lblVertRes;
        private ComboBox comboVertRes;
        private CheckBox chkEnableSpectrum;
        private CheckBox chkLockPos;

        private TabPage tabAudio;
        private GroupBox grpAudioOut;
        private CheckBox chkUseSoundCard;
        private ComboBox comboOutputDevice;
        private NumericUpDown numSoundCardBufferSize;
        private NumericUpDown numSoundCardRecBufferSize;
        private CheckBox chkAudioStreamingEnabled;
        private CheckBox chkAuxOut00;
        private CheckBox chkAuxOut01;
        private CheckBox chkAuxOut02;
        private CheckBox chkAuxOut03;
        private CheckBox chkAuxOut10;
        private CheckBox chkAuxOut11;
        private CheckBox chkAuxOut12;
        private CheckBox chkAuxOut13;
        private ComboBox comboAuxOut00;
        private ComboBox comboAuxOut01;
        private ComboBox comboAuxOut02;
        private ComboBox comboAuxOut03;
        private ComboBox comboAuxOut10;
        private ComboBox comboAuxOut11;
        private ComboBox comboAuxOut12;
        private ComboBox comboAuxOut13;
        private ComboBox comboAuxMode00;
        private ComboBox comboAuxMode01;
        private ComboBox comboAuxMode02;
        private ComboBox comboAuxMode03;
        private ComboBox comboAuxMode10;
        private ComboBox comboAuxMode11;
        private ComboBox comboAuxMode12;
        private ComboBox comboAuxMode13;
        private GroupBox grpVolumeSettings;
        private ComboBox comboVolPre;
        private ComboBox comboVolPre2;

        private TabPage tabDemod;
        private NumericUpDown numAgcFastAttack;
        private NumericUpDown numAgcFastDecay;
        private NumericUpDown numAgcMedAttack;
        private NumericUpDown numAgcMedDecay;
        private NumericUpDown numAgcSlowAttack;
        private NumericUpDown numAgcSlowDecay;
        private NumericUpDown numCwBfoFreq;
        private NumericUpDown numCwHsDeltaFreq;
        private NumericUpDown numRttyBfoFreq;
        private NumericUpDown numFilterStart;
        private NumericUpDown numFmAudioLP;
        private ComboBox comboDeEmph;

        private TabPage tabBwStep;
        private DataGridView grdBwPreset;
        private DataGridViewCheckBoxColumn colBwPresetEn;
        private DataGridViewTextBoxColumn colBwPresetValue;
        private DataGridView grdStepPreset;
        private DataGridViewCheckBoxColumn colStepPresetEn;
        private DataGridViewTextBoxColumn colStepPresetValue;
        private CheckBox chkUseDefStep;

        private TabPage tabPresets;
        private CheckBox chkShowPresetCh1Settings;
        private CheckBox chkShowPresetCh2Settings;
        private DataGridView grdPreset;
        private DataGridViewTextBoxColumn colPresetCh1LO;
        private DataGridViewTextBoxColumn colPresetCh1Tune;
        private DataGridViewTextBoxColumn colPresetCh1Mode;
        private DataGridViewTextBoxColumn colPresetCh1Bw;
        private DataGridViewTextBoxColumn colPresetCh2LO;
        private DataGridViewTextBoxColumn colPresetCh2Tune;
        private DataGridViewTextBoxColumn colPresetCh2Mode;
        private DataGridViewTextBoxColumn colPresetCh2Bw;
        private CheckBox chkPresetSaveLastFreq;
        private CheckBox chkPresetShowFreq;

        private TabPage tabConfig;
        private DataGridView gridConfig;
        private DataGridViewComboBoxColumn colConfigDemod;
        private DataGridViewCheckBoxColumn colAtt;
        private DataGridViewCheckBoxColumn colLP30MHz;

        private TabPage tabExtIO;
        private ComboBox comboExtIO;
        private Label lblExtHwPath;
        private GroupBox grpSpf08;
        private DataGridView grdSpf08;
        private DataGridViewComboBoxColumn colIdSpf08;
        private DataGridViewTextBoxColumn colStartFreqSpf08;
        private DataGridViewTextBoxColumn colStopFreqSpf08;
        private Button btnLoadPreselTableFromFile;
        private Button btnSavePreselTableToFile;
        private GroupBox grpSfe;
        private DataGridView grdSfe;
        private DataGridViewTextBoxColumn colStartFreqSfe;
        private DataGridViewTextBoxColumn colStopFreqSfe;
        private Button btnAddSfeRow;
        private Button btnRemSfeRow;
        private Button btnReorderSfeTable;
        private Button btnLoadSFETableFromFile;
        private Button btnSaveSFETableToFile;

        private TabPage tabCat;
        private GroupBox grpCAT;
        private ComboBox comboCatMode;
        private CheckBox chkCatCh1Rx1;
        private CheckBox chkCatCh1Rx2;
        private CheckBox chkCatCh1Rx3;
        private CheckBox chkCatCh1Rx4;
        private CheckBox chkCatCh2Rx1;
        private CheckBox chkCatCh2Rx2;
        private CheckBox chkCatCh2Rx3;
        private CheckBox chkCatCh2Rx4;
        private ComboBox comboCatPortCh1Rx1;
        private ComboBox comboCatPortCh1Rx2;
        private ComboBox comboCatPortCh1Rx3;
        private ComboBox comboCatPortCh1Rx4;
        private ComboBox comboCatPortCh2Rx1;
        private ComboBox comboCatPortCh2Rx2;
        private ComboBox comboCatPortCh2Rx3;
        private ComboBox comboCatPortCh2Rx4;
        private ComboBox comboBaudRateCh1Rx1;
        private ComboBox comboBaudRateCh1Rx2;
        private ComboBox comboBaudRateCh1Rx3;
        private ComboBox comboBaudRateCh1Rx4;
        private ComboBox comboBaudRateCh2Rx1;
        private ComboBox comboBaudRateCh2Rx2;
        private ComboBox comboBaudRateCh2Rx3;
        private ComboBox comboBaudRateCh2Rx4;
        private CheckBox chkInvertCatTxStatus;
        private CheckBox chkOmnirigState;
        private CheckBox chkOmnirigSplit;
        private CheckBox chkOmnirigAllRXs;
        private Label lblOmnirigWarning;
        private GroupBox grpSerial;
        private CheckBox chkEnable232;
        private ComboBox comboSerial;
        private ComboBox comboBaudRate2;
        private CheckBox checkN1MM;
        private TextBox textBoxIPN1MM;
        private CheckBox chkCwSkimmer;
        private ComboBox comboCwSkimmerRx;
        private ComboBox comboBoxCwSkimmerRxSync;
        private NumericUpDown numRemControlPollingTime;

        private TabPage tabTMate;
        private GroupBox grpTMate;
        private CheckBox chkTMate;
        private ComboBox comboTMateConfig;
        private GroupBox grpTMate2;
        private CheckBox chkTMate2;
        private CheckBox chkTmate2UseRxColor;
        private TrackBar barContrast;
        private TrackBar barColorR;
        private TrackBar barColorG;
        private TrackBar barColorB;
        private NumericUpDown numTmate2RefrTime;
        private ComboBox comboTmate2AccPresets;
        private NumericUpDown numTmate2StepVel1;
        private NumericUpDown numTmate2StepVel2;
        private NumericUpDown numTmate2StepVel3;
        private NumericUpDown numTmate2Thr1;
        private NumericUpDown numTmate2Thr2;
        private NumericUpDown numTmateEvalTime;
        private ComboBox comboTmate2TuneEnc;

        private TabPage tabServers;
        private GroupBox groupBoxTCP;
        private CheckBox chkEnableTcpServer;
        private NumericUpDown numTcpServerPort;
        private ComboBox comboIPAddress;
        private GroupBox groupBoxHTTP;
        private CheckBox chkEnableHTTPServer;
        private NumericUpDown numHTTPServerPort;
        private TextBox txtServerRootDir;
        private NumericUpDown numServerPort;

        private TabPage tabRecording;
        private TextBox txtDefaultRecDir;
        private TextBox txtDefaultFilename;
        private ComboBox comboRecMode;
        private NumericUpDown numMaxFilezize;
        private NumericUpDown numMaxRecFileCount;
        private Label lblSingleFileTime;
        private Label lblTotalFileTime;
        private CheckBox chkDisableLowDiskCheck;
        private Label lblRecExtIOThreadSpeed;
        private ComboBox cmbRecExtIOThreadSpeed;

        private TabPage tabMemories;
        private TextBox txtDefaultMemDir;
        private ComboBox comboSourceType;
        private TextBox txtEibiFilePath;
        private TextBox txtSkedsFilePath;
        private ComboBox comboStationInfoDisplayMode;
        private ComboBox comboAngle;
        private ComboBox comboLblDisplWin;
        private ComboBox comboDRM;
        private DataGridView gridMemFileList;
        private DataGridView gridStatList;

        private TabPage tabDxCluster;
        private ComboBox txtHost;
        private NumericUpDown numPort;
        private NumericUpDown numMaxLength;
        private ComboBox comboExpireTime;
        private ComboBox comboClusterUtcLocal;
        private CheckBox chkShowLogUTC;
        private CheckBox chkShowLogTimeout;

        private TabPage tabConverters;
        private GroupBox grpPanAdapter;
        private ComboBox comboBoxIF;
        private NumericUpDown numPanAdapterIFAM;
        private NumericUpDown numPanAdapterIFCW;
        private NumericUpDown numPanAdapterIFLSB;
        private NumericUpDown numPanAdapterIFUSB;
        private NumericUpDown numPanAdapterIFFM;
        private NumericUpDown numPanAdapterIFWFM;
        private NumericUpDown numPanadapterOffset;
        private CheckBox chkPanAdapterRevIF;
        private GroupBox grpDwConv;
        private CheckBox chkEnDwConv;
        private CheckBox chkDwConvSwapIQ;
        private Label lblDwConvFreq;
        private NumericUpDown numDwConvShift;
        private NumericUpDown numDwConvOffset;
        private Label lblPDCV1;
        private CheckBox chkEnTransv;
        private CheckBox chkTransvSwapIQ;
        private NumericUpDown numTransvShift;
        private ComboBox comboTransvSign;
        private NumericUpDown numTransvOffset;
        private GroupBox grpS3DownConv;
        private CheckBox chkEnS3DownConv;
        private TextBox txtBoxSnS3DownConv;
        private Label lblRoundingS3DownConv;
        private ComboBox cmbBxRndS3DownConv;
        private NumericUpDown numOffsetS3DownConv;

        private TabPage tabInfo;
        private TextBox txtBox_Info;
    }
}
