using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.MemoryMappedFiles;
using System.Windows.Forms;

namespace MiraLin
{
	public partial class RX2 : System.Windows.Forms.Form, IRemoteCmd
    {
        #region Designer

        /// <summary>
        /// Receiver panels and AGC fields start hidden; button images load from RX2's resources.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RX2));
            numAgcFastDecay.Value = 1000;
            numAgcFastDecay.Visible = false;

            numAgcMedDecay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),((int)(((byte)(64)))),((int)(((byte)(64)))));
            numAgcMedDecay.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numAgcMedDecay.ForeColor = System.Drawing.Color.Silver;
            numAgcMedDecay.Location = new System.Drawing.Point(176, 117);
            numAgcMedDecay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            numAgcMedDecay.Name = "numAgcMedDecay";
            numAgcMedDecay.ReadOnly = true;
            numAgcMedDecay.Size = new System.Drawing.Size(93, 23);
            numAgcMedDecay.TabIndex = 1118;
            numAgcMedDecay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numAgcMedDecay.ThousandsSeparator = true;
            numAgcMedDecay.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            numAgcMedDecay.Visible = false;

            numAgcSlowAttack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            numAgcSlowAttack.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numAgcSlowAttack.ForeColor = System.Drawing.Color.Silver;
            numAgcSlowAttack.Location = new System.Drawing.Point(77,141);
            numAgcSlowAttack.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            numAgcSlowAttack.Name = "numAgcSlowAttack";
            numAgcSlowAttack.ReadOnly = true;
            numAgcSlowAttack.Size = new System.Drawing.Size(93, 23);
            numAgcSlowAttack.TabIndex = 1119;
            numAgcSlowAttack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numAgcSlowAttack.ThousandsSeparator = true;
            numAgcSlowAttack.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            numAgcSlowAttack.Visible = false;

            numAgcSlowDecay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            numAgcSlowDecay.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numAgcSlowDecay.ForeColor = System.Drawing.Color.Silver;
            numAgcSlowDecay.Location = new System.Drawing.Point(176, 143);
            numAgcSlowDecay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            numAgcSlowDecay.Name = "numAgcSlowDecay";
            numAgcSlowDecay.ReadOnly = true;
            numAgcSlowDecay.Size = new System.Drawing.Size(93, 23);
            numAgcSlowDecay.TabIndex = 1122;
            numAgcSlowDecay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numAgcSlowDecay.ThousandsSeparator = true;
            numAgcSlowDecay.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            numAgcSlowDecay.Visible = false;

            lblSmeter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            lblSmeter.AutoSize = true;
            lblSmeter.BackColor = System.Drawing.Color.Transparent;
            lblSmeter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSmeter.ForeColor = System.Drawing.Color.Silver;
            lblSmeter.Location = new System.Drawing.Point(548,0);
            lblSmeter.Name = "lblSmeter";
            lblSmeter.Size = new System.Drawing.Size(56, 19);
            lblSmeter.TabIndex = 1128;
            lblSmeter.Text = "S9+60";
            lblSmeter.TextAlign = System.Drawing.ContentAlignment.TopRight;

            label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            label21.AutoSize = true;
            label21.BackColor = System.Drawing.Color.Transparent;
            label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label21.ForeColor = System.Drawing.Color.Silver;
            label21.Location = new System.Drawing.Point(252,3);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(51, 14);
            label21.TabIndex = 1130;
            label21.Text = "S-Meter";

            lblTMate.AutoSize = true;
            lblTMate.BackColor = System.Drawing.Color.Transparent;
            lblTMate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTMate.ForeColor = System.Drawing.Color.Orange;
            lblTMate.Location = new System.Drawing.Point(31, ID_MODE_RTTY);
            lblTMate.Name = "lblTMate";
            lblTMate.Size = new System.Drawing.Size(102, 14);
            lblTMate.TabIndex = 1131;
            lblTMate.Text = "TMate Tune Freq.";
            lblTMate.Visible = false;

            panelMain.BackColor = System.Drawing.Color.Transparent;
            panelMain.Controls.Add(this.lblCAT);
            panelMain.Controls.Add(this.panRx3);
            panelMain.Controls.Add(this.panRx4);
            panelMain.Controls.Add(this.panRx2);
            panelMain.Controls.Add(this.panRx1);
            panelMain.Controls.Add(this.evrivexRangeControl1);
            panelMain.Controls.Add(this.btnShowAF);
            panelMain.Controls.Add(this.btnShowIF);
            panelMain.Controls.Add(this.trackBar1);
            panelMain.Controls.Add(this.panel2);
            panelMain.Controls.Add(this.btnPanRight);
            panelMain.Controls.Add(this.btnPanLeft);
            panelMain.Controls.Add(this.btnCompact2);
            panelMain.Controls.Add(this.freqScrollBar2);
            panelMain.Controls.Add(this.btnZoomM);
            panelMain.Controls.Add(this.btnZoomP);
            panelMain.Controls.Add(this.lblTMate);
            panelMain.Controls.Add(this.freqScrollBar3);
            panelMain.Controls.Add(this.btnResetZoom);
            panelMain.Controls.Add(this.numAgcSlowDecay);
            panelMain.Controls.Add(this.numAgcSlowAttack);
            panelMain.Controls.Add(this.numAgcMedDecay);
            panelMain.Controls.Add(this.numAgcFastDecay);
            panelMain.Controls.Add(this.numAgcMedAttack);
            panelMain.Controls.Add(this.numAgcFastAttack);
            panelMain.Controls.Add(this.numCwHsDeltaFreq);
            panelMain.Controls.Add(this.numCwBfoFreq);
            panelMain.Controls.Add(this.freqScrollBar1);
            panelMain.Controls.Add(this.plotter1);
            panelMain.Controls.Add(this.evrivexWaterfall1);
            panelMain.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            panelMain.ForeColor = System.Drawing.Color.PaleGreen;
            panelMain.Location = new System.Drawing.Point(3, 49);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(770, 496);
            panelMain.TabIndex = 1062;
            panelMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelMain_MouseDown);
 
            lblCAT.AutoSize = true;
            lblCAT.BackColor = System.Drawing.Color.Transparent;
            lblCAT.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCAT.ForeColor = System.Drawing.Color.Lime;
            lblCAT.Location = new System.Drawing.Point(3, ID_MODE_RTTY);
            lblCAT.Name = "lblCAT";
            lblCAT.Size = new System.Drawing.Size(29, 14);
            lblCAT.TabIndex = 1192;
            lblCAT.Text = "CAT";
            lblCAT.Visible = false;

            panRx3.Controls.Add(this.chkTx3Adv);
            panRx3.Controls.Add(this.chkTx3InPad);
            panRx3.Controls.Add(this.chkTx3InKey);
            panRx3.Controls.Add(this.chkTx3InUsb);
            panRx3.Controls.Add(this.chkTx3InMic);
            panRx3.Controls.Add(this.comboTxMode3);
            panRx3.Controls.Add(this.chkTx3);
            panRx3.Controls.Add(this.lblFreqRx3);
            panRx3.Location = new System.Drawing.Point(291, 219);
            panRx3.Name = "panRx3";
            panRx3.Size = new System.Drawing.Size(243, 34);
            panRx3.TabIndex = 1190;
            panRx3.Visible = false;
            panRx3.Click += new System.EventHandler(this.panRx3_Click);
 
            chkTx3Adv.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx3Adv.BackColor = System.Drawing.Color.Transparent;
            chkTx3Adv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx3Adv.BackgroundImage")));
            chkTx3Adv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx3Adv.FlatAppearance.BorderSize = 0;
            chkTx3Adv.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx3Adv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx3Adv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx3Adv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx3Adv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx3Adv.ForeColor = System.Drawing.Color.Silver;
            chkTx3Adv.Location = new System.Drawing.Point(216, 6);
            chkTx3Adv.Name = "chkTx3Adv";
            chkTx3Adv.Size = new System.Drawing.Size(23, 23);
            chkTx3Adv.TabIndex = 1226;
            chkTx3Adv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx3Adv.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx3Adv.UseVisualStyleBackColor = false;
            chkTx3Adv.CheckedChanged += new System.EventHandler(this.chkTx3Adv_CheckedChanged);
            chkTx3Adv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx3Adv_MouseDown);

            chkTx3InPad.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx3InPad.BackColor = System.Drawing.Color.Transparent;
            chkTx3InPad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx3InPad.BackgroundImage")));
            chkTx3InPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx3InPad.FlatAppearance.BorderSize = 0;
            chkTx3InPad.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx3InPad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx3InPad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx3InPad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx3InPad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx3InPad.ForeColor = System.Drawing.Color.Silver;
            chkTx3InPad.Location = new System.Drawing.Point(191, 6);
            chkTx3InPad.Name = "chkTx3InPad";
            chkTx3InPad.Size = new System.Drawing.Size(23, 23);
            chkTx3InPad.TabIndex = 1225;
            chkTx3InPad.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx3InPad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx3InPad.UseVisualStyleBackColor = false;
            chkTx3InPad.Visible = false;
            chkTx3InPad.CheckedChanged += new System.EventHandler(this.chkTx3InPad_CheckedChanged);

            chkTx3InKey.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx3InKey.BackColor = System.Drawing.Color.Transparent;
            chkTx3InKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx3InKey.BackgroundImage")));
            chkTx3InKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx3InKey.Checked = true;
            chkTx3InKey.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTx3InKey.FlatAppearance.BorderSize = 0;
            chkTx3InKey.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx3InKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx3InKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx3InKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx3InKey.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx3InKey.ForeColor = System.Drawing.Color.Silver;
            chkTx3InKey.Location = new System.Drawing.Point(166, 6);
            chkTx3InKey.Name = "chkTx3InKey";
            chkTx3InKey.Size = new System.Drawing.Size(23, 23);
            chkTx3InKey.TabIndex = 1224;
            chkTx3InKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx3InKey.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx3InKey.UseVisualStyleBackColor = false;
            chkTx3InKey.Visible = false;
            chkTx3InKey.CheckedChanged += new System.EventHandler(this.chkTx3InKey_CheckedChanged);

            chkTx3InUsb.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx3InUsb.BackColor = System.Drawing.Color.Transparent;
            chkTx3InUsb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx3InUsb.BackgroundImage")));
            chkTx3InUsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx3InUsb.FlatAppearance.BorderSize = 0;
            chkTx3InUsb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx3InUsb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx3InUsb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx3InUsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx3InUsb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx3InUsb.ForeColor = System.Drawing.Color.Silver;
            chkTx3InUsb.Location = new System.Drawing.Point(191, 6);
            chkTx3InUsb.Name = "chkTx3InUsb";
            chkTx3InUsb.Size = new System.Drawing.Size(23, 23);
            chkTx3InUsb.TabIndex = 1219;
            chkTx3InUsb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx3InUsb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx3InUsb.UseVisualStyleBackColor = false;
            chkTx3InUsb.CheckedChanged += new System.EventHandler(this.chkTx3InUsb_CheckedChanged);

            chkTx3InMic.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx3InMic.BackColor = System.Drawing.Color.Transparent;
            chkTx3InMic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx3InMic.BackgroundImage")));
            chkTx3InMic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx3InMic.Checked = true;
            chkTx3InMic.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTx3InMic.FlatAppearance.BorderSize = 0;
            chkTx3InMic.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx3InMic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx3InMic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx3InMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx3InMic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx3InMic.ForeColor = System.Drawing.Color.Silver;
            chkTx3InMic.Location = new System.Drawing.Point(166, 6);
            chkTx3InMic.Name = "chkTx3InMic";
            chkTx3InMic.Size = new System.Drawing.Size(23, 23);
            chkTx3InMic.TabIndex = 1217;
            chkTx3InMic.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx3InMic.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx3InMic.UseVisualStyleBackColor = false;
            chkTx3InMic.CheckedChanged += new System.EventHandler(this.chkTx3InMic_CheckedChanged);

            comboTxMode3.BackColor = System.Drawing.Color.Black;
            comboTxMode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboTxMode3.Enabled = false;
            comboTxMode3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboTxMode3.ForeColor = System.Drawing.Color.Silver;
            comboTxMode3.FormattingEnabled = true;
            comboTxMode3.Items.AddRange(new object[] {
            "CW",
            "USB",
            "LSB",
            "AM",
            "FM"});
            comboTxMode3.Location = new System.Drawing.Point(111, 6);
            comboTxMode3.MaxDropDownItems = 10;
            comboTxMode3.Name = "comboTxMode3";
            comboTxMode3.Size = new System.Drawing.Size(48, 22);
            comboTxMode3.TabIndex = 1179;
            comboTxMode3.TabStop = false;
            comboTxMode3.SelectedIndexChanged += new System.EventHandler(this.comboTxMode3_SelectedIndexChanged);

            chkTx3.BtnText = "TX";
            chkTx3.Checked = false;
            chkTx3.CheckedBackColor = System.Drawing.Color.Red;
            chkTx3.CheckedTextColor = System.Drawing.Color.Black;
            chkTx3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx3.Location = new System.Drawing.Point(3, 9);
            chkTx3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            chkTx3.Name = "chkTx3";
            chkTx3.Radius = 4;
            chkTx3.Size = new System.Drawing.Size(25, 15);
            chkTx3.TabIndex = 1178;
            chkTx3.UncheckedBackColor = System.Drawing.Color.Transparent;
            chkTx3.UncheckedTextColor = System.Drawing.Color.Red;
            chkTx3.Xtext = 3;
            chkTx3.Ytext = 1;
            chkTx3.CheckedChanged += new System.EventHandler(this.chkTx3_CheckedChanged);
            chkTx3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx3_MouseDown);

            lblFreqRx3.BackColor = System.Drawing.Color.Transparent;
            lblFreqRx3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFreqRx3.ForeColor = System.Drawing.Color.Silver;
            lblFreqRx3.Location = new System.Drawing.Point(29, 10);
            lblFreqRx3.Margin = new System.Windows.Forms.Padding(0);
            lblFreqRx3.Name = "lblFreqRx3";
            lblFreqRx3.Size = new System.Drawing.Size(76, 14);
            lblFreqRx3.TabIndex = 1133;
            lblFreqRx3.Text = "140,050,000";
            lblFreqRx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblFreqRx3.Click += new System.EventHandler(this.lblFreqRx3_Click);

            panRx4.Controls.Add(this.chkTx4Adv);
            panRx4.Controls.Add(this.chkTx4InPad);
            panRx4.Controls.Add(this.chkTx4InKey);
            panRx4.Controls.Add(this.chkTx4InUsb);
            panRx4.Controls.Add(this.chkTx4InMic);
            panRx4.Controls.Add(this.comboTxMode4);
            panRx4.Controls.Add(this.chkTx4);
            panRx4.Controls.Add(this.lblFreqRx4);
            panRx4.Location = new System.Drawing.Point(291, 257);
            panRx4.Name = "panRx4";
            panRx4.Size = new System.Drawing.Size(243, 34);
            panRx4.TabIndex = 1191;
            panRx4.Visible = false;
            panRx4.Click += new System.EventHandler(this.panRx4_Click);

            chkTx4Adv.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx4Adv.BackColor = System.Drawing.Color.Transparent;
            chkTx4Adv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx4Adv.BackgroundImage")));
            chkTx4Adv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx4Adv.FlatAppearance.BorderSize = 0;
            chkTx4Adv.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx4Adv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx4Adv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx4Adv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx4Adv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx4Adv.ForeColor = System.Drawing.Color.Silver;
            chkTx4Adv.Location = new System.Drawing.Point(216, 6);
            chkTx4Adv.Name = "chkTx4Adv";
            chkTx4Adv.Size = new System.Drawing.Size(23, 23);
            chkTx4Adv.TabIndex = 1226;
            chkTx4Adv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx4Adv.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx4Adv.UseVisualStyleBackColor = false;
            chkTx4Adv.CheckedChanged += new System.EventHandler(this.chkTx4Adv_CheckedChanged);
            chkTx4Adv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx4Adv_MouseDown);

            chkTx4InPad.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx4InPad.BackColor = System.Drawing.Color.Transparent;
            chkTx4InPad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx4InPad.BackgroundImage")));
            chkTx4InPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx4InPad.FlatAppearance.BorderSize = 0;
            chkTx4InPad.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx4InPad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx4InPad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx4InPad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx4InPad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx4InPad.ForeColor = System.Drawing.Color.Silver;
            chkTx4InPad.Location = new System.Drawing.Point(191, 6);
            chkTx4InPad.Name = "chkTx4InPad";
            chkTx4InPad.Size = new System.Drawing.Size(23, 23);
            chkTx4InPad.TabIndex = 1225;
            chkTx4InPad.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx4InPad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx4InPad.UseVisualStyleBackColor = false;
            chkTx4InPad.Visible = false;
            chkTx4InPad.CheckedChanged += new System.EventHandler(this.chkTx4InPad_CheckedChanged);

            chkTx4InKey.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx4InKey.BackColor = System.Drawing.Color.Transparent;
            chkTx4InKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx4InKey.BackgroundImage")));
            chkTx4InKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx4InKey.Checked = true;
            chkTx4InKey.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTx4InKey.FlatAppearance.BorderSize = 0;
            chkTx4InKey.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx4InKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx4InKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx4InKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx4InKey.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx4InKey.ForeColor = System.Drawing.Color.Silver;
            chkTx4InKey.Location = new System.Drawing.Point(166, 5);
            chkTx4InKey.Name = "chkTx4InKey";
            chkTx4InKey.Size = new System.Drawing.Size(23, 23);
            chkTx4InKey.TabIndex = 1224;
            chkTx4InKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx4InKey.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx4InKey.UseVisualStyleBackColor = false;
            chkTx4InKey.Visible = false;
            chkTx4InKey.CheckedChanged += new System.EventHandler(this.chkTx4InKey_CheckedChanged);

            chkTx4InUsb.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx4InUsb.BackColor = System.Drawing.Color.Transparent;
            chkTx4InUsb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx4InUsb.BackgroundImage")));
            chkTx4InUsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx4InUsb.FlatAppearance.BorderSize = 0;
            chkTx4InUsb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx4InUsb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx4InUsb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx4InUsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx4InUsb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx4InUsb.ForeColor = System.Drawing.Color.Silver;
            chkTx4InUsb.Location = new System.Drawing.Point(191, 6);
            chkTx4InUsb.Name = "chkTx4InUsb";
            chkTx4InUsb.Size = new System.Drawing.Size(23, 23);
            chkTx4InUsb.TabIndex = 1221;
            chkTx4InUsb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx4InUsb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx4InUsb.UseVisualStyleBackColor = false;
            chkTx4InUsb.CheckedChanged += new System.EventHandler(this.chkTx4InUsb_CheckedChanged);

            chkTx4InMic.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx4InMic.BackColor = System.Drawing.Color.Transparent;
            chkTx4InMic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx4InMic.BackgroundImage")));
            chkTx4InMic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx4InMic.Checked = true;
            chkTx4InMic.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTx4InMic.FlatAppearance.BorderSize = 0;
            chkTx4InMic.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx4InMic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx4InMic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx4InMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx4InMic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx4InMic.ForeColor = System.Drawing.Color.Silver;
            chkTx4InMic.Location = new System.Drawing.Point(166, 5);
            chkTx4InMic.Name = "chkTx4InMic";
            chkTx4InMic.Size = new System.Drawing.Size(23, 23);
            chkTx4InMic.TabIndex = 1220;
            chkTx4InMic.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx4InMic.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx4InMic.UseVisualStyleBackColor = false;
            chkTx4InMic.CheckedChanged += new System.EventHandler(this.chkTx4InMic_CheckedChanged);

            comboTxMode4.BackColor = System.Drawing.Color.Black;
            comboTxMode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboTxMode4.Enabled = false;
            comboTxMode4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboTxMode4.ForeColor = System.Drawing.Color.Silver;
            comboTxMode4.FormattingEnabled = true;
            comboTxMode4.Items.AddRange(new object[] {
            "CW",
            "USB",
            "LSB",
            "AM",
            "FM"});
            comboTxMode4.Location = new System.Drawing.Point(112, 6);
            comboTxMode4.MaxDropDownItems = 10;
            comboTxMode4.Name = "comboTxMode4";
            comboTxMode4.Size = new System.Drawing.Size(48, 22);
            comboTxMode4.TabIndex = 1179;
            comboTxMode4.TabStop = false;
            comboTxMode4.SelectedIndexChanged += new System.EventHandler(this.comboTxMode4_SelectedIndexChanged);

            chkTx4.BtnText = "TX";
            chkTx4.Checked = false;
            chkTx4.CheckedBackColor = System.Drawing.Color.Red;
            chkTx4.CheckedTextColor = System.Drawing.Color.Black;
            chkTx4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx4.Location = new System.Drawing.Point(1, 9);
            chkTx4.Margin = new System.Windows.Forms.Padding(0);
            chkTx4.Name = "chkTx4";
            chkTx4.Radius = 4;
            chkTx4.Size = new System.Drawing.Size(25, 15);
            chkTx4.TabIndex = 1178;
            chkTx4.UncheckedBackColor = System.Drawing.Color.Transparent;
            chkTx4.UncheckedTextColor = System.Drawing.Color.Red;
            chkTx4.Xtext = 3;
            chkTx4.Ytext = 1;
            chkTx4.CheckedChanged += new System.EventHandler(this.chkTx4_CheckedChanged);
            chkTx4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx4_MouseDown);

            lblFreqRx4.BackColor = System.Drawing.Color.Transparent;
            lblFreqRx4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFreqRx4.ForeColor = System.Drawing.Color.Silver;
            lblFreqRx4.Location = new System.Drawing.Point(31, 10);
            lblFreqRx4.Margin = new System.Windows.Forms.Padding(0);
            lblFreqRx4.Name = "lblFreqRx4";
            lblFreqRx4.Size = new System.Drawing.Size(76, 14);
            lblFreqRx4.TabIndex = 1133;
            lblFreqRx4.Text = "140,050,000";
            lblFreqRx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblFreqRx4.Click += new System.EventHandler(this.lblFreqRx4_Click);

            panRx2.Controls.Add(this.chkTx2Adv);
            panRx2.Controls.Add(this.chkTx2InPad);
            panRx2.Controls.Add(this.chkTx2InKey);
            panRx2.Controls.Add(this.chkTx2InUsb);
            panRx2.Controls.Add(this.chkTx2InMic);
            panRx2.Controls.Add(this.comboTxMode2);
            panRx2.Controls.Add(this.chkTx2);
            panRx2.Controls.Add(this.lblFreqRx2);
            panRx2.Location = new System.Drawing.Point(291, 182);
            panRx2.Name = "panRx2";
            panRx2.Size = new System.Drawing.Size(243, 34);
            panRx2.TabIndex = 1189;
            panRx2.Visible = false;
            panRx2.Click += new System.EventHandler(this.panRx2_Click);

            chkTx2Adv.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx2Adv.BackColor = System.Drawing.Color.Transparent;
            chkTx2Adv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx2Adv.BackgroundImage")));
            chkTx2Adv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx2Adv.FlatAppearance.BorderSize = 0;
            chkTx2Adv.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx2Adv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx2Adv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx2Adv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx2Adv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx2Adv.ForeColor = System.Drawing.Color.Silver;
            chkTx2Adv.Location = new System.Drawing.Point(216, 6);
            chkTx2Adv.Name = "chkTx2Adv";
            chkTx2Adv.Size = new System.Drawing.Size(23, 23);
            chkTx2Adv.TabIndex = 1226;
            chkTx2Adv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx2Adv.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx2Adv.UseVisualStyleBackColor = false;
            chkTx2Adv.CheckedChanged += new System.EventHandler(this.chkTx2Adv_CheckedChanged);
            chkTx2Adv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx2Adv_MouseDown);

            chkTx2InPad.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx2InPad.BackColor = System.Drawing.Color.Transparent;
            chkTx2InPad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx2InPad.BackgroundImage")));
            chkTx2InPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx2InPad.FlatAppearance.BorderSize = 0;
            chkTx2InPad.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx2InPad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx2InPad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx2InPad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx2InPad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx2InPad.ForeColor = System.Drawing.Color.Silver;
            chkTx2InPad.Location = new System.Drawing.Point(191, 6);
            chkTx2InPad.Name = "chkTx2InPad";
            chkTx2InPad.Size = new System.Drawing.Size(23, 23);
            chkTx2InPad.TabIndex = 1225;
            chkTx2InPad.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx2InPad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx2InPad.UseVisualStyleBackColor = false;
            chkTx2InPad.Visible = false;
            chkTx2InPad.CheckedChanged += new System.EventHandler(this.chkTx2InPad_CheckedChanged);

            chkTx2InKey.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx2InKey.BackColor = System.Drawing.Color.Transparent;
            chkTx2InKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx2InKey.BackgroundImage")));
            chkTx2InKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx2InKey.Checked = true;
            chkTx2InKey.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTx2InKey.FlatAppearance.BorderSize = 0;
            chkTx2InKey.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx2InKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx2InKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx2InKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx2InKey.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx2InKey.ForeColor = System.Drawing.Color.Silver;
            chkTx2InKey.Location = new System.Drawing.Point(166, 6);
            chkTx2InKey.Name = "chkTx2InKey";
            chkTx2InKey.Size = new System.Drawing.Size(23, 23);
            chkTx2InKey.TabIndex = 1224;
            chkTx2InKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx2InKey.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx2InKey.UseVisualStyleBackColor = false;
            chkTx2InKey.Visible = false;
            chkTx2InKey.CheckedChanged += new System.EventHandler(this.chkTx2InKey_CheckedChanged);

            chkTx2InUsb.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx2InUsb.BackColor = System.Drawing.Color.Transparent;
            chkTx2InUsb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx2InUsb.BackgroundImage")));
            chkTx2InUsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx2InUsb.FlatAppearance.BorderSize = 0;
            chkTx2InUsb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx2InUsb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx2InUsb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx2InUsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx2InUsb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx2InUsb.ForeColor = System.Drawing.Color.Silver;
            chkTx2InUsb.Location = new System.Drawing.Point(191, 6);
            chkTx2InUsb.Name = "chkTx2InUsb";
            chkTx2InUsb.Size = new System.Drawing.Size(23, 23);
            chkTx2InUsb.TabIndex = 1221;
            chkTx2InUsb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx2InUsb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx2InUsb.UseVisualStyleBackColor = false;
            chkTx2InUsb.CheckedChanged += new System.EventHandler(this.chkTx2InUsb_CheckedChanged);

            chkTx2InMic.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx2InMic.BackColor = System.Drawing.Color.Transparent;
            chkTx2InMic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx2InMic.BackgroundImage")));
            chkTx2InMic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx2InMic.Checked = true;
            chkTx2InMic.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTx2InMic.FlatAppearance.BorderSize = 0;
            chkTx2InMic.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx2InMic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx2InMic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx2InMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx2InMic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx2InMic.ForeColor = System.Drawing.Color.Silver;
            chkTx2InMic.Location = new System.Drawing.Point(166, 6);
            chkTx2InMic.Name = "chkTx2InMic";
            chkTx2InMic.Size = new System.Drawing.Size(23, 23);
            chkTx2InMic.TabIndex = 1220;
            chkTx2InMic.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx2InMic.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx2InMic.UseVisualStyleBackColor = false;
            chkTx2InMic.CheckedChanged += new System.EventHandler(this.chkTx2InMic_CheckedChanged);

            comboTxMode2.BackColor = System.Drawing.Color.Black;
            comboTxMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboTxMode2.Enabled = false;
            comboTxMode2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboTxMode2.ForeColor = System.Drawing.Color.Silver;
            comboTxMode2.FormattingEnabled = true;
            comboTxMode2.Items.AddRange(new object[] {
            "CW",
            "USB",
            "LSB",
            "AM",
            "FM"});
            comboTxMode2.Location = new System.Drawing.Point(112, 6);
            comboTxMode2.MaxDropDownItems = 10;
            comboTxMode2.Name = "comboTxMode2";
            comboTxMode2.Size = new System.Drawing.Size(48, 22);
            comboTxMode2.TabIndex = 1179;
            comboTxMode2.TabStop = false;
            comboTxMode2.SelectedIndexChanged += new System.EventHandler(this.comboTxMode2_SelectedIndexChanged);

            chkTx2.BtnText = "TX";
            chkTx2.Checked = false;
            chkTx2.CheckedBackColor = System.Drawing.Color.Red;
            chkTx2.CheckedTextColor = System.Drawing.Color.Black;
            chkTx2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx2.Location = new System.Drawing.Point(1, 9);
            chkTx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            chkTx2.Name = "chkTx2";
            chkTx2.Radius = 4;
            chkTx2.Size = new System.Drawing.Size(25, 15);
            chkTx2.TabIndex = 1178;
            chkTx2.UncheckedBackColor = System.Drawing.Color.Transparent;
            chkTx2.UncheckedTextColor = System.Drawing.Color.Red;
            chkTx2.Xtext = 3;
            chkTx2.Ytext = 1;
            chkTx2.CheckedChanged += new System.EventHandler(this.chkTx2_CheckedChanged);
            chkTx2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx2_MouseDown);

            lblFreqRx2.BackColor = System.Drawing.Color.Transparent;
            lblFreqRx2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFreqRx2.ForeColor = System.Drawing.Color.Silver;
            lblFreqRx2.Location = new System.Drawing.Point(N_REMOTE_SPECTRUM_PARAMS_MAX, 10);
            lblFreqRx2.Margin = new System.Windows.Forms.Padding(0);
            lblFreqRx2.Name = "lblFreqRx2";
            lblFreqRx2.Size = new System.Drawing.Size(76, 14);
            lblFreqRx2.TabIndex = 1133;
            lblFreqRx2.Text = "140,050,000";
            lblFreqRx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblFreqRx2.Click += new System.EventHandler(this.lblFreqRx2_Click);

            panRx1.Controls.Add(this.chkTx1Adv);
            panRx1.Controls.Add(this.chkTx1InPad);
            panRx1.Controls.Add(this.chkTx1InKey);
            panRx1.Controls.Add(this.chkTx1InMic);
            panRx1.Controls.Add(this.comboTxMode1);
            panRx1.Controls.Add(this.chkTx1);
            panRx1.Controls.Add(this.lblFreqRx1);
            panRx1.Controls.Add(this.chkTx1InUsb);
            panRx1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            panRx1.Location = new System.Drawing.Point(291, 145);
            panRx1.Name = "panRx1";
            panRx1.Size = new System.Drawing.Size(243, 34);
            panRx1.TabIndex = 1188;
            panRx1.Visible = false;
            panRx1.Click += new System.EventHandler(this.panRx1_Click);

            chkTx1Adv.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx1Adv.BackColor = System.Drawing.Color.Transparent;
            chkTx1Adv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx1Adv.BackgroundImage")));
            chkTx1Adv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx1Adv.FlatAppearance.BorderSize = 0;
            chkTx1Adv.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx1Adv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx1Adv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx1Adv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx1Adv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx1Adv.ForeColor = System.Drawing.Color.Silver;
            chkTx1Adv.Location = new System.Drawing.Point(216, 6);
            chkTx1Adv.Name = "chkTx1Adv";
            chkTx1Adv.Size = new System.Drawing.Size(23, 23);
            chkTx1Adv.TabIndex = 1224;
            chkTx1Adv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx1Adv.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx1Adv.UseVisualStyleBackColor = false;
            chkTx1Adv.CheckedChanged += new System.EventHandler(this.chkTx1Adv_CheckedChanged);
            chkTx1Adv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx1Adv_MouseDown);

            chkTx1InPad.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx1InPad.BackColor = System.Drawing.Color.Transparent;
            chkTx1InPad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx1InPad.BackgroundImage")));
            chkTx1InPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx1InPad.FlatAppearance.BorderSize = 0;
            chkTx1InPad.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx1InPad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx1InPad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx1InPad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx1InPad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx1InPad.ForeColor = System.Drawing.Color.Silver;
            chkTx1InPad.Location = new System.Drawing.Point(191, 6);
            chkTx1InPad.Name = "chkTx1InPad";
            chkTx1InPad.Size = new System.Drawing.Size(23, 23);
            chkTx1InPad.TabIndex = 1223;
            chkTx1InPad.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx1InPad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx1InPad.UseVisualStyleBackColor = false;
            chkTx1InPad.Visible = false;
            chkTx1InPad.CheckedChanged += new System.EventHandler(this.chkTx1InPad_CheckedChanged);

            chkTx1InKey.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx1InKey.BackColor = System.Drawing.Color.Transparent;
            chkTx1InKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx1InKey.BackgroundImage")));
            chkTx1InKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx1InKey.Checked = true;
            chkTx1InKey.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTx1InKey.FlatAppearance.BorderSize = 0;
            chkTx1InKey.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx1InKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx1InKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx1InKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx1InKey.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx1InKey.ForeColor = System.Drawing.Color.Silver;
            chkTx1InKey.Location = new System.Drawing.Point(166, 6);
            chkTx1InKey.Name = "chkTx1InKey";
            chkTx1InKey.Size = new System.Drawing.Size(23, 23);
            chkTx1InKey.TabIndex = 1222;
            chkTx1InKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx1InKey.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx1InKey.UseVisualStyleBackColor = false;
            chkTx1InKey.Visible = false;
            chkTx1InKey.CheckedChanged += new System.EventHandler(this.chkTx1InKey_CheckedChanged);

            chkTx1InMic.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx1InMic.BackColor = System.Drawing.Color.Transparent;
            chkTx1InMic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx1InMic.BackgroundImage")));
            chkTx1InMic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx1InMic.Checked = true;
            chkTx1InMic.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTx1InMic.FlatAppearance.BorderSize = 0;
            chkTx1InMic.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx1InMic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx1InMic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx1InMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx1InMic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx1InMic.ForeColor = System.Drawing.Color.Silver;
            chkTx1InMic.Location = new System.Drawing.Point(166, 6);
            chkTx1InMic.Name = "chkTx1InMic";
            chkTx1InMic.Size = new System.Drawing.Size(23, 23);
            chkTx1InMic.TabIndex = 1220;
            chkTx1InMic.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx1InMic.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx1InMic.UseVisualStyleBackColor = false;
            chkTx1InMic.CheckedChanged += new System.EventHandler(this.chkTx1InMic_CheckedChanged);

            comboTxMode1.BackColor = System.Drawing.Color.Black;
            comboTxMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboTxMode1.Enabled = false;
            comboTxMode1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboTxMode1.ForeColor = System.Drawing.Color.Silver;
            comboTxMode1.FormattingEnabled = true;
            comboTxMode1.Items.AddRange(new object[] {
            "CW",
            "USB",
            "LSB",
            "AM",
            "FM"});
            comboTxMode1.Location = new System.Drawing.Point(112, 6);
            comboTxMode1.MaxDropDownItems = 10;
            comboTxMode1.Name = "comboTxMode1";
            comboTxMode1.Size = new System.Drawing.Size(48, 22);
            comboTxMode1.TabIndex = 1178;
            comboTxMode1.TabStop = false;
            comboTxMode1.SelectedIndexChanged += new System.EventHandler(this.comboTxMode1_SelectedIndexChanged);

            chkTx1.BtnText = "TX";
            chkTx1.Checked = false;
            chkTx1.CheckedBackColor = System.Drawing.Color.Red;
            chkTx1.CheckedTextColor = System.Drawing.Color.Black;
            chkTx1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx1.Location = new System.Drawing.Point(1, 9);
            chkTx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkTx1.Name = "chkTx1";
            chkTx1.Radius = 4;
            chkTx1.Size = new System.Drawing.Size(25, 15);
            chkTx1.TabIndex = 1177;
            chkTx1.UncheckedBackColor = System.Drawing.Color.Transparent;
            chkTx1.UncheckedTextColor = System.Drawing.Color.Red;
            chkTx1.Xtext = 3;
            chkTx1.Ytext = 1;
            chkTx1.CheckedChanged += new System.EventHandler(this.chkTx1_CheckedChanged);
            chkTx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx1_MouseDown);

            lblFreqRx1.BackColor = System.Drawing.Color.Transparent;
            lblFreqRx1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFreqRx1.ForeColor = System.Drawing.Color.Silver;
            lblFreqRx1.Location = new System.Drawing.Point(N_REMOTE_SPECTRUM_PARAMS_MAX, 10);
            lblFreqRx1.Margin = new System.Windows.Forms.Padding(0);
            lblFreqRx1.Name = "lblFreqRx1";
            lblFreqRx1.Size = new System.Drawing.Size(76, 14);
            lblFreqRx1.TabIndex = 1133;
            lblFreqRx1.Text = "140,050,000";
            lblFreqRx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblFreqRx1.Click += new System.EventHandler(this.lblFreqRx1_Click);

            chkTx1InUsb.Appearance = System.Windows.Forms.Appearance.Button;
            chkTx1InUsb.BackColor = System.Drawing.Color.Transparent;
            chkTx1InUsb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx1InUsb.BackgroundImage")));
            chkTx1InUsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chkTx1InUsb.FlatAppearance.BorderSize = 0;
            chkTx1InUsb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            chkTx1InUsb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            chkTx1InUsb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            chkTx1InUsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkTx1InUsb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkTx1InUsb.ForeColor = System.Drawing.Color.Silver;
            chkTx1InUsb.Location = new System.Drawing.Point(191, 6);
            chkTx1InUsb.Name = "chkTx1InUsb";
            chkTx1InUsb.Size = new System.Drawing.Size(23, 23);
            chkTx1InUsb.TabIndex = 1221;
            chkTx1InUsb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            chkTx1InUsb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            chkTx1InUsb.UseVisualStyleBackColor = false;
            chkTx1InUsb.CheckedChanged += new System.EventHandler(this.chkTx1InUsb_CheckedChanged);

            evrivexRangeControl1.BackColor = System.Drawing.Color.Transparent;
            evrivexRangeControl1.HiVal = 10;
            evrivexRangeControl1.Location = new System.Drawing.Point(ID_MODE_RTTY, 42);
            evrivexRangeControl1.LowVal = -70;
            evrivexRangeControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            evrivexRangeControl1.Name = "evrivexRangeControl1";
            evrivexRangeControl1.Size = new System.Drawing.Size(ID_MODE_RTTY, 83);
            evrivexRangeControl1.TabIndex = 1182;
            evrivexRangeControl1.LowValChanged += new System.EventHandler(this.evrivexRangeControl1_LowValChanged);
            evrivexRangeControl1.HiValChanged += new System.EventHandler(this.evrivexRangeControl1_HiValChanged);
 
            trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            trackBar1.AutoSizeMode = false;
            trackBar1.BackColor = System.Drawing.Color.Transparent;
            trackBar1.BarInnerColor = System.Drawing.Color.Black;
            trackBar1.BarOuterColor = System.Drawing.Color.Silver;
            trackBar1.BarPenColor = System.Drawing.Color.DimGray;
            trackBar1.BarThickness = 6;
            trackBar1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            trackBar1.CursorHeight = 10;
            trackBar1.ElapsedInnerColor = System.Drawing.Color.Black;
            trackBar1.ElapsedOuterColor = System.Drawing.Color.DarkGray;
            trackBar1.LabelAColor = System.Drawing.Color.Yellow;
            trackBar1.LabelBColor = System.Drawing.Color.DodgerBlue;
            trackBar1.LablesFont = new System.Drawing.Font("Arial", 8F);
            trackBar1.LargeChange = ((uint)(1u));
            trackBar1.Location = new System.Drawing.Point(757, 31);
            trackBar1.MouseEffects = false;
            trackBar1.Name = "trackBar1";
            trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBar1.Size = new System.Drawing.Size(10, 351);
            trackBar1.SmallChange = ((uint)(1u));
            trackBar1.TabIndex = 1177;
            trackBar1.TabStop = false;
            trackBar1.Text = "colorSlider2";
            trackBar1.ThumbOuterColor = System.Drawing.Color.WhiteSmoke;
            trackBar1.ThumbRoundRectSize = new System.Drawing.Size(6, 6);
            trackBar1.ThumbSize = 6;
            trackBar1.YPosition = 15;
            trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);

            panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            panel2.Controls.Add(this.chkSnap);
            panel2.Controls.Add(this.btnToCF);
            panel2.Controls.Add(this.chkTuneLock);
            panel2.Controls.Add(this.chkLockAbs);
            panel2.Controls.Add(this.lblFtune);
            panel2.Controls.Add(this.chkFreqLock);
            panel2.Controls.Add(this.lblStep);
            panel2.Location = new System.Drawing.Point(79, 2);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(566, 33);
            panel2.TabIndex = 1177;

            btnPanRight.BackColor = System.Drawing.Color.Transparent;
            btnPanRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPanRight.BackgroundImage")));
        }

        #endregion
    }
}
