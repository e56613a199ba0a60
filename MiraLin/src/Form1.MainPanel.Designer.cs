namespace MiraLin
{
    partial class Form1
    {
        /// <summary>
        /// Goes on from lblRx4Vol1Val (Part3 sets its BackColor) to the first half of
        /// comboLMSndelay, whose items Part5 adds: the RX2 and RX3 volume panels, the hidden
        /// DSP fields, the frequency offset panel, panelMain with its children and the auto
        /// notch debug panel.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.lblRx4Vol1Val.Enabled = false;
            this.lblRx4Vol1Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx4Vol1Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx4Vol1Val.Location = new System.Drawing.Point(105, 2);
            this.lblRx4Vol1Val.Name = "lblRx4Vol1Val";
            this.lblRx4Vol1Val.Size = new System.Drawing.Size(35, 14);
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
            this.lblRx4Vol2Val.Location = new System.Drawing.Point(105, 20);
            this.lblRx4Vol2Val.Name = "lblRx4Vol2Val";
            this.lblRx4Vol2Val.Size = new System.Drawing.Size(35, 14);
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
            this.panRx3Vol.Location = new System.Drawing.Point(27, 119);
            this.panRx3Vol.Name = "panRx3Vol";
            this.panRx3Vol.Size = new System.Drawing.Size(179, 56);
            this.panRx3Vol.TabIndex = 1214;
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
            this.chkRx3Vol1R.Location = new System.Drawing.Point(162, 3);
            this.chkRx3Vol1R.Name = "chkRx3Vol1R";
            this.chkRx3Vol1R.Size = new System.Drawing.Size(14, 13);
            this.chkRx3Vol1R.TabIndex = 1217;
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
            this.chkRx3Vol1L.Location = new System.Drawing.Point(149, 3);
            this.chkRx3Vol1L.Name = "chkRx3Vol1L";
            this.chkRx3Vol1L.Size = new System.Drawing.Size(14, 13);
            this.chkRx3Vol1L.TabIndex = 1216;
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
            this.chkRx3Vol2R.Location = new System.Drawing.Point(162, 21);
            this.chkRx3Vol2R.Name = "chkRx3Vol2R";
            this.chkRx3Vol2R.Size = new System.Drawing.Size(14, 13);
            this.chkRx3Vol2R.TabIndex = 1209;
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
            this.chkRx3Vol2L.Location = new System.Drawing.Point(149, 21);
            this.chkRx3Vol2L.Name = "chkRx3Vol2L";
            this.chkRx3Vol2L.Size = new System.Drawing.Size(14, 13);
            this.chkRx3Vol2L.TabIndex = 1208;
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
            this.lblRx3Vol1.Location = new System.Drawing.Point(3, 4);
            this.lblRx3Vol1.Name = "lblRx3Vol1";
            this.lblRx3Vol1.Size = new System.Drawing.Size(33, 14);
            this.lblRx3Vol1.TabIndex = 1201;
            this.lblRx3Vol1.Text = "Vol 1";
            // 
            // chkRx3Sql
            // 
            this.chkRx3Sql.AutoSize = true;
            this.chkRx3Sql.BackColor = System.Drawing.Color.Transparent;
            this.chkRx3Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx3Sql.ForeColor = System.Drawing.Color.Silver;
            this.chkRx3Sql.Location = new System.Drawing.Point(3, 34);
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
            this.barRx3Vol2.Location = new System.Drawing.Point(46, 20);
            this.barRx3Vol2.Maximum = 99;
            this.barRx3Vol2.MouseWheelBarPartitions = 50;
            this.barRx3Vol2.Name = "barRx3Vol2";
            this.barRx3Vol2.Size = new System.Drawing.Size(55, 12);
            this.barRx3Vol2.SmallChange = ((uint)(2u));
            this.barRx3Vol2.TabIndex = 1199;
            this.barRx3Vol2.Text = "colorSlider2";
            this.barRx3Vol2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx3Vol2.ThumbSize = 8;
            this.barRx3Vol2.Value = 50;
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
            this.barRx3Sql.Location = new System.Drawing.Point(46, 37);
            this.barRx3Sql.Maximum = 130;
            this.barRx3Sql.MouseWheelBarPartitions = 130;
            this.barRx3Sql.Name = "barRx3Sql";
            this.barRx3Sql.Size = new System.Drawing.Size(55, 12);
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
            this.lblRx3Sql.Location = new System.Drawing.Point(104, 35);
            this.lblRx3Sql.Name = "lblRx3Sql";
            this.lblRx3Sql.Size = new System.Drawing.Size(58, 14);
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
            this.lblRx3Vol2.Location = new System.Drawing.Point(3, 20);
            this.lblRx3Vol2.Name = "lblRx3Vol2";
            this.lblRx3Vol2.Size = new System.Drawing.Size(33, 14);
            this.lblRx3Vol2.TabIndex = 1202;
            this.lblRx3Vol2.Text = "Vol 2";
            // 
            // lblRx3Vol1Val
            // 
            this.lblRx3Vol1Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx3Vol1Val.Enabled = false;
            this.lblRx3Vol1Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx3Vol1Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx3Vol1Val.Location = new System.Drawing.Point(105, 2);
            this.lblRx3Vol1Val.Name = "lblRx3Vol1Val";
            this.lblRx3Vol1Val.Size = new System.Drawing.Size(35, 14);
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
            this.lblRx3Vol2Val.Location = new System.Drawing.Point(105, 20);
            this.lblRx3Vol2Val.Name = "lblRx3Vol2Val";
            this.lblRx3Vol2Val.Size = new System.Drawing.Size(35, 14);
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
            this.panRx2Vol.Location = new System.Drawing.Point(27, 62);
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
            this.chkRx2Vol1R.Location = new System.Drawing.Point(162, 3);
            this.chkRx2Vol1R.Name = "chkRx2Vol1R";
            this.chkRx2Vol1R.Size = new System.Drawing.Size(14, 13);
            this.chkRx2Vol1R.TabIndex = 1217;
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
            this.chkRx2Vol1L.Location = new System.Drawing.Point(149, 3);
            this.chkRx2Vol1L.Name = "chkRx2Vol1L";
            this.chkRx2Vol1L.Size = new System.Drawing.Size(14, 13);
            this.chkRx2Vol1L.TabIndex = 1216;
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
            this.chkRx2Vol2R.Location = new System.Drawing.Point(162, 21);
            this.chkRx2Vol2R.Name = "chkRx2Vol2R";
            this.chkRx2Vol2R.Size = new System.Drawing.Size(14, 13);
            this.chkRx2Vol2R.TabIndex = 1209;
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
            this.chkRx2Vol2L.Location = new System.Drawing.Point(149, 21);
            this.chkRx2Vol2L.Name = "chkRx2Vol2L";
            this.chkRx2Vol2L.Size = new System.Drawing.Size(14, 13);
            this.chkRx2Vol2L.TabIndex = 1208;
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
            this.lblRx2Vol1.Location = new System.Drawing.Point(3, 4);
            this.lblRx2Vol1.Name = "lblRx2Vol1";
            this.lblRx2Vol1.Size = new System.Drawing.Size(33, 14);
            this.lblRx2Vol1.TabIndex = 1201;
            this.lblRx2Vol1.Text = "Vol 1";
            // 
            // chkRx2Sql
            // 
            this.chkRx2Sql.AutoSize = true;
            this.chkRx2Sql.BackColor = System.Drawing.Color.Transparent;
            this.chkRx2Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx2Sql.ForeColor = System.Drawing.Color.Silver;
            this.chkRx2Sql.Location = new System.Drawing.Point(3, 34);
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
            this.barRx2Vol2.Location = new System.Drawing.Point(46, 20);
            this.barRx2Vol2.Maximum = 99;
            this.barRx2Vol2.MouseWheelBarPartitions = 50;
            this.barRx2Vol2.Name = "barRx2Vol2";
            this.barRx2Vol2.Size = new System.Drawing.Size(55, 12);
            this.barRx2Vol2.SmallChange = ((uint)(2u));
            this.barRx2Vol2.TabIndex = 1199;
            this.barRx2Vol2.Text = "colorSlider2";
            this.barRx2Vol2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx2Vol2.ThumbSize = 8;
            this.barRx2Vol2.Value = 50;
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
            this.barRx2Sql.Location = new System.Drawing.Point(46, 37);
            this.barRx2Sql.Maximum = 130;
            this.barRx2Sql.MouseWheelBarPartitions = 130;
            this.barRx2Sql.Name = "barRx2Sql";
            this.barRx2Sql.Size = new System.Drawing.Size(55, 12);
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
            this.lblRx2Sql.Location = new System.Drawing.Point(104, 35);
            this.lblRx2Sql.Name = "lblRx2Sql";
            this.lblRx2Sql.Size = new System.Drawing.Size(58, 14);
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
            this.lblRx2Vol2.Location = new System.Drawing.Point(3, 20);
            this.lblRx2Vol2.Name = "lblRx2Vol2";
            this.lblRx2Vol2.Size = new System.Drawing.Size(33, 14);
            this.lblRx2Vol2.TabIndex = 1202;
            this.lblRx2Vol2.Text = "Vol 2";
            // 
            // lblRx2Vol1Val
            // 
            this.lblRx2Vol1Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx2Vol1Val.Enabled = false;
            this.lblRx2Vol1Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx2Vol1Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx2Vol1Val.Location = new System.Drawing.Point(105, 2);
            this.lblRx2Vol1Val.Name = "lblRx2Vol1Val";
            this.lblRx2Vol1Val.Size = new System.Drawing.Size(35, 14);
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
            this.lblRx2Vol2Val.Location = new System.Drawing.Point(105, 20);
            this.lblRx2Vol2Val.Name = "lblRx2Vol2Val";
            this.lblRx2Vol2Val.Size = new System.Drawing.Size(35, 14);
            this.lblRx2Vol2Val.TabIndex = 1203;
            this.lblRx2Vol2Val.Text = "100%";
            this.lblRx2Vol2Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.Black;
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.ForeColor = System.Drawing.Color.Silver;
            this.btnStart.Location = new System.Drawing.Point(9, 160);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(60, 24);
            this.btnStart.TabIndex = 1240;
            this.btnStart.Text = "Start";
            this.toolTip1.SetToolTip(this.btnStart, "Start the data loop and the hardware");
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Black;
            this.btnStop.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.ForeColor = System.Drawing.Color.Silver;
            this.btnStop.Location = new System.Drawing.Point(75, 160);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(60, 24);
            this.btnStop.TabIndex = 1241;
            this.btnStop.Text = "Stop";
            this.toolTip1.SetToolTip(this.btnStop, "Stop the data loop and the hardware");
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // numCwBfoFreq
            // 
            this.numCwBfoFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numCwBfoFreq.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numCwBfoFreq.ForeColor = System.Drawing.Color.Silver;
            this.numCwBfoFreq.Location = new System.Drawing.Point(475, 89);
            this.numCwBfoFreq.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numCwBfoFreq.Name = "numCwBfoFreq";
            this.numCwBfoFreq.ReadOnly = true;
            this.numCwBfoFreq.Size = new System.Drawing.Size(93, 23);
            this.numCwBfoFreq.TabIndex = 1106;
            this.numCwBfoFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCwBfoFreq.ThousandsSeparator = true;
            this.numCwBfoFreq.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numCwBfoFreq.Visible = false;
            // 
            // numCwHsDeltaFreq
            // 
            this.numCwHsDeltaFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numCwHsDeltaFreq.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numCwHsDeltaFreq.ForeColor = System.Drawing.Color.Silver;
            this.numCwHsDeltaFreq.Location = new System.Drawing.Point(575, 89);
            this.numCwHsDeltaFreq.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numCwHsDeltaFreq.Name = "numCwHsDeltaFreq";
            this.numCwHsDeltaFreq.ReadOnly = true;
            this.numCwHsDeltaFreq.Size = new System.Drawing.Size(93, 23);
            this.numCwHsDeltaFreq.TabIndex = 1110;
            this.numCwHsDeltaFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCwHsDeltaFreq.ThousandsSeparator = true;
            this.numCwHsDeltaFreq.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numCwHsDeltaFreq.Visible = false;
            // 
            // numAgcFastAttack
            // 
            this.numAgcFastAttack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numAgcFastAttack.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAgcFastAttack.ForeColor = System.Drawing.Color.Silver;
            this.numAgcFastAttack.Location = new System.Drawing.Point(77, 88);
            this.numAgcFastAttack.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAgcFastAttack.Name = "numAgcFastAttack";
            this.numAgcFastAttack.ReadOnly = true;
            this.numAgcFastAttack.Size = new System.Drawing.Size(93, 23);
            this.numAgcFastAttack.TabIndex = 1111;
            this.numAgcFastAttack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAgcFastAttack.ThousandsSeparator = true;
            this.numAgcFastAttack.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAgcFastAttack.Visible = false;
            // 
            // numAgcMedAttack
            // 
            this.numAgcMedAttack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numAgcMedAttack.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAgcMedAttack.ForeColor = System.Drawing.Color.Silver;
            this.numAgcMedAttack.Location = new System.Drawing.Point(77, 112);
            this.numAgcMedAttack.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAgcMedAttack.Name = "numAgcMedAttack";
            this.numAgcMedAttack.ReadOnly = true;
            this.numAgcMedAttack.Size = new System.Drawing.Size(93, 23);
            this.numAgcMedAttack.TabIndex = 1114;
            this.numAgcMedAttack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAgcMedAttack.ThousandsSeparator = true;
            this.numAgcMedAttack.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numAgcMedAttack.Visible = false;
            // 
            // numAgcFastDecay
            // 
            this.numAgcFastDecay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numAgcFastDecay.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAgcFastDecay.ForeColor = System.Drawing.Color.Silver;
            this.numAgcFastDecay.Location = new System.Drawing.Point(176, 89);
            this.numAgcFastDecay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAgcFastDecay.Name = "numAgcFastDecay";
            this.numAgcFastDecay.ReadOnly = true;
            this.numAgcFastDecay.Size = new System.Drawing.Size(93, 23);
            this.numAgcFastDecay.TabIndex = 1115;
            this.numAgcFastDecay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAgcFastDecay.ThousandsSeparator = true;
            this.numAgcFastDecay.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numAgcFastDecay.Visible = false;
            // 
            // numAgcMedDecay
            // 
            this.numAgcMedDecay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numAgcMedDecay.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAgcMedDecay.ForeColor = System.Drawing.Color.Silver;
            this.numAgcMedDecay.Location = new System.Drawing.Point(176, 117);
            this.numAgcMedDecay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAgcMedDecay.Name = "numAgcMedDecay";
            this.numAgcMedDecay.ReadOnly = true;
            this.numAgcMedDecay.Size = new System.Drawing.Size(93, 23);
            this.numAgcMedDecay.TabIndex = 1118;
            this.numAgcMedDecay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAgcMedDecay.ThousandsSeparator = true;
            this.numAgcMedDecay.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numAgcMedDecay.Visible = false;
            // 
            // numAgcSlowAttack
            // 
            this.numAgcSlowAttack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numAgcSlowAttack.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAgcSlowAttack.ForeColor = System.Drawing.Color.Silver;
            this.numAgcSlowAttack.Location = new System.Drawing.Point(77, 141);
            this.numAgcSlowAttack.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAgcSlowAttack.Name = "numAgcSlowAttack";
            this.numAgcSlowAttack.ReadOnly = true;
            this.numAgcSlowAttack.Size = new System.Drawing.Size(93, 23);
            this.numAgcSlowAttack.TabIndex = 1119;
            this.numAgcSlowAttack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAgcSlowAttack.ThousandsSeparator = true;
            this.numAgcSlowAttack.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numAgcSlowAttack.Visible = false;
            // 
            // numAgcSlowDecay
            // 
            this.numAgcSlowDecay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numAgcSlowDecay.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAgcSlowDecay.ForeColor = System.Drawing.Color.Silver;
            this.numAgcSlowDecay.Location = new System.Drawing.Point(176, 143);
            this.numAgcSlowDecay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAgcSlowDecay.Name = "numAgcSlowDecay";
            this.numAgcSlowDecay.ReadOnly = true;
            this.numAgcSlowDecay.Size = new System.Drawing.Size(93, 23);
            this.numAgcSlowDecay.TabIndex = 1122;
            this.numAgcSlowDecay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAgcSlowDecay.ThousandsSeparator = true;
            this.numAgcSlowDecay.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numAgcSlowDecay.Visible = false;
            // 
            // lblCAT
            // 
            this.lblCAT.AutoSize = true;
            this.lblCAT.BackColor = System.Drawing.Color.Transparent;
            this.lblCAT.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCAT.ForeColor = System.Drawing.Color.Lime;
            this.lblCAT.Location = new System.Drawing.Point(3, 11);
            this.lblCAT.Name = "lblCAT";
            this.lblCAT.Size = new System.Drawing.Size(29, 14);
            this.lblCAT.TabIndex = 1192;
            this.lblCAT.Text = "CAT";
            this.lblCAT.Visible = false;
            // 
            // lblSmeter
            // 
            this.lblSmeter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblSmeter.AutoSize = true;
            this.lblSmeter.BackColor = System.Drawing.Color.Transparent;
            this.lblSmeter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmeter.ForeColor = System.Drawing.Color.Silver;
            this.lblSmeter.Location = new System.Drawing.Point(523, 0);
            this.lblSmeter.Name = "lblSmeter";
            this.lblSmeter.Size = new System.Drawing.Size(56, 19);
            this.lblSmeter.TabIndex = 1128;
            this.lblSmeter.Text = "S9+60";
            this.lblSmeter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Silver;
            this.label21.Location = new System.Drawing.Point(228, 3);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(51, 14);
            this.label21.TabIndex = 1130;
            this.label21.Text = "S-Meter";
            // 
            // lblTMate
            // 
            this.lblTMate.AutoSize = true;
            this.lblTMate.BackColor = System.Drawing.Color.Transparent;
            this.lblTMate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMate.ForeColor = System.Drawing.Color.Orange;
            this.lblTMate.Location = new System.Drawing.Point(31, 11);
            this.lblTMate.Name = "lblTMate";
            this.lblTMate.Size = new System.Drawing.Size(102, 14);
            this.lblTMate.TabIndex = 1131;
            this.lblTMate.Text = "TMate Tune Freq.";
            this.lblTMate.Visible = false;
            // 
            // panelSetOffset
            // 
            this.panelSetOffset.BackColor = System.Drawing.Color.Black;
            this.panelSetOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSetOffset.Controls.Add(this.btnCloseSetOffset);
            this.panelSetOffset.Controls.Add(this.btnResetOffset);
            this.panelSetOffset.Controls.Add(this.btnSetOffset);
            this.panelSetOffset.Controls.Add(this.label20);
            this.panelSetOffset.Location = new System.Drawing.Point(275, 110);
            this.panelSetOffset.Name = "panelSetOffset";
            this.panelSetOffset.Size = new System.Drawing.Size(221, 72);
            this.panelSetOffset.TabIndex = 1242;
            this.panelSetOffset.Visible = false;
            // 
            // btnCloseSetOffset
            // 
            this.btnCloseSetOffset.BackColor = System.Drawing.Color.Black;
            this.btnCloseSetOffset.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCloseSetOffset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseSetOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseSetOffset.ForeColor = System.Drawing.Color.Silver;
            this.btnCloseSetOffset.Location = new System.Drawing.Point(148, 36);
            this.btnCloseSetOffset.Name = "btnCloseSetOffset";
            this.btnCloseSetOffset.Size = new System.Drawing.Size(64, 24);
            this.btnCloseSetOffset.TabIndex = 3;
            this.btnCloseSetOffset.Text = "Close";
            this.btnCloseSetOffset.UseVisualStyleBackColor = false;
            this.btnCloseSetOffset.Click += new System.EventHandler(this.btnCloseSetOffset_Click);
            // 
            // btnResetOffset
            // 
            this.btnResetOffset.BackColor = System.Drawing.Color.Black;
            this.btnResetOffset.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnResetOffset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetOffset.ForeColor = System.Drawing.Color.Silver;
            this.btnResetOffset.Location = new System.Drawing.Point(78, 36);
            this.btnResetOffset.Name = "btnResetOffset";
            this.btnResetOffset.Size = new System.Drawing.Size(64, 24);
            this.btnResetOffset.TabIndex = 2;
            this.btnResetOffset.Text = "Reset";
            this.toolTip1.SetToolTip(this.btnResetOffset, "Set the frequency offset back to 0 Hz");
            this.btnResetOffset.UseVisualStyleBackColor = false;
            this.btnResetOffset.Click += new System.EventHandler(this.btnResetOffset_Click);
            // 
            // btnSetOffset
            // 
            this.btnSetOffset.BackColor = System.Drawing.Color.Black;
            this.btnSetOffset.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSetOffset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetOffset.ForeColor = System.Drawing.Color.Silver;
            this.btnSetOffset.Location = new System.Drawing.Point(8, 36);
            this.btnSetOffset.Name = "btnSetOffset";
            this.btnSetOffset.Size = new System.Drawing.Size(64, 24);
            this.btnSetOffset.TabIndex = 1;
            this.btnSetOffset.Text = "Set";
            this.toolTip1.SetToolTip(this.btnSetOffset, "Write the frequency offset to the device");
            this.btnSetOffset.UseVisualStyleBackColor = false;
            this.btnSetOffset.Click += new System.EventHandler(this.btnSetOffset_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Silver;
            this.label20.Location = new System.Drawing.Point(8, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(101, 14);
            this.label20.TabIndex = 0;
            this.label20.Text = "Frequency Offset";
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.panSet2dbg);
            this.panelMain.Controls.Add(this.panelSetOffset);
            this.panelMain.Controls.Add(this.panelLoading);
            this.panelMain.Controls.Add(this.panelPerformance);
            this.panelMain.Controls.Add(this.panelRFGain);
            this.panelMain.Controls.Add(this.lblCAT);
            this.panelMain.Controls.Add(this.lblTMate);
            this.panelMain.Controls.Add(this.panRx3);
            this.panelMain.Controls.Add(this.panRx4);
            this.panelMain.Controls.Add(this.panRx2);
            this.panelMain.Controls.Add(this.panRx1);
            this.panelMain.Controls.Add(this.evrivexRangeControl1);
            this.panelMain.Controls.Add(this.btnRX2);
            this.panelMain.Controls.Add(this.btnShowAF);
            this.panelMain.Controls.Add(this.btnShowIF);
            this.panelMain.Controls.Add(this.trackBar1);
            this.panelMain.Controls.Add(this.panel2);
            this.panelMain.Controls.Add(this.btnPanRight);
            this.panelMain.Controls.Add(this.btnPanLeft);
            this.panelMain.Controls.Add(this.btnCompact2);
            this.panelMain.Controls.Add(this.freqScrollBar2);
            this.panelMain.Controls.Add(this.btnZoomM);
            this.panelMain.Controls.Add(this.btnZoomP);
            this.panelMain.Controls.Add(this.freqScrollBar3);
            this.panelMain.Controls.Add(this.btnResetZoom);
            this.panelMain.Controls.Add(this.numAgcSlowDecay);
            this.panelMain.Controls.Add(this.numAgcSlowAttack);
            this.panelMain.Controls.Add(this.numAgcMedDecay);
            this.panelMain.Controls.Add(this.numAgcFastDecay);
            this.panelMain.Controls.Add(this.numAgcMedAttack);
            this.panelMain.Controls.Add(this.numAgcFastAttack);
            this.panelMain.Controls.Add(this.numCwHsDeltaFreq);
            this.panelMain.Controls.Add(this.numCwBfoFreq);
            this.panelMain.Controls.Add(this.freqScrollBar1);
            this.panelMain.Controls.Add(this.plotter1);
            this.panelMain.Controls.Add(this.evrivexWaterfall1);
            this.panelMain.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelMain.ForeColor = System.Drawing.Color.PaleGreen;
            this.panelMain.Location = new System.Drawing.Point(13, 53);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(771, 667);
            this.panelMain.TabIndex = 1062;
            // 
            // panSet2dbg
            // 
            this.panSet2dbg.BackColor = System.Drawing.Color.Black;
            this.panSet2dbg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSet2dbg.Controls.Add(this.lblAN_par2);
            this.panSet2dbg.Controls.Add(this.lblAN_par1);
            this.panSet2dbg.Controls.Add(this.chkAN_par2);
            this.panSet2dbg.Controls.Add(this.chkAN_par1);
            this.panSet2dbg.Controls.Add(this.label31);
            this.panSet2dbg.Controls.Add(this.colorSlider_AN_par2);
            this.panSet2dbg.Controls.Add(this.btnANdefault);
            this.panSet2dbg.Controls.Add(this.label30);
            this.panSet2dbg.Controls.Add(this.comboLMSndelay);
            this.panSet2dbg.Controls.Add(this.comboLMSfirNtaps);
            this.panSet2dbg.Controls.Add(this.label29);
            this.panSet2dbg.Controls.Add(this.label28);
            this.panSet2dbg.Controls.Add(this.label27);
            this.panSet2dbg.Controls.Add(this.colorSlider_AN_par1);
            this.panSet2dbg.Controls.Add(this.btnStart);
            this.panSet2dbg.Controls.Add(this.btnStop);
            this.panSet2dbg.Location = new System.Drawing.Point(230, 60);
            this.panSet2dbg.Name = "panSet2dbg";
            this.panSet2dbg.Size = new System.Drawing.Size(290, 192);
            this.panSet2dbg.TabIndex = 1243;
            this.panSet2dbg.Visible = false;
            // 
            // lblAN_par2
            // 
            this.lblAN_par2.BackColor = System.Drawing.Color.Transparent;
            this.lblAN_par2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAN_par2.ForeColor = System.Drawing.Color.Silver;
            this.lblAN_par2.Location = new System.Drawing.Point(210, 55);
            this.lblAN_par2.Name = "lblAN_par2";
            this.lblAN_par2.Size = new System.Drawing.Size(70, 14);
            this.lblAN_par2.TabIndex = 1184;
            this.lblAN_par2.Text = "2000";
            this.lblAN_par2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAN_par1
            // 
            this.lblAN_par1.BackColor = System.Drawing.Color.Transparent;
            this.lblAN_par1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAN_par1.ForeColor = System.Drawing.Color.Silver;
            this.lblAN_par1.Location = new System.Drawing.Point(210, 30);
            this.lblAN_par1.Name = "lblAN_par1";
            this.lblAN_par1.Size = new System.Drawing.Size(70, 14);
            this.lblAN_par1.TabIndex = 1183;
            this.lblAN_par1.Text = "4000";
            this.lblAN_par1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkAN_par2
            // 
            this.chkAN_par2.AutoSize = true;
            this.chkAN_par2.BackColor = System.Drawing.Color.Transparent;
            this.chkAN_par2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAN_par2.ForeColor = System.Drawing.Color.Silver;
            this.chkAN_par2.Location = new System.Drawing.Point(100, 80);
            this.chkAN_par2.Name = "chkAN_par2";
            this.chkAN_par2.Size = new System.Drawing.Size(77, 18);
            this.chkAN_par2.TabIndex = 1190;
            this.chkAN_par2.Text = "Par 2 On";
            this.chkAN_par2.UseVisualStyleBackColor = false;
            this.chkAN_par2.CheckedChanged += new System.EventHandler(this.chkAN_par2_CheckedChanged);
            // 
            // chkAN_par1
            // 
            this.chkAN_par1.AutoSize = true;
            this.chkAN_par1.BackColor = System.Drawing.Color.Transparent;
            this.chkAN_par1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAN_par1.ForeColor = System.Drawing.Color.Silver;
            this.chkAN_par1.Location = new System.Drawing.Point(9, 80);
            this.chkAN_par1.Name = "chkAN_par1";
            this.chkAN_par1.Size = new System.Drawing.Size(77, 18);
            this.chkAN_par1.TabIndex = 1189;
            this.chkAN_par1.Text = "Par 1 On";
            this.chkAN_par1.UseVisualStyleBackColor = false;
            this.chkAN_par1.CheckedChanged += new System.EventHandler(this.chkAN_par1_CheckedChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.Silver;
            this.label31.Location = new System.Drawing.Point(9, 55);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(64, 14);
            this.label31.TabIndex = 1180;
            this.label31.Text = "Step param";
            // 
            // colorSlider_AN_par2
            // 
            this.colorSlider_AN_par2.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider_AN_par2.BarInnerColor = System.Drawing.Color.DarkGray;
            this.colorSlider_AN_par2.BarOuterColor = System.Drawing.Color.Silver;
            this.colorSlider_AN_par2.BarPenColor = System.Drawing.Color.Black;
            this.colorSlider_AN_par2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_AN_par2.LabelAColor = System.Drawing.Color.Yellow;
            this.colorSlider_AN_par2.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.colorSlider_AN_par2.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.colorSlider_AN_par2.LargeChange = ((uint)(5u));
            this.colorSlider_AN_par2.Location = new System.Drawing.Point(94, 56);
            this.colorSlider_AN_par2.Maximum = 4000;
            this.colorSlider_AN_par2.Minimum = 1000;
            this.colorSlider_AN_par2.MouseWheelBarPartitions = 3000;
            this.colorSlider_AN_par2.Name = "colorSlider_AN_par2";
            this.colorSlider_AN_par2.Size = new System.Drawing.Size(112, 12);
            this.colorSlider_AN_par2.SmallChange = ((uint)(1u));
            this.colorSlider_AN_par2.TabIndex = 1179;
            this.colorSlider_AN_par2.Text = "colorSlider2";
            this.colorSlider_AN_par2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_AN_par2.ThumbSize = 8;
            this.colorSlider_AN_par2.Value = 2000;
            this.colorSlider_AN_par2.ValueChanged += new System.EventHandler(this.colorSlider_AN_par2_ValueChanged);
            this.colorSlider_AN_par2.MouseEnter += new System.EventHandler(this.colorSlider_AN_par2_MouseEnter);
            this.colorSlider_AN_par2.MouseLeave += new System.EventHandler(this.colorSlider_AN_par2_MouseLeave);
            this.colorSlider_AN_par2.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.colorSlider_AN_par2_MouseWheel);
            // 
            // btnANdefault
            // 
            this.btnANdefault.BackColor = System.Drawing.Color.Black;
            this.btnANdefault.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnANdefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnANdefault.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnANdefault.ForeColor = System.Drawing.Color.Silver;
            this.btnANdefault.Location = new System.Drawing.Point(205, 4);
            this.btnANdefault.Name = "btnANdefault";
            this.btnANdefault.Size = new System.Drawing.Size(75, 22);
            this.btnANdefault.TabIndex = 1178;
            this.btnANdefault.Text = "Default";
            this.toolTip1.SetToolTip(this.btnANdefault, "Back to the default auto notch parameters");
            this.btnANdefault.UseVisualStyleBackColor = false;
            this.btnANdefault.Click += new System.EventHandler(this.btnANdefault_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Silver;
            this.label30.Location = new System.Drawing.Point(9, 8);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(93, 14);
            this.label30.TabIndex = 1177;
            this.label30.Text = "Auto Notch LMS";
            // 
            // comboLMSndelay
            // 
            this.comboLMSndelay.BackColor = System.Drawing.Color.Black;
            this.comboLMSndelay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboLMSndelay.ForeColor = System.Drawing.Color.Silver;
            this.comboLMSndelay.FormattingEnabled = true;
        }
    }
}
