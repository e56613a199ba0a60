namespace MiraLin
{
    partial class GraphicsSetupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpWaterfall = new System.Windows.Forms.GroupBox();
            this.chkAddStamps = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblWfallMax = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.numAudWfallMax = new System.Windows.Forms.NumericUpDown();
            this.numWfallMin = new System.Windows.Forms.NumericUpDown();
            this.comboWfallScale = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.grpSpectrumPlot = new System.Windows.Forms.GroupBox();
            this.chkFill = new System.Windows.Forms.CheckBox();
            this.numPlotAvg = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.numPointPerDiv = new System.Windows.Forms.NumericUpDown();
            this.numRefLevel = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.numDivNumber = new System.Windows.Forms.NumericUpDown();
            this.lblRefLevel = new System.Windows.Forms.Label();
            this.chkUsePlotDefault = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.numHzDiv = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.numDelay = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.comboFreqUnits = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numAudioWfallMax = new System.Windows.Forms.NumericUpDown();
            this.numAudioWfallMin = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkAudioFill = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numAudioPointPerDiv = new System.Windows.Forms.NumericUpDown();
            this.numAudioRefLevel = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.numAudioDivNumber = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numAudioHzDiv = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkIFFill = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.numIFPointPerDiv = new System.Windows.Forms.NumericUpDown();
            this.numIFRefLevel = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numIFDivNumber = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.numIFHzDiv = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.numIFWfallMax = new System.Windows.Forms.NumericUpDown();
            this.numIFWfallMin = new System.Windows.Forms.NumericUpDown();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.label102 = new System.Windows.Forms.Label();
            this.comboSmeterFall = new System.Windows.Forms.ComboBox();
            this.label101 = new System.Windows.Forms.Label();
            this.comboSmeterRise = new System.Windows.Forms.ComboBox();
            this.btnColorSetting = new System.Windows.Forms.Button();
            this.comboVertRes = new System.Windows.Forms.ComboBox();
            this.lblVertRes = new System.Windows.Forms.Label();
            this.chkEnableSpectrum = new System.Windows.Forms.CheckBox();
            this.chkLockPos = new System.Windows.Forms.CheckBox();
            this.grpWaterfall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAudWfallMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWfallMin)).BeginInit();
            this.grpSpectrumPlot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotAvg)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPointPerDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRefLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDivNumber)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHzDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioWfallMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioWfallMin)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioPointPerDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioRefLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioDivNumber)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioHzDiv)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIFPointPerDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIFRefLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIFDivNumber)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIFHzDiv)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIFWfallMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIFWfallMin)).BeginInit();
            this.groupBox23.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpWaterfall
            // 
            this.grpWaterfall.Controls.Add(this.chkAddStamps);
            this.grpWaterfall.Controls.Add(this.label21);
            this.grpWaterfall.Controls.Add(this.label22);
            this.grpWaterfall.Controls.Add(this.lblWfallMax);
            this.grpWaterfall.Controls.Add(this.label24);
            this.grpWaterfall.Controls.Add(this.numAudWfallMax);
            this.grpWaterfall.Controls.Add(this.numWfallMin);
            this.grpWaterfall.Controls.Add(this.comboWfallScale);
            this.grpWaterfall.Controls.Add(this.label23);
            this.grpWaterfall.Location = new System.Drawing.Point(197, 2);
            this.grpWaterfall.Name = "grpWaterfall";
            this.grpWaterfall.Size = new System.Drawing.Size(177, 162);
            this.grpWaterfall.TabIndex = 8;
            this.grpWaterfall.TabStop = false;
            this.grpWaterfall.Text = "Main Waterfall";
            // 
            // chkAddStamps
            // 
            this.chkAddStamps.AutoSize = true;
            this.chkAddStamps.Location = new System.Drawing.Point(13, 130);
            this.chkAddStamps.Name = "chkAddStamps";
            this.chkAddStamps.Size = new System.Drawing.Size(109, 17);
            this.chkAddStamps.TabIndex = 9;
            this.chkAddStamps.Text = "Add Time Stamps";
            this.chkAddStamps.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(148, 57);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(28, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "dBm";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(148, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(28, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "dBm";
            // 
            // lblWfallMax
            // 
            this.lblWfallMax.AutoSize = true;
            this.lblWfallMax.Location = new System.Drawing.Point(10, 57);
            this.lblWfallMax.Name = "lblWfallMax";
            this.lblWfallMax.Size = new System.Drawing.Size(57, 13);
            this.lblWfallMax.TabIndex = 3;
            this.lblWfallMax.Text = "Max Value";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(57, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Min. Value";
            // 
            // numAudWfallMax
            // 
            this.numAudWfallMax.Location = new System.Drawing.Point(83, 55);
            this.numAudWfallMax.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAudWfallMax.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numAudWfallMax.Name = "numAudWfallMax";
            this.numAudWfallMax.Size = new System.Drawing.Size(59, 20);
            this.numAudWfallMax.TabIndex = 1;
            this.numAudWfallMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numWfallMin
            // 
            this.numWfallMin.Location = new System.Drawing.Point(83, 21);
            this.numWfallMin.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numWfallMin.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numWfallMin.Name = "numWfallMin";
            this.numWfallMin.Size = new System.Drawing.Size(59, 20);
            this.numWfallMin.TabIndex = 0;
            this.numWfallMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboWfallScale
            // 
            this.comboWfallScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWfallScale.FormattingEnabled = true;
            this.comboWfallScale.Items.AddRange(new object[] {
            "Fast",
            "2s",
            "5s",
            "10s",
            "20s",
            "40s"});
            this.comboWfallScale.Location = new System.Drawing.Point(83, 92);
            this.comboWfallScale.Name = "comboWfallScale";
            this.comboWfallScale.Size = new System.Drawing.Size(59, 21);
            this.comboWfallScale.TabIndex = 6;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 90);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(62, 26);
            this.label23.TabIndex = 7;
            this.label23.Text = "Waterfall \r\nupdate time";
            // 
            // grpSpectrumPlot
            // 
            this.grpSpectrumPlot.Controls.Add(this.chkFill);
            this.grpSpectrumPlot.Controls.Add(this.numPlotAvg);
            this.grpSpectrumPlot.Controls.Add(this.label1);
            this.grpSpectrumPlot.Controls.Add(this.groupBox10);
            this.grpSpectrumPlot.Controls.Add(this.groupBox9);
            this.grpSpectrumPlot.Location = new System.Drawing.Point(3, 2);
            this.grpSpectrumPlot.Name = "grpSpectrumPlot";
            this.grpSpectrumPlot.Size = new System.Drawing.Size(188, 312);
            this.grpSpectrumPlot.TabIndex = 7;
            this.grpSpectrumPlot.TabStop = false;
            this.grpSpectrumPlot.Text = "Main Spectrum Plot";
            // 
            // chkFill
            // 
            this.chkFill.AutoSize = true;
            this.chkFill.Location = new System.Drawing.Point(14, 276);
            this.chkFill.Name = "chkFill";
            this.chkFill.Size = new System.Drawing.Size(118, 30);
            this.chkFill.TabIndex = 14;
            this.chkFill.Text = "Fill the region under\r\nthe spectrum trace";
            this.chkFill.UseVisualStyleBackColor = true;
            // 
            // numPlotAvg
            // 
            this.numPlotAvg.Location = new System.Drawing.Point(95, 232);
            this.numPlotAvg.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numPlotAvg.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPlotAvg.Name = "numPlotAvg";
            this.numPlotAvg.Size = new System.Drawing.Size(70, 20);
            this.numPlotAvg.TabIndex = 13;
            this.numPlotAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPlotAvg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 234);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Plot Averaging";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.numPointPerDiv);
            this.groupBox10.Controls.Add(this.numRefLevel);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.numDivNumber);
            this.groupBox10.Controls.Add(this.lblRefLevel);
            this.groupBox10.Controls.Add(this.chkUsePlotDefault);
            this.groupBox10.Location = new System.Drawing.Point(6, 81);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(176, 134);
            this.groupBox10.TabIndex = 11;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Y Axis";
            // 
            // numPointPerDiv
            // 
            this.numPointPerDiv.Location = new System.Drawing.Point(89, 17);
            this.numPointPerDiv.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numPointPerDiv.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPointPerDiv.Name = "numPointPerDiv";
            this.numPointPerDiv.Size = new System.Drawing.Size(70, 20);
            this.numPointPerDiv.TabIndex = 0;
            this.numPointPerDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPointPerDiv.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numRefLevel
            // 
            this.numRefLevel.Location = new System.Drawing.Point(89, 99);
            this.numRefLevel.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numRefLevel.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numRefLevel.Name = "numRefLevel";
            this.numRefLevel.Size = new System.Drawing.Size(70, 20);
            this.numRefLevel.TabIndex = 1;
            this.numRefLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 45);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 13);
            this.label17.TabIndex = 9;
            this.label17.Text = "Divisions";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "dB/Div";
            // 
            // numDivNumber
            // 
            this.numDivNumber.Location = new System.Drawing.Point(89, 43);
            this.numDivNumber.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numDivNumber.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDivNumber.Name = "numDivNumber";
            this.numDivNumber.Size = new System.Drawing.Size(70, 20);
            this.numDivNumber.TabIndex = 8;
            this.numDivNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDivNumber.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
            // 
            // lblRefLevel
            // 
            this.lblRefLevel.AutoSize = true;
            this.lblRefLevel.Location = new System.Drawing.Point(2, 101);
            this.lblRefLevel.Name = "lblRefLevel";
            this.lblRefLevel.Size = new System.Drawing.Size(83, 13);
            this.lblRefLevel.TabIndex = 7;
            this.lblRefLevel.Text = "Ref.Level (dBm)";
            // 
            // chkUsePlotDefault
            // 
            this.chkUsePlotDefault.AutoSize = true;
            this.chkUsePlotDefault.Location = new System.Drawing.Point(5, 71);
            this.chkUsePlotDefault.Name = "chkUsePlotDefault";
            this.chkUsePlotDefault.Size = new System.Drawing.Size(100, 17);
            this.chkUsePlotDefault.TabIndex = 6;
            this.chkUsePlotDefault.Text = "Auto Ref. Level";
            this.chkUsePlotDefault.UseVisualStyleBackColor = true;
            this.chkUsePlotDefault.CheckedChanged += new System.EventHandler(this.chkUsePlotDefault_CheckedChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.numHzDiv);
            this.groupBox9.Controls.Add(this.label34);
            this.groupBox9.Location = new System.Drawing.Point(6, 17);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(176, 58);
            this.groupBox9.TabIndex = 10;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "X Axis";
            // 
            // numHzDiv
            // 
            this.numHzDiv.Location = new System.Drawing.Point(89, 24);
            this.numHzDiv.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.numHzDiv.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numHzDiv.Name = "numHzDiv";
            this.numHzDiv.Size = new System.Drawing.Size(70, 20);
            this.numHzDiv.TabIndex = 5;
            this.numHzDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numHzDiv.ThousandsSeparator = true;
            this.numHzDiv.Value = new decimal(new int[] {
            200000,
            0,
            0,
            0});
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(5, 26);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(64, 13);
            this.label34.TabIndex = 6;
            this.label34.Text = "Max Hz/Div";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(637, 410);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(54, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(697, 410);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(54, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(574, 410);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(54, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // numDelay
            // 
            this.numDelay.BackColor = System.Drawing.SystemColors.Window;
            this.numDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.numDelay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numDelay.Location = new System.Drawing.Point(314, 188);
            this.numDelay.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numDelay.Name = "numDelay";
            this.numDelay.Size = new System.Drawing.Size(59, 20);
            this.numDelay.TabIndex = 1056;
            this.numDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDelay.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(206, 187);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 26);
            this.label2.TabIndex = 1057;
            this.label2.Text = "Refresh time\r\ninterval (ms)";
            // 
            // comboFreqUnits
            // 
            this.comboFreqUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFreqUnits.FormattingEnabled = true;
            this.comboFreqUnits.Items.AddRange(new object[] {
            "Hz",
            "kHz"});
            this.comboFreqUnits.Location = new System.Drawing.Point(314, 231);
            this.comboFreqUnits.Name = "comboFreqUnits";
            this.comboFreqUnits.Size = new System.Drawing.Size(59, 21);
            this.comboFreqUnits.TabIndex = 1062;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(207, 226);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(57, 26);
            this.label71.TabIndex = 1061;
            this.label71.Text = "Frequency\r\nmeas units";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.numAudioWfallMax);
            this.groupBox1.Controls.Add(this.numAudioWfallMin);
            this.groupBox1.Location = new System.Drawing.Point(574, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(177, 90);
            this.groupBox1.TabIndex = 1064;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Audio Waterfall";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(148, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "dB";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(148, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "dB";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Max Value";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Min. Value";
            // 
            // numAudioWfallMax
            // 
            this.numAudioWfallMax.Location = new System.Drawing.Point(83, 55);
            this.numAudioWfallMax.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAudioWfallMax.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numAudioWfallMax.Name = "numAudioWfallMax";
            this.numAudioWfallMax.Size = new System.Drawing.Size(59, 20);
            this.numAudioWfallMax.TabIndex = 1;
            this.numAudioWfallMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numAudioWfallMin
            // 
            this.numAudioWfallMin.Location = new System.Drawing.Point(83, 21);
            this.numAudioWfallMin.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAudioWfallMin.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numAudioWfallMin.Name = "numAudioWfallMin";
            this.numAudioWfallMin.Size = new System.Drawing.Size(59, 20);
            this.numAudioWfallMin.TabIndex = 0;
            this.numAudioWfallMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkAudioFill);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Location = new System.Drawing.Point(380, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(188, 215);
            this.groupBox2.TabIndex = 1063;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Audio Spectrum Plot";
            // 
            // chkAudioFill
            // 
            this.chkAudioFill.AutoSize = true;
            this.chkAudioFill.Location = new System.Drawing.Point(6, 180);
            this.chkAudioFill.Name = "chkAudioFill";
            this.chkAudioFill.Size = new System.Drawing.Size(118, 30);
            this.chkAudioFill.TabIndex = 14;
            this.chkAudioFill.Text = "Fill the region under\r\nthe spectrum trace";
            this.chkAudioFill.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numAudioPointPerDiv);
            this.groupBox3.Controls.Add(this.numAudioRefLevel);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.numAudioDivNumber);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Location = new System.Drawing.Point(6, 71);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(176, 106);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Y Axis";
            // 
            // numAudioPointPerDiv
            // 
            this.numAudioPointPerDiv.Location = new System.Drawing.Point(89, 17);
            this.numAudioPointPerDiv.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAudioPointPerDiv.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAudioPointPerDiv.Name = "numAudioPointPerDiv";
            this.numAudioPointPerDiv.Size = new System.Drawing.Size(70, 20);
            this.numAudioPointPerDiv.TabIndex = 0;
            this.numAudioPointPerDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAudioPointPerDiv.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numAudioRefLevel
            // 
            this.numAudioRefLevel.Location = new System.Drawing.Point(89, 71);
            this.numAudioRefLevel.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAudioRefLevel.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numAudioRefLevel.Name = "numAudioRefLevel";
            this.numAudioRefLevel.Size = new System.Drawing.Size(70, 20);
            this.numAudioRefLevel.TabIndex = 1;
            this.numAudioRefLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Divisions";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "dB/Div";
            // 
            // numAudioDivNumber
            // 
            this.numAudioDivNumber.Location = new System.Drawing.Point(89, 43);
            this.numAudioDivNumber.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAudioDivNumber.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numAudioDivNumber.Name = "numAudioDivNumber";
            this.numAudioDivNumber.Size = new System.Drawing.Size(70, 20);
            this.numAudioDivNumber.TabIndex = 8;
            this.numAudioDivNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAudioDivNumber.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(2, 73);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Ref.Level (dB)";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.numAudioHzDiv);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Location = new System.Drawing.Point(6, 17);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(176, 53);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "X Axis";
            // 
            // numAudioHzDiv
            // 
            this.numAudioHzDiv.Location = new System.Drawing.Point(89, 19);
            this.numAudioHzDiv.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.numAudioHzDiv.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numAudioHzDiv.Name = "numAudioHzDiv";
            this.numAudioHzDiv.Size = new System.Drawing.Size(70, 20);
            this.numAudioHzDiv.TabIndex = 5;
            this.numAudioHzDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAudioHzDiv.ThousandsSeparator = true;
            this.numAudioHzDiv.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "Max Hz/Div";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkIFFill);
            this.groupBox5.Controls.Add(this.groupBox6);
            this.groupBox5.Controls.Add(this.groupBox7);
            this.groupBox5.Location = new System.Drawing.Point(380, 218);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(188, 215);
            this.groupBox5.TabIndex = 1064;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "IF Spectrum Plot";
            // 
            // chkIFFill
            // 
            this.chkIFFill.AutoSize = true;
            this.chkIFFill.Location = new System.Drawing.Point(6, 180);
            this.chkIFFill.Name = "chkIFFill";
            this.chkIFFill.Size = new System.Drawing.Size(118, 30);
            this.chkIFFill.TabIndex = 14;
            this.chkIFFill.Text = "Fill the region under\r\nthe spectrum trace";
            this.chkIFFill.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.numIFPointPerDiv);
            this.groupBox6.Controls.Add(this.numIFRefLevel);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.numIFDivNumber);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Location = new System.Drawing.Point(6, 71);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(176, 106);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Y Axis";
            // 
            // numIFPointPerDiv
            // 
            this.numIFPointPerDiv.Location = new System.Drawing.Point(89, 17);
            this.numIFPointPerDiv.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numIFPointPerDiv.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIFPointPerDiv.Name = "numIFPointPerDiv";
            this.numIFPointPerDiv.Size = new System.Drawing.Size(70, 20);
            this.numIFPointPerDiv.TabIndex = 0;
            this.numIFPointPerDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numIFPointPerDiv.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numIFRefLevel
            // 
            this.numIFRefLevel.Location = new System.Drawing.Point(89, 71);
            this.numIFRefLevel.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numIFRefLevel.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numIFRefLevel.Name = "numIFRefLevel";
            this.numIFRefLevel.Size = new System.Drawing.Size(70, 20);
            this.numIFRefLevel.TabIndex = 1;
            this.numIFRefLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Divisions";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "dB/Div";
            // 
            // numIFDivNumber
            // 
            this.numIFDivNumber.Location = new System.Drawing.Point(89, 43);
            this.numIFDivNumber.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numIFDivNumber.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numIFDivNumber.Name = "numIFDivNumber";
            this.numIFDivNumber.Size = new System.Drawing.Size(70, 20);
            this.numIFDivNumber.TabIndex = 8;
            this.numIFDivNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numIFDivNumber.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Ref.Level (dB)";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.numIFHzDiv);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Location = new System.Drawing.Point(6, 17);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(176, 53);
            this.groupBox7.TabIndex = 10;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "X Axis";
            // 
            // numIFHzDiv
            // 
            this.numIFHzDiv.Location = new System.Drawing.Point(89, 19);
            this.numIFHzDiv.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.numIFHzDiv.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numIFHzDiv.Name = "numIFHzDiv";
            this.numIFHzDiv.Size = new System.Drawing.Size(70, 20);
            this.numIFHzDiv.TabIndex = 5;
            this.numIFHzDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numIFHzDiv.ThousandsSeparator = true;
            this.numIFHzDiv.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Max Hz/Div";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Controls.Add(this.label16);
            this.groupBox8.Controls.Add(this.label18);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.numIFWfallMax);
            this.groupBox8.Controls.Add(this.numIFWfallMin);
            this.groupBox8.Location = new System.Drawing.Point(574, 218);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(177, 90);
            this.groupBox8.TabIndex = 1065;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "IF Waterfall";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(148, 57);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(20, 13);
            this.label15.TabIndex = 5;
            this.label15.Text = "dB";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(148, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(20, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "dB";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 57);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(57, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Max Value";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Min. Value";
            // 
            // numIFWfallMax
            // 
            this.numIFWfallMax.Location = new System.Drawing.Point(83, 55);
            this.numIFWfallMax.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numIFWfallMax.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numIFWfallMax.Name = "numIFWfallMax";
            this.numIFWfallMax.Size = new System.Drawing.Size(59, 20);
            this.numIFWfallMax.TabIndex = 1;
            this.numIFWfallMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numIFWfallMin
            // 
            this.numIFWfallMin.Location = new System.Drawing.Point(83, 21);
            this.numIFWfallMin.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numIFWfallMin.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numIFWfallMin.Name = "numIFWfallMin";
            this.numIFWfallMin.Size = new System.Drawing.Size(59, 20);
            this.numIFWfallMin.TabIndex = 0;
            this.numIFWfallMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.label102);
            this.groupBox23.Controls.Add(this.comboSmeterFall);
            this.groupBox23.Controls.Add(this.label101);
            this.groupBox23.Controls.Add(this.comboSmeterRise);
            this.groupBox23.Location = new System.Drawing.Point(3, 320);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(188, 87);
            this.groupBox23.TabIndex = 1071;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "S-Meter";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(10, 57);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(68, 13);
            this.label102.TabIndex = 17;
            this.label102.Text = "Fall Constant";
            // 
            // comboSmeterFall
            // 
            this.comboSmeterFall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSmeterFall.FormattingEnabled = true;
            this.comboSmeterFall.Items.AddRange(new object[] {
            "10",
            "20",
            "50",
            "100",
            "200",
            "500"});
            this.comboSmeterFall.Location = new System.Drawing.Point(107, 54);
            this.comboSmeterFall.Name = "comboSmeterFall";
            this.comboSmeterFall.Size = new System.Drawing.Size(58, 21);
            this.comboSmeterFall.TabIndex = 16;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(10, 25);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(73, 13);
            this.label101.TabIndex = 15;
            this.label101.Text = "Rise Constant";
            // 
            // comboSmeterRise
            // 
            this.comboSmeterRise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSmeterRise.FormattingEnabled = true;
            this.comboSmeterRise.Items.AddRange(new object[] {
            "1",
            "2",
            "5"});
            this.comboSmeterRise.Location = new System.Drawing.Point(107, 22);
            this.comboSmeterRise.Name = "comboSmeterRise";
            this.comboSmeterRise.Size = new System.Drawing.Size(58, 21);
            this.comboSmeterRise.TabIndex = 0;
            // 
            // btnColorSetting
            // 
            this.btnColorSetting.Location = new System.Drawing.Point(587, 357);
            this.btnColorSetting.Name = "btnColorSetting";
            this.btnColorSetting.Size = new System.Drawing.Size(164, 23);
            this.btnColorSetting.TabIndex = 1072;
            this.btnColorSetting.Text = "Edit Color Settings";
            this.btnColorSetting.UseVisualStyleBackColor = true;
            this.btnColorSetting.Click += new System.EventHandler(this.btnColorSetting_Click);
            // 
            // comboVertRes
            // 
            this.comboVertRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVertRes.FormattingEnabled = true;
            this.comboVertRes.Items.AddRange(new object[] {
            "8bit",
            "16bit"});
            this.comboVertRes.Location = new System.Drawing.Point(314, 267);
            this.comboVertRes.Name = "comboVertRes";
            this.comboVertRes.Size = new System.Drawing.Size(59, 21);
            this.comboVertRes.TabIndex = 1077;
            // 
            // lblVertRes
            // 
            this.lblVertRes.AutoSize = true;
            this.lblVertRes.Location = new System.Drawing.Point(207, 262);
            this.lblVertRes.Name = "lblVertRes";
            this.lblVertRes.Size = new System.Drawing.Size(57, 26);
            this.lblVertRes.TabIndex = 1076;
            this.lblVertRes.Text = "Vertical\r\nResolution";
            // 
            // chkEnableSpectrum
            // 
            this.chkEnableSpectrum.AutoSize = true;
            this.chkEnableSpectrum.Location = new System.Drawing.Point(210, 304);
            this.chkEnableSpectrum.Name = "chkEnableSpectrum";
            this.chkEnableSpectrum.Size = new System.Drawing.Size(127, 17);
            this.chkEnableSpectrum.TabIndex = 1078;
            this.chkEnableSpectrum.Text = "Enable Get Spectrum";
            this.chkEnableSpectrum.UseVisualStyleBackColor = true;
            // 
            // chkLockPos
            // 
            this.chkLockPos.AutoSize = true;
            this.chkLockPos.Location = new System.Drawing.Point(210, 337);
            this.chkLockPos.Name = "chkLockPos";
            this.chkLockPos.Size = new System.Drawing.Size(154, 30);
            this.chkLockPos.TabIndex = 1079;
            this.chkLockPos.Text = "Lock windows position and\r\ndisable resize";
            this.chkLockPos.UseVisualStyleBackColor = true;
            // 
            // GraphicsSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 435);
            this.Controls.Add(this.chkLockPos);
            this.Controls.Add(this.chkEnableSpectrum);
            this.Controls.Add(this.comboVertRes);
            this.Controls.Add(this.lblVertRes);
            this.Controls.Add(this.btnColorSetting);
            this.Controls.Add(this.groupBox23);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.comboFreqUnits);
            this.Controls.Add(this.label71);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numDelay);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpWaterfall);
            this.Controls.Add(this.grpSpectrumPlot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GraphicsSetupForm";
            this.Text = "Graphics Setup";
            this.grpWaterfall.ResumeLayout(false);
            this.grpWaterfall.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAudWfallMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWfallMin)).EndInit();
            this.grpSpectrumPlot.ResumeLayout(false);
            this.grpSpectrumPlot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotAvg)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPointPerDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRefLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDivNumber)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHzDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioWfallMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioWfallMin)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioPointPerDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioRefLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioDivNumber)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAudioHzDiv)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIFPointPerDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIFRefLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIFDivNumber)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIFHzDiv)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIFWfallMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIFWfallMin)).EndInit();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpWaterfall;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboWfallScale;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblWfallMax;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numAudWfallMax;
        private System.Windows.Forms.NumericUpDown numWfallMin;
        private System.Windows.Forms.GroupBox grpSpectrumPlot;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.NumericUpDown numPointPerDiv;
        private System.Windows.Forms.NumericUpDown numRefLevel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numDivNumber;
        private System.Windows.Forms.Label lblRefLevel;
        private System.Windows.Forms.CheckBox chkUsePlotDefault;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.NumericUpDown numHzDiv;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.NumericUpDown numPlotAvg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkFill;
        private System.Windows.Forms.NumericUpDown numDelay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboFreqUnits;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numAudioWfallMax;
        private System.Windows.Forms.NumericUpDown numAudioWfallMin;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkAudioFill;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numAudioPointPerDiv;
        private System.Windows.Forms.NumericUpDown numAudioRefLevel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numAudioDivNumber;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numAudioHzDiv;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkIFFill;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.NumericUpDown numIFPointPerDiv;
        private System.Windows.Forms.NumericUpDown numIFRefLevel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numIFDivNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.NumericUpDown numIFHzDiv;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numIFWfallMax;
        private System.Windows.Forms.NumericUpDown numIFWfallMin;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.ComboBox comboSmeterFall;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.ComboBox comboSmeterRise;
        private System.Windows.Forms.Button btnColorSetting;
        private System.Windows.Forms.ComboBox comboVertRes;
        private System.Windows.Forms.Label lblVertRes;
        private System.Windows.Forms.CheckBox chkEnableSpectrum;
        private System.Windows.Forms.CheckBox chkLockPos;
        private System.Windows.Forms.CheckBox chkAddStamps;
    }
}
