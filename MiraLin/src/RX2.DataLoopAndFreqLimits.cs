/*
 * Polls the receiver's management layer once per cycle and turns its raw byte replies into plotted
 * spectra, meters and waterfall rows. It also keeps the tuning frequencies inside the displayed
 * span. GetData picks between recorded-audio playback and live remote data. It decodes each reply
 * into level values, averages the main spectrum through the PlotArray ring buffer, feeds max hold,
 * persistence and the waterfall, and then polls PLL, stereo and RDS state. CalcFreqLimits supplies
 * the per-demodulator offset bounds around HwFlux.UI_LoFreq, which SetTuneFreqLimit's twin logic,
 * both CalcDeltaFreq overloads, RoundFreq and the min/max helpers turn into absolute frequencies.
 * The remaining members toggle the RDS window, export the plot as a PNG and map values onto preset
 * list indices.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
namespace MiraLin
{
	public partial class RX2 : Form, IRemoteCmd
	{
		/// <summary>
		/// Runs one polling cycle. Each sample reply is decoded the same way: a 2-byte count, then
		/// that many samples of PlotDataSize bytes. Each sample becomes 50 minus the raw value,
		/// with a 2-byte value divided by 100 first. A 1-byte 120 gives -70, and a 2-byte 12345
		/// gives -73.45.
		/// </summary>
		public void GetData()
		{
			// Placeholder only; every Management call below replaces it through its out parameter.
			byte[] array = new byte[1];
			int num = 0;
			bool flag = true;
			// Level offset added to the main spectrum and S-meter values. The transverter check
			// runs second, so its offset wins when both modes are set.
			double num2 = 0.0;
			if (this.DwProp.DwConvMode || (this.DwProp.DwConvModeFreqDefault && this.UseConfigTable))
			{
				num2 = this.DwProp.DwConvOffset;
			}
			if (this.TransvProp.TransvMode)
			{
				num2 = this.TransvProp.TransvOffset;
			}
			// Freezing on mute clears flag. This skips decoding of the main spectrum and the
			// per-receiver meter fields and stops new waterfall rows, while the averaging index
			// below still advances.
			if (this.Mute && this.FreezeSpectrumOnMute)
			{
				flag = false;
			}
			this.CheckSettings(this.HwFlux, this.ActiveRx);
			this.CheckStartVRX(this.HwFlux);
			// Playback branch. When RecordedFileType is 1 and DllRecPlayStatus is 2, the audio
			// spectrum comes from the recording, and none of the live spectrum, PLL, stereo or RDS
			// polling in the else branch runs.
			if (this.RecordedFileType == 1 && this.DllRecPlayStatus == 2 && this.EnableSpectrum)
			{
				if (Management.CmdGetSpectrumAudio((int)this.ActiveRx.FluxIdx, (int)this.ActiveRx.RxIdx, out array) == 0)
				{
					// Only the second half of the reply is used. It is moved to the front and read
					// as 8-byte doubles, so a 4096-byte reply gives num3 = 2048 and 256 values.
					int num3 = array.Length / 2;
					Array.Copy(array, num3, array, 0, num3);
					if (this.AudioFormOpen)
					{
						double[] array2 = new double[num3 / 8];
						for (int i = 0; i < array2.Length; i++)
						{
							array2[i] = BitConverter.ToDouble(array, i * 8);
						}
						this.AudioForm.SetData(array2);
					}
					this.GetPlayRecStatus();
				}
			}
			else
			{
				if (this.AudioFormOpen && this.EnableSpectrum)
				{
					num = 0;
					// Asks for as many points as the audio form plots. The count at the start of
					// the reply, not the request, decides how many samples are decoded.
					if (Management.CmdGetRemoteSpecturmAudio((int)this.ActiveRx.FluxIdx, (int)this.ActiveRx.RxIdx, (ushort)this.AudioForm.PlotSpectrumPointN, out array) == 0)
					{
						int num4 = 0;
						int num5 = (int)BitConverter.ToUInt16(array, num4);
						num4 += 2;
						double[] array3 = new double[num5];
						for (int j = 0; j < num5; j++)
						{
							double num6 = 0.0;
							if (this.PlotDataSize == 1)
							{
								num6 = 50.0 - Convert.ToDouble(array[num4]);
							}
							if (this.PlotDataSize == 2)
							{
								num6 = 50.0 - Convert.ToDouble(BitConverter.ToUInt16(array, num4)) / 100.0;
							}
							if (num6 < -1000.0)
							{
								num6 = -1000.0;
							}
							array3[j] = num6;
							num4 += this.PlotDataSize;
						}
						this.AudioForm.SetData(array3);
					}
				}
				// Each receiver with an open demod form gets its own IF spectrum over the start
				// and stop range that form reports. The flux index comes from the active receiver,
				// while the receiver index comes from each VRX.
				for (int k = 0; k < this.HwFlux.VRXVector.Length; k++)
				{
					VRX vrx = this.HwFlux.VRXVector[k];
					if (vrx.DemodFormOpen && this.EnableSpectrum)
					{
						int num7 = 0;
						int num8 = 0;
						vrx.DemodForm.GetStartStopFreq(ref num7, ref num8);
						ushort num9 = Convert.ToUInt16(vrx.DemodForm.PlotSpectrumPointN);
						if (Management.CmdGetRemoteSpectrumIF((int)this.ActiveRx.FluxIdx, (int)vrx.RxIdx, num7, num8, num9, out array) == 0)
						{
							num = 0;
							int num10 = (int)BitConverter.ToUInt16(array, num);
							num += 2;
							double[] array4 = new double[num10];
							for (int l = 0; l < num10; l++)
							{
								double num11 = 0.0;
								if (this.PlotDataSize == 1)
								{
									num11 = 50.0 - Convert.ToDouble(array[num]);
								}
								if (this.PlotDataSize == 2)
								{
									num11 = 50.0 - Convert.ToDouble(BitConverter.ToUInt16(array, num)) / 100.0;
								}
								if (num11 < -1000.0)
								{
									num11 = -1000.0;
								}
								array4[l] = num11;
								num += this.PlotDataSize;
							}
							vrx.DemodForm.SetData(array4);
						}
					}
				}
				if (this.EnableSpectrum)
				{
					// The plotted span's start and stop indices are turned into frequencies and
					// made relative to the LO, because the remote spectrum request takes offsets.
					int startFreq = (int)(this.CalcFreqFromIdx((int)this.StartSpectrumIdx) - this.HwFlux.UI_LoFreq);
					int stopFreq = (int)(this.CalcFreqFromIdx((int)this.StopSpectrumIdx) - this.HwFlux.UI_LoFreq);
					if (Management.CmdGetRemoteSpectrum((int)this.HwFlux.FluxIdx, startFreq, stopFreq, this.plotter1.Trace1Length, out array) == 0)
					{
						int num12 = 0;
						// num12 is one read position shared by the samples and the trailing meter
						// fields. The sample loop must consume exactly num13 samples before the
						// fields after it line up.
						if (flag)
						{
							int num13 = (int)BitConverter.ToUInt16(array, num12);
							num12 += 2;
							for (int m = 0; m < num13; m++)
							{
								double num14 = 0.0;
								if (this.PlotDataSize == 1)
								{
									num14 = 50.0 - Convert.ToDouble(array[num12]);
								}
								if (this.PlotDataSize == 2)
								{
									num14 = 50.0 - Convert.ToDouble(BitConverter.ToUInt16(array, num12)) / 100.0;
								}
								// Each new sample goes into the current row of the PlotArray ring
								// buffer with the level offsets applied. The averaged trace is
								// then built from all PlotAvgDepth rows of that bin.
								this.PlotArray[this.PlotAvgIndex, m] = num14 + num2 + this.FreqRelatedOffset;
								num12 += this.PlotDataSize;
								// Until PlotArrayFull is set, rows are only collected. With depth
								// 4, cycles fill rows 0 to 3 and the index wraps after the fourth,
								// so the first averaged trace appears on the fifth cycle.
								if (this.PlotArrayFull)
								{
									this.YdataTotal[m] = 0.0;
									for (int n = 0; n < this.PlotAvgDepth; n++)
									{
										this.YdataTotal[m] += this.PlotArray[n, m];
									}
									this.YdataTotal[m] /= (double)this.PlotAvgDepth;
									this.Ydata[m] = this.YdataTotal[m];
									// Max hold keeps two maxima per bin: YdataTotalMH over the
									// averaged value and YdataTotalMHW over the raw current row. A
									// pending reset seeds both from this cycle instead of
									// comparing.
									if (this.MaxHoldActive)
									{
										if (this.ResetMaxHoldFlag)
										{
											this.YdataTotalMH[m] = this.YdataTotal[m];
											this.YdataTotalMHW[m] = this.PlotArray[this.PlotAvgIndex, m];
										}
										else
										{
											if (this.YdataTotalMH[m] < this.YdataTotal[m])
											{
												this.YdataTotalMH[m] = this.YdataTotal[m];
											}
											if (this.YdataTotalMHW[m] < this.PlotArray[this.PlotAvgIndex, m])
											{
												this.YdataTotalMHW[m] = this.PlotArray[this.PlotAvgIndex, m];
											}
										}
									}
									// Only bins inside both the trace length and Ydata1 are copied
									// to the plotter, so a reply with more samples than the
									// plotter holds stops at its arrays.
									if (m < this.plotter1.Trace1Length && m < this.plotter1.Ydata1.Length)
									{
										this.plotter1.Ydata1[m] = this.Ydata[m];
										// The waterfall row takes the averaged value when
										// PlotAVGWaterfall is set and the raw current row
										// otherwise. It is not updated while max hold is active.
										if (this.evrivexWaterfall1.Visible && !this.MaxHoldActive)
										{
											if (this.PlotAVGWaterfall)
											{
												this.YdataWfall[m] = this.Ydata[m];
											}
											else
											{
												this.YdataWfall[m] = this.PlotArray[this.PlotAvgIndex, m];
											}
										}
										if (this.MaxHoldActive)
										{
											this.plotter1.YdataMH[m] = this.YdataTotalMH[m];
										}
									}
									// The reset flag is cleared only at the last bin, so every bin
									// of this cycle is seeded first.
									if (this.ResetMaxHoldFlag && m == num13 - 1)
									{
										this.ResetMaxHoldFlag = false;
									}
									// Runs once, at the last bin, over the whole Ydata1 array. A
									// rising value is taken at once, and a falling one decays as
									// ((D-1)·previous + new)/D. With D = 4, previous -60 and new
									// -80, the result is -65.
									if (this.PlotPersistance && m == num13 - 1)
									{
										for (int num15 = 0; num15 < this.plotter1.Ydata1.Length; num15++)
										{
											// Forcing PlotDecayTime to at least 1 keeps the decay
											// from dividing by zero and D-1 from going negative.
											if (this.PlotDecayTime < 1)
											{
												this.PlotDecayTime = 1;
											}
											if (this.plotter1.Ydata1[num15] > this.YdataPersistance[num15])
											{
												this.plotter1.YdataMH[num15] = this.plotter1.Ydata1[num15];
											}
											else
											{
												this.plotter1.YdataMH[num15] = ((double)(this.PlotDecayTime - 1) * this.YdataPersistance[num15] + this.plotter1.Ydata1[num15]) / (double)this.PlotDecayTime;
											}
											this.YdataPersistance[num15] = this.plotter1.YdataMH[num15];
										}
									}
								}
							}
							// The noise floor is estimated from the averaged trace once all bins
							// of this cycle are in.
							this.NoiseSpectrumValue = this.NoiseFloorIIR.CalcNoiseFloor(this.Ydata, this.plotter1.Trace1Length);
							// After the samples, the reply holds fixed fields for receivers 0 to
							// 3. These are four 4-byte floats read as S-meter values with the same
							// level offsets, then four 1-byte AGC saturation flags, then four
							// 1-byte squelch flags.
							for (int num16 = 0; num16 < 4; num16++)
							{
								this.HwFlux.VRXVector[num16].SmeterVal = (double)BitConverter.ToSingle(array, num12) + num2 + this.FreqRelatedOffset;
								num12 += 4;
							}
							for (int num17 = 0; num17 < 4; num17++)
							{
								this.HwFlux.VRXVector[num17].AGCSat = BitConverter.ToBoolean(array, num12);
								num12++;
							}
							for (int num18 = 0; num18 < 4; num18++)
							{
								this.HwFlux.VRXVector[num18].OverSqlThr = BitConverter.ToBoolean(array, num12);
								num12++;
							}
						}
					}
					this.GetPlayRecStatus();
					// Device status and ADC sample rate are queried only outside demo mode.
					if (!this.DemoMode)
					{
						Management.GetExtIODLLStatus(ref this.ExtIODllStatus, ref this.ExtIOReadUsbError, ref this.ExtIOWriteUsbError);
						Management.GetADCfrequencySampling(this.DemoMode, this.DeviceName, ref this.ADC_SampligFrequency);
					}
					// The ring index advances here, outside the fetch-success check, so a failed
					// fetch still moves on to the next row. Wrapping back to 0 marks the buffer
					// full.
					if (this.PlotAvgIndex < this.PlotAvgDepth - 1)
					{
						this.PlotAvgIndex++;
					}
					else
					{
						this.PlotAvgIndex = 0;
						this.PlotArrayFull = true;
					}
					for (int num19 = 0; num19 < this.HwFlux.VRXVector.Length; num19++)
					{
						VRX vrx2 = this.HwFlux.VRXVector[num19];
						// For demod type 9 or ID_MODE_ECSS, the hardware PLL reports its frequency
						// as an offset from the LO. When that differs from the UI tuning, the UI
						// is moved to the hardware value and the tune callback is invoked.
						if (vrx2.UI_DemodType == 9 || vrx2.UI_DemodType == ID_MODE_ECSS)
						{
							int num20 = Management.CmdGetPllFreq((int)vrx2.FluxIdx, (int)vrx2.RxIdx, out array);
							if (num20 == 0)
							{
								vrx2.HW_PLL_FREQ = BitConverter.ToInt32(array, 0) + (int)this.HwFlux.UI_LoFreq;
								if (vrx2.HW_PLL_FREQ != vrx2.UI_TuningFreq)
								{
									vrx2.UI_TuningFreq = (long)vrx2.HW_PLL_FREQ;
									vrx2.HW_DeltaFreq = (int)(vrx2.UI_TuningFreq - (long)vrx2.HwFlux.UI_LoFreq);
									this.CbSetTuneFreq(vrx2, vrx2.UI_TuningFreq, false, true);
								}
							}
						}
					}
					DateTime now = DateTime.Now;
					// Waterfall rows are added at most once per WfallUpdatePeriod and only once
					// averaging is full. The timestamp check sits inside the same period test, so
					// a stamp needs both that cadence and more than TimeStampSec since the last
					// stamp.
					if (now.Subtract(this.WfallLastIpdateTime).TotalSeconds > this.WfallUpdatePeriod.TotalSeconds && this.PlotArrayFull)
					{
						if (flag && this.evrivexWaterfall1.Visible)
						{
							this.evrivexWaterfall1.AddData(this.YdataWfall, this.plotter1.Trace1Length);
							this.WfallLastIpdateTime = now;
						}
						if (this.GenerateTimeStamp)
						{
							now = DateTime.Now;
							if (now.Subtract(this.TimeOfLastStamp).TotalSeconds > this.TimeStampSec)
							{
								this.evrivexWaterfall1.AddStamp(DateTime.Now.ToLongTimeString());
								this.TimeOfLastStamp = DateTime.Now;
							}
						}
					}
					// Stereo state is polled only for the active receiver. RDS info is polled for
					// every receiver in type 8 or ID_MODE_WB_FM_PLUS whose RDS form is open.
					if (this.ActiveRx.UI_DemodType == 8 || this.ActiveRx.UI_DemodType == ID_MODE_WB_FM_PLUS)
					{
						Management.GetFMStereo((int)this.ActiveRx.FluxIdx, (int)this.ActiveRx.RxIdx, ref this.FMStereo);
					}
					foreach (VRX vrx3 in this.HwFlux.VRXVector)
					{
						if (vrx3.UI_DemodType == 8 || vrx3.UI_DemodType == ID_MODE_WB_FM_PLUS)
						{
							if (vrx3.RDSFormOpen)
							{
								Management.GetRdsInfo(vrx3, ref array);
							}
						}
					}
				}
			}
			// Applies after either branch and asks the timer routine for a full redraw.
			if (this.RefreshAllGraphics)
			{
				this.TimerRoutineCb(true);
			}
		}
		/// <summary>
		/// Brings the hardware in line with the UI before polling starts. The LO and the active
		/// receiver's delta are copied from their UI fields into the HW fields, each followed by
		/// the Management call that applies it. IQ swapping is then set from the down-converter,
		/// transverter and config-table settings.
		/// </summary>
		public void InitGetDataLoop()
		{
			this.HwFlux.HW_LoFreq = this.HwFlux.UI_LoFreq;
			Management.SetHwTuningFreq(this.HwFlux, this.ActiveRx, this.PanProp, this.DwProp, this.TransvProp, this.AorInterface, this.UseConfigTable, false, this.S3DcmProp);
			this.ActiveRx.HW_DeltaFreq = this.ActiveRx.UI_DeltaFreq;
			Management.SetTuningFreq(this.ActiveRx);
			Management.SwapIQ(this.DwProp, this.TransvProp, this.UseConfigTable, false, false, this.S3DcmProp);
		}
		/// <summary>
		/// Picks the waterfall timestamp spacing from the update period. A period of 0 works out to
		/// Delay_ms/10 seconds with a floor of 5, so Delay_ms 30 gives 5 and 200 gives 20. Periods
		/// of 2, 5, 10, 20 and 40 seconds map to fixed values, and any other period leaves
		/// TimeStampSec as it was.
		/// </summary>
		private void SetTimeStampInterval()
		{
			if (this.WfallUpdatePeriod.TotalSeconds == 0.0)
			{
				double num = 100.0 * (double)this.Delay_ms / 1000.0;
				double num2 = 5.0 * (num / 5.0);
				if (num2 < 5.0)
				{
					num2 = 5.0;
				}
				this.TimeStampSec = num2;
				return;
			}
			if (this.WfallUpdatePeriod.TotalSeconds == 2.0)
			{
				this.TimeStampSec = 275.0;
			}
			if (this.WfallUpdatePeriod.TotalSeconds == 5.0)
			{
				this.TimeStampSec = 450.0;
			}
			if (this.WfallUpdatePeriod.TotalSeconds == 10.0)
			{
				this.TimeStampSec = 900.0;
			}
			if (this.WfallUpdatePeriod.TotalSeconds == 20.0)
			{
				this.TimeStampSec = 1800.0;
			}
			if (this.WfallUpdatePeriod.TotalSeconds == 40.0)
			{
				this.TimeStampSec = 3600.0;
			}
		}
		/// <summary>
		/// A left click toggles the RDS window of the active receiver. Opening builds an RdsForm
		/// with the closing and parameter callbacks, the saved position, the plot setting and the
		/// receiver's tune-line colour, then sets the open and active flags and the button image.
		/// TopMost is applied after Show.
		/// </summary>
		private void OpenRDSFrom(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (!this.ActiveRx.RDSFormOpen)
				{
					this.ActiveRx.RDS = new RdsForm(new Func<int>(this.RdsFormClosing), new Func<bool, int>(this.RdsChangeParam), this.ActiveRx.RdsLocationX, this.ActiveRx.RdsLocationY, this.HwFlux.FluxIdx, this.ActiveRx.RxIdx, this.ActiveRx.ShowRdsPlot, this.plotter1.TuneLineColorVector[(int)this.ActiveRx.RxIdx], this.ApplyVrxColorToRdsText);
					this.ActiveRx.RDSFormOpen = true;
					this.ActiveRx.UI_RdsActive = true;
					ControlBackgroundImg.SetGuiItemBackImage(this.btnRDS, "btnRdsOn");
					this.ActiveRx.RDS.Show();
					this.ActiveRx.RDS.TopMost = this.StayOnTopWinRdsDrm;
					return;
				}
				this.ActiveRx.RDS.Close();
				this.ActiveRx.UI_RdsActive = false;
				this.ActiveRx.RDSFormOpen = false;
				ControlBackgroundImg.SetGuiItemBackImage(this.btnRDS, "btnRdsOff");
			}
		}
		/// <summary>
		/// A right click brings an open RDS window forward, restoring it first if minimised.
		/// Nothing happens when no window is open.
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
		/// <summary>
		/// Callback given to RdsForm that stores the plot visibility choice on the active receiver.
		/// It always returns 0.
		/// </summary>
		private int RdsChangeParam(bool ShowPlot)
		{
			this.ActiveRx.ShowRdsPlot = ShowPlot;
			return 0;
		}
		/// <summary>
		/// Callback run when the RDS form closes. It saves the window position on the active
		/// receiver, clears RDS-active and copies the form's plot setting onto the VRXVector entry
		/// at the active receiver's index, then marks the form closed and resets the button image.
		/// </summary>
		private int RdsFormClosing()
		{
			this.ActiveRx.RdsLocationX = this.ActiveRx.RDS.Location.X;
			this.ActiveRx.RdsLocationY = this.ActiveRx.RDS.Location.Y;
			this.HwFlux.VRXVector[(int)this.ActiveRx.RxIdx].UI_RdsActive = false;
			this.HwFlux.VRXVector[(int)this.ActiveRx.RxIdx].ShowRdsPlot = this.ActiveRx.RDS.ShowRdsPlot;
			this.ActiveRx.RDSFormOpen = false;
			ControlBackgroundImg.SetGuiItemBackImage(this.btnRDS, "btnRdsOff");
			return 0;
		}
		/// <summary>
		/// Pushes each receiver's stored RDS text into its window, skipping receivers whose RDS
		/// form is closed.
		/// </summary>
		private void RefreshRdsInfo()
		{
			VRX[] vrxvector = this.HwFlux.VRXVector;
			for (int i = 0; i < vrxvector.Length; i++)
			{
				VRX vrx = vrxvector[i];
				if (vrx.RDSFormOpen)
				{
					vrx.RDS.SetRdsInfo(vrx.RdsInfoStr);
				}
			}
		}
		/// <summary>
		/// A single space in PlotWebPath means no folder is set. The user is asked for one, and a
		/// cancelled dialog leaves the space, so GeneratePlotPng keeps doing nothing.
		/// </summary>
		private void CheckPlotWebPath()
		{
			if (this.PlotWebPath == " ")
			{
				FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
				if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					this.PlotWebPath = folderBrowserDialog.SelectedPath;
				}
			}
		}
		/// <summary>
		/// Renders a copy of the main plot into a PlotWebWidth × PlotWebHeight bitmap and writes it
		/// as a PNG in PlotWebPath. Axis limits and traces are taken from plotter1 so the exported
		/// image matches the screen.
		/// </summary>
		private void GeneratePlotPng()
		{
			if (this.PlotWebPath != " ")
			{
				Bitmap bitmap = new Bitmap(this.PlotWebWidth, this.PlotWebHeight);
				this.plotterWeb.YStart = this.plotter1.YStart;
				this.plotterWeb.YStop = this.plotter1.YStop;
				this.plotterWeb.Xdata1 = this.plotter1.Xdata1;
				this.plotterWeb.Ydata1 = this.plotter1.Ydata1;
				this.plotterWeb.YdataMH = this.plotter1.YdataMH;
				// The per-receiver tuning markers are copied entry by entry over the length of
				// plotter1's array, so plotterWeb's arrays must be at least that long.
				for (int i = 0; i < this.plotter1.DisplayTuningLineRx.Length; i++)
				{
					this.plotterWeb.DisplayTuningLineRx[i] = this.plotter1.DisplayTuningLineRx[i];
					this.plotterWeb.TuningRx[i] = this.plotter1.TuningRx[i];
					this.plotterWeb.StartTuning1Rx[i] = this.plotter1.StartTuning1Rx[i];
					this.plotterWeb.StartTuning2Rx[i] = this.plotter1.StartTuning2Rx[i];
					this.plotterWeb.StopTuning1Rx[i] = this.plotter1.StopTuning1Rx[i];
					this.plotterWeb.StopTuning2Rx[i] = this.plotter1.StopTuning2Rx[i];
				}
				this.plotterWeb.DrawPlot();
				this.plotterWeb.DrawToBitmap(bitmap, this.plotterWeb.ClientRectangle);
				// The image is written to plot1.png first and then copied over plot.png, so
				// plot.png changes only after a complete new image exists.
				string text = string.Format("{0}\\plot1.png", this.PlotWebPath);
				string text2 = string.Format("{0}\\plot.png", this.PlotWebPath);
				// Through a FileStream, so the path is mapped as every other file path is.
				using (FileStream png = File.Create(text))
					bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
				File.Copy(text, text2, true);
			}
		}
		/// <summary>
		/// Tolerance is ten times the frequency span per pixel, capped at 2500. A 192000 span on a
		/// 960-pixel plot gives 200 per pixel and a tolerance of 2000.
		/// </summary>
		private void SetMousePosTolerance()
		{
			this.MousePosTolerance = 10 * (int)((this.plotter1.StopFreq - this.plotter1.StartFreq) / this.plotter1.Width);
			if (this.MousePosTolerance > 2500)
			{
				this.MousePosTolerance = 2500;
			}
		}
		/// <summary>
		/// Clamps the active receiver's tuning so its filter stays inside the displayed span around
		/// the LO. Symmetric modes keep half the filter width from each edge. Types 1 and 3 reserve
		/// SSB start plus width only on the upper side, types 2 and 4 only on the lower side, and
		/// other types on both.
		/// </summary>
		private void SetTuneFreqLimit()
		{
			// These starting values are replaced in every branch below.
			int num = this.SamplingFrequency / 2;
			int num2 = this.SamplingFrequency / 2;
			long num3 = 0L;
			long num4 = 0L;
			long uI_TuningFreq = 0L;
			if (this.ActiveRx.UI_DemodType == 0 || this.ActiveRx.UI_DemodType == 5 || this.ActiveRx.UI_DemodType == 6 || this.ActiveRx.UI_DemodType == 7 || this.ActiveRx.UI_DemodType == 8 || this.ActiveRx.UI_DemodType == 9 || this.ActiveRx.UI_DemodType == ID_MODE_RTTY || this.ActiveRx.UI_DemodType == ID_MODE_CW_NW || this.ActiveRx.UI_DemodType == ID_MODE_WB_FM_PLUS)
			{
				num = this.DisplSpectrumBW / 2 - (int)this.ActiveRx.UI_FilterBW / 2;
				num2 = -this.DisplSpectrumBW / 2 + (int)this.ActiveRx.UI_FilterBW / 2;
			}
			else if (this.ActiveRx.UI_DemodType == 1 || this.ActiveRx.UI_DemodType == 3)
			{
				num = this.DisplSpectrumBW / 2 - (int)this.ActiveRx.UI_SSBFilterStart - (int)this.ActiveRx.UI_FilterBW;
				num2 = -this.DisplSpectrumBW / 2;
			}
			else if (this.ActiveRx.UI_DemodType == 2 || this.ActiveRx.UI_DemodType == 4)
			{
				num = this.DisplSpectrumBW / 2;
				num2 = -this.DisplSpectrumBW / 2 + (int)this.ActiveRx.UI_SSBFilterStart + (int)this.ActiveRx.UI_FilterBW;
			}
			else
			{
				num = this.DisplSpectrumBW / 2 - (int)this.ActiveRx.UI_SSBFilterStart - (int)this.ActiveRx.UI_FilterBW;
				num2 = -this.DisplSpectrumBW / 2 + (int)this.ActiveRx.UI_SSBFilterStart + (int)this.ActiveRx.UI_FilterBW;
			}
			// Example: span 192000, filter 10000 in a symmetric mode, so max = 91000 and min =
			// -91000. With the LO at 7000000, tuning is held within 6909000 to 7091000.
			num3 = (long)this.HwFlux.UI_LoFreq + (long)num;
			num4 = (long)this.HwFlux.UI_LoFreq + (long)num2;
			uI_TuningFreq = this.ActiveRx.UI_TuningFreq;
			// Both checks test the value read before clamping. If the bounds ever cross, the upper
			// one is written last and wins.
			if (uI_TuningFreq < num4)
			{
				this.ActiveRx.UI_TuningFreq = num4;
			}
			if (uI_TuningFreq > num3)
			{
				this.ActiveRx.UI_TuningFreq = num3;
			}
		}
		/// <summary>
		/// Returns freq clamped to LO plus the CalcFreqLimits bounds for the given mode and width.
		/// Frequencies already in range come back unchanged.
		/// </summary>
		private long CalcDeltaFreq(long freq, int demod, int demod_sub, int bw, ref bool OverLimits)
		{
			long result = freq;
			long num = freq - (long)this.HwFlux.UI_LoFreq;
			int num2 = 0;
			int num3 = 0;
			this.CalcFreqLimits(demod, demod_sub, bw, ref num2, ref num3);
			if (num > (long)num2)
			{
				result = (long)this.HwFlux.UI_LoFreq + (long)num2;
			}
			if (num < (long)num3)
			{
				result = (long)this.HwFlux.UI_LoFreq + (long)num3;
			}
			return result;
		}
		/// <summary>
		/// Reports transmit only when the FDMDUO object exists and its PTT is set, and false when
		/// it is null.
		/// </summary>
		private bool GetCATtxStatus()
		{
			return this.FDMDUO != null && this.FDMDUO.HW_PTT;
		}
		private bool GetInvertCatTxStatus()
		{
			return this.InvertCatTxStatus;
		}
		/// <summary>
		/// Absolute lowest tuning for the mode, which is LO plus the negative offset bound, cast to
		/// int.
		/// </summary>
		private int CalcMinDemodFreq(int demod, int demod_sub, int bw)
		{
			int result = 0;
			int num = 0;
			int num2 = 0;
			this.CalcFreqLimits(demod, demod_sub, bw, ref num, ref num2);
			result = (int)(this.HwFlux.UI_LoFreq + (long)num2);
			return result;
		}
		/// <summary>
		/// Absolute highest tuning for the mode, which is LO plus the positive offset bound, cast
		/// to int.
		/// </summary>
		private int CalcMaxDemodFreq(int demod, int demod_sub, int bw)
		{
			int result = 0;
			int num = 0;
			int num2 = 0;
			this.CalcFreqLimits(demod, demod_sub, bw, ref num, ref num2);
			result = (int)(this.HwFlux.UI_LoFreq + (long)num);
			return result;
		}
		/// <summary>
		/// Recomputes the active receiver's offset from its tuning, clamps it to the mode's bounds
		/// and rounds the result to the step.
		/// </summary>
		private void CalcDeltaFreq()
		{
			long num = this.ActiveRx.UI_TuningFreq;
			int num2 = (int)(num - (long)this.HwFlux.UI_LoFreq);
			int num3 = this.DisplSpectrumBW / 2;
			int num4 = this.DisplSpectrumBW / 2;
			// The preset half-span values remain only when CalcFreqLimits assigns nothing, which
			// happens for ID_MODE_ECSS sub-modes other than 0 to 2. In that case both bounds are
			// DisplSpectrumBW/2.
			this.CalcFreqLimits(this.ActiveRx.UI_DemodType, this.ActiveRx.UI_ECSSType, this.ActiveRx.UI_FilterBW, ref num3, ref num4);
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
			this.ActiveRx.UI_DeltaFreq = num2;
			// LockToCF puts the receiver on the LO itself, whatever the clamped offset was.
			if (this.ActiveRx.LockToCF)
			{
				this.ActiveRx.UI_DeltaFreq = 0;
			}
			// Limit checking inside RoundFreq is skipped while the mode box reads "WB FM".
			this.ActiveRx.UI_TuningFreq = this.RoundFreq((long)this.HwFlux.UI_LoFreq + (long)this.ActiveRx.UI_DeltaFreq, this.ActiveRx.FreqStep, this.ActiveRx.UI_DemodType, this.ActiveRx.UI_ECSSType, (int)this.ActiveRx.UI_FilterBW, this.comboMode.Text != "WB FM");
		}
		/// <summary>
		/// Outputs the allowed offset range from the LO for a mode and filter width. Example: span
		/// 192000 and bw 3000 in type 3 give max 93000 and min -96000. For ID_MODE_ECSS with a
		/// sub-mode outside 0 to 2, both refs keep the caller's values.
		/// </summary>
		private void CalcFreqLimits(int demod, int demod_sub_mode, int bw, ref int max_delta, ref int min_delta)
		{
			if (demod == 0 || demod == 5 || demod == 6 || demod == 7 || demod == 8 || demod == 9 || demod == 10 || demod == ID_MODE_RTTY || demod == ID_MODE_CW_NW || demod == ID_MODE_WB_FM_PLUS)
			{
				max_delta = this.DisplSpectrumBW / 2 - bw / 2;
				min_delta = -(this.DisplSpectrumBW / 2) + bw / 2;
				return;
			}
			// Types 1 and 2 use half the width plus UI_CwShDeltaFreq on one side and the full
			// half-span on the other.
			if (demod == 1)
			{
				max_delta = this.DisplSpectrumBW / 2 - bw / 2 - this.UI_CwShDeltaFreq;
				min_delta = -(this.DisplSpectrumBW / 2);
				return;
			}
			if (demod == 2)
			{
				max_delta = this.DisplSpectrumBW / 2;
				min_delta = -(this.DisplSpectrumBW / 2) + bw / 2 + this.UI_CwShDeltaFreq;
				return;
			}
			// Types 3 and 4 reserve the whole width on one side only, type 3 on the upper side and
			// type 4 on the lower side.
			if (demod == 3)
			{
				max_delta = this.DisplSpectrumBW / 2 - bw;
				min_delta = -(this.DisplSpectrumBW / 2);
				return;
			}
			if (demod == 4)
			{
				max_delta = this.DisplSpectrumBW / 2;
				min_delta = -(this.DisplSpectrumBW / 2) + bw;
				return;
			}
			// ECSS sub-mode 0 reserves the width below, 1 above, and 2 on both sides.
			if (demod == ID_MODE_ECSS)
			{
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
					return;
				}
			}
			max_delta = this.DisplSpectrumBW / 2 - bw / 2;
			min_delta = -(this.DisplSpectrumBW / 2) + bw / 2;
		}
		/// <summary>
		/// Returns the widest filter that still fits the span at the current offset. When LockToCF
		/// is set and the receiver is off the LO, it returns a fixed 24000, or 25000 for types 8
		/// and ID_MODE_WB_FM_PLUS.
		/// </summary>
		private int CalcBwLimit()
		{
			long num = 0L;
			if (this.ActiveRx.LockToCF && this.ActiveRx.UI_TuningFreq != (long)this.HwFlux.UI_LoFreq)
			{
				if (this.ActiveRx.UI_DemodType != 8 && this.ActiveRx.UI_DemodType != ID_MODE_WB_FM_PLUS)
				{
					num = 24000L;
				}
				else
				{
					num = 25000L;
				}
				return (int)num;
			}
			if (this.ActiveRx.UI_DemodType == 0 || this.ActiveRx.UI_DemodType == 5 || this.ActiveRx.UI_DemodType == 6 || this.ActiveRx.UI_DemodType == 7 || this.ActiveRx.UI_DemodType == 8 || this.ActiveRx.UI_DemodType == 9 || this.ActiveRx.UI_DemodType == 10 || this.ActiveRx.UI_DemodType == ID_MODE_RTTY || this.ActiveRx.UI_DemodType == ID_MODE_CW_NW || this.ActiveRx.UI_DemodType == ID_MODE_WB_FM_PLUS)
			{
				// A centred filter may reach both edges, so its width is twice the distance to the
				// nearer upper edge. Half-span 96000 and offset 16000 give 160000.
				num = 2L * ((long)(this.DisplSpectrumBW / 2) - (long)this.ActiveRx.UI_TuningFreq + (long)this.HwFlux.UI_LoFreq);
			}
			else if (this.ActiveRx.UI_DemodType == 1)
			{
				// One-sided modes get the distance to one edge, and types 1 and 2 also subtract or
				// add the UI_CwShDeltaFreq shift.
				num = (long)(this.DisplSpectrumBW / 2) - (long)this.ActiveRx.UI_TuningFreq - (long)this.UI_CwShDeltaFreq + (long)this.HwFlux.UI_LoFreq;
			}
			else if (this.ActiveRx.UI_DemodType == 2)
			{
				num = (long)(this.DisplSpectrumBW / 2) - (long)this.HwFlux.UI_LoFreq + (long)this.ActiveRx.UI_TuningFreq + (long)this.UI_CwShDeltaFreq;
			}
			else if (this.ActiveRx.UI_DemodType == 3)
			{
				num = (long)(this.DisplSpectrumBW / 2 - (int)this.ActiveRx.UI_TuningFreq + (int)this.HwFlux.UI_LoFreq);
			}
			else if (this.ActiveRx.UI_DemodType == ID_MODE_ECSS)
			{
				int uI_ECSSType = (int)this.ActiveRx.UI_ECSSType;
				if (uI_ECSSType != 0)
				{
					if (uI_ECSSType != 1)
					{
						if (uI_ECSSType == 2)
						{
							num = 2L * ((long)(this.DisplSpectrumBW / 2) - (long)this.ActiveRx.UI_TuningFreq + (long)this.HwFlux.UI_LoFreq);
						}
					}
					else
					{
						num = (long)(this.DisplSpectrumBW / 2 - (int)this.HwFlux.UI_LoFreq + (int)this.ActiveRx.UI_TuningFreq);
					}
				}
				else
				{
					num = (long)(this.DisplSpectrumBW / 2 - (int)this.ActiveRx.UI_TuningFreq + (int)this.HwFlux.UI_LoFreq);
				}
			}
			else
			{
				// Types not listed above, including 4, measure toward the lower edge, which is
				// half-span plus offset.
				num = (long)(this.DisplSpectrumBW / 2 - (int)this.HwFlux.UI_LoFreq + (int)this.ActiveRx.UI_TuningFreq);
			}
			return (int)num;
		}
		/// <summary>
		/// Sets UserStepListIdx to the interval holding step_in in an ascending list. A value below
		/// the first entry gives 0, and one at or above the last gives the last index. With {10,
		/// 100, 1000} and 500, the index is 1. A null or empty list leaves the index unchanged.
		/// </summary>
		private void CalcPresetStepIdx(int step_in)
		{
			bool flag = false;
			if (this.UserStepList == null)
			{
				return;
			}
			if (this.UserStepList.Length > 0)
			{
				if (step_in < this.UserStepList[0])
				{
					this.UserStepListIdx = 0;
					return;
				}
				if (step_in >= this.UserStepList[this.UserStepList.Length - 1])
				{
					this.UserStepListIdx = this.UserStepList.Length - 1;
					return;
				}
				// flag keeps the first matching interval, so duplicate entries resolve to the
				// lower index.
				for (int i = 0; i < this.UserStepList.Length - 1; i++)
				{
					if (!flag && step_in >= this.UserStepList[i] && step_in < this.UserStepList[i + 1])
					{
						this.UserStepListIdx = i;
						flag = true;
					}
				}
			}
		}
		/// <summary>
		/// Same interval search as CalcPresetStepIdx, applied to bw_in over BwPresetVector and
		/// storing into BwPresetIdx.
		/// </summary>
		private void CalcBWPresetStepIdx(int bw_in)
		{
			if (this.BwPresetVector == null)
			{
				return;
			}
			if (this.BwPresetVector.Length > 0)
			{
				bool flag = false;
				if (bw_in < this.BwPresetVector[0])
				{
					this.BwPresetIdx = 0;
					return;
				}
				if (bw_in >= this.BwPresetVector[this.BwPresetVector.Length - 1])
				{
					this.BwPresetIdx = this.BwPresetVector.Length - 1;
					return;
				}
				for (int i = 0; i < this.BwPresetVector.Length - 1; i++)
				{
					if (!flag && bw_in >= this.BwPresetVector[i] && bw_in < this.BwPresetVector[i + 1])
					{
						this.BwPresetIdx = i;
						flag = true;
					}
				}
			}
		}
		/// <summary>
		/// The reply holds two zero-terminated ASCII strings, device name then hardware version.
		/// Both refs are left unchanged when the command does not return 0.
		/// </summary>
		private void GetDevId(ref string DeviceNameString, ref string HardwareVersionString)
		{
			byte[] array = new byte[0];
			if (Management.CmdGetDevId(out array) == 0)
			{
				ASCIIEncoding asciiencoding = new ASCIIEncoding();
				// The first zero ends the name, and the version is read from just after it up to
				// the next zero.
				int num = Array.IndexOf<byte>(array, 0);
				int count = num - 0;
				DeviceNameString = asciiencoding.GetString(array, 0, count);
				int num2 = num + 1;
				num = Array.IndexOf<byte>(array, 0, num2);
				count = num - num2;
				HardwareVersionString = asciiencoding.GetString(array, num2, count);
			}
		}
		/// <summary>
		/// Snaps freq to the step when UseStepSnap is on and step is not 1, and otherwise returns
		/// it untouched with no limit check.
		/// </summary>
		private long RoundFreq(long freq, int step, int demod, int demod_sub, int bw, bool CheckLimits)
		{
			long num = freq;
			if (this.UseStepSnap && step != 1)
			{
				// In this frequency range, with step 8330 or 8333, the remainder within each
				// 100000 block is snapped to the nearest entry of the fixed table below instead of
				// to a multiple of step.
				if (freq >= 117965000L && freq <= 137010000L && (step == 8330 || step == 8333))
				{
					long num2 = 0L;
					long num3 = 0L;
					long num4 = 0L;
					num4 = freq / 100000L;
					num2 = num4 * 100000L;
					num3 = freq - num2;
					long[] array = new long[]
					{
						0L,
						8300L,
						16700L,
						25000L,
						33300L,
						41700L,
						50000L,
						58300L,
						66700L,
						75000L,
						83300L,
						91700L,
						100000L
					};
					num = freq;
					for (int i = 0; i < array.Length; i++)
					{
						if (num3 == array[i])
						{
							num = num2 + num3;
							break;
						}
						// Example: 118012000 has block 118000000 and remainder 12000, which lies
						// between 8300 and 16700. It is 3700 from the lower entry and 4700 from
						// the upper one, so it snaps to 118008300. Ties go to the lower entry.
						if (i < array.Length - 1 && num3 > array[i] && num3 < array[i + 1])
						{
							long num5 = num3 - array[i];
							long num6 = array[i + 1] - num3;
							if (num5 <= num6)
							{
								num3 = array[i];
							}
							else
							{
								num3 = array[i + 1];
							}
							num = num2 + num3;
							break;
						}
					}
				}
				else
				{
					// Rounds to the nearest multiple of step, with ties going down. Step 1000
					// turns 7012600 into 7013000 (400 up against 600 down).
					double num7 = (double)freq / (double)step;
					long num8 = (long)num7 * (long)step;
					long num9 = (long)((long)num7 + 1L) * (long)step;
					if (freq >= num8 || freq <= num9)
					{
						if (freq - num8 <= num9 - freq)
						{
							num = num8;
						}
						else
						{
							num = num9;
						}
					}
				}
				// The bounds are snapped inward to the step grid: the upper one is floored, and
				// the lower one becomes the next multiple above its floor. With LO 7000000, bounds
				// ±91000 and step 1000, the clamp range is 6910000 to 7091000.
				if (CheckLimits)
				{
					double num10 = 0.0;
					int num11 = 0;
					int num12 = 0;
					this.CalcFreqLimits(demod, demod_sub, bw, ref num11, ref num12);
					long num13 = (long)this.HwFlux.UI_LoFreq + (long)num11;
					long num14 = (long)this.HwFlux.UI_LoFreq + (long)num12;
					num10 = (double)((float)((long)this.HwFlux.UI_LoFreq + (long)num11) / (float)step);
					num13 = (long)num10 * (long)step;
					num10 = (double)((float)((long)this.HwFlux.UI_LoFreq + (long)num12) / (float)step);
					num14 = (long)(num10 + 1.0) * (long)step;
					if (num > num13)
					{
						num = num13;
					}
					if (num < num14)
					{
						num = num14;
					}
				}
			}
			return num;
		}
		/// <summary>
		/// Accessors for the active receiver's manual audio filter flags. The setters always return
		/// 0.
		/// </summary>
		private int SetAudioFilterManual(bool val)
		{
			this.ActiveRx.AudioFilterManual = val;
			return 0;
		}
		private bool GetAudioFilterManual()
		{
			return this.ActiveRx.AudioFilterManual;
		}
		private bool GetAFManFilter()
		{
			return this.ActiveRx.AFManFilter;
		}
		private int SetAFManFilter(bool val)
		{
			this.ActiveRx.AFManFilter = val;
			return 0;
		}
		/// <summary>
		/// Sets IF tuning on the receiver at index RxId. It always returns 0.
		/// </summary>
		private int SetRxIfTuning(int RxId, bool val)
		{
			this.HwFlux.VRXVector[RxId].IFTuningEnabled = val;
			return 0;
		}
		/// <summary>
		/// Tunes receiver RecvId from an IF request. The receiver is selected through its button
		/// when it is not already selected, then made active, and its GUI is loaded.
		/// </summary>
		public int SetTuneFromIF(int RecvId, long Freq)
		{
			VRX vrx = this.HwFlux.VRXVector[RecvId];
			if (this.VRXStatusVector[RecvId] != VRXButtonStatus.Selected)
			{
				this.BtnVRCk(RecvId);
			}
			// ActiveRx must point at this receiver before SetTuneFreq, because the tuning call
			// acts on ActiveRx.
			this.ActiveRx = vrx;
			this.LoadRXGui(vrx, false, false);
			this.SetTuneFreq(this.ActiveRx, Freq, true, true, false);
			return 0;
		}
		/// <summary>
		/// Overload that tunes whichever receiver is already active, without changing the
		/// selection.
		/// </summary>
		public void SetTuneFromIF(long Freq)
		{
			this.SetTuneFreq(this.ActiveRx, Freq, true, true, false);
		}
	}
}
