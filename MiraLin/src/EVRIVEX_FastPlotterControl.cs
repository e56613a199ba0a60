using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
namespace MiraLin
{
/// <summary>
/// Spectrum plot. Like EVRIVEX_ScopePlotterControl it draws by writing bytes straight into locked
/// 32 bpp bitmaps: rgbGridValues caches background, grid and scale labels; each frame copies it to
/// rgbValues and draws fill, persistence, reference, max-hold and the trace there. Filter and notch
/// rectangles, tuning lines, band plot, station labels, markers, info strings, zoom rectangle and
/// cursor are then drawn over it with GDI+.
/// X values (Xdata1, tuning and notch positions) are trace indices from XStart to XStop; StartFreq
/// and StopFreq are the frequencies at the two ends of the trace.
/// </summary>
public class EVRIVEX_FastPlotterControl : System.Windows.Forms.UserControl
{
    const int PIXEL_WIDTH = 4; //32-bit depth 1 byte ARGB (RGB image with 8-bit per channel)
    const int RX_NUM = 4; //receivers with tuning line and filter rectangle
    public enum enCursorType { DEFAULT, CROSS, LARGE_CROSS }
    /// <summary>
    /// Rows of Mk1MeasList / Mk2MeasList.
    /// </summary>
    public enum enMarkerParams { FREQ, LEVEL, SNR, SNR_AVERAGE, NOISE_FLOOR, NOISE_FLOOR_1HZ }
    public enum PlotType { Spectrum, Constellation }
    // The Container for the Components used in this control
    private System.ComponentModel.IContainer components;
    private double xRangeStart = 0; //Xstart

    private System.Drawing.Bitmap GridBitmap;
    private System.Drawing.Bitmap CompleteBitmap;

    int bmpDataStride; //number of byte for each pixel line
    byte[] rgbValues; //per-frame buffer
    byte[] rgbGridValues; //background, grid and labels
    int bytes_grid;
    public int bound_left; //left limit of the plot area
    public int bound_right;//right limit of the plot area
    public int b_bottom;//low limit of the plot area
    public double[] Xdata1;
    public double[] Ydata1;
    /// <summary>
    /// Max-hold or persistence trace, filled by the caller; drawn when ShowMH or PersistanceOn.
    /// </summary>
    public double[] XdataMH;
    public double[] YdataMH;
    private double[] YdataRef;
    /// <summary>
    /// Points of Ydata1 in the trace. AddData keeps TraceLength (points added so far, 0 = all
    /// Trace1Length) and TraceStartIndex (oldest point) for a scrolling time trace.
    /// </summary>
    public int Trace1Length = 0;
    public int TraceLength = 0;
    public int TraceStartIndex = 0;
    public bool Curve1Enabled = true;
    public bool ShowMH = false;
    public bool PersistanceOn = false;
    public bool FillUnderTrace = false;
    public PlotType PlotterType = PlotType.Spectrum;
    /// <summary>
    /// Trace shift in X units while the spectrum is dragged for tuning.
    /// </summary>
    public long Xoffset = 0;
    public bool EnableBitmapBkg = false;
    /// <summary>
    /// Background palette of the plot area: colours at percent stops counted from the top.
    /// </summary>
    public double[] BgThrValColor = new double[] { 0, 100 };
    public Color[] BgColorVector = new Color[] { Color.Black, Color.FromArgb(0, 0, 48) };
    Bitmap b_back;

    public double StartFreq = 0;
    public double StopFreq = 0;
    public double GlobalStartFreq = 0;
    public double GlobalStopFreq = 0;
    public long IFCenter = 0;
    public double YStartR = -50;
    public double YStopR = 50;
    /// <summary>
    /// Hz between vertical grid lines; 0 divides the width in DivX parts.
    /// </summary>
    public double FreqGridStep = 0;
    /// <summary>
    /// 1 audio (labels in Hz), 2 absolute frequency, 3 frequency relative to IFCenter.
    /// </summary>
    public int GridType = 2;
    /// <summary>
    /// 0 grid frequencies under the plot, 1 START / CENTER / STOP strings, 2 START / STOP strings.
    /// </summary>
    public int BottomLabelsMode = 0;
    /// <summary>
    /// 0 Hz, 1 kHz for the grid frequency labels.
    /// </summary>
    public int FreqMeasUnit = 0;
    public bool ShowYLabels = true;
    public bool ShowHScale = true;
    public string YUnitsStr = "";
    public string XdivString = "";
    public string SpanString = "";
    public string StartFreqStr = "";
    public string StopFreqStr = "";
    public string CenterFreqStr = "";
    public string DemodFreqStr = "";
    public string FFtResString = "";
    public string PlotAvgDepthStr = "";
    public double NyqFreq = 0;
    public bool ShowNyqFreq = false;

    public Color DrawColorMH = Color.Silver;
    public Color DrawColorWMH = Color.Beige;
    public Color DrawColorRef = Color.LightSkyBlue;
    public Color FillerColor = Color.FromArgb(128, 135, 206, 235);
    public Color ContactColor = Color.SkyBlue;
    public Color CursorColor = Color.SkyBlue;
    public Color NyqColor = Color.SkyBlue;
    public Color FilterLineColor = Color.Red;
    public Font FontAxis = new Font("DejaVu Sans Mono", 7);
    public Font MkFont = new Font("DejaVu Sans Mono", 7);
    public Font CursorStringFont = new Font("DejaVu Sans Mono", 8);
    public Font AvgStringFont = new Font("DejaVu Sans Mono", 7);

    // tuning lines and filter rectangles of the receivers, in X units
    public double[] TuningRx = new double[] { -1, -1, -1, -1 };
    public double[] StartTuning1Rx = new double[] { -1, -1, -1, -1 };
    public double[] StopTuning1Rx = new double[] { -1, -1, -1, -1 };
    public double[] StartTuning2Rx = new double[] { -1, -1, -1, -1 };
    public double[] StopTuning2Rx = new double[] { -1, -1, -1, -1 };
    public bool[] DisplayTuningLineRx = new bool[] { true, true, true, true };
    public bool[] DisplayTuningLabelRx = new bool[] { false, false, false, false };
    public bool[] DisplayFilterRectRx = new bool[] { true, true, true, true };
    /// <summary>
    /// 0 one passband (StartTuning1Rx..StopTuning1Rx), 1 two passbands (also StartTuning2Rx..).
    /// </summary>
    public int[] FilterRectTypeRx = new int[] { 0, 0, 0, 0 };
    public Color[] TuneLineColorVector = new Color[] { Color.Red, Color.Yellow, Color.Lime, Color.Cyan };
    public int[] FilterRectAlphaVector = new int[] { 128, 128, 128, 128 };
    public int SelectedVRXId = 0;
    /// <summary>
    /// Outlines the filter rectangles in FilterLineColor.
    /// </summary>
    public bool FilterCurveEnabled = false;

