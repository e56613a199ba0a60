namespace MiraLin
{
    partial class RX2
    {
        /// <summary>
        /// Last part of the designer chain: the rest of lblFlo and the other status labels of
        /// panelBottom, the unbound grid columns, toolTip2, the controls that sit directly on the
        /// form, the form's own properties and events, and the EndInit/ResumeLayout calls that
        /// close every BeginInit/SuspendLayout opened in InitializeComponent.
        /// </summary>
        private void InitializeComponentPart7()
        {
            // 
            // lblFlo
            // 
            this.lblFlo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlo.ForeColor = System.Drawing.Color.Silver;
            this.lblFlo.Location = new System.Drawing.Point(168, 15);
            this.lblFlo.Name = "lblFlo";
            this.lblFlo.Size = new System.Drawing.Size(100, 14);
            this.lblFlo.TabIndex = 1098;
            this.lblFlo.Text = "0";
            this.lblFlo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.BackColor = System.Drawing.Color.Transparent;
            this.lblMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.Silver;
            this.lblMode.Location = new System.Drawing.Point(274, 15);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(60, 14);
            this.lblMode.TabIndex = 1100;
            this.lblMode.Text = "USB";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBW
            // 
            this.lblBW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBW.BackColor = System.Drawing.Color.Transparent;
            this.lblBW.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBW.ForeColor = System.Drawing.Color.Silver;
            this.lblBW.Location = new System.Drawing.Point(338, 15);
            this.lblBW.Name = "lblBW";
            this.lblBW.Size = new System.Drawing.Size(80, 14);
            this.lblBW.TabIndex = 1101;
            this.lblBW.Text = "BW 2,400";
            this.lblBW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLo
            // 
            this.lblLo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLo.AutoSize = true;
            this.lblLo.BackColor = System.Drawing.Color.Transparent;
            this.lblLo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLo.ForeColor = System.Drawing.Color.Silver;
            this.lblLo.Location = new System.Drawing.Point(145, 15);
            this.lblLo.Name = "lblLo";
            this.lblLo.Size = new System.Drawing.Size(21, 14);
            this.lblLo.TabIndex = 1103;
            this.lblLo.Text = "LO";
            // 
            // lblPanadapter
            // 
            this.lblPanadapter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPanadapter.AutoSize = true;
            this.lblPanadapter.BackColor = System.Drawing.Color.Transparent;
            this.lblPanadapter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPanadapter.ForeColor = System.Drawing.Color.Silver;
            this.lblPanadapter.Location = new System.Drawing.Point(480, 15);
            this.lblPanadapter.Name = "lblPanadapter";
            this.lblPanadapter.Size = new System.Drawing.Size(30, 14);
            this.lblPanadapter.TabIndex = 1104;
            this.lblPanadapter.Text = "PAN";
            this.lblPanadapter.Visible = false;
            // 
            // lblNR
            // 
            this.lblNR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNR.AutoSize = true;
            this.lblNR.BackColor = System.Drawing.Color.Transparent;
            this.lblNR.Enabled = false;
            this.lblNR.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNR.ForeColor = System.Drawing.Color.Lime;
            this.lblNR.Location = new System.Drawing.Point(424, 15);
            this.lblNR.Name = "lblNR";
            this.lblNR.Size = new System.Drawing.Size(22, 14);
            this.lblNR.TabIndex = 1105;
            this.lblNR.Text = "NR";
            // 
            // lblSwap
            // 
            this.lblSwap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSwap.AutoSize = true;
            this.lblSwap.BackColor = System.Drawing.Color.Transparent;
            this.lblSwap.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwap.ForeColor = System.Drawing.Color.Silver;
            this.lblSwap.Location = new System.Drawing.Point(518, 15);
            this.lblSwap.Name = "lblSwap";
            this.lblSwap.Size = new System.Drawing.Size(38, 14);
            this.lblSwap.TabIndex = 1106;
            this.lblSwap.Text = "SWAP";
            this.lblSwap.Visible = false;
            // 
            // lblAN
            // 
            this.lblAN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAN.AutoSize = true;
            this.lblAN.BackColor = System.Drawing.Color.Transparent;
            this.lblAN.Enabled = false;
            this.lblAN.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAN.ForeColor = System.Drawing.Color.Lime;
            this.lblAN.Location = new System.Drawing.Point(452, 15);
            this.lblAN.Name = "lblAN";
            this.lblAN.Size = new System.Drawing.Size(22, 14);
            this.lblAN.TabIndex = 1107;
            this.lblAN.Text = "AN";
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
            // toolTip2
            // 
            this.toolTip2.AutoPopDelay = 30000;
            this.toolTip2.InitialDelay = 500;
            this.toolTip2.ReshowDelay = 100;
            // 
            // RX2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 701);
            this.Controls.Add(this.panMute);
            this.Controls.Add(this.panelMem);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.pictBordoStatus);
            this.Controls.Add(this.pictBorderLowRight);
            this.Controls.Add(this.panelButtons);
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
            this.Name = "RX2";
            this.Text = "Receiver [Ch2]";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RX2_FormClosing);
            this.Load += new System.EventHandler(this.RX2_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RX2_KeyDown);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.menuPlot.ResumeLayout(false);
            this.menuFreqsList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numFilterBW)).EndInit();
            this.panMute.ResumeLayout(false);
            this.panMute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMutePanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCwBfoFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCwHsDeltaFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcFastAttack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcMedAttack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcFastDecay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcMedDecay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcSlowAttack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAgcSlowDecay)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panRx3.ResumeLayout(false);
            this.panRx4.ResumeLayout(false);
            this.panRx2.ResumeLayout(false);
            this.panRx1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.paneltop.ResumeLayout(false);
            this.paneltop.PerformLayout();
            this.panTuneOverRange.ResumeLayout(false);
            this.panTuneOverRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictLogoEvrivex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictOverRange)).EndInit();
            this.panelMem.ResumeLayout(false);
            this.tablePreset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStatList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBordoStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBorderLowRight)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureVertGrosso)).EndInit();
            this.panelSetup.ResumeLayout(false);
            this.panelSetup.PerformLayout();
            this.panVol.ResumeLayout(false);
            this.panVol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSql1)).EndInit();
            this.panRx4Vol.ResumeLayout(false);
            this.panRx4Vol.PerformLayout();
            this.panRx3Vol.ResumeLayout(false);
            this.panRx3Vol.PerformLayout();
            this.panRx2Vol.ResumeLayout(false);
            this.panRx2Vol.PerformLayout();
            this.panRx1Vol.ResumeLayout(false);
            this.panRx1Vol.PerformLayout();
            this.panSet2.ResumeLayout(false);
            this.panSet2.PerformLayout();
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
