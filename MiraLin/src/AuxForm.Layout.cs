/*
 * Lays out and configures the spectrum plotters and waterfall displays of AuxForm, and keeps the
 * station labels in step with the visible frequency span. The settings methods push scale,
 * averaging, persistence and waterfall-range values into plotter1..plotter6, evrivexWaterfall1..6
 * and evrivexRangeControl1..6, then redraw every plotter grid. ResizeRoutine waits for
 * EnableSetData to be true, clears it while it moves controls, and sets it again at the end. That
 * serialises the layout with any other code that tests the flag. When MainMode is 3 it stacks up
 * to DivisionNumber panels through posizionaWaterfall; otherwise it places evrivexWaterfall1 and
 * plotter1 alone or one above the other. Station labels flow from SetPlotStatList into the cached
 * contactList, UpdateContactList rebuilds plotter1's list from that cache, and GetPlotIdxStat
 * turns each frequency into a trace index.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace MiraLin
{
    public partial class AuxForm : Form
    {
        

        /// <summary>
        /// Passes the three groups of scale settings (suffixes _0, _rx and _aux) to
        /// SetGraphicSettingPlot for each slot i, choosing the plotter from GraphicPos[i]. A value
        /// of 0 picks plotter1 and so on up to 5 for plotter6; any other value leaves that slot
        /// unset. The settings are applied only when MainMode is 3, but all six grids are redrawn
        /// in every mode.
        /// </summary>
        public void ApplyGrSettingMultiPlot(int PlotDivNum_0, double PlotRefLevel_0, double PointPerDiv_0, bool fill_0, int PlotDivNum_rx, double PlotRefLevel_rx, double PointPerDiv_rx, bool fill_rx, int PlotDivNum_aux, double PlotRefLevel_aux, double PointPerDiv_aux, bool fill_aux)
        {
            if (MainMode==3)
            {
                for(int i=0;i<GraphicPos.Length;i++)
                    if(GraphicPos[i]==0)
                        SetGraphicSettingPlot(i, plotter1, PlotDivNum_0, PlotRefLevel_0, PointPerDiv_0, fill_0, PlotDivNum_rx, PlotRefLevel_rx, PointPerDiv_rx, fill_rx, PlotDivNum_aux, PlotRefLevel_aux, PointPerDiv_aux, fill_aux);
                    else if(GraphicPos[i]==1)
                        SetGraphicSettingPlot(i, plotter2, PlotDivNum_0, PlotRefLevel_0, PointPerDiv_0, fill_0, PlotDivNum_rx, PlotRefLevel_rx, PointPerDiv_rx, fill_rx, PlotDivNum_aux, PlotRefLevel_aux, PointPerDiv_aux, fill_aux);
                    else if (GraphicPos[i] == 2)
                        SetGraphicSettingPlot(i, plotter3, PlotDivNum_0, PlotRefLevel_0, PointPerDiv_0, fill_0, PlotDivNum_rx, PlotRefLevel_rx, PointPerDiv_rx, fill_rx, PlotDivNum_aux, PlotRefLevel_aux, PointPerDiv_aux, fill_aux);

                    else if (GraphicPos[i] == 3)
                        SetGraphicSettingPlot(i, plotter4, PlotDivNum_0, PlotRefLevel_0, PointPerDiv_0, fill_0, PlotDivNum_rx, PlotRefLevel_rx, PointPerDiv_rx, fill_rx, PlotDivNum_aux, PlotRefLevel_aux, PointPerDiv_aux, fill_aux);

                    else if (GraphicPos[i] == 4)
                        SetGraphicSettingPlot(i, plotter5, PlotDivNum_0, PlotRefLevel_0, PointPerDiv_0, fill_0, PlotDivNum_rx, PlotRefLevel_rx, PointPerDiv_rx, fill_rx, PlotDivNum_aux, PlotRefLevel_aux, PointPerDiv_aux, fill_aux);

                    else if (GraphicPos[i] == 5)
                        SetGraphicSettingPlot(i, plotter6, PlotDivNum_0, PlotRefLevel_0, PointPerDiv_0, fill_0, PlotDivNum_rx, PlotRefLevel_rx, PointPerDiv_rx, fill_rx, PlotDivNum_aux, PlotRefLevel_aux, PointPerDiv_aux, fill_aux);
            }
            // All six plotters get RedrawGrid and then Refresh, in that order, whether or not the
            // loop above changed them.
            plotter1.RedrawGrid(); plotter1.Refresh();
            plotter2.RedrawGrid(); plotter2.Refresh();
            plotter3.RedrawGrid(); plotter3.Refresh();
            plotter4.RedrawGrid(); plotter4.Refresh();
            plotter5.RedrawGrid(); plotter5.Refresh();
            plotter6.RedrawGrid(); plotter6.Refresh();
        }


        /// <summary>
        /// Applies the single-plot display settings to plotter1, restarts averaging with freshly
        /// sized buffers, and copies one waterfall value range to all six waterfalls and range
        /// controls. It then redraws the grids, sets the track bar, refreshes the station labels
        /// and switches persistence on or off.
        /// </summary>
        public void ApplyGraphicsSettings(int PlotDivNum, double PlotRefLevel, double PointPerDiv,int PlotAvg, bool PlotWaterfall, bool Fill, double WfallMax, double WfallMin, int WaterfallFilterDisplayMode, double HzPerDiv, int BarVal, FreqUnits freq_unit, LabelsOrientation label_orientation, LabelsDisplayModes label_display_mode, bool memLblEnabled, bool lockForm, bool IFPlotPersistance, bool IFPlotAVG_disable, int IFPlotDecayTime)
        {
            //dimensione la mia plotter
            plotter1.DivY = PlotDivNum;
            // The vertical scale runs downward from the reference level. For example, PlotRefLevel
            // -20, PlotDivNum 10 and PointPerDiv 10 give YStop -20 and YStart -20 - 100 = -120.
            plotter1.YStop = PlotRefLevel;
            plotter1.YStart = PlotRefLevel - (PlotDivNum * PointPerDiv);
            plotter1.FillUnderTrace = Fill;

            // Applying settings discards all averaging history: the write index returns to 0 and
            // PlotArrayFull is cleared below, so averaging starts again from empty.
            PlotAvgIndex = 0; //415
            PlotAvgDepth = PlotAvg; //415
            PlotWaterfallAVG = PlotWaterfall;
            // Each of the six averaging buffers holds PlotAvg rows of 8192 samples; for example,
            // PlotAvg 8 gives 8 x 8192 doubles per buffer. PlotAvg 0 yields zero rows, and a
            // negative value throws OverflowException here.
            PlotArray = new double[PlotAvg, 8192];  //415
            PlotArray1 = new double[PlotAvg, 8192]; //415
            PlotArray2 = new double[PlotAvg, 8192]; //415
            PlotArray3 = new double[PlotAvg, 8192]; //415
            PlotArray4 = new double[PlotAvg, 8192]; //415
            PlotArray5 = new double[PlotAvg, 8192]; //415
            // The persistence buffer is recreated at 8192 points every time; it is filled with
            // -150 further down only when persistence is on.
            YdataPersistance = new double[8192];    //415
            PlotPersistance = IFPlotPersistance;
            PlotAVG_disable = IFPlotAVG_disable;
            PlotDecayTime = IFPlotDecayTime;
            PlotArrayFull = false;                  //415

            // All six waterfalls share one value range, whatever MainMode is.
            evrivexWaterfall1.MaxValue = WfallMax;
            evrivexWaterfall1.MinValue = WfallMin;
            evrivexWaterfall2.MaxValue = WfallMax;
            evrivexWaterfall2.MinValue = WfallMin;
            evrivexWaterfall3.MaxValue = WfallMax;
            evrivexWaterfall3.MinValue = WfallMin;
            evrivexWaterfall4.MaxValue = WfallMax;
            evrivexWaterfall4.MinValue = WfallMin;
            evrivexWaterfall5.MaxValue = WfallMax;
            evrivexWaterfall5.MinValue = WfallMin;
            evrivexWaterfall6.MaxValue = WfallMax;
            evrivexWaterfall6.MinValue = WfallMin;
            // Range controls take whole numbers, so the cast truncates toward zero: WfallMax -20.7
            // becomes -20. CalcHiAndLowPixel must run after HiVal and LowVal are set, because the
            // pixel positions it produces are read just below.
            evrivexRangeControl1.HiVal = (int)WfallMax;
            evrivexRangeControl1.LowVal = (int)WfallMin;
            evrivexRangeControl1.CalcHiAndLowPixel();
            evrivexRangeControl2.HiVal = (int)WfallMax;
            evrivexRangeControl2.LowVal = (int)WfallMin;
            evrivexRangeControl2.CalcHiAndLowPixel();
            evrivexRangeControl3.HiVal = (int)WfallMax;
            evrivexRangeControl3.LowVal = (int)WfallMin;
            evrivexRangeControl3.CalcHiAndLowPixel();
            evrivexRangeControl4.HiVal = (int)WfallMax;
            evrivexRangeControl4.LowVal = (int)WfallMin;
            evrivexRangeControl4.CalcHiAndLowPixel();
            evrivexRangeControl5.HiVal = (int)WfallMax;
            evrivexRangeControl5.LowVal = (int)WfallMin;
            evrivexRangeControl5.CalcHiAndLowPixel();
            evrivexRangeControl6.HiVal = (int)WfallMax;
            evrivexRangeControl6.LowVal = (int)WfallMin;
            evrivexRangeControl6.CalcHiAndLowPixel();
            // Each waterfall copies the pixel limits of its own range control, so the scale drawn
            // in both controls matches.
            evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
            evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
            evrivexWaterfall2.HiValPixel = evrivexRangeControl2.HiValPixel;
            evrivexWaterfall2.LowValPixel = evrivexRangeControl2.LowValPixel;
            evrivexWaterfall3.HiValPixel = evrivexRangeControl3.HiValPixel;
            evrivexWaterfall3.LowValPixel = evrivexRangeControl3.LowValPixel;
            evrivexWaterfall4.HiValPixel = evrivexRangeControl4.HiValPixel;
            evrivexWaterfall4.LowValPixel = evrivexRangeControl4.LowValPixel;
            evrivexWaterfall5.HiValPixel = evrivexRangeControl5.HiValPixel;
            evrivexWaterfall5.LowValPixel = evrivexRangeControl5.LowValPixel;
            evrivexWaterfall6.HiValPixel = evrivexRangeControl6.HiValPixel;
            evrivexWaterfall6.LowValPixel = evrivexRangeControl6.LowValPixel;


            DrawFilterWaterfallMode = WaterfallFilterDisplayMode;


            // The same step is stored as the default, in slot 0 of DefaultFreqGridStep_array and
            // on plotter1; only plotter1 gets a new division label here.
            DefaultFreqGridStep = HzPerDiv;
            DefaultFreqGridStep_array[0] = HzPerDiv;
            plotter1.FreqGridStep = HzPerDiv;
            // The label is built from the step cast to int, so a fractional step such as 2500.6 Hz
            // is shown from 2500.
            plotter1.XdivString = FormatFreqValue((int)(plotter1.FreqGridStep), 0, FreqUnits.Hz) + "/div";

            // freqUnit is assigned before the six SetStartStopPlot calls and UpdateContactList, so
            // they run with the new unit already in place.
            freqUnit = freq_unit;

            SetStartStopPlot(1);
            SetStartStopPlot(2);
            SetStartStopPlot(3);
            SetStartStopPlot(4);
            SetStartStopPlot(5);
            SetStartStopPlot(6);

            // Grids are redrawn only after SetStartStopPlot has run for all six plotters.
            plotter1.RedrawGrid(); plotter1.Refresh();
            plotter2.RedrawGrid(); plotter2.Refresh();
            plotter3.RedrawGrid(); plotter3.Refresh();
            plotter4.RedrawGrid(); plotter4.Refresh();
            plotter5.RedrawGrid(); plotter5.Refresh();
            plotter6.RedrawGrid(); plotter6.Refresh();


            // In MainMode 3 the track bar is fixed at 5 and hidden, and BarVal is ignored; in
            // every other mode BarVal is applied and the bar is shown.
            if (MainMode == 3)
            {
                trackBar1.Value = 5;
                trackBar1.Visible = false;
            }
            else
            {
                trackBar1.Value = BarVal;
                trackBar1.Visible = true;
            }

            trackBar1.Refresh();

            // labelDisplayMode and MemLableEnabled must be stored before UpdateContactList runs,
            // because that method reads both to decide whether labels are rebuilt and shown.
            labelDisplayMode = label_display_mode;
            // Labels are drawn on the trace only in FreqRange mode; UpdateContactList may set this
            // flag again from the same mode.
            plotter1.DisplayStationContactList = label_display_mode ==
                                                 LabelsDisplayModes.FreqRange;
            SetLabelOrientation(label_orientation);
            MemLableEnabled = memLblEnabled;
            LockForm = lockForm;
            UpdateContactList();

            // Turning persistence on allocates the max-hold arrays at plotter1's current trace
            // lengths and copies the X data once. Turning it off drops both arrays by setting them
            // to null.
            if (PlotPersistance)
            {
                plotter1.YdataMH = new double[plotter1.Ydata1.Length];
                plotter1.XdataMH = new double[plotter1.Xdata1.Length];

                Array.Copy(plotter1.Xdata1, plotter1.XdataMH, plotter1.XdataMH.Length);

                // All 8192 points of YdataPersistance start at -150 each time settings are applied
                // with persistence on.
                for (int i = 0; i < YdataPersistance.Length; i++)
                {
                    YdataPersistance[i] = -150;
                }
                // MemPlotAvgDepth -1 marks that no averaging depth was set aside. When averaging
                // is disabled during persistence, a depth above 1 is saved and replaced by 1; for
                // example, PlotAvg 8 leaves MemPlotAvgDepth 8 and PlotAvgDepth 1. The PlotArray
                // buffers were already sized with the full PlotAvg.
                MemPlotAvgDepth = -1;
                if (PlotAVG_disable && PlotAvgDepth>1)
                {
                    MemPlotAvgDepth = PlotAvgDepth;
                    PlotAvgDepth = 1;
                }
            }
            else
            {
                plotter1.YdataMH = null;
                plotter1.XdataMH = null;
            }

            // The plotter flag follows the stored PlotPersistance in both branches.
            plotter1.PersistanceOn = PlotPersistance;
        }


        /// <summary>
        /// Converts a frequency to the trace index where it falls on plotter1. HzPerPix spreads the
        /// span over Trace1Length - 1 intervals, so StopFreq maps to the last index. For example,
        /// StartFreq 7000000, StopFreq 7200000 and Trace1Length 2001 give 100 Hz per point, and
        /// 7050050 Hz gives 500.5, truncated to 500. The cast truncates toward zero, so a frequency
        /// less than one step below StartFreq also maps to 0.
        /// </summary>
        private int GetPlotIdxStat(long stat_freq)
        {
            int idx = 0;
            double HzPerPix = (plotter1.StopFreq - plotter1.StartFreq) / (plotter1.Trace1Length - 1.0); //-1 use to avoid the right BORDER
            double LocalIdx = (stat_freq - plotter1.StartFreq) / HzPerPix;
            idx = (int)LocalIdx;
            return idx;
        }

        /// <summary>
        /// Empties plotter1's label list and hides the labels. The cached contactList is kept, so a
        /// later UpdateContactList can rebuild the labels from it.
        /// </summary>
        public void ResetPlotContactList()
        {
            plotter1.StationContactList = new List<StationContact>();
            plotter1.DisplayStationContactList = false;
            
        }


        /// <summary>
        /// Replaces the station labels with the entries of ContactList whose Frequency lies within
        /// plotter1's StartFreq..StopFreq, ends included. Each kept entry is copied into a new
        /// StationContact with VectorIdx computed for the current span, and that same copy is added
        /// both to plotter1's list and to the cached contactList.
        /// </summary>
        public void SetPlotStatList(List<StationContact> ContactList)
        {
            // With labels disabled nothing is stored; only the display flag is cleared, and the
            // cached contactList stays as it was.
            if (MemLableEnabled)
            {
                
                if (labelDisplayMode == LabelsDisplayModes.MousePos ||
                    labelDisplayMode == LabelsDisplayModes.FreqRange)
                {
                    // contactList is rebuilt from the filtered set, so stations outside the span
                    // at this call are not kept for later UpdateContactList calls.
                    plotter1.StationContactList = new List<StationContact>();
                    contactList = new List<StationContact>();
                    for (int i = 0; i < ContactList.Count; i++)
                    {
                        if ((ContactList[i].Frequency >= plotter1.StartFreq) &&
                            (ContactList[i].Frequency <= plotter1.StopFreq))
                        {
                            StationContact newstat = new StationContact();
                            newstat.Frequency = ContactList[i].Frequency;
                            newstat.Text = ContactList[i].Text;
                            newstat.VectorIdx = GetPlotIdxStat(ContactList[i].Frequency);
                            newstat.DispColorR = ContactList[i].DispColorR;
                            newstat.DispColorG = ContactList[i].DispColorG;
                            newstat.DispColorB = ContactList[i].DispColorB;
                            plotter1.StationContactList.Add(newstat);
                            contactList.Add(newstat);
                        }
                    }
                }

                // MousePos keeps the list but hides it on the trace, and FreqRange shows it; any
                // other mode leaves both the lists and the flag as they were.
                if (labelDisplayMode == LabelsDisplayModes.MousePos)
                {
                    plotter1.DisplayStationContactList = false;
                }

                if (labelDisplayMode == LabelsDisplayModes.FreqRange)
                {
                   plotter1.DisplayStationContactList = true;
                }
                
            }
            else plotter1.DisplayStationContactList = false;
        }


        /// <summary>
        /// Re-filters the cached contactList against plotter1's current span and recomputes each
        /// VectorIdx, so labels follow a change of start or stop frequency. It writes only
        /// plotter1's list and never changes contactList itself. With no cache, or with labels
        /// disabled, the labels are hidden.
        /// </summary>
        private void UpdateContactList()
        {
            if (contactList != null && MemLableEnabled)
            {
                if (labelDisplayMode == LabelsDisplayModes.MousePos ||
                    labelDisplayMode == LabelsDisplayModes.FreqRange)
                {
                    plotter1.StationContactList = new List<StationContact>();
                    for (int i = 0; i < contactList.Count; i++)
                    {
                        if ((contactList[i].Frequency >= plotter1.StartFreq) &&
                            (contactList[i].Frequency <= plotter1.StopFreq))
                        {
                            StationContact newstat = new StationContact();
                            newstat.Frequency = contactList[i].Frequency;
                            newstat.Text = contactList[i].Text;
                            newstat.DispColorR = contactList[i].DispColorR;
                            newstat.DispColorG = contactList[i].DispColorG;
                            newstat.DispColorB = contactList[i].DispColorB;
                            // VectorIdx must be recomputed here, because the same frequency maps
                            // to a different index once the span changes.
                            newstat.VectorIdx = GetPlotIdxStat(contactList[i].Frequency);
                            plotter1.StationContactList.Add(newstat);
                        }
                    }
                }

                if (labelDisplayMode == LabelsDisplayModes.MousePos)
                {
                    plotter1.DisplayStationContactList = false;
                }

                if (labelDisplayMode == LabelsDisplayModes.FreqRange)
                {
                    plotter1.DisplayStationContactList = true;
                }
            }
            else plotter1.DisplayStationContactList = false;
        }


        /// <summary>
        /// Lays out the form for its current size. A call made while EnableResizeRoutine is false
        /// does no layout; it only arms the routine, unless the window is minimized. Once armed,
        /// the routine busy-waits in 1 ms sleeps until EnableSetData is true, then clears the flag
        /// for the whole layout so that other code checking it stays out while controls move.
        /// </summary>
        public void ResizeRoutine()
        {
            if (EnableResizeRoutine)
            {
                while (!EnableSetData)
                {
                    Thread.Sleep(1);
                }

                EnableSetData = false;

                // InitWFall runs first, before any control is moved or measured.
                InitWFall();

                int FixedSpace = 4;
                // This is the usable graph width: the form width less the left margin on both
                // sides and the track bar. For example, 1000 - 2*10 - 45 = 935.
                int Width = this.Width - 2 * mStartPointX - trackBar1.Width;

                pictBordoBasso.Width = this.Width - 2 * pictBorderRight.Width + 2;

                // The lower border bar sits 116 px above the equalizer bar and is shown when
                // either extra panel is visible. Otherwise it is placed at that bar's top and
                // hidden.
                if (mShowEqualizerFrmState || mShowHorizzontalFrmState)
                {
                    pictBordoBasso.Location = new Point(pictBordoBasso.Location.X, pictBordoBassoEqual.Top - 116);
                    pictBordoBasso.Visible=true;
                }
                else
                {
                    pictBordoBasso.Location = new Point(pictBordoBasso.Location.X, pictBordoBassoEqual.Top);
                    pictBordoBasso.Visible = false;
                }

                pictBordoBassoEqual.Width = pictBordoAlto.Width - 8;
                // lblTip is centred horizontally just above the lower border bar. The track bar
                // then stretches down to the tip label's top, so its bottom is the lower limit for
                // every graph placed below.
                lblTip.Location = new Point((this.Width / 2) - lblTip.Width / 2, pictBordoBasso.Top - lblTip.Height);
                trackBar1.Height = lblTip.Location.Y - trackBar1.Location.Y;

                mStartPointY = trackBar1.Location.Y; // spostato dopo lblTip.Location, che trova cosi le correzioni per Tendina finestra

                // This is the height of the upper graph when evrivexWaterfall1 and plotter1 share
                // the area. WaterfallHigh is a percentage of the track bar height, less half of
                // FixedSpace, using integer division: WaterfallHigh 40 and height 500 give 200 - 2
                // = 198 px.
                int h_waterfall = (WaterfallHigh * trackBar1.Height / 100) - FixedSpace / 2;

                int wi; // 412 parametro comune a tutti e sei i grafici
    
                // Any exception raised while placing controls in this block is caught and
                // discarded, so the marker, border, button and label steps below still run.
                try
                {
                    if (mShowHorizzontalFrmState)
                        boxHorizzontalFrmState.Location = new Point(mStartPointX, pictBordoBasso.Location.Y + 10);

                    if (MainMode != 3)
                    {     
                        // Outside MainMode 3 only evrivexWaterfall1 and plotter1 are placed. A
                        // single visible control fills from mStartPointY down to the track bar's
                        // bottom. When both are visible, the upper one gets h_waterfall and the
                        // lower one fills the rest below a 4 px gap. With neither visible, nothing
                        // is moved.
                        if (EvrivexWaterfallVisible && !mPlotterVisible)
                        {
                            evrivexWaterfall1.Location = new Point(mStartPointX, mStartPointY);
                            evrivexWaterfall1.Width = Width;
                            evrivexWaterfall1.Height = trackBar1.Bottom - mStartPointY;


                        }
                        else if (!EvrivexWaterfallVisible && mPlotterVisible)
                        {
                            plotter1.Location = new Point(mStartPointX, mStartPointY);
                            plotter1.Width = Width;
                            plotter1.Height = trackBar1.Bottom - mStartPointY;

                        }
                        else if (EvrivexWaterfallVisible && mPlotterVisible)
                        {
                            // mSwapState chooses the order: false puts the waterfall above
                            // plotter1, and true puts plotter1 above the waterfall.
                            if (!mSwapState)
                            {
                                evrivexWaterfall1.Location = new Point(mStartPointX, mStartPointY);
                                evrivexWaterfall1.Width = Width;
                                evrivexWaterfall1.Height = h_waterfall;

                                plotter1.Location = new Point(mStartPointX, evrivexWaterfall1.Bottom + FixedSpace);
                                plotter1.Width = Width;
                                plotter1.Height = trackBar1.Bottom - plotter1.Location.Y;

                            }
                            if (mSwapState)
                            {
                                plotter1.Location = new Point(mStartPointX, mStartPointY);
                                plotter1.Width = Width;
                                plotter1.Height = h_waterfall;

                                evrivexWaterfall1.Location = new Point(mStartPointX, plotter1.Bottom + FixedSpace);
                                evrivexWaterfall1.Width = Width;
                                evrivexWaterfall1.Height = trackBar1.Bottom - evrivexWaterfall1.Location.Y;
                            }
                        }
                    }
                    else  // sei waterfall
                    {
                        // Each panel gets an equal share of the height. For example, 600 px over
                        // DivisionNumber 4 gives 150 px, so the slots start at mStartPointY + 0,
                        // 150, 300 and 450. DivisionNumber 0 throws DivideByZeroException, which
                        // the catch below absorbs.
                        wi = (trackBar1.Bottom - mStartPointY) / DivisionNumber;
                        // Every plotter, waterfall and range control is hidden first. Panels
                        // beyond DivisionNumber therefore stay hidden, and posizionaWaterfall
                        // shows only the controls that each used slot needs.
                        plotter1.Visible = false;
                        plotter2.Visible = false;
                        plotter3.Visible = false;
                        plotter4.Visible = false;
                        plotter5.Visible = false;
                        plotter6.Visible = false;
                        evrivexWaterfall1.Visible = false;
                        evrivexWaterfall2.Visible = false;
                        evrivexWaterfall3.Visible = false;
                        evrivexWaterfall4.Visible = false;
                        evrivexWaterfall5.Visible = false;
                        evrivexWaterfall6.Visible = false;
                        evrivexRangeControl1.Visible = false;
                        evrivexRangeControl2.Visible = false;
                        evrivexRangeControl3.Visible = false;
                        evrivexRangeControl4.Visible = false;
                        evrivexRangeControl5.Visible = false;
                        evrivexRangeControl6.Visible = false;
                        // Slots 0 to DivisionNumber-1 are filled, each with the control set of the
                        // same number; a DivisionNumber outside 1..6 places nothing.
                        switch (DivisionNumber)
                        {
                            case 1: posizionaWaterfall(0, 0, Width, wi);
                                break;
                            case 2: posizionaWaterfall(0, 0, Width, wi);
                                posizionaWaterfall(1, 1, Width, wi);
                                break;
                            case 3: posizionaWaterfall(0, 0, Width, wi);
                                posizionaWaterfall(1, 1, Width, wi);
                                posizionaWaterfall(2, 2, Width, wi);
                                break;
                            case 4: posizionaWaterfall(0, 0, Width, wi);
                                posizionaWaterfall(1, 1, Width, wi);
                                posizionaWaterfall(2, 2, Width, wi);
                                posizionaWaterfall(3, 3, Width, wi);
                                break;
                            case 5: posizionaWaterfall(0, 0, Width, wi);
                                posizionaWaterfall(1, 1, Width, wi);
                                posizionaWaterfall(2, 2, Width, wi);
                                posizionaWaterfall(3, 3, Width, wi);
                                posizionaWaterfall(4, 4, Width, wi);
                                break;
                            case 6: posizionaWaterfall(0, 0, Width, wi);
                                posizionaWaterfall(1, 1, Width, wi);
                                posizionaWaterfall(2, 2, Width, wi);
                                posizionaWaterfall(3, 3, Width, wi);
                                posizionaWaterfall(4, 4, Width, wi);
                                posizionaWaterfall(5, 5, Width, wi);
                                break;
                        }
                    }
                }
                catch (Exception) { }

                // plotter1's tuning marker is recomputed after the move. In MainMode 3 the other
                // five plotters take theirs from demodFreq_array entries 1 to 5.
                plotter1.TuningRx[0] = CalcPoint1(demodFreq);

                if (MainMode == 3)
                {
                    plotter2.TuningRx[0] = CalcPoint2(demodFreq_array[1]);
                    plotter3.TuningRx[0] = CalcPoint3(demodFreq_array[2]);
                    plotter4.TuningRx[0] = CalcPoint4(demodFreq_array[3]);
                    plotter5.TuningRx[0] = CalcPoint5(demodFreq_array[4]);
                    plotter6.TuningRx[0] = CalcPoint6(demodFreq_array[5]);
                }

                lblFileName.Width = this.Width - 55;

                // The file name label gets an empty prefix in MainMode 0 and 2 and
                // STR_CMD_AUDIO_PLAY in MainMode 1; other modes leave it unchanged.
                if (MainMode == 0 || MainMode == 2)
                    SetlblFname("", PlayFileName);
                else if (MainMode == 1)
                    SetlblFname(STR_CMD_AUDIO_PLAY, PlayFileName);

                // The top border spans the width between the two upper corner panels with 1 px
                // overlap. The side borders fill the height between their upper and lower panels.
                pictBordoAlto.Width = this.Width - panAltoSinistra.Width - panAltoDestra.Width + 1;

                pictSeparatoreAlto.Width = pictBordoAlto.Width;
                pictBorderLeft.Height = panBassoSinistra.Top - panAltoSinistra.Bottom;
                pictBorderRight.Height = pictR.Top - panAltoDestra.Bottom;

                // The left pan button goes at plotter1's top-left corner unless plotter1's top
                // lies below the form height less 10, the plotter's BorderBottom and the button
                // height. In that case the button is pinned 10 px plus its own height above the
                // form's bottom. The right pan button takes the same height at plotter1's right
                // edge.
                Point LocB = plotter1.Location;

                if (LocB.Y < this.Height - 10 - plotter1.BorderBottom - btnPanLeft.Height)
                    btnPanLeft.Location = new Point(plotter1.Location.X, plotter1.Location.Y);
                else btnPanLeft.Location = new Point(plotter1.Location.X, this.Height - 10 - btnPanLeft.Height);

                btnPanRight.Location = new Point(plotter1.Location.X + plotter1.Width - btnPanRight.Width, btnPanLeft.Location.Y);

                // SetPlotWaterfallDim runs only after all positions and sizes above are final.
                SetPlotWaterfallDim();

                // In the modes other than 3, the range control is shown only when
                // evrivexWaterfall1 is visible and at least 50 px tall. It is then made 8 px
                // shorter than the waterfall.
                if (MainMode != 3)
                {
                    if (!evrivexWaterfall1.Visible)
                    {
                        evrivexRangeControl1.Visible = false;
                    }
                    else
                    {
                        if (evrivexWaterfall1.Height < 50)
                        {
                            evrivexRangeControl1.Visible = false;
                        }
                        else
                        {
                            evrivexRangeControl1.Visible = true;
                            if (MainMode == 2 || MainMode == 3)
                                evrivexRangeControl1.Location = new Point(evrivexWaterfall1.Location.X + 4, evrivexWaterfall1.Location.Y + 4);
                            evrivexRangeControl1.Height = evrivexWaterfall1.Height - 8;
                        }
                    }
                }

                // In MainMode 0 and 1 the range control is pinned 40 px inside the waterfall's
                // right edge, level with its top, whether or not it is visible.
                if (MainMode == 0 || MainMode == 1)
                {
                    evrivexRangeControl1.Location = new Point(evrivexWaterfall1.Right - 40, evrivexWaterfall1.Location.Y);
                }
                // Each used panel copies its range control's geometry into its waterfall; the
                // calls run from the highest used panel down to panel 1.
                if (MainMode == 3)
                {
                    switch (DivisionNumber)
                    {
                        case 6:
                            SetLblWaterfall6();
                            SetLblWaterfall5();
                            SetLblWaterfall4();
                            SetLblWaterfall3();
                            SetLblWaterfall2();
                            SetLblWaterfall1();
                            break;
                        case 5:
                            SetLblWaterfall5();
                            SetLblWaterfall4();
                            SetLblWaterfall3();
                            SetLblWaterfall2();
                            SetLblWaterfall1();
                            break;
                        case 4:
                            SetLblWaterfall4();
                            SetLblWaterfall3();
                            SetLblWaterfall2();
                            SetLblWaterfall1();
                            break;
                        case 3:
                            SetLblWaterfall3();
                            SetLblWaterfall2();
                            SetLblWaterfall1();
                            break;
                        case 2:
                            SetLblWaterfall2();
                            SetLblWaterfall1();
                            break;
                        case 1:
                            SetLblWaterfall1();
                            break;
                    }
                }
                else
                {
                    // The waterfall draws its scale at the range control's position, converted to
                    // the waterfall's own coordinates. With the waterfall's Left at 10 and the
                    // range control's Right at 975, PaletteRightBorder is 965. The pixel limits
                    // are recomputed for the new height before being copied, and then both
                    // controls and the form are repainted.
                    evrivexWaterfall1.DisplayMaxMinStr = evrivexRangeControl1.Visible;
                    evrivexWaterfall1.PaletteRightBorder = evrivexRangeControl1.Right - evrivexWaterfall1.Left;
                    evrivexWaterfall1.PaletteTop = evrivexRangeControl1.Top - evrivexWaterfall1.Top + evrivexRangeControl1.BorderTop;

                    evrivexRangeControl1.CalcHiAndLowPixel();
                    evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
                    evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
                    evrivexWaterfall1.Refresh();
                    evrivexRangeControl1.Refresh();
                    this.Refresh();
                }
                // Setting the flag again releases the wait loop at the start of the next call and
                // any other code that checks it.
                EnableSetData = true;
            }

            else if(WindowState != FormWindowState.Minimized)
            {
               EnableResizeRoutine = true;
            }
        }


        /// <summary>
        /// Places the control set numbered nwaterfall in slot posiz of height hW, where 0 is
        /// plotter1, evrivexWaterfall1 and evrivexRangeControl1, and so on up to 5. The waterfall
        /// and plotter get the same rectangle, and ModePlotGr for that set decides which of them
        /// becomes visible. The range control is inset 4 px and made 8 px shorter than the slot.
        /// ResizeRoutine always passes the same value for nwaterfall and posiz.
        /// </summary>
        private void posizionaWaterfall(int nwaterfall, int posiz, int mWidth, int hW)
        {
            switch (nwaterfall)
            {
                // Slot posiz starts at mStartPointY + posiz*hW; for example, posiz 2 with hW 150
                // starts 300 px below the top.
                case 0: evrivexWaterfall1.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    evrivexWaterfall1.Width = mWidth;
                    evrivexWaterfall1.Height = hW;
                    evrivexRangeControl1.Visible = true;
                    evrivexRangeControl1.Location = new Point(mStartPointX + 4, mStartPointY + posiz * hW + 4);
                    evrivexRangeControl1.Height = hW - 8;
                    plotter1.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    plotter1.Width = mWidth;
                    plotter1.Height = hW;
                    if (ModePlotGr[0] == TipoGr.WATERFALL)
                    {
                        evrivexWaterfall1.Visible = true;
                        evrivexRangeControl1.Visible = true;
                    }
                    else
                    {
                        plotter1.Visible = true;
                        // When a plot panel is flagged in ResizePlot, its trace is reset once: the
                        // start index and length go to 0 and every Ydata1 sample is set to -1000.
                        // The flag is then cleared, so later layouts keep the trace.
                        if (ModePlotGr[nwaterfall] != TipoGr.WATERFALL)
                        {
                            if (ResizePlot[nwaterfall]) //In modalità Plot, se viene fatto un resizing, la linea deve essere resettata. in modalità wterfall non è
                            {                            //necessario, perchè il waterfall è fisso così com'è
                                plotter1.TraceStartIndex = 0;
                                plotter1.TraceLength = 0;
                                for (int j = 0; j < plotter1.Ydata1.Length; j++) plotter1.Ydata1[j] = -1000;
                                ResizePlot[nwaterfall] = false;
                            }

                        }
                    }
                    break;
                // Sets 1 to 5 repeat the same steps with their own controls; their range control
                // is made visible only in waterfall mode.
                case 1: evrivexWaterfall2.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    evrivexWaterfall2.Width = mWidth;
                    evrivexWaterfall2.Height = hW;
                    evrivexRangeControl2.Location = new Point(mStartPointX + 4, mStartPointY + posiz * hW + 4);
                    evrivexRangeControl2.Height = hW - 8;
                    plotter2.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    plotter2.Width = mWidth;
                    plotter2.Height = hW;
                    if (ModePlotGr[1] == TipoGr.WATERFALL)
                    {
                        evrivexWaterfall2.Visible = true;
                        evrivexRangeControl2.Visible = true;
                    }
                    else
                    {
                        plotter2.Visible = true;
                        if (ModePlotGr[nwaterfall] != TipoGr.WATERFALL)
                        {
                            if (ResizePlot[nwaterfall]) //re 412
                            {
                                plotter2.TraceStartIndex = 0;
                                plotter2.TraceLength = 0;
                                for (int j = 0; j < plotter2.Ydata1.Length; j++) plotter2.Ydata1[j] = -1000;
                                ResizePlot[nwaterfall] = false;
                            }
                        }
                    }
                    break;
                case 2: evrivexWaterfall3.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    evrivexWaterfall3.Width = mWidth;
                    evrivexWaterfall3.Height = hW;
                    evrivexRangeControl3.Location = new Point(mStartPointX + 4, mStartPointY + posiz * hW + 4);
                    evrivexRangeControl3.Height = hW - 8;
                    plotter3.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    plotter3.Width = mWidth;
                    plotter3.Height = hW;
                    if (ModePlotGr[2] == TipoGr.WATERFALL)
                    {
                        evrivexWaterfall3.Visible = true;
                        evrivexRangeControl3.Visible = true;
                    }
                    else
                    {
                        plotter3.Visible = true;
                        if (ModePlotGr[nwaterfall] != TipoGr.WATERFALL)
                        {
                            if (ResizePlot[nwaterfall]) //re 412
                            {
                                plotter3.TraceStartIndex = 0;
                                plotter3.TraceLength = 0;
                                for (int j = 0; j < plotter3.Ydata1.Length; j++) plotter3.Ydata1[j] = -1000;
                                ResizePlot[nwaterfall] = false;
                            }
                        }
                    }
                    break;
                case 3: evrivexWaterfall4.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    evrivexWaterfall4.Width = mWidth;
                    evrivexWaterfall4.Height = hW;
                    evrivexRangeControl4.Location = new Point(mStartPointX + 4, mStartPointY + posiz * hW + 4);
                    evrivexRangeControl4.Height = hW - 8;
                    plotter4.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    plotter4.Width = mWidth;
                    plotter4.Height = hW;
                    if (ModePlotGr[3] == TipoGr.WATERFALL)
                    {
                        evrivexWaterfall4.Visible = true;
                        evrivexRangeControl4.Visible = true;
                    }
                    else
                    {
                        plotter4.Visible = true;
                        if (ModePlotGr[nwaterfall] != TipoGr.WATERFALL)
                        {
                            if (ResizePlot[nwaterfall]) //re 412
                            {
                                plotter4.TraceStartIndex = 0;
                                plotter4.TraceLength = 0;
                                for (int j = 0; j < plotter4.Ydata1.Length; j++) plotter4.Ydata1[j] = -1000;
                                ResizePlot[nwaterfall] = false;
                            }
                        }
                    }
                    break;

                case 4: evrivexWaterfall5.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    evrivexWaterfall5.Width = mWidth;
                    evrivexWaterfall5.Height = hW;
                    evrivexRangeControl5.Location = new Point(mStartPointX + 4, mStartPointY + posiz * hW + 4);
                    evrivexRangeControl5.Height = hW - 8;
                    plotter5.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    plotter5.Width = mWidth;
                    plotter5.Height = hW;
                    if (ModePlotGr[4] == TipoGr.WATERFALL)
                    {
                        evrivexWaterfall5.Visible = true;
                        evrivexRangeControl5.Visible = true;
                    }
                    else
                    {
                        plotter5.Visible = true;
                        if (ModePlotGr[nwaterfall] != TipoGr.WATERFALL)
                        {
                            if (ResizePlot[nwaterfall]) //re 412
                            {
                                plotter5.TraceStartIndex = 0;
                                plotter5.TraceLength = 0;
                                for (int j = 0; j < plotter5.Ydata1.Length; j++) plotter5.Ydata1[j] = -1000;
                                ResizePlot[nwaterfall] = false;
                            }
                        }
                    }
                    break;
                case 5: evrivexWaterfall6.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    evrivexWaterfall6.Width = mWidth;
                    evrivexWaterfall6.Height = hW;
                    evrivexRangeControl6.Location = new Point(mStartPointX + 4, mStartPointY + posiz * hW + 4);
                    evrivexRangeControl6.Height = hW - 8;
                    plotter6.Location = new Point(mStartPointX, mStartPointY + posiz * hW);
                    plotter6.Width = mWidth;
                    plotter6.Height = hW;
                    if (ModePlotGr[5] == TipoGr.WATERFALL)
                    {
                        evrivexWaterfall6.Visible = true;
                        evrivexRangeControl6.Visible = true;
                    }
                    else
                    {
                        plotter6.Visible = true;
                        if (ModePlotGr[nwaterfall] != TipoGr.WATERFALL)
                        {
                            if (ResizePlot[nwaterfall]) //re 412
                            {
                                plotter6.TraceStartIndex = 0;
                                plotter6.TraceLength = 0;
                                for (int j = 0; j < plotter6.Ydata1.Length; j++) plotter6.Ydata1[j] = -1000;
                                ResizePlot[nwaterfall] = false;
                            }
                        }
                    }
                    break;

            }
        }


        /// <summary>
        /// Copies evrivexRangeControl1's visibility, its right edge and its top (plus BorderTop)
        /// into evrivexWaterfall1 in waterfall coordinates, then copies its pixel limits and
        /// repaints. CalcHiAndLowPixel is not called here, so the limits are the ones the range
        /// control already holds.
        /// </summary>
        private void SetLblWaterfall1()
        {
            evrivexWaterfall1.DisplayMaxMinStr = evrivexRangeControl1.Visible;
            evrivexWaterfall1.PaletteRightBorder = evrivexRangeControl1.Right - evrivexWaterfall1.Left;
            evrivexWaterfall1.PaletteTop = evrivexRangeControl1.Top - evrivexWaterfall1.Top + evrivexRangeControl1.BorderTop;

            evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
            evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
            evrivexWaterfall1.Refresh();
        }
        /// <summary>
        /// Performs the same steps for panel 2, using evrivexWaterfall2 and evrivexRangeControl2.
        /// </summary>
        private void SetLblWaterfall2()
        {
            evrivexWaterfall2.DisplayMaxMinStr = evrivexRangeControl2.Visible;
            evrivexWaterfall2.PaletteRightBorder = evrivexRangeControl2.Right - evrivexWaterfall2.Left;
            evrivexWaterfall2.PaletteTop = evrivexRangeControl2.Top - evrivexWaterfall2.Top + evrivexRangeControl2.BorderTop;

            evrivexWaterfall2.HiValPixel = evrivexRangeControl2.HiValPixel;
            evrivexWaterfall2.LowValPixel = evrivexRangeControl2.LowValPixel;
            evrivexWaterfall2.Refresh();
        }
    }
}