    // notches, in X units
    public double Notch1Start, Notch1Stop, Notch2Start, Notch2Stop;
    public string Notch1Str = "";
    public string Notch2Str = "";
    public bool Notch1CurveEnabled, Notch2CurveEnabled, Notch1Active, Notch2Active, Notch1Selected, Notch2Selected;
    public Color Notch1LineColor = Color.Lime;
    public Color Notch2LineColor = Color.Fuchsia;
    public int Notch1RectAlpha = 128;
    public int Notch2RectAlpha = 128;

    // markers: drawn on the trace point Mk1Index / Mk2Index with the enabled rows of their list
    public bool Mk1Enabled, Mk2Enabled;
    public int Mk1Index, Mk2Index;
    public Color Mk1Color = Color.Lime;
    public Color Mk2Color = Color.Cyan;
    public List<MkMeasClass> Mk1MeasList = NewMeasList();
    public List<MkMeasClass> Mk2MeasList = NewMeasList();
    public int MkRightBorderDist = 0;
    public int MkTopBorderDist = 0;
    public bool DeltaMkActive = false;
    public string DeltaMkString = "";
    public Color DeltaMkColor = Color.Fuchsia;

    public List<StationContact> StationContactList = new List<StationContact>();
    public bool DisplayStationContactList = false;
    public bool StationDisplayEnable = true;
    /// <summary>
    /// Rotation of the station labels in degrees (0 horizontal, -90 upward).
    /// </summary>
    public float StationDisplayAngle = -90;

    public List<RadioAmBandPlot> RadioAmBandList = new List<RadioAmBandPlot>();
    public bool ShowRadioAmFreq = false;
    public string RadioAmBandString = "";

    public enCursorType CursorType = enCursorType.DEFAULT;
    public Point MousePos = new Point(0, 0);
    public bool MouseOverForm = false;
    public bool MouseOverWaterfall = false;
    public bool CursorStringEnabled = false;
    public Point CursorStringPoint = new Point(0, 0);
    private string cursorString = "";
    private Color cursorStringColor = Color.SkyBlue;
    public bool DrawZoomRect = false;
    public Point StartZoomPoint, StopZoomPoint;

    double PlotAreaW;
    double PlotSpan;
    double PlotAreaH;
    double PlotAmpl;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if (components != null) 
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        //
        // EVRIVEX_FastPlotterControl
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.Name = "EVRIVEX_FastPlotterControl";
        this.Size = new System.Drawing.Size(1024, 512);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.EVRIVEX_FastPlotterControl_Paint);
        this.Resize += new System.EventHandler(this.EVRIVEX_FastPlotterControl_Resize);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// X-Axis divisions when FreqGridStep is 0
    /// </summary>
    [Category("Axis")]
    [Description("X-Axis Point Per Division")]
    public int DivX
    {
        // Geometry and colours of the grid take effect the next time InitGrid rebuilds it, after
        // RedrawGrid or a resize. Border and range setters also update the conversions at once.
        get { return divX; }
        set {
            divX = value;
        }
    }
    /// <summary>
    /// Y-Axis Point Per Division 
    /// </summary>
    [Category("Axis")]
    [Description("Y-Axis Point Per Division")]
    public int DivY
    {
        get { return divY; }
        set {
            divY = value;
        }
    }
    [Category("Axis")]
    [Description("Left side border width in pixel")]
    public int BorderLeft
    {
        get { return borderLeft; }
        set {
            borderLeft = value; CalcBounds();
        }
    }
    [Category("Axis")]
    [Description("Right side border width in pixel")]
    public int BorderRight
    {
        get { return borderRight; }
        set {
            borderRight = value; CalcBounds();
        }
    }
    [Category("Axis")]
    [Description("Bottom border height in pixel")]
    public int BorderBottom
    {
        get { return borderBottom; }
        set {
            borderBottom = value; CalcBounds();
        }
    }
    [Category("Axis")]
    [Description("Top border height in pixel")]
    public int BorderTop
    {
        get { return borderTop; }
        set {
            borderTop = value; CalcBounds();
        }
    }
    [Category("Colors")]
    [Description("Background color")]
    public Color BkgColor
    {
        get { return bkgColor; }
        set {
            bkgColor = value;
        }
    }
    [Category("Colors")]
    [Description("Drawing color of the trace")]
    public Color DrawColor
    {
        get { return drawColor; }
        set {
            drawColor = value;
        }
    }
    [Category("Colors")]
    public Color GridColor
    {
        get { return gridColor; }
        set {
            gridColor = value;
        }
    }
    [Category("Colors")]
    [Description("Grid labels color")]
    public Color GridLabelsColor
    {
        get { return gridLabelsColor; }
        set {
            gridLabelsColor = value;
        }
    }
    [Category("Colors")]
    [Description("Other Info color")]
    public Color InfoColor
    {
        get { return infoColor; }
        set {
            infoColor = value;
        }
    }
    [Category("Axis")]
    [Description("The start of the data range on the x axis")]
    public double XStart
    {
        get { return xRangeStart; }
        set {
            xRangeStart = value; CalcBounds();
        }
    }
    [Category("Axis")]
    [Description("The end of the data range on the x axis")]
    public double XStop
    {
        get { return xRangeEnd; }
        set {
            xRangeEnd = value; CalcBounds();
        }
    }
    [Category("Axis")]
    [Description("The start of the data range on the y axis")]
    public double YStart
    {
        get { return yRangeStart; }
        set {
            yRangeStart = value; CalcBounds();
        }
    }
    [Category("Axis")]
    [Description("The end of the data range on the y axis")]
    public double YStop
    {
        get { return yRangeEnd; }
        set {
            yRangeEnd = value; CalcBounds();
        }
    }
    private int divX = 10; //Xdiv
    private int divY = 10; //Ydiv
    private int borderLeft = 10; //LeftDiv
    private int borderRight = 10; //RightDiv
    private int borderBottom = 10; 
    private int borderTop = 10; 
    private Color bkgColor = System.Drawing.Color.Black;
    private Color drawColor = System.Drawing.Color.WhiteSmoke;
    private Color gridColor = System.Drawing.Color.Gray;
    private Color gridLabelsColor = System.Drawing.Color.Gray;
    private Color infoColor = System.Drawing.Color.DarkOrange;
    private double xRangeEnd = 400; //Xstop
    private double yRangeStart = -50; //YMin
    private double yRangeEnd = 50; //YMax
    private bool SetGrid = true;
    private bool SetBgImage = true;

