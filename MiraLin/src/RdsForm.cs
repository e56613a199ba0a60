/*
 * A small tool window that shows one receiver's RDS data: PI code, station name, radio text and,
 * optionally, a scatter plot of constellation I/Q points. The owner calls SelectRx when the
 * receiver changes and SetRdsInfo for each update. Each update stores the data and repaints the
 * plot. Toggling the checkbox resizes the window and reports the new choice through one callback.
 * Closing the window reports through the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// The RDS window of one receiver: PI code, station name (PS) and radio text from the DSP's
    /// RDS info, and the constellation of the RDS signal when the plot is shown. The text takes
    /// the receiver's colour when the main window asks for it.
    /// </summary>
    public partial class RdsForm : Form
    {
        /// <summary>
        /// Invoked from FormClosing, so the owner hears of every close, including one it started.
        /// </summary>
        Func<int> CloseRoutine;
        /// <summary>
        /// Receives the new plot choice only when the user clicks the checkbox.
        /// </summary>
        Func<bool, int> ChangeParamRoutine;
        Point StartLocation;
        /// <summary>
        /// Starts empty so a paint before any data reads nothing.
        /// </summary>
        float[] ConstellationIQ = new float[0];
        /// <summary>
        /// Counts I/Q pairs, not floats, and never exceeds half the array length.
        /// </summary>
        int ConstellationLength;
        /// <summary>
        /// Set while SelectRx changes the checkbox, so the handler neither resizes twice nor echoes
        /// the choice back to the owner.
        /// </summary>
        bool SettingPlotBox;

        public bool ShowRdsPlot;

        public RdsForm(Func<int> closeRoutine, Func<bool, int> changeParam, int locationX, int locationY,
                       int fluxIdx, int rxIdx, bool showPlot, Color textColor, bool applyTextColor)
        {
            InitializeComponent();
            CloseRoutine = closeRoutine;
            ChangeParamRoutine = changeParam;
            StartLocation = new Point(locationX, locationY);
            SelectRx(fluxIdx, rxIdx, showPlot);
            ChangeTextColor(textColor, applyTextColor);
        }

        /// <summary>
        /// Shows the given receiver: channel and receiver in the title, the info cleared until the next
        /// SetRdsInfo, and its plot choice.
        /// </summary>
        public void SelectRx(int fluxIdx, int rxIdx, bool showPlot)
        {
            // For example, fluxIdx 1 and rxIdx 0 give "[Ch2] RDS - RX1", while fluxIdx 0 gives
            // "RDS - RX1".
            Text = string.Format("{0}RDS - RX{1}", fluxIdx > 0 ? "[Ch" + (fluxIdx + 1) + "] " : "", rxIdx + 1);
            lblPICode.Text = "PI Code: ----";
            lblPS.Text = "";
            lblText.Text = "";
            // The old points stay in the array but are no longer drawn, so the plot shows only
            // axes until new data arrives.
            ConstellationLength = 0;
            SettingPlotBox = true;
            chkPlot.Checked = showPlot;
            SettingPlotBox = false;
            SetPlotVisible(showPlot);
        }

        public void SetRdsInfo(RDSInfoStruct info)
        {
            lblPICode.Text = info.PICode;
            // A null string shows as empty, and trailing NUL characters are dropped.
            lblPS.Text = (info.PS ?? "").TrimEnd('\0');
            lblText.Text = (info.RadioText ?? "").TrimEnd('\0');
            // An update without constellation data keeps the previous points.
            if (info.ConstellationIQData != null)
            {
                ConstellationIQ = info.ConstellationIQData;
                // For example, a count of 300 with a 400-float array plots 200 points.
                ConstellationLength = Math.Min(info.ConsellationDataLength, info.ConstellationIQData.Length / 2);
            }
            if (ShowRdsPlot)
                panelPlot.Invalidate();
        }

        /// <summary>
        /// With apply, the station name and text take the receiver's colour; otherwise the
        /// window's own.
        /// </summary>
        public void ChangeTextColor(Color color, bool apply)
        {
            // The form's own ForeColor (WhiteSmoke) is the fallback.
            lblPS.ForeColor = apply ? color : ForeColor;
            lblText.ForeColor = apply ? color : ForeColor;
        }

        private void SetPlotVisible(bool show)
        {
            ShowRdsPlot = show;
            panelPlot.Visible = show;
            // The height becomes 304 with the plot or 104 without it (panel top 104, height 200),
            // and the width is kept.
            ClientSize = new Size(ClientSize.Width, show ? panelPlot.Bottom : panelPlot.Top);
        }

        private void chkPlot_CheckedChanged(object sender, EventArgs e)
        {
            if (SettingPlotBox)
                return;
            SetPlotVisible(chkPlot.Checked);
            ChangeParamRoutine(chkPlot.Checked);
        }

        private void panelPlot_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int w = panelPlot.Width, h = panelPlot.Height;
            using (Pen axis = new Pen(Color.DimGray))
            {
                g.DrawLine(axis, w / 2, 0, w / 2, h);
                g.DrawLine(axis, 0, h / 2, w, h / 2);
            }
            // The points are interleaved I, Q; the plot is scaled to the largest magnitude.
            float max = 0;
            for (int i = 0; i < 2 * ConstellationLength; i++)
                max = Math.Max(max, Math.Abs(ConstellationIQ[i]));
            // With no nonzero sample, only the axes are drawn, which also avoids dividing by zero.
            if (max == 0)
                return;
            // On a 200×200 panel, the largest magnitude lands 96 px from the centre, leaving a 4
            // px margin.
            float scale = (Math.Min(w, h) / 2 - 4) / max;
            // The dots use the station-name colour, so they follow ChangeTextColor.
            using (Brush dot = new SolidBrush(lblPS.ForeColor))
            {
                for (int i = 0; i < ConstellationLength; i++)
                    g.FillRectangle(dot, w / 2 + ConstellationIQ[2 * i] * scale - 1, h / 2 - ConstellationIQ[2 * i + 1] * scale - 1, 2, 2);
            }
        }

        private void RdsForm_Load(object sender, EventArgs e)
        {
            // Applied here because StartPosition is Manual.
            Location = StartLocation;
        }

        private void RdsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseRoutine();
        }

        private void InitializeComponent()
        {
            this.lblPICode = new System.Windows.Forms.Label();
            this.chkPlot = new System.Windows.Forms.CheckBox();
            this.lblPS = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.panelPlot = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblPICode
            // 
            this.lblPICode.Location = new System.Drawing.Point(6, 6);
            this.lblPICode.Name = "lblPICode";
            this.lblPICode.Size = new System.Drawing.Size(150, 18);
            // 
            // chkPlot
            // 
            this.chkPlot.Location = new System.Drawing.Point(200, 4);
            this.chkPlot.Name = "chkPlot";
            this.chkPlot.Size = new System.Drawing.Size(90, 20);
            this.chkPlot.Text = "Show plot";
            this.chkPlot.CheckedChanged += new System.EventHandler(this.chkPlot_CheckedChanged);
            // 
            // lblPS
            // 
            this.lblPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.lblPS.Location = new System.Drawing.Point(6, 28);
            this.lblPS.Name = "lblPS";
            this.lblPS.Size = new System.Drawing.Size(284, 32);
            this.lblPS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(6, 64);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(284, 36);
            // 
            // panelPlot
            // 
            this.panelPlot.BackColor = System.Drawing.Color.Black;
            this.panelPlot.Location = new System.Drawing.Point(48, 104);
            this.panelPlot.Name = "panelPlot";
            this.panelPlot.Size = new System.Drawing.Size(200, 200);
            this.panelPlot.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPlot_Paint);
            // 
            // RdsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.ClientSize = new System.Drawing.Size(296, 308);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblPICode, this.chkPlot, this.lblPS, this.lblText, this.panelPlot });
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RdsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.RdsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RdsForm_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblPICode;
        private System.Windows.Forms.CheckBox chkPlot;
        private System.Windows.Forms.Label lblPS;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Panel panelPlot;
    }
}
