using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace MiraLin
{
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {
        //******************************************************************
        #region "Form Init"
        void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnStartRec.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnStartRec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnStartRec.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnStartRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartRec.ForeColor = System.Drawing.Color.Black;
            this.btnStartRec.Location = new System.Drawing.Point(SEG_MAIN_3G, 48);
            this.btnStartRec.Name = "btnStartRec";
            this.btnStartRec.Size = new System.Drawing.Size(22, 22);
            this.btnStartRec.TabIndex = 1105;
            this.toolTip1.SetToolTip(this.btnStartRec, "RECORD\r\nRight-click to open the Recording Scheduler.\r\nKeyboard Shortcut : CTRL+R");
            this.btnStartRec.UseVisualStyleBackColor = false;
            this.btnStartRec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnStartRec_MouseClick);
            this.btnStartRec.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnStartRec_MouseUp);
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
            this.chkSamMed.Location = new System.Drawing.Point(FREQ_SETTINGS_LIST_LENGTH, 5);
            this.chkSamMed.Name = "chkSamMed";
            this.chkSamMed.Size = new System.Drawing.Size(14, 13);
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
            this.chkSamSlow.Location = new System.Drawing.Point(37, 5);
            this.chkSamSlow.Name = "chkSamSlow";
            this.chkSamSlow.Size = new System.Drawing.Size(14, 13);
            this.chkSamSlow.TabIndex = 0;
            this.chkSamSlow.TabStop = true;
            this.toolTip1.SetToolTip(this.chkSamSlow, "Slow");
            this.chkSamSlow.UseVisualStyleBackColor = true;
            this.chkSamSlow.CheckedChanged += new System.EventHandler(this.chkSamSlow_CheckedChanged);
            // 
            // chkSamFast
            // 
            this.chkSamFast.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSamFast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSamFast.BackgroundImage")));
            this.chkSamFast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkSamFast.FlatAppearance.BorderSize = 0;
            this.chkSamFast.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkSamFast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkSamFast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkSamFast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSamFast.Location = new System.Drawing.Point(3, 5);
            this.chkSamFast.Name = "chkSamFast";
            this.chkSamFast.Size = new System.Drawing.Size(14, 13);
            this.chkSamFast.TabIndex = 1219;
            this.toolTip1.SetToolTip(this.chkSamFast, "Fast");
            this.chkSamFast.UseVisualStyleBackColor = true;
            this.chkSamFast.CheckedChanged += new System.EventHandler(this.chkSamFast_CheckedChanged);
            // 
            // chkSamWide
            // 
            this.chkSamWide.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSamWide.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSamWide.BackgroundImage")));
            this.chkSamWide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkSamWide.FlatAppearance.BorderSize = 0;
            this.chkSamWide.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkSamWide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkSamWide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkSamWide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSamWide.Location = new System.Drawing.Point(3, 5);
            this.chkSamWide.Name = "chkSamWide";
            this.chkSamWide.Size = new System.Drawing.Size(14, 13);
            this.chkSamWide.TabIndex = 1219;
            this.toolTip1.SetToolTip(this.chkSamWide, "Wide");
            this.chkSamWide.UseVisualStyleBackColor = true;
            this.chkSamWide.CheckedChanged += new System.EventHandler(this.chkSamWide_CheckedChanged);
            // 
            // chkSamNarrow
            // 
            this.chkSamNarrow.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSamNarrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSamNarrow.BackgroundImage")));
            this.chkSamNarrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkSamNarrow.Checked = true;
            this.chkSamNarrow.FlatAppearance.BorderSize = 0;
            this.chkSamNarrow.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkSamNarrow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkSamNarrow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkSamNarrow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSamNarrow.Location = new System.Drawing.Point(37, 5);
            this.chkSamNarrow.Name = "chkSamNarrow";
            this.chkSamNarrow.Size = new System.Drawing.Size(14, 13);
            this.chkSamNarrow.TabIndex = 0;
            this.chkSamNarrow.TabStop = true;
            this.toolTip1.SetToolTip(this.chkSamNarrow, "Narow");
            this.chkSamNarrow.UseVisualStyleBackColor = true;
            this.chkSamNarrow.CheckedChanged += new System.EventHandler(this.chkSamNarrow_CheckedChanged);
            // 
            // chkEcssMed
            // 
            this.chkEcssMed.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEcssMed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEcssMed.BackgroundImage")));
            this.chkEcssMed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkEcssMed.FlatAppearance.BorderSize = 0;
            this.chkEcssMed.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkEcssMed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkEcssMed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkEcssMed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEcssMed.Location = new System.Drawing.Point(FREQ_SETTINGS_LIST_LENGTH, 5);
            this.chkEcssMed.Name = "chkEcssMed";
            this.chkEcssMed.Size = new System.Drawing.Size(14, 13);
            this.chkEcssMed.TabIndex = 1220;
            this.toolTip1.SetToolTip(this.chkEcssMed, "Medium");
            this.chkEcssMed.UseVisualStyleBackColor = true;
            this.chkEcssMed.CheckedChanged += new System.EventHandler(this.chkEcssMed_CheckedChanged);
            // 
            // chkEcssSlow
            // 
            this.chkEcssSlow.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEcssSlow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEcssSlow.BackgroundImage")));
            this.chkEcssSlow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkEcssSlow.Checked = true;
            this.chkEcssSlow.FlatAppearance.BorderSize = 0;
            this.chkEcssSlow.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkEcssSlow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkEcssSlow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkEcssSlow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEcssSlow.Location = new System.Drawing.Point(37, 5);
            this.chkEcssSlow.Name = "chkEcssSlow";
            this.chkEcssSlow.Size = new System.Drawing.Size(14, 13);
            this.chkEcssSlow.TabIndex = 0;
            this.chkEcssSlow.TabStop = true;
            this.toolTip1.SetToolTip(this.chkEcssSlow, "Slow");
            this.chkEcssSlow.UseVisualStyleBackColor = true;
            this.chkEcssSlow.CheckedChanged += new System.EventHandler(this.chkEcssSlow_CheckedChanged);
            // 
            // chkEcssFast
            // 
            this.chkEcssFast.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEcssFast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEcssFast.BackgroundImage")));
            this.chkEcssFast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkEcssFast.FlatAppearance.BorderSize = 0;
            this.chkEcssFast.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkEcssFast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkEcssFast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkEcssFast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEcssFast.Location = new System.Drawing.Point(3, 5);
            this.chkEcssFast.Name = "chkEcssFast";
            this.chkEcssFast.Size = new System.Drawing.Size(14, 13);
            this.chkEcssFast.TabIndex = 1219;
            this.toolTip1.SetToolTip(this.chkEcssFast, "Fast");
            this.chkEcssFast.UseVisualStyleBackColor = true;
            this.chkEcssFast.CheckedChanged += new System.EventHandler(this.chkEcssFast_CheckedChanged);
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
            this.chkEcssNarrow.Location = new System.Drawing.Point(37, 5);
            this.chkEcssNarrow.Name = "chkEcssNarrow";
            this.chkEcssNarrow.Size = new System.Drawing.Size(14, 13);
            this.chkEcssNarrow.TabIndex = 0;
            this.chkEcssNarrow.TabStop = true;
            this.toolTip1.SetToolTip(this.chkEcssNarrow, "Narow");
            this.chkEcssNarrow.UseVisualStyleBackColor = true;
            this.chkEcssNarrow.CheckedChanged += new System.EventHandler(this.chkEcssNarrow_CheckedChanged);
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
            this.chkEcssWide.Location = new System.Drawing.Point(3, 5);
            this.chkEcssWide.Name = "chkEcssWide";
            this.chkEcssWide.Size = new System.Drawing.Size(14, 13);
            this.chkEcssWide.TabIndex = 1219;
            this.toolTip1.SetToolTip(this.chkEcssWide, "Wide");
            this.chkEcssWide.UseVisualStyleBackColor = true;
            this.chkEcssWide.CheckedChanged += new System.EventHandler(this.chkEcssWide_CheckedChanged);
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
            this.toolTip1.SetToolTip(this.chkEcssL, "Lower Side Band");
            this.chkEcssL.UseVisualStyleBackColor = true;
            this.chkEcssL.CheckedChanged += new System.EventHandler(this.chkEcssL_CheckedChanged);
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
            this.toolTip1.SetToolTip(this.chkEcssD, "Dual Side Band");
            this.chkEcssD.UseVisualStyleBackColor = true;
            this.chkEcssD.CheckedChanged += new System.EventHandler(this.chkEcssD_CheckedChanged);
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
            this.chkEcssH.Location = new System.Drawing.Point(40, 4);
            this.chkEcssH.Name = "chkEcssH";
            this.chkEcssH.Size = new System.Drawing.Size(14, 13);
            this.chkEcssH.TabIndex = 1218;
            this.toolTip1.SetToolTip(this.chkEcssH, "Upper Side Band");
            this.chkEcssH.UseVisualStyleBackColor = true;
            this.chkEcssH.CheckedChanged += new System.EventHandler(this.chkEcssH_CheckedChanged);
            // 
            // btnLoop2
            // 
            this.btnLoop2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoop2.BackColor = System.Drawing.Color.Transparent;
            this.btnLoop2.BackgroundImage = global::MiraLin.Properties.Resources.btnLoop;
            this.btnLoop2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLoop2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnLoop2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnLoop2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnLoop2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnLoop2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoop2.ForeColor = System.Drawing.Color.Black;
            this.btnLoop2.Location = new System.Drawing.Point(73, 48);
            this.btnLoop2.Name = "btnLoop2";
            this.btnLoop2.Size = new System.Drawing.Size(22, 22);
            this.btnLoop2.TabIndex = 1163;
            this.toolTip1.SetToolTip(this.btnLoop2, "LOOP PLAY\r\nKeyboard Shortcut : CTRL+L");
            this.btnLoop2.UseVisualStyleBackColor = false;
            this.btnLoop2.EnabledChanged += new System.EventHandler(this.btnLoop_EnabledChanged);
            this.btnLoop2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnLoop_MouseClick);
            // 
            // btnA
            // 
            this.btnA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnA.BackColor = System.Drawing.Color.Transparent;
            this.btnA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnA.BackgroundImage")));
            this.btnA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnA.Enabled = false;
            this.btnA.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnA.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnA.ForeColor = System.Drawing.Color.Black;
            this.btnA.Location = new System.Drawing.Point(95, 48);
            this.btnA.Name = "btnA";
            this.btnA.Size = new System.Drawing.Size(22, 22);
            this.btnA.TabIndex = 1160;
            this.toolTip1.SetToolTip(this.btnA, "MARKER A");
            this.btnA.UseVisualStyleBackColor = false;
            this.btnA.EnabledChanged += new System.EventHandler(this.btnA_EnabledChanged);
            this.btnA.Click += new System.EventHandler(this.btnA_Click);
            // 
            // btnB
            // 
            this.btnB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnB.BackColor = System.Drawing.Color.Transparent;
            this.btnB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnB.BackgroundImage")));
            this.btnB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnB.Enabled = false;
            this.btnB.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnB.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnB.ForeColor = System.Drawing.Color.Black;
            this.btnB.Location = new System.Drawing.Point(SEG_MAIN_6E, 48);
            this.btnB.Name = "btnB";
            this.btnB.Size = new System.Drawing.Size(22, 22);
            this.btnB.TabIndex = 1162;
            this.toolTip1.SetToolTip(this.btnB, "MARKER B");
            this.btnB.UseVisualStyleBackColor = false;
            this.btnB.EnabledChanged += new System.EventHandler(this.btnB_EnabledChanged);
            this.btnB.Click += new System.EventHandler(this.btnB_Click);
            // 
            // lblStep
            // 
            this.lblStep.BackColor = System.Drawing.Color.Transparent;
            this.lblStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblStep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep.ForeColor = System.Drawing.Color.Silver;
            this.lblStep.Location = new System.Drawing.Point(-1, 5);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(SMETER_BAR13, 16);
            this.lblStep.TabIndex = 1098;
            this.lblStep.Text = "Step 100,000Hz";
            this.lblStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblStep, "Use mouse buttons, arrows keys or TMates function buttons to change the step valu" +
        "e.");
            this.lblStep.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblStep_MouseDown);
            // 
            // chkSnap
            // 
            this.chkSnap.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSnap.BackColor = System.Drawing.Color.Transparent;
            this.chkSnap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSnap.BackgroundImage")));
            this.chkSnap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkSnap.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.chkSnap.FlatAppearance.BorderSize = 0;
            this.chkSnap.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkSnap.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkSnap.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkSnap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSnap.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSnap.ForeColor = System.Drawing.Color.Black;
            this.chkSnap.Location = new System.Drawing.Point(109, 1);
            this.chkSnap.Name = "chkSnap";
            this.chkSnap.Size = new System.Drawing.Size(41, 27);
            this.chkSnap.TabIndex = 1169;
            this.toolTip1.SetToolTip(this.chkSnap, "Keyboard Shortcut : G");
            this.chkSnap.UseVisualStyleBackColor = false;
            this.chkSnap.CheckedChanged += new System.EventHandler(this.chkSnap_CheckedChanged);
            // 
            // btnToCF
            // 
            this.btnToCF.BackColor = System.Drawing.Color.Transparent;
            this.btnToCF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToCF.BackgroundImage")));
            this.btnToCF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnToCF.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnToCF.FlatAppearance.BorderSize = 0;
            this.btnToCF.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnToCF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnToCF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnToCF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToCF.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.btnToCF.ForeColor = System.Drawing.Color.Black;
            this.btnToCF.Location = new System.Drawing.Point(436, 1);
            this.btnToCF.Name = "btnToCF";
            this.btnToCF.Size = new System.Drawing.Size(41, 27);
            this.btnToCF.TabIndex = 1168;
            this.toolTip1.SetToolTip(this.btnToCF, "Keyboard Shortcut : J\r\nFrom mouse : double-click on spectrum or waterfall.");
            this.btnToCF.UseVisualStyleBackColor = false;
            this.btnToCF.Click += new System.EventHandler(this.btnToCF_Click);
            this.btnToCF.MouseEnter += new System.EventHandler(this.btnToCF_MouseEnter);
            this.btnToCF.MouseLeave += new System.EventHandler(this.btnToCF_MouseLeave);
            // 
            // chkTuneLock
            // 
            this.chkTuneLock.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTuneLock.BackColor = System.Drawing.Color.Transparent;
            this.chkTuneLock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTuneLock.BackgroundImage")));
            this.chkTuneLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkTuneLock.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.chkTuneLock.FlatAppearance.BorderSize = 0;
            this.chkTuneLock.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkTuneLock.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkTuneLock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkTuneLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTuneLock.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTuneLock.ForeColor = System.Drawing.Color.Black;
            this.chkTuneLock.Location = new System.Drawing.Point(326, 1);
            this.chkTuneLock.Name = "chkTuneLock";
            this.chkTuneLock.Size = new System.Drawing.Size(41, 27);
            this.chkTuneLock.TabIndex = 1167;
            this.toolTip1.SetToolTip(this.chkTuneLock, "Keyboard Shortcut : H");
            this.chkTuneLock.UseVisualStyleBackColor = false;
            this.chkTuneLock.CheckedChanged += new System.EventHandler(this.chkTuneLock_CheckedChanged);
            // 
            // chkLockAbs
            // 
            this.chkLockAbs.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkLockAbs.BackColor = System.Drawing.Color.Transparent;
            this.chkLockAbs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkLockAbs.BackgroundImage")));
            this.chkLockAbs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkLockAbs.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.chkLockAbs.FlatAppearance.BorderSize = 0;
            this.chkLockAbs.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkLockAbs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkLockAbs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkLockAbs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLockAbs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLockAbs.ForeColor = System.Drawing.Color.Black;
            this.chkLockAbs.Location = new System.Drawing.Point(522, 1);
            this.chkLockAbs.Name = "chkLockAbs";
            this.chkLockAbs.Size = new System.Drawing.Size(41, 27);
            this.chkLockAbs.TabIndex = 1166;
            this.toolTip1.SetToolTip(this.chkLockAbs, "Keyboard Shortcut : O");
            this.chkLockAbs.UseVisualStyleBackColor = false;
            this.chkLockAbs.CheckedChanged += new System.EventHandler(this.chkLockAbs_CheckedChanged);
            // 
            // chkFreqLock
            // 
            this.chkFreqLock.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkFreqLock.BackColor = System.Drawing.Color.Transparent;
            this.chkFreqLock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkFreqLock.BackgroundImage")));
            this.chkFreqLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkFreqLock.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.chkFreqLock.FlatAppearance.BorderSize = 0;
            this.chkFreqLock.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkFreqLock.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkFreqLock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkFreqLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkFreqLock.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFreqLock.ForeColor = System.Drawing.Color.Black;
            this.chkFreqLock.Location = new System.Drawing.Point(479, 1);
            this.chkFreqLock.Name = "chkFreqLock";
            this.chkFreqLock.Size = new System.Drawing.Size(41, 27);
            this.chkFreqLock.TabIndex = 1089;
            this.toolTip1.SetToolTip(this.chkFreqLock, "Keyboard Shortcut : K");
            this.chkFreqLock.UseVisualStyleBackColor = false;
            this.chkFreqLock.CheckedChanged += new System.EventHandler(this.chkFreqLock_CheckedChanged);
            // 
            // btnZoomM
            // 
            this.btnZoomM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomM.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZoomM.BackgroundImage")));
            this.btnZoomM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZoomM.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnZoomM.FlatAppearance.BorderSize = 0;
            this.btnZoomM.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnZoomM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnZoomM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoomM.ForeColor = System.Drawing.Color.Transparent;
            this.btnZoomM.Location = new System.Drawing.Point(674, 6);
            this.btnZoomM.Name = "btnZoomM";
            this.btnZoomM.Size = new System.Drawing.Size(23, 23);
            this.btnZoomM.TabIndex = 1145;
            this.toolTip1.SetToolTip(this.btnZoomM, "Keyboard Shortcut : Page Down");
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
            this.btnZoomP.FlatAppearance.BorderSize = 0;
            this.btnZoomP.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnZoomP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnZoomP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoomP.ForeColor = System.Drawing.Color.Transparent;
            this.btnZoomP.Location = new System.Drawing.Point(695, 6);
            this.btnZoomP.Name = "btnZoomP";
            this.btnZoomP.Size = new System.Drawing.Size(23, 23);
            this.btnZoomP.TabIndex = 1144;
            this.toolTip1.SetToolTip(this.btnZoomP, "Keyboard Shortcut : Page Up");
            this.btnZoomP.UseVisualStyleBackColor = false;
            this.btnZoomP.Click += new System.EventHandler(this.btnZoomP_Click);
            // 
            // btnVol
            // 
            this.btnVol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVol.BackgroundImage")));
            this.btnVol.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVol.Enabled = false;
            this.btnVol.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnVol.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnVol.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnVol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVol.ForeColor = System.Drawing.Color.Black;
            this.btnVol.Location = new System.Drawing.Point(3, 4);
            this.btnVol.Name = "btnVol";
            this.btnVol.Size = new System.Drawing.Size(49, SEG_A);
            this.btnVol.TabIndex = 1141;
            this.toolTip1.SetToolTip(this.btnVol, "Keyboard Shortcut : CTRL+M");
            this.btnVol.UseVisualStyleBackColor = true;
            this.btnVol.Click += new System.EventHandler(this.btnVol_Click);
            // 
            // comboMode
            // 
            this.comboMode.BackColor = System.Drawing.Color.Black;
            this.comboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboMode.ForeColor = System.Drawing.Color.Silver;
            this.comboMode.FormattingEnabled = true;
            this.comboMode.Items.AddRange(new object[] {
            "CW",
            "CW SH+",
            "CW SH-",
            "CW NW",
            "USB",
            "LSB",
            "AM",
            "FM",
            "DRM",
            "WB FM",
            "SYNC AM",
            "DSB",
            "RTTY",
            "ECSS"});
            this.comboMode.Location = new System.Drawing.Point(56, SEG_MAIN_4G);
            this.comboMode.MaxDropDownItems = 10;
            this.comboMode.Name = "comboMode";
            this.comboMode.Size = new System.Drawing.Size(127, 22);
            this.comboMode.TabIndex = 1052;
            this.comboMode.TabStop = false;
            this.toolTip1.SetToolTip(this.comboMode, "Keyboard Shortcuts : \r\nC : CW\r\nP : CW SH+\r\nM : CW SH-\r\nN : CW NW\r\nU : USB\r\nL :" +
        " LSB\r\nA : AM\r\nF : FM\r\nD : DRM\r\nW : WB FM\r\nS : SYNC AM\r\nB : DSB\r\nR : RTTY\r\nE : E" +
        "CSS");
            this.comboMode.SelectedIndexChanged += new System.EventHandler(this.comboMode_SelectedIndexChanged);
            // 
            // chkRx1Mute
            // 
            this.chkRx1Mute.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx1Mute.BackColor = System.Drawing.Color.Transparent;
            this.chkRx1Mute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx1Mute.BackgroundImage")));
            this.chkRx1Mute.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.chkRx1Mute.FlatAppearance.BorderSize = 0;
            this.chkRx1Mute.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Mute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Mute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Mute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx1Mute.Location = new System.Drawing.Point(5, 31);
            this.chkRx1Mute.Name = "chkRx1Mute";
            this.chkRx1Mute.Size = new System.Drawing.Size(15, 15);
            this.chkRx1Mute.TabIndex = 1215;
            this.toolTip1.SetToolTip(this.chkRx1Mute, "Keyboard Shortcut : CTRL+N");
            this.chkRx1Mute.UseVisualStyleBackColor = false;
            this.chkRx1Mute.CheckedChanged += new System.EventHandler(this.chkRx1Mute_CheckedChanged);
            // 
            // chkRx4Mute
            // 
            this.chkRx4Mute.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx4Mute.BackColor = System.Drawing.Color.Transparent;
            this.chkRx4Mute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx4Mute.BackgroundImage")));
            this.chkRx4Mute.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.chkRx4Mute.FlatAppearance.BorderSize = 0;
            this.chkRx4Mute.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Mute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Mute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Mute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx4Mute.Location = new System.Drawing.Point(5, 202);
            this.chkRx4Mute.Name = "chkRx4Mute";
            this.chkRx4Mute.Size = new System.Drawing.Size(15, 15);
            this.chkRx4Mute.TabIndex = 1216;
            this.toolTip1.SetToolTip(this.chkRx4Mute, "Keyboard Shortcut : CTRL+N");
            this.chkRx4Mute.UseVisualStyleBackColor = false;
            this.chkRx4Mute.CheckedChanged += new System.EventHandler(this.chkRx4Mute_CheckedChanged);
            // 
            // chkRx3Mute
            // 
            this.chkRx3Mute.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx3Mute.BackColor = System.Drawing.Color.Transparent;
            this.chkRx3Mute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx3Mute.BackgroundImage")));
            this.chkRx3Mute.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.chkRx3Mute.FlatAppearance.BorderSize = 0;
            this.chkRx3Mute.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Mute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Mute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Mute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx3Mute.Location = new System.Drawing.Point(5, 116);
            this.chkRx3Mute.Name = "chkRx3Mute";
            this.chkRx3Mute.Size = new System.Drawing.Size(15, 15);
            this.chkRx3Mute.TabIndex = 1216;
            this.toolTip1.SetToolTip(this.chkRx3Mute, "Keyboard Shortcut : CTRL+N");
            this.chkRx3Mute.UseVisualStyleBackColor = false;
            this.chkRx3Mute.CheckedChanged += new System.EventHandler(this.chkRx3Mute_CheckedChanged);
            // 
            // chkRx2Mute
            // 
            this.chkRx2Mute.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx2Mute.BackColor = System.Drawing.Color.Transparent;
            this.chkRx2Mute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx2Mute.BackgroundImage")));
            this.chkRx2Mute.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.chkRx2Mute.FlatAppearance.BorderSize = 0;
            this.chkRx2Mute.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Mute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Mute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Mute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx2Mute.Location = new System.Drawing.Point(5, SMETER_BAR13);
            this.chkRx2Mute.Name = "chkRx2Mute";
            this.chkRx2Mute.Size = new System.Drawing.Size(15, 15);
            this.chkRx2Mute.TabIndex = 1216;
            this.toolTip1.SetToolTip(this.chkRx2Mute, "Keyboard Shortcut : CTRL+N");
            this.chkRx2Mute.UseVisualStyleBackColor = false;
            this.chkRx2Mute.CheckedChanged += new System.EventHandler(this.chkRx2Mute_CheckedChanged);
            // 
            // btnVR4
            // 
            this.btnVR4.BackColor = System.Drawing.Color.DarkRed;
            this.btnVR4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVR4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVR4.Font = new System.Drawing.Font("Arial", 6F);
            this.btnVR4.ForeColor = System.Drawing.Color.Black;
            this.btnVR4.Location = new System.Drawing.Point(538, 98);
            this.btnVR4.Name = "btnVR4";
            this.btnVR4.Size = new System.Drawing.Size(46, FREQ_SETTINGS_LIST_LENGTH);
            this.btnVR4.TabIndex = 1203;
            this.btnVR4.Text = "RX4";
            this.btnVR4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnVR4, "Keyboard Shortcut : CTRL+4");
            this.btnVR4.UseVisualStyleBackColor = false;
            this.btnVR4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVR4_MouseDown);
            // 
            // btnVR3
            // 
            this.btnVR3.BackColor = System.Drawing.Color.DarkRed;
            this.btnVR3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVR3.Font = new System.Drawing.Font("Arial", 6F);
            this.btnVR3.ForeColor = System.Drawing.Color.Black;
            this.btnVR3.Location = new System.Drawing.Point(491, 98);
            this.btnVR3.Name = "btnVR3";
            this.btnVR3.Size = new System.Drawing.Size(46, FREQ_SETTINGS_LIST_LENGTH);
            this.btnVR3.TabIndex = 1202;
            this.btnVR3.Text = "RX3";
            this.btnVR3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnVR3, "Keyboard Shortcut : CTRL+3");
            this.btnVR3.UseVisualStyleBackColor = false;
            this.btnVR3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVR3_MouseDown);
            // 
            // btnVR2
            // 
            this.btnVR2.BackColor = System.Drawing.Color.DarkRed;
            this.btnVR2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVR2.Font = new System.Drawing.Font("Arial", 6F);
            this.btnVR2.ForeColor = System.Drawing.Color.Black;
            this.btnVR2.Location = new System.Drawing.Point(53, 98);
            this.btnVR2.Name = "btnVR2";
            this.btnVR2.Size = new System.Drawing.Size(46, FREQ_SETTINGS_LIST_LENGTH);
            this.btnVR2.TabIndex = 1201;
            this.btnVR2.Text = "RX2";
            this.btnVR2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnVR2, "Keyboard Shortcut : CTRL+2");
            this.btnVR2.UseVisualStyleBackColor = false;
            this.btnVR2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVR2_MouseDown);
            // 
            // btnVR1
            // 
            this.btnVR1.BackColor = System.Drawing.Color.DarkRed;
            this.btnVR1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVR1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVR1.Font = new System.Drawing.Font("Arial", 6F);
            this.btnVR1.ForeColor = System.Drawing.Color.Black;
            this.btnVR1.Location = new System.Drawing.Point(0, 98);
            this.btnVR1.Name = "btnVR1";
            this.btnVR1.Size = new System.Drawing.Size(46, FREQ_SETTINGS_LIST_LENGTH);
            this.btnVR1.TabIndex = 1200;
            this.btnVR1.Text = "RX1";
            this.btnVR1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnVR1, "Keyboard Shortcut : CTRL+1");
            this.btnVR1.UseVisualStyleBackColor = false;
            this.btnVR1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVR1_MouseDown);
            // 
            // lblMeterLevel
            // 
            this.lblMeterLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.lblMeterLevel.BackColor = System.Drawing.Color.Transparent;
            this.lblMeterLevel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeterLevel.ForeColor = System.Drawing.Color.Silver;
            this.lblMeterLevel.Location = new System.Drawing.Point(523, FREQ_SETTINGS_LIST_LENGTH);
            this.lblMeterLevel.Name = "lblMeterLevel";
            this.lblMeterLevel.Size = new System.Drawing.Size(SEG_MAIN_6E, 16);
            this.lblMeterLevel.TabIndex = 1132;
            this.lblMeterLevel.Text = "Lev  -150.0dBm";
            this.toolTip1.SetToolTip(this.lblMeterLevel, "Click to switch between units, dBm or dBuV.");
            this.lblMeterLevel.Click += new System.EventHandler(this.lblMeterLevel_Click);
            // 
            // btnRX2
            // 
            this.btnRX2.AllowDrop = true;
            this.btnRX2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRX2.BackColor = System.Drawing.Color.Transparent;
            this.btnRX2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRX2.BackgroundImage")));
            this.btnRX2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRX2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRX2.FlatAppearance.BorderSize = 0;
            this.btnRX2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnRX2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRX2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRX2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRX2.ForeColor = System.Drawing.Color.Black;
            this.btnRX2.Location = new System.Drawing.Point(639, 6);
            this.btnRX2.Name = "btnRX2";
            this.btnRX2.Size = new System.Drawing.Size(30, 27);
            this.btnRX2.TabIndex = 1182;
            this.toolTip1.SetToolTip(this.btnRX2, "Left-click to open/close.\r\nRight-click to show when open.");
            this.btnRX2.UseVisualStyleBackColor = false;
            this.btnRX2.Visible = false;
            this.btnRX2.EnabledChanged += new System.EventHandler(this.btnRX2_EnabledChanged);
            this.btnRX2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnRX2_MouseClick);
            this.btnRX2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRX2_MouseDown);
            // 
            // btnShowAF
            // 
            this.btnShowAF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowAF.BackColor = System.Drawing.Color.Transparent;
            this.btnShowAF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowAF.BackgroundImage")));
            this.btnShowAF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShowAF.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnShowAF.FlatAppearance.BorderSize = 0;
            this.btnShowAF.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnShowAF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShowAF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShowAF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowAF.ForeColor = System.Drawing.Color.Black;
            this.btnShowAF.Location = new System.Drawing.Point(611, 6);
            this.btnShowAF.Name = "btnShowAF";
            this.btnShowAF.Size = new System.Drawing.Size(30, 27);
            this.btnShowAF.TabIndex = 1181;
            this.toolTip1.SetToolTip(this.btnShowAF, "Left-click to open/close.\r\nRight-click to show when open.");
            this.btnShowAF.UseVisualStyleBackColor = false;
            this.btnShowAF.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnShowAF_MouseClick);
            this.btnShowAF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnShowAF_MouseDown);
            // 
            // btnShowIF
            // 
            this.btnShowIF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowIF.BackColor = System.Drawing.Color.Transparent;
            this.btnShowIF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowIF.BackgroundImage")));
            this.btnShowIF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShowIF.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnShowIF.FlatAppearance.BorderSize = 0;
            this.btnShowIF.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnShowIF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShowIF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShowIF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowIF.ForeColor = System.Drawing.Color.Black;
            this.btnShowIF.Location = new System.Drawing.Point(583, 6);
            this.btnShowIF.Name = "btnShowIF";
            this.btnShowIF.Size = new System.Drawing.Size(30, 27);
            this.btnShowIF.TabIndex = 1180;
            this.toolTip1.SetToolTip(this.btnShowIF, "Left-click to open/close.\r\nRight-click to show when open.");
            this.btnShowIF.UseVisualStyleBackColor = false;
            this.btnShowIF.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnShowIF_MouseClick);
            this.btnShowIF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnShowIF_MouseDown);
            // 
            // btnCompact2
            // 
            this.btnCompact2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompact2.BackColor = System.Drawing.Color.Transparent;
            this.btnCompact2.BackgroundImage = global::MiraLin.Resource1.ArrLeft;
            this.btnCompact2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCompact2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCompact2.FlatAppearance.BorderSize = 0;
            this.btnCompact2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCompact2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCompact2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCompact2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.btnCompact2.ForeColor = System.Drawing.Color.Transparent;
            this.btnCompact2.Location = new System.Drawing.Point(741, 4);
            this.btnCompact2.Name = "btnCompact2";
            this.btnCompact2.Size = new System.Drawing.Size(30, 27);
            this.btnCompact2.TabIndex = 1155;
            this.toolTip1.SetToolTip(this.btnCompact2, "Hide/show right panels.");
            this.btnCompact2.UseVisualStyleBackColor = false;
            this.btnCompact2.Click += new System.EventHandler(this.btnCompact2_Click);
            this.btnCompact2.MouseEnter += new System.EventHandler(this.btnCompact2_MouseEnter);
            this.btnCompact2.MouseLeave += new System.EventHandler(this.btnCompact2_MouseLeave);
            // 
            // btnLog
            // 
            this.btnLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLog.BackColor = System.Drawing.Color.Black;
            this.btnLog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLog.BackgroundImage")));
            this.btnLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLog.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnLog.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLog.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.btnLog.ForeColor = System.Drawing.Color.Black;
            this.btnLog.Location = new System.Drawing.Point(177, 14);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(SEG_DRV, FREQ_SETTINGS_LIST_LENGTH);
            this.btnLog.TabIndex = 1159;
            this.toolTip1.SetToolTip(this.btnLog, "Right-click to Create New Log.");
            this.btnLog.UseVisualStyleBackColor = false;
            this.btnLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLog_MouseDown);
            // 
            // btnMem
            // 
            this.btnMem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMem.BackColor = System.Drawing.Color.Black;
            this.btnMem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMem.BackgroundImage")));
            this.btnMem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMem.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMem.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMem.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.btnMem.ForeColor = System.Drawing.Color.Black;
            this.btnMem.Location = new System.Drawing.Point(70, 14);
            this.btnMem.Name = "btnMem";
            this.btnMem.Size = new System.Drawing.Size(SEG_DRV, FREQ_SETTINGS_LIST_LENGTH);
            this.btnMem.TabIndex = 1147;
            this.toolTip1.SetToolTip(this.btnMem, "Right-click to Add to Memory File (MEM).");
            this.btnMem.UseVisualStyleBackColor = false;
            this.btnMem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMem_MouseDown);
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadFile.BackColor = System.Drawing.Color.Black;
            this.btnLoadFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLoadFile.BackgroundImage")));
            this.btnLoadFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadFile.ContextMenuStrip = this.menuEditRecFile;
            this.btnLoadFile.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnLoadFile.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnLoadFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLoadFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLoadFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadFile.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.btnLoadFile.ForeColor = System.Drawing.Color.Black;
            this.btnLoadFile.Location = new System.Drawing.Point(124, 13);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.Size = new System.Drawing.Size(SEG_DRV, FREQ_SETTINGS_LIST_LENGTH);
            this.btnLoadFile.TabIndex = 1110;
            this.toolTip1.SetToolTip(this.btnLoadFile, "Right-click to Save AB Markers Selection.");
            this.btnLoadFile.UseVisualStyleBackColor = false;
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
            // 
            // menuEditRecFile
            // 
            this.menuEditRecFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveABSelectionAsNewFileToolStripMenuItem,
            this.toolStripSeparator3,
            this.closeEditRecFileToolStripMenuItem});
            this.menuEditRecFile.Name = "menuEditRecFile";
            this.menuEditRecFile.Size = new System.Drawing.Size(238, 54);
            // 
            // saveABSelectionAsNewFileToolStripMenuItem
            // 
            this.saveABSelectionAsNewFileToolStripMenuItem.Name = "saveABSelectionAsNewFileToolStripMenuItem";
            this.saveABSelectionAsNewFileToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.saveABSelectionAsNewFileToolStripMenuItem.Text = "Save A->B selection as new file";
            this.saveABSelectionAsNewFileToolStripMenuItem.Click += new System.EventHandler(this.saveABSelectionAsNewFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(234, 6);
            // 
            // closeEditRecFileToolStripMenuItem
            // 
            this.closeEditRecFileToolStripMenuItem.Name = "closeEditRecFileToolStripMenuItem";
            this.closeEditRecFileToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.closeEditRecFileToolStripMenuItem.Text = "Close Menu";
            this.closeEditRecFileToolStripMenuItem.Click += new System.EventHandler(this.closeEditRecFileToolStripMenuItem_Click);
            // 
            // lblFtune
            // 
            this.lblFtune.BackColor = System.Drawing.Color.Black;
            this.lblFtune.ContextMenuStrip = this.menuFreqsList;
            this.lblFtune.Font1 = new System.Drawing.Font("LCDMono", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFtune.Font2 = new System.Drawing.Font("Arial", 8F);
            this.lblFtune.ForeColor = System.Drawing.Color.Red;
            this.lblFtune.Location = new System.Drawing.Point(SEG_SMETER_1F, 1);
            this.lblFtune.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblFtune.Name = "lblFtune";
            this.lblFtune.RectAutoSize = false;
            this.lblFtune.Size = new System.Drawing.Size(260, SEG_A);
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
            this.toolStripSeparator1,
            this.clearMenuFreqsListToolStripMenuItem,
            this.closeMenuFreqsListToolStripMenuItem});
            this.menuFreqsList.Name = "menuFreqsList";
            this.menuFreqsList.Size = new System.Drawing.Size(265, 494);
            // 
            // menuFreqsListToolStripMenuItem0
            // 
            this.menuFreqsListToolStripMenuItem0.Name = "menuFreqsListToolStripMenuItem0";
            this.menuFreqsListToolStripMenuItem0.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem0.Tag = "0";
            this.menuFreqsListToolStripMenuItem0.Text = "menuFreqsListToolStripMenuItem0";
            this.menuFreqsListToolStripMenuItem0.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem1
            // 
            this.menuFreqsListToolStripMenuItem1.Name = "menuFreqsListToolStripMenuItem1";
            this.menuFreqsListToolStripMenuItem1.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem1.Tag = "1";
            this.menuFreqsListToolStripMenuItem1.Text = "menuFreqsListToolStripMenuItem1";
            this.menuFreqsListToolStripMenuItem1.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem2
            // 
            this.menuFreqsListToolStripMenuItem2.Name = "menuFreqsListToolStripMenuItem2";
            this.menuFreqsListToolStripMenuItem2.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem2.Tag = "2";
            this.menuFreqsListToolStripMenuItem2.Text = "menuFreqsListToolStripMenuItem2";
            this.menuFreqsListToolStripMenuItem2.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem3
            // 
            this.menuFreqsListToolStripMenuItem3.Name = "menuFreqsListToolStripMenuItem3";
            this.menuFreqsListToolStripMenuItem3.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem3.Tag = "3";
            this.menuFreqsListToolStripMenuItem3.Text = "menuFreqsListToolStripMenuItem3";
            this.menuFreqsListToolStripMenuItem3.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
        }
        #endregion
    }
}
