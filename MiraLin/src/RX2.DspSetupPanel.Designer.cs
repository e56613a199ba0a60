namespace MiraLin
{
    public partial class RX2 : System.Windows.Forms.Form, IRemoteCmd
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RX2));
            //// barRx1Vol2
            this.barRx1Vol2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Vol2.Enabled = false;
            this.barRx1Vol2.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx1Vol2.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx1Vol2.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx1Vol2.LargeChange = 5U;
            this.barRx1Vol2.Location = new System.Drawing.Point(47, 19);
            this.barRx1Vol2.Maximum = 150;
            this.barRx1Vol2.MouseWheelBarPartitions = 50;
            this.barRx1Vol2.Name = "barRx1Vol2";
            this.barRx1Vol2.Size = new System.Drawing.Size(55, ID_MODE_WB_FM_PLUS);
            this.barRx1Vol2.SmallChange = 2U;
            this.barRx1Vol2.TabIndex = 1199;
            this.barRx1Vol2.Text = "colorSlider2";
            this.barRx1Vol2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Vol2.ThumbSize = 8;
            this.barRx1Vol2.Value = 100;
            this.barRx1Vol2.ValueChanged += barRx1Vol2_ValueChanged;
            this.barRx1Vol2.MouseEnter += barRx1Vol2_MouseEnter;
            this.barRx1Vol2.MouseLeave += barRx1Vol2_MouseLeave;
            //// barRx1Sql
            this.barRx1Sql.BackColor = System.Drawing.Color.Transparent;
            this.barRx1Sql.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx1Sql.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx1Sql.BarPenColor = System.Drawing.Color.Black;
            this.barRx1Sql.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Sql.Enabled = false;
            this.barRx1Sql.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx1Sql.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx1Sql.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx1Sql.LargeChange = 5U;
            this.barRx1Sql.Location = new System.Drawing.Point(47, 37);
            this.barRx1Sql.Maximum = 80;
            this.barRx1Sql.MouseWheelBarPartitions = 80;
            this.barRx1Sql.Name = "barRx1Sql";
            this.barRx1Sql.Size = new System.Drawing.Size(55, ID_MODE_WB_FM_PLUS);
            this.barRx1Sql.SmallChange = 2U;
            this.barRx1Sql.TabIndex = 1205;
            this.barRx1Sql.Text = "colorSlider2";
            this.barRx1Sql.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Sql.ThumbSize = 8;
            this.barRx1Sql.Value = 0;
            this.barRx1Sql.ValueChanged += barRx1Sql_ValueChanged;
            this.barRx1Sql.MouseEnter += barRx1Sql_MouseEnter;
            this.barRx1Sql.MouseLeave += barRx1Sql_MouseLeave;
            //// lblRx1Sql
            this.lblRx1Sql.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Sql.Enabled = false;
            this.lblRx1Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRx1Sql.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Sql.Location = new System.Drawing.Point(106, 36);
            this.lblRx1Sql.Name = "lblRx1Sql";
            this.lblRx1Sql.Size = new System.Drawing.Size(58, ID_MODE_ECSS);
            this.lblRx1Sql.TabIndex = 1206;
            this.lblRx1Sql.Text = "-140dBm";
            this.lblRx1Sql.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //// lblRx1Vol2
            this.lblRx1Vol2.AutoSize = true;
            this.lblRx1Vol2.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Vol2.Enabled = false;
            this.lblRx1Vol2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRx1Vol2.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Vol2.Location = new System.Drawing.Point(4, 19);
            this.lblRx1Vol2.Name = "lblRx1Vol2";
            this.lblRx1Vol2.Size = new System.Drawing.Size(33, ID_MODE_ECSS);
            this.lblRx1Vol2.TabIndex = 1202;
            this.lblRx1Vol2.Text = "Vol 2";
            //// lblRx1Vol1Val
            this.lblRx1Vol1Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Vol1Val.Enabled = false;
            this.lblRx1Vol1Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRx1Vol1Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Vol1Val.Location = new System.Drawing.Point(107, 2);
            this.lblRx1Vol1Val.Name = "lblRx1Vol1Val";
            this.lblRx1Vol1Val.Size = new System.Drawing.Size(35, ID_MODE_ECSS);
            this.lblRx1Vol1Val.TabIndex = 1204;
            this.lblRx1Vol1Val.Text = "100%";
            this.lblRx1Vol1Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //// lblRx1Vol2Val
            this.lblRx1Vol2Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Vol2Val.Enabled = false;
            this.lblRx1Vol2Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRx1Vol2Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Vol2Val.Location = new System.Drawing.Point(107, 19);
            this.lblRx1Vol2Val.Name = "lblRx1Vol2Val";
            this.lblRx1Vol2Val.Size = new System.Drawing.Size(35, ID_MODE_ECSS);
            this.lblRx1Vol2Val.TabIndex = 1203;
            this.lblRx1Vol2Val.Text = "100%";
            this.lblRx1Vol2Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //// panSet2
            this.panSet2.Controls.Add(this.chkDenoise);
            this.panSet2.Controls.Add(this.colorSliderLMS);
            this.panSet2.Controls.Add(this.colorSlider_AN);
            this.panSet2.Controls.Add(this.chkAutoNotch);
            this.panSet2.Location = new System.Drawing.Point(24, 249);
            this.panSet2.Name = "panSet2";
            this.panSet2.Size = new System.Drawing.Size(207, 37);
            this.panSet2.TabIndex = 1202;
            //// chkDenoise
            this.chkDenoise.AutoSize = true;
            this.chkDenoise.BackColor = System.Drawing.Color.Transparent;
            this.chkDenoise.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkDenoise.ForeColor = System.Drawing.Color.Silver;
            this.chkDenoise.Location = new System.Drawing.Point(3, 2);
            this.chkDenoise.Name = "chkDenoise";
            this.chkDenoise.Size = new System.Drawing.Size(115, 18);
            this.chkDenoise.TabIndex = 1106;
            this.chkDenoise.Text = "Noise Reduction";
            this.chkDenoise.UseVisualStyleBackColor = false;
            this.chkDenoise.CheckedChanged += new System.EventHandler(this.chkDenoise_CheckedChanged);
            //// colorSliderLMS
            this.colorSliderLMS.BackColor = System.Drawing.Color.Transparent;
            this.colorSliderLMS.BarInnerColor = System.Drawing.Color.DarkGray;
            this.colorSliderLMS.BarOuterColor = System.Drawing.Color.Silver;
            this.colorSliderLMS.BarPenColor = System.Drawing.Color.Black;
            this.colorSliderLMS.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderLMS.Enabled = false;
            this.colorSliderLMS.LabelAColor = System.Drawing.Color.Yellow;
            this.colorSliderLMS.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.colorSliderLMS.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.colorSliderLMS.LargeChange = 5U;
            this.colorSliderLMS.Location = new System.Drawing.Point(124, 3);
            this.colorSliderLMS.Maximum = 300;
            this.colorSliderLMS.Minimum = 200;
            this.colorSliderLMS.MouseWheelBarPartitions = 100;
            this.colorSliderLMS.Name = "colorSliderLMS";
            this.colorSliderLMS.Size = new System.Drawing.Size(80, ID_MODE_WB_FM_PLUS);
            this.colorSliderLMS.SmallChange = 2U;
            this.colorSliderLMS.TabIndex = 1181;
            this.colorSliderLMS.Text = "colorSlider2";
            this.colorSliderLMS.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderLMS.ThumbSize = 8;
            this.colorSliderLMS.Value = 300;
            this.colorSliderLMS.ValueChanged += colorSliderLMS_ValueChanged;
            this.colorSliderLMS.MouseEnter += colorSliderLMS_MouseEnter;
            this.colorSliderLMS.MouseLeave += colorSliderLMS_MouseLeave;
            //// colorSlider_AN
            this.colorSlider_AN.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider_AN.BarInnerColor = System.Drawing.Color.DarkGray;
            this.colorSlider_AN.BarOuterColor = System.Drawing.Color.Silver;
            this.colorSlider_AN.BarPenColor = System.Drawing.Color.Black;
            this.colorSlider_AN.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_AN.Enabled = false;
            this.colorSlider_AN.LabelAColor = System.Drawing.Color.Yellow;
            this.colorSlider_AN.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.colorSlider_AN.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.colorSlider_AN.LargeChange = 5U;
            this.colorSlider_AN.Location = new System.Drawing.Point(124, 21);
            this.colorSlider_AN.Maximum = 200;
            this.colorSlider_AN.Minimum = 100;
            this.colorSlider_AN.MouseWheelBarPartitions = 100;
            this.colorSlider_AN.Name = "colorSlider_AN";
            this.colorSlider_AN.Size = new System.Drawing.Size(80, ID_MODE_WB_FM_PLUS);
            this.colorSlider_AN.SmallChange = 2U;
            this.colorSlider_AN.TabIndex = 1182;
            this.colorSlider_AN.Text = "colorSlider2";
            this.colorSlider_AN.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_AN.ThumbSize = 8;
            this.colorSlider_AN.Value = 150;
            this.colorSlider_AN.MouseEnter += colorSlider_AN_MouseEnter;
            this.colorSlider_AN.MouseLeave += colorSlider_AN_MouseLeave;
            //// chkAutoNotch
            this.chkAutoNotch.AutoSize = true;
            this.chkAutoNotch.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoNotch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkAutoNotch.ForeColor = System.Drawing.Color.Silver;
            this.chkAutoNotch.Location = new System.Drawing.Point(3, 19);
            this.chkAutoNotch.Name = "chkAutoNotch";
            this.chkAutoNotch.Size = new System.Drawing.Size(86, 18);
            this.chkAutoNotch.TabIndex = 1105;
            this.chkAutoNotch.Text = "Auto Notch";
            this.chkAutoNotch.UseVisualStyleBackColor = false;
            this.chkAutoNotch.CheckedChanged += new System.EventHandler(this.chkAutoNotch_CheckedChanged);
            //// panSetup1
            this.panSetup1.Controls.Add(this.checkBoxNotch1);
            this.panSetup1.Controls.Add(this.checkBoxNotch2);
            this.panSetup1.Controls.Add(this.panSAM);
            this.panSetup1.Controls.Add(this.panECSS);
            this.panSetup1.Controls.Add(this.lblEcssLockBw);
            this.panSetup1.Controls.Add(this.pictAgcSat);
            this.panSetup1.Controls.Add(this.chkDres);
            this.panSetup1.Controls.Add(this.barDres);
            this.panSetup1.Controls.Add(this.lblStereo);
            this.panSetup1.Controls.Add(this.chkMono);
            this.panSetup1.Controls.Add(this.btnRDS);
            this.panSetup1.Controls.Add(this.pictVRX4);
            this.panSetup1.Controls.Add(this.pictVRX3);
            this.panSetup1.Controls.Add(this.pictVRX2);
            this.panSetup1.Controls.Add(this.pictVRX1);
            this.panSetup1.Controls.Add(this.btnVR4);
            this.panSetup1.Controls.Add(this.btnVR3);
            this.panSetup1.Controls.Add(this.btnVR2);
            this.panSetup1.Controls.Add(this.btnVR1);
            this.panSetup1.Controls.Add(this.barNB);
            this.panSetup1.Controls.Add(this.chkNB);
            this.panSetup1.Controls.Add(this.label11);
            this.panSetup1.Controls.Add(this.lblAgcSat);
            this.panSetup1.Controls.Add(this.numNotch2Freq);
            this.panSetup1.Controls.Add(this.numNotch1Freq);
            this.panSetup1.Controls.Add(this.numNotch1Bw);
            this.panSetup1.Controls.Add(this.label12);
            this.panSetup1.Controls.Add(this.numNotch2Bw);
            this.panSetup1.Controls.Add(this.comboBoxAGC);
            this.panSetup1.Controls.Add(this.label17);
            this.panSetup1.Controls.Add(this.label2);
            this.panSetup1.Controls.Add(this.numFilterBW);
            this.panSetup1.Controls.Add(this.label3);
            this.panSetup1.Controls.Add(this.label9);
            this.panSetup1.Controls.Add(this.comboMode);
            this.panSetup1.Controls.Add(this.lblAgcGain);
            this.panSetup1.Controls.Add(this.barGain);
            this.panSetup1.Controls.Add(this.chkCwRev);
            this.panSetup1.Location = new System.Drawing.Point(24, 34);
            this.panSetup1.Name = "panSetup1";
            this.panSetup1.Size = new System.Drawing.Size(212, 214);
            this.panSetup1.TabIndex = 1180;
            //// checkBoxNotch1
            this.checkBoxNotch1.AutoSize = true;
            this.checkBoxNotch1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxNotch1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBoxNotch1.ForeColor = System.Drawing.Color.Lime;
            this.checkBoxNotch1.Location = new System.Drawing.Point(2, 45);
            this.checkBoxNotch1.Name = "checkBoxNotch1";
            this.checkBoxNotch1.Size = new System.Drawing.Size(50, 18);
            this.checkBoxNotch1.TabIndex = 1227;
            this.checkBoxNotch1.Text = "ON 1";
            this.checkBoxNotch1.UseVisualStyleBackColor = false;
            this.checkBoxNotch1.CheckedChanged += new System.EventHandler(this.checkBoxNotch1_CheckedChanged);
            //// checkBoxNotch2
            this.checkBoxNotch2.AutoSize = true;
            this.checkBoxNotch2.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxNotch2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBoxNotch2.ForeColor = System.Drawing.Color.Fuchsia;
            this.checkBoxNotch2.Location = new System.Drawing.Point(2, 66);
            this.checkBoxNotch2.Name = "checkBoxNotch2";
            this.checkBoxNotch2.Size = new System.Drawing.Size(50, 18);
            this.checkBoxNotch2.TabIndex = 1228;
            this.checkBoxNotch2.Text = "ON 2";
            this.checkBoxNotch2.UseVisualStyleBackColor = false;
            this.checkBoxNotch2.CheckedChanged += new System.EventHandler(this.checkBoxNotch2_CheckedChanged);
            //// panSAM
            this.panSAM.Controls.Add(this.panel4);
            this.panSAM.Controls.Add(this.chkSamWide);
            this.panSAM.Controls.Add(this.chkSamNarrow);
            this.panSAM.Controls.Add(this.label25);
            this.panSAM.Controls.Add(this.lblSAMLockBw);
            this.panSAM.Controls.Add(this.barSAMLockBw);
            this.panSAM.Location = new System.Drawing.Point(2, 122);
            this.panSAM.Name = "panSAM";
            this.panSAM.Size = new System.Drawing.Size(59, 89);
            this.panSAM.TabIndex = 1225;
            //// panel4
            this.panel4.Controls.Add(this.chkSamMed);
            this.panel4.Controls.Add(this.chkSamSlow);
            this.panel4.Controls.Add(this.chkSamFast);
            this.panel4.Location = new System.Drawing.Point(-1, 21);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(62, FREQ_SETTINGS_LIST_LENGTH);
            this.panel4.TabIndex = 1225;
            //// label25
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label25.ForeColor = System.Drawing.Color.Silver;
            this.label25.Location = new System.Drawing.Point(-1, 45);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(54, ID_MODE_ECSS);
            this.label25.TabIndex = 1223;
            this.label25.Text = "Lock BW";
            //// lblSAMLockBw
            this.lblSAMLockBw.AutoSize = true;
            this.lblSAMLockBw.BackColor = System.Drawing.Color.Transparent;
            this.lblSAMLockBw.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSAMLockBw.ForeColor = System.Drawing.Color.Silver;
            this.lblSAMLockBw.Location = new System.Drawing.Point(ID_MODE_RTTY, 72);
            this.lblSAMLockBw.Name = "lblSAMLockBw";
            this.lblSAMLockBw.Size = new System.Drawing.Size(38, ID_MODE_ECSS);
            this.lblSAMLockBw.TabIndex = 1222;
            this.lblSAMLockBw.Text = "200Hz";
            //// barSAMLockBw
            this.barSAMLockBw.BackColor = System.Drawing.Color.Transparent;
            this.barSAMLockBw.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barSAMLockBw.BarOuterColor = System.Drawing.Color.Silver;
            this.barSAMLockBw.BarPenColor = System.Drawing.Color.Black;
            this.barSAMLockBw.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barSAMLockBw.LabelAColor = System.Drawing.Color.Yellow;
            this.barSAMLockBw.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barSAMLockBw.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barSAMLockBw.LargeChange = 5U;
            this.barSAMLockBw.Location = new System.Drawing.Point(2, 62);
            this.barSAMLockBw.Maximum = 1000;
            this.barSAMLockBw.Minimum = FREQ_SETTINGS_LIST_LENGTH;
            this.barSAMLockBw.MouseWheelBarPartitions = 100;
            this.barSAMLockBw.Name = "barSAMLockBw";
            this.barSAMLockBw.Size = new System.Drawing.Size(53, ID_MODE_WB_FM_PLUS);
            this.barSAMLockBw.SmallChange = 2U;
            this.barSAMLockBw.TabIndex = 1221;
            this.barSAMLockBw.Text = "colorSlider2";
            this.barSAMLockBw.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barSAMLockBw.ThumbSize = 8;
            this.barSAMLockBw.ValueChanged += barSAMLockBw_ValueChanged;
            //// panECSS
            this.panECSS.Controls.Add(this.panel3);
            this.panECSS.Controls.Add(this.label26);
            this.panECSS.Controls.Add(this.barEcssLockBw);
            this.panECSS.Controls.Add(this.panel1);
            this.panECSS.Controls.Add(this.chkEcssL);
            this.panECSS.Controls.Add(this.chkEcssD);
            this.panECSS.Controls.Add(this.chkEcssH);
            this.panECSS.Location = new System.Drawing.Point(1, 122);
            this.panECSS.Name = "panECSS";
            this.panECSS.Size = new System.Drawing.Size(64, 86);
            this.panECSS.TabIndex = 1218;
            //// panel3
            this.panel3.Controls.Add(this.chkEcssMed);
            this.panel3.Controls.Add(this.chkEcssSlow);
            this.panel3.Controls.Add(this.chkEcssFast);
            this.panel3.Location = new System.Drawing.Point(1, 38);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(54, FREQ_SETTINGS_LIST_LENGTH);
            this.panel3.TabIndex = 1227;
            //// label26
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label26.ForeColor = System.Drawing.Color.Silver;
            this.label26.Location = new System.Drawing.Point(4, 60);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(54, ID_MODE_ECSS);
            this.label26.TabIndex = 1226;
            this.label26.Text = "Lock BW";
            //// barEcssLockBw
            this.barEcssLockBw.BackColor = System.Drawing.Color.Transparent;
            this.barEcssLockBw.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barEcssLockBw.BarOuterColor = System.Drawing.Color.Silver;
            this.barEcssLockBw.BarPenColor = System.Drawing.Color.Black;
            this.barEcssLockBw.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barEcssLockBw.LabelAColor = System.Drawing.Color.Yellow;
            this.barEcssLockBw.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barEcssLockBw.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barEcssLockBw.LargeChange = 5U;
            this.barEcssLockBw.Location = new System.Drawing.Point(5, 74);
            this.barEcssLockBw.Maximum = 500;
            this.barEcssLockBw.Minimum = 10;
            this.barEcssLockBw.MouseWheelBarPartitions = 100;
            this.barEcssLockBw.Name = "barEcssLockBw";
            this.barEcssLockBw.Size = new System.Drawing.Size(53, ID_MODE_WB_FM_PLUS);
            this.barEcssLockBw.SmallChange = 2U;
            this.barEcssLockBw.TabIndex = 1224;
            this.barEcssLockBw.Text = "colorSlider2";
            this.barEcssLockBw.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barEcssLockBw.ThumbSize = 8;
            this.barEcssLockBw.Value = 500;
            this.barEcssLockBw.ValueChanged += barEcssLockBw_ValueChanged;
            //// panel1
            this.panel1.Controls.Add(this.chkEcssNarrow);
            this.panel1.Controls.Add(this.chkEcssWide);
            this.panel1.Location = new System.Drawing.Point(1, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(54, FREQ_SETTINGS_LIST_LENGTH);
            this.panel1.TabIndex = 1221;
            //// lblEcssLockBw
            this.lblEcssLockBw.AutoSize = true;
            this.lblEcssLockBw.BackColor = System.Drawing.Color.Transparent;
            this.lblEcssLockBw.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEcssLockBw.ForeColor = System.Drawing.Color.Silver;
            this.lblEcssLockBw.Location = new System.Drawing.Point(63, 194);
            this.lblEcssLockBw.Name = "lblEcssLockBw";
            this.lblEcssLockBw.Size = new System.Drawing.Size(38, ID_MODE_ECSS);
            this.lblEcssLockBw.TabIndex = 1225;
            this.lblEcssLockBw.Text = "200Hz";
            //// pictAgcSat
            this.pictAgcSat.BackColor = System.Drawing.Color.Transparent;
            this.pictAgcSat.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictAgcSat.BackgroundImage");
            this.pictAgcSat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictAgcSat.Location = new System.Drawing.Point(66, 165);
            this.pictAgcSat.Name = "pictAgcSat";
            this.pictAgcSat.Size = new System.Drawing.Size(24, 22);
            this.pictAgcSat.TabIndex = 1186;
            this.pictAgcSat.TabStop = false;
            this.pictAgcSat.Visible = false;
            //// chkDres
            this.chkDres.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDres.BackColor = System.Drawing.Color.Transparent;
            this.chkDres.BackgroundImage = (System.Drawing.Image)resources.GetObject("chkDres.BackgroundImage");
            this.chkDres.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkDres.FlatAppearance.BorderSize = 0;
            this.chkDres.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkDres.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkDres.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkDres.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDres.ForeColor = System.Drawing.Color.Transparent;
            this.chkDres.Location = new System.Drawing.Point(5, 148);
            this.chkDres.Name = "chkDres";
            this.chkDres.Size = new System.Drawing.Size(42, 22);
            this.chkDres.TabIndex = 1216;
            this.chkDres.UseVisualStyleBackColor = false;
            this.chkDres.CheckedChanged += new System.EventHandler(this.chkDres_CheckedChanged);
            //// barDres
            this.barDres.BackColor = System.Drawing.Color.Transparent;
            this.barDres.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barDres.BarOuterColor = System.Drawing.Color.Silver;
            this.barDres.BarPenColor = System.Drawing.Color.Black;
            this.barDres.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barDres.Enabled = false;
            this.barDres.LabelAColor = System.Drawing.Color.Yellow;
            this.barDres.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barDres.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barDres.LargeChange = 5U;
            this.barDres.Location = new System.Drawing.Point(0, 176);
            this.barDres.MouseWheelBarPartitions = 100;
            this.barDres.Name = "barDres";
            this.barDres.Size = new System.Drawing.Size(53, ID_MODE_WB_FM_PLUS);
            this.barDres.SmallChange = 2U;
            this.barDres.TabIndex = 1217;
            this.barDres.Text = "colorSlider2";
            this.barDres.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barDres.ThumbSize = 8;
            this.barDres.ValueChanged += barDres_ValueChanged;
            //// lblStereo
            this.lblStereo.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.lblStereo.AutoSize = true;
            this.lblStereo.BackColor = System.Drawing.Color.Transparent;
            this.lblStereo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStereo.ForeColor = System.Drawing.Color.Red;
            this.lblStereo.Location = new System.Drawing.Point(1, 174);
            this.lblStereo.Name = "lblStereo";
            this.lblStereo.Size = new System.Drawing.Size(48, ID_MODE_ECSS);
            this.lblStereo.TabIndex = 1214;
            this.lblStereo.Text = "STEREO";
            this.lblStereo.Visible = false;
            //// chkMono
            this.chkMono.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkMono.BackColor = System.Drawing.Color.Transparent;
            this.chkMono.BackgroundImage = Properties.Resources.MonoOff1;
            this.chkMono.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkMono.FlatAppearance.BorderSize = 0;
            this.chkMono.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkMono.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkMono.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkMono.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMono.ForeColor = System.Drawing.Color.Transparent;
            this.chkMono.Location = new System.Drawing.Point(4, 150);
            this.chkMono.Name = "chkMono";
            this.chkMono.Size = new System.Drawing.Size(42, 22);
            this.chkMono.TabIndex = 1213;
            this.chkMono.UseVisualStyleBackColor = false;
            this.chkMono.CheckedChanged += new System.EventHandler(this.chkMono_CheckedChanged);
            //// btnRDS
            this.btnRDS.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnRDS.BackgroundImage");
            this.btnRDS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRDS.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRDS.FlatAppearance.BorderSize = 0;
            this.btnRDS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRDS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRDS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRDS.Location = new System.Drawing.Point(9, 124);
            this.btnRDS.Name = "btnRDS";
            this.btnRDS.Size = new System.Drawing.Size(33, 25);
            this.btnRDS.TabIndex = 1210;
            this.toolTip1.SetToolTip(this.btnRDS, "Left-click to open/close.\r\nRight-click to show when open.");
            this.btnRDS.UseVisualStyleBackColor = true;
            this.btnRDS.Visible = false;
            this.btnRDS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnShowInfo_MouseClick);
            this.btnRDS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnShowInfo_MouseDown);
            //// pictVRX4
            this.pictVRX4.BackColor = System.Drawing.Color.DarkRed;
            this.pictVRX4.Location = new System.Drawing.Point(159, 113);
            this.pictVRX4.Name = "pictVRX4";
            this.pictVRX4.Size = new System.Drawing.Size(46, 4);
            this.pictVRX4.TabIndex = 1207;
            this.pictVRX4.TabStop = false;
            //// pictVRX3
            this.pictVRX3.BackColor = System.Drawing.Color.DarkRed;
            this.pictVRX3.Location = new System.Drawing.Point(106, 113);
            this.pictVRX3.Name = "pictVRX3";
            this.pictVRX3.Size = new System.Drawing.Size(46, 4);
            this.pictVRX3.TabIndex = 1206;
            this.pictVRX3.TabStop = false;
            //// pictVRX2
            this.pictVRX2.BackColor = System.Drawing.Color.DarkRed;
            this.pictVRX2.Location = new System.Drawing.Point(53, 113);
            this.pictVRX2.Name = "pictVRX2";
            this.pictVRX2.Size = new System.Drawing.Size(46, 4);
            this.pictVRX2.TabIndex = 1205;
            this.pictVRX2.TabStop = false;
            //// pictVRX1
            this.pictVRX1.BackColor = System.Drawing.Color.DarkRed;
            this.pictVRX1.Location = new System.Drawing.Point(0, 113);
            this.pictVRX1.Name = "pictVRX1";
            this.pictVRX1.Size = new System.Drawing.Size(46, 4);
            this.pictVRX1.TabIndex = 1204;
            this.pictVRX1.TabStop = false;
            //// barNB
            this.barNB.BackColor = System.Drawing.Color.Transparent;
            this.barNB.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barNB.BarOuterColor = System.Drawing.Color.Silver;
            this.barNB.BarPenColor = System.Drawing.Color.Black;
            this.barNB.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barNB.Enabled = false;
            this.barNB.LabelAColor = System.Drawing.Color.Yellow;
            this.barNB.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barNB.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barNB.LargeChange = 5U;
            this.barNB.Location = new System.Drawing.Point(118, 7);
            this.barNB.Maximum = 1000;
            this.barNB.MouseWheelBarPartitions = 100;
            this.barNB.Name = "barNB";
            this.barNB.Size = new System.Drawing.Size(80, ID_MODE_WB_FM_PLUS);
            this.barNB.SmallChange = 2U;
            this.barNB.TabIndex = 1199;
            this.barNB.Text = "colorSlider2";
            this.barNB.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barNB.ThumbSize = 8;
            this.barNB.Value = 150;
            this.barNB.ValueChanged += barNB_ValueChanged;
            this.barNB.MouseEnter += barNB_MouseEnter;
            this.barNB.MouseLeave += barNB_MouseLeave;
            //// chkNB
            this.chkNB.AutoSize = true;
            this.chkNB.BackColor = System.Drawing.Color.Transparent;
            this.chkNB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkNB.ForeColor = System.Drawing.Color.Silver;
            this.chkNB.Location = new System.Drawing.Point(2, 4);
            this.chkNB.Name = "chkNB";
            this.chkNB.Size = new System.Drawing.Size(102, 18);
            this.chkNB.TabIndex = 1198;
            this.chkNB.Text = "Noise Blanker";
            this.chkNB.UseVisualStyleBackColor = false;
            this.chkNB.CheckedChanged += new System.EventHandler(this.chkNB_CheckedChanged);
            //// label11
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label11.ForeColor = System.Drawing.Color.Silver;
            this.label11.Location = new System.Drawing.Point(106, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, ID_MODE_ECSS);
            this.label11.TabIndex = 1073;
            this.label11.Text = "Frequency";
            //// lblAgcSat
            this.lblAgcSat.AutoSize = true;
            this.lblAgcSat.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblAgcSat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAgcSat.ForeColor = System.Drawing.Color.White;
            this.lblAgcSat.Location = new System.Drawing.Point(93, 173);
            this.lblAgcSat.Name = "lblAgcSat";
            this.lblAgcSat.Size = new System.Drawing.Size(N_REMOTE_SPECTRUM_PARAMS_MAX, ID_MODE_ECSS);
            this.lblAgcSat.TabIndex = 1187;
            this.lblAgcSat.Text = "CLIP";
            this.lblAgcSat.Visible = false;
            //// numNotch2Freq
            this.numNotch2Freq.BackColor = System.Drawing.Color.Black;
            this.numNotch2Freq.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numNotch2Freq.ForeColor = System.Drawing.Color.Silver;
            this.numNotch2Freq.Location = new System.Drawing.Point(106, 64);
            this.numNotch2Freq.Maximum = new decimal(new int[] {
            1056413696,
            349,
            0,
            0});
            this.numNotch2Freq.Name = "numNotch2Freq";
            this.numNotch2Freq.Size = new System.Drawing.Size(98, FREQ_SETTINGS_LIST_LENGTH);
            this.numNotch2Freq.TabIndex = 1074;
            this.numNotch2Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNotch2Freq.ThousandsSeparator = true;
            this.numNotch2Freq.Value = new decimal(new int[] {
            1533465908,
            2,
            0,
            0});
            this.numNotch2Freq.ValueChanged += numNotch2Freq_ValueChanged;
            this.numNotch2Freq.Enter += numNotch2Freq_Enter;
            this.numNotch2Freq.Leave += numNotch2Freq_Leave;
            //// numNotch1Freq
            this.numNotch1Freq.BackColor = System.Drawing.Color.Black;
            this.numNotch1Freq.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numNotch1Freq.ForeColor = System.Drawing.Color.Silver;
            this.numNotch1Freq.Location = new System.Drawing.Point(106, 43);
            this.numNotch1Freq.Maximum = new decimal(new int[] {
            1056413696,
            349,
            0,
            0});
            this.numNotch1Freq.Name = "numNotch1Freq";
            this.numNotch1Freq.Size = new System.Drawing.Size(98, FREQ_SETTINGS_LIST_LENGTH);
            this.numNotch1Freq.TabIndex = 1072;
            this.numNotch1Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNotch1Freq.ThousandsSeparator = true;
            this.numNotch1Freq.Value = new decimal(new int[] {
            -1153550984,
            28,
            0,
            0});
            this.numNotch1Freq.ValueChanged += numNotch1Freq_ValueChanged;
            this.numNotch1Freq.Enter += numNotch1Freq_Enter;
            this.numNotch1Freq.Leave += numNotch1Freq_Leave;
            //// numNotch1Bw
            this.numNotch1Bw.BackColor = System.Drawing.Color.Black;
            this.numNotch1Bw.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numNotch1Bw.ForeColor = System.Drawing.Color.Silver;
            this.numNotch1Bw.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNotch1Bw.Location = new System.Drawing.Point(52, 43);
            this.numNotch1Bw.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numNotch1Bw.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNotch1Bw.Name = "numNotch1Bw";
            this.numNotch1Bw.Size = new System.Drawing.Size(50, FREQ_SETTINGS_LIST_LENGTH);
            this.numNotch1Bw.TabIndex = 1078;
            this.numNotch1Bw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNotch1Bw.ThousandsSeparator = true;
            this.numNotch1Bw.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numNotch1Bw.ValueChanged += numNotch1Bw_ValueChanged;
            //// label12
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.ForeColor = System.Drawing.Color.Silver;
            this.label12.Location = new System.Drawing.Point(53, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, ID_MODE_ECSS);
            this.label12.TabIndex = 1081;
            this.label12.Text = "BW";
            //// numNotch2Bw
            this.numNotch2Bw.BackColor = System.Drawing.Color.Black;
            this.numNotch2Bw.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numNotch2Bw.ForeColor = System.Drawing.Color.Silver;
            this.numNotch2Bw.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNotch2Bw.Location = new System.Drawing.Point(52, 64);
            this.numNotch2Bw.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numNotch2Bw.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNotch2Bw.Name = "numNotch2Bw";
            this.numNotch2Bw.Size = new System.Drawing.Size(50, FREQ_SETTINGS_LIST_LENGTH);
            this.numNotch2Bw.TabIndex = 1080;
            this.numNotch2Bw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNotch2Bw.ThousandsSeparator = true;
            this.numNotch2Bw.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numNotch2Bw.ValueChanged += numNotch2Bw_ValueChanged;
            //// comboBoxAGC
            this.comboBoxAGC.BackColor = System.Drawing.Color.Black;
            this.comboBoxAGC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAGC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxAGC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.comboBoxAGC.ForeColor = System.Drawing.Color.Silver;
            this.comboBoxAGC.FormattingEnabled = true;
            this.comboBoxAGC.Items.AddRange(new object[] {
            "OFF",
            "SLOW",
            "MEDIUM",
            "FAST"});
            this.comboBoxAGC.Location = new System.Drawing.Point(127, 170);
            this.comboBoxAGC.Name = "comboBoxAGC";
            this.comboBoxAGC.Size = new System.Drawing.Size(78, 22);
            this.comboBoxAGC.TabIndex = 1083;
            this.comboBoxAGC.TabStop = false;
            this.comboBoxAGC.SelectedIndexChanged += new System.EventHandler(this.comboBoxAGC_SelectedIndexChanged);
            //// label17
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label17.ForeColor = System.Drawing.Color.Silver;
            this.label17.Location = new System.Drawing.Point(3, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, ID_MODE_ECSS);
            this.label17.TabIndex = 1177;
            this.label17.Text = "Notch ";
            //// label2
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(89, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, ID_MODE_ECSS);
            this.label2.TabIndex = 1051;
            this.label2.Text = "Mode";
            //// label3
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.ForeColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(94, 173);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, ID_MODE_ECSS);
            this.label3.TabIndex = 1183;
            this.label3.Text = "AGC";
            //// label9
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label9.ForeColor = System.Drawing.Color.Silver;
            this.label9.Location = new System.Drawing.Point(70, 150);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, ID_MODE_ECSS);
            this.label9.TabIndex = 1071;
            this.label9.Text = "Filter BW";
            //// lblAgcGain
            this.lblAgcGain.AutoSize = true;
            this.lblAgcGain.BackColor = System.Drawing.Color.Transparent;
            this.lblAgcGain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAgcGain.ForeColor = System.Drawing.Color.Silver;
            this.lblAgcGain.Location = new System.Drawing.Point(98, 195);
            this.lblAgcGain.Name = "lblAgcGain";
            this.lblAgcGain.Size = new System.Drawing.Size(31, ID_MODE_ECSS);
            this.lblAgcGain.TabIndex = 1185;
            this.lblAgcGain.Text = "Gain";
            //// barGain
            this.barGain.BackColor = System.Drawing.Color.Transparent;
            this.barGain.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barGain.BarOuterColor = System.Drawing.Color.Silver;
            this.barGain.BarPenColor = System.Drawing.Color.Black;
            this.barGain.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barGain.LabelAColor = System.Drawing.Color.Yellow;
            this.barGain.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barGain.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barGain.LargeChange = 5U;
            this.barGain.Location = new System.Drawing.Point(127, 197);
            this.barGain.Maximum = 400;
            this.barGain.Minimum = -100;
            this.barGain.MouseWheelBarPartitions = 100;
            this.barGain.Name = "barGain";
            this.barGain.Size = new System.Drawing.Size(78, ID_MODE_WB_FM_PLUS);
            this.barGain.SmallChange = 2U;
            this.barGain.TabIndex = 1184;
            this.barGain.Text = "colorSlider2";
            this.barGain.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barGain.ThumbSize = 8;
            this.barGain.Value = 150;
            this.barGain.ValueChanged += barGain_ValueChanged;
            this.barGain.MouseEnter += barGain_MouseEnter;
            this.barGain.MouseLeave += barGain_MouseLeave;
            //// chkCwRev
            this.chkCwRev.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkCwRev.BackgroundImage = (System.Drawing.Image)resources.GetObject("chkCwRev.BackgroundImage");
            this.chkCwRev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkCwRev.FlatAppearance.BorderSize = 0;
            this.chkCwRev.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkCwRev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkCwRev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkCwRev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCwRev.Location = new System.Drawing.Point(7, 188);
            this.chkCwRev.Name = "chkCwRev";
            this.chkCwRev.Size = new System.Drawing.Size(39, 23);
            this.chkCwRev.TabIndex = 1226;
            this.chkCwRev.UseVisualStyleBackColor = true;
            this.chkCwRev.CheckedChanged += new System.EventHandler(this.chkCwRev_CheckedChanged);
            //// btnMaximize
            this.btnMaximize.BackColor = System.Drawing.Color.Transparent;
            this.btnMaximize.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnMaximize.BackgroundImage");
            this.btnMaximize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMaximize.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMaximize.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnMaximize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnMaximize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnMaximize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaximize.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnMaximize.ForeColor = System.Drawing.Color.Silver;
            this.btnMaximize.Location = new System.Drawing.Point(176, 7);
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new System.Drawing.Size(25, 25);
            this.btnMaximize.TabIndex = 1201;
            this.btnMaximize.UseVisualStyleBackColor = false;
            this.btnMaximize.Click += new System.EventHandler(this.btnMaximize_Click);
            //// btnClose
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnClose.BackgroundImage");
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnClose.ForeColor = System.Drawing.Color.Silver;
            this.btnClose.Location = new System.Drawing.Point(206, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 1152;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //// btnMin
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnMin.BackgroundImage");
            this.btnMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMin.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnMin.ForeColor = System.Drawing.Color.Silver;
            this.btnMin.Location = new System.Drawing.Point(146, 7);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(25, 25);
            this.btnMin.TabIndex = 1154;
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            //// label22
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label22.Location = new System.Drawing.Point(31, 413);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 16);
            this.label22.TabIndex = 1172;
            this.label22.Text = "NR P1";
            //// numANLmsPar2
            this.numANLmsPar2.BackColor = System.Drawing.Color.Black;
            this.numANLmsPar2.DecimalPlaces = 4;
            this.numANLmsPar2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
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
            this.numANLmsPar2.Size = new System.Drawing.Size(68, FREQ_SETTINGS_LIST_LENGTH);
            this.numANLmsPar2.TabIndex = 1174;
            this.numANLmsPar2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numANLmsPar2.ThousandsSeparator = true;
            this.numANLmsPar2.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numANLmsPar2.ValueChanged += numANLmsPar2_ValueChanged;
            //// numANLmsPar1
            this.numANLmsPar1.BackColor = System.Drawing.Color.Black;
            this.numANLmsPar1.DecimalPlaces = 5;
            this.numANLmsPar1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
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
            this.numANLmsPar1.Size = new System.Drawing.Size(68, FREQ_SETTINGS_LIST_LENGTH);
            this.numANLmsPar1.TabIndex = 1175;
            this.numANLmsPar1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numANLmsPar1.ThousandsSeparator = true;
            this.numANLmsPar1.Value = new decimal(new int[] {
            9999,
            0,
            0,
            262144});
            this.numANLmsPar1.ValueChanged += numANLmsPar1_ValueChanged;
            //// label18
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label18.Location = new System.Drawing.Point(N_REMOTE_SPECTRUM_PARAMS_MAX, 434);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 16);
            this.label18.TabIndex = 1176;
            this.label18.Text = "AN P1";
            //// numNRLmsPar1
            this.numNRLmsPar1.BackColor = System.Drawing.Color.Black;
            this.numNRLmsPar1.DecimalPlaces = 5;
            this.numNRLmsPar1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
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
            this.numNRLmsPar1.Size = new System.Drawing.Size(68, FREQ_SETTINGS_LIST_LENGTH);
            this.numNRLmsPar1.TabIndex = 1171;
            this.numNRLmsPar1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNRLmsPar1.ThousandsSeparator = true;
            this.numNRLmsPar1.Value = new decimal(new int[] {
            9999,
            0,
            0,
            262144});
            this.numNRLmsPar1.ValueChanged += numNRLmsPar1_ValueChanged;
            //// numNRLmsPar2
            this.numNRLmsPar2.BackColor = System.Drawing.Color.Black;
            this.numNRLmsPar2.DecimalPlaces = 4;
            this.numNRLmsPar2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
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
            this.numNRLmsPar2.Size = new System.Drawing.Size(68, FREQ_SETTINGS_LIST_LENGTH);
            this.numNRLmsPar2.TabIndex = 1170;
            this.numNRLmsPar2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNRLmsPar2.ThousandsSeparator = true;
            this.numNRLmsPar2.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numNRLmsPar2.ValueChanged += numNRLmsPar2_ValueChanged;
            //// panelBottom
            this.panelBottom.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.panelBottom.BackgroundImage = Properties.Resources.sfondoPanelStatusRX21;
            this.panelBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelBottom.Controls.Add(this.lblConn);
            this.panelBottom.Controls.Add(this.lblFlo);
            this.panelBottom.Controls.Add(this.lblMode);
            this.panelBottom.Controls.Add(this.lblBW);
            this.panelBottom.Controls.Add(this.lblLo);
            this.panelBottom.Controls.Add(this.lblPanadapter);
            this.panelBottom.Controls.Add(this.lblNR);
            this.panelBottom.Controls.Add(this.lblSwap);
            this.panelBottom.Controls.Add(this.lblAN);
            this.panelBottom.Location = new System.Drawing.Point(222, 651);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(561, 50);
            this.panelBottom.TabIndex = 1179;
            //// lblConn
            this.lblConn.AutoSize = true;
            this.lblConn.BackColor = System.Drawing.Color.Transparent;
            this.lblConn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConn.ForeColor = System.Drawing.Color.Silver;
            this.lblConn.Location = new System.Drawing.Point(3, 15);
            this.lblConn.Name = "lblConn";
            this.lblConn.Size = new System.Drawing.Size(136, ID_MODE_ECSS);
            this.lblConn.TabIndex = 1096;
            this.lblConn.Text = "FDM-S1 SN: SC0848_0007";
            this.lblConn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //// lblFlo
            this.lblFlo.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.lblFlo.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
