using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.ComponentModel.Design;

namespace MiraLin
{
    public partial class Form1
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiraLin.Form1));
            this.pictCornerUpLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.pictCornerUpLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictCornerUpLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);
            // 
            // pictSeparatore1
            // 
            this.pictSeparatore1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictSeparatore1.BackgroundImage")));
            this.pictSeparatore1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictSeparatore1.Location = new System.Drawing.Point(805, 523);
            this.pictSeparatore1.Name = "pictSeparatore1";
            this.pictSeparatore1.Size = new System.Drawing.Size(210, 10);
            this.pictSeparatore1.TabIndex = 1177;
            this.pictSeparatore1.TabStop = false;
            // 
            // pictVertFino
            // 
            this.pictVertFino.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictVertFino.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictVertFino.BackgroundImage")));
            this.pictVertFino.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictVertFino.Location = new System.Drawing.Point(1015, 646);
            this.pictVertFino.Name = "pictVertFino";
            this.pictVertFino.Size = new System.Drawing.Size(9, SEG_MAIN_9D);
            this.pictVertFino.TabIndex = 1184;
            this.pictVertFino.TabStop = false;
            // 
            // pictR
            // 
            this.pictR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictR.BackgroundImage")));
            this.pictR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictR.Location = new System.Drawing.Point(1015, 520);
            this.pictR.Name = "pictR";
            this.pictR.Size = new System.Drawing.Size(9, 64);
            this.pictR.TabIndex = 1178;
            this.pictR.TabStop = false;
            this.pictR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.pictR.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelButtons.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelButtons.BackgroundImage")));
            this.panelButtons.Controls.Add(this.btnLoop2);
            this.panelButtons.Controls.Add(this.btnFormSetup);
            this.panelButtons.Controls.Add(this.btnA);
            this.panelButtons.Controls.Add(this.btnLog);
            this.panelButtons.Controls.Add(this.btnB);
            this.panelButtons.Controls.Add(this.btnPlay);
            this.panelButtons.Controls.Add(this.btnMem);
            this.panelButtons.Controls.Add(this.btnLoadFile);
            this.panelButtons.Controls.Add(this.btnStopRec);
            this.panelButtons.Controls.Add(this.btnStartRec);
            this.panelButtons.Controls.Add(this.pictPower);
            this.panelButtons.Location = new System.Drawing.Point(0, 720);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(223, SMETER_BAR4);
            this.panelButtons.TabIndex = 1178;
            this.panelButtons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.panelButtons.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.panelButtons.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);
            // 
            // btnFormSetup
            // 
            this.btnFormSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFormSetup.BackColor = System.Drawing.Color.Black;
            this.btnFormSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFormSetup.BackgroundImage")));
            this.btnFormSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFormSetup.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnFormSetup.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnFormSetup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFormSetup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFormSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormSetup.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFormSetup.ForeColor = System.Drawing.Color.Black;
            this.btnFormSetup.Location = new System.Drawing.Point(SEG_ERR, 14);
            this.btnFormSetup.Name = "btnFormSetup";
            this.btnFormSetup.Size = new System.Drawing.Size(SEG_DRV, FREQ_SETTINGS_LIST_LENGTH);
            this.btnFormSetup.TabIndex = 1095;
            this.btnFormSetup.UseVisualStyleBackColor = false;
            this.btnFormSetup.Click += new System.EventHandler(this.btnFormSetup_Click);
            // 
            // pictPower
            // 
            this.pictPower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictPower.BackColor = System.Drawing.Color.Transparent;
            this.pictPower.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictPower.BackgroundImage")));
            this.pictPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictPower.Location = new System.Drawing.Point(SEG_ERR, 41);
            this.pictPower.Name = "pictPower";
            this.pictPower.Size = new System.Drawing.Size(32, 32);
            this.pictPower.TabIndex = 1102;
            this.pictPower.TabStop = false;
            this.pictPower.Click += new System.EventHandler(this.pictPower_Click);
            // 
            // pictureVertGrosso
            // 
            this.pictureVertGrosso.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureVertGrosso.BackgroundImage")));
            this.pictureVertGrosso.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureVertGrosso.Location = new System.Drawing.Point(784, 520);
            this.pictureVertGrosso.Name = "pictureVertGrosso";
            this.pictureVertGrosso.Size = new System.Drawing.Size(22, SEG_XIT);
            this.pictureVertGrosso.TabIndex = 1183;
            this.pictureVertGrosso.TabStop = false;
            this.pictureVertGrosso.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.pictureVertGrosso.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictureVertGrosso.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);
            // 
            // panelUTC
            // 
            this.panelUTC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelUTC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelUTC.BackgroundImage")));
            this.panelUTC.Controls.Add(this.label14);
            this.panelUTC.Controls.Add(this.label13);
            this.panelUTC.Controls.Add(this.label10);
            this.panelUTC.Controls.Add(this.label7);
            this.panelUTC.Controls.Add(this.lblLocalTime);
            this.panelUTC.Controls.Add(this.lblUTC);
            this.panelUTC.Controls.Add(this.lblProcCpuUsage);
            this.panelUTC.Controls.Add(this.lblGain);
            this.panelUTC.Controls.Add(this.numInputGain);
            this.panelUTC.Controls.Add(this.lblTotalCPU);
            this.panelUTC.Location = new System.Drawing.Point(784, 720);
            this.panelUTC.Name = "panelUTC";
            this.panelUTC.Size = new System.Drawing.Size(231, SMETER_BAR4);
            this.panelUTC.TabIndex = 1181;
            this.panelUTC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.panelUTC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.panelUTC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(23, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 14);
            this.label14.TabIndex = 1168;
            this.label14.Text = "UTC Time";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(23, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(SMETER_BAR10, 14);
            this.label13.TabIndex = 1180;
            this.label13.Text = "Total CPU Usage";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(23, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(SEG_MAIN_7G, 14);
            this.label10.TabIndex = 1179;
            this.label10.Text = "FDM-SW2 CPU Usage";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(23, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 14);
            this.label7.TabIndex = 1167;
            this.label7.Text = "Local Time";
            // 
            // lblLocalTime
            // 
            this.lblLocalTime.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocalTime.ForeColor = System.Drawing.Color.Silver;
            this.lblLocalTime.Location = new System.Drawing.Point(SMETER_BAR1, 23);
            this.lblLocalTime.Name = "lblLocalTime";
            this.lblLocalTime.Size = new System.Drawing.Size(SEG_MAIN_1D, 14);
            this.lblLocalTime.TabIndex = 1112;
            this.lblLocalTime.Text = "00:00 00/00/0000";
            this.lblLocalTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUTC
            // 
            this.lblUTC.BackColor = System.Drawing.Color.Transparent;
            this.lblUTC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUTC.ForeColor = System.Drawing.Color.Silver;
            this.lblUTC.Location = new System.Drawing.Point(SMETER_BAR1, 9);
            this.lblUTC.Name = "lblUTC";
            this.lblUTC.Size = new System.Drawing.Size(SEG_MAIN_1D, 14);
            this.lblUTC.TabIndex = 1111;
            this.lblUTC.Text = "00:00 00/00/0000";
            this.lblUTC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProcCpuUsage
            // 
            this.lblProcCpuUsage.BackColor = System.Drawing.Color.Transparent;
            this.lblProcCpuUsage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcCpuUsage.ForeColor = System.Drawing.Color.Silver;
            this.lblProcCpuUsage.Location = new System.Drawing.Point(180, 37);
            this.lblProcCpuUsage.Name = "lblProcCpuUsage";
            this.lblProcCpuUsage.Size = new System.Drawing.Size(48, 14);
            this.lblProcCpuUsage.TabIndex = 1151;
            this.lblProcCpuUsage.Text = "0%";
            this.lblProcCpuUsage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGain
            // 
            this.lblGain.AutoSize = true;
            this.lblGain.BackColor = System.Drawing.Color.Black;
            this.lblGain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGain.ForeColor = System.Drawing.Color.Silver;
            this.lblGain.Location = new System.Drawing.Point(195, 7);
            this.lblGain.Name = "lblGain";
            this.lblGain.Size = new System.Drawing.Size(31, 14);
            this.lblGain.TabIndex = 1085;
            this.lblGain.Text = "Gain";
            this.lblGain.Visible = false;
            // 
            // numInputGain
            // 
            this.numInputGain.BackColor = System.Drawing.Color.Black;
            this.numInputGain.DecimalPlaces = 1;
            this.numInputGain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numInputGain.ForeColor = System.Drawing.Color.Silver;
            this.numInputGain.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numInputGain.Location = new System.Drawing.Point(SEG_SMETER_3D, 30);
            this.numInputGain.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numInputGain.Name = "numInputGain";
            this.numInputGain.Size = new System.Drawing.Size(48, FREQ_SETTINGS_LIST_LENGTH);
            this.numInputGain.TabIndex = 1084;
            this.numInputGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numInputGain.ThousandsSeparator = true;
            this.numInputGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numInputGain.Visible = false;
            this.numInputGain.ValueChanged += new System.EventHandler(this.numInputGain_ValueChanged);
            // 
            // lblTotalCPU
            // 
            this.lblTotalCPU.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalCPU.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCPU.ForeColor = System.Drawing.Color.Silver;
            this.lblTotalCPU.Location = new System.Drawing.Point(183, 51);
            this.lblTotalCPU.Name = "lblTotalCPU";
            this.lblTotalCPU.Size = new System.Drawing.Size(44, 14);
            this.lblTotalCPU.TabIndex = 1053;
            this.lblTotalCPU.Text = "0%";
            this.lblTotalCPU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelSetup
            // 
            this.panelSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetup.BackColor = System.Drawing.Color.Transparent;
            this.panelSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSetup.BackgroundImage")));
            this.panelSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelSetup.Controls.Add(this.lblVersion);
            this.panelSetup.Controls.Add(this.pictHelp);
            this.panelSetup.Controls.Add(this.panSetup1);
            this.panelSetup.Controls.Add(this.panSet2);
            this.panelSetup.Controls.Add(this.panVol);
            this.panelSetup.Controls.Add(this.btnMaximize);
            this.panelSetup.Controls.Add(this.btnClose);
            this.panelSetup.Controls.Add(this.btnMin);
            this.panelSetup.Controls.Add(this.label22);
            this.panelSetup.Controls.Add(this.numANLmsPar2);
            this.panelSetup.Controls.Add(this.numANLmsPar1);
            this.panelSetup.Controls.Add(this.label18);
            this.panelSetup.Controls.Add(this.numNRLmsPar1);
            this.panelSetup.Controls.Add(this.numNRLmsPar2);
            this.panelSetup.Location = new System.Drawing.Point(784, 0);
            this.panelSetup.Name = "panelSetup";
            this.panelSetup.Size = new System.Drawing.Size(240, 520);
            this.panelSetup.TabIndex = 1177;
            this.panelSetup.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDoubleClick);
            this.panelSetup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.panelSetup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.panelSetup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.Silver;
            this.lblVersion.Location = new System.Drawing.Point(25, 25);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(SEG_MAIN_9F, 11);
            this.lblVersion.TabIndex = 1204;
            this.lblVersion.Text = "Version 1.23";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panSetup1
            // 
            this.panSetup1.Controls.Add(this.chkPreselBypass);
            this.panSetup1.Controls.Add(this.comboS3DCM);
            this.panSetup1.Controls.Add(this.checkBoxNotch1);
            this.panSetup1.Controls.Add(this.checkBoxNotch2);
            this.panSetup1.Controls.Add(this.chkPreamp);
            this.panSetup1.Controls.Add(this.panSAM);
            this.panSetup1.Controls.Add(this.panECSS);
            this.panSetup1.Controls.Add(this.numFilterBW);
            this.panSetup1.Controls.Add(this.chkDres);
            this.panSetup1.Controls.Add(this.pictAgcSat);
            this.panSetup1.Controls.Add(this.lblStereo);
            this.panSetup1.Controls.Add(this.chkMono);
            this.panSetup1.Controls.Add(this.btnRDS);
            this.panSetup1.Controls.Add(this.barGain);
            this.panSetup1.Controls.Add(this.lblPresel);
            this.panSetup1.Controls.Add(this.btnDRMSched);
            this.panSetup1.Controls.Add(this.pictVRX4);
            this.panSetup1.Controls.Add(this.btnShowInfo);
            this.panSetup1.Controls.Add(this.pictVRX3);
            this.panSetup1.Controls.Add(this.pictVRX2);
            this.panSetup1.Controls.Add(this.pictVRX1);
            this.panSetup1.Controls.Add(this.btnVR4);
            this.panSetup1.Controls.Add(this.btnVR3);
            this.panSetup1.Controls.Add(this.btnVR2);
            this.panSetup1.Controls.Add(this.btnVR1);
            this.panSetup1.Controls.Add(this.barNB);
            this.panSetup1.Controls.Add(this.checkBoxLP30MHZ);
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
            this.panSetup1.Controls.Add(this.label3);
            this.panSetup1.Controls.Add(this.label9);
            this.panSetup1.Controls.Add(this.comboMode);
            this.panSetup1.Controls.Add(this.lblAgcGain);
            this.panSetup1.Controls.Add(this.barDres);
            this.panSetup1.Controls.Add(this.lblEcssLockBw);
            this.panSetup1.Controls.Add(this.chkCwRev);
            this.panSetup1.Controls.Add(this.comboAntenna);
            this.panSetup1.Controls.Add(this.checkBoxATT);
            this.panSetup1.Controls.Add(this.comboAttDUOrS3);
            this.panSetup1.Location = new System.Drawing.Point(SEG_VFO, 34);
            this.panSetup1.Name = "panSetup1";
            this.panSetup1.Size = new System.Drawing.Size(212, 217);
            this.panSetup1.TabIndex = 1180;
            // 
            // chkPreselBypass
            // 
            this.chkPreselBypass.AutoSize = true;
            this.chkPreselBypass.BackColor = System.Drawing.Color.Transparent;
            this.chkPreselBypass.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPreselBypass.ForeColor = System.Drawing.Color.Silver;
            this.chkPreselBypass.Location = new System.Drawing.Point(SEG_MAIN_5A, 7);
            this.chkPreselBypass.Name = "chkPreselBypass";
            this.chkPreselBypass.Size = new System.Drawing.Size(SMETER_BAR15, 18);
            this.chkPreselBypass.TabIndex = 1239;
            this.chkPreselBypass.Text = "Presel. Byp.";
            this.chkPreselBypass.UseVisualStyleBackColor = false;
            this.chkPreselBypass.Visible = false;
            this.chkPreselBypass.CheckedChanged += new System.EventHandler(this.chkPreselBypass_CheckedChanged);
            // 
            // checkBoxNotch1
            // 
            this.checkBoxNotch1.AutoSize = true;
            this.checkBoxNotch1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxNotch1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxNotch1.ForeColor = System.Drawing.Color.Lime;
            this.checkBoxNotch1.Location = new System.Drawing.Point(2, SEG_ATT_1);
            this.checkBoxNotch1.Name = "checkBoxNotch1";
            this.checkBoxNotch1.Size = new System.Drawing.Size(50, 18);
            this.checkBoxNotch1.TabIndex = 1237;
            this.checkBoxNotch1.Text = "ON 1";
            this.checkBoxNotch1.UseVisualStyleBackColor = false;
            this.checkBoxNotch1.CheckedChanged += new System.EventHandler(this.checkBoxNotch1_CheckedChanged);
            // 
            // checkBoxNotch2
            // 
            this.checkBoxNotch2.AutoSize = true;
            this.checkBoxNotch2.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxNotch2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxNotch2.ForeColor = System.Drawing.Color.Fuchsia;
            this.checkBoxNotch2.Location = new System.Drawing.Point(2, SMETER_BAR7);
            this.checkBoxNotch2.Name = "checkBoxNotch2";
            this.checkBoxNotch2.Size = new System.Drawing.Size(50, 18);
            this.checkBoxNotch2.TabIndex = 1238;
            this.checkBoxNotch2.Text = "ON 2";
            this.checkBoxNotch2.UseVisualStyleBackColor = false;
            this.checkBoxNotch2.CheckedChanged += new System.EventHandler(this.checkBoxNotch2_CheckedChanged);
            // 
            // chkPreamp
            // 
            this.chkPreamp.AutoSize = true;
            this.chkPreamp.BackColor = System.Drawing.Color.Transparent;
            this.chkPreamp.Enabled = false;
            this.chkPreamp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPreamp.ForeColor = System.Drawing.Color.Silver;
            this.chkPreamp.Location = new System.Drawing.Point(SEG_MAIN_4D, 7);
            this.chkPreamp.Name = "chkPreamp";
            this.chkPreamp.Size = new System.Drawing.Size(SEG_W, 18);
            this.chkPreamp.TabIndex = 1235;
            this.chkPreamp.Text = "Preamp";
            this.chkPreamp.UseVisualStyleBackColor = false;
            this.chkPreamp.Visible = false;
            this.chkPreamp.CheckedChanged += new System.EventHandler(this.chkPreamp_CheckedChanged);
            // 
            // panSAM
            // 
            this.panSAM.Controls.Add(this.barSAMLockBw);
            this.panSAM.Controls.Add(this.panel4);
            this.panSAM.Controls.Add(this.chkSamWide);
            this.panSAM.Controls.Add(this.lblSAMLockBw);
            this.panSAM.Controls.Add(this.chkSamNarrow);
            this.panSAM.Controls.Add(this.label25);
            this.panSAM.Location = new System.Drawing.Point(1, SEG_MAIN_4F);
            this.panSAM.Name = "panSAM";
            this.panSAM.Size = new System.Drawing.Size(59, SMETER_BAR6);
            this.panSAM.TabIndex = 1224;
            // 
            // barSAMLockBw
            // 
            this.barSAMLockBw.BackColor = System.Drawing.Color.Transparent;
            this.barSAMLockBw.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barSAMLockBw.BarOuterColor = System.Drawing.Color.Silver;
            this.barSAMLockBw.BarPenColor = System.Drawing.Color.Black;
            this.barSAMLockBw.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barSAMLockBw.LabelAColor = System.Drawing.Color.Yellow;
            this.barSAMLockBw.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barSAMLockBw.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barSAMLockBw.LargeChange = ((uint)(5u));
            this.barSAMLockBw.Location = new System.Drawing.Point(3, 52);
            this.barSAMLockBw.Maximum = 1000;
            this.barSAMLockBw.Minimum = FREQ_SETTINGS_LIST_LENGTH;
            this.barSAMLockBw.MouseWheelBarPartitions = SEG_MAIN_8B;
            this.barSAMLockBw.Name = "barSAMLockBw";
            this.barSAMLockBw.Size = new System.Drawing.Size(53, 12);
            this.barSAMLockBw.SmallChange = ((uint)(2u));
            this.barSAMLockBw.TabIndex = 1221;
            this.barSAMLockBw.Text = "colorSlider2";
            this.barSAMLockBw.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barSAMLockBw.ThumbSize = 8;
            this.barSAMLockBw.ValueChanged += new System.EventHandler(this.barSAMLockBw_ValueChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkSamMed);
            this.panel4.Controls.Add(this.chkSamSlow);
            this.panel4.Controls.Add(this.chkSamFast);
            this.panel4.Location = new System.Drawing.Point(1, FREQ_SETTINGS_LIST_LENGTH);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(58, FREQ_SETTINGS_LIST_LENGTH);
            this.panel4.TabIndex = 1224;
            // 
            // lblSAMLockBw
            // 
            this.lblSAMLockBw.AutoSize = true;
            this.lblSAMLockBw.BackColor = System.Drawing.Color.Transparent;
            this.lblSAMLockBw.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSAMLockBw.ForeColor = System.Drawing.Color.Silver;
            this.lblSAMLockBw.Location = new System.Drawing.Point(14, SEG_PRE_1);
            this.lblSAMLockBw.Name = "lblSAMLockBw";
            this.lblSAMLockBw.Size = new System.Drawing.Size(SEG_DRV, 14);
            this.lblSAMLockBw.TabIndex = 1222;
            this.lblSAMLockBw.Text = "200Hz";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Silver;
            this.label25.Location = new System.Drawing.Point(2, 40);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(54, 14);
            this.label25.TabIndex = 1223;
            this.label25.Text = "Lock BW";
            // 
            // panECSS
            // 
            this.panECSS.Controls.Add(this.panel3);
            this.panECSS.Controls.Add(this.label26);
            this.panECSS.Controls.Add(this.barEcssLockBw);
            this.panECSS.Controls.Add(this.panel1);
            this.panECSS.Controls.Add(this.chkEcssL);
            this.panECSS.Controls.Add(this.chkEcssD);
            this.panECSS.Controls.Add(this.chkEcssH);
            this.panECSS.Location = new System.Drawing.Point(1, SEG_MAIN_4F);
            this.panECSS.Name = "panECSS";
            this.panECSS.Size = new System.Drawing.Size(59, SMETER_BAR8);
            this.panECSS.TabIndex = 1216;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkEcssMed);
            this.panel3.Controls.Add(this.chkEcssSlow);
            this.panel3.Controls.Add(this.chkEcssFast);
            this.panel3.Location = new System.Drawing.Point(2, SEG_DRV);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(54, FREQ_SETTINGS_LIST_LENGTH);
            this.panel3.TabIndex = 1224;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.Silver;
            this.label26.Location = new System.Drawing.Point(1, 58);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(54, 14);
            this.label26.TabIndex = 1223;
            this.label26.Text = "Lock BW";
            // 
            // barEcssLockBw
            // 
            this.barEcssLockBw.BackColor = System.Drawing.Color.Transparent;
            this.barEcssLockBw.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barEcssLockBw.BarOuterColor = System.Drawing.Color.Silver;
            this.barEcssLockBw.BarPenColor = System.Drawing.Color.Black;
            this.barEcssLockBw.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barEcssLockBw.LabelAColor = System.Drawing.Color.Yellow;
            this.barEcssLockBw.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barEcssLockBw.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barEcssLockBw.LargeChange = ((uint)(5u));
            this.barEcssLockBw.Location = new System.Drawing.Point(3, 70);
            this.barEcssLockBw.Maximum = 500;
            this.barEcssLockBw.Minimum = 10;
            this.barEcssLockBw.MouseWheelBarPartitions = SEG_MAIN_8B;
            this.barEcssLockBw.Name = "barEcssLockBw";
            this.barEcssLockBw.Size = new System.Drawing.Size(53, 12);
            this.barEcssLockBw.SmallChange = ((uint)(2u));
            this.barEcssLockBw.TabIndex = 1221;
            this.barEcssLockBw.Text = "colorSlider2";
            this.barEcssLockBw.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barEcssLockBw.ThumbSize = 8;
            this.barEcssLockBw.Value = 500;
            this.barEcssLockBw.ValueChanged += new System.EventHandler(this.barEcssLockBw_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkEcssNarrow);
            this.panel1.Controls.Add(this.chkEcssWide);
            this.panel1.Location = new System.Drawing.Point(2, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(57, FREQ_SETTINGS_LIST_LENGTH);
            this.panel1.TabIndex = 1220;
            // 
            // chkDres
            // 
            this.chkDres.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDres.BackColor = System.Drawing.Color.Transparent;
            this.chkDres.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkDres.BackgroundImage")));
            this.chkDres.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkDres.FlatAppearance.BorderSize = 0;
            this.chkDres.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkDres.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkDres.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkDres.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDres.ForeColor = System.Drawing.Color.Transparent;
            this.chkDres.Location = new System.Drawing.Point(7, SEG_MAIN_3B);
            this.chkDres.Name = "chkDres";
            this.chkDres.Size = new System.Drawing.Size(42, 22);
            this.chkDres.TabIndex = 1214;
            this.chkDres.UseVisualStyleBackColor = false;
            this.chkDres.CheckedChanged += new System.EventHandler(this.chkDres_CheckedChanged);
            // 
            // pictAgcSat
            // 
            this.pictAgcSat.BackColor = System.Drawing.Color.Transparent;
            this.pictAgcSat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictAgcSat.BackgroundImage")));
            this.pictAgcSat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictAgcSat.Location = new System.Drawing.Point(SEG_ATT_2, SEG_SMETER_1G);
            this.pictAgcSat.Name = "pictAgcSat";
            this.pictAgcSat.Size = new System.Drawing.Size(SEG_VFO, 22);
            this.pictAgcSat.TabIndex = 1186;
            this.pictAgcSat.TabStop = false;
            this.pictAgcSat.Visible = false;
            // 
            // lblStereo
            // 
            this.lblStereo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStereo.AutoSize = true;
            this.lblStereo.BackColor = System.Drawing.Color.Transparent;
            this.lblStereo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStereo.ForeColor = System.Drawing.Color.Red;
            this.lblStereo.Location = new System.Drawing.Point(4, 182);
            this.lblStereo.Name = "lblStereo";
            this.lblStereo.Size = new System.Drawing.Size(48, 14);
            this.lblStereo.TabIndex = 1213;
            this.lblStereo.Text = "STEREO";
            this.lblStereo.Visible = false;
            // 
            // chkMono
            // 
            this.chkMono.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkMono.BackColor = System.Drawing.Color.Transparent;
            this.chkMono.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkMono.BackgroundImage")));
            this.chkMono.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkMono.FlatAppearance.BorderSize = 0;
            this.chkMono.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkMono.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkMono.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkMono.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMono.ForeColor = System.Drawing.Color.Transparent;
            this.chkMono.Location = new System.Drawing.Point(6, SEG_SMETER_3C);
            this.chkMono.Name = "chkMono";
            this.chkMono.Size = new System.Drawing.Size(42, 22);
            this.chkMono.TabIndex = 1212;
            this.chkMono.UseVisualStyleBackColor = false;
            this.chkMono.CheckedChanged += new System.EventHandler(this.chkMono_CheckedChanged);
            // 
            // barGain
            // 
            this.barGain.BackColor = System.Drawing.Color.Transparent;
            this.barGain.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barGain.BarOuterColor = System.Drawing.Color.Silver;
            this.barGain.BarPenColor = System.Drawing.Color.Black;
            this.barGain.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barGain.LabelAColor = System.Drawing.Color.Yellow;
            this.barGain.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barGain.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barGain.LargeChange = ((uint)(5u));
            this.barGain.Location = new System.Drawing.Point(SEG_MAIN_5G, 204);
            this.barGain.Maximum = 400;
            this.barGain.Minimum = -100;
            this.barGain.MouseWheelBarPartitions = SEG_MAIN_8B;
            this.barGain.Name = "barGain";
            this.barGain.Size = new System.Drawing.Size(76, 12);
            this.barGain.SmallChange = ((uint)(2u));
            this.barGain.TabIndex = 1184;
            this.barGain.Text = "colorSlider2";
            this.barGain.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barGain.ThumbSize = 8;
            this.barGain.Value = SEG_MAIN_1C;
            this.barGain.ValueChanged += new System.EventHandler(this.barGain_ValueChanged);
            this.barGain.MouseEnter += new System.EventHandler(this.barGain_MouseEnter);
            this.barGain.MouseLeave += new System.EventHandler(this.barGain_MouseLeave);
            // 
            // lblPresel
            // 
            this.lblPresel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPresel.AutoSize = true;
            this.lblPresel.BackColor = System.Drawing.Color.Transparent;
            this.lblPresel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPresel.ForeColor = System.Drawing.Color.Orange;
            this.lblPresel.Location = new System.Drawing.Point(SEG_MAIN_6C, 7);
            this.lblPresel.Name = "lblPresel";
            this.lblPresel.Size = new System.Drawing.Size(SMETER_BAR10, 14);
            this.lblPresel.TabIndex = 1211;
            this.lblPresel.Text = "Presel Bypass";
            this.lblPresel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictVRX4
            // 
            this.pictVRX4.BackColor = System.Drawing.Color.DarkRed;
            this.pictVRX4.Location = new System.Drawing.Point(SEG_SMETER_3E, SEG_MAIN_5F);
            this.pictVRX4.Name = "pictVRX4";
            this.pictVRX4.Size = new System.Drawing.Size(46, 4);
            this.pictVRX4.TabIndex = 1207;
            this.pictVRX4.TabStop = false;
            // 
            // pictVRX3
            // 
            this.pictVRX3.BackColor = System.Drawing.Color.DarkRed;
            this.pictVRX3.Location = new System.Drawing.Point(SEG_MAIN_7A, SEG_MAIN_5F);
            this.pictVRX3.Name = "pictVRX3";
            this.pictVRX3.Size = new System.Drawing.Size(46, 4);
            this.pictVRX3.TabIndex = 1206;
            this.pictVRX3.TabStop = false;
            // 
            // pictVRX2
            // 
            this.pictVRX2.BackColor = System.Drawing.Color.DarkRed;
            this.pictVRX2.Location = new System.Drawing.Point(53, SEG_MAIN_5F);
            this.pictVRX2.Name = "pictVRX2";
            this.pictVRX2.Size = new System.Drawing.Size(46, 4);
            this.pictVRX2.TabIndex = 1205;
            this.pictVRX2.TabStop = false;
            // 
            // pictVRX1
            // 
            this.pictVRX1.BackColor = System.Drawing.Color.DarkRed;
            this.pictVRX1.Location = new System.Drawing.Point(0, SEG_MAIN_5F);
            this.pictVRX1.Name = "pictVRX1";
            this.pictVRX1.Size = new System.Drawing.Size(46, 4);
            this.pictVRX1.TabIndex = 1204;
            this.pictVRX1.TabStop = false;
            // 
            // barNB
            // 
            this.barNB.BackColor = System.Drawing.Color.Transparent;
            this.barNB.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barNB.BarOuterColor = System.Drawing.Color.Silver;
            this.barNB.BarPenColor = System.Drawing.Color.Black;
            this.barNB.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barNB.Enabled = false;
            this.barNB.LabelAColor = System.Drawing.Color.Yellow;
            this.barNB.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barNB.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barNB.LargeChange = ((uint)(5u));
            this.barNB.Location = new System.Drawing.Point(SEG_MAIN_6F, SEG_B);
            this.barNB.Maximum = 1000;
            this.barNB.MouseWheelBarPartitions = SEG_MAIN_8B;
            this.barNB.Name = "barNB";
            this.barNB.Size = new System.Drawing.Size(SMETER_BAR4, 12);
            this.barNB.SmallChange = ((uint)(2u));
            this.barNB.TabIndex = 1199;
            this.barNB.Text = "colorSlider2";
            this.barNB.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barNB.ThumbSize = 8;
            this.barNB.Value = SEG_MAIN_1C;
            this.barNB.ValueChanged += new System.EventHandler(this.barNB_ValueChanged);
            this.barNB.MouseEnter += new System.EventHandler(this.barNB_MouseEnter);
            this.barNB.MouseLeave += new System.EventHandler(this.barNB_MouseLeave);
            // 
            // checkBoxLP30MHZ
            // 
            this.checkBoxLP30MHZ.AutoSize = true;
            this.checkBoxLP30MHZ.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxLP30MHZ.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLP30MHZ.ForeColor = System.Drawing.Color.Silver;
            this.checkBoxLP30MHZ.Location = new System.Drawing.Point(SEG_MAIN_5E, 5);
            this.checkBoxLP30MHZ.Name = "checkBoxLP30MHZ";
            this.checkBoxLP30MHZ.Size = new System.Drawing.Size(75, 18);
            this.checkBoxLP30MHZ.TabIndex = 1106;
            this.checkBoxLP30MHZ.Text = "LP30MHz";
            this.checkBoxLP30MHZ.UseVisualStyleBackColor = false;
            this.checkBoxLP30MHZ.CheckedChanged += new System.EventHandler(this.checkBoxLP30MHZ_CheckedChanged);
            // 
            // chkNB
            // 
            this.chkNB.AutoSize = true;
            this.chkNB.BackColor = System.Drawing.Color.Transparent;
            this.chkNB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNB.ForeColor = System.Drawing.Color.Silver;
            this.chkNB.Location = new System.Drawing.Point(2, 27);
            this.chkNB.Name = "chkNB";
            this.chkNB.Size = new System.Drawing.Size(SEG_MAIN_8D, 18);
            this.chkNB.TabIndex = 1198;
            this.chkNB.Text = "Noise Blanker";
            this.chkNB.UseVisualStyleBackColor = false;
            this.chkNB.CheckedChanged += new System.EventHandler(this.chkNB_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Silver;
            this.label11.Location = new System.Drawing.Point(SEG_MAIN_7A, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(SEG_PRE_1, 14);
            this.label11.TabIndex = 1073;
            this.label11.Text = "Frequency";
            // 
            // lblAgcSat
            // 
            this.lblAgcSat.AutoSize = true;
            this.lblAgcSat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAgcSat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgcSat.ForeColor = System.Drawing.Color.White;
            this.lblAgcSat.Location = new System.Drawing.Point(SMETER_BAR14, 183);
            this.lblAgcSat.Name = "lblAgcSat";
            this.lblAgcSat.Size = new System.Drawing.Size(32, 14);
            this.lblAgcSat.TabIndex = 1187;
            this.lblAgcSat.Text = "CLIP";
            this.lblAgcSat.Visible = false;
            // 
            // numNotch2Freq
            // 
            this.numNotch2Freq.BackColor = System.Drawing.Color.Black;
            this.numNotch2Freq.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numNotch2Freq.ForeColor = System.Drawing.Color.Silver;
            this.numNotch2Freq.Location = new System.Drawing.Point(SEG_MAIN_7A, SMETER_BAR5);
            this.numNotch2Freq.Maximum = new decimal(new int[] {
            1056413696,
            349,
            0,
            0});
            this.numNotch2Freq.Name = "numNotch2Freq";
            this.numNotch2Freq.Size = new System.Drawing.Size(SEG_MAIN_9G, FREQ_SETTINGS_LIST_LENGTH);
            this.numNotch2Freq.TabIndex = 1074;
            this.numNotch2Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNotch2Freq.ThousandsSeparator = true;
            this.numNotch2Freq.Value = new decimal(new int[] {
            1533465908,
            2,
            0,
            0});
            this.numNotch2Freq.ValueChanged += new System.EventHandler(this.numNotch2Freq_ValueChanged);
            this.numNotch2Freq.Enter += new System.EventHandler(this.numNotch2Freq_Enter);
            this.numNotch2Freq.Leave += new System.EventHandler(this.numNotch2Freq_Leave);
            // 
            // numNotch1Freq
            // 
            this.numNotch1Freq.BackColor = System.Drawing.Color.Black;
            this.numNotch1Freq.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numNotch1Freq.ForeColor = System.Drawing.Color.Silver;
            this.numNotch1Freq.Location = new System.Drawing.Point(SEG_MAIN_7A, SEG_RX);
            this.numNotch1Freq.Maximum = new decimal(new int[] {
            1056413696,
            349,
            0,
            0});
            this.numNotch1Freq.Name = "numNotch1Freq";
            this.numNotch1Freq.Size = new System.Drawing.Size(SEG_MAIN_9G, FREQ_SETTINGS_LIST_LENGTH);
            this.numNotch1Freq.TabIndex = 1072;
            this.numNotch1Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNotch1Freq.ThousandsSeparator = true;
            this.numNotch1Freq.Value = new decimal(new int[] {
            -1153550984,
            SEG_A,
            0,
            0});
            this.numNotch1Freq.ValueChanged += new System.EventHandler(this.numNotch1Freq_ValueChanged);
            this.numNotch1Freq.Enter += new System.EventHandler(this.numNotch1Freq_Enter);
            this.numNotch1Freq.Leave += new System.EventHandler(this.numNotch1Freq_Leave);
            // 
            // numNotch1Bw
            // 
            this.numNotch1Bw.BackColor = System.Drawing.Color.Black;
            this.numNotch1Bw.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numNotch1Bw.ForeColor = System.Drawing.Color.Silver;
            this.numNotch1Bw.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNotch1Bw.Location = new System.Drawing.Point(52, SEG_RX);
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
            this.numNotch1Bw.ValueChanged += new System.EventHandler(this.numNotch1Bw_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Silver;
            this.label12.Location = new System.Drawing.Point(53, 45);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(SEG_VFO, 14);
            this.label12.TabIndex = 1081;
            this.label12.Text = "BW";
            // 
            // numNotch2Bw
            // 
            this.numNotch2Bw.BackColor = System.Drawing.Color.Black;
            this.numNotch2Bw.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numNotch2Bw.ForeColor = System.Drawing.Color.Silver;
            this.numNotch2Bw.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNotch2Bw.Location = new System.Drawing.Point(52, SMETER_BAR5);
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
            SEG_MAIN_8B,
            0,
            0,
            0});
            this.numNotch2Bw.ValueChanged += new System.EventHandler(this.numNotch2Bw_ValueChanged);
            // 
            // comboBoxAGC
            // 
            this.comboBoxAGC.BackColor = System.Drawing.Color.Black;
            this.comboBoxAGC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAGC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxAGC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAGC.ForeColor = System.Drawing.Color.Silver;
            this.comboBoxAGC.FormattingEnabled = true;
            this.comboBoxAGC.Items.AddRange(new object[] {
            "OFF",
            "SLOW",
            "MEDIUM",
            "FAST"});
            this.comboBoxAGC.Location = new System.Drawing.Point(SEG_MAIN_5G, 179);
            this.comboBoxAGC.Name = "comboBoxAGC";
            this.comboBoxAGC.Size = new System.Drawing.Size(SMETER_BAR2, 22);
            this.comboBoxAGC.TabIndex = 1083;
            this.comboBoxAGC.TabStop = false;
            this.comboBoxAGC.SelectedIndexChanged += new System.EventHandler(this.comboBoxAGC_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Silver;
            this.label17.Location = new System.Drawing.Point(3, 45);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 14);
            this.label17.TabIndex = 1177;
            this.label17.Text = "Notch ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(SMETER_BAR10, SEG_MAIN_3D);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(SEG_DRV, 14);
            this.label2.TabIndex = 1051;
            this.label2.Text = "Mode";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(SEG_MAIN_9B, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 14);
            this.label3.TabIndex = 1183;
            this.label3.Text = "AGC";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Silver;
            this.label9.Location = new System.Drawing.Point(SEG_W, SEG_SMETER_3E);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 14);
            this.label9.TabIndex = 1071;
            this.label9.Text = "Filter BW";
            // 
            // lblAgcGain
            // 
            this.lblAgcGain.AutoSize = true;
            this.lblAgcGain.BackColor = System.Drawing.Color.Transparent;
            this.lblAgcGain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgcGain.ForeColor = System.Drawing.Color.Silver;
            this.lblAgcGain.Location = new System.Drawing.Point(SEG_MAIN_9F, 202);
            this.lblAgcGain.Name = "lblAgcGain";
            this.lblAgcGain.Size = new System.Drawing.Size(31, 14);
            this.lblAgcGain.TabIndex = 1185;
            this.lblAgcGain.Text = "Gain";
            // 
            // barDres
            // 
            this.barDres.BackColor = System.Drawing.Color.Transparent;
            this.barDres.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barDres.BarOuterColor = System.Drawing.Color.Silver;
            this.barDres.BarPenColor = System.Drawing.Color.Black;
            this.barDres.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barDres.Enabled = false;
            this.barDres.LabelAColor = System.Drawing.Color.Yellow;
            this.barDres.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barDres.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barDres.LargeChange = ((uint)(5u));
            this.barDres.Location = new System.Drawing.Point(2, SEG_SMETER_3G);
            this.barDres.MouseWheelBarPartitions = SEG_MAIN_8B;
            this.barDres.Name = "barDres";
            this.barDres.Size = new System.Drawing.Size(53, 12);
            this.barDres.SmallChange = ((uint)(2u));
            this.barDres.TabIndex = 1215;
            this.barDres.Text = "colorSlider2";
            this.barDres.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barDres.ThumbSize = 8;
            this.barDres.ValueChanged += new System.EventHandler(this.barDres_ValueChanged);
            // 
            // lblEcssLockBw
            // 
            this.lblEcssLockBw.AutoSize = true;
            this.lblEcssLockBw.BackColor = System.Drawing.Color.Transparent;
            this.lblEcssLockBw.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEcssLockBw.ForeColor = System.Drawing.Color.Silver;
            this.lblEcssLockBw.Location = new System.Drawing.Point(SEG_RX, 201);
            this.lblEcssLockBw.Name = "lblEcssLockBw";
            this.lblEcssLockBw.Size = new System.Drawing.Size(SEG_DRV, 14);
            this.lblEcssLockBw.TabIndex = 1222;
            this.lblEcssLockBw.Text = "200Hz";
            // 
            // chkCwRev
            // 
            this.chkCwRev.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkCwRev.BackgroundImage = global::MiraLin.Properties.Resources.BtnRevOff;
            this.chkCwRev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkCwRev.FlatAppearance.BorderSize = 0;
            this.chkCwRev.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkCwRev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkCwRev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkCwRev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCwRev.Location = new System.Drawing.Point(9, 182);
            this.chkCwRev.Name = "chkCwRev";
            this.chkCwRev.Size = new System.Drawing.Size(42, 22);
            this.chkCwRev.TabIndex = 1225;
            this.chkCwRev.UseVisualStyleBackColor = true;
            this.chkCwRev.CheckedChanged += new System.EventHandler(this.chkCwRev_CheckedChanged);
            // 
            // comboAntenna
            // 
            this.comboAntenna.BackColor = System.Drawing.Color.Black;
            this.comboAntenna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAntenna.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboAntenna.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAntenna.ForeColor = System.Drawing.Color.Silver;
            this.comboAntenna.FormattingEnabled = true;
            this.comboAntenna.Items.AddRange(new object[] {
            "HF 1",
            "HF 2"});
            this.comboAntenna.Location = new System.Drawing.Point(SMETER_BAR3, 4);
            this.comboAntenna.Name = "comboAntenna";
            this.comboAntenna.Size = new System.Drawing.Size(47, 22);
            this.comboAntenna.TabIndex = 1236;
            this.comboAntenna.TabStop = false;
            this.comboAntenna.Visible = false;
            this.comboAntenna.SelectedIndexChanged += new System.EventHandler(this.comboAntenna_SelectedIndexChanged);
            // 
            // checkBoxATT
            // 
            this.checkBoxATT.AutoSize = true;
            this.checkBoxATT.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxATT.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxATT.ForeColor = System.Drawing.Color.Silver;
            this.checkBoxATT.Location = new System.Drawing.Point(2, 6);
            this.checkBoxATT.Name = "checkBoxATT";
            this.checkBoxATT.Size = new System.Drawing.Size(SMETER_BAR9, 18);
            this.checkBoxATT.TabIndex = 1105;
            this.checkBoxATT.Text = "Attenuator";
            this.checkBoxATT.UseVisualStyleBackColor = false;
            this.checkBoxATT.CheckedChanged += new System.EventHandler(this.checkBoxATT_CheckedChanged);
            // 
            // comboAttDUOrS3
            // 
            this.comboAttDUOrS3.BackColor = System.Drawing.Color.Black;
            this.comboAttDUOrS3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAttDUOrS3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboAttDUOrS3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAttDUOrS3.ForeColor = System.Drawing.Color.Silver;
            this.comboAttDUOrS3.FormattingEnabled = true;
            this.comboAttDUOrS3.Items.AddRange(new object[] {
            "ATT   0dB",
            "ATT 10dB",
            "ATT 20dB",
            "ATT 30dB"});
            this.comboAttDUOrS3.Location = new System.Drawing.Point(2, 4);
            this.comboAttDUOrS3.Name = "comboAttDUOrS3";
            this.comboAttDUOrS3.Size = new System.Drawing.Size(75, 22);
            this.comboAttDUOrS3.TabIndex = 1217;
            this.comboAttDUOrS3.TabStop = false;
            this.comboAttDUOrS3.SelectedIndexChanged += new System.EventHandler(this.comboAttDUOrS3_SelectedIndexChanged);
            // 
            // panSet2
            // 
            this.panSet2.Controls.Add(this.colorSliderLMS);
            this.panSet2.Controls.Add(this.chkDenoise);
        }
    }
}
