/*
 * A small tool window for typing a frequency and tuning to it through callbacks its owner
 * supplies. Enter, or the Enter button, checks the text with IsFrequencyText and reads the current
 * frequency through GetFreqRoutine. It then hands the unit, the trimmed text and the tune mode to
 * EnterRoutine, and only a true result moves the old frequency into PreviousFreq. The Back button
 * swaps the current and previous frequencies through the same callbacks. Every close is reported
 * through CloseRoutine, and Ctrl or Alt keys are first offered to ManageKeyShortcut.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// The frequency entry box ("Advanced Tuning") opened by a double click on the frequency
    /// label. The text is a number in the display unit, or a number with a k or M suffix; other
    /// text is refused here, before the main window's enter routine (which parses it the same
    /// way) is called. The tune mode (0 tune, 1 centre only) goes to the enter routine. The
    /// extended part shows the frequency before the last entry and a Back button that tunes the
    /// active receiver there again. Keys the box does not use go to the main window's shortcuts.
    /// </summary>
    public partial class InputBoxForm : Form
    {
        /// <summary>
        /// Groups digits in threes with at least one digit, so 7074000 shows as 7,074,000 where the
        /// culture uses commas.
        /// </summary>
        private const string FREQ_FORMAT_HZ = "###,###,##0";

        FreqUnits FreqUnit;
        /// <summary>
        /// Called with the display unit, the trimmed text and TuneFreqMode; its bool result decides
        /// whether the entry counts and whether PreviousFreq moves.
        /// </summary>
        Func<FreqUnits, string, int, bool> EnterRoutine;
        Func<Int64, int> SetTuneFreqRoutine;
        Func<Int64> GetFreqRoutine;
        Func<int> CloseRoutine;
        Func<Keys, bool> ManageKeyShortcut;
        /// <summary>
        /// The frequency Back returns to, in Hz; it starts as the tuning frequency passed to the
        /// constructor.
        /// </summary>
        Int64 PreviousFreq;
        Point StartLocation;

        public int TuneFreqMode;
        public bool sizeReduced;

        public InputBoxForm(int locationX, int locationY, FreqUnits freq_unit, string paramValue,
                            Func<FreqUnits, string, int, bool> enterRoutine, Int64 tuningFreq,
                            Func<Int64, int> setTuneFreq, Func<Int64> getFreq, Func<int> closeRoutine,
                            Color textColor, string title, Func<Keys, bool> manageKeyShortcut,
                            int tuneMode, bool reducedMode)
        {
            InitializeComponent();
            StartLocation = new Point(locationX, locationY);
            FreqUnit = freq_unit;
            EnterRoutine = enterRoutine;
            SetTuneFreqRoutine = setTuneFreq;
            GetFreqRoutine = getFreq;
            CloseRoutine = closeRoutine;
            ManageKeyShortcut = manageKeyShortcut;
            PreviousFreq = tuningFreq;
            Text = title;
            txtFreq.ForeColor = textColor;
            txtFreq.Text = paramValue;
            lblUnit.Text = (freq_unit == FreqUnits.Hz) ? "Hz" : "kHz";
            TuneFreqMode = tuneMode;
            // Checking radioTune raises radioTune_CheckedChanged, which sets TuneFreqMode to 0;
            // for any non-zero mode only radioCenter is checked, and TuneFreqMode keeps the value
            // passed in.
            radioTune.Checked = tuneMode == 0;
            radioCenter.Checked = tuneMode != 0;
            // Must follow InitializeComponent, because the height is taken from panelExt's
            // position.
            SetReducedSize(reducedMode);
            ShowPreviousFreq();
        }

        /// <summary>
        /// True for a number (digits, '.', ',') followed by nothing, or by k/K/M/m and an
        /// optional "Hz".
        /// </summary>
        private static bool IsFrequencyText(string str)
        {
            string text = str.Trim();
            // The number ends at the last digit or separator, and everything after it is the
            // suffix; for "7.074 M" the index is 4, "7.074" parses and the suffix trims to "m".
            int index = text.LastIndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.', ',' });
            if (index < 0)
                return false;
            double val;
            // Uses the current culture, so whether '.' or ',' is the decimal point follows the
            // user's settings; Float also accepts a leading sign.
            if (!Double.TryParse(text.Substring(0, index + 1), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out val))
                return false;
            string suffix = text.Substring(index + 1).Trim().ToLower();
            // Case was removed by ToLower, so "7074KHZ" passes, while "12x" leaves suffix "x" and
            // is refused.
            return suffix == "" || suffix == "k" || suffix == "m" || suffix == "hz" || suffix == "khz" || suffix == "mhz";
        }

        private void EnterFrequency()
        {
            if (!IsFrequencyText(txtFreq.Text))
            {
                lblError.Text = "Not a frequency";
                txtFreq.SelectAll();
                return;
            }
            // Read before EnterRoutine runs, so that on success Back returns to the frequency
            // tuned before this entry.
            Int64 before = GetFreqRoutine();
            if (EnterRoutine(FreqUnit, txtFreq.Text.Trim(), TuneFreqMode))
            {
                lblError.Text = "";
                PreviousFreq = before;
                ShowPreviousFreq();
            }
            else
            {
                lblError.Text = "Not a frequency";
            }
            // The whole text is selected after both outcomes, so the next value typed replaces it.
            txtFreq.SelectAll();
        }

        private void ShowPreviousFreq()
        {
            // PreviousFreq is in Hz; in kHz mode 7074500 becomes 7074.5 and shows as "7,074.5",
            // with at most three decimals.
            if (FreqUnit == FreqUnits.Hz)
                lblPrevious.Text = "Last: " + PreviousFreq.ToString(FREQ_FORMAT_HZ);
            else
                lblPrevious.Text = "Last: " + (PreviousFreq * 0.001).ToString("###,##0.###");
        }

        private void SetReducedSize(bool reduced)
        {
            sizeReduced = reduced;
            panelExt.Visible = !reduced;
            btnSize.Text = reduced ? ">>" : "<<";
            // Only the height changes: panelExt.Top (56) cuts the extended row off and
            // panelExt.Bottom (112) shows it, so anything below the panel's top is hidden when
            // reduced.
            ClientSize = new Size(ClientSize.Width, reduced ? panelExt.Top : panelExt.Bottom);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true stops further key handling; Escape's Close also raises FormClosing
            // and so calls CloseRoutine.
            if (keyData == Keys.Enter)
            {
                EnterFrequency();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            // Ctrl/Alt combinations are the main window's shortcuts; plain keys are typing.
            if ((keyData & (Keys.Control | Keys.Alt)) != 0 && ManageKeyShortcut(keyData))
                return true;
            // A Ctrl or Alt key that ManageKeyShortcut rejects, and every plain key, falls through
            // to normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            EnterFrequency();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // With 7,074,000 tuned and 14,074,000 stored, Back tunes 14,074,000 and shows Last:
            // 7,074,000, so pressing it twice returns to the start.
            Int64 before = GetFreqRoutine();
            SetTuneFreqRoutine(PreviousFreq);
            PreviousFreq = before;
            ShowPreviousFreq();
        }

        private void btnSize_Click(object sender, EventArgs e)
        {
            SetReducedSize(!sizeReduced);
        }

        private void radioTune_CheckedChanged(object sender, EventArgs e)
        {
            // Only radioTune has a handler; checking radioCenter unchecks radioTune, which raises
            // this and sets mode 1.
            TuneFreqMode = radioTune.Checked ? 0 : 1;
        }

        private void InputBoxForm_Load(object sender, EventArgs e)
        {
            Location = StartLocation;
            txtFreq.SelectAll();
        }

        private void InputBoxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Escape and the title bar button, so the owner is told
            // each time.
            CloseRoutine();
        }

        /// <summary>
        /// panelExt starts at y 56 and is 56 high, so its bottom equals the full client height of
        /// 112 that SetReducedSize restores.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtFreq = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnSize = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.panelExt = new System.Windows.Forms.Panel();
            this.radioTune = new System.Windows.Forms.RadioButton();
            this.radioCenter = new System.Windows.Forms.RadioButton();
            this.lblPrevious = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.panelExt.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFreq
            // 
            this.txtFreq.BackColor = System.Drawing.Color.Black;
            this.txtFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.txtFreq.Location = new System.Drawing.Point(6, 6);
            this.txtFreq.Name = "txtFreq";
            this.txtFreq.Size = new System.Drawing.Size(150, 29);
            this.txtFreq.TabIndex = 0;
            this.lblUnit.Location = new System.Drawing.Point(160, 12);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(30, 18);
            this.btnEnter.Location = new System.Drawing.Point(192, 8);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(50, 24);
            this.btnEnter.TabIndex = 1;
            this.btnEnter.Text = "Enter";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            this.btnSize.Location = new System.Drawing.Point(246, 8);
            this.btnSize.Name = "btnSize";
            this.btnSize.Size = new System.Drawing.Size(30, 24);
            this.btnSize.TabIndex = 2;
            this.btnSize.Click += new System.EventHandler(this.btnSize_Click);
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(6, 38);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(270, 16);
            // 
            // panelExt
            // 
            this.panelExt.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioTune, this.radioCenter, this.lblPrevious, this.btnBack });
            this.panelExt.Location = new System.Drawing.Point(0, 56);
            this.panelExt.Name = "panelExt";
            this.panelExt.Size = new System.Drawing.Size(282, 56);
            this.radioTune.Location = new System.Drawing.Point(6, 2);
            this.radioTune.Name = "radioTune";
            this.radioTune.Size = new System.Drawing.Size(80, 20);
            this.radioTune.Text = "Tune";
            this.radioTune.CheckedChanged += new System.EventHandler(this.radioTune_CheckedChanged);
            this.radioCenter.Location = new System.Drawing.Point(90, 2);
            this.radioCenter.Name = "radioCenter";
            this.radioCenter.Size = new System.Drawing.Size(110, 20);
            this.radioCenter.Text = "Centre only";
            this.lblPrevious.Location = new System.Drawing.Point(6, 30);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(180, 18);
            this.btnBack.Location = new System.Drawing.Point(192, 26);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(84, 24);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // InputBoxForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(282, 112);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtFreq, this.lblUnit, this.btnEnter, this.btnSize, this.lblError, this.panelExt });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InputBoxForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.InputBoxForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InputBoxForm_FormClosing);
            this.panelExt.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtFreq;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button btnSize;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Panel panelExt;
        private System.Windows.Forms.RadioButton radioTune;
        private System.Windows.Forms.RadioButton radioCenter;
        private System.Windows.Forms.Label lblPrevious;
        private System.Windows.Forms.Button btnBack;
    }
}
