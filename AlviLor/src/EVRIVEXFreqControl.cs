/*
 * Edits an integer frequency as nine decimal digits, each shown in its own label with an up and a
 * down arrow button, plus two comma labels that group the digits in threes. Arrow presses, held
 * arrows and the mouse wheel all go through IncrLabel. IncrLabel adds a signed power of ten,
 * clamps the sum to the min/max bounds and assigns FreqValue. The setter raises FreqValueChanged
 * and invalidates, and the Paint handler then splits the value back into digits for the labels.
 * Hover and click handlers record the active digit in labelSelected only while EnableLblSel is
 * true, and the hold-to-repeat timer and the wheel act on that digit alone.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Reflection;


namespace AlviLor
{
    /// <summary>
    /// Column n (1 to 9) uses lbln, btnUpn and btnDwn. lbl1 holds the ones digit and lbl9 the
    /// hundred-millions digit, so each handler passes pos = n - 1 as the power of ten and n as the
    /// selection code.
    /// </summary>
    public class EVRIVEXFreqControl : UserControl
    {
        #region Data

        [Category("Frequency")]
        [Description("Displayed Value")]
        int freqValue = 123456789;

        [Category("Frequency")]
        [Description("Max")]
        int maxFreq = 999999999;

        [Category("Frequency")]
        [Description("Min")]
        int minFreq = 0;

        [Category("Margin")]
        [Description("Top Margin")]
        int topMargin = 5;

        [Category("Margin")]
        [Description("Left Margin")]
        int leftMargin = 5;

        Label lbl9;
        Button btnUp9;
        Button btnDw9;

        /// <summary>
        /// Active digit: 0 for none, otherwise the column number 1 to 9. The timer and wheel
        /// handlers read it to choose which digit to step.
        /// </summary>
        int labelSelected = 0;
        /// <summary>
        /// +1 or -1, stored by EnableTimer at button press and used as the step on each repeating
        /// tick.
        /// </summary>
        int IncrTimerDirection = 1;
        /// <summary>
        /// Stays false until the button has been held more than 300 ms. EnableTimer clears it on
        /// release, so each new press waits for the delay again.
        /// </summary>
        bool EnableTimerAutoIncr = false;
        /// <summary>
        /// Time of the latest arrow press; the 300 ms hold delay is measured from here.
        /// </summary>
        DateTime IncrPressTime;
        /// <summary>
        /// Gates SelectLabel. While it is false, labelSelected stays 0, so hover tinting,
        /// held-button repeat and wheel stepping do nothing, and only single arrow presses change
        /// the value.
        /// </summary>
        public bool EnableLblSel = false;
        /// <summary>
        /// Tint given to a digit selected with colour change on; deselecting restores the
        /// 223,223,223 grey set in InitializeComponent.
        /// </summary>
        public Color SelectedLabelColor = Color.Red;
        
        /// <summary>
        /// Drives auto-repeat. It is created inside components with no Interval set, so it ticks at
        /// the Windows Forms default of 100 ms.
        /// </summary>
        System.Windows.Forms.Timer incrTimer;        

        Button btnDw8;
        Button btnUp8;
        Label lbl8;

        Button btnDw7;
        Button btnUp7;
        Label lbl7;
      
        Button btnDw6;
        Button btnUp6;
        Label lbl6;

        Button btnDw5;
        Button btnUp5;
        Label lbl5;

        Button btnDw4;
        Button btnUp4;
        Label lbl4;

        Button btnDw3;
        Button btnUp3;
        Label lbl3;

        Button btnDw2;
        Button btnUp2;
        Label lbl2;

        Button btnDw1;
        Button btnUp1;
        Label lbl1;
        Label lblSep1;
        Label lblSep2;

        [Description("Fires when the value is changed")]
        [Category("Action")]
        public event EventHandler FreqValueChanged;  
        /// <summary>
        /// Owns incrTimer, so Dispose releases the timer through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Assigning stores the value as given, without clamping. It raises FreqValueChanged on
        /// every set, even when the value is unchanged, and invalidates so that Paint rewrites the
        /// digit labels.
        /// </summary>
        public int FreqValue
        {
            get { return freqValue; }
            set
            {
                freqValue = value;
                this.OnFreqValueChanged();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Changing a bound does not re-clamp the current value; the new limit takes effect on the
        /// next IncrLabel call.
        /// </summary>
        public int MaxFreq
        {
            get { return maxFreq; }
            set { maxFreq = value; }
        }

        public int MinFreq
        {
            get { return minFreq; }
            set { minFreq = value; }
        }


        /// <summary>
        /// Setting a margin after construction moves nothing, because ResizeRoutine, the only
        /// reader, runs from the constructor.
        /// </summary>
        public int TopMargin
        {
            get { return topMargin; }
            set { topMargin = value; }
        }

        public int LeftMargin
        {
            get { return leftMargin; }
            set { leftMargin = value; }
        }

        /// <summary>
        /// Raises FreqValueChanged with this control as sender; the null check skips the call when
        /// nobody has subscribed.
        /// </summary>
        protected virtual void OnFreqValueChanged()
        {
            if (FreqValueChanged != null)
                FreqValueChanged(this, EventArgs.Empty);
        }
        #endregion


        /// <summary>
        /// Disposing components also disposes incrTimer, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {

                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the labels, buttons and timer, and loads each arrow image from this control's
        /// resources by the key "&lt;button name&gt;.BackgroundImage". It also wires every mouse
        /// and paint event. Labels start with text 0 until the first Paint. ResizeRoutine later
        /// overwrites most positions and sizes set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVRIVEXFreqControl));
            this.lbl9 = new System.Windows.Forms.Label();
            this.incrTimer = new System.Windows.Forms.Timer(this.components);
            this.lbl8 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblSep1 = new System.Windows.Forms.Label();
            this.lblSep2 = new System.Windows.Forms.Label();
            this.btnDw1 = new System.Windows.Forms.Button();
            this.btnUp1 = new System.Windows.Forms.Button();
            this.btnDw2 = new System.Windows.Forms.Button();
            this.btnUp2 = new System.Windows.Forms.Button();
            this.btnDw3 = new System.Windows.Forms.Button();
            this.btnUp3 = new System.Windows.Forms.Button();
            this.btnDw4 = new System.Windows.Forms.Button();
            this.btnUp4 = new System.Windows.Forms.Button();
            this.btnDw5 = new System.Windows.Forms.Button();
            this.btnUp5 = new System.Windows.Forms.Button();
            this.btnDw6 = new System.Windows.Forms.Button();
            this.btnUp6 = new System.Windows.Forms.Button();
            this.btnDw7 = new System.Windows.Forms.Button();
            this.btnUp7 = new System.Windows.Forms.Button();
            this.btnDw8 = new System.Windows.Forms.Button();
            this.btnUp8 = new System.Windows.Forms.Button();
            this.btnDw9 = new System.Windows.Forms.Button();
            this.btnUp9 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl9
            // 
            this.lbl9.BackColor = System.Drawing.Color.Black;
            this.lbl9.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lbl9.Location = new System.Drawing.Point(10, 21);
            this.lbl9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(19, 37);
            this.lbl9.TabIndex = 0;
            this.lbl9.Text = "0";
            this.lbl9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl9.Click += new System.EventHandler(this.lbl9_Click);
            this.lbl9.MouseEnter += new System.EventHandler(this.lbl9_MouseEnter);
            this.lbl9.MouseLeave += new System.EventHandler(this.lbl9_MouseLeave);
            // 
            // incrTimer
            // 
            this.incrTimer.Tick += new System.EventHandler(this.incrTimer_Tick);
            // 
            // lbl8
            // 
            this.lbl8.BackColor = System.Drawing.Color.Black;
            this.lbl8.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lbl8.Location = new System.Drawing.Point(29, 21);
            this.lbl8.Margin = new System.Windows.Forms.Padding(0);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(19, 37);
            this.lbl8.TabIndex = 3;
            this.lbl8.Text = "0";
            this.lbl8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl8.Click += new System.EventHandler(this.lbl8_Click);
            this.lbl8.MouseEnter += new System.EventHandler(this.lbl8_MouseEnter);
            this.lbl8.MouseLeave += new System.EventHandler(this.lbl8_MouseLeave);
            // 
            // lbl7
            // 
            this.lbl7.BackColor = System.Drawing.Color.Black;
            this.lbl7.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lbl7.Location = new System.Drawing.Point(48, 21);
            this.lbl7.Margin = new System.Windows.Forms.Padding(0);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(19, 37);
            this.lbl7.TabIndex = 6;
            this.lbl7.Text = "0";
            this.lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl7.Click += new System.EventHandler(this.lbl7_Click);
            this.lbl7.MouseEnter += new System.EventHandler(this.lbl7_MouseEnter);
            this.lbl7.MouseLeave += new System.EventHandler(this.lbl7_MouseLeave);
            // 
            // lbl6
            // 
            this.lbl6.BackColor = System.Drawing.Color.Black;
            this.lbl6.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lbl6.Location = new System.Drawing.Point(76, 21);
            this.lbl6.Margin = new System.Windows.Forms.Padding(0);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(19, 37);
            this.lbl6.TabIndex = 9;
            this.lbl6.Text = "0";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl6.Click += new System.EventHandler(this.lbl6_Click);
            this.lbl6.MouseEnter += new System.EventHandler(this.lbl6_MouseEnter);
            this.lbl6.MouseLeave += new System.EventHandler(this.lbl6_MouseLeave);
            // 
            // lbl5
            // 
            this.lbl5.BackColor = System.Drawing.Color.Black;
            this.lbl5.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lbl5.Location = new System.Drawing.Point(96, 21);
            this.lbl5.Margin = new System.Windows.Forms.Padding(0);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(19, 37);
            this.lbl5.TabIndex = 12;
            this.lbl5.Text = "0";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl5.Click += new System.EventHandler(this.lbl5_Click);
            this.lbl5.MouseEnter += new System.EventHandler(this.lbl5_MouseEnter);
            this.lbl5.MouseLeave += new System.EventHandler(this.lbl5_MouseLeave);
            // 
            // lbl4
            // 
            this.lbl4.BackColor = System.Drawing.Color.Black;
            this.lbl4.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lbl4.Location = new System.Drawing.Point(116, 21);
            this.lbl4.Margin = new System.Windows.Forms.Padding(0);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(19, 37);
            this.lbl4.TabIndex = 15;
            this.lbl4.Text = "0";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl4.Click += new System.EventHandler(this.lbl4_Click);
            this.lbl4.MouseEnter += new System.EventHandler(this.lbl4_MouseEnter);
            this.lbl4.MouseLeave += new System.EventHandler(this.lbl4_MouseLeave);
            // 
            // lbl3
            // 
            this.lbl3.BackColor = System.Drawing.Color.Black;
            this.lbl3.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lbl3.Location = new System.Drawing.Point(143, 21);
            this.lbl3.Margin = new System.Windows.Forms.Padding(0);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(19, 37);
            this.lbl3.TabIndex = 18;
            this.lbl3.Text = "0";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl3.Click += new System.EventHandler(this.lbl3_Click);
            this.lbl3.MouseEnter += new System.EventHandler(this.lbl3_MouseEnter);
            this.lbl3.MouseLeave += new System.EventHandler(this.lbl3_MouseLeave);
            // 
            // lbl2
            // 
            this.lbl2.BackColor = System.Drawing.Color.Black;
            this.lbl2.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lbl2.Location = new System.Drawing.Point(161, 21);
            this.lbl2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(19, 37);
            this.lbl2.TabIndex = 21;
            this.lbl2.Text = "0";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl2.Click += new System.EventHandler(this.lbl2_Click);
            this.lbl2.MouseEnter += new System.EventHandler(this.lbl2_MouseEnter);
            this.lbl2.MouseLeave += new System.EventHandler(this.lbl2_MouseLeave);
            // 
            // lbl1
            // 
            this.lbl1.BackColor = System.Drawing.Color.Black;
            this.lbl1.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lbl1.Location = new System.Drawing.Point(179, 21);
            this.lbl1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(19, 37);
            this.lbl1.TabIndex = 24;
            this.lbl1.Text = "0";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            this.lbl1.MouseEnter += new System.EventHandler(this.lbl1_MouseEnter);
            this.lbl1.MouseLeave += new System.EventHandler(this.lbl1_MouseLeave);
            // 
            // lblSep1
            // 
            this.lblSep1.BackColor = System.Drawing.Color.Black;
            this.lblSep1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSep1.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSep1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lblSep1.Location = new System.Drawing.Point(131, 27);
            this.lblSep1.Margin = new System.Windows.Forms.Padding(0);
            this.lblSep1.Name = "lblSep1";
            this.lblSep1.Size = new System.Drawing.Size(15, 37);
            this.lblSep1.TabIndex = 28;
            this.lblSep1.Text = ",";
            this.lblSep1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSep2
            // 
            this.lblSep2.BackColor = System.Drawing.Color.Black;
            this.lblSep2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSep2.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSep2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lblSep2.Location = new System.Drawing.Point(62, 27);
            this.lblSep2.Margin = new System.Windows.Forms.Padding(0);
            this.lblSep2.Name = "lblSep2";
            this.lblSep2.Size = new System.Drawing.Size(18, 35);
            this.lblSep2.TabIndex = 27;
            this.lblSep2.Text = ",";
            this.lblSep2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDw1
            // 
            this.btnDw1.BackColor = System.Drawing.Color.Transparent;
            this.btnDw1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDw1.BackgroundImage")));
            this.btnDw1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDw1.FlatAppearance.BorderSize = 0;
            this.btnDw1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDw1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDw1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDw1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDw1.Location = new System.Drawing.Point(248, 63);
            this.btnDw1.Name = "btnDw1";
            this.btnDw1.Size = new System.Drawing.Size(14, 14);
            this.btnDw1.TabIndex = 26;
            this.btnDw1.UseVisualStyleBackColor = false;
            this.btnDw1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDw1_MouseDown);
            this.btnDw1.MouseEnter += new System.EventHandler(this.btnDw1_MouseEnter);
            this.btnDw1.MouseLeave += new System.EventHandler(this.btnDw1_MouseLeave);
            this.btnDw1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDw1_MouseUp);
            // 
            // btnUp1
            // 
            this.btnUp1.BackColor = System.Drawing.Color.Transparent;
            this.btnUp1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp1.BackgroundImage")));
            this.btnUp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp1.FlatAppearance.BorderSize = 0;
            this.btnUp1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp1.Location = new System.Drawing.Point(248, 5);
            this.btnUp1.Name = "btnUp1";
            this.btnUp1.Size = new System.Drawing.Size(14, 14);
            this.btnUp1.TabIndex = 25;
            this.btnUp1.UseVisualStyleBackColor = false;
            this.btnUp1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp1_MouseDown);
            this.btnUp1.MouseEnter += new System.EventHandler(this.btnUp1_MouseEnter);
            this.btnUp1.MouseLeave += new System.EventHandler(this.btnUp1_MouseLeave);
            this.btnUp1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp1_MouseUp);
            // 
            // btnDw2
            // 
            this.btnDw2.BackColor = System.Drawing.Color.Transparent;
            this.btnDw2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDw2.BackgroundImage")));
            this.btnDw2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDw2.FlatAppearance.BorderSize = 0;
            this.btnDw2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDw2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDw2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDw2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDw2.Location = new System.Drawing.Point(223, 63);
            this.btnDw2.Name = "btnDw2";
            this.btnDw2.Size = new System.Drawing.Size(14, 14);
            this.btnDw2.TabIndex = 23;
            this.btnDw2.UseVisualStyleBackColor = false;
            this.btnDw2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDw2_MouseDown);
            this.btnDw2.MouseEnter += new System.EventHandler(this.btnDw2_MouseEnter);
            this.btnDw2.MouseLeave += new System.EventHandler(this.btnDw2_MouseLeave);
            this.btnDw2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDw2_MouseUp);
            // 
            // btnUp2
            // 
            this.btnUp2.BackColor = System.Drawing.Color.Transparent;
            this.btnUp2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp2.BackgroundImage")));
            this.btnUp2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp2.FlatAppearance.BorderSize = 0;
            this.btnUp2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp2.Location = new System.Drawing.Point(223, 5);
            this.btnUp2.Name = "btnUp2";
            this.btnUp2.Size = new System.Drawing.Size(14, 14);
            this.btnUp2.TabIndex = 22;
            this.btnUp2.UseVisualStyleBackColor = false;
            this.btnUp2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp2_MouseDown);
            this.btnUp2.MouseEnter += new System.EventHandler(this.btnUp2_MouseEnter);
            this.btnUp2.MouseLeave += new System.EventHandler(this.btnUp2_MouseLeave);
            this.btnUp2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp2_MouseUp);
            // 
            // btnDw3
            // 
            this.btnDw3.BackColor = System.Drawing.Color.Transparent;
            this.btnDw3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDw3.BackgroundImage")));
            this.btnDw3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDw3.FlatAppearance.BorderSize = 0;
            this.btnDw3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDw3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDw3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDw3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDw3.Location = new System.Drawing.Point(199, 63);
            this.btnDw3.Name = "btnDw3";
            this.btnDw3.Size = new System.Drawing.Size(14, 14);
            this.btnDw3.TabIndex = 20;
            this.btnDw3.UseVisualStyleBackColor = false;
            this.btnDw3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDw3_MouseDown);
            this.btnDw3.MouseEnter += new System.EventHandler(this.btnDw3_MouseEnter);
            this.btnDw3.MouseLeave += new System.EventHandler(this.btnDw3_MouseLeave);
            this.btnDw3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDw3_MouseUp);
            // 
            // btnUp3
            // 
            this.btnUp3.BackColor = System.Drawing.Color.Transparent;
            this.btnUp3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp3.BackgroundImage")));
            this.btnUp3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp3.FlatAppearance.BorderSize = 0;
            this.btnUp3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp3.Location = new System.Drawing.Point(199, 5);
            this.btnUp3.Name = "btnUp3";
            this.btnUp3.Size = new System.Drawing.Size(14, 14);
            this.btnUp3.TabIndex = 19;
            this.btnUp3.UseVisualStyleBackColor = false;
            this.btnUp3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp3_MouseDown);
            this.btnUp3.MouseEnter += new System.EventHandler(this.btnUp3_MouseEnter);
            this.btnUp3.MouseLeave += new System.EventHandler(this.btnUp3_MouseLeave);
            this.btnUp3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp3_MouseUp);
            // 
            // btnDw4
            // 
            this.btnDw4.BackColor = System.Drawing.Color.Transparent;
            this.btnDw4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDw4.BackgroundImage")));
            this.btnDw4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDw4.FlatAppearance.BorderSize = 0;
            this.btnDw4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDw4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDw4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDw4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDw4.Location = new System.Drawing.Point(155, 63);
            this.btnDw4.Name = "btnDw4";
            this.btnDw4.Size = new System.Drawing.Size(14, 14);
            this.btnDw4.TabIndex = 17;
            this.btnDw4.UseVisualStyleBackColor = false;
            this.btnDw4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDw4_MouseDown);
            this.btnDw4.MouseEnter += new System.EventHandler(this.btnDw4_MouseEnter);
            this.btnDw4.MouseLeave += new System.EventHandler(this.btnDw4_MouseLeave);
            this.btnDw4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDw4_MouseUp);
            // 
            // btnUp4
            // 
            this.btnUp4.BackColor = System.Drawing.Color.Transparent;
            this.btnUp4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp4.BackgroundImage")));
            this.btnUp4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp4.FlatAppearance.BorderSize = 0;
            this.btnUp4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp4.Location = new System.Drawing.Point(155, 5);
            this.btnUp4.Name = "btnUp4";
            this.btnUp4.Size = new System.Drawing.Size(14, 14);
            this.btnUp4.TabIndex = 16;
            this.btnUp4.UseVisualStyleBackColor = false;
            this.btnUp4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp4_MouseDown);
            this.btnUp4.MouseEnter += new System.EventHandler(this.btnUp4_MouseEnter);
            this.btnUp4.MouseLeave += new System.EventHandler(this.btnUp4_MouseLeave);
            this.btnUp4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp4_MouseUp);
            // 
            // btnDw5
            // 
            this.btnDw5.BackColor = System.Drawing.Color.Transparent;
            this.btnDw5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDw5.BackgroundImage")));
            this.btnDw5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDw5.FlatAppearance.BorderSize = 0;
            this.btnDw5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDw5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDw5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDw5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDw5.Location = new System.Drawing.Point(131, 63);
            this.btnDw5.Name = "btnDw5";
            this.btnDw5.Size = new System.Drawing.Size(14, 14);
            this.btnDw5.TabIndex = 14;
            this.btnDw5.UseVisualStyleBackColor = false;
            this.btnDw5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDw5_MouseDown);
            this.btnDw5.MouseEnter += new System.EventHandler(this.btnDw5_MouseEnter);
            this.btnDw5.MouseLeave += new System.EventHandler(this.btnDw5_MouseLeave);
            this.btnDw5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDw5_MouseUp);
            // 
            // btnUp5
            // 
            this.btnUp5.BackColor = System.Drawing.Color.Transparent;
            this.btnUp5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp5.BackgroundImage")));
            this.btnUp5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp5.FlatAppearance.BorderSize = 0;
            this.btnUp5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp5.Location = new System.Drawing.Point(131, 5);
            this.btnUp5.Name = "btnUp5";
            this.btnUp5.Size = new System.Drawing.Size(14, 14);
            this.btnUp5.TabIndex = 13;
            this.btnUp5.UseVisualStyleBackColor = false;
            this.btnUp5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp5_MouseDown);
            this.btnUp5.MouseEnter += new System.EventHandler(this.btnUp5_MouseEnter);
            this.btnUp5.MouseLeave += new System.EventHandler(this.btnUp5_MouseLeave);
            this.btnUp5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp5_MouseUp);
            // 
            // btnDw6
            // 
            this.btnDw6.BackColor = System.Drawing.Color.Transparent;
            this.btnDw6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDw6.BackgroundImage")));
            this.btnDw6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDw6.FlatAppearance.BorderSize = 0;
            this.btnDw6.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDw6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDw6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDw6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDw6.Location = new System.Drawing.Point(106, 63);
            this.btnDw6.Name = "btnDw6";
            this.btnDw6.Size = new System.Drawing.Size(14, 14);
            this.btnDw6.TabIndex = 11;
            this.btnDw6.UseVisualStyleBackColor = false;
            this.btnDw6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDw6_MouseDown);
            this.btnDw6.MouseEnter += new System.EventHandler(this.btnDw6_MouseEnter);
            this.btnDw6.MouseLeave += new System.EventHandler(this.btnDw6_MouseLeave);
            this.btnDw6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDw6_MouseUp);
            // 
            // btnUp6
            // 
            this.btnUp6.BackColor = System.Drawing.Color.Transparent;
            this.btnUp6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp6.BackgroundImage")));
            this.btnUp6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp6.FlatAppearance.BorderSize = 0;
            this.btnUp6.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp6.Location = new System.Drawing.Point(106, 5);
            this.btnUp6.Name = "btnUp6";
            this.btnUp6.Size = new System.Drawing.Size(14, 14);
            this.btnUp6.TabIndex = 10;
            this.btnUp6.UseVisualStyleBackColor = false;
            this.btnUp6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp6_MouseDown);
            this.btnUp6.MouseEnter += new System.EventHandler(this.btnUp6_MouseEnter);
            this.btnUp6.MouseLeave += new System.EventHandler(this.btnUp6_MouseLeave);
            this.btnUp6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp6_MouseUp);
            // 
            // btnDw7
            // 
            this.btnDw7.BackColor = System.Drawing.Color.Transparent;
            this.btnDw7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDw7.BackgroundImage")));
            this.btnDw7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDw7.FlatAppearance.BorderSize = 0;
            this.btnDw7.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDw7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDw7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDw7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDw7.Location = new System.Drawing.Point(62, 63);
            this.btnDw7.Name = "btnDw7";
            this.btnDw7.Size = new System.Drawing.Size(14, 14);
            this.btnDw7.TabIndex = 8;
            this.btnDw7.UseVisualStyleBackColor = false;
            this.btnDw7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDw7_MouseDown);
            this.btnDw7.MouseEnter += new System.EventHandler(this.btnDw7_MouseEnter);
            this.btnDw7.MouseLeave += new System.EventHandler(this.btnDw7_MouseLeave);
            this.btnDw7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDw7_MouseUp);
            // 
            // btnUp7
            // 
            this.btnUp7.BackColor = System.Drawing.Color.Transparent;
            this.btnUp7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp7.BackgroundImage")));
            this.btnUp7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp7.FlatAppearance.BorderSize = 0;
            this.btnUp7.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp7.Location = new System.Drawing.Point(62, 5);
            this.btnUp7.Name = "btnUp7";
            this.btnUp7.Size = new System.Drawing.Size(14, 14);
            this.btnUp7.TabIndex = 7;
            this.btnUp7.UseVisualStyleBackColor = false;
            this.btnUp7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp7_MouseDown);
            this.btnUp7.MouseEnter += new System.EventHandler(this.btnUp7_MouseEnter);
            this.btnUp7.MouseLeave += new System.EventHandler(this.btnUp7_MouseLeave);
            this.btnUp7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp7_MouseUp);
            // 
            // btnDw8
            // 
            this.btnDw8.BackColor = System.Drawing.Color.Transparent;
            this.btnDw8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDw8.BackgroundImage")));
            this.btnDw8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDw8.FlatAppearance.BorderSize = 0;
            this.btnDw8.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDw8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDw8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDw8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDw8.Location = new System.Drawing.Point(36, 63);
            this.btnDw8.Name = "btnDw8";
            this.btnDw8.Size = new System.Drawing.Size(14, 14);
            this.btnDw8.TabIndex = 5;
            this.btnDw8.UseVisualStyleBackColor = false;
            this.btnDw8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDw8_MouseDown);
            this.btnDw8.MouseEnter += new System.EventHandler(this.btnDw8_MouseEnter);
            this.btnDw8.MouseLeave += new System.EventHandler(this.btnDw8_MouseLeave);
            this.btnDw8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDw8_MouseUp);
            // 
            // btnUp8
            // 
            this.btnUp8.BackColor = System.Drawing.Color.Transparent;
            this.btnUp8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp8.BackgroundImage")));
            this.btnUp8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp8.FlatAppearance.BorderSize = 0;
            this.btnUp8.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp8.Location = new System.Drawing.Point(27, 7);
            this.btnUp8.Name = "btnUp8";
            this.btnUp8.Size = new System.Drawing.Size(14, 14);
            this.btnUp8.TabIndex = 4;
            this.btnUp8.UseVisualStyleBackColor = false;
            this.btnUp8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp8_MouseDown);
            this.btnUp8.MouseEnter += new System.EventHandler(this.btnUp8_MouseEnter);
            this.btnUp8.MouseLeave += new System.EventHandler(this.btnUp8_MouseLeave);
            this.btnUp8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp8_MouseUp);
            // 
            // btnDw9
            // 
            this.btnDw9.BackColor = System.Drawing.Color.Transparent;
            this.btnDw9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDw9.BackgroundImage")));
            this.btnDw9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDw9.FlatAppearance.BorderSize = 0;
            this.btnDw9.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDw9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDw9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDw9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDw9.Location = new System.Drawing.Point(10, 63);
            this.btnDw9.Name = "btnDw9";
            this.btnDw9.Size = new System.Drawing.Size(14, 14);
            this.btnDw9.TabIndex = 2;
            this.btnDw9.UseVisualStyleBackColor = false;
            this.btnDw9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDw9_MouseDown);
            this.btnDw9.MouseEnter += new System.EventHandler(this.btnDw9_MouseEnter);
            this.btnDw9.MouseLeave += new System.EventHandler(this.btnDw9_MouseLeave);
            this.btnDw9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDw9_MouseUp);
            // 
            // btnUp9
            // 
            this.btnUp9.BackColor = System.Drawing.Color.Transparent;
            this.btnUp9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp9.BackgroundImage")));
            this.btnUp9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp9.FlatAppearance.BorderSize = 0;
            this.btnUp9.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp9.Location = new System.Drawing.Point(9, 8);
            this.btnUp9.Name = "btnUp9";
            this.btnUp9.Size = new System.Drawing.Size(14, 14);
            this.btnUp9.TabIndex = 1;
            this.btnUp9.UseVisualStyleBackColor = false;
            this.btnUp9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp9_MouseDown);
            this.btnUp9.MouseEnter += new System.EventHandler(this.btnUp9_MouseEnter);
            this.btnUp9.MouseLeave += new System.EventHandler(this.btnUp9_MouseLeave);
            this.btnUp9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp9_MouseUp);
            // 
            // EVRIVEXFreqControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CausesValidation = false;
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
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.lblSep2);
            this.Controls.Add(this.lblSep1);
            this.Name = "EVRIVEXFreqControl";
            this.Size = new System.Drawing.Size(274, 84);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.IncrControl_Paint);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent has to run before ResizeRoutine, which reads the label font and the
        /// controls it creates. All nine labels share one wheel handler, which ignores the sender
        /// and acts on labelSelected.
        /// </summary>
        public EVRIVEXFreqControl()
        {
            InitializeComponent();
            ResizeRoutine();
            this.lbl9.MouseWheel += new MouseEventHandler(this.labelMouseWheel);
            this.lbl8.MouseWheel += new MouseEventHandler(this.labelMouseWheel);
            this.lbl7.MouseWheel += new MouseEventHandler(this.labelMouseWheel);
            this.lbl6.MouseWheel += new MouseEventHandler(this.labelMouseWheel);
            this.lbl5.MouseWheel += new MouseEventHandler(this.labelMouseWheel);
            this.lbl4.MouseWheel += new MouseEventHandler(this.labelMouseWheel);
            this.lbl3.MouseWheel += new MouseEventHandler(this.labelMouseWheel);
            this.lbl2.MouseWheel += new MouseEventHandler(this.labelMouseWheel);
            this.lbl1.MouseWheel += new MouseEventHandler(this.labelMouseWheel);


        }

        /// <summary>
        /// Builds a ResourceManager over the AlviLor.Resource1 base name on each call and assigns
        /// the named image. ResourceManager.GetObject returns null for an unknown name, which
        /// leaves the control with no background image.
        /// </summary>
        void LoadBackGui(Control ctrl, String ResName)
        {
            ResourceManager cur = new ResourceManager("AlviLor.Resource1", Assembly.GetExecutingAssembly());
            ctrl.BackgroundImage = (Image)cur.GetObject(ResName);
        }

        /// <summary>
        /// val is the column number to select, or 0 to deselect. Button presses and releases pass
        /// ChangeColor false, so selection changes without retinting; hover and click pass true.
        /// </summary>
        void SelectLabel(Label lbl, int val, bool ChangeColor)
        {
            if (EnableLblSel)
            {
                this.ActiveControl = lbl;
                labelSelected = val;
                if (ChangeColor)
                {
                    // A nonzero val means selection and gets SelectedLabelColor; 0 returns the
                    // label to the default grey.
                    lbl.ForeColor = (val != 0) ? SelectedLabelColor : Color.FromArgb(223, 223, 223);
                }
            }
        }

        /// <summary>
        /// Runs on each timer tick. Until the hold lasts over 300 ms it only checks the elapsed
        /// time. The tick that crosses 300 ms just sets the flag, and each later tick steps the
        /// selected digit by IncrTimerDirection. With the default 100 ms interval, holding the up
        /// arrow of column 3 adds 100 about every 100 ms once the delay has passed.
        /// </summary>
        void IncrTimerRoutine()
        {
            TimeSpan isTimeElapsed;
            if (!EnableTimerAutoIncr)
            {
                isTimeElapsed = DateTime.Now.Subtract(IncrPressTime);
                if (isTimeElapsed.TotalMilliseconds > 300)
                {
                    EnableTimerAutoIncr = true;
                }

            }
            else
            {
                // A labelSelected of 0 matches no case, so nothing is stepped while selection is
                // off or has been cleared.
                switch (labelSelected)
                {
                    case 1: IncrLabel(lbl1, 0, IncrTimerDirection); break;
                    case 2: IncrLabel(lbl2, 1, IncrTimerDirection); break;
                    case 3: IncrLabel(lbl3, 2, IncrTimerDirection); break;
                    case 4: IncrLabel(lbl4, 3, IncrTimerDirection); break;
                    case 5: IncrLabel(lbl5, 4, IncrTimerDirection); break;
                    case 6: IncrLabel(lbl6, 5, IncrTimerDirection); break;
                    case 7: IncrLabel(lbl7, 6, IncrTimerDirection); break;
                    case 8: IncrLabel(lbl8, 7, IncrTimerDirection); break;
                    case 9: IncrLabel(lbl9, 8, IncrTimerDirection); break;
                }
            }

        }

        /// <summary>
        /// One wheel notch reports a Delta of 120, so the integer division gives the signed number
        /// of notches; a Delta of -240 on column 4 subtracts 2,000. A Delta smaller than 120 in
        /// size divides to 0. That step adds nothing, but FreqValue is still assigned and the event
        /// still fires.
        /// </summary>
        void labelMouseWheel(object sender, MouseEventArgs e)
        {
            switch (labelSelected)
            {
                case 1: IncrLabel(lbl1, 0, e.Delta / 120); break;
                case 2: IncrLabel(lbl2, 1, e.Delta / 120); break;
                case 3: IncrLabel(lbl3, 2, e.Delta / 120); break;
                case 4: IncrLabel(lbl4, 3, e.Delta / 120); break;
                case 5: IncrLabel(lbl5, 4, e.Delta / 120); break;
                case 6: IncrLabel(lbl6, 5, e.Delta / 120); break;
                case 7: IncrLabel(lbl7, 6, e.Delta / 120); break;
                case 8: IncrLabel(lbl8, 7, e.Delta / 120); break;
                case 9: IncrLabel(lbl9, 8, e.Delta / 120); break;
            }
        }

        /// <summary>
        /// With val true, the direction and press time are stored before the timer is enabled, so
        /// the first tick measures the delay from this press. With val false, the timer stops and
        /// EnableTimerAutoIncr is cleared, so the next press waits again; incr is ignored in that
        /// case.
        /// </summary>
        void EnableTimer(bool val, int incr)
        {
            if (val)
            {
                IncrTimerDirection = incr;
                IncrPressTime = DateTime.Now;
                incrTimer.Enabled = true;
            }
            else
            {
                incrTimer.Enabled = false;
                EnableTimerAutoIncr = false;
            }

        }

        private void incrTimer_Tick(object sender, EventArgs e)
        {
            IncrTimerRoutine();
        }

        /// <summary>
        /// Lays out the columns from left to right using the label font. The label height comes
        /// from the measured height of "000", the separator width from the measured comma, and each
        /// arrow is fixed at 14 pixels wide. Label widths keep the 19 pixels set in
        /// InitializeComponent. The centring below uses lbl9's width for every column, so it relies
        /// on all labels having the same width.
        /// </summary>
        void ResizeRoutine()
        {

            //get the size of a label containing a 3 chars
            Graphics g;
            g = this.CreateGraphics();

            SizeF lenText = new SizeF();
            lenText = g.MeasureString("000", lbl1.Font);



            int btnSize = (int)(lenText.Width / 3);

            int arrowWidth = 14;

            btnUp1.Width = arrowWidth;
            btnUp2.Width = arrowWidth;
            btnUp3.Width = arrowWidth;
            btnUp4.Width = arrowWidth;
            btnUp5.Width = arrowWidth;
            btnUp6.Width = arrowWidth;
            btnUp7.Width = arrowWidth;
            btnUp8.Width = arrowWidth;
            btnUp9.Width = arrowWidth;

            btnDw1.Width = arrowWidth;
            btnDw2.Width = arrowWidth;
            btnDw3.Width = arrowWidth;
            btnDw4.Width = arrowWidth;
            btnDw5.Width = arrowWidth;
            btnDw6.Width = arrowWidth;
            btnDw7.Width = arrowWidth;
            btnDw8.Width = arrowWidth;
            btnDw9.Width = arrowWidth;




            //set the label height
            int lblHidth = (int)lenText.Height;
            lbl1.Height = lblHidth;
            lbl2.Height = lblHidth;
            lbl3.Height = lblHidth;
            lbl4.Height = lblHidth;
            lbl5.Height = lblHidth;
            lbl6.Height = lblHidth;
            lbl7.Height = lblHidth;
            lbl8.Height = lblHidth;
            lbl9.Height = lblHidth;

            // lenText is reused here; the separators need only its width.
            lenText = g.MeasureString(",", lbl1.Font);
            int lblSep = (int)lenText.Width;
            lblSep1.Width = lblSep;
            lblSep2.Width = lblSep;


            //layout lables
            btnUp9.Location = new Point(LeftMargin, TopMargin);
            // btnUp9 was first placed at the margins only so that lbl9 can sit just below its
            // Bottom; with the defaults, lbl9's top is 5 + 14 = 19. The button is then moved to
            // centre over lbl9.
            lbl9.Location = new Point(LeftMargin, btnUp9.Bottom);
            // The centring offset is lbl9.Width / 2 - arrowWidth / 2 in integer arithmetic: 19 / 2
            // - 14 / 2 = 9 - 7 = 2. Each up arrow therefore starts 2 pixels right of its label,
            // and each down arrow reuses that Left below the label.
            btnUp9.Location = new Point(
            lbl9.Left + lbl9.Width / 2 - arrowWidth / 2,
            TopMargin);
            btnDw9.Location = new Point(btnUp9.Left, lbl9.Bottom);


            // Each next label starts at the previous label's Right and shares lbl9's Top, so the
            // digits sit edge to edge.
            lbl8.Location = new Point(lbl9.Right, lbl9.Top);
            btnUp8.Location = new Point(
            lbl8.Left + lbl9.Width / 2 - arrowWidth / 2,
            TopMargin);
            btnDw8.Location = new Point(btnUp8.Left, lbl8.Bottom);


            lbl7.Location = new Point(lbl8.Right, lbl9.Top);
            btnUp7.Location = new Point(
            lbl7.Left + lbl9.Width / 2 - arrowWidth / 2,
            TopMargin);
            btnDw7.Location = new Point(btnUp7.Left, lbl7.Bottom);

            // The comma overlaps the millions digit by 6 pixels and sits 6 pixels lower, and lbl6
            // overlaps the comma by 5. lbl6 therefore starts at lbl7.Right plus the comma width
            // minus 11 pixels.
            lblSep2.Location = new Point(lbl7.Right - 6, lbl9.Top + 6);

            lbl6.Location = new Point(lblSep2.Right - 5, lbl9.Top);
            btnUp6.Location = new Point(
            lbl6.Left + lbl9.Width / 2 - arrowWidth / 2,
            TopMargin);
            btnDw6.Location = new Point(btnUp6.Left, lbl6.Bottom);

            lbl5.Location = new Point(lbl6.Right, lbl9.Top);
            btnUp5.Location = new Point(
            lbl5.Left + lbl9.Width / 2 - arrowWidth / 2,
            TopMargin);
            btnDw5.Location = new Point(btnUp5.Left, lbl5.Bottom);

            lbl4.Location = new Point(lbl5.Right, lbl9.Top);
            btnUp4.Location = new Point(
            lbl4.Left + lbl9.Width / 2 - arrowWidth / 2,
            TopMargin);
            btnDw4.Location = new Point(btnUp4.Left, lbl4.Bottom);


            // Same offsets for the comma between the thousands digit (lbl4) and the hundreds digit
            // (lbl3).
            lblSep1.Location = new Point(lbl4.Right - 6, lbl9.Top + 6);

            lbl3.Location = new Point(lblSep1.Right - 5, lbl9.Top);
            btnUp3.Location = new Point(
            lbl3.Left + lbl9.Width / 2 - arrowWidth / 2,
            TopMargin);
            btnDw3.Location = new Point(btnUp3.Left, lbl3.Bottom);

            lbl2.Location = new Point(lbl3.Right, lbl9.Top);
            btnUp2.Location = new Point(
            lbl2.Left + lbl9.Width / 2 - arrowWidth / 2,
            TopMargin);
            btnDw2.Location = new Point(btnUp2.Left, lbl2.Bottom);

            lbl1.Location = new Point(lbl2.Right, lbl9.Top);
            btnUp1.Location = new Point(
            lbl1.Left + lbl9.Width / 2 - arrowWidth / 2,
            TopMargin);
            btnDw1.Location = new Point(btnUp1.Left, lbl1.Bottom);


        }

        /// <summary>
        /// Derives each label's text from FreqValue by peeling off powers of ten, from 10^8 down.
        /// For 123456789, flood8 = 123456789 / 100000000 = 1 and the remainder 23456789 carries on,
        /// giving flood7 = 2 and so on down to val = 9. The labels are rewritten on each paint of
        /// this control, which the FreqValue setter triggers through Invalidate, so the digits
        /// change on the next repaint, not inside the setter.
        /// </summary>
        private void IncrControl_Paint(object sender, PaintEventArgs e)
        {

            int flood8 = 0;
            int flood7 = 0;
            int flood6 = 0;
            int flood5 = 0;
            int flood4 = 0;
            int flood3 = 0;
            int flood2 = 0;
            int flood1 = 0;
            int mod = 0;
            int val = 0;

            int val8 = this.FreqValue;

            // After each step, mod and val8 hold the same remainder; the next digit comes from
            // mod, and val8 is reduced to match.
            flood8 = (int)val8 / (int)100000000;
            mod = val8 % 100000000;
            val8 -= flood8 * 100000000;

            flood7 = (int)mod / (int)10000000;
            mod = val8 % 10000000;
            val8 -= flood7 * 10000000;

            flood6 = (int)mod / (int)1000000;
            mod = val8 % 1000000;
            val8 -= flood6 * 1000000;

            flood5 = (int)mod / (int)100000;
            mod = val8 % 100000;
            val8 -= flood5 * 100000;

            flood4 = (int)mod / (int)10000;
            mod = val8 % 10000;
            val8 -= flood4 * 10000;

            flood3 = (int)mod / (int)1000;
            mod = val8 % 1000;
            val8 -= flood3 * 1000;

            flood2 = (int)mod / (int)100;
            mod = val8 % 100;
            val8 -= flood2 * 100;

            flood1 = (int)mod / (int)10;
            mod = val8 % 10;
            val = mod;




            // lbl1 gets the ones digit and lbl9 the hundred-millions digit.
            lbl1.Text = val.ToString();
            lbl2.Text = flood1.ToString();
            lbl3.Text = flood2.ToString();
            lbl4.Text = flood3.ToString();
            lbl5.Text = flood4.ToString();
            lbl6.Text = flood5.ToString();
            lbl7.Text = flood6.ToString();
            lbl8.Text = flood7.ToString();
            lbl9.Text = flood8.ToString();





        }


        /// <summary>
        /// Adds incr times 10^pos to the value, clamps the sum to minFreq..maxFreq and assigns it
        /// through FreqValue, which raises the event and repaints. pos 2 with incr +1 turns
        /// 123456789 into 123456889. The same step from 999999950 gives 1000000050, which clamps to
        /// 999999999.
        /// </summary>
        public void IncrLabel(Label lbl, int pos, int incr)
        {

            double tmp = freqValue;
            // The sum is computed in double and compared with the int bounds before conversion, so
            // after clamping it lies within int range and Convert.ToInt32 cannot overflow.
            double delta = incr * Math.Pow(10.0, (double)(pos));

            tmp = tmp + (double)delta;

            if (tmp > maxFreq) tmp = (double)maxFreq;
            if (tmp < minFreq) tmp = (double)minFreq;

            FreqValue = Convert.ToInt32(tmp);



        }

        /// <summary>
        /// Steps the top digit up by one, adding 10^8 = 100,000,000.
        /// </summary>
        private void btnUp9_Click(object sender, EventArgs e)
        {
            IncrLabel(lbl9, 8, +1);
        }


        /// <summary>
        /// Entering a digit selects and tints it, and leaving sets the selection back to 0 with the
        /// grey colour. The same pair repeats for every column below.
        /// </summary>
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
            SelectLabel(lbl1, 0, true);
        }

        /// <summary>
        /// A press steps the digit once straight away, records the column in labelSelected without
        /// retinting, and starts the timer in the same direction, so holding the button keeps
        /// stepping after the 300 ms delay. Each column's up and down handlers follow this pattern
        /// with their own pos and sign.
        /// </summary>
        private void btnUp9_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl9, 8, +1);
            SelectLabel(lbl9, 9, false);
            EnableTimer(true, +1);
        }

        /// <summary>
        /// Release clears labelSelected and stops the timer; the hover tint is left until the
        /// pointer leaves.
        /// </summary>
        private void btnUp9_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl9, 0, false);
            EnableTimer(false, 0);
        }

        /// <summary>
        /// Subtracts 100,000,000. From 50,000,000 the sum would be -50,000,000, which clamps to
        /// minFreq, 0 by default.
        /// </summary>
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
        private void btnUp8_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl8, 7, +1);
            SelectLabel(lbl8, 8, false);
            EnableTimer(true, +1);
        }

        private void btnUp8_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl8, 0, false);
            EnableTimer(false, 0);
        }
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
        private void btnUp7_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl7, 6, +1);
            SelectLabel(lbl7, 7, false);
            EnableTimer(true, +1);
        }

        private void btnUp7_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl7, 0, false);
            EnableTimer(false, 0);
        }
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
        private void btnUp6_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl6, 5, +1);
            SelectLabel(lbl6, 6, false);
            EnableTimer(true, +1);
        }

        private void btnUp6_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl6, 0, false);
            EnableTimer(false, 0);
        }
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
        private void btnUp5_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl5, 4, +1);
            SelectLabel(lbl5, 5, false);
            EnableTimer(true, +1);
        }

        private void btnUp5_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl5, 0, false);
            EnableTimer(false, 0);
        }
        /// <summary>
        /// pos 4, so each step is 10,000: 123456789 becomes 123446789.
        /// </summary>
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

        private void btnUp4_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl4, 3, +1);
            SelectLabel(lbl4, 4, false);
            EnableTimer(true, +1);
        }

        private void btnUp4_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl4, 0, false);
            EnableTimer(false, 0);
        }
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

        private void btnUp3_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl3, 2, +1);
            SelectLabel(lbl3, 3, false);
            EnableTimer(true, +1);
        }

        private void btnUp3_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl3, 0, false);
            EnableTimer(false, 0);
        }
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

        private void btnUp2_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl2, 1, +1);
            SelectLabel(lbl2, 2, false);
            EnableTimer(true, +1);
        }

        private void btnUp2_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl2, 0, false);
            EnableTimer(false, 0);
        }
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
        /// <summary>
        /// Column 1 is the ones digit; pos 0 makes each step exactly 1.
        /// </summary>
        private void btnUp1_MouseDown(object sender, MouseEventArgs e)
        {
            IncrLabel(lbl1, 0, +1);
            SelectLabel(lbl1, 1, false);
            EnableTimer(true, +1);
        }

        private void btnUp1_MouseUp(object sender, MouseEventArgs e)
        {
            SelectLabel(lbl1, 0, false);
            EnableTimer(false, 0);
        }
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
        /// <summary>
        /// Hovering either arrow of a column selects and tints that column's label, the same as
        /// hovering the label itself.
        /// </summary>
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

        /// <summary>
        /// Clicking reselects the digit with its tint, with the same effect as entering it with the
        /// mouse.
        /// </summary>
        private void lbl1_Click(object sender, EventArgs e)
        {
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

 


    }

}
