/*
 * Draws a horizontal frequency ruler as a Windows Forms control and lets the user scroll it with
 * the mouse wheel or by dragging. The visible window is centred on DisplValue and is DisplSpan
 * hertz wide. CalcPoint and CalcFreq convert between hertz and pixel x within that window, and the
 * drawing routines place everything through CalcPoint. The paint handler draws in layers:
 * background, optional border, inner span, then band names or tick marks, then the zoom and tune
 * overlays, and last the tuned line at RealValue. Scrolling moves DisplValue and RealValue
 * together, keeping their difference, and keeps the centre half of MinimumSpan inside
 * MinValue..MaxValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FreqScrollBarLib {
    public class FreqScrollBar : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Number formats indexed by Precision, giving 0 to 3 decimals; a Precision outside 0..3
        /// throws an index exception in the AutoUnit and Fixed_kHz paths of FormatFreqValue.
        /// </summary>
        private string[] StringFormatVector = { "##0", "##0.0", "##0.00", "##0.000" };
        private Font main_font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8);

        public bool DrawInnerSpanEnabled = false;

        /// <summary>
        /// Frequency under the pointer at mouse-down; while dragging, MouseMove recentres the
        /// window so this frequency stays under the pointer.
        /// </summary>
        private double ClickFreq = 0.0; // Click frequency


        // The real untuned span
        // The device hasn't moved but the window display is different.
        public int MinValue = 9000;     // In Hz
        public int MaxValue = 300000000;    // In Hz
        public int RealSpan = 100000000; // when zoom out to full spectrum windsow
        /// <summary>
        /// Width in hertz of the visible window; CalcPoint stretches it over the control's full
        /// pixel width.
        /// </summary>
        public int DisplSpan = 100000000;
        /// <summary>
        /// Range shaded with inner_span_brush when DrawInnerSpanEnabled is set.
        /// </summary>
        public long InnerStart = 10000000;
        public long InnerStop = 20000000;
        public int Precision = 0;

        /// <summary>
        /// Tuned frequency marked by the centre line; wheel and drag shift it by the same amount as
        /// DisplValue, and each paint clamps it into the allowed range.
        /// </summary>
        public long RealValue = 200000000;      // Frequency not scrolled
        /// <summary>
        /// Centre of the visible window.
        /// </summary>
        public long DisplValue = 200000000;     // Frequency scrolled left or right
        /// <summary>
        /// Hertz moved per wheel notch.
        /// </summary>
        public int ScrollStep = 100000;     // This is the step for scrolling
        /// <summary>
        /// Half of this is the margin kept between the window centre and MinValue or MaxValue.
        /// </summary>
        public int MinimumSpan = 1000000;   // This is the minumum span the bar can display
        /// <summary>
        /// TickStep and LabelStep are used only by the StepFixed style; its loops advance by
        /// TickStep/2, TickStep and LabelStep, so these must be positive for drawing to finish.
        /// </summary>
        public int TickStep = 10000;        // Tick step for rule
        public int LabelStep = 20000;       // Label step

        public bool DisplayBandStr = false;
        public bool DrawBorder = false;

        /// <summary>
        /// Band names, paired by index with BandFreq; both arrays hold 20 entries.
        /// </summary>
        private string[] BandStr = { "160m", "120m", "80m", "75m", "60m", "49m", "40m", "30m", "25m",
                                  "20m", "19m", "17m", "15m", "13m", "12m", "11m", "10m", "6m", "4m", "2m" };

        private uint[] BandFreq = { 1840000, 2397500, 3650000, 3950000, 4905000, 6050000, 7150000, 10125000, 11850000,
            14175000, 15450000, 18118000, 21225000, 21650000, 24940000, 25850000, 28850000,
            50500000, 70200000, 145000000 };

        public Color BackgroundColor = Color.DimGray;
        public Color GridColor = Color.Silver;
        public Color BorderColor = Color.Black;
        public Color TopBorderColor = Color.Black;
        public Color BottomBorderColor = Color.Black;
        public Color CenterLineColor = Color.DarkRed;
        public Color InnerSpanColor = Color.FromArgb(128, Color.DarkOrange);
        public Color TuneSpanColor = Color.FromArgb(128, Color.DarkRed);
        public Color ZoomColor = Color.FromArgb(128, Color.LightBlue);

        public FreqScrollBar() {
            InitializeComponent();
            // Double buffering makes the paint handler draw into a back buffer; SetColors has to
            // run before the first paint because the brushes and pens start null.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            MouseWheel += new MouseEventHandler(MouseWheelH);
            SetColors();

        }


        Brush line_brush;
        Brush bkg_brush;
        Pen line_pen;
        Pen center_line_pen;

        Brush inner_span_brush;
        Brush border_brush;
        Brush top_border_brush;
        Brush bottom_border_brush;
        Brush tune_brush;
        Brush zoom_brush;

        Pen border_pen;
        Pen top_border_pen;
        Pen bottom_border_pen;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // FreqScrollBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FreqScrollBar";
            this.Size = new System.Drawing.Size(436, 37);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FreqScrollBar_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FreqScrollBar_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FreqScrollBar_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FreqScrollBar_MouseUp);
            this.ResumeLayout(false);

        }


        public enum FreqFomat { AutoUnit, Fixed_kHz, Fixed_MHz }
        public FreqFomat LabelFormat = FreqFomat.AutoUnit;

        public enum TickDivStyle { DivFixed10, StepFixed }
        public TickDivStyle BarTickStyle = TickDivStyle.DivFixed10;

        public bool DrawTuneSpan = false;
        public bool DrawZoomSpan = false;
        public long StartTuneSpan = 0;
        public long StopTuneSpan = 0;
        public int StartZoomSpan = 0;
        public int StopZoomSpan = 0;


        // Format frequency string
        string FormatFreqValue(double val) {
            // Scales the value and appends the unit with no space; for example AutoUnit with
            // Precision 3 turns 14175000 into 14.175MHz.
            string fstr = "";
            string unit = "";
            // AutoUnit picks Hz below 1000, kHz below 1e6 and MHz below 1e9; values of 1e9 and
            // above are formatted unscaled with no unit, and negative values give an empty string.
            if (LabelFormat == FreqFomat.AutoUnit && val >= 0) {
                if (val < 1000)
                    unit = "Hz";
                else if (val < 1000000) {
                    val = val * 0.001;
                    unit = "kHz";
                } else if (val < 1000000000) {
                    val = val * 0.000001;
                    unit = "MHz";
                }
                fstr = val.ToString(StringFormatVector[Precision]) + unit;
                
            }
            if (LabelFormat == FreqFomat.Fixed_kHz) {
                val = val * 0.001;
                fstr = val.ToString(StringFormatVector[Precision]) + "kHz";
            }
            if (LabelFormat == FreqFomat.Fixed_MHz) {
                val = val * 0.000001;
                // Fixed_MHz always shows one decimal and ignores Precision.
                fstr = val.ToString(StringFormatVector[1]) + "MHz";
            }
            return fstr;
        }

        // Calc X position from frequency
        int CalcPoint(double val) {
            // x = (val - window start) / DisplSpan × Width, rounded by Convert.ToInt32. Example:
            // DisplValue 200 MHz, DisplSpan 100 MHz, Width 436 puts 175 MHz at 0.25 × 436 = 109.
            // Frequencies outside the window give x below 0 or above Width.
            int result = 0;
            double start_pos = DisplValue - DisplSpan / 2d;
            double stop_pos = DisplValue + DisplSpan / 2d;

            double X = ((val - start_pos) / (stop_pos - start_pos)) * this.Width;

            result = Convert.ToInt32(X);

            return result;
        }

        double CalcFreq(int x) {
            double result = 0.0;
            double start_pos = DisplValue - DisplSpan / 2d;
            double stop_pos = DisplValue + DisplSpan / 2d;

            double X = x;

            // Inverse of CalcPoint: start + x × span / Width, so x 109 in the same window gives
            // back 175 MHz.
            result = (X * (stop_pos - start_pos) + this.Width * start_pos) / this.Width;
            return result;
        }

        public bool BarEnabled = true;
        /// <summary>
        /// true inverts the mouse wheel: a notch up scrolls down.
        /// </summary>
        public bool WheelDirection = false;

        void DrawInnerSpan(Graphics g) {

            int x1 = CalcPoint(InnerStart);
            int x2 = CalcPoint(InnerStop);

            g.FillRectangle(inner_span_brush, x1, 0, (x2 - x1), this.Height);
        }

        // Draw labeled division marks
        void DrawTick(Graphics g) {
            // Ten divisions per window, whatever the zoom.
            double tick_step = DisplSpan / 10d;
            double start_pos = DisplValue - DisplSpan / 2d;
            double stop_pos = DisplValue + DisplSpan / 2d;

            // First mark is the window start snapped to a tick multiple, with Convert.ToInt32
            // rounding halves to even. Example: DisplValue 14.175 MHz and span 1 MHz give start
            // 13.675 MHz; 136.75 + 0.5 rounds to 137, so the marks run 13.7 to 14.6 MHz.
            double XX = Convert.ToInt32(start_pos / tick_step + 0.5) * tick_step;
            string disp_val = "";
            Point X = new Point();
            SizeF h = new Size();

            // Ten positions are tried, and any outside start..stop is skipped.
            for (int i = 0; i < 10; i++) {
                X.X = CalcPoint(XX);

                if (XX >= start_pos && XX <= stop_pos) {
                    g.DrawLine(line_pen, X.X, 0, X.X, 4);
                    disp_val = FormatFreqValue(XX);

                    h = g.MeasureString(disp_val, main_font);

                    // Label centred on the mark, just below its 4-pixel line.
                    g.DrawString(disp_val, main_font, line_brush, new Point(X.X - (int)(h.Width / 2), 4));
                }
                XX += tick_step;
            }
        }


        // Draw evenly spaced division marks
        void DrawTickFixedStep(Graphics g) {
            double tick_step = TickStep;
            double half_tick_step = TickStep / 2d;
            double label_step = LabelStep;
            double start_pos = DisplValue - DisplSpan / 2d;
            double stop_pos = DisplValue + DisplSpan / 2;

            // Each of the three grids starts at the window start, snapped to its own step.
            double XX = Convert.ToInt32(start_pos / tick_step + 0.5) * tick_step;
            double YY = Convert.ToInt32(start_pos / half_tick_step + 0.5) * half_tick_step;
            double ZZ = Convert.ToInt32(start_pos / label_step + 0.5) * label_step;

            int last_label = 0;
            int delta_x = 0;

            string disp_val = "";
            
            Point X = new Point();
            X.X = 0;
            SizeF h = new Size();

            int count = 0;

            // First pass: 4-pixel marks every half TickStep.
            while (YY <= stop_pos) {
                X.X = CalcPoint(YY);

                if (YY >= start_pos)
                    g.DrawLine(line_pen, X.X, 0, X.X, 4);

                YY += half_tick_step;
                count++;
            }

            int countX = 0;

            // Second pass: 8-pixel marks every TickStep, drawn over the half-step marks at the
            // same positions.
            while (XX <= stop_pos) {
                X.X = CalcPoint(XX);

                if (XX >= start_pos)
                    g.DrawLine(line_pen, X.X, 0, X.X, 8);

                XX += tick_step;
                countX++;
            }

            countX = 0;

            // Third pass: labels every LabelStep. The first candidate skips the overlap test; each
            // later one is drawn only if its left edge lies right of last_label, the right edge of
            // the last label drawn, which starts at 0.
            while (ZZ <= stop_pos) {
                X.X = CalcPoint(ZZ);

                if (X.X >= 0) {
                    disp_val = FormatFreqValue(ZZ);
                    h = g.MeasureString(disp_val, main_font);

                    delta_x = X.X - (int)(h.Width / 2);

                    if (delta_x > last_label || countX == 0) {
                        g.DrawString(disp_val, main_font, line_brush, new Point(X.X - (int)(h.Width / 2), 8));
                        last_label = X.X + (int)(h.Width / 2);
                    }
                }
                ZZ += label_step;
                countX++;
            }


        }

        // Display band string instead of tick marks
        void DrawBand(Graphics g) {
            double start_pos = DisplValue - DisplSpan / 2d;
            double stop_pos = DisplValue + DisplSpan / 2d;

            Point XX = new Point();
            string disp_val = "";
            SizeF h = new Size();

            int last_point = 0;
            int delta_x = 0;

            // Bands outside the window are skipped. A visible band gets a 4-pixel mark and a
            // centred name unless the name would overlap the previous one, in which case both are
            // left out.
            for (int i = 0; i < BandFreq.Length; i++) {

                if (BandFreq[i] >= start_pos && BandFreq[i] <= stop_pos) {

                    XX.X = CalcPoint(BandFreq[i]);
                    disp_val = BandStr[i];

                    h = g.MeasureString(disp_val, main_font);

                    delta_x = XX.X - (int)(h.Width / 2);

                    // i == 0 lets only the first table entry bypass the overlap test.
                    if (delta_x > last_point || i == 0) {
                        g.DrawLine(line_pen, XX.X, 0, XX.X, 4);

                    g.DrawString(disp_val, main_font, line_brush, new Point(XX.X - (int)(h.Width / 2), 4));
                    last_point = XX.X + (int)(h.Width / 2);
                    }


                }



            }

        }

        // Mouse wheel to scroll
        public void MouseWheelH(object sender, MouseEventArgs e) {
            if (BarEnabled) {
                int dir = 0;
                // One standard notch is 120 delta units, and dir is rounded to whole notches: -240
                // gives -2 and a move of -200000 Hz at the default ScrollStep, while deltas of 60
                // or less in size round to 0 and do nothing.
                dir = Convert.ToInt32(e.Delta / 120f);
                if (WheelDirection) dir = -dir;

                // Offset is taken before moving so RealValue can be shifted by the same amount
                // afterwards.
                long offset = DisplValue - RealValue;

                if (dir != 0) {
                    int move = dir * ScrollStep;
                    DisplValue += move;
                    // Clamp keeps the centre MinimumSpan/2 inside MinValue..MaxValue; with the
                    // defaults that is 509000 to 299500000 Hz.
                    if (DisplValue > (MaxValue - MinimumSpan / 2)) {
                        DisplValue = MaxValue - MinimumSpan / 2;
                    } else if (DisplValue < (MinValue + MinimumSpan / 2)) {
                        DisplValue = MinValue + MinimumSpan / 2;
                    }
                    RealValue = DisplValue - offset;
                    this.Invalidate();
                }
            }
        }


        private void FreqScrollBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

            // Layers drawn later cover earlier ones, so the overlays lie over the ticks and the
            // tuned line is on top.
            g.FillRectangle(bkg_brush, this.ClientRectangle);

            if (DrawBorder) {
                g.DrawLine(border_pen, 0, 0, 0, Height - 1);
                g.DrawLine(border_pen, Width - 1, 0, Width - 1, Height - 1);
                g.DrawLine(top_border_pen, 0, 0, Width - 1, 0);
                g.DrawLine(bottom_border_pen, 0, Height - 1, Width - 1, Height - 1);
            }

            // Paint applies the same clamp to RealValue, so a value set from outside is corrected
            // at the next repaint.
            if (RealValue > (MaxValue - MinimumSpan / 2)) {
                RealValue = MaxValue - MinimumSpan / 2;
            }

            if (RealValue < (MinValue + MinimumSpan / 2)) {
                RealValue = MinValue + MinimumSpan / 2;
            }

            if (DrawInnerSpanEnabled) {
                DrawInnerSpan(g);
            }

            // Band names replace the tick marks rather than adding to them.
            if (DisplayBandStr) {
                DrawBand(g);
            } else {
                if (BarTickStyle == TickDivStyle.DivFixed10) {
                    DrawTick(g);
                }
                if (BarTickStyle == TickDivStyle.StepFixed) {
                    DrawTickFixedStep(g);
                }
            }

            // With the default colours the zoom and tune overlays have alpha 128, so the ticks
            // show through.
            if (DrawZoomSpan) {
                int x1 = CalcPoint(StartZoomSpan);
                int x2 = CalcPoint(StopZoomSpan);

                g.FillRectangle(zoom_brush, x1, 0, (x2 - x1), this.Height);
            }

            if (DrawTuneSpan) { 
            int x1 = CalcPoint(StartTuneSpan);
            int x2 = CalcPoint(StopTuneSpan);

            g.FillRectangle(tune_brush, x1, 0, (x2 - x1), this.Height);
            }

            // Draw center (tuned) line
            if (RealValue >= (DisplValue - DisplSpan / 2) && RealValue <= (DisplValue + DisplSpan / 2)) {
                int XX = CalcPoint(RealValue);
                g.DrawLine(center_line_pen, XX, 0, XX, Height);
            }


        }

        public void SetColors() {
            // Builds new brushes and pens from the colour fields, so colour changes take effect
            // only after this is called and the control repaints.
            bkg_brush = new SolidBrush(BackgroundColor);
            line_brush = new SolidBrush(GridColor);
            center_line_pen = new Pen(new SolidBrush(CenterLineColor));
            line_pen = new Pen(line_brush);

            // FromArgb(128, …) sets the alpha to 128, whatever alpha InnerSpanColor already has.
            inner_span_brush = new SolidBrush(Color.FromArgb(128, InnerSpanColor));

            border_brush = new SolidBrush(BorderColor);
            top_border_brush = new SolidBrush(TopBorderColor);
            bottom_border_brush = new SolidBrush(BottomBorderColor);

            border_pen = new Pen(border_brush);
            top_border_pen = new Pen(top_border_brush);
            bottom_border_pen = new Pen(bottom_border_brush);

            zoom_brush = new SolidBrush(ZoomColor);
            tune_brush = new SolidBrush(TuneSpanColor);
        }

        public bool MouseDragMode = false;

        private void FreqScrollBar_MouseDown(object sender, MouseEventArgs e) {

            if (BarEnabled) {
                MouseDragMode = true;
                // Remember the frequency under the pointer for MouseMove to hold in place.
                ClickFreq = CalcFreq(e.X);
            }
        }

        private void FreqScrollBar_MouseUp(object sender, MouseEventArgs e) {
            // Ends dragging even when BarEnabled is false.
            MouseDragMode = false;
        }

        private void FreqScrollBar_MouseMove(object sender, MouseEventArgs e) {
            if (BarEnabled && MouseDragMode) {

                double start_pos = DisplValue - DisplSpan / 2;
                double stop_pos = DisplValue + DisplSpan / 2;

                long offset = DisplValue - RealValue;

                // New centre chosen so CalcFreq(e.X) equals ClickFreq: ClickFreq minus the hertz
                // between the pointer and the control's middle. Example: span 100 MHz, Width 400,
                // pointer at 300 gives 250000 Hz per pixel × 100 = 25 MHz below ClickFreq.
                double d = ClickFreq - ((stop_pos - start_pos) / Width) * (e.X - Width / 2);



                // Same clamp as the wheel handler, applied to the candidate centre before it is
                // stored.
                if (d > ((int)MaxValue - MinimumSpan / 2)) {
                    DisplValue = MaxValue - MinimumSpan / 2;
                } else if (d < ((int)MinValue + MinimumSpan / 2)) {
                    DisplValue = MinValue + MinimumSpan / 2;
                } else {
                    DisplValue = (int)d;
                }

                // RealValue keeps its offset from DisplValue, so the tuned line moves with the
                // window.
                RealValue = DisplValue - offset;

                this.Invalidate();
            }
        }
    }
}