    private static List<MkMeasClass> NewMeasList()
    {
        List<MkMeasClass> l = new List<MkMeasClass>();
        foreach (enMarkerParams p in Enum.GetValues(typeof(enMarkerParams))) l.Add(new MkMeasClass(false, "", ""));
        return l;
    }

    public void RedrawGrid()
    {
        SetGrid=true;
    }
    public void RedrawBG()
    {
        SetBgImage = true;
        SetGrid = true;
    }
    /// <summary>
    /// Turns the background palette as stored in the settings (percent from the bottom) into
    /// the drawing order (percent from the top).
    /// </summary>
    public void InvertBgArrays()
    {
        if (BgThrValColor == null || BgColorVector == null) return;
        for (int i = 0; i < BgThrValColor.Length; i++) BgThrValColor[i] = 100.0 - BgThrValColor[i];
        Array.Reverse(BgThrValColor);
        Array.Reverse(BgColorVector);
    }
    /// <summary>
    /// Keeps a copy of the current trace, drawn in DrawColorRef until ResetReference.
    /// </summary>
    public void SetReference()
    {
        YdataRef = (Ydata1 == null) ? null : (double[])Ydata1.Clone();
    }
    public void ResetReference()
    {
        YdataRef = null;
    }
    public void SetCursorString(string str, Color col)
    {
        cursorString = str;
        cursorStringColor = col;
    }
    /// <summary>
    /// Appends one value to a scrolling time trace of Trace1Length points in Ydata1; shown on the
    /// next Refresh.
    /// </summary>
    public void AddData(double val)
    {
        if (Ydata1 == null) return;
        int n = Math.Min(Trace1Length, Ydata1.Length);
        if (n <= 0) return;
        if (TraceLength < n)
        {
            Ydata1[(TraceStartIndex + TraceLength) % n] = val;
            TraceLength++;
        }
        else
        {
            Ydata1[TraceStartIndex % n] = val;
            TraceStartIndex = (TraceStartIndex + 1) % n;
        }
    }
    // Bresenham line drawn directly into the pixel buffer
    private void DrawLine(int x0, int y0, int x1, int y1, byte r, byte b, byte g, byte a)
    {
        // Bytes are written in B, G, R, A order, the memory layout of a 32 bpp GDI+ bitmap. A
        // zero-length segment draws its single pixel.
        int dx = x1 - x0;
        int stepX = (dx > 0) ? 1 : -1;
        if (dx < 0) dx = -dx;
        int dy = y1 - y0;
        int stepY = (dy > 0) ? 1 : -1;
        if (dy < 0) dy = -dy;
        int dx2 = dx << 1;
        int dy2 = dy << 1;
        int err;
        if (dy <= dx)
        {
            err = dy2 - dx;
            for (int d = 0; d <= dx; d++)
            {
                SetPixel(rgbValues, x0, y0, r, g, b, a);
                while (err >= 0 && dy > 0)
                {
                    y0 += stepY;
                    err -= dx2;
                }
                x0 += stepX;
                err += dy2;
            }
        }
        else
        {
            err = dx2 - dy;
            for (int d = 0; d <= dy; d++)
            {
                SetPixel(rgbValues, x0, y0, r, g, b, a);
                while (err >= 0)
                {
                    x0 += stepX;
                    err -= dy2;
                }
                y0 += stepY;
                err += dx2;
            }
        }
    }
    private void SetPixel(byte[] buf, int x, int y, byte r, byte g, byte b, byte a)
    {
        if (x < 0 || y < 0 || x >= this.Width || y >= this.Height) return;
        int idx = y * bmpDataStride + x * PIXEL_WIDTH;
        buf[idx] = b;
        buf[idx + 1] = g;
        buf[idx + 2] = r;
        buf[idx + 3] = a;
    }
    // blends col over the pixel with col's alpha
    private void BlendPixel(int x, int y, Color col)
    {
        if (x < 0 || y < 0 || x >= this.Width || y >= this.Height) return;
        int idx = y * bmpDataStride + x * PIXEL_WIDTH;
        double f = col.A / 255.0;
        rgbValues[idx] = (byte)(rgbValues[idx] * (1 - f) + col.B * f);
        rgbValues[idx + 1] = (byte)(rgbValues[idx + 1] * (1 - f) + col.G * f);
        rgbValues[idx + 2] = (byte)(rgbValues[idx + 2] * (1 - f) + col.R * f);
        rgbValues[idx + 3] = (byte)(col.A + rgbValues[idx + 3] * (1 - f));
    }
    public EVRIVEX_FastPlotterControl()
    {
        //Initialize the components required for the EVRIVEX_FastPlotterControl
        InitializeComponent();
        //Set the Control Parameters.
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        CalcBounds();
        SetGrid = true;
    }
    /// <summary>
    /// Plot area and ranges used by the conversions; kept current by the border, range and size
    /// setters.
    /// </summary>
    private void CalcBounds()
    {
        bound_left = borderLeft;
        bound_right = this.Width - borderRight;
        b_bottom = this.Height - borderBottom;
        PlotAreaW = bound_right - bound_left; //area for drawing
        PlotSpan = xRangeEnd - xRangeStart; //amount of x axis values between the ends of the control
        PlotAreaH = b_bottom - borderTop;
        PlotAmpl = yRangeEnd - yRangeStart;
    }
    /// <summary>
    /// X value (trace index) under pixel column x; inverse of the X part of CalculatePoint.
    /// </summary>
    public int CalculatePointFromPos(int x)
    {
        if (PlotAreaW <= 0) return (int)xRangeStart;
        return (int)Math.Round(xRangeStart + PlotSpan / PlotAreaW * (x - (double)bound_left));
    }
    public Point CalculatePoint(double x, double y)
    {
        // calculate a point in our plot area; screen Y grows downward
        return new Point(ToPix(bound_left + ((x - xRangeStart) / PlotSpan) * PlotAreaW),
                         ToPix(b_bottom - ((y - yRangeStart) / PlotAmpl) * PlotAreaH));
    }
    /// <summary>
    /// Pixel of a frequency (between StartFreq and StopFreq) and a level.
    /// </summary>
    public Point CalculatePointFreq(double freq, double y)
    {
        return new Point(ToPix(bound_left + ((freq - StartFreq) / (StopFreq - StartFreq)) * PlotAreaW),
                         ToPix(b_bottom - ((y - yRangeStart) / PlotAmpl) * PlotAreaH));
    }
    // rounds to a pixel; values far outside (or a zero range) end up well off the plot
    private static int ToPix(double v)
    {
        if (double.IsNaN(v)) return -1000000;
        if (v > 1000000) return 1000000;
        if (v < -1000000) return -1000000;
        return (int)Math.Round(v);
    }

