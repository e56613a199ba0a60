namespace MiraLin
{
    partial class AdvTxFormNew
    {
        /// <summary>
        /// Creates and lays out the window's controls and wires them to its handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkPTT = new System.Windows.Forms.CheckBox();
            this.timerRefreshIQ = new System.Windows.Forms.Timer(this.components);
            this.btnStartOpen = new System.Windows.Forms.Button();
            this.comboAudioIn = new System.Windows.Forms.ComboBox();
            this.comboAudioOut = new System.Windows.Forms.ComboBox();
            this.panADV = new System.Windows.Forms.Panel();
            this.comboFilter = new System.Windows.Forms.ComboBox();
            this.lblRelTime = new System.Windows.Forms.Label();
            this.lblNoise = new System.Windows.Forms.Label();
            this.lblKneeW = new System.Windows.Forms.Label();
            this.lblRatio = new System.Windows.Forms.Label();
            this.lblThr = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblKnee = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.barThr = new MB.Controls.ColorSlider();
            this.barRelTime = new MB.Controls.ColorSlider();
            this.barRatio = new MB.Controls.ColorSlider();
            this.barNoise = new MB.Controls.ColorSlider();
            this.barKneeW = new MB.Controls.ColorSlider();
            this.barEq1 = new MB.Controls.ColorSlider();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.barEq7 = new MB.Controls.ColorSlider();
            this.barEq6 = new MB.Controls.ColorSlider();
            this.barEq5 = new MB.Controls.ColorSlider();
            this.barEq4 = new MB.Controls.ColorSlider();
            this.barEq2 = new MB.Controls.ColorSlider();
            this.barEq3 = new MB.Controls.ColorSlider();
            this.btnEqFlat = new System.Windows.Forms.Button();
            this.btnCompDefault = new System.Windows.Forms.Button();
            this.chkCompOn = new System.Windows.Forms.CheckBox();
            this.chkEqOn = new System.Windows.Forms.CheckBox();
            this.plotWave = new MiraLin.EVRIVEX_ScopePlotterControl();
            this.comboKnee = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.comboWaveMode = new System.Windows.Forms.ComboBox();
            this.comboMode = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panFilter = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.plotComp = new MiraLin.EVRIVEX_ScopePlotterControl();
            this.panComp = new System.Windows.Forms.GroupBox();
            this.panEq = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.panAudioOut = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panAudioIn = new System.Windows.Forms.GroupBox();
            this.lblOnAir = new System.Windows.Forms.Label();
            this.btnPlay1 = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPlay4 = new System.Windows.Forms.Button();
            this.btnPlay3 = new System.Windows.Forms.Button();
            this.btnPlay2 = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panPlay = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lblVoxRelease = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.barVoxRelease = new MB.Controls.ColorSlider();
            this.label7 = new System.Windows.Forms.Label();
            this.lblVoxThr = new System.Windows.Forms.Label();
            this.barVoxThr = new MB.Controls.ColorSlider();
            this.label2 = new System.Windows.Forms.Label();
            this.chkVoxOn = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.panVoxCtrl = new System.Windows.Forms.Panel();
            this.panEqCtrl = new System.Windows.Forms.Panel();
            this.panCompCtrl = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnTune = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.btnPlayLoop = new System.Windows.Forms.Button();
            this.timeRefreshImpostazioni = new System.Windows.Forms.Timer(this.components);
            this.groupTUNE = new System.Windows.Forms.GroupBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.comboTunePWR = new System.Windows.Forms.ComboBox();
            this.panRx1 = new System.Windows.Forms.Panel();
            this.chkTxInPad = new System.Windows.Forms.CheckBox();
            this.chkTxInKey = new System.Windows.Forms.CheckBox();
            this.chkTxInUsb = new System.Windows.Forms.CheckBox();
            this.chkTxInMic = new System.Windows.Forms.CheckBox();
            this.comboTxMode = new System.Windows.Forms.ComboBox();
            this.chkTx = new MiraLin.RoundedBasicCheckbox();
            this.lblFreqRx = new System.Windows.Forms.Label();
            this.comboRXsel = new System.Windows.Forms.ComboBox();
            this.chkTxInAdv = new System.Windows.Forms.CheckBox();
            this.groupPAD = new System.Windows.Forms.GroupBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnEditMsg1 = new System.Windows.Forms.Button();
            this.comboTUNEPTT = new System.Windows.Forms.ComboBox();
            this.groupKEYPAD = new System.Windows.Forms.GroupBox();
            this.panCWIN = new System.Windows.Forms.Panel();
            this.lblCW_TX_IN = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.comboTXPower = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtmsg2 = new System.Windows.Forms.TextBox();
            this.btnSendMsg2 = new System.Windows.Forms.Button();
            this.btnEditMsg2 = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.txtmsg1 = new System.Windows.Forms.TextBox();
            this.btnSendMsg1 = new System.Windows.Forms.Button();
            this.pnaleCW = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.txtmsg10 = new System.Windows.Forms.TextBox();
            this.btnSendMsg10 = new System.Windows.Forms.Button();
            this.btnEditMsg10 = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.txtmsg9 = new System.Windows.Forms.TextBox();
            this.btnSendMsg9 = new System.Windows.Forms.Button();
            this.btnEditMsg9 = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.txtmsg8 = new System.Windows.Forms.TextBox();
            this.btnSendMsg8 = new System.Windows.Forms.Button();
            this.btnEditMsg8 = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.txtmsg7 = new System.Windows.Forms.TextBox();
            this.btnSendMsg7 = new System.Windows.Forms.Button();
            this.btnEditMsg7 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.txtmsg6 = new System.Windows.Forms.TextBox();
            this.btnSendMsg6 = new System.Windows.Forms.Button();
            this.btnEditMsg6 = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.txtmsg5 = new System.Windows.Forms.TextBox();
            this.btnSendMsg5 = new System.Windows.Forms.Button();
            this.btnEditMsg5 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.txtmsg4 = new System.Windows.Forms.TextBox();
            this.btnSendMsg4 = new System.Windows.Forms.Button();
            this.btnEditMsg4 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.txtmsg3 = new System.Windows.Forms.TextBox();
            this.btnSendMsg3 = new System.Windows.Forms.Button();
            this.btnEditMsg3 = new System.Windows.Forms.Button();
            this.btnReadAllMsg = new System.Windows.Forms.Button();
            this.panNoADV = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.lblGainMic = new System.Windows.Forms.Label();
            this.barGainMic = new MB.Controls.ColorSlider();
            this.lblCompGain = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.barGain = new MB.Controls.ColorSlider();
            this.label28 = new System.Windows.Forms.Label();
            this.comboTXband = new System.Windows.Forms.ComboBox();
            this.btnStopTX = new System.Windows.Forms.Button();
            this.lblSpeedCW = new System.Windows.Forms.Label();
            this.barSpeedCW = new MB.Controls.ColorSlider();
            this.label43 = new System.Windows.Forms.Label();
            this.lblDelayCW = new System.Windows.Forms.Label();
            this.barDelayCW = new MB.Controls.ColorSlider();
            this.label45 = new System.Windows.Forms.Label();
            this.panRx1.SuspendLayout();
            this.pnaleCW.SuspendLayout();
            this.groupKEYPAD.SuspendLayout();
            this.panCWIN.SuspendLayout();
            this.panNoADV.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panADV.SuspendLayout();
            this.panAudioIn.SuspendLayout();
            this.panAudioOut.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panFilter.SuspendLayout();
            this.panEq.SuspendLayout();
            this.panEqCtrl.SuspendLayout();
            this.panComp.SuspendLayout();
            this.panCompCtrl.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panPlay.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panVoxCtrl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupTUNE.SuspendLayout();
            this.groupPAD.SuspendLayout();
            this.SuspendLayout();
            // 
            // panRx1
            // 
            this.panRx1.Controls.Add(this.label22);
            this.panRx1.Controls.Add(this.comboRXsel);
            this.panRx1.Controls.Add(this.lblFreqRx);
            this.panRx1.Controls.Add(this.chkTx);
            this.panRx1.Controls.Add(this.label21);
            this.panRx1.Controls.Add(this.comboTxMode);
            this.panRx1.Controls.Add(this.lblCW_TX_IN);
            this.panRx1.Controls.Add(this.chkTxInMic);
            this.panRx1.Controls.Add(this.chkTxInUsb);
            this.panRx1.Controls.Add(this.chkTxInKey);
            this.panRx1.Controls.Add(this.chkTxInPad);
            this.panRx1.Controls.Add(this.chkTxInAdv);
            this.panRx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panRx1.Location = new System.Drawing.Point(6, 6);
            this.panRx1.Name = "panRx1";
            this.panRx1.Size = new System.Drawing.Size(588, 64);
            this.panRx1.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.Text = "RX";
            this.label22.Location = new System.Drawing.Point(6, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 16);
            this.label22.TabIndex = 1;
            // 
            // comboRXsel
            // 
            this.comboRXsel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRXsel.FormattingEnabled = true;
            this.comboRXsel.Items.AddRange(new object[] { "RX1", "RX2", "RX3", "RX4" });
            this.comboRXsel.Location = new System.Drawing.Point(6, 26);
            this.comboRXsel.Name = "comboRXsel";
            this.comboRXsel.Size = new System.Drawing.Size(70, 21);
            this.comboRXsel.TabIndex = 2;
            this.comboRXsel.SelectedIndexChanged += new System.EventHandler(this.comboRXsel_SelectedIndexChanged);
            // 
            // lblFreqRx
            // 
            this.lblFreqRx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFreqRx.Text = "0";
            this.lblFreqRx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFreqRx.Location = new System.Drawing.Point(82, 26);
            this.lblFreqRx.Name = "lblFreqRx";
            this.lblFreqRx.Size = new System.Drawing.Size(110, 21);
            this.lblFreqRx.TabIndex = 3;
            // 
            // chkTx
            // 
            this.chkTx.BtnText = "TX";
            this.chkTx.Radius = 8;
            this.chkTx.Xtext = 5;
            this.chkTx.Ytext = 1;
            this.chkTx.CheckedBackColor = System.Drawing.Color.Red;
            this.chkTx.UncheckedTextColor = System.Drawing.Color.Red;
            this.chkTx.Location = new System.Drawing.Point(198, 28);
            this.chkTx.Name = "chkTx";
            this.chkTx.Size = new System.Drawing.Size(30, 17);
            this.chkTx.TabIndex = 4;
            this.chkTx.CheckedChanged += new System.EventHandler(this.chkTx1Adv_CheckedChanged);
            // 
            // label21
            // 
            this.label21.Text = "Mode";
            this.label21.Location = new System.Drawing.Point(236, 6);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 16);
            this.label21.TabIndex = 5;
            // 
            // comboTxMode
            // 
            this.comboTxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTxMode.FormattingEnabled = true;
            this.comboTxMode.Items.AddRange(new object[] { "CW", "USB", "LSB", "AM", "FM" });
            this.comboTxMode.Location = new System.Drawing.Point(236, 26);
            this.comboTxMode.Name = "comboTxMode";
            this.comboTxMode.Size = new System.Drawing.Size(60, 21);
            this.comboTxMode.TabIndex = 6;
            this.comboTxMode.SelectedIndexChanged += new System.EventHandler(this.comboTxMode_SelectedIndexChanged);
            // 
            // lblCW_TX_IN
            // 
            this.lblCW_TX_IN.Text = "TX IN";
            this.lblCW_TX_IN.Location = new System.Drawing.Point(304, 6);
            this.lblCW_TX_IN.Name = "lblCW_TX_IN";
            this.lblCW_TX_IN.Size = new System.Drawing.Size(60, 16);
            this.lblCW_TX_IN.TabIndex = 7;
            // 
            // chkTxInMic
            // 
            this.chkTxInMic.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTxInMic.Text = "MIC";
            this.chkTxInMic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkTxInMic.UseVisualStyleBackColor = true;
            this.chkTxInMic.Checked = true;
            this.chkTxInMic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTxInMic.Location = new System.Drawing.Point(304, 25);
            this.chkTxInMic.Name = "chkTxInMic";
            this.chkTxInMic.Size = new System.Drawing.Size(40, 24);
            this.chkTxInMic.TabIndex = 8;
            this.chkTxInMic.CheckedChanged += new System.EventHandler(this.chkTxInMic_CheckedChanged);
            // 
            // chkTxInUsb
            // 
            this.chkTxInUsb.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTxInUsb.Text = "USB";
            this.chkTxInUsb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkTxInUsb.UseVisualStyleBackColor = true;
            this.chkTxInUsb.Location = new System.Drawing.Point(348, 25);
            this.chkTxInUsb.Name = "chkTxInUsb";
            this.chkTxInUsb.Size = new System.Drawing.Size(40, 24);
            this.chkTxInUsb.TabIndex = 9;
            this.chkTxInUsb.CheckedChanged += new System.EventHandler(this.chkTxInUsb_CheckedChanged);
            // 
            // chkTxInKey
            // 
            this.chkTxInKey.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTxInKey.Text = "KEY";
            this.chkTxInKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkTxInKey.UseVisualStyleBackColor = true;
            this.chkTxInKey.Checked = true;
            this.chkTxInKey.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTxInKey.Visible = false;
            this.chkTxInKey.Location = new System.Drawing.Point(304, 25);
            this.chkTxInKey.Name = "chkTxInKey";
            this.chkTxInKey.Size = new System.Drawing.Size(40, 24);
            this.chkTxInKey.TabIndex = 10;
            this.chkTxInKey.CheckedChanged += new System.EventHandler(this.chkTxInKey_CheckedChanged);
            // 
            // chkTxInPad
            // 
            this.chkTxInPad.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTxInPad.Text = "PAD";
            this.chkTxInPad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkTxInPad.UseVisualStyleBackColor = true;
            this.chkTxInPad.Visible = false;
            this.chkTxInPad.Location = new System.Drawing.Point(348, 25);
            this.chkTxInPad.Name = "chkTxInPad";
            this.chkTxInPad.Size = new System.Drawing.Size(40, 24);
            this.chkTxInPad.TabIndex = 11;
            this.chkTxInPad.CheckedChanged += new System.EventHandler(this.chkTxInPad_CheckedChanged);
            // 
            // chkTxInAdv
            // 
            this.chkTxInAdv.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTxInAdv.Text = "ADV";
            this.chkTxInAdv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkTxInAdv.UseVisualStyleBackColor = true;
            this.chkTxInAdv.Location = new System.Drawing.Point(392, 25);
            this.chkTxInAdv.Name = "chkTxInAdv";
            this.chkTxInAdv.Size = new System.Drawing.Size(40, 24);
            this.chkTxInAdv.TabIndex = 12;
            this.chkTxInAdv.CheckedChanged += new System.EventHandler(this.chkTxInAdv_CheckedChanged);
            // 
            // pnaleCW
            // 
            this.pnaleCW.Controls.Add(this.label31);
            this.pnaleCW.Controls.Add(this.txtmsg1);
            this.pnaleCW.Controls.Add(this.btnSendMsg1);
            this.pnaleCW.Controls.Add(this.btnEditMsg1);
            this.pnaleCW.Controls.Add(this.label32);
            this.pnaleCW.Controls.Add(this.txtmsg2);
            this.pnaleCW.Controls.Add(this.btnSendMsg2);
            this.pnaleCW.Controls.Add(this.btnEditMsg2);
            this.pnaleCW.Controls.Add(this.label33);
            this.pnaleCW.Controls.Add(this.txtmsg3);
            this.pnaleCW.Controls.Add(this.btnSendMsg3);
            this.pnaleCW.Controls.Add(this.btnEditMsg3);
            this.pnaleCW.Controls.Add(this.label34);
            this.pnaleCW.Controls.Add(this.txtmsg4);
            this.pnaleCW.Controls.Add(this.btnSendMsg4);
            this.pnaleCW.Controls.Add(this.btnEditMsg4);
            this.pnaleCW.Controls.Add(this.label35);
            this.pnaleCW.Controls.Add(this.txtmsg5);
            this.pnaleCW.Controls.Add(this.btnSendMsg5);
            this.pnaleCW.Controls.Add(this.btnEditMsg5);
            this.pnaleCW.Controls.Add(this.label40);
            this.pnaleCW.Controls.Add(this.txtmsg6);
            this.pnaleCW.Controls.Add(this.btnSendMsg6);
            this.pnaleCW.Controls.Add(this.btnEditMsg6);
            this.pnaleCW.Controls.Add(this.label39);
            this.pnaleCW.Controls.Add(this.txtmsg7);
            this.pnaleCW.Controls.Add(this.btnSendMsg7);
            this.pnaleCW.Controls.Add(this.btnEditMsg7);
            this.pnaleCW.Controls.Add(this.label38);
            this.pnaleCW.Controls.Add(this.txtmsg8);
            this.pnaleCW.Controls.Add(this.btnSendMsg8);
            this.pnaleCW.Controls.Add(this.btnEditMsg8);
            this.pnaleCW.Controls.Add(this.label37);
            this.pnaleCW.Controls.Add(this.txtmsg9);
            this.pnaleCW.Controls.Add(this.btnSendMsg9);
            this.pnaleCW.Controls.Add(this.btnEditMsg9);
            this.pnaleCW.Controls.Add(this.label36);
            this.pnaleCW.Controls.Add(this.txtmsg10);
            this.pnaleCW.Controls.Add(this.btnSendMsg10);
            this.pnaleCW.Controls.Add(this.btnEditMsg10);
            this.pnaleCW.Controls.Add(this.btnReadAllMsg);
            this.pnaleCW.Controls.Add(this.btnStopTX);
            this.pnaleCW.Controls.Add(this.groupKEYPAD);
            this.pnaleCW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnaleCW.Visible = false;
            this.pnaleCW.Location = new System.Drawing.Point(6, 74);
            this.pnaleCW.Name = "pnaleCW";
            this.pnaleCW.Size = new System.Drawing.Size(588, 420);
            this.pnaleCW.TabIndex = 13;
            // 
            // label31
            // 
            this.label31.Text = "1";
            this.label31.Location = new System.Drawing.Point(4, 8);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(24, 16);
            this.label31.TabIndex = 14;
            // 
            // txtmsg1
            // 
            this.txtmsg1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmsg1.Location = new System.Drawing.Point(30, 4);
            this.txtmsg1.Name = "txtmsg1";
            this.txtmsg1.Size = new System.Drawing.Size(300, 20);
            this.txtmsg1.TabIndex = 15;
            // 
            // btnSendMsg1
            // 
            this.btnSendMsg1.Text = "SEND";
            this.btnSendMsg1.UseVisualStyleBackColor = true;
            this.btnSendMsg1.Location = new System.Drawing.Point(336, 4);
            this.btnSendMsg1.Name = "btnSendMsg1";
            this.btnSendMsg1.Size = new System.Drawing.Size(60, 24);
            this.btnSendMsg1.TabIndex = 16;
            this.btnSendMsg1.Click += new System.EventHandler(this.btnSendMsg1_Click);
            // 
            // btnEditMsg1
            // 
            this.btnEditMsg1.Text = "EDIT";
            this.btnEditMsg1.UseVisualStyleBackColor = true;
            this.btnEditMsg1.Location = new System.Drawing.Point(400, 4);
            this.btnEditMsg1.Name = "btnEditMsg1";
            this.btnEditMsg1.Size = new System.Drawing.Size(60, 24);
            this.btnEditMsg1.TabIndex = 17;
            this.btnEditMsg1.Click += new System.EventHandler(this.btnEditMsg1_Click);
            // 
            // label32
            // 
            this.label32.Text = "2";
            this.label32.Location = new System.Drawing.Point(4, 36);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(24, 16);
            this.label32.TabIndex = 18;
            // 
            // txtmsg2
            // 
            this.txtmsg2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmsg2.Location = new System.Drawing.Point(30, 32);
            this.txtmsg2.Name = "txtmsg2";
            this.txtmsg2.Size = new System.Drawing.Size(300, 20);
            this.txtmsg2.TabIndex = 19;
            // 
            // btnSendMsg2
            // 
            this.btnSendMsg2.Text = "SEND";
            this.btnSendMsg2.UseVisualStyleBackColor = true;
            this.btnSendMsg2.Location = new System.Drawing.Point(336, 32);
            this.btnSendMsg2.Name = "btnSendMsg2";
            this.btnSendMsg2.Size = new System.Drawing.Size(60, 24);
            this.btnSendMsg2.TabIndex = 20;
            this.btnSendMsg2.Click += new System.EventHandler(this.btnSendMsg2_Click);
            // 
            // btnEditMsg2
            // 
            this.btnEditMsg2.Text = "EDIT";
            this.btnEditMsg2.UseVisualStyleBackColor = true;
            this.btnEditMsg2.Location = new System.Drawing.Point(400, 32);
            this.btnEditMsg2.Name = "btnEditMsg2";
            this.btnEditMsg2.Size = new System.Drawing.Size(60, 24);
            this.btnEditMsg2.TabIndex = 21;
            this.btnEditMsg2.Click += new System.EventHandler(this.btnEditMsg2_Click);
            // 
            // label33
            // 
            this.label33.Text = "3";
            this.label33.Location = new System.Drawing.Point(4, 64);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(24, 16);
            this.label33.TabIndex = 22;
            // 
            // txtmsg3
            // 
            this.txtmsg3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmsg3.Location = new System.Drawing.Point(30, 60);
            this.txtmsg3.Name = "txtmsg3";
            this.txtmsg3.Size = new System.Drawing.Size(300, 20);
            this.txtmsg3.TabIndex = 23;
            // 
            // btnSendMsg3
            // 
            this.btnSendMsg3.Text = "SEND";
            this.btnSendMsg3.UseVisualStyleBackColor = true;
            this.btnSendMsg3.Location = new System.Drawing.Point(336, 60);
            this.btnSendMsg3.Name = "btnSendMsg3";
            this.btnSendMsg3.Size = new System.Drawing.Size(60, 24);
            this.btnSendMsg3.TabIndex = 24;
            this.btnSendMsg3.Click += new System.EventHandler(this.btnSendMsg3_Click);
            // 
            // btnEditMsg3
            // 
            this.btnEditMsg3.Text = "EDIT";
            this.btnEditMsg3.UseVisualStyleBackColor = true;
            this.btnEditMsg3.Location = new System.Drawing.Point(400, 60);
            this.btnEditMsg3.Name = "btnEditMsg3";
            this.btnEditMsg3.Size = new System.Drawing.Size(60, 24);
            this.btnEditMsg3.TabIndex = 25;
            this.btnEditMsg3.Click += new System.EventHandler(this.btnEditMsg3_Click);
            // 
            // label34
            // 
            this.label34.Text = "4";
            this.label34.Location = new System.Drawing.Point(4, 92);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(24, 16);
            this.label34.TabIndex = 26;
            // 
            // txtmsg4
            // 
            this.txtmsg4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmsg4.Location = new System.Drawing.Point(30, 88);
            this.txtmsg4.Name = "txtmsg4";
            this.txtmsg4.Size = new System.Drawing.Size(300, 20);
            this.txtmsg4.TabIndex = 27;
            // 
            // btnSendMsg4
            // 
            this.btnSendMsg4.Text = "SEND";
            this.btnSendMsg4.UseVisualStyleBackColor = true;
            this.btnSendMsg4.Location = new System.Drawing.Point(336, 88);
            this.btnSendMsg4.Name = "btnSendMsg4";
            this.btnSendMsg4.Size = new System.Drawing.Size(60, 24);
            this.btnSendMsg4.TabIndex = 28;
            this.btnSendMsg4.Click += new System.EventHandler(this.btnSendMsg4_Click);
            // 
            // btnEditMsg4
            // 
            this.btnEditMsg4.Text = "EDIT";
            this.btnEditMsg4.UseVisualStyleBackColor = true;
            this.btnEditMsg4.Location = new System.Drawing.Point(400, 88);
            this.btnEditMsg4.Name = "btnEditMsg4";
            this.btnEditMsg4.Size = new System.Drawing.Size(60, 24);
            this.btnEditMsg4.TabIndex = 29;
            this.btnEditMsg4.Click += new System.EventHandler(this.btnEditMsg4_Click);
            // 
            // label35
            // 
            this.label35.Text = "5";
            this.label35.Location = new System.Drawing.Point(4, 120);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(24, 16);
            this.label35.TabIndex = 30;
            // 
            // txtmsg5
            // 
            this.txtmsg5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmsg5.Location = new System.Drawing.Point(30, 116);
            this.txtmsg5.Name = "txtmsg5";
            this.txtmsg5.Size = new System.Drawing.Size(300, 20);
            this.txtmsg5.TabIndex = 31;
            // 
            // btnSendMsg5
            // 
            this.btnSendMsg5.Text = "SEND";
            this.btnSendMsg5.UseVisualStyleBackColor = true;
            this.btnSendMsg5.Location = new System.Drawing.Point(336, 116);
            this.btnSendMsg5.Name = "btnSendMsg5";
            this.btnSendMsg5.Size = new System.Drawing.Size(60, 24);
            this.btnSendMsg5.TabIndex = 32;
            this.btnSendMsg5.Click += new System.EventHandler(this.btnSendMsg5_Click);
            // 
            // btnEditMsg5
            // 
            this.btnEditMsg5.Text = "EDIT";
            this.btnEditMsg5.UseVisualStyleBackColor = true;
            this.btnEditMsg5.Location = new System.Drawing.Point(400, 116);
            this.btnEditMsg5.Name = "btnEditMsg5";
            this.btnEditMsg5.Size = new System.Drawing.Size(60, 24);
            this.btnEditMsg5.TabIndex = 33;
            this.btnEditMsg5.Click += new System.EventHandler(this.btnEditMsg5_Click);
            // 
            // label40
            // 
            this.label40.Text = "6";
            this.label40.Location = new System.Drawing.Point(4, 148);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(24, 16);
            this.label40.TabIndex = 34;
            // 
            // txtmsg6
            // 
            this.txtmsg6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmsg6.Location = new System.Drawing.Point(30, 144);
            this.txtmsg6.Name = "txtmsg6";
            this.txtmsg6.Size = new System.Drawing.Size(300, 20);
            this.txtmsg6.TabIndex = 35;
            // 
            // btnSendMsg6
            // 
            this.btnSendMsg6.Text = "SEND";
            this.btnSendMsg6.UseVisualStyleBackColor = true;
            this.btnSendMsg6.Location = new System.Drawing.Point(336, 144);
            this.btnSendMsg6.Name = "btnSendMsg6";
            this.btnSendMsg6.Size = new System.Drawing.Size(60, 24);
            this.btnSendMsg6.TabIndex = 36;
            this.btnSendMsg6.Click += new System.EventHandler(this.btnSendMsg6_Click);
            // 
            // btnEditMsg6
            // 
            this.btnEditMsg6.Text = "EDIT";
            this.btnEditMsg6.UseVisualStyleBackColor = true;
            this.btnEditMsg6.Location = new System.Drawing.Point(400, 144);
            this.btnEditMsg6.Name = "btnEditMsg6";
            this.btnEditMsg6.Size = new System.Drawing.Size(60, 24);
            this.btnEditMsg6.TabIndex = 37;
            this.btnEditMsg6.Click += new System.EventHandler(this.btnEditMsg6_Click);
            // 
            // label39
            // 
            this.label39.Text = "7";
            this.label39.Location = new System.Drawing.Point(4, 176);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(24, 16);
            this.label39.TabIndex = 38;
            // 
            // txtmsg7
            // 
            this.txtmsg7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmsg7.Location = new System.Drawing.Point(30, 172);
            this.txtmsg7.Name = "txtmsg7";
            this.txtmsg7.Size = new System.Drawing.Size(300, 20);
            this.txtmsg7.TabIndex = 39;
            // 
            // btnSendMsg7
            // 
            this.btnSendMsg7.Text = "SEND";
            this.btnSendMsg7.UseVisualStyleBackColor = true;
            this.btnSendMsg7.Location = new System.Drawing.Point(336, 172);
            this.btnSendMsg7.Name = "btnSendMsg7";
            this.btnSendMsg7.Size = new System.Drawing.Size(60, 24);
            this.btnSendMsg7.TabIndex = 40;
            this.btnSendMsg7.Click += new System.EventHandler(this.btnSendMsg7_Click);
            // 
            // btnEditMsg7
            // 
            this.btnEditMsg7.Text = "EDIT";
            this.btnEditMsg7.UseVisualStyleBackColor = true;
            this.btnEditMsg7.Location = new System.Drawing.Point(400, 172);
            this.btnEditMsg7.Name = "btnEditMsg7";
            this.btnEditMsg7.Size = new System.Drawing.Size(60, 24);
            this.btnEditMsg7.TabIndex = 41;
            this.btnEditMsg7.Click += new System.EventHandler(this.btnEditMsg7_Click);
            // 
            // label38
            // 
            this.label38.Text = "8";
            this.label38.Location = new System.Drawing.Point(4, 204);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(24, 16);
            this.label38.TabIndex = 42;
            // 
            // txtmsg8
            // 
            this.txtmsg8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmsg8.Location = new System.Drawing.Point(30, 200);
            this.txtmsg8.Name = "txtmsg8";
            this.txtmsg8.Size = new System.Drawing.Size(300, 20);
            this.txtmsg8.TabIndex = 43;
            // 
            // btnSendMsg8
            // 
            this.btnSendMsg8.Text = "SEND";
            this.btnSendMsg8.UseVisualStyleBackColor = true;
            this.btnSendMsg8.Location = new System.Drawing.Point(336, 200);
            this.btnSendMsg8.Name = "btnSendMsg8";
            this.btnSendMsg8.Size = new System.Drawing.Size(60, 24);
            this.btnSendMsg8.TabIndex = 44;
            this.btnSendMsg8.Click += new System.EventHandler(this.btnSendMsg8_Click);
            // 
            // btnEditMsg8
            // 
            this.btnEditMsg8.Text = "EDIT";
            this.btnEditMsg8.UseVisualStyleBackColor = true;
            this.btnEditMsg8.Location = new System.Drawing.Point(400, 200);
            this.btnEditMsg8.Name = "btnEditMsg8";
            this.btnEditMsg8.Size = new System.Drawing.Size(60, 24);
            this.btnEditMsg8.TabIndex = 45;
            this.btnEditMsg8.Click += new System.EventHandler(this.btnEditMsg8_Click);
            // 
            // label37
            // 
            this.label37.Text = "9";
            this.label37.Location = new System.Drawing.Point(4, 232);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(24, 16);
            this.label37.TabIndex = 46;
            // 
            // txtmsg9
            // 
            this.txtmsg9.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmsg9.Location = new System.Drawing.Point(30, 228);
            this.txtmsg9.Name = "txtmsg9";
            this.txtmsg9.Size = new System.Drawing.Size(300, 20);
            this.txtmsg9.TabIndex = 47;
            // 
            // btnSendMsg9
            // 
            this.btnSendMsg9.Text = "SEND";
            this.btnSendMsg9.UseVisualStyleBackColor = true;
            this.btnSendMsg9.Location = new System.Drawing.Point(336, 228);
            this.btnSendMsg9.Name = "btnSendMsg9";
            this.btnSendMsg9.Size = new System.Drawing.Size(60, 24);
            this.btnSendMsg9.TabIndex = 48;
            this.btnSendMsg9.Click += new System.EventHandler(this.btnSendMsg9_Click);
            // 
            // btnEditMsg9
            // 
            this.btnEditMsg9.Text = "EDIT";
            this.btnEditMsg9.UseVisualStyleBackColor = true;
            this.btnEditMsg9.Location = new System.Drawing.Point(400, 228);
            this.btnEditMsg9.Name = "btnEditMsg9";
            this.btnEditMsg9.Size = new System.Drawing.Size(60, 24);
            this.btnEditMsg9.TabIndex = 49;
            this.btnEditMsg9.Click += new System.EventHandler(this.btnEditMsg9_Click);
            // 
            // label36
            // 
            this.label36.Text = "10";
            this.label36.Location = new System.Drawing.Point(4, 260);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(24, 16);
            this.label36.TabIndex = 50;
            // 
            // txtmsg10
            // 
            this.txtmsg10.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmsg10.Location = new System.Drawing.Point(30, 256);
            this.txtmsg10.Name = "txtmsg10";
            this.txtmsg10.Size = new System.Drawing.Size(300, 20);
            this.txtmsg10.TabIndex = 51;
            // 
            // btnSendMsg10
            // 
            this.btnSendMsg10.Text = "SEND";
            this.btnSendMsg10.UseVisualStyleBackColor = true;
            this.btnSendMsg10.Location = new System.Drawing.Point(336, 256);
            this.btnSendMsg10.Name = "btnSendMsg10";
            this.btnSendMsg10.Size = new System.Drawing.Size(60, 24);
            this.btnSendMsg10.TabIndex = 52;
            this.btnSendMsg10.Click += new System.EventHandler(this.btnSendMsg10_Click);
            // 
            // btnEditMsg10
            // 
            this.btnEditMsg10.Text = "EDIT";
            this.btnEditMsg10.UseVisualStyleBackColor = true;
            this.btnEditMsg10.Location = new System.Drawing.Point(400, 256);
            this.btnEditMsg10.Name = "btnEditMsg10";
            this.btnEditMsg10.Size = new System.Drawing.Size(60, 24);
            this.btnEditMsg10.TabIndex = 53;
            this.btnEditMsg10.Click += new System.EventHandler(this.btnEditMsg10_Click);
            // 
            // btnReadAllMsg
            // 
            this.btnReadAllMsg.Text = "READ ALL";
            this.btnReadAllMsg.UseVisualStyleBackColor = true;
            this.btnReadAllMsg.Location = new System.Drawing.Point(4, 290);
            this.btnReadAllMsg.Name = "btnReadAllMsg";
            this.btnReadAllMsg.Size = new System.Drawing.Size(100, 26);
            this.btnReadAllMsg.TabIndex = 54;
            this.btnReadAllMsg.Click += new System.EventHandler(this.ReadAllMsg_Click);
            // 
            // btnStopTX
            // 
            this.btnStopTX.Text = "STOP TX";
            this.btnStopTX.UseVisualStyleBackColor = true;
            this.btnStopTX.Location = new System.Drawing.Point(108, 290);
            this.btnStopTX.Name = "btnStopTX";
            this.btnStopTX.Size = new System.Drawing.Size(100, 26);
            this.btnStopTX.TabIndex = 55;
            this.btnStopTX.Click += new System.EventHandler(this.btnStopTX_Click);
            // 
            // groupKEYPAD
            // 
            this.groupKEYPAD.Controls.Add(this.panCWIN);
            this.groupKEYPAD.Text = "CW keyer";
            this.groupKEYPAD.TabStop = false;
            this.groupKEYPAD.Location = new System.Drawing.Point(4, 322);
            this.groupKEYPAD.Name = "groupKEYPAD";
            this.groupKEYPAD.Size = new System.Drawing.Size(576, 92);
            this.groupKEYPAD.TabIndex = 56;
            // 
            // panCWIN
            // 
            this.panCWIN.Controls.Add(this.label43);
            this.panCWIN.Controls.Add(this.barSpeedCW);
            this.panCWIN.Controls.Add(this.lblSpeedCW);
            this.panCWIN.Controls.Add(this.label29);
            this.panCWIN.Controls.Add(this.label45);
            this.panCWIN.Controls.Add(this.barDelayCW);
            this.panCWIN.Controls.Add(this.lblDelayCW);
            this.panCWIN.Location = new System.Drawing.Point(4, 16);
            this.panCWIN.Name = "panCWIN";
            this.panCWIN.Size = new System.Drawing.Size(568, 72);
            this.panCWIN.TabIndex = 57;
            // 
            // label43
            // 
            this.label43.Text = "Speed";
            this.label43.Location = new System.Drawing.Point(0, 4);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(56, 16);
            this.label43.TabIndex = 58;
            // 
            // barSpeedCW
            // 
            this.barSpeedCW.Minimum = 5;
            this.barSpeedCW.Maximum = 60;
            this.barSpeedCW.Value = 20;
            this.barSpeedCW.SmallChange = ((uint)(1u));
            this.barSpeedCW.LargeChange = ((uint)(5u));
            this.barSpeedCW.Location = new System.Drawing.Point(60, 2);
            this.barSpeedCW.Name = "barSpeedCW";
            this.barSpeedCW.Size = new System.Drawing.Size(300, 18);
            this.barSpeedCW.TabIndex = 59;
            this.barSpeedCW.Scroll += new System.Windows.Forms.ScrollEventHandler(this.barSpeedCW_Scroll);
            // 
            // lblSpeedCW
            // 
            this.lblSpeedCW.Text = "20";
            this.lblSpeedCW.Location = new System.Drawing.Point(364, 4);
            this.lblSpeedCW.Name = "lblSpeedCW";
            this.lblSpeedCW.Size = new System.Drawing.Size(50, 16);
            this.lblSpeedCW.TabIndex = 60;
            // 
            // label29
            // 
            this.label29.Text = "wpm";
            this.label29.Location = new System.Drawing.Point(420, 4);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 16);
            this.label29.TabIndex = 61;
            // 
            // label45
            // 
            this.label45.Text = "Delay";
            this.label45.Location = new System.Drawing.Point(0, 30);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(56, 16);
            this.label45.TabIndex = 62;
            // 
            // barDelayCW
            // 
            this.barDelayCW.Minimum = 0;
            this.barDelayCW.Maximum = 1000;
            this.barDelayCW.Value = 0;
            this.barDelayCW.SmallChange = ((uint)(1u));
            this.barDelayCW.LargeChange = ((uint)(50u));
            this.barDelayCW.Location = new System.Drawing.Point(60, 28);
            this.barDelayCW.Name = "barDelayCW";
            this.barDelayCW.Size = new System.Drawing.Size(300, 18);
            this.barDelayCW.TabIndex = 63;
            this.barDelayCW.Scroll += new System.Windows.Forms.ScrollEventHandler(this.barDelayCW_Scroll);
            // 
            // lblDelayCW
            // 
            this.lblDelayCW.Text = "0ms";
            this.lblDelayCW.Location = new System.Drawing.Point(364, 30);
            this.lblDelayCW.Name = "lblDelayCW";
            this.lblDelayCW.Size = new System.Drawing.Size(50, 16);
            this.lblDelayCW.TabIndex = 64;
            // 
            // panNoADV
            // 
            this.panNoADV.Controls.Add(this.groupBox2);
            this.panNoADV.Visible = false;
            this.panNoADV.Location = new System.Drawing.Point(6, 146);
            this.panNoADV.Name = "panNoADV";
            this.panNoADV.Size = new System.Drawing.Size(588, 90);
            this.panNoADV.TabIndex = 65;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.barGainMic);
            this.groupBox2.Controls.Add(this.lblGainMic);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Controls.Add(this.barGain);
            this.groupBox2.Controls.Add(this.lblCompGain);
            this.groupBox2.Text = "Transceiver audio";
            this.groupBox2.TabStop = false;
            this.groupBox2.Location = new System.Drawing.Point(4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(580, 80);
            this.groupBox2.TabIndex = 66;
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // label27
            // 
            this.label27.Text = "Mic gain";
            this.label27.Location = new System.Drawing.Point(8, 22);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 16);
            this.label27.TabIndex = 67;
            // 
            // barGainMic
            // 
            this.barGainMic.Minimum = 0;
            this.barGainMic.Maximum = 100;
            this.barGainMic.Value = 50;
            this.barGainMic.SmallChange = ((uint)(1u));
            this.barGainMic.LargeChange = ((uint)(10u));
            this.barGainMic.Location = new System.Drawing.Point(90, 20);
            this.barGainMic.Name = "barGainMic";
            this.barGainMic.Size = new System.Drawing.Size(380, 18);
            this.barGainMic.TabIndex = 68;
            this.barGainMic.Scroll += new System.Windows.Forms.ScrollEventHandler(this.barGainMic_Scroll);
            // 
            // lblGainMic
            // 
            this.lblGainMic.Text = "0.0dB";
            this.lblGainMic.Location = new System.Drawing.Point(476, 22);
            this.lblGainMic.Name = "lblGainMic";
            this.lblGainMic.Size = new System.Drawing.Size(80, 16);
            this.lblGainMic.TabIndex = 69;
            // 
            // label41
            // 
            this.label41.Text = "Compressor";
            this.label41.Location = new System.Drawing.Point(8, 50);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(80, 16);
            this.label41.TabIndex = 70;
            // 
            // barGain
            // 
            this.barGain.Minimum = 0;
            this.barGain.Maximum = 20;
            this.barGain.Value = 0;
            this.barGain.SmallChange = ((uint)(1u));
            this.barGain.LargeChange = ((uint)(2u));
            this.barGain.Location = new System.Drawing.Point(90, 48);
            this.barGain.Name = "barGain";
            this.barGain.Size = new System.Drawing.Size(380, 18);
            this.barGain.TabIndex = 71;
            this.barGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.barGain_Scroll);
            // 
            // lblCompGain
            // 
            this.lblCompGain.Text = "OFF";
            this.lblCompGain.Location = new System.Drawing.Point(476, 50);
            this.lblCompGain.Name = "lblCompGain";
            this.lblCompGain.Size = new System.Drawing.Size(80, 16);
            this.lblCompGain.TabIndex = 72;
            // 
            // panADV
            // 
            this.panADV.Controls.Add(this.panAudioIn);
            this.panADV.Controls.Add(this.panAudioOut);
            this.panADV.Controls.Add(this.groupBox7);
            this.panADV.Controls.Add(this.panFilter);
            this.panADV.Controls.Add(this.panEq);
            this.panADV.Controls.Add(this.panComp);
            this.panADV.Controls.Add(this.groupBox6);
            this.panADV.Controls.Add(this.panPlay);
            this.panADV.Controls.Add(this.groupBox11);
            this.panADV.Location = new System.Drawing.Point(6, 146);
            this.panADV.Name = "panADV";
            this.panADV.Size = new System.Drawing.Size(588, 594);
            this.panADV.TabIndex = 73;
            // 
            // panAudioIn
            // 
            this.panAudioIn.Controls.Add(this.label3);
            this.panAudioIn.Controls.Add(this.comboAudioIn);
            this.panAudioIn.Controls.Add(this.panel1);
            this.panAudioIn.Text = "Audio input";
            this.panAudioIn.TabStop = false;
            this.panAudioIn.Location = new System.Drawing.Point(4, 4);
            this.panAudioIn.Name = "panAudioIn";
            this.panAudioIn.Size = new System.Drawing.Size(190, 50);
            this.panAudioIn.TabIndex = 74;
            // 
            // label3
            // 
            this.label3.Text = "Mic";
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 75;
            // 
            // comboAudioIn
            // 
            this.comboAudioIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAudioIn.FormattingEnabled = true;
            this.comboAudioIn.Location = new System.Drawing.Point(48, 18);
            this.comboAudioIn.Name = "comboAudioIn";
            this.comboAudioIn.Size = new System.Drawing.Size(136, 21);
            this.comboAudioIn.TabIndex = 76;
            this.comboAudioIn.SelectedIndexChanged += new System.EventHandler(this.comboAudioIn_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel1.Location = new System.Drawing.Point(2, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(186, 4);
            this.panel1.TabIndex = 77;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // panAudioOut
            // 
            this.panAudioOut.Controls.Add(this.label19);
            this.panAudioOut.Controls.Add(this.comboAudioOut);
            this.panAudioOut.Controls.Add(this.panel2);
            this.panAudioOut.Text = "Audio output";
            this.panAudioOut.TabStop = false;
            this.panAudioOut.Location = new System.Drawing.Point(198, 4);
            this.panAudioOut.Name = "panAudioOut";
            this.panAudioOut.Size = new System.Drawing.Size(190, 50);
            this.panAudioOut.TabIndex = 78;
            // 
            // label19
            // 
            this.label19.Text = "TX";
            this.label19.Location = new System.Drawing.Point(6, 22);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 16);
            this.label19.TabIndex = 79;
            // 
            // comboAudioOut
            // 
            this.comboAudioOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAudioOut.FormattingEnabled = true;
            this.comboAudioOut.Location = new System.Drawing.Point(48, 18);
            this.comboAudioOut.Name = "comboAudioOut";
            this.comboAudioOut.Size = new System.Drawing.Size(136, 21);
            this.comboAudioOut.TabIndex = 80;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel2.Location = new System.Drawing.Point(2, 44);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(186, 4);
            this.panel2.TabIndex = 81;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnStartOpen);
            this.groupBox7.Controls.Add(this.panel9);
            this.groupBox7.Text = "Engine";
            this.groupBox7.TabStop = false;
            this.groupBox7.Location = new System.Drawing.Point(392, 4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(192, 50);
            this.groupBox7.TabIndex = 82;
            // 
            // btnStartOpen
            // 
            this.btnStartOpen.Text = "Power";
            this.btnStartOpen.UseVisualStyleBackColor = true;
            this.btnStartOpen.Location = new System.Drawing.Point(8, 16);
            this.btnStartOpen.Name = "btnStartOpen";
            this.btnStartOpen.Size = new System.Drawing.Size(80, 26);
            this.btnStartOpen.TabIndex = 83;
            this.btnStartOpen.Click += new System.EventHandler(this.btnStartOpen_Click);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel9.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel9.Location = new System.Drawing.Point(2, 44);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(188, 4);
            this.panel9.TabIndex = 84;
            this.panel9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel9_MouseDown);
            // 
            // panFilter
            // 
            this.panFilter.Controls.Add(this.label4);
            this.panFilter.Controls.Add(this.comboMode);
            this.panFilter.Controls.Add(this.label20);
            this.panFilter.Controls.Add(this.comboFilter);
            this.panFilter.Controls.Add(this.panel3);
            this.panFilter.Text = "Modulation";
            this.panFilter.TabStop = false;
            this.panFilter.Location = new System.Drawing.Point(4, 58);
            this.panFilter.Name = "panFilter";
            this.panFilter.Size = new System.Drawing.Size(580, 50);
            this.panFilter.TabIndex = 85;
            // 
            // label4
            // 
            this.label4.Text = "Mode";
            this.label4.Location = new System.Drawing.Point(8, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 16);
            this.label4.TabIndex = 86;
            // 
            // comboMode
            // 
            this.comboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMode.FormattingEnabled = true;
            this.comboMode.Items.AddRange(new object[] { "USB", "LSB", "AM", "FM" });
            this.comboMode.Location = new System.Drawing.Point(50, 18);
            this.comboMode.Name = "comboMode";
            this.comboMode.Size = new System.Drawing.Size(80, 21);
            this.comboMode.TabIndex = 87;
            this.comboMode.SelectedIndexChanged += new System.EventHandler(this.comboMode_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.Text = "Filter";
            this.label20.Location = new System.Drawing.Point(150, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 16);
            this.label20.TabIndex = 88;
            // 
            // comboFilter
            // 
            this.comboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFilter.FormattingEnabled = true;
            this.comboFilter.Items.AddRange(new object[] { "1.8 kHz", "2.1 kHz", "2.4 kHz", "2.7 kHz", "3.0 kHz", "3.5 kHz" });
            this.comboFilter.Location = new System.Drawing.Point(192, 18);
            this.comboFilter.Name = "comboFilter";
            this.comboFilter.Size = new System.Drawing.Size(90, 21);
            this.comboFilter.TabIndex = 89;
            this.comboFilter.SelectedIndexChanged += new System.EventHandler(this.comboFilter_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel3.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel3.Location = new System.Drawing.Point(2, 44);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(576, 4);
            this.panel3.TabIndex = 90;
            this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDown);
            // 
            // panEq
            // 
            this.panEq.Controls.Add(this.chkEqOn);
            this.panEq.Controls.Add(this.btnEqFlat);
            this.panEq.Controls.Add(this.panEqCtrl);
            this.panEq.Controls.Add(this.panel4);
            this.panEq.Text = "Equalizer";
            this.panEq.TabStop = false;
            this.panEq.Location = new System.Drawing.Point(4, 112);
            this.panEq.Name = "panEq";
            this.panEq.Size = new System.Drawing.Size(240, 240);
            this.panEq.TabIndex = 91;
            // 
            // chkEqOn
            // 
            this.chkEqOn.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEqOn.Text = "ON";
            this.chkEqOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkEqOn.UseVisualStyleBackColor = true;
            this.chkEqOn.Checked = true;
            this.chkEqOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEqOn.Location = new System.Drawing.Point(8, 16);
            this.chkEqOn.Name = "chkEqOn";
            this.chkEqOn.Size = new System.Drawing.Size(50, 24);
            this.chkEqOn.TabIndex = 92;
            this.chkEqOn.CheckedChanged += new System.EventHandler(this.chkEqOn_CheckedChanged);
            // 
            // btnEqFlat
            // 
            this.btnEqFlat.Text = "Flat";
            this.btnEqFlat.UseVisualStyleBackColor = true;
            this.btnEqFlat.Location = new System.Drawing.Point(64, 16);
            this.btnEqFlat.Name = "btnEqFlat";
            this.btnEqFlat.Size = new System.Drawing.Size(60, 24);
            this.btnEqFlat.TabIndex = 93;
            this.btnEqFlat.Click += new System.EventHandler(this.btnEqFlat_Click);
            // 
            // panEqCtrl
            // 
            this.panEqCtrl.Controls.Add(this.barEq1);
            this.panEqCtrl.Controls.Add(this.label10);
            this.panEqCtrl.Controls.Add(this.barEq2);
            this.panEqCtrl.Controls.Add(this.label11);
            this.panEqCtrl.Controls.Add(this.barEq3);
            this.panEqCtrl.Controls.Add(this.label12);
            this.panEqCtrl.Controls.Add(this.barEq4);
            this.panEqCtrl.Controls.Add(this.label13);
            this.panEqCtrl.Controls.Add(this.barEq5);
            this.panEqCtrl.Controls.Add(this.label14);
            this.panEqCtrl.Controls.Add(this.barEq6);
            this.panEqCtrl.Controls.Add(this.label15);
            this.panEqCtrl.Controls.Add(this.barEq7);
            this.panEqCtrl.Controls.Add(this.label16);
            this.panEqCtrl.Location = new System.Drawing.Point(4, 44);
            this.panEqCtrl.Name = "panEqCtrl";
            this.panEqCtrl.Size = new System.Drawing.Size(232, 188);
            this.panEqCtrl.TabIndex = 94;
            // 
            // barEq1
            // 
            this.barEq1.Minimum = 0;
            this.barEq1.Maximum = 24;
            this.barEq1.Value = 12;
            this.barEq1.SmallChange = ((uint)(1u));
            this.barEq1.LargeChange = ((uint)(3u));
            this.barEq1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.barEq1.Location = new System.Drawing.Point(8, 4);
            this.barEq1.Name = "barEq1";
            this.barEq1.Size = new System.Drawing.Size(20, 160);
            this.barEq1.TabIndex = 95;
            this.barEq1.ValueChanged += new System.EventHandler(this.colorSlider1_ValueChanged);
            // 
            // label10
            // 
            this.label10.Text = "100";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label10.Location = new System.Drawing.Point(2, 168);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 16);
            this.label10.TabIndex = 96;
            // 
            // barEq2
            // 
            this.barEq2.Minimum = 0;
            this.barEq2.Maximum = 24;
            this.barEq2.Value = 12;
            this.barEq2.SmallChange = ((uint)(1u));
            this.barEq2.LargeChange = ((uint)(3u));
            this.barEq2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.barEq2.Location = new System.Drawing.Point(40, 4);
            this.barEq2.Name = "barEq2";
            this.barEq2.Size = new System.Drawing.Size(20, 160);
            this.barEq2.TabIndex = 97;
            this.barEq2.ValueChanged += new System.EventHandler(this.barEq2_ValueChanged);
            // 
            // label11
            // 
            this.label11.Text = "200";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Location = new System.Drawing.Point(34, 168);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 16);
            this.label11.TabIndex = 98;
            // 
            // barEq3
            // 
            this.barEq3.Minimum = 0;
            this.barEq3.Maximum = 24;
            this.barEq3.Value = 12;
            this.barEq3.SmallChange = ((uint)(1u));
            this.barEq3.LargeChange = ((uint)(3u));
            this.barEq3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.barEq3.Location = new System.Drawing.Point(72, 4);
            this.barEq3.Name = "barEq3";
            this.barEq3.Size = new System.Drawing.Size(20, 160);
            this.barEq3.TabIndex = 99;
            this.barEq3.ValueChanged += new System.EventHandler(this.barEq3_ValueChanged);
            // 
            // label12
            // 
            this.label12.Text = "400";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label12.Location = new System.Drawing.Point(66, 168);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 16);
            this.label12.TabIndex = 100;
            // 
            // barEq4
            // 
            this.barEq4.Minimum = 0;
            this.barEq4.Maximum = 24;
            this.barEq4.Value = 12;
            this.barEq4.SmallChange = ((uint)(1u));
            this.barEq4.LargeChange = ((uint)(3u));
            this.barEq4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.barEq4.Location = new System.Drawing.Point(104, 4);
            this.barEq4.Name = "barEq4";
            this.barEq4.Size = new System.Drawing.Size(20, 160);
            this.barEq4.TabIndex = 101;
            this.barEq4.ValueChanged += new System.EventHandler(this.barEq4_ValueChanged);
            // 
            // label13
            // 
            this.label13.Text = "800";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label13.Location = new System.Drawing.Point(98, 168);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 16);
            this.label13.TabIndex = 102;
            // 
            // barEq5
            // 
            this.barEq5.Minimum = 0;
            this.barEq5.Maximum = 24;
            this.barEq5.Value = 12;
            this.barEq5.SmallChange = ((uint)(1u));
            this.barEq5.LargeChange = ((uint)(3u));
            this.barEq5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.barEq5.Location = new System.Drawing.Point(136, 4);
            this.barEq5.Name = "barEq5";
            this.barEq5.Size = new System.Drawing.Size(20, 160);
            this.barEq5.TabIndex = 103;
            this.barEq5.ValueChanged += new System.EventHandler(this.barEq5_ValueChanged);
            // 
            // label14
            // 
            this.label14.Text = "1.6k";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label14.Location = new System.Drawing.Point(130, 168);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 16);
            this.label14.TabIndex = 104;
            // 
            // barEq6
            // 
            this.barEq6.Minimum = 0;
            this.barEq6.Maximum = 24;
            this.barEq6.Value = 12;
            this.barEq6.SmallChange = ((uint)(1u));
            this.barEq6.LargeChange = ((uint)(3u));
            this.barEq6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.barEq6.Location = new System.Drawing.Point(168, 4);
            this.barEq6.Name = "barEq6";
            this.barEq6.Size = new System.Drawing.Size(20, 160);
            this.barEq6.TabIndex = 105;
            this.barEq6.ValueChanged += new System.EventHandler(this.barEq6_ValueChanged);
            // 
            // label15
            // 
            this.label15.Text = "2.4k";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label15.Location = new System.Drawing.Point(162, 168);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 16);
            this.label15.TabIndex = 106;
            // 
            // barEq7
            // 
            this.barEq7.Minimum = 0;
            this.barEq7.Maximum = 24;
            this.barEq7.Value = 12;
            this.barEq7.SmallChange = ((uint)(1u));
            this.barEq7.LargeChange = ((uint)(3u));
            this.barEq7.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.barEq7.Location = new System.Drawing.Point(200, 4);
            this.barEq7.Name = "barEq7";
            this.barEq7.Size = new System.Drawing.Size(20, 160);
            this.barEq7.TabIndex = 107;
            this.barEq7.ValueChanged += new System.EventHandler(this.barEq7_ValueChanged);
            // 
            // label16
            // 
            this.label16.Text = "3.2k";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label16.Location = new System.Drawing.Point(194, 168);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 16);
            this.label16.TabIndex = 108;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel4.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel4.Location = new System.Drawing.Point(2, 234);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(236, 4);
            this.panel4.TabIndex = 109;
            this.panel4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseDown);
            // 
            // panComp
            // 
            this.panComp.Controls.Add(this.chkCompOn);
            this.panComp.Controls.Add(this.btnCompDefault);
            this.panComp.Controls.Add(this.label17);
            this.panComp.Controls.Add(this.comboKnee);
            this.panComp.Controls.Add(this.panCompCtrl);
            this.panComp.Controls.Add(this.plotComp);
            this.panComp.Controls.Add(this.panel5);
            this.panComp.Text = "Compressor";
            this.panComp.TabStop = false;
            this.panComp.Location = new System.Drawing.Point(248, 112);
            this.panComp.Name = "panComp";
            this.panComp.Size = new System.Drawing.Size(336, 240);
            this.panComp.TabIndex = 110;
            // 
            // chkCompOn
            // 
            this.chkCompOn.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkCompOn.Text = "ON";
            this.chkCompOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkCompOn.UseVisualStyleBackColor = true;
            this.chkCompOn.Checked = true;
            this.chkCompOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCompOn.Location = new System.Drawing.Point(8, 16);
            this.chkCompOn.Name = "chkCompOn";
            this.chkCompOn.Size = new System.Drawing.Size(50, 24);
            this.chkCompOn.TabIndex = 111;
            this.chkCompOn.CheckedChanged += new System.EventHandler(this.chkCompOn_CheckedChanged);
            // 
            // btnCompDefault
            // 
            this.btnCompDefault.Text = "Default";
            this.btnCompDefault.UseVisualStyleBackColor = true;
            this.btnCompDefault.Location = new System.Drawing.Point(64, 16);
            this.btnCompDefault.Name = "btnCompDefault";
            this.btnCompDefault.Size = new System.Drawing.Size(70, 24);
            this.btnCompDefault.TabIndex = 112;
            this.btnCompDefault.Click += new System.EventHandler(this.btnCompDefault_Click);
            // 
            // label17
            // 
            this.label17.Text = "Knee";
            this.label17.Location = new System.Drawing.Point(150, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 16);
            this.label17.TabIndex = 113;
            // 
            // comboKnee
            // 
            this.comboKnee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboKnee.FormattingEnabled = true;
            this.comboKnee.Items.AddRange(new object[] { "Hard", "Soft" });
            this.comboKnee.Location = new System.Drawing.Point(190, 16);
            this.comboKnee.Name = "comboKnee";
            this.comboKnee.Size = new System.Drawing.Size(80, 21);
            this.comboKnee.TabIndex = 114;
            this.comboKnee.SelectedIndexChanged += new System.EventHandler(this.comboKnee_SelectedIndexChanged);
            // 
            // panCompCtrl
            // 
            this.panCompCtrl.Controls.Add(this.label5);
            this.panCompCtrl.Controls.Add(this.barThr);
            this.panCompCtrl.Controls.Add(this.lblThr);
            this.panCompCtrl.Controls.Add(this.label6);
            this.panCompCtrl.Controls.Add(this.barRatio);
            this.panCompCtrl.Controls.Add(this.lblRatio);
            this.panCompCtrl.Controls.Add(this.lblKnee);
            this.panCompCtrl.Controls.Add(this.barKneeW);
            this.panCompCtrl.Controls.Add(this.lblKneeW);
            this.panCompCtrl.Controls.Add(this.label8);
            this.panCompCtrl.Controls.Add(this.barNoise);
            this.panCompCtrl.Controls.Add(this.lblNoise);
            this.panCompCtrl.Controls.Add(this.label9);
            this.panCompCtrl.Controls.Add(this.barRelTime);
            this.panCompCtrl.Controls.Add(this.lblRelTime);
            this.panCompCtrl.Location = new System.Drawing.Point(4, 44);
            this.panCompCtrl.Name = "panCompCtrl";
            this.panCompCtrl.Size = new System.Drawing.Size(328, 100);
            this.panCompCtrl.TabIndex = 115;
            // 
            // label5
            // 
            this.label5.Text = "Threshold";
            this.label5.Location = new System.Drawing.Point(0, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 16);
            this.label5.TabIndex = 116;
            // 
            // barThr
            // 
            // The five compressor sliders share one 0..100 range: their handlers scale each of them
            // by barThr's range.
            this.barThr.Minimum = 0;
            this.barThr.Maximum = 100;
            this.barThr.Value = 0;
            this.barThr.SmallChange = ((uint)(1u));
            this.barThr.LargeChange = ((uint)(10u));
            this.barThr.Location = new System.Drawing.Point(72, 0);
            this.barThr.Name = "barThr";
            this.barThr.Size = new System.Drawing.Size(180, 18);
            this.barThr.TabIndex = 117;
            this.barThr.ValueChanged += new System.EventHandler(this.barThr_ValueChanged);
            // 
            // lblThr
            // 
            this.lblThr.Text = "";
            this.lblThr.Location = new System.Drawing.Point(256, 2);
            this.lblThr.Name = "lblThr";
            this.lblThr.Size = new System.Drawing.Size(70, 16);
            this.lblThr.TabIndex = 118;
            // 
            // label6
            // 
            this.label6.Text = "Ratio";
            this.label6.Location = new System.Drawing.Point(0, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 16);
            this.label6.TabIndex = 119;
            // 
            // barRatio
            // 
            this.barRatio.Minimum = 0;
            this.barRatio.Maximum = 100;
            this.barRatio.Value = 0;
            this.barRatio.SmallChange = ((uint)(1u));
            this.barRatio.LargeChange = ((uint)(10u));
            this.barRatio.Location = new System.Drawing.Point(72, 20);
            this.barRatio.Name = "barRatio";
            this.barRatio.Size = new System.Drawing.Size(180, 18);
            this.barRatio.TabIndex = 120;
            this.barRatio.ValueChanged += new System.EventHandler(this.barRatio_ValueChanged);
            // 
            // lblRatio
            // 
            this.lblRatio.Text = "";
            this.lblRatio.Location = new System.Drawing.Point(256, 22);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(70, 16);
            this.lblRatio.TabIndex = 121;
            // 
            // lblKnee
            // 
            this.lblKnee.Text = "Knee width";
            this.lblKnee.Location = new System.Drawing.Point(0, 42);
            this.lblKnee.Name = "lblKnee";
            this.lblKnee.Size = new System.Drawing.Size(70, 16);
            this.lblKnee.TabIndex = 122;
            // 
            // barKneeW
            // 
            this.barKneeW.Minimum = 0;
            this.barKneeW.Maximum = 100;
            this.barKneeW.Value = 0;
            this.barKneeW.SmallChange = ((uint)(1u));
            this.barKneeW.LargeChange = ((uint)(10u));
            this.barKneeW.Location = new System.Drawing.Point(72, 40);
            this.barKneeW.Name = "barKneeW";
            this.barKneeW.Size = new System.Drawing.Size(180, 18);
            this.barKneeW.TabIndex = 123;
            this.barKneeW.ValueChanged += new System.EventHandler(this.barKneeW_ValueChanged);
            // 
            // lblKneeW
            // 
            this.lblKneeW.Text = "";
            this.lblKneeW.Location = new System.Drawing.Point(256, 42);
            this.lblKneeW.Name = "lblKneeW";
            this.lblKneeW.Size = new System.Drawing.Size(70, 16);
            this.lblKneeW.TabIndex = 124;
            // 
            // label8
            // 
            this.label8.Text = "Noise floor";
            this.label8.Location = new System.Drawing.Point(0, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 16);
            this.label8.TabIndex = 125;
            // 
            // barNoise
            // 
            this.barNoise.Minimum = 0;
            this.barNoise.Maximum = 100;
            this.barNoise.Value = 0;
            this.barNoise.SmallChange = ((uint)(1u));
            this.barNoise.LargeChange = ((uint)(10u));
            this.barNoise.Location = new System.Drawing.Point(72, 60);
            this.barNoise.Name = "barNoise";
            this.barNoise.Size = new System.Drawing.Size(180, 18);
            this.barNoise.TabIndex = 126;
            this.barNoise.ValueChanged += new System.EventHandler(this.barNoise_ValueChanged);
            // 
            // lblNoise
            // 
            this.lblNoise.Text = "";
            this.lblNoise.Location = new System.Drawing.Point(256, 62);
            this.lblNoise.Name = "lblNoise";
            this.lblNoise.Size = new System.Drawing.Size(70, 16);
            this.lblNoise.TabIndex = 127;
            // 
            // label9
            // 
            this.label9.Text = "Release";
            this.label9.Location = new System.Drawing.Point(0, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 16);
            this.label9.TabIndex = 128;
            // 
            // barRelTime
            // 
            this.barRelTime.Minimum = 0;
            this.barRelTime.Maximum = 100;
            this.barRelTime.Value = 0;
            this.barRelTime.SmallChange = ((uint)(1u));
            this.barRelTime.LargeChange = ((uint)(10u));
            this.barRelTime.Location = new System.Drawing.Point(72, 80);
            this.barRelTime.Name = "barRelTime";
            this.barRelTime.Size = new System.Drawing.Size(180, 18);
            this.barRelTime.TabIndex = 129;
            this.barRelTime.ValueChanged += new System.EventHandler(this.barRelTime_ValueChanged);
            // 
            // lblRelTime
            // 
            this.lblRelTime.Text = "";
            this.lblRelTime.Location = new System.Drawing.Point(256, 82);
            this.lblRelTime.Name = "lblRelTime";
            this.lblRelTime.Size = new System.Drawing.Size(70, 16);
            this.lblRelTime.TabIndex = 130;
            // 
            // plotComp
            // 
            this.plotComp.Location = new System.Drawing.Point(4, 146);
            this.plotComp.Name = "plotComp";
            this.plotComp.Size = new System.Drawing.Size(328, 88);
            this.plotComp.TabIndex = 131;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel5.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel5.Location = new System.Drawing.Point(2, 234);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(332, 4);
            this.panel5.TabIndex = 132;
            this.panel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel5_MouseDown);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.comboWaveMode);
            this.groupBox6.Controls.Add(this.plotWave);
            this.groupBox6.Controls.Add(this.panel6);
            this.groupBox6.Text = "Scope";
            this.groupBox6.TabStop = false;
            this.groupBox6.Location = new System.Drawing.Point(4, 356);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(580, 140);
            this.groupBox6.TabIndex = 133;
            // 
            // label18
            // 
            this.label18.Text = "Signal";
            this.label18.Location = new System.Drawing.Point(8, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 16);
            this.label18.TabIndex = 134;
            // 
            // comboWaveMode
            // 
            this.comboWaveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWaveMode.FormattingEnabled = true;
            this.comboWaveMode.Items.AddRange(new object[] { "Input", "Equalizer", "Compressor", "Filter I/Q", "TX I/Q" });
            this.comboWaveMode.Location = new System.Drawing.Point(60, 16);
            this.comboWaveMode.Name = "comboWaveMode";
            this.comboWaveMode.Size = new System.Drawing.Size(110, 21);
            this.comboWaveMode.TabIndex = 135;
            this.comboWaveMode.SelectedIndexChanged += new System.EventHandler(this.comboWaveMode_SelectedIndexChanged);
            // 
            // plotWave
            // 
            this.plotWave.Location = new System.Drawing.Point(4, 40);
            this.plotWave.Name = "plotWave";
            this.plotWave.Size = new System.Drawing.Size(572, 92);
            this.plotWave.TabIndex = 136;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel6.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel6.Location = new System.Drawing.Point(2, 134);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(576, 4);
            this.panel6.TabIndex = 137;
            this.panel6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel6_MouseDown);
            // 
            // panPlay
            // 
            this.panPlay.Controls.Add(this.btnPlay1);
            this.panPlay.Controls.Add(this.btnPlay2);
            this.panPlay.Controls.Add(this.btnPlay3);
            this.panPlay.Controls.Add(this.btnPlay4);
            this.panPlay.Controls.Add(this.btnStop);
            this.panPlay.Controls.Add(this.btnPlayLoop);
            this.panPlay.Controls.Add(this.btnSet);
            this.panPlay.Controls.Add(this.label1);
            this.panPlay.Controls.Add(this.panel7);
            this.panPlay.Text = "Voice messages";
            this.panPlay.TabStop = false;
            this.panPlay.Location = new System.Drawing.Point(4, 500);
            this.panPlay.Name = "panPlay";
            this.panPlay.Size = new System.Drawing.Size(380, 90);
            this.panPlay.TabIndex = 138;
            // 
            // btnPlay1
            // 
            this.btnPlay1.Text = "---";
            this.btnPlay1.UseVisualStyleBackColor = true;
            this.btnPlay1.Location = new System.Drawing.Point(8, 18);
            this.btnPlay1.Name = "btnPlay1";
            this.btnPlay1.Size = new System.Drawing.Size(86, 28);
            this.btnPlay1.TabIndex = 139;
            this.btnPlay1.Click += new System.EventHandler(this.btnPlay1_Click);
            // 
            // btnPlay2
            // 
            this.btnPlay2.Text = "---";
            this.btnPlay2.UseVisualStyleBackColor = true;
            this.btnPlay2.Location = new System.Drawing.Point(100, 18);
            this.btnPlay2.Name = "btnPlay2";
            this.btnPlay2.Size = new System.Drawing.Size(86, 28);
            this.btnPlay2.TabIndex = 140;
            this.btnPlay2.Click += new System.EventHandler(this.btnPlay2_Click);
            // 
            // btnPlay3
            // 
            this.btnPlay3.Text = "---";
            this.btnPlay3.UseVisualStyleBackColor = true;
            this.btnPlay3.Location = new System.Drawing.Point(192, 18);
            this.btnPlay3.Name = "btnPlay3";
            this.btnPlay3.Size = new System.Drawing.Size(86, 28);
            this.btnPlay3.TabIndex = 141;
            this.btnPlay3.Click += new System.EventHandler(this.btnPlay3_Click);
            // 
            // btnPlay4
            // 
            this.btnPlay4.Text = "---";
            this.btnPlay4.UseVisualStyleBackColor = true;
            this.btnPlay4.Location = new System.Drawing.Point(284, 18);
            this.btnPlay4.Name = "btnPlay4";
            this.btnPlay4.Size = new System.Drawing.Size(86, 28);
            this.btnPlay4.TabIndex = 142;
            this.btnPlay4.Click += new System.EventHandler(this.btnPlay4_Click);
            // 
            // btnStop
            // 
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Location = new System.Drawing.Point(8, 52);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(60, 28);
            this.btnStop.TabIndex = 143;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPlayLoop
            // 
            this.btnPlayLoop.Text = "Loop";
            this.btnPlayLoop.UseVisualStyleBackColor = true;
            this.btnPlayLoop.Location = new System.Drawing.Point(72, 52);
            this.btnPlayLoop.Name = "btnPlayLoop";
            this.btnPlayLoop.Size = new System.Drawing.Size(60, 28);
            this.btnPlayLoop.TabIndex = 144;
            this.btnPlayLoop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnPlayLoop_Click);
            // 
            // btnSet
            // 
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Location = new System.Drawing.Point(136, 52);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(60, 28);
            this.btnSet.TabIndex = 145;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // label1
            // 
            this.label1.Text = "A message keys the TX";
            this.label1.Location = new System.Drawing.Point(204, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 16);
            this.label1.TabIndex = 146;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel7.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel7.Location = new System.Drawing.Point(2, 84);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(376, 4);
            this.panel7.TabIndex = 147;
            this.panel7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel7_MouseDown);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.chkVoxOn);
            this.groupBox11.Controls.Add(this.label23);
            this.groupBox11.Controls.Add(this.label7);
            this.groupBox11.Controls.Add(this.panVoxCtrl);
            this.groupBox11.Controls.Add(this.panel8);
            this.groupBox11.Text = "";
            this.groupBox11.TabStop = false;
            this.groupBox11.Location = new System.Drawing.Point(388, 500);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(196, 90);
            this.groupBox11.TabIndex = 148;
            // 
            // chkVoxOn
            // 
            this.chkVoxOn.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkVoxOn.Text = "ON";
            this.chkVoxOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkVoxOn.UseVisualStyleBackColor = true;
            this.chkVoxOn.Location = new System.Drawing.Point(8, 12);
            this.chkVoxOn.Name = "chkVoxOn";
            this.chkVoxOn.Size = new System.Drawing.Size(44, 24);
            this.chkVoxOn.TabIndex = 149;
            this.chkVoxOn.CheckedChanged += new System.EventHandler(this.chkVoxOn_CheckedChanged);
            // 
            // label23
            // 
            this.label23.Text = "VOX";
            this.label23.Location = new System.Drawing.Point(56, 16);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(34, 16);
            this.label23.TabIndex = 150;
            // 
            // label7
            // 
            this.label7.Text = "speech keys TX";
            this.label7.Location = new System.Drawing.Point(90, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.TabIndex = 151;
            // 
            // panVoxCtrl
            // 
            this.panVoxCtrl.Controls.Add(this.label2);
            this.panVoxCtrl.Controls.Add(this.barVoxThr);
            this.panVoxCtrl.Controls.Add(this.lblVoxThr);
            this.panVoxCtrl.Controls.Add(this.label24);
            this.panVoxCtrl.Controls.Add(this.barVoxRelease);
            this.panVoxCtrl.Controls.Add(this.lblVoxRelease);
            this.panVoxCtrl.Location = new System.Drawing.Point(4, 38);
            this.panVoxCtrl.Name = "panVoxCtrl";
            this.panVoxCtrl.Size = new System.Drawing.Size(188, 46);
            this.panVoxCtrl.TabIndex = 152;
            // 
            // label2
            // 
            this.label2.Text = "Threshold";
            this.label2.Location = new System.Drawing.Point(0, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 153;
            // 
            // barVoxThr
            // 
            this.barVoxThr.Minimum = 0;
            this.barVoxThr.Maximum = 30;
            this.barVoxThr.Value = 10;
            this.barVoxThr.SmallChange = ((uint)(1u));
            this.barVoxThr.LargeChange = ((uint)(3u));
            this.barVoxThr.Location = new System.Drawing.Point(58, 0);
            this.barVoxThr.Name = "barVoxThr";
            this.barVoxThr.Size = new System.Drawing.Size(80, 18);
            this.barVoxThr.TabIndex = 154;
            this.barVoxThr.ValueChanged += new System.EventHandler(this.barVoxThr_ValueChanged);
            // 
            // lblVoxThr
            // 
            this.lblVoxThr.Text = "";
            this.lblVoxThr.Location = new System.Drawing.Point(140, 2);
            this.lblVoxThr.Name = "lblVoxThr";
            this.lblVoxThr.Size = new System.Drawing.Size(48, 16);
            this.lblVoxThr.TabIndex = 155;
            // 
            // label24
            // 
            this.label24.Text = "Release";
            this.label24.Location = new System.Drawing.Point(0, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 16);
            this.label24.TabIndex = 156;
            // 
            // barVoxRelease
            // 
            this.barVoxRelease.Minimum = 0;
            this.barVoxRelease.Maximum = 49;
            this.barVoxRelease.Value = 19;
            this.barVoxRelease.SmallChange = ((uint)(1u));
            this.barVoxRelease.LargeChange = ((uint)(5u));
            this.barVoxRelease.Location = new System.Drawing.Point(58, 22);
            this.barVoxRelease.Name = "barVoxRelease";
            this.barVoxRelease.Size = new System.Drawing.Size(80, 18);
            this.barVoxRelease.TabIndex = 157;
            this.barVoxRelease.ValueChanged += new System.EventHandler(this.barVoxRelease_ValueChanged);
            // 
            // lblVoxRelease
            // 
            this.lblVoxRelease.Text = "";
            this.lblVoxRelease.Location = new System.Drawing.Point(140, 24);
            this.lblVoxRelease.Name = "lblVoxRelease";
            this.lblVoxRelease.Size = new System.Drawing.Size(48, 16);
            this.lblVoxRelease.TabIndex = 158;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel8.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel8.Location = new System.Drawing.Point(2, 84);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(192, 4);
            this.panel8.TabIndex = 159;
            this.panel8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel8_MouseDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.comboTXPower);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.comboTXband);
            this.groupBox1.Controls.Add(this.panel14);
            this.groupBox1.Text = "TX";
            this.groupBox1.TabStop = false;
            this.groupBox1.Location = new System.Drawing.Point(600, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(294, 72);
            this.groupBox1.TabIndex = 160;
            // 
            // label30
            // 
            this.label30.Text = "Power";
            this.label30.Location = new System.Drawing.Point(8, 20);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(50, 16);
            this.label30.TabIndex = 161;
            // 
            // comboTXPower
            // 
            this.comboTXPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTXPower.FormattingEnabled = true;
            this.comboTXPower.Items.AddRange(new object[] { "0.5 W", "1.0 W", "1.5 W", "2.0 W", "2.5 W", "3.0 W", "3.5 W", "4.0 W", "4.5 W", "5.0 W" });
            this.comboTXPower.Location = new System.Drawing.Point(64, 16);
            this.comboTXPower.Name = "comboTXPower";
            this.comboTXPower.Size = new System.Drawing.Size(100, 21);
            this.comboTXPower.TabIndex = 162;
            this.comboTXPower.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.Text = "Band";
            this.label28.Location = new System.Drawing.Point(8, 46);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(50, 16);
            this.label28.TabIndex = 163;
            // 
            // comboTXband
            // 
            this.comboTXband.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTXband.FormattingEnabled = true;
            this.comboTXband.Items.AddRange(new object[] { "160m", "80m", "60m", "40m", "30m", "20m", "17m", "15m", "12m", "10m", "6m" });
            this.comboTXband.Location = new System.Drawing.Point(64, 42);
            this.comboTXband.Name = "comboTXband";
            this.comboTXband.Size = new System.Drawing.Size(100, 21);
            this.comboTXband.TabIndex = 164;
            this.comboTXband.SelectedIndexChanged += new System.EventHandler(this.comboTXband_SelectedIndexChanged);
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel14.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel14.Location = new System.Drawing.Point(2, 66);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(290, 4);
            this.panel14.TabIndex = 165;
            // 
            // groupTUNE
            // 
            this.groupTUNE.Controls.Add(this.btnTune);
            this.groupTUNE.Controls.Add(this.label25);
            this.groupTUNE.Controls.Add(this.comboTunePWR);
            this.groupTUNE.Controls.Add(this.label26);
            this.groupTUNE.Controls.Add(this.comboTUNEPTT);
            this.groupTUNE.Controls.Add(this.panel10);
            this.groupTUNE.Text = "TUNE";
            this.groupTUNE.TabStop = false;
            this.groupTUNE.Location = new System.Drawing.Point(600, 150);
            this.groupTUNE.Name = "groupTUNE";
            this.groupTUNE.Size = new System.Drawing.Size(294, 100);
            this.groupTUNE.TabIndex = 166;
            // 
            // btnTune
            // 
            this.btnTune.Text = "TUNE";
            this.btnTune.UseVisualStyleBackColor = true;
            this.btnTune.Location = new System.Drawing.Point(8, 18);
            this.btnTune.Name = "btnTune";
            this.btnTune.Size = new System.Drawing.Size(70, 40);
            this.btnTune.TabIndex = 167;
            this.btnTune.Click += new System.EventHandler(this.btnTune_Click);
            // 
            // label25
            // 
            this.label25.Text = "Power";
            this.label25.Location = new System.Drawing.Point(90, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(56, 16);
            this.label25.TabIndex = 168;
            // 
            // comboTunePWR
            // 
            this.comboTunePWR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTunePWR.FormattingEnabled = true;
            this.comboTunePWR.Items.AddRange(new object[] { "Low", "Medium", "High" });
            this.comboTunePWR.Location = new System.Drawing.Point(150, 18);
            this.comboTunePWR.Name = "comboTunePWR";
            this.comboTunePWR.Size = new System.Drawing.Size(100, 21);
            this.comboTunePWR.TabIndex = 169;
            this.comboTunePWR.SelectedIndexChanged += new System.EventHandler(this.comboTunePWR_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.Text = "PTT";
            this.label26.Location = new System.Drawing.Point(90, 50);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 16);
            this.label26.TabIndex = 170;
            // 
            // comboTUNEPTT
            // 
            this.comboTUNEPTT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTUNEPTT.FormattingEnabled = true;
            this.comboTUNEPTT.Items.AddRange(new object[] { "Toggle", "Hold" });
            this.comboTUNEPTT.Location = new System.Drawing.Point(150, 46);
            this.comboTUNEPTT.Name = "comboTUNEPTT";
            this.comboTUNEPTT.Size = new System.Drawing.Size(100, 21);
            this.comboTUNEPTT.TabIndex = 171;
            this.comboTUNEPTT.SelectedIndexChanged += new System.EventHandler(this.comboTUNEPTT_SelectedIndexChanged);
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel10.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel10.Location = new System.Drawing.Point(2, 94);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(290, 4);
            this.panel10.TabIndex = 172;
            // 
            // groupPAD
            // 
            this.groupPAD.Controls.Add(this.chkPTT);
            this.groupPAD.Controls.Add(this.lblOnAir);
            this.groupPAD.Controls.Add(this.panel11);
            this.groupPAD.Text = "PTT";
            this.groupPAD.TabStop = false;
            this.groupPAD.Location = new System.Drawing.Point(600, 254);
            this.groupPAD.Name = "groupPAD";
            this.groupPAD.Size = new System.Drawing.Size(294, 100);
            this.groupPAD.TabIndex = 173;
            // 
            // chkPTT
            // 
            this.chkPTT.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkPTT.Text = "PTT";
            this.chkPTT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkPTT.UseVisualStyleBackColor = true;
            this.chkPTT.Location = new System.Drawing.Point(8, 18);
            this.chkPTT.Name = "chkPTT";
            this.chkPTT.Size = new System.Drawing.Size(90, 60);
            this.chkPTT.TabIndex = 174;
            this.chkPTT.CheckedChanged += new System.EventHandler(this.chkPTT_CheckedChanged);
            // 
            // lblOnAir
            // 
            this.lblOnAir.Text = "ON AIR";
            this.lblOnAir.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOnAir.ForeColor = System.Drawing.Color.Red;
            this.lblOnAir.Visible = false;
            this.lblOnAir.Location = new System.Drawing.Point(110, 36);
            this.lblOnAir.Name = "lblOnAir";
            this.lblOnAir.Size = new System.Drawing.Size(120, 24);
            this.lblOnAir.TabIndex = 175;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel11.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel11.Location = new System.Drawing.Point(2, 94);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(290, 4);
            this.panel11.TabIndex = 176;
            // 
            // btnClose
            // 
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Location = new System.Drawing.Point(814, 712);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 177;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timerRefreshIQ
            // 
            this.timerRefreshIQ.Interval = 1000;
            this.timerRefreshIQ.Tick += new System.EventHandler(this.timerRefreshIQ_Tick);
            // 
            // timeRefreshImpostazioni
            // 
            this.timeRefreshImpostazioni.Interval = 3000;
            this.timeRefreshImpostazioni.Tick += new System.EventHandler(this.timeRefreshImpostazioni_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.SetToolTip(this.btnSet, "Voice message presets");
            this.toolTip1.SetToolTip(this.btnPlayLoop, "Repeat the message");
            this.toolTip1.SetToolTip(this.btnStartOpen, "Start or stop the TX audio engine");
            this.toolTip1.SetToolTip(this.btnEqFlat, "All bands to 0 dB");
            // 
            // AdvTxFormNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 746);
            this.Controls.Add(this.panRx1);
            this.Controls.Add(this.pnaleCW);
            this.Controls.Add(this.panNoADV);
            this.Controls.Add(this.panADV);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupTUNE);
            this.Controls.Add(this.groupPAD);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AdvTxFormNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advanced TX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvTxForm_FormClosing);
            this.Load += new System.EventHandler(this.AdvTxForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AdvTxForm_MouseDown);
            this.groupPAD.ResumeLayout(false);
            this.groupPAD.PerformLayout();
            this.groupTUNE.ResumeLayout(false);
            this.groupTUNE.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panVoxCtrl.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panPlay.ResumeLayout(false);
            this.panPlay.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panCompCtrl.ResumeLayout(false);
            this.panComp.ResumeLayout(false);
            this.panComp.PerformLayout();
            this.panEqCtrl.ResumeLayout(false);
            this.panEq.ResumeLayout(false);
            this.panEq.PerformLayout();
            this.panFilter.ResumeLayout(false);
            this.panFilter.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panAudioOut.ResumeLayout(false);
            this.panAudioOut.PerformLayout();
            this.panAudioIn.ResumeLayout(false);
            this.panAudioIn.PerformLayout();
            this.panADV.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panNoADV.ResumeLayout(false);
            this.panCWIN.ResumeLayout(false);
            this.groupKEYPAD.ResumeLayout(false);
            this.groupKEYPAD.PerformLayout();
            this.pnaleCW.ResumeLayout(false);
            this.pnaleCW.PerformLayout();
            this.panRx1.ResumeLayout(false);
            this.panRx1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
