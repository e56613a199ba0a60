namespace MiraLin
{
    public partial class AuxForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuxForm));
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFtune = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.graphicModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotMaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotAVGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotCPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphicsSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displaySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoscaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultSacale0140ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bothSpectrumWaterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertSpectrumWaterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centerSpectrumWaterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showEqualizerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAdvancedMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboMode = new System.Windows.Forms.ComboBox();
            this.btnMk1 = new System.Windows.Forms.Button();
            this.btnMin = new System.Windows.Forms.Button();
            this.btnPanRight = new System.Windows.Forms.Button();
            this.btnPanLeft = new System.Windows.Forms.Button();
            this.pictBorderLeft = new System.Windows.Forms.PictureBox();
            this.btnResZoom = new System.Windows.Forms.Button();
            this.pictBorderRight = new System.Windows.Forms.PictureBox();
            this.pictR = new System.Windows.Forms.PictureBox();
            this.pictSeparatoreAlto = new System.Windows.Forms.PictureBox();
            this.pictBordoBasso = new System.Windows.Forms.PictureBox();
            this.pictBordoAlto = new System.Windows.Forms.PictureBox();
            this.panAltoDestra = new System.Windows.Forms.Panel();
            this.panBassoSinistra = new System.Windows.Forms.Panel();
            this.panAltoSinistra = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnMk2 = new System.Windows.Forms.Button();
            this.btnDeltaMk = new System.Windows.Forms.Button();
            this.btnTune = new System.Windows.Forms.Button();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblHiPass = new System.Windows.Forms.Label();
            this.lblLoPass = new System.Windows.Forms.Label();
            this.lblFlo = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblBW = new System.Windows.Forms.Label();
            this.btnRstFilter = new System.Windows.Forms.Button();
            this.btnZoomM = new System.Windows.Forms.Button();
            this.btnZoomP = new System.Windows.Forms.Button();
            this.btnResetZoom = new System.Windows.Forms.Button();
            this.btnFilterMan = new System.Windows.Forms.Button();
            this.panRx1Vol = new System.Windows.Forms.Panel();
            this.chkRx1Mute = new System.Windows.Forms.CheckBox();
            this.chkRx1Vol1R = new System.Windows.Forms.CheckBox();
            this.chkRx1Vol1L = new System.Windows.Forms.CheckBox();
            this.lblRx1Vol1 = new System.Windows.Forms.Label();
            this.barRx1Vol1 = new MB.Controls.ColorSlider();
            this.lblRx1Vol1Val = new System.Windows.Forms.Label();
            this.chkEcssH = new System.Windows.Forms.RadioButton();
            this.chkEcssD = new System.Windows.Forms.RadioButton();
            this.chkEcssL = new System.Windows.Forms.RadioButton();
            this.chkEcssWide = new System.Windows.Forms.RadioButton();
            this.chkEcssNarrow = new System.Windows.Forms.RadioButton();
            this.panECSS = new System.Windows.Forms.Panel();
            this.chkSymm = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictBordoBassoEqual = new System.Windows.Forms.PictureBox();
            this.timeRefreshImpostazioni = new System.Windows.Forms.Timer(this.components);
            this.boxHorizzontalFrmState = new System.Windows.Forms.GroupBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboSpectrum = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboNgraph = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboDivision = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.trackBar1 = new MB.Controls.ColorSlider();
            this.grpEqualizerForm = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnEqFlat = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chkEqualRx = new System.Windows.Forms.CheckBox();
            this.panEqCtrl = new System.Windows.Forms.Panel();
            this.lbl16kHz = new System.Windows.Forms.Label();
            this.lbl8kHz = new System.Windows.Forms.Label();
            this.lbl500Hz = new System.Windows.Forms.Label();
            this.lbl4kHz = new System.Windows.Forms.Label();
            this.lbl125Hz = new System.Windows.Forms.Label();
            this.lbl250Hz = new System.Windows.Forms.Label();
            this.lbl31Hz = new System.Windows.Forms.Label();
            this.lbl1kHz = new System.Windows.Forms.Label();
            this.lbl62Hz = new System.Windows.Forms.Label();
            this.lbl2kHz = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.sld16kHz = new MB.Controls.ColorSlider();
            this.sld8kHz = new MB.Controls.ColorSlider();
            this.sld4Kz = new MB.Controls.ColorSlider();
            this.sld31Hz = new MB.Controls.ColorSlider();
            this.sld500Hz = new MB.Controls.ColorSlider();
            this.sld2kHz = new MB.Controls.ColorSlider();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.sld250Hz = new MB.Controls.ColorSlider();
            this.label4 = new System.Windows.Forms.Label();
            this.sld1kHz = new MB.Controls.ColorSlider();
            this.label5 = new System.Windows.Forms.Label();
            this.sld62Hz = new MB.Controls.ColorSlider();
            this.sld125Hz = new MB.Controls.ColorSlider();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblFilter = new System.Windows.Forms.Label();
            this.lblEqOn = new System.Windows.Forms.Label();
            this.lblFilBW = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.plotter6 = new EVRIVEX_FastPlotterControl();
            this.plotter5 = new EVRIVEX_FastPlotterControl();
            this.plotter4 = new EVRIVEX_FastPlotterControl();
            this.evrivexRangeControl5 = new EvrivexRangeControl();
            this.evrivexRangeControl4 = new EvrivexRangeControl();
            this.evrivexRangeControl3 = new EvrivexRangeControl();
            this.evrivexRangeControl6 = new EvrivexRangeControl();
            this.evrivexRangeControl2 = new EvrivexRangeControl();
            this.plotter3 = new EVRIVEX_FastPlotterControl();
            this.plotter2 = new EVRIVEX_FastPlotterControl();
            this.evrivexRangeControl1 = new EvrivexRangeControl();
            this.evrivexWaterfall6 = new EVRIVEXWaterfall();
            this.evrivexWaterfall5 = new EVRIVEXWaterfall();
            this.evrivexWaterfall4 = new EVRIVEXWaterfall();
            this.evrivexWaterfall3 = new EVRIVEXWaterfall();
            this.evrivexWaterfall2 = new EVRIVEXWaterfall();
            this.evrivexWaterfall1 = new EVRIVEXWaterfall();
            this.plotter1 = new EVRIVEX_FastPlotterControl();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBorderLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBorderRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSeparatoreAlto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBordoBasso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBordoAlto)).BeginInit();
            this.panRx1Vol.SuspendLayout();
            this.panECSS.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBordoBassoEqual)).BeginInit();
            this.boxHorizzontalFrmState.SuspendLayout();
            this.grpEqualizerForm.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panEqCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblFileName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.ForeColor = System.Drawing.Color.White;
            this.lblFileName.Location = new System.Drawing.Point(15, 10);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(361, 18);
            this.lblFileName.TabIndex = 1181;
            this.lblFileName.Text = "File_name.waw";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFileName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblFileName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.lblFileName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblFtune
            // 
            this.lblFtune.AutoSize = true;
            this.lblFtune.BackColor = System.Drawing.Color.Transparent;
            this.lblFtune.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFtune.ForeColor = System.Drawing.Color.White;
            this.lblFtune.Location = new System.Drawing.Point(15, 52);
            this.lblFtune.Name = "lblFtune";
            this.lblFtune.Size = new System.Drawing.Size(106, 14);
            this.lblFtune.TabIndex = 1188;
            this.lblFtune.Text = "Tune 10.936.000kHz";
            this.lblFtune.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblFtune.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.lblFtune.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphicModeToolStripMenuItem,
            this.graphicsSettingsToolStripMenuItem,
            this.bothSpectrumWaterfallToolStripMenuItem,
            this.showEqualizerToolStripMenuItem,
            this.showAdvancedMeasurementToolStripMenuItem,
            this.toolStripSeparator1,
            this.closeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(244, 142);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // graphicModeToolStripMenuItem
            // 
            this.graphicModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.waterfallToolStripMenuItem,
            this.plotMaxToolStripMenuItem,
            this.plotAVGToolStripMenuItem,
            this.plotCPToolStripMenuItem});
            this.graphicModeToolStripMenuItem.Name = "graphicModeToolStripMenuItem";
            this.graphicModeToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.graphicModeToolStripMenuItem.Text = "Graphic Mode";
            // 
            // waterfallToolStripMenuItem
            // 
            this.waterfallToolStripMenuItem.Name = "waterfallToolStripMenuItem";
            this.waterfallToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.waterfallToolStripMenuItem.Text = "Waterfall";
            this.waterfallToolStripMenuItem.Click += new System.EventHandler(this.waterfallToolStripMenuItem_Click);
            // 
            // plotMaxToolStripMenuItem
            // 
            this.plotMaxToolStripMenuItem.Name = "plotMaxToolStripMenuItem";
            this.plotMaxToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.plotMaxToolStripMenuItem.Text = "Plot Max";
            this.plotMaxToolStripMenuItem.Click += new System.EventHandler(this.plotMaxToolStripMenuItem_Click);
            // 
            // plotAVGToolStripMenuItem
            // 
            this.plotAVGToolStripMenuItem.Name = "plotAVGToolStripMenuItem";
            this.plotAVGToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.plotAVGToolStripMenuItem.Text = "Plot AVG";
            this.plotAVGToolStripMenuItem.Click += new System.EventHandler(this.plotAVGToolStripMenuItem_Click);
            // 
            // plotCPToolStripMenuItem
            // 
            this.plotCPToolStripMenuItem.Name = "plotCPToolStripMenuItem";
            this.plotCPToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.plotCPToolStripMenuItem.Text = "Plot ChPower";
            this.plotCPToolStripMenuItem.Click += new System.EventHandler(this.plotCPToolStripMenuItem_Click);
            // 
            // graphicsSettingsToolStripMenuItem
            // 
            this.graphicsSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displaySettingsToolStripMenuItem,
            this.colorSettingsToolStripMenuItem,
            this.autoscaleToolStripMenuItem,
            this.defaultSacale0140ToolStripMenuItem});
            this.graphicsSettingsToolStripMenuItem.Name = "graphicsSettingsToolStripMenuItem";
            this.graphicsSettingsToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.graphicsSettingsToolStripMenuItem.Text = "Graphics Settings";
            // 
            // displaySettingsToolStripMenuItem
            // 
            this.displaySettingsToolStripMenuItem.Name = "displaySettingsToolStripMenuItem";
            this.displaySettingsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.displaySettingsToolStripMenuItem.Text = "Display Settings";
            this.displaySettingsToolStripMenuItem.Click += new System.EventHandler(this.displaySettingsToolStripMenuItem_Click);
            // 
            // colorSettingsToolStripMenuItem
            // 
            this.colorSettingsToolStripMenuItem.Name = "colorSettingsToolStripMenuItem";
            this.colorSettingsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.colorSettingsToolStripMenuItem.Text = "Color Settings";
            this.colorSettingsToolStripMenuItem.Click += new System.EventHandler(this.colorSettingsToolStripMenuItem_Click);
            // 
            // autoscaleToolStripMenuItem
            // 
            this.autoscaleToolStripMenuItem.Name = "autoscaleToolStripMenuItem";
            this.autoscaleToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.autoscaleToolStripMenuItem.Text = "Autoscale";
            this.autoscaleToolStripMenuItem.Click += new System.EventHandler(this.autoscaleToolStripMenuItem_Click);
            // 
            // defaultSacale0140ToolStripMenuItem
            // 
            this.defaultSacale0140ToolStripMenuItem.Name = "defaultSacale0140ToolStripMenuItem";
            this.defaultSacale0140ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.defaultSacale0140ToolStripMenuItem.Text = "Default Sacale (0, -140)";
            this.defaultSacale0140ToolStripMenuItem.Click += new System.EventHandler(this.defaultSacale0140ToolStripMenuItem_Click);
            // 
            // bothSpectrumWaterfallToolStripMenuItem
            // 
            this.bothSpectrumWaterfallToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.invertSpectrumWaterfallToolStripMenuItem,
            this.centerSpectrumWaterfallToolStripMenuItem});
            this.bothSpectrumWaterfallToolStripMenuItem.Name = "bothSpectrumWaterfallToolStripMenuItem";
            this.bothSpectrumWaterfallToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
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
            // showEqualizerToolStripMenuItem
            // 
            this.showEqualizerToolStripMenuItem.Name = "showEqualizerToolStripMenuItem";
            this.showEqualizerToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.showEqualizerToolStripMenuItem.Text = "Show Equalizer";
            this.showEqualizerToolStripMenuItem.Click += new System.EventHandler(this.showEqualizerToolStripMenuItem_Click);
            // 
            // showAdvancedMeasurementToolStripMenuItem
            // 
            this.showAdvancedMeasurementToolStripMenuItem.Name = "showAdvancedMeasurementToolStripMenuItem";
            this.showAdvancedMeasurementToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.showAdvancedMeasurementToolStripMenuItem.Text = "Marker Advanced Measurement";
            this.showAdvancedMeasurementToolStripMenuItem.Click += new System.EventHandler(this.showAdvancedMeasurementToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(240, 6);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.closeToolStripMenuItem.Text = "Close Menu";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // comboMode
            // 
            this.comboMode.BackColor = System.Drawing.Color.Black;
            this.comboMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboMode.ForeColor = System.Drawing.Color.White;
            this.comboMode.FormattingEnabled = true;
            this.comboMode.Items.AddRange(new object[] {
            "Before Demod Filter",
            "After Demod Filter",
            "WB FM Multiplex"});
            this.comboMode.Location = new System.Drawing.Point(14, 34);
            this.comboMode.Name = "comboMode";
            this.comboMode.Size = new System.Drawing.Size(119, 21);
            this.comboMode.TabIndex = 1201;
            this.comboMode.Text = "Before Demod Filter";
            this.comboMode.SelectedIndexChanged += new System.EventHandler(this.comboMode_SelectedIndexChanged);
            // 
            // btnMk1
            // 
            this.btnMk1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMk1.BackColor = System.Drawing.Color.Transparent;
            this.btnMk1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMk1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMk1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMk1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMk1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMk1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMk1.ForeColor = System.Drawing.Color.Black;
            this.btnMk1.Location = new System.Drawing.Point(319, 9);
            this.btnMk1.Name = "btnMk1";
            this.btnMk1.Size = new System.Drawing.Size(38, 20);
            this.btnMk1.TabIndex = 1205;
            this.btnMk1.UseVisualStyleBackColor = false;
            this.btnMk1.Click += new System.EventHandler(this.btnMk1_Click);
            // 
            // btnMin
            // 
            this.btnMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMin.BackgroundImage")));
            this.btnMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMin.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMin.ForeColor = System.Drawing.Color.Silver;
            this.btnMin.Location = new System.Drawing.Point(445, 9);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(25, 25);
            this.btnMin.TabIndex = 1204;
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnPanRight
            // 
            this.btnPanRight.BackColor = System.Drawing.Color.Transparent;
            this.btnPanRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPanRight.BackgroundImage")));
            this.btnPanRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPanRight.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPanRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPanRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPanRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPanRight.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPanRight.ForeColor = System.Drawing.Color.Transparent;
            this.btnPanRight.Location = new System.Drawing.Point(552, 218);
            this.btnPanRight.Name = "btnPanRight";
            this.btnPanRight.Size = new System.Drawing.Size(16, 16);
            this.btnPanRight.TabIndex = 1203;
            this.btnPanRight.UseVisualStyleBackColor = false;
            this.btnPanRight.Visible = false;
            this.btnPanRight.Click += new System.EventHandler(this.btnPanRight_Click);
            // 
            // btnPanLeft
            // 
            this.btnPanLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnPanLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPanLeft.BackgroundImage")));
            this.btnPanLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPanLeft.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPanLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPanLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPanLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPanLeft.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPanLeft.ForeColor = System.Drawing.Color.Transparent;
            this.btnPanLeft.Location = new System.Drawing.Point(16, 217);
            this.btnPanLeft.Name = "btnPanLeft";
            this.btnPanLeft.Size = new System.Drawing.Size(16, 16);
            this.btnPanLeft.TabIndex = 1202;
            this.btnPanLeft.UseVisualStyleBackColor = false;
            this.btnPanLeft.Visible = false;
            this.btnPanLeft.Click += new System.EventHandler(this.btnPanLeft_Click);
            // 
            // pictBorderLeft
            // 
            this.pictBorderLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBorderLeft.BackgroundImage")));
            this.pictBorderLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictBorderLeft.Location = new System.Drawing.Point(0, 127);
            this.pictBorderLeft.Name = "pictBorderLeft";
            this.pictBorderLeft.Size = new System.Drawing.Size(9, 143);
            this.pictBorderLeft.TabIndex = 1199;
            this.pictBorderLeft.TabStop = false;
            this.pictBorderLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.pictBorderLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictBorderLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // btnResZoom
            // 
            this.btnResZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResZoom.BackColor = System.Drawing.Color.Transparent;
            this.btnResZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnResZoom.BackgroundImage")));
            this.btnResZoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnResZoom.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnResZoom.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnResZoom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnResZoom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnResZoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResZoom.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResZoom.ForeColor = System.Drawing.Color.Silver;
            this.btnResZoom.Location = new System.Drawing.Point(331, 11);
            this.btnResZoom.Name = "btnResZoom";
            this.btnResZoom.Size = new System.Drawing.Size(23, 23);
            this.btnResZoom.TabIndex = 1200;
            this.btnResZoom.UseVisualStyleBackColor = false;
            this.btnResZoom.Visible = false;
            this.btnResZoom.Click += new System.EventHandler(this.btnResetZoom_Click);
            // 
            // pictBorderRight
            // 
            this.pictBorderRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictBorderRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBorderRight.BackgroundImage")));
            this.pictBorderRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictBorderRight.Location = new System.Drawing.Point(500, 127);
            this.pictBorderRight.Name = "pictBorderRight";
            this.pictBorderRight.Size = new System.Drawing.Size(9, 286);
            this.pictBorderRight.TabIndex = 1198;
            this.pictBorderRight.TabStop = false;
            this.pictBorderRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.pictBorderRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictBorderRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // pictR
            // 
            this.pictR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictR.BackgroundImage = global::MiraLin.Properties.Resources.sfondoPictR;
            this.pictR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictR.Location = new System.Drawing.Point(500, 391);
            this.pictR.Name = "pictR";
            this.pictR.Size = new System.Drawing.Size(10, 97);
            this.pictR.TabIndex = 1197;
            this.pictR.TabStop = false;
            this.pictR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.pictR.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // pictSeparatoreAlto
            // 
            this.pictSeparatoreAlto.BackgroundImage = global::MiraLin.Properties.Resources.sfondoSeparatoreAlto;
            this.pictSeparatoreAlto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictSeparatoreAlto.Location = new System.Drawing.Point(9, 58);
            this.pictSeparatoreAlto.Name = "pictSeparatoreAlto";
            this.pictSeparatoreAlto.Size = new System.Drawing.Size(694, 5);
            this.pictSeparatoreAlto.TabIndex = 1196;
            this.pictSeparatoreAlto.TabStop = false;
            this.pictSeparatoreAlto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.pictSeparatoreAlto.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictSeparatoreAlto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // pictBordoBasso
            // 
            this.pictBordoBasso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictBordoBasso.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBordoBasso.BackgroundImage")));
            this.pictBordoBasso.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictBordoBasso.Location = new System.Drawing.Point(8, 379);
            this.pictBordoBasso.Name = "pictBordoBasso";
            this.pictBordoBasso.Size = new System.Drawing.Size(578, 5);
            this.pictBordoBasso.TabIndex = 1195;
            this.pictBordoBasso.TabStop = false;
            this.pictBordoBasso.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.pictBordoBasso.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictBordoBasso.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // pictBordoAlto
            // 
            this.pictBordoAlto.BackgroundImage = global::MiraLin.Properties.Resources.sfondoBordoAlto;
            this.pictBordoAlto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictBordoAlto.Location = new System.Drawing.Point(8, 0);
            this.pictBordoAlto.Name = "pictBordoAlto";
            this.pictBordoAlto.Size = new System.Drawing.Size(586, 9);
            this.pictBordoAlto.TabIndex = 1194;
            this.pictBordoAlto.TabStop = false;
            this.pictBordoAlto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.pictBordoAlto.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictBordoAlto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panAltoDestra
            // 
            this.panAltoDestra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panAltoDestra.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panAltoDestra.BackgroundImage")));
            this.panAltoDestra.Location = new System.Drawing.Point(500, 0);
            this.panAltoDestra.Name = "panAltoDestra";
            this.panAltoDestra.Size = new System.Drawing.Size(9, 127);
            this.panAltoDestra.TabIndex = 1192;
            this.panAltoDestra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panAltoDestra.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.panAltoDestra.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panBassoSinistra
            // 
            this.panBassoSinistra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panBassoSinistra.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panBassoSinistra.BackgroundImage")));
            this.panBassoSinistra.Location = new System.Drawing.Point(0, 377);
            this.panBassoSinistra.Name = "panBassoSinistra";
            this.panBassoSinistra.Size = new System.Drawing.Size(9, 127);
            this.panBassoSinistra.TabIndex = 1192;
            this.panBassoSinistra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panBassoSinistra.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.panBassoSinistra.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panAltoSinistra
            // 
            this.panAltoSinistra.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panAltoSinistra.BackgroundImage")));
            this.panAltoSinistra.Location = new System.Drawing.Point(0, 0);
            this.panAltoSinistra.Name = "panAltoSinistra";
            this.panAltoSinistra.Size = new System.Drawing.Size(9, 127);
            this.panAltoSinistra.TabIndex = 1191;
            this.panAltoSinistra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panAltoSinistra.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.panAltoSinistra.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Silver;
            this.btnClose.Location = new System.Drawing.Point(471, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 1190;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMk2
            // 
            this.btnMk2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMk2.BackColor = System.Drawing.Color.Transparent;
            this.btnMk2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMk2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMk2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMk2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMk2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMk2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMk2.ForeColor = System.Drawing.Color.Black;
            this.btnMk2.Location = new System.Drawing.Point(360, 9);
            this.btnMk2.Name = "btnMk2";
            this.btnMk2.Size = new System.Drawing.Size(38, 20);
            this.btnMk2.TabIndex = 1208;
            this.btnMk2.UseVisualStyleBackColor = false;
            this.btnMk2.Click += new System.EventHandler(this.btnMk2_Click);
            // 
            // btnDeltaMk
            // 
            this.btnDeltaMk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeltaMk.BackColor = System.Drawing.Color.Transparent;
            this.btnDeltaMk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeltaMk.BackgroundImage")));
            this.btnDeltaMk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeltaMk.Enabled = false;
            this.btnDeltaMk.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDeltaMk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeltaMk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeltaMk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeltaMk.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeltaMk.ForeColor = System.Drawing.Color.Black;
            this.btnDeltaMk.Location = new System.Drawing.Point(401, 9);
            this.btnDeltaMk.Name = "btnDeltaMk";
            this.btnDeltaMk.Size = new System.Drawing.Size(38, 20);
            this.btnDeltaMk.TabIndex = 1209;
            this.btnDeltaMk.UseVisualStyleBackColor = false;
            this.btnDeltaMk.Click += new System.EventHandler(this.btnDeltaMk_Click);
            // 
            // btnTune
            // 
            this.btnTune.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTune.BackColor = System.Drawing.Color.Transparent;
            this.btnTune.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTune.BackgroundImage")));
            this.btnTune.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTune.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTune.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTune.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTune.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTune.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTune.ForeColor = System.Drawing.Color.Black;
            this.btnTune.Location = new System.Drawing.Point(275, 9);
            this.btnTune.Name = "btnTune";
            this.btnTune.Size = new System.Drawing.Size(38, 20);
            this.btnTune.TabIndex = 1210;
            this.toolTip1.SetToolTip(this.btnTune, "Allows to tune with the mouse (click and drag).");
            this.btnTune.UseVisualStyleBackColor = false;
            this.btnTune.Click += new System.EventHandler(this.btnTune_Click);
            // 
            // lblTip
            // 
            this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTip.AutoSize = true;
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTip.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTip.Location = new System.Drawing.Point(196, 352);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(165, 14);
            this.lblTip.TabIndex = 1211;
            this.lblTip.Text = "Zoom : SHIFT+Left-click & Drag";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTip.UseMnemonic = false;
            // 
            // lblHiPass
            // 
            this.lblHiPass.AutoSize = true;
            this.lblHiPass.BackColor = System.Drawing.Color.Transparent;
            this.lblHiPass.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHiPass.ForeColor = System.Drawing.Color.Lime;
            this.lblHiPass.Location = new System.Drawing.Point(60, 36);
            this.lblHiPass.Name = "lblHiPass";
            this.lblHiPass.Size = new System.Drawing.Size(35, 14);
            this.lblHiPass.TabIndex = 1212;
            this.lblHiPass.Text = "label1";
            this.lblHiPass.Visible = false;
            // 
            // lblLoPass
            // 
            this.lblLoPass.AutoSize = true;
            this.lblLoPass.BackColor = System.Drawing.Color.Transparent;
            this.lblLoPass.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoPass.ForeColor = System.Drawing.Color.Lime;
            this.lblLoPass.Location = new System.Drawing.Point(238, 36);
            this.lblLoPass.Name = "lblLoPass";
            this.lblLoPass.Size = new System.Drawing.Size(35, 14);
            this.lblLoPass.TabIndex = 1213;
            this.lblLoPass.Text = "label1";
            this.lblLoPass.Visible = false;
            // 
            // lblFlo
            // 
            this.lblFlo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlo.AutoSize = true;
            this.lblFlo.BackColor = System.Drawing.Color.Transparent;
            this.lblFlo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlo.ForeColor = System.Drawing.Color.White;
            this.lblFlo.Location = new System.Drawing.Point(344, 52);
            this.lblFlo.Name = "lblFlo";
            this.lblFlo.Size = new System.Drawing.Size(97, 14);
            this.lblFlo.TabIndex = 1214;
            this.lblFlo.Text = "LO 400.065.000Hz";
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.AutoSize = true;
            this.lblMode.BackColor = System.Drawing.Color.Transparent;
            this.lblMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.White;
            this.lblMode.Location = new System.Drawing.Point(187, 52);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(54, 14);
            this.lblMode.TabIndex = 1215;
            this.lblMode.Text = "SYNC AM";
            // 
            // lblBW
            // 
            this.lblBW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBW.AutoSize = true;
            this.lblBW.BackColor = System.Drawing.Color.Transparent;
            this.lblBW.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBW.ForeColor = System.Drawing.Color.White;
            this.lblBW.Location = new System.Drawing.Point(252, 52);
            this.lblBW.Name = "lblBW";
            this.lblBW.Size = new System.Drawing.Size(79, 14);
            this.lblBW.TabIndex = 1216;
            this.lblBW.Text = "BW 100.000Hz";
            // 
            // btnRstFilter
            // 
            this.btnRstFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRstFilter.BackColor = System.Drawing.Color.Transparent;
            this.btnRstFilter.BackgroundImage = global::MiraLin.Resource1.btnFilterRstIdle;
            this.btnRstFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRstFilter.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRstFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRstFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRstFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRstFilter.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRstFilter.ForeColor = System.Drawing.Color.Black;
            this.btnRstFilter.Location = new System.Drawing.Point(401, 10);
            this.btnRstFilter.Name = "btnRstFilter";
            this.btnRstFilter.Size = new System.Drawing.Size(38, 20);
            this.btnRstFilter.TabIndex = 1217;
            this.toolTip1.SetToolTip(this.btnRstFilter, "Audio filter equal BW filter.");
            this.btnRstFilter.UseVisualStyleBackColor = false;
            this.btnRstFilter.EnabledChanged += new System.EventHandler(this.btnRstFilter_EnabledChanged);
            this.btnRstFilter.Click += new System.EventHandler(this.btnRstFilter_Click);
            this.btnRstFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRstFilter_MouseDown);
            this.btnRstFilter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRstFilter_MouseUp);
            // 
            // btnZoomM
            // 
            this.btnZoomM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomM.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZoomM.BackgroundImage")));
            this.btnZoomM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZoomM.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnZoomM.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnZoomM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnZoomM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoomM.ForeColor = System.Drawing.Color.Black;
            this.btnZoomM.Location = new System.Drawing.Point(197, 11);
            this.btnZoomM.Name = "btnZoomM";
            this.btnZoomM.Size = new System.Drawing.Size(23, 23);
            this.btnZoomM.TabIndex = 1220;
            this.btnZoomM.UseVisualStyleBackColor = false;
            this.btnZoomM.Click += new System.EventHandler(this.btnZoomM_Click);
            // 
            // btnZoomP
            // 
            this.btnZoomP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomP.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZoomP.BackgroundImage")));
            this.btnZoomP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZoomP.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnZoomP.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnZoomP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnZoomP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoomP.ForeColor = System.Drawing.Color.Black;
            this.btnZoomP.Location = new System.Drawing.Point(220, 11);
            this.btnZoomP.Name = "btnZoomP";
            this.btnZoomP.Size = new System.Drawing.Size(23, 23);
            this.btnZoomP.TabIndex = 1219;
            this.btnZoomP.UseVisualStyleBackColor = false;
            this.btnZoomP.Click += new System.EventHandler(this.btnZoomP_Click);
            // 
            // btnResetZoom
            // 
            this.btnResetZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetZoom.BackColor = System.Drawing.Color.Transparent;
            this.btnResetZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnResetZoom.BackgroundImage")));
            this.btnResetZoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnResetZoom.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnResetZoom.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnResetZoom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnResetZoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetZoom.ForeColor = System.Drawing.Color.Black;
            this.btnResetZoom.Location = new System.Drawing.Point(246, 11);
            this.btnResetZoom.Name = "btnResetZoom";
            this.btnResetZoom.Size = new System.Drawing.Size(23, 23);
            this.btnResetZoom.TabIndex = 1221;
            this.btnResetZoom.UseVisualStyleBackColor = false;
            this.btnResetZoom.Visible = false;
            this.btnResetZoom.Click += new System.EventHandler(this.btnResetZoom_Click);
            // 
            // btnFilterMan
            // 
            this.btnFilterMan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilterMan.BackColor = System.Drawing.Color.Transparent;
            this.btnFilterMan.BackgroundImage = global::MiraLin.Resource1.btnFilterManOff;
            this.btnFilterMan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFilterMan.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnFilterMan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFilterMan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFilterMan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilterMan.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFilterMan.ForeColor = System.Drawing.Color.Black;
            this.btnFilterMan.Location = new System.Drawing.Point(360, 10);
            this.btnFilterMan.Name = "btnFilterMan";
            this.btnFilterMan.Size = new System.Drawing.Size(38, 20);
            this.btnFilterMan.TabIndex = 1223;
            this.toolTip1.SetToolTip(this.btnFilterMan, "Unanchor audio filter from BW filter.");
            this.btnFilterMan.UseVisualStyleBackColor = false;
            this.btnFilterMan.EnabledChanged += new System.EventHandler(this.btnFilterMan_EnabledChanged);
            this.btnFilterMan.Click += new System.EventHandler(this.btnFilterMan_Click);
            // 
            // panRx1Vol
            // 
            this.panRx1Vol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panRx1Vol.Controls.Add(this.chkRx1Mute);
            this.panRx1Vol.Controls.Add(this.chkRx1Vol1R);
            this.panRx1Vol.Controls.Add(this.chkRx1Vol1L);
            this.panRx1Vol.Controls.Add(this.lblRx1Vol1);
            this.panRx1Vol.Controls.Add(this.barRx1Vol1);
            this.panRx1Vol.Controls.Add(this.lblRx1Vol1Val);
            this.panRx1Vol.Location = new System.Drawing.Point(298, 33);
            this.panRx1Vol.Name = "panRx1Vol";
            this.panRx1Vol.Size = new System.Drawing.Size(196, 21);
            this.panRx1Vol.TabIndex = 1224;
            // 
            // chkRx1Mute
            // 
            this.chkRx1Mute.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx1Mute.BackColor = System.Drawing.Color.Transparent;
            this.chkRx1Mute.BackgroundImage = global::MiraLin.Properties.Resources.MiniSpeaker;
            this.chkRx1Mute.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.chkRx1Mute.FlatAppearance.BorderSize = 0;
            this.chkRx1Mute.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Mute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Mute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Mute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx1Mute.Location = new System.Drawing.Point(2, 1);
            this.chkRx1Mute.Name = "chkRx1Mute";
            this.chkRx1Mute.Size = new System.Drawing.Size(19, 19);
            this.chkRx1Mute.TabIndex = 1218;
            this.chkRx1Mute.UseVisualStyleBackColor = false;
            this.chkRx1Mute.CheckedChanged += new System.EventHandler(this.chkRx1Mute_CheckedChanged);
            // 
            // chkRx1Vol1R
            // 
            this.chkRx1Vol1R.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx1Vol1R.BackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1R.BackgroundImage = global::MiraLin.Properties.Resources.btnRightDis;
            this.chkRx1Vol1R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx1Vol1R.Enabled = false;
            this.chkRx1Vol1R.FlatAppearance.BorderSize = 0;
            this.chkRx1Vol1R.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1R.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1R.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx1Vol1R.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx1Vol1R.ForeColor = System.Drawing.Color.Silver;
            this.chkRx1Vol1R.Location = new System.Drawing.Point(177, 3);
            this.chkRx1Vol1R.Name = "chkRx1Vol1R";
            this.chkRx1Vol1R.Size = new System.Drawing.Size(14, 13);
            this.chkRx1Vol1R.TabIndex = 1217;
            this.chkRx1Vol1R.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx1Vol1R.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx1Vol1R.UseVisualStyleBackColor = false;
            this.chkRx1Vol1R.CheckedChanged += new System.EventHandler(this.chkRx1Vol1R_CheckedChanged);
            this.chkRx1Vol1R.EnabledChanged += new System.EventHandler(this.chkRx1Vol1R_EnabledChanged);
            // 
            // chkRx1Vol1L
            // 
            this.chkRx1Vol1L.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRx1Vol1L.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx1Vol1L.BackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1L.BackgroundImage = global::MiraLin.Properties.Resources.btnLeftDis;
            this.chkRx1Vol1L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx1Vol1L.Enabled = false;
            this.chkRx1Vol1L.FlatAppearance.BorderSize = 0;
            this.chkRx1Vol1L.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx1Vol1L.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx1Vol1L.ForeColor = System.Drawing.Color.Silver;
            this.chkRx1Vol1L.Location = new System.Drawing.Point(154, 3);
            this.chkRx1Vol1L.Name = "chkRx1Vol1L";
            this.chkRx1Vol1L.Size = new System.Drawing.Size(14, 13);
            this.chkRx1Vol1L.TabIndex = 1216;
            this.chkRx1Vol1L.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx1Vol1L.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx1Vol1L.UseVisualStyleBackColor = false;
            this.chkRx1Vol1L.CheckedChanged += new System.EventHandler(this.chkRx1Vol1L_CheckedChanged);
            this.chkRx1Vol1L.EnabledChanged += new System.EventHandler(this.chkRx1Vol1L_EnabledChanged);
            // 
            // lblRx1Vol1
            // 
            this.lblRx1Vol1.AutoSize = true;
            this.lblRx1Vol1.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Vol1.Enabled = false;
            this.lblRx1Vol1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1Vol1.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Vol1.Location = new System.Drawing.Point(25, 4);
            this.lblRx1Vol1.Name = "lblRx1Vol1";
            this.lblRx1Vol1.Size = new System.Drawing.Size(33, 14);
            this.lblRx1Vol1.TabIndex = 1201;
            this.lblRx1Vol1.Text = "Vol 1";
            // 
            // barRx1Vol1
            // 
            this.barRx1Vol1.BackColor = System.Drawing.Color.Transparent;
            this.barRx1Vol1.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx1Vol1.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx1Vol1.BarPenColor = System.Drawing.Color.Black;
            this.barRx1Vol1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Vol1.Enabled = false;
            this.barRx1Vol1.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx1Vol1.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx1Vol1.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx1Vol1.LargeChange = ((uint)(5u));
            this.barRx1Vol1.Location = new System.Drawing.Point(61, 3);
            this.barRx1Vol1.MouseWheelBarPartitions = 50;
            this.barRx1Vol1.Name = "barRx1Vol1";
            this.barRx1Vol1.Size = new System.Drawing.Size(56, 12);
            this.barRx1Vol1.SmallChange = ((uint)(2u));
            this.barRx1Vol1.TabIndex = 1200;
            this.barRx1Vol1.Text = "barRx1Vol1";
            this.barRx1Vol1.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Vol1.ThumbSize = 8;
            this.barRx1Vol1.Value = 100;
            this.barRx1Vol1.ValueChanged += new System.EventHandler(this.barRx1Vol1_ValueChanged);
            // 
            // lblRx1Vol1Val
            // 
            this.lblRx1Vol1Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Vol1Val.Enabled = false;
            this.lblRx1Vol1Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1Vol1Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Vol1Val.Location = new System.Drawing.Point(121, 2);
            this.lblRx1Vol1Val.Name = "lblRx1Vol1Val";
            this.lblRx1Vol1Val.Size = new System.Drawing.Size(35, 14);
            this.lblRx1Vol1Val.TabIndex = 1204;
            this.lblRx1Vol1Val.Text = "100%";
            this.lblRx1Vol1Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkEcssH
            // 
            this.chkEcssH.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEcssH.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEcssH.BackgroundImage")));
            this.chkEcssH.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkEcssH.FlatAppearance.BorderSize = 0;
            this.chkEcssH.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkEcssH.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkEcssH.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkEcssH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEcssH.Location = new System.Drawing.Point(39, 4);
            this.chkEcssH.Name = "chkEcssH";
            this.chkEcssH.Size = new System.Drawing.Size(14, 13);
            this.chkEcssH.TabIndex = 1218;
            this.chkEcssH.UseVisualStyleBackColor = true;
            this.chkEcssH.CheckedChanged += new System.EventHandler(this.chkEcssH_CheckedChanged);
            // 
            // chkEcssD
            // 
            this.chkEcssD.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEcssD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEcssD.BackgroundImage")));
            this.chkEcssD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkEcssD.FlatAppearance.BorderSize = 0;
            this.chkEcssD.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkEcssD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkEcssD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkEcssD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEcssD.Location = new System.Drawing.Point(22, 4);
            this.chkEcssD.Name = "chkEcssD";
            this.chkEcssD.Size = new System.Drawing.Size(14, 13);
            this.chkEcssD.TabIndex = 1219;
            this.chkEcssD.UseVisualStyleBackColor = true;
            this.chkEcssD.CheckedChanged += new System.EventHandler(this.chkEcssD_CheckedChanged);
            // 
            // chkEcssL
            // 
            this.chkEcssL.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEcssL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEcssL.BackgroundImage")));
            this.chkEcssL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkEcssL.Checked = true;
            this.chkEcssL.FlatAppearance.BorderSize = 0;
            this.chkEcssL.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkEcssL.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkEcssL.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkEcssL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEcssL.Location = new System.Drawing.Point(5, 4);
            this.chkEcssL.Name = "chkEcssL";
            this.chkEcssL.Size = new System.Drawing.Size(14, 13);
            this.chkEcssL.TabIndex = 0;
            this.chkEcssL.TabStop = true;
            this.chkEcssL.UseVisualStyleBackColor = true;
            this.chkEcssL.CheckedChanged += new System.EventHandler(this.chkEcssL_CheckedChanged);
            // 
            // chkEcssWide
            // 
            this.chkEcssWide.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEcssWide.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEcssWide.BackgroundImage")));
            this.chkEcssWide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkEcssWide.FlatAppearance.BorderSize = 0;
            this.chkEcssWide.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkEcssWide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkEcssWide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkEcssWide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEcssWide.Location = new System.Drawing.Point(3, 4);
            this.chkEcssWide.Name = "chkEcssWide";
            this.chkEcssWide.Size = new System.Drawing.Size(14, 13);
            this.chkEcssWide.TabIndex = 1219;
            this.chkEcssWide.UseVisualStyleBackColor = true;
            this.chkEcssWide.CheckedChanged += new System.EventHandler(this.chkEcssWide_CheckedChanged);
            // 
            // chkEcssNarrow
            // 
            this.chkEcssNarrow.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEcssNarrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEcssNarrow.BackgroundImage")));
            this.chkEcssNarrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkEcssNarrow.Checked = true;
            this.chkEcssNarrow.FlatAppearance.BorderSize = 0;
            this.chkEcssNarrow.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkEcssNarrow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkEcssNarrow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkEcssNarrow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEcssNarrow.Location = new System.Drawing.Point(23, 4);
            this.chkEcssNarrow.Name = "chkEcssNarrow";
            this.chkEcssNarrow.Size = new System.Drawing.Size(14, 13);
            this.chkEcssNarrow.TabIndex = 0;
            this.chkEcssNarrow.TabStop = true;
            this.chkEcssNarrow.UseVisualStyleBackColor = true;
            this.chkEcssNarrow.CheckedChanged += new System.EventHandler(this.chkEcssNarrow_CheckedChanged);
            // 
            // panECSS
            // 
            this.panECSS.Controls.Add(this.chkSymm);
            this.panECSS.Controls.Add(this.panel1);
            this.panECSS.Controls.Add(this.chkEcssL);
            this.panECSS.Controls.Add(this.chkEcssD);
            this.panECSS.Controls.Add(this.chkEcssH);
            this.panECSS.Location = new System.Drawing.Point(136, 34);
            this.panECSS.Name = "panECSS";
            this.panECSS.Size = new System.Drawing.Size(143, 21);
            this.panECSS.TabIndex = 1226;
            this.panECSS.Visible = false;
            // 
            // chkSymm
            // 
            this.chkSymm.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSymm.BackColor = System.Drawing.Color.Transparent;
            this.chkSymm.BackgroundImage = global::MiraLin.Properties.Resources.SymmOn;
            this.chkSymm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkSymm.FlatAppearance.BorderSize = 0;
            this.chkSymm.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkSymm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkSymm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkSymm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSymm.ForeColor = System.Drawing.Color.Transparent;
            this.chkSymm.Location = new System.Drawing.Point(101, 0);
            this.chkSymm.Name = "chkSymm";
            this.chkSymm.Size = new System.Drawing.Size(42, 22);
            this.chkSymm.TabIndex = 1221;
            this.chkSymm.UseVisualStyleBackColor = false;
            this.chkSymm.CheckedChanged += new System.EventHandler(this.chkSymm_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkEcssNarrow);
            this.panel1.Controls.Add(this.chkEcssWide);
            this.panel1.Location = new System.Drawing.Point(58, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(42, 20);
            this.panel1.TabIndex = 1220;
            // 
            // pictBordoBassoEqual
            // 
            this.pictBordoBassoEqual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictBordoBassoEqual.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBordoBassoEqual.BackgroundImage")));
            this.pictBordoBassoEqual.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictBordoBassoEqual.Location = new System.Drawing.Point(8, 495);
            this.pictBordoBassoEqual.Name = "pictBordoBassoEqual";
            this.pictBordoBassoEqual.Size = new System.Drawing.Size(792, 9);
            this.pictBordoBassoEqual.TabIndex = 1227;
            this.pictBordoBassoEqual.TabStop = false;
            this.pictBordoBassoEqual.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.pictBordoBassoEqual.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictBordoBassoEqual.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // timeRefreshImpostazioni
            // 
            this.timeRefreshImpostazioni.Interval = 3000;
            this.timeRefreshImpostazioni.Tick += new System.EventHandler(this.timeRefreshImpostazioni_Tick);
            // 
            // boxHorizzontalFrmState
            // 
            this.boxHorizzontalFrmState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.boxHorizzontalFrmState.BackColor = System.Drawing.Color.Transparent;
            this.boxHorizzontalFrmState.Controls.Add(this.comboBox3);
            this.boxHorizzontalFrmState.Controls.Add(this.label14);
            this.boxHorizzontalFrmState.Controls.Add(this.comboSpectrum);
            this.boxHorizzontalFrmState.Controls.Add(this.label13);
            this.boxHorizzontalFrmState.Controls.Add(this.comboNgraph);
            this.boxHorizzontalFrmState.Controls.Add(this.label12);
            this.boxHorizzontalFrmState.Controls.Add(this.label11);
            this.boxHorizzontalFrmState.Controls.Add(this.comboDivision);
            this.boxHorizzontalFrmState.Controls.Add(this.label10);
            this.boxHorizzontalFrmState.Location = new System.Drawing.Point(35, 144);
            this.boxHorizzontalFrmState.Name = "boxHorizzontalFrmState";
            this.boxHorizzontalFrmState.Size = new System.Drawing.Size(460, 101);
            this.boxHorizzontalFrmState.TabIndex = 1229;
            this.boxHorizzontalFrmState.TabStop = false;
            // 
            // comboBox3
            // 
            this.comboBox3.BackColor = System.Drawing.Color.Black;
            this.comboBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox3.ForeColor = System.Drawing.Color.White;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "100%",
            "50%",
            "20%",
            "10%"});
            this.comboBox3.Location = new System.Drawing.Point(140, 67);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(55, 21);
            this.comboBox3.TabIndex = 1215;
            this.comboBox3.Text = "100%";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Silver;
            this.label14.Location = new System.Drawing.Point(17, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 16);
            this.label14.TabIndex = 1214;
            this.label14.Text = "Zoom Span:";
            // 
            // comboSpectrum
            // 
            this.comboSpectrum.BackColor = System.Drawing.Color.Black;
            this.comboSpectrum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboSpectrum.ForeColor = System.Drawing.Color.White;
            this.comboSpectrum.FormattingEnabled = true;
            this.comboSpectrum.Items.AddRange(new object[] {
            "SPECTRUM",
            LBL_GR1,
            LBL_GR2,
            LBL_GR3,
            LBL_GR4,
            LBL_GR5});
            this.comboSpectrum.Location = new System.Drawing.Point(295, 39);
            this.comboSpectrum.Name = "comboSpectrum";
            this.comboSpectrum.Size = new System.Drawing.Size(120, 21);
            this.comboSpectrum.TabIndex = 1213;
            this.comboSpectrum.Text = LBL_GR0;
            this.comboSpectrum.SelectedIndexChanged += new System.EventHandler(this.comboSpectrum_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Silver;
            this.label13.Location = new System.Drawing.Point(213, 41);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 16);
            this.label13.TabIndex = 1212;
            this.label13.Text = "--> Plot:";
            // 
            // comboNgraph
            // 
            this.comboNgraph.BackColor = System.Drawing.Color.Black;
            this.comboNgraph.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboNgraph.ForeColor = System.Drawing.Color.White;
            this.comboNgraph.FormattingEnabled = true;
            this.comboNgraph.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.comboNgraph.Location = new System.Drawing.Point(140, 40);
            this.comboNgraph.Name = "comboNgraph";
            this.comboNgraph.Size = new System.Drawing.Size(55, 21);
            this.comboNgraph.TabIndex = 1211;
            this.comboNgraph.Text = "1";
            this.comboNgraph.SelectedIndexChanged += new System.EventHandler(this.comboNgraph_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Silver;
            this.label12.Location = new System.Drawing.Point(16, 41);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 16);
            this.label12.TabIndex = 1210;
            this.label12.Text = "Graphics number:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Silver;
            this.label11.Location = new System.Drawing.Point(220, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(136, 16);
            this.label11.TabIndex = 1209;
            this.label11.Text = "Max Graphics Show:";
            // 
            // comboDivision
            // 
            this.comboDivision.BackColor = System.Drawing.Color.Black;
            this.comboDivision.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboDivision.ForeColor = System.Drawing.Color.White;
            this.comboDivision.FormattingEnabled = true;
            this.comboDivision.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.comboDivision.Location = new System.Drawing.Point(363, 11);
            this.comboDivision.Name = "comboDivision";
            this.comboDivision.Size = new System.Drawing.Size(52, 21);
            this.comboDivision.TabIndex = 1208;
            this.comboDivision.Text = "1";
            this.comboDivision.SelectedIndexChanged += new System.EventHandler(this.comboDivision_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Silver;
            this.label10.Location = new System.Drawing.Point(9, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(105, 16);
            this.label10.TabIndex = 1207;
            this.label10.Text = "SET GRAPHICS";
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.AutoSizeMode = false;
            this.trackBar1.BackColor = System.Drawing.Color.Transparent;
            this.trackBar1.BarInnerColor = System.Drawing.Color.Black;
            this.trackBar1.BarOuterColor = System.Drawing.Color.Silver;
            this.trackBar1.BarPenColor = System.Drawing.Color.DimGray;
            this.trackBar1.BarThickness = 6;
            this.trackBar1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trackBar1.CursorHeight = 10;
            this.trackBar1.ElapsedInnerColor = System.Drawing.Color.Black;
            this.trackBar1.ElapsedOuterColor = System.Drawing.Color.DarkGray;
            this.trackBar1.LabelAColor = System.Drawing.Color.Yellow;
            this.trackBar1.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.trackBar1.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.trackBar1.LargeChange = ((uint)(1u));
            this.trackBar1.Location = new System.Drawing.Point(484, 70);
            this.trackBar1.MouseEffects = false;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.Size = new System.Drawing.Size(12, 303);
            this.trackBar1.SmallChange = ((uint)(1u));
            this.trackBar1.TabIndex = 1189;
            this.trackBar1.TabStop = false;
            this.trackBar1.Text = "colorSlider2";
            this.trackBar1.ThumbOuterColor = System.Drawing.Color.WhiteSmoke;
            this.trackBar1.ThumbRoundRectSize = new System.Drawing.Size(6, 6);
            this.trackBar1.ThumbSize = 6;
            this.trackBar1.YPosition = 15;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // grpEqualizerForm
            // 
            this.grpEqualizerForm.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.grpEqualizerForm.BackColor = System.Drawing.Color.Transparent;
            this.grpEqualizerForm.Controls.Add(this.panel2);
            this.grpEqualizerForm.Controls.Add(this.panEqCtrl);
            this.grpEqualizerForm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpEqualizerForm.Location = new System.Drawing.Point(24, 386);
            this.grpEqualizerForm.Name = "grpEqualizerForm";
            this.grpEqualizerForm.Size = new System.Drawing.Size(460, 101);
            this.grpEqualizerForm.TabIndex = 1245;
            this.grpEqualizerForm.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnEqFlat);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.chkEqualRx);
            this.panel2.Location = new System.Drawing.Point(5, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(96, 91);
            this.panel2.TabIndex = 1229;
            // 
            // btnEqFlat
            // 
            this.btnEqFlat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEqFlat.ForeColor = System.Drawing.Color.Silver;
            this.btnEqFlat.Location = new System.Drawing.Point(6, 44);
            this.btnEqFlat.Name = "btnEqFlat";
            this.btnEqFlat.Size = new System.Drawing.Size(54, 23);
            this.btnEqFlat.TabIndex = 1208;
            this.btnEqFlat.Text = "Flat";
            this.btnEqFlat.UseVisualStyleBackColor = true;
            this.btnEqFlat.Click += new System.EventHandler(this.btnEqFlat_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(7, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 16);
            this.label1.TabIndex = 1207;
            this.label1.Text = "EQUALIZER";
            // 
            // chkEqualRx
            // 
            this.chkEqualRx.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEqualRx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEqualRx.BackgroundImage")));
            this.chkEqualRx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkEqualRx.FlatAppearance.BorderSize = 0;
            this.chkEqualRx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEqualRx.Location = new System.Drawing.Point(63, 41);
            this.chkEqualRx.Name = "chkEqualRx";
            this.chkEqualRx.Size = new System.Drawing.Size(30, 25);
            this.chkEqualRx.TabIndex = 1206;
            this.chkEqualRx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkEqualRx.UseVisualStyleBackColor = true;
            this.chkEqualRx.CheckedChanged += new System.EventHandler(this.chkEqualRx_CheckedChanged);
            // 
            // panEqCtrl
            // 
            this.panEqCtrl.Controls.Add(this.lbl16kHz);
            this.panEqCtrl.Controls.Add(this.lbl8kHz);
            this.panEqCtrl.Controls.Add(this.lbl500Hz);
            this.panEqCtrl.Controls.Add(this.lbl4kHz);
            this.panEqCtrl.Controls.Add(this.lbl125Hz);
            this.panEqCtrl.Controls.Add(this.lbl250Hz);
            this.panEqCtrl.Controls.Add(this.lbl31Hz);
            this.panEqCtrl.Controls.Add(this.lbl1kHz);
            this.panEqCtrl.Controls.Add(this.lbl62Hz);
            this.panEqCtrl.Controls.Add(this.lbl2kHz);
            this.panEqCtrl.Controls.Add(this.label18);
            this.panEqCtrl.Controls.Add(this.label17);
            this.panEqCtrl.Controls.Add(this.label6);
            this.panEqCtrl.Controls.Add(this.label9);
            this.panEqCtrl.Controls.Add(this.sld16kHz);
            this.panEqCtrl.Controls.Add(this.sld8kHz);
            this.panEqCtrl.Controls.Add(this.sld4Kz);
            this.panEqCtrl.Controls.Add(this.sld31Hz);
            this.panEqCtrl.Controls.Add(this.sld500Hz);
            this.panEqCtrl.Controls.Add(this.sld2kHz);
            this.panEqCtrl.Controls.Add(this.label2);
            this.panEqCtrl.Controls.Add(this.label3);
            this.panEqCtrl.Controls.Add(this.sld250Hz);
            this.panEqCtrl.Controls.Add(this.label4);
            this.panEqCtrl.Controls.Add(this.sld1kHz);
            this.panEqCtrl.Controls.Add(this.label5);
            this.panEqCtrl.Controls.Add(this.sld62Hz);
            this.panEqCtrl.Controls.Add(this.sld125Hz);
            this.panEqCtrl.Controls.Add(this.label7);
            this.panEqCtrl.Controls.Add(this.label8);
            this.panEqCtrl.Location = new System.Drawing.Point(104, 7);
            this.panEqCtrl.Name = "panEqCtrl";
            this.panEqCtrl.Size = new System.Drawing.Size(350, 91);
            this.panEqCtrl.TabIndex = 1208;
            // 
            // lbl16kHz
            // 
            this.lbl16kHz.AutoSize = true;
            this.lbl16kHz.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl16kHz.ForeColor = System.Drawing.Color.Silver;
            this.lbl16kHz.Location = new System.Drawing.Point(317, 5);
            this.lbl16kHz.Name = "lbl16kHz";
            this.lbl16kHz.Size = new System.Drawing.Size(28, 11);
            this.lbl16kHz.TabIndex = 1212;
            this.lbl16kHz.Text = "+0dB";
            // 
            // lbl8kHz
            // 
            this.lbl8kHz.AutoSize = true;
            this.lbl8kHz.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl8kHz.ForeColor = System.Drawing.Color.Silver;
            this.lbl8kHz.Location = new System.Drawing.Point(282, 5);
            this.lbl8kHz.Name = "lbl8kHz";
            this.lbl8kHz.Size = new System.Drawing.Size(28, 11);
            this.lbl8kHz.TabIndex = 1211;
            this.lbl8kHz.Text = "+0dB";
            // 
            // lbl500Hz
            // 
            this.lbl500Hz.AutoSize = true;
            this.lbl500Hz.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl500Hz.ForeColor = System.Drawing.Color.Silver;
            this.lbl500Hz.Location = new System.Drawing.Point(142, 5);
            this.lbl500Hz.Name = "lbl500Hz";
            this.lbl500Hz.Size = new System.Drawing.Size(28, 11);
            this.lbl500Hz.TabIndex = 1209;
            this.lbl500Hz.Text = "+0dB";
            // 
            // lbl4kHz
            // 
            this.lbl4kHz.AutoSize = true;
            this.lbl4kHz.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl4kHz.ForeColor = System.Drawing.Color.Silver;
            this.lbl4kHz.Location = new System.Drawing.Point(247, 5);
            this.lbl4kHz.Name = "lbl4kHz";
            this.lbl4kHz.Size = new System.Drawing.Size(28, 11);
            this.lbl4kHz.TabIndex = 1210;
            this.lbl4kHz.Text = "+0dB";
            // 
            // lbl125Hz
            // 
            this.lbl125Hz.AutoSize = true;
            this.lbl125Hz.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl125Hz.ForeColor = System.Drawing.Color.Silver;
            this.lbl125Hz.Location = new System.Drawing.Point(72, 5);
            this.lbl125Hz.Name = "lbl125Hz";
            this.lbl125Hz.Size = new System.Drawing.Size(28, 11);
            this.lbl125Hz.TabIndex = 1205;
            this.lbl125Hz.Text = "+0dB";
            // 
            // lbl250Hz
            // 
            this.lbl250Hz.AutoSize = true;
            this.lbl250Hz.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl250Hz.ForeColor = System.Drawing.Color.Silver;
            this.lbl250Hz.Location = new System.Drawing.Point(107, 5);
            this.lbl250Hz.Name = "lbl250Hz";
            this.lbl250Hz.Size = new System.Drawing.Size(28, 11);
            this.lbl250Hz.TabIndex = 1206;
            this.lbl250Hz.Text = "+0dB";
            // 
            // lbl31Hz
            // 
            this.lbl31Hz.AutoSize = true;
            this.lbl31Hz.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl31Hz.ForeColor = System.Drawing.Color.Silver;
            this.lbl31Hz.Location = new System.Drawing.Point(2, 5);
            this.lbl31Hz.Name = "lbl31Hz";
            this.lbl31Hz.Size = new System.Drawing.Size(28, 11);
            this.lbl31Hz.TabIndex = 1203;
            this.lbl31Hz.Text = "+0dB";
            // 
            // lbl1kHz
            // 
            this.lbl1kHz.AutoSize = true;
            this.lbl1kHz.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1kHz.ForeColor = System.Drawing.Color.Silver;
            this.lbl1kHz.Location = new System.Drawing.Point(177, 5);
            this.lbl1kHz.Name = "lbl1kHz";
            this.lbl1kHz.Size = new System.Drawing.Size(28, 11);
            this.lbl1kHz.TabIndex = 1207;
            this.lbl1kHz.Text = "+0dB";
            // 
            // lbl62Hz
            // 
            this.lbl62Hz.AutoSize = true;
            this.lbl62Hz.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl62Hz.ForeColor = System.Drawing.Color.Silver;
            this.lbl62Hz.Location = new System.Drawing.Point(37, 5);
            this.lbl62Hz.Name = "lbl62Hz";
            this.lbl62Hz.Size = new System.Drawing.Size(28, 11);
            this.lbl62Hz.TabIndex = 1204;
            this.lbl62Hz.Text = "+0dB";
            // 
            // lbl2kHz
            // 
            this.lbl2kHz.AutoSize = true;
            this.lbl2kHz.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2kHz.ForeColor = System.Drawing.Color.Silver;
            this.lbl2kHz.Location = new System.Drawing.Point(212, 5);
            this.lbl2kHz.Name = "lbl2kHz";
            this.lbl2kHz.Size = new System.Drawing.Size(28, 11);
            this.lbl2kHz.TabIndex = 1208;
            this.lbl2kHz.Text = "+0dB";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Silver;
            this.label18.Location = new System.Drawing.Point(316, 78);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 11);
            this.label18.TabIndex = 1202;
            this.label18.Text = "16kHz";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Silver;
            this.label17.Location = new System.Drawing.Point(284, 78);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 11);
            this.label17.TabIndex = 1201;
            this.label17.Text = "8kHz";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(142, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 11);
            this.label6.TabIndex = 1196;
            this.label6.Text = "500Hz";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Silver;
            this.label9.Location = new System.Drawing.Point(249, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 11);
            this.label9.TabIndex = 1200;
            this.label9.Text = "4kHz";
            // 
            // sld16kHz
            // 
            this.sld16kHz.BackColor = System.Drawing.Color.Transparent;
            this.sld16kHz.BarInnerColor = System.Drawing.Color.DarkGray;
            this.sld16kHz.BarOuterColor = System.Drawing.Color.Silver;
            this.sld16kHz.BarPenColor = System.Drawing.Color.Black;
            this.sld16kHz.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld16kHz.LabelAColor = System.Drawing.Color.Yellow;
            this.sld16kHz.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.sld16kHz.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.sld16kHz.LargeChange = ((uint)(5u));
            this.sld16kHz.Location = new System.Drawing.Point(324, 17);
            this.sld16kHz.Maximum = 200;
            this.sld16kHz.MouseWheelBarPartitions = 100;
            this.sld16kHz.Name = "sld16kHz";
            this.sld16kHz.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sld16kHz.Size = new System.Drawing.Size(16, 58);
            this.sld16kHz.SmallChange = ((uint)(2u));
            this.sld16kHz.TabIndex = 1199;
            this.sld16kHz.Text = "colorSlider2";
            this.sld16kHz.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld16kHz.ThumbSize = 8;
            this.sld16kHz.Value = 0;
            this.sld16kHz.ValueChanged += new System.EventHandler(this.sldSetRxEqual_ValueChanged);
            // 
            // sld8kHz
            // 
            this.sld8kHz.BackColor = System.Drawing.Color.Transparent;
            this.sld8kHz.BarInnerColor = System.Drawing.Color.DarkGray;
            this.sld8kHz.BarOuterColor = System.Drawing.Color.Silver;
            this.sld8kHz.BarPenColor = System.Drawing.Color.Black;
            this.sld8kHz.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld8kHz.LabelAColor = System.Drawing.Color.Yellow;
            this.sld8kHz.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.sld8kHz.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.sld8kHz.LargeChange = ((uint)(5u));
            this.sld8kHz.Location = new System.Drawing.Point(289, 17);
            this.sld8kHz.Maximum = 200;
            this.sld8kHz.MouseWheelBarPartitions = 100;
            this.sld8kHz.Name = "sld8kHz";
            this.sld8kHz.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sld8kHz.Size = new System.Drawing.Size(16, 58);
            this.sld8kHz.SmallChange = ((uint)(2u));
            this.sld8kHz.TabIndex = 1198;
            this.sld8kHz.Text = "colorSlider2";
            this.sld8kHz.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld8kHz.ThumbSize = 8;
            this.sld8kHz.Value = 0;
            this.sld8kHz.ValueChanged += new System.EventHandler(this.sldSetRxEqual_ValueChanged);
            // 
            // sld4Kz
            // 
            this.sld4Kz.BackColor = System.Drawing.Color.Transparent;
            this.sld4Kz.BarInnerColor = System.Drawing.Color.DarkGray;
            this.sld4Kz.BarOuterColor = System.Drawing.Color.Silver;
            this.sld4Kz.BarPenColor = System.Drawing.Color.Black;
            this.sld4Kz.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld4Kz.LabelAColor = System.Drawing.Color.Yellow;
            this.sld4Kz.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.sld4Kz.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.sld4Kz.LargeChange = ((uint)(5u));
            this.sld4Kz.Location = new System.Drawing.Point(254, 17);
            this.sld4Kz.Maximum = 200;
            this.sld4Kz.MouseWheelBarPartitions = 100;
            this.sld4Kz.Name = "sld4Kz";
            this.sld4Kz.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sld4Kz.Size = new System.Drawing.Size(16, 58);
            this.sld4Kz.SmallChange = ((uint)(2u));
            this.sld4Kz.TabIndex = 1197;
            this.sld4Kz.Text = "colorSlider2";
            this.sld4Kz.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld4Kz.ThumbSize = 8;
            this.sld4Kz.Value = 0;
            this.sld4Kz.ValueChanged += new System.EventHandler(this.sldSetRxEqual_ValueChanged);
            this.sld4Kz.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sld4Kz_Scroll);
            // 
            // sld31Hz
            // 
            this.sld31Hz.BackColor = System.Drawing.Color.Transparent;
            this.sld31Hz.BarInnerColor = System.Drawing.Color.DarkGray;
            this.sld31Hz.BarOuterColor = System.Drawing.Color.Silver;
            this.sld31Hz.BarPenColor = System.Drawing.Color.Black;
            this.sld31Hz.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld31Hz.LabelAColor = System.Drawing.Color.Yellow;
            this.sld31Hz.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.sld31Hz.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.sld31Hz.LargeChange = ((uint)(5u));
            this.sld31Hz.Location = new System.Drawing.Point(9, 17);
            this.sld31Hz.Maximum = 200;
            this.sld31Hz.MouseWheelBarPartitions = 100;
            this.sld31Hz.Name = "sld31Hz";
            this.sld31Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sld31Hz.Size = new System.Drawing.Size(16, 58);
            this.sld31Hz.SmallChange = ((uint)(2u));
            this.sld31Hz.TabIndex = 1183;
            this.sld31Hz.Text = "colorSlider2";
            this.sld31Hz.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld31Hz.ThumbSize = 8;
            this.sld31Hz.Value = 0;
            this.sld31Hz.ValueChanged += new System.EventHandler(this.sldSetRxEqual_ValueChanged);
            // 
            // sld500Hz
            // 
            this.sld500Hz.BackColor = System.Drawing.Color.Transparent;
            this.sld500Hz.BarInnerColor = System.Drawing.Color.DarkGray;
            this.sld500Hz.BarOuterColor = System.Drawing.Color.Silver;
            this.sld500Hz.BarPenColor = System.Drawing.Color.Black;
            this.sld500Hz.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld500Hz.LabelAColor = System.Drawing.Color.Yellow;
            this.sld500Hz.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.sld500Hz.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.sld500Hz.LargeChange = ((uint)(5u));
            this.sld500Hz.Location = new System.Drawing.Point(149, 17);
            this.sld500Hz.Maximum = 200;
            this.sld500Hz.MouseWheelBarPartitions = 100;
            this.sld500Hz.Name = "sld500Hz";
            this.sld500Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sld500Hz.Size = new System.Drawing.Size(16, 58);
            this.sld500Hz.SmallChange = ((uint)(2u));
            this.sld500Hz.TabIndex = 1187;
            this.sld500Hz.Text = "colorSlider2";
            this.sld500Hz.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld500Hz.ThumbSize = 8;
            this.sld500Hz.Value = 0;
            this.sld500Hz.ValueChanged += new System.EventHandler(this.sldSetRxEqual_ValueChanged);
            // 
            // sld2kHz
            // 
            this.sld2kHz.BackColor = System.Drawing.Color.Transparent;
            this.sld2kHz.BarInnerColor = System.Drawing.Color.DarkGray;
            this.sld2kHz.BarOuterColor = System.Drawing.Color.Silver;
            this.sld2kHz.BarPenColor = System.Drawing.Color.Black;
            this.sld2kHz.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld2kHz.LabelAColor = System.Drawing.Color.Yellow;
            this.sld2kHz.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.sld2kHz.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.sld2kHz.LargeChange = ((uint)(5u));
            this.sld2kHz.Location = new System.Drawing.Point(219, 17);
            this.sld2kHz.Maximum = 200;
            this.sld2kHz.MouseWheelBarPartitions = 100;
            this.sld2kHz.Name = "sld2kHz";
            this.sld2kHz.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sld2kHz.Size = new System.Drawing.Size(16, 58);
            this.sld2kHz.SmallChange = ((uint)(2u));
            this.sld2kHz.TabIndex = 1189;
            this.sld2kHz.Text = "colorSlider2";
            this.sld2kHz.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld2kHz.ThumbSize = 8;
            this.sld2kHz.Value = 0;
            this.sld2kHz.ValueChanged += new System.EventHandler(this.sldSetRxEqual_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(71, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 11);
            this.label2.TabIndex = 1192;
            this.label2.Text = "125Hz";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(107, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 11);
            this.label3.TabIndex = 1193;
            this.label3.Text = "250Hz";
            // 
            // sld250Hz
            // 
            this.sld250Hz.BackColor = System.Drawing.Color.Transparent;
            this.sld250Hz.BarInnerColor = System.Drawing.Color.DarkGray;
            this.sld250Hz.BarOuterColor = System.Drawing.Color.Silver;
            this.sld250Hz.BarPenColor = System.Drawing.Color.Black;
            this.sld250Hz.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld250Hz.LabelAColor = System.Drawing.Color.Yellow;
            this.sld250Hz.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.sld250Hz.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.sld250Hz.LargeChange = ((uint)(5u));
            this.sld250Hz.Location = new System.Drawing.Point(114, 17);
            this.sld250Hz.Maximum = 200;
            this.sld250Hz.MouseWheelBarPartitions = 100;
            this.sld250Hz.Name = "sld250Hz";
            this.sld250Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sld250Hz.Size = new System.Drawing.Size(16, 58);
            this.sld250Hz.SmallChange = ((uint)(2u));
            this.sld250Hz.TabIndex = 1186;
            this.sld250Hz.Text = "colorSlider2";
            this.sld250Hz.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld250Hz.ThumbSize = 8;
            this.sld250Hz.Value = 0;
            this.sld250Hz.ValueChanged += new System.EventHandler(this.sldSetRxEqual_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Silver;
            this.label4.Location = new System.Drawing.Point(4, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 11);
            this.label4.TabIndex = 1190;
            this.label4.Text = "31Hz";
            // 
            // sld1kHz
            // 
            this.sld1kHz.BackColor = System.Drawing.Color.Transparent;
            this.sld1kHz.BarInnerColor = System.Drawing.Color.DarkGray;
            this.sld1kHz.BarOuterColor = System.Drawing.Color.Silver;
            this.sld1kHz.BarPenColor = System.Drawing.Color.Black;
            this.sld1kHz.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld1kHz.LabelAColor = System.Drawing.Color.Yellow;
            this.sld1kHz.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.sld1kHz.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.sld1kHz.LargeChange = ((uint)(5u));
            this.sld1kHz.Location = new System.Drawing.Point(184, 17);
            this.sld1kHz.Maximum = 200;
            this.sld1kHz.MouseWheelBarPartitions = 100;
            this.sld1kHz.Name = "sld1kHz";
            this.sld1kHz.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sld1kHz.Size = new System.Drawing.Size(16, 58);
            this.sld1kHz.SmallChange = ((uint)(2u));
            this.sld1kHz.TabIndex = 1188;
            this.sld1kHz.Text = "colorSlider2";
            this.sld1kHz.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld1kHz.ThumbSize = 8;
            this.sld1kHz.Value = 0;
            this.sld1kHz.ValueChanged += new System.EventHandler(this.sldSetRxEqual_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(179, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 11);
            this.label5.TabIndex = 1194;
            this.label5.Text = "1kHz";
            // 
            // sld62Hz
            // 
            this.sld62Hz.BackColor = System.Drawing.Color.Transparent;
            this.sld62Hz.BarInnerColor = System.Drawing.Color.DarkGray;
            this.sld62Hz.BarOuterColor = System.Drawing.Color.Silver;
            this.sld62Hz.BarPenColor = System.Drawing.Color.Black;
            this.sld62Hz.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld62Hz.LabelAColor = System.Drawing.Color.Yellow;
            this.sld62Hz.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.sld62Hz.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.sld62Hz.LargeChange = ((uint)(5u));
            this.sld62Hz.Location = new System.Drawing.Point(44, 17);
            this.sld62Hz.Maximum = 200;
            this.sld62Hz.MouseWheelBarPartitions = 100;
            this.sld62Hz.Name = "sld62Hz";
            this.sld62Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sld62Hz.Size = new System.Drawing.Size(16, 58);
            this.sld62Hz.SmallChange = ((uint)(2u));
            this.sld62Hz.TabIndex = 1185;
            this.sld62Hz.Text = "colorSlider2";
            this.sld62Hz.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld62Hz.ThumbSize = 8;
            this.sld62Hz.Value = 0;
            this.sld62Hz.ValueChanged += new System.EventHandler(this.sldSetRxEqual_ValueChanged);
            // 
            // sld125Hz
            // 
            this.sld125Hz.BackColor = System.Drawing.Color.Transparent;
            this.sld125Hz.BarInnerColor = System.Drawing.Color.DarkGray;
            this.sld125Hz.BarOuterColor = System.Drawing.Color.Silver;
            this.sld125Hz.BarPenColor = System.Drawing.Color.Black;
            this.sld125Hz.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld125Hz.LabelAColor = System.Drawing.Color.Yellow;
            this.sld125Hz.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.sld125Hz.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.sld125Hz.LargeChange = ((uint)(5u));
            this.sld125Hz.Location = new System.Drawing.Point(79, 17);
            this.sld125Hz.Maximum = 200;
            this.sld125Hz.MouseWheelBarPartitions = 100;
            this.sld125Hz.Name = "sld125Hz";
            this.sld125Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sld125Hz.Size = new System.Drawing.Size(16, 58);
            this.sld125Hz.SmallChange = ((uint)(2u));
            this.sld125Hz.TabIndex = 1184;
            this.sld125Hz.Text = "colorSlider2";
            this.sld125Hz.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sld125Hz.ThumbSize = 8;
            this.sld125Hz.Value = 0;
            this.sld125Hz.ValueChanged += new System.EventHandler(this.sldSetRxEqual_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Silver;
            this.label7.Location = new System.Drawing.Point(39, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 11);
            this.label7.TabIndex = 1191;
            this.label7.Text = "62Hz";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Silver;
            this.label8.Location = new System.Drawing.Point(214, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 11);
            this.label8.TabIndex = 1195;
            this.label8.Text = "2kHz";
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.BackColor = System.Drawing.Color.Transparent;
            this.lblFilter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter.ForeColor = System.Drawing.Color.Lime;
            this.lblFilter.Location = new System.Drawing.Point(15, 36);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(40, 14);
            this.lblFilter.TabIndex = 1246;
            this.lblFilter.Text = "lblFilter";
            // 
            // lblEqOn
            // 
            this.lblEqOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEqOn.AutoSize = true;
            this.lblEqOn.BackColor = System.Drawing.Color.Transparent;
            this.lblEqOn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEqOn.ForeColor = System.Drawing.Color.Lime;
            this.lblEqOn.Location = new System.Drawing.Point(451, 36);
            this.lblEqOn.Name = "lblEqOn";
            this.lblEqOn.Size = new System.Drawing.Size(39, 14);
            this.lblEqOn.TabIndex = 1247;
            this.lblEqOn.Text = "EQ ON";
            // 
            // lblFilBW
            // 
            this.lblFilBW.AutoSize = true;
            this.lblFilBW.BackColor = System.Drawing.Color.Transparent;
            this.lblFilBW.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilBW.ForeColor = System.Drawing.Color.Red;
            this.lblFilBW.Location = new System.Drawing.Point(138, 37);
            this.lblFilBW.Name = "lblFilBW";
            this.lblFilBW.Size = new System.Drawing.Size(44, 14);
            this.lblFilBW.TabIndex = 1248;
            this.lblFilBW.Text = "lblFilBW";
            // 
            // plotter6
            // 
            this.plotter6.BackColor = System.Drawing.Color.Transparent;
            this.plotter6.BkgColor = System.Drawing.Color.Black;
            this.plotter6.BorderBottom = 15;
            this.plotter6.BorderLeft = 1;
            this.plotter6.BorderRight = 1;
            this.plotter6.BorderTop = 6;
            this.plotter6.ContactColor = System.Drawing.Color.SkyBlue;
            this.plotter6.ContextMenuStrip = this.contextMenuStrip1;
            this.plotter6.CursorColor = System.Drawing.Color.SkyBlue;
            this.plotter6.CursorType = EVRIVEX_FastPlotterControl.enCursorType.DEFAULT;
            this.plotter6.DeltaMkColor = System.Drawing.Color.Fuchsia;
            this.plotter6.DivX = 10;
            this.plotter6.DivY = 14;
            this.plotter6.DrawColor = System.Drawing.Color.WhiteSmoke;
            this.plotter6.DrawColorMH = System.Drawing.Color.Beige;
            this.plotter6.DrawColorRef = System.Drawing.Color.Beige;
            this.plotter6.DrawColorWMH = System.Drawing.Color.Beige;
            this.plotter6.FillerColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(135)))), ((int)(((byte)(206)))), ((int)(((byte)(235)))));
            this.plotter6.FilterLineColor = System.Drawing.Color.Red;
            this.plotter6.FilterRectAlphaVector = new int[] {
        128,
        128,
        128,
        128};
            this.plotter6.ForeColor = System.Drawing.Color.Black;
            this.plotter6.GridColor = System.Drawing.Color.Gray;
            this.plotter6.GridLabelsColor = System.Drawing.Color.Gray;
            this.plotter6.InfoColor = System.Drawing.Color.DarkOrange;
            this.plotter6.Location = new System.Drawing.Point(61, 203);
            this.plotter6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plotter6.Mk1Color = System.Drawing.Color.Lime;
            this.plotter6.Mk2Color = System.Drawing.Color.Cyan;
            this.plotter6.MouseOverForm = false;
            this.plotter6.MouseOverWaterfall = false;
            this.plotter6.MousePos = new System.Drawing.Point(0, 0);
            this.plotter6.Name = "plotter6";
            this.plotter6.Notch1LineColor = System.Drawing.Color.Lime;
            this.plotter6.Notch1RectAlpha = 128;
            this.plotter6.Notch2LineColor = System.Drawing.Color.Fuchsia;
            this.plotter6.Notch2RectAlpha = 128;
            this.plotter6.NyqColor = System.Drawing.Color.SkyBlue;
            this.plotter6.Size = new System.Drawing.Size(435, 147);
            this.plotter6.TabIndex = 1244;
            this.plotter6.TuneLineColorVector = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Yellow,
        System.Drawing.Color.Lime,
        System.Drawing.Color.Cyan};
            this.plotter6.Visible = false;
            this.plotter6.XStart = 0D;
            this.plotter6.XStop = 400D;
            this.plotter6.YStart = -50D;
            this.plotter6.YStartR = -50D;
            this.plotter6.YStop = 50D;
            this.plotter6.YStopR = 50D;
            // 
            // plotter5
            // 
            this.plotter5.BackColor = System.Drawing.Color.Transparent;
            this.plotter5.BkgColor = System.Drawing.Color.Black;
            this.plotter5.BorderBottom = 15;
            this.plotter5.BorderLeft = 1;
            this.plotter5.BorderRight = 1;
            this.plotter5.BorderTop = 6;
            this.plotter5.ContactColor = System.Drawing.Color.SkyBlue;
            this.plotter5.ContextMenuStrip = this.contextMenuStrip1;
            this.plotter5.CursorColor = System.Drawing.Color.SkyBlue;
            this.plotter5.CursorType = EVRIVEX_FastPlotterControl.enCursorType.DEFAULT;
            this.plotter5.DeltaMkColor = System.Drawing.Color.Fuchsia;
            this.plotter5.DivX = 10;
            this.plotter5.DivY = 14;
            this.plotter5.DrawColor = System.Drawing.Color.WhiteSmoke;
            this.plotter5.DrawColorMH = System.Drawing.Color.Beige;
            this.plotter5.DrawColorRef = System.Drawing.Color.Beige;
            this.plotter5.DrawColorWMH = System.Drawing.Color.Beige;
            this.plotter5.FillerColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(135)))), ((int)(((byte)(206)))), ((int)(((byte)(235)))));
            this.plotter5.FilterLineColor = System.Drawing.Color.Red;
            this.plotter5.FilterRectAlphaVector = new int[] {
        128,
        128,
        128,
        128};
            this.plotter5.ForeColor = System.Drawing.Color.Black;
            this.plotter5.GridColor = System.Drawing.Color.Gray;
            this.plotter5.GridLabelsColor = System.Drawing.Color.Gray;
            this.plotter5.InfoColor = System.Drawing.Color.DarkOrange;
            this.plotter5.Location = new System.Drawing.Point(53, 195);
            this.plotter5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plotter5.Mk1Color = System.Drawing.Color.Lime;
            this.plotter5.Mk2Color = System.Drawing.Color.Cyan;
            this.plotter5.MouseOverForm = false;
            this.plotter5.MouseOverWaterfall = false;
            this.plotter5.MousePos = new System.Drawing.Point(0, 0);
            this.plotter5.Name = "plotter5";
            this.plotter5.Notch1LineColor = System.Drawing.Color.Lime;
            this.plotter5.Notch1RectAlpha = 128;
            this.plotter5.Notch2LineColor = System.Drawing.Color.Fuchsia;
            this.plotter5.Notch2RectAlpha = 128;
            this.plotter5.NyqColor = System.Drawing.Color.SkyBlue;
            this.plotter5.Size = new System.Drawing.Size(435, 147);
            this.plotter5.TabIndex = 1243;
            this.plotter5.TuneLineColorVector = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Yellow,
        System.Drawing.Color.Lime,
        System.Drawing.Color.Cyan};
            this.plotter5.Visible = false;
            this.plotter5.XStart = 0D;
            this.plotter5.XStop = 400D;
            this.plotter5.YStart = -50D;
            this.plotter5.YStartR = -50D;
            this.plotter5.YStop = 50D;
            this.plotter5.YStopR = 50D;
            // 
            // plotter4
            // 
            this.plotter4.BackColor = System.Drawing.Color.Transparent;
            this.plotter4.BkgColor = System.Drawing.Color.Black;
            this.plotter4.BorderBottom = 15;
            this.plotter4.BorderLeft = 1;
            this.plotter4.BorderRight = 1;
            this.plotter4.BorderTop = 6;
            this.plotter4.ContactColor = System.Drawing.Color.SkyBlue;
            this.plotter4.ContextMenuStrip = this.contextMenuStrip1;
            this.plotter4.CursorColor = System.Drawing.Color.SkyBlue;
            this.plotter4.CursorType = EVRIVEX_FastPlotterControl.enCursorType.DEFAULT;
            this.plotter4.DeltaMkColor = System.Drawing.Color.Fuchsia;
            this.plotter4.DivX = 10;
            this.plotter4.DivY = 14;
            this.plotter4.DrawColor = System.Drawing.Color.WhiteSmoke;
            this.plotter4.DrawColorMH = System.Drawing.Color.Beige;
            this.plotter4.DrawColorRef = System.Drawing.Color.Beige;
            this.plotter4.DrawColorWMH = System.Drawing.Color.Beige;
            this.plotter4.FillerColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(135)))), ((int)(((byte)(206)))), ((int)(((byte)(235)))));
            this.plotter4.FilterLineColor = System.Drawing.Color.Red;
            this.plotter4.FilterRectAlphaVector = new int[] {
        128,
        128,
        128,
        128};
            this.plotter4.ForeColor = System.Drawing.Color.Black;
            this.plotter4.GridColor = System.Drawing.Color.Gray;
            this.plotter4.GridLabelsColor = System.Drawing.Color.Gray;
            this.plotter4.InfoColor = System.Drawing.Color.DarkOrange;
            this.plotter4.Location = new System.Drawing.Point(45, 187);
            this.plotter4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plotter4.Mk1Color = System.Drawing.Color.Lime;
            this.plotter4.Mk2Color = System.Drawing.Color.Cyan;
            this.plotter4.MouseOverForm = false;
            this.plotter4.MouseOverWaterfall = false;
            this.plotter4.MousePos = new System.Drawing.Point(0, 0);
            this.plotter4.Name = "plotter4";
            this.plotter4.Notch1LineColor = System.Drawing.Color.Lime;
            this.plotter4.Notch1RectAlpha = 128;
            this.plotter4.Notch2LineColor = System.Drawing.Color.Fuchsia;
            this.plotter4.Notch2RectAlpha = 128;
            this.plotter4.NyqColor = System.Drawing.Color.SkyBlue;
            this.plotter4.Size = new System.Drawing.Size(435, 147);
            this.plotter4.TabIndex = 1242;
            this.plotter4.TuneLineColorVector = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Yellow,
        System.Drawing.Color.Lime,
        System.Drawing.Color.Cyan};
            this.plotter4.Visible = false;
            this.plotter4.XStart = 0D;
            this.plotter4.XStop = 400D;
            this.plotter4.YStart = -50D;
            this.plotter4.YStartR = -50D;
            this.plotter4.YStop = 50D;
            this.plotter4.YStopR = 50D;
            // 
            // evrivexRangeControl5
            // 
            this.evrivexRangeControl5.BackColor = System.Drawing.Color.Transparent;
            this.evrivexRangeControl5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexRangeControl5.HiVal = 10;
            this.evrivexRangeControl5.Location = new System.Drawing.Point(43, 83);
            this.evrivexRangeControl5.LowVal = -70;
            this.evrivexRangeControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexRangeControl5.Name = "evrivexRangeControl5";
            this.evrivexRangeControl5.Size = new System.Drawing.Size(11, 75);
            this.evrivexRangeControl5.TabIndex = 1238;
            this.evrivexRangeControl5.Visible = false;
            this.evrivexRangeControl5.LowValChanged += new System.EventHandler(this.evrivexRangeControl5_LowValChanged);
            this.evrivexRangeControl5.HiValChanged += new System.EventHandler(this.evrivexRangeControl5_HiValChanged);
            // 
            // evrivexRangeControl4
            // 
            this.evrivexRangeControl4.BackColor = System.Drawing.Color.Transparent;
            this.evrivexRangeControl4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexRangeControl4.HiVal = 10;
            this.evrivexRangeControl4.Location = new System.Drawing.Point(74, 83);
            this.evrivexRangeControl4.LowVal = -70;
            this.evrivexRangeControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexRangeControl4.Name = "evrivexRangeControl4";
            this.evrivexRangeControl4.Size = new System.Drawing.Size(11, 120);
            this.evrivexRangeControl4.TabIndex = 1237;
            this.evrivexRangeControl4.Visible = false;
            this.evrivexRangeControl4.LowValChanged += new System.EventHandler(this.evrivexRangeControl4_LowValChanged);
            this.evrivexRangeControl4.HiValChanged += new System.EventHandler(this.evrivexRangeControl4_HiValChanged);
            // 
            // evrivexRangeControl3
            // 
            this.evrivexRangeControl3.BackColor = System.Drawing.Color.Transparent;
            this.evrivexRangeControl3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexRangeControl3.HiVal = 10;
            this.evrivexRangeControl3.Location = new System.Drawing.Point(91, 83);
            this.evrivexRangeControl3.LowVal = -70;
            this.evrivexRangeControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexRangeControl3.Name = "evrivexRangeControl3";
            this.evrivexRangeControl3.Size = new System.Drawing.Size(11, 120);
            this.evrivexRangeControl3.TabIndex = 1236;
            this.evrivexRangeControl3.Visible = false;
            this.evrivexRangeControl3.LowValChanged += new System.EventHandler(this.evrivexRangeControl3_LowValChanged);
            this.evrivexRangeControl3.HiValChanged += new System.EventHandler(this.evrivexRangeControl3_HiValChanged);
            // 
            // evrivexRangeControl6
            // 
            this.evrivexRangeControl6.BackColor = System.Drawing.Color.Transparent;
            this.evrivexRangeControl6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexRangeControl6.HiVal = 10;
            this.evrivexRangeControl6.Location = new System.Drawing.Point(108, 114);
            this.evrivexRangeControl6.LowVal = -70;
            this.evrivexRangeControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexRangeControl6.Name = "evrivexRangeControl6";
            this.evrivexRangeControl6.Size = new System.Drawing.Size(11, 85);
            this.evrivexRangeControl6.TabIndex = 1239;
            this.evrivexRangeControl6.Visible = false;
            this.evrivexRangeControl6.LowValChanged += new System.EventHandler(this.evrivexRangeControl6_LowValChanged);
            this.evrivexRangeControl6.HiValChanged += new System.EventHandler(this.evrivexRangeControl6_HiValChanged);
            // 
            // evrivexRangeControl2
            // 
            this.evrivexRangeControl2.BackColor = System.Drawing.Color.Transparent;
            this.evrivexRangeControl2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexRangeControl2.HiVal = 10;
            this.evrivexRangeControl2.Location = new System.Drawing.Point(33, 131);
            this.evrivexRangeControl2.LowVal = -70;
            this.evrivexRangeControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexRangeControl2.Name = "evrivexRangeControl2";
            this.evrivexRangeControl2.Size = new System.Drawing.Size(11, 62);
            this.evrivexRangeControl2.TabIndex = 1235;
            this.evrivexRangeControl2.Visible = false;
            this.evrivexRangeControl2.LowValChanged += new System.EventHandler(this.evrivexRangeControl2_LowValChanged);
            this.evrivexRangeControl2.HiValChanged += new System.EventHandler(this.evrivexRangeControl2_HiValChanged);
            // 
            // plotter3
            // 
            this.plotter3.BackColor = System.Drawing.Color.Transparent;
            this.plotter3.BkgColor = System.Drawing.Color.Black;
            this.plotter3.BorderBottom = 15;
            this.plotter3.BorderLeft = 1;
            this.plotter3.BorderRight = 1;
            this.plotter3.BorderTop = 6;
            this.plotter3.ContactColor = System.Drawing.Color.SkyBlue;
            this.plotter3.ContextMenuStrip = this.contextMenuStrip1;
            this.plotter3.CursorColor = System.Drawing.Color.SkyBlue;
            this.plotter3.CursorType = EVRIVEX_FastPlotterControl.enCursorType.DEFAULT;
            this.plotter3.DeltaMkColor = System.Drawing.Color.Fuchsia;
            this.plotter3.DivX = 10;
            this.plotter3.DivY = 14;
            this.plotter3.DrawColor = System.Drawing.Color.WhiteSmoke;
            this.plotter3.DrawColorMH = System.Drawing.Color.Beige;
            this.plotter3.DrawColorRef = System.Drawing.Color.Beige;
            this.plotter3.DrawColorWMH = System.Drawing.Color.Beige;
            this.plotter3.FillerColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(135)))), ((int)(((byte)(206)))), ((int)(((byte)(235)))));
            this.plotter3.FilterLineColor = System.Drawing.Color.Red;
            this.plotter3.FilterRectAlphaVector = new int[] {
        128,
        128,
        128,
        128};
            this.plotter3.ForeColor = System.Drawing.Color.Black;
            this.plotter3.GridColor = System.Drawing.Color.Gray;
            this.plotter3.GridLabelsColor = System.Drawing.Color.Gray;
            this.plotter3.InfoColor = System.Drawing.Color.DarkOrange;
            this.plotter3.Location = new System.Drawing.Point(43, 201);
            this.plotter3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plotter3.Mk1Color = System.Drawing.Color.Lime;
            this.plotter3.Mk2Color = System.Drawing.Color.Cyan;
            this.plotter3.MouseOverForm = false;
            this.plotter3.MouseOverWaterfall = false;
            this.plotter3.MousePos = new System.Drawing.Point(0, 0);
            this.plotter3.Name = "plotter3";
            this.plotter3.Notch1LineColor = System.Drawing.Color.Lime;
            this.plotter3.Notch1RectAlpha = 128;
            this.plotter3.Notch2LineColor = System.Drawing.Color.Fuchsia;
            this.plotter3.Notch2RectAlpha = 128;
            this.plotter3.NyqColor = System.Drawing.Color.SkyBlue;
            this.plotter3.Size = new System.Drawing.Size(435, 147);
            this.plotter3.TabIndex = 1241;
            this.plotter3.TuneLineColorVector = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Yellow,
        System.Drawing.Color.Lime,
        System.Drawing.Color.Cyan};
            this.plotter3.Visible = false;
            this.plotter3.XStart = 0D;
            this.plotter3.XStop = 400D;
            this.plotter3.YStart = -50D;
            this.plotter3.YStartR = -50D;
            this.plotter3.YStop = 50D;
            this.plotter3.YStopR = 50D;
            // 
            // plotter2
            // 
            this.plotter2.BackColor = System.Drawing.Color.Transparent;
            this.plotter2.BkgColor = System.Drawing.Color.Black;
            this.plotter2.BorderBottom = 15;
            this.plotter2.BorderLeft = 1;
            this.plotter2.BorderRight = 1;
            this.plotter2.BorderTop = 6;
            this.plotter2.ContactColor = System.Drawing.Color.SkyBlue;
            this.plotter2.ContextMenuStrip = this.contextMenuStrip1;
            this.plotter2.CursorColor = System.Drawing.Color.SkyBlue;
            this.plotter2.CursorType = EVRIVEX_FastPlotterControl.enCursorType.DEFAULT;
            this.plotter2.DeltaMkColor = System.Drawing.Color.Fuchsia;
            this.plotter2.DivX = 10;
            this.plotter2.DivY = 14;
            this.plotter2.DrawColor = System.Drawing.Color.WhiteSmoke;
            this.plotter2.DrawColorMH = System.Drawing.Color.Beige;
            this.plotter2.DrawColorRef = System.Drawing.Color.Beige;
            this.plotter2.DrawColorWMH = System.Drawing.Color.Beige;
            this.plotter2.FillerColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(135)))), ((int)(((byte)(206)))), ((int)(((byte)(235)))));
            this.plotter2.FilterLineColor = System.Drawing.Color.Red;
            this.plotter2.FilterRectAlphaVector = new int[] {
        128,
        128,
        128,
        128};
            this.plotter2.ForeColor = System.Drawing.Color.Black;
            this.plotter2.GridColor = System.Drawing.Color.Gray;
            this.plotter2.GridLabelsColor = System.Drawing.Color.Gray;
            this.plotter2.InfoColor = System.Drawing.Color.DarkOrange;
            this.plotter2.Location = new System.Drawing.Point(37, 179);
            this.plotter2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plotter2.Mk1Color = System.Drawing.Color.Lime;
            this.plotter2.Mk2Color = System.Drawing.Color.Cyan;
            this.plotter2.MouseOverForm = false;
            this.plotter2.MouseOverWaterfall = false;
            this.plotter2.MousePos = new System.Drawing.Point(0, 0);
            this.plotter2.Name = "plotter2";
            this.plotter2.Notch1LineColor = System.Drawing.Color.Lime;
            this.plotter2.Notch1RectAlpha = 128;
            this.plotter2.Notch2LineColor = System.Drawing.Color.Fuchsia;
            this.plotter2.Notch2RectAlpha = 128;
            this.plotter2.NyqColor = System.Drawing.Color.SkyBlue;
            this.plotter2.Size = new System.Drawing.Size(435, 147);
            this.plotter2.TabIndex = 1240;
            this.plotter2.TuneLineColorVector = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Yellow,
        System.Drawing.Color.Lime,
        System.Drawing.Color.Cyan};
            this.plotter2.Visible = false;
            this.plotter2.XStart = 0D;
            this.plotter2.XStop = 400D;
            this.plotter2.YStart = -50D;
            this.plotter2.YStartR = -50D;
            this.plotter2.YStop = 50D;
            this.plotter2.YStopR = 50D;
            // 
            // evrivexRangeControl1
            // 
            this.evrivexRangeControl1.BackColor = System.Drawing.Color.Transparent;
            this.evrivexRangeControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexRangeControl1.HiVal = 10;
            this.evrivexRangeControl1.Location = new System.Drawing.Point(21, 73);
            this.evrivexRangeControl1.LowVal = -70;
            this.evrivexRangeControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexRangeControl1.Name = "evrivexRangeControl1";
            this.evrivexRangeControl1.Size = new System.Drawing.Size(11, 120);
            this.evrivexRangeControl1.TabIndex = 1225;
            this.evrivexRangeControl1.LowValChanged += new System.EventHandler(this.evrivexRangeControl1_LowValChanged);
            this.evrivexRangeControl1.HiValChanged += new System.EventHandler(this.evrivexRangeControl1_HiValChanged);
            // 
            // evrivexWaterfall6
            // 
            this.evrivexWaterfall6.BackColor = System.Drawing.Color.Black;
            this.evrivexWaterfall6.ContextMenuStrip = this.contextMenuStrip1;
            this.evrivexWaterfall6.CursorType = EVRIVEXWaterfall.enCursorType.DEFAULT;
            this.evrivexWaterfall6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexWaterfall6.Location = new System.Drawing.Point(50, 114);
            this.evrivexWaterfall6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexWaterfall6.MouseOverForm = false;
            this.evrivexWaterfall6.MouseOverPlotter = false;
            this.evrivexWaterfall6.MousePos = new System.Drawing.Point(0, 0);
            this.evrivexWaterfall6.Name = "evrivexWaterfall6";
            this.evrivexWaterfall6.Size = new System.Drawing.Size(435, 89);
            this.evrivexWaterfall6.TabIndex = 1234;
            this.evrivexWaterfall6.Visible = false;
            this.evrivexWaterfall6.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
            this.evrivexWaterfall6.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.VERTIC;
            // 
            // evrivexWaterfall5
            // 
            this.evrivexWaterfall5.BackColor = System.Drawing.Color.Black;
            this.evrivexWaterfall5.ContextMenuStrip = this.contextMenuStrip1;
            this.evrivexWaterfall5.CursorType = EVRIVEXWaterfall.enCursorType.DEFAULT;
            this.evrivexWaterfall5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexWaterfall5.Location = new System.Drawing.Point(64, 127);
            this.evrivexWaterfall5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexWaterfall5.MouseOverForm = false;
            this.evrivexWaterfall5.MouseOverPlotter = false;
            this.evrivexWaterfall5.MousePos = new System.Drawing.Point(0, 0);
            this.evrivexWaterfall5.Name = "evrivexWaterfall5";
            this.evrivexWaterfall5.Size = new System.Drawing.Size(435, 89);
            this.evrivexWaterfall5.TabIndex = 1233;
            this.evrivexWaterfall5.Visible = false;
            this.evrivexWaterfall5.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
            this.evrivexWaterfall5.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.VERTIC;
            // 
            // evrivexWaterfall4
            // 
            this.evrivexWaterfall4.BackColor = System.Drawing.Color.Black;
            this.evrivexWaterfall4.ContextMenuStrip = this.contextMenuStrip1;
            this.evrivexWaterfall4.CursorType = EVRIVEXWaterfall.enCursorType.DEFAULT;
            this.evrivexWaterfall4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexWaterfall4.Location = new System.Drawing.Point(50, 114);
            this.evrivexWaterfall4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexWaterfall4.MouseOverForm = false;
            this.evrivexWaterfall4.MouseOverPlotter = false;
            this.evrivexWaterfall4.MousePos = new System.Drawing.Point(0, 0);
            this.evrivexWaterfall4.Name = "evrivexWaterfall4";
            this.evrivexWaterfall4.Size = new System.Drawing.Size(435, 89);
            this.evrivexWaterfall4.TabIndex = 1232;
            this.evrivexWaterfall4.Visible = false;
            this.evrivexWaterfall4.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
            this.evrivexWaterfall4.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.VERTIC;
            // 
            // evrivexWaterfall3
            // 
            this.evrivexWaterfall3.BackColor = System.Drawing.Color.Black;
            this.evrivexWaterfall3.ContextMenuStrip = this.contextMenuStrip1;
            this.evrivexWaterfall3.CursorType = EVRIVEXWaterfall.enCursorType.DEFAULT;
            this.evrivexWaterfall3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexWaterfall3.Location = new System.Drawing.Point(61, 114);
            this.evrivexWaterfall3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexWaterfall3.MouseOverForm = false;
            this.evrivexWaterfall3.MouseOverPlotter = false;
            this.evrivexWaterfall3.MousePos = new System.Drawing.Point(0, 0);
            this.evrivexWaterfall3.Name = "evrivexWaterfall3";
            this.evrivexWaterfall3.Size = new System.Drawing.Size(435, 89);
            this.evrivexWaterfall3.TabIndex = 1231;
            this.evrivexWaterfall3.Visible = false;
            this.evrivexWaterfall3.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
            this.evrivexWaterfall3.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.VERTIC;
            // 
            // evrivexWaterfall2
            // 
            this.evrivexWaterfall2.BackColor = System.Drawing.Color.Black;
            this.evrivexWaterfall2.ContextMenuStrip = this.contextMenuStrip1;
            this.evrivexWaterfall2.CursorType = EVRIVEXWaterfall.enCursorType.DEFAULT;
            this.evrivexWaterfall2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexWaterfall2.Location = new System.Drawing.Point(43, 114);
            this.evrivexWaterfall2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexWaterfall2.MouseOverForm = false;
            this.evrivexWaterfall2.MouseOverPlotter = false;
            this.evrivexWaterfall2.MousePos = new System.Drawing.Point(0, 0);
            this.evrivexWaterfall2.Name = "evrivexWaterfall2";
            this.evrivexWaterfall2.Size = new System.Drawing.Size(435, 89);
            this.evrivexWaterfall2.TabIndex = 1230;
            this.evrivexWaterfall2.Visible = false;
            this.evrivexWaterfall2.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
            this.evrivexWaterfall2.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.VERTIC;
            // 
            // evrivexWaterfall1
            // 
            this.evrivexWaterfall1.BackColor = System.Drawing.Color.Black;
            this.evrivexWaterfall1.ContextMenuStrip = this.contextMenuStrip1;
            this.evrivexWaterfall1.CursorType = EVRIVEXWaterfall.enCursorType.DEFAULT;
            this.evrivexWaterfall1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evrivexWaterfall1.Location = new System.Drawing.Point(14, 69);
            this.evrivexWaterfall1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.evrivexWaterfall1.MouseOverForm = false;
            this.evrivexWaterfall1.MouseOverPlotter = false;
            this.evrivexWaterfall1.MousePos = new System.Drawing.Point(0, 0);
            this.evrivexWaterfall1.Name = "evrivexWaterfall1";
            this.evrivexWaterfall1.Size = new System.Drawing.Size(435, 89);
            this.evrivexWaterfall1.TabIndex = 1180;
            this.evrivexWaterfall1.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
            this.evrivexWaterfall1.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.VERTIC;
            this.evrivexWaterfall1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.evrivexWaterfall1_MouseClick);
            this.evrivexWaterfall1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.evrivexWaterfall1_MouseDown);
            this.evrivexWaterfall1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.evrivexWaterfall1_MouseMove);
            this.evrivexWaterfall1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.evrivexWaterfall1_MouseUp);
            // 
            // plotter1
            // 
            this.plotter1.BackColor = System.Drawing.Color.Transparent;
            this.plotter1.BkgColor = System.Drawing.Color.Black;
            this.plotter1.BorderBottom = 15;
            this.plotter1.BorderLeft = 0;
            this.plotter1.BorderRight = 1;
            this.plotter1.BorderTop = 6;
            this.plotter1.ContactColor = System.Drawing.Color.SkyBlue;
            this.plotter1.ContextMenuStrip = this.contextMenuStrip1;
            this.plotter1.CursorColor = System.Drawing.Color.SkyBlue;
            this.plotter1.CursorType = EVRIVEX_FastPlotterControl.enCursorType.DEFAULT;
            this.plotter1.DeltaMkColor = System.Drawing.Color.Fuchsia;
            this.plotter1.DivX = 10;
            this.plotter1.DivY = 14;
            this.plotter1.DrawColor = System.Drawing.Color.WhiteSmoke;
            this.plotter1.DrawColorMH = System.Drawing.Color.Beige;
            this.plotter1.DrawColorRef = System.Drawing.Color.Beige;
            this.plotter1.DrawColorWMH = System.Drawing.Color.Beige;
            this.plotter1.FillerColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(135)))), ((int)(((byte)(206)))), ((int)(((byte)(235)))));
            this.plotter1.FilterLineColor = System.Drawing.Color.Red;
            this.plotter1.FilterRectAlphaVector = new int[] {
        128,
        128,
        128,
        128};
            this.plotter1.ForeColor = System.Drawing.Color.Black;
            this.plotter1.GridColor = System.Drawing.Color.Gray;
            this.plotter1.GridLabelsColor = System.Drawing.Color.Gray;
            this.plotter1.InfoColor = System.Drawing.Color.DarkOrange;
            this.plotter1.Location = new System.Drawing.Point(14, 211);
            this.plotter1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plotter1.Mk1Color = System.Drawing.Color.Lime;
            this.plotter1.Mk2Color = System.Drawing.Color.Cyan;
            this.plotter1.MouseOverForm = false;
            this.plotter1.MouseOverWaterfall = false;
            this.plotter1.MousePos = new System.Drawing.Point(0, 0);
            this.plotter1.Name = "plotter1";
            this.plotter1.Notch1LineColor = System.Drawing.Color.Lime;
            this.plotter1.Notch1RectAlpha = 128;
            this.plotter1.Notch2LineColor = System.Drawing.Color.Fuchsia;
            this.plotter1.Notch2RectAlpha = 128;
            this.plotter1.NyqColor = System.Drawing.Color.SkyBlue;
            this.plotter1.Size = new System.Drawing.Size(435, 147);
            this.plotter1.TabIndex = 1179;
            this.plotter1.TuneLineColorVector = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Yellow,
        System.Drawing.Color.Lime,
        System.Drawing.Color.Cyan};
            this.plotter1.XStart = 0D;
            this.plotter1.XStop = 400D;
            this.plotter1.YStart = -50D;
            this.plotter1.YStartR = -50D;
            this.plotter1.YStop = 50D;
            this.plotter1.YStopR = 50D;
            this.plotter1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.plotter1_KeyDown);
            this.plotter1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.plotter1_KeyUp);
            this.plotter1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plotter1_MouseDown);
            this.plotter1.MouseEnter += new System.EventHandler(this.plotter1_MouseEnter);
            this.plotter1.MouseLeave += new System.EventHandler(this.plotter1_MouseLeave);
            this.plotter1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plotter1_MouseMove);
            this.plotter1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plotter1_MouseUp);
            // 
            // AuxForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(509, 504);
            this.Controls.Add(this.lblFilBW);
            this.Controls.Add(this.lblEqOn);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.grpEqualizerForm);
            this.Controls.Add(this.boxHorizzontalFrmState);
            this.Controls.Add(this.plotter6);
            this.Controls.Add(this.plotter5);
            this.Controls.Add(this.plotter4);
            this.Controls.Add(this.evrivexRangeControl5);
            this.Controls.Add(this.evrivexRangeControl4);
            this.Controls.Add(this.evrivexRangeControl3);
            this.Controls.Add(this.evrivexRangeControl6);
            this.Controls.Add(this.evrivexRangeControl2);
            this.Controls.Add(this.plotter3);
            this.Controls.Add(this.plotter2);
            this.Controls.Add(this.evrivexRangeControl1);
            this.Controls.Add(this.evrivexWaterfall6);
            this.Controls.Add(this.evrivexWaterfall5);
            this.Controls.Add(this.evrivexWaterfall4);
            this.Controls.Add(this.evrivexWaterfall3);
            this.Controls.Add(this.evrivexWaterfall2);
            this.Controls.Add(this.pictBordoBassoEqual);
            this.Controls.Add(this.panECSS);
            this.Controls.Add(this.panRx1Vol);
            this.Controls.Add(this.btnFilterMan);
            this.Controls.Add(this.btnResetZoom);
            this.Controls.Add(this.btnZoomM);
            this.Controls.Add(this.btnZoomP);
            this.Controls.Add(this.btnRstFilter);
            this.Controls.Add(this.lblHiPass);
            this.Controls.Add(this.lblLoPass);
            this.Controls.Add(this.lblFlo);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.lblBW);
            this.Controls.Add(this.lblFtune);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnTune);
            this.Controls.Add(this.btnDeltaMk);
            this.Controls.Add(this.pictBordoBasso);
            this.Controls.Add(this.btnMk2);
            this.Controls.Add(this.evrivexWaterfall1);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnPanRight);
            this.Controls.Add(this.btnPanLeft);
            this.Controls.Add(this.pictBorderLeft);
            this.Controls.Add(this.btnMk1);
            this.Controls.Add(this.btnResZoom);
            this.Controls.Add(this.pictBorderRight);
            this.Controls.Add(this.pictR);
            this.Controls.Add(this.pictSeparatoreAlto);
            this.Controls.Add(this.pictBordoAlto);
            this.Controls.Add(this.panAltoDestra);
            this.Controls.Add(this.comboMode);
            this.Controls.Add(this.panBassoSinistra);
            this.Controls.Add(this.panAltoSinistra);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.plotter1);
            this.Controls.Add(this.lblFileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(494, 235);
            this.Name = "AuxForm";
            this.Text = "Audio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AuxForm_FormClosing);
            this.Load += new System.EventHandler(this.AuxForm_Load_1);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AuxForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AuxForm_MouseDown);
            this.Move += new System.EventHandler(this.AuxForm_Move);
            this.Resize += new System.EventHandler(this.AuxForm_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictBorderLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBorderRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSeparatoreAlto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBordoBasso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBordoAlto)).EndInit();
            this.panRx1Vol.ResumeLayout(false);
            this.panRx1Vol.PerformLayout();
            this.panECSS.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictBordoBassoEqual)).EndInit();
            this.boxHorizzontalFrmState.ResumeLayout(false);
            this.boxHorizzontalFrmState.PerformLayout();
            this.grpEqualizerForm.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panEqCtrl.ResumeLayout(false);
            this.panEqCtrl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
