using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Runtime;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Win32;

namespace MiraLin
{
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {
        /// <summary>
        /// Controls must already be constructed; this only sets their properties and handlers.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();

            // chkRefreshSpectrum
            this.chkRefreshSpectrum.BackColor = System.Drawing.Color.Black;
            this.chkRefreshSpectrum.Checked = true;
            this.chkRefreshSpectrum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRefreshSpectrum.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRefreshSpectrum.ForeColor = System.Drawing.Color.Silver;
            this.chkRefreshSpectrum.Location = new System.Drawing.Point(33, SEG_MAIN_7E);
            this.chkRefreshSpectrum.Name = "chkRefreshSpectrum";
            this.chkRefreshSpectrum.Size = new System.Drawing.Size(SEG_MAIN_5E, FREQ_SETTINGS_LIST_LENGTH);
            this.chkRefreshSpectrum.TabIndex = 1101;
            this.chkRefreshSpectrum.Text = "Refresh Spectrum";
            this.chkRefreshSpectrum.UseVisualStyleBackColor = false;

            // label16
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Silver;
            this.label16.Location = new System.Drawing.Point(33, 3);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(SEG_MAIN_5E, SEG_A);
            this.label16.TabIndex = 1178;
            this.label16.Text = "Timer richiesta dati e\r\nrinfresco grafico\r\n";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // numDelay
            this.numDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numDelay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numDelay.ForeColor = System.Drawing.Color.Silver;
            this.numDelay.Location = new System.Drawing.Point(SEG_mW_m, 40);
            this.numDelay.Maximum = new decimal(new int[] {
        MAX_UDP_LENGHT,
        0,
        0,
        0});
            this.numDelay.Name = "numDelay";
            this.numDelay.Size = new System.Drawing.Size(55, 21);
            this.numDelay.TabIndex = 1055;
            this.numDelay.Value = new decimal(new int[] {
        50,
        0,
        0,
        0});
            this.numDelay.ValueChanged += new System.EventHandler(this.numDelay_ValueChanged);

            // chkRefreshWaterfall
            this.chkRefreshWaterfall.AutoSize = true;
            this.chkRefreshWaterfall.BackColor = System.Drawing.Color.Black;
            this.chkRefreshWaterfall.Checked = true;
            this.chkRefreshWaterfall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRefreshWaterfall.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRefreshWaterfall.ForeColor = System.Drawing.Color.Silver;
            this.chkRefreshWaterfall.Location = new System.Drawing.Point(33, SMETER_BAR15);
            this.chkRefreshWaterfall.Name = "chkRefreshWaterfall";
            this.chkRefreshWaterfall.Size = new System.Drawing.Size(SEG_MAIN_5B, FREQ_SETTINGS_LIST_LENGTH);
            this.chkRefreshWaterfall.TabIndex = 1102;
            this.chkRefreshWaterfall.Text = "Refresh Waterfall";
            this.chkRefreshWaterfall.UseVisualStyleBackColor = false;

            // chkEnableRefresh
            this.chkEnableRefresh.AutoSize = true;
            this.chkEnableRefresh.BackColor = System.Drawing.Color.Black;
            this.chkEnableRefresh.Checked = true;
            this.chkEnableRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableRefresh.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableRefresh.ForeColor = System.Drawing.Color.Silver;
            this.chkEnableRefresh.Location = new System.Drawing.Point(33, 73);
            this.chkEnableRefresh.Name = "chkEnableRefresh";
            this.chkEnableRefresh.Size = new System.Drawing.Size(SEG_MAIN_6A, FREQ_SETTINGS_LIST_LENGTH);
            this.chkEnableRefresh.TabIndex = 1177;
            this.chkEnableRefresh.Text = "Enable Graphics";
            this.chkEnableRefresh.UseVisualStyleBackColor = false;
            this.chkEnableRefresh.CheckedChanged += new System.EventHandler(this.chkEnableRefresh_CheckedChanged);

            // trackBar1
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.AutoSizeMode = false;
            this.trackBar1.BackColor = System.Drawing.Color.Transparent;
            this.trackBar1.BarInnerColor = System.Drawing.Color.Black;
            this.trackBar1.BarOuterColor = System.Drawing.Color.Silver;
            this.trackBar1.BarPenColor = System.Drawing.Color.DimGray;
            this.trackBar1.BarThickness = ((byte)(6));
            this.trackBar1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trackBar1.CursorHeight = ((byte)(10));
            this.trackBar1.ElapsedInnerColor = System.Drawing.Color.Black;
            this.trackBar1.ElapsedOuterColor = System.Drawing.Color.DarkGray;
            this.trackBar1.LabelAColor = System.Drawing.Color.Yellow;
            this.trackBar1.LabelBColor = System.Drawing.Color.DodgerBlue;
            this.trackBar1.LablesFont = new System.Drawing.Font("Arial", 8F);
            this.trackBar1.LargeChange = ((uint)(1u));
            this.trackBar1.Location = new System.Drawing.Point(757, 48);
            this.trackBar1.MouseEffects = false;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.Size = new System.Drawing.Size(10, 340);
            this.trackBar1.SmallChange = ((uint)(1u));
            this.trackBar1.TabIndex = 1177;
            this.trackBar1.TabStop = false;
            this.trackBar1.Text = "colorSlider2";
            this.trackBar1.ThumbOuterColor = System.Drawing.Color.WhiteSmoke;
            this.trackBar1.ThumbRoundRectSize = new System.Drawing.Size(6, 6);
            this.trackBar1.ThumbSize = ((byte)(6));
            this.trackBar1.YPosition = 15;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);

