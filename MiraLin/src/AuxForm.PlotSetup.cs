/*
 * Routes keyboard, mouse and window-manager input on the aux form to actions on auxFormIntClass,
 * and sets up to six spectrum plotters for the current MainMode. Key presses reach ProcessCmdKey
 * first, which gives auxFormIntClass.manageKeyShortcut the first chance, and the KeyDown handler
 * maps further Ctrl combinations. Dragging, the size grip and the WM_NCHITTEST override only act
 * while LockForm is false. InitPlot chooses point counts and spectral resolution per mode, then
 * calls the InitPlotterN methods. Each of those fills a plotter's axes, blank trace, labels and
 * tuning marker through FormatFreqValue and CalcPointN, then redraws it.
 */
using System;

namespace MiraLin
{
    public partial class AuxForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs before the focused control sees the key, so shortcuts work whichever child control
        /// has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // A true result means manageKeyShortcut consumed the key, and returning true stops any
            // further processing of it; otherwise the base class gets the key as usual.
            bool manage_key = auxFormIntClass.manageKeyShortcut(keyData);
            if (manage_key == true)
            {
                return manage_key;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Each test below is separate, so a key event could trigger more than one action; the Alt
        /// and Shift checks keep the overlapping combinations apart.
        /// </summary>
        private void AuxForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {    
            if ((e.Control == true) && (e.KeyCode == System.Windows.Forms.Keys.L))
            {                
                auxFormIntClass.mainControlRecFuncLoopPlay(); 
            }            
            // Alt must be up here because Ctrl+Alt+R is taken further down for restoring window
            // positions; without this check both actions would run.
            if ((e.Control == true) && ((e.Alt == false) && (e.KeyCode == System.Windows.Forms.Keys.R)))
            {
                auxFormIntClass.mainControlRecFuncStartRecording();
            }
            if ((e.Control == true) && (e.KeyCode == System.Windows.Forms.Keys.P))
            {
                auxFormIntClass.mainControlRecFuncPlayPause();
            }
            if ((e.Control == true) && (e.KeyCode == System.Windows.Forms.Keys.S))
            {
                auxFormIntClass.mainControlRecFuncStop();
            }
            // Ctrl+B and Ctrl+F step backwards or forwards, while the same keys with Shift held
            // jump to the file's beginning or end; the Shift test keeps the two pairs exclusive.
            if ((e.Control == true) && ((e.Shift == false) && (e.KeyCode == System.Windows.Forms.Keys.B)))
            {
                auxFormIntClass.mainControlPlaybackShortcuts(PlayShortcuts.Backwards);
            }
            if ((e.Control == true) && ((e.Shift == false) && (e.KeyCode == System.Windows.Forms.Keys.F)))
            {                
                auxFormIntClass.mainControlPlaybackShortcuts(PlayShortcuts.Forward);
            }
            if ((e.Control == true) && ((e.Shift == true) && (e.KeyCode == System.Windows.Forms.Keys.B)))
            {
                auxFormIntClass.mainControlPlaybackShortcuts(PlayShortcuts.FileBeginning);
            }
            if ((e.Control == true) && ((e.Shift == true) && (e.KeyCode == System.Windows.Forms.Keys.F)))
            {
                auxFormIntClass.mainControlPlaybackShortcuts(PlayShortcuts.FileEnd);
            }
            if ((e.Control == true) && (e.KeyCode == System.Windows.Forms.Keys.N))
            {
                auxFormIntClass.mainControlSelectVrxMuteToggle();                              
            }
            // Both the top-row digit and the numeric keypad digit select the same entry; the keys
            // 1 to 4 map to the zero-based indexes 0 to 3.
            if ((e.Control == true) && ((e.KeyCode == System.Windows.Forms.Keys.D1) || (e.KeyCode == System.Windows.Forms.Keys.NumPad1)))
            {
                auxFormIntClass.mainControlSelectVrx(0);
            }
            if ((e.Control == true) && ((e.KeyCode == System.Windows.Forms.Keys.D2) || (e.KeyCode == System.Windows.Forms.Keys.NumPad2)))
            {
                auxFormIntClass.mainControlSelectVrx(1);
            }
            if ((e.Control == true) && ((e.KeyCode == System.Windows.Forms.Keys.D3) || (e.KeyCode == System.Windows.Forms.Keys.NumPad3)))
            {
                auxFormIntClass.mainControlSelectVrx(2);
            }
            if ((e.Control == true) && ((e.KeyCode == System.Windows.Forms.Keys.D4) || (e.KeyCode == System.Windows.Forms.Keys.NumPad4)))
            {
                auxFormIntClass.mainControlSelectVrx(3); 
            }
            if ((e.Control == true) && (e.KeyCode == System.Windows.Forms.Keys.M))
            {
                auxFormIntClass.mainControlBtnVolCk();
            }            
            // Ctrl+Up and Ctrl+Down step the volume bar by one unit in either direction.
            if ((e.Control == true) && (e.KeyCode == System.Windows.Forms.Keys.Up))
            {                
                auxFormIntClass.mainControlSetBarVolIncr(1);
            }
            if ((e.Control == true) && (e.KeyCode == System.Windows.Forms.Keys.Down))
            {
                auxFormIntClass.mainControlSetBarVolIncr(-1);
            }
            // Needs both Ctrl and Alt, and the Ctrl+R recording test above excludes Alt, so this
            // combination only restores window positions.
            if ((e.Control == true) && (e.Alt == true) && (e.KeyCode == System.Windows.Forms.Keys.R))
            {
                auxFormIntClass.mainControlRestoreDefaultWindowsPositions();
            }
            // Stepping through the frequency settings list is turned off while LockedMode is set;
            // Ctrl+Z moves back one entry and Ctrl+Y moves forward one.
            if (LockedMode == false)
            {
                if ((e.Control == true) && (e.KeyCode == System.Windows.Forms.Keys.Z))
                {
                    auxFormIntClass.mainControlFreqSettingsListIncr(-1);
                }
                if ((e.Control == true) && (e.KeyCode == System.Windows.Forms.Keys.Y))
                {
                    auxFormIntClass.mainControlFreqSettingsListIncr(1);
                }
            }
        }


        /// <summary>
        /// The raw wheel Delta, positive or negative, is passed on unchanged, so any scaling per
        /// notch happens in mainControlTuneWithMouseWheel.
        /// </summary>
        private void PlotterWaterfallMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            auxFormIntClass.mainControlTuneWithMouseWheel(e.Delta);
        }

