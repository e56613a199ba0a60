namespace MiraLin
{
    partial class Form1
    {
        /// <summary>
        /// Goes on from panSet2 (Part7 adds its first two children): the noise reduction and
        /// auto notch row, the volume panel with the service panel laid over it, and the window
        /// buttons and LMS fields of panelSetup.
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panSet2.Controls.Add(this.colorSlider_AN);
            this.panSet2.Controls.Add(this.chkAutoNotch);
            this.panSet2.Controls.Add(this.btnHideServicePanel);
            this.panSet2.Location = new System.Drawing.Point(24, 250);
            this.panSet2.Name = "panSet2";
            this.panSet2.Size = new System.Drawing.Size(207, 37);
            this.panSet2.TabIndex = 1202;
            // 
            // colorSliderLMS
            // 
            this.colorSliderLMS.BackColor = System.Drawing.Color.Transparent;
            this.colorSliderLMS.BarInnerColor = System.Drawing.Color.DarkGray;
            this.colorSliderLMS.BarOuterColor = System.Drawing.Color.Silver;
            this.colorSliderLMS.BarPenColor = System.Drawing.Color.Black;
            this.colorSliderLMS.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderLMS.Enabled = false;
            this.colorSliderLMS.LabelAColor = System.Drawing.Color.Yellow;
            this.colorSliderLMS.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.colorSliderLMS.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.colorSliderLMS.LargeChange = ((uint)(5u));
            this.colorSliderLMS.Location = new System.Drawing.Point(124, 3);
            this.colorSliderLMS.Maximum = 400;
            this.colorSliderLMS.Minimum = 200;
            this.colorSliderLMS.MouseWheelBarPartitions = 200;
            this.colorSliderLMS.Name = "colorSliderLMS";
            this.colorSliderLMS.Size = new System.Drawing.Size(80, 12);
            this.colorSliderLMS.SmallChange = ((uint)(2u));
            this.colorSliderLMS.TabIndex = 1181;
            this.colorSliderLMS.Text = "colorSlider2";
            this.colorSliderLMS.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderLMS.ThumbSize = 8;
            this.colorSliderLMS.Value = 300;
            this.colorSliderLMS.ValueChanged += new System.EventHandler(this.colorSliderLMS_ValueChanged);
            this.colorSliderLMS.MouseEnter += new System.EventHandler(this.colorSliderLMS_MouseEnter);
            this.colorSliderLMS.MouseLeave += new System.EventHandler(this.colorSliderLMS_MouseLeave);
            // 
            // chkDenoise
            // 
            this.chkDenoise.AutoSize = true;
            this.chkDenoise.BackColor = System.Drawing.Color.Transparent;
            this.chkDenoise.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDenoise.ForeColor = System.Drawing.Color.Silver;
            this.chkDenoise.Location = new System.Drawing.Point(3, 2);
            this.chkDenoise.Name = "chkDenoise";
            this.chkDenoise.Size = new System.Drawing.Size(115, 18);
            this.chkDenoise.TabIndex = 1106;
            this.chkDenoise.Text = "Noise Reduction";
            this.chkDenoise.UseVisualStyleBackColor = false;
            this.chkDenoise.CheckedChanged += new System.EventHandler(this.chkDenoise_CheckedChanged);
            // 
            // colorSlider_AN
            // 
            this.colorSlider_AN.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider_AN.BarInnerColor = System.Drawing.Color.DarkGray;
            this.colorSlider_AN.BarOuterColor = System.Drawing.Color.Silver;
            this.colorSlider_AN.BarPenColor = System.Drawing.Color.Black;
            this.colorSlider_AN.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_AN.Enabled = false;
            this.colorSlider_AN.LabelAColor = System.Drawing.Color.Yellow;
            this.colorSlider_AN.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.colorSlider_AN.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.colorSlider_AN.LargeChange = ((uint)(5u));
            this.colorSlider_AN.Location = new System.Drawing.Point(124, 21);
            this.colorSlider_AN.Maximum = 3000;
            this.colorSlider_AN.Minimum = 1000;
            this.colorSlider_AN.MouseWheelBarPartitions = 200;
            this.colorSlider_AN.Name = "colorSlider_AN";
            this.colorSlider_AN.Size = new System.Drawing.Size(80, 12);
            this.colorSlider_AN.SmallChange = ((uint)(2u));
            this.colorSlider_AN.TabIndex = 1182;
            this.colorSlider_AN.Text = "colorSlider2";
            this.colorSlider_AN.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_AN.ThumbSize = 8;
            this.colorSlider_AN.Value = 2000;
            this.colorSlider_AN.ValueChanged += new System.EventHandler(this.colorSlider_AN_ValueChanged);
            this.colorSlider_AN.MouseEnter += new System.EventHandler(this.colorSlider_AN_MouseEnter);
            this.colorSlider_AN.MouseLeave += new System.EventHandler(this.colorSlider_AN_MouseLeave);
            // 
            // chkAutoNotch
            // 
            this.chkAutoNotch.AutoSize = true;
            this.chkAutoNotch.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoNotch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoNotch.ForeColor = System.Drawing.Color.Silver;
            this.chkAutoNotch.Location = new System.Drawing.Point(3, 19);
            this.chkAutoNotch.Name = "chkAutoNotch";
            this.chkAutoNotch.Size = new System.Drawing.Size(86, 18);
            this.chkAutoNotch.TabIndex = 1105;
            this.chkAutoNotch.Text = "Auto Notch";
            this.chkAutoNotch.UseVisualStyleBackColor = false;
            this.chkAutoNotch.CheckedChanged += new System.EventHandler(this.chkAutoNotch_CheckedChanged);
            // 
            // btnHideServicePanel
            // 
            this.btnHideServicePanel.BackColor = System.Drawing.Color.Black;
            this.btnHideServicePanel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnHideServicePanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHideServicePanel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHideServicePanel.ForeColor = System.Drawing.Color.Silver;
            this.btnHideServicePanel.Location = new System.Drawing.Point(94, 19);
            this.btnHideServicePanel.Name = "btnHideServicePanel";
            this.btnHideServicePanel.Size = new System.Drawing.Size(26, 18);
            this.btnHideServicePanel.TabIndex = 1245;
            this.btnHideServicePanel.Text = "X";
            this.toolTip1.SetToolTip(this.btnHideServicePanel, "Hide the service panel");
            this.btnHideServicePanel.UseVisualStyleBackColor = false;
            this.btnHideServicePanel.Visible = false;
            this.btnHideServicePanel.Click += new System.EventHandler(this.btnHideServicePanel_Click);
            // 
            // panVol
            // 
            this.panVol.BackColor = System.Drawing.Color.Transparent;
            this.panVol.Controls.Add(this.panService);
            this.panVol.Controls.Add(this.pictSql4);
            this.panVol.Controls.Add(this.pictSql3);
            this.panVol.Controls.Add(this.pictSql2);
            this.panVol.Controls.Add(this.pictSql1);
            this.panVol.Controls.Add(this.lblRX4);
            this.panVol.Controls.Add(this.lblRX3);
            this.panVol.Controls.Add(this.lblRX1);
            this.panVol.Controls.Add(this.lblRX2);
            this.panVol.Controls.Add(this.panRx4Vol);
            this.panVol.Controls.Add(this.panRx3Vol);
            this.panVol.Controls.Add(this.panRx2Vol);
            this.panVol.Controls.Add(this.panRx1Vol);
            this.panVol.Controls.Add(this.chkRx4Mute);
            this.panVol.Controls.Add(this.chkRx3Mute);
            this.panVol.Controls.Add(this.chkRx2Mute);
            this.panVol.Controls.Add(this.chkRx1Mute);
            this.panVol.Location = new System.Drawing.Point(21, 287);
            this.panVol.Name = "panVol";
            this.panVol.Size = new System.Drawing.Size(208, 233);
            this.panVol.TabIndex = 1177;
            // 
            // panService
            // 
            this.panService.BackColor = System.Drawing.Color.Black;
            this.panService.ForeColor = System.Drawing.Color.Silver;
            this.panService.Controls.Add(this.chckBoxDCM);
            this.panService.Controls.Add(this.numDcmOffset);
            this.panService.Controls.Add(this.lblDcmOffset);
            this.panService.Controls.Add(this.numPre2VhfOffset);
            this.panService.Controls.Add(this.lblPre2VhfOffset);
            this.panService.Controls.Add(this.lblAtt2VhfOffset);
            this.panService.Controls.Add(this.numAtt2VhfOffset);
            this.panService.Controls.Add(this.lblAttVhfOffset);
            this.panService.Controls.Add(this.numAttVhfOffset);
            this.panService.Controls.Add(this.numFmFilOffset);
            this.panService.Controls.Add(this.btnReadHW_Ver);
            this.panService.Controls.Add(this.btnStoreHW_Ver);
            this.panService.Controls.Add(this.label15);
            this.panService.Controls.Add(this.txtHWver);
            this.panService.Controls.Add(this.btnWrSn);
            this.panService.Controls.Add(this.label1);
            this.panService.Controls.Add(this.btnRdSn);
            this.panService.Controls.Add(this.txtSN);
            this.panService.Controls.Add(this.label6);
            this.panService.Controls.Add(this.numSwOffset);
            this.panService.Controls.Add(this.lblAttOffset);
            this.panService.Controls.Add(this.numAttOffset);
            this.panService.Controls.Add(this.lblPreamp);
            this.panService.Controls.Add(this.numPreOffset);
            this.panService.Controls.Add(this.numLP30Offset);
            this.panService.Controls.Add(this.label5);
            this.panService.Controls.Add(this.numGlobalOffset);
            this.panService.Controls.Add(this.lblAtt2Offset);
            this.panService.Controls.Add(this.numAttOffset2);
            this.panService.Controls.Add(this.lblFmFilOffset);
            this.panService.Controls.Add(this.lblLP30Offset);
            this.panService.Controls.Add(this.chckBoxOffsets);
            this.panService.Location = new System.Drawing.Point(0, 0);
            this.panService.Name = "panService";
            this.panService.Size = new System.Drawing.Size(208, 233);
            this.panService.TabIndex = 1244;
            this.panService.Visible = false;
            // 
            // chckBoxDCM
            // 
            this.chckBoxDCM.AutoSize = true;
            this.chckBoxDCM.BackColor = System.Drawing.Color.Transparent;
            this.chckBoxDCM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chckBoxDCM.ForeColor = System.Drawing.Color.Silver;
            this.chckBoxDCM.Location = new System.Drawing.Point(106, 115);
            this.chckBoxDCM.Name = "chckBoxDCM";
            this.chckBoxDCM.Size = new System.Drawing.Size(83, 18);
            this.chckBoxDCM.TabIndex = 2;
            this.chckBoxDCM.Text = "DCM Enable";
            this.toolTip1.SetToolTip(this.chckBoxDCM, "Down converter in use");
            this.chckBoxDCM.UseVisualStyleBackColor = false;
            this.chckBoxDCM.CheckedChanged += new System.EventHandler(this.chckBoxDCM_CheckedChanged);
            // 
            // numDcmOffset
            // 
            this.numDcmOffset.BackColor = System.Drawing.Color.Black;
            this.numDcmOffset.DecimalPlaces = 1;
            this.numDcmOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numDcmOffset.ForeColor = System.Drawing.Color.Silver;
            this.numDcmOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numDcmOffset.Location = new System.Drawing.Point(52, 114);
            this.numDcmOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numDcmOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numDcmOffset.Name = "numDcmOffset";
            this.numDcmOffset.Size = new System.Drawing.Size(50, 20);
            this.numDcmOffset.TabIndex = 3;
            this.numDcmOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numDcmOffset, "DCM offset in dB");
            this.numDcmOffset.ValueChanged += new System.EventHandler(this.numDcmOffset_ValueChanged);
            // 
            // lblDcmOffset
            // 
            this.lblDcmOffset.AutoSize = true;
            this.lblDcmOffset.BackColor = System.Drawing.Color.Transparent;
            this.lblDcmOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDcmOffset.ForeColor = System.Drawing.Color.Silver;
            this.lblDcmOffset.Location = new System.Drawing.Point(2, 116);
            this.lblDcmOffset.Name = "lblDcmOffset";
            this.lblDcmOffset.Size = new System.Drawing.Size(48, 14);
            this.lblDcmOffset.TabIndex = 4;
            this.lblDcmOffset.Text = "DCM";
            // 
            // numPre2VhfOffset
            // 
            this.numPre2VhfOffset.BackColor = System.Drawing.Color.Black;
            this.numPre2VhfOffset.DecimalPlaces = 1;
            this.numPre2VhfOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPre2VhfOffset.ForeColor = System.Drawing.Color.Silver;
            this.numPre2VhfOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numPre2VhfOffset.Location = new System.Drawing.Point(156, 92);
            this.numPre2VhfOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numPre2VhfOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numPre2VhfOffset.Name = "numPre2VhfOffset";
            this.numPre2VhfOffset.Size = new System.Drawing.Size(50, 20);
            this.numPre2VhfOffset.TabIndex = 5;
            this.numPre2VhfOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numPre2VhfOffset, "Pre2 VHF offset in dB");
            this.numPre2VhfOffset.ValueChanged += new System.EventHandler(this.numPre2VhfOffset_ValueChanged);
            // 
            // lblPre2VhfOffset
            // 
            this.lblPre2VhfOffset.AutoSize = true;
            this.lblPre2VhfOffset.BackColor = System.Drawing.Color.Transparent;
            this.lblPre2VhfOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPre2VhfOffset.ForeColor = System.Drawing.Color.Silver;
            this.lblPre2VhfOffset.Location = new System.Drawing.Point(106, 94);
            this.lblPre2VhfOffset.Name = "lblPre2VhfOffset";
            this.lblPre2VhfOffset.Size = new System.Drawing.Size(50, 14);
            this.lblPre2VhfOffset.TabIndex = 6;
            this.lblPre2VhfOffset.Text = "Pre2 VHF";
            // 
            // lblAtt2VhfOffset
            // 
            this.lblAtt2VhfOffset.AutoSize = true;
            this.lblAtt2VhfOffset.BackColor = System.Drawing.Color.Transparent;
            this.lblAtt2VhfOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAtt2VhfOffset.ForeColor = System.Drawing.Color.Silver;
            this.lblAtt2VhfOffset.Location = new System.Drawing.Point(2, 94);
            this.lblAtt2VhfOffset.Name = "lblAtt2VhfOffset";
            this.lblAtt2VhfOffset.Size = new System.Drawing.Size(50, 14);
            this.lblAtt2VhfOffset.TabIndex = 7;
            this.lblAtt2VhfOffset.Text = "Att2 VHF";
            // 
            // numAtt2VhfOffset
            // 
            this.numAtt2VhfOffset.BackColor = System.Drawing.Color.Black;
            this.numAtt2VhfOffset.DecimalPlaces = 1;
            this.numAtt2VhfOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAtt2VhfOffset.ForeColor = System.Drawing.Color.Silver;
            this.numAtt2VhfOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAtt2VhfOffset.Location = new System.Drawing.Point(52, 92);
            this.numAtt2VhfOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numAtt2VhfOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numAtt2VhfOffset.Name = "numAtt2VhfOffset";
            this.numAtt2VhfOffset.Size = new System.Drawing.Size(50, 20);
            this.numAtt2VhfOffset.TabIndex = 8;
            this.numAtt2VhfOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numAtt2VhfOffset, "Att2 VHF offset in dB");
            this.numAtt2VhfOffset.ValueChanged += new System.EventHandler(this.numAtt2VhfOffset_ValueChanged);
            // 
            // lblAttVhfOffset
            // 
            this.lblAttVhfOffset.AutoSize = true;
            this.lblAttVhfOffset.BackColor = System.Drawing.Color.Transparent;
            this.lblAttVhfOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAttVhfOffset.ForeColor = System.Drawing.Color.Silver;
            this.lblAttVhfOffset.Location = new System.Drawing.Point(106, 72);
            this.lblAttVhfOffset.Name = "lblAttVhfOffset";
            this.lblAttVhfOffset.Size = new System.Drawing.Size(50, 14);
            this.lblAttVhfOffset.TabIndex = 9;
            this.lblAttVhfOffset.Text = "Att VHF";
            // 
            // numAttVhfOffset
            // 
            this.numAttVhfOffset.BackColor = System.Drawing.Color.Black;
            this.numAttVhfOffset.DecimalPlaces = 1;
            this.numAttVhfOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAttVhfOffset.ForeColor = System.Drawing.Color.Silver;
            this.numAttVhfOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAttVhfOffset.Location = new System.Drawing.Point(156, 70);
            this.numAttVhfOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numAttVhfOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numAttVhfOffset.Name = "numAttVhfOffset";
            this.numAttVhfOffset.Size = new System.Drawing.Size(50, 20);
            this.numAttVhfOffset.TabIndex = 10;
            this.numAttVhfOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numAttVhfOffset, "Att VHF offset in dB");
            this.numAttVhfOffset.ValueChanged += new System.EventHandler(this.numAttVhfOffset_ValueChanged);
            // 
            // numFmFilOffset
            // 
            this.numFmFilOffset.BackColor = System.Drawing.Color.Black;
            this.numFmFilOffset.DecimalPlaces = 1;
            this.numFmFilOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numFmFilOffset.ForeColor = System.Drawing.Color.Silver;
            this.numFmFilOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numFmFilOffset.Location = new System.Drawing.Point(52, 70);
            this.numFmFilOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numFmFilOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numFmFilOffset.Name = "numFmFilOffset";
            this.numFmFilOffset.Size = new System.Drawing.Size(50, 20);
            this.numFmFilOffset.TabIndex = 11;
            this.numFmFilOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numFmFilOffset, "FM Fil. offset in dB");
            this.numFmFilOffset.ValueChanged += new System.EventHandler(this.numFmFilOffset_ValueChanged);
            // 
            // btnReadHW_Ver
            // 
            this.btnReadHW_Ver.BackColor = System.Drawing.Color.Black;
            this.btnReadHW_Ver.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnReadHW_Ver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadHW_Ver.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadHW_Ver.ForeColor = System.Drawing.Color.Silver;
            this.btnReadHW_Ver.Location = new System.Drawing.Point(130, 165);
            this.btnReadHW_Ver.Name = "btnReadHW_Ver";
            this.btnReadHW_Ver.Size = new System.Drawing.Size(36, 22);
            this.btnReadHW_Ver.TabIndex = 12;
            this.btnReadHW_Ver.Text = "Rd";
            this.toolTip1.SetToolTip(this.btnReadHW_Ver, "Read the hardware version from the device");
            this.btnReadHW_Ver.UseVisualStyleBackColor = false;
            this.btnReadHW_Ver.Click += new System.EventHandler(this.btnReadHW_Ver_Click);
            // 
            // btnStoreHW_Ver
            // 
            this.btnStoreHW_Ver.BackColor = System.Drawing.Color.Black;
            this.btnStoreHW_Ver.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnStoreHW_Ver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStoreHW_Ver.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStoreHW_Ver.ForeColor = System.Drawing.Color.Silver;
            this.btnStoreHW_Ver.Location = new System.Drawing.Point(168, 165);
            this.btnStoreHW_Ver.Name = "btnStoreHW_Ver";
            this.btnStoreHW_Ver.Size = new System.Drawing.Size(36, 22);
            this.btnStoreHW_Ver.TabIndex = 13;
            this.btnStoreHW_Ver.Text = "Wr";
            this.toolTip1.SetToolTip(this.btnStoreHW_Ver, "Write the hardware version to the device");
            this.btnStoreHW_Ver.UseVisualStyleBackColor = false;
            this.btnStoreHW_Ver.Click += new System.EventHandler(this.btnStoreHW_Ver_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Silver;
            this.label15.Location = new System.Drawing.Point(2, 169);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(25, 14);
            this.label15.TabIndex = 14;
            this.label15.Text = "HW";
            // 
            // txtHWver
            // 
            this.txtHWver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtHWver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHWver.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHWver.ForeColor = System.Drawing.Color.Silver;
            this.txtHWver.Location = new System.Drawing.Point(30, 166);
            this.txtHWver.Name = "txtHWver";
            this.txtHWver.Size = new System.Drawing.Size(96, 20);
            this.txtHWver.TabIndex = 15;
            // 
            // btnWrSn
            // 
            this.btnWrSn.BackColor = System.Drawing.Color.Black;
            this.btnWrSn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnWrSn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWrSn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWrSn.ForeColor = System.Drawing.Color.Silver;
            this.btnWrSn.Location = new System.Drawing.Point(168, 139);
            this.btnWrSn.Name = "btnWrSn";
            this.btnWrSn.Size = new System.Drawing.Size(36, 22);
            this.btnWrSn.TabIndex = 16;
            this.btnWrSn.Text = "Wr";
            this.toolTip1.SetToolTip(this.btnWrSn, "Write the serial number to the device");
            this.btnWrSn.UseVisualStyleBackColor = false;
            this.btnWrSn.Click += new System.EventHandler(this.btnWrSn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(2, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 14);
            this.label1.TabIndex = 17;
            this.label1.Text = "SN";
            // 
            // btnRdSn
            // 
            this.btnRdSn.BackColor = System.Drawing.Color.Black;
            this.btnRdSn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnRdSn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRdSn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRdSn.ForeColor = System.Drawing.Color.Silver;
            this.btnRdSn.Location = new System.Drawing.Point(130, 139);
            this.btnRdSn.Name = "btnRdSn";
            this.btnRdSn.Size = new System.Drawing.Size(36, 22);
            this.btnRdSn.TabIndex = 18;
            this.btnRdSn.Text = "Rd";
            this.toolTip1.SetToolTip(this.btnRdSn, "Read the serial number from the device");
            this.btnRdSn.UseVisualStyleBackColor = false;
            this.btnRdSn.Click += new System.EventHandler(this.btnRdSn_Click);
            // 
            // txtSN
            // 
            this.txtSN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtSN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSN.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSN.ForeColor = System.Drawing.Color.Silver;
            this.txtSN.Location = new System.Drawing.Point(30, 140);
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(96, 20);
            this.txtSN.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(2, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 14);
            this.label6.TabIndex = 20;
            this.label6.Text = "Switch";
            // 
            // numSwOffset
            // 
            this.numSwOffset.BackColor = System.Drawing.Color.Black;
            this.numSwOffset.DecimalPlaces = 1;
            this.numSwOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numSwOffset.ForeColor = System.Drawing.Color.Silver;
            this.numSwOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numSwOffset.Location = new System.Drawing.Point(52, 48);
            this.numSwOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numSwOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numSwOffset.Name = "numSwOffset";
            this.numSwOffset.Size = new System.Drawing.Size(50, 20);
            this.numSwOffset.TabIndex = 21;
            this.numSwOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numSwOffset, "Switch offset in dB");
            this.numSwOffset.ValueChanged += new System.EventHandler(this.numSwOffset_ValueChanged);
            // 
            // lblAttOffset
            // 
            this.lblAttOffset.AutoSize = true;
            this.lblAttOffset.BackColor = System.Drawing.Color.Transparent;
            this.lblAttOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAttOffset.ForeColor = System.Drawing.Color.Silver;
            this.lblAttOffset.Location = new System.Drawing.Point(2, 6);
            this.lblAttOffset.Name = "lblAttOffset";
            this.lblAttOffset.Size = new System.Drawing.Size(48, 14);
            this.lblAttOffset.TabIndex = 22;
            this.lblAttOffset.Text = "Att";
            // 
            // numAttOffset
            // 
            this.numAttOffset.BackColor = System.Drawing.Color.Black;
            this.numAttOffset.DecimalPlaces = 1;
            this.numAttOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAttOffset.ForeColor = System.Drawing.Color.Silver;
            this.numAttOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAttOffset.Location = new System.Drawing.Point(52, 4);
            this.numAttOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numAttOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numAttOffset.Name = "numAttOffset";
            this.numAttOffset.Size = new System.Drawing.Size(50, 20);
            this.numAttOffset.TabIndex = 23;
            this.numAttOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numAttOffset, "Att offset in dB");
            this.numAttOffset.ValueChanged += new System.EventHandler(this.numAttOffset_ValueChanged);
            // 
            // lblPreamp
            // 
            this.lblPreamp.AutoSize = true;
            this.lblPreamp.BackColor = System.Drawing.Color.Transparent;
            this.lblPreamp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreamp.ForeColor = System.Drawing.Color.Silver;
            this.lblPreamp.Location = new System.Drawing.Point(2, 28);
            this.lblPreamp.Name = "lblPreamp";
            this.lblPreamp.Size = new System.Drawing.Size(48, 14);
            this.lblPreamp.TabIndex = 24;
            this.lblPreamp.Text = "Preamp";
            // 
            // numPreOffset
            // 
            this.numPreOffset.BackColor = System.Drawing.Color.Black;
            this.numPreOffset.DecimalPlaces = 1;
            this.numPreOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPreOffset.ForeColor = System.Drawing.Color.Silver;
            this.numPreOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numPreOffset.Location = new System.Drawing.Point(52, 26);
            this.numPreOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numPreOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numPreOffset.Name = "numPreOffset";
            this.numPreOffset.Size = new System.Drawing.Size(50, 20);
            this.numPreOffset.TabIndex = 25;
            this.numPreOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numPreOffset, "Preamp offset in dB");
            this.numPreOffset.ValueChanged += new System.EventHandler(this.numPreOffset_ValueChanged);
            // 
            // numLP30Offset
            // 
            this.numLP30Offset.BackColor = System.Drawing.Color.Black;
            this.numLP30Offset.DecimalPlaces = 1;
            this.numLP30Offset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numLP30Offset.ForeColor = System.Drawing.Color.Silver;
            this.numLP30Offset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numLP30Offset.Location = new System.Drawing.Point(156, 26);
            this.numLP30Offset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numLP30Offset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numLP30Offset.Name = "numLP30Offset";
            this.numLP30Offset.Size = new System.Drawing.Size(50, 20);
            this.numLP30Offset.TabIndex = 26;
            this.numLP30Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numLP30Offset, "LP30 offset in dB");
            this.numLP30Offset.ValueChanged += new System.EventHandler(this.numLP30Offset_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(106, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 14);
            this.label5.TabIndex = 27;
            this.label5.Text = "Global";
            // 
            // numGlobalOffset
            // 
            this.numGlobalOffset.BackColor = System.Drawing.Color.Black;
            this.numGlobalOffset.DecimalPlaces = 1;
            this.numGlobalOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numGlobalOffset.ForeColor = System.Drawing.Color.Silver;
            this.numGlobalOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numGlobalOffset.Location = new System.Drawing.Point(156, 48);
            this.numGlobalOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numGlobalOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numGlobalOffset.Name = "numGlobalOffset";
            this.numGlobalOffset.Size = new System.Drawing.Size(50, 20);
            this.numGlobalOffset.TabIndex = 28;
            this.numGlobalOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numGlobalOffset, "Global offset in dB");
            this.numGlobalOffset.ValueChanged += new System.EventHandler(this.numGlobalOffset_ValueChanged);
            // 
            // lblAtt2Offset
            // 
            this.lblAtt2Offset.AutoSize = true;
            this.lblAtt2Offset.BackColor = System.Drawing.Color.Transparent;
            this.lblAtt2Offset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAtt2Offset.ForeColor = System.Drawing.Color.Silver;
            this.lblAtt2Offset.Location = new System.Drawing.Point(106, 6);
            this.lblAtt2Offset.Name = "lblAtt2Offset";
            this.lblAtt2Offset.Size = new System.Drawing.Size(48, 14);
            this.lblAtt2Offset.TabIndex = 29;
            this.lblAtt2Offset.Text = "Att 2";
            // 
            // numAttOffset2
            // 
            this.numAttOffset2.BackColor = System.Drawing.Color.Black;
            this.numAttOffset2.DecimalPlaces = 1;
            this.numAttOffset2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAttOffset2.ForeColor = System.Drawing.Color.Silver;
            this.numAttOffset2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAttOffset2.Location = new System.Drawing.Point(156, 4);
            this.numAttOffset2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numAttOffset2.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numAttOffset2.Name = "numAttOffset2";
            this.numAttOffset2.Size = new System.Drawing.Size(50, 20);
            this.numAttOffset2.TabIndex = 30;
            this.numAttOffset2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numAttOffset2, "Att 2 offset in dB");
            this.numAttOffset2.ValueChanged += new System.EventHandler(this.numAttOffset2_ValueChanged);
            // 
            // lblFmFilOffset
            // 
            this.lblFmFilOffset.AutoSize = true;
            this.lblFmFilOffset.BackColor = System.Drawing.Color.Transparent;
            this.lblFmFilOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFmFilOffset.ForeColor = System.Drawing.Color.Silver;
            this.lblFmFilOffset.Location = new System.Drawing.Point(2, 72);
            this.lblFmFilOffset.Name = "lblFmFilOffset";
            this.lblFmFilOffset.Size = new System.Drawing.Size(50, 14);
            this.lblFmFilOffset.TabIndex = 31;
            this.lblFmFilOffset.Text = "FM Fil.";
            // 
            // lblLP30Offset
            // 
            this.lblLP30Offset.AutoSize = true;
            this.lblLP30Offset.BackColor = System.Drawing.Color.Transparent;
            this.lblLP30Offset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLP30Offset.ForeColor = System.Drawing.Color.Silver;
            this.lblLP30Offset.Location = new System.Drawing.Point(106, 28);
            this.lblLP30Offset.Name = "lblLP30Offset";
            this.lblLP30Offset.Size = new System.Drawing.Size(48, 14);
            this.lblLP30Offset.TabIndex = 32;
            this.lblLP30Offset.Text = "LP30";
            // 
            // pictSql4
            // 
            this.pictSql4.BackColor = System.Drawing.Color.DarkRed;
            this.pictSql4.Location = new System.Drawing.Point(4, 220);
            this.pictSql4.Name = "pictSql4";
            this.pictSql4.Size = new System.Drawing.Size(16, 4);
            this.pictSql4.TabIndex = 1228;
            this.pictSql4.TabStop = false;
            this.pictSql4.Visible = false;
            // 
            // pictSql3
            // 
            this.pictSql3.BackColor = System.Drawing.Color.DarkRed;
            this.pictSql3.Location = new System.Drawing.Point(4, 150);
            this.pictSql3.Name = "pictSql3";
            this.pictSql3.Size = new System.Drawing.Size(16, 4);
            this.pictSql3.TabIndex = 1227;
            this.pictSql3.TabStop = false;
            this.pictSql3.Visible = false;
            // 
            // pictSql2
            // 
            this.pictSql2.BackColor = System.Drawing.Color.DarkRed;
            this.pictSql2.Location = new System.Drawing.Point(4, 106);
            this.pictSql2.Name = "pictSql2";
            this.pictSql2.Size = new System.Drawing.Size(16, 4);
            this.pictSql2.TabIndex = 1226;
            this.pictSql2.TabStop = false;
            this.pictSql2.Visible = false;
            // 
            // pictSql1
            // 
            this.pictSql1.BackColor = System.Drawing.Color.DarkRed;
            this.pictSql1.Location = new System.Drawing.Point(4, 49);
            this.pictSql1.Name = "pictSql1";
            this.pictSql1.Size = new System.Drawing.Size(16, 4);
            this.pictSql1.TabIndex = 1225;
            this.pictSql1.TabStop = false;
            this.pictSql1.Visible = false;
            // 
            // lblRX4
            // 
            this.lblRX4.AutoSize = true;
            this.lblRX4.BackColor = System.Drawing.Color.Transparent;
            this.lblRX4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRX4.ForeColor = System.Drawing.Color.Silver;
            this.lblRX4.Location = new System.Drawing.Point(2, 186);
            this.lblRX4.Name = "lblRX4";
            this.lblRX4.Size = new System.Drawing.Size(27, 14);
            this.lblRX4.TabIndex = 1222;
            this.lblRX4.Text = "RX4";
            // 
            // lblRX3
            // 
            this.lblRX3.AutoSize = true;
            this.lblRX3.BackColor = System.Drawing.Color.Transparent;
            this.lblRX3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRX3.ForeColor = System.Drawing.Color.Silver;
            this.lblRX3.Location = new System.Drawing.Point(2, 134);
            this.lblRX3.Name = "lblRX3";
            this.lblRX3.Size = new System.Drawing.Size(27, 14);
            this.lblRX3.TabIndex = 1221;
            this.lblRX3.Text = "RX3";
            // 
            // lblRX1
            // 
            this.lblRX1.AutoSize = true;
            this.lblRX1.BackColor = System.Drawing.Color.Transparent;
            this.lblRX1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRX1.ForeColor = System.Drawing.Color.Silver;
            this.lblRX1.Location = new System.Drawing.Point(2, 14);
            this.lblRX1.Name = "lblRX1";
            this.lblRX1.Size = new System.Drawing.Size(27, 14);
            this.lblRX1.TabIndex = 1224;
            this.lblRX1.Text = "RX1";
            // 
            // lblRX2
            // 
            this.lblRX2.AutoSize = true;
            this.lblRX2.BackColor = System.Drawing.Color.Transparent;
            this.lblRX2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRX2.ForeColor = System.Drawing.Color.Silver;
            this.lblRX2.Location = new System.Drawing.Point(2, 71);
            this.lblRX2.Name = "lblRX2";
            this.lblRX2.Size = new System.Drawing.Size(27, 14);
            this.lblRX2.TabIndex = 1223;
            this.lblRX2.Text = "RX2";
            // 
            // btnMaximize
            // 
            this.btnMaximize.BackColor = System.Drawing.Color.Transparent;
            this.btnMaximize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMaximize.BackgroundImage")));
            this.btnMaximize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMaximize.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMaximize.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnMaximize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnMaximize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnMaximize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaximize.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMaximize.ForeColor = System.Drawing.Color.Silver;
            this.btnMaximize.Location = new System.Drawing.Point(176, 7);
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new System.Drawing.Size(25, 25);
            this.btnMaximize.TabIndex = 1201;
            this.toolTip1.SetToolTip(this.btnMaximize, "Maximize");
            this.btnMaximize.UseVisualStyleBackColor = false;
            this.btnMaximize.Click += new System.EventHandler(this.btnMaximize_Click);
            // 
            // btnClose
            // 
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
            this.btnClose.Location = new System.Drawing.Point(206, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 1152;
            this.toolTip1.SetToolTip(this.btnClose, "Close");
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMin
            // 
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
            this.btnMin.Location = new System.Drawing.Point(146, 7);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(25, 25);
            this.btnMin.TabIndex = 1154;
            this.toolTip1.SetToolTip(this.btnMin, "Minimize");
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(31, 413);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 16);
            this.label22.TabIndex = 1172;
            this.label22.Text = "NR P1";
            // 
            // numANLmsPar2
            // 
            this.numANLmsPar2.BackColor = System.Drawing.Color.Black;
            this.numANLmsPar2.DecimalPlaces = 4;
            this.numANLmsPar2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numANLmsPar2.ForeColor = System.Drawing.Color.Silver;
            this.numANLmsPar2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numANLmsPar2.Location = new System.Drawing.Point(149, 433);
            this.numANLmsPar2.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numANLmsPar2.Name = "numANLmsPar2";
            this.numANLmsPar2.Size = new System.Drawing.Size(68, 20);
            this.numANLmsPar2.TabIndex = 1174;
            this.numANLmsPar2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numANLmsPar2.ThousandsSeparator = true;
            this.numANLmsPar2.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numANLmsPar2.ValueChanged += new System.EventHandler(this.numANLmsPar2_ValueChanged);
            // 
            // numANLmsPar1
            // 
            this.numANLmsPar1.BackColor = System.Drawing.Color.Black;
            this.numANLmsPar1.DecimalPlaces = 5;
            this.numANLmsPar1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numANLmsPar1.ForeColor = System.Drawing.Color.Silver;
            this.numANLmsPar1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.numANLmsPar1.Location = new System.Drawing.Point(81, 434);
            this.numANLmsPar1.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numANLmsPar1.Name = "numANLmsPar1";
            this.numANLmsPar1.Size = new System.Drawing.Size(68, 20);
            this.numANLmsPar1.TabIndex = 1175;
            this.numANLmsPar1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numANLmsPar1.ThousandsSeparator = true;
            this.numANLmsPar1.Value = new decimal(new int[] {
            9999,
            0,
            0,
            262144});
            this.numANLmsPar1.ValueChanged += new System.EventHandler(this.numANLmsPar1_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(32, 434);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 16);
            this.label18.TabIndex = 1176;
            this.label18.Text = "AN P1";
            // 
            // numNRLmsPar1
            // 
            this.numNRLmsPar1.BackColor = System.Drawing.Color.Black;
            this.numNRLmsPar1.DecimalPlaces = 5;
            this.numNRLmsPar1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numNRLmsPar1.ForeColor = System.Drawing.Color.Silver;
            this.numNRLmsPar1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.numNRLmsPar1.Location = new System.Drawing.Point(81, 411);
            this.numNRLmsPar1.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNRLmsPar1.Name = "numNRLmsPar1";
            this.numNRLmsPar1.Size = new System.Drawing.Size(68, 20);
            this.numNRLmsPar1.TabIndex = 1171;
            this.numNRLmsPar1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNRLmsPar1.ThousandsSeparator = true;
            this.numNRLmsPar1.Value = new decimal(new int[] {
            9999,
            0,
            0,
            262144});
            this.numNRLmsPar1.ValueChanged += new System.EventHandler(this.numNRLmsPar1_ValueChanged);
            // 
            // numNRLmsPar2
            // 
            this.numNRLmsPar2.BackColor = System.Drawing.Color.Black;
            this.numNRLmsPar2.DecimalPlaces = 4;
            this.numNRLmsPar2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numNRLmsPar2.ForeColor = System.Drawing.Color.Silver;
            this.numNRLmsPar2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numNRLmsPar2.Location = new System.Drawing.Point(148, 411);
            this.numNRLmsPar2.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNRLmsPar2.Name = "numNRLmsPar2";
            this.numNRLmsPar2.Size = new System.Drawing.Size(68, 20);
            this.numNRLmsPar2.TabIndex = 1170;
            this.numNRLmsPar2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNRLmsPar2.ThousandsSeparator = true;
            this.numNRLmsPar2.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numNRLmsPar2.ValueChanged += new System.EventHandler(this.numNRLmsPar2_ValueChanged);
        }

        /// <summary>
        /// The status bar under the plot, toolTip2, the six spare grid columns, the window's own
        /// properties and events, its top-level controls, and the end of every BeginInit and
        /// SuspendLayout made in InitializeComponent.
        /// </summary>
        private void InitializeComponentPart9()
        {
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelBottom.BackgroundImage = global::MiraLin.Properties.Resources.sfondoPanelStatus;
            this.panelBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelBottom.Controls.Add(this.lblMSG);
            this.panelBottom.Controls.Add(this.lblConn);
            this.panelBottom.Controls.Add(this.lblFlo);
            this.panelBottom.Controls.Add(this.lblFileTime);
            this.panelBottom.Controls.Add(this.lblMode);
            this.panelBottom.Controls.Add(this.lblBW);
            this.panelBottom.Controls.Add(this.lblPlayUTC);
            this.panelBottom.Controls.Add(this.lblLo);
            this.panelBottom.Controls.Add(this.lblPanadapter);
            this.panelBottom.Controls.Add(this.lblNR);
            this.panelBottom.Controls.Add(this.lblSwap);
            this.panelBottom.Controls.Add(this.lblAN);
            this.panelBottom.Controls.Add(this.colorSlider1);
            this.panelBottom.Location = new System.Drawing.Point(222, 720);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(562, 80);
            this.panelBottom.TabIndex = 1179;
            // 
            // lblMSG
            // 
            this.lblMSG.BackColor = System.Drawing.Color.Transparent;
            this.lblMSG.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMSG.ForeColor = System.Drawing.Color.Silver;
            this.lblMSG.Location = new System.Drawing.Point(150, 4);
            this.lblMSG.Name = "lblMSG";
            this.lblMSG.Size = new System.Drawing.Size(408, 14);
            this.lblMSG.TabIndex = 1097;
            this.lblMSG.Text = "";
            this.lblMSG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConn
            // 
            this.lblConn.AutoSize = true;
            this.lblConn.BackColor = System.Drawing.Color.Transparent;
            this.lblConn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConn.ForeColor = System.Drawing.Color.Silver;
            this.lblConn.Location = new System.Drawing.Point(3, 4);
            this.lblConn.Name = "lblConn";
            this.lblConn.Size = new System.Drawing.Size(79, 14);
            this.lblConn.TabIndex = 1096;
            this.lblConn.Text = "Not connected";
            this.lblConn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFlo
            // 
            this.lblFlo.BackColor = System.Drawing.Color.Transparent;
            this.lblFlo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlo.ForeColor = System.Drawing.Color.Silver;
            this.lblFlo.Location = new System.Drawing.Point(26, 60);
            this.lblFlo.Name = "lblFlo";
            this.lblFlo.Size = new System.Drawing.Size(100, 14);
            this.lblFlo.TabIndex = 1098;
            this.lblFlo.Text = "0";
            this.lblFlo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileTime
            // 
            this.lblFileTime.AutoSize = true;
            this.lblFileTime.BackColor = System.Drawing.Color.Transparent;
            this.lblFileTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileTime.ForeColor = System.Drawing.Color.Silver;
            this.lblFileTime.Location = new System.Drawing.Point(392, 25);
            this.lblFileTime.Name = "lblFileTime";
            this.lblFileTime.Size = new System.Drawing.Size(115, 14);
            this.lblFileTime.TabIndex = 1099;
            this.lblFileTime.Text = "00:00:00 / 00:00:00";
            // 
            // lblMode
            // 
            this.lblMode.BackColor = System.Drawing.Color.Transparent;
            this.lblMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.Silver;
            this.lblMode.Location = new System.Drawing.Point(132, 60);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(60, 14);
            this.lblMode.TabIndex = 1100;
            this.lblMode.Text = "USB";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBW
            // 
            this.lblBW.BackColor = System.Drawing.Color.Transparent;
            this.lblBW.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBW.ForeColor = System.Drawing.Color.Silver;
            this.lblBW.Location = new System.Drawing.Point(196, 60);
            this.lblBW.Name = "lblBW";
            this.lblBW.Size = new System.Drawing.Size(80, 14);
            this.lblBW.TabIndex = 1101;
            this.lblBW.Text = "BW 2,400";
            this.lblBW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlayUTC
            // 
            this.lblPlayUTC.AutoSize = true;
            this.lblPlayUTC.BackColor = System.Drawing.Color.Transparent;
            this.lblPlayUTC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlayUTC.ForeColor = System.Drawing.Color.Silver;
            this.lblPlayUTC.Location = new System.Drawing.Point(392, 40);
            this.lblPlayUTC.Name = "lblPlayUTC";
            this.lblPlayUTC.Size = new System.Drawing.Size(0, 14);
            this.lblPlayUTC.TabIndex = 1102;
            this.lblPlayUTC.Text = "";
            // 
            // lblLo
            // 
            this.lblLo.AutoSize = true;
            this.lblLo.BackColor = System.Drawing.Color.Transparent;
            this.lblLo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLo.ForeColor = System.Drawing.Color.Silver;
            this.lblLo.Location = new System.Drawing.Point(3, 60);
            this.lblLo.Name = "lblLo";
            this.lblLo.Size = new System.Drawing.Size(21, 14);
            this.lblLo.TabIndex = 1103;
            this.lblLo.Text = "LO";
            // 
            // lblPanadapter
            // 
            this.lblPanadapter.AutoSize = true;
            this.lblPanadapter.BackColor = System.Drawing.Color.Transparent;
            this.lblPanadapter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPanadapter.ForeColor = System.Drawing.Color.Silver;
            this.lblPanadapter.Location = new System.Drawing.Point(338, 60);
            this.lblPanadapter.Name = "lblPanadapter";
            this.lblPanadapter.Size = new System.Drawing.Size(30, 14);
            this.lblPanadapter.TabIndex = 1104;
            this.lblPanadapter.Text = "PAN";
            this.lblPanadapter.Visible = false;
            // 
            // lblNR
            // 
            this.lblNR.AutoSize = true;
            this.lblNR.BackColor = System.Drawing.Color.Transparent;
            this.lblNR.Enabled = false;
            this.lblNR.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNR.ForeColor = System.Drawing.Color.Lime;
            this.lblNR.Location = new System.Drawing.Point(282, 60);
            this.lblNR.Name = "lblNR";
            this.lblNR.Size = new System.Drawing.Size(22, 14);
            this.lblNR.TabIndex = 1105;
            this.lblNR.Text = "NR";
            // 
            // lblSwap
            // 
            this.lblSwap.AutoSize = true;
            this.lblSwap.BackColor = System.Drawing.Color.Transparent;
            this.lblSwap.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwap.ForeColor = System.Drawing.Color.Silver;
            this.lblSwap.Location = new System.Drawing.Point(376, 60);
            this.lblSwap.Name = "lblSwap";
            this.lblSwap.Size = new System.Drawing.Size(38, 14);
            this.lblSwap.TabIndex = 1106;
            this.lblSwap.Text = "SWAP";
            this.lblSwap.Visible = false;
            // 
            // lblAN
            // 
            this.lblAN.AutoSize = true;
            this.lblAN.BackColor = System.Drawing.Color.Transparent;
            this.lblAN.Enabled = false;
            this.lblAN.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAN.ForeColor = System.Drawing.Color.Lime;
            this.lblAN.Location = new System.Drawing.Point(310, 60);
            this.lblAN.Name = "lblAN";
            this.lblAN.Size = new System.Drawing.Size(22, 14);
            this.lblAN.TabIndex = 1107;
            this.lblAN.Text = "AN";
            // 
            // toolTip2
            // 
            this.toolTip2.AutoPopDelay = 30000;
            this.toolTip2.InitialDelay = 500;
            this.toolTip2.ReshowDelay = 100;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 10;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Freq";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 60;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 60;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "UTC";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 53;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Timeout";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 62;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Mode";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 60;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 800);
            this.Controls.Add(this.panMute);
            this.Controls.Add(this.panTuneOverRange);
            this.Controls.Add(this.panelMem);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelUTC);
            this.Controls.Add(this.panelSetup);
            this.Controls.Add(this.paneltop);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.pictBorderRight);
            this.Controls.Add(this.pictCornerUpRight);
            this.Controls.Add(this.pictSeparatoreAlto);
            this.Controls.Add(this.pictBorderTop);
            this.Controls.Add(this.pictBorderLeft);
            this.Controls.Add(this.pictCornerUpLeft);
            this.Controls.Add(this.pictSeparatore1);
            this.Controls.Add(this.pictVertFino);
            this.Controls.Add(this.pictR);
            this.Controls.Add(this.pictureVertGrosso);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "Form1";
            this.Text = "Receiver";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.menuPlot.ResumeLayout(false);
            this.menuEditRecFile.ResumeLayout(false);
            this.menuFreqsList.ResumeLayout(false);
            this.panMute.ResumeLayout(false);
            this.panMute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMutePanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFilterBW)).EndInit();
            this.panRx1Vol.ResumeLayout(false);
            this.panRx1Vol.PerformLayout();
            this.panRx4Vol.ResumeLayout(false);
            this.panRx4Vol.PerformLayout();
            this.panRx3Vol.ResumeLayout(false);
            this.panRx3Vol.PerformLayout();
            this.panRx2Vol.ResumeLayout(false);
            this.panRx2Vol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCwBfoFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCwHsDeltaFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcFastAttack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcMedAttack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcFastDecay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcMedDecay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcSlowAttack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcSlowDecay)).EndInit();
            this.panelSetOffset.ResumeLayout(false);
            this.panelSetOffset.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panSet2dbg.ResumeLayout(false);
            this.panSet2dbg.PerformLayout();
            this.panelRFGain.ResumeLayout(false);
            this.panelRFGain.PerformLayout();
            this.panRx3.ResumeLayout(false);
            this.panRx4.ResumeLayout(false);
            this.panRx2.ResumeLayout(false);
            this.panRx1.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.panelPerformance.ResumeLayout(false);
            this.panelPerformance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelMem.ResumeLayout(false);
            this.tablePreset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStatList)).EndInit();
            this.paneltop.ResumeLayout(false);
            this.paneltop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictLogoEvrivex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictOverRange)).EndInit();
            this.panTuneOverRange.ResumeLayout(false);
            this.panTuneOverRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBorderRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCornerUpRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSeparatoreAlto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBorderTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBorderLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCornerUpLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSeparatore1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictVertFino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictR)).EndInit();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVertGrosso)).EndInit();
            this.panelUTC.ResumeLayout(false);
            this.panelUTC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInputGain)).EndInit();
            this.panelSetup.ResumeLayout(false);
            this.panelSetup.PerformLayout();
            this.panSetup1.ResumeLayout(false);
            this.panSetup1.PerformLayout();
            this.panSAM.ResumeLayout(false);
            this.panSAM.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panECSS.ResumeLayout(false);
            this.panECSS.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictAgcSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictVRX4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictVRX3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictVRX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictVRX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNotch2Freq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNotch1Freq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNotch1Bw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNotch2Bw)).EndInit();
            this.panSet2.ResumeLayout(false);
            this.panSet2.PerformLayout();
            this.panVol.ResumeLayout(false);
            this.panVol.PerformLayout();
            this.panService.ResumeLayout(false);
            this.panService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDcmOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPre2VhfOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAtt2VhfOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAttVhfOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFmFilOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSwOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAttOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLP30Offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGlobalOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAttOffset2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numANLmsPar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numANLmsPar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNRLmsPar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNRLmsPar2)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