    /// <summary>
    /// Clips one segment to the plot rectangle and draws it into rgbValues. The partial X branches
    /// assume p1X &lt; p2X, as for samples in increasing X order. A segment lying wholly left or
    /// right of the plot area draws nothing. Y clipping runs on the already X-clipped endpoints.
    /// </summary>
    private void ClipAndDrawLine(int p1X,int p1Y, int p2X, int p2Y, System.Drawing.Color col)
    {
        bool draw = false;
        // check for XBounds (X1,X2)
        if (p1X >= bound_left && p2X <= bound_right)
        {
            draw = true;
        }
        else if ((p1X < bound_left) && (p2X > (bound_left)) && (p2X <= bound_right))
        {
            double m = (double)(p2Y - p1Y) / (p2X - p1X);
            double n = (p2Y - (m * p2X));
            p1Y = (int)(m * ((double)bound_left) + n);
            p1X = bound_left;
            draw = true;
        }
        else if ((p1X <= bound_right) && (p2X > bound_right) && (p1X >= bound_left))
        {
            double m = (double)(p2Y - p1Y) / (p2X - p1X);
            double n = (p2Y - (m * p2X));
            p2Y = (int)(m * ((double)bound_right) + n);
            p2X = bound_right;
            draw = true;
        }
        else if ((p1X < bound_left) && (p2X > bound_right))
        {
            double m = (double)(p2Y - p1Y) / (p2X - p1X);
            double n = (p2Y - (m * p2X));
            p1Y = (int)(m * ((double)bound_left) + n);
            p1X = bound_left;
            p2Y = (int)(m * ((double)bound_right) + n);
            p2X = bound_right;
            draw = true;
        }
        if (!draw) return;

        if ((p1Y <= borderTop) || (p2Y >= (b_bottom)) || (p2Y <= borderTop))
        {
            if ((p1Y >= borderTop) && (p2Y < borderTop))
            {
                if (p1X != p2X)
                {
                    double m = (double)(p2Y - p1Y) / (p2X - p1X);
                    double n = (p2Y - (m * p2X));
                    p2X = (int)((1 / m) * ((double)borderTop - n));
                }
                p2Y = borderTop;
            }
            else if ((p1Y < borderTop) && ((p2Y >= borderTop)))
            {
                if (p1X != p2X)
                {
                    double m = (double)(p2Y - p1Y) / (p2X - p1X);
                    double n = (p2Y - (m * p2X));
                    p1X = (int)(1 / m * ((double)borderTop - n));
                }
                p1Y = borderTop;
            }
            else if ((p1Y < borderTop) && (p2Y < borderTop)) { draw = false; }
        }

        if ((p1Y <= (b_bottom)) && (p2Y > (b_bottom)))
        {
            if (p1X != p2X)
            {
                double m = (double)(p2Y - p1Y) / (p2X - p1X);
                double n = (p2Y - (m * p2X));
                p2X = (int)((1 / m) * ((double)(b_bottom) - n));
            }
            p2Y = (b_bottom);
        }
        else if ((p1Y > (b_bottom)) && (p2Y <= (b_bottom)))
        {
            if (p1X != p2X)
            {
                double m = (double)(p2Y - p1Y) / (p2X - p1X);
                double n = (p2Y - (m * p2X));
                p1X = (int)((1 / m) * ((double)(b_bottom) - n));
            }
            p1Y = b_bottom;
        }
        else if ((p1Y > (b_bottom)) && (p2Y > (b_bottom))) { draw = false; }
        if (draw) DrawLine(p1X, p1Y, p2X, p2Y, col.R, col.B, col.G, 255);
    }

    /// <summary>
    /// Frequency label of a grid line, in the unit and reference the grid type asks for.
    /// </summary>
    private string FreqLabel(double f)
    {
        if (GridType == 1) return f.ToString("0");
        if (GridType == 3) f -= IFCenter;
        string fmt = (GridType == 3) ? "+#,##0.###;-#,##0.###;0" : "#,##0.###";
        return (FreqMeasUnit == 0) ? f.ToString(fmt) : (f * 0.001).ToString(fmt);
    }

    /// <summary>
    /// X pixels of the vertical grid lines: at multiples of FreqGridStep (counted from IFCenter
    /// for GridType 3) when it is set, else DivX equal divisions.
    /// </summary>
    private List<KeyValuePair<int, double>> VerticalGrid()
    {
        List<KeyValuePair<int, double>> lines = new List<KeyValuePair<int, double>>();
        double span = StopFreq - StartFreq;
        if (PlotterType == PlotType.Spectrum && FreqGridStep > 0 && span > 0 && span / FreqGridStep <= 200)
        {
            double origin = (GridType == 3) ? IFCenter : 0;
            double f = origin + Math.Ceiling((StartFreq - origin) / FreqGridStep) * FreqGridStep;
            for (; f <= StopFreq; f += FreqGridStep)
                lines.Add(new KeyValuePair<int, double>(CalculatePointFreq(f, yRangeStart).X, f));
        }
        else if (divX > 0)
        {
            for (int m = 0; m <= divX; m++)
            {
                double f = StartFreq + span * m / divX;
                lines.Add(new KeyValuePair<int, double>(ToPix(bound_left + PlotAreaW * m / divX), f));
            }
        }
        return lines;
    }

