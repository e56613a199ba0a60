/*
 * Event handlers for the receiver window's waterfall, spectrum plot, sliders and ECSS/SAM option
 * buttons, each writing the user's choice into ActiveRx or HwFlux and updating the matching
 * control. The waterfall mouse handlers share state fields and depend on call order. MouseMove,
 * while no drag is active, finds the receiver passband under the pointer and stores its index in
 * DragTuneEnabled. MouseDown promotes that index to DragTuneActive and stores the grab offset in
 * DeltaClickFreq, so later MouseMove calls retune the receiver. MouseUp resets both indexes to -1
 * and, in zoom mode, closes the zoom rectangle that MouseDown opened.
 */
using System;
using System.Drawing;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Timer = System.Windows.Forms.Timer;
using System.IO.Pipes;
using System.Security.Principal;
using System.Runtime.CompilerServices;

namespace MiraLin {
    public partial class RX2 : Form, IRemoteCmd {
        // handlers
        private void barGain_MouseLeave(object sender, EventArgs e) {
            // The leave handlers call BarMouseLeave with no argument, while each enter handler
            // below passes its own slider to BarMouseEnter.
            this.BarMouseLeave();
        }

        /// <summary>
        /// Every enter/leave pair from here down follows the same pattern, differing only in the
        /// control passed to BarMouseEnter.
        /// </summary>
        private void colorSliderLMS_MouseEnter(object sender, EventArgs e) {
            this.BarMouseEnter(this.colorSliderLMS);
        }

        private void colorSliderLMS_MouseLeave(object sender, EventArgs e) {
            this.BarMouseLeave();
        }

        private void colorSlider_AN_MouseEnter(object sender, EventArgs e) {
            this.BarMouseEnter(this.colorSlider_AN);
        }

        private void colorSlider_AN_MouseLeave(object sender, EventArgs e) {
            this.BarMouseLeave();
        }