        /// <summary>
        /// Mode 0 picks the unit from the value's size and keeps up to two decimals; any other mode
        /// uses freq_unit, giving Hz with digit grouping or kHz with three to six decimals. A long
        /// divided by a decimal constant is exact, so the only rounding is in the format string.
        /// </summary>
        private string FormatFreqValue(long freq, int mode, FreqUnits freq_unit)
        {
            string str = "";
            decimal str_dec = new decimal(0);
            if (mode == 0)
            {
                // Values below 1000, negatives included, are shown in whole Hz, for example -5000
                // gives "-5000Hz".
                if (freq < 1000) str = freq.ToString("##0") + "Hz";
                if ((freq >= 1000) && (freq < 1000000))
                {
                    // Example: 2500 becomes 2.5 and prints as "2.5kHz"; the "0.0#" pattern shows
                    // at least one decimal and at most two.
                    str_dec = freq / new decimal(1000);
                    str = str_dec.ToString("##0.0#") + "kHz";
                }
                // Example: 1234567 becomes 1.234567 and prints as "1.23MHz", and 99000000 prints
                // as "99.0MHz".
                if (freq >= 1000000)
                {
                    str_dec = freq / new decimal(1000000);
                    str = str_dec.ToString("##0.0#") + "MHz";
                }
            }
            else
            {
                // Group separators and the decimal point follow the current culture, for example
                // 1234567 prints as "1,234,567Hz" under an English culture.
                if (freq_unit == FreqUnits.Hz)
                {
                    str = freq.ToString("###,###,##0") + "Hz";
                }
                else
                {
                    // Example: 1500 becomes 1.5 and prints as "1.500kHz"; 1234567 prints as
                    // "1,234.567kHz", and up to six decimals are kept, so sub-Hz parts of a kHz
                    // value would show too.
                    str_dec = freq / new decimal(1000);
                    str = str_dec.ToString("###,##0.000###") + "kHz";
                }
            }
            return str;
        }

        /// <summary>
        /// Maps a frequency linearly onto plotter1's X axis. Example: StartFreq 99000000, StopFreq
        /// 101000000, XStart 0, XStop 16383, Freq 100000000 gives 0 + 0.5 * 16383 = 8191.5. The
        /// result is only right once the plotter's frequency and X ranges have been set.
        /// </summary>
        double CalcPoint1(double Freq)
        {
            double ret = 0;
            ret = plotter1.XStart + (Freq - plotter1.StartFreq) / (plotter1.StopFreq - plotter1.StartFreq) * (plotter1.XStop - plotter1.XStart);
            return ret;
        }

        /// <summary>
        /// Same linear frequency-to-X mapping as CalcPoint1, but using plotter2's range fields.
        /// </summary>
        double CalcPoint2(double Freq)
        {
            double ret = 0;
            ret = plotter2.XStart + (Freq - plotter2.StartFreq) / (plotter2.StopFreq - plotter2.StartFreq) * (plotter2.XStop - plotter2.XStart);
            return ret;
        }