    private void DrawLabels(System.Drawing.Graphics g)
    {
        using (Brush labelBrush = new SolidBrush(gridLabelsColor))
        {
            // level labels, bottom to top, skipping any that would overlap the one below
            if (ShowYLabels && divY > 0)
            {
                float LastPos = this.Height;
                for (int m = 0; m <= divY; m++)
                {
                    double yval = yRangeStart + PlotAmpl * m / divY;
                    int Y = CalculatePoint(xRangeStart, yval).Y;
                    string strY = yval.ToString("##0.#") + YUnitsStr;
                    SizeF sz = g.MeasureString(strY, FontAxis);
                    // left of the plot when the border has room, else just inside it
                    float X = (borderLeft >= sz.Width) ? bound_left - sz.Width : bound_left + 2;
                    float top = Math.Max(borderTop, Math.Min(b_bottom - sz.Height, Y - sz.Height / 2));
                    if (top + sz.Height <= LastPos)
                    {
                        g.DrawString(strY, FontAxis, labelBrush, X, top);
                        LastPos = top;
                    }
                }
            }
            if (!ShowHScale || PlotterType != PlotType.Spectrum) return;
            float yb = b_bottom + 1;
            if (BottomLabelsMode == 0)
            {
                float LastRight = -1;
                foreach (KeyValuePair<int, double> line in VerticalGrid())
                {
                    string s = FreqLabel(line.Value);
                    SizeF sz = g.MeasureString(s, FontAxis);
                    float X = Math.Max(0, Math.Min(this.Width - sz.Width, line.Key - sz.Width / 2));
                    if (X > LastRight)
                    {
                        g.DrawString(s, FontAxis, labelBrush, X, yb);
                        LastRight = X + sz.Width;
                    }
                }
            }
            else
            {
                g.DrawString(StartFreqStr, FontAxis, labelBrush, bound_left, yb);
                SizeF sz = g.MeasureString(StopFreqStr, FontAxis);
                g.DrawString(StopFreqStr, FontAxis, labelBrush, bound_right - sz.Width, yb);
                if (BottomLabelsMode == 1)
                {
                    sz = g.MeasureString(CenterFreqStr, FontAxis);
                    g.DrawString(CenterFreqStr, FontAxis, labelBrush, (bound_left + bound_right - sz.Width) / 2, yb);
                }
            }
        }
    }

