using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using System.IO.Ports;



namespace MiraLin
{
    public partial class RX2 : System.Windows.Forms.Form, IRemoteCmd
    {
        /// <summary>
        /// Receiver panels start disabled; volumes default to 100, squelch to 0.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RX2));
            this.panVol.Controls.Add(this.panRx2Vol);
            this.panVol.Controls.Add(this.panRx1Vol);
            this.panVol.Controls.Add(this.chkRx4Mute);
            this.panVol.Controls.Add(this.chkRx1Mute);
            this.panVol.Controls.Add(this.chkRx3Mute);
            this.panVol.Controls.Add(this.chkRx2Mute);
            this.panVol.Location = new System.Drawing.Point(21, 286);
            this.panVol.Name = "panVol";
            this.panVol.Size = new System.Drawing.Size(208, 235);
            this.panVol.TabIndex = 1177;
            // 
            // pictSql4
            // 
            this.pictSql4.BackColor = System.Drawing.Color.DarkRed;
            this.pictSql4.Location = new System.Drawing.Point(8, 227);
            this.pictSql4.Name = "pictSql4";
            this.pictSql4.Size = new System.Drawing.Size(16, 4);
            this.pictSql4.TabIndex = 1228;
            this.pictSql4.TabStop = false;
            this.pictSql4.Visible = false;
            // 
            // pictSql3
            // 
            this.pictSql3.BackColor = System.Drawing.Color.DarkRed;
            this.pictSql3.Location = new System.Drawing.Point(8, 169);
            this.pictSql3.Name = "pictSql3";
            this.pictSql3.Size = new System.Drawing.Size(16, 4);
            this.pictSql3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictSql3.TabIndex = 1227;
            this.pictSql3.TabStop = false;
            this.pictSql3.Visible = false;
            // 
            // pictSql2
            // 
            this.pictSql2.BackColor = System.Drawing.Color.DarkRed;
            this.pictSql2.Location = new System.Drawing.Point(8, 109);
            this.pictSql2.Name = "pictSql2";
            this.pictSql2.Size = new System.Drawing.Size(16, 4);
            this.pictSql2.TabIndex = 1226;
            this.pictSql2.TabStop = false;
            this.pictSql2.Visible = false;
            // 
            // pictSql1
            // 
            this.pictSql1.BackColor = System.Drawing.Color.DarkRed;
            this.pictSql1.Location = new System.Drawing.Point(8, 48);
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
            this.lblRX4.Location = new System.Drawing.Point(3, 190);
            this.lblRX4.Name = "lblRX4";
            this.lblRX4.Size = new System.Drawing.Size(27, ID_MODE_ECSS);
            this.lblRX4.TabIndex = 1222;
            this.lblRX4.Text = "RX4";
            // 
            // lblRX3
            // 
            this.lblRX3.AutoSize = true;
            this.lblRX3.BackColor = System.Drawing.Color.Transparent;
            this.lblRX3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRX3.ForeColor = System.Drawing.Color.Silver;
            this.lblRX3.Location = new System.Drawing.Point(4, 132);
            this.lblRX3.Name = "lblRX3";
            this.lblRX3.Size = new System.Drawing.Size(27, ID_MODE_ECSS);
            this.lblRX3.TabIndex = 1221;
            this.lblRX3.Text = "RX3\r\n";
            // 
            // lblRX1
            // 
            this.lblRX1.AutoSize = true;
            this.lblRX1.BackColor = System.Drawing.Color.Transparent;
            this.lblRX1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRX1.ForeColor = System.Drawing.Color.Silver;
            this.lblRX1.Location = new System.Drawing.Point(4, ID_MODE_CW_NW);
            this.lblRX1.Name = "lblRX1";
            this.lblRX1.Size = new System.Drawing.Size(27, ID_MODE_ECSS);
            this.lblRX1.TabIndex = 1224;
            this.lblRX1.Text = "RX1\r\n";
            // 
            // lblRX2
            // 
            this.lblRX2.AutoSize = true;
            this.lblRX2.BackColor = System.Drawing.Color.Transparent;
            this.lblRX2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRX2.ForeColor = System.Drawing.Color.Silver;
            this.lblRX2.Location = new System.Drawing.Point(4, 72);
            this.lblRX2.Name = "lblRX2";
            this.lblRX2.Size = new System.Drawing.Size(27, ID_MODE_ECSS);
            this.lblRX2.TabIndex = 1223;
            this.lblRX2.Text = "RX2";
            // 
            // panRx4Vol
            // 
            this.panRx4Vol.Controls.Add(this.chkRx4Vol1R);
            this.panRx4Vol.Controls.Add(this.chkRx4Vol1L);
            this.panRx4Vol.Controls.Add(this.chkRx4Vol2R);
            this.panRx4Vol.Controls.Add(this.chkRx4Vol2L);
            this.panRx4Vol.Controls.Add(this.lblRx4Vol1);
            this.panRx4Vol.Controls.Add(this.chkRx4Sql);
            this.panRx4Vol.Controls.Add(this.barRx4Vol2);
            this.panRx4Vol.Controls.Add(this.barRx4Sql);
            this.panRx4Vol.Controls.Add(this.barRx4Vol1);
            this.panRx4Vol.Controls.Add(this.lblRx4Sql);
            this.panRx4Vol.Controls.Add(this.lblRx4Vol2);
            this.panRx4Vol.Controls.Add(this.lblRx4Vol1Val);
            this.panRx4Vol.Controls.Add(this.lblRx4Vol2Val);
            this.panRx4Vol.Enabled = false;
            this.panRx4Vol.Location = new System.Drawing.Point(30, 181);
            this.panRx4Vol.Name = "panRx4Vol";
            this.panRx4Vol.Size = new System.Drawing.Size(179, 56);
            this.panRx4Vol.TabIndex = 1215;
            // 
            // chkRx4Vol1R
            // 
            this.chkRx4Vol1R.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx4Vol1R.BackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol1R.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx4Vol1R.BackgroundImage")));
            this.chkRx4Vol1R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx4Vol1R.Enabled = false;
            this.chkRx4Vol1R.FlatAppearance.BorderSize = 0;
            this.chkRx4Vol1R.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol1R.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol1R.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol1R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx4Vol1R.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx4Vol1R.ForeColor = System.Drawing.Color.Silver;
            this.chkRx4Vol1R.Location = new System.Drawing.Point(165, 5);
            this.chkRx4Vol1R.Name = "chkRx4Vol1R";
            this.chkRx4Vol1R.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx4Vol1R.TabIndex = 1225;
            this.chkRx4Vol1R.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx4Vol1R.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx4Vol1R.UseVisualStyleBackColor = false;
            this.chkRx4Vol1R.CheckedChanged += new System.EventHandler(this.chkRx4Vol1R_CheckedChanged);
            this.chkRx4Vol1R.EnabledChanged += new System.EventHandler(this.chkRx4Vol1R_EnabledChanged);
            // 
            // chkRx4Vol1L
            // 
            this.chkRx4Vol1L.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx4Vol1L.BackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol1L.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx4Vol1L.BackgroundImage")));
            this.chkRx4Vol1L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx4Vol1L.Enabled = false;
            this.chkRx4Vol1L.FlatAppearance.BorderSize = 0;
            this.chkRx4Vol1L.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol1L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol1L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol1L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx4Vol1L.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx4Vol1L.ForeColor = System.Drawing.Color.Silver;
            this.chkRx4Vol1L.Location = new System.Drawing.Point(148, 5);
            this.chkRx4Vol1L.Name = "chkRx4Vol1L";
            this.chkRx4Vol1L.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx4Vol1L.TabIndex = 1224;
            this.chkRx4Vol1L.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx4Vol1L.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx4Vol1L.UseVisualStyleBackColor = false;
            this.chkRx4Vol1L.CheckedChanged += new System.EventHandler(this.chkRx4Vol1L_CheckedChanged);
            this.chkRx4Vol1L.EnabledChanged += new System.EventHandler(this.chkRx4Vol1L_EnabledChanged);
            // 
            // chkRx4Vol2R
            // 
            this.chkRx4Vol2R.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx4Vol2R.BackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol2R.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx4Vol2R.BackgroundImage")));
            this.chkRx4Vol2R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx4Vol2R.Enabled = false;
            this.chkRx4Vol2R.FlatAppearance.BorderSize = 0;
            this.chkRx4Vol2R.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol2R.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol2R.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol2R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx4Vol2R.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx4Vol2R.ForeColor = System.Drawing.Color.Silver;
            this.chkRx4Vol2R.Location = new System.Drawing.Point(165, 22);
            this.chkRx4Vol2R.Name = "chkRx4Vol2R";
            this.chkRx4Vol2R.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx4Vol2R.TabIndex = 1223;
            this.chkRx4Vol2R.UseVisualStyleBackColor = false;
            this.chkRx4Vol2R.CheckedChanged += new System.EventHandler(this.chkRx4Vol2R_CheckedChanged);
            this.chkRx4Vol2R.EnabledChanged += new System.EventHandler(this.chkRx4Vol2R_EnabledChanged);
            // 
            // chkRx4Vol2L
            // 
            this.chkRx4Vol2L.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx4Vol2L.BackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol2L.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx4Vol2L.BackgroundImage")));
            this.chkRx4Vol2L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx4Vol2L.Enabled = false;
            this.chkRx4Vol2L.FlatAppearance.BorderSize = 0;
            this.chkRx4Vol2L.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol2L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol2L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx4Vol2L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx4Vol2L.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx4Vol2L.ForeColor = System.Drawing.Color.Silver;
            this.chkRx4Vol2L.Location = new System.Drawing.Point(148, 22);
            this.chkRx4Vol2L.Name = "chkRx4Vol2L";
            this.chkRx4Vol2L.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx4Vol2L.TabIndex = 1222;
            this.chkRx4Vol2L.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx4Vol2L.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx4Vol2L.UseVisualStyleBackColor = false;
            this.chkRx4Vol2L.CheckedChanged += new System.EventHandler(this.chkRx4Vol2L_CheckedChanged);
            this.chkRx4Vol2L.EnabledChanged += new System.EventHandler(this.chkRx4Vol2L_EnabledChanged);
            // 
            // lblRx4Vol1
            // 
            this.lblRx4Vol1.AutoSize = true;
            this.lblRx4Vol1.BackColor = System.Drawing.Color.Transparent;
            this.lblRx4Vol1.Enabled = false;
            this.lblRx4Vol1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx4Vol1.ForeColor = System.Drawing.Color.Silver;
            this.lblRx4Vol1.Location = new System.Drawing.Point(5, 4);
            this.lblRx4Vol1.Name = "lblRx4Vol1";
            this.lblRx4Vol1.Size = new System.Drawing.Size(33, ID_MODE_ECSS);
            this.lblRx4Vol1.TabIndex = 1201;
            this.lblRx4Vol1.Text = "Vol 1";
            // 
            // chkRx4Sql
            // 
            this.chkRx4Sql.AutoSize = true;
            this.chkRx4Sql.BackColor = System.Drawing.Color.Transparent;
            this.chkRx4Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx4Sql.ForeColor = System.Drawing.Color.Silver;
            this.chkRx4Sql.Location = new System.Drawing.Point(5, 34);
            this.chkRx4Sql.Name = "chkRx4Sql";
            this.chkRx4Sql.Size = new System.Drawing.Size(43, 18);
            this.chkRx4Sql.TabIndex = 1207;
            this.chkRx4Sql.Text = "Sql";
            this.chkRx4Sql.UseVisualStyleBackColor = false;
            this.chkRx4Sql.CheckedChanged += new System.EventHandler(this.chkRx4Sql_CheckedChanged);
            // 
            // barRx4Vol2
            // 
            this.barRx4Vol2.BackColor = System.Drawing.Color.Transparent;
            this.barRx4Vol2.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx4Vol2.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx4Vol2.BarPenColor = System.Drawing.Color.Black;
            this.barRx4Vol2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx4Vol2.Enabled = false;
            this.barRx4Vol2.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx4Vol2.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx4Vol2.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx4Vol2.LargeChange = ((uint)(5u));
            this.barRx4Vol2.Location = new System.Drawing.Point(48, 19);
            this.barRx4Vol2.Maximum = 150;
            this.barRx4Vol2.MouseWheelBarPartitions = 50;
            this.barRx4Vol2.Name = "barRx4Vol2";
            this.barRx4Vol2.Size = new System.Drawing.Size(55, ID_MODE_WB_FM_PLUS);
            this.barRx4Vol2.SmallChange = ((uint)(2u));
            this.barRx4Vol2.TabIndex = 1199;
            this.barRx4Vol2.Text = "colorSlider2";
            this.barRx4Vol2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx4Vol2.ThumbSize = 8;
            this.barRx4Vol2.Value = 100;
            this.barRx4Vol2.ValueChanged += new System.EventHandler(this.barRx4Vol2_ValueChanged);
            this.barRx4Vol2.MouseEnter += new System.EventHandler(this.barRx4Vol2_MouseEnter);
            this.barRx4Vol2.MouseLeave += new System.EventHandler(this.barRx4Vol2_MouseLeave);
            // 
            // barRx4Sql
            // 
            this.barRx4Sql.BackColor = System.Drawing.Color.Transparent;
            this.barRx4Sql.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx4Sql.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx4Sql.BarPenColor = System.Drawing.Color.Black;
            this.barRx4Sql.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx4Sql.Enabled = false;
            this.barRx4Sql.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx4Sql.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx4Sql.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx4Sql.LargeChange = ((uint)(5u));
            this.barRx4Sql.Location = new System.Drawing.Point(48, 37);
            this.barRx4Sql.Maximum = 80;
            this.barRx4Sql.MouseWheelBarPartitions = 80;
            this.barRx4Sql.Name = "barRx4Sql";
            this.barRx4Sql.Size = new System.Drawing.Size(55, ID_MODE_WB_FM_PLUS);
            this.barRx4Sql.SmallChange = ((uint)(2u));
            this.barRx4Sql.TabIndex = 1205;
            this.barRx4Sql.Text = "colorSlider2";
            this.barRx4Sql.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx4Sql.ThumbSize = 8;
            this.barRx4Sql.Value = 0;
            this.barRx4Sql.ValueChanged += new System.EventHandler(this.barRx4Sql_ValueChanged);
            this.barRx4Sql.MouseEnter += new System.EventHandler(this.barRx4Sql_MouseEnter);
            this.barRx4Sql.MouseLeave += new System.EventHandler(this.barRx4Sql_MouseLeave);
            // 
            // lblRx4Sql
            // 
            this.lblRx4Sql.BackColor = System.Drawing.Color.Transparent;
            this.lblRx4Sql.Enabled = false;
            this.lblRx4Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx4Sql.ForeColor = System.Drawing.Color.Silver;
            this.lblRx4Sql.Location = new System.Drawing.Point(107, 36);
            this.lblRx4Sql.Name = "lblRx4Sql";
            this.lblRx4Sql.Size = new System.Drawing.Size(58, ID_MODE_ECSS);
            this.lblRx4Sql.TabIndex = 1206;
            this.lblRx4Sql.Text = "-140dBm";
            this.lblRx4Sql.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRx4Vol2
            // 
            this.lblRx4Vol2.AutoSize = true;
            this.lblRx4Vol2.BackColor = System.Drawing.Color.Transparent;
            this.lblRx4Vol2.Enabled = false;
            this.lblRx4Vol2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx4Vol2.ForeColor = System.Drawing.Color.Silver;
            this.lblRx4Vol2.Location = new System.Drawing.Point(5, 19);
            this.lblRx4Vol2.Name = "lblRx4Vol2";
            this.lblRx4Vol2.Size = new System.Drawing.Size(33, ID_MODE_ECSS);
            this.lblRx4Vol2.TabIndex = 1202;
            this.lblRx4Vol2.Text = "Vol 2";
            // 
            // lblRx4Vol1Val
            // 
            this.lblRx4Vol1Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx4Vol1Val.Enabled = false;
            this.lblRx4Vol1Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx4Vol1Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx4Vol1Val.Location = new System.Drawing.Point(108, 2);
            this.lblRx4Vol1Val.Name = "lblRx4Vol1Val";
            this.lblRx4Vol1Val.Size = new System.Drawing.Size(35, ID_MODE_ECSS);
            this.lblRx4Vol1Val.TabIndex = 1204;
            this.lblRx4Vol1Val.Text = "100%";
            this.lblRx4Vol1Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRx4Vol2Val
            // 
            this.lblRx4Vol2Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx4Vol2Val.Enabled = false;
            this.lblRx4Vol2Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx4Vol2Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx4Vol2Val.Location = new System.Drawing.Point(108, 19);
            this.lblRx4Vol2Val.Name = "lblRx4Vol2Val";
            this.lblRx4Vol2Val.Size = new System.Drawing.Size(35, ID_MODE_ECSS);
            this.lblRx4Vol2Val.TabIndex = 1203;
            this.lblRx4Vol2Val.Text = "100%";
            this.lblRx4Vol2Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panRx3Vol
            // 
            this.panRx3Vol.Controls.Add(this.chkRx3Vol1R);
            this.panRx3Vol.Controls.Add(this.chkRx3Vol1L);
            this.panRx3Vol.Controls.Add(this.chkRx3Vol2R);
            this.panRx3Vol.Controls.Add(this.chkRx3Vol2L);
            this.panRx3Vol.Controls.Add(this.lblRx3Vol1);
            this.panRx3Vol.Controls.Add(this.chkRx3Sql);
            this.panRx3Vol.Controls.Add(this.barRx3Vol2);
            this.panRx3Vol.Controls.Add(this.barRx3Sql);
            this.panRx3Vol.Controls.Add(this.barRx3Vol1);
            this.panRx3Vol.Controls.Add(this.lblRx3Sql);
            this.panRx3Vol.Controls.Add(this.lblRx3Vol2);
            this.panRx3Vol.Controls.Add(this.lblRx3Vol1Val);
            this.panRx3Vol.Controls.Add(this.lblRx3Vol2Val);
            this.panRx3Vol.Enabled = false;
            this.panRx3Vol.Location = new System.Drawing.Point(30, 121);
            this.panRx3Vol.Name = "panRx3Vol";
            this.panRx3Vol.Size = new System.Drawing.Size(179, 56);
            this.panRx3Vol.TabIndex = 1215;
            // 
            // chkRx3Vol1R
            // 
            this.chkRx3Vol1R.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx3Vol1R.BackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol1R.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx3Vol1R.BackgroundImage")));
            this.chkRx3Vol1R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx3Vol1R.Enabled = false;
            this.chkRx3Vol1R.FlatAppearance.BorderSize = 0;
            this.chkRx3Vol1R.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol1R.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol1R.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol1R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx3Vol1R.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx3Vol1R.ForeColor = System.Drawing.Color.Silver;
            this.chkRx3Vol1R.Location = new System.Drawing.Point(165, 5);
            this.chkRx3Vol1R.Name = "chkRx3Vol1R";
            this.chkRx3Vol1R.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx3Vol1R.TabIndex = 1225;
            this.chkRx3Vol1R.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx3Vol1R.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx3Vol1R.UseVisualStyleBackColor = false;
            this.chkRx3Vol1R.CheckedChanged += new System.EventHandler(this.chkRx3Vol1R_CheckedChanged);
            this.chkRx3Vol1R.EnabledChanged += new System.EventHandler(this.chkRx3Vol1R_EnabledChanged);
            // 
            // chkRx3Vol1L
            // 
            this.chkRx3Vol1L.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx3Vol1L.BackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol1L.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx3Vol1L.BackgroundImage")));
            this.chkRx3Vol1L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx3Vol1L.Enabled = false;
            this.chkRx3Vol1L.FlatAppearance.BorderSize = 0;
            this.chkRx3Vol1L.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol1L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol1L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol1L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx3Vol1L.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx3Vol1L.ForeColor = System.Drawing.Color.Silver;
            this.chkRx3Vol1L.Location = new System.Drawing.Point(148, 5);
            this.chkRx3Vol1L.Name = "chkRx3Vol1L";
            this.chkRx3Vol1L.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx3Vol1L.TabIndex = 1224;
            this.chkRx3Vol1L.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx3Vol1L.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx3Vol1L.UseVisualStyleBackColor = false;
            this.chkRx3Vol1L.CheckedChanged += new System.EventHandler(this.chkRx3Vol1L_CheckedChanged);
            this.chkRx3Vol1L.EnabledChanged += new System.EventHandler(this.chkRx3Vol1L_EnabledChanged);
            // 
            // chkRx3Vol2R
            // 
            this.chkRx3Vol2R.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx3Vol2R.BackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol2R.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx3Vol2R.BackgroundImage")));
            this.chkRx3Vol2R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx3Vol2R.Enabled = false;
            this.chkRx3Vol2R.FlatAppearance.BorderSize = 0;
            this.chkRx3Vol2R.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol2R.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol2R.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol2R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx3Vol2R.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx3Vol2R.ForeColor = System.Drawing.Color.Silver;
            this.chkRx3Vol2R.Location = new System.Drawing.Point(165, 22);
            this.chkRx3Vol2R.Name = "chkRx3Vol2R";
            this.chkRx3Vol2R.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx3Vol2R.TabIndex = 1223;
            this.chkRx3Vol2R.UseVisualStyleBackColor = false;
            this.chkRx3Vol2R.CheckedChanged += new System.EventHandler(this.chkRx3Vol2R_CheckedChanged);
            this.chkRx3Vol2R.EnabledChanged += new System.EventHandler(this.chkRx3Vol2R_EnabledChanged);
            // 
            // chkRx3Vol2L
            // 
            this.chkRx3Vol2L.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx3Vol2L.BackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol2L.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx3Vol2L.BackgroundImage")));
            this.chkRx3Vol2L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx3Vol2L.Enabled = false;
            this.chkRx3Vol2L.FlatAppearance.BorderSize = 0;
            this.chkRx3Vol2L.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol2L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol2L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx3Vol2L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx3Vol2L.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx3Vol2L.ForeColor = System.Drawing.Color.Silver;
            this.chkRx3Vol2L.Location = new System.Drawing.Point(148, 22);
            this.chkRx3Vol2L.Name = "chkRx3Vol2L";
            this.chkRx3Vol2L.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx3Vol2L.TabIndex = 1222;
            this.chkRx3Vol2L.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx3Vol2L.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx3Vol2L.UseVisualStyleBackColor = false;
            this.chkRx3Vol2L.CheckedChanged += new System.EventHandler(this.chkRx3Vol2L_CheckedChanged);
            this.chkRx3Vol2L.EnabledChanged += new System.EventHandler(this.chkRx3Vol2L_EnabledChanged);
            // 
            // lblRx3Vol1
            // 
            this.lblRx3Vol1.AutoSize = true;
            this.lblRx3Vol1.BackColor = System.Drawing.Color.Transparent;
            this.lblRx3Vol1.Enabled = false;
            this.lblRx3Vol1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx3Vol1.ForeColor = System.Drawing.Color.Silver;
            this.lblRx3Vol1.Location = new System.Drawing.Point(5, 4);
            this.lblRx3Vol1.Name = "lblRx3Vol1";
            this.lblRx3Vol1.Size = new System.Drawing.Size(33, ID_MODE_ECSS);
            this.lblRx3Vol1.TabIndex = 1201;
            this.lblRx3Vol1.Text = "Vol 1";
            // 
            // chkRx3Sql
            // 
            this.chkRx3Sql.AutoSize = true;
            this.chkRx3Sql.BackColor = System.Drawing.Color.Transparent;
            this.chkRx3Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx3Sql.ForeColor = System.Drawing.Color.Silver;
            this.chkRx3Sql.Location = new System.Drawing.Point(5, 34);
            this.chkRx3Sql.Name = "chkRx3Sql";
            this.chkRx3Sql.Size = new System.Drawing.Size(43, 18);
            this.chkRx3Sql.TabIndex = 1207;
            this.chkRx3Sql.Text = "Sql";
            this.chkRx3Sql.UseVisualStyleBackColor = false;
            this.chkRx3Sql.CheckedChanged += new System.EventHandler(this.chkRx3Sql_CheckedChanged);
            // 
            // barRx3Vol2
            // 
            this.barRx3Vol2.BackColor = System.Drawing.Color.Transparent;
            this.barRx3Vol2.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx3Vol2.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx3Vol2.BarPenColor = System.Drawing.Color.Black;
            this.barRx3Vol2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx3Vol2.Enabled = false;
            this.barRx3Vol2.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx3Vol2.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx3Vol2.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx3Vol2.LargeChange = ((uint)(5u));
            this.barRx3Vol2.Location = new System.Drawing.Point(48, 19);
            this.barRx3Vol2.Maximum = 150;
            this.barRx3Vol2.MouseWheelBarPartitions = 50;
            this.barRx3Vol2.Name = "barRx3Vol2";
            this.barRx3Vol2.Size = new System.Drawing.Size(55, ID_MODE_WB_FM_PLUS);
            this.barRx3Vol2.SmallChange = ((uint)(2u));
            this.barRx3Vol2.TabIndex = 1199;
            this.barRx3Vol2.Text = "colorSlider2";
            this.barRx3Vol2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx3Vol2.ThumbSize = 8;
            this.barRx3Vol2.Value = 100;
            this.barRx3Vol2.ValueChanged += new System.EventHandler(this.barRx3Vol2_ValueChanged);
            this.barRx3Vol2.MouseEnter += new System.EventHandler(this.barRx3Vol2_MouseEnter);
            this.barRx3Vol2.MouseLeave += new System.EventHandler(this.barRx3Vol2_MouseLeave);
            // 
            // barRx3Sql
            // 
            this.barRx3Sql.BackColor = System.Drawing.Color.Transparent;
            this.barRx3Sql.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx3Sql.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx3Sql.BarPenColor = System.Drawing.Color.Black;
            this.barRx3Sql.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx3Sql.Enabled = false;
            this.barRx3Sql.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx3Sql.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx3Sql.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx3Sql.LargeChange = ((uint)(5u));
            this.barRx3Sql.Location = new System.Drawing.Point(48, 37);
            this.barRx3Sql.Maximum = 80;
            this.barRx3Sql.MouseWheelBarPartitions = 80;
            this.barRx3Sql.Name = "barRx3Sql";
            this.barRx3Sql.Size = new System.Drawing.Size(55, ID_MODE_WB_FM_PLUS);
            this.barRx3Sql.SmallChange = ((uint)(2u));
            this.barRx3Sql.TabIndex = 1205;
            this.barRx3Sql.Text = "colorSlider2";
            this.barRx3Sql.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx3Sql.ThumbSize = 8;
            this.barRx3Sql.Value = 0;
            this.barRx3Sql.ValueChanged += new System.EventHandler(this.barRx3Sql_ValueChanged);
            this.barRx3Sql.MouseEnter += new System.EventHandler(this.barRx3Sql_MouseEnter);
            this.barRx3Sql.MouseLeave += new System.EventHandler(this.barRx3Sql_MouseLeave);
            // 
            // lblRx3Sql
            // 
            this.lblRx3Sql.BackColor = System.Drawing.Color.Transparent;
            this.lblRx3Sql.Enabled = false;
            this.lblRx3Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx3Sql.ForeColor = System.Drawing.Color.Silver;
            this.lblRx3Sql.Location = new System.Drawing.Point(107, 36);
            this.lblRx3Sql.Name = "lblRx3Sql";
            this.lblRx3Sql.Size = new System.Drawing.Size(58, ID_MODE_ECSS);
            this.lblRx3Sql.TabIndex = 1206;
            this.lblRx3Sql.Text = "-140dBm";
            this.lblRx3Sql.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRx3Vol2
            // 
            this.lblRx3Vol2.AutoSize = true;
            this.lblRx3Vol2.BackColor = System.Drawing.Color.Transparent;
            this.lblRx3Vol2.Enabled = false;
            this.lblRx3Vol2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx3Vol2.ForeColor = System.Drawing.Color.Silver;
            this.lblRx3Vol2.Location = new System.Drawing.Point(5, FREQ_SETTINGS_LIST_LENGTH);
            this.lblRx3Vol2.Name = "lblRx3Vol2";
            this.lblRx3Vol2.Size = new System.Drawing.Size(33, ID_MODE_ECSS);
            this.lblRx3Vol2.TabIndex = 1202;
            this.lblRx3Vol2.Text = "Vol 2";
            // 
            // lblRx3Vol1Val
            // 
            this.lblRx3Vol1Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx3Vol1Val.Enabled = false;
            this.lblRx3Vol1Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx3Vol1Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx3Vol1Val.Location = new System.Drawing.Point(108, 2);
            this.lblRx3Vol1Val.Name = "lblRx3Vol1Val";
            this.lblRx3Vol1Val.Size = new System.Drawing.Size(35, ID_MODE_ECSS);
            this.lblRx3Vol1Val.TabIndex = 1204;
            this.lblRx3Vol1Val.Text = "100%";
            this.lblRx3Vol1Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRx3Vol2Val
            // 
            this.lblRx3Vol2Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx3Vol2Val.Enabled = false;
            this.lblRx3Vol2Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx3Vol2Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx3Vol2Val.Location = new System.Drawing.Point(108, 19);
            this.lblRx3Vol2Val.Name = "lblRx3Vol2Val";
            this.lblRx3Vol2Val.Size = new System.Drawing.Size(35, ID_MODE_ECSS);
            this.lblRx3Vol2Val.TabIndex = 1203;
            this.lblRx3Vol2Val.Text = "100%";
            this.lblRx3Vol2Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panRx2Vol
            // 
            this.panRx2Vol.Controls.Add(this.chkRx2Vol1R);
            this.panRx2Vol.Controls.Add(this.chkRx2Vol1L);
            this.panRx2Vol.Controls.Add(this.chkRx2Vol2R);
            this.panRx2Vol.Controls.Add(this.chkRx2Vol2L);
            this.panRx2Vol.Controls.Add(this.lblRx2Vol1);
            this.panRx2Vol.Controls.Add(this.chkRx2Sql);
            this.panRx2Vol.Controls.Add(this.barRx2Vol2);
            this.panRx2Vol.Controls.Add(this.barRx2Sql);
            this.panRx2Vol.Controls.Add(this.barRx2Vol1);
            this.panRx2Vol.Controls.Add(this.lblRx2Sql);
            this.panRx2Vol.Controls.Add(this.lblRx2Vol2);
            this.panRx2Vol.Controls.Add(this.lblRx2Vol1Val);
            this.panRx2Vol.Controls.Add(this.lblRx2Vol2Val);
            this.panRx2Vol.Enabled = false;
            this.panRx2Vol.Location = new System.Drawing.Point(30, 61);
            this.panRx2Vol.Name = "panRx2Vol";
            this.panRx2Vol.Size = new System.Drawing.Size(179, 56);
            this.panRx2Vol.TabIndex = 1209;
            // 
            // chkRx2Vol1R
            // 
            this.chkRx2Vol1R.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx2Vol1R.BackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol1R.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx2Vol1R.BackgroundImage")));
            this.chkRx2Vol1R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx2Vol1R.Enabled = false;
            this.chkRx2Vol1R.FlatAppearance.BorderSize = 0;
            this.chkRx2Vol1R.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol1R.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol1R.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol1R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx2Vol1R.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx2Vol1R.ForeColor = System.Drawing.Color.Silver;
            this.chkRx2Vol1R.Location = new System.Drawing.Point(164, 3);
            this.chkRx2Vol1R.Name = "chkRx2Vol1R";
            this.chkRx2Vol1R.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx2Vol1R.TabIndex = 1225;
            this.chkRx2Vol1R.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx2Vol1R.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx2Vol1R.UseVisualStyleBackColor = false;
            this.chkRx2Vol1R.CheckedChanged += new System.EventHandler(this.chkRx2Vol1R_CheckedChanged);
            this.chkRx2Vol1R.EnabledChanged += new System.EventHandler(this.chkRx2Vol1R_EnabledChanged);
            // 
            // chkRx2Vol1L
            // 
            this.chkRx2Vol1L.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx2Vol1L.BackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol1L.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx2Vol1L.BackgroundImage")));
            this.chkRx2Vol1L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx2Vol1L.Enabled = false;
            this.chkRx2Vol1L.FlatAppearance.BorderSize = 0;
            this.chkRx2Vol1L.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol1L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol1L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol1L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx2Vol1L.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx2Vol1L.ForeColor = System.Drawing.Color.Silver;
            this.chkRx2Vol1L.Location = new System.Drawing.Point(147, 3);
            this.chkRx2Vol1L.Name = "chkRx2Vol1L";
            this.chkRx2Vol1L.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx2Vol1L.TabIndex = 1224;
            this.chkRx2Vol1L.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx2Vol1L.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx2Vol1L.UseVisualStyleBackColor = false;
            this.chkRx2Vol1L.CheckedChanged += new System.EventHandler(this.chkRx2Vol1L_CheckedChanged);
            this.chkRx2Vol1L.EnabledChanged += new System.EventHandler(this.chkRx2Vol1L_EnabledChanged);
            // 
            // chkRx2Vol2R
            // 
            this.chkRx2Vol2R.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx2Vol2R.BackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol2R.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx2Vol2R.BackgroundImage")));
            this.chkRx2Vol2R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx2Vol2R.Enabled = false;
            this.chkRx2Vol2R.FlatAppearance.BorderSize = 0;
            this.chkRx2Vol2R.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol2R.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol2R.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol2R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx2Vol2R.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx2Vol2R.ForeColor = System.Drawing.Color.Silver;
            this.chkRx2Vol2R.Location = new System.Drawing.Point(164, FREQ_SETTINGS_LIST_LENGTH);
            this.chkRx2Vol2R.Name = "chkRx2Vol2R";
            this.chkRx2Vol2R.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx2Vol2R.TabIndex = 1223;
            this.chkRx2Vol2R.UseVisualStyleBackColor = false;
            this.chkRx2Vol2R.CheckedChanged += new System.EventHandler(this.chkRx2Vol2R_CheckedChanged);
            this.chkRx2Vol2R.EnabledChanged += new System.EventHandler(this.chkRx2Vol2R_EnabledChanged);
            // 
            // chkRx2Vol2L
            // 
            this.chkRx2Vol2L.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx2Vol2L.BackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol2L.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx2Vol2L.BackgroundImage")));
            this.chkRx2Vol2L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx2Vol2L.Enabled = false;
            this.chkRx2Vol2L.FlatAppearance.BorderSize = 0;
            this.chkRx2Vol2L.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol2L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol2L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx2Vol2L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx2Vol2L.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx2Vol2L.ForeColor = System.Drawing.Color.Silver;
            this.chkRx2Vol2L.Location = new System.Drawing.Point(147, FREQ_SETTINGS_LIST_LENGTH);
            this.chkRx2Vol2L.Name = "chkRx2Vol2L";
            this.chkRx2Vol2L.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx2Vol2L.TabIndex = 1222;
            this.chkRx2Vol2L.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx2Vol2L.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx2Vol2L.UseVisualStyleBackColor = false;
            this.chkRx2Vol2L.CheckedChanged += new System.EventHandler(this.chkRx2Vol2L_CheckedChanged);
            this.chkRx2Vol2L.EnabledChanged += new System.EventHandler(this.chkRx2Vol2L_EnabledChanged);
            // 
            // lblRx2Vol1
            // 
            this.lblRx2Vol1.AutoSize = true;
            this.lblRx2Vol1.BackColor = System.Drawing.Color.Transparent;
            this.lblRx2Vol1.Enabled = false;
            this.lblRx2Vol1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx2Vol1.ForeColor = System.Drawing.Color.Silver;
            this.lblRx2Vol1.Location = new System.Drawing.Point(4, 4);
            this.lblRx2Vol1.Name = "lblRx2Vol1";
            this.lblRx2Vol1.Size = new System.Drawing.Size(33, ID_MODE_ECSS);
            this.lblRx2Vol1.TabIndex = 1201;
            this.lblRx2Vol1.Text = "Vol 1";
            // 
            // chkRx2Sql
            // 
            this.chkRx2Sql.AutoSize = true;
            this.chkRx2Sql.BackColor = System.Drawing.Color.Transparent;
            this.chkRx2Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx2Sql.ForeColor = System.Drawing.Color.Silver;
            this.chkRx2Sql.Location = new System.Drawing.Point(4, 34);
            this.chkRx2Sql.Name = "chkRx2Sql";
            this.chkRx2Sql.Size = new System.Drawing.Size(43, 18);
            this.chkRx2Sql.TabIndex = 1207;
            this.chkRx2Sql.Text = "Sql";
            this.chkRx2Sql.UseVisualStyleBackColor = false;
            this.chkRx2Sql.CheckedChanged += new System.EventHandler(this.chkRx2Sql_CheckedChanged);
            // 
            // barRx2Vol2
            // 
            this.barRx2Vol2.BackColor = System.Drawing.Color.Transparent;
            this.barRx2Vol2.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx2Vol2.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx2Vol2.BarPenColor = System.Drawing.Color.Black;
            this.barRx2Vol2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx2Vol2.Enabled = false;
            this.barRx2Vol2.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx2Vol2.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx2Vol2.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx2Vol2.LargeChange = ((uint)(5u));
            this.barRx2Vol2.Location = new System.Drawing.Point(47, 19);
            this.barRx2Vol2.Maximum = 150;
            this.barRx2Vol2.MouseWheelBarPartitions = 50;
            this.barRx2Vol2.Name = "barRx2Vol2";
            this.barRx2Vol2.Size = new System.Drawing.Size(55, ID_MODE_WB_FM_PLUS);
            this.barRx2Vol2.SmallChange = ((uint)(2u));
            this.barRx2Vol2.TabIndex = 1199;
            this.barRx2Vol2.Text = "colorSlider2";
            this.barRx2Vol2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx2Vol2.ThumbSize = 8;
            this.barRx2Vol2.Value = 100;
            this.barRx2Vol2.ValueChanged += new System.EventHandler(this.barRx2Vol2_ValueChanged);
            this.barRx2Vol2.MouseEnter += new System.EventHandler(this.barRx2Vol2_MouseEnter);
            this.barRx2Vol2.MouseLeave += new System.EventHandler(this.barRx2Vol2_MouseLeave);
            // 
            // barRx2Sql
            // 
            this.barRx2Sql.BackColor = System.Drawing.Color.Transparent;
            this.barRx2Sql.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx2Sql.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx2Sql.BarPenColor = System.Drawing.Color.Black;
            this.barRx2Sql.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx2Sql.Enabled = false;
            this.barRx2Sql.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx2Sql.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx2Sql.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx2Sql.LargeChange = ((uint)(5u));
            this.barRx2Sql.Location = new System.Drawing.Point(47, 37);
            this.barRx2Sql.Maximum = 80;
            this.barRx2Sql.MouseWheelBarPartitions = 80;
            this.barRx2Sql.Name = "barRx2Sql";
            this.barRx2Sql.Size = new System.Drawing.Size(55, ID_MODE_WB_FM_PLUS);
            this.barRx2Sql.SmallChange = ((uint)(2u));
            this.barRx2Sql.TabIndex = 1205;
            this.barRx2Sql.Text = "colorSlider2";
            this.barRx2Sql.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx2Sql.ThumbSize = 8;
            this.barRx2Sql.Value = 0;
            this.barRx2Sql.ValueChanged += new System.EventHandler(this.barRx2Sql_ValueChanged);
            this.barRx2Sql.MouseEnter += new System.EventHandler(this.barRx2Sql_MouseEnter);
            this.barRx2Sql.MouseLeave += new System.EventHandler(this.barRx2Sql_MouseLeave);
            // 
            // lblRx2Sql
            // 
            this.lblRx2Sql.BackColor = System.Drawing.Color.Transparent;
            this.lblRx2Sql.Enabled = false;
            this.lblRx2Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx2Sql.ForeColor = System.Drawing.Color.Silver;
            this.lblRx2Sql.Location = new System.Drawing.Point(106, 36);
            this.lblRx2Sql.Name = "lblRx2Sql";
            this.lblRx2Sql.Size = new System.Drawing.Size(58, ID_MODE_ECSS);
            this.lblRx2Sql.TabIndex = 1206;
            this.lblRx2Sql.Text = "-140dBm";
            this.lblRx2Sql.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRx2Vol2
            // 
            this.lblRx2Vol2.AutoSize = true;
            this.lblRx2Vol2.BackColor = System.Drawing.Color.Transparent;
            this.lblRx2Vol2.Enabled = false;
            this.lblRx2Vol2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx2Vol2.ForeColor = System.Drawing.Color.Silver;
            this.lblRx2Vol2.Location = new System.Drawing.Point(4, 19);
            this.lblRx2Vol2.Name = "lblRx2Vol2";
            this.lblRx2Vol2.Size = new System.Drawing.Size(33, ID_MODE_ECSS);
            this.lblRx2Vol2.TabIndex = 1202;
            this.lblRx2Vol2.Text = "Vol 2";
            // 
            // lblRx2Vol1Val
            // 
            this.lblRx2Vol1Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx2Vol1Val.Enabled = false;
            this.lblRx2Vol1Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx2Vol1Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx2Vol1Val.Location = new System.Drawing.Point(107, 2);
            this.lblRx2Vol1Val.Name = "lblRx2Vol1Val";
            this.lblRx2Vol1Val.Size = new System.Drawing.Size(35, ID_MODE_ECSS);
            this.lblRx2Vol1Val.TabIndex = 1204;
            this.lblRx2Vol1Val.Text = "100%";
            this.lblRx2Vol1Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRx2Vol2Val
            // 
            this.lblRx2Vol2Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx2Vol2Val.Enabled = false;
            this.lblRx2Vol2Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx2Vol2Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx2Vol2Val.Location = new System.Drawing.Point(107, 19);
            this.lblRx2Vol2Val.Name = "lblRx2Vol2Val";
            this.lblRx2Vol2Val.Size = new System.Drawing.Size(35, ID_MODE_ECSS);
            this.lblRx2Vol2Val.TabIndex = 1203;
            this.lblRx2Vol2Val.Text = "100%";
            this.lblRx2Vol2Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panRx1Vol
            // 
            this.panRx1Vol.Controls.Add(this.chkRx1Vol1R);
            this.panRx1Vol.Controls.Add(this.chkRx1Vol1L);
            this.panRx1Vol.Controls.Add(this.chkRx1Vol2R);
            this.panRx1Vol.Controls.Add(this.chkRx1Vol2L);
            this.panRx1Vol.Controls.Add(this.lblRx1Vol1);
            this.panRx1Vol.Controls.Add(this.chkRx1Sql);
            this.panRx1Vol.Controls.Add(this.barRx1Vol2);
            this.panRx1Vol.Controls.Add(this.barRx1Sql);
            this.panRx1Vol.Controls.Add(this.barRx1Vol1);
            this.panRx1Vol.Controls.Add(this.lblRx1Sql);
            this.panRx1Vol.Controls.Add(this.lblRx1Vol2);
            this.panRx1Vol.Controls.Add(this.lblRx1Vol1Val);
            this.panRx1Vol.Controls.Add(this.lblRx1Vol2Val);
            this.panRx1Vol.Enabled = false;
            this.panRx1Vol.Location = new System.Drawing.Point(30, 1);
            this.panRx1Vol.Name = "panRx1Vol";
            this.panRx1Vol.Size = new System.Drawing.Size(179, 56);
            this.panRx1Vol.TabIndex = 1208;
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
            this.chkRx1Vol1R.Location = new System.Drawing.Point(164, 5);
            this.chkRx1Vol1R.Name = "chkRx1Vol1R";
            this.chkRx1Vol1R.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx1Vol1R.TabIndex = 1221;
            this.chkRx1Vol1R.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx1Vol1R.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx1Vol1R.UseVisualStyleBackColor = false;
            this.chkRx1Vol1R.CheckedChanged += new System.EventHandler(this.chkRx1Vol1R_CheckedChanged);
            this.chkRx1Vol1R.EnabledChanged += new System.EventHandler(this.chkRx1Vol1R_EnabledChanged);
            // 
            // chkRx1Vol1L
            // 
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
            this.chkRx1Vol1L.Location = new System.Drawing.Point(147, 5);
            this.chkRx1Vol1L.Name = "chkRx1Vol1L";
            this.chkRx1Vol1L.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx1Vol1L.TabIndex = 1220;
            this.chkRx1Vol1L.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx1Vol1L.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx1Vol1L.UseVisualStyleBackColor = false;
            this.chkRx1Vol1L.CheckedChanged += new System.EventHandler(this.chkRx1Vol1L_CheckedChanged);
            this.chkRx1Vol1L.EnabledChanged += new System.EventHandler(this.chkRx1Vol1L_EnabledChanged);
            // 
            // chkRx1Vol2R
            // 
            this.chkRx1Vol2R.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx1Vol2R.BackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol2R.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx1Vol2R.BackgroundImage")));
            this.chkRx1Vol2R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx1Vol2R.Enabled = false;
            this.chkRx1Vol2R.FlatAppearance.BorderSize = 0;
            this.chkRx1Vol2R.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol2R.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol2R.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol2R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx1Vol2R.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx1Vol2R.ForeColor = System.Drawing.Color.Silver;
            this.chkRx1Vol2R.Location = new System.Drawing.Point(164, 22);
            this.chkRx1Vol2R.Name = "chkRx1Vol2R";
            this.chkRx1Vol2R.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx1Vol2R.TabIndex = 1219;
            this.chkRx1Vol2R.UseVisualStyleBackColor = false;
            this.chkRx1Vol2R.CheckedChanged += new System.EventHandler(this.chkRx1Vol2R_CheckedChanged);
            this.chkRx1Vol2R.EnabledChanged += new System.EventHandler(this.chkRx1Vol2R_EnabledChanged);
            // 
            // chkRx1Vol2L
            // 
            this.chkRx1Vol2L.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx1Vol2L.BackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol2L.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx1Vol2L.BackgroundImage")));
            this.chkRx1Vol2L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx1Vol2L.Enabled = false;
            this.chkRx1Vol2L.FlatAppearance.BorderSize = 0;
            this.chkRx1Vol2L.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol2L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol2L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol2L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx1Vol2L.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx1Vol2L.ForeColor = System.Drawing.Color.Silver;
            this.chkRx1Vol2L.Location = new System.Drawing.Point(147, 22);
            this.chkRx1Vol2L.Name = "chkRx1Vol2L";
            this.chkRx1Vol2L.Size = new System.Drawing.Size(ID_MODE_ECSS, ID_MODE_CW_NW);
            this.chkRx1Vol2L.TabIndex = 1218;
            this.chkRx1Vol2L.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkRx1Vol2L.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkRx1Vol2L.UseVisualStyleBackColor = false;
            this.chkRx1Vol2L.CheckedChanged += new System.EventHandler(this.chkRx1Vol2L_CheckedChanged);
            this.chkRx1Vol2L.EnabledChanged += new System.EventHandler(this.chkRx1Vol2L_EnabledChanged);
            // 
            // lblRx1Vol1
            // 
            this.lblRx1Vol1.AutoSize = true;
            this.lblRx1Vol1.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Vol1.Enabled = false;
            this.lblRx1Vol1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1Vol1.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Vol1.Location = new System.Drawing.Point(4, 4);
            this.lblRx1Vol1.Name = "lblRx1Vol1";
            this.lblRx1Vol1.Size = new System.Drawing.Size(33, ID_MODE_ECSS);
            this.lblRx1Vol1.TabIndex = 1201;
            this.lblRx1Vol1.Text = "Vol 1";
            // 
            // chkRx1Sql
            // 
            this.chkRx1Sql.AutoSize = true;
            this.chkRx1Sql.BackColor = System.Drawing.Color.Transparent;
            this.chkRx1Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx1Sql.ForeColor = System.Drawing.Color.Silver;
            this.chkRx1Sql.Location = new System.Drawing.Point(4, 34);
            this.chkRx1Sql.Name = "chkRx1Sql";
            this.chkRx1Sql.Size = new System.Drawing.Size(43, 18);
            this.chkRx1Sql.TabIndex = 1207;
            this.chkRx1Sql.Text = "Sql";
            this.chkRx1Sql.UseVisualStyleBackColor = false;
            this.chkRx1Sql.CheckedChanged += new System.EventHandler(this.chkRx1Sql_CheckedChanged);
            // 
            // barRx1Vol2
            // 
            this.barRx1Vol2.BackColor = System.Drawing.Color.Transparent;
            this.barRx1Vol2.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx1Vol2.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx1Vol2.BarPenColor = System.Drawing.Color.Black;
        }
    }
}
