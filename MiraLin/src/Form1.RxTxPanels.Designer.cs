using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Data.Common;

namespace MiraLin
{
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {



        /// <summary>
        /// Sets up existing controls without creating them, so every field used must already be
        /// constructed.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.comboLMSndelay.Items.AddRange(new object[] { "8", "16", "32", "64", "128", "256", "512", "1024" });
            this.comboLMSndelay.Location = new System.Drawing.Point(SEG_MAIN_7G, SEG_MAIN_4F);
            this.comboLMSndelay.Name = "comboLMSndelay";
            this.comboLMSndelay.Size = new System.Drawing.Size(SEG_PRE_1, SEG_VFO);
            this.comboLMSndelay.TabIndex = 1188;
            this.comboLMSndelay.Text = "1024";
            this.comboLMSndelay.SelectedIndexChanged += new System.EventHandler(this.comboLMSndelay_SelectedIndexChanged);
            // 
            // comboLMSfirNtaps
            // 
            this.comboLMSfirNtaps.BackColor = System.Drawing.Color.Black;
            this.comboLMSfirNtaps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboLMSfirNtaps.ForeColor = System.Drawing.Color.Silver;
            this.comboLMSfirNtaps.FormattingEnabled = true;
            this.comboLMSfirNtaps.Items.AddRange(new object[] { "8", "16", "32", "64", "128", "256", "512", "1024" });
            this.comboLMSfirNtaps.Location = new System.Drawing.Point(22, SEG_MAIN_4F);
            this.comboLMSfirNtaps.Name = "comboLMSfirNtaps";
            this.comboLMSfirNtaps.Size = new System.Drawing.Size(SEG_PRE_1, SEG_VFO);
            this.comboLMSfirNtaps.TabIndex = 1187;
            this.comboLMSfirNtaps.Text = "512";
            this.comboLMSfirNtaps.SelectedIndexChanged += new System.EventHandler(this.comboLMSfirNtaps_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.Silver;
            this.label29.Location = new System.Drawing.Point(SEG_MAIN_8B, SEG_MAIN_7F);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(SMETER_BAR14, 14);
            this.label29.TabIndex = 1186;
            this.label29.Text = "LMS delay taps";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.Silver;
            this.label28.Location = new System.Drawing.Point(10, SEG_MAIN_7G);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(SMETER_BAR1, 14);
            this.label28.TabIndex = 1185;
            this.label28.Text = "LMS FIR taps";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Silver;
            this.label27.Location = new System.Drawing.Point(9, 30);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(SEG_XIT, 14);
            this.label27.TabIndex = 1182;
            this.label27.Text = "Leak param";
            // 
            // colorSlider_AN_par1
            // 
            this.colorSlider_AN_par1.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider_AN_par1.BarInnerColor = System.Drawing.Color.DarkGray;
            this.colorSlider_AN_par1.BarOuterColor = System.Drawing.Color.Silver;
            this.colorSlider_AN_par1.BarPenColor = System.Drawing.Color.Black;
            this.colorSlider_AN_par1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_AN_par1.LabelAColor = System.Drawing.Color.Yellow;
            this.colorSlider_AN_par1.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.colorSlider_AN_par1.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.colorSlider_AN_par1.LargeChange = ((uint)(5u));
            this.colorSlider_AN_par1.Location = new System.Drawing.Point(SMETER_BAR11, 31);
            this.colorSlider_AN_par1.Maximum = 4000;
            this.colorSlider_AN_par1.Minimum = 1000;
            this.colorSlider_AN_par1.MouseWheelBarPartitions = 3000;
            this.colorSlider_AN_par1.Name = "colorSlider_AN_par1";
            this.colorSlider_AN_par1.Size = new System.Drawing.Size(SEG_MAIN_7G, 12);
            this.colorSlider_AN_par1.SmallChange = ((uint)(1u));
            this.colorSlider_AN_par1.TabIndex = 1181;
            this.colorSlider_AN_par1.Text = "colorSlider2";
            this.colorSlider_AN_par1.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_AN_par1.ThumbSize = 8;
            this.colorSlider_AN_par1.Value = 4000;
            this.colorSlider_AN_par1.ValueChanged += new System.EventHandler(this.colorSlider_AN_par1_ValueChanged);
            this.colorSlider_AN_par1.MouseEnter += new System.EventHandler(this.colorSlider_AN_par1_MouseEnter);
            this.colorSlider_AN_par1.MouseLeave += new System.EventHandler(this.colorSlider_AN_par1_MouseLeave);
            this.colorSlider_AN_par1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.colorSlider_AN_par1_MouseWheel);
            // 
            // freqScrollBar3
            // 
            this.freqScrollBar3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freqScrollBar3.Location = new System.Drawing.Point(5, 435);
            this.freqScrollBar3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.freqScrollBar3.Name = "freqScrollBar3";
            this.freqScrollBar3.Size = new System.Drawing.Size(746, 27);
            this.freqScrollBar3.TabIndex = 1219;
            this.freqScrollBar3.MouseEnter += new System.EventHandler(this.freqScrollBar3_MouseEnter);
            this.freqScrollBar3.MouseLeave += new System.EventHandler(this.freqScrollBar3_MouseLeave);
            this.freqScrollBar3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.freqScrollBar3_MouseMove);
            // 
            // freqScrollBar2
            // 
            this.freqScrollBar2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freqScrollBar2.Location = new System.Drawing.Point(5, 406);
            this.freqScrollBar2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.freqScrollBar2.Name = "freqScrollBar2";
            this.freqScrollBar2.Size = new System.Drawing.Size(746, 27);
            this.freqScrollBar2.TabIndex = 1218;
            this.freqScrollBar2.MouseEnter += new System.EventHandler(this.freqScrollBar2_MouseEnter);
            this.freqScrollBar2.MouseLeave += new System.EventHandler(this.freqScrollBar2_MouseLeave);
            this.freqScrollBar2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.freqScrollBar2_MouseMove);
            // 
            // freqScrollBar1
            // 
            this.freqScrollBar1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freqScrollBar1.Location = new System.Drawing.Point(5, 378);
            this.freqScrollBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.freqScrollBar1.Name = "freqScrollBar1";
            this.freqScrollBar1.Size = new System.Drawing.Size(746, 27);
            this.freqScrollBar1.TabIndex = 1217;
            this.freqScrollBar1.MouseEnter += new System.EventHandler(this.freqScrollBar1_MouseEnter);
            this.freqScrollBar1.MouseLeave += new System.EventHandler(this.freqScrollBar1_MouseLeave);
            this.freqScrollBar1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.freqScrollBar1_MouseMove);
            // 
            // panelRFGain
            // 
            this.panelRFGain.Controls.Add(this.label24);
            this.panelRFGain.Controls.Add(this.barRFGain);
            this.panelRFGain.Location = new System.Drawing.Point(305, 35);
            this.panelRFGain.Name = "panelRFGain";
            this.panelRFGain.Size = new System.Drawing.Size(SEG_MAIN_2E, FREQ_SETTINGS_LIST_LENGTH);
            this.panelRFGain.TabIndex = 1188;
            this.panelRFGain.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Silver;
            this.label24.Location = new System.Drawing.Point(3, 3);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 14);
            this.label24.TabIndex = 1187;
            this.label24.Text = "RF Gain";
            // 
            // barRFGain
            // 
            this.barRFGain.BackColor = System.Drawing.Color.Transparent;
            this.barRFGain.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRFGain.BarOuterColor = System.Drawing.Color.Silver;
            this.barRFGain.BarPenColor = System.Drawing.Color.Black;
            this.barRFGain.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRFGain.LabelAColor = System.Drawing.Color.Yellow;
            this.barRFGain.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRFGain.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRFGain.LargeChange = ((uint)(5u));
            this.barRFGain.Location = new System.Drawing.Point(56, 5);
            this.barRFGain.Maximum = 31;
            this.barRFGain.MouseWheelBarPartitions = SEG_MAIN_8B;
            this.barRFGain.Name = "barRFGain";
            this.barRFGain.Size = new System.Drawing.Size(SMETER_BAR4, 12);
            this.barRFGain.SmallChange = ((uint)(2u));
            this.barRFGain.TabIndex = 1186;
            this.barRFGain.Text = "colorSlider2";
            this.barRFGain.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRFGain.ThumbSize = 8;
            this.barRFGain.Value = 0;
            this.barRFGain.ValueChanged += new System.EventHandler(this.barRFGain_ValueChanged);
            // 
            // panRx3
            // 
            this.panRx3.Controls.Add(this.chkTx3Adv);
            this.panRx3.Controls.Add(this.chkTx3InPad);
            this.panRx3.Controls.Add(this.chkTx3InKey);
            this.panRx3.Controls.Add(this.chkTx3InUsb);
            this.panRx3.Controls.Add(this.chkTx3InMic);
            this.panRx3.Controls.Add(this.comboTxMode3);
            this.panRx3.Controls.Add(this.chkTx3);
            this.panRx3.Controls.Add(this.lblFreqRx3);
            this.panRx3.Location = new System.Drawing.Point(497, 299);
            this.panRx3.Name = "panRx3";
            this.panRx3.Size = new System.Drawing.Size(243, 34);
            this.panRx3.TabIndex = 1186;
            this.panRx3.Visible = false;
            this.panRx3.Click += new System.EventHandler(this.panRx3_Click);
            // 
            // chkTx3Adv
            // 
            this.chkTx3Adv.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx3Adv.BackColor = System.Drawing.Color.Transparent;
            this.chkTx3Adv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx3Adv.BackgroundImage")));
            this.chkTx3Adv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx3Adv.FlatAppearance.BorderSize = 0;
            this.chkTx3Adv.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx3Adv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx3Adv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx3Adv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx3Adv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx3Adv.ForeColor = System.Drawing.Color.Silver;
            this.chkTx3Adv.Location = new System.Drawing.Point(216, 6);
            this.chkTx3Adv.Name = "chkTx3Adv";
            this.chkTx3Adv.Size = new System.Drawing.Size(23, 23);
            this.chkTx3Adv.TabIndex = 1226;
            this.chkTx3Adv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx3Adv.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx3Adv.UseVisualStyleBackColor = false;
            this.chkTx3Adv.CheckedChanged += new System.EventHandler(this.chkTx3Adv_CheckedChanged);
            this.chkTx3Adv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx3Adv_MouseDown);
            // 
            // chkTx3InPad
            // 
            this.chkTx3InPad.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx3InPad.BackColor = System.Drawing.Color.Transparent;
            this.chkTx3InPad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx3InPad.BackgroundImage")));
            this.chkTx3InPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx3InPad.FlatAppearance.BorderSize = 0;
            this.chkTx3InPad.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InPad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InPad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InPad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx3InPad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx3InPad.ForeColor = System.Drawing.Color.Silver;
            this.chkTx3InPad.Location = new System.Drawing.Point(191, 6);
            this.chkTx3InPad.Name = "chkTx3InPad";
            this.chkTx3InPad.Size = new System.Drawing.Size(23, 23);
            this.chkTx3InPad.TabIndex = 1225;
            this.chkTx3InPad.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx3InPad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx3InPad.UseVisualStyleBackColor = false;
            this.chkTx3InPad.Visible = false;
            this.chkTx3InPad.CheckedChanged += new System.EventHandler(this.chkTx3InPad_CheckedChanged);
            // 
            // chkTx3InKey
            // 
            this.chkTx3InKey.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx3InKey.BackColor = System.Drawing.Color.Transparent;
            this.chkTx3InKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx3InKey.BackgroundImage")));
            this.chkTx3InKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx3InKey.Checked = true;
            this.chkTx3InKey.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTx3InKey.FlatAppearance.BorderSize = 0;
            this.chkTx3InKey.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx3InKey.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx3InKey.ForeColor = System.Drawing.Color.Silver;
            this.chkTx3InKey.Location = new System.Drawing.Point(SEG_SMETER_2E, 6);
            this.chkTx3InKey.Name = "chkTx3InKey";
            this.chkTx3InKey.Size = new System.Drawing.Size(23, 23);
            this.chkTx3InKey.TabIndex = 1224;
            this.chkTx3InKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx3InKey.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx3InKey.UseVisualStyleBackColor = false;
            this.chkTx3InKey.Visible = false;
            this.chkTx3InKey.CheckedChanged += new System.EventHandler(this.chkTx3InKey_CheckedChanged);
            // 
            // chkTx3InUsb
            // 
            this.chkTx3InUsb.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx3InUsb.BackColor = System.Drawing.Color.Transparent;
            this.chkTx3InUsb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx3InUsb.BackgroundImage")));
            this.chkTx3InUsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx3InUsb.FlatAppearance.BorderSize = 0;
            this.chkTx3InUsb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InUsb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InUsb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InUsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx3InUsb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx3InUsb.ForeColor = System.Drawing.Color.Silver;
            this.chkTx3InUsb.Location = new System.Drawing.Point(192, 6);
            this.chkTx3InUsb.Name = "chkTx3InUsb";
            this.chkTx3InUsb.Size = new System.Drawing.Size(23, 23);
            this.chkTx3InUsb.TabIndex = 1219;
            this.chkTx3InUsb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx3InUsb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx3InUsb.UseVisualStyleBackColor = false;
            this.chkTx3InUsb.CheckedChanged += new System.EventHandler(this.chkTx3InUsb_CheckedChanged);
            // 
            // chkTx3InMic
            // 
            this.chkTx3InMic.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx3InMic.BackColor = System.Drawing.Color.Transparent;
            this.chkTx3InMic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx3InMic.BackgroundImage")));
            this.chkTx3InMic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx3InMic.Checked = true;
            this.chkTx3InMic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTx3InMic.FlatAppearance.BorderSize = 0;
            this.chkTx3InMic.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InMic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InMic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx3InMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx3InMic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx3InMic.ForeColor = System.Drawing.Color.Silver;
            this.chkTx3InMic.Location = new System.Drawing.Point(SEG_SMETER_2E, 6);
            this.chkTx3InMic.Name = "chkTx3InMic";
            this.chkTx3InMic.Size = new System.Drawing.Size(23, 23);
            this.chkTx3InMic.TabIndex = 1217;
            this.chkTx3InMic.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx3InMic.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx3InMic.UseVisualStyleBackColor = false;
            this.chkTx3InMic.CheckedChanged += new System.EventHandler(this.chkTx3InMic_CheckedChanged);
            // 
            // comboTxMode3
            // 
            this.comboTxMode3.BackColor = System.Drawing.Color.Black;
            this.comboTxMode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTxMode3.Enabled = false;
            this.comboTxMode3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTxMode3.ForeColor = System.Drawing.Color.Silver;
            this.comboTxMode3.FormattingEnabled = true;
            this.comboTxMode3.Items.AddRange(new object[] { "CW", "USB", "LSB", "AM", "FM" });
            this.comboTxMode3.Location = new System.Drawing.Point(SEG_MAIN_7F, 6);
            this.comboTxMode3.MaxDropDownItems = 10;
            this.comboTxMode3.Name = "comboTxMode3";
            this.comboTxMode3.Size = new System.Drawing.Size(48, 22);
            this.comboTxMode3.TabIndex = 1179;
            this.comboTxMode3.TabStop = false;
            this.comboTxMode3.SelectedIndexChanged += new System.EventHandler(this.comboTxMode3_SelectedIndexChanged);
            // 
            // chkTx3
            // 
            this.chkTx3.BtnText = "TX";
            this.chkTx3.Checked = false;
            this.chkTx3.CheckedBackColor = System.Drawing.Color.Red;
            this.chkTx3.CheckedTextColor = System.Drawing.Color.Black;
            this.chkTx3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx3.Location = new System.Drawing.Point(3, 9);
            this.chkTx3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.chkTx3.Name = "chkTx3";
            this.chkTx3.Radius = 12;
            this.chkTx3.Size = new System.Drawing.Size(25, 15);
            this.chkTx3.TabIndex = 1178;
            this.chkTx3.UncheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx3.UncheckedTextColor = System.Drawing.Color.Red;
            this.chkTx3.Xtext = 3;
            this.chkTx3.Ytext = 1;
            this.chkTx3.CheckedChanged += new System.EventHandler(this.chkTx3_CheckedChanged);
            this.chkTx3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx3_MouseDown);
            // 
            // lblFreqRx3
            // 
            this.lblFreqRx3.BackColor = System.Drawing.Color.Transparent;
            this.lblFreqRx3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreqRx3.ForeColor = System.Drawing.Color.Silver;
            this.lblFreqRx3.Location = new System.Drawing.Point(SEG_B, 10);
            this.lblFreqRx3.Margin = new System.Windows.Forms.Padding(0);
            this.lblFreqRx3.Name = "lblFreqRx3";
            this.lblFreqRx3.Size = new System.Drawing.Size(76, 14);
            this.lblFreqRx3.TabIndex = 1133;
            this.lblFreqRx3.Text = "140,050,000";
            this.lblFreqRx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFreqRx3.Click += new System.EventHandler(this.lblFreqRx3_Click);
            // 
            // panRx4
            // 
            this.panRx4.Controls.Add(this.chkTx4Adv);
            this.panRx4.Controls.Add(this.chkTx4InPad);
            this.panRx4.Controls.Add(this.chkTx4InKey);
            this.panRx4.Controls.Add(this.chkTx4InUsb);
            this.panRx4.Controls.Add(this.chkTx4InMic);
            this.panRx4.Controls.Add(this.comboTxMode4);
            this.panRx4.Controls.Add(this.chkTx4);
            this.panRx4.Controls.Add(this.lblFreqRx4);
            this.panRx4.Location = new System.Drawing.Point(497, 337);
            this.panRx4.Name = "panRx4";
            this.panRx4.Size = new System.Drawing.Size(243, 34);
            this.panRx4.TabIndex = 1187;
            this.panRx4.Visible = false;
            this.panRx4.Click += new System.EventHandler(this.panRx4_Click);
            // 
            // chkTx4Adv
            // 
            this.chkTx4Adv.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx4Adv.BackColor = System.Drawing.Color.Transparent;
            this.chkTx4Adv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx4Adv.BackgroundImage")));
            this.chkTx4Adv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx4Adv.FlatAppearance.BorderSize = 0;
            this.chkTx4Adv.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx4Adv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx4Adv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx4Adv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx4Adv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx4Adv.ForeColor = System.Drawing.Color.Silver;
            this.chkTx4Adv.Location = new System.Drawing.Point(216, 5);
            this.chkTx4Adv.Name = "chkTx4Adv";
            this.chkTx4Adv.Size = new System.Drawing.Size(23, 23);
            this.chkTx4Adv.TabIndex = 1226;
            this.chkTx4Adv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx4Adv.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx4Adv.UseVisualStyleBackColor = false;
            this.chkTx4Adv.CheckedChanged += new System.EventHandler(this.chkTx4Adv_CheckedChanged);
            this.chkTx4Adv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx4Adv_MouseDown);
            // 
            // chkTx4InPad
            // 
            this.chkTx4InPad.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx4InPad.BackColor = System.Drawing.Color.Transparent;
            this.chkTx4InPad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx4InPad.BackgroundImage")));
            this.chkTx4InPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx4InPad.FlatAppearance.BorderSize = 0;
            this.chkTx4InPad.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InPad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InPad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InPad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx4InPad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx4InPad.ForeColor = System.Drawing.Color.Silver;
            this.chkTx4InPad.Location = new System.Drawing.Point(191, 5);
            this.chkTx4InPad.Name = "chkTx4InPad";
            this.chkTx4InPad.Size = new System.Drawing.Size(23, 23);
            this.chkTx4InPad.TabIndex = 1225;
            this.chkTx4InPad.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx4InPad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx4InPad.UseVisualStyleBackColor = false;
            this.chkTx4InPad.Visible = false;
            this.chkTx4InPad.CheckedChanged += new System.EventHandler(this.chkTx4InPad_CheckedChanged);
            // 
            // chkTx4InKey
            // 
            this.chkTx4InKey.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx4InKey.BackColor = System.Drawing.Color.Transparent;
            this.chkTx4InKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx4InKey.BackgroundImage")));
            this.chkTx4InKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx4InKey.Checked = true;
            this.chkTx4InKey.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTx4InKey.FlatAppearance.BorderSize = 0;
            this.chkTx4InKey.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx4InKey.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx4InKey.ForeColor = System.Drawing.Color.Silver;
            this.chkTx4InKey.Location = new System.Drawing.Point(SEG_SMETER_2E, 5);
            this.chkTx4InKey.Name = "chkTx4InKey";
            this.chkTx4InKey.Size = new System.Drawing.Size(23, 23);
            this.chkTx4InKey.TabIndex = 1224;
            this.chkTx4InKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx4InKey.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx4InKey.UseVisualStyleBackColor = false;
            this.chkTx4InKey.Visible = false;
            this.chkTx4InKey.CheckedChanged += new System.EventHandler(this.chkTx4InKey_CheckedChanged);
            // 
            // chkTx4InUsb
            // 
            this.chkTx4InUsb.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx4InUsb.BackColor = System.Drawing.Color.Transparent;
            this.chkTx4InUsb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx4InUsb.BackgroundImage")));
            this.chkTx4InUsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx4InUsb.FlatAppearance.BorderSize = 0;
            this.chkTx4InUsb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InUsb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InUsb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InUsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx4InUsb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx4InUsb.ForeColor = System.Drawing.Color.Silver;
            this.chkTx4InUsb.Location = new System.Drawing.Point(192, 5);
            this.chkTx4InUsb.Name = "chkTx4InUsb";
            this.chkTx4InUsb.Size = new System.Drawing.Size(23, 23);
            this.chkTx4InUsb.TabIndex = 1221;
            this.chkTx4InUsb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx4InUsb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx4InUsb.UseVisualStyleBackColor = false;
            this.chkTx4InUsb.CheckedChanged += new System.EventHandler(this.chkTx4InUsb_CheckedChanged);
            // 
            // chkTx4InMic
            // 
            this.chkTx4InMic.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx4InMic.BackColor = System.Drawing.Color.Transparent;
            this.chkTx4InMic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx4InMic.BackgroundImage")));
            this.chkTx4InMic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx4InMic.Checked = true;
            this.chkTx4InMic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTx4InMic.FlatAppearance.BorderSize = 0;
            this.chkTx4InMic.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InMic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InMic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx4InMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx4InMic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx4InMic.ForeColor = System.Drawing.Color.Silver;
            this.chkTx4InMic.Location = new System.Drawing.Point(SEG_SMETER_2E, 5);
            this.chkTx4InMic.Name = "chkTx4InMic";
            this.chkTx4InMic.Size = new System.Drawing.Size(23, 23);
            this.chkTx4InMic.TabIndex = 1220;
            this.chkTx4InMic.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx4InMic.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx4InMic.UseVisualStyleBackColor = false;
            this.chkTx4InMic.CheckedChanged += new System.EventHandler(this.chkTx4InMic_CheckedChanged);
            // 
            // comboTxMode4
            // 
            this.comboTxMode4.BackColor = System.Drawing.Color.Black;
            this.comboTxMode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTxMode4.Enabled = false;
            this.comboTxMode4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTxMode4.ForeColor = System.Drawing.Color.Silver;
            this.comboTxMode4.FormattingEnabled = true;
            this.comboTxMode4.Items.AddRange(new object[] { "CW", "USB", "LSB", "AM", "FM" });
            this.comboTxMode4.Location = new System.Drawing.Point(SEG_MAIN_7G, 6);
            this.comboTxMode4.MaxDropDownItems = 10;
            this.comboTxMode4.Name = "comboTxMode4";
            this.comboTxMode4.Size = new System.Drawing.Size(48, 22);
            this.comboTxMode4.TabIndex = 1179;
            this.comboTxMode4.TabStop = false;
            this.comboTxMode4.SelectedIndexChanged += new System.EventHandler(this.comboTxMode4_SelectedIndexChanged);
            // 
            // chkTx4
            // 
            this.chkTx4.BtnText = "TX";
            this.chkTx4.Checked = false;
            this.chkTx4.CheckedBackColor = System.Drawing.Color.Red;
            this.chkTx4.CheckedTextColor = System.Drawing.Color.Black;
            this.chkTx4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx4.Location = new System.Drawing.Point(1, 9);
            this.chkTx4.Margin = new System.Windows.Forms.Padding(0);
            this.chkTx4.Name = "chkTx4";
            this.chkTx4.Radius = 12;
            this.chkTx4.Size = new System.Drawing.Size(25, 15);
            this.chkTx4.TabIndex = 1178;
            this.chkTx4.UncheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx4.UncheckedTextColor = System.Drawing.Color.Red;
            this.chkTx4.Xtext = 3;
            this.chkTx4.Ytext = 1;
            this.chkTx4.CheckedChanged += new System.EventHandler(this.chkTx4_CheckedChanged);
            this.chkTx4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx4_MouseDown);
            // 
            // lblFreqRx4
            // 
            this.lblFreqRx4.BackColor = System.Drawing.Color.Transparent;
            this.lblFreqRx4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreqRx4.ForeColor = System.Drawing.Color.Silver;
            this.lblFreqRx4.Location = new System.Drawing.Point(31, 10);
            this.lblFreqRx4.Margin = new System.Windows.Forms.Padding(0);
            this.lblFreqRx4.Name = "lblFreqRx4";
            this.lblFreqRx4.Size = new System.Drawing.Size(76, 14);
            this.lblFreqRx4.TabIndex = 1133;
            this.lblFreqRx4.Text = "140,050,000";
            this.lblFreqRx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFreqRx4.Click += new System.EventHandler(this.lblFreqRx4_Click);
            // 
            // panRx2
            // 
            this.panRx2.Controls.Add(this.chkTx2Adv);
            this.panRx2.Controls.Add(this.chkTx2InPad);
            this.panRx2.Controls.Add(this.chkTx2InKey);
            this.panRx2.Controls.Add(this.chkTx2InUsb);
            this.panRx2.Controls.Add(this.chkTx2InMic);
            this.panRx2.Controls.Add(this.comboTxMode2);
            this.panRx2.Controls.Add(this.chkTx2);
            this.panRx2.Controls.Add(this.lblFreqRx2);
            this.panRx2.Location = new System.Drawing.Point(497, 262);
            this.panRx2.Name = "panRx2";
            this.panRx2.Size = new System.Drawing.Size(243, 34);
            this.panRx2.TabIndex = 1186;
            this.panRx2.Visible = false;
            this.panRx2.Click += new System.EventHandler(this.panRx2_Click);
            // 
            // chkTx2Adv
            // 
            this.chkTx2Adv.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx2Adv.BackColor = System.Drawing.Color.Transparent;
            this.chkTx2Adv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx2Adv.BackgroundImage")));
            this.chkTx2Adv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx2Adv.FlatAppearance.BorderSize = 0;
            this.chkTx2Adv.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx2Adv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx2Adv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx2Adv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx2Adv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx2Adv.ForeColor = System.Drawing.Color.Silver;
            this.chkTx2Adv.Location = new System.Drawing.Point(216, 6);
            this.chkTx2Adv.Name = "chkTx2Adv";
            this.chkTx2Adv.Size = new System.Drawing.Size(23, 23);
            this.chkTx2Adv.TabIndex = 1226;
            this.chkTx2Adv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx2Adv.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx2Adv.UseVisualStyleBackColor = false;
            this.chkTx2Adv.CheckedChanged += new System.EventHandler(this.chkTx2Adv_CheckedChanged);
            this.chkTx2Adv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx2Adv_MouseDown);
            // 
            // chkTx2InPad
            // 
            this.chkTx2InPad.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx2InPad.BackColor = System.Drawing.Color.Transparent;
            this.chkTx2InPad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx2InPad.BackgroundImage")));
            this.chkTx2InPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx2InPad.FlatAppearance.BorderSize = 0;
            this.chkTx2InPad.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InPad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InPad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InPad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx2InPad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx2InPad.ForeColor = System.Drawing.Color.Silver;
            this.chkTx2InPad.Location = new System.Drawing.Point(191, 6);
            this.chkTx2InPad.Name = "chkTx2InPad";
            this.chkTx2InPad.Size = new System.Drawing.Size(23, 23);
            this.chkTx2InPad.TabIndex = 1225;
            this.chkTx2InPad.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx2InPad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx2InPad.UseVisualStyleBackColor = false;
            this.chkTx2InPad.Visible = false;
            this.chkTx2InPad.CheckedChanged += new System.EventHandler(this.chkTx2InPad_CheckedChanged);
            // 
            // chkTx2InKey
            // 
            this.chkTx2InKey.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx2InKey.BackColor = System.Drawing.Color.Transparent;
            this.chkTx2InKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx2InKey.BackgroundImage")));
            this.chkTx2InKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx2InKey.Checked = true;
            this.chkTx2InKey.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTx2InKey.FlatAppearance.BorderSize = 0;
            this.chkTx2InKey.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx2InKey.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx2InKey.ForeColor = System.Drawing.Color.Silver;
            this.chkTx2InKey.Location = new System.Drawing.Point(SEG_SMETER_2E, 6);
            this.chkTx2InKey.Name = "chkTx2InKey";
            this.chkTx2InKey.Size = new System.Drawing.Size(23, 23);
            this.chkTx2InKey.TabIndex = 1224;
            this.chkTx2InKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx2InKey.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx2InKey.UseVisualStyleBackColor = false;
            this.chkTx2InKey.Visible = false;
            this.chkTx2InKey.CheckedChanged += new System.EventHandler(this.chkTx2InKey_CheckedChanged);
            // 
            // chkTx2InUsb
            // 
            this.chkTx2InUsb.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx2InUsb.BackColor = System.Drawing.Color.Transparent;
            this.chkTx2InUsb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx2InUsb.BackgroundImage")));
            this.chkTx2InUsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx2InUsb.FlatAppearance.BorderSize = 0;
            this.chkTx2InUsb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InUsb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InUsb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InUsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx2InUsb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx2InUsb.ForeColor = System.Drawing.Color.Silver;
            this.chkTx2InUsb.Location = new System.Drawing.Point(192, 6);
            this.chkTx2InUsb.Name = "chkTx2InUsb";
            this.chkTx2InUsb.Size = new System.Drawing.Size(23, 23);
            this.chkTx2InUsb.TabIndex = 1221;
            this.chkTx2InUsb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx2InUsb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx2InUsb.UseVisualStyleBackColor = false;
            this.chkTx2InUsb.CheckedChanged += new System.EventHandler(this.chkTx2InUsb_CheckedChanged);
            // 
            // chkTx2InMic
            // 
            this.chkTx2InMic.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx2InMic.BackColor = System.Drawing.Color.Transparent;
            this.chkTx2InMic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx2InMic.BackgroundImage")));
            this.chkTx2InMic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx2InMic.Checked = true;
            this.chkTx2InMic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTx2InMic.FlatAppearance.BorderSize = 0;
            this.chkTx2InMic.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InMic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InMic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx2InMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx2InMic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx2InMic.ForeColor = System.Drawing.Color.Silver;
            this.chkTx2InMic.Location = new System.Drawing.Point(SEG_SMETER_2E, 6);
            this.chkTx2InMic.Name = "chkTx2InMic";
            this.chkTx2InMic.Size = new System.Drawing.Size(23, 23);
            this.chkTx2InMic.TabIndex = 1220;
            this.chkTx2InMic.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx2InMic.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx2InMic.UseVisualStyleBackColor = false;
            this.chkTx2InMic.CheckedChanged += new System.EventHandler(this.chkTx2InMic_CheckedChanged);
            // 
            // comboTxMode2
            // 
            this.comboTxMode2.BackColor = System.Drawing.Color.Black;
            this.comboTxMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTxMode2.Enabled = false;
            this.comboTxMode2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTxMode2.ForeColor = System.Drawing.Color.Silver;
            this.comboTxMode2.FormattingEnabled = true;
            this.comboTxMode2.Items.AddRange(new object[] { "CW", "USB", "LSB", "AM", "FM" });
            this.comboTxMode2.Location = new System.Drawing.Point(SEG_MAIN_7G, 6);
            this.comboTxMode2.MaxDropDownItems = 10;
            this.comboTxMode2.Name = "comboTxMode2";
            this.comboTxMode2.Size = new System.Drawing.Size(48, 22);
            this.comboTxMode2.TabIndex = 1179;
            this.comboTxMode2.TabStop = false;
            this.comboTxMode2.SelectedIndexChanged += new System.EventHandler(this.comboTxMode2_SelectedIndexChanged);
            // 
            // chkTx2
            // 
            this.chkTx2.BtnText = "TX";
            this.chkTx2.Checked = false;
            this.chkTx2.CheckedBackColor = System.Drawing.Color.Red;
            this.chkTx2.CheckedTextColor = System.Drawing.Color.Black;
            this.chkTx2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx2.Location = new System.Drawing.Point(1, 9);
            this.chkTx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.chkTx2.Name = "chkTx2";
            this.chkTx2.Radius = 12;
            this.chkTx2.Size = new System.Drawing.Size(25, 15);
            this.chkTx2.TabIndex = 1178;
            this.chkTx2.UncheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx2.UncheckedTextColor = System.Drawing.Color.Red;
            this.chkTx2.Xtext = 3;
            this.chkTx2.Ytext = 1;
            this.chkTx2.CheckedChanged += new System.EventHandler(this.chkTx2_CheckedChanged_1);
            this.chkTx2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx2_MouseDown);
            // 
            // lblFreqRx2
            // 
            this.lblFreqRx2.BackColor = System.Drawing.Color.Transparent;
            this.lblFreqRx2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreqRx2.ForeColor = System.Drawing.Color.Silver;
            this.lblFreqRx2.Location = new System.Drawing.Point(32, 10);
            this.lblFreqRx2.Margin = new System.Windows.Forms.Padding(0);
            this.lblFreqRx2.Name = "lblFreqRx2";
            this.lblFreqRx2.Size = new System.Drawing.Size(76, 14);
            this.lblFreqRx2.TabIndex = 1133;
            this.lblFreqRx2.Text = "140,050,000";
            this.lblFreqRx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFreqRx2.Click += new System.EventHandler(this.lblFreqRx2_Click);
            // 
            // panRx1
            // 
            this.panRx1.Controls.Add(this.chkTx1Adv);
            this.panRx1.Controls.Add(this.chkTx1InPad);
            this.panRx1.Controls.Add(this.chkTx1InKey);
            this.panRx1.Controls.Add(this.chkTx1InUsb);
            this.panRx1.Controls.Add(this.chkTx1InMic);
            this.panRx1.Controls.Add(this.comboTxMode1);
            this.panRx1.Controls.Add(this.chkTx1);
            this.panRx1.Controls.Add(this.lblFreqRx1);
            this.panRx1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panRx1.Location = new System.Drawing.Point(497, 225);
            this.panRx1.Name = "panRx1";
            this.panRx1.Size = new System.Drawing.Size(243, 34);
            this.panRx1.TabIndex = 1185;
            this.panRx1.Visible = false;
            this.panRx1.Click += new System.EventHandler(this.panRx1_Click);
            // 
            // chkTx1Adv
            // 
            this.chkTx1Adv.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx1Adv.BackColor = System.Drawing.Color.Transparent;
            this.chkTx1Adv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx1Adv.BackgroundImage")));
            this.chkTx1Adv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx1Adv.FlatAppearance.BorderSize = 0;
            this.chkTx1Adv.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx1Adv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx1Adv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx1Adv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx1Adv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx1Adv.ForeColor = System.Drawing.Color.Silver;
            this.chkTx1Adv.Location = new System.Drawing.Point(216, 6);
            this.chkTx1Adv.Name = "chkTx1Adv";
            this.chkTx1Adv.Size = new System.Drawing.Size(23, 23);
            this.chkTx1Adv.TabIndex = 1224;
            this.chkTx1Adv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx1Adv.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx1Adv.UseVisualStyleBackColor = false;
            this.chkTx1Adv.CheckedChanged += new System.EventHandler(this.chkTx1Adv_CheckedChanged);
            this.chkTx1Adv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkTx1Adv_MouseDown);
            // 
            // chkTx1InPad
            // 
            this.chkTx1InPad.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx1InPad.BackColor = System.Drawing.Color.Transparent;
            this.chkTx1InPad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx1InPad.BackgroundImage")));
            this.chkTx1InPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx1InPad.FlatAppearance.BorderSize = 0;
            this.chkTx1InPad.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InPad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InPad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InPad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx1InPad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx1InPad.ForeColor = System.Drawing.Color.Silver;
            this.chkTx1InPad.Location = new System.Drawing.Point(192, 6);
            this.chkTx1InPad.Name = "chkTx1InPad";
            this.chkTx1InPad.Size = new System.Drawing.Size(23, 23);
            this.chkTx1InPad.TabIndex = 1223;
            this.chkTx1InPad.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx1InPad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx1InPad.UseVisualStyleBackColor = false;
            this.chkTx1InPad.Visible = false;
            this.chkTx1InPad.CheckedChanged += new System.EventHandler(this.chkTx1InPad_CheckedChanged);
            // 
            // chkTx1InKey
            // 
            this.chkTx1InKey.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx1InKey.BackColor = System.Drawing.Color.Transparent;
            this.chkTx1InKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx1InKey.BackgroundImage")));
            this.chkTx1InKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx1InKey.Checked = true;
            this.chkTx1InKey.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTx1InKey.FlatAppearance.BorderSize = 0;
            this.chkTx1InKey.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx1InKey.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx1InKey.ForeColor = System.Drawing.Color.Silver;
            this.chkTx1InKey.Location = new System.Drawing.Point(SEG_SMETER_2E, 6);
            this.chkTx1InKey.Name = "chkTx1InKey";
            this.chkTx1InKey.Size = new System.Drawing.Size(23, 23);
            this.chkTx1InKey.TabIndex = 1222;
            this.chkTx1InKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx1InKey.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx1InKey.UseVisualStyleBackColor = false;
            this.chkTx1InKey.Visible = false;
            this.chkTx1InKey.CheckedChanged += new System.EventHandler(this.chkTx1InKey_CheckedChanged);
            // 
            // chkTx1InUsb
            // 
            this.chkTx1InUsb.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx1InUsb.BackColor = System.Drawing.Color.Transparent;
            this.chkTx1InUsb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx1InUsb.BackgroundImage")));
            this.chkTx1InUsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx1InUsb.FlatAppearance.BorderSize = 0;
            this.chkTx1InUsb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InUsb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InUsb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InUsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx1InUsb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx1InUsb.ForeColor = System.Drawing.Color.Silver;
            this.chkTx1InUsb.Location = new System.Drawing.Point(192, 6);
            this.chkTx1InUsb.Name = "chkTx1InUsb";
            this.chkTx1InUsb.Size = new System.Drawing.Size(23, 23);
            this.chkTx1InUsb.TabIndex = 1221;
            this.chkTx1InUsb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx1InUsb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx1InUsb.UseVisualStyleBackColor = false;
            this.chkTx1InUsb.CheckedChanged += new System.EventHandler(this.chkTx1InUsb_CheckedChanged);
            // 
            // chkTx1InMic
            // 
            this.chkTx1InMic.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTx1InMic.BackColor = System.Drawing.Color.Transparent;
            this.chkTx1InMic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTx1InMic.BackgroundImage")));
            this.chkTx1InMic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTx1InMic.Checked = true;
            this.chkTx1InMic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTx1InMic.FlatAppearance.BorderSize = 0;
            this.chkTx1InMic.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InMic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InMic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTx1InMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTx1InMic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx1InMic.ForeColor = System.Drawing.Color.Silver;
            this.chkTx1InMic.Location = new System.Drawing.Point(SEG_SMETER_2E, 6);
            this.chkTx1InMic.Name = "chkTx1InMic";
            this.chkTx1InMic.Size = new System.Drawing.Size(23, 23);
            this.chkTx1InMic.TabIndex = 1220;
            this.chkTx1InMic.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTx1InMic.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkTx1InMic.UseVisualStyleBackColor = false;
            this.chkTx1InMic.CheckedChanged += new System.EventHandler(this.chkTx1InMic_CheckedChanged);
            // 
            // comboTxMode1
            // 
            this.comboTxMode1.BackColor = System.Drawing.Color.Black;
            this.comboTxMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTxMode1.Enabled = false;
            this.comboTxMode1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTxMode1.ForeColor = System.Drawing.Color.Silver;
            this.comboTxMode1.FormattingEnabled = true;
            this.comboTxMode1.Items.AddRange(new object[] { "CW", "USB", "LSB", "AM", "FM" });
            this.comboTxMode1.Location = new System.Drawing.Point(SEG_MAIN_7G, 6);
            this.comboTxMode1.MaxDropDownItems = 10;
            this.comboTxMode1.Name = "comboTxMode1";
            this.comboTxMode1.Size = new System.Drawing.Size(48, 22);
            this.comboTxMode1.TabIndex = 1178;
            this.comboTxMode1.TabStop = false;
            this.comboTxMode1.SelectedIndexChanged += new System.EventHandler(this.comboTxMode1_SelectedIndexChanged);
            // 
            // chkTx1
            // 
            this.chkTx1.BtnText = "TX";
            this.chkTx1.Checked = false;
            this.chkTx1.CheckedBackColor = System.Drawing.Color.Red;
            this.chkTx1.CheckedTextColor = System.Drawing.Color.Black;
            this.chkTx1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTx1.Location = new System.Drawing.Point(1, 9);
            this.chkTx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkTx1.Name = "chkTx1";
            this.chkTx1.Radius = 12;
            this.chkTx1.Size = new System.Drawing.Size(25, 15);
            this.chkTx1.TabIndex = 1177;
            this.chkTx1.UncheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTx1.UncheckedTextColor = System.Drawing.Color.Red;
            this.chkTx1.Xtext = 3;
            this.chkTx1.Ytext = 1;
            this.chkTx1.CheckedChanged += new System.EventHandler(this.roundedBasicCheckbox1_CheckedChanged);
            this.chkTx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.roundedBasicCheckbox1_MouseDown);
            // 
            // lblFreqRx1
            // 
            this.lblFreqRx1.BackColor = System.Drawing.Color.Transparent;
            this.lblFreqRx1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreqRx1.ForeColor = System.Drawing.Color.Silver;
            this.lblFreqRx1.Location = new System.Drawing.Point(32, 10);
            this.lblFreqRx1.Margin = new System.Windows.Forms.Padding(0);
            this.lblFreqRx1.Name = "lblFreqRx1";
            this.lblFreqRx1.Size = new System.Drawing.Size(76, 14);
            this.lblFreqRx1.TabIndex = 1133;
            this.lblFreqRx1.Text = "140,050,000";
            this.lblFreqRx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFreqRx1.Click += new System.EventHandler(this.lblFreqRx1_Click);
            // 
            // evrivexRangeControl1
            // 
            this.evrivexRangeControl1.BackColor = System.Drawing.Color.Transparent;
            this.evrivexRangeControl1.HiVal = 10;
            this.evrivexRangeControl1.Location = new System.Drawing.Point(8, 31);
            this.evrivexRangeControl1.LowVal = -70;
            this.evrivexRangeControl1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.evrivexRangeControl1.Name = "evrivexRangeControl1";
            this.evrivexRangeControl1.Size = new System.Drawing.Size(11, SEG_MAIN_3B);
            this.evrivexRangeControl1.TabIndex = 1184;
            this.evrivexRangeControl1.LowValChanged += new System.EventHandler(this.evrivexRangeControl1_LowValChanged);
            this.evrivexRangeControl1.HiValChanged += new System.EventHandler(this.evrivexRangeControl1_HiValChanged);
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.Black;
            this.panelLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLoading.Controls.Add(this.progrDownLoad);
            this.panelLoading.Controls.Add(this.label23);
            this.panelLoading.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelLoading.Location = new System.Drawing.Point(289, 230);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(201, 54);
            this.panelLoading.TabIndex = 1183;
            this.panelLoading.Visible = false;
            // 
            // progrDownLoad
            // 
            this.progrDownLoad.ForeColor = System.Drawing.Color.Lime;
            this.progrDownLoad.Location = new System.Drawing.Point(SEG_ERR, SEG_A);
            this.progrDownLoad.Name = "progrDownLoad";
            this.progrDownLoad.Size = new System.Drawing.Size(SEG_SMETER_3G, 14);
            this.progrDownLoad.TabIndex = 1069;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Black;
            this.label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Silver;
            this.label23.Location = new System.Drawing.Point(26, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(SEG_MAIN_1E, 16);
            this.label23.TabIndex = 1068;
            this.label23.Text = "Donwload Schedule ...";
            // 
            // panelPerformance
            // 
            this.panelPerformance.Controls.Add(this.chkRefreshSpectrum);
            this.panelPerformance.Controls.Add(this.label16);
            this.panelPerformance.Controls.Add(this.numDelay);
            this.panelPerformance.Controls.Add(this.chkRefreshWaterfall);
            this.panelPerformance.Controls.Add(this.chkEnableRefresh);
            this.panelPerformance.Location = new System.Drawing.Point(SEG_MAIN_9C, 186);
            this.panelPerformance.Name = "panelPerformance";
            this.panelPerformance.Size = new System.Drawing.Size(190, SEG_MAIN_3G);
            this.panelPerformance.TabIndex = 1174;
            this.panelPerformance.Visible = false;
            // 
            // chkRefreshSpectrum
            // 
            this.chkRefreshSpectrum.AutoSize = true;
        }
    }
}