            // panel2
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.panel2.Controls.Add(this.chkSnap);
            this.panel2.Controls.Add(this.btnToCF);
            this.panel2.Controls.Add(this.chkTuneLock);
            this.panel2.Controls.Add(this.chkLockAbs);
            this.panel2.Controls.Add(this.lblFtune);
            this.panel2.Controls.Add(this.chkFreqLock);
            this.panel2.Controls.Add(this.lblStep);
            this.panel2.Location = new System.Drawing.Point(75, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(566, SEG_B);
            this.panel2.TabIndex = 1177;

            // btnPanRight
            this.btnPanRight.BackColor = System.Drawing.Color.Transparent;
            this.btnPanRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPanRight.BackgroundImage")));
            this.btnPanRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPanRight.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPanRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPanRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPanRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPanRight.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPanRight.ForeColor = System.Drawing.Color.Transparent;
            this.btnPanRight.Location = new System.Drawing.Point(717, 213);
            this.btnPanRight.Name = "btnPanRight";
            this.btnPanRight.Size = new System.Drawing.Size(SEG_VFO, SEG_VFO);
            this.btnPanRight.TabIndex = 1175;
            this.btnPanRight.UseVisualStyleBackColor = false;
            this.btnPanRight.Visible = false;
            this.btnPanRight.Click += new System.EventHandler(this.btnPanRight_Click);

            // btnPanLeft
            this.btnPanLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnPanLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPanLeft.BackgroundImage")));
            this.btnPanLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPanLeft.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPanLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPanLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPanLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPanLeft.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPanLeft.ForeColor = System.Drawing.Color.Transparent;
            this.btnPanLeft.Location = new System.Drawing.Point(7, 213);
            this.btnPanLeft.Name = "btnPanLeft";
            this.btnPanLeft.Size = new System.Drawing.Size(SEG_VFO, SEG_VFO);
            this.btnPanLeft.TabIndex = 1174;
            this.btnPanLeft.UseVisualStyleBackColor = false;
            this.btnPanLeft.Visible = false;
            this.btnPanLeft.Click += new System.EventHandler(this.btnPanLeft_Click);

            // btnResetZoom
            this.btnResetZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetZoom.BackColor = System.Drawing.Color.Transparent;
            this.btnResetZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnResetZoom.BackgroundImage")));
            this.btnResetZoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnResetZoom.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnResetZoom.FlatAppearance.BorderSize = 0;
            this.btnResetZoom.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnResetZoom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnResetZoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetZoom.ForeColor = System.Drawing.Color.Transparent;
            this.btnResetZoom.Location = new System.Drawing.Point(716, 6);
            this.btnResetZoom.Name = "btnResetZoom";
            this.btnResetZoom.Size = new System.Drawing.Size(23, 23);
            this.btnResetZoom.TabIndex = 1105;
            this.btnResetZoom.UseVisualStyleBackColor = false;
            this.btnResetZoom.Visible = false;
            this.btnResetZoom.Click += new System.EventHandler(this.btnResetZoom_Click);

            // plotter1
            this.plotter1.BkgColor = System.Drawing.Color.Transparent;
            this.plotter1.BorderBottom = ((short)(15));
            this.plotter1.BorderLeft = ((short)(0));
            this.plotter1.BorderRight = ((short)(1));
            this.plotter1.BorderTop = ((short)(6));
            this.plotter1.ContactColor = System.Drawing.Color.SkyBlue;
            this.plotter1.ContextMenuStrip = this.menuPlot;
            this.plotter1.CursorColor = System.Drawing.Color.SkyBlue;
            this.plotter1.CursorType = EVRIVEX_FastPlotterControl.enCursorType.DEFAULT;
            this.plotter1.DeltaMkColor = System.Drawing.Color.Fuchsia;
            this.plotter1.DivX = 10;
            this.plotter1.DivY = 14;
            this.plotter1.DrawColor = System.Drawing.Color.WhiteSmoke;
            this.plotter1.DrawColorMH = System.Drawing.Color.Silver;
            this.plotter1.DrawColorRef = System.Drawing.Color.LightSkyBlue;
            this.plotter1.DrawColorWMH = System.Drawing.Color.Beige;
            this.plotter1.FillerColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), SEG_MAIN_3B, ((int)(((byte)(206)))), ((int)(((byte)(235)))));
            this.plotter1.FilterLineColor = System.Drawing.Color.Red;
            this.plotter1.FilterRectAlphaVector = new int[] {
        128,
        128,
        128,
        128};
            this.plotter1.ForeColor = System.Drawing.Color.Black;
            this.plotter1.GridColor = System.Drawing.Color.Gray;
            this.plotter1.GridLabelsColor = System.Drawing.Color.Gray;
            this.plotter1.InfoColor = System.Drawing.Color.DarkOrange;
            this.plotter1.Location = new System.Drawing.Point(7, 191);
            this.plotter1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.plotter1.Mk1Color = System.Drawing.Color.Lime;
            this.plotter1.Mk2Color = System.Drawing.Color.Cyan;
            this.plotter1.MouseOverForm = false;
            this.plotter1.MouseOverWaterfall = false;
            this.plotter1.MousePos = new System.Drawing.Point(0, 0);
            this.plotter1.Name = "plotter1";
            this.plotter1.Notch1LineColor = System.Drawing.Color.Lime;
            this.plotter1.Notch1RectAlpha = 128;
            this.plotter1.Notch2LineColor = System.Drawing.Color.Fuchsia;
            this.plotter1.Notch2RectAlpha = 128;
            this.plotter1.NyqColor = System.Drawing.Color.SkyBlue;
            this.plotter1.Size = new System.Drawing.Size(744, 191);
            this.plotter1.TabIndex = 1176;
            this.toolTip2.SetToolTip(this.plotter1, "Left-click or use the mouse wheel to change the frequency.\r\nRight-click to open " +
                    "the context menu.\r\nTo zoom use : SHIFT+Left-click & Drag.\r\n");
            this.plotter1.TuneLineColorVector = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Yellow,
        System.Drawing.Color.Lime,
        System.Drawing.Color.Cyan};
            this.plotter1.XStart = 0D;
            this.plotter1.XStop = 400D;
            this.plotter1.YStart = -50D;
            this.plotter1.YStartR = -50D;
            this.plotter1.YStop = 50D;
            this.plotter1.YStopR = 50D;
            this.plotter1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.plotter1_KeyDown);
            this.plotter1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.plotter1_KeyUp);
            this.plotter1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.plotter1_MouseClick);
            this.plotter1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.plotter1_MouseDoubleClick);
            this.plotter1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plotter1_MouseDown);
            this.plotter1.MouseEnter += new System.EventHandler(this.plotter1_MouseEnter);
            this.plotter1.MouseLeave += new System.EventHandler(this.plotter1_MouseLeave_1);
            this.plotter1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plotter1_MouseMove);
            this.plotter1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plotter1_MouseUp);

            // evrivexWaterfall1
            this.evrivexWaterfall1.ContextMenuStrip = this.menuPlot;
            this.evrivexWaterfall1.CursorType = EVRIVEXWaterfall.enCursorType.DEFAULT;
            this.evrivexWaterfall1.Location = new System.Drawing.Point(3, SEG_DRV);
            this.evrivexWaterfall1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.evrivexWaterfall1.MouseOverForm = false;
            this.evrivexWaterfall1.MouseOverPlotter = false;
            this.evrivexWaterfall1.MousePos = new System.Drawing.Point(0, 0);
            this.evrivexWaterfall1.Name = "evrivexWaterfall1";
            this.evrivexWaterfall1.Size = new System.Drawing.Size(738, SEG_MAIN_1E);
            this.evrivexWaterfall1.TabIndex = 1178;
            this.toolTip2.SetToolTip(this.evrivexWaterfall1, "Left-click or use the mouse wheel to change the frequency.\r\nRight-click to open t" +
                    "he context menu.");
            this.evrivexWaterfall1.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
            this.evrivexWaterfall1.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.VERTIC;
            this.evrivexWaterfall1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evrivexWaterfall1_KeyDown);
            this.evrivexWaterfall1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.evrivexWaterfall1_KeyUp);
            this.evrivexWaterfall1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.evrivexWaterfall1_MouseClick);
            this.evrivexWaterfall1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.evrivexWaterfall1_MouseDoubleClick);
            this.evrivexWaterfall1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.evrivexWaterfall1_MouseDown);
            this.evrivexWaterfall1.MouseEnter += new System.EventHandler(this.evrivexWaterfall1_MouseEnter);
            this.evrivexWaterfall1.MouseLeave += new System.EventHandler(this.evrivexWaterfall1_MouseLeave);
            this.evrivexWaterfall1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.evrivexWaterfall1_MouseMove);
            this.evrivexWaterfall1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.evrivexWaterfall1_MouseUp);

            // comboS3DCM
            this.comboS3DCM.BackColor = System.Drawing.Color.Black;
            this.comboS3DCM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboS3DCM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboS3DCM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboS3DCM.ForeColor = System.Drawing.Color.Silver;
            this.comboS3DCM.FormattingEnabled = true;
            this.comboS3DCM.Items.AddRange(new object[] {
        "Preamp 2",
        "Preamp 1",
        "Bypass",
        "ATT   5dB",
        "ATT 10dB",
        "ATT 16dB"});
            this.comboS3DCM.Location = new System.Drawing.Point(2, 4);
            this.comboS3DCM.Name = "comboS3DCM";
            this.comboS3DCM.Size = new System.Drawing.Size(75, 22);
            this.comboS3DCM.TabIndex = 1218;
            this.comboS3DCM.TabStop = false;
            this.comboS3DCM.Visible = false;
            this.comboS3DCM.SelectedIndexChanged += new System.EventHandler(this.comboS3DCM_SelectedIndexChanged);

            // panelMem
            this.panelMem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMem.BackColor = System.Drawing.Color.Transparent;
            this.panelMem.Controls.Add(this.tablePreset);
            this.panelMem.Controls.Add(this.gridStatList);
            this.panelMem.Location = new System.Drawing.Point(810, 532);
            this.panelMem.Name = "panelMem";
            this.panelMem.Size = new System.Drawing.Size(206, 183);
            this.panelMem.TabIndex = 1182;
            this.panelMem.Visible = false;
            this.panelMem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.panelMem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.panelMem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);

            // tablePreset
            this.tablePreset.ColumnCount = 4;
            this.tablePreset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePreset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePreset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePreset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePreset.Controls.Add(this.btnPreset16, 3, 3);
            this.tablePreset.Controls.Add(this.btnPreset15, 2, 3);
            this.tablePreset.Controls.Add(this.btnPreset14, 1, 3);
            this.tablePreset.Controls.Add(this.btnPreset13, 0, 3);
            this.tablePreset.Controls.Add(this.btnPreset12, 3, 2);
            this.tablePreset.Controls.Add(this.btnPreset11, 2, 2);
            this.tablePreset.Controls.Add(this.btnPreset10, 1, 2);
            this.tablePreset.Controls.Add(this.btnPreset9, 0, 2);
            this.tablePreset.Controls.Add(this.btnPreset8, 3, 1);
            this.tablePreset.Controls.Add(this.btnPreset7, 2, 1);
            this.tablePreset.Controls.Add(this.btnPreset6, 1, 1);
            this.tablePreset.Controls.Add(this.btnPreset5, 0, 1);
            this.tablePreset.Controls.Add(this.btnPreset4, 3, 0);
            this.tablePreset.Controls.Add(this.btnPreset3, 2, 0);
            this.tablePreset.Controls.Add(this.btnPreset2, 1, 0);
            this.tablePreset.Controls.Add(this.btnPreset1, 0, 0);
            this.tablePreset.Location = new System.Drawing.Point(2, 3);
            this.tablePreset.Name = "tablePreset";
            this.tablePreset.RowCount = 4;
            this.tablePreset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePreset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePreset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePreset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePreset.Size = new System.Drawing.Size(200, SEG_MAIN_6D);
            this.tablePreset.TabIndex = 3;

            // btnPreset16
            this.btnPreset16.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset16.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset16.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset16.Location = new System.Drawing.Point(SEG_MAIN_1F, SMETER_BAR14);
            this.btnPreset16.Name = "btnPreset16";
            this.btnPreset16.Size = new System.Drawing.Size(44, 23);
            this.btnPreset16.TabIndex = 15;
            this.btnPreset16.Text = "160m";
            this.btnPreset16.UseVisualStyleBackColor = true;
            this.btnPreset16.Click += new System.EventHandler(this.btnPreset16_Click);

            // btnPreset15
            this.btnPreset15.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset15.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset15.Location = new System.Drawing.Point(SEG_MAIN_8E, SMETER_BAR14);
            this.btnPreset15.Name = "btnPreset15";
            this.btnPreset15.Size = new System.Drawing.Size(44, 23);
            this.btnPreset15.TabIndex = 14;
            this.btnPreset15.Text = "160m";
            this.btnPreset15.UseVisualStyleBackColor = true;
            this.btnPreset15.Click += new System.EventHandler(this.btnPreset15_Click);

            // btnPreset14
            this.btnPreset14.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset14.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset14.Location = new System.Drawing.Point(53, SMETER_BAR14);
            this.btnPreset14.Name = "btnPreset14";
            this.btnPreset14.Size = new System.Drawing.Size(44, 23);
            this.btnPreset14.TabIndex = 13;
            this.btnPreset14.Text = "160m";
            this.btnPreset14.UseVisualStyleBackColor = true;
            this.btnPreset14.Click += new System.EventHandler(this.btnPreset14_Click);

            // btnPreset13
            this.btnPreset13.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset13.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset13.Location = new System.Drawing.Point(3, SMETER_BAR14);
            this.btnPreset13.Name = "btnPreset13";
            this.btnPreset13.Size = new System.Drawing.Size(44, 23);
            this.btnPreset13.TabIndex = 12;
            this.btnPreset13.Text = "160m";
            this.btnPreset13.UseVisualStyleBackColor = true;
            this.btnPreset13.Click += new System.EventHandler(this.btnPreset13_Click);

            // btnPreset12
            this.btnPreset12.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset12.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset12.Location = new System.Drawing.Point(SEG_MAIN_1F, SEG_TX);
            this.btnPreset12.Name = "btnPreset12";
            this.btnPreset12.Size = new System.Drawing.Size(44, 23);
            this.btnPreset12.TabIndex = 11;
            this.btnPreset12.Text = "160m";
            this.btnPreset12.UseVisualStyleBackColor = true;
            this.btnPreset12.Click += new System.EventHandler(this.btnPreset12_Click);

            // btnPreset11
            this.btnPreset11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset11.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset11.Location = new System.Drawing.Point(SEG_MAIN_8E, SEG_TX);
            this.btnPreset11.Name = "btnPreset11";
            this.btnPreset11.Size = new System.Drawing.Size(44, 23);
            this.btnPreset11.TabIndex = 10;
            this.btnPreset11.Text = "160m";
            this.btnPreset11.UseVisualStyleBackColor = true;
            this.btnPreset11.Click += new System.EventHandler(this.btnPreset11_Click);

            // btnPreset10
            this.btnPreset10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset10.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset10.Location = new System.Drawing.Point(53, SEG_TX);
            this.btnPreset10.Name = "btnPreset10";
            this.btnPreset10.Size = new System.Drawing.Size(44, 23);
            this.btnPreset10.TabIndex = 9;
            this.btnPreset10.Text = "160m";
            this.btnPreset10.UseVisualStyleBackColor = true;
            this.btnPreset10.Click += new System.EventHandler(this.btnPreset10_Click);

            // btnPreset9
            this.btnPreset9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset9.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset9.Location = new System.Drawing.Point(3, SEG_TX);
            this.btnPreset9.Name = "btnPreset9";
            this.btnPreset9.Size = new System.Drawing.Size(44, 23);
            this.btnPreset9.TabIndex = 8;
            this.btnPreset9.Text = "160m";
            this.btnPreset9.UseVisualStyleBackColor = true;
            this.btnPreset9.Click += new System.EventHandler(this.btnPreset9_Click);

            // btnPreset8
            this.btnPreset8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset8.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset8.Location = new System.Drawing.Point(SEG_MAIN_1F, 32);
            this.btnPreset8.Name = "btnPreset8";
            this.btnPreset8.Size = new System.Drawing.Size(44, 23);
            this.btnPreset8.TabIndex = 7;
            this.btnPreset8.Text = "160m";
            this.btnPreset8.UseVisualStyleBackColor = true;
            this.btnPreset8.Click += new System.EventHandler(this.btnPreset8_Click);

            // btnPreset7
            this.btnPreset7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset7.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset7.Location = new System.Drawing.Point(SEG_MAIN_8E, 32);
            this.btnPreset7.Name = "btnPreset7";
            this.btnPreset7.Size = new System.Drawing.Size(44, 23);
            this.btnPreset7.TabIndex = 6;
            this.btnPreset7.Text = "160m";
            this.btnPreset7.UseVisualStyleBackColor = true;
            this.btnPreset7.Click += new System.EventHandler(this.btnPreset7_Click);

            // btnPreset6
            this.btnPreset6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset6.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset6.Location = new System.Drawing.Point(53, 32);
            this.btnPreset6.Name = "btnPreset6";
            this.btnPreset6.Size = new System.Drawing.Size(44, 23);
            this.btnPreset6.TabIndex = 5;
            this.btnPreset6.Text = "160m";
            this.btnPreset6.UseVisualStyleBackColor = true;
            this.btnPreset6.Click += new System.EventHandler(this.btnPreset6_Click);

            // btnPreset5
            this.btnPreset5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset5.Location = new System.Drawing.Point(3, 32);
            this.btnPreset5.Name = "btnPreset5";
            this.btnPreset5.Size = new System.Drawing.Size(44, 23);
            this.btnPreset5.TabIndex = 4;
            this.btnPreset5.Text = "160m";
            this.btnPreset5.UseVisualStyleBackColor = true;
            this.btnPreset5.Click += new System.EventHandler(this.btnPreset5_Click);

            // btnPreset4
            this.btnPreset4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset4.Location = new System.Drawing.Point(SEG_MAIN_1F, 3);
            this.btnPreset4.Name = "btnPreset4";
            this.btnPreset4.Size = new System.Drawing.Size(44, 23);
            this.btnPreset4.TabIndex = 3;
            this.btnPreset4.Text = "160m";
            this.btnPreset4.UseVisualStyleBackColor = true;
            this.btnPreset4.Click += new System.EventHandler(this.btnPreset4_Click);

            // btnPreset3
            this.btnPreset3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset3.Location = new System.Drawing.Point(SEG_MAIN_8E, 3);
            this.btnPreset3.Name = "btnPreset3";
            this.btnPreset3.Size = new System.Drawing.Size(44, 23);
            this.btnPreset3.TabIndex = 2;
            this.btnPreset3.Text = "160m";
            this.btnPreset3.UseVisualStyleBackColor = true;
            this.btnPreset3.Click += new System.EventHandler(this.btnPreset3_Click);

            // btnPreset2
            this.btnPreset2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset2.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnPreset2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPreset2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset2.Location = new System.Drawing.Point(53, 3);
            this.btnPreset2.Name = "btnPreset2";
            this.btnPreset2.Size = new System.Drawing.Size(44, 23);
            this.btnPreset2.TabIndex = 1;
            this.btnPreset2.Text = "160m";
            this.btnPreset2.UseVisualStyleBackColor = true;
            this.btnPreset2.Click += new System.EventHandler(this.btnPreset2_Click);

            // btnPreset1
            this.btnPreset1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreset1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnPreset1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPreset1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnPreset1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreset1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset1.Location = new System.Drawing.Point(3, 3);
            this.btnPreset1.Name = "btnPreset1";
            this.btnPreset1.Size = new System.Drawing.Size(44, 23);
            this.btnPreset1.TabIndex = 0;
            this.btnPreset1.Text = "160m";
            this.btnPreset1.UseVisualStyleBackColor = true;
            this.btnPreset1.Click += new System.EventHandler(this.btnPreset1_Click);

            // gridStatList
            this.gridStatList.AllowUserToAddRows = false;
            this.gridStatList.AllowUserToDeleteRows = false;
            this.gridStatList.AllowUserToResizeRows = false;
            this.gridStatList.BackgroundColor = System.Drawing.Color.Gray;
            this.gridStatList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridStatList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.colColor,
        this.colFreq,
        this.colName,
        this.colDate,
        this.colTimeout,
        this.colDemod});
            this.gridStatList.EnableHeadersVisualStyles = false;
            this.gridStatList.GridColor = System.Drawing.Color.Gainsboro;
            this.gridStatList.Location = new System.Drawing.Point(3, SEG_MAIN_5C);
            this.gridStatList.Name = "gridStatList";
            this.gridStatList.ReadOnly = true;
            this.gridStatList.RowHeadersVisible = false;
            this.gridStatList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridStatList.Size = new System.Drawing.Size(200, 53);
            this.gridStatList.TabIndex = 2;
            this.gridStatList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridStatList_CellContentClick);
            this.gridStatList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gridStatList_Scroll);
            this.gridStatList.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.gridStatList_SortCompare);

            // colColor
            this.colColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            this.colColor.DefaultCellStyle = dataGridViewCellStyle12;
            this.colColor.HeaderText = "";
            this.colColor.Name = "colColor";
            this.colColor.ReadOnly = true;
            this.colColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colColor.Width = 10;

            // colFreq
            this.colFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            this.colFreq.DefaultCellStyle = dataGridViewCellStyle13;
            this.colFreq.HeaderText = "Freq";
            this.colFreq.Name = "colFreq";
            this.colFreq.ReadOnly = true;
            this.colFreq.Width = SEG_RX;

            // colName
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            this.colName.DefaultCellStyle = dataGridViewCellStyle14;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = SEG_RX;

            // colDate
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            this.colDate.DefaultCellStyle = dataGridViewCellStyle15;
            this.colDate.HeaderText = "UTC";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Width = 53;

            // colTimeout
            this.colTimeout.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            this.colTimeout.DefaultCellStyle = dataGridViewCellStyle16;
            this.colTimeout.HeaderText = "Timeout";
            this.colTimeout.Name = "colTimeout";
            this.colTimeout.ReadOnly = true;
            this.colTimeout.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTimeout.Width = SEG_ATT_1;

            // colDemod
            this.colDemod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            this.colDemod.DefaultCellStyle = dataGridViewCellStyle17;
            this.colDemod.HeaderText = "Mode";
            this.colDemod.Name = "colDemod";
            this.colDemod.ReadOnly = true;
            this.colDemod.Width = SEG_RX;

            // lblOVR
            this.lblOVR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOVR.AutoSize = true;
            this.lblOVR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblOVR.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOVR.ForeColor = System.Drawing.Color.White;
            this.lblOVR.Location = new System.Drawing.Point(645, 21);
            this.lblOVR.Name = "lblOVR";
            this.lblOVR.Size = new System.Drawing.Size(58, 14);
            this.lblOVR.TabIndex = 1151;
            this.lblOVR.Text = "ADC CLIP";
            this.lblOVR.Visible = false;

            // paneltop
            this.paneltop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.paneltop.Controls.Add(this.lblFifoFullCnt);
            this.paneltop.Controls.Add(this.lblS3GpsState);
            this.paneltop.Controls.Add(this.btnMultiPlot);
            this.paneltop.Controls.Add(this.pictureProfile);
            this.paneltop.Controls.Add(this.btnDuo);
            this.paneltop.Controls.Add(this.lblTxMute);
            this.paneltop.Controls.Add(this.btnOmnirig);
            this.paneltop.Controls.Add(this.barMeter1);
            this.paneltop.Controls.Add(this.lblSmeter);
            this.paneltop.Controls.Add(this.label21);
            this.paneltop.Controls.Add(this.btnVol);
            this.paneltop.Controls.Add(this.pictLogoEvrivex);
            this.paneltop.Controls.Add(this.lblMeterLevel);
            this.paneltop.Controls.Add(this.pictOverRange);
            this.paneltop.Controls.Add(this.lblOVR);
            this.paneltop.Controls.Add(this.btnAdvFdmS4Form);
            this.paneltop.Location = new System.Drawing.Point(18, 11);
            this.paneltop.Name = "paneltop";
            this.paneltop.Size = new System.Drawing.Size(765, SEG_DRV);
            this.paneltop.TabIndex = 1178;
            this.paneltop.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.paneltop_MouseDoubleClick);
            this.paneltop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.paneltop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.paneltop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);

            // lblFifoFullCnt
            this.lblFifoFullCnt.AutoSize = true;
            this.lblFifoFullCnt.BackColor = System.Drawing.Color.Transparent;
            this.lblFifoFullCnt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFifoFullCnt.ForeColor = System.Drawing.Color.Red;
            this.lblFifoFullCnt.Location = new System.Drawing.Point(576, 4);
            this.lblFifoFullCnt.Name = "lblFifoFullCnt";
            this.lblFifoFullCnt.Size = new System.Drawing.Size(FREQ_SETTINGS_LIST_LENGTH, 16);
            this.lblFifoFullCnt.TabIndex = 1239;
            this.lblFifoFullCnt.Text = "---";
            this.lblFifoFullCnt.Visible = false;

            // lblS3GpsState
            this.lblS3GpsState.AutoSize = true;
            this.lblS3GpsState.BackColor = System.Drawing.Color.Transparent;
            this.lblS3GpsState.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblS3GpsState.ForeColor = System.Drawing.Color.Silver;
            this.lblS3GpsState.Location = new System.Drawing.Point(SEG_SMETER_3A, 12);
            this.lblS3GpsState.Name = "lblS3GpsState";
            this.lblS3GpsState.Size = new System.Drawing.Size(128, 14);
            this.lblS3GpsState.TabIndex = 1191;
            this.lblS3GpsState.Text = "FDM-S3 CLOCK SOURCE";
            this.lblS3GpsState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblS3GpsState.Visible = false;

            // btnMultiPlot
            this.btnMultiPlot.BackColor = System.Drawing.Color.Transparent;
            this.btnMultiPlot.BackgroundImage = ((System.Drawing.Image)(Resource1.BtnMultiPlotOff));
            this.btnMultiPlot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMultiPlot.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMultiPlot.FlatAppearance.BorderSize = 0;
            this.btnMultiPlot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnMultiPlot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnMultiPlot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMultiPlot.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMultiPlot.ForeColor = System.Drawing.Color.Black;
            this.btnMultiPlot.Location = new System.Drawing.Point(578, 0);
            this.btnMultiPlot.Name = "btnMultiPlot";
            this.btnMultiPlot.Size = new System.Drawing.Size(57, SEG_ERR);
            this.btnMultiPlot.TabIndex = 1187;
            this.btnMultiPlot.UseVisualStyleBackColor = false;
            this.btnMultiPlot.Visible = false;
            this.btnMultiPlot.Click += new System.EventHandler(this.button1_Click);

            // lblTxMute
            this.lblTxMute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTxMute.AutoSize = true;
            this.lblTxMute.BackColor = System.Drawing.Color.Transparent;
            this.lblTxMute.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxMute.ForeColor = System.Drawing.Color.Red;
            this.lblTxMute.Location = new System.Drawing.Point(606, 7);
            this.lblTxMute.Name = "lblTxMute";
            this.lblTxMute.Size = new System.Drawing.Size(33, SEG_VFO);
            this.lblTxMute.TabIndex = 1070;
            this.lblTxMute.Text = "TX";
            this.lblTxMute.Visible = false;

            // barMeter1
            this.barMeter1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.barMeter1.BackColor = System.Drawing.Color.Black;
            this.barMeter1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barMeter1.Location = new System.Drawing.Point(282, 4);
            this.barMeter1.Margin = new System.Windows.Forms.Padding(4);
            this.barMeter1.Name = "barMeter1";
            this.barMeter1.Size = new System.Drawing.Size(235, SEG_VFO);
            this.barMeter1.TabIndex = 1129;

            // pictLogoEvrivex
            this.pictLogoEvrivex.BackColor = System.Drawing.Color.Transparent;
            this.pictLogoEvrivex.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictLogoEvrivex.BackgroundImage")));
            this.pictLogoEvrivex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictLogoEvrivex.Location = new System.Drawing.Point(732, 3);
            this.pictLogoEvrivex.Name = "pictLogoEvrivex";
            this.pictLogoEvrivex.Size = new System.Drawing.Size(33, 33);
            this.pictLogoEvrivex.TabIndex = 1153;
            this.pictLogoEvrivex.TabStop = false;
            this.pictLogoEvrivex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictLogoEvrivex_MouseDown);

            // pictOverRange
            this.pictOverRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictOverRange.BackColor = System.Drawing.Color.Transparent;
            this.pictOverRange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictOverRange.BackgroundImage")));
            this.pictOverRange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictOverRange.Location = new System.Drawing.Point(665, 0);
            this.pictOverRange.Name = "pictOverRange";
            this.pictOverRange.Size = new System.Drawing.Size(FREQ_SETTINGS_LIST_LENGTH, FREQ_SETTINGS_LIST_LENGTH);
            this.pictOverRange.TabIndex = 1150;
            this.pictOverRange.TabStop = false;
            this.pictOverRange.Visible = false;

            // btnAdvFdmS4Form
            this.btnAdvFdmS4Form.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvFdmS4Form.BackgroundImage = ((System.Drawing.Image)(Resource1.BtnFdmS4Off));
            this.btnAdvFdmS4Form.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdvFdmS4Form.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAdvFdmS4Form.FlatAppearance.BorderSize = 0;
            this.btnAdvFdmS4Form.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnAdvFdmS4Form.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnAdvFdmS4Form.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvFdmS4Form.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvFdmS4Form.ForeColor = System.Drawing.Color.Black;
            this.btnAdvFdmS4Form.Location = new System.Drawing.Point(SEG_MAIN_8A, 6);
            this.btnAdvFdmS4Form.Name = "btnAdvFdmS4Form";
            this.btnAdvFdmS4Form.Size = new System.Drawing.Size(SEG_PRE_2, SEG_ERR);
            this.btnAdvFdmS4Form.TabIndex = 1185;
            this.btnAdvFdmS4Form.UseVisualStyleBackColor = false;
            this.btnAdvFdmS4Form.Visible = false;
            this.btnAdvFdmS4Form.Click += new System.EventHandler(this.btnAdvFdmS4Form_Click);

            // panTuneOverRange
            this.panTuneOverRange.Controls.Add(this.pictureBox3);
            this.panTuneOverRange.Controls.Add(this.label19);
            this.panTuneOverRange.Location = new System.Drawing.Point(228, 10);
            this.panTuneOverRange.Name = "panTuneOverRange";
            this.panTuneOverRange.Size = new System.Drawing.Size(SMETER_BAR11, SEG_RFG);
            this.panTuneOverRange.TabIndex = 1156;
            this.panTuneOverRange.Visible = false;

            // pictureBox3
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(33, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(FREQ_SETTINGS_LIST_LENGTH, FREQ_SETTINGS_LIST_LENGTH);
            this.pictureBox3.TabIndex = 1154;
            this.pictureBox3.TabStop = false;

            // label19
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(1, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(SMETER_BAR9, 14);
            this.label19.TabIndex = 1155;
            this.label19.Text = "OUT OF RANGE";

            // pictBorderRight
            this.pictBorderRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictBorderRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBorderRight.BackgroundImage")));
            this.pictBorderRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictBorderRight.Location = new System.Drawing.Point(1015, SEG_MAIN_4A);
            this.pictBorderRight.Name = "pictBorderRight";
            this.pictBorderRight.Size = new System.Drawing.Size(9, 387);
            this.pictBorderRight.TabIndex = 1190;
            this.pictBorderRight.TabStop = false;
            this.pictBorderRight.Visible = false;
            this.pictBorderRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.pictBorderRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictBorderRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);

            // pictCornerUpRight
            this.pictCornerUpRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictCornerUpRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictCornerUpRight.BackgroundImage")));
            this.pictCornerUpRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictCornerUpRight.Location = new System.Drawing.Point(1015, 0);
            this.pictCornerUpRight.Name = "pictCornerUpRight";
            this.pictCornerUpRight.Size = new System.Drawing.Size(9, SEG_MAIN_4A);
            this.pictCornerUpRight.TabIndex = 1189;
            this.pictCornerUpRight.TabStop = false;
            this.pictCornerUpRight.Visible = false;
            this.pictCornerUpRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.pictCornerUpRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictCornerUpRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);

            // pictSeparatoreAlto
            this.pictSeparatoreAlto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictSeparatoreAlto.BackgroundImage")));
            this.pictSeparatoreAlto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictSeparatoreAlto.Location = new System.Drawing.Point(16, 48);
            this.pictSeparatoreAlto.Name = "pictSeparatoreAlto";
            this.pictSeparatoreAlto.Size = new System.Drawing.Size(773, 5);
            this.pictSeparatoreAlto.TabIndex = 1188;
            this.pictSeparatoreAlto.TabStop = false;

            // pictBorderTop
            this.pictBorderTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBorderTop.BackgroundImage")));
            this.pictBorderTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictBorderTop.Location = new System.Drawing.Point(16, 0);
            this.pictBorderTop.Name = "pictBorderTop";
            this.pictBorderTop.Size = new System.Drawing.Size(769, 9);
            this.pictBorderTop.TabIndex = 1187;
            this.pictBorderTop.TabStop = false;

            // pictBorderLeft
            this.pictBorderLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBorderLeft.BackgroundImage")));
            this.pictBorderLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictBorderLeft.Location = new System.Drawing.Point(0, 59);
            this.pictBorderLeft.Name = "pictBorderLeft";
            this.pictBorderLeft.Size = new System.Drawing.Size(13, 465);
            this.pictBorderLeft.TabIndex = 1186;
            this.pictBorderLeft.TabStop = false;
            this.pictBorderLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseDown);
            this.pictBorderLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseMove);
            this.pictBorderLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSetup_MouseUp);

            // pictCornerUpLeft
            this.pictCornerUpLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictCornerUpLeft.BackgroundImage")));
            this.pictCornerUpLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictCornerUpLeft.Location = new System.Drawing.Point(0, 0);
            this.pictCornerUpLeft.Name = "pictCornerUpLeft";
            this.pictCornerUpLeft.Size = new System.Drawing.Size(16, 59);
            this.pictCornerUpLeft.TabIndex = 1185;
            this.pictCornerUpLeft.TabStop = false;
        }
    }
}
