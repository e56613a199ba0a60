/*
 * Lays out the receiver window's spectrum plotter, waterfall, scroll bars and side panels. It also
 * turns the active receiver's signal level into S-meter readings and runs the remote-control
 * polling thread with its UI-thread callbacks. A trackbar value decides which of the plotter and
 * the waterfall are visible and sets WaterfallHigh, the percentage that ResizeRoutine uses to
 * split the height between them; the view menu handlers work only by moving that trackbar.
 * UpdateSMeter smooths ActiveRx.SmeterVal, keeps a ring buffer of recent dB values for the peak
 * marker, and maps both through the band-dependent tables of the FindSmeterValue family.
 * StartRemoteCtrlThread prepares each receiver's CAT link and the optional serial port before
 * starting RemoteCtrlLoop, and StopRemoteCtrlThread puts back the settings that start saved and
 * closes the port. The Cb methods check InvokeRequired and re-enter themselves through Invoke, so
 * they can be called from a non-UI thread such as the polling thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Printing;
using System.IO.Ports;
using static MiraLin.Form1;


namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {
        //==============================================================================================================
        #region Form Resize and Make Visible Routines

        private void ResizeRoutine()
        {
            // The full layout runs only while EnableResizeRoutine is set. A call with it clear
            // lays nothing out and only sets the flag, unless the form is minimized, so layout
            // begins on the next call. The range-control and logo code after this if runs on every
            // call either way.
            if (EnableResizeRoutine)
            {
                panelMain.Height = panelButtons.Top - panelMain.Top;
                if (ShowSetup)
                {
                    // With setup shown, the main panel stops at the setup panel's left edge;
                    // otherwise it stops at the right border picture.
                    panelMain.Width = Width - panelMain.Location.X - (Width - panelSetup.Left);
                }
                else
                {
                    panelMain.Width = Width - panelMain.Location.X - pictBorderRight.Width;
                }

                // diffX is the width shared by the scroll bars, the waterfall and the plotter: the
                // panel width less the plot's left offset, trackBar1 and a 7 px margin. For
                // example, a 1000 px panel, a 40 px offset and a 45 px trackbar give 908.
                int diffX = panelMain.Width - mWaterfallPlotterPosX - trackBar1.Width - 7;
                // The three frequency scroll bars stack upward from 5 px above the panel bottom,
                // each overlapping the one below by 1 px. freqScrollBar3.Top is then the lower
                // limit of the plot area in every branch below.
                freqScrollBar1.Location = new Point(plotter1.Location.X, panelMain.Height - 5 - freqScrollBar1.Height);
                freqScrollBar1.Width = diffX;
                freqScrollBar2.Location = new Point(plotter1.Location.X, freqScrollBar1.Top - freqScrollBar2.Height + 1);
                freqScrollBar2.Width = diffX;
                freqScrollBar3.Location = new Point(plotter1.Location.X, freqScrollBar2.Top - freqScrollBar3.Height + 1);
                freqScrollBar3.Width = diffX;

                if (evrivexWaterfall1.Visible && plotter1.Visible == true)
                {
                    evrivexWaterfall1.Width = diffX;
                    int Height = 0;
                    // Unswapped, the waterfall is on top and the plotter below. WaterfallHigh is
                    // the percentage of the space between the upper control's top and
                    // freqScrollBar3 that the upper control gets. For example, 400 px of space and
                    // WaterfallHigh 30 give 120 px above and 280 px below.
                    if (mMainSwapWaterfSpectState == false)
                    {
                        evrivexWaterfall1.Location = new Point(mWaterfallPlotterPosX, mWaterfallPlotterPosY + DistWaterfallPlot);
                        Height = WaterfallHigh * (freqScrollBar3.Top - evrivexWaterfall1.Top) / 100;
                        evrivexWaterfall1.Height = Height;
                        plotter1.Location = new Point(mWaterfallPlotterPosX, evrivexWaterfall1.Bottom);
                        plotter1.Width = diffX + plotter1.BorderLeft + plotter1.BorderRight;
                        plotter1.Height = freqScrollBar3.Top - evrivexWaterfall1.Bottom;
                    }
                    else
                    {
                        // Swapped, the plotter is on top and takes the WaterfallHigh share, and
                        // the waterfall fills the rest down to freqScrollBar3.
                        plotter1.Location = new Point(mWaterfallPlotterPosX, mWaterfallPlotterPosY + DistWaterfallPlot);
                        Height = WaterfallHigh * (freqScrollBar3.Top - plotter1.Top) / 100;
                        plotter1.Height = Height;
                        evrivexWaterfall1.Location = new Point(mWaterfallPlotterPosX, plotter1.Bottom);
                        evrivexWaterfall1.Height = freqScrollBar3.Top - plotter1.Bottom;
                    }

                    // In both orders the plotter ends up exactly diffX wide, which replaces the
                    // border-adjusted width set in the unswapped branch.
                    plotter1.Width = diffX;
                }
                else if (evrivexWaterfall1.Visible && plotter1.Visible == false)
                {
                    // With only the waterfall visible, it takes the whole height down to
                    // freqScrollBar3. The hidden plotter's width is still kept at diffX.
                    evrivexWaterfall1.Location = new Point(mWaterfallPlotterPosX, mWaterfallPlotterPosY + DistWaterfallPlot);
                    evrivexWaterfall1.Height = freqScrollBar3.Top - evrivexWaterfall1.Top;
                    evrivexWaterfall1.Width = diffX;
                    plotter1.Width = diffX;
                }
                else if (evrivexWaterfall1.Visible == false)
                {
                    // With the waterfall hidden, the plotter alone fills the height down to
                    // freqScrollBar3.
                    plotter1.Location = new Point(mWaterfallPlotterPosX, mWaterfallPlotterPosY + DistWaterfallPlot);
                    plotter1.Height = (freqScrollBar3.Location.Y - plotter1.Location.Y);
                    plotter1.Width = diffX;
                }

                // The left pan button sits at the plotter's top-left corner when that still leaves
                // room for the button and the plotter's bottom border above freqScrollBar3.
                // Otherwise it is pinned just above freqScrollBar3.
                if (plotter1.Location.Y < freqScrollBar3.Top - plotter1.BorderBottom - btnPanLeft.Height)
                    btnPanLeft.Location = new Point(plotter1.Location.X, plotter1.Location.Y);
                else
                    btnPanLeft.Location = new Point(plotter1.Location.X, freqScrollBar3.Top- btnPanLeft.Height);
                // The right pan button mirrors the left one at the plotter's right edge, on the
                // same row.
                btnPanRight.Location = new Point(plotter1.Location.X + plotter1.Width - btnPanRight.Width, btnPanLeft.Location.Y);

                panelBottom.Width = panelSetup.Location.X - panelBottom.Location.X;
                // Free height left below the setup panel and above the lower-right border. It
                // decides below whether the memory panel fits.
                int DistBottomBorderSetup = Height - pictBorderLowRight.Height - panelSetup.Bottom;

                pictureVertGrosso.Location = new Point(panelSetup.Location.X, panelSetup.Bottom);
                pictureVertGrosso.Height = pictBordoStatus.Top - panelSetup.Bottom;
                pictBordoStatus.Visible = ShowSetup;
                // The thick vertical strip is shown only when there is a positive gap between the
                // setup panel and the status border.
                pictureVertGrosso.Visible = (pictBordoStatus.Top - panelSetup.Bottom > 0);

                pictVertFino.Location = new Point(Width - pictVertFino.Width, panelSetup.Bottom);
                pictVertFino.Height = Top - panelSetup.Bottom;
                pictVertFino.Visible = Bottom - panelSetup.Bottom > 0;

                if (ShowSetup)
                {
                    panelSetup.Visible = true;
                    // The memory panel and its separator are shown only when the space under the
                    // setup panel exceeds FREQ_SETTINGS_LIST_LENGTH; otherwise both are hidden
                    // rather than squeezed. LeftForMem centres panelMem under panelSetup and then
                    // moves it 6 px right.
                    if (DistBottomBorderSetup > FREQ_SETTINGS_LIST_LENGTH)
                    {
                        panelMem.Visible = true;
                        int LeftForMem = panelSetup.Location.X + (panelSetup.Width / 2) - (panelMem.Width / 2)+6;
                        panelMem.Location = new Point(LeftForMem, panelSetup.Bottom + 8);
                        panelMem.Height = DistBottomBorderSetup - 10;

                        pictSeparatore1.Location = new Point(Width - 9 - pictSeparatore1.Width, panelSetup.Bottom + 1);
                        pictSeparatore1.Visible = true;

                        // The station grid starts 4 px below the preset table and fills the rest
                        // of the memory panel's height.
                        gridStatList.Location = new Point(0, tablePreset.Bottom + 4);
                        gridStatList.Height = panelMem.Height - gridStatList.Top;
                    }
                    else
                    {
                        panelMem.Visible = false;
                        pictSeparatore1.Visible = false;
                    }
                    // With setup shown, the top border runs only up to the setup panel, and the
                    // upper-right corner and right border are hidden because the setup panel takes
                    // that edge.
                    pictBorderTop.Width = Width - panelSetup.Width - pictCornerUpLeft.Width;
                    pictSeparatoreAlto.Width = pictBorderTop.Width;

                    pictCornerUpRight.Visible = false;
                    pictBorderRight.Visible = false;
                    panelBottom.Width = pictBordoStatus.Left - panelBottom.Location.X;
                }
                else // Not Show setup
                {
                    // Without setup, every setup-side element is hidden and the top and right
                    // borders stretch across the full form.
                    panelSetup.Visible = false;
                    panelMem.Visible = false;
                    pictSeparatore1.Visible = false;
                    pictureVertGrosso.Visible = false;
                    pictVertFino.Visible = false;
                    pictBorderTop.Width = Width - pictCornerUpLeft.Width;
                    pictSeparatoreAlto.Width = pictBorderTop.Width;
                    pictCornerUpRight.Visible = true;
                    pictBorderRight.Height = Height - pictR.Height - pictCornerUpRight.Bottom;
                    pictBorderRight.Visible = true;
                    panelBottom.Width = Width - panelBottom.Location.X - 7;
                }

                SetPlotWaterfallForResize();
                pictR.Location = new Point(Width - pictR.Width, panelSetup.Bottom);
                pictR.Height = Height - 16 - panelSetup.Bottom;

                pictBorderLeft.Height = panelButtons.Top - pictCornerUpLeft.Bottom;
                // trackBar1 reaches from its fixed top down to freqScrollBar3, so its length
                // follows the plot area's height.
                trackBar1.Height = freqScrollBar3.Top - trackBar1.Location.Y;
            }
            else if (WindowState != FormWindowState.Minimized)
                EnableResizeRoutine = true;

            // The range control overlays the waterfall 2 px in from its left edge. It is hidden
            // when the waterfall is hidden or shorter than 100 px; otherwise it is 8 px shorter
            // than the waterfall.
            evrivexRangeControl1.Location = new Point(evrivexWaterfall1.Location.X + 2, evrivexWaterfall1.Location.Y);

            if (evrivexWaterfall1.Visible == false)
                evrivexRangeControl1.Visible = false;
            else if (evrivexWaterfall1.Height < 100)
                evrivexRangeControl1.Visible = false;
            else
            {
                evrivexRangeControl1.Visible = true;
                evrivexRangeControl1.Height = evrivexWaterfall1.Height - 8;
            }

            // The waterfall's max/min labels appear only while the range control is visible. Its
            // palette edge and top are taken from the range control's position, relative to the
            // waterfall, so the two line up.
            evrivexWaterfall1.DisplayMaxMinStr = evrivexRangeControl1.Visible;
            evrivexWaterfall1.PaletteRightBorder = evrivexRangeControl1.Right + 2;
            evrivexWaterfall1.PaletteTop = evrivexRangeControl1.Top - evrivexWaterfall1.Top + evrivexRangeControl1.BorderTop;

            // The pixel limits must be recalculated after the range control is resized and before
            // they are copied to the waterfall. Both controls are then repainted so the new limits
            // show at once.
            evrivexRangeControl1.CalcHiAndLowPixel();
            evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
            evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
            evrivexWaterfall1.Refresh();
            evrivexRangeControl1.Refresh();

            // The logo stays at the right end of the main panel, with a margin equal to btnVol's X
            // position plus 2 px.
            pictLogoEvrivex.Location = new Point(panelMain.Width - pictLogoEvrivex.Width - btnVol.Location.X - 2, pictLogoEvrivex.Location.Y);
        }

        private void spectrumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler only updates the menu and moves trackBar1. The actual show/hide happens
            // in trackBar1_ValueChanged, which the Value assignment raises when the value changes.
            // Maximum (unswapped) or Minimum (swapped) reaches the branch that shows only the
            // plotter.
            spectrumToolStripMenuItem.Checked = true;
            bothSpectrumWaterfallToolStripMenuItem.Checked = false;
            waterfallToolStripMenuItem.Checked = false;
            invertSpectrumWaterfallToolStripMenuItem.Enabled = false;
            centerSpectrumWaterfallToolStripMenuItem.Enabled = false;
            if (mMainSwapWaterfSpectState == false)
                trackBar1.Value = trackBar1.Maximum;
            else
                trackBar1.Value = trackBar1.Minimum;
        }

        private void bothSpectrumWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ignored when already checked, so choosing it again keeps the current split.
            // Otherwise the trackbar goes to half its range, which ValueChanged treats as both
            // visible.
            if (bothSpectrumWaterfallToolStripMenuItem.Checked == false)
            {
                spectrumToolStripMenuItem.Checked = false;
                bothSpectrumWaterfallToolStripMenuItem.Checked = true;
                waterfallToolStripMenuItem.Checked = false;

                invertSpectrumWaterfallToolStripMenuItem.Enabled = true;
                centerSpectrumWaterfallToolStripMenuItem.Enabled = true;
                trackBar1.Value = (trackBar1.Maximum - trackBar1.Minimum) / 2;
                UpdateWaterfallDirection(mMainSwapWaterfSpectState);
            }
        }

        private void waterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Minimum (unswapped) or Maximum (swapped) reaches the ValueChanged branch that shows
            // only the waterfall. The scroll direction is forced to UP whatever the swap state.
            spectrumToolStripMenuItem.Checked = false;
            bothSpectrumWaterfallToolStripMenuItem.Checked = false;
            waterfallToolStripMenuItem.Checked = true;
            invertSpectrumWaterfallToolStripMenuItem.Enabled = false;
            centerSpectrumWaterfallToolStripMenuItem.Enabled = false;
            if (mMainSwapWaterfSpectState == false)
                trackBar1.Value = trackBar1.Minimum;
            else
                trackBar1.Value = trackBar1.Maximum;
            this.evrivexWaterfall1.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
        }

        private void invertSpectrumWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Swapping applies only while both controls are shown. WaterfallHigh is Maximum minus
            // Value and gives the upper control's share, so mirroring the value keeps each
            // control's own height after they trade places. With a Maximum of 100, a value of 70
            // (upper 30%) becomes 30 (upper 70%).
            if (bothSpectrumWaterfallToolStripMenuItem.Checked == true)
            {
                mMainSwapWaterfSpectState = !mMainSwapWaterfSpectState;
                trackBar1.Value = trackBar1.Maximum - trackBar1.Value;
                UpdateWaterfallDirection(mMainSwapWaterfSpectState);
            }
        }

        private void centerSpectrumWaterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bothSpectrumWaterfallToolStripMenuItem.Checked == true)
            {
                // Centring applies only in the both-visible mode. It sets the same half-range
                // value as selecting that mode.
                trackBar1.Value = (trackBar1.Maximum - trackBar1.Minimum) / 2;
            }
        }

        private void UpdateWaterfallDirection(bool direction)
        {
            // The unswapped layout uses UP and the swapped layout uses DOWN.
            if (direction == false)
                this.evrivexWaterfall1.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.UP;
            else
                this.evrivexWaterfall1.WaterfallDirection = EVRIVEXWaterfall.enWaterfallDirection.DOWN;
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // The whole handler is skipped while TuningLocked is set, so moving the trackbar then
            // leaves the layout and menus unchanged.
            if (!TuningLocked)
            {
                int value = trackBar1.Value;

                // Values strictly between 10 and 90 show both controls. At 90 or more only the
                // lower control of the current order stays visible; at 10 or less only the upper
                // one stays. The swap state decides which control that is.
                if ((value > 10) && (value < 90))
                {
                    this.evrivexWaterfall1.Visible = true;
                    this.plotter1.Visible = true;
                    spectrumToolStripMenuItem.Checked = false;
                    bothSpectrumWaterfallToolStripMenuItem.Checked = true;
                    waterfallToolStripMenuItem.Checked = false;
                    invertSpectrumWaterfallToolStripMenuItem.Enabled = true;
                    centerSpectrumWaterfallToolStripMenuItem.Enabled = true;
                }
                else if (value >= 90)
                {
                    // The clamp changes only the local value used for WaterfallHigh, not the
                    // trackbar. With a Maximum of 100, a value of 95 still gives WaterfallHigh 10.
                    value = 90;
                    if (mMainSwapWaterfSpectState == false)
                    {
                        this.evrivexWaterfall1.Visible = false;
                        this.plotter1.Visible = true;
                        spectrumToolStripMenuItem.Checked = true;
                        bothSpectrumWaterfallToolStripMenuItem.Checked = false;
                        waterfallToolStripMenuItem.Checked = false;
                    }
                    else
                    {
                        this.evrivexWaterfall1.Visible = true;
                        this.plotter1.Visible = false;
                        spectrumToolStripMenuItem.Checked = false;
                        bothSpectrumWaterfallToolStripMenuItem.Checked = false;
                        waterfallToolStripMenuItem.Checked = true;
                    }

                    invertSpectrumWaterfallToolStripMenuItem.Enabled = false;
                    centerSpectrumWaterfallToolStripMenuItem.Enabled = false;
                }
                else if (value <= 10)
                {
                    value = 10;
                    if (mMainSwapWaterfSpectState == false)
                    {
                        this.evrivexWaterfall1.Visible = true;
                        this.plotter1.Visible = false;
                        spectrumToolStripMenuItem.Checked = false;
                        bothSpectrumWaterfallToolStripMenuItem.Checked = false;
                        waterfallToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        this.evrivexWaterfall1.Visible = false;
                        this.plotter1.Visible = true;
                        spectrumToolStripMenuItem.Checked = true;
                        bothSpectrumWaterfallToolStripMenuItem.Checked = false;
                        waterfallToolStripMenuItem.Checked = false;
                    }
                    invertSpectrumWaterfallToolStripMenuItem.Enabled = false;
                    centerSpectrumWaterfallToolStripMenuItem.Enabled = false;
                }

                // WaterfallHigh must be stored before ResizeRoutine runs, because the layout reads
                // it.
                WaterfallHigh = trackBar1.Maximum - value;
                trackBar1.Refresh();

                // Focus goes back to the plotter after the trackbar moves, before the layout is
                // redone.
                ActiveControl = plotter1;
                ResizeRoutine();
                TimerRoutine(true);
            }
        }

        #endregion  // Form Resize and Make Visible Routines

        //======================================================================================
        #region Xxx

        private void setReferenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetResetReference();
        }

        private void plotter1_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over the plotter gives it focus without a click and turns EnableFindStation
            // on.
            ActiveControl = plotter1;
            EnableFindStation = true;
        }

        #endregion  // Xxx


        #region =============================Aggiunta Smeter in DSampler GUI===============================================

        private byte SmeterCalc(double val_dBm)
        {
            // Converts a dBm level to an S index from 0 to 15, using the table chosen by tuning
            // frequency. At or below the floor (-130 dBm below 54 MHz, -150 dBm above) or below
            // the first entry it gives 0. At or above the last entry it gives 15. Otherwise it
            // gives i + 1 for the interval [DbmTable[i], DbmTable[i+1]) that holds the level, so
            // the table must ascend.
            byte S = 0;
            double[] DbmTable;
            double DbmMin = 0;

            if (ActiveRx.UI_TuningFreq < 54e6)
            {   //Below 54 Mhz
                DbmTable = SMeterTableBelow54MHz;
                DbmMin = -130;
            }
            else
            {   //Above 54 MHz
                DbmTable = SMeterTableAbowe54MHz;
                DbmMin = -150;
            }

            bool Done = false;
            if (val_dBm <= DbmMin)
                S = 0;
            else if (val_dBm >= DbmTable[DbmTable.Length - 1])
                S = 15;
            else if (val_dBm < DbmTable[0])
                S = 0;
            else
            {
                for (int i = 0; i < DbmTable.Length - 1 && Done == false; i++)
                {
                    if (val_dBm >= DbmTable[i] && val_dBm < DbmTable[i + 1])
                    {
                        S = (byte)(i + 1);
                        Done = true;
                    }
                }
            }
            return S;
        }

        private string FindSmeterValue(double val, ref double d_val)
        {
            // Returns the S label and writes a fractional bar position to d_val. Inside interval
            // i, d_val is i + 1 plus the fraction across that interval while the label is
            // SMeterStr[i]. For example, neighbours -109 and -103 at i = 2 with val -106 give
            // d_val 3.5.
            string SmeterStr = "";
            double[] DbmTable;
            double DbmMin = 0;

            d_val = 0;
            if (ActiveRx.UI_TuningFreq < 54e6)
            {   //Below 54 Mhz
                DbmTable = SMeterTableBelow54MHz;
                DbmMin = -130;
            }
            else
            {   //Above 54 MHz
                DbmTable = SMeterTableAbowe54MHz;
                DbmMin = -150;
            }

            bool Done = false;
            // At or below the floor the label is "--" and the bar sits at barMin. At or above the
            // last entry the label is the last one for the table's length and the bar sits at
            // barMax.
            if (val <= DbmMin)
            {
                SmeterStr = "--";
                d_val = barMeter1.barMin;
            }
            else if (val >= DbmTable[DbmTable.Length - 1])
            {
                SmeterStr = SMeterStr[DbmTable.Length - 1];
                d_val = barMeter1.barMax;
            }
            else if (val < DbmTable[0])
            {
                // Between the floor and the first entry the label stays "--", but the bar rises a
                // fraction above barMin. With a floor of -130 and a first entry of -120, -125
                // gives barMin + 0.5.
                d_val = barMeter1.barMin + (val - DbmMin) / (DbmTable[0] - DbmMin);
                SmeterStr = "--";
            }
            else
            {
                for (int i = 0; i < DbmTable.Length - 1 && Done == false; i++)
                {
                    if (val >= DbmTable[i] && val < DbmTable[i + 1])
                    {
                        SmeterStr = SMeterStr[i];
                        Done = true;
                        d_val = i + 1 + ((val - DbmTable[i]) / (DbmTable[i + 1] - DbmTable[i]));
                    }
                }
            }
            return SmeterStr;
        }

        private int FindSmeterValue(double val)
        {
            // Uses the same band split but returns the interval index i rather than i + 1, and
            // Length - 1 at the top. It returns 0 between the floor and the first entry and -1 at
            // or below the floor. The loop has no early exit, but in an ascending table only one
            // interval can match.
            int S = 0;
            double[] DbmTable;
            double DbmMin = 0;

            if (ActiveRx.UI_TuningFreq < 54e6)
            {   //Below 54 Mhz
                DbmTable = SMeterTableBelow54MHz;
                DbmMin = -130;
            }
            else
            {   //Above 54 MHz
                DbmTable = SMeterTableAbowe54MHz;
                DbmMin = -150;
            }

            bool Done = false;
            if (val <= DbmMin)
                S = -1;
            else if (val >= DbmTable[DbmTable.Length - 1])
                S = DbmTable.Length - 1;
            else if (val < DbmTable[0])
                S = 0;
            else
            {
                for (int i = 0; i < DbmTable.Length - 1 && Done == false; i++)
                {
                    if (val >= DbmTable[i] && val < DbmTable[i + 1])
                    {
                        S = i;
                    }
                }
            }
            return S;
        }

        private ushort FindSmeterBarValueTmate2(double val)
        {
            // Encodes the level as a bit mask. cnt counts the table entries at or below val, and
            // shifting 32767 (15 one bits) right by 15 - cnt leaves cnt low bits set. For example,
            // cnt 3 gives 32767 >> 12 = 7, binary 111. Levels at or below the floor or below the
            // first entry give 0, and levels at or above the last entry give 32767.
            ushort value = 0;
            double[] DbmTable;
            double DbmMin = 0;

            if (ActiveRx.UI_TuningFreq < 54e6)
            {   //Below 54 Mhz
                DbmTable = SMeterTableBelow54MHz;
                DbmMin = -130;
            }
            else
            {   //Above 54 MHz
                DbmTable = SMeterTableAbowe54MHz;
                DbmMin = -150;
            }

            if (val <= DbmMin)
            {
                value = 0;
            }
            else if (val >= DbmTable[DbmTable.Length - 1])
            {
                value = 32767;
            }
            else if (val < DbmTable[0])
            {
                value = 0;
            }
            else
            {
                int cnt = 0;
                for (int i = 0; i < DbmTable.Length; i++)
                {
                    if (val >= DbmTable[i])
                    {
                        cnt++;
                    }
                }

                value = (ushort)(32767 >> (15 - cnt));
            }

            return value;
        }

        private void UpdateSMeter()
        {
            // d_val and d_peakval start at -151 and keep that value while Mute is set, because
            // FindSmeterValue is then not called. The bar and peak are drawn with -151 in that
            // case.
            double dSmeterVal = 0;
            double d_val = -151;
            double d_peakval = -151;

            // deltaT is the update rate in Hz derived from Delay_ms. alpha and beta are one-pole
            // coefficients exp(-1/(T * rate)) with T in ms from SmeterT1 and SmeterT2. For
            // example, Delay_ms 50 gives 20 Hz, and SmeterT1 100 gives exp(-0.5) ≈ 0.61, so each
            // update moves about 39% of the way toward the new value.
            double deltaT = 1 / (Delay_ms * 0.001);
            double alpha = Math.Exp(-1.0 / (this.SmeterT1 / 1000.0f * deltaT));
            double beta = Math.Exp(-1.0 / (this.SmeterT2 / 1000.0f * deltaT));
            // The dB level is turned into linear amplitude, 10^(dB/20). Smoothing runs on that
            // value, and it is converted back to dB with 20·log10 afterwards.
            double pwr = Math.Pow(10, ActiveRx.SmeterVal / 20d);
            double smeter_out = SmeterOut;

            double smeter_smooth = Math.Pow(10, -7);
            // A falling level uses beta (SmeterT2) and a rising level uses alpha (SmeterT1), so
            // rise and decay speeds are set separately. The new output is coefficient × (previous
            // − new) + new, which overwrites the initial 1e-7.
            if (pwr < smeter_out)
                smeter_smooth = beta * (smeter_out - pwr) + pwr;
            else
                smeter_smooth = alpha * (smeter_out - pwr) + pwr;
            smeter_out = smeter_smooth;

            dSmeterVal = 20.0 * Math.Log10(smeter_out);
            // SmeterOut keeps the linear smoothed value for the next call's comparison.
            SmeterOut = smeter_out;

            // A ring buffer of smoothed dB values. The index wraps to 0 at the end, so the buffer
            // holds the last SmeterAvgVector.Length readings.
            SmeterAvgVector[SmeterAvgVectorIdx] = dSmeterVal;
            SmeterAvgVectorIdx++;
            if (SmeterAvgVectorIdx >= SmeterAvgVector.Length)
                SmeterAvgVectorIdx = 0;

            // The loop keeps the largest buffered value, so the peak marker shows the highest
            // reading of the recent updates.
            double MediumSmeterVal = SmeterAvgVector[0];
            for (int i = 0; i < this.SmeterAvgVector.Length; i++)
            {
                if (MediumSmeterVal < SmeterAvgVector[i])
                    MediumSmeterVal = (float)SmeterAvgVector[i];
            }

            // b_MuteSoftware is true when Mute is off. While muted, the level label shows "---"
            // and the S label is cleared to an empty string.
            bool b_MuteSoftware = true;
            if (Mute == true)
                b_MuteSoftware = false;
            string val = "";
            if (b_MuteSoftware == true)
            {
                val = FindSmeterValue(dSmeterVal, ref d_val);
                if (SmeterInDBuVUnit == true)
                {
                    double dLev = dSmeterVal + 106.9897;	// dBm  to dBuV
                    lblMeterLevel.Text = "Lev " + dLev.ToString("##0.0") + "dBuV";
                }
                else
                    lblMeterLevel.Text = "Lev " + dSmeterVal.ToString("##0.0") + "dBm";

                // Only the bar position written to d_peakval is used here; the returned label is
                // discarded.
                FindSmeterValue(MediumSmeterVal, ref d_peakval);
                SmeterDisplVal = (float)dSmeterVal;
            }
            else
                lblMeterLevel.Text = "---";

            lblSmeter.Text = val;
            this.lblSmeter.Refresh();

            // The bar and peak are written on every call, muted or not.
            barMeter1.BarValue = (float)d_val;
            barMeter1.PeakValue = (float)d_peakval;
            barMeter1.Refresh();

        }

        private void lblMeterLevel_Click(object sender, EventArgs e)
        {
            // The unit toggle takes effect at the next UpdateSMeter.
            SmeterInDBuVUnit = !SmeterInDBuVUnit;
        }

        #endregion

        private int GetActiveRXDemodType()
        {
            return ActiveRx.UI_DemodType;
        }

        private float GetActiveRXSmeter()
        {
            return Convert.ToSingle(ActiveRx.SmeterVal);
        }

        private int GetActiveRxTuningFreq()
        {
            return (int)ActiveRx.UI_TuningFreq;
        }

        private bool GetLockToCF(int RecvId)
        {
            // RecvId must be a valid index into HwFlux.VRXVector.
            return HwFlux.VRXVector[RecvId].LockToCF;
        }

        private bool GetLockToABS(int RecvId)
        {
            return HwFlux.VRXVector[RecvId].LockToAbs;
        }

        private bool GetTuningLocked()
        {
            return TuningLocked;
        }

        private bool GetMute()
        {
            return Mute;
        }

        private int GetLoFreq()
        {
            return (int)HwFlux.UI_LoFreq;
        }

        private int GetMaxFreq()
        {
            // Values beyond the int range are reported as Int32.MaxValue instead of being cast.
            if (MaxFreq > Int32.MaxValue)
                return Int32.MaxValue;
            else
                return (int)MaxFreq;
        }

        private int GetMinFreq()
        {
            // A negative MinFreq is reported as 0.
            if (MinFreq < (long)0)
                return (int)0;
            else
                return (int)MinFreq;
        }

        private int ChangePlotStartFreq(VRX RX)
        {
            // Picks a start frequency that centres the LO in the current span. For example, an LO
            // of 7,100,000 with a 200,000 span gives 7,000,000. The method always returns 0.
            double newFreqStart = HwFlux.UI_LoFreq - (plotter1.StopFreq - plotter1.StartFreq) / 2.0;
            ChangePlotLimit(RX, newFreqStart);

            return 0;
        }

        private int SetUI_TX(int RxIdx, bool val)
        {
            // Sets the transmit flag on HwFlux and always returns 0.
            HwFlux.UI_TX = val;
            return 0;
        }

        private int ChangePlotLimit(VRX RX, double NewFreqStart)
        {
            int xOffset = 0;

            // An offset is computed only in VirtualRXs mode with CAT_CommOk set and either CAT
            // active or the serial interface enabled. In every other case the method returns 0 and
            // leaves plotter1.Xoffset as it was.
            if (CATManager.CAT_Mode == CatMode.VirtualRXs &&
                RX.CAT_CommOk)
            {
                if (RX.CAT_Active || AorInterface.RS232Enabled)
                {
                    double CATFreqTx = 0;
                    double CATFreqSpan = (double)(plotter1.StopFreq - plotter1.StartFreq);
                    // The offset is the pixel position of the CAT frequency minus half the span,
                    // scaled by Trace1Length - 1 over the span. For example, a span of 200,000,
                    // Trace1Length 1001, CAT 7,150,000 and start 7,000,000 give 50,000 × 1000 /
                    // 200,000 = 250.
                    CATFreqTx = CATManager.CATFreqTx - CATFreqSpan / 2;
                    xOffset = System.Convert.ToInt32((plotter1.Trace1Length - 1) * (CATFreqTx - NewFreqStart) / CATFreqSpan);

                    plotter1.Xoffset = xOffset;
                }
            }

            return xOffset;
        }

        #region =============================VR Remote CTRL in DSampler GUI===============================================

        private void StartRemoteCtrlThread()
        {
            // The plot offset is cleared before CAT setup, so the plot starts unshifted.
            plotter1.Xoffset = 0;
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                VRX rx = HwFlux.VRXVector[i];
                CATManager.InitCatVRX(rx);
            }

            // Only indexes 0 to 3 are checked, so VRXVector must hold at least four receivers.
            // While any of them is CAT-active, step snap and the config table are saved and
            // switched off; StopRemoteCtrlThread restores the saved values.
            if (HwFlux.VRXVector[0].CAT_Active ||
                HwFlux.VRXVector[1].CAT_Active ||
                HwFlux.VRXVector[2].CAT_Active ||
                HwFlux.VRXVector[3].CAT_Active)
            {
                TmpUseStepSnap = UseStepSnap;
                UseStepSnap = false;
                TmpUseConfigTable = UseConfigTable;
                UseConfigTable = false;
                lblCAT.Visible = true;
            }

            if (AorInterface.RS232Enabled == true)
            {
                try
                {
                    // CAT_CommOk is cleared on every receiver before the port opens, so
                    // ChangePlotLimit applies no offset while it stays false.
                    for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                    {
                        VRX rx = HwFlux.VRXVector[i];
                        rx.CAT_CommOk = false;
                    }

                    // The port uses 8 data bits, no parity and two stop bits, and reads time out
                    // after 1000 ms.
                    AorInterface.RS232Port = new SerialPort(
                        AorInterface.RS232PortName,
                        AorInterface.RS232BaudRate,
                        Parity.None,
                        8,
                        StopBits.Two);
                    AorInterface.RS232Port.ReadTimeout = 1000;
                    AorInterface.RS232Port.Open();

                    AorInterface.RS232Init();

                }
                catch (Exception ex)
                {
                    // Any failure while opening or initialising shows a message and turns
                    // RS232Enabled off. The polling thread below still starts, without the serial
                    // interface.
                    string Msg = "RS232 Serial port error\n" + ex.Message;
                    MessageBox.Show(Msg, "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    AorInterface.RS232Enabled = false;
                }
            }

            // The thread starts whether or not any receiver is CAT-active; RemoteCtrlLoop skips
            // the inactive ones itself.
            RunRemoteCtrlThread = true;
            RemoteCtrlThread = new Thread(RemoteCtrlLoop);
            RemoteCtrlThread.Priority = ThreadPriority.AboveNormal;
            RemoteCtrlThread.Start();
        }

        private void StopRemoteCtrlThread()
        {
            lblTMate.Visible = false;
            if (RemoteCtrlThread != null)
            {
                // The flag is cleared first so the loop stops at its next check. Join waits up to
                // 250 ms and Abort then ends the thread. The cleanup in this block runs only if
                // the thread was still alive here.
                RunRemoteCtrlThread = false;
                if (RemoteCtrlThread.IsAlive == true)
                {
                    RemoteCtrlThread.Join(250);
                    RemoteCtrlThread.Abort();
                    for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                    {
                        CATManager.UnInitCatVRX(HwFlux.VRXVector[i]);
                    }

                    // The frequency lock is re-enabled unless the mode is WB FM at a sampling rate
                    // of 384000 or less; in that case it is left as it is.
                    if (comboMode.Text != "WB FM")
                        chkFreqLock.Enabled = true;
                    else if (SamplingFrequency > 384000)
                        chkFreqLock.Enabled = true;

                    // Restores the step-snap and config-table settings saved when the thread was
                    // started.
                    UseStepSnap = TmpUseStepSnap;
                    UseConfigTable = TmpUseConfigTable;

                    lblCAT.Visible = false;

                    // The port is closed only when it exists and is open.
                    if (AorInterface.RS232Port != null && AorInterface.RS232Port.IsOpen)
                        AorInterface.RS232Port.Close();
                }
                lblTMate.Visible = false;

            }
        }

        private void RestoreWindow()
        {
            // Calls from another thread are sent to the UI thread with Invoke; any exception from
            // Invoke is discarded.
            if (this.InvokeRequired)
            {
                try
                {
                    RestoreWindowCb d = new RestoreWindowCb(RestoreWindow);
                    this.Invoke(d, new object[] { });
                }
                catch { }
            }
            else
            {
                // A minimized form is first restored to Normal. The demodulator and audio forms
                // are restored only when they are open and the main form is not minimized, and the
                // main form is activated last.
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
                if (WindowState != FormWindowState.Minimized)
                {
                    if (ActiveRx.DemodFormOpen == true)
                        ActiveRx.DemodForm.RestoreWindow();

                    if (AudioFormOpen == true)
                        AudioForm.RestoreWindow();

                }
                Activate();
            }
        }

        /// <summary>
        /// This polls on the background thread. Outside VirtualRXs mode only receiver 0 is
        /// serviced. A receiver is skipped while its status is VRXButtonStatus.Off. It sleeps for
        /// RemoteControlPollingTime between passes.
        /// </summary>
        private void RemoteCtrlLoop()
        {
            while (RunRemoteCtrlThread)
            {
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    if (CATManager.CAT_Mode != CatMode.VirtualRXs && i > 0)
                        break;

                    if (HwFlux.VRXVector[i].CAT_Active && VRXStatusVector[i] != VRXButtonStatus.Off)
                    {
                        // Manage_CAT runs here on the background thread, not on the UI thread.
                        CATManager.Manage_CAT(HwFlux.VRXVector[i]);
                    }
                }

                // StopRemoteCtrlThread waits only 250 ms before aborting, so with a longer polling
                // time a stop during the sleep ends by Abort rather than by leaving the loop.
                Thread.Sleep(RemoteControlPollingTime);
            }
        }

        private int DecodeMode(int mode)
        {
            // Several codes share an index: 0, 1 and 2 give 5; 5, 9 and 10 give 2; 6 and 7 give 1;
            // 8 and 12 give 0. Code 11 and any other unlisted code fall to default and also return
            // 0.
            int modeIdx = 0;
            switch (mode)
            {
                case 0:					// 0 LSB
                    modeIdx = 5;
                    break;
                case 1:					// 1 USB
                    modeIdx = 5;
                    break;
                case 2:					// 2 CW
                    modeIdx = 5;
                    break;
                case 3:					// 3 Reversed CW
                    modeIdx = 3;
                    break;
                case 4:					// 4 FM
                    modeIdx = 4;
                    break;
                case 5:					// 5 WB FM
                    modeIdx = 2;
                    break;
                case 6:					// 6 MC AM
                    modeIdx = 1;
                    break;
                case 7:					// 7 SC AM
                    modeIdx = 1;
                    break;
                case 8:					// 8 Data
                    modeIdx = 0;
                    break;
                case 9:					// 9 FSK
                    modeIdx = 2;
                    break;
                case 10:				// 10 PSK
                    modeIdx = 2;
                    break;
                case 12:				// 12 SYNC
                    modeIdx = 0;
                    break;
                default:
                    break;
            }

            return modeIdx;
        }

        private void CbSeLoFreq(Flux HWFLX, Int64 val)
        {
            // Called off the UI thread, the method invokes itself synchronously there; an
            // exception from Invoke is swallowed and the request is dropped. On the UI thread the
            // value is clamped into [MinFreq, MaxFreq] and passed to SetLoFreq with the same flags
            // CbSetLoFreq uses.
            if (freqScrollBar1.InvokeRequired == true)
            {
                Action<Flux, Int64> d = new Action<Flux, Int64>(CbSeLoFreq);
                try
                {
                    this.Invoke(d, new object[] { HWFLX, val });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // For example, a value below MinFreq is replaced by MinFreq before it reaches
                // SetLoFreq.
                if (val < MinFreq)
                    val = (Int64)MinFreq;
                if (val > MaxFreq)
                    val = (Int64)MaxFreq;
                SetLoFreq(HWFLX, val, true, true, false);
            }
        }

        private void CbSetTuneFreq(VRX RX, Int64 val, bool ConfigDefault, bool NoSnap)
        {
            // Uses the same marshalling and clamping as the LO callbacks. ConfigDefault and NoSnap
            // pass through to SetTuneFreq, with true as its third argument.
            if (freqScrollBar1.InvokeRequired == true)
            {
                SetTuneFreqCb d = new SetTuneFreqCb(CbSetTuneFreq);
                try
                {
                    this.Invoke(d, new object[] { RX, val, ConfigDefault, NoSnap });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                if (val < MinFreq)
                    val = (Int64)MinFreq;
                if (val > MaxFreq)
                    val = (Int64)MaxFreq;

                SetTuneFreq(RX, val, true, ConfigDefault, NoSnap);
            }
        }

        private void CbSetLoFreq(Int64 val)
        {
            if (freqScrollBar1.InvokeRequired == true)
            {
                // This one-argument overload always tunes HwFlux itself.
                SetLoFreqCallback d = new SetLoFreqCallback(CbSetLoFreq);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                if (val < MinFreq)
                    val = (Int64)MinFreq;
                if (val > MaxFreq)
                    val = (Int64)MaxFreq;
                SetLoFreq(HwFlux, val, true, true, false);
            }
        }


        private void CbSetLoFreq(Flux HWFLX, Int64 val)
        {
            if (freqScrollBar1.InvokeRequired == true)
            {
                // Action<Flux, Int64> binds to the two-parameter CbSetLoFreq overload, so the
                // re-invoked call lands back here.
                Action<Flux, Int64> d = new Action<Flux, Int64>(CbSetLoFreq);
                try
                {
                    this.Invoke(d, new object[] { HWFLX, val });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                if (val < MinFreq)
                    val = (Int64)MinFreq;
                if (val > MaxFreq)
                    val = (Int64)MaxFreq;
                SetLoFreq(HWFLX, val, true, true, false);
            }
        }

        private int CbSetDemod_SW2(int val)
        {
            // Sets the mode combo's text to the name Management.GetNameFromModeId gives for val.
            // It returns 0 in every case, including when Invoke fails.
            if (comboMode.InvokeRequired == true)
            {
                SetDemodCb d = new SetDemodCb(CbSetDemod_SW2);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                comboMode.Text = Management.GetNameFromModeId(val);
            }

            return 0;
        }

        private int CbSetDemodIdx(int val)
        {
            // Same mapping and marshalling as CbSetDemod_SW2.
            if (comboMode.InvokeRequired == true)
            {
                SetDemodCb d = new SetDemodCb(CbSetDemodIdx);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                comboMode.Text = Management.GetNameFromModeId(val);
            }

            return 0;
        }

        private int CbSetDemod(int val)
        {
            if (comboMode.InvokeRequired == true)
            {
                SetDemodCb d = new SetDemodCb(CbSetDemod);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // Codes 5 and 7 leave the combo unchanged. Codes 2 and 3 both select CW and differ
                // only in chkCwRev. Code 136 selects FM just as code 8 does.
                switch (val)
                {
                    case 0:			//DEMOD_LSB
                        comboMode.Text = "LSB";
                        break;

                    case 1:			//DEMOD_USB:
                        comboMode.Text = "USB";
                        break;

                    case 2:			//DEMOD_CW
                        comboMode.Text = "CW";
                        chkCwRev.Checked = false;
                        break;
                    case 3:			//DEMOD_CW_REV
                        comboMode.Text = "CW";
                        chkCwRev.Checked = true;
                        break;

                    case 4:			//DEMOD_AM:
                        comboMode.Text = "AM";
                        break;

                    case 5:			//DEMOD_NFM:
                        break;

                    case 6:			//DEMOD_WFM:
                        comboMode.Text = "WB FM";
                        break;

                    case 7:			//DEMOD_FDM:
                        break;

                    case 8:			//DEMOD_FM:
                        comboMode.Text = "FM";
                        break;

                    case 136:		//DEMOD_DIGIT:
                        comboMode.Text = "FM";
                        break;

                    default:
                        break;
                }
            }
            return 0;
        }

        private int CbSelectVrx(int vrxIdx)
        {
            if (btnVR1.InvokeRequired == true)
            {
                SelectVrxCb d = new SelectVrxCb(CbSelectVrx);
                try
                {
                    this.Invoke(d, new object[] { vrxIdx });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // The selection handler runs only for a receiver other than the active one, so
                // sending the active index again does nothing.
                if (vrxIdx != ActiveRx.RxIdx)
                    ButtonVRx_MouseDown_LeftButton_Evt(vrxIdx);
            }
            return 0;
        }

        private int CbSetComboMode(int IdModeOmnirig)
        {
            if (comboMode.InvokeRequired == true)
            {
                SetDemodCb d = new SetDemodCb(CbSetComboMode);
                try
                {
                    this.Invoke(d, new object[] { IdModeOmnirig });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // Only codes 0, 2, 3, 6 and 7 change the mode, and code 7 selects "FM". Any other
                // code leaves the combo unchanged.
                switch (IdModeOmnirig)
                {
                    case 0:			//DEMOD_CW
                        comboMode.Text = "CW";
                        break;

                    case 2:			//DEMOD_USB:
                        comboMode.Text = "USB";
                        break;

                    case 3:			//DEMOD_LSB
                        comboMode.Text = "LSB";
                        break;

                    case 6:			//DEMOD_AM:
                        comboMode.Text = "AM";
                        break;

                    case 7:			//DEMOD_NFM:
                        comboMode.Text = "FM";
                        break;

                    default:
                        break;
                }
            }
            return 0;
        }

        #endregion
    }
}
