/*
 * Handles tuning, mode and zoom for the main window. It converts between plot pixels, spectrum
 * indices and frequencies, keeps each receiver's offset inside a window around HwFlux.UI_LoFreq,
 * applies demodulation mode changes, zooms and pans the spectrum, and lays out the window on
 * resize. Most conversions share one scale: the sample rate split into 16384 spectrum indices,
 * with StartSpectrumIdx and StopSpectrumIdx choosing the visible slice. Zoom changes go through
 * StartZoomIdx and StopZoomIdx into SetZoom, which copies them to the spectrum indices and then
 * calls SetStartStopPlot to push the range to the plot, the waterfall and, while streaming, the
 * web plot. Typed frequencies pass ParseParam, SnapFreq and SetLoFreq, and each applied LO/tuning
 * pair goes into a short history.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class Form1
    {
		/// <summary>
		/// A right click brings an open RDS window forward. A minimized window is first set back to
		/// Normal, then activated. Left clicks, and right clicks while the window is closed, do
		/// nothing.
		/// </summary>
		private void BtnRdsMouseD(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && this.ActiveRx.RDSFormOpen)
			{
				if (this.ActiveRx.RDS.WindowState == FormWindowState.Minimized)
				{
					this.ActiveRx.RDS.WindowState = FormWindowState.Normal;
				}
				this.ActiveRx.RDS.Activate();
			}
		}

		private void SetMousePosTolerance()
		{
			// The result is ten times the Hz covered by one plot pixel. The cast truncates before
			// the multiply. Example: a 192000 Hz span on 800 pixels is 240 Hz per pixel, giving
			// 2400. A span narrower than the width in pixels gives 0.
			this.MousePosTolerance = 10 * (int)((this.plotter1.StopFreq - this.plotter1.StartFreq) / this.plotter1.Width);
			// Wide spans are capped. Example: 192000 Hz on 400 pixels would give 4800, which is
			// cut to 2500.
			if (this.MousePosTolerance > 2500)
			{
				this.MousePosTolerance = 2500;
			}
		}

		/// <summary>
		/// Clamps a proposed tuning frequency so that its offset from the LO stays within the
		/// limits CalcFreqLimits gives for this mode and bandwidth. In range, freq comes back
		/// unchanged. Example: LO 7,000,000, freq 7,120,000 and an upper limit of 90,000 give
		/// 7,090,000.
		/// </summary>
		private long CalcDeltaFreq(long freq, int demod, int demod_sub, int bw, ref bool OverLimits)
		{
			long result = freq;
			// The offset is computed in long, so large frequencies can't overflow before the
			// comparison.
			long num = freq - (long)this.HwFlux.UI_LoFreq;
			// Both limits start at zero. CalcFreqLimits leaves them that way only for an ECSS
			// sub-mode outside 0 to 2. In that case every freq is clamped to the LO itself.
			int num2 = 0;
			int num3 = 0;
			this.CalcFreqLimits(demod, demod_sub, bw, ref num2, ref num3);
			if (num > (long)num2)
			{
				result = (long)this.HwFlux.UI_LoFreq + (long)num2;
			}
			// This test runs after the upper one, so if the limits ever cross, the lower limit
			// decides the result.
			if (num < (long)num3)
			{
				result = (long)this.HwFlux.UI_LoFreq + (long)num3;
			}
			return result;
		}

		/// <summary>
		/// Recomputes the active receiver's offset from its tuning frequency and clamps it into the
		/// mode's window. The offset is zeroed when the receiver is locked to CF. The tuning
		/// frequency is then written back, rounded by RoundFreq. ComboModeChangeIdx calls this
		/// after a mode change, so a receiver near the edge is pulled inside the new mode's window.
		/// </summary>
		private void CalcDeltaFreq()
		{
			long num = this.ActiveRx.UI_TuningFreq;
			int num2 = (int)(num - (long)this.HwFlux.UI_LoFreq);
			// Both limits are preset to half the displayed span. CalcFreqLimits overwrites them in
			// every case except an ECSS sub-mode it doesn't handle.
			int num3 = this.DisplSpectrumBW / 2;
			int num4 = this.DisplSpectrumBW / 2;
			this.CalcFreqLimits(this.ActiveRx.UI_DemodType, this.ActiveRx.UI_ECSSType, this.ActiveRx.UI_FilterBW, ref num3, ref num4);
			// Above the upper limit, the offset and the tuning frequency move to the edge.
			// Example: span 192000, bandwidth 10000 in a centred mode gives max = 96000 - 5000 =
			// 91000, so an offset of 95000 becomes 91000.
			if (num2 > num3)
			{
				num2 = num3;
				this.ActiveRx.UI_DeltaFreq = num2;
				this.ActiveRx.UI_TuningFreq = (long)this.HwFlux.UI_LoFreq + (long)this.ActiveRx.UI_DeltaFreq;
			}
			if (num2 < num4)
			{
				num2 = num4;
				this.ActiveRx.UI_DeltaFreq = num2;
				this.ActiveRx.UI_TuningFreq = (long)this.HwFlux.UI_LoFreq + (long)this.ActiveRx.UI_DeltaFreq;
			}
			// This store is repeated outside the branches so that an in-range offset is also
			// saved.
			this.ActiveRx.UI_DeltaFreq = num2;
			// Lock to CF overrides any clamping: the receiver sits exactly on the LO.
			if (this.ActiveRx.LockToCF)
			{
				this.ActiveRx.UI_DeltaFreq = 0;
			}
			// Rounding comes last so the stored frequency lands on the step grid. The final
			// argument is false only while the combo shows WB FM.
			this.ActiveRx.UI_TuningFreq = this.RoundFreq((long)this.HwFlux.UI_LoFreq + (long)this.ActiveRx.UI_DeltaFreq, this.ActiveRx.FreqStep, this.ActiveRx.UI_DemodType, this.ActiveRx.UI_ECSSType, (int)this.ActiveRx.UI_FilterBW, this.comboMode.Text != "WB FM");
		}

		/// <summary>
		/// Gives the allowed offset window, relative to the LO, for a mode and filter bandwidth.
		/// Centred modes keep bw/2 clear of the displayed span's edge on both sides. One-sided
		/// modes keep the whole bw clear on one side only. Results come back through the two ref
		/// parameters.
		/// </summary>
		private void CalcFreqLimits(int demod, int demod_sub_mode, int bw, ref int max_delta, ref int min_delta)
		{
			// These mode ids share the centred window. Example: span 192000 and bw 12000 give max
			// 96000 - 6000 = 90000 and min -90000.
			if (demod == 0 || demod == 5 || demod == 6 || demod == 7 || demod == 8 || demod == 9 || demod == 10 || demod == (int)DemodMode.rtty || demod == (int)DemodMode.cwn || demod == (int)DemodMode.wbfm_p)
			{
				max_delta = this.DisplSpectrumBW / 2 - bw / 2;
				min_delta = -(this.DisplSpectrumBW / 2) + bw / 2;
				return;
			}
			if (demod == 1)
			{
				// Mode 1 loses a further UI_CwShDeltaFreq at the top and may use the whole lower
				// half. Example: span 48000, bw 500 and a shift of 700 give max 24000 - 250 - 700
				// = 23050 and min -24000.
				max_delta = this.DisplSpectrumBW / 2 - bw / 2 - this.UI_CwShDeltaFreq;
				min_delta = -(this.DisplSpectrumBW / 2);
				return;
			}
			if (demod == 2)
			{
				max_delta = this.DisplSpectrumBW / 2;
				// Mode 2 mirrors mode 1: the shift and half bandwidth are kept clear at the bottom
				// edge, and the top may reach the full half span.
				min_delta = -(this.DisplSpectrumBW / 2) + bw / 2 + this.UI_CwShDeltaFreq;
				return;
			}
			if (demod == 3)
			{
				// Mode 3 keeps the full bandwidth clear above and nothing below. Example: span
				// 192000 and bw 3000 give max 93000 and min -96000.
				max_delta = this.DisplSpectrumBW / 2 - bw;
				min_delta = -(this.DisplSpectrumBW / 2);
				return;
			}
			if (demod == 4)
			{
				// Mode 4 mirrors mode 3, keeping the bandwidth clear at the bottom.
				max_delta = this.DisplSpectrumBW / 2;
				min_delta = -(this.DisplSpectrumBW / 2) + bw;
				return;
			}
			if (demod == (int)DemodMode.ecss)
			{
				// ECSS sub-mode 0 uses the same window as mode 4, and sub-mode 1 the same as mode
				// 3. Sub-mode 2 keeps the full bandwidth clear on both sides, so with span 192000
				// and bw 3000 it allows -93000 to 93000.
				int num = demod_sub_mode;
				switch (num)
				{
				case 0:
					max_delta = this.DisplSpectrumBW / 2;
					min_delta = -(this.DisplSpectrumBW / 2) + bw;
					return;
				case 1:
					max_delta = this.DisplSpectrumBW / 2 - bw;
					min_delta = -(this.DisplSpectrumBW / 2);
					return;
				case 2:
					max_delta = this.DisplSpectrumBW / 2 - bw;
					min_delta = -(this.DisplSpectrumBW / 2) + bw;
					return;
				default:
					// Other sub-modes return without writing, leaving whatever the caller preset.
					return;
				}
			}
			// Any mode id not named above falls back to the centred window.
			max_delta = this.DisplSpectrumBW / 2 - bw / 2;
			min_delta = -(this.DisplSpectrumBW / 2) + bw / 2;
		}


        /// <summary>
        /// Applies a new comboMode selection to the active receiver. The selection may first be
        /// reverted, an open demod window is resampled, and the mode id is stored and passed to the
        /// open windows. Filter bandwidth, lock to CF and the visible and enabled controls then
        /// follow. Every revert rewrites comboMode.Text before UI_DemodType is looked up from it,
        /// so those checks must stay ahead of that lookup.
        /// </summary>
        private void ComboModeChangeIdx()
        {
            // SYNC AM and ECSS can't run with lock to CF. The combo falls back to the receiver's
            // current mode name. The notice appears only while RunDemodulationThread is set.
            if (comboMode.Text == "SYNC AM" || comboMode.Text == "ECSS")
            {
                if (chkFreqLock.Checked)
                {
                    if (RunDemodulationThread)
                    {
                        string str = comboMode.Text + " is not available when Lock To CF feature is activated";
                        InfoToolTip_AppendText(str, true);
                    }
                    comboMode.Text = Management.GetNameFromModeId(ActiveRx.UI_DemodType);
                }

            }
            // With this device and TX following RX, only the receiver selected for transmit is
            // limited to five modes. Any other choice reverts, and the accepted mode is copied to
            // the device's TX mode and to that receiver's TX combo.
            if (DeviceName == "FDM-DUO")
            {
                if (SameTxAndRxMode)
                {
                    if (ActiveRx.RxIdx == HwFlux.UI_VrxSelectForTx)
                    {
                        if (comboMode.Text == "LSB" || comboMode.Text == "USB" || comboMode.Text == "CW" || comboMode.Text == "AM" || comboMode.Text == "FM")
                        {
                        }
                        else
                        {
                            comboMode.Text = Management.GetNameFromModeId(ActiveRx.UI_DemodType);
                        }
                        FDMDUO.UI_DuoTxMode = Management.GetModeIdFromName(comboMode.Text, SampligFrequency);

                        // Receiver indices 0 to 3 map to the four TX mode combos. Any other index
                        // updates none of them.
                        switch (ActiveRx.RxIdx)
                        {
                            case 0: comboTxMode1.Text = comboMode.Text; break;
                            case 1: comboTxMode2.Text = comboMode.Text; break;
                            case 2: comboTxMode3.Text = comboMode.Text; break;
                            case 3: comboTxMode4.Text = comboMode.Text; break;
                        }
                    }

                }

            }

            // Any mode other than WB FM closes an open RDS window.
            if (comboMode.Text != "WB FM")
            {
                if (ActiveRx.RDSFormOpen)
                {
                    ActiveRx.RDS.Close();
                }
            }
            // A negative index means nothing is selected, so the first item is selected so that a
            // mode name exists for the lookups below.
            if (comboMode.SelectedIndex < 0)
            {
                comboMode.SelectedIndex = 0;
            }
            //perform demod form sample rate change
            if (ActiveRx.DemodFormOpen)
            {
                // The demod window's sample rate follows the mode: 192000 for WB FM, 6000 for CW
                // NW and 48000 otherwise. It is changed only when the current rate differs.
                int DemodFormFs = ActiveRx.DemodForm.GetSampleFreq();
                if (comboMode.Text == "WB FM")
                {
                    if (DemodFormFs != 192000)
                    {
                        ActiveRx.DemodForm.ChangeFsample(192000);
                    }
                }
                else if (comboMode.Text == "CW NW")
                {
                    if (DemodFormFs != 6000)
                    {
                        ActiveRx.DemodForm.ChangeFsample(6000);
                    }
                }
                else
                {
                    if (DemodFormFs != 48000)
                    {
                        ActiveRx.DemodForm.ChangeFsample(48000);
                    }
                }
            }
            // The mode id comes from the final combo text, with the sample rate as a second input
            // to the lookup.
            ActiveRx.UI_DemodType = Management.GetModeIdFromName(comboMode.Text, SampligFrequency);

            // For either device name, with mode sync on, the device's RX mode follows this
            // receiver.
            if ((DeviceName == "FDM-DUO") || (DeviceName == "FDM-DUOr"))
            {
                if (FDMDuoSyncRxMode)
                {
                    FDMDUO.UI_DuoRxMode = ActiveRx.UI_DemodType;
                }
            }
            if (AudioFormOpen)
            {
                AudioForm.DemodType = ActiveRx.UI_DemodType;
            }
            if (ActiveRx.DemodFormOpen)
            {
                ActiveRx.DemodForm.DemodType = ActiveRx.UI_DemodType;
            }

            // Every mode change resets the SSB filter start to DefaultSSBFilterStart.
            ActiveRx.UI_SSBFilterStart = DefaultSSBFilterStart;

            // In WB FM the preset bandwidth is capped at the displayed span, and lock to CF is
            // forced on and greyed out. At 192000 Hz or below the entry at index 8 is capped. At
            // exactly 384000 the wbfm_p entry is capped. Other rates run neither block and leave
            // the lock as it was.
            if (comboMode.Text == "WB FM")
            {
                if (SampligFrequency <= 192000)
                {
                    if (BwPresetVector[8] > DisplSpectrumBW)
                    {
                        BwPresetVector[8] = DisplSpectrumBW;
                    }
                    SetchkFreqLock(true);
                    chkFreqLock.Enabled = false;
                }
                if (SampligFrequency == 384000)
                {
                    if (BwPresetVector[(int)DemodMode.wbfm_p] > DisplSpectrumBW)
                    {
                        BwPresetVector[(int)DemodMode.wbfm_p] = DisplSpectrumBW;
                    }
                    SetchkFreqLock(true);
                    chkFreqLock.Enabled = false;
                }
            }
            else
            {
                // This reads numFilterBW before it is loaded with the new mode's default further
                // down. In kHz, 2.4 becomes 2400 Hz.
                if (FreqMeasUnit == FreqUnits.Hz)
                {
                    ActiveRx.UI_FilterBW = Convert.ToInt32(numFilterBW.Value);
                }
                else
                {
                    ActiveRx.UI_FilterBW = Convert.ToInt32((double)numFilterBW.Value * 1000);
                }
                numFilterBW.Enabled = true;
                chkFreqLock.Enabled = true;
                // Unlocked receivers are clamped into the new mode's window. Locked ones stay on
                // the LO.
                if (ActiveRx.LockToCF == false)
                {
                    CalcDeltaFreq();
                }

                // The lock to CF is cleared when offline or when DllRecPlayStatus is positive.
                if (OfflineMode)
                {
                    SetchkFreqLock(false);
                }
                else
                {
                
                    if (DllRecPlayStatus > 0)
                    {
                      
                        SetchkFreqLock(false);
                    }

                }

            }


            // Only one branch runs, so each mode shows its own extra controls and hides the rest.
            // Reverse CW is offered only in CW and CW NW.
            if (comboMode.Text == "CW" || comboMode.Text == "CW SH+" || comboMode.Text == "CW SH-" || comboMode.Text == "CW NW")
            {
                btnRDS.Visible = false;
                chkMono.Visible = false;
                chkDres.Visible = true;
                barDres.Visible = true;
                chkCwRev.Visible = comboMode.Text == "CW" || comboMode.Text == "CW NW";
                panECSS.Visible = false;
                panSAM.Visible = false;
                lblEcssLockBw.Visible = false;
            }

            else if (comboMode.Text == "DRM")
            {
                btnRDS.Visible = false;
                chkMono.Visible = false;
                chkDres.Visible = false;
                barDres.Visible = false;
                chkCwRev.Visible = false;
                panECSS.Visible = false;
                panSAM.Visible = false;
                lblEcssLockBw.Visible = false;
            }
            else if (comboMode.Text == "WB FM")
            {

                btnRDS.Visible = true;
                chkMono.Visible = true;
                chkDres.Visible = false;
                barDres.Visible = false;
                chkCwRev.Visible = false;
                panECSS.Visible = false;
                panSAM.Visible = false;
                lblEcssLockBw.Visible = false;
            }
            else if (comboMode.Text == "ECSS")
            {
                btnRDS.Visible = false;
                chkMono.Visible = false;
                chkDres.Visible = false;
                barDres.Visible = false;
                chkCwRev.Visible = false;
                panECSS.Visible = true;
                panSAM.Visible = false;
                lblEcssLockBw.Visible = true;
            }
            else if (comboMode.Text == "SYNC AM")
            {
                btnRDS.Visible = false;
                chkMono.Visible = false;
                chkDres.Visible = false;
                barDres.Visible = false;
                chkCwRev.Visible = false;
                panECSS.Visible = false;
                panSAM.Visible = true;
                lblEcssLockBw.Visible = false;

            }
            else
            {
                btnRDS.Visible = false;
                chkMono.Visible = false;
                chkDres.Visible = false;
                barDres.Visible = false;
                chkCwRev.Visible = false;
                panECSS.Visible = false;
                panSAM.Visible = false;
                lblEcssLockBw.Visible = false;
            }

            // The DRM schedule is offered only in DRM, which only the first channel decodes.
            btnDRMSched.Visible = comboMode.Text == "DRM";

            // The flag is false only while numFilterBW is loaded with the new mode's default
            // bandwidth. It is set back right after.
            SaveAudioFilterDefaultFlag = false;
            if (FreqMeasUnit == FreqUnits.Hz)
            {
                numFilterBW.Value = (decimal)ActiveRx.BwDefaultVector[Management.GetModeIdFromName(comboMode.Text, SampligFrequency)];
            }
            else
            {
                // In kHz the stored default in Hz is scaled by 0.001, so 2700 becomes 2.7, then
                // kept inside the control's range by VerifyNumGUI.
                numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(ActiveRx.BwDefaultVector[Management.GetModeIdFromName(comboMode.Text, SampligFrequency)] * 0.001), (decimal)numFilterBW.Minimum, (decimal)numFilterBW.Maximum);

            }
            SaveAudioFilterDefaultFlag = true;
            lblStereo.Visible = false;
            // DRM and WB FM disable noise reduction, the auto notch, AGC and gain. FM keeps only
            // noise reduction. All other modes enable all five.
            if (comboMode.Text == "DRM" || comboMode.Text == "WB FM")
            {
                chkDenoise.Enabled = false;
                chkAutoNotch.Enabled = false;
                comboBoxAGC.Enabled = false;
                ((System.Windows.Forms.Control)(this.barGain)).Enabled = false;
                lblAgcGain.Enabled = false;
            }
            else if (comboMode.Text == "FM")
            {
                chkDenoise.Enabled = true;
                chkAutoNotch.Enabled = false;
                comboBoxAGC.Enabled = false;
                ((System.Windows.Forms.Control)(this.barGain)).Enabled = false;
                lblAgcGain.Enabled = false;
            }
            else
            {
                chkDenoise.Enabled = true;
                chkAutoNotch.Enabled = true;
                comboBoxAGC.Enabled = true;
                ((System.Windows.Forms.Control)(this.barGain)).Enabled = true;
                lblAgcGain.Enabled = true;
            }
            if (ActiveRx.DemodFormOpen)
            {
                ActiveRx.DemodForm.DemodType = ActiveRx.UI_DemodType;
            }
            // The squelch controls of all four receivers are recomputed, not only the active
            // one's. Each checkbox is enabled unless that receiver's mode id is 7, 8 or wbfm_p.
            // Its label and slider also need the checkbox ticked.
            chkRx1Sql.Enabled = ((HwFlux.VRXVector[0].UI_DemodType != 7) && (HwFlux.VRXVector[0].UI_DemodType != 8) && (HwFlux.VRXVector[0].UI_DemodType != (int)DemodMode.wbfm_p));
            lblRx1Sql.Enabled = ((HwFlux.VRXVector[0].UI_DemodType != 7) && (HwFlux.VRXVector[0].UI_DemodType != 8) && (HwFlux.VRXVector[0].UI_DemodType != (int)DemodMode.wbfm_p) && (chkRx1Sql.Checked == true));
            barRx1Sql.Enabled = ((HwFlux.VRXVector[0].UI_DemodType != 7) && (HwFlux.VRXVector[0].UI_DemodType != 8) && (HwFlux.VRXVector[0].UI_DemodType != (int)DemodMode.wbfm_p) && (chkRx1Sql.Checked == true));
            chkRx2Sql.Enabled = ((HwFlux.VRXVector[1].UI_DemodType != 7) && (HwFlux.VRXVector[1].UI_DemodType != 8) && (HwFlux.VRXVector[1].UI_DemodType != (int)DemodMode.wbfm_p));
            lblRx2Sql.Enabled = ((HwFlux.VRXVector[1].UI_DemodType != 7) && (HwFlux.VRXVector[1].UI_DemodType != 8) && (HwFlux.VRXVector[1].UI_DemodType != (int)DemodMode.wbfm_p) && (chkRx2Sql.Checked == true));
            barRx2Sql.Enabled = ((HwFlux.VRXVector[1].UI_DemodType != 7) && (HwFlux.VRXVector[1].UI_DemodType != 8) && (HwFlux.VRXVector[1].UI_DemodType != (int)DemodMode.wbfm_p) && (chkRx2Sql.Checked == true));
            chkRx3Sql.Enabled = ((HwFlux.VRXVector[2].UI_DemodType != 7) && (HwFlux.VRXVector[2].UI_DemodType != 8) && (HwFlux.VRXVector[2].UI_DemodType != (int)DemodMode.wbfm_p));
            lblRx3Sql.Enabled = ((HwFlux.VRXVector[2].UI_DemodType != 7) && (HwFlux.VRXVector[2].UI_DemodType != 8) && (HwFlux.VRXVector[2].UI_DemodType != (int)DemodMode.wbfm_p) && (chkRx3Sql.Checked == true));
            barRx3Sql.Enabled = ((HwFlux.VRXVector[2].UI_DemodType != 7) && (HwFlux.VRXVector[2].UI_DemodType != 8) && (HwFlux.VRXVector[2].UI_DemodType != (int)DemodMode.wbfm_p) && (chkRx3Sql.Checked == true));
            chkRx4Sql.Enabled = ((HwFlux.VRXVector[3].UI_DemodType != 7) && (HwFlux.VRXVector[3].UI_DemodType != 8) && (HwFlux.VRXVector[3].UI_DemodType != (int)DemodMode.wbfm_p));
            lblRx4Sql.Enabled = ((HwFlux.VRXVector[3].UI_DemodType != 7) && (HwFlux.VRXVector[3].UI_DemodType != 8) && (HwFlux.VRXVector[3].UI_DemodType != (int)DemodMode.wbfm_p) && (chkRx4Sql.Checked == true));
            barRx4Sql.Enabled = ((HwFlux.VRXVector[3].UI_DemodType != 7) && (HwFlux.VRXVector[3].UI_DemodType != 8) && (HwFlux.VRXVector[3].UI_DemodType != (int)DemodMode.wbfm_p) && (chkRx4Sql.Checked == true));
            // Keyboard focus returns to the spectrum plot.
            this.ActiveControl = plotter1;
            if (AudioFormOpen)
            {
                // An open audio window gets the high-pass and low-pass settings stored for the new
                // mode id.
                AudioForm.SetAudioFilter(ActiveRx.AudioHPFilterVector[ActiveRx.UI_DemodType], ActiveRx.AudioLPFilterVector[ActiveRx.UI_DemodType], true, 0);
            }
        }

        /// <summary>
        /// Turning snap on re-applies the current frequency so it lands on the step at once: the LO
        /// when locked to CF, otherwise the receiver's tuning. Turning it off moves nothing. The
        /// notch increment is updated from the snap state and step in both cases.
        /// </summary>
        private void CkSnap()
        {
            UseStepSnap = chkSnap.Checked;
            if (UseStepSnap)
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkSnap, "btnSnapON");
                if (ActiveRx.LockToCF)
                {
                    SetLoFreq(HwFlux, HwFlux.UI_LoFreq, true, true, false);
                }
                else
                {
                    SetTuneFreq(ActiveRx, ActiveRx.UI_TuningFreq, true, true, false);
                }
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkSnap, "btnSnap");
            }
            Setting_SetNotchFreqIncrement(FreqMeasUnit, UseStepSnap, ActiveRx.FreqStep);
        }

        /// <summary>
        /// While locked, the scroll bars, both setup panels, trackBar1 and the plot menu are
        /// disabled. ChangeCHKfreq also skips applying lock-to-CF changes while TuningLocked is
        /// set.
        /// </summary>
        private void EnableTuningLock(bool val)
        {
            TuningLocked = val;
            freqScrollBar1.Enabled = !val;
            freqScrollBar2.Enabled = !val;
            freqScrollBar3.Enabled = !val;
            panSetup1.Enabled = !val;
            panSet2.Enabled = !val;
            trackBar1.Enabled = !val;
            menuPlot.Enabled = !val;
            if (val)
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkTuneLock, "btnLockOn");
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkTuneLock, "btnLock");
            }
        }

        /// <summary>
        /// Toggles the reference curve on the plot. The menu text is changed to name the next
        /// action.
        /// </summary>
        private void SetResetReference()
        {
            if (ShowRefCurve)
            {
                ShowRefCurve = false;
                plotter1.ResetReference();
                setReferenceToolStripMenuItem.Text = "Set Reference";
            }
            else
            {
                ShowRefCurve = true;
                plotter1.SetReference();
                setReferenceToolStripMenuItem.Text = "Reset Reference";
            }
        }

        /// <summary>
        /// Handles changes to the lock to CF checkbox. Unchecking is refused for the first receiver
        /// while mode sync with the device is on. Checking is refused in SYNC AM and ECSS. A
        /// refusal sets bChkFreqLockAdjustement and flips the box back.
        /// </summary>
        private void ChangeCHKfreq()
        {
            if (!chkFreqLock.Checked && FDMDuoSyncRxMode && ActiveRx.RxIdx == 0)
            {
                if (DeviceName == "FDM-DUO" || DeviceName == "FDM-DUOr")
                {
                    if (RunDemodulationThread)
                    {
                        string m = "The Lock To CF feature is always enabled for RX1 when the Mode Synchronisation with the FDM-DUO is activated.";
                        m += "\n\n";
                        m += "To disable the Mode Synchronisation with the FDM-DUO, uncheck the option \"Mode of FDM-DUO = Mode of RX1\" in the FDM-DUO Stand Alone Control panel.";
                        MessageBox.Show(m, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // The flag is set before the assignment, which raises the checkbox's change
                    // event again. Returning here skips applying the refused state.
                    bChkFreqLockAdjustement = true;
                    chkFreqLock.Checked = true;
                    return;
                }
            }

            // ModifTuneFreq clears CheckModeInCF while it forces the lock on, so in that window
            // these two modes are not refused.
            if (CheckModeInCF)
            {
                if (comboMode.Text == "SYNC AM" || comboMode.Text == "ECSS")
                {
                    if (chkFreqLock.Checked)
                    {
                        if (RunDemodulationThread)
                        {
                            string m = "Lock To CF feature is not available in " + comboMode.Text;
                            InfoToolTip_AppendText(m, true);
                        }

                        bChkFreqLockAdjustement = true;
                        chkFreqLock.Checked = false;
                    }
                }
            }

            // With tuning locked, the box still changes, but the receiver and the button images
            // are not updated.
            if (!TuningLocked)
            {
                FreqLockChk();
                SetLockBkg();
            }
        }

        private void FreqAbsLockChk()
        {
            // Only the flag is stored here. SetLockBkg reflects it in the buttons.
            ActiveRx.LockToAbs = chkLockAbs.Checked;
        }

        /// <summary>
        /// Copies the checkbox to the receiver. When locked, the offset is zeroed and the receiver
        /// is retuned to the LO. With LoChangeEnable the LO is first rounded to the step; without
        /// it the LO is used as it is. Unlocking leaves the tuning frequency where it was.
        /// </summary>
        private void FreqLockChk()
        {
            ActiveRx.LockToCF = chkFreqLock.Checked;
            if (LoChangeEnable)
            {
                if (ActiveRx.LockToCF == true)
                {
                    ActiveRx.UI_DeltaFreq = 0;

                    long temp = HwFlux.UI_LoFreq;
                    SetTuneFreq(ActiveRx, RoundFreq(temp,
                    ActiveRx.FreqStep,
                    ActiveRx.UI_DemodType,
                    ActiveRx.UI_ECSSType,
                    ActiveRx.UI_FilterBW, false), 
                    true, false, false);
                }
            }
            else
            {
                if (ActiveRx.LockToCF == true)
                {
                    ActiveRx.UI_DeltaFreq = 0;
                    SetTuneFreq(ActiveRx, HwFlux.UI_LoFreq, true, false, false);
                }
            }
            // The label is refreshed in all cases, including unlock and when nothing moved.
            UpdateTuningFreqLabel(ActiveRx.UI_TuningFreq);
            this.ActiveControl = plotter1;
        }

        /// <summary>
        /// The two locks exclude each other. An absolute lock greys out lock to CF, and lock to CF
        /// greys out the absolute lock. With neither set, both are enabled with their plain images.
        /// </summary>
        private void SetLockBkg()
        {
            if (ActiveRx.LockToAbs == true)
            {
                chkFreqLock.Enabled = false;
                ControlBackgroundImg.SetGuiItemBackImage(chkFreqLock, "btnLockToCFDIS");
                chkLockAbs.Enabled = true;
                ControlBackgroundImg.SetGuiItemBackImage(chkLockAbs, "btnLockToABSON");
            }
            else
            {
                if (ActiveRx.LockToCF == true)
                {
                    chkFreqLock.Enabled = true;
                    ControlBackgroundImg.SetGuiItemBackImage(chkFreqLock, "btnLockToCFON");
                    chkLockAbs.Enabled = false;
                    ControlBackgroundImg.SetGuiItemBackImage(chkLockAbs, "btnLockToABSDIS");
                }
                else
                {
                    chkFreqLock.Enabled = true;
                    ControlBackgroundImg.SetGuiItemBackImage(chkFreqLock, "btnLockToCF");
                    chkLockAbs.Enabled = true;
                    ControlBackgroundImg.SetGuiItemBackImage(chkLockAbs, "btnLockToABS");
                }
            }
        }

        /// <summary>
        /// Pushes a message onto the front of infoToolTipStrings, shifting older entries down and
        /// dropping the last one. A message equal to the newest entry is not added again, but the
        /// tooltip is still shown.
        /// </summary>
        private void InfoToolTip_AppendText(string newTxt, bool showOnlyLatest)
        {
            //Insertion et décalage des infos dans le vecteur infoToolTipStrings
            if (newTxt != infoToolTipStrings[0])
            {
                for (int idx = infoToolTipStrings.Length - 1; idx > 0; idx--)
                {
                    infoToolTipStrings[idx] = infoToolTipStrings[idx - 1];
                }
                infoToolTipStrings[0] = newTxt;
            }
            InfoToolTip_ShowInfo(showOnlyLatest);
        }

        private void InfoToolTip_ShowInfo(bool showOnlyLatest)
        {
            //Ecriture des infos dans tooltip
            int nb_str = infoToolTipStrings.Length;
            // With showOnlyLatest only entry 0 is used, and it gets no arrow.
            if (showOnlyLatest)
            {
                nb_str = 1;
            }

            string str = "";
            for (int i = 0; i < nb_str; i++)
            {
                // Empty entries are skipped. In the full list the newest entry gets an arrow and
                // older ones a four-space indent, one per line.
                if (infoToolTipStrings[i] != "")
                {
                    if (i == 0)
                    {
                        if (!showOnlyLatest)
                        {
                            str += "→ ";
                        }
                    }
                    else
                    {
                        str += "    ";
                    }
                    str += infoToolTipStrings[i] + Environment.NewLine;
                }
            }
            // Nothing is shown when every entry used is empty. Otherwise the text goes on the plot
            // if visible, else on the waterfall, for 5000 ms.
            if (str != "")
            {
                if (plotter1.Visible == true)
                {
                    infoToolTip.Show(str, plotter1, 10, 10, 5000);
                }
                else if (evrivexWaterfall1.Visible == true)
                {
                    infoToolTip.Show(str, evrivexWaterfall1, FREQ_SETTINGS_LIST_LENGTH, 10, 5000);
                }
            }
        }

        /// <summary>
        /// Maps a plot x position to an index into the full spectrum. CalcFreqFromPlot gives the
        /// frequency, and its distance above the bottom of the sampled band is divided by one index
        /// width. Example: LO 7,000,000 at 192000 Hz puts the band start at 6,904,000 with 11.71875
        /// Hz per index, so 7,000,000 maps to 8192.
        /// </summary>
        private bool GetSpectrVectorIdx(int x, ref int idx)
        {
            bool ok = false;           
            
            Int64 freq = 0;
            idx = -1;
            int x_ = x;
            if (x_ > plotter1.bound_right)
            {
                x_ = plotter1.bound_right;
            }
            if (x_ < plotter1.BorderLeft)
            {
                x_ = plotter1.BorderLeft;
            }
            if (CalcFreqFromPlot(x, ref freq))
            {
                double delta = (SampligFrequency / 16384d);
                Int32 startTuningBand = Convert.ToInt32(HwFlux.UI_LoFreq - SampligFrequency / 2);
                double fr_ = ((double)freq -(double)startTuningBand) / delta;
                idx = Convert.ToInt32( fr_);
                ok = true;
            }

            return ok;
        }

        /// <summary>
        /// Same mapping as GetSpectrVectorIdx, starting from a frequency and without any clamping.
        /// A frequency below the band gives a negative index. Convert.ToInt32 rounds to the nearest
        /// integer, ties to even.
        /// </summary>
        private int GetIdxFromFreq(Int64 freq)
        {
            int idx = 0;

            double delta = (SampligFrequency / 16384d);
            Int64 startTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SampligFrequency / 2);
            double fr_ = ((double)freq - (double)startTuningBand) / delta;
            idx = Convert.ToInt32(fr_);
            
            return idx;
        }

        /// <summary>
        /// Maps a frequency to a point of plotter1's trace across the visible slice, with
        /// Trace1Length points from its start to its stop. Example: a slice from 6,950,000 to
        /// 7,050,000 with 1001 points is 100 Hz per point, so 7,000,000 is point 500.
        /// </summary>
        private int GetPlotIdxFromFreq(Int64 freq)
        {
            int idx = 0;

            double delta = (SampligFrequency / 16384d);
            double startTuningBand = HwFlux.UI_LoFreq - SampligFrequency / 2 + StartSpectrumIdx * delta;
            double stopTuningBand = HwFlux.UI_LoFreq - SampligFrequency / 2 + StopSpectrumIdx * delta;
            delta = (stopTuningBand - startTuningBand) / (plotter1.Trace1Length - 1);
            double fr_ = ((double)freq - startTuningBand) / delta;
            // An out-of-range double makes Convert.ToInt32 throw, and that case yields 0. Negative
            // results are clamped to 0 below. Results past the last point are returned as they
            // are.
            try
            {
                idx = Convert.ToInt32(fr_);
            }
            catch
            {
                idx = 0;
            }

            if (idx < 0)
            {
                idx = 0;
            }

            return idx;
        }

        /// <summary>
        /// Linear map of x from the span between BorderLeft and bound_right onto the visible slice.
        /// Example: a slice of 6,950,000 to 7,050,000 with borders at 50 and 850 maps x 450 to
        /// 7,000,000. It returns true for every input.
        /// </summary>
        private bool CalcFreqFromPlot(int x, ref Int64 freq)
        {
            freq = 0;
            bool ok = false;
            double delta = (SampligFrequency / 16384d);
            Int64 startTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SampligFrequency / 2 + StartSpectrumIdx * delta);
            Int64 stopTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SampligFrequency / 2 + StopSpectrumIdx * delta);
            // An x outside the borders is pulled one pixel inside, so such a click maps just
            // inside the slice, not onto its edge.
            if (x < plotter1.BorderLeft)
            {
                x = plotter1.BorderLeft + 1;
            }
            if (x > plotter1.bound_right)
            {
                x = plotter1.bound_right - 1;
            }
            freq = (Int64)((double)startTuningBand + (double)(stopTuningBand - startTuningBand) * (double)(x - plotter1.BorderLeft) / (double)(plotter1.bound_right - plotter1.BorderLeft));
            ok = true;
            return ok;
        }

        /// <summary>
        /// Inverse of GetPlotIdxFromFreq: point idx of the trace to a frequency. The slice edges
        /// are rounded to whole Hz before the per-point width is taken.
        /// </summary>
        private Int64 CalcFreqFromPlotIdx(int idx)
        {
            Int64 freq = 0;

            double delta = (SampligFrequency / 16384d);
            Int64 startTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SampligFrequency / 2 + StartSpectrumIdx * delta);
            Int64 stopTuningBand = Convert.ToInt64(HwFlux.UI_LoFreq - SampligFrequency / 2 + StopSpectrumIdx * delta);
            delta = (stopTuningBand - startTuningBand) / (plotter1.Trace1Length - 1d);
            freq = Convert.ToInt64(startTuningBand + idx * delta);

            return freq;
        }

        /// <summary>
        /// Moves ZoomPresetIdx one step, staying inside ZoomPresetVector. It then zooms to that
        /// many spectrum indices centred on the active receiver's frequency. Preset 0 means no zoom
        /// and goes through ResetZoom. Each edge is clamped separately to the hidden side margin,
        /// so near a margin the window gets narrower instead of shifting.
        /// </summary>
        public void ZoomPreset(int incr)
        {
            int DispStartSpectrumIdx = 0;
            int DispStopSpectrumIdx = 0;

            Double spectrBwPercent_dbl = Convert.ToDouble(SpectrBwPercent);

            // Side margin in indices. With SpectrBwPercent 80 it is 16384 × 20 / 200 = 1638.4,
            // truncated to 1638 on each side.
            Double startEmpty_dbl = 16384d * ((100d - spectrBwPercent_dbl) / (2 * 100d));

            int empty_start = (int)startEmpty_dbl;
            int empty_end = SPECTRUM_POINT - (int)startEmpty_dbl;

            // Only the sign of incr matters: any positive value is one step in, and zero or
            // negative is one step out.
            if (incr > 0)
            {
                if (ZoomPresetIdx <= ZoomPresetVector.Length - 2)
                {
                    ZoomPresetIdx++;
                }                
            }
            else
            {
                if (ZoomPresetIdx >= 1)
                {
                    ZoomPresetIdx--;
                }
            }

            if (ZoomPresetIdx == 0)
            {
                ResetZoom();
            }
            else
            {
                // Example: a preset of 2000 with the receiver at index 8192 gives 7192 to 9192. At
                // index 2000 the start is clamped to 1638, giving 1638 to 3000.
                int span_div2 = ZoomPresetVector[ZoomPresetIdx] / 2;
                int idx_mid = GetIdxFromFreq(ActiveRx.UI_TuningFreq);

                DispStartSpectrumIdx = idx_mid - span_div2;
                if (DispStartSpectrumIdx < empty_start)
                {
                    DispStartSpectrumIdx = empty_start;
                }

                DispStopSpectrumIdx = idx_mid + span_div2;
                if (DispStopSpectrumIdx > empty_end)
                {
                    DispStopSpectrumIdx = empty_end;
                }

                StartZoomIdx = DispStartSpectrumIdx;
                StopZoomIdx = DispStopSpectrumIdx;

                SetZoom();

                SetPlotWaterfallForResize();
            }
            // Persistence samples restart at -150 so the values of the previous range don't carry
            // over into the new one.
            if (PlotPersistance == true)
            {
                for (int i = 0; i < YdataPersistance.Length; i++)
                {
                    YdataPersistance[i] = -150;
                }
            }
        }

        /// <summary>
        /// Returns the label of an enabled band whose inclusive bounds contain freq, or an empty
        /// string when there is none. If enabled bands overlap, the last one in RadioAmBandList
        /// wins.
        /// </summary>
        private string RadioAmString(Int64 freq)
        {
            string Station = "";
            
            foreach (RadioAmBand ram in RadioAmBandList)
            {
                if ((freq >= ram.StartFreq) && (freq <= ram.StopFreq) && (ram.Enabled))
                {
                    Station = ram.Label;
                }
            }

            return Station;
        }

        /// <summary>
        /// Pushes the visible frequency range to the plot, its span and grid labels, and the
        /// waterfall, plus the web plot while streaming. Normally the range is the
        /// StartSpectrumIdx..StopSpectrumIdx slice around freq. In play-audio mode it is a fixed 0
        /// to 24000 Hz with no band label.
        /// </summary>
        private void SetStartStopPlot(Int64 freq, bool PlayAudioMode)
        {
            if (!PlayAudioMode)
            {
                double deltaSpectrum = (SampligFrequency / 16384d);
                // Example: freq 7,000,000 at 192000 Hz with indices 1638 and 14746 gives about
                // 6,923,195 to 7,076,805.
                double startTuningBand = freq - SampligFrequency / 2 + StartSpectrumIdx * deltaSpectrum;
                double stopTuningBand = freq - SampligFrequency / 2 + StopSpectrumIdx * deltaSpectrum;
                plotter1.XStop = plotter1.Trace1Length - 1;
                plotter1.StartFreq = startTuningBand;
                plotter1.StopFreq = stopTuningBand;

                plotter1.SpanString = "Span " + FormatFreqValue((Int64)(stopTuningBand - startTuningBand));
                // The grid step is derived from StartFreq and StopFreq, so it must follow them,
                // and XdivString reads the step it sets.
                SetPlotGridStep();

                plotter1.XdivString = FormatFreqValue((Int64)plotter1.FreqGridStep) + "/div";
                plotter1.RedrawGrid();
                plotter1.Refresh();
                // The mouse tolerance is recomputed from the new range in both branches.
                SetMousePosTolerance();

                plotter1.RadioAmBandString = RadioAmString(HwFlux.UI_LoFreq);

                SelectPresetButton(TuningInRadioAmBand(HwFlux.UI_LoFreq));
            }
            else
            {
                double startTuningBand = 0;
                double stopTuningBand = 24000;
                plotter1.XStop = plotter1.Trace1Length - 1;
                plotter1.StartFreq = startTuningBand;
                plotter1.StopFreq = stopTuningBand;

                plotter1.SpanString = "Span " + FormatFreqValue((Int64)(stopTuningBand - startTuningBand));
                SetPlotGridStep();

                plotter1.XdivString = FormatFreqValue((Int64)plotter1.FreqGridStep) + "/div";
                plotter1.RedrawGrid();
                plotter1.Refresh();
                SetMousePosTolerance();

                plotter1.RadioAmBandString = "";

                SelectPresetButton(TuningInRadioAmBand(-1));
            }

            // The waterfall copies whatever range the plot received, so it follows both branches.
            evrivexWaterfall1.StartFreq = plotter1.StartFreq;
            evrivexWaterfall1.StopFreq = plotter1.StopFreq;

            if (AudioStreamingActive == true)
            {
                SetStartStopWebPlot(freq, PlayAudioMode);
            }
        }

        /// <summary>
        /// Same range rules as SetStartStopPlot, applied to plotterWeb. The span and grid step are
        /// cast to int here before formatting.
        /// </summary>
        private void SetStartStopWebPlot(Int64 freq, bool PlayAudioMode)
        {
            if (!PlayAudioMode)
            {
                double deltaSpectrum = (SampligFrequency / 16384d);
                double startTuningBand = freq - SampligFrequency / 2 + StartSpectrumIdx * deltaSpectrum;
                double stopTuningBand = freq - SampligFrequency / 2 + StopSpectrumIdx * deltaSpectrum;

                plotterWeb.XStop = plotterWeb.Trace1Length - 1;
                plotterWeb.StartFreq = startTuningBand;
                plotterWeb.StopFreq = stopTuningBand;

                plotterWeb.SpanString = "Span " + FormatFreqValue((int)(stopTuningBand - startTuningBand));
                SetPlotWebGridStep();

                plotterWeb.XdivString = FormatFreqValue((int)plotterWeb.FreqGridStep) + "/div";
            }
            else
            { 
                double startTuningBand = 0;
                double stopTuningBand = 24000;
                plotterWeb.XStop = plotterWeb.Trace1Length - 1;
                plotterWeb.StartFreq = startTuningBand;
                plotterWeb.StopFreq = stopTuningBand;

                plotterWeb.SpanString = "Span " + FormatFreqValue((int)(stopTuningBand - startTuningBand));
                SetPlotWebGridStep();

                plotterWeb.XdivString = FormatFreqValue((int)plotterWeb.FreqGridStep) + "/div";
            }
        }

        /// <summary>
        /// Applies StartZoomIdx and StopZoomIdx to the plot, the scroll bars and the labels.
        /// </summary>
        private void SetZoom()
        {
            StartSpectrumIdx = StartZoomIdx;
            StopSpectrumIdx = StopZoomIdx;

            UpdateTuningFreqLabel(ActiveRx.UI_TuningFreq);
            
            // Scroll bar 2 marks the zoomed slice within the whole band. Scroll bar 3 takes the
            // slice width as its span and the slice centre as its value.
            freqScrollBar2.InnerStart = CalcFreqFromIdx(StartSpectrumIdx);
            freqScrollBar2.InnerStop = CalcFreqFromIdx(StopSpectrumIdx);
            freqScrollBar2.Refresh();
            freqScrollBar3.DisplSpan = CalcFreqFromIdx(StopZoomIdx) - CalcFreqFromIdx(StartZoomIdx);
            freqScrollBar3.DisplValue = CalcFreqFromIdx(StartZoomIdx) + freqScrollBar3.DisplSpan / 2;
            SetPlotGridStep();

            btnResetZoom.Visible = true;

            btnPanLeft.Visible = true;
            btnPanRight.Visible = true;

            // The plot range is anchored on the LO, not on the receiver's frequency.
            SetStartStopPlot(HwFlux.UI_LoFreq, false);

            if ((labelDisplayMode == LabelsDisplayModes.MousePos) || (labelDisplayMode == LabelsDisplayModes.FreqRange))
                SetAllPlotStat();

            // Max hold is flagged for reset, since each trace point now covers a different
            // frequency.
            ResetMaxHoldFlag = true;
        }

        private double SetPlotGridStep()
        {
            // Picks a grid step of about one eighth of the span. The step is moved to the nearest
            // entry of ZoomFreqGridStepPresetVect, with ties going to the smaller one. The bracket
            // search expects ascending presets. Example with presets 1000, 2000, 5000 and 10000: a
            // 24000 Hz span gives 3000, which is 1000 from 2000 and 2000 from 5000, so 2000.
            double freqGridStep = (plotter1.StopFreq - plotter1.StartFreq) / 8;

            for (int idx = 0; idx < ZoomFreqGridStepPresetVect.Length - 1; idx++)
            {
                // Steps below the first preset or at or above the last one are clamped to that
                // preset.
                if (freqGridStep < ZoomFreqGridStepPresetVect[0])
                {
                    freqGridStep = ZoomFreqGridStepPresetVect[0];
                    break;
                }
                else if (freqGridStep >= ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1])
                {
                    freqGridStep = ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1];
                    break;
                }
                else
                {
                    if ((freqGridStep >= ZoomFreqGridStepPresetVect[idx]) && (freqGridStep < ZoomFreqGridStepPresetVect[idx + 1]))
                    {
                        double delta1 = (freqGridStep - ZoomFreqGridStepPresetVect[idx]);
                        double delta2 = (ZoomFreqGridStepPresetVect[idx + 1] - freqGridStep);
                        if (delta1 <= delta2)
                        {
                            freqGridStep = ZoomFreqGridStepPresetVect[idx];
                            break;
                        }
                        else
                        {
                            freqGridStep = ZoomFreqGridStepPresetVect[idx + 1];
                            break;
                        }
                    }
                }
            }

            // The cap is applied after rounding, and DefaultFreqGridStep's fraction is dropped by
            // the cast.
            if (freqGridStep > DefaultFreqGridStep)
            {
                freqGridStep = (int)DefaultFreqGridStep;
            }

            plotter1.FreqGridStep = freqGridStep;

            // Scroll bar 3 labels every grid step and ticks twice as often. Its Precision is 0
            // from 1000 Hz up, 1 from 100 Hz, 2 from 10 Hz and 3 below that.
            freqScrollBar3.LabelStep = (int)freqGridStep;
            freqScrollBar3.TickStep = (int)freqGridStep / 2;

            if (freqGridStep >= 1000.0)
            {
                freqScrollBar3.Precision = 0;
            }
            if ((freqGridStep < 1000) && (freqGridStep >= 100.0))
            {
                freqScrollBar3.Precision = 1;
            }
            if ((freqGridStep < 100.0) && (freqGridStep >= 10.0))
            {
                freqScrollBar3.Precision = 2;
            }
            if (freqGridStep < 10)
            {
                freqScrollBar3.Precision = 3;
            }

            freqScrollBar3.Refresh();

            // While streaming, the web plot's step is recomputed from its own range.
            if (AudioStreamingActive == true)
                SetPlotWebGridStep();

            return freqGridStep;
        }

        private double SetPlotWebGridStep()
        {
            // Same rounding, clamping and cap as SetPlotGridStep, applied to plotterWeb's range.
            // No scroll bar is updated here.
            double freqGridStep = (plotterWeb.StopFreq - plotterWeb.StartFreq) / 8;

            for (int idx = 0; idx < ZoomFreqGridStepPresetVect.Length - 1; idx++)
            {
                if (freqGridStep < ZoomFreqGridStepPresetVect[0])
                {
                    freqGridStep = ZoomFreqGridStepPresetVect[0];
                    break;
                }
                else if (freqGridStep >= ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1])
                {
                    freqGridStep = ZoomFreqGridStepPresetVect[ZoomFreqGridStepPresetVect.Length - 1];
                    break;
                }
                else
                {
                    if ((freqGridStep >= ZoomFreqGridStepPresetVect[idx]) && (freqGridStep < ZoomFreqGridStepPresetVect[idx + 1]))
                    {
                        double delta1 = (freqGridStep - ZoomFreqGridStepPresetVect[idx]);
                        double delta2 = (ZoomFreqGridStepPresetVect[idx + 1] - freqGridStep);
                        if (delta1 <= delta2)
                        {
                            freqGridStep = ZoomFreqGridStepPresetVect[idx];
                            break;
                        }
                        else
                        {
                            freqGridStep = ZoomFreqGridStepPresetVect[idx + 1];
                            break;
                        }
                    }
                }
            }

            if (freqGridStep > DefaultFreqGridStep)
            {
                freqGridStep = (int)DefaultFreqGridStep;
            }
            plotterWeb.FreqGridStep = freqGridStep;

            return freqGridStep;
        }

        private void ResetZoom()
        {
            // Shows the whole displayed band. The spectrum indices go back to the side margins,
            // the preset to 0, and the scroll bars to LO ± half of DisplSpectrumBW. The zoom and
            // pan buttons are hidden. Example: at 80 % the indices become 1638 and SPECTRUM_POINT
            // - 1638.
            Double spectrBwPercent_dbl = Convert.ToDouble(SpectrBwPercent);

            Double startEmpty_dbl = 16384d * ((100d - spectrBwPercent_dbl) / (2 * 100d));

            StartSpectrumIdx = (int)startEmpty_dbl;
            StopSpectrumIdx = SPECTRUM_POINT - (int)startEmpty_dbl;

            ZoomPresetIdx = 0;
            freqScrollBar2.InnerStart = HwFlux.UI_LoFreq - DisplSpectrumBW / 2;
            freqScrollBar2.InnerStop = HwFlux.UI_LoFreq + DisplSpectrumBW / 2;
            freqScrollBar2.Refresh();
            // Scroll bar 3's displayed span and value return to its real ones, undoing what
            // SetZoom set.
            freqScrollBar3.DisplSpan = freqScrollBar3.RealSpan;
            freqScrollBar3.DisplValue = freqScrollBar3.RealValue;
            SetPlotGridStep();
            UpdateTuningFreqLabel(ActiveRx.UI_TuningFreq);
            btnResetZoom.Visible = false;

            btnPanLeft.Visible = false;
            btnPanRight.Visible = false;

            SetStartStopPlot(HwFlux.UI_LoFreq, false);

            // The trace length and waterfall are resized to the restored span.
            SetPlotWaterfallForResize();

            if ((labelDisplayMode == LabelsDisplayModes.MousePos) || (labelDisplayMode == LabelsDisplayModes.FreqRange))
                SetAllPlotStat();

            ResetMaxHoldFlag = true;
        }

        private void ScrollZoom(int incr)
        {
            // Pans the zoom window by an eighth of its width, right for positive incr and left
            // otherwise, keeping the width. At a margin the window stops against it. Example: 1000
            // to 3000 becomes 1250 to 3250. With a margin of 1638, moving left from 1800 to 3800
            // gives 1638 to 3638.
            int div = 8;

            int difSpectrumIdx = StopZoomIdx - StartZoomIdx;

            int new_startSpectrumIdx = 0;
            int new_stopSpectrumIdx = 0;

            double empty_width = 16384d * ((100d - SpectrBwPercent) / (2 * 100d));

            // Limits are the same hidden side margins as in ZoomPreset.
            // Example: 80 % gives a start limit of 1638 and a stop limit of SPECTRUM_POINT - 1638.
            int max_stopzoomIdx = SPECTRUM_POINT - (int)(empty_width);
            int min_startzoomIdx = (int)(empty_width);

            if (incr > 0)
            {
                new_stopSpectrumIdx = StopZoomIdx + difSpectrumIdx / div;
                if (new_stopSpectrumIdx > max_stopzoomIdx)
                {
                    new_stopSpectrumIdx = max_stopzoomIdx;
                }
                new_startSpectrumIdx = new_stopSpectrumIdx - difSpectrumIdx;
            }
            else
            {
                new_startSpectrumIdx = StartZoomIdx - difSpectrumIdx / div;
                if (new_startSpectrumIdx < min_startzoomIdx)
                {
                    new_startSpectrumIdx = min_startzoomIdx;
                }
                new_stopSpectrumIdx = new_startSpectrumIdx + difSpectrumIdx;
            }

            StartZoomIdx = new_startSpectrumIdx;
            StopZoomIdx = new_stopSpectrumIdx;

            SetZoom();
        }

        /// <summary>
        /// Places marker 1 or 2 on the trace point nearest the click. Points within 10 pixels on
        /// either side are collected, up to FREQ_SETTINGS_LIST_LENGTH of them. The one closest in
        /// screen distance, counting both x and y, is chosen. Its frequency is stored and turned
        /// back into a plot index for HwFlux and the plot. Any other mkId changes nothing.
        /// </summary>
        private void FindMkFrequency(System.Drawing.Point P, int mkId)
        {
            Int64 startspan = 0;
            Int64 stopspan = 0;
            double[] ydata;


            Int64 freq = 0;
            Point markerPoint = new Point(P.X - 10, 26);
            Point marker2Point = new Point(P.X + 10, 26);
            // startspan comes from the point to the right and so is the higher frequency. The
            // range test below depends on that order.
            CalcFreqFromPlot(marker2Point.X, ref startspan);
            CalcFreqFromPlot(markerPoint.X, ref stopspan);

            Point[] markersData = new Point[FREQ_SETTINGS_LIST_LENGTH];
            double[] markersDeltaPoint = new double[FREQ_SETTINGS_LIST_LENGTH];
            double[] markersFreq = new double[FREQ_SETTINGS_LIST_LENGTH];
            double[] markersFreqValues = new double[FREQ_SETTINGS_LIST_LENGTH];
            int i = 0;

            // With max hold on, markers snap to the max-hold trace instead of the live one.
            if (MaxHoldActive)
            {
                ydata = plotter1.YdataMH;
            }
            else
            {
                ydata = plotter1.Ydata1;
            }
            for (int j = 0; j < plotter1.Trace1Length && i < FREQ_SETTINGS_LIST_LENGTH; j++)
            {
                freq = CalcFreqFromPlotIdx(j);
                if (freq >= stopspan && freq <= startspan)
                {
                    markersFreq[i] = freq;
                    markersFreqValues[i] = ydata[j];
                    markersData[i] = plotter1.CalculatePoint(plotter1.Xdata1[j], ydata[j]);

                    // The squared distance is enough, since it is only compared.
                    markersDeltaPoint[i] = Math.Pow(markersData[i].X - P.X, 2) + Math.Pow(markersData[i].Y - P.Y, 2);
                    i++;
                }
            }

            // Ties keep the earlier point. If no point was collected, index 0 of the unset arrays
            // is used.
            double closestPoint = markersDeltaPoint[0];
            int closestPointIndex = 0;

            for (int j = 0; j < i; j++)
            {
                if (markersDeltaPoint[j] < closestPoint)
                {
                    closestPoint = markersDeltaPoint[j];
                    closestPointIndex = j;
                }
            }

            switch (mkId)
            {
                case 1:
                    HwFlux.Mk1Freq = (Int64)markersFreq[closestPointIndex];
                    HwFlux.Mk1Index = GetPlotIdxFromFreq(HwFlux.Mk1Freq);
                    plotter1.Mk1Index = HwFlux.Mk1Index;
                    break;

                case 2:
                    HwFlux.Mk2Freq = (Int64)markersFreq[closestPointIndex];
                    HwFlux.Mk2Index = GetPlotIdxFromFreq(HwFlux.Mk2Freq);
                    plotter1.Mk2Index = HwFlux.Mk2Index;
                    break;
            }
        }

        private void DrawFreqCursor(MouseEventArgs e, long f)
        {

            // The label is placed 10 px right of the mouse. In kHz the value is f × 0.001,
            // formatted with FreqFormatStr. For any other unit the string is not updated, though
            // it stays enabled.
            plotter1.CursorStringEnabled = true;
            plotter1.CursorStringPoint = new Point(e.Location.X + 10, e.Location.Y);

            string LabelStr = "";
            if (FreqMeasUnit == FreqUnits.Hz)
            {
                LabelStr = "Freq " + f.ToString(FreqFormatStr);
                plotter1.SetCursorString(LabelStr, plotter1.CursorColor);
            }
            if (FreqMeasUnit == FreqUnits.kHz)
            {
                Double d = f * (0.001);
                LabelStr = "Freq " + d.ToString(FreqFormatStr);
                plotter1.SetCursorString(LabelStr, plotter1.CursorColor);
            }
        }

        private void DrawFreqCursorWaterfall(MouseEventArgs e, long f)
        {

            // Same label as DrawFreqCursor, drawn on the waterfall in the plot's cursor colour.
            evrivexWaterfall1.CursorStringEnabled = true;
            evrivexWaterfall1.CursorStringPoint = new Point(e.Location.X + 10, e.Location.Y);

            string LabelStr = "";
            if (FreqMeasUnit == FreqUnits.Hz)
            {
                LabelStr = "Freq " + f.ToString(FreqFormatStr);
                evrivexWaterfall1.SetCursorString(LabelStr, plotter1.CursorColor);
            }
            if (FreqMeasUnit == FreqUnits.kHz)
            {
                Double d = f * (0.001);
                LabelStr = "Freq " + d.ToString(FreqFormatStr);
                evrivexWaterfall1.SetCursorString(LabelStr, plotter1.CursorColor);
            }


        }

        /// <summary>
        /// Moves the LO onto the active receiver's frequency, then sets the receiver from
        /// HwFlux.UI_LoFreq, so it takes whatever LO value SetLoFreq stored. This is skipped
        /// offline or when DllRecPlayStatus is not 0.
        /// </summary>
        private void ToCF()
        {
            if (!OfflineMode)
            {
                if(DllRecPlayStatus == 0)
                {

                    SetLoFreq(HwFlux, ActiveRx.UI_TuningFreq, true, false, false);
                    SetTuneFreq(ActiveRx, HwFlux.UI_LoFreq, true, false, false);

                    SetAllPlotStat();
                }


            }
        }

        private long GetLocalDiskFreeSpace()
        {
            // The drive is the root of the recording folder, for example "C:\" (or "/"), which
            // is the form DriveInfo.Name uses.
            String driveName = Path.GetPathRoot(Path.GetFullPath(DefaultRecDirectory));
            Int64 cmpSpace = 0;
            // Returns the drive's total free bytes, or -1 when no drive name matches or the drive
            // is not ready.
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo d in allDrives)
            {
                if (d.Name == driveName)
                {
                    if (d.IsReady)
                    {
                        cmpSpace = d.TotalFreeSpace - (Int64)Math.Pow(2, 30);
                        if (cmpSpace < 0) cmpSpace = 0;
                        return d.TotalFreeSpace;
                    }
                }
            }
            return -1;
        }

        private bool CheckDiskSpaceForRec()
        {
            // Starts from the default file count and size. When their total reaches the free space
            // less one byte, a reduced plan is offered, and the result is the user's answer. A
            // free space of -1 skips the check and returns true.
            bool LocDiskSpaceOk = true;
            long LocDiskFreeSpace = GetLocalDiskFreeSpace();	// torna in byte
            long CurrSettingsMem = (long)DefaultMaxRecFileSize * (long)DefaultMaxRecFileCount * (long)Math.Pow(2, 20);
            MaxRecFileCount = DefaultMaxRecFileCount; MaxRecFileSize = DefaultMaxRecFileSize;
            if (LocDiskFreeSpace >= 0 && CurrSettingsMem >= (LocDiskFreeSpace - 1))
            {
                // Example: ten files of 1000 MB against 4,294,967,296 free bytes: 4,294,967,296 /
                // 1,048,576,000 is 4 files.
                MaxRecFileCount = (uint)(LocDiskFreeSpace / ((long)MaxRecFileSize * (Int64)Math.Pow(2, 20)));
                // If not even one file fits, a single file of the free space in MB is offered.
                if (MaxRecFileCount == 0)
                {
                    MaxRecFileSize = ((uint)LocDiskFreeSpace) / ((uint)Math.Pow(2, 20));
                    MaxRecFileCount = 1;
                }
                String MaxRecSettings = string.Format("{0} file(s) of {1}Mbytes?",
                                              MaxRecFileCount.ToString(), MaxRecFileSize.ToString());
                System.Windows.Forms.DialogResult Result = MessageBox.Show("There is not enough free space " +
                        "on disk to complete the recording.\nSave " + MaxRecSettings, "Warning", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (Result == System.Windows.Forms.DialogResult.Yes)
                    LocDiskSpaceOk = true;
                else LocDiskSpaceOk = false;
            }
            return LocDiskSpaceOk;
        }

        //==============================================================================================================

        private void ResizeRoutine()
        {
            // The first call while not minimized only records the displays' origin and enables
            // layout. Later calls size the main panel, stack the scroll bars, split the height
            // between waterfall and plot, and place the pan buttons, borders and memory panel.
            // Every call ends by placing the waterfall's range control.
            if (EnableResizeRoutine)
            {
                // The main panel reaches down to the button bar. On the right it stops at the
                // setup panel when that is shown, otherwise at the right border.
                panelMain.Height = panelButtons.Top - panelMain.Top;
                if (ShowSetup)
                {
                    panelMain.Width = Width - panelMain.Location.X - (Width - panelSetup.Left);
                }
                else
                {
                    panelMain.Width = Width - panelMain.Location.X - pictBorderRight.Width;
                }

                // diffX is the width left for the displays and scroll bars after trackBar1 and a 7
                // px gap.
                int diffX = panelMain.Width - mWaterfallPlotterPosX - trackBar1.Width - 7;
                // The scroll bars stack upward from 5 px above the panel bottom, each overlapping
                // the one below by 1 px.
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
                    // WaterfallHigh is a percentage of the height down to scroll bar 3. With 60
                    // and 400 px, the top display gets 240 px and the other the remaining 160.
                    // mMainSwapWaterfSpectState decides which display is on top.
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
                        plotter1.Location = new Point(mWaterfallPlotterPosX, mWaterfallPlotterPosY + DistWaterfallPlot);
                        Height = WaterfallHigh * (freqScrollBar3.Top - plotter1.Top) / 100;
                        plotter1.Height = Height;
                        evrivexWaterfall1.Location = new Point(mWaterfallPlotterPosX, plotter1.Bottom);
                        evrivexWaterfall1.Height = freqScrollBar3.Top - plotter1.Bottom;
                    }

                    plotter1.Width = diffX;
                }
                else if (evrivexWaterfall1.Visible && plotter1.Visible == false)
                {
                    evrivexWaterfall1.Location = new Point(mWaterfallPlotterPosX, mWaterfallPlotterPosY + DistWaterfallPlot);
                    evrivexWaterfall1.Height = freqScrollBar3.Top - evrivexWaterfall1.Top;
                    evrivexWaterfall1.Width = diffX;
                    plotter1.Width = diffX;
                }
                else if (evrivexWaterfall1.Visible == false)
                {
                    plotter1.Location = new Point(mWaterfallPlotterPosX, mWaterfallPlotterPosY + DistWaterfallPlot);
                    plotter1.Height = (freqScrollBar3.Location.Y - plotter1.Location.Y);
                    plotter1.Width = diffX;
                }

                // The left pan button sits at the plot's top-left corner. When the plot is too
                // short for that, it goes just above scroll bar 3. The right button takes the same
                // height at the plot's right edge.
                if (plotter1.Location.Y < freqScrollBar3.Top - plotter1.BorderBottom - btnPanLeft.Height)
                    btnPanLeft.Location = new Point(plotter1.Location.X, plotter1.Location.Y);
                else
                    btnPanLeft.Location = new Point(plotter1.Location.X, freqScrollBar3.Top- btnPanLeft.Height);
                btnPanRight.Location = new Point(plotter1.Location.X + plotter1.Width - btnPanRight.Width, btnPanLeft.Location.Y);

                panelBottom.Width = panelSetup.Location.X - panelBottom.Location.X;
                // The main window has no status border under the setup panel: the column below
                // it runs down to the bottom edge.
                int DistBottomBorderSetup = Height - panelSetup.Bottom;

                pictureVertGrosso.Location = new Point(panelSetup.Location.X, panelSetup.Bottom);
                pictureVertGrosso.Height = Height - panelSetup.Bottom;
                pictureVertGrosso.Visible = (Height - panelSetup.Bottom > 0);

                pictVertFino.Location = new Point(Width - pictVertFino.Width, panelSetup.Bottom);
                pictVertFino.Height = Top - panelSetup.Bottom;
                pictVertFino.Visible = Bottom - panelSetup.Bottom > 0;

                if (ShowSetup)
                {
                    panelSetup.Visible = true;
                    // The memory panel and separator appear only when the room below the setup
                    // panel exceeds FREQ_SETTINGS_LIST_LENGTH pixels. The stat grid then fills the
                    // panel below tablePreset.
                    if (DistBottomBorderSetup > FREQ_SETTINGS_LIST_LENGTH)
                    {
                        panelMem.Visible = true;
                        int LeftForMem = panelSetup.Location.X + (panelSetup.Width / 2) - (panelMem.Width / 2)+6;
                        panelMem.Location = new Point(LeftForMem, panelSetup.Bottom + 8);
                        panelMem.Height = DistBottomBorderSetup - 10;

                        pictSeparatore1.Location = new Point(Width - 9 - pictSeparatore1.Width, panelSetup.Bottom + 1);
                        pictSeparatore1.Visible = true;

                        gridStatList.Location = new Point(0, tablePreset.Bottom + 4);
                        gridStatList.Height = panelMem.Height - gridStatList.Top;
                    }
                    else
                    {
                        panelMem.Visible = false;
                        pictSeparatore1.Visible = false;
                    }
                    pictBorderTop.Width = Width - panelSetup.Width - pictCornerUpLeft.Width;
                    pictSeparatoreAlto.Width = pictBorderTop.Width;

                    pictCornerUpRight.Visible = false;
                    pictBorderRight.Visible = false;
                    panelBottom.Width = panelSetup.Left - panelBottom.Location.X;
                }
                else // Not Show setup
                {
                    // Without the setup panel, the top border spans the full width and the right
                    // border and corner take over its edge.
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

                // The trace length and waterfall are re-synced after the size changes.
                SetPlotWaterfallForResize();
                pictR.Location = new Point(Width - pictR.Width, panelSetup.Bottom);
                pictR.Height = Height - 16 - panelSetup.Bottom;

                pictBorderLeft.Height = panelButtons.Top - pictCornerUpLeft.Bottom;
                trackBar1.Height = freqScrollBar3.Top - trackBar1.Location.Y;
            }
            else if (WindowState != FormWindowState.Minimized)
            {
                // The first call keeps the designer's place of the displays as the origin of the
                // layout.
                mWaterfallPlotterPosX = evrivexWaterfall1.Location.X;
                mWaterfallPlotterPosY = evrivexWaterfall1.Location.Y;
                EnableResizeRoutine = true;
            }

            // The range control overlays the waterfall's left edge. It is hidden when the
            // waterfall is hidden or under 100 px tall. Its visibility, palette position and high
            // and low pixels are copied to the waterfall.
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

            evrivexWaterfall1.DisplayMaxMinStr = evrivexRangeControl1.Visible;
            evrivexWaterfall1.PaletteRightBorder = evrivexRangeControl1.Right + 2;
            evrivexWaterfall1.PaletteTop = evrivexRangeControl1.Top - evrivexWaterfall1.Top + evrivexRangeControl1.BorderTop;

            evrivexRangeControl1.CalcHiAndLowPixel();
            evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
            evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
            evrivexWaterfall1.Refresh();
            evrivexRangeControl1.Refresh();

            pictLogoEvrivex.Location = new Point(panelMain.Width - pictLogoEvrivex.Width - btnVol.Location.X - 2, pictLogoEvrivex.Location.Y);
        }

        private void GridStatCellClick(DataGridViewCellEventArgs e)
        {
            double freq = 0;

            // Header clicks (row -1) do nothing. Column 1 holds the frequency in the display unit,
            // so in kHz it is multiplied by 1000.
            if (e.RowIndex >= 0)
            {
                if (FreqMeasUnit == FreqUnits.Hz)
                    freq = Convert.ToDouble(gridStatList.Rows[e.RowIndex].Cells[1].Value);
                else
                    freq = Convert.ToDouble(gridStatList.Rows[e.RowIndex].Cells[1].Value) * 1000;

                // Memory files also pass the colDemod cell as a file name. In DX cluster mode, a
                // second click on the selected row clears the selection without tuning. Other
                // memory types just tune.
                if (memoryType == MemoryTypes.MemFile)
                {
                    String filename = Convert.ToString(gridStatList.Rows[e.RowIndex].Cells["colDemod"].Value);
                    SetFreqFromClickCb(Convert.ToInt64(freq), filename);
                }
                else if (memoryType == MemoryTypes.DxCluster)
                {
                    try
                    {

                        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                        {
                            if (gridStatList.CurrentCell != null && e.RowIndex == selectedRowIdx)
                            {
                                selectedRowIdx = -1;
                                selectedColumnIdx = 0;
                                gridStatList.CurrentCell = null;
                            }
                            else
                            {
                                SetFreqFromClickCb(Convert.ToInt64(freq), "");
                                selectedRowIdx = e.RowIndex;
                                selectedColumnIdx = e.ColumnIndex;
                                gridStatList.CurrentCell = gridStatList.Rows[selectedRowIdx].Cells[selectedColumnIdx];
                            }

                        }
                    }
                    catch { }
                }
                else
                {
                    SetFreqFromClickCb(Convert.ToInt64(freq), "");
                }
            }
        }

        void ChangeSqlStatus(VRX RX, CheckBox chk, MB.Controls.ColorSlider bar, Label lbl)
        {
            // The squelch checkbox enables the slider and label along with the receiver's squelch.
            RX.UI_SquelchActive = chk.Checked;
            lbl.Enabled = chk.Checked;
            bar.Enabled = chk.Checked;
        }

        void ChangeMuteStatus(VRX RX, CheckBox chk)
        {
            // The receiver's mute follows the box, and the speaker image shows the state.
            RX.UI_MuteStatus = chk.Checked;
            if (chk.Checked == false)
                ControlBackgroundImg.SetGuiItemBackImage(chk, "MiniSpeaker");
            else
                ControlBackgroundImg.SetGuiItemBackImage(chk, "MiniSpeakerMute");
        }

        void SetBackgVolPan(CheckBox chk, int LeftRight)
        {
            string btnLeftRightOn;
            string btnLeftRightOff;
            string btnLeftRightDis;

            // LeftRight 1 picks the left images and any other value the right ones. A disabled box
            // shows the disabled image whatever its checked state.
            if (LeftRight == 1)
            {
                btnLeftRightOn = "btnLeftOn";
                btnLeftRightOff = "btnLeftOff";
                btnLeftRightDis = "btnLeftDis";
            }
            else
            {
                btnLeftRightOn = "btnRightOn";
                btnLeftRightOff = "btnRightOff";
                btnLeftRightDis = "btnRightDis";
            }
            if (chk.Enabled == true)
            {
                if (chk.Checked == true)
                    ControlBackgroundImg.SetGuiItemBackImage(chk, btnLeftRightOn);
                else
                    ControlBackgroundImg.SetGuiItemBackImage(chk, btnLeftRightOff);
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(chk, btnLeftRightDis);
            }
        }
    

        /// <summary>
        /// Matches the trace to the zoom: PlotSpectrumPointN points, or one point per spectrum bin
        /// when the zoomed span is narrower. The waterfall restarts with one column per point.
        /// </summary>
        private void SetPlotWaterfallForResize()
        {
            int span = StopSpectrumIdx - StartSpectrumIdx;
            // Example: with PlotSpectrumPointN 1024, a zoom span of 600 indices gives 600 points.
            // A span of 1 or less, or of 1024 or more, gives 1024.
            plotter1.Trace1Length = ((span > 1) && (span < PlotSpectrumPointN)) ? span : PlotSpectrumPointN;
            plotter1.XStop = plotter1.Trace1Length - 1;
            if (evrivexWaterfall1.Visible)
            {
                evrivexWaterfall1.InitData(plotter1.Trace1Length);
            }
        }

        /// <summary>
        /// Makes a receiver the active one, as a left click on its VRX button.
        /// </summary>
        private void SelectRx(int rxIdx)
        {
            if (rxIdx != ActiveRx.RxIdx)
            {
                // Choosing the receiver that is already active does nothing.
                ButtonVRx_MouseDown_LeftButton_Evt(rxIdx);
            }
        }

        /// <summary>
        /// A typed frequency lands on the tuning step while snap is on (RoundFreq snaps only
        /// then). No limit around the LO applies, as the LO itself moves there.
        /// </summary>
        private long SnapFreq(long val)
        {
            return RoundFreq(val, ActiveRx.FreqStep, ActiveRx.UI_DemodType, ActiveRx.UI_ECSSType, ActiveRx.UI_FilterBW, false);
        }

        /// <summary>
        /// Reads a typed frequency. The number is split from the suffix at the last digit, dot or
        /// comma: "14.2 M" is 14,200,000 Hz; without k or M the number is in freq_unit, so "7050"
        /// in kHz is 7,050,000 Hz. TryParse follows the current culture for the decimal separator.
        /// </summary>
        private bool ParseParam(string str, FreqUnits freq_unit, out long int_val)
        {
            bool ret = false;
            double double_val = 0;
            // LastIndexOfAny returns -1 when the text has no digit, dot or comma. val_str is then
            // empty, TryParse fails and the result is false.
            int index = str.LastIndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.', ',' });
            string val_str = str.Substring(0, index + 1);
            string suffix = str.Substring(index + 1).TrimStart();
            int_val = 0;
            try
            {
                ret = Double.TryParse(val_str, out double_val);
                if (ret)
                {
                    bool multi = false;
                    // Only the first character of the suffix counts: k or K multiplies by 1000,
                    // and M or m by 1,000,000.
                    if (suffix.StartsWith("k") || suffix.StartsWith("K"))
                    {
                        double_val *= 1e3;
                        multi = true;
                    }
                    if (suffix.StartsWith("M") || suffix.StartsWith("m"))
                    {
                        double_val *= 1e6;
                        multi = true;
                    }
                    if (!multi && (freq_unit == FreqUnits.kHz)) double_val *= 1e3;
                    // Convert.ToInt64 rounds to the nearest integer, ties to even. An overflowing
                    // value throws, which is caught and returns false.
                    int_val = Convert.ToInt64(double_val);
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Input-box callback and double click: centres the LO on the given frequency. In mode 0
        /// the lock to CF is forced on while the LO moves (not offline or during record/playback)
        /// and restored afterwards. Out-of-range values are parsed but not applied; the result only
        /// says whether the text was a frequency.
        /// </summary>
        private bool ModifTuneFreq(FreqUnits freq_unit, string str_freq, int TuneMode)
        {
            long val;
            bool ret = ParseParam(str_freq, freq_unit, out val);
            if (ret)
            {
                // The lock state is saved first, so mode 0 restores it even when the value is out
                // of range.
                bool chkFreqLck_status = chkFreqLock.Checked;
                val = SnapFreq(val);
                // SetDefaultParameter runs before the range test, so it also receives values that
                // are then not applied.
                SetDefaultParameter(val);
                if ((val >= MinFreq) && (val <= MaxFreq))
                {
                    // CheckModeInCF is cleared so that ChangeCHKfreq does not refuse the forced
                    // lock in SYNC AM or ECSS.
                    CheckModeInCF = false;
                    if ((TuneMode == 0) && !OfflineMode && (DllRecPlayStatus == 0))
                        SetchkFreqLock(true);
                    SetLoFreq(HwFlux, val, true, true, false);
                    CheckModeInCF = true;
                    SetAllPlotStat();
                    // The history records the LO and tuning values as they stand after SetLoFreq.
                    FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
                }
                if (TuneMode == 0) SetchkFreqLock(chkFreqLck_status);
            }
            return ret;
        }

        /// <summary>
        /// Input-box callback for the LO. In mode 0 the tuning follows only a receiver locked to
        /// the centre frequency.
        /// </summary>
        private bool ModifLoFreq(FreqUnits freq_unit, string str_freq, int TuneMode)
        {
            long val;
            bool ret = ParseParam(str_freq, freq_unit, out val);
            if (ret)
            {
                val = SnapFreq(val);
                SetDefaultParameter(val);
                if ((val >= MinFreq) && (val <= MaxFreq))
                {
                    SetLoFreq(HwFlux, val, true, true, false);
                    // In other modes the plot refresh and history always follow. In mode 0 they
                    // follow only when locked, and then the receiver is moved onto the new LO too.
                    if ((TuneMode != 0) || ActiveRx.LockToCF)
                    {
                        if (TuneMode == 0) SetTuneFreq(ActiveRx, val, true, true, false);
                        SetAllPlotStat();
                        FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Keeps the last FREQ_SETTINGS_LIST_LENGTH LO/tuning pairs, newest first; a pair equal to
        /// the newest one is not added again.
        /// </summary>
        private void FreqSettingHistory_UpdateListAndMenu(long LoFreq, long TuneFreq)
        {
            if ((FreqSettingsListCount > 0) && (FreqSettingsList[0].LoFreq == LoFreq) && (FreqSettingsList[0].TuneFreq == TuneFreq))
                return;
            // Each new pair shifts the array one slot toward the end, dropping the last, and is
            // written into slot 0. The count grows up to the array length.
            for (int i = FreqSettingsList.Length - 1; i > 0; i--)
            {
                FreqSettingsList[i] = FreqSettingsList[i - 1];
            }
            FreqSettingsList[0].LoFreq = LoFreq;
            FreqSettingsList[0].TuneFreq = TuneFreq;
            if (FreqSettingsListCount < FreqSettingsList.Length) FreqSettingsListCount++;
            // Any new entry resets the walk position to the newest pair.
            FreqSettingsListIdx = 0;
            FreqSettingHistory_RefreshMenu();
        }

        private void FreqSettingHistory_RefreshMenu()
        {
            foreach (ToolStripItem item in menuFreqsList.Items)
            {
                // Only items whose Tag is a string take part, and the tag holds the history index.
                // Items at or past the count are hidden.
                if (!(item.Tag is string)) continue;
                int idx = Convert.ToInt32(item.Tag);
                item.Visible = idx < FreqSettingsListCount;
                if (idx < FreqSettingsListCount)
                {
                    item.Text = string.Format("LO {0}   Tune {1}", FormatFreqValue(FreqSettingsList[idx].LoFreq), FormatFreqValue(FreqSettingsList[idx].TuneFreq));
                }
            }
        }

        private void ApplyFreqSettings(FreqSettings fs)
        {
            // The LO is set before the receiver, so the tuning frequency is applied against the
            // restored LO.
            SetLoFreq(HwFlux, fs.LoFreq, true, true, false);
            SetTuneFreq(ActiveRx, fs.TuneFreq, true, true, false);
            SetAllPlotStat();
        }

        /// <summary>
        /// Ctrl+Z / Ctrl+Y: one entry older (-1) or newer (+1) in the frequency history.
        /// </summary>
        private int FreqSettingsListIncr(int incr)
        {
            if (FreqSettingsListCount == 0) return 0;
            // Index 0 is the newest, so incr -1 (older) raises the index: from 0 it goes to 1. The
            // index is clamped to the stored entries, and at either end nothing is applied.
            // Walking does not add history entries. The method returns 0 in every case.
            int idx = FreqSettingsListIdx - incr;
            if (idx < 0) idx = 0;
            if (idx > FreqSettingsListCount - 1) idx = FreqSettingsListCount - 1;
            if (idx != FreqSettingsListIdx)
            {
                FreqSettingsListIdx = idx;
                ApplyFreqSettings(FreqSettingsList[idx]);
            }
            return 0;
        }
    }
}
