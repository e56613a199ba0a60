using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MiraLin
{
/// <summary>
/// Waterfall: every AddData call colours one line of levels through the palette and scrolls it in,
/// vertically (UP: new line at the bottom, DOWN: at the top) or sideways (HORRIZ: new column at the
/// right for UP, at the left for DOWN). The lines live in a 32 bpp byte buffer; tuning lines,
/// filter marks, name, time stamps, level strings and the cursor are drawn over it on paint.
/// AddData may run on a worker thread (WaterfallHoriz), so it only touches the buffer.
/// </summary>
public class EVRIVEXWaterfall : System.Windows.Forms.UserControl
{
    const int PIXEL_WIDTH = 4;
    const int RX_NUM = 4;

    public enum enCursorType { DEFAULT, CROSS, LARGE_CROSS }
    public enum enWaterfallDirection { UP, DOWN }
    public enum enWaterfallVersus { VERTIC, HORRIZ }

    public enCursorType CursorType = enCursorType.DEFAULT;
    public enWaterfallDirection WaterfallDirection = enWaterfallDirection.UP;
    public enWaterfallVersus WaterfallVersus = enWaterfallVersus.VERTIC;

    /// <summary>
    /// Levels drawn in the first and in the last palette colour.
    /// </summary>
    public double MinValue = -120;
    public double MaxValue = -40;
    /// <summary>
    /// Handle rows of the range control beside the waterfall (counted from its bar top): the
    /// palette is built with one colour per pixel between them, as the range control draws it.
    /// </summary>
    public int HiValPixel = 0;
    public int LowValPixel = 0;
    public double[] ThrValColor = new double[] { 0, 20, 40, 60, 80, 100 };
    public Color[] ColorVector = new Color[] { Color.Black, Color.Blue, Color.Cyan, Color.Yellow, Color.Red, Color.White };

    /// <summary>
    /// Frequencies at the two ends of a line; tuning and filter marks are given in Hz.
    /// </summary>
    public double StartFreq = 0;
    public double StopFreq = 0;
    public double[] TuningRx = new double[] { -1, -1, -1, -1 };
    public double[] StartTuning1Rx = new double[] { -1, -1, -1, -1 };
    public double[] StopTuning1Rx = new double[] { -1, -1, -1, -1 };
    public bool[] DisplayTuningLineRx = new bool[] { true, true, true, true };
    public bool[] DisplayFilter = new bool[] { true, true, true, true };
    /// <summary>
    /// 0 marks only the two filter edges, any other type also the band between them.
    /// </summary>
    public int[] FilterRectTypeRx = new int[] { 1, 1, 1, 1 };
    public Color[] TuneLineColorVector = new Color[] { Color.Red, Color.Yellow, Color.Lime, Color.Cyan };
    /// <summary>
    /// Draws a small triangle at the tuning frequency on the edge where new lines enter.
    /// </summary>
    public bool DrawTuningMk = true;

    public string NameWaterfall = "";
    public bool NameVisible = false;
    public Font StrFont = new Font("DejaVu Sans Mono", 7);
    /// <summary>
    /// Writes MaxValue and MinValue beside the range control handles, which sit at PaletteTop +
    /// HiValPixel / LowValPixel, right of PaletteRightBorder.
    /// </summary>
    public bool DisplayMaxMinStr = false;
    public int PaletteRightBorder = 0;
    public int PaletteTop = 0;

    public Point MousePos = new Point(0, 0);
    public bool MouseOverForm = false;
    public bool MouseOverPlotter = false;
    public bool CursorStringEnabled = false;
    public Point CursorStringPoint = new Point(0, 0);
    private string cursorString = "";
    private Color cursorStringColor = Color.SkyBlue;

    private class Stamp
    {
        public string Text;
        public long Line; // number of the line it was added with
    }
    private List<Stamp> stamps = new List<Stamp>();
    private long lineCount = 0;

    private int dataLength = 0;
    private int bufW, bufH, bufStride;
    private byte[] rgbValues;
    private Bitmap wfBitmap;
    private readonly object bufLock = new object();

    public EVRIVEXWaterfall()
    {
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        this.BackColor = Color.Black;
        this.Size = new Size(512, 128);
    }

    /// <summary>
    /// Sets the number of levels per line (AddData uses at most this many) and clears the picture.
    /// </summary>
    public void InitData(int pointN)
    {
        lock (bufLock)
        {
            dataLength = pointN;
            rgbValues = null;
            stamps.Clear();
        }
    }

    public void SetCursorString(string str, Color col)
    {
        cursorString = str;
        cursorStringColor = col;
    }

    /// <summary>
    /// Ties a time stamp to the newest line; it scrolls away with it.
    /// </summary>
    public void AddStamp(string text)
    {
        lock (bufLock)
        {
            Stamp s = new Stamp();
            s.Text = text;
            s.Line = lineCount;
            stamps.Add(s);
        }
    }

    private int PaletteSize()
    {
        int n = Math.Abs(LowValPixel - HiValPixel) + 1;
        return (n < 2) ? 256 : n;
    }

    /// <summary>
    /// Palette index of a level: MinValue gives 0, MaxValue the last one.
    /// </summary>
    private int LevelIndex(double v, int n)
    {
        double span = MaxValue - MinValue;
        if (span <= 0) return (v >= MaxValue) ? n - 1 : 0;
        int idx = (int)((v - MinValue) / span * (n - 1) + 0.5);
        if (idx < 0) idx = 0;
        if (idx > n - 1) idx = n - 1;
        return idx;
    }

    private void CheckBuffer()
    {
        int w = Math.Max(1, this.Width);
        int h = Math.Max(1, this.Height);
        if (rgbValues == null || bufW != w || bufH != h)
        {
            bufW = w;
            bufH = h;
            bufStride = w * PIXEL_WIDTH;
            rgbValues = new byte[bufStride * h];
            for (int i = 3; i < rgbValues.Length; i += PIXEL_WIDTH) rgbValues[i] = 255; //opaque black
            if (wfBitmap != null) wfBitmap.Dispose();
            wfBitmap = new Bitmap(w, h, PixelFormat.Format32bppArgb);
        }
    }

    /// <summary>
    /// Adds one line of length levels. Each pixel shows the highest level of the points that
    /// fall into it, so narrow signals stay visible when the line has more points than pixels.
    /// </summary>
    public void AddData(double[] data, int length)
    {
        if (data == null) return;
        length = Math.Min(length, data.Length);
        if (dataLength > 0) length = Math.Min(length, dataLength);
        if (length <= 0) return;
        lock (bufLock)
        {
            CheckBuffer();
            bool horiz = (WaterfallVersus == enWaterfallVersus.HORRIZ);
            int pixN = horiz ? bufH : bufW;
            Color[] pal = EvrivexRangeControl.BuildPalette(ThrValColor, ColorVector, PaletteSize());
            byte[] line = new byte[pixN * PIXEL_WIDTH];
            for (int p = 0; p < pixN; p++)
            {
                int i0 = (int)((long)p * length / pixN);
                int i1 = Math.Max(i0 + 1, (int)((long)(p + 1) * length / pixN));
                double v = data[i0];
                for (int i = i0 + 1; i < i1 && i < length; i++) if (data[i] > v) v = data[i];
                Color c = pal[LevelIndex(v, pal.Length)];
                // sideways the lowest frequency is at the bottom
                int k = (horiz ? (pixN - 1 - p) : p) * PIXEL_WIDTH;
                line[k] = c.B;
                line[k + 1] = c.G;
                line[k + 2] = c.R;
                line[k + 3] = 255;
            }
            bool atEnd = (WaterfallDirection == enWaterfallDirection.UP);
            if (!horiz)
            {
                if (atEnd)
                {
                    Array.Copy(rgbValues, bufStride, rgbValues, 0, bufStride * (bufH - 1));
                    Array.Copy(line, 0, rgbValues, bufStride * (bufH - 1), bufStride);
                }
                else
                {
                    Array.Copy(rgbValues, 0, rgbValues, bufStride, bufStride * (bufH - 1));
                    Array.Copy(line, 0, rgbValues, 0, bufStride);
                }
            }
            else
            {
                for (int y = 0; y < bufH; y++)
                {
                    int row = y * bufStride;
                    if (atEnd)
                    {
                        Array.Copy(rgbValues, row + PIXEL_WIDTH, rgbValues, row, bufStride - PIXEL_WIDTH);
                        Array.Copy(line, y * PIXEL_WIDTH, rgbValues, row + bufStride - PIXEL_WIDTH, PIXEL_WIDTH);
                    }
                    else
                    {
                        Array.Copy(rgbValues, row, rgbValues, row + PIXEL_WIDTH, bufStride - PIXEL_WIDTH);
                        Array.Copy(line, y * PIXEL_WIDTH, rgbValues, row, PIXEL_WIDTH);
                    }
                }
            }
            lineCount++;
            int maxLines = horiz ? bufW : bufH;
            stamps.RemoveAll(s => lineCount - s.Line > maxLines);
        }
    }

    /// <summary>
    /// Pixel position along a line of a frequency, or -1 outside StartFreq..StopFreq.
    /// </summary>
    private int FreqToPos(double freq, int pixN)
    {
        if (StopFreq <= StartFreq || freq < StartFreq || freq > StopFreq) return -1;
        return (int)((freq - StartFreq) / (StopFreq - StartFreq) * (pixN - 1));
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        bool horiz = (WaterfallVersus == enWaterfallVersus.HORRIZ);
        bool atEnd = (WaterfallDirection == enWaterfallDirection.UP);
        lock (bufLock)
        {
            CheckBuffer();
            BitmapData bmpData = wfBitmap.LockBits(new Rectangle(0, 0, bufW, bufH), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < bufH; y++)
                Marshal.Copy(rgbValues, y * bufStride, (IntPtr)((long)bmpData.Scan0 + (long)y * bmpData.Stride), bufStride);
            wfBitmap.UnlockBits(bmpData);
            g.DrawImage(wfBitmap, 0, 0);
            // time stamps move with their line
            foreach (Stamp s in stamps)
            {
                int d = (int)(lineCount - 1 - s.Line);
                if (!horiz)
                {
                    int y = atEnd ? bufH - 1 - d : d;
                    g.DrawLine(Pens.White, 0, y, 8, y);
                    g.DrawString(s.Text, StrFont, Brushes.White, 10, atEnd ? y - StrFont.Height : y);
                }
                else
                {
                    int x = atEnd ? bufW - 1 - d : d;
                    g.DrawLine(Pens.White, x, bufH - 8, x, bufH - 1);
                    g.DrawString(s.Text, StrFont, Brushes.White, x + 2, bufH - 8 - StrFont.Height);
                }
            }
        }
        int pixN = horiz ? this.Height : this.Width;
        for (int i = 0; i < RX_NUM; i++)
        {
            Color col = TuneLineColorVector[i % TuneLineColorVector.Length];
            using (Pen pen = new Pen(col))
            using (Brush br = new SolidBrush(Color.FromArgb(96, col)))
            {
                if (DisplayFilter[i])
                {
                    int p1 = FreqToPos(StartTuning1Rx[i], pixN);
                    int p2 = FreqToPos(StopTuning1Rx[i], pixN);
                    if (p1 >= 0 && p2 >= 0) DrawFilterMark(g, pen, br, p1, p2, FilterRectTypeRx[i], horiz, atEnd);
                }
                int pt = FreqToPos(TuningRx[i], pixN);
                if (pt < 0) continue;
                if (DisplayTuningLineRx[i]) DrawAcross(g, pen, pt, horiz);
                if (DrawTuningMk) DrawTuneMark(g, col, pt, horiz, atEnd);
            }
        }
        if (NameVisible && !string.IsNullOrEmpty(NameWaterfall))
            g.DrawString(NameWaterfall, StrFont, Brushes.White, this.Width - g.MeasureString(NameWaterfall, StrFont).Width - 4, 2);
        if (DisplayMaxMinStr)
        {
            g.DrawString(MaxValue.ToString("##0"), StrFont, Brushes.White, PaletteRightBorder + 2, PaletteTop + HiValPixel - StrFont.Height / 2);
            g.DrawString(MinValue.ToString("##0"), StrFont, Brushes.White, PaletteRightBorder + 2, PaletteTop + LowValPixel - StrFont.Height / 2);
        }
        using (Pen cp = new Pen(cursorStringColor))
        {
            if (MouseOverForm && CursorType != enCursorType.DEFAULT)
            {
                int r = (CursorType == enCursorType.LARGE_CROSS) ? Math.Max(this.Width, this.Height) : 10;
                g.DrawLine(cp, MousePos.X - r, MousePos.Y, MousePos.X + r, MousePos.Y);
                g.DrawLine(cp, MousePos.X, MousePos.Y - r, MousePos.X, MousePos.Y + r);
            }
            // the mouse is over the spectrum above or below: mark its column
            if (MouseOverPlotter)
            {
                if (!horiz) g.DrawLine(cp, MousePos.X, 0, MousePos.X, this.Height - 1);
                else g.DrawLine(cp, 0, MousePos.Y, this.Width - 1, MousePos.Y);
            }
        }
        if (CursorStringEnabled && !string.IsNullOrEmpty(cursorString))
            using (Brush b = new SolidBrush(cursorStringColor))
                g.DrawString(cursorString, StrFont, b, CursorStringPoint);
    }

    private void DrawAcross(Graphics g, Pen pen, int pos, bool horiz)
    {
        if (!horiz) g.DrawLine(pen, pos, 0, pos, this.Height - 1);
        else g.DrawLine(pen, 0, this.Height - 1 - pos, this.Width - 1, this.Height - 1 - pos);
    }

    private void DrawFilterMark(Graphics g, Pen pen, Brush br, int p1, int p2, int type, bool horiz, bool atEnd)
    {
        const int depth = 6;
        int lo = Math.Min(p1, p2), hi = Math.Max(p1, p2);
        if (!horiz)
        {
            int y = atEnd ? this.Height - depth : 0;
            if (type != 0) g.FillRectangle(br, lo, y, hi - lo + 1, depth);
            g.DrawLine(pen, lo, y, lo, y + depth - 1);
            g.DrawLine(pen, hi, y, hi, y + depth - 1);
        }
        else
        {
            int x = atEnd ? this.Width - depth : 0;
            int yl = this.Height - 1 - hi, yh = this.Height - 1 - lo;
            if (type != 0) g.FillRectangle(br, x, yl, depth, yh - yl + 1);
            g.DrawLine(pen, x, yl, x + depth - 1, yl);
            g.DrawLine(pen, x, yh, x + depth - 1, yh);
        }
    }

    private void DrawTuneMark(Graphics g, Color col, int pos, bool horiz, bool atEnd)
    {
        Point[] tri;
        if (!horiz)
        {
            int y = atEnd ? this.Height - 1 : 0;
            int d = atEnd ? -6 : 6;
            tri = new Point[] { new Point(pos, y + d), new Point(pos - 4, y), new Point(pos + 4, y) };
        }
        else
        {
            int x = atEnd ? this.Width - 1 : 0;
            int d = atEnd ? -6 : 6;
            int y = this.Height - 1 - pos;
            tri = new Point[] { new Point(x + d, y), new Point(x, y - 4), new Point(x, y + 4) };
        }
        using (Brush b = new SolidBrush(col)) g.FillPolygon(b, tri);
    }
}
}
