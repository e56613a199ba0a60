namespace MiraLin
{
  
    partial class Form1
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            // 
            // menuFreqsListToolStripMenuItem4
            // 
            this.menuFreqsListToolStripMenuItem4.Name = "menuFreqsListToolStripMenuItem4";
            this.menuFreqsListToolStripMenuItem4.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem4.Tag = "4";
            this.menuFreqsListToolStripMenuItem4.Text = "menuFreqsListToolStripMenuItem4";
            this.menuFreqsListToolStripMenuItem4.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem5
            // 
            this.menuFreqsListToolStripMenuItem5.Name = "menuFreqsListToolStripMenuItem5";
            this.menuFreqsListToolStripMenuItem5.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem5.Tag = "5";
            this.menuFreqsListToolStripMenuItem5.Text = "menuFreqsListToolStripMenuItem5";
            this.menuFreqsListToolStripMenuItem5.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem6
            // 
            this.menuFreqsListToolStripMenuItem6.Name = "menuFreqsListToolStripMenuItem6";
            this.menuFreqsListToolStripMenuItem6.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem6.Tag = "6";
            this.menuFreqsListToolStripMenuItem6.Text = "menuFreqsListToolStripMenuItem6";
            this.menuFreqsListToolStripMenuItem6.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem7
            // 
            this.menuFreqsListToolStripMenuItem7.Name = "menuFreqsListToolStripMenuItem7";
            this.menuFreqsListToolStripMenuItem7.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem7.Tag = "7";
            this.menuFreqsListToolStripMenuItem7.Text = "menuFreqsListToolStripMenuItem7";
            this.menuFreqsListToolStripMenuItem7.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem8
            // 
            this.menuFreqsListToolStripMenuItem8.Name = "menuFreqsListToolStripMenuItem8";
            this.menuFreqsListToolStripMenuItem8.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem8.Tag = "8";
            this.menuFreqsListToolStripMenuItem8.Text = "menuFreqsListToolStripMenuItem8";
            this.menuFreqsListToolStripMenuItem8.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem9
            // 
            this.menuFreqsListToolStripMenuItem9.Name = "menuFreqsListToolStripMenuItem9";
            this.menuFreqsListToolStripMenuItem9.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem9.Tag = "9";
            this.menuFreqsListToolStripMenuItem9.Text = "menuFreqsListToolStripMenuItem9";
            this.menuFreqsListToolStripMenuItem9.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem10
            // 
            this.menuFreqsListToolStripMenuItem10.Name = "menuFreqsListToolStripMenuItem10";
            this.menuFreqsListToolStripMenuItem10.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem10.Tag = "10";
            this.menuFreqsListToolStripMenuItem10.Text = "menuFreqsListToolStripMenuItem10";
            this.menuFreqsListToolStripMenuItem10.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem11
            // 
            this.menuFreqsListToolStripMenuItem11.Name = "menuFreqsListToolStripMenuItem11";
            this.menuFreqsListToolStripMenuItem11.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem11.Tag = "11";
            this.menuFreqsListToolStripMenuItem11.Text = "menuFreqsListToolStripMenuItem11";
            this.menuFreqsListToolStripMenuItem11.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem12
            // 
            this.menuFreqsListToolStripMenuItem12.Name = "menuFreqsListToolStripMenuItem12";
            this.menuFreqsListToolStripMenuItem12.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem12.Tag = "12";
            this.menuFreqsListToolStripMenuItem12.Text = "menuFreqsListToolStripMenuItem12";
            this.menuFreqsListToolStripMenuItem12.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem13
            // 
            this.menuFreqsListToolStripMenuItem13.Name = "menuFreqsListToolStripMenuItem13";
            this.menuFreqsListToolStripMenuItem13.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem13.Tag = "13";
            this.menuFreqsListToolStripMenuItem13.Text = "menuFreqsListToolStripMenuItem13";
            this.menuFreqsListToolStripMenuItem13.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem14
            // 
            this.menuFreqsListToolStripMenuItem14.Name = "menuFreqsListToolStripMenuItem14";
            this.menuFreqsListToolStripMenuItem14.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem14.Tag = "14";
            this.menuFreqsListToolStripMenuItem14.Text = "menuFreqsListToolStripMenuItem14";
            this.menuFreqsListToolStripMenuItem14.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem15
            // 
            this.menuFreqsListToolStripMenuItem15.Name = "menuFreqsListToolStripMenuItem15";
            this.menuFreqsListToolStripMenuItem15.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem15.Tag = "15";
            this.menuFreqsListToolStripMenuItem15.Text = "menuFreqsListToolStripMenuItem15";
            this.menuFreqsListToolStripMenuItem15.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem16
            // 
            this.menuFreqsListToolStripMenuItem16.Name = "menuFreqsListToolStripMenuItem16";
            this.menuFreqsListToolStripMenuItem16.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem16.Tag = "16";
            this.menuFreqsListToolStripMenuItem16.Text = "menuFreqsListToolStripMenuItem16";
            this.menuFreqsListToolStripMenuItem16.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem17
            // 
            this.menuFreqsListToolStripMenuItem17.Name = "menuFreqsListToolStripMenuItem17";
            this.menuFreqsListToolStripMenuItem17.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem17.Tag = "17";
            this.menuFreqsListToolStripMenuItem17.Text = "menuFreqsListToolStripMenuItem17";
            this.menuFreqsListToolStripMenuItem17.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem18
            // 
            this.menuFreqsListToolStripMenuItem18.Name = "menuFreqsListToolStripMenuItem18";
            this.menuFreqsListToolStripMenuItem18.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem18.Tag = "18";
            this.menuFreqsListToolStripMenuItem18.Text = "menuFreqsListToolStripMenuItem18";
            this.menuFreqsListToolStripMenuItem18.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // menuFreqsListToolStripMenuItem19
            // 
            this.menuFreqsListToolStripMenuItem19.Name = "menuFreqsListToolStripMenuItem19";
            this.menuFreqsListToolStripMenuItem19.Size = new System.Drawing.Size(264, 22);
            this.menuFreqsListToolStripMenuItem19.Tag = "19";
            this.menuFreqsListToolStripMenuItem19.Text = "menuFreqsListToolStripMenuItem19";
            this.menuFreqsListToolStripMenuItem19.Click += new System.EventHandler(this.menuFreqsListToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(261, 6);
            // 
            // clearMenuFreqsListToolStripMenuItem
            // 
            this.clearMenuFreqsListToolStripMenuItem.Name = "clearMenuFreqsListToolStripMenuItem";
            this.clearMenuFreqsListToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.clearMenuFreqsListToolStripMenuItem.Text = "Clear History";
            this.clearMenuFreqsListToolStripMenuItem.Click += new System.EventHandler(this.clearMenuFreqsListToolStripMenuItem_Click);
            // 
            // closeMenuFreqsListToolStripMenuItem
            // 
            this.closeMenuFreqsListToolStripMenuItem.Name = "closeMenuFreqsListToolStripMenuItem";
            this.closeMenuFreqsListToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.closeMenuFreqsListToolStripMenuItem.Text = "Close Menu";
            this.closeMenuFreqsListToolStripMenuItem.Click += new System.EventHandler(this.closeMenuFreqsListToolStripMenuItem_Click);

            this.panMute.BackColor = System.Drawing.Color.Black;
            this.panMute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panMute.Controls.Add(this.labelMutePanel);
            this.panMute.Controls.Add(this.pictureBoxMutePanel);
            this.panMute.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panMute.Location = new System.Drawing.Point(100, 12);
            this.panMute.Name = "panMute";
            this.panMute.Size = new System.Drawing.Size(160, 34);
            this.panMute.TabIndex = 1091;
            this.toolTip1.SetToolTip(this.panMute, "Click to unmute");
            this.panMute.Visible = false;
            this.panMute.Click += new System.EventHandler(this.panMute_Click);
            // 
            // labelMutePanel
            // 
            this.labelMutePanel.AutoSize = true;
            this.labelMutePanel.BackColor = System.Drawing.Color.Black;
            this.labelMutePanel.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMutePanel.ForeColor = System.Drawing.Color.Silver;
            this.labelMutePanel.Location = new System.Drawing.Point(53, 4);
            this.labelMutePanel.Name = "labelMutePanel";
            this.labelMutePanel.Size = new System.Drawing.Size(54, 22);
            this.labelMutePanel.TabIndex = 1068;
            this.labelMutePanel.Text = "Mute";
            this.toolTip1.SetToolTip(this.labelMutePanel, "Click to unmute");
            this.labelMutePanel.Click += new System.EventHandler(this.labelMutePanel_Click);
            // 
            // pictureBoxMutePanel
            // 
            this.pictureBoxMutePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMutePanel.BackgroundImage")));
            this.pictureBoxMutePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxMutePanel.Location = new System.Drawing.Point(2, 3);
            this.pictureBoxMutePanel.Name = "pictureBoxMutePanel";
            this.pictureBoxMutePanel.Size = new System.Drawing.Size(48, 26);
            this.pictureBoxMutePanel.TabIndex = 1069;
            this.pictureBoxMutePanel.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxMutePanel, "Click to unmute");
            this.pictureBoxMutePanel.Click += new System.EventHandler(this.pictureBoxMutePanel_Click);

            // 
            // btnDRMSched
            // 
            this.btnDRMSched.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDRMSched.BackgroundImage")));
            this.btnDRMSched.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDRMSched.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDRMSched.FlatAppearance.BorderSize = 0;
            this.btnDRMSched.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDRMSched.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDRMSched.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDRMSched.Location = new System.Drawing.Point(8, 111);
            this.btnDRMSched.Name = "btnDRMSched";
            this.btnDRMSched.Size = new System.Drawing.Size(41, 25);
            this.btnDRMSched.TabIndex = 1208;
            this.toolTip1.SetToolTip(this.btnDRMSched, "Left click to open/close.\r\nRight click to show when open.");
            this.btnDRMSched.UseVisualStyleBackColor = true;
            this.btnDRMSched.Visible = false;
            this.btnDRMSched.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnDRMSched_MouseClick);
            this.btnDRMSched.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDRMSched_MouseDown);
            // 
            // chckBoxOffsets
            // 
            this.chckBoxOffsets.AutoSize = true;
            this.chckBoxOffsets.Location = new System.Drawing.Point(10, 192);
            this.chckBoxOffsets.Name = "chckBoxOffsets";
            this.chckBoxOffsets.Size = new System.Drawing.Size(89, 18);
            this.chckBoxOffsets.TabIndex = 1191;
            this.chckBoxOffsets.Text = "Offsets = 0";
            this.chckBoxOffsets.ThreeState = true;
            this.toolTip1.SetToolTip(this.chckBoxOffsets, "Unchecked : offset attivi\r\nChecked : tutti gli offset a 0 tranne DCM\r\nIndeterminat" +
        "e : tutti gli offset a 0");
            this.chckBoxOffsets.UseVisualStyleBackColor = true;
            this.chckBoxOffsets.CheckStateChanged += new System.EventHandler(this.chckBoxOffsets_CheckStateChanged);
            // 
            // barRx1Vol1
            // 
            this.barRx1Vol1.BackColor = System.Drawing.Color.Transparent;
            this.barRx1Vol1.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx1Vol1.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx1Vol1.BarPenColor = System.Drawing.Color.Black;
            this.barRx1Vol1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Vol1.Enabled = false;
            this.barRx1Vol1.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx1Vol1.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx1Vol1.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx1Vol1.LargeChange = ((uint)(5u));
            this.barRx1Vol1.Location = new System.Drawing.Point(46, 3);
            this.barRx1Vol1.MouseWheelBarPartitions = 50;
            this.barRx1Vol1.Name = "barRx1Vol1";
            this.barRx1Vol1.Size = new System.Drawing.Size(56, 12);
            this.barRx1Vol1.SmallChange = ((uint)(2u));
            this.barRx1Vol1.TabIndex = 1200;
            this.barRx1Vol1.Text = "barRx1Vol1";
            this.barRx1Vol1.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Vol1.ThumbSize = 8;
            this.toolTip1.SetToolTip(this.barRx1Vol1, "Keyboard Shortcut : CTRL + arrow Up/Down");
            this.barRx1Vol1.Value = 50;
            this.barRx1Vol1.ValueChanged += new System.EventHandler(this.barRx1Vol1_ValueChanged);
            this.barRx1Vol1.MouseEnter += new System.EventHandler(this.barRx1Vol1_MouseEnter);
            this.barRx1Vol1.MouseLeave += new System.EventHandler(this.barRx1Vol1_MouseLeave);
            // 
            // barRx4Vol1
            // 
            this.barRx4Vol1.BackColor = System.Drawing.Color.Transparent;
            this.barRx4Vol1.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx4Vol1.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx4Vol1.BarPenColor = System.Drawing.Color.Black;
            this.barRx4Vol1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx4Vol1.Enabled = false;
            this.barRx4Vol1.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx4Vol1.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx4Vol1.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx4Vol1.LargeChange = ((uint)(5u));
            this.barRx4Vol1.Location = new System.Drawing.Point(46, 3);
            this.barRx4Vol1.MouseWheelBarPartitions = 50;
            this.barRx4Vol1.Name = "barRx4Vol1";
            this.barRx4Vol1.Size = new System.Drawing.Size(56, 12);
            this.barRx4Vol1.SmallChange = ((uint)(2u));
            this.barRx4Vol1.TabIndex = 1200;
            this.barRx4Vol1.Text = "colorSlider13";
            this.barRx4Vol1.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx4Vol1.ThumbSize = 8;
            this.toolTip1.SetToolTip(this.barRx4Vol1, "Keyboard Shortcut : CTRL + arrow Up/Down");
            this.barRx4Vol1.Value = 50;
            this.barRx4Vol1.ValueChanged += new System.EventHandler(this.barRx4Vol1_ValueChanged);
            this.barRx4Vol1.MouseEnter += new System.EventHandler(this.barRx4Vol1_MouseEnter);
            this.barRx4Vol1.MouseLeave += new System.EventHandler(this.barRx4Vol1_MouseLeave);
            // 
            // barRx3Vol1
            // 
            this.barRx3Vol1.BackColor = System.Drawing.Color.Transparent;
            this.barRx3Vol1.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx3Vol1.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx3Vol1.BarPenColor = System.Drawing.Color.Black;
            this.barRx3Vol1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx3Vol1.Enabled = false;
            this.barRx3Vol1.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx3Vol1.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx3Vol1.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx3Vol1.LargeChange = ((uint)(5u));
            this.barRx3Vol1.Location = new System.Drawing.Point(47, 3);
            this.barRx3Vol1.MouseWheelBarPartitions = 50;
            this.barRx3Vol1.Name = "barRx3Vol1";
            this.barRx3Vol1.Size = new System.Drawing.Size(56, 12);
            this.barRx3Vol1.SmallChange = ((uint)(2u));
            this.barRx3Vol1.TabIndex = 1200;
            this.barRx3Vol1.Text = "colorSlider10";
            this.barRx3Vol1.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx3Vol1.ThumbSize = 8;
            this.toolTip1.SetToolTip(this.barRx3Vol1, "Keyboard Shortcut : CTRL + arrow Up/Down");
            this.barRx3Vol1.Value = 50;
            this.barRx3Vol1.ValueChanged += new System.EventHandler(this.barRx3Vol1_ValueChanged);
            this.barRx3Vol1.MouseEnter += new System.EventHandler(this.barRx3Vol1_MouseEnter);
            this.barRx3Vol1.MouseLeave += new System.EventHandler(this.barRx3Vol1_MouseLeave);
            // 
            // barRx2Vol1
            // 
            this.barRx2Vol1.BackColor = System.Drawing.Color.Transparent;
            this.barRx2Vol1.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx2Vol1.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx2Vol1.BarPenColor = System.Drawing.Color.Black;
            this.barRx2Vol1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx2Vol1.Enabled = false;
            this.barRx2Vol1.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx2Vol1.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx2Vol1.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx2Vol1.LargeChange = ((uint)(5u));
            this.barRx2Vol1.Location = new System.Drawing.Point(46, 3);
            this.barRx2Vol1.MouseWheelBarPartitions = 50;
            this.barRx2Vol1.Name = "barRx2Vol1";
            this.barRx2Vol1.Size = new System.Drawing.Size(56, 12);
            this.barRx2Vol1.SmallChange = ((uint)(2u));
            this.barRx2Vol1.TabIndex = 1200;
            this.barRx2Vol1.Text = "colorSlider7";
            this.barRx2Vol1.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx2Vol1.ThumbSize = 8;
            this.toolTip1.SetToolTip(this.barRx2Vol1, "Keyboard Shortcut : CTRL + arrow Up/Down");
            this.barRx2Vol1.Value = 50;
            this.barRx2Vol1.ValueChanged += new System.EventHandler(this.barRx2Vol1_ValueChanged);
            this.barRx2Vol1.MouseEnter += new System.EventHandler(this.barRx2Vol1_MouseEnter);
            this.barRx2Vol1.MouseLeave += new System.EventHandler(this.barRx2Vol1_MouseLeave);
            // 
            // colorSlider1
            // 
            this.colorSlider1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.colorSlider1.AutoSizeMode = false;
            this.colorSlider1.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider1.BarInnerColor = System.Drawing.Color.DarkGray;
            this.colorSlider1.BarOuterColor = System.Drawing.Color.Silver;
            this.colorSlider1.BarPenColor = System.Drawing.Color.Black;
            this.colorSlider1.BarThickness = 6;
            this.colorSlider1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider1.CursorHeight = 10;
            this.colorSlider1.ElapsedInnerColor = System.Drawing.Color.LimeGreen;
            this.colorSlider1.Enabled = false;
            this.colorSlider1.LabelAColor = System.Drawing.Color.Yellow;
            this.colorSlider1.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.colorSlider1.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.colorSlider1.LargeChange = ((uint)(1u));
            this.colorSlider1.Location = new System.Drawing.Point(5, 23);
            this.colorSlider1.Name = "colorSlider1";
            this.colorSlider1.Size = new System.Drawing.Size(379, 26);
            this.colorSlider1.SmallChange = ((uint)(1u));
            this.colorSlider1.TabIndex = 1171;
            this.colorSlider1.TabStop = false;
            this.colorSlider1.Text = "colorSlider1";
            this.colorSlider1.ThumbInnerColor = System.Drawing.Color.LightGray;
            this.colorSlider1.ThumbOuterColor = System.Drawing.Color.Gainsboro;
            this.colorSlider1.ThumbPenColor = System.Drawing.Color.DarkGray;
            this.colorSlider1.ThumbRoundRectSize = new System.Drawing.Size(6, 6);
            this.colorSlider1.ThumbSize = 6;
            this.toolTip1.SetToolTip(this.colorSlider1, "PLAYER PROGRESS BAR\r\nKeyboard Shortcuts :\r\n   CTRL+B : go backwards\r\n   CTRL+F : go" +
        " forward\r\n   CTRL+SHIFT+B : go to file beginning\r\n   CTRL+SHIFT+F : go to file end");
            this.colorSlider1.Value = 0;
            this.colorSlider1.YPosition = 15;
            this.colorSlider1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.colorSlider1_Scroll);
            this.colorSlider1.Enter += new System.EventHandler(this.colorSlider1_Enter);
            // 
            // pictHelp
            // 
            this.pictHelp.BackColor = System.Drawing.Color.Transparent;
            this.pictHelp.BackgroundImage = global::MiraLin.Properties.Resources.blue_rounded_help_button_5121;
            this.pictHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictHelp.Location = new System.Drawing.Point(405, 10);
            this.pictHelp.Name = "pictHelp";
            this.pictHelp.Size = new System.Drawing.Size(17, 17);
            this.pictHelp.TabIndex = 1203;
            this.pictHelp.TabStop = false;
            this.toolTip1.SetToolTip(this.pictHelp, "Left-click : open quick-start guide.\r\nRight-click : show some tooltips.");
            this.pictHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictHelp_MouseDown);
            // 
            // btnDuo
            // 
            this.btnDuo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuo.BackgroundImage")));
            this.btnDuo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDuo.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDuo.FlatAppearance.BorderSize = 0;
            this.btnDuo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnDuo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnDuo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDuo.ForeColor = System.Drawing.Color.Black;
            this.btnDuo.Location = new System.Drawing.Point(281, 5);
            this.btnDuo.Name = "btnDuo";
            this.btnDuo.Size = new System.Drawing.Size(56, 27);
            this.btnDuo.TabIndex = 1184;
            this.toolTip1.SetToolTip(this.btnDuo, "Left-click to open/close.\r\nRight-click to show when open.");
            this.btnDuo.UseVisualStyleBackColor = true;
            this.btnDuo.Click += new System.EventHandler(this.btnDuo_Click);
            this.btnDuo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnDuo_MouseClick);
            this.btnDuo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDuo_MouseDown);
            // 
            // btnOmnirig
            // 
            this.btnOmnirig.AllowDrop = true;
            this.btnOmnirig.BackColor = System.Drawing.Color.Transparent;
            this.btnOmnirig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOmnirig.BackgroundImage")));
            this.btnOmnirig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOmnirig.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnOmnirig.FlatAppearance.BorderSize = 0;
            this.btnOmnirig.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnOmnirig.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOmnirig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOmnirig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOmnirig.ForeColor = System.Drawing.Color.Black;
            this.btnOmnirig.Location = new System.Drawing.Point(340, 5);
            this.btnOmnirig.Name = "btnOmnirig";
            this.btnOmnirig.Size = new System.Drawing.Size(46, 27);
            this.btnOmnirig.TabIndex = 1183;
            this.toolTip1.SetToolTip(this.btnOmnirig, "Left-click to open/close.\r\nRight-click to show when open.");
            this.btnOmnirig.UseVisualStyleBackColor = false;
            this.btnOmnirig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOmnirig_MouseClick);
            this.btnOmnirig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOmnirig_MouseDown);
            // 
            // pictureProfile
            // 
            this.pictureProfile.BackgroundImage = global::MiraLin.Properties.Resources.btnprofile;
            this.pictureProfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureProfile.Location = new System.Drawing.Point(706, 3);
            this.pictureProfile.Name = "pictureProfile";
            this.pictureProfile.Size = new System.Drawing.Size(22, 30);
            this.pictureProfile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureProfile.TabIndex = 1186;
            this.pictureProfile.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureProfile, "Click to open the User Profiles window.");
            this.pictureProfile.Click += new System.EventHandler(this.pictureProfile_Click);
            // 
            // btnRDS
            // 
            this.btnRDS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRDS.BackgroundImage")));
            this.btnRDS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRDS.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRDS.FlatAppearance.BorderSize = 0;
            this.btnRDS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRDS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRDS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRDS.Location = new System.Drawing.Point(7, 142);
            this.btnRDS.Name = "btnRDS";
            this.btnRDS.Size = new System.Drawing.Size(41, 25);
            this.btnRDS.TabIndex = 1210;
            this.toolTip1.SetToolTip(this.btnRDS, "Left-click to open/close.\r\nRight-click to show when open.");
            this.btnRDS.UseVisualStyleBackColor = true;
            this.btnRDS.Visible = false;
            this.btnRDS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnRDS_MouseClick);
            this.btnRDS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRDS_MouseDown);
            // 
            // btnShowInfo
            // 
            this.btnShowInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowInfo.BackgroundImage")));
            this.btnShowInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShowInfo.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnShowInfo.FlatAppearance.BorderSize = 0;
            this.btnShowInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShowInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShowInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowInfo.Location = new System.Drawing.Point(6, 87);
            this.btnShowInfo.Name = "btnShowInfo";
            this.btnShowInfo.Size = new System.Drawing.Size(44, 21);
            this.btnShowInfo.TabIndex = 1209;
            this.toolTip1.SetToolTip(this.btnShowInfo, "Left-click to open/close.\r\nRight-click to show when open.");
            this.btnShowInfo.UseVisualStyleBackColor = true;
            this.btnShowInfo.Visible = false;
            this.btnShowInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnShowInfo_MouseClick);
            this.btnShowInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnShowInfo_MouseDown);
            // 
            // numFilterBW
            // 
            this.numFilterBW.BackColor = System.Drawing.Color.Black;
            this.numFilterBW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numFilterBW.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.numFilterBW.ForeColor = System.Drawing.Color.Silver;
            this.numFilterBW.Location = new System.Drawing.Point(48, 87);
            this.numFilterBW.Maximum = new decimal(new int[] {
            384000,
            0,
            0,
            0});
            this.numFilterBW.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numFilterBW.Name = "numFilterBW";
            this.numFilterBW.Size = new System.Drawing.Size(56, 22);
            this.numFilterBW.TabIndex = 1177;
            this.numFilterBW.ThousandsSeparator = true;
            this.toolTip1.SetToolTip(this.numFilterBW, "Keyboard Shortcuts : Z and X");
            this.numFilterBW.Value = new decimal(new int[] {
            2400,
            0,
            0,
            0});
            this.numFilterBW.UpButtonClicked += new System.EventHandler(this.numFilterBW_UpButtonClicked);
            this.numFilterBW.DownButtonClicked += new System.EventHandler(this.numFilterBW_DownButtonClicked);
            this.numFilterBW.ValueChanged += new System.EventHandler(this.numFilterBW_ValueChanged);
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
            this.panRx1Vol.Location = new System.Drawing.Point(27, 5);
            this.panRx1Vol.Name = "panRx1Vol";
            this.panRx1Vol.Size = new System.Drawing.Size(179, 56);
            this.panRx1Vol.TabIndex = 1208;
            // 
            // chkRx1Vol1R
            // 
            this.chkRx1Vol1R.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRx1Vol1R.BackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1R.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx1Vol1R.BackgroundImage")));
            this.chkRx1Vol1R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx1Vol1R.Enabled = false;
            this.chkRx1Vol1R.FlatAppearance.BorderSize = 0;
            this.chkRx1Vol1R.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1R.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1R.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx1Vol1R.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx1Vol1R.ForeColor = System.Drawing.Color.Silver;
            this.chkRx1Vol1R.Location = new System.Drawing.Point(162, 3);
            this.chkRx1Vol1R.Name = "chkRx1Vol1R";
            this.chkRx1Vol1R.Size = new System.Drawing.Size(14, 13);
            this.chkRx1Vol1R.TabIndex = 1217;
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
            this.chkRx1Vol1L.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRx1Vol1L.BackgroundImage")));
            this.chkRx1Vol1L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chkRx1Vol1L.Enabled = false;
            this.chkRx1Vol1L.FlatAppearance.BorderSize = 0;
            this.chkRx1Vol1L.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRx1Vol1L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRx1Vol1L.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx1Vol1L.ForeColor = System.Drawing.Color.Silver;
            this.chkRx1Vol1L.Location = new System.Drawing.Point(149, 3);
            this.chkRx1Vol1L.Name = "chkRx1Vol1L";
            this.chkRx1Vol1L.Size = new System.Drawing.Size(14, 13);
            this.chkRx1Vol1L.TabIndex = 1216;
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
            this.chkRx1Vol2R.Location = new System.Drawing.Point(162, 21);
            this.chkRx1Vol2R.Name = "chkRx1Vol2R";
            this.chkRx1Vol2R.Size = new System.Drawing.Size(14, 13);
            this.chkRx1Vol2R.TabIndex = 1209;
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
            this.chkRx1Vol2L.Location = new System.Drawing.Point(149, 21);
            this.chkRx1Vol2L.Name = "chkRx1Vol2L";
            this.chkRx1Vol2L.Size = new System.Drawing.Size(14, 13);
            this.chkRx1Vol2L.TabIndex = 1208;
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
            this.lblRx1Vol1.Location = new System.Drawing.Point(3, 4);
            this.lblRx1Vol1.Name = "lblRx1Vol1";
            this.lblRx1Vol1.Size = new System.Drawing.Size(33, 14);
            this.lblRx1Vol1.TabIndex = 1201;
            this.lblRx1Vol1.Text = "Vol 1";
            // 
            // chkRx1Sql
            // 
            this.chkRx1Sql.AutoSize = true;
            this.chkRx1Sql.BackColor = System.Drawing.Color.Transparent;
            this.chkRx1Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx1Sql.ForeColor = System.Drawing.Color.Silver;
            this.chkRx1Sql.Location = new System.Drawing.Point(3, 34);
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
            this.barRx1Vol2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Vol2.Enabled = false;
            this.barRx1Vol2.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx1Vol2.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx1Vol2.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx1Vol2.LargeChange = ((uint)(5u));
            this.barRx1Vol2.Location = new System.Drawing.Point(46, 20);
            this.barRx1Vol2.Maximum = 99;
            this.barRx1Vol2.MouseWheelBarPartitions = 50;
            this.barRx1Vol2.Name = "barRx1Vol2";
            this.barRx1Vol2.Size = new System.Drawing.Size(55, 12);
            this.barRx1Vol2.SmallChange = ((uint)(2u));
            this.barRx1Vol2.TabIndex = 1199;
            this.barRx1Vol2.Text = "colorSlider2";
            this.barRx1Vol2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Vol2.ThumbSize = 8;
            this.barRx1Vol2.Value = 50;
            this.barRx1Vol2.ValueChanged += new System.EventHandler(this.barRx1Vol2_ValueChanged);
            this.barRx1Vol2.MouseEnter += new System.EventHandler(this.barRx1Vol2_MouseEnter);
            this.barRx1Vol2.MouseLeave += new System.EventHandler(this.barRx1Vol2_MouseLeave);
            // 
            // barRx1Sql
            // 
            this.barRx1Sql.BackColor = System.Drawing.Color.Transparent;
            this.barRx1Sql.BarInnerColor = System.Drawing.Color.DarkGray;
            this.barRx1Sql.BarOuterColor = System.Drawing.Color.Silver;
            this.barRx1Sql.BarPenColor = System.Drawing.Color.Black;
            this.barRx1Sql.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Sql.Enabled = false;
            this.barRx1Sql.LabelAColor = System.Drawing.Color.Yellow;
            this.barRx1Sql.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.barRx1Sql.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.barRx1Sql.LargeChange = ((uint)(5u));
            this.barRx1Sql.Location = new System.Drawing.Point(46, 37);
            this.barRx1Sql.Maximum = 130;
            this.barRx1Sql.MouseWheelBarPartitions = 130;
            this.barRx1Sql.Name = "barRx1Sql";
            this.barRx1Sql.Size = new System.Drawing.Size(55, 12);
            this.barRx1Sql.SmallChange = ((uint)(2u));
            this.barRx1Sql.TabIndex = 1205;
            this.barRx1Sql.Text = "colorSlider2";
            this.barRx1Sql.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx1Sql.ThumbSize = 8;
            this.barRx1Sql.Value = 0;
            this.barRx1Sql.ValueChanged += new System.EventHandler(this.barRx1Sql_ValueChanged);
            this.barRx1Sql.MouseEnter += new System.EventHandler(this.barRx1Sql_MouseEnter);
            this.barRx1Sql.MouseLeave += new System.EventHandler(this.barRx1Sql_MouseLeave);
            // 
            // lblRx1Sql
            // 
            this.lblRx1Sql.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Sql.Enabled = false;
            this.lblRx1Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1Sql.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Sql.Location = new System.Drawing.Point(104, 35);
            this.lblRx1Sql.Name = "lblRx1Sql";
            this.lblRx1Sql.Size = new System.Drawing.Size(58, 14);
            this.lblRx1Sql.TabIndex = 1206;
            this.lblRx1Sql.Text = "-140dBm";
            this.lblRx1Sql.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRx1Vol2
            // 
            this.lblRx1Vol2.AutoSize = true;
            this.lblRx1Vol2.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Vol2.Enabled = false;
            this.lblRx1Vol2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1Vol2.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Vol2.Location = new System.Drawing.Point(3, 20);
            this.lblRx1Vol2.Name = "lblRx1Vol2";
            this.lblRx1Vol2.Size = new System.Drawing.Size(33, 14);
            this.lblRx1Vol2.TabIndex = 1202;
            this.lblRx1Vol2.Text = "Vol 2";
            // 
            // lblRx1Vol1Val
            // 
            this.lblRx1Vol1Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Vol1Val.Enabled = false;
            this.lblRx1Vol1Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1Vol1Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Vol1Val.Location = new System.Drawing.Point(105, 2);
            this.lblRx1Vol1Val.Name = "lblRx1Vol1Val";
            this.lblRx1Vol1Val.Size = new System.Drawing.Size(35, 14);
            this.lblRx1Vol1Val.TabIndex = 1204;
            this.lblRx1Vol1Val.Text = "100%";
            this.lblRx1Vol1Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRx1Vol2Val
            // 
            this.lblRx1Vol2Val.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1Vol2Val.Enabled = false;
            this.lblRx1Vol2Val.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1Vol2Val.ForeColor = System.Drawing.Color.Silver;
            this.lblRx1Vol2Val.Location = new System.Drawing.Point(105, 20);
            this.lblRx1Vol2Val.Name = "lblRx1Vol2Val";
            this.lblRx1Vol2Val.Size = new System.Drawing.Size(35, 14);
            this.lblRx1Vol2Val.TabIndex = 1203;
            this.lblRx1Vol2Val.Text = "100%";
            this.lblRx1Vol2Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.panRx4Vol.Location = new System.Drawing.Point(27, 177);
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
            this.chkRx4Vol1R.Location = new System.Drawing.Point(162, 3);
            this.chkRx4Vol1R.Name = "chkRx4Vol1R";
            this.chkRx4Vol1R.Size = new System.Drawing.Size(14, 13);
            this.chkRx4Vol1R.TabIndex = 1221;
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
            this.chkRx4Vol1L.Location = new System.Drawing.Point(149, 3);
            this.chkRx4Vol1L.Name = "chkRx4Vol1L";
            this.chkRx4Vol1L.Size = new System.Drawing.Size(14, 13);
            this.chkRx4Vol1L.TabIndex = 1220;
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
            this.chkRx4Vol2R.Location = new System.Drawing.Point(162, 21);
            this.chkRx4Vol2R.Name = "chkRx4Vol2R";
            this.chkRx4Vol2R.Size = new System.Drawing.Size(14, 13);
            this.chkRx4Vol2R.TabIndex = 1219;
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
            this.chkRx4Vol2L.Location = new System.Drawing.Point(149, 21);
            this.chkRx4Vol2L.Name = "chkRx4Vol2L";
            this.chkRx4Vol2L.Size = new System.Drawing.Size(14, 13);
            this.chkRx4Vol2L.TabIndex = 1218;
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
            this.lblRx4Vol1.Location = new System.Drawing.Point(3, 4);
            this.lblRx4Vol1.Name = "lblRx4Vol1";
            this.lblRx4Vol1.Size = new System.Drawing.Size(33, 14);
            this.lblRx4Vol1.TabIndex = 1201;
            this.lblRx4Vol1.Text = "Vol 1";
            // 
            // chkRx4Sql
            // 
            this.chkRx4Sql.AutoSize = true;
            this.chkRx4Sql.BackColor = System.Drawing.Color.Transparent;
            this.chkRx4Sql.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRx4Sql.ForeColor = System.Drawing.Color.Silver;
            this.chkRx4Sql.Location = new System.Drawing.Point(3, 34);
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
            this.barRx4Vol2.Location = new System.Drawing.Point(46, 20);
            this.barRx4Vol2.Maximum = 99;
            this.barRx4Vol2.MouseWheelBarPartitions = 50;
            this.barRx4Vol2.Name = "barRx4Vol2";
            this.barRx4Vol2.Size = new System.Drawing.Size(55, 12);
            this.barRx4Vol2.SmallChange = ((uint)(2u));
            this.barRx4Vol2.TabIndex = 1199;
            this.barRx4Vol2.Text = "colorSlider2";
            this.barRx4Vol2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.barRx4Vol2.ThumbSize = 8;
            this.barRx4Vol2.Value = 50;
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
            this.barRx4Sql.Location = new System.Drawing.Point(46, 37);
            this.barRx4Sql.Maximum = 130;
            this.barRx4Sql.MouseWheelBarPartitions = 130;
            this.barRx4Sql.Name = "barRx4Sql";
            this.barRx4Sql.Size = new System.Drawing.Size(55, 12);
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
            this.lblRx4Sql.Location = new System.Drawing.Point(104, 35);
            this.lblRx4Sql.Name = "lblRx4Sql";
            this.lblRx4Sql.Size = new System.Drawing.Size(58, 14);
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
            this.lblRx4Vol2.Location = new System.Drawing.Point(3, 20);
            this.lblRx4Vol2.Name = "lblRx4Vol2";
            this.lblRx4Vol2.Size = new System.Drawing.Size(33, 14);
            this.lblRx4Vol2.TabIndex = 1202;
            this.lblRx4Vol2.Text = "Vol 2";
            // 
            // lblRx4Vol1Val
            // 
            this.lblRx4Vol1Val.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