    private void InitGrid(System.Drawing.Graphics g)
    {
        // Rebuilt only when SetGrid is set: at construction, on resize, through RedrawGrid,
        // RedrawBG and DrawPlot. Otherwise the cached buffers are reused.
        if (SetGrid)//do it again
        {
            CalcBounds();
            if (SetBgImage || b_back == null || b_back.Width != this.Width || b_back.Height != this.Height) { GenerateBackground(); SetBgImage=false; }
            if (GridBitmap != null) GridBitmap.Dispose();
            GridBitmap = new Bitmap(b_back);
            BitmapData bmpData = GridBitmap.LockBits(new Rectangle(0, 0, this.Width, this.Height),
                                   System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            bmpDataStride = bmpData.Stride;
            IntPtr ptr = bmpData.Scan0; //memory pointer to the image data
            bytes_grid = bmpData.Stride * GridBitmap.Height;
            rgbGridValues = new byte[bytes_grid];
            rgbValues = new byte[bytes_grid];
            Marshal.Copy(ptr, rgbGridValues, 0, bytes_grid);
            //horizontal grid lines at the level divisions
            for (int m = 0; m <= divY; m++)
            {
                int ylabelpoint = CalculatePoint(xRangeStart, yRangeStart + PlotAmpl * (divY - m) / Math.Max(divY, 1)).Y;
                for (int k = bound_left; k <= bound_right; k++)
                    SetPixel(rgbGridValues, k, ylabelpoint, gridColor.R, gridColor.G, gridColor.B, 255);
            }
            //vertical grid lines and the two side lines
            List<KeyValuePair<int, double>> vlines = VerticalGrid();
            vlines.Add(new KeyValuePair<int, double>(bound_left, 0));
            vlines.Add(new KeyValuePair<int, double>(bound_right, 0));
            foreach (KeyValuePair<int, double> line in vlines)
            {
                if (line.Key < bound_left || line.Key > bound_right) continue;
                for (int t = borderTop; t <= b_bottom; t++)
                    SetPixel(rgbGridValues, line.Key, t, gridColor.R, gridColor.G, gridColor.B, 255);
            }
            // Copy the RGB values back to the bitmap
            Marshal.Copy(rgbGridValues, 0, ptr, bytes_grid);
            GridBitmap.UnlockBits(bmpData); //now release bitmap
            try
            {
                // Labels are drawn onto GridBitmap so they end up in the cached buffer.
                using (Graphics gl = System.Drawing.Graphics.FromImage(GridBitmap)) DrawLabels(gl);
            }
            catch
            {
            }
            if (CompleteBitmap != null) CompleteBitmap.Dispose();
            CompleteBitmap = new Bitmap(GridBitmap);
            BitmapData bmpDataComplete = CompleteBitmap.LockBits(new Rectangle(0, 0, this.Width, this.Height),
                                   System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // Read the finished grid back so every frame starts from grid plus labels.
            Marshal.Copy(bmpDataComplete.Scan0, rgbGridValues, 0, bytes_grid); //actual data
            CompleteBitmap.UnlockBits(bmpDataComplete);
            SetGrid = false;
        }// end grid drawing
    }

    private void GenerateBackground()//generate bitmap background
    {
        // BkgColor everywhere; with EnableBitmapBkg the plot area takes the background palette
        // from top to bottom.
        b_back = new Bitmap(this.Width, this.Height, PixelFormat.Format32bppArgb);
        using (Graphics g = Graphics.FromImage(b_back))
        {
            g.Clear(bkgColor);
            if (EnableBitmapBkg && BgColorVector != null && BgColorVector.Length > 0 && BgThrValColor != null && PlotAreaH > 0)
            {
                Color[] pal = EvrivexRangeControl.BuildPalette(BgThrValColor, BgColorVector, (int)PlotAreaH + 1);
                for (int y = 0; y < pal.Length; y++)
                    using (Pen p = new Pen(pal[y])) g.DrawLine(p, bound_left, borderTop + y, bound_right, borderTop + y);
            }
        }
    }

    private int TraceCount()
    {
        if (Xdata1 == null || Ydata1 == null) return 0;
        int n = Math.Min(Trace1Length, Math.Min(Xdata1.Length, Ydata1.Length));
        if (TraceLength > 0 && TraceLength < n) n = TraceLength;
        return n;
    }

    /// <summary>
    /// Screen points of a trace; the live trace is read from TraceStartIndex on (time trace) and
    /// shifted by Xoffset.
    /// </summary>
    private Point[] TracePoints(double[] xd, double[] yd, int n, bool live)
    {
        if (xd == null || yd == null) return new Point[0];
        n = Math.Min(n, Math.Min(xd.Length, yd.Length));
        int len = Math.Min(Trace1Length, yd.Length);
        Point[] pts = new Point[Math.Max(n, 0)];
        for (int i = 0; i < pts.Length; i++)
        {
            double y = live ? yd[(TraceStartIndex + i) % len] : yd[i];
            pts[i] = CalculatePoint(xd[i] + Xoffset, y);
        }
        return pts;
    }

    private void DrawTrace(Point[] pts, Color col)
    {
        for (int i = 0; i < pts.Length - 1; i++)
            ClipAndDrawLine(pts[i].X, pts[i].Y, pts[i + 1].X, pts[i + 1].Y, col);
    }

    /// <summary>
    /// Shades every column of the plot area from the trace down to the bottom, once per column
    /// at the highest point the trace reaches there.
    /// </summary>
    private void FillTrace(Point[] pts, Color col)
    {
        int w = this.Width;
        int[] colTop = new int[w];
        for (int x = 0; x < w; x++) colTop[x] = int.MaxValue;
        for (int i = 0; i < pts.Length - 1; i++)
        {
            Point a = pts[i], b = pts[i + 1];
            if (a.X > b.X) { Point t = a; a = b; b = t; }
            int x0 = Math.Max(a.X, bound_left), x1 = Math.Min(b.X, bound_right);
            for (int x = x0; x <= x1; x++)
            {
                int y = (b.X == a.X) ? Math.Min(a.Y, b.Y) : a.Y + (int)((long)(b.Y - a.Y) * (x - a.X) / (b.X - a.X));
                if (y < colTop[x]) colTop[x] = y;
            }
        }
        for (int x = bound_left; x <= bound_right && x < w; x++)
        {
            if (colTop[x] == int.MaxValue) continue;
            for (int y = Math.Max(colTop[x], borderTop); y < b_bottom; y++) BlendPixel(x, y, col);
        }
    }

    private void DrawData(System.Drawing.Graphics g)
    {
        // Each frame starts from a fresh copy of the cached grid.
        System.Array.Copy(rgbGridValues, rgbValues, bytes_grid);
        try
        {
            int n = TraceCount();
            Point[] live = TracePoints(Xdata1, Ydata1, n, true);
            if (PlotterType == PlotType.Constellation)
            {
                if (Curve1Enabled)
                    foreach (Point p in live)
                        if (p.X >= bound_left && p.X < bound_right && p.Y >= borderTop && p.Y < b_bottom)
                            DrawLine(p.X, p.Y, p.X + 1, p.Y + 1, drawColor.R, drawColor.B, drawColor.G, 255);
            }
            else
            {
                bool showMH = (ShowMH || PersistanceOn) && YdataMH != null;
                Point[] mh = showMH ? TracePoints(XdataMH ?? Xdata1, YdataMH, Math.Min(Trace1Length, YdataMH.Length), false) : null;
                if (FillUnderTrace && Curve1Enabled) FillTrace(live, FillerColor);
                // persistence: the decaying peak envelope is shaded, then outlined
                if (PersistanceOn && mh != null) FillTrace(mh, Color.FromArgb(60, DrawColorMH));
                if (YdataRef != null) DrawTrace(TracePoints(Xdata1, YdataRef, Math.Min(n, YdataRef.Length), false), DrawColorRef);
                if (mh != null) DrawTrace(mh, DrawColorMH);
                if (Curve1Enabled) DrawTrace(live, (ShowMH && mh != null) ? DrawColorWMH : drawColor);
            }
            BitmapData bmpDataComplete = CompleteBitmap.LockBits(new Rectangle(0, 0, CompleteBitmap.Width, CompleteBitmap.Height),
                                  System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            // The full buffer, grid plus traces, is copied into CompleteBitmap and drawn in one
            // DrawImage call.
            Marshal.Copy(rgbValues, 0, bmpDataComplete.Scan0, bytes_grid ); //actual data
            CompleteBitmap.UnlockBits(bmpDataComplete);
            g.DrawImage(CompleteBitmap, 0, 0);//move to buffered graphics
            if (PlotterType == PlotType.Spectrum) DrawOverlays(g);
            DrawCursor(g);
            g.Flush(System.Drawing.Drawing2D.FlushIntention.Flush);
        }
        catch (SystemException)
        {
        }
    }

    private int FreqX(double f)
    {
        return CalculatePointFreq(f, yRangeStart).X;
    }

    private int IdxX(double x)
    {
        return CalculatePoint(x, yRangeStart).X;
    }

    // vertical band from x1 to x2 across the plot area, clipped to it
    private void FillBand(Graphics g, Brush br, int x1, int x2)
    {
        int l = Math.Max(bound_left, Math.Min(x1, x2)), r = Math.Min(bound_right, Math.Max(x1, x2));
        if (r >= l) g.FillRectangle(br, l, borderTop, r - l + 1, b_bottom - borderTop);
    }

    private void VLine(Graphics g, Pen p, int x)
    {
        if (x >= bound_left && x <= bound_right) g.DrawLine(p, x, borderTop, x, b_bottom);
    }

    private void DrawOverlays(Graphics g)
    {
        double span = StopFreq - StartFreq;
        // band plot: edges and a bar along the top
        if (ShowRadioAmFreq && RadioAmBandList != null && span > 0)
        {
            foreach (RadioAmBandPlot band in RadioAmBandList)
            {
                if (band.StopFreq < StartFreq || band.StartFreq > StopFreq) continue;
                using (Pen p = new Pen(band.DisplayColor) { DashStyle = DashStyle.Dash })
                using (Brush b = new SolidBrush(band.DisplayColor))
                {
                    int x1 = FreqX(band.StartFreq), x2 = FreqX(band.StopFreq);
                    VLine(g, p, x1);
                    VLine(g, p, x2);
                    int l = Math.Max(bound_left, x1), r = Math.Min(bound_right, x2);
                    g.FillRectangle(b, l, borderTop, Math.Max(1, r - l), 3);
                }
            }
        }
        // Nyquist zone edges of the ADC
        if (ShowNyqFreq && NyqFreq > 0 && span > 0)
            using (Pen p = new Pen(NyqColor) { DashStyle = DashStyle.Dot })
                for (double f = Math.Ceiling(StartFreq / NyqFreq) * NyqFreq; f <= StopFreq; f += NyqFreq) VLine(g, p, FreqX(f));
        DrawNotch(g, Notch1CurveEnabled, Notch1Start, Notch1Stop, Notch1LineColor, Notch1RectAlpha, Notch1Active, Notch1Selected, Notch1Str);
        DrawNotch(g, Notch2CurveEnabled, Notch2Start, Notch2Stop, Notch2LineColor, Notch2RectAlpha, Notch2Active, Notch2Selected, Notch2Str);
        // filter rectangles and tuning lines of the receivers
        for (int i = 0; i < RX_NUM; i++)
        {
            Color col = TuneLineColorVector[i];
            if (DisplayFilterRectRx[i])
            {
                using (Brush b = new SolidBrush(Color.FromArgb(Math.Max(0, Math.Min(255, FilterRectAlphaVector[i])), col)))
                using (Pen p = new Pen(FilterCurveEnabled ? FilterLineColor : col))
                {
                    DrawFilterRect(g, b, p, i == SelectedVRXId || FilterCurveEnabled, StartTuning1Rx[i], StopTuning1Rx[i]);
                    if (FilterRectTypeRx[i] == 1) DrawFilterRect(g, b, p, i == SelectedVRXId || FilterCurveEnabled, StartTuning2Rx[i], StopTuning2Rx[i]);
                }
            }
            int xt = IdxX(TuningRx[i]);
            if (DisplayTuningLineRx[i])
                using (Pen p = new Pen(col, (i == SelectedVRXId) ? 2 : 1)) VLine(g, p, xt);
            if (DisplayTuningLabelRx[i] && i == SelectedVRXId && xt >= bound_left && xt <= bound_right && !string.IsNullOrEmpty(DemodFreqStr))
                using (Brush b = new SolidBrush(col)) g.DrawString(DemodFreqStr, FontAxis, b, xt + 3, borderTop + 2);
        }
        DrawStations(g);
        DrawMarker(g, Mk1Enabled, Mk1Index, Mk1Color, "1");
        DrawMarker(g, Mk2Enabled, Mk2Index, Mk2Color, "2");
        // measurement boxes at the top right, Mk2 under Mk1, then the delta string
        float yBox = borderTop + MkTopBorderDist;
        if (Mk1Enabled) yBox = DrawMeasBox(g, Mk1MeasList, "Mk1", Mk1Color, yBox);
        if (Mk2Enabled) yBox = DrawMeasBox(g, Mk2MeasList, "Mk2", Mk2Color, yBox);
        if (DeltaMkActive && !string.IsNullOrEmpty(DeltaMkString))
        {
            SizeF sz = g.MeasureString(DeltaMkString, MkFont);
            using (Brush b = new SolidBrush(DeltaMkColor))
                g.DrawString(DeltaMkString, MkFont, b, bound_right - MkRightBorderDist - sz.Width - 2, yBox);
        }
        // info strings: span, grid step and resolution at the top left, averaging bottom right
        using (Brush b = new SolidBrush(infoColor))
        {
            string info = string.Join("  ", new string[] { SpanString, XdivString, FFtResString }).Trim();
            float xInfo = bound_left + ((ShowYLabels && borderLeft < 30) ? 40 : 4);
            g.DrawString(info, FontAxis, b, xInfo, borderTop + 2);
            if (!string.IsNullOrEmpty(RadioAmBandString))
            {
                SizeF sz = g.MeasureString(RadioAmBandString, FontAxis);
                g.DrawString(RadioAmBandString, FontAxis, b, (bound_left + bound_right - sz.Width) / 2, borderTop + 6);
            }
            if (!string.IsNullOrEmpty(PlotAvgDepthStr))
            {
                SizeF sz = g.MeasureString(PlotAvgDepthStr, AvgStringFont);
                g.DrawString(PlotAvgDepthStr, AvgStringFont, b, bound_right - sz.Width - 2, b_bottom - sz.Height - 2);
            }
        }
    }

    private void DrawNotch(Graphics g, bool enabled, double start, double stop, Color col, int alpha, bool active, bool selected, string str)
    {
        if (!enabled) return;
        int x1 = IdxX(start), x2 = IdxX(stop);
        using (Brush b = new SolidBrush(Color.FromArgb(Math.Max(0, Math.Min(255, alpha)), col)))
            FillBand(g, b, x1, x2);
        using (Pen p = new Pen(col, selected ? 2 : 1))
        {
            VLine(g, p, x1);
            VLine(g, p, x2);
            // the centre line is solid while the notch filters, dashed when it is only shown
            if (!active) p.DashStyle = DashStyle.Dash;
            VLine(g, p, (x1 + x2) / 2);
        }
        if (!string.IsNullOrEmpty(str))
            using (Brush b = new SolidBrush(col)) g.DrawString(str, FontAxis, b, Math.Max(x1, x2) + 2, borderTop + 14);
    }

    private void DrawFilterRect(Graphics g, Brush b, Pen p, bool outline, double start, double stop)
    {
        int x1 = IdxX(start), x2 = IdxX(stop);
        if (Math.Max(x1, x2) < bound_left || Math.Min(x1, x2) > bound_right || x1 == x2) return;
        FillBand(g, b, x1, x2);
        if (outline)
        {
            VLine(g, p, x1);
            VLine(g, p, x2);
        }
    }

    private void DrawStations(Graphics g)
    {
        if (!DisplayStationContactList || !StationDisplayEnable || StationContactList == null) return;
        int len = (Ydata1 == null) ? 0 : Math.Min(Trace1Length, Ydata1.Length);
        foreach (StationContact sc in StationContactList)
        {
            int x = FreqX(sc.Frequency);
            if (x < bound_left || x > bound_right || string.IsNullOrEmpty(sc.Text)) continue;
            // the label stands above the trace at the station's point
            int y = borderTop + 4;
            if (sc.VectorIdx >= 0 && sc.VectorIdx < len)
                y = Math.Max(borderTop + 4, Math.Min(b_bottom - 2, CalculatePoint(xRangeStart, Ydata1[sc.VectorIdx]).Y - 6));
            Color col = (sc.DispColorR | sc.DispColorG | sc.DispColorB) == 0 ? ContactColor : Color.FromArgb(sc.DispColorR & 255, sc.DispColorG & 255, sc.DispColorB & 255);
            using (Pen p = new Pen(col))
            using (Brush b = new SolidBrush(col))
            {
                g.DrawLine(p, x, y, x, y + 4);
                GraphicsState st = g.Save();
                g.TranslateTransform(x, y);
                g.RotateTransform(StationDisplayAngle);
                g.DrawString(sc.Text, FontAxis, b, 0, -FontAxis.Height / 2f);
                g.Restore(st);
            }
        }
    }

    private void DrawMarker(Graphics g, bool enabled, int idx, Color col, string name)
    {
        if (!enabled || Xdata1 == null || Ydata1 == null || idx < 0 || idx >= Math.Min(Xdata1.Length, Ydata1.Length)) return;
        // a marker sits on the trace shown: the held one while max-hold is shown
        double[] yd = (ShowMH && YdataMH != null && idx < YdataMH.Length) ? YdataMH : Ydata1;
        Point pt = CalculatePoint(Xdata1[idx] + Xoffset, yd[idx]);
        if (pt.X < bound_left || pt.X > bound_right) return;
        pt.Y = Math.Max(borderTop + 12, Math.Min(b_bottom, pt.Y));
        Point[] tri = { new Point(pt.X, pt.Y - 2), new Point(pt.X - 5, pt.Y - 11), new Point(pt.X + 5, pt.Y - 11) };
        using (Brush b = new SolidBrush(col))
        {
            g.FillPolygon(b, tri);
            g.DrawString(name, MkFont, b, pt.X + 5, pt.Y - 12 - MkFont.Height);
        }
    }

    // draws the enabled rows of a marker list as "name value" lines; returns the y under the box
    private float DrawMeasBox(Graphics g, List<MkMeasClass> list, string title, Color col, float y)
    {
        List<string> rows = new List<string>();
        rows.Add(title);
        foreach (MkMeasClass m in list)
            if (m.MeasEnabled) rows.Add(m.ParamName + " " + m.ParamValue);
        string text = string.Join("\n", rows.ToArray());
        SizeF sz = g.MeasureString(text, MkFont);
        float x = bound_right - MkRightBorderDist - sz.Width - 2;
        using (Brush bg = new SolidBrush(Color.FromArgb(160, Color.Black)))
            g.FillRectangle(bg, x - 2, y, sz.Width + 4, sz.Height);
        using (Brush b = new SolidBrush(col)) g.DrawString(text, MkFont, b, x, y);
        return y + sz.Height + 2;
    }

    private void DrawCursor(Graphics g)
    {
        using (Pen p = new Pen(CursorColor))
        {
            if (DrawZoomRect)
            {
                Rectangle r = Rectangle.FromLTRB(Math.Min(StartZoomPoint.X, StopZoomPoint.X), Math.Min(StartZoomPoint.Y, StopZoomPoint.Y),
                                                 Math.Max(StartZoomPoint.X, StopZoomPoint.X), Math.Max(StartZoomPoint.Y, StopZoomPoint.Y));
                using (Brush b = new SolidBrush(Color.FromArgb(40, CursorColor))) g.FillRectangle(b, r);
                p.DashStyle = DashStyle.Dash;
                g.DrawRectangle(p, r);
                p.DashStyle = DashStyle.Solid;
            }
            if (MouseOverForm && CursorType != enCursorType.DEFAULT)
            {
                if (CursorType == enCursorType.LARGE_CROSS)
                {
                    g.DrawLine(p, bound_left, MousePos.Y, bound_right, MousePos.Y);
                    g.DrawLine(p, MousePos.X, borderTop, MousePos.X, b_bottom);
                }
                else
                {
                    g.DrawLine(p, MousePos.X - 10, MousePos.Y, MousePos.X + 10, MousePos.Y);
                    g.DrawLine(p, MousePos.X, MousePos.Y - 10, MousePos.X, MousePos.Y + 10);
                }
            }
            // the mouse is over the waterfall: show its column here too
            if (MouseOverWaterfall) VLine(g, p, MousePos.X);
        }
        if (CursorStringEnabled && !string.IsNullOrEmpty(cursorString))
        {
            SizeF sz = g.MeasureString(cursorString, CursorStringFont);
            using (Brush bg = new SolidBrush(Color.FromArgb(160, Color.Black)))
                g.FillRectangle(bg, CursorStringPoint.X, CursorStringPoint.Y, sz.Width, sz.Height);
            using (Brush b = new SolidBrush(cursorStringColor))
                g.DrawString(cursorString, CursorStringFont, b, CursorStringPoint);
        }
    }

    public void DrawPlot()
    {
        // Forces a full grid rebuild so changed ranges, divisions and colours take effect, then
        // draws at once instead of waiting for Paint.
        SetGrid = true;
        using (Graphics g = CreateGraphics())
        {
            InitGrid(g);
            DrawData(g);
        }
    }
    private void EVRIVEX_FastPlotterControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        if (this.Width < 2 || this.Height < 2) return;
        InitGrid(e.Graphics);
        DrawData(e.Graphics);
    }
    private void EVRIVEX_FastPlotterControl_Resize(object sender, System.EventArgs e)
    {
        // The bitmaps are sized from Width and Height, so both grid and background are rebuilt on
        // the next paint after a size change.
        CalcBounds();
        RedrawGrid(); //we need to regenerate the grid
        RedrawBG();
    }
}
}