		private void barRx1Vol1_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx1Vol1);
		}

		private void barRx1Vol1_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx1Vol2_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx1Vol2);
		}

		private void barRx1Vol2_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}
		private void barRx1Sql_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx1Sql);
		}

		private void barRx1Sql_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}


		private void barRx2Vol1_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx2Vol1);
		}

		private void barRx2Vol1_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx2Vol2_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx2Vol2);
		}

		private void barRx2Vol2_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}
		private void barRx2Sql_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx2Sql);
		}

		private void barRx2Sql_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx3Vol1_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx3Vol1);
		}

		private void barRx3Vol1_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx3Vol2_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx3Vol2);
		}

		private void barRx3Vol2_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}
		private void barRx3Sql_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx3Sql);
		}

		private void barRx3Sql_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx4Vol1_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx4Vol1);
		}

		private void barRx4Vol1_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

		private void barRx4Vol2_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx4Vol2);
		}

		private void barRx4Vol2_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}
		private void barRx4Sql_MouseEnter(object sender, EventArgs e) {
			BarMouseEnter(barRx4Sql);
		}

		private void barRx4Sql_MouseLeave(object sender, EventArgs e) {
			BarMouseLeave();
		}

        /// <summary>
        /// Keeps the waterfall's upper colour limit in step with the range control. Both pixel
        /// positions are copied, not just the high one, so the waterfall always draws with the
        /// control's current pair; Refresh forces the redraw right away.
        /// </summary>
        private void evrivexRangeControl1_HiValChanged(object sender, EventArgs e) {
            evrivexWaterfall1.MaxValue = evrivexRangeControl1.HiVal;
            evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
            evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
            evrivexWaterfall1.Refresh();
        }

        /// <summary>
        /// Mirror of the HiValChanged handler for the lower limit, again copying both pixel
        /// positions before redrawing.
        /// </summary>
        private void evrivexRangeControl1_LowValChanged(object sender, EventArgs e) {
            evrivexWaterfall1.MinValue = evrivexRangeControl1.LowVal;
            evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
            evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
            evrivexWaterfall1.Refresh();
        }

        /// <summary>
        /// Clears the hover state on both the waterfall and plotter1, so neither keeps drawing a
        /// cursor string or pointer position once the mouse has gone.
        /// </summary>
        private void evrivexWaterfall1_MouseLeave(object sender, EventArgs e) {

            evrivexWaterfall1.CursorStringEnabled = false;
            evrivexWaterfall1.MouseOverForm = false;
            plotter1.MouseOverWaterfall = false;
        }

        /// <summary>
        /// Serves two modes. While a drag is active (DragTuneActive &gt;= 0), it retunes the
        /// receiver or moves a notch to the pointer frequency. Otherwise it scans the enabled
        /// receivers for a passband under the pointer, so that a following MouseDown can start a
        /// drag.
        /// </summary>
        private void evrivexWaterfall1_MouseMove(object sender, MouseEventArgs e) {
            long ClickFreq = 0;

            // CalcFreqFromPlot is evaluated first, so ClickFreq holds the pointer frequency
            // whenever that call succeeds, even when the drag conditions fail and the else branch
            // runs.
            if (this.CalcFreqFromPlot(e.X, ref ClickFreq) && DragTuneActive >= 0 && !menuPlot.Visible && !RightButtonOnPlot) {
                if ((this.setTuneFrequencyToolStripMenuItem.Checked) && (!ActiveRx.LockToCF) && (!TuningLocked)) {
                    // The grab offset from MouseDown is subtracted so the passband keeps its
                    // position relative to the pointer. For example, a receiver tuned to 7,100,000
                    // and grabbed at 7,100,300 has offset 300; dragging to 7,101,300 tunes it to
                    // 7,101,000.
                    ClickFreq = ClickFreq - this.DeltaClickFreq;

                    // The result is clamped to 0..MaxFreq, since an offset near the plot edges can
                    // push it outside that range.
                    if (ClickFreq < 0) ClickFreq = 0;
                    if (ClickFreq > this.MaxFreq) ClickFreq = this.MaxFreq;

                    // Unlike the click path, no RoundFreq is applied here, so dragging tunes to
                    // the raw pointer frequency.
                    this.SetTuneFreq(ActiveRx, ClickFreq, true, true, false);
                }

                if (this.setNotch1FrequencyToolStripMenuItem.Checked) {
                    // The spin box limits are in display units and are scaled by FreqConvConst for
                    // comparison in Hz. With a FreqConvConst of 1000, a ClickFreq of 7,100,000
                    // sets the value 7100.
                    if ((decimal)ClickFreq < this.numNotch1Freq.Minimum * this.FreqConvConst) {
                        ClickFreq = (long)this.numNotch1Freq.Minimum * this.FreqConvConst;
                    }
                    if ((decimal)ClickFreq > this.numNotch1Freq.Maximum * this.FreqConvConst) {
                        ClickFreq = (long)this.numNotch1Freq.Maximum * this.FreqConvConst;
                    }
                    // Focus moves to the notch spin box after its value is set.
                    this.numNotch1Freq.Value = (decimal)ClickFreq / this.FreqConvConst;
                    this.ActiveControl = this.numNotch1Freq;
                    
                    // The notch curve is shown only when both the view menu item and the hardware
                    // notch flag are on.
                    this.plotter1.Notch1CurveEnabled = this.viewNotch1ToolStripMenuItem.Checked && HwFlux.UI_Notch1Enabled;
                }

                if (this.setNotch2FrequencyToolStripMenuItem.Checked) {
                    if ((decimal)ClickFreq < this.numNotch2Freq.Minimum * this.FreqConvConst) {
                        ClickFreq = (long)this.numNotch2Freq.Minimum * this.FreqConvConst;
                    }
                    if ((decimal)ClickFreq > this.numNotch2Freq.Maximum * this.FreqConvConst) {
                        ClickFreq = (long)this.numNotch2Freq.Maximum * this.FreqConvConst;
                    }
                    this.numNotch2Freq.Value = (decimal)ClickFreq / this.FreqConvConst;
                    this.ActiveControl = this.numNotch2Freq;

                    this.plotter1.Notch2CurveEnabled = this.viewNotch2ToolStripMenuItem.Checked && HwFlux.UI_Notch2Enabled;
                }
            } else {
                // exit stops the scan at the first receiver whose passband contains the pointer,
                // so lower indexes win where passbands overlap.
                bool exit = false;

                for (int Idx = 0; (Idx < HwFlux.VRXVector.Length) && !exit; Idx++) {
                    // Receivers whose button status is Off are skipped for hit testing.
                    if (VRXStatusVector[Idx] != VRXButtonStatus.Off) {
                        long OffsetNull = 0;
                        long MinFreq;
                        long MaxFreq;
                        VRX TempRx = HwFlux.VRXVector[Idx];

                        // OffsetNull is the reference frequency for the passband window. The
                        // checks run in order, so an active notch 2 mode overrides notch 1, which
                        // overrides the tuning frequency; with none of them, the reference stays
                        // 0.
                        if ((this.setTuneFrequencyToolStripMenuItem.Checked) && (!TempRx.LockToCF)) {
                            OffsetNull = TempRx.UI_TuningFreq;
                        }
                        if (this.setNotch1FrequencyToolStripMenuItem.Checked) {
                            OffsetNull = HwFlux.UI_Notch1FreqL;
                        }
                        if (this.setNotch2FrequencyToolStripMenuItem.Checked) {
                            OffsetNull = HwFlux.UI_Notch2FreqL;
                        }

                        // These demod types get a window centred on OffsetNull. With OffsetNull
                        // 7,100,000, UI_FilterBW 2,400 and MousePosTolerance 100, the window is
                        // 7,098,700..7,101,300.
                        if (TempRx.UI_DemodType == 0 || TempRx.UI_DemodType == 1 ||
                            TempRx.UI_DemodType == 2 ||
                             TempRx.UI_DemodType == 5 || TempRx.UI_DemodType == 6 ||
                              TempRx.UI_DemodType == 7 || TempRx.UI_DemodType == 8 ||
                               TempRx.UI_DemodType == 9 || TempRx.UI_DemodType == 10 ||
                               TempRx.UI_DemodType == ID_MODE_RTTY ||
                               TempRx.UI_DemodType == ID_MODE_CW_NW || TempRx.UI_DemodType == ID_MODE_ECSS ||
                               TempRx.UI_DemodType == ID_MODE_WB_FM_PLUS) {
                            MinFreq = OffsetNull - TempRx.UI_FilterBW / 2 - MousePosTolerance;
                            MaxFreq = OffsetNull + TempRx.UI_FilterBW / 2 + MousePosTolerance;
                        } else if (TempRx.UI_DemodType == 3) {
                            MinFreq = OffsetNull - MousePosTolerance;
                            MaxFreq = OffsetNull + TempRx.UI_FilterBW + MousePosTolerance;
                        } else {
                            // Every other type places the passband below the reference; with the
                            // same numbers, the window is 7,097,500..7,100,100.
                            MinFreq = OffsetNull - TempRx.UI_FilterBW - MousePosTolerance;
                            MaxFreq = OffsetNull + MousePosTolerance;
                        }


                        // The pointer position is shared with plotter1 so both views can draw it
                        // while the mouse is over the waterfall.
                        evrivexWaterfall1.MousePos = new Point(e.X, e.Y);
                        evrivexWaterfall1.MouseOverForm = true;
                        plotter1.MousePos = new Point(e.X, e.Y);
                        plotter1.MouseOverWaterfall = true;

                        if (!TuningLocked) {
                            // Both bounds are strict, so a pointer exactly on MinFreq or MaxFreq
                            // counts as outside.
                            if ((ClickFreq < MaxFreq) && (ClickFreq > MinFreq)) {
                                this.evrivexWaterfall1.Cursor = Cursors.SizeWE;
                                // The SizeWE cursor set here is also checked by MouseClick to skip
                                // frequency rounding when the click lands on a passband.
                                DragTuneEnabled = Idx;
                                exit = true;
                            } else {
                                // On a miss, the cursor goes back to the one matching the
                                // waterfall's cursor type, and DragTuneEnabled is cleared. A later
                                // receiver in the loop can still set it again.
                                switch (evrivexWaterfall1.CursorType) {
                                    case EVRIVEXWaterfall.enCursorType.DEFAULT:
                                        evrivexWaterfall1.Cursor = Cursors.Default;
                                        break;
                                    case EVRIVEXWaterfall.enCursorType.CROSS:
                                    case EVRIVEXWaterfall.enCursorType.LARGE_CROSS:
                                        evrivexWaterfall1.Cursor = Cursors.Cross;
                                        break;
                                }
                                DragTuneEnabled = -1;
                            }
                        }
                    }

                    // The frequency cursor is drawn with the same ClickFreq that was used for hit
                    // testing.
                    if (FreqCursorActive) {
                        DrawFreqCursorWaterfall(e, ClickFreq);
                    }
                }
            }
        }

        /// <summary>
        /// Outside zoom mode, a press over a passband found by MouseMove starts a drag; in zoom
        /// mode, it starts the zoom rectangle that MouseUp completes.
        /// </summary>
        private void evrivexWaterfall1_MouseDown(object sender, MouseEventArgs e) {

            if (!TuningLocked) {
                if (!ZoomEnabled) {
                    if (!TuningLocked) {
                        // DragTuneEnabled is checked for >= 0 before it is used as an index into
                        // VRXStatusVector, and the receiver must still be enabled.
                        if (DragTuneEnabled >= 0 && !menuPlot.Visible && !RightButtonOnPlot && VRXStatusVector[DragTuneEnabled] != VRXButtonStatus.Off) {
                            SelectRx(DragTuneEnabled);
                            DragTuneActive = DragTuneEnabled;

                            long DeltaFreq = 0;
                            this.CalcFreqFromPlot(e.X, ref DeltaFreq);
                            // The grab offset is the pressed frequency minus the receiver's tuning
                            // frequency. MouseMove and MouseClick subtract it so the passband does
                            // not jump to centre on the pointer.
                            this.DeltaClickFreq = (int)(DeltaFreq - HwFlux.VRXVector[DragTuneActive].UI_TuningFreq);
                        } else {
                            // A press away from any passband zeroes the offset, so a plain click
                            // then tunes straight to the clicked frequency.
                            this.DeltaClickFreq = 0;
                        }
                        return;
                    }
                } else {
                    plotter1.DrawZoomRect = true;
                    plotter1.StartZoomPoint = e.Location;
                    int IdxVector = 0;
                    // StartZoomIdx is updated only when the X position maps to a spectrum index;
                    // otherwise it keeps its earlier value.
                    if (GetSpectrVectorIdx(e.Location.X, ref IdxVector)) {
                        StartZoomIdx = IdxVector;
                    }
                }
            }

        }


        /// <summary>
        /// Ends any drag by resetting both drag indexes, then, if a zoom rectangle is open, turns
        /// its two edges into a spectrum index range and applies it.
        /// </summary>
        private void evrivexWaterfall1_MouseUp(object sender, MouseEventArgs e) {
            if (!TuningLocked) {
                DragTuneActive = -1;
                DragTuneEnabled = -1;

                if (ZoomEnabled && plotter1.DrawZoomRect) {
                    evrivexWaterfall1.Refresh();
                    // Zoom mode is switched off after a single rectangle, so each zoom needs zoom
                    // mode enabled again.
                    ZoomEnabled = false;

                    int IdxVector = 0;
                    if (GetSpectrVectorIdx(e.Location.X, ref IdxVector)) {
                        StopZoomIdx = IdxVector;

                        // The indexes are swapped so the range is ascending whichever way the
                        // rectangle was dragged.
                        if (StartZoomIdx > StopZoomIdx) {
                            int TmpSwVar;
                            TmpSwVar = StartZoomIdx;
                            StartZoomIdx = StopZoomIdx;
                            StopZoomIdx = TmpSwVar;
                        }
                        // The last preset entry serves as the minimum span. A shorter selection is
                        // widened from its start with a notice; with a last entry of 64 and
                        // StartZoomIdx 100, StopZoomIdx becomes 163.
                        if (StopZoomIdx - StartZoomIdx < ZoomPresetVector[ZoomPresetVector.Length - 1]) {
                            InfoToolTip_AppendText("Zoom limit reached", true);
                            StopZoomIdx = StartZoomIdx + ZoomPresetVector[ZoomPresetVector.Length - 1] - 1;
                        }

                        // The presets are scanned for the interval (next, current] that holds the
                        // span, and the first match sets ZoomPresetIdx. If no interval matches,
                        // ZoomPresetIdx keeps its previous value.
                        for (int Idx = 0; Idx < ZoomPresetVector.Length - 1; Idx++) {
                            if ((StopZoomIdx - StartZoomIdx <= ZoomPresetVector[Idx]) && (StopZoomIdx - StartZoomIdx > ZoomPresetVector[Idx + 1])) {
                                //Check the closest zoom setup
                                ZoomPresetIdx = Idx;
                                break;
                            }
                        }

                        // Spans under 1024 points set the trace length to the span itself; wider
                        // spans fall back to PlotSpectrumPointN.
                        plotter1.Trace1Length = (StopZoomIdx - StartZoomIdx) < 1024 ? StopZoomIdx - StartZoomIdx : PlotSpectrumPointN;

                        // SetZoom runs after ZoomPresetIdx and Trace1Length are both updated.
                        SetZoom();
                    }
                }
            }
        }

        /// <summary>
        /// A click applies whichever set-mode menu items are checked: tune, notch 1, notch 2,
        /// marker 1 and marker 2. Several of them can act on one click. ForceToCF then snaps to the
        /// centre frequency.
        /// </summary>
        private void evrivexWaterfall1_MouseClick(object sender, MouseEventArgs e) {
            if (!TuningLocked) {
                if (!ZoomEnabled) {
                    long ClickFreq = 0;
                    // Clicks are ignored while the plot context menu is open or a right-button
                    // action is pending.
                    if (this.CalcFreqFromPlot(e.X, ref ClickFreq) && !menuPlot.Visible && !RightButtonOnPlot) {
                        if ((this.setTuneFrequencyToolStripMenuItem.Checked) && (!TuningLocked)) {
                            if (this.DoubleClickFlg == 0) {
                                // A click that lands on a passband (SizeWE cursor) keeps the raw
                                // frequency. Any other click subtracts the grab offset and snaps
                                // the result to the receiver's step through RoundFreq.
                                if (Cursor.Current != Cursors.SizeWE) {
                                    ClickFreq = ClickFreq - this.DeltaClickFreq;
                                    ClickFreq = this.RoundFreq(ClickFreq, ActiveRx.FreqStep, ActiveRx.UI_DemodType, ActiveRx.UI_ECSSType, ActiveRx.UI_FilterBW, true);
                                }
                                if (ClickFreq < 0) {
                                    ClickFreq = 0;
                                }
                                if (ClickFreq > this.MaxFreq) {
                                    ClickFreq = this.MaxFreq;
                                }
                            } else {
                                // After a double click that did not retune (locked, demo or
                                // playback), DoubleClickFlg is still 1, so this click tunes to the
                                // LO frequency and clears the flag.
                                ClickFreq = HwFlux.UI_LoFreq;
                                this.DoubleClickFlg = 0;
                            }
                            this.SetTuneFreq(ActiveRx, ClickFreq, true, true, false);

                            // The new setting goes into the frequency history together with the
                            // current LO frequency.
                            this.FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
                        }

                        if (this.setNotch1FrequencyToolStripMenuItem.Checked) {
                            decimal Notch1Freq = new decimal(0);

                            // In kHz display mode, notch values are entered in units 1000 times
                            // larger than in the other mode, so the click frequency is scaled by
                            // 0.001. This differs from MouseMove, which uses FreqConvConst, so the
                            // two paths must stay consistent with the spin box units.
                            if (this.FreqMeasUnit == FreqUnits.kHz) {
                                Notch1Freq = (decimal)ClickFreq * new decimal(0.001);
                            } else {
                                Notch1Freq = (decimal)ClickFreq;
                            }

                            if (Notch1Freq < this.numNotch1Freq.Minimum) {
                                Notch1Freq = this.numNotch1Freq.Minimum;
                            }
                            if (Notch1Freq > this.numNotch1Freq.Maximum) {
                                Notch1Freq = this.numNotch1Freq.Maximum;
                            }
                            this.numNotch1Freq.Value = Notch1Freq;
                            // Setting a notch from a click also turns that notch on, and focus
                            // returns to the plot so further clicks stay there.
                            this.checkBoxNotch1.Checked = true;
                            this.ActiveControl = this.plotter1;

                            this.plotter1.Notch1CurveEnabled = this.viewNotch1ToolStripMenuItem.Checked && HwFlux.UI_Notch1Enabled;
                        }

                        if (this.setNotch2FrequencyToolStripMenuItem.Checked) {
                            decimal Notch2Freq = new decimal(0);

                            if (this.FreqMeasUnit == FreqUnits.kHz) {
                                Notch2Freq = (decimal)ClickFreq * new decimal(0.001);
                            } else {
                                Notch2Freq = (decimal)ClickFreq;
                            }

                            if (Notch2Freq < this.numNotch2Freq.Minimum) {
                                Notch2Freq = this.numNotch2Freq.Minimum;
                            }
                            if (Notch2Freq > this.numNotch2Freq.Maximum) {
                                Notch2Freq = this.numNotch2Freq.Maximum;
                            }
                            this.numNotch2Freq.Value = Notch2Freq;
                            this.checkBoxNotch2.Checked = true;
                            this.ActiveControl = this.plotter1;

                            this.plotter1.Notch2CurveEnabled = this.viewNotch2ToolStripMenuItem.Checked && HwFlux.UI_Notch2Enabled;
                        }


                        // Each marker mode makes its marker visible before FindMkFrequency places
                        // it at the click position.
                        if (this.setMarkerToolStripMenuItem.Checked) {
                            showMk1.Checked = true;
                            this.CheckMarker();

                            this.FindMkFrequency(e.Location, 1);
                        }
                        if (this.setMarker2ToolStripMenuItem.Checked) {
                            showMk2.Checked = true;
                            this.CheckMarker();

                            this.FindMkFrequency(e.Location, 2);
                        }
                    }
                    // A left click clears RightButtonOnPlot, so the next clicks act on the plot
                    // again.
                    if (e.Button == MouseButtons.Left) {
                        RightButtonOnPlot = false;
                    }
                }
                // This runs even in zoom mode: holding Control during a click (see KeyDown) snaps
                // to the centre frequency.
                if (this.ForceToCF) {
                    ToCF();
                }
            }
        }

        /// <summary>
        /// The mono flag goes to the active receiver, and the button image is picked from the
        /// checked state.
        /// </summary>
        private void chkMono_CheckedChanged(object sender, EventArgs e) {
            ActiveRx.UI_ForceMono = chkMono.Checked;

            string ChkState = chkMono.Checked ? "MonoOn" : "MonoOff";
            ControlBackgroundImg.SetGuiItemBackImage(chkMono, ChkState);
        }

        /// <summary>
        /// The Dres slider is enabled only while the feature is on.
        /// </summary>
        private void chkDres_CheckedChanged(object sender, EventArgs e) {
            ActiveRx.UI_Dres = chkDres.Checked;
            barDres.Enabled = chkDres.Checked;

            if (ActiveRx.UI_Dres) {
                ControlBackgroundImg.SetGuiItemBackImage(chkDres, "DresOn");
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkDres, "DresOff");
            }
        }

        /// <summary>
        /// Colours the four TX panel buttons to match each receiver's tune line: the line colour
        /// fills the button when checked and colours its text when unchecked. Both lists need at
        /// least four entries.
        /// </summary>
        private void LoadChkCheckedColors() {
            for (int RxIdx = 0; RxIdx < 4; RxIdx++) {
                this.TXDuoPanelList[RxIdx].ChkTx.CheckedBackColor = this.plotter1.TuneLineColorVector[RxIdx];
                this.TXDuoPanelList[RxIdx].ChkTx.UncheckedBackColor = Color.Black;

                this.TXDuoPanelList[RxIdx].ChkTx.CheckedTextColor = Color.Black;
                this.TXDuoPanelList[RxIdx].ChkTx.UncheckedTextColor = this.plotter1.TuneLineColorVector[RxIdx];
            }
        }

        private void barDres_ValueChanged(object sender, EventArgs e) {
            ActiveRx.UI_DresVal = barDres.Value;
        }

        /// <summary>
        /// The flag is raised before the condition check. When tuning is blocked it stays 1, and
        /// the next MouseClick consumes it. Otherwise the receiver is retuned to the LO frequency,
        /// all plots are refreshed, and the flag is cleared.
        /// </summary>
        private void plotter1_DoubleClick(object sender, EventArgs e) {
            this.DoubleClickFlg = 1;
            if (!TuningLocked && !this.DemoMode && (this.DllRecPlayStatus == 0)) {
                this.ModifTuneFreq(this.FreqMeasUnit, ActiveRx.UI_TuningFreq.ToString(), 0);
                this.SetTuneFreq(ActiveRx, HwFlux.UI_LoFreq, true, false, false);
                this.SetAllPlotStat();
                this.DoubleClickFlg = 0;
            }
        }

        /// <summary>
        /// Same sequence as the plot's double click, applied to the waterfall.
        /// </summary>
        private void evrivexWaterfall1_DoubleClick(object sender, EventArgs e) {
            this.DoubleClickFlg = 1;
            if (!TuningLocked && !DemoMode && DllRecPlayStatus == 0) {
                this.ModifTuneFreq(this.FreqMeasUnit, ActiveRx.UI_TuningFreq.ToString(), 0);
                this.SetTuneFreq(ActiveRx, HwFlux.UI_LoFreq, true, false, false);
                this.SetAllPlotStat();
                this.DoubleClickFlg = 0;
            }
        }

        /// <summary>
        /// ForceToCF follows the Control key while a key is pressed on the waterfall, and releasing
        /// any key clears it.
        /// </summary>
        private void evrivexWaterfall1_KeyDown(object sender, KeyEventArgs e) {
            this.ForceToCF = e.Control;
        }

        private void evrivexWaterfall1_KeyUp(object sender, KeyEventArgs e) {
            this.ForceToCF = false;
        }


        /// <summary>
        /// The first eleven buttons pass their zero-based position. Buttons 12 to 15 pass mode ID
        /// constants, and button 16 passes 15.
        /// </summary>
        private void btnPreset1_Click(object sender, EventArgs e) {
            PresetButtonCk(0);
        }

        private void btnPreset2_Click(object sender, EventArgs e) {
            PresetButtonCk(1);
        }

        private void btnPreset3_Click(object sender, EventArgs e) {
            PresetButtonCk(2);
        }

        private void btnPreset4_Click(object sender, EventArgs e) {
            PresetButtonCk(3);
        }

        private void btnPreset5_Click(object sender, EventArgs e) {
            PresetButtonCk(4);
        }

        private void btnPreset6_Click(object sender, EventArgs e) {
            PresetButtonCk(5);
        }

        private void btnPreset7_Click(object sender, EventArgs e) {
            PresetButtonCk(6);
        }

        private void btnPreset8_Click(object sender, EventArgs e) {
            PresetButtonCk(7);
        }

        private void btnPreset9_Click(object sender, EventArgs e) {
            PresetButtonCk(8);
        }

        private void btnPreset10_Click(object sender, EventArgs e) {
            PresetButtonCk(9);
        }

        private void btnPreset11_Click(object sender, EventArgs e) {
            PresetButtonCk(10);
        }

        private void btnPreset12_Click(object sender, EventArgs e) {
            PresetButtonCk(ID_MODE_RTTY);
        }

		private void btnPreset13_Click(object sender, EventArgs e) {
            PresetButtonCk(ID_MODE_WB_FM_PLUS);
        }

		private void btnPreset14_Click(object sender, EventArgs e) {
            PresetButtonCk(ID_MODE_CW_NW);
        }

        private void btnPreset15_Click(object sender, EventArgs e) {
            PresetButtonCk(ID_MODE_ECSS);
        }

		private void btnPreset16_Click(object sender, EventArgs e) {
            PresetButtonCk(15);
        }
		
        /// <summary>
        /// Sets the ECSS buttons and lock bandwidth slider from stored settings. Values outside the
        /// listed cases leave that button group as it is.
        /// </summary>
        private void LoadEcssCtrl(int EcssMode, int EcssLockFilter, int EcssLockBw, int  EcssSpeed) {
            switch (EcssMode) {
                case 0:
                    chkEcssL.Checked = true;
                    break;
                case 1:
                    chkEcssH.Checked = true;
                    break;
                case 2:
                    chkEcssD.Checked = true;
                    break;
                default:
                    break;
            }

            // The lock filter value selects narrow (0) or wide (1).
            switch (EcssLockFilter) {
                case 0:
                    chkEcssNarrow.Checked = true;
                    break;
                case 1:
                    chkEcssWide.Checked = true;
                    break;
                default:
                    break;
            }

            // The slider value is assigned directly, without clamping to its range.
            barEcssLockBw.Value = EcssLockBw;

            // The speed value selects fast (0), medium (1) or slow (2).
            switch (EcssSpeed) {
                case 0:
                    chkEcssFast.Checked = true;
                    break;
                case 1:
                    chkEcssMed.Checked = true;
                    break;
                case 2:
                    chkEcssSlow.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// When checked, this sets ECSS type 0 and copies the current filter bandwidth into both
        /// the high and low ECSS filter fields. Unchecking only swaps the image.
        /// </summary>
        private void chkEcssL_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssL.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssL, "btnLeftOn");
                ActiveRx.UI_ECSSType = 0;
                // The low filter is copied from the high filter just set, so both end up equal to
                // UI_FilterBW. The H and D handlers and the wide handler below repeat this pair.
                ActiveRx.UI_ECSSHighFilter = ActiveRx.UI_FilterBW;
                ActiveRx.UI_ECSSLowFilter = ActiveRx.UI_ECSSHighFilter;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssL, "btnLeftOff");
            }
        }

        private void chkEcssH_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssH.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssH, "btnUpperOn");
                ActiveRx.UI_ECSSType = 1;
                ActiveRx.UI_ECSSHighFilter = ActiveRx.UI_FilterBW;
                ActiveRx.UI_ECSSLowFilter = ActiveRx.UI_ECSSHighFilter;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssH, "btnUpperOff");
            }
        }

        private void chkEcssD_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssD.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssD, "btnLUOn");
                ActiveRx.UI_ECSSType = 2;
                ActiveRx.UI_ECSSHighFilter = ActiveRx.UI_FilterBW;
                ActiveRx.UI_ECSSLowFilter = ActiveRx.UI_ECSSHighFilter;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssD, "btnLUOff");
            }
        }

        /// <summary>
        /// Narrow sets lock filter 0 without touching the ECSS filter fields, unlike wide.
        /// </summary>
        private void chkEcssNarrow_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssNarrow.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssNarrow, "btnNOn");
                ActiveRx.UI_ECSSLockFilter = 0;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssNarrow, "btnNOff");
            }
        }

        private void chkEcssWide_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssWide.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssWide, "btnWOn");
                ActiveRx.UI_ECSSLockFilter = 1;
                ActiveRx.UI_ECSSHighFilter = ActiveRx.UI_FilterBW;
                ActiveRx.UI_ECSSLowFilter = ActiveRx.UI_ECSSHighFilter;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssWide, "btnWOff");
            }
        }

        /// <summary>
        /// The label shows the raw slider value with a Hz suffix; for example, 150 shows as
        /// "150Hz".
        /// </summary>
        private void barEcssLockBw_ValueChanged(object sender, EventArgs e) {
            ActiveRx.UI_ECSSLockBw = barEcssLockBw.Value;
            lblEcssLockBw.Text = String.Format("{0}Hz", ActiveRx.UI_ECSSLockBw.ToString());
        }

        /// <summary>
        /// Sets the SAM buttons and lock bandwidth slider from stored settings. As with
        /// LoadEcssCtrl, unknown values leave a group unchanged.
        /// </summary>
        private void LoadSamCtrl(int SamLockFilter, int SamLockBw, int SamSpeed) {
            switch (SamLockFilter) {
                case 0:
                    chkSamNarrow.Checked = true;
                    break;
                case 1:
                    chkSamWide.Checked = true;
                    break;
                default:
                    break;
            }

            barSAMLockBw.Value = SamLockBw;

            switch (SamSpeed) {
                case 0:
                    chkSamFast.Checked = true;
                    break;
                case 1:
                    chkSamMed.Checked = true;
                    break;
                case 2:
                    chkSamSlow.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The SAM narrow/wide handlers write only UI_SAMLockFilter, with no filter bandwidth copy.
        /// </summary>
        private void chkSamNarrow_CheckedChanged(object sender, EventArgs e) {
            if (chkSamNarrow.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamNarrow, "btnNOn");
                ActiveRx.UI_SAMLockFilter = 0;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamNarrow, "btnNOff");
            }
        }

        private void chkSamWide_CheckedChanged(object sender, EventArgs e) {
            if (chkSamWide.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamWide, "btnWOn");
                ActiveRx.UI_SAMLockFilter = 1;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamWide, "btnWOff");
            }
        }

        /// <summary>
        /// The label shows the raw value with a Hz suffix, as with the ECSS slider.
        /// </summary>
        private void barSAMLockBw_ValueChanged(object sender, EventArgs e) {
            ActiveRx.UI_SAMLockBw = barSAMLockBw.Value;
            lblSAMLockBw.Text = String.Format("{0}Hz", ActiveRx.UI_SAMLockBw.ToString());
        }

        /// <summary>
        /// The check state is toggled by hand, and CheckMarker then applies the new marker
        /// visibility.
        /// </summary>
        private void showMk1_Click(object sender, EventArgs e) {
            this.showMk1.Checked = !this.showMk1.Checked;
            CheckMarker();
        }

        private void showMk2_Click(object sender, EventArgs e) {
            this.showMk2.Checked = !this.showMk2.Checked;
            CheckMarker();
        }

        /// <summary>
        /// This only toggles the menu check; other code reads it.
        /// </summary>
        private void showMarkerAdvancedMeasurementToolStripMenuItem_Click(object sender, EventArgs e) {
            this.showMarkerAdvanceMeasTool.Checked= !this.showMarkerAdvanceMeasTool.Checked;
        }

        private void closeMenuPlotToolStripMenuItem_Click(object sender, EventArgs e) {
            this.menuPlot.Close();
        }

        /// <summary>
        /// The speed handlers write 0, 1 or 2 only when their button becomes checked. Unchecking
        /// swaps the image without changing the stored speed.
        /// </summary>
        private void chkEcssFast_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssFast.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssFast, "btnFOn");
                ActiveRx.UI_ECSSSpeed = 0;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssFast, "btnFOff");
            }
        }

        private void chkEcssMed_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssMed.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssMed, "btnMOn");
                ActiveRx.UI_ECSSSpeed = 1;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssMed, "btnMOff");
            }
        }

        private void chkEcssSlow_CheckedChanged(object sender, EventArgs e) {
            if (chkEcssSlow.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssSlow, "btnSOn");
                ActiveRx.UI_ECSSSpeed = 2;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkEcssSlow, "btnSOff");
            }
        }

        /// <summary>
        /// The SAM speed buttons use the same 0/1/2 scheme and images as the ECSS ones.
        /// </summary>
        private void chkSamFast_CheckedChanged(object sender, EventArgs e) {
            if (chkSamFast.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamFast, "btnFOn");
                ActiveRx.UI_SAMSpeed = 0;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamFast, "btnFOff");
            }
        }

        private void chkSamMed_CheckedChanged(object sender, EventArgs e) {
            if (chkSamMed.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamMed, "btnMOn");
                ActiveRx.UI_SAMSpeed = 1;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamMed, "btnMOff");
            }
        }

        private void chkSamSlow_CheckedChanged(object sender, EventArgs e) {
            if (chkSamSlow.Checked) {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamSlow, "btnSOn");
                ActiveRx.UI_SAMSpeed = 2;
            } else {
                ControlBackgroundImg.SetGuiItemBackImage(chkSamSlow, "btnSOff");
            }
        }

        /// <summary>
        /// Clears only the first checked TX button, in order 1 to 4, and sets KeepSplitStatusFlg.
        /// When none is checked, the flag is set to false.
        /// </summary>
        public void UnCheckTxDuo() {
            if (chkTx1.Checked) {
                chkTx1.Checked = false;
                this.KeepSplitStatusFlg = true;
            } else if (chkTx2.Checked) {
                chkTx2.Checked = false;
                this.KeepSplitStatusFlg = true;
            } else if (chkTx3.Checked) {
                chkTx3.Checked = false;
                this.KeepSplitStatusFlg = true;
            } else if (chkTx4.Checked) {
                chkTx4.Checked = false;
                this.KeepSplitStatusFlg = true;
            } else {
                this.KeepSplitStatusFlg = false;
            }
        }

        /// <summary>
        /// Indexes 0 to 3 check the matching TX button, and any other value does nothing.
        /// </summary>
        public void CheckTxDuo(int RxIdx) {
            switch (RxIdx) {
                case 0:
                    chkTx1.Checked = true;
                    break;
                case 1:
                    chkTx2.Checked = true;
                    break;
                case 2:
                    chkTx3.Checked = true;
                    break;
                case 3:
                    chkTx4.Checked = true;
                    break;
                default:
                    break;
            }
        }

   }
}