        /// <summary>
        /// Same linear mapping as CalcPoint1, using plotter3's range fields.
        /// </summary>
        double CalcPoint3(double Freq)
        {
            double ret = 0;
            ret = plotter3.XStart + (Freq - plotter3.StartFreq) / (plotter3.StopFreq - plotter3.StartFreq) * (plotter3.XStop - plotter3.XStart);
            return ret;
        }

        /// <summary>
        /// Same linear mapping as CalcPoint1, using plotter4's range fields.
        /// </summary>
        double CalcPoint4(double Freq)
        {
            double ret = 0;
            ret = plotter4.XStart + (Freq - plotter4.StartFreq) / (plotter4.StopFreq - plotter4.StartFreq) * (plotter4.XStop - plotter4.XStart);
            return ret;
        }

        /// <summary>
        /// Same linear mapping as CalcPoint1, using plotter5's range fields.
        /// </summary>
        double CalcPoint5(double Freq)
        {
            double ret = 0;
            ret = plotter5.XStart + (Freq - plotter5.StartFreq) / (plotter5.StopFreq - plotter5.StartFreq) * (plotter5.XStop - plotter5.XStart);
            return ret;
        }

        /// <summary>
        /// Same linear mapping as CalcPoint1, using plotter6's range fields.
        /// </summary>
        double CalcPoint6(double Freq)
        {
            double ret = 0;
            ret = plotter6.XStart + (Freq - plotter6.StartFreq) / (plotter6.StopFreq - plotter6.StartFreq) * (plotter6.XStop - plotter6.XStart);
            return ret;
        }

