/*
 * Plots up to two curves over a grid in a Windows Forms control by writing pixels straight into
 * byte copies of locked bitmaps, not through GDI+ line drawing. InitGrid runs only while the
 * SetGrid flag is set (after construction, a resize, RedrawGrid or DrawPlot). It recomputes the
 * plot bounds and scale factors, builds the background, grid and optional Y labels, and leaves a
 * template in rgbGridValues. DrawData copies that template into rgbValues, maps each data pair
 * with CalculatePoint, clips each segment in ClipAndDrawLine, rasterizes it in DrawLine, and
 * copies the buffer into CompleteBitmap for display. InitGrid must run before DrawData, since it
 * sizes the buffers and sets the stride, bounds and bitmaps they share; Paint and DrawPlot call
 * them in that order.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;
using System.Drawing.Imaging;
namespace MiraLin
{
public class EVRIVEX_ScopePlotterControl : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Every pixel offset below is row * bmpDataStride + column * PIXEL_WIDTH, with blue at +0,
    /// green at +1, red at +2 and alpha at +3.
    /// </summary>
    const int PIXEL_WIDTH = 4; //32-bit depth 1 byte ARGB (RGB image with 8-bit per channel)
    // The Container for the Components used in this control
    private System.ComponentModel.IContainer components;
    private float xRangeStart = 0; //Xstart
    
    /// <summary>
    /// Background scaled to the control size, plus grid lines and, when ShowVScale is set, the Y
    /// labels; rebuilt by InitGrid.
    /// </summary>
    private System.Drawing.Bitmap GridBitmap;
    /// <summary>
    /// Copy of GridBitmap whose pixels DrawData overwrites with rgbValues each frame before drawing
    /// it on screen.
    /// </summary>
    private System.Drawing.Bitmap CompleteBitmap;
    
    /// <summary>
    /// Row length in bytes from the lock in InitGrid; DrawLine and the grid loops use it to step
    /// between rows.
    /// </summary>
    int bmpDataStride; //number of byte for each pixel line
    /// <summary>
    /// Working frame: DrawData refills it from rgbGridValues, draws the curves into it and copies
    /// it into CompleteBitmap.
    /// </summary>
    byte[] rgbValues; //store original bitmap data
    /// <summary>
    /// Template pixels; after InitGrid it holds background, grid and labels read back from
    /// CompleteBitmap, and DrawData only reads it.
    /// </summary>
    byte[] rgbGridValues; //store original bitmap data
    /// <summary>
    /// Stride times height: the length of both buffers and of every copy between them and the
    /// bitmaps.
    /// </summary>
    int bytes_grid;
    /// <summary>
    /// The bounds are recomputed from the borders and control size on each grid rebuild; b_bottom
    /// is the pixel row of YStart, since rows grow downward.
    /// </summary>
    public int bound_left; //left limit of the plot area
    public int bound_right;//right limit of the plot area
    public int b_bottom;//low limit of the plot area
    /// <summary>
    /// Point i of trace 1 is (Xdata1[i], Ydata1[i]); trace 2 reuses Xdata1 with Ydata2. Each array
    /// needs at least TraceLength entries.
    /// </summary>
    public float[] Xdata1;
    public float[] Ydata1;
    public bool Trace2Enabled=false;
    public float[] Ydata2;
    /// <summary>
    /// When true, GenerateBackground loads a resource image chosen by BackType and InitGrid keeps
    /// its pixels instead of filling with BkgColor.
    /// </summary>
    public bool EnableBitmapBkg=false;
    public int BackType=0;
    /// <summary>
    /// Scan0 of CompleteBitmap during the lock in DrawData; valid only while that lock is held.
    /// </summary>
    IntPtr ptr_data;
    Bitmap b_back;
    public bool ShowVScale=false;
    /// <summary>
    /// Cached scale factors for CalculatePoint and CalculatePointFromPos. With the default 1024 by
    /// 512 size and borders of 10: PlotAreaW 1004, PlotSpan 2400, PlotAreaH 492, PlotAmpl 2.
    /// </summary>
    float PlotAreaW;
    float PlotSpan;
    float PlotAreaH;
    float PlotAmpl;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Components are released only on an explicit Dispose, not when called from the finalizer.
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
    /// X-Axis Point Per Division 
    /// </summary>
    [Category("Axis")]
    [Description("X-Axis Point Per Division")]
    public int DivX
    {
        get { return divX; }
        set {
            // Only stored; the grid lines move at the next grid rebuild, which RedrawGrid,
            // DrawPlot or a resize requests.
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
    /// <summary>
    /// Left Side Border
    /// </summary>
    [Category("Axis")]
    [Description("Left side border width in pixel")]
    public int BorderLeft
    {
        get { return borderLeft; }
        set {
            borderLeft = value;
        }
    }
    /// <summary>
    /// Right Side Border
    /// </summary>
    [Category("Axis")]
    [Description("Right side border width in pixel")]
    public int BorderRight
    {
        get { return borderRight; }
        set {
            borderRight = value;
        }
    }
    /// <summary>
    /// Bottom Side Border
    /// </summary>
    [Category("Axis")]
    [Description("Bottom border height in pixel")]
    public int BorderBottom
    {
        get { return borderBottom; }
        set {
            borderBottom = value;
        }
    }
    /// <summary>
    /// Top Side Border
    /// </summary>
    [Category("Axis")]
    [Description("Top border height in pixel")]
    public int BorderTop
    {
        get { return borderTop; }
        set {
            borderTop = value;
        }
    }
    /// <summary>
    /// Background Color
    /// </summary>
    [Category("Colors")]
    [Description("Background color")]
    public Color BkgColor
    {
        get { return bkgColor; }
        set {
            bkgColor = value;
        }
    }
    /// <summary>
    /// DrawColor 
    /// </summary>
    [Category("Colors")]
    [Description("Drawing color of the first curve")]
    public Color DrawColor
    {
        get { return drawColor; }
        set {
            // Curve colors are read by each DrawData, so they take effect on the next frame
            // without a grid rebuild.
            drawColor = value;
        }
    }
    /// <summary>
    /// DrawColor2 
    /// </summary>
    [Category("Colors")]
    [Description("Drawing color of the scond curve")]
    public Color DrawColor2
    {
        get { return drawColor2; }
        set {
            drawColor2 = value;
        }
    }
    /// <summary>
    /// GridColor 
    /// </summary>
    [Category("Colors")]
    public Color GridColor
    {
        get { return gridColor; }
        set {
            gridColor = value;
        }
    }
    /// <summary>
    /// GridLabels
    /// </summary>
    [Category("Colors")]
    [Description("Grid color")]
    public Color GridLabelsColor
    {
        get { return gridLabelsColor; }
        set {
            gridLabelsColor = value;
        }
    }
    /// <summary>
    /// InfoColor 
    /// </summary>
    [Category("Colors")]
    [Description("Other Info color")]
    public Color InfoColor
    {
        get { return infoColor; }
        set {
            infoColor = value;
        }
    }
    /// <summary>
    /// The X Range Start 
    /// </summary>
    [Category("Axis")]
    [Description("The start of the data range on the x axis")]
    public float XStart
    {
        get { return xRangeStart; }
        set {
            // CalculatePoint reads xRangeStart directly while PlotSpan stays cached, so a new
            // start shifts the curves at once but the span changes only at the next grid rebuild.
            xRangeStart = value;
        }
    }
    /// <summary>
    /// The Range End 
    /// </summary>
    [Category("Axis")]
    [Description("The end of the data range on the x axis")]
    public float XStop
    {
        get { return xRangeEnd; }
        set {
            xRangeEnd = value;
        }
    }
    /// <summary>
    /// The Y Range Start 
    /// </summary>
    [Category("Axis")]
    [Description("The start of the data range on the y axis")]
    public float YStart
    {
        get { return yRangeStart; }
        set {
            // Same split as XStart: yRangeStart is read live, while PlotAmpl, grid lines and
            // labels follow only after a rebuild.
            yRangeStart = value;
        }
    }
    /// <summary>
    /// The Y Range End 
    /// </summary>
    [Category("Axis")]
    [Description("The end of the data range on the y axis")]
    public float YStop
    {
        get { return yRangeEnd; }
        set {
            yRangeEnd = value;
        }
    }
    private int divX = 10; //Xdiv
    private int divY = 10; //Ydiv
    private int borderLeft = 10; //LeftDiv
    private int borderRight = 10; //RightDiv
    private int borderBottom = 10; 
    private int borderTop = 10; 
    private Color bkgColor = System.Drawing.Color.Black;
    private Color drawColor = System.Drawing.Color.Yellow;
    private Color drawColor2 = System.Drawing.Color.Lime;
    private Color gridColor = System.Drawing.Color.Gray;
    private Color gridLabelsColor = System.Drawing.Color.Gray;
    private Color infoColor = System.Drawing.Color.DarkOrange;
    private float xRangeEnd = 2400; //Xstop
    private float yRangeStart = -1; //YMin
    private float yRangeEnd = 1; //YMax
    /// <summary>
    /// Dirty flag for InitGrid; while false, paints reuse the existing template. It starts true so
    /// the first paint builds everything.
    /// </summary>
    private bool SetGrid = true;
    /// <summary>
    /// Read only inside a grid rebuild, so RedrawBG on its own changes nothing until SetGrid is
    /// also set.
    /// </summary>
    private bool SetBgImage = true;
    public Font FontAxis = new Font("DejaVu Sans Mono", 7);
    /// <summary>
    /// Points drawn per trace, giving TraceLength - 1 segments.
    /// </summary>
    public int TraceLength = 2400;
    public bool Curve1Enabled = true;
    public string XdivString = "20kHz/div";
    /// <summary>
    /// Values at which DrawLabels writes Y labels, bottom to top; they are separate from the DivY
    /// grid lines.
    /// </summary>
    private float[] YlabelVector =new float[3]{-1,0,1};
    public string YUnitsStr = "";
    /// <summary>
    /// Only sets the flag; the grid is rebuilt at the next Paint or DrawPlot.
    /// </summary>
    public void RedrawGrid()
    {
        SetGrid=true;
    }
    public void RedrawBG()
    {
        SetBgImage = true;
    }
    // Bresenham line drawn directly into the pixel buffer
    private void DrawLine(int x0, int y0, int x1, int y1, byte r, byte b, byte g, byte a)
    {
        // A zero-length segment draws nothing, not even its single point.
        if ((x0 == x1) && (y0 == y1)) return;
        int dx = x1 - x0;
        int stepX = (dx > 0) ? 1 : -1;
        if (dx < 0) dx = -dx;
        int dy = y1 - y0;
        int stepY = (dy > 0) ? 1 : -1;
        if (dy < 0) dy = -dy;
        // Doubled deltas keep the error term an integer.
        int dx2 = dx << 1;
        int dy2 = dy << 1;
        int err;
        // Shallow lines step one column per pixel and move a row when the error is non-negative.
        // Tracing (0,0) to (4,2): dx 4, dy 2, err starts at 0, and the pixels set are (0,0),
        // (1,1), (2,1), (3,2), (4,2).
        if (dy <= dx)
        {
            err = dy2 - dx;
            for (int d = 0; d <= dx; d++)
            {
                int idx = y0 * bmpDataStride + x0 * PIXEL_WIDTH;
                // Only the flat index is tested, keeping the three writes inside the array; the
                // strict > 0 also leaves out the pixel at offset 0.
                if ((idx < rgbValues.Length - 2) && (idx > 0))
                {
                    // Alpha is not written, so each pixel keeps the alpha copied from the
                    // template.
                    rgbValues[idx] = b;
                    rgbValues[idx + 1] = g;
                    rgbValues[idx + 2] = r;
                }
                while (err >= 0)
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
                int idx = y0 * bmpDataStride + x0 * PIXEL_WIDTH;
                if ((idx < rgbValues.Length - 2) && (idx > 0))
                {
                    rgbValues[idx] = b;
                    rgbValues[idx + 1] = g;
                    rgbValues[idx + 2] = r;
                }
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
    public EVRIVEX_ScopePlotterControl()
    {
        //Initialize the components required for the EVRIVEX_FastPlotterControl
        InitializeComponent();
        //Set the Control Parameters.
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        // InitGrid recomputes these values and the bounds on the first paint, because SetGrid is
        // set below.
        PlotAreaW = bound_right - borderLeft; //area for drawing
        PlotSpan = xRangeEnd - xRangeStart; //amount of x axis values between the ends of the control
        PlotAreaH = b_bottom - borderTop;
        PlotAmpl = yRangeEnd - yRangeStart;
        bound_left=borderLeft;
        bound_right = this.Width - borderRight;
        b_bottom = this.Height - BorderBottom;
        SetGrid = true;
    }
    public int CalculatePointFromPos(int x)
    {
        int tmp = 0;
        // Maps a pixel column to an X data value, the inverse of the X part of CalculatePoint.
        // With XStart 0, x = 512 gives 2400 / 1004 * 502 = 1200. PlotSpan and PlotAreaW are only
        // valid after InitGrid has run.
        tmp = Convert.ToInt32(PlotSpan / PlotAreaW*( x - (double)bound_left) + xRangeStart);
        // Convert.ToInt32 rounds to nearest with ties to even, so 1200.5 becomes 1200.
        return tmp;
    }
    /// <summary>
    /// X grows right from bound_left, Y grows up from b_bottom. With the default sizes, (1200, 0)
    /// gives (512, 256) and (0, 1) gives (10, 10). Values outside the ranges give pixels outside
    /// the plot area, which ClipAndDrawLine handles.
    /// </summary>
    public Point CalculatePoint(float x, float y)
    {
        // calculate a point in our plot area
        Point pt = new Point();

        // Convert the points x,y into control x, y using the assumed axis range as defined by the user
        pt.X = Convert.ToInt32(bound_left + ((x - xRangeStart) / PlotSpan) * PlotAreaW);
        pt.Y = Convert.ToInt32(b_bottom - ((y - yRangeStart) / PlotAmpl) * PlotAreaH);
        return pt;
    }

    /// <summary>
    /// Clips a segment to bound_left..bound_right by borderTop..b_bottom using y = m * x + n, then
    /// rasterizes the rest. X clipping expects p1 to be the left end: if p1X exceeds p2X, the
    /// segment is drawn only when p1X &gt;= bound_left and p2X &lt;= bound_right.
    /// </summary>
    private void ClipAndDrawLine(int p1X,int p1Y, int p2X, int p2Y, System.Drawing.Color col)
    {
        // Stays false for segments wholly left or right of the plot area, since no case below
        // matches them.
        bool draw = false;
        // check for XBounds (X1,X2)
        if (p1X >= bound_left && p2X <= bound_right)
        {
            draw = true;
        }
        else if ((p1X < bound_left) && (p2X > (bound_left)) && (p2X <= bound_right))
        {
            // The new start is the line's value at bound_left. For p1 (0,100), p2 (20,200) and
            // bound_left 10: m is 5, n is 100, and p1 becomes (10,150).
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
            // Both ends outside: both move onto the bounds using the same line.
            double m = (double)(p2Y - p1Y) / (p2X - p1X);
            double n = (p2Y - (m * p2X));
            p1Y = (int)(m * ((double)bound_left) + n);
            p1X = bound_left;
            p2Y = (int)(m * ((double)bound_right) + n);
            p2X = bound_right;
            draw = true;
        }


        // Top clipping solves x = (y - n) / m; m is never zero here because the Y values differ.
        // For p1 (100,50), p2 (110,0) and borderTop 10: m is -5, n is 550, and p2 becomes
        // (108,10). A segment wholly above the top is dropped.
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

        // Bottom clipping works the same way against b_bottom and runs whether or not the top was
        // clipped. The (int) casts truncate toward zero.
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
        // The color is passed as R, B, G, A to match DrawLine's parameter order.
        if (draw) DrawLine(p1X, p1Y, p2X, p2Y, col.R, col.B, col.G, col.A);
        
    }
    /// <summary>
    /// Writes each YlabelVector value with its right edge at bound_left and its vertical center on
    /// the value's row, first clearing the area behind it with BackColor.
    /// </summary>
    private void DrawLabels(System.Drawing.Graphics g)
    {
        float LastPos = 0;
        Rectangle r; //rectangle for erasing previous labels
        Brush oblackBrush = new SolidBrush(this.BackColor);
        // LastPos is the top of the last label placed, starting at the bottom border; a label is
        // placed only if its top lies above it, so overlapping labels are skipped. With a measured
        // height of 12 and the default rows 502, 256 and 10, all three fit.
        LastPos = (float)(this.ClientRectangle.Height - borderBottom);
        float PtYPerDiv = (this.Height - borderBottom - borderTop) / divY;

        Brush BlackBrush = new SolidBrush(gridLabelsColor);
        for (int i = 0; i < YlabelVector.Length; i++)
        {
                int Y = CalculatePoint(xRangeStart, YlabelVector[i]).Y;
                string strY;
                strY = "";
                // The format gives -1 as "-1", 0 as "+0" and 0.5 as "+0.5", then YUnitsStr is
                // appended.
                strY = YlabelVector[i].ToString("+##0.##;-##0.##") + YUnitsStr;
                SizeF m;
                m = g.MeasureString(strY, FontAxis);
                string strX;
                strX = (this.yRangeStart + (this.yRangeEnd - this.yRangeStart) * (float)i / (float)divY).ToString("##0.##");
                if (LastPos > (Y - m.Height / 2)) //add some gap checking
                {
                    // Text appears only while Curve1Enabled is set, but LastPos still moves, so
                    // spacing is the same either way.
                    if (Curve1Enabled)
                    {
                        int X = bound_left - (int)(m.Width);
                        r = new Rectangle(X, (int)((float)Y - (m.Height / 2)), (int)m.Width, (int)m.Height);
                        g.FillRectangle(oblackBrush, r); //clear horizontal labels
                        g.DrawString(strY, FontAxis, BlackBrush, (float)(X), (float)Y - (m.Height / 2));
                    }
                    LastPos = Y - m.Height;
                }
        }
    }
        
    private void InitGrid(System.Drawing.Graphics g)
    {
        // Everything below runs only when a rebuild was requested; otherwise the existing buffers
        // and bitmaps are reused.
        if (SetGrid)//do it again
        {
            bound_left = borderLeft; //left limit of the plot area
            bound_right = this.Width - borderRight;//right limit of the plot area
            b_bottom = this.Height - BorderBottom;
            //some initializations
            PlotAreaW = bound_right - borderLeft; //area for drawing

            PlotSpan = xRangeEnd - xRangeStart; //amount of x axis values between the ends of the control
            PlotAreaH = b_bottom - borderTop;
            PlotAmpl = yRangeEnd - yRangeStart;
            // The background must exist before GridBitmap is built from it.
            if (SetBgImage) { GenerateBackground(); SetBgImage=false; }
            if (GridBitmap != null) GridBitmap.Dispose();
            // Scales b_back to the control's current size; the byte loops below rely on four bytes
            // per pixel.
            GridBitmap = new Bitmap(b_back,this.Width,this.Height);
            BitmapData bmpData = GridBitmap.LockBits(new Rectangle(0, 0, this.Width, this.Height),
                                   System.Drawing.Imaging.ImageLockMode.ReadWrite, GridBitmap.PixelFormat);
            bmpDataStride = bmpData.Stride;
            IntPtr ptr = bmpData.Scan0; //memory pointer to the image data
            // Declare an array to hold the bytes of the bitmap. 
            bytes_grid = bmpData.Stride * GridBitmap.Height;
            // Both buffers are reallocated at the new size so DrawData's copies match the new
            // bitmaps.
            rgbGridValues = new byte[bytes_grid];
            rgbValues = new byte[bytes_grid];
                            // Copy the RGB values into the array.
                            Marshal.Copy(ptr, rgbGridValues, 0, bytes_grid);
            float ylabel = 0;
//init all with background color
            if (!(EnableBitmapBkg))
            {
                // Without an image background every pixel, alpha included, becomes BkgColor.
                for (int i = 0; i < rgbGridValues.Length; i += 4)
            //each pixel takes 4 bytes (with alpha channel) one after other
                {
                        rgbGridValues[i] = bkgColor.B;
                        rgbGridValues[i + 1] = bkgColor.G;//set all pixels
                        rgbGridValues[i + 2] = bkgColor.R;
                        rgbGridValues[i + 3] = bkgColor.A; //set alpha
                }
            }
            // Byte offset of the bound_right column within a row; the loop below includes it.
            int RightLimit = PIXEL_WIDTH * bound_right;
            //horizontal grid line
            for (int m = 0; m <= divY; m++)
            {

                // Lines run from YStop at m = 0 down to YStart at m = divY. With defaults the
                // values are 1, 0.8, ..., -1 on rows 10, 59, ..., 502.
                ylabel = this.yRangeStart + (this.yRangeEnd - this.yRangeStart) * (float)(divY-m) / (float)divY;
                int ylabelpoint = CalculatePoint(xRangeStart, ylabel).Y;
                for (int k = PIXEL_WIDTH*borderLeft; k <=RightLimit; k=k+PIXEL_WIDTH)
                {
                    // Grid writes are not range-checked, so the borders must keep every row up to
                    // b_bottom and column up to bound_right inside the bitmap.
                    rgbGridValues[ylabelpoint * bmpData.Stride + k] = gridColor.B;
                    rgbGridValues[ylabelpoint * bmpData.Stride + k + 1] = gridColor.G;//set all pixels
                    rgbGridValues[ylabelpoint * bmpData.Stride + k + 2] = gridColor.R;
                }
            }

            // Right and left frame edges; top and bottom edges come from the first and last
            // horizontal lines.
            for (int j = borderTop; j <= b_bottom; j = j + 1)
            {
                rgbGridValues[PIXEL_WIDTH * bound_right + j * bmpData.Stride] = gridColor.B;
                rgbGridValues[PIXEL_WIDTH * bound_right + j * bmpData.Stride + 1] = gridColor.G;//set all pixels
                rgbGridValues[PIXEL_WIDTH * bound_right + j * bmpData.Stride + 2] = gridColor.R;
            }
            for (int j = borderTop; j <= b_bottom; j = j + 1)
            {
                rgbGridValues[PIXEL_WIDTH * borderLeft + j * bmpData.Stride] = gridColor.B;
                rgbGridValues[PIXEL_WIDTH * borderLeft + j * bmpData.Stride + 1] = gridColor.G;//set all pixels
                rgbGridValues[PIXEL_WIDTH * borderLeft + j * bmpData.Stride + 2] = gridColor.R;
            }
            
            // Division width is rounded to whole pixels: 1004 / 10 = 100.4 gives 100, so inner
            // lines fall at columns 110, 210, ..., 910 and the last division is 104 pixels wide.
            int PtXPerDiv = Convert.ToInt32((double)(this.Width - borderLeft - borderRight) / (double)DivX);
            //vertical grid line
            for (int m = 1; m < DivX; m++)
            {
                for (int t = borderTop; t <= b_bottom; t = t + 1)
                {

                    int Xpoint = PIXEL_WIDTH * (borderLeft + m * PtXPerDiv);
                    rgbGridValues[Xpoint + t * bmpData.Stride] = gridColor.B;
                    rgbGridValues[Xpoint + t * bmpData.Stride + 1] = gridColor.G;//set all pixels
                    rgbGridValues[Xpoint + t * bmpData.Stride + 2] = gridColor.R;

                }

            }

            // Copy the RGB values back to the bitmap
            Marshal.Copy(rgbGridValues, 0, ptr, bytes_grid);
            GridBitmap.UnlockBits(bmpData); //now release bitmap
            //draw grid
            g.DrawImage(GridBitmap, 0, 0);
            
            // Labels are drawn into GridBitmap so they become part of the template; any exception
            // while drawing them is ignored.
            if (ShowVScale)
            {
                try
                {
                    using (Graphics gl = System.Drawing.Graphics.FromImage(GridBitmap)) DrawLabels(gl);
                }
                catch
                {
                }
            }
            
            //here we create a copy of the bitmap containing the Grid, not to be used in the
            //processing operations
           if (CompleteBitmap != null) CompleteBitmap.Dispose();
           // CompleteBitmap starts as a copy of GridBitmap; reading its pixels back makes
           // rgbGridValues include the labels.
           CompleteBitmap = new Bitmap(GridBitmap);
            BitmapData bmpDataComplete = CompleteBitmap.LockBits(new Rectangle(0, 0, this.Width, this.Height),
                                   System.Drawing.Imaging.ImageLockMode.ReadWrite, CompleteBitmap.PixelFormat);

            IntPtr ptrc = bmpDataComplete.Scan0;
            Marshal.Copy(ptrc, rgbGridValues, 0, bytes_grid); //actual data
            CompleteBitmap.UnlockBits(bmpDataComplete);
            g.Flush(System.Drawing.Drawing2D.FlushIntention.Flush);
            // Cleared last, so a rebuild that throws earlier is retried at the next paint.
            SetGrid = false;
        }// end grid drawing
        
    }

    /// <summary>
    /// Produces b_back: a blank control-sized bitmap, replaced by a resource image for BackType 0
    /// or 1 when EnableBitmapBkg is set; any other BackType keeps the blank one.
    /// </summary>
    private void GenerateBackground()//generate bitmap background
    {
        b_back = new Bitmap(this.Width, this.Height);
        if (EnableBitmapBkg)
        {
            // A new manager is created on each call and looks up resources under this base name in
            // the executing assembly.
            System.Resources.ResourceManager res_man = new System.Resources.ResourceManager("MiraLin.Resource1", System.Reflection.Assembly.GetExecutingAssembly());; //to load resource        
            if (BackType == 0)
            {
                b_back = (Bitmap)res_man.GetObject("SfondoSmall");
            }
            if (BackType == 1)
            {
                b_back = (Bitmap)res_man.GetObject("SfondoBig");
            }

        }
        
    }
    private void DrawData(System.Drawing.Graphics g)
    {
        // Each frame restarts from the template, so curves from the previous frame vanish.
        System.Array.Copy(rgbGridValues, rgbValues, bytes_grid);
        // Curves go into the byte buffer, so this setting does not affect them.
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
        try
        {
            Point pt, pt2;
            if ((Xdata1 != null) && (Ydata1 != null)  && Curve1Enabled)
            {
                for (int i = 0; i < (int)TraceLength - 1; i = i + 1)
                {
                    pt = CalculatePoint(Xdata1[i], Ydata1[i]);
                    pt2 = CalculatePoint(Xdata1[i + 1], Ydata1[i + 1]);
                    ClipAndDrawLine(pt.X, pt.Y, pt2.X, pt2.Y, drawColor);
                }
            }
            // Trace 2 takes its X values from Xdata1. If an array is null or shorter than
            // TraceLength, the exception is caught below and the frame is not copied to the
            // screen.
            if (Trace2Enabled)
            {
                for (int i = 0; i < (int)TraceLength - 1; i = i + 1)
                    {
                        pt = CalculatePoint(Xdata1[i], Ydata2[i]);
                        pt2 = CalculatePoint(Xdata1[i + 1], Ydata2[i + 1]);
                        ClipAndDrawLine(pt.X,pt.Y,pt2.X,pt2.Y, drawColor2);
                    }
            }
            if (ShowVScale)
            {
                DrawLabels(g);
            }
            // The whole buffer is written, so every pixel of CompleteBitmap comes from rgbValues.
            BitmapData bmpDataComplete = CompleteBitmap.LockBits(this.ClientRectangle,
                                  System.Drawing.Imaging.ImageLockMode.WriteOnly, CompleteBitmap.PixelFormat);
     
            ptr_data = bmpDataComplete.Scan0;
            Marshal.Copy(rgbValues, 0, ptr_data, bytes_grid ); //actual data
            CompleteBitmap.UnlockBits(bmpDataComplete);
            g.DrawImage(CompleteBitmap, 0, 0);//move to buffered graphics
            g.Flush(System.Drawing.Drawing2D.FlushIntention.Flush);
        }
        catch (SystemException)
        {

        }

    }
    /// <summary>
    /// Forces a full rebuild outside the Paint cycle, each step on its own Graphics; InitGrid draws
    /// the grid, then DrawData draws the whole frame over it.
    /// </summary>
    public void DrawPlot()
    {
        SetGrid = true;
        using (Graphics gi = CreateGraphics()) InitGrid(gi);
        using (Graphics gd = CreateGraphics()) DrawData(gd);
    }
    /// <summary>
    /// Rebuilds the grid only when flagged, then draws the current data.
    /// </summary>
    private void EVRIVEX_FastPlotterControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        InitGrid(e.Graphics);
        DrawData(e.Graphics);
    }
    /// <summary>
    /// Both flags are set so the next paint rescales the background and reallocates the buffers at
    /// the new size.
    /// </summary>
    private void EVRIVEX_FastPlotterControl_Resize(object sender, System.EventArgs e)
    {
        RedrawGrid(); //we need to regenerate the grid
        RedrawBG();
    }

    

}
}
