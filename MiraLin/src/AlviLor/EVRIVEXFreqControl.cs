/*
 * Shows a long value as twelve decimal digit labels in four groups of three, with an up and a down
 * arrow button per digit, and lets the user step the value one decimal place at a time. Arrow
 * presses, held arrows (via a timer) and the mouse wheel all go through IncrLabel, which adds a
 * power of ten, clamps to MinFreq and MaxFreq and assigns FreqValue. The FreqValue setter raises
 * FreqValueChanged and invalidates the control; the Paint handler then splits the value into
 * digits and writes them into the labels. The shared field labelSelected tells the wheel and timer
 * code which digit to change. SelectLabel sets it on hover, click and button press, but only while
 * the public EnableLblSel field is true. ResizeRoutine lays out the buttons, digits and separators
 * from the current font and margins.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace AlviLor
{
    public class EVRIVEXFreqControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Container that owns incrTimer, so disposing it in Dispose(true) also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Drives hold-to-repeat: each tick calls IncrTimerRoutine. Its Interval is never set here,
        /// so it runs at the Windows Forms default of 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer incrTimer;
        /// <summary>
        /// lbl1 to lbl12 are the digit labels, with lbl1 the rightmost and lbl12 the leftmost.
        /// Digit n stands for 10^(n-1), which is the pos n-1 every handler passes to IncrLabel.
        /// ResizeRoutine puts lblSep1 between lbl4 and lbl3, lblSep2 between lbl7 and lbl6, and
        /// lblSep3 between lbl10 and lbl9.
        /// </summary>
        private Label lbl1;
        private Label lbl2;
        private Label lbl3;
        private Label lbl4;
        private Label lbl5;
        private Label lbl6;
        private Label lbl7;
        private Label lbl8;
        private Label lbl9;
        private Label lbl10;
        private Label lbl11;
        private Label lbl12;
        private Label lblSep1;
        private Label lblSep2;
        private Label lblSep3;
        /// <summary>
        /// btnUpN and btnDwN step digit N by +1 and -1. ResizeRoutine centres them above and below
        /// lblN.
        /// </summary>
        private Button btnUp1;
        private Button btnDw1;
        private Button btnUp2;
        private Button btnDw2;
        private Button btnUp3;
        private Button btnDw3;
        private Button btnUp4;
        private Button btnDw4;
        private Button btnUp5;
        private Button btnDw5;
        private Button btnUp6;
        private Button btnDw6;
        private Button btnUp7;
        private Button btnDw7;
        private Button btnUp8;
        private Button btnDw8;
        private Button btnUp9;
        private Button btnDw9;
        private Button btnUp10;
        private Button btnDw10;
        private Button btnUp11;
        private Button btnDw11;
        private Button btnUp12;
        private Button btnDw12;

        /// <summary>
        /// Foreground of digits that are not highlighted, and of the separators after
        /// UpdateLabelsColors. The next field is the foreground of a highlighted digit. Both change
        /// only through SetLabelsColors.
        /// </summary>
        private Color clrBackColor = Color.FromArgb(0xdf, 0xdf, 0xdf);
        private Color clrLblSelColor = Color.FromArgb(0xff, 0xff, 0xff);

        [System.ComponentModel.Category("Action")]
        [System.ComponentModel.Description("Fires when the Frequency is changed")]
        public event EventHandler FreqValueChanged;

        [System.ComponentModel.Description("Displayed Value")]
        [System.ComponentModel.Category("Frequency")]
        private long freqValue = 123456789;
        /// <summary>
        /// The setter stores the value as given, without checking MinFreq or MaxFreq; only
        /// IncrLabel clamps. Every assignment, even of an unchanged value, raises FreqValueChanged
        /// and schedules a repaint. The digit labels change only when that repaint runs.
        /// </summary>
        public long FreqValue
        {
            set
            {
                freqValue = value;
                // Subscribers run before the repaint, so during the event the labels still show
                // the previous digits.
                OnFreqValueChanged();
                this.Invalidate();
            }
            get { return freqValue; }
        }

        [System.ComponentModel.Category("Frequency")]
        [System.ComponentModel.Description("Max")]
        private long maxFreq = 999999999999;
        /// <summary>
        /// The default MaxFreq is the largest twelve-digit value, one digit per label. Changing
        /// MaxFreq or MinFreq does not re-clamp the current FreqValue; they only bound later
        /// IncrLabel steps.
        /// </summary>
        public long MaxFreq
        {
            set { maxFreq = value; }
            get { return maxFreq; }
        }

        [System.ComponentModel.Category("Frequency")]
        [System.ComponentModel.Description("Min")]
        private long minFreq = 0;
        public long MinFreq
        {
            set { minFreq = value; }
            get { return minFreq; }
        }

        [System.ComponentModel.Category("Margin")]
        [System.ComponentModel.Description("Top Margin")]
        private int topMargin = 5;
        /// <summary>
        /// Both margins are read only by ResizeRoutine, which runs in the constructor and in
        /// SetLblFontSize. Setting TopMargin or LeftMargin alone moves nothing until SetLblFontSize
        /// is called.
        /// </summary>
        public int TopMargin
        {
            set { topMargin = value; }
            get { return topMargin; }
        }

        [System.ComponentModel.Description("Left Margin")]
        [System.ComponentModel.Category("Margin")]
        private int leftMargin = 5;
        public int LeftMargin
        {
            set { leftMargin = value; }
            get { return leftMargin; }
        }

        //constructor
        public EVRIVEXFreqControl()
        {
            // InitializeComponent must run before ResizeRoutine. ResizeRoutine measures lbl1's
            // font and repositions the controls created here, replacing the fixed coordinates
            // given them in InitializeComponent.
            InitializeComponent();
            ResizeRoutine();

            //used to enable mouse wheel
            lbl12.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            // All twelve labels share one wheel handler. It ignores the sender and acts on
            // labelSelected, so the wheel changes a digit only after SelectLabel has stored a
            // nonzero index.
            lbl11.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            lbl10.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            lbl9.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            lbl8.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            lbl7.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            lbl6.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            lbl5.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            lbl4.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            lbl3.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            lbl2.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);
            lbl1.MouseWheel += new System.Windows.Forms.MouseEventHandler(labelMouseWheel);

            try
            {
                // The separator between digit groups is the first character of the current
                // culture's group separator, for example a comma under en-US or a full stop under
                // de-DE.
                string sep = System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
                lblSep3.Text = sep.Substring(0, 1);
                lblSep2.Text = sep.Substring(0, 1);
                lblSep1.Text = sep.Substring(0, 1);
            }
            catch
            {
                // Reached if taking the separator's first character throws, for instance when the
                // string is empty. All three separators are then blank.
                lblSep3.Text = "";
                lblSep2.Text = "";
                lblSep1.Text = "";
            }
        }

        /// <summary>
        /// Releasing components disposes incrTimer. The labels and buttons, as child controls, are
        /// disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //digit label common look
        private void SetupDigitLabel(Label lbl, string name, int x, int tabIndex)
        {
            // The y of 21 and the 37-pixel height set here are only starting values. ResizeRoutine
            // moves every digit and resets its height from the font, but it never sets the
            // 19-pixel width.
            lbl.BackColor = Color.Black;
            lbl.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbl.ForeColor = Color.FromArgb(0xdf, 0xdf, 0xdf);
            lbl.Location = new Point(x, 21);
            lbl.Margin = new Padding(0);
            lbl.Name = name;
            lbl.Size = new Size(19, 37);
            lbl.TabIndex = tabIndex;
            // Placeholder that the Paint handler overwrites with the real digit.
            lbl.Text = "0";
            lbl.TextAlign = ContentAlignment.MiddleCenter;
        }

        //separator label common look
        private void SetupSepLabel(Label lbl, string name, Point location, Size size, int tabIndex)
        {
            lbl.BackColor = Color.Black;
            lbl.FlatStyle = FlatStyle.System;
            lbl.Font = new Font("Arial", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbl.ForeColor = Color.FromArgb(0xdf, 0xdf, 0xdf);
            lbl.Location = location;
            lbl.Margin = new Padding(0);
            lbl.Name = name;
            lbl.Size = size;
            lbl.TabIndex = tabIndex;
            // Placeholder that the constructor replaces with the culture's group separator.
            lbl.Text = ".";
            lbl.TextAlign = ContentAlignment.MiddleCenter;
        }

        //up/down button common look
        private void SetupArrowButton(Button btn, System.ComponentModel.ComponentResourceManager resources,
            string name, int x, int y, int tabIndex)
        {
            btn.BackColor = Color.Transparent;
            // Each arrow image is read from the control's resources under the button's own name
            // plus ".BackgroundImage". Renaming a button therefore needs a resource under the new
            // key.
            btn.BackgroundImage = ((Image)(resources.GetObject(name + ".BackgroundImage")));
            btn.BackgroundImageLayout = ImageLayout.Center;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.CheckedBackColor = Color.Transparent;
            btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Location = new Point(x, y);
            btn.Name = name;
            // The 14-pixel height decides how far the digit row sits below TopMargin, because
            // ResizeRoutine places lbl12 at btnUp12's Bottom. The width matches the wb that
            // ResizeRoutine uses for centring.
            btn.Size = new Size(14, 14);
            btn.TabIndex = tabIndex;
            btn.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Creates every child and applies the shared look through the three Setup helpers. It
        /// wires each label's Click, MouseEnter and MouseLeave, and each button's MouseDown,
        /// MouseUp, MouseEnter and MouseLeave, to its own handler, and sizes the control to 367x84.
        /// Layout stays suspended while the children are added, and ResumeLayout(false) skips an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVRIVEXFreqControl));
            this.incrTimer = new System.Windows.Forms.Timer(this.components);
            this.lbl8 = new Label();
            this.lbl7 = new Label();
            this.lbl6 = new Label();
            this.lbl5 = new Label();
            this.lbl4 = new Label();
            this.lbl3 = new Label();
            this.lbl2 = new Label();
            this.lbl1 = new Label();
            this.lblSep1 = new Label();
            this.lblSep2 = new Label();
            this.btnDw1 = new Button();
            this.btnUp1 = new Button();
            this.btnDw2 = new Button();
            this.btnUp2 = new Button();
            this.btnDw3 = new Button();
            this.btnUp3 = new Button();
            this.btnDw4 = new Button();
            this.btnUp4 = new Button();
            this.btnDw5 = new Button();
            this.btnUp5 = new Button();
            this.btnDw6 = new Button();
            this.btnUp6 = new Button();
            this.btnDw7 = new Button();
            this.btnUp7 = new Button();
            this.btnDw8 = new Button();
            this.btnUp8 = new Button();
            this.btnDw9 = new Button();
            this.btnUp9 = new Button();
            this.btnDw10 = new Button();
            this.btnUp10 = new Button();
            this.lbl10 = new Label();
            this.btnDw11 = new Button();
            this.btnUp11 = new Button();
            this.lbl11 = new Label();
            this.btnDw12 = new Button();
            this.btnUp12 = new Button();
            this.lbl12 = new Label();
            this.lblSep3 = new Label();
            this.lbl9 = new Label();
            this.SuspendLayout();

            // incrTimer
            this.incrTimer.Tick += new System.EventHandler(this.incrTimer_Tick);

            // lbl8
            SetupDigitLabel(this.lbl8, "lbl8", 98, 3);
            this.lbl8.Click += new System.EventHandler(this.lbl8_Click);
            this.lbl8.MouseEnter += new System.EventHandler(this.lbl8_MouseEnter);
            this.lbl8.MouseLeave += new System.EventHandler(this.lbl8_MouseLeave);

            // lbl7
            SetupDigitLabel(this.lbl7, "lbl7", 117, 6);
            this.lbl7.Click += new System.EventHandler(this.lbl7_Click);
            this.lbl7.MouseEnter += new System.EventHandler(this.lbl7_MouseEnter);
            this.lbl7.MouseLeave += new System.EventHandler(this.lbl7_MouseLeave);

            // lbl6
            SetupDigitLabel(this.lbl6, "lbl6", 145, 9);
            this.lbl6.Click += new System.EventHandler(this.lbl6_Click);
            this.lbl6.MouseEnter += new System.EventHandler(this.lbl6_MouseEnter);
            this.lbl6.MouseLeave += new System.EventHandler(this.lbl6_MouseLeave);

            // lbl5
            SetupDigitLabel(this.lbl5, "lbl5", 165, 12);
            this.lbl5.Click += new System.EventHandler(this.lbl5_Click);
            this.lbl5.MouseEnter += new System.EventHandler(this.lbl5_MouseEnter);
            this.lbl5.MouseLeave += new System.EventHandler(this.lbl5_MouseLeave);

            // lbl4
            SetupDigitLabel(this.lbl4, "lbl4", 185, 15);
            this.lbl4.Click += new System.EventHandler(this.lbl4_Click);
            this.lbl4.MouseEnter += new System.EventHandler(this.lbl4_MouseEnter);
            this.lbl4.MouseLeave += new System.EventHandler(this.lbl4_MouseLeave);

            // lbl3
            SetupDigitLabel(this.lbl3, "lbl3", 212, 18);
            this.lbl3.Click += new System.EventHandler(this.lbl3_Click);
            this.lbl3.MouseEnter += new System.EventHandler(this.lbl3_MouseEnter);
            this.lbl3.MouseLeave += new System.EventHandler(this.lbl3_MouseLeave);

            // lbl2
            SetupDigitLabel(this.lbl2, "lbl2", 230, 21);
            this.lbl2.Click += new System.EventHandler(this.lbl2_Click);
            this.lbl2.MouseEnter += new System.EventHandler(this.lbl2_MouseEnter);
            this.lbl2.MouseLeave += new System.EventHandler(this.lbl2_MouseLeave);

            // lbl1
            SetupDigitLabel(this.lbl1, "lbl1", 248, 24);
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            this.lbl1.MouseEnter += new System.EventHandler(this.lbl1_MouseEnter);
            this.lbl1.MouseLeave += new System.EventHandler(this.lbl1_MouseLeave);

            // lblSep1
            SetupSepLabel(this.lblSep1, "lblSep1", new Point(200, 27), new Size(15, 37), 28);

            // lblSep2
            SetupSepLabel(this.lblSep2, "lblSep2", new Point(131, 27), new Size(18, 35), 27);

            // btnDw1
            SetupArrowButton(this.btnDw1, resources, "btnDw1", 344, 63, 26);
            this.btnDw1.MouseDown += new MouseEventHandler(this.btnDw1_MouseDown);
            this.btnDw1.MouseEnter += new System.EventHandler(this.btnDw1_MouseEnter);
            this.btnDw1.MouseLeave += new System.EventHandler(this.btnDw1_MouseLeave);
            this.btnDw1.MouseUp += new MouseEventHandler(this.btnDw1_MouseUp);

            // btnUp1
            SetupArrowButton(this.btnUp1, resources, "btnUp1", 344, 5, 25);
            this.btnUp1.MouseDown += new MouseEventHandler(this.btnUp1_MouseDown);
            this.btnUp1.MouseEnter += new System.EventHandler(this.btnUp1_MouseEnter);
            this.btnUp1.MouseLeave += new System.EventHandler(this.btnUp1_MouseLeave);
            this.btnUp1.MouseUp += new MouseEventHandler(this.btnUp1_MouseUp);

            // btnDw2
            SetupArrowButton(this.btnDw2, resources, "btnDw2", 319, 63, 23);
            this.btnDw2.MouseDown += new MouseEventHandler(this.btnDw2_MouseDown);
            this.btnDw2.MouseEnter += new System.EventHandler(this.btnDw2_MouseEnter);
            this.btnDw2.MouseLeave += new System.EventHandler(this.btnDw2_MouseLeave);
            this.btnDw2.MouseUp += new MouseEventHandler(this.btnDw2_MouseUp);

            // btnUp2
            SetupArrowButton(this.btnUp2, resources, "btnUp2", 319, 5, 22);
            this.btnUp2.MouseDown += new MouseEventHandler(this.btnUp2_MouseDown);
            this.btnUp2.MouseEnter += new System.EventHandler(this.btnUp2_MouseEnter);
            this.btnUp2.MouseLeave += new System.EventHandler(this.btnUp2_MouseLeave);
            this.btnUp2.MouseUp += new MouseEventHandler(this.btnUp2_MouseUp);

            // btnDw3
            SetupArrowButton(this.btnDw3, resources, "btnDw3", 295, 63, 20);
            this.btnDw3.MouseDown += new MouseEventHandler(this.btnDw3_MouseDown);
            this.btnDw3.MouseEnter += new System.EventHandler(this.btnDw3_MouseEnter);
            this.btnDw3.MouseLeave += new System.EventHandler(this.btnDw3_MouseLeave);
            this.btnDw3.MouseUp += new MouseEventHandler(this.btnDw3_MouseUp);

            // btnUp3
            SetupArrowButton(this.btnUp3, resources, "btnUp3", 295, 5, 19);
            this.btnUp3.MouseDown += new MouseEventHandler(this.btnUp3_MouseDown);
            this.btnUp3.MouseEnter += new System.EventHandler(this.btnUp3_MouseEnter);
            this.btnUp3.MouseLeave += new System.EventHandler(this.btnUp3_MouseLeave);
            this.btnUp3.MouseUp += new MouseEventHandler(this.btnUp3_MouseUp);

            // btnDw4
            SetupArrowButton(this.btnDw4, resources, "btnDw4", 251, 63, 17);
            this.btnDw4.MouseDown += new MouseEventHandler(this.btnDw4_MouseDown);
            this.btnDw4.MouseEnter += new System.EventHandler(this.btnDw4_MouseEnter);
            this.btnDw4.MouseLeave += new System.EventHandler(this.btnDw4_MouseLeave);
            this.btnDw4.MouseUp += new MouseEventHandler(this.btnDw4_MouseUp);

            // btnUp4
            SetupArrowButton(this.btnUp4, resources, "btnUp4", 251, 5, 16);
            this.btnUp4.MouseDown += new MouseEventHandler(this.btnUp4_MouseDown);
            this.btnUp4.MouseEnter += new System.EventHandler(this.btnUp4_MouseEnter);
            this.btnUp4.MouseLeave += new System.EventHandler(this.btnUp4_MouseLeave);
            this.btnUp4.MouseUp += new MouseEventHandler(this.btnUp4_MouseUp);

            // btnDw5
            SetupArrowButton(this.btnDw5, resources, "btnDw5", 227, 63, 14);
            this.btnDw5.MouseDown += new MouseEventHandler(this.btnDw5_MouseDown);
            this.btnDw5.MouseEnter += new System.EventHandler(this.btnDw5_MouseEnter);
            this.btnDw5.MouseLeave += new System.EventHandler(this.btnDw5_MouseLeave);
            this.btnDw5.MouseUp += new MouseEventHandler(this.btnDw5_MouseUp);

            // btnUp5
            SetupArrowButton(this.btnUp5, resources, "btnUp5", 227, 5, 13);
            this.btnUp5.MouseDown += new MouseEventHandler(this.btnUp5_MouseDown);
            this.btnUp5.MouseEnter += new System.EventHandler(this.btnUp5_MouseEnter);
            this.btnUp5.MouseLeave += new System.EventHandler(this.btnUp5_MouseLeave);
            this.btnUp5.MouseUp += new MouseEventHandler(this.btnUp5_MouseUp);

            // btnDw6
            SetupArrowButton(this.btnDw6, resources, "btnDw6", 202, 63, 11);
            this.btnDw6.MouseDown += new MouseEventHandler(this.btnDw6_MouseDown);
            this.btnDw6.MouseEnter += new System.EventHandler(this.btnDw6_MouseEnter);
            this.btnDw6.MouseLeave += new System.EventHandler(this.btnDw6_MouseLeave);
            this.btnDw6.MouseUp += new MouseEventHandler(this.btnDw6_MouseUp);

            // btnUp6
            SetupArrowButton(this.btnUp6, resources, "btnUp6", 202, 5, 10);
            this.btnUp6.MouseDown += new MouseEventHandler(this.btnUp6_MouseDown);
            this.btnUp6.MouseEnter += new System.EventHandler(this.btnUp6_MouseEnter);
            this.btnUp6.MouseLeave += new System.EventHandler(this.btnUp6_MouseLeave);
            this.btnUp6.MouseUp += new MouseEventHandler(this.btnUp6_MouseUp);

            // btnDw7
            SetupArrowButton(this.btnDw7, resources, "btnDw7", 158, 63, 8);
            this.btnDw7.MouseDown += new MouseEventHandler(this.btnDw7_MouseDown);
            this.btnDw7.MouseEnter += new System.EventHandler(this.btnDw7_MouseEnter);
            this.btnDw7.MouseLeave += new System.EventHandler(this.btnDw7_MouseLeave);
            this.btnDw7.MouseUp += new MouseEventHandler(this.btnDw7_MouseUp);

            // btnUp7
            SetupArrowButton(this.btnUp7, resources, "btnUp7", 158, 5, 7);
            this.btnUp7.MouseDown += new MouseEventHandler(this.btnUp7_MouseDown);
            this.btnUp7.MouseEnter += new System.EventHandler(this.btnUp7_MouseEnter);
            this.btnUp7.MouseLeave += new System.EventHandler(this.btnUp7_MouseLeave);
            this.btnUp7.MouseUp += new MouseEventHandler(this.btnUp7_MouseUp);

            // btnDw8
            SetupArrowButton(this.btnDw8, resources, "btnDw8", 132, 63, 5);
            this.btnDw8.MouseDown += new MouseEventHandler(this.btnDw8_MouseDown);
            this.btnDw8.MouseEnter += new System.EventHandler(this.btnDw8_MouseEnter);
            this.btnDw8.MouseLeave += new System.EventHandler(this.btnDw8_MouseLeave);
            this.btnDw8.MouseUp += new MouseEventHandler(this.btnDw8_MouseUp);

            // btnUp8
            SetupArrowButton(this.btnUp8, resources, "btnUp8", 132, 5, 4);
            this.btnUp8.MouseDown += new MouseEventHandler(this.btnUp8_MouseDown);
            this.btnUp8.MouseEnter += new System.EventHandler(this.btnUp8_MouseEnter);
            this.btnUp8.MouseLeave += new System.EventHandler(this.btnUp8_MouseLeave);
            this.btnUp8.MouseUp += new MouseEventHandler(this.btnUp8_MouseUp);

            // btnDw9
            SetupArrowButton(this.btnDw9, resources, "btnDw9", 106, 63, 2);
            this.btnDw9.MouseDown += new MouseEventHandler(this.btnDw9_MouseDown);
            this.btnDw9.MouseEnter += new System.EventHandler(this.btnDw9_MouseEnter);
            this.btnDw9.MouseLeave += new System.EventHandler(this.btnDw9_MouseLeave);
            this.btnDw9.MouseUp += new MouseEventHandler(this.btnDw9_MouseUp);

            // btnUp9
            SetupArrowButton(this.btnUp9, resources, "btnUp9", 106, 5, 1);
            this.btnUp9.MouseDown += new MouseEventHandler(this.btnUp9_MouseDown);
            this.btnUp9.MouseEnter += new System.EventHandler(this.btnUp9_MouseEnter);
            this.btnUp9.MouseLeave += new System.EventHandler(this.btnUp9_MouseLeave);
            this.btnUp9.MouseUp += new MouseEventHandler(this.btnUp9_MouseUp);

            // btnDw10
            SetupArrowButton(this.btnDw10, resources, "btnDw10", 62, 63, 37);
            this.btnDw10.MouseDown += new MouseEventHandler(this.btnDw10_MouseDown);
            this.btnDw10.MouseEnter += new System.EventHandler(this.btnDw10_MouseEnter);
            this.btnDw10.MouseLeave += new System.EventHandler(this.btnDw10_MouseLeave);
            this.btnDw10.MouseUp += new MouseEventHandler(this.btnDw10_MouseUp);

            // btnUp10
            SetupArrowButton(this.btnUp10, resources, "btnUp10", 62, 5, 36);
            this.btnUp10.MouseDown += new MouseEventHandler(this.btnUp10_MouseDown);
            this.btnUp10.MouseEnter += new System.EventHandler(this.btnUp10_MouseEnter);
            this.btnUp10.MouseLeave += new System.EventHandler(this.btnUp10_MouseLeave);
            this.btnUp10.MouseUp += new MouseEventHandler(this.btnUp10_MouseUp);

            // lbl10
            SetupDigitLabel(this.lbl10, "lbl10", 48, 35);
            this.lbl10.Click += new System.EventHandler(this.lbl10_Click);
            this.lbl10.MouseEnter += new System.EventHandler(this.lbl10_MouseEnter);
            this.lbl10.MouseLeave += new System.EventHandler(this.lbl10_MouseLeave);

            // btnDw11
            SetupArrowButton(this.btnDw11, resources, "btnDw11", 36, 63, 34);
            this.btnDw11.MouseDown += new MouseEventHandler(this.btnDw11_MouseDown);
            this.btnDw11.MouseEnter += new System.EventHandler(this.btnDw11_MouseEnter);
            this.btnDw11.MouseLeave += new System.EventHandler(this.btnDw11_MouseLeave);
            this.btnDw11.MouseUp += new MouseEventHandler(this.btnDw11_MouseUp);

            // btnUp11
            SetupArrowButton(this.btnUp11, resources, "btnUp11", 36, 5, 33);
            this.btnUp11.MouseDown += new MouseEventHandler(this.btnUp11_MouseDown);
            this.btnUp11.MouseEnter += new System.EventHandler(this.btnUp11_MouseEnter);
            this.btnUp11.MouseLeave += new System.EventHandler(this.btnUp11_MouseLeave);
            this.btnUp11.MouseUp += new MouseEventHandler(this.btnUp11_MouseUp);

            // lbl11
            SetupDigitLabel(this.lbl11, "lbl11", 29, 32);
            this.lbl11.Click += new System.EventHandler(this.lbl11_Click);
            this.lbl11.MouseEnter += new System.EventHandler(this.lbl11_MouseEnter);
            this.lbl11.MouseLeave += new System.EventHandler(this.lbl11_MouseLeave);

            // btnDw12
            SetupArrowButton(this.btnDw12, resources, "btnDw12", 10, 63, 31);
            this.btnDw12.MouseDown += new MouseEventHandler(this.btnDw12_MouseDown);
            this.btnDw12.MouseEnter += new System.EventHandler(this.btnDw12_MouseEnter);
            this.btnDw12.MouseLeave += new System.EventHandler(this.btnDw12_MouseLeave);
            this.btnDw12.MouseUp += new MouseEventHandler(this.btnDw12_MouseUp);

            // btnUp12
            SetupArrowButton(this.btnUp12, resources, "btnUp12", 10, 5, 30);
            this.btnUp12.MouseDown += new MouseEventHandler(this.btnUp12_MouseDown);
            this.btnUp12.MouseEnter += new System.EventHandler(this.btnUp12_MouseEnter);
            this.btnUp12.MouseLeave += new System.EventHandler(this.btnUp12_MouseLeave);
            this.btnUp12.MouseUp += new MouseEventHandler(this.btnUp12_MouseUp);

            // lbl12
            SetupDigitLabel(this.lbl12, "lbl12", 10, 29);
            this.lbl12.Click += new System.EventHandler(this.lbl12_Click);
            this.lbl12.MouseEnter += new System.EventHandler(this.lbl12_MouseEnter);
            this.lbl12.MouseLeave += new System.EventHandler(this.lbl12_MouseLeave);

            // lblSep3
            SetupSepLabel(this.lblSep3, "lblSep3", new Point(62, 27), new Size(18, 35), 38);

            // lbl9
            SetupDigitLabel(this.lbl9, "lbl9", 79, 39);
            this.lbl9.Click += new System.EventHandler(this.lbl9_Click);
            this.lbl9.MouseEnter += new System.EventHandler(this.lbl9_MouseEnter);
            this.lbl9.MouseLeave += new System.EventHandler(this.lbl9_MouseLeave);

            // control
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.CausesValidation = false;
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.btnDw10);
            this.Controls.Add(this.btnUp10);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.btnDw11);
            this.Controls.Add(this.btnUp11);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.btnDw12);
            this.Controls.Add(this.btnUp12);
            this.Controls.Add(this.lbl12);
            this.Controls.Add(this.lblSep3);
            this.Controls.Add(this.btnDw1);
            this.Controls.Add(this.btnUp1);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.btnDw2);
            this.Controls.Add(this.btnUp2);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.btnDw3);
            this.Controls.Add(this.btnUp3);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.btnDw4);
            this.Controls.Add(this.btnUp4);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.btnDw5);
            this.Controls.Add(this.btnUp5);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.btnDw6);
            this.Controls.Add(this.btnUp6);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.btnDw7);
            this.Controls.Add(this.btnUp7);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.btnDw8);
            this.Controls.Add(this.btnUp8);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.btnDw9);
            this.Controls.Add(this.btnUp9);
            this.Controls.Add(this.lblSep2);
            this.Controls.Add(this.lblSep1);
            this.Name = "EVRIVEXFreqControl";
            this.Size = new Size(367, 84);
            this.Paint += new PaintEventHandler(this.IncrControl_Paint);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Reports lbl1's size, on the assumption that all digits share it. SetLblFontSize gives
        /// all twelve the same font.
        /// </summary>
        public float GetLblFontSize()
        {
            return lbl1.Font.Size;
        }

        public void SetLblFontSize(float NewSize)
        {
            // lbl1 is replaced first, and the other eleven then copy family and style from the new
            // lbl1 font, so all twelve end up alike. Only the digit labels change; the separators
            // keep their own font.
            lbl1.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl2.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl3.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl4.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl5.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl6.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl7.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl8.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl9.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl10.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl11.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            lbl12.Font = new Font(lbl1.Font.FontFamily, NewSize,
                lbl1.Font.Style);
            // Re-measures and re-lays out for the new size; without this call the labels keep
            // their old heights and positions.
            ResizeRoutine();
        }

        /// <summary>
        /// Called only from the FreqValue setter. The null check skips the call when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnFreqValueChanged()
        {
            if (FreqValueChanged != null)
            {
                FreqValueChanged(this, EventArgs.Empty);
            }

        }

        //Increments a label by the specified amount and position
        public void IncrLabel(Label lbl, int pos, int incr)
        {

            // The step is computed as a double: diff = incr * 10^pos. Example: freqValue 123456789
            // with pos 3 and incr 1 gives diff 1000 and a result of 123457789. Because the whole
            // value moves, carries and borrows cross digits: 129 with pos 0 and incr 1 becomes
            // 130.
            double lbl_val = freqValue;

            double diff = incr * Math.Pow(10, pos);

            lbl_val += diff;

            // Out-of-range results are pinned to the limit rather than wrapped. With MinFreq 0,
            // stepping 50000000 down at pos 8 gives -50000000, which becomes 0.
            if (lbl_val > maxFreq)
                lbl_val = maxFreq;

            if (lbl_val < minFreq)
                lbl_val = minFreq;


            // Convert.ToInt64 rounds the double to the nearest integer. The assignment goes
            // through the property, so the event fires and the control repaints even when clamping
            // left the value unchanged.
            FreqValue = Convert.ToInt64(lbl_val);           
        }


        /// <summary>
        /// Index of the digit the wheel and the hold timer act on: 1 to 12 for lbl1 to lbl12, or 0
        /// for none. Only SelectLabel writes it.
        /// </summary>
        int labelSelected = 0;
        /// <summary>
        /// While this is false, SelectLabel returns at once. labelSelected then stays 0, the wheel
        /// and auto-repeat do nothing, and no digit is highlighted. The single step on each arrow
        /// press still happens, because it does not read labelSelected.
        /// </summary>
        public bool EnableLblSel = false;
        private void SelectLabel(Label lbl, int val, bool ChangeColor)
        {
            //enable selection
            if (EnableLblSel == true)
            {
                // Makes the label the control's ActiveControl before the index is stored.
                this.ActiveControl = lbl;  //force focus
                labelSelected = val;       //select label
                //Change the color, indicating it is selected
                if (ChangeColor == true)
                {
                    // A nonzero val paints the label in clrLblSelColor, and zero restores
                    // clrBackColor. The MouseDown and MouseUp handlers pass false, so pressing a
                    // button changes only the index and leaves the colour set by hovering.
                    lbl.ForeColor = val != 0 ? clrLblSelColor : clrBackColor;
                }
            }

        }


        /// <summary>
        /// Only stores the two colours. Nothing changes on screen until UpdateLabelsColors applies
        /// them, or a hover change recolours a single digit.
        /// </summary>
        public void SetLabelsColors(Color backColor, Color lblSelColor)
        {
            clrBackColor = backColor;
            clrLblSelColor = lblSelColor;
        }


        /// <summary>
        /// Sets every digit and separator to clrBackColor, which also clears any highlight. The
        /// separators are recoloured only here.
        /// </summary>
        public void UpdateLabelsColors()
        {
            lbl12.ForeColor = clrBackColor;
            lbl11.ForeColor = clrBackColor;
            lbl10.ForeColor = clrBackColor;
            lblSep3.ForeColor = clrBackColor;
            lbl9.ForeColor = clrBackColor;
            lbl8.ForeColor = clrBackColor;
            lbl7.ForeColor = clrBackColor;
            lblSep2.ForeColor = clrBackColor;
            lbl6.ForeColor = clrBackColor;
            lbl5.ForeColor = clrBackColor;
            lbl4.ForeColor = clrBackColor;
            lblSep1.ForeColor = clrBackColor;
            lbl3.ForeColor = clrBackColor;
            lbl2.ForeColor = clrBackColor;
            lbl1.ForeColor = clrBackColor;
        }


        //****Up/Dw Button Routine
        //timer incrementation absolute variables
        int IncrTimerDirection = 1;
        /// <summary>
        /// Hold-to-repeat state shared by EnableTimer and IncrTimerRoutine. IncrTimerDirection is
        /// +1 or -1 from the pressed button, IncrPressTime is the press moment, and
        /// EnableTimerAutoIncr becomes true once the initial delay has passed.
        /// </summary>
        DateTime IncrPressTime = DateTime.Now;
        bool EnableTimerAutoIncr = false;


        //Routine for timer incrementation
        private void IncrTimerRoutine()
        {
            //wait until the timer enables
            if (EnableTimerAutoIncr == false)
            {
                // Ticks in the first 300 ms after a press do nothing, so a short click yields only
                // the single step MouseDown applied. The first tick past 300 ms only sets the flag
                // and returns. At the 100 ms default interval, repetition starts around the fifth
                // tick, about half a second after the press, then adds one step per tick.
                TimeSpan ts = DateTime.Now.Subtract(IncrPressTime);
                if (ts.TotalMilliseconds > 300)
                    EnableTimerAutoIncr = true;
                return;
            }

            // Maps the stored index to its power of ten, with digit n using pos n-1. Index 0
            // matches no case and changes nothing.
            switch (labelSelected)
            {
                case 1:
                    IncrLabel(lbl1, 0, IncrTimerDirection);
                    break;
                case 2:
                    IncrLabel(lbl2, 1, IncrTimerDirection);
                    break;
                case 3:
                    IncrLabel(lbl3, 2, IncrTimerDirection);
                    break;
                case 4:
                    IncrLabel(lbl4, 3, IncrTimerDirection);
                    break;
                case 5:
                    IncrLabel(lbl5, 4, IncrTimerDirection);
                    break;
                case 6:
                    IncrLabel(lbl6, 5, IncrTimerDirection);
                    break;
                case 7:
                    IncrLabel(lbl7, 6, IncrTimerDirection);
                    break;
                case 8:
                    IncrLabel(lbl8, 7, IncrTimerDirection);
                    break;
                case 9:
                    IncrLabel(lbl9, 8, IncrTimerDirection);
                    break;
                case 10:
                    IncrLabel(lbl10, 9, IncrTimerDirection);
                    break;
                case 11:
                    IncrLabel(lbl11, 10, IncrTimerDirection);
                    break;
                case 12:
                    IncrLabel(lbl12, 11, IncrTimerDirection);
                    break;
            }

        }



        //routine to labels mouse wheel scroll
        private void labelMouseWheel(object sender, MouseEventArgs e)
        {
            // A standard wheel notch reports a Delta of 120, so e.Delta / 120 is the signed number
            // of notches: +240 steps the digit up twice and -120 steps it down once. Integer
            // division turns a Delta smaller than 120 into a step of 0. That still reassigns
            // FreqValue and raises the event.
            switch (labelSelected)
            {
                case 1:
                    IncrLabel(lbl1, 0, e.Delta / 120);
                    break;
                case 2:
                    IncrLabel(lbl2, 1, e.Delta / 120);
                    break;
                case 3:
                    IncrLabel(lbl3, 2, e.Delta / 120);
                    break;
                case 4:
                    IncrLabel(lbl4, 3, e.Delta / 120);
                    break;
                case 5:
                    IncrLabel(lbl5, 4, e.Delta / 120);
                    break;
                case 6:
                    IncrLabel(lbl6, 5, e.Delta / 120);
                    break;
                case 7:
                    IncrLabel(lbl7, 6, e.Delta / 120);
                    break;
                case 8:
                    IncrLabel(lbl8, 7, e.Delta / 120);
                    break;
                case 9:
                    IncrLabel(lbl9, 8, e.Delta / 120);
                    break;
                case 10:
                    IncrLabel(lbl10, 9, e.Delta / 120);
                    break;
                case 11:
                    IncrLabel(lbl11, 10, e.Delta / 120);
                    break;
                case 12:
                    IncrLabel(lbl12, 11, e.Delta / 120);
                    break;
            }
        }



        //*****Timer Handler (Incrementor Click and Hold)
        private void EnableTimer(bool val, int incr)
        {
            // A press stores the direction and the start time, then starts the timer; the initial
            // delay is measured from this moment.
            if (val == true)
            {
                IncrTimerDirection = incr;
                IncrPressTime = DateTime.Now;
                incrTimer.Enabled = true;
            }
            else
            {
                // Release stops the timer and clears the flag, so the next press waits the full
                // delay again. IncrTimerDirection keeps its last value; the incr argument matters
                // only when val is true.
                incrTimer.Enabled = false;
                EnableTimerAutoIncr = false;
            }
        }
        /// <summary>
        /// Windows Forms timers tick on the UI thread, so IncrTimerRoutine can update FreqValue and
        /// the labels directly.
        /// </summary>
        private void incrTimer_Tick(object sender, EventArgs e)
        {
            IncrTimerRoutine();
        }




        //ResizeRoutine
        private void ResizeRoutine()
        {
            // Measures with the control's own Graphics. The digit height comes from the string
            // "000" in lbl1's font, and the separator width from a single comma.
            Graphics g = this.CreateGraphics();
            SizeF szWH = g.MeasureString("000", lbl1.Font);

            // wb is the arrow button width and also the centring offset: button x = label left +
            // lbl12.Width / 2 - wb / 2. With 19-pixel labels that is left + 9 - 7 = left + 2.
            int wb = 14;

            //new buttons sizes
            btnUp1.Width = wb;
            btnUp2.Width = wb;
            btnUp3.Width = wb;
            btnUp4.Width = wb;
            btnUp5.Width = wb;
            btnUp6.Width = wb;
            btnUp7.Width = wb;
            btnUp8.Width = wb;
            btnUp9.Width = wb;
            btnUp10.Width = wb;
            btnUp11.Width = wb;
            btnUp12.Width = wb;

            btnDw1.Width = wb;
            btnDw2.Width = wb;
            btnDw3.Width = wb;
            btnDw4.Width = wb;
            btnDw5.Width = wb;
            btnDw6.Width = wb;
            btnDw7.Width = wb;
            btnDw8.Width = wb;
            btnDw9.Width = wb;
            btnDw10.Width = wb;
            btnDw11.Width = wb;
            btnDw12.Width = wb;

            //new labels size  
            int h = (int)szWH.Height;

            // Only the heights follow the font; the digit widths stay as SetupDigitLabel left
            // them.
            lbl1.Height = h;
            lbl2.Height = h;
            lbl3.Height = h;
            lbl4.Height = h;
            lbl5.Height = h;
            lbl6.Height = h;
            lbl7.Height = h;
            lbl8.Height = h;
            lbl9.Height = h;
            lbl10.Height = h;
            lbl11.Height = h;
            lbl12.Height = h;

            // Separators are sized to a comma in the digit font, even though their own font is
            // smaller and their text may be another character.
            szWH = g.MeasureString(",", lbl1.Font);
            int w = (int)szWH.Width;
            lblSep1.Width = w;
            lblSep2.Width = w;
            lblSep3.Width = w;


            //re-adjust top side button 12 (left-most)
            btnUp12.Location = new Point(leftMargin,
                                                topMargin);

            // btnUp12 was first placed at the margins only so its Bottom gives the row's y. With
            // TopMargin 5 and a 14-pixel button, the digits sit at y = 19. The button is
            // re-centred over lbl12 only afterwards, so this order must be kept.
            lbl12.Location = new Point(leftMargin,
                btnUp12.Bottom);

            // Worked example with the defaults: lbl12 at (5, 19) and 19 wide puts btnUp12 at x = 5
            // + 9 - 7 = 7. lbl11 then starts at 24 and lbl10 at 43.
            btnUp12.Location = new Point(lbl12.Left + lbl12.Width / 2 - wb / 2,
                    topMargin);

            btnDw12.Location = new Point(btnUp12.Left,
                                            lbl12.Bottom);

            // Digits within a group are chained edge to edge from the previous label's Right, and
            // every digit shares lbl12's Top.
            lbl11.Location = new Point(lbl12.Right,
                                        lbl12.Top);

            // Every button is centred using lbl12.Width rather than its own label's width; the
            // result is the same while all digits share one width.
            btnUp11.Location = new Point(lbl11.Left + lbl12.Width / 2 - wb / 2,
                                            topMargin);

            btnDw11.Location = new Point(btnUp11.Left,
                                            lbl11.Bottom);

            lbl10.Location = new Point(lbl11.Right,
                                        lbl12.Top);

            btnUp10.Location = new Point(lbl10.Left + lbl12.Width / 2 - wb / 2,
                                            topMargin);

            btnDw10.Location = new Point(btnUp10.Left,
                                        lbl10.Bottom);

            // Each separator overlaps the digit before it by 6 pixels and sits 6 pixels lower. The
            // next digit starts 5 pixels before the separator's right edge, so a group gap is the
            // separator width minus 11. With lbl10 ending at 62, lblSep3 starts at x = 56.
            lblSep3.Location = new Point(lbl10.Right - 6,
                    lbl12.Top + 6);

            lbl9.Location = new Point(lblSep3.Right - 5,
                                        lbl12.Top);

            btnUp9.Location = new Point(lbl9.Left + lbl12.Width / 2 - wb / 2,
                                        topMargin);
            btnDw9.Location = new Point(btnUp9.Left,
                                        lbl9.Bottom);

            lbl8.Location = new Point(lbl9.Right,
                                        lbl12.Top);

            btnUp8.Location = new Point(lbl8.Left + lbl12.Width / 2 - wb / 2,
                                        topMargin);
            btnDw8.Location = new Point(btnUp8.Left,
                                        lbl8.Bottom);

            lbl7.Location = new Point(lbl8.Right,
                                        lbl12.Top);

            btnUp7.Location = new Point(lbl7.Left + lbl12.Width / 2 - wb / 2,
                                        topMargin);
            btnDw7.Location = new Point(btnUp7.Left,
                                        lbl7.Bottom);

            lblSep2.Location = new Point(lbl7.Right - 6,
                                            lbl12.Top + 6);

            lbl6.Location = new Point(lblSep2.Right - 5,
                                        lbl12.Top);

            btnUp6.Location = new Point(lbl6.Left + lbl12.Width / 2 - wb / 2,
                                        topMargin);
            btnDw6.Location = new Point(btnUp6.Left,
                                        lbl6.Bottom);

            lbl5.Location = new Point(lbl6.Right,
                                        lbl12.Top);

            btnUp5.Location = new Point(lbl5.Left + lbl12.Width / 2 - wb / 2,
                                        topMargin);
            btnDw5.Location = new Point(btnUp5.Left,
                                        lbl5.Bottom);

            lbl4.Location = new Point(lbl5.Right,
                                        lbl12.Top);

            btnUp4.Location = new Point(lbl4.Left + lbl12.Width / 2 - wb / 2,
                                        topMargin);
            btnDw4.Location = new Point(btnUp4.Left,
                                        lbl4.Bottom);

            lblSep1.Location = new Point(lbl4.Right - 6,
                                         lbl12.Top + 6);

            lbl3.Location = new Point(lblSep1.Right - 5,
                                        lbl12.Top);

            btnUp3.Location = new Point(lbl3.Left + lbl12.Width / 2 - wb / 2,
                                        topMargin);
            btnDw3.Location = new Point(btnUp3.Left,
                                        lbl3.Bottom);

            lbl2.Location = new Point(lbl3.Right,
                                        lbl12.Top);

            btnUp2.Location = new Point(lbl2.Left + lbl12.Width / 2 - wb / 2,
                                        topMargin);
            btnDw2.Location = new Point(btnUp2.Left,
                                        lbl2.Bottom);

            lbl1.Location = new Point(lbl2.Right,
                                        lbl12.Top);

            // lbl1 closes the row at the far right. The control's own Size stays at the 367x84 set
            // in InitializeComponent, because this routine never changes it.
            btnUp1.Location = new Point(lbl1.Left + lbl12.Width / 2 - wb / 2,
                                        topMargin);
            btnDw1.Location = new Point(btnUp1.Left,
                                        lbl1.Bottom);
        }


        ////////Handlers////////

        private void IncrControl_Paint(object sender, PaintEventArgs e)
        {
            // Splits FreqValue into twelve decimal digits, from the 10^11 place down, and writes
            // each into its label. Example 123456789: levels 12 to 10 are 0, then 1, 2, 3, 4, 5,
            // 6, 7, 8 and 9, so the row reads 000 123 456 789 with separators.
            long iLevel12 = 0, iLevel11 = 0, iLevel10 = 0, iLevel9 = 0, iLevel8 = 0, iLevel7 = 0, iLevel6 = 0, iLevel5 = 0,
            iLevel4 = 0, iLevel3 = 0, iLevel2 = 0, iLevel1 = 0, iTemp1 = 0;

            long iWrkFreq = FreqValue;

            iLevel12 = iWrkFreq / 100000000000;
            iTemp1 = iWrkFreq % 100000000000;
            iWrkFreq -= iLevel12 * 100000000000;

            iLevel11 = iWrkFreq / 10000000000;
            iTemp1 = iWrkFreq % 10000000000;
            iWrkFreq -= iLevel11 * 10000000000;

            iLevel10 = iWrkFreq / 1000000000;
            iTemp1 = iWrkFreq % 1000000000;
            iWrkFreq -= iLevel10 * 1000000000;

            iLevel9 = iWrkFreq / 100000000;
            iTemp1 = iWrkFreq % 100000000;
            iWrkFreq -= iLevel9 * 100000000;

            // From level 8 down, the quotient comes from iTemp1 rather than iWrkFreq. After each
            // subtraction, iWrkFreq equals the iTemp1 just computed, so both give the same digit.
            iLevel8 = iTemp1 / 10000000;
            iTemp1 = iWrkFreq % 10000000;
            iWrkFreq -= iLevel8 * 10000000;

            iLevel7 = iTemp1 / 1000000;
            iTemp1 = iWrkFreq % 1000000;
            iWrkFreq -= iLevel7 * 1000000;

            iLevel6 = iTemp1 / 100000;
            iTemp1 = iWrkFreq % 100000;
            iWrkFreq -= iLevel6 * 100000;

            iLevel5 = iTemp1 / 10000;
            iTemp1 = iWrkFreq % 10000;
            iWrkFreq -= iLevel5 * 10000;

            iLevel4 = iTemp1 / 1000;
            iTemp1 = iWrkFreq % 1000;
            iWrkFreq -= iLevel4 * 1000;

            iLevel3 = iTemp1 / 100;
            iTemp1 = iWrkFreq % 100;
            iWrkFreq -= iLevel3 * 100;

            iLevel2 = iTemp1 / 10;
            // iWrkFreq is not reduced after level 2, but % 10 still yields the ones digit.
            iTemp1 = iWrkFreq % 10;

            iLevel1 = iTemp1;

            //deposit results in text
            lbl1.Text = iLevel1.ToString();
            // Setting Text makes each label redraw. These assignments run inside the control's own
            // Paint handler.
            lbl2.Text = iLevel2.ToString();
            lbl3.Text = iLevel3.ToString();
            lbl4.Text = iLevel4.ToString();
            lbl5.Text = iLevel5.ToString();
            lbl6.Text = iLevel6.ToString();
            lbl7.Text = iLevel7.ToString();
            lbl8.Text = iLevel8.ToString();
            lbl9.Text = iLevel9.ToString();
            lbl10.Text = iLevel10.ToString();
            lbl11.Text = iLevel11.ToString();
            lbl12.Text = iLevel12.ToString();



        }


        ///////////BUTTONS HANDLERS

        //UP 12
        private void btnUp12_MouseDown(object sender, MouseEventArgs e)
        {
            // Every MouseDown handler keeps this order: apply one step immediately, record the
            // digit index for the timer, then start the hold timer in the same direction.
            // IncrTimerRoutine reads the index on every tick, so it is set before the timer
            // starts.
            IncrLabel(lbl12, 11, 1);
            SelectLabel(lbl12, 12, false);
            EnableTimer(true, 1);
        }
        private void btnUp12_MouseUp(object sender, MouseEventArgs e)
        {
            // Release clears the index without recolouring, so the hover highlight stays while the
            // pointer is still over the button, and repetition stops.
            SelectLabel(lbl12, 0, false);
            EnableTimer(false, 0);
        }
        //DN 12
        private void btnDw12_MouseDown(object sender, MouseEventArgs e)
        {
            // Down buttons mirror the up ones, with -1 for both the immediate step and the timer
            // direction. A step that would drop below MinFreq sets the value to MinFreq.
            IncrLabel(lbl12, 11, -1);
            SelectLabel(lbl12, 12, false);
            EnableTimer(true, -1);
        }
        private void btnDw12_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl12, 0, false);
            EnableTimer(false, 0);
        }
        //UP 11
        private void btnUp11_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl11, 10, 1);
            SelectLabel(lbl11, 11, false);
            EnableTimer(true, 1);
        }
        private void btnUp11_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl11, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 11
        private void btnDw11_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl11, 10, -1);
            SelectLabel(lbl11, 11, false);
            EnableTimer(true, -1);
        }
        private void btnDw11_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl11, 0, false);
            EnableTimer(false, 0);
        }
        //UP 10
        private void btnUp10_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl10, 9, 1);
            SelectLabel(lbl10, 10, false);
            EnableTimer(true, 1);
        }
        private void btnUp10_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl10, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 10
        private void btnDw10_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl10, 9, -1);
            SelectLabel(lbl10, 10, false);
            EnableTimer(true, -1);
        }
        private void btnDw10_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl10, 0, false);
            EnableTimer(false, 0);
        }
        //Up 9
        private void btnUp9_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl9, 8, 1);
            SelectLabel(lbl9, 9, false);
            EnableTimer(true, 1);
        }
        private void btnUp9_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl9, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 9
        private void btnDw9_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl9, 8, -1);
            SelectLabel(lbl9, 9, false);
            EnableTimer(true, -1);
        }
        private void btnDw9_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl9, 0, false);
            EnableTimer(false, 0);
        }
        //Up 8
        private void btnUp8_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl8, 7, 1);
            SelectLabel(lbl8, 8, false);
            EnableTimer(true, 1);
        }
        private void btnUp8_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl8, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 8
        private void btnDw8_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl8, 7, -1);
            SelectLabel(lbl8, 8, false);
            EnableTimer(true, -1);
        }
        private void btnDw8_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl8, 0, false);
            EnableTimer(false, 0);
        }
        //Up 7
        private void btnUp7_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl7, 6, 1);
            SelectLabel(lbl7, 7, false);
            EnableTimer(true, 1);
        }
        private void btnUp7_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl7, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 7
        private void btnDw7_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl7, 6, -1);
            SelectLabel(lbl7, 7, false);
            EnableTimer(true, -1);
        }
        private void btnDw7_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl7, 0, false);
            EnableTimer(false, 0);
        }
        //Up 6
        private void btnUp6_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl6, 5, 1);
            SelectLabel(lbl6, 6, false);
            EnableTimer(true, 1);
        }
        private void btnUp6_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl6, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 6
        private void btnDw6_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl6, 5, -1);
            SelectLabel(lbl6, 6, false);
            EnableTimer(true, -1);
        }
        private void btnDw6_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl6, 0, false);
            EnableTimer(false, 0);
        }
        //Up 5
        private void btnUp5_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl5, 4, 1);
            SelectLabel(lbl5, 5, false);
            EnableTimer(true, 1);
        }
        private void btnUp5_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl5, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 5
        private void btnDw5_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl5, 4, -1);
            SelectLabel(lbl5, 5, false);
            EnableTimer(true, -1);
        }
        private void btnDw5_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl5, 0, false);
            EnableTimer(false, 0);
        }
        //Up 4
        private void btnUp4_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl4, 3, 1);
            SelectLabel(lbl4, 4, false);
            EnableTimer(true, 1);
        }
        private void btnUp4_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl4, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 4
        private void btnDw4_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl4, 3, -1);
            SelectLabel(lbl4, 4, false);
            EnableTimer(true, -1);
        }
        private void btnDw4_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl4, 0, false);
            EnableTimer(false, 0);
        }
        //Up 3
        private void btnUp3_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl3, 2, 1);
            SelectLabel(lbl3, 3, false);
            EnableTimer(true, 1);
        }
        private void btnUp3_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl3, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 3
        private void btnDw3_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl3, 2, -1);
            SelectLabel(lbl3, 3, false);
            EnableTimer(true, -1);
        }
        private void btnDw3_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl3, 0, false);
            EnableTimer(false, 0);
        }
        //Up 2
        private void btnUp2_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl2, 1, 1);
            SelectLabel(lbl2, 2, false);
            EnableTimer(true, 1);
        }
        private void btnUp2_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl2, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 2
        private void btnDw2_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl2, 1, -1);
            SelectLabel(lbl2, 2, false);
            EnableTimer(true, -1);
        }
        private void btnDw2_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl2, 0, false);
            EnableTimer(false, 0);
        }
        //Up 1
        private void btnUp1_MouseDown(object sender, MouseEventArgs e)
        {
            // Steps the ones digit: pos 0 means 10^0 = 1. So 123456789 becomes 123456790, and the
            // tens digit changes too.
            IncrLabel(lbl1, 0, 1);
            SelectLabel(lbl1, 1, false);
            EnableTimer(true, 1);
        }
        private void btnUp1_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl1, 0, false);
            EnableTimer(false, 0);
        }
        //Dn 1
        private void btnDw1_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl1, 0, -1);
            SelectLabel(lbl1, 1, false);
            EnableTimer(true, -1);
        }
        private void btnDw1_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl1, 0, false);
            EnableTimer(false, 0);
        }


        //**Button Mouse Enter/Leave Handlers****

        //Up
        private void btnUp12_MouseEnter(object sender, EventArgs e)
        {
            // Hovering an arrow selects and highlights its digit, so the wheel acts on that digit
            // while the pointer stays on the button. Leaving restores the normal colour and clears
            // the index.
            SelectLabel(lbl12, 12, true);
        }
        private void btnUp12_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl12, 0, true);
        }
        private void btnUp11_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl11, 11, true);
        }
        private void btnUp11_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl11, 0, true);
        }
        private void btnUp10_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl10, 10, true);
        }
        private void btnUp10_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl10, 0, true);
        }
        private void btnUp9_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl9, 9, true);
        }
        private void btnUp9_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl9, 0, true);
        }
        private void btnUp8_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl8, 8, true);
        }
        private void btnUp8_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl8, 0, true);
        }
        private void btnUp7_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl7, 7, true);
        }
        private void btnUp7_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl7, 0, true);
        }
        private void btnUp6_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl6, 6, true);
        }
        private void btnUp6_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl6, 0, true);
        }
        private void btnUp5_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl5, 5, true);
        }
        private void btnUp5_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl5, 0, true);
        }
        private void btnUp4_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl4, 4, true);
        }
        private void btnUp4_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl4, 0, true);
        }
        private void btnUp3_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl3, 3, true);
        }
        private void btnUp3_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl3, 0, true);
        }
        private void btnUp2_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl2, 2, true);
        }
        private void btnUp2_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl2, 0, true);
        }
        private void btnUp1_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl1, 1, true);
        }
        private void btnUp1_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl1, 0, true);
        }

        //Down
        private void btnDw12_MouseEnter(object sender, EventArgs e)
        {
            // Each down arrow selects the same digit as the up arrow above it, so hovering either
            // button targets the same label.
            SelectLabel(lbl12, 12, true);
        }
        private void btnDw12_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl12, 0, true);
        }
        private void btnDw11_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl11, 11, true);
        }
        private void btnDw11_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl11, 0, true);
        }
        private void btnDw10_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl10, 10, true);
        }
        private void btnDw10_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl10, 0, true);
        }
        private void btnDw9_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl9, 9, true);
        }
        private void btnDw9_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl9, 0, true);
        }
        private void btnDw8_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl8, 8, true);
        }
        private void btnDw8_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl8, 0, true);
        }
        private void btnDw7_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl7, 7, true);
        }
        private void btnDw7_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl7, 0, true);
        }
        private void btnDw6_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl6, 6, true);
        }
        private void btnDw6_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl6, 0, true);
        }
        private void btnDw5_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl5, 5, true);
        }
        private void btnDw5_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl5, 0, true);
        }
        private void btnDw4_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl4, 4, true);
        }
        private void btnDw4_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl4, 0, true);
        }
        private void btnDw3_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl3, 3, true);
        }
        private void btnDw3_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl3, 0, true);
        }
        private void btnDw2_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl2, 2, true);
        }
        private void btnDw2_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl2, 0, true);
        }
        private void btnDw1_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl1, 1, true);
        }
        private void btnDw1_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl1, 0, true);
        }


        //***Label Indexing/Value Change Routines***

        // Select or DeSelect when the mouse clicks
        private void lbl1_Click(object sender, EventArgs e)
        {
            // Clicking a digit selects and highlights it exactly as hovering does, so it repeats
            // what MouseEnter already did when the pointer arrived.
            SelectLabel(lbl1, 1, true);
        }
        private void lbl2_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl2, 2, true);
        }
        private void lbl3_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl3, 3, true);
        }
        private void lbl4_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl4, 4, true);
        }
        private void lbl5_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl5, 5, true);
        }
        private void lbl6_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl6, 6, true);
        }
        private void lbl7_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl7, 7, true);
        }
        private void lbl8_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl8, 8, true);
        }
        private void lbl9_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl9, 9, true);
        }
        private void lbl10_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl10, 10, true);
        }
        private void lbl11_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl11, 11, true);
        }
        private void lbl12_Click(object sender, EventArgs e)
        {
            SelectLabel(lbl12, 12, true);
        }

        //Highlight and Unhighlight label
        private void lbl12_MouseEnter(object sender, EventArgs e)
        {
            // Hovering a digit selects it for the wheel and, when selection is enabled, paints it
            // in clrLblSelColor.
            SelectLabel(lbl12, 12, true);
        }
        /// <summary>
        /// Leaving sets the index back to 0, so wheel turns with the pointer elsewhere change no
        /// digit. The label returns to clrBackColor.
        /// </summary>
        private void lbl12_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl12, 0, true);
        }
        private void lbl11_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl11, 11, true);
        }
        private void lbl11_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl11, 0, true);
        }
        private void lbl10_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl10, 10, true);
        }
        private void lbl10_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl10, 0, true);
        }
        private void lbl9_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl9, 9, true);
        }
        private void lbl9_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl9, 0, true);
        }
        private void lbl8_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl8, 8, true);
        }
        private void lbl8_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl8, 0, true);
        }
        private void lbl7_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl7, 7, true);
        }
        private void lbl7_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl7, 0, true);
        }
        private void lbl6_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl6, 6, true);
        }
        private void lbl6_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl6, 0, true);
        }
        private void lbl5_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl5, 5, true);
        }
        private void lbl5_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl5, 0, true);
        }
        private void lbl4_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl4, 4, true);
        }
        private void lbl4_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl4, 0, true);
        }
        private void lbl3_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl3, 3, true);
        }
        private void lbl3_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl3, 0, true);
        }
        private void lbl2_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl2, 2, true);
        }
        private void lbl2_MouseLeave(object sender, EventArgs e)
        {
            SelectLabel(lbl2, 0, true);
        }
        private void lbl1_MouseEnter(object sender, EventArgs e)
        {
            SelectLabel(lbl1, 1, true);
        }
        private void lbl1_MouseLeave(object sender, EventArgs e)
        {
            // Like every leave handler, this sets the single shared labelSelected to 0 whatever
            // digit it held, but recolours only lbl1.
            SelectLabel(lbl1, 0, true);
        }


    }
}