        /// <summary>
        /// Stores the client-relative press point; panelSetup_MouseMove measures every later move
        /// against it while IsMouseDown stays true.
        /// </summary>
        private void panel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            IsMouseDown = true;
            LastCursorPosition = new System.Drawing.Point(e.X, e.Y);
            
        }

        private void panel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            IsMouseDown = false;
        }

        /// <summary>
        /// Drags the whole form. Because the form moves with the cursor, the cursor keeps the same
        /// client offset, so the stored press point stays valid. Example: pressed at (10,10) and
        /// moved to (15,12), the form shifts 5 pixels right and 2 pixels down.
        /// </summary>
        private void panelSetup_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (LockForm == false)
            {
                if (IsMouseDown == true)
                {
                    Location = new System.Drawing.Point(this.Left - (LastCursorPosition.X - e.X), this.Top - (LastCursorPosition.Y - e.Y));
                    this.Invalidate();
                }                
            }
        }

        /// <summary>
        /// A minimized window is restored first, because activating it alone would leave it
        /// minimized.
        /// </summary>
        public void RestoreWindow()
        {
            if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
            Activate(); //Bring the window to front for other operations
        }

        /// <summary>
        /// Draws the 16x16 resize grip in the bottom-right corner only while the form is unlocked;
        /// this matches the corner area that WndProc reports as a sizing border.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            if (LockForm == false)
            {
                System.Drawing.Rectangle rc = new System.Drawing.Rectangle(this.ClientSize.Width - 16, this.ClientSize.Height - 16, 16, 16);
                System.Windows.Forms.ControlPaint.DrawSizeGrip(e.Graphics, this.BackColor, rc);
            }
        }

        /// <summary>
        /// Changes the hit-test result so that the borderless form can be moved and resized by the
        /// system while LockForm is false. Other messages, and hit tests that match neither area,
        /// fall through to the default handling.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x84 && LockForm == false)
            {  // Trap WM_NCHITTEST
                System.Drawing.Point pos;
                // The low 16 bits of LParam hold the screen X and the high bits hold the screen Y;
                // these are converted to client coordinates just below.
                pos = new System.Drawing.Point(m.LParam.ToInt32() & 0xffff, m.LParam.ToInt32() >> 16);
                pos = this.PointToClient(pos);
                // A point above the client area is reported as the caption, so the system drags
                // the window from there.
                if (pos.Y < 0)
                {
                    m.Result = (System.IntPtr)2;  // HTCAPTION
                    return;
                }
                // The bottom-right 16x16 square, the same one the grip is drawn in, is reported as
                // the bottom-right sizing corner.
                if (pos.X >= this.ClientSize.Width - 16 && pos.Y >= this.ClientSize.Height - 16)
                {
                    m.Result = (System.IntPtr)17; // HTBOTTOMRIGHT
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns plotter1's edges as offsets from centerFreq. Example: centerFreq 100000000 with
        /// StartFreq 99000000 and StopFreq 101000000 gives Fstart -1000000 and Fstop 1000000.
        /// </summary>
        public void GetStartStopFreq(ref int Fstart, ref int Fstop)
        {
            Fstart = (int)((long)plotter1.StartFreq - centerFreq);
            Fstop = (int)((long)plotter1.StopFreq - centerFreq);
        }

        /// <summary>
        /// Sets the point count, index range and Hz-per-point resolution for the current MainMode,
        /// then initializes the plotters. InitPlotter1 always runs last with the chosen resolution.
        /// For a MainMode outside 0 to 3, no case matches and SpectralRes stays 0, which shows as
        /// "0Hz/point".
        /// </summary>
        private void InitPlot()
        {
            double SpectralRes = 0;            
            double[] SpectralRes_array = new double[6];
            
            switch (MainMode)
            {
                // Spectrum Analyzer mode, Level Panarama mode
                case 0:
                case 1:
                    // Modes 0 and 1 use a fixed point count and a fixed resolution that do not
                    // depend on sampleFreq.
                    SpectrumPointN = 5461;
                    SpectralRes = 2.9296875;
                    plotter1.GridType = 1;
                    StartSpectrumIdx = 0;
                    StopSpectrumIdx = SpectrumPointN - 1;

                    break;

                // Demodulatori mode
                case 2:

                    SpectrumPointN = 16384;
                    // Resolution is the sample rate spread over the points, for example sampleFreq
                    // 2048000 / 16384 = 125 Hz per point.
                    SpectralRes = (double)sampleFreq / SpectrumPointN;

                    // comboMode index 2 selects grid type 3; every other index uses grid type 2.
                    if (comboMode.SelectedIndex != 2)
                    {
                        plotter1.GridType = 2;
                    }
                    
                    else
                    {
                        plotter1.GridType = 3;
                    }

                    StartSpectrumIdx = 0;
                    StopSpectrumIdx = SpectrumPointN - 1;


                    break;

                // Graphic View mode
                case 3:

                    // Each graphic slot gets its own point count and resolution. GraphicPos must
                    // have at most six entries, because SpectralRes_array has six. Slots that the
                    // loop does not reach keep a resolution of 0.
                    for (int j = 0; j < GraphicPos.Length; j++)
                    {
                        // Positions up to 4 are handled like the demodulator mode, with 16384
                        // points at sampleFreq / 16384; higher positions use the fixed settings of
                        // modes 0 and 1.
                        if (GraphicPos[j] <= 4)
                        {
                            SpectrumPointN_array[j] = 16384;
                            SpectralRes_array[j] = (double)sampleFreq_array[j] / SpectrumPointN_array[j];
                            StartSpectrumIdx_array[j] = 0;
                            StopSpectrumIdx_array[j] = SpectrumPointN_array[j] - 1;
                        }

                        else
                        {
                            SpectrumPointN_array[j] = 5461;
                            SpectralRes_array[j] = 2.9296875;
                            StartSpectrumIdx_array[j] = 0;
                            StopSpectrumIdx_array[j] = SpectrumPointN_array[j] - 1;

                        }
                    }

                    // Slot 0 drives plotter1 through the shared fields and InitPlotter1 below;
                    // slots 1 to 5 go to plotters 2 to 6.
                    SpectralRes = SpectralRes_array[0];
                    SpectrumPointN = SpectrumPointN_array[0];

                    if (comboMode.SelectedIndex != 2)
                    {
                        plotter1.GridType = 2;
                        plotter2.GridType = 2;
                        plotter3.GridType = 2;
                        plotter4.GridType = 2;
                        plotter5.GridType = 2;
                        plotter6.GridType = 2;

                    }

                    else
                    {
                        plotter1.GridType = 3;
                        plotter2.GridType = 3;
                        plotter3.GridType = 3;
                        plotter4.GridType = 3;
                        plotter5.GridType = 3;
                        plotter6.GridType = 3;
                    }

                    // Each plotter receives its own slot's resolution for its Hz-per-point label.
                    InitPlotter2(SpectralRes_array[1]);
                    InitPlotter3(SpectralRes_array[2]);
                    InitPlotter4(SpectralRes_array[3]);
                    InitPlotter5(SpectralRes_array[4]);
                    InitPlotter6(SpectralRes_array[5]);


                    break;
            }

            InitPlotter1(SpectralRes);
            
        }
        
        /// <summary>
        /// Uses PlotSpectrumPointN for the trace length and X axis, a separate field from the
        /// SpectrumPointN set in InitPlot. Which tuning overlays are shown depends on MainMode and
        /// comboMode.
        /// </summary>
        private void InitPlotter1(double fft_res)
        {
            plotter1.MkRightBorderDist = 0;
            plotter1.MkTopBorderDist = 15;
            plotter1.Trace1Length = PlotSpectrumPointN;
            plotter1.ShowYLabels = true;
            plotter1.YUnitsStr = "dB";
            plotter1.FilterCurveEnabled = false;

            // In demodulator mode the tuning line, label and filter rectangle are shown unless
            // comboMode index 2 is selected.
            if (MainMode == 2) //Demodulatori mode
            {
                plotter1.BottomLabelsMode = 2;
                plotter1.DisplayTuningLineRx[0] = (comboMode.SelectedIndex != 2) ? true : false;
                plotter1.DisplayTuningLabelRx[0] = (comboMode.SelectedIndex != 2) ? true : false;
                plotter1.DisplayFilterRectRx[0] = (comboMode.SelectedIndex != 2) ? true : false;
            }

            else if (MainMode == 3)
            {
                plotter1.BottomLabelsMode = 2;
                plotter1.DisplayTuningLineRx[0] = false;
                plotter1.DisplayTuningLabelRx[0] = false;
                plotter1.DisplayFilterRectRx[0] = false;
            }

            else //Spectrum Analyzer mode, Pan mode
            {
                plotter1.DisplayTuningLineRx[0] = false;
                plotter1.BottomLabelsMode = 1;
                plotter1.DisplayTuningLabelRx[0] = false;

                // Within modes 0 and 1, only the spectrum analyzer mode shows the filter
                // rectangle.
                if (MainMode == 0) //Spectrum Analyzer mode
                {
                    plotter1.DisplayFilterRectRx[0] = true;
                }
                if (MainMode == 1) //Level Panorama mode
                {
                    plotter1.DisplayFilterRectRx[0] = false;
                }
            }

            // A value of -1 sets all four tuning edge markers to the same value for receiver 0.
            plotter1.StartTuning1Rx[0] = -1;
            plotter1.StartTuning2Rx[0] = -1;
            plotter1.StopTuning1Rx[0] = -1;
            plotter1.StopTuning2Rx[0] = -1;


            // The X axis counts trace points from 0 to N-1, and the Y axis spans -140 to 0 dB.
            plotter1.XStart = 0;
            plotter1.XStop = PlotSpectrumPointN - 1;
            plotter1.YStartR = -140;
            plotter1.YStopR = 0;
            plotter1.YStart = -140;
            plotter1.YStop = 0;

            plotter1.EnableBitmapBkg = true;
            plotter1.DisplayStationContactList = false;
            // New arrays are allocated every time so that their length matches the current point
            // count; each point starts at X = its index and Y = the -140 dB floor.
            plotter1.Xdata1 = new double[PlotSpectrumPointN];
            plotter1.Ydata1 = new double[PlotSpectrumPointN];
            for (int i = 0; i < PlotSpectrumPointN; i++)
            {
                plotter1.Xdata1[i] = i;
                plotter1.Ydata1[i] = (-140);
            }
            // The displayed band is centred on centerFreq and is sampleFreq wide, for example
            // 100000000 ± 1000000 gives 99000000 to 101000000.
            plotter1.StartFreq = centerFreq - sampleFreq / 2;
            plotter1.StopFreq = centerFreq + sampleFreq / 2;
            // Must come after the frequency and X ranges above, because CalcPoint1 reads them to
            // place the demodulation frequency on the axis.
            plotter1.TuningRx[0] = CalcPoint1(demodFreq);
            // Mode 0 chooses the unit automatically, for example 99000000 gives "START 99.0MHz".
            plotter1.StartFreqStr = "START " + FormatFreqValue((int)(plotter1.StartFreq), 0, FreqUnits.Hz);
            plotter1.StopFreqStr = "STOP " + FormatFreqValue((int)(plotter1.StopFreq), 0, FreqUnits.Hz);
            plotter1.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq, 0, FreqUnits.Hz);
            // Example: a 2000000 Hz span gives "SPAN 2.0MHz".
            plotter1.SpanString = "SPAN " + FormatFreqValue((int)(plotter1.StopFreq - plotter1.StartFreq), 0, FreqUnits.Hz);
            // Keeps at most one decimal, for example 125 gives "125Hz/point" and 2.9296875 gives
            // "2.9Hz/point".
            plotter1.FFtResString = String.Format("{0}Hz/point", fft_res.ToString("##0.#"));
            // The demodulation frequency uses mode 1, so it follows the user's freqUnit choice of
            // Hz or kHz instead of the automatic unit.
            plotter1.DemodFreqStr = FormatFreqValue(demodFreq, 1, freqUnit);
            plotter1.Curve1Enabled = true;
            plotter1.IFCenter = centerFreq;
            // The grid is rebuilt from the new ranges and labels before Refresh repaints, so the
            // repaint shows the new settings.
            plotter1.RedrawGrid();

            plotter1.Refresh();
        }

        /// <summary>
        /// Sets up plotter2 from slot 1 of the per-slot arrays, with every tuning overlay hidden
        /// and a fixed -150 to -10 dB Y range.
        /// </summary>
        private void InitPlotter2(double fft_res)
        {
            plotter2.MkRightBorderDist = 0;
            plotter2.MkTopBorderDist = 15;
            plotter2.Trace1Length = PlotSpectrumPointN_array[1];
            plotter2.ShowYLabels = true;
            plotter2.YUnitsStr = "dB";
            plotter2.FilterCurveEnabled = false;
            plotter2.BottomLabelsMode = 2;
            plotter2.DisplayTuningLineRx[0] = false;
            plotter2.DisplayTuningLabelRx[0] = false;

            plotter2.DisplayFilterRectRx[0] = false;
            

            plotter2.StartTuning1Rx[0] = -1;
            plotter2.StartTuning2Rx[0] = -1;
            plotter2.StopTuning1Rx[0] = -1;
            plotter2.StopTuning2Rx[0] = -1;


            plotter2.TuningRx[0] = CalcPoint2(demodFreq_array[1]);

            plotter2.XStart = 0;
            plotter2.XStop = PlotSpectrumPointN_array[1] - 1;
            // The Y range is 10 dB lower than plotter1's, while the trace still starts at -140 dB.
            plotter2.YStartR = -150;
            plotter2.YStopR = -10;
            plotter2.YStart = -150;
            plotter2.YStop = -10;

            plotter2.EnableBitmapBkg = true;
            plotter2.DisplayStationContactList = false;
            plotter2.Xdata1 = new double[PlotSpectrumPointN_array[1]];
            plotter2.Ydata1 = new double[PlotSpectrumPointN_array[1]];
            for (int i = 0; i < PlotSpectrumPointN_array[1]; i++)
            {
                plotter2.Xdata1[i] = i;
                plotter2.Ydata1[i] = (-140);
            }
            plotter2.StartFreq = centerFreq_array[1] - sampleFreq_array[1] / 2;
            plotter2.StopFreq = centerFreq_array[1] + sampleFreq_array[1] / 2;
            // Start, stop and center use mode 1 in Hz, with grouping, for example "START
            // 99,000,000Hz"; the span uses mode 0 and its automatic unit.
            plotter2.StartFreqStr = "START " + FormatFreqValue((int)(plotter2.StartFreq), 1, FreqUnits.Hz);
            plotter2.StopFreqStr = "STOP " + FormatFreqValue((int)(plotter2.StopFreq), 1, FreqUnits.Hz);
            plotter2.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[1], 1, FreqUnits.Hz);
            plotter2.SpanString = "SPAN " + FormatFreqValue((int)(plotter2.StopFreq - plotter2.StartFreq), 0, FreqUnits.Hz);
            plotter2.FFtResString = String.Format("{0}Hz/point", fft_res.ToString("##0.#"));
            plotter2.DemodFreqStr = FormatFreqValue(demodFreq_array[1], 1, freqUnit);
            plotter2.Curve1Enabled = true;
            plotter2.IFCenter = centerFreq_array[1];
            plotter2.RedrawGrid();

            plotter2.Refresh();
        }

        /// <summary>
        /// Sets up plotter3 from slot 2 of the per-slot arrays, in the same way as InitPlotter2.
        /// </summary>
        private void InitPlotter3(double fft_res)
        {
            plotter3.MkRightBorderDist = 0;
            plotter3.MkTopBorderDist = 15;
            plotter3.Trace1Length = PlotSpectrumPointN_array[2];
            plotter3.ShowYLabels = true;
            plotter3.YUnitsStr = "dB";
            plotter3.FilterCurveEnabled = false;
            plotter3.BottomLabelsMode = 2;
            plotter3.DisplayTuningLineRx[0] = false;
            plotter3.DisplayTuningLabelRx[0] = false;

            plotter3.DisplayFilterRectRx[0] = false;

            plotter3.StartTuning1Rx[0] = -1;
            plotter3.StartTuning2Rx[0] = -1;
            plotter3.StopTuning1Rx[0] = -1;
            plotter3.StopTuning2Rx[0] = -1;


            plotter3.TuningRx[0] = CalcPoint3(demodFreq_array[2]);

            plotter3.XStart = 0;
            plotter3.XStop = PlotSpectrumPointN_array[2] - 1;
            plotter3.YStartR = -150;
            plotter3.YStopR = -10;
            plotter3.YStart = -150;
            plotter3.YStop = -10;

            plotter3.EnableBitmapBkg = true;
            plotter3.DisplayStationContactList = false;
            plotter3.Xdata1 = new double[PlotSpectrumPointN_array[2]];
            plotter3.Ydata1 = new double[PlotSpectrumPointN_array[2]];
            for (int i = 0; i < PlotSpectrumPointN_array[2]; i++)
            {
                plotter3.Xdata1[i] = i;
                plotter3.Ydata1[i] = (-140);
            }
            plotter3.StartFreq = centerFreq_array[2] - sampleFreq_array[2] / 2;
            plotter3.StopFreq = centerFreq_array[2] + sampleFreq_array[2] / 2;
            plotter3.StartFreqStr = "START " + FormatFreqValue((int)(plotter3.StartFreq), 1, FreqUnits.Hz);
            plotter3.StopFreqStr = "STOP " + FormatFreqValue((int)(plotter3.StopFreq), 1, FreqUnits.Hz);
            plotter3.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[2], 1, FreqUnits.Hz);
            plotter3.SpanString = "SPAN " + FormatFreqValue((int)(plotter3.StopFreq - plotter3.StartFreq), 0, FreqUnits.Hz);
            plotter3.FFtResString = String.Format("{0}Hz/point", fft_res.ToString("##0.#"));
            plotter3.DemodFreqStr = FormatFreqValue(demodFreq_array[2], 1, freqUnit);
            plotter3.Curve1Enabled = true;
            plotter3.IFCenter = centerFreq_array[2];
            plotter3.RedrawGrid();

            plotter3.Refresh();
        }

        /// <summary>
        /// Sets up plotter4 from slot 3 of the per-slot arrays, in the same way as InitPlotter2.
        /// </summary>
        private void InitPlotter4(double fft_res)
        {
            plotter4.MkRightBorderDist = 0;
            plotter4.MkTopBorderDist = 15;
            plotter4.Trace1Length = PlotSpectrumPointN_array[3];
            plotter4.ShowYLabels = true;
            plotter4.YUnitsStr = "dB";
            plotter4.FilterCurveEnabled = false;
            plotter4.BottomLabelsMode = 2;
            plotter4.DisplayTuningLineRx[0] = false;
            plotter4.DisplayTuningLabelRx[0] = false;

            plotter4.DisplayFilterRectRx[0] = false;

            plotter4.StartTuning1Rx[0] = -1;
            plotter4.StartTuning2Rx[0] = -1;
            plotter4.StopTuning1Rx[0] = -1;
            plotter4.StopTuning2Rx[0] = -1;


            plotter4.TuningRx[0] = CalcPoint4(demodFreq_array[3]);

            plotter4.XStart = 0;
            plotter4.XStop = PlotSpectrumPointN_array[3] - 1;
            plotter4.YStartR = -150;
            plotter4.YStopR = -10;
            plotter4.YStart = -150;
            plotter4.YStop = -10;

            plotter4.EnableBitmapBkg = true;
            plotter4.DisplayStationContactList = false;
            plotter4.Xdata1 = new double[PlotSpectrumPointN_array[3]];
            plotter4.Ydata1 = new double[PlotSpectrumPointN_array[3]];
            for (int i = 0; i < PlotSpectrumPointN_array[3]; i++)
            {
                plotter4.Xdata1[i] = i;
                plotter4.Ydata1[i] = (-140);
            }
            plotter4.StartFreq = centerFreq_array[3] - sampleFreq_array[3] / 2;
            plotter4.StopFreq = centerFreq_array[3] + sampleFreq_array[3] / 2;
            plotter4.StartFreqStr = "START " + FormatFreqValue((int)(plotter4.StartFreq), 1, FreqUnits.Hz);
            plotter4.StopFreqStr = "STOP " + FormatFreqValue((int)(plotter4.StopFreq), 1, FreqUnits.Hz);
            plotter4.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[3], 1, FreqUnits.Hz);
            plotter4.SpanString = "SPAN " + FormatFreqValue((int)(plotter4.StopFreq - plotter4.StartFreq), 0, FreqUnits.Hz);
            plotter4.FFtResString = String.Format("{0}Hz/point", fft_res.ToString("##0.#"));
            plotter4.DemodFreqStr = FormatFreqValue(demodFreq_array[3], 1, freqUnit);
            plotter4.Curve1Enabled = true;
            plotter4.IFCenter = centerFreq_array[3];
            plotter4.RedrawGrid();

            plotter4.Refresh();
        }

        /// <summary>
        /// Sets up plotter5 from slot 4 of the per-slot arrays, in the same way as InitPlotter2.
        /// </summary>
        private void InitPlotter5(double fft_res)
        {
            plotter5.MkRightBorderDist = 0;
            plotter5.MkTopBorderDist = 15;
            plotter5.Trace1Length = PlotSpectrumPointN_array[4];
            plotter5.ShowYLabels = true;
            plotter5.YUnitsStr = "dB";
            plotter5.FilterCurveEnabled = false;
            plotter5.BottomLabelsMode = 2;
            plotter5.DisplayTuningLineRx[0] = false;
            plotter5.DisplayTuningLabelRx[0] = false;

            plotter5.DisplayFilterRectRx[0] = false;

            plotter5.StartTuning1Rx[0] = -1;
            plotter5.StartTuning2Rx[0] = -1;
            plotter5.StopTuning1Rx[0] = -1;
            plotter5.StopTuning2Rx[0] = -1;


            plotter5.TuningRx[0] = CalcPoint5(demodFreq_array[4]);

            plotter5.XStart = 0;
            plotter5.XStop = PlotSpectrumPointN_array[4] - 1;
            plotter5.YStartR = -150;
            plotter5.YStopR = -10;
            plotter5.YStart = -150;
            plotter5.YStop = -10;

            plotter5.EnableBitmapBkg = true;
            plotter5.DisplayStationContactList = false;
            plotter5.Xdata1 = new double[PlotSpectrumPointN_array[4]];
            plotter5.Ydata1 = new double[PlotSpectrumPointN_array[4]];
            for (int i = 0; i < PlotSpectrumPointN_array[4]; i++)
            {
                plotter5.Xdata1[i] = i;
                plotter5.Ydata1[i] = (-140);
            }
            plotter5.StartFreq = centerFreq_array[4] - sampleFreq_array[4] / 2;
            plotter5.StopFreq = centerFreq_array[4] + sampleFreq_array[4] / 2;
            plotter5.StartFreqStr = "START " + FormatFreqValue((int)(plotter5.StartFreq), 1, FreqUnits.Hz);
            plotter5.StopFreqStr = "STOP " + FormatFreqValue((int)(plotter5.StopFreq), 1, FreqUnits.Hz);
            plotter5.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[4], 1, FreqUnits.Hz);
            plotter5.SpanString = "SPAN " + FormatFreqValue((int)(plotter5.StopFreq - plotter5.StartFreq), 0, FreqUnits.Hz);
            plotter5.FFtResString = String.Format("{0}Hz/point", fft_res.ToString("##0.#"));
            plotter5.DemodFreqStr = FormatFreqValue(demodFreq_array[4], 1, freqUnit);
            plotter5.Curve1Enabled = true;
            plotter5.IFCenter = centerFreq_array[4];
            plotter5.RedrawGrid();

            plotter5.Refresh();
        }

        /// <summary>
        /// Sets up plotter6 from slot 5 of the per-slot arrays; it keeps plotter1's -140 to 0 dB Y
        /// range instead of the -150 to -10 dB used by plotters 2 to 5.
        /// </summary>
        private void InitPlotter6(double fft_res)
        {
            plotter6.MkRightBorderDist = 0;
            plotter6.MkTopBorderDist = 15;
            plotter6.Trace1Length = PlotSpectrumPointN_array[5];
            plotter6.ShowYLabels = true;
            plotter6.YUnitsStr = "dB";
            plotter6.FilterCurveEnabled = false;
            plotter6.BottomLabelsMode = 2;
            plotter6.DisplayTuningLineRx[0] = false;
            plotter6.DisplayTuningLabelRx[0] = false;
            plotter6.DisplayFilterRectRx[0] = false;


            plotter6.StartTuning1Rx[0] = -1;
            plotter6.StartTuning2Rx[0] = -1;
            plotter6.StopTuning1Rx[0] = -1;
            plotter6.StopTuning2Rx[0] = -1;

            plotter6.XStart = 0;
            plotter6.XStop = PlotSpectrumPointN_array[5] - 1;
            plotter6.YStartR = -140;
            plotter6.YStopR = 0;
            plotter6.YStart = -140;
            plotter6.YStop = 0;
            plotter6.EnableBitmapBkg = true;
            plotter6.DisplayStationContactList = false;
            plotter6.Xdata1 = new double[PlotSpectrumPointN_array[5]];
            plotter6.Ydata1 = new double[PlotSpectrumPointN_array[5]];
            for (int i = 0; i < PlotSpectrumPointN_array[5]; i++)
            {
                plotter6.Xdata1[i] = i;
                plotter6.Ydata1[i] = (-140);
            }
            plotter6.StartFreq = centerFreq_array[5] - sampleFreq_array[5] / 2;
            plotter6.StopFreq = centerFreq_array[5] + sampleFreq_array[5] / 2;
            plotter6.StartFreqStr = "START " + FormatFreqValue((int)(plotter6.StartFreq), 1, FreqUnits.Hz);
            plotter6.StopFreqStr = "STOP " + FormatFreqValue((int)(plotter6.StopFreq), 1, FreqUnits.Hz);
            plotter6.CenterFreqStr = "CENTER " + FormatFreqValue(centerFreq_array[5], 1, FreqUnits.Hz);
            plotter6.SpanString = "SPAN " + FormatFreqValue((int)(plotter6.StopFreq - plotter6.StartFreq), 0, FreqUnits.Hz);
            plotter6.FFtResString = String.Format("{0}Hz/point", fft_res.ToString("##0.#"));
            plotter6.DemodFreqStr = FormatFreqValue(demodFreq_array[5], 1, freqUnit);
            plotter6.Curve1Enabled = true;
            plotter6.IFCenter = centerFreq_array[5];
            // CalcPoint6 reads StartFreq, StopFreq, XStart and XStop, and all four are assigned
            // earlier in this method.
            plotter6.TuningRx[0] = CalcPoint6(demodFreq_array[5]);
            plotter6.RedrawGrid();
            plotter6.Refresh();
        }
    }
}
