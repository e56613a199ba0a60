/*
 * Handles mouse work on the auxiliary spectrum plotter: drawing a zoom rectangle, dragging filter
 * edges, drag-to-tune and showing station labels under the pointer, plus colour settings and
 * button handlers. The mouse handlers share state in a fixed order. MouseMove, while no drag is
 * running, marks which filter edge is under the pointer (EnableFilterDrag) and whether tuning drag
 * may start (TuningDragEnabled). MouseDown copies these into ActiveFilterDrag and
 * TuningDragActive. Later moves apply the drag live, and MouseUp commits a retune and clears the
 * drag state. MouseLeave resets the hover, drag and zoom state, so each new gesture starts from a
 * known state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MiraLin
{
    public partial class AuxForm : Form
    {
//---------------------------------------------------
// mouse routines
        private void plotter1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a gesture. Zoom selection is checked first, so while
            // ZoomEnabled is set no filter or tuning drag can begin.
            if (e.Button == MouseButtons.Left)
            {
                // ExtWindowOpen blocks every plot gesture while it is set; the move and up
                // handlers test the same flag.
                if (!ExtWindowOpen)
                {
                    if (ZoomEnabled)
                    {
                        // Starts the zoom rectangle. StartZoomIdx changes only when
                        // GetSpectrVectorIdx can map the X pixel to a spectrum index; otherwise
                        // the earlier value stays and MouseUp uses it.
                        plotter1.DrawZoomRect = true;
                        plotter1.StartZoomPoint = e.Location;
                        int idx = 0;
                        if (GetSpectrVectorIdx(e.Location.X, ref idx)) StartZoomIdx = idx;
                    }
                    else if (comboMode.SelectedIndex != 2) //not waterfall
                    {
                        // Locks in the edge that MouseMove found while hovering: 1 for the left
                        // grab zone, 2 for the right, 0 for none. This value decides which branch
                        // of the move handler resizes the filter.
                        ActiveFilterDrag = EnableFilterDrag;
                        if (ActiveFilterDrag == 0) // not inside filter 
                        {
                            // Tuning drag can start only when the press is not on a filter edge.
                            // TuningDragEnabled was set by MouseMove while tuning was switched on.
                            TuningDragActive = TuningDragEnabled;
                            if (TuningDragActive)
                            {
                                // Keeps the unshifted press position, so MouseMove can set Xoffset
                                // to current minus start. Also keeps the press frequency, which
                                // MouseUp subtracts from the release frequency to get the retune
                                // delta.
                                TuningDragStartX = plotter1.CalculatePointFromPos(e.Location.X); // x screen pointer position without offset & detent
                                CalcAbsFreqFromPlot(e.Location.X, ref TuningDragStartFreq);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Runs on every move. In zoom mode it only stretches the rectangle. In MainMode 0 it
        /// hovers and drags the audio filter edges. In the other non-waterfall views it hovers and
        /// drags the demodulator bandwidth edges per DemodType, pans the plot during tuning drag
        /// and updates the station label.
        /// </summary>
        private void plotter1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!ExtWindowOpen)
            {
                if (ZoomEnabled) //in zoom mode
                {
                    // Moves only the rectangle's end corner. The early return skips all cursor,
                    // filter and label logic while selecting.
                    plotter1.StopZoomPoint = e.Location; //draw zoom area rect
                    return;
                }

                int startScr =0, stopScr = 0;
                int start3,stop3,pX;
                long pXFreq;
                int startScrLine2,stopScrLine2;
                int col;

                //in filter drag mode for start filter
                if (MainMode == 0)
                {
                    //check for left & right areas inside rect, change mouse pointer
                    startScr = plotter1.CalculatePoint(plotter1.StartTuning1Rx[0], plotter1.YStart).X;
                    // Pixel X of the current filter edges. A band of ±5 pixels around each edge is
                    // its grab zone.
                    stopScr = plotter1.CalculatePoint(plotter1.StopTuning1Rx[0], plotter1.YStart).X;

                    // Hover detection runs only when no edge is being dragged and the filter
                    // rectangle is shown. During a drag EnableFilterDrag keeps the value that
                    // MouseDown locked in.
                    if (ActiveFilterDrag == 0 && plotter1.DisplayFilterRectRx[0]) //not inside filter drag
                    {
                        // The inequalities are strict, so with startScr at 200 only X from 196 to
                        // 204 match. The left edge is tested first, so when both edges lie within
                        // 10 pixels of each other the left one wins.
                        if (e.Location.X > startScr - 5 && e.Location.X < startScr + 5) // left bandwidth boundarly
                        {
                            plotter1.Cursor = Cursors.SizeWE;
                            EnableFilterDrag = 1; //for left match
                        }
                        else  if (e.Location.X > stopScr - 5 && e.Location.X < stopScr + 5) // right bandwidth boundarly
                        {
                            plotter1.Cursor = Cursors.SizeWE;
                            EnableFilterDrag = 2; //for right match
                        }
                        else
                        {
                            plotter1.Cursor = Cursors.Default;
                            EnableFilterDrag = 0; //no match
                        }
                    }

                    // Left edge drag in MainMode 0 edits AudioFilterStart. The pointer is clamped
                    // between pixel limits computed from frequencies before it is converted back
                    // to Hz.
                    if (ActiveFilterDrag == 1) //left mouse, drag filter mode
                    {
                        start3 = 0;
                        stop3 = 0;

                        // The upper limit depends on the main control's manual flag. When it is
                        // off, the start stays at least 100 Hz below AudioFilterStop. When it is
                        // on, the start is capped at 15900 Hz, 100 Hz under the 16000 Hz ceiling
                        // used for the right edge.
                        if (!auxFormIntClass.mainControlGetAudioFilterManual())
                        {
                            startScrLine2 = plotter1.CalculatePointFreq(0, plotter1.YStart).X;//0
                            stopScrLine2 = plotter1.CalculatePointFreq(AudioFilterStop - 100, plotter1.YStart).X;//max
                        }
                        else
                        {
                            startScrLine2 = plotter1.CalculatePointFreq(0, plotter1.YStart).X;//0
                            stopScrLine2 = plotter1.CalculatePointFreq(15900, plotter1.YStart).X;//max
                        }

                         //limit mouse
                        int g = e.Location.X;
                        // Clamping in pixels means the frequency from CalcAbsFreqFromPlot can
                        // never fall outside the allowed range, whatever the pointer does.
                        if (g < startScrLine2) { g = startScrLine2; }
                        if (g > stopScrLine2) { g = stopScrLine2; }

                        // calculate absolute freq from mouse position
                        long absFreqFromScreen = 0;
                        CalcAbsFreqFromPlot(g, ref absFreqFromScreen);
                        AudioFilterStart = (int)absFreqFromScreen;

                        // Called on each move event, so the audio filter follows the pointer live
                        // rather than only when the button is released.
                        SetAudioFilter(AudioFilterStart, AudioFilterStop, true,0);
                    }

                    //in filter drag mode for stop filter
                    if (ActiveFilterDrag == 2) //right mouse, freq adjust by drag filter
                    {
                        startScrLine2 = 0;
                        stopScrLine2 = 0;

                        if (!auxFormIntClass.mainControlGetAudioFilterManual())
                        {
                            startScrLine2 = plotter1.CalculatePointFreq(AudioFilterStart + 100, plotter1.YStart).X;//100Hz bw min
                            // When the manual flag is off the stop is capped at AudioFilterMax.
                            // When it is on, the cap is the fixed 16000 Hz.
                            stopScrLine2 = plotter1.CalculatePointFreq(AudioFilterMax, plotter1.YStart).X;//max
                        }
                        else
                        {
                            startScrLine2 = plotter1.CalculatePointFreq(AudioFilterStart + 100, plotter1.YStart).X;//100Hz bw min
                            stopScrLine2 = plotter1.CalculatePointFreq(16000, plotter1.YStart).X;//max
                        }

                        //limit mouse
                        int m = e.Location.X;
                        if (m < startScrLine2) { m = startScrLine2; }
                        if (m > stopScrLine2) { m = stopScrLine2; }
                        
                        // calculate absolute freq from mouse position
                        long absFreqFromScreen = 0;
                        CalcAbsFreqFromPlot(m, ref absFreqFromScreen);
                        
                        AudioFilterStop = (int)absFreqFromScreen;
                        SetAudioFilter(AudioFilterStart, AudioFilterStop, true,0);
                    }

                    // MainMode 0 ends here, so it never pans the plot or shows station labels.
                    return;
                }
                else if (comboMode.SelectedIndex != 2) //not in waterfall mode
                {

                    start3 = 0;
                    stop3 = 0;


                    //check for left & right areas inside rect, change mouse pointer
                    startScr = plotter1.CalculatePoint(plotter1.StartTuning1Rx[0], plotter1.YStart).X;
                    // The second set of edges (StartTuning2Rx/StopTuning2Rx) belongs to the second
                    // band drawn for FM and some DemodType 14 sub-modes. Their pixels are compared
                    // with the pointer below.
                    stopScr = plotter1.CalculatePoint(plotter1.StopTuning1Rx[0], plotter1.YStart).X;

                    startScrLine2 = plotter1.CalculatePoint(plotter1.StartTuning2Rx[0], plotter1.YStart).X;
                    stopScrLine2 = plotter1.CalculatePoint(plotter1.StopTuning2Rx[0], plotter1.YStart).X;

                    // col picks the cursor: 0 default, 1 resize, 2 hand. While a drag is active it
                    // stays 0 and the switch shows the default cursor. The drag code below then
                    // sets the cursor again.
                    col = 0;
                    if (ActiveFilterDrag == 0 && TuningDragActive == false) // not inside filter drag or tune drag
                    {

                        if (plotter1.DisplayFilterRectRx[0])
                        {

                            // FM (DemodType 10): either outer edge, the left of band 1 or the
                            // right of band 2, sets 2. The drag code for case 10 uses the absolute
                            // distance from demodFreq, so both outer edges move BwFilterStop
                            // symmetrically.
                            if (DemodType == 10) //fm special case, left & right boundarlies
                            {
                                if (e.Location.X > startScr - 5 && e.Location.X < startScr + 5 || e.Location.X > stopScrLine2 - 5 && e.Location.X < stopScrLine2 + 5) //any left or right bandwidth boundarly
                                {
                                    col = 1;
                                    EnableFilterDrag = 2; // for left & right match
                                }
                                else
                                {
                                    col = 0;
                                    EnableFilterDrag = 0; //no match
                                }
                            }
                            else
                            {
                                // DemodType 14 maps edges to 1 or 2 by sub-mode. In the drag code,
                                // 1 writes the start value (or EcssBwFilterHi) and 2 writes the
                                // stop value (or EcssBwFilterLow), so the mapping decides which
                                // setting each visible edge controls.
                                if (DemodType == 14)
                                {
                                    // AM_AVX reverses the usual mapping: the left edge sets 2
                                    // (BwFilterStop) and the right edge sets 1 (BwFilterStart).
                                    // Both are measured as absolute distance from demodFreq.
                                    if (DemodSubType == (int)SAMSubMode.AM_AVX)
                                    {
                                        //check for left & right areas inside rect, change mouse pointer
                                        if (e.Location.X > startScr - 5 && e.Location.X < startScr + 5) // left bandwidth boundarly
                                        {

                                            col = 1;
                                            EnableFilterDrag = 2; //for right match
                                        }
                                        else if (e.Location.X > stopScr - 5 && e.Location.X < stopScr + 5) // right bwboundarly
                                        {

                                            col = 1;
                                            EnableFilterDrag = 1; //for left match
                                        }
                                        else
                                        {
                                            col = 0;
                                            EnableFilterDrag = 0; //no match
                                        }
                                    }
                                    else if (DemodSubType == (int)SAMSubMode.AM_LSB)
                                    {
                                        //check for left & right areas inside rect, change mouse pointer
                                        if (e.Location.X > startScr - 5 && e.Location.X < startScr + 5) // left bandwidth boundarly
                                        {

                                            col = 1;
                                            EnableFilterDrag = 1; //for left match
                                        }
                                        else if (e.Location.X > stopScr - 5 && e.Location.X < stopScr + 5) // right bwboundarly
                                        {

                                            col = 1;
                                            EnableFilterDrag = 2; //for right match
                                        }
                                        else
                                        {
                                            col = 0;
                                            EnableFilterDrag = 0; //no match
                                        }
                                    }
                                    else if (ECSSFilterType == (int)ECSSType.ECSS_ASYMMFILT && EcssForceSymmBw == false)
                                    {
                                        //check for left & right areas inside rect, change mouse pointer
                                        if (e.Location.X > startScr - 5 && e.Location.X < startScr + 5) // left bandwidth boundarly
                                        {

                                            col = 1;
                                            EnableFilterDrag = 2; //for right match
                                        }
                                        else if (e.Location.X > stopScrLine2 - 5 && e.Location.X < stopScrLine2 + 5) // right bwboundarly
                                        {

                                            col = 1;
                                            EnableFilterDrag = 1; //for left match
                                        }
                                        else
                                        {
                                            col = 0;
                                            EnableFilterDrag = 0; //no match
                                        }
                                    }
                                    else
                                    {
                                        //check for left & right areas inside area rect, change mouse pointer
                                        if (e.Location.X > startScr - 5 && e.Location.X < startScr + 5 || e.Location.X > stopScrLine2 - 5 && e.Location.X < stopScrLine2 + 5) // any left & right bwboundarly
                                        {

                                            col = 1;
                                            EnableFilterDrag = 2; //for right match
                                        }
                                        else if (e.Location.X > stopScr - 5 && e.Location.X < stopScr + 5 || e.Location.X > startScrLine2 - 5 && e.Location.X < startScrLine2 + 5) // any left bwboundarly
                                        {

                                            col = 1;
                                            EnableFilterDrag = 1; //for left match
                                        }
                                        else
                                        {
                                            col = 0;
                                            EnableFilterDrag = 0; //no match
                                        }
                                    }
                                }
                                else //any other mode
                                {
                                    // Single-band modes: left edge 1, right edge 2.
                                    if (e.Location.X > startScr - 5 && e.Location.X < startScr + 5) // left bandwidth boundarly
                                    {

                                        col = 1;
                                        EnableFilterDrag = 1; //for left match
                                    }
                                    else if (e.Location.X > stopScr - 5 && e.Location.X < stopScr + 5) // right bwboundarly
                                    {

                                        col = 1;
                                        EnableFilterDrag = 2; //for right match
                                    }
                                    else
                                    {
                                        col = 0;
                                        EnableFilterDrag = 0; //no match
                                    }
                                }
                            }
                        }

                        // With no edge under the pointer and tuning on, the hand cursor shows and
                        // tuning drag is armed. This is checked even when the filter rectangle is
                        // hidden.
                        if (TuningEnabled && EnableFilterDrag == 0)
                        {
                            col = 2;
                            TuningDragEnabled = true;
                        }

                        // When an edge is under the pointer neither branch runs and
                        // TuningDragEnabled keeps its old value. MouseDown still ignores it,
                        // because a non-zero edge match takes precedence there.
                        if (TuningEnabled == false && EnableFilterDrag == 0)
                        {
                            col = 0;
                            TuningDragEnabled = false;
                        }

                    }
                    
                    switch (col)
                    {
                        case 0:
                            plotter1.Cursor = Cursors.Default;
                            break;
                        case 1:
                            plotter1.Cursor = Cursors.SizeWE;
                            break;
                        case 2:
                            plotter1.Cursor = Cursors.Hand;
                            break;
                    }
                    
                    //Software Mode drag left & right filter mode
                    if (ActiveFilterDrag == 1) //left mouse, drag filter mode
                    {
                        // Left drag. The pointer frequency becomes a bandwidth value in Hz
                        // relative to demodFreq. Each DemodType chooses whether it sets the start
                        // or the stop and how much minimum spacing to keep. The matching *Set
                        // field stores the same value.
                        plotter1.Cursor = Cursors.SizeWE;//force allways cursor when in filter

                        // calculate absolute freq from mouse position in plotter
                        int mouseXPos = e.Location.X;
                        pXFreq = 0;
                        CalcAbsFreqFromPlot(mouseXPos, ref pXFreq);

                        switch (DemodType)
                        {
                            case 1: //USB

                                // USB: the distance below demodFreq + CwFreqShift becomes
                                // BwFilterStop, at least 100 Hz. With demodFreq 7,000,000, shift 0
                                // and the pointer at 6,999,950, the 50 Hz gap is raised so that
                                // BwFilterStop is 100.
                                if (demodFreq + CwFreqShift - pXFreq < 100) { pXFreq = demodFreq + CwFreqShift - 100; }
                                BwFilterStop = (int)((demodFreq + CwFreqShift) - pXFreq);
                                BwFilterStopSet = BwFilterStop;

                                break;
                            case 2: //LSB

                                // LSB does the same with the reference moved down by CwFreqShift
                                // instead of up.
                                if (demodFreq - CwFreqShift - pXFreq < 100) { pXFreq = demodFreq - CwFreqShift - 100; }
                                BwFilterStop = (int)((demodFreq - CwFreqShift) - pXFreq);
                                BwFilterStopSet = BwFilterStop;

                                break;
                            case 3:

                                // Signed offset above demodFreq becomes BwFilterStart. It is kept
                                // at least 100 Hz below BwFilterStopSet and not negative. With
                                // StopSet 3000 and the pointer 2950 Hz above, the start becomes
                                // 2900.
                                pX = (int)(pXFreq - demodFreq);
                                if (BwFilterStopSet - pX < 100) { pX = BwFilterStopSet - 100; }
                                if (pX < 0) { pX = 0; }
                                BwFilterStart = pX;
                                BwFilterStartSet = BwFilterStart;

                                break;
                            case 4: //CWL

                                // CWL: the distance below demodFreq becomes BwFilterStop, kept at
                                // least 100 Hz above BwFilterStartSet.
                                start3 = (int)(demodFreq - pXFreq);
                                if (start3 - BwFilterStartSet < 100) { start3 = 100 + BwFilterStartSet; }
                                BwFilterStop = start3;
                                BwFilterStopSet = BwFilterStop;

                                break;

                            case 10: //fm special case

                                // The absolute distance makes a pointer on either side of the
                                // carrier give the same start, matching FM's mirrored bands.
                                pX = (int)Math.Abs(pXFreq - demodFreq);
                                if (BwFilterStopSet - pX < 100) { pX = BwFilterStopSet - 100; }
                                if (pX < 0) { pX = 0; }
                                BwFilterStart = pX;
                                BwFilterStartSet = BwFilterStart;

                                break;
                            case 13: //CWU

                                // CWU uses a 5 Hz minimum gap between stop and start, not 100 Hz.
                                start3 = (int)Math.Abs(pXFreq - demodFreq);
                                if (start3 - BwFilterStartSet < 5) { start3 = 5 + BwFilterStartSet; }
                                BwFilterStop = start3;
                                BwFilterStopSet = BwFilterStop;

                                break;
                            case 14:
                            
                                // In asymmetric ECSS the distance goes to EcssBwFilterHi with only
                                // a 100 Hz floor, independent of the other edge. Otherwise it sets
                                // a symmetric start, as FM does.
                                pX = (int)Math.Abs(pXFreq - demodFreq);

                                if (DemodSubType == (int)SAMSubMode.AM_ECSS && ECSSFilterType == (int)ECSSType.ECSS_ASYMMFILT && EcssForceSymmBw == false)
                                {
                                    if (pX < 100) { pX = 100; }
                                    if (pX < 0) { pX = 0; }
                                    EcssBwFilterHi = pX;
                                }
                                else
                                {
                                    if (BwFilterStopSet - pX < 100) { pX = BwFilterStopSet - 100; }
                                    if (pX < 0) { pX = 0; }
                                    BwFilterStart = pX;
                                    BwFilterStartSet = BwFilterStart;
                                }
                                break;
                            default:

                                // Other modes: the distance below demodFreq becomes BwFilterStop,
                                // with a 50 Hz minimum.
                                if (demodFreq - pXFreq < 50) { pXFreq = demodFreq - 50; }
                                BwFilterStop = (int)(demodFreq - pXFreq);
                                BwFilterStopSet = BwFilterStop;

                                break;
                        }

                        // Applies the new bandwidth on each move event, so the display and
                        // demodulator follow the drag live.
                        SetBWFilter();
                    }

                    //Software Mode drag left & right filter mode
                    if (ActiveFilterDrag == 2) //right mouse, drag filter mode
                    {
                        // Right drag mirrors the left one. Distances are mostly taken above the
                        // reference and most cases set the stop value, with the same per-mode
                        // minimum spacing.
                        plotter1.Cursor = Cursors.SizeWE;//force allways cursor when in filter

                        // calculate absolute freq from mouse position in plotter
                        int mouseXPos = e.Location.X;
                        long pXFreqRight = 0;
                        CalcAbsFreqFromPlot(mouseXPos, ref pXFreqRight);

                        switch (DemodType)
                        {
                            case 1: //USB

                                // USB: at least 100 Hz above demodFreq + CwFreqShift. With
                                // demodFreq 7,000,000 and the pointer at 7,000,040, the pointer is
                                // raised to 7,000,100, giving BwFilterStop 100.
                                if (pXFreqRight - (demodFreq + CwFreqShift) < 100) { pXFreqRight = 100 + (demodFreq + CwFreqShift); }
                                BwFilterStop = (int)(pXFreqRight - (demodFreq + CwFreqShift));
                                BwFilterStopSet = BwFilterStop;

                                break;
                            case 2: //LSB

                                if (pXFreqRight - (demodFreq - CwFreqShift) < 100) { pXFreqRight = 100 + (demodFreq - CwFreqShift); }
                                BwFilterStop = (int)(pXFreqRight - (demodFreq - CwFreqShift));
                                BwFilterStopSet = BwFilterStop;

                                break;
                            case 3:
 
                                    // The offset above demodFreq becomes BwFilterStop, kept at
                                    // least 100 Hz above BwFilterStartSet.
                                    pX = (int)(pXFreqRight - demodFreq);
                                    if (pX - BwFilterStartSet < 100) { pX = 100 + BwFilterStartSet; }
                                    BwFilterStop = pX;
                                    BwFilterStopSet = BwFilterStop;
                                
                                break;
                            case 4: //CWL

                                // CWL: the distance below demodFreq becomes BwFilterStart. It is
                                // first clamped at 0, then held 100 Hz under BwFilterStop; the
                                // second clamp runs last, so it wins.
                                start3 = (int)(demodFreq - pXFreqRight);
                                if (start3 < 0) { start3 = 0; }
                                if (BwFilterStop - start3 < 100) { start3 = BwFilterStop - 100; }
                                BwFilterStart = start3; 
                                BwFilterStartSet = BwFilterStart;

                                break;

                            case 10: //fm special case

                                // FM: the absolute distance from the carrier becomes BwFilterStop,
                                // at least 100 Hz above the start.
                                pX = (int)Math.Abs(pXFreqRight - demodFreq);
                                if (pX - BwFilterStartSet < 100) { pX = 100 + BwFilterStartSet; }
                                BwFilterStop = pX;
                                BwFilterStopSet = BwFilterStop;

                                break;
                            case 13: //CWU

                                pX = (int)Math.Abs(pXFreqRight - demodFreq);
                                // CWU again keeps only a 5 Hz gap above BwFilterStartSet.
                                if (pX - BwFilterStartSet < 5) { pX = 5 + BwFilterStartSet; }
                                BwFilterStop = pX;
                                BwFilterStopSet = BwFilterStop;

                                break;

                            case 14:

                                pX = (int)Math.Abs(pXFreqRight - demodFreq);
                                // In asymmetric ECSS the right-edge drag writes EcssBwFilterLow,
                                // with a 100 Hz floor. Otherwise it writes the symmetric stop.
                                if (DemodSubType == (int)SAMSubMode.AM_ECSS && ECSSFilterType == (int)ECSSType.ECSS_ASYMMFILT && EcssForceSymmBw == false)
                                {
                                    if (pX < 100) { pX = 100; }
                                    EcssBwFilterLow = pX;
                                }
                                else
                                {
                                    if (pX - BwFilterStartSet < 100) { pX = 100 + BwFilterStartSet; }
                                    BwFilterStop = pX;
                                    BwFilterStopSet = BwFilterStop;
                                }
                                break;
                            default:

                                // Other modes: the distance above demodFreq becomes BwFilterStop,
                                // with a 50 Hz minimum.
                                if (pXFreqRight - demodFreq < 50) { pXFreqRight = demodFreq + 50; }
                                BwFilterStop = (int)(pXFreqRight - demodFreq);
                                BwFilterStopSet = BwFilterStop;

                                break;
                        }

                        SetBWFilter();
                    }

                    // Tuning drag only shifts the drawing by Xoffset pixels. The receiver is
                    // retuned on MouseUp.
                    if (TuningDragActive && ActiveFilterDrag == 0)
                    {
                        plotter1.Cursor = Cursors.Hand;
                        plotter1.Xoffset = plotter1.CalculatePointFromPos(e.Location.X) - TuningDragStartX;
                    }

                    long absFreqMk = 0;

                    // The station label is refreshed on every move, drag or not, when station
                    // labels are enabled and the pointer maps to a frequency.
                    if (CalcAbsFreqFromPlot(e.X, ref absFreqMk) && MemLableEnabled)
                    {
                        bool meFLDet = true;
                        {
                            // Frequency-range labels show on hover only when stations are drawn at
                            // -90 degrees.
                            meFLDet = (plotter1.StationDisplayAngle == -90 && labelDisplayMode == LabelsDisplayModes.FreqRange);
                        }

                        // In MousePos mode any station match shows its frequency and name 10
                        // pixels right of the pointer.
                        if (labelDisplayMode == LabelsDisplayModes.MousePos)
                        {
                            string StationName = "";
                            string StationFreq = "";
                            int cnt = 0;
                            Color StatColor = plotter1.ContactColor;
                            if (FindStation(absFreqMk, ref StationFreq, ref StationName, ref cnt, ref StatColor))
                            {
                                plotter1.CursorStringPoint = new Point(e.Location.X + 10, e.Location.Y);
                                string sstring = string.Format("{0}\n{1}", StationFreq, StationName);
                                plotter1.SetCursorString(sstring,StatColor);
                                plotter1.CursorStringEnabled = true;
                            }
                            else
                            {
                                plotter1.SetCursorString("", StatColor);
                                plotter1.CursorStringEnabled = false;
                            }
                        }
                        //lable freq range display
                        if (meFLDet)
                        {
                            int detent = 0;
                            Color StatColor = plotter1.ContactColor;
                            string StationName = "";
                            string StationFreq = "";
                            if (FindStation(absFreqMk, ref StationFreq, ref StationName, ref detent, ref StatColor))
                            {
                                // In frequency-range mode the hover label appears only when
                                // FindStation counted more than one differing name at that
                                // frequency.
                                if (detent > 1)
                                {
                                    plotter1.CursorStringPoint = new Point(e.Location.X + 10, e.Location.Y);
                                    string sstring = string.Format("{0}\n{1}", StationFreq, StationName);
                                    plotter1.SetCursorString(sstring, StatColor);
                                    plotter1.CursorStringEnabled = true;
                                }
                                else
                                {
                                    plotter1.SetCursorString("", StatColor);
                                    plotter1.CursorStringEnabled = false;
                                }
                            }
                            else
                            {
                                plotter1.SetCursorString("", StatColor);
                                plotter1.CursorStringEnabled = false;
                            }
                        }

                    }
                    else //no stations display
                    {
                        // Clears the label when labels are off or the pointer is outside the
                        // plot's frequency range.
                        plotter1.SetCursorString("", plotter1.ContactColor);
                        plotter1.CursorStringEnabled = false;
                    }
                    //end drag for mode other than waterfall
                }

            }

        }


        /// <summary>
        /// Release commits the gesture. A zoom selection is applied and returns early. In MainMode
        /// 2, pending markers are placed. In MainMode 2 and 3 the receiver is retuned by the drag
        /// distance. The drag state is always cleared at the end.
        /// </summary>
        private void plotter1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) 
            if (!ExtWindowOpen && e.Button == MouseButtons.Left)
            {
                // DrawZoomRect is also required, so a zoom mode that was set without a press does
                // nothing here.
                if (ZoomEnabled && plotter1.DrawZoomRect)
                {
                    plotter1.Refresh(); //clear mouse rect
                    ZoomEnabled = false;
                    plotter1.DrawZoomRect = false;
                    int idx = 0;
                    // If the release pixel has no spectrum index, zoom mode still ends but no zoom
                    // is applied.
                    if (GetSpectrVectorIdx(e.Location.X, ref idx)) // limit to max!
                    {
                        StopZoomIdx = idx;
                        // Swapping lets the rectangle be drawn right to left as well as left to
                        // right.
                        if (StartZoomIdx > StopZoomIdx) //flip 
                        {
                            int tmp = StartZoomIdx;
                            StartZoomIdx = StopZoomIdx;
                            StopZoomIdx = tmp;
                        }

                        //if zoom area too small
                        if (StopZoomIdx - StartZoomIdx < 64)
                        {
                            MessageBox.Show("Zoom limit reached!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            StopZoomIdx = StartZoomIdx + 63;
                        }

                        //X div 8192, 4096, 2048, 1024, 512, 256, 128, 64, 
                        for (int i = 0; i < ZoomPresetVector.Length -1 ; i++)
                        {
                            if ((StopZoomIdx - StartZoomIdx) <= ZoomPresetVector[i] && (StopZoomIdx - StartZoomIdx) > ZoomPresetVector[i+1])
                            {
                                ZoomPresetIdx = i;
                                break;
                            }
                        }

                        SetZoom();                       
                    }

                    // The early return keeps a zoom release from also placing markers or retuning.
                    return;
                }


                if (MainMode == 2)
                {
                    // A marker with status 1 is placed at the release point.
                    if (Mk1Status == 1)
                    {
                        FindMkFrequency(e.Location, 1);
                    }

                    if (Mk2Status == 1)
                    {
                        FindMkFrequency(e.Location, 2);
                    }

                    //tuning drag
                    if (TuningEnabled && ActiveFilterDrag == 0)
                    {
                        // Retune delta is the release frequency minus the press frequency. The new
                        // tune is demodFreq minus delta, so the spectrum follows the hand:
                        // pressing at 7,100,000 and releasing at 7,101,000 moves the tune 1000 Hz
                        // down.
                        long absMk = 0;
                        // Removes the visual pan applied during the drag before the release
                        // frequency is read.
                        plotter1.Xoffset = 0;
                        if (CalcAbsFreqFromPlot(e.Location.X, ref absMk)) // get absolute frequency
                        {
                            long deltaFreq = absMk - TuningDragStartFreq;
                            long screenTun = demodFreq - deltaFreq;
                            auxFormIntClass.mainControlSetTuneFromIF(receiverId, screenTun);
                        }
                    }
                }

                // MainMode 3 retunes the same way but has no markers.
                if (MainMode == 3)
                {
                    if (TuningEnabled && ActiveFilterDrag == 0)
                    {
                        long absMk = 0;
                        plotter1.Xoffset = 0;
                        if (CalcAbsFreqFromPlot(e.Location.X, ref absMk)) // get absolute frequency
                        {
                            long deltaFreq = absMk - TuningDragStartFreq;
                            long screenTun = demodFreq - deltaFreq;
                            auxFormIntClass.mainControlSetTuneFromIF(receiverId, screenTun);
                        }
                    }
                }

                //clear tuning drag
                ActiveFilterDrag = 0;
                // Clearing both flags ends any drag, so the next moves only hover until another
                // press.
                TuningDragActive = false;
            }
        }


        /// <summary>
        /// Looks up a station near freq in plotter1.StationContactList. It fills the formatted
        /// frequency, the name(s), the count of distinct names in stat_n and the display colour,
        /// and returns whether any station matched. The outputs are reset first, so callers get
        /// empty values when nothing matches.
        /// </summary>
        private bool FindStation(long freq, ref string StatFreq, ref string StationName, ref int stat_n, ref Color StatDispColor)
        {
            bool found = false;
            StationName = "";
            StatFreq = "";
            stat_n = 0;

            //get frequency /1000 max display freq- min display freq/ number of pixels => define width of match display range, scale values, we need a safe distance for station detection
            int freqRange = 10 * (int)((plotter1.StopFreq - plotter1.StartFreq) / plotter1.Width);

            // The loop stops at the first entry inside the window, so list order, not distance,
            // decides which station is reported.
            for(int i =0; i < plotter1.StationContactList.Count && found == false;i++)
            {
                StationContact sc = plotter1.StationContactList[i]; //get station

                //Find closest match first
                if (sc.Frequency < freq + freqRange && sc.Frequency > freq - freqRange ) //freq in +/- 
                {
                    found = true;//stop loop

                    stat_n = stat_n + 1;

                    // Hz shows whole hertz with grouping. Otherwise the value is in kHz with up to
                    // three decimals.
                    if (freqUnit == FreqUnits.Hz)
                    {
                        StatFreq = sc.Frequency.ToString("###,###,##0") + "Hz";
                    }
                    else
                    {
                        double f = sc.Frequency * 0.001;
                        StatFreq = f.ToString("###,##0.###") + "kHz";
                    }

                    StationName = sc.Text;
                    // The colour is built from the station's separate RGB components with full
                    // alpha.
                    StatDispColor = Color.FromArgb(sc.DispColorR,sc.DispColorG,sc.DispColorB);
                    
                    ///find later entries for the same frequency
                    //check whole list, igonre later duplicates
                    bool brk = true;
                    // Scans only the entries right after the match and stops at the first
                    // different frequency. Names equal to the first one are skipped, and each
                    // other name is appended on a new line and counted.
                    for (int j = i + 1; j < plotter1.StationContactList.Count && brk != false; j++)
                    {
                        StationContact sc2 = plotter1.StationContactList[j]; //get station 2
                        if (sc2.Frequency == sc.Frequency) //found another match
                        {
                            if (sc.Text != sc2.Text)
                            {
                                StationName = StationName + "\n"+ sc2.Text; //next entry
                                stat_n = stat_n +1;
                            }
                        }
                        else { brk = false; }
                    }

                }
            }

            return found;           
        }


        /// <summary>
        /// Copies one colour set to the plotter, waterfall and range control. The plotter
        /// background is rebuilt right after its background colours are set. The grid is redrawn
        /// and refreshed last, so all changes appear together.
        /// </summary>
        public void ApplyColorSettings(AuxColorsStruct AuxColors)
        {
            plotter1.DrawColor = AuxColors.SpectrumColor;
            plotter1.GridColor = AuxColors.GridColor;
            plotter1.GridLabelsColor = AuxColors.GridLabelsColor;
            plotter1.TuneLineColorVector[0] = AuxColors.TuneLineColor;
            plotter1.FilterRectAlphaVector[0] = AuxColors.TuneRectAlpha;
            plotter1.Mk1Color = AuxColors.Mk1Color;
            plotter1.Mk2Color = AuxColors.Mk2Color;
            plotter1.DeltaMkColor = AuxColors.DeltaMkColor;
            plotter1.ContactColor = AuxColors.StatInfoColor;
            plotter1.InfoColor = AuxColors.PlotInfoColor;
            plotter1.FillerColor = AuxColors.FillerColor;
            plotter1.BgThrValColor = AuxColors.ThrValColorBg;
            plotter1.BgColorVector = AuxColors.ColorVectorBg;
            plotter1.RedrawBG();

            evrivexWaterfall1.TuneLineColorVector[0] = AuxColors.TuneLineColor;
            // Also switches on the waterfall's filter display for receiver slot 0 each time
            // colours are applied.
            evrivexWaterfall1.DisplayFilter[0] = true;
            evrivexWaterfall1.ThrValColor = AuxColors.ThrValColor;
            evrivexWaterfall1.ColorVector = AuxColors.ColorVector;

            evrivexRangeControl1.ThrValColor = AuxColors.ThrValColor;
            evrivexRangeControl1.ColorVector = AuxColors.ColorVector;

            plotter1.DrawColorMH = AuxColors.PersistanceColor;

            plotter1.RedrawGrid();
            plotter1.Refresh();
        }

        /// <summary>
        /// The tune colour also colours the file name and bandwidth labels. No redraw is forced
        /// here.
        /// </summary>
        public void ChangeTuneColor(Color col)
        {
            plotter1.TuneLineColorVector[0] = col;
            evrivexWaterfall1.TuneLineColorVector[0] = col;
            lblFileName.ForeColor = col;
            lblFilBW.ForeColor = col;
        }

        private void plotter1_MouseEnter(object sender, EventArgs e)
        {
            // Gives the plotter focus as soon as the pointer enters, so keyboard input goes to it
            // without a click.
            this.ActiveControl = plotter1;
        }

        private void comboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The waterfall view (index 2) is allowed only for DemodType 8 or 12. Otherwise
                // the selection goes back to 0. That assignment raises this handler again for
                // index 0 before the warning shows.
                if (DemodType != 8 && DemodType != 12 && comboMode.SelectedIndex == 2) //waterfall only for wbfm
                {
                    comboMode.SelectedIndex = 0;
                    MessageBox.Show("Only available in WBFM mode.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Waterfall turns tuning off and updates the marker button images to match.
                if (comboMode.SelectedIndex == 2) { TuningEnabled = false; SetMkButtonsPict(); }

                btnTune.Visible = comboMode.SelectedIndex != 2;
                btnZoomM.Visible = comboMode.SelectedIndex != 2;
                btnZoomP.Visible = comboMode.SelectedIndex != 2;

                // Hiding the filter rectangle in waterfall also stops MouseMove from detecting
                // filter edges.
                plotter1.DisplayTuningLineRx[0] = comboMode.SelectedIndex != 2;
                plotter1.DisplayFilterRectRx[0] = comboMode.SelectedIndex != 2;
                plotter1.DisplayTuningLabelRx[0] = comboMode.SelectedIndex != 2;

                // The plot is rebuilt for the new view before the zoom is reset on it.
                InitPlot();
                ResetZoom();

                // Tells the main control the view chosen for this receiver.
                auxFormIntClass.mainControlSetUISpectrumType(receiverId, comboMode.SelectedIndex);
            }
            catch (Exception ex)
            {
                // Exceptions are shown with their stack trace instead of being passed up to the UI
                // loop.
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //---------------------------------------------------

        private void btnPanLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // -1 scrolls the zoomed view left; the right pan button passes 1.
                ScrollZoom(-1); //left view
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void btnPanRight_Click(object sender, EventArgs e)
        {
            try
            {
                ScrollZoom(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            // Cleared before minimizing, so the flag is already false when the form's resize
            // events fire.
            EnableResizeRoutine = false;
            WindowState = FormWindowState.Minimized;
        }

        private void btnMk1_Click(object sender, EventArgs e)
        {
            try
            {
                // The marker, delta and tuning buttons only wrap their routines so that any
                // exception is shown as a warning.
                BtnMk1();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void btnMk2_Click(object sender, EventArgs e)
        {
            try
            {
                BtnMk2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnDeltaMk_Click(object sender, EventArgs e)
        {
            try
            {
                BtnDeltaMarker();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnTune_Click(object sender, EventArgs e)
        {
            try
            {
                BtnTuning();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnRstFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // Slot 0 is always reset. MainMode 3 also resets slots 1 to 5.
                ResetAudioFilter(0);

                if (MainMode == 3)
                {
                    ResetAudioFilter(1);
                    ResetAudioFilter(2);
                    ResetAudioFilter(3);
                    ResetAudioFilter(4);
                    ResetAudioFilter(5);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnRstFilter_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The button image is swapped by resource key: pressed while held, idle when
                // released.
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRst");
            }
        }

        private void btnRstFilter_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstIdle");
            }
        }

        private void btnRstFilter_EnabledChanged(object sender, EventArgs e) //greyed button
        {
            // The disabled image greys out the button; enabling it again restores the idle image.
            if (btnRstFilter.Enabled)
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstIdle");
            else
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstDis");
        }

        private void plotter1_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the plot hides the label and drops hover and filter drag. It also ends zoom
            // mode, so a selection must be started again.
            plotter1.CursorStringEnabled = false;
            EnableFilterDrag = 0; //for left or right click
            ZoomEnabled = false;
            ActiveFilterDrag = 0;
        }
    }
}
