/*
 * Refreshes the main receiver form on each call: meters, mute state, filter overlays and
 * CAT-driven tuning. A heavier block of labels, buttons and file-position updates runs only when
 * UIRefreshCounter reaches zero, which then reloads it to 8. The filter edges
 * StartTuning1/StopTuning1 and StartTuning2/StopTuning2 are recomputed near the end of every call
 * from the active receiver, and the next heavy block reads them to set the tuning-span bar, so the
 * two halves share state across calls. The record/playback status read after CheckRecProc picks
 * one of four button and label layouts. Any exception ends the rest of the call without being
 * reported.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO;

namespace MiraLin
{
	public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
	{
		/// <summary>
		/// mainString is used only as the prefix of recording-log lines, and RefreshWaterfall gates
		/// the waterfall and range-control redraw near the end. RefreshCount grows by one on every
		/// call, whether or not the heavy block runs.
		/// </summary>
		private void TimerRoutine(string mainString, bool RefreshWaterfall)
		{
			try
			{
				// CmdFreq collects the LO text for lblFlo. If no branch of the
				// frequency-translation region below assigns it, the label is set to the empty
				// string.
				string CmdFreq = "";
				RefreshCount++;

			    GetCpuLoad();
				
				// The heavy block runs when the counter is 0 and reloads it to 8, and the else
				// branch counts it down, so the block runs on one call in nine: 0 runs and sets 8,
				// then eight calls decrement 8,7,…,1 back down to 0.
				if (UIRefreshCounter == 0)
				{					
				    // In offline mode with the protection flag set and the first receiver on DRM,
				    // wall time between heavy refreshes accumulates in DrmTime. The first pass
				    // only records a baseline in DrmUpdateTime, so earlier time is not counted.
				    // After that, heavy refreshes 0.9 s apart add 0.9 s each until DrmTime reaches
				    // MaxDrmTimeSec, when playback is stopped and the message box shown.
				    if (OfflineMode && DrmProtectionActive && (HwFlux.VRXVector[0].UI_DemodType == (int)DemodMode.drm))
					{
						if (DrmFirstUpdate)
						{
							DrmUpdateTime = DateTime.Now;
							DrmFirstUpdate = false;
						}
						
						TimeSpan DrmUpdatePeriod = DateTime.Now.Subtract(DrmUpdateTime);
						DrmUpdateTime = DateTime.Now;
						DrmTime = DrmTime.Add(DrmUpdatePeriod);
						if (DrmTime.TotalSeconds >= MaxDrmTimeSec)
						{
							 StopDrmPlay();							
							 MessageBox.Show("Maximum DRM use time in offline mode is 2 minutes, " +
										"connect to FDM-S1, FDM-S2, FDM-S3, or FDM-DUO to remove this limitation.", "Information",
										MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							
						}

					}
									

					#region Tune Span
					// Keeps the tuning-span bar in step with the filter edges computed at the end
					// of an earlier call. Refresh is called only when a bound differs, so an
					// unchanged span causes no redraw. Any mode other than DSB and ECSS uses band
					// 1.
					if (comboMode.Text == "DSB")
					{
						// DSB spans StartTuning1 to StopTuning1. ECSS "ALL" covers both sidebands,
						// from StartTuning1 to StopTuning2. ECSS USB uses only band 1, and ECSS LSB uses only band 2.
						if ((freqScrollBar3.StartTuneSpan != StartTuning1) ||
							(freqScrollBar3.StopTuneSpan != StopTuning1))
						{
							freqScrollBar3.StartTuneSpan = StartTuning1;
							freqScrollBar3.StopTuneSpan = StopTuning1;
							freqScrollBar3.Refresh();
						}
					}
					else if (comboMode.Text == "ECSS")
					{
						// UI_ECSSType 0 and 1 select a single band and 2 selects both. Any other
						// value leaves the bar unchanged.
						switch (ActiveRx.UI_ECSSType)
						{
							//USB
							case 0:
								if ((freqScrollBar3.StartTuneSpan != StartTuning1) ||
									(freqScrollBar3.StopTuneSpan != StopTuning1))
								{
									freqScrollBar3.StartTuneSpan = StartTuning1;
									freqScrollBar3.StopTuneSpan = StopTuning1;
									freqScrollBar3.Refresh();
								}
								break;

							//LSB
							case 1:
								if ((freqScrollBar3.StartTuneSpan != StartTuning2) ||
									(freqScrollBar3.StopTuneSpan != StopTuning2))
								{
									freqScrollBar3.StartTuneSpan = StartTuning2;
									freqScrollBar3.StopTuneSpan = StopTuning2;
									freqScrollBar3.Refresh();
								}
								break;

							//ALL
							case 2:
								if ((freqScrollBar3.StartTuneSpan != StartTuning1) ||
									(freqScrollBar3.StopTuneSpan != StopTuning2))
								{
									freqScrollBar3.StartTuneSpan = StartTuning1;
									freqScrollBar3.StopTuneSpan = StopTuning2;
									freqScrollBar3.Refresh();
								}
								break;
						}
					}	
					else
					{
						if ((freqScrollBar3.StartTuneSpan != StartTuning1) ||
							(freqScrollBar3.StopTuneSpan != StopTuning1))
						{
							freqScrollBar3.StartTuneSpan = StartTuning1;
							freqScrollBar3.StopTuneSpan = StopTuning1;
							freqScrollBar3.Refresh();
						}
					}
					#endregion
					
					// Notch markers on the spectrum are placed at centre ± half bandwidth and
					// converted to plot positions by CalcPoint. For example, a notch at 1000 Hz
					// with width 200 gives edges at 900 and 1100. This runs only on heavy
					// refreshes.
					double d1 = 0;
					double d2 = 0;
					string SFreqMeasUnit = "";
					plotter1.Notch1Start = CalcPoint(Convert.ToDouble(HwFlux.UI_Notch1FreqL - HwFlux.UI_Notch1BW / 2));
					plotter1.Notch1Stop = CalcPoint(Convert.ToDouble(HwFlux.UI_Notch1FreqL + HwFlux.UI_Notch1BW / 2));
					plotter1.Notch2Start = CalcPoint(Convert.ToDouble(HwFlux.UI_Notch2FreqL - HwFlux.UI_Notch2BW / 2));
					plotter1.Notch2Stop = CalcPoint(Convert.ToDouble(HwFlux.UI_Notch2FreqL + HwFlux.UI_Notch2BW / 2));

					// The notch captions follow the chosen unit: in kHz a 1500 Hz notch reads 1.5
					// formatted by FreqFormatStr plus "kHz". If FreqMeasUnit is neither Hz nor
					// kHz, both values stay 0 with no unit suffix.
					if (FreqMeasUnit == FreqUnits.Hz)
					{
						d1 = HwFlux.UI_Notch1FreqL;
						d2 = HwFlux.UI_Notch2FreqL;
						SFreqMeasUnit = "Hz";
					}
					if (FreqMeasUnit == FreqUnits.kHz)
					{
						d1 = HwFlux.UI_Notch1FreqL*0.001;
						d2 = HwFlux.UI_Notch2FreqL*0.001;
						SFreqMeasUnit = "kHz";
					}

					plotter1.Notch1Str = d1.ToString(FreqFormatStr) + SFreqMeasUnit;
					plotter1.Notch2Str = d2.ToString(FreqFormatStr) + SFreqMeasUnit;

					int PosPerc = 0;
					TimeSpan FileTime = new TimeSpan();
					TimeSpan FileLengh = new TimeSpan();
					string SFileTime = "";
					string SFileLengh = "";
										
					// CheckRecProc is called just before DllRecPlayStatus is read. Going by what
					// each case shows, 0 is idle, 1 is recording (red labels, "Recording on
					// file"), 2 is file playback (pause button, "Playing file") and 3 is paused
					// playback. Each case writes one log line when IsDllRecPlayStatusChanged and
					// recording logging are both set, then clears the change flag so the line is
					// not written again on later calls.
					CheckRecProc();
					switch (DllRecPlayStatus)
					{
						#region Stop
						case 0:
							// A pending ForceStop stops recording or playback and is then cleared,
							// with its last value kept in oldForceStop. With loop A-B active,
							// playback restarts at once through PlayFile and the case breaks
							// early. The buttons then show the playing layout instead of the idle
							// one below.
							if (ForceStop)					
							{
								if (IsDllRecPlayStatusChanged && IsSchedRecordingLogEnabled())
								{
									RecordingLogString = string.Format("{0} TimerRoutine(..): ForceStop is {1}, DllRecPlayStatus is {2}", mainString, ForceStop.ToString(),
										DllRecPlayStatus.ToString());
									tsRec.FillTimeStampList(RecordingLogString);
								}

								StopREC_PLAY(false);
								oldForceStop = ForceStop;		
								ForceStop = false;
								//allowed loopAb during playback
								if (LoopABActive)
								{
									ForceResetZoomFlag = true;
									StopDemodThread();
									colorSlider1.Enabled = true;
									PlayFile(false, false);
									btnStartRec.Enabled = false;
									ControlBackgroundImg.SetGuiItemBackImage(btnStartRec, "btnRecDimmed");
									if (!ClientMode)
									{
										btnStopRec.Enabled = true;
									}
									ControlBackgroundImg.SetGuiItemBackImage(btnStopRec, "btnStop");
									ControlBackgroundImg.SetGuiItemBackImage(btnPlay, "btnPause");
									toolTip1.SetToolTip(btnPlay, "PAUSE\nKeyboard Shortcut : CTRL+P");
									break;
								}
							}
							// Idle layout: the record, play and load buttons are enabled only
							// outside client mode, and stop is dimmed. The message label shows the
							// opened file or "No file selected.", except while CheckRecProcStatus
							// is WAIT_START, when lblMSG text is left as it is.
							if (!ClientMode)
							{
								btnStartRec.Enabled = true;
							}
							btnStopRec.Enabled = false;
							ControlBackgroundImg.SetGuiItemBackImage(btnStopRec, "btnStopDimmed");

							if (IsDllRecPlayStatusChanged && IsSchedRecordingLogEnabled())
							{
								RecordingLogString = string.Format("{0} TimerRoutine(..): ForceStop is {1}, DllRecPlayStatus is {2}", mainString, ForceStop.ToString(),
									DllRecPlayStatus.ToString());
								tsRec.FillTimeStampList(RecordingLogString);
							}
							IsDllRecPlayStatusChanged = false;
							if (!ClientMode)
							{
								btnPlay.Enabled = true;
							}
							panSetup1.Enabled = true;
							if (PlayFileName != "")
							{
								if (CheckRecProcStatus != CheckRecStatus.WAIT_START)
								{
									SetlblMsg("Opened file: ", FileName + "   Created on: " + PlayFileCreationDate + " " + PlayFileCreationTime);
									lblMSG.ForeColor = Color.Silver;
								}
								ControlBackgroundImg.SetGuiItemBackImage(btnPlay, "btnPlayGreen");
								toolTip1.SetToolTip(btnPlay, "PLAY\nKeyboard Shortcut : CTRL+P");
							}
							else
							{
								if (CheckRecProcStatus != CheckRecStatus.WAIT_START)
								{
									lblMSG.Text = "No file selected.";
									lblMSG.ForeColor = Color.Silver;
								}
								ControlBackgroundImg.SetGuiItemBackImage(btnPlay, "btnPlay");
								toolTip1.SetToolTip(btnPlay, "PLAY\nKeyboard Shortcut : CTRL+P");
							}
							
							lblMSG.Refresh();
							if (!ClientMode)
							{
								btnLoadFile.Enabled = true;
							}
							EnableLoChange(true);							
							// PosPerc is 0 here, so the slider lands on 0 in both branches. The
							// FileDuration_ms test still matters: 0.0/0.0 gives NaN, and
							// Convert.ToInt32 throws on NaN, which would end the whole call. The
							// slider scale is percent, so 30,000 ms into a 120,000 ms file gives
							// 25.
							PosPerc = 0;
							// EnableTrackBarChange is cleared around every code-driven slider
							// write in this method and set back afterwards, so anything that tests
							// it can tell these writes from a user drag.
							EnableTrackBarChange = false;
							if (FileDuration_ms != 0)
							{
								colorSlider1.Value = Convert.ToInt32(((double)PosPerc / (double)FileDuration_ms) * 100);
							}
							else
							{
								colorSlider1.Value = 0;
							}
							EnableTrackBarChange = true;							
							if (!ClientMode)
							{
								btnLoadFile.Enabled = true;
							}
							// Times are shown as H:MM:SS built from TimeSpan parts, so 3,725,000
							// ms gives 1:02:05. TimeSpan.Hours runs 0–23, so a length of a day or
							// more loses its days. The (int) cast limits FileDuration_ms to
							// Int32.MaxValue ms.
							FileTime = new TimeSpan(0, 0, 0, 0, PosPerc);
							FileLengh = new TimeSpan(0, 0, 0, 0, (int)FileDuration_ms);
							SFileTime = FileTime.Hours.ToString("0") + ":" + FileTime.Minutes.ToString("00") + ":" + FileTime.Seconds.ToString("00");
							SFileLengh = FileLengh.Hours.ToString("0") + ":" + FileLengh.Minutes.ToString("00") + ":" + FileLengh.Seconds.ToString("00");
							lblFileTime.Text = SFileTime + " / " + SFileLengh;
							// The UTC label is the file's start time plus the position. At
							// position 0 in the idle state that is just FileStartTime, and the
							// label is blanked when no file name is set.
							PlayDate = FileStartTime.Add(FileTime);
							if (PlayFileName != "")
							{
								lblPlayUTC.Text = string.Format("UTC {0} {1}", PlayDate.ToShortDateString(), PlayDate.ToLongTimeString());
							}
							else
							{
								lblPlayUTC.Text = "";
							}
							lblFileTime.ForeColor = Color.Silver;
							lblPlayUTC.ForeColor = Color.Silver;
							// With live hardware, the frequency-lock box is enabled only when CAT,
							// a panadapter and the serial interface are all inactive. In WB FM it
							// is disabled at a sample rate of 384000 or less, and above that it
							// keeps its previous state in this case.
							if (!OfflineMode)
							{
								pictPower.Visible = true;
								if (!ActiveRx.CAT_Active && !IsPanAdapterActive() && !AorInterface.RS232Enabled)
								{
									if (comboMode.Text != "WB FM")
									{
										chkFreqLock.Enabled = true;
									}
									else
									{
										if (SampligFrequency <= 384000)
										{
											chkFreqLock.Enabled = false;
										}
									}
								}
							}
							if (!btnFormSetup.Enabled)
							{
								btnFormSetup.Enabled = true;
							}
							if (btnRX2.Visible)
							{
								btnRX2.Enabled = true;
							}
							break;
						#endregion

						#region Play Rec
						case 1:

							// Recording layout: record and play are disabled, load, the setup
							// button and the slider are locked, and LO changes are blocked. Only
							// the elapsed time is shown, unless a scheduled recording supplies its
							// length from UtcStop − UtcStart; 20:00 to 21:30 gives "… / 1:30:00".
							btnStartRec.Enabled = false;
							if (!ClientMode)
							{
								btnStopRec.Enabled = true;
							}
							ControlBackgroundImg.SetGuiItemBackImage(btnStopRec, "btnStop");

							if (IsDllRecPlayStatusChanged && IsSchedRecordingLogEnabled())
							{
								RecordingLogString = string.Format("{0} TimerRoutine(..): ForceStop is {1}, DllRecPlayStatus is {2}", mainString, ForceStop.ToString(),
									DllRecPlayStatus.ToString());
								tsRec.FillTimeStampList(RecordingLogString);
							}
							IsDllRecPlayStatusChanged = false;

							btnPlay.Enabled = false;
							ControlBackgroundImg.SetGuiItemBackImage(btnPlay, "btnPlayDimmed");
							toolTip1.SetToolTip(btnPlay, "PLAY\nKeyboard Shortcut : CTRL+P");

							SetlblMsg("Recording on file: ", DllMsg);
							lblMSG.ForeColor = Color.Red;
							EnableLoChange(false);
							if (!ClientMode)
							{
								btnLoadFile.Enabled = false;
							}
							colorSlider1.Enabled = false;

							// The position is requested from Management only outside client mode.
							// In client mode PosPerc stays 0 and the elapsed time reads 0:00:00.
							if (!ClientMode)
							{
								Management.CmdGetPlayPos(ref PosPerc);
							}

							FileTime = new TimeSpan(0, 0, 0, 0, PosPerc);
							SFileTime = FileTime.Hours.ToString("0") + ":" + FileTime.Minutes.ToString("00") + ":" + FileTime.Seconds.ToString("00");
							lblFileTime.Text = SFileTime;

							if(bScheduledRecordingStarted)
							{
								try
								{
									TimeSpan recDuration = CurrentRec.UtcStop.Subtract(CurrentRec.UtcStart);
									SFileLengh = recDuration.Hours.ToString("0") + ":" + recDuration.Minutes.ToString("00") + ":" + recDuration.Seconds.ToString("00");
									lblFileTime.Text = SFileTime + " / " + SFileLengh;
								}
								catch (Exception)
								{
									// If computing the scheduled length throws, the exception is
									// absorbed here and EnableTrackBarChange is forced back to
									// true.
									if (!EnableTrackBarChange)
									{ 
										EnableTrackBarChange = true;
									}
								}
							}

							pictPower.Visible = false;
							chkFreqLock.Enabled = false;
							if (btnFormSetup.Enabled)
							{
								btnFormSetup.Enabled = false;
							}
							lblPlayUTC.Text = "";
							if (btnRX2.Visible)
							{
								btnRX2.Enabled = true;
							}							
							lblFileTime.ForeColor = Color.Red;
							lblPlayUTC.ForeColor = Color.Red;

							break;

						#endregion

						#region Rec Pause
						case 2:
							// Playback layout: stop is enabled and the play button turns into
							// pause. When RecordedFileType is 1, the setup panel is disabled
							// during playback.
							btnStartRec.Enabled = false;
							if (!ClientMode)
							{ 
								btnStopRec.Enabled = true; 
							}
							ControlBackgroundImg.SetGuiItemBackImage(btnStopRec, "btnStop");
							ControlBackgroundImg.SetGuiItemBackImage(btnPlay, "btnPause");
							toolTip1.SetToolTip(btnPlay, "PAUSE\nKeyboard Shortcut : CTRL+P");
							if (RecordedFileType == 1)
							{
								panSetup1.Enabled = false;
							}

							if (IsDllRecPlayStatusChanged && IsSchedRecordingLogEnabled())
							{
								RecordingLogString = string.Format("{0} TimerRoutine(..): ForceStop is {1}, DllRecPlayStatus is {2}", mainString, ForceStop.ToString(),
									DllRecPlayStatus.ToString());
								tsRec.FillTimeStampList(RecordingLogString);
							}
							IsDllRecPlayStatusChanged = false;

							EnableLoChange(false);
							if (!ClientMode)
							{
								Management.CmdGetPlayPos(ref PosPerc);
							}

							// The slider shows the position as a percentage of FileDuration_ms.
							// With loop A-B active, a position below MkAPosition or above
							// MkBPosition (same percent scale) moves the slider and the file back
							// to MkAPosition. For example, with A=20 and B=60, position 61 seeks
							// to 20; positions equal to A or B are left alone here.
							EnableTrackBarChange = false;
							colorSlider1.Value = Convert.ToInt32(((double)PosPerc / (double)FileDuration_ms) * 100);
							if (LoopABActive)
							{
								if ((colorSlider1.Value < MkAPosition) || (colorSlider1.Value > MkBPosition))
								{
									colorSlider1.Value = MkAPosition;
									SetFilePosition((uint)colorSlider1.Value);
								}
							}
							EnableTrackBarChange = true;							
							if (!ClientMode)
							{
								btnLoadFile.Enabled = false;
							}
							FileTime = new TimeSpan(0, 0, 0, 0, PosPerc);
							FileLengh = new TimeSpan(0, 0, 0, 0, (int)FileDuration_ms);
							SFileTime = FileTime.Hours.ToString("0") + ":" + FileTime.Minutes.ToString("00") + ":" + FileTime.Seconds.ToString("00");
							SFileLengh = FileLengh.Hours.ToString("0") + ":" + FileLengh.Minutes.ToString("00") + ":" + FileLengh.Seconds.ToString("00");
							lblFileTime.Text = SFileTime + " / " + SFileLengh;
							PlayDate = FileStartTime.Add(FileTime);
							lblPlayUTC.Text = string.Format("UTC {0} {1}", PlayDate.ToShortDateString(), PlayDate.ToLongTimeString());
							lblFileTime.ForeColor = Color.LimeGreen;
							lblPlayUTC.ForeColor = Color.LimeGreen;

							pictPower.Visible = false;

							if (comboMode.Text != "WB FM")
							{
								chkFreqLock.Enabled = true;
							}
							else
							{
								if (SampligFrequency <= 384000)
								{
									chkFreqLock.Enabled = false;
								}
								else
								{
									chkFreqLock.Enabled = true;
								}
							}
							SetlblMsg("Playing file: ", DllMsg);
							lblMSG.ForeColor = Color.LimeGreen;
							lblMSG.Refresh();
							// File settings are applied once per request: ApplyFileSettings is
							// cleared after ApplyPlayFileSettings, so later calls do not reapply
							// them.
							if (ApplyFileSettings)
							{
								ApplyPlayFileSettings(ForceApplyPlayFileSettings, false);
								ApplyFileSettings = false;
							}

							// During playback and paused playback the second-receiver button is
							// disabled. In the idle and recording states it is enabled whenever
							// visible.
							if (btnRX2.Visible)
							{
								btnRX2.Enabled = false;
							}

							break;

						#endregion

						#region File Pause
						case 3:
							// Paused-playback layout: the play button shows the green play image
							// used to resume. Unlike case 1, CmdGetPlayPos is called here
							// regardless of client mode.
							btnStartRec.Enabled = false;
							if (!ClientMode)
							{ 
								btnStopRec.Enabled = true;
							}
							ControlBackgroundImg.SetGuiItemBackImage(btnStopRec, "btnStop");
							ControlBackgroundImg.SetGuiItemBackImage(btnPlay, "btnPlayGreen");
							toolTip1.SetToolTip(btnPlay, "PLAY\nKeyboard Shortcut : CTRL+P");
							if (RecordedFileType == 1)
							{
								panSetup1.Enabled = false;
							}

							if (IsDllRecPlayStatusChanged && IsSchedRecordingLogEnabled())
							{
								RecordingLogString = string.Format("{0} TimerRoutine(..): ForceStop is {1}, DllRecPlayStatus is {2}", mainString, ForceStop.ToString(),
									DllRecPlayStatus.ToString());
								tsRec.FillTimeStampList(RecordingLogString);
							}
							IsDllRecPlayStatusChanged = false;

							EnableLoChange(false);							
							SetlblMsg("Playing paused.   File: ", FileName + "   Created on: " + PlayFileCreationDate + " " + PlayFileCreationTime);
							lblMSG.ForeColor = Color.LimeGreen;
							lblMSG.Refresh();
							if (!ClientMode)
							{
								btnLoadFile.Enabled = false;
							}
							Management.CmdGetPlayPos(ref PosPerc);
							EnableTrackBarChange = false;
							colorSlider1.Value = Convert.ToInt32(((double)PosPerc / (double)FileDuration_ms) * 100);
							// Here the loop A-B bounds are inclusive: a position equal to
							// MkAPosition or MkBPosition also snaps to A. With A=20 and B=60, a
							// pause at position 60 seeks to 20.
							if (LoopABActive)
							{
								if ((colorSlider1.Value <= MkAPosition) || (colorSlider1.Value >= MkBPosition))
								{
									colorSlider1.Value = MkAPosition;
									SetFilePosition((uint)colorSlider1.Value);
								}
							}
							EnableTrackBarChange = true;							
							if (!ClientMode)
							{
								btnLoadFile.Enabled = false;
							}
							FileTime = new TimeSpan(0, 0, 0, 0, PosPerc);
							FileLengh = new TimeSpan(0, 0, 0, 0, (int)FileDuration_ms);
							SFileTime = FileTime.Hours.ToString("0") + ":" + FileTime.Minutes.ToString("00") + ":" + FileTime.Seconds.ToString("00");
							SFileLengh = FileLengh.Hours.ToString("0") + ":" + FileLengh.Minutes.ToString("00") + ":" + FileLengh.Seconds.ToString("00");
							lblFileTime.Text = SFileTime + " / " + SFileLengh;
							PlayDate = FileStartTime.Add(FileTime);
							lblPlayUTC.Text = string.Format("UTC {0} {1}", PlayDate.ToShortDateString(), PlayDate.ToLongTimeString());
							lblFileTime.ForeColor = Color.LimeGreen;
							lblPlayUTC.ForeColor = Color.LimeGreen;

							pictPower.Visible = false;
							if (comboMode.Text != "WB FM")
							{
								chkFreqLock.Enabled = true;
							}
							else
							{
								if (SampligFrequency <= 384000)
								{
									chkFreqLock.Enabled = false;
								}
								else
								{
									chkFreqLock.Enabled = true;
								}
							}

							if (btnRX2.Visible)
							{
								btnRX2.Enabled = false;
							}

							break;

						#endregion

					}

					// In WB FM the stereo label follows FMStereo, grey when mono is forced and red
					// otherwise.
					if (comboMode.Text == "WB FM")
					{
						lblStereo.Visible = FMStereo;
						lblStereo.ForeColor = (ActiveRx.UI_ForceMono) ? Color.Gray : Color.Red;
					}

					// When bit 0x01 of ExtIODllStatus is set, the error counter label is updated
					// only if either USB error count exceeds 1 and differs from the last stored
					// values, which are then saved in the Prev fields. Only the read count is
					// displayed.
					if ((ExtIODllStatus & 0x01) != 0)
					{
						if ((ExtIOReadUsbError > 1) || (ExtIOWriteUsbError > 1))
						{
							if ((ExtIOReadUsbError != PrevExtIOReadUsbError) || (ExtIOWriteUsbError != PrevExtIOWriteUsbError))
							{
								if (lblFifoFullCnt.Visible)
								{
									lblFifoFullCnt.Text = ExtIOReadUsbError.ToString();
								}

								PrevExtIOReadUsbError = ExtIOReadUsbError;
								PrevExtIOWriteUsbError = ExtIOWriteUsbError;
							}
						}
					}

					// Bit 0x0100 stamps OvrTime. For 0.5 s after the last stamp, lblOVR stays
					// visible and pictOverRange flips on each heavy refresh, which makes it blink;
					// after that both are hidden.
					if ((ExtIODllStatus & 0x0100) != 0)
					{
						OvrTime = DateTime.Now;
					}

					TimeSpan OvrPeriod;
					OvrPeriod = DateTime.Now.Subtract(OvrTime);
					if (OvrPeriod.TotalSeconds < 0.5)
					{
						lblOVR.Visible = true;
						if (!pictOverRange.Visible)
						{
							pictOverRange.Visible = true;
						}
						else
						{
							pictOverRange.Visible = false;
						}
					}
					else
					{
						lblOVR.Visible = false;
						pictOverRange.Visible = false;
					}

					// Panadapter selection 0 or 1 uses SetTuneOverRangePanel for the over-range
					// panel. Selection 2 sets panTuneOverRange from the step table in the
					// frequency-translation region instead.
					SetLblPresel();

					if (IndexComboPanAdapter <= 1)
					{
						SetTuneOverRangePanel();
					}

					// Once the second receiver form has finished initialising, its allowed LO
					// range is recomputed on each heavy refresh. The range and its tuning-range
					// label are pushed to the form only when a bound changed. If its LO now lies
					// outside the range, it is moved to the main receiver's LO.
					if (Rx2Open)
					{
						if (RX2Form.InitializationComplete)
						{
							long rx2maxFreq = 0;
							long rx2minFreq = 0;
							int rx2Idx = 0;

							CalcRx2FreqLimits(ref rx2maxFreq, ref rx2minFreq, ref rx2Idx);
							if ((RX2Form.MaxFreq != rx2maxFreq) ||
								(RX2Form.MinFreq != rx2minFreq))
							{
								RX2Form.MaxFreq = rx2maxFreq;
								RX2Form.MinFreq = rx2minFreq;
								RX2Form.SetLblTuningRange(rx2Idx);
							}

							if ((RX2Form.HwFlux.UI_LoFreq < rx2minFreq) ||
								(RX2Form.HwFlux.UI_LoFreq > rx2maxFreq))
							{
								RX2Form.ModifLoFreq(HwFlux.UI_LoFreq);
							}
						}
					}

					// The squelch icon for each of the four receivers shows when that receiver's
					// button is not Off, squelch is enabled and the signal is under threshold.
					// These lines index VRXVector 0–3 directly, so the vector must have at least
					// four entries.
					pictAgcSat.Visible = ActiveRx.AGCSat;
					lblAgcSat.Visible = ActiveRx.AGCSat;
					pictSql1.Visible = (VRXStatusVector[0] != VRXButtonStatus.Off) && HwFlux.VRXVector[0].UI_SquelchActive && (!HwFlux.VRXVector[0].OverSqlThr);
					pictSql2.Visible = (VRXStatusVector[1] != VRXButtonStatus.Off) && HwFlux.VRXVector[1].UI_SquelchActive && (!HwFlux.VRXVector[1].OverSqlThr);
					pictSql3.Visible = (VRXStatusVector[2] != VRXButtonStatus.Off) && HwFlux.VRXVector[2].UI_SquelchActive && (!HwFlux.VRXVector[2].OverSqlThr);
					pictSql4.Visible = (VRXStatusVector[3] != VRXButtonStatus.Off) && HwFlux.VRXVector[3].UI_SquelchActive && (!HwFlux.VRXVector[3].OverSqlThr);					
					// When labels show by LO, a station found for the current LO is drawn as
					// "frequency\nname" in its colour, 10 px right of the plot centre and 30 px
					// below the top border. Otherwise the cursor string is hidden.
					if (labelDisplayMode == LabelsDisplayModes.LOFreq)
					{
						string Freq = "";
						string Name = "";
						int Type = 0;
						Color col = plotter1.ContactColor;
						if (FindStation(HwFlux.UI_LoFreq, ref Freq, ref Name, ref Type, ref col))
						{
							plotter1.CursorStringPoint = new Point((plotter1.Width / 2) + 10, plotter1.BorderTop + 30);
							string str = string.Format("{0}\n{1}", Freq, Name);
							plotter1.SetCursorString(str, col);
							plotter1.CursorStringEnabled = true;
						}
						else
						{
							plotter1.CursorStringEnabled = false;
						}
					}
					// In WB FM and ECSS the tuning label shows the hardware PLL frequency, but
					// only while it lies within MinFreq..MaxFreq; outside that range the label
					// keeps its last value. Other modes show UI_TuningFreq.
					if (ActiveRx.UI_DemodType == (int)DemodMode.wbfm || ActiveRx.UI_DemodType == (int)DemodMode.ecss)
					{
						if (ActiveRx.HW_PLL_FREQ >= MinFreq && ActiveRx.HW_PLL_FREQ <= MaxFreq)
						{
							 UpdateTuningFreqLabel(ActiveRx.HW_PLL_FREQ);
						}
					}
					else
					{
						UpdateTuningFreqLabel(ActiveRx.UI_TuningFreq);
					}
					
					// The mode tested here is the active receiver's, but it is applied to every
					// receiver's open demod form. In WB FM and ECSS each open form is recentred on
					// every heavy refresh. In AM and DSB only the active receiver's form is
					// recentred, after UI_CwReverse is copied to HW_CwReverse, and
					// EnableSetDemodFormCenter is cleared so this happens once per request.
					for (int i = 0; i < HwFlux.VRXVector.Length; i++)
					{
						VRX VObj = HwFlux.VRXVector[i];
						if ((ActiveRx.UI_DemodType == (int)DemodMode.wbfm) || (ActiveRx.UI_DemodType == (int)DemodMode.ecss))
						{
						    if (VObj.DemodFormOpen)
						    {
						        SetDemodFormCenter(VObj);
						    }
						}

						if ((ActiveRx.UI_DemodType == (int)DemodMode.am) || (ActiveRx.UI_DemodType == (int)DemodMode.dsb))
						{
							
							if (EnableSetDemodFormCenter)
							{
								if (VObj.DemodFormOpen)
								{
									if (i == ActiveRx.RxIdx)
									{
										VObj.HW_CwReverse = VObj.UI_CwReverse;
										SetDemodFormCenter(VObj);
										EnableSetDemodFormCenter = false;
									}
								}
							}
						}
					}

					#region Freq Transl
					
					// In the idle and recording states the LO label comes from the live setup. The
					// checks run in order, and later ones overwrite CmdFreq and the labels: plain
					// LO first, then panadapter IF, down-converter, transverter, and last the DCM
					// settings on the device checked by name. During playback and pause, the
					// file's recording mode decides instead.
					if ((DllRecPlayStatus == 0) || (DllRecPlayStatus == 1))
					{
						if (!IsPanAdapterActive() &&
							!DwConvProp.DwConvMode &&
							!TransvProp.TransvMode)
						{
							if (!DwConvProp.DwConvModeFreqDefault || (!UseConfigTable))
							{
								if (!S3DcmProp.Config_Enabled)
								{
									lblPanadapter.Visible = false;
									lblSwap.Visible = false;
									if (FreqMeasUnit == FreqUnits.Hz)
									{
										CmdFreq = HwFlux.UI_LoFreq.ToString(FreqFormatStr) + "Hz";
									}
									else
									{
										double dFreq;
										dFreq = HwFlux.UI_LoFreq*0.001;
										CmdFreq = dFreq.ToString(FreqFormatStr) + "kHz";
									}
								}
							}
						}

                        if (IsPanAdapterActive())
						{
							lblPanadapter.Visible = true;
							if (!AorInterface.RS232Enabled)
							{
								lblPanadapter.Text = PanAdapterProp.PanAdapterName;
							}
							else
							{
								lblPanadapter.Text = "AR8600 PAN";
							}
							lblSwap.Visible = IsPanReverseIF();
							if (FreqMeasUnit == FreqUnits.Hz)
							{
								CmdFreq = PanAdapterProp.GetPanadapterIF(ActiveRx.UI_DemodType).ToString(FreqFormatStr) + "Hz";
							}
							else
							{
								double dFreq;
								dFreq = (PanAdapterProp.GetPanadapterIF(ActiveRx.UI_DemodType)) * 0.001;
								CmdFreq = dFreq.ToString(FreqFormatStr) + "kHz";
							}
						}
						
						// With panadapter selection 2, the over-range panel shows when the LO lies
						// outside every [startFreqRange, stopFreqRange] step. The first step
						// containing the LO with enableNotch set programs notch 2 from that step's
						// frequency and the shared BwNotch. changeStepFreq remembers that step so
						// this runs once per step entry; leaving all notch steps resets it to -1,
						// so re-entering applies it again.
						if (IndexComboPanAdapter == 2)
						{
							bool isOutRange = true;
							for (int i = 0; i < PanAdapterProp.numberOfStep; i++)
							{
								if (HwFlux.UI_LoFreq >= PanAdapterProp.startFreqRange[i] && HwFlux.UI_LoFreq <= PanAdapterProp.stopFreqRange[i])
								{
									isOutRange = false;
									break;
								}
							}
							panTuneOverRange.Visible = isOutRange;
							
							bool bFind = false;
							for (int i = 0; i < PanAdapterProp.numberOfStep; i++)
							{
								if (HwFlux.UI_LoFreq >= PanAdapterProp.startFreqRange[i] &&
									HwFlux.UI_LoFreq <= PanAdapterProp.stopFreqRange[i] && PanAdapterProp.enableNotch[i])
								{
									if (i != changeStepFreq)
									{
										HwFlux.UI_Notch2Active = true;
										numNotch2Freq.Maximum = LimitNotch;
										numNotch2Freq.Minimum = -900000000;
										HwFlux.UI_Notch2FreqL = PanAdapterProp.freqNotch[i];
										numNotch2Freq.Value = HwFlux.UI_Notch2FreqL;
										HwFlux.UI_Notch2Enabled = true;
										plotter1.Notch2Active = true;
										numNotch2Bw.Value = PanAdapterProp.BwNotch;
										HwFlux.UI_Notch2BW = Convert.ToInt32(numNotch2Bw.Value);
										CalcNotchDelta(2);
										changeStepFreq = i;
									}
									bFind = true;
									break;
								}
							}
							if (!bFind)
							{
								changeStepFreq = -1;
								if (HwFlux.UI_Notch2Active)
								{
									plotter1.Notch2Active = true;
								}
							}
						}

						// On three device models checked by name, the 30 MHz low-pass box is
						// enabled only when the down-converter mode is off and the
						// default-frequency table is not in use. Whenever either down-converter
						// flag is set and the box is enabled, it is forced on.
						if (DeviceName == "FDM-S1")
						{
							checkBoxLP30MHZ.Enabled = (!DwConvProp.DwConvMode &&
													   ((!DwConvProp.DwConvModeFreqDefault) || (!UseConfigTable)));
						}
						if (DeviceName == "FDM-DUO")
						{
							checkBoxLP30MHZ.Enabled = (!DwConvProp.DwConvMode &&
													   ((!DwConvProp.DwConvModeFreqDefault) || (!UseConfigTable)));
						}
						if (DeviceName == "FDM-S2-25")
						{
							checkBoxLP30MHZ.Enabled = (!DwConvProp.DwConvMode &&
													   ((!DwConvProp.DwConvModeFreqDefault) || (!UseConfigTable)));
						}
                        if (DwConvProp.DwConvMode || DwConvProp.DwConvModeFreqDefault)
						{
							if (checkBoxLP30MHZ.Enabled)
							{ 
								checkBoxLP30MHZ.Checked = true;
							}
						}
                        
						// In down-converter mode, or with its default frequency and the config
						// table, the shown LO is HW_LoFreq minus DwConvFreqShift. For example,
						// 120,000,000 with a shift of 100,000,000 reads 20,000,000 Hz.
						if (DwConvProp.DwConvMode ||
							(DwConvProp.DwConvModeFreqDefault && UseConfigTable))
						{
							lblPanadapter.Visible = true;
							if (!AorInterface.RS232Enabled)
							{
								lblPanadapter.Text = "DW Conv";
							}
               				lblSwap.Visible = DwConvProp.DwConvSwap;
							double dFreq = 0;
							dFreq = HwFlux.HW_LoFreq - DwConvProp.DwConvFreqShift;
							if (FreqMeasUnit == FreqUnits.Hz)
							{
								CmdFreq = dFreq.ToString(FreqFormatStr) + "Hz";
							}
							else
							{
								dFreq = dFreq * 0.001;
								CmdFreq = dFreq.ToString(FreqFormatStr) + "kHz";
							}
						}
						// The transverter reading depends on TransvModeSign: 1 gives HW_LoFreq −
						// TransvFreqShift, and any other value gives TransvFreqShift − HW_LoFreq.
						// With a shift of 172,000,000, an LO of 28,000,000 and sign 0, the label
						// reads 144,000,000.
						if (TransvProp.TransvMode)
						{
							lblPanadapter.Visible = true;
							lblPanadapter.Text = "Transverter";	
                			lblSwap.Visible = TransvProp.TransvSwap;
							double dFreq = 0;
							if (TransvProp.TransvModeSign == 1)
							{
								dFreq = HwFlux.HW_LoFreq - TransvProp.TransvFreqShift;
							}
							else
							{
								dFreq = TransvProp.TransvFreqShift - HwFlux.HW_LoFreq;
							}
							if (FreqMeasUnit == FreqUnits.Hz)
							{
								CmdFreq = dFreq.ToString(FreqFormatStr) + "Hz";
							}
							else
							{
								dFreq = dFreq * 0.001;
								CmdFreq = dFreq.ToString(FreqFormatStr) + "kHz";
							}
						}
						// With DCM configured, the label shows the plain UI LO when Work_UseDCM is
						// off. Otherwise it shows the DCM output oscillator Out_LocalOsc, with the
						// swap label taken from Out_SwapIQ.
						if (DeviceName == "FDM-S3")
						{
							if (S3DcmProp.Config_Enabled)
							{
								if (!S3DcmProp.Work_UseDCM)
								{
									lblPanadapter.Visible = false;
									lblSwap.Visible = false;
									if (FreqMeasUnit == FreqUnits.Hz)
									{
										CmdFreq = HwFlux.UI_LoFreq.ToString(FreqFormatStr) + "Hz";
									}
									else
									{
										double dFreq;
										dFreq = HwFlux.UI_LoFreq*0.001;
										CmdFreq = dFreq.ToString(FreqFormatStr) + "kHz";
									}
								}
								else
								{
									lblPanadapter.Visible = true;
									lblPanadapter.Text = "DCM";
									lblSwap.Visible = S3DcmProp.Out_SwapIQ;
									double dFreq = 0;
									dFreq = S3DcmProp.Out_LocalOsc;
									if (FreqMeasUnit == FreqUnits.Hz)
									{
										CmdFreq = dFreq.ToString(FreqFormatStr) + "Hz";
									}
									else
									{
										dFreq = dFreq * 0.001;
										CmdFreq = dFreq.ToString(FreqFormatStr) + "kHz";
									}
								}
							}
						}
					}
					else
					{
						// Playback takes the LO from the file: mode 0 shows PlayFileLO, mode 1
						// shows PlayFileLO − FileExtFrequency, and mode 2 shows FileExtFrequency
						// alone. Any other mode leaves CmdFreq empty, so lblFlo is blanked.
						switch (FileRecordingMode)
						{
							//standard
							case 0:
								lblPanadapter.Visible = false;
								lblSwap.Visible = false;
								if (FreqMeasUnit == FreqUnits.Hz)
								{
									CmdFreq = PlayFileLO.ToString(FreqFormatStr) + "Hz";
								}
								else
								{
									double dFreq;
									dFreq = PlayFileLO*0.001;
									CmdFreq = dFreq.ToString(FreqFormatStr) + "kHz";
								}
								break;
							//dw conv
							case 1:
								lblPanadapter.Visible = true;
								lblPanadapter.Text = "DW CONV";
								double dConvFreq = PlayFileLO - FileExtFrequency;
								if (FreqMeasUnit == FreqUnits.Hz)
								{
									CmdFreq = dConvFreq.ToString(FreqFormatStr) + "Hz";
								}
								else
								{
									dConvFreq = dConvFreq * 0.001;
									CmdFreq = dConvFreq.ToString(FreqFormatStr) + "kHz";
								}
								break;
							//panom
							case 2:
								lblPanadapter.Visible = true;
								lblPanadapter.Text = "PAN";
                				lblSwap.Visible = false;
								if (FreqMeasUnit == FreqUnits.Hz)
								{
									CmdFreq = FileExtFrequency.ToString(FreqFormatStr) + "Hz";
								}
								else
								{
									double dFreq;
									dFreq = FileExtFrequency*0.001;
									CmdFreq = dFreq.ToString(FreqFormatStr) + "kHz";
								}
								break;
						}
						
					}

					lblFlo.Text = CmdFreq;

					#endregion

					lblBW.Text = "BW " + FormatFreqValue(ActiveRx.UI_FilterBW);

					// The mode combo is not overwritten while it has focus, so a selection in
					// progress is kept. lblMode copies whatever the combo then shows.
					if (!comboMode.Focused)
					{
						comboMode.Text = Management.GetNameFromModeId(ActiveRx.UI_DemodType);
					}
					lblMode.Text = comboMode.Text;
					// The noise-reduction indicator is off in DRM and WB FM, and auto notch is
					// also off in FM. Otherwise both follow their checkboxes.
					if (comboMode.Text == "DRM" || comboMode.Text == "WB FM")
					{
						lblNR.Enabled = false;
						lblAN.Enabled = false;
					}
					else if (comboMode.Text == "FM")
					{
						lblNR.Enabled = chkDenoise.Checked;
						lblAN.Enabled = false;
					}
					else
					{
						lblNR.Enabled = chkDenoise.Checked;
						lblAN.Enabled = chkAutoNotch.Checked;
					}

					UIRefreshCounter = 8;

					// On that device, a pending GPS state request of 1 is moved to 3 once per
					// heavy refresh.
					if (DeviceName == "FDM-S3")
					{
						if (S3Gps_StateReq == 1)
						{
							S3Gps_StateReq = 3;
						}
					}
				}
				else
				{
					UIRefreshCounter--;
				}

				// Everything from here on runs on every call, not only on heavy refreshes.
				UpdateSMeter();
				if (DeviceName == "FDM-DUO")
				{					
					lblTxMute.Visible = (ExtIODllStatus & 0x0200) != 0;
				}

				// Transmit is detected from bit 0x0200 of the status, a CAT PTT on the radio
				// object, or either rig through the rig-control link. While any of these is set,
				// Mute is held true and the receivers are muted once. panMute.Visible acts as the
				// latch, so MuteReceivers is not repeated on later calls, and muting is skipped
				// while UnmuteDuringMuteOnTx is set.
				bool bTx;
				bool bRigPTT;
				bool bRig1TX;
				bool bRig2TX;

				bTx = ((ExtIODllStatus & 0x0200) != 0);
				bRigPTT = ActiveRx.CAT_Active && FDMDUO != null && FDMDUO.HW_PTT;
				bRig1TX = OmniRigControl && OmnirigRig1Tx;
				bRig2TX = OmniRigControl && OmnirigRig2Tx;

				if (bTx || bRigPTT || bRig1TX || bRig2TX)
				{
					Mute = true;
					if (MuteOnTx && (!UnmuteDuringMuteOnTx) && (!panMute.Visible))
					{
						MuteReceivers();
						panMute.Visible = true;
					}
				}
				else if ((!bTx) && (!bRigPTT) && (!bRig1TX) && (!bRig2TX))
				{
					// Reached when none of the four transmit sources is set. The override flag is
					// cleared so the next transmit mutes again, and the receivers are unmuted only
					// if the panel shows they were muted.
					Mute = false;
					UnmuteDuringMuteOnTx = false;
					if (panMute.Visible)
					{
						UnMuteReceivers();
						panMute.Visible = false;
					}
				}

				// DRM and RDS information refresh on calls where the counter is even. In each
				// nine-call cycle the counter takes the values 8, 6, 4, 2 and 0, so this happens
				// on five calls in nine. The RDS loop breaks after the first wide-FM receiver, so
				// RefreshRdsInfo runs at most once per call however many receivers use it.
				if (ActiveRx.UI_DemodType == (int)DemodMode.drm)
				{
					if ((UIRefreshCounter % 2) == 0)
					{ 
						RefreshDrmInfo();
					}
				}

				for (int i = 0; i < HwFlux.VRXVector.Length; i++)
				{
					if ((HwFlux.VRXVector[i].UI_DemodType == (int)DemodMode.wbfm) ||
						(HwFlux.VRXVector[i].UI_DemodType == (int)DemodMode.wbfm_p))
					{
						if ((UIRefreshCounter % 2) == 0)
						{ 
							RefreshRdsInfo();
							break;
						}
					}
				}

				// For each receiver whose button is not Off, filter edges are derived from its
				// mode and passed to the spectrum plot and the waterfall. minFreq/maxFreq hold the
				// single passband, and minF2/maxF2 hold a second one when StrtMode is 1; unused
				// values stay 0.
				for (int i = 0; i < HwFlux.VRXVector.Length; i++)
				{
					if (VRXStatusVector[i] != VRXButtonStatus.Off)
					{
						long minFreq = 0;
						long maxFreq = 0;
						long minF2 = 0;
						long maxF2 = 0;
						long TuningFreq = 0;
						int StrtMode = 0;
						
						VRX VObj = HwFlux.VRXVector[i];

						TuningFreq = VObj.UI_TuningFreq;

						// Symmetric modes centre the band on the tuning frequency: AM at 7,100,000
						// Hz with a 10,000 Hz filter gives 7,095,000..7,105,000.
						if ((VObj.UI_DemodType == (int)DemodMode.am) ||
							(VObj.UI_DemodType == (int)DemodMode.sam) ||
							(VObj.UI_DemodType == (int)DemodMode.dsb) ||
							(VObj.UI_DemodType == (int)DemodMode.fm) ||
							(VObj.UI_DemodType == (int)DemodMode.cw) ||
							(VObj.UI_DemodType == (int)DemodMode.wbfm) ||
							(VObj.UI_DemodType == (int)DemodMode.wbfm_p) ||
							(VObj.UI_DemodType == (int)DemodMode.drm) ||
							(VObj.UI_DemodType == (int)DemodMode.wbfm))
						{
							minFreq = VObj.UI_TuningFreq - (VObj.UI_FilterBW / 2);
							maxFreq = VObj.UI_TuningFreq + (VObj.UI_FilterBW / 2);
							evrivexWaterfall1.FilterRectTypeRx[i] = 1;
						}
						// CW with a side shift moves the centre by UI_CwShDeltaFreq, up for cwshp
						// and down for cwshm. With delta 700, BW 500 and tuning at 7,000,000, the
						// upper form gives 7,000,450..7,000,950.
						if ((VObj.UI_DemodType == (int)DemodMode.cwshp))
						{
							minFreq = VObj.UI_TuningFreq + UI_CwShDeltaFreq - (VObj.UI_FilterBW / 2);
							maxFreq = VObj.UI_TuningFreq + UI_CwShDeltaFreq + (VObj.UI_FilterBW / 2);
							StrtMode = 0;
							evrivexWaterfall1.FilterRectTypeRx[i] = 2;
						}
						if ((VObj.UI_DemodType == (int)DemodMode.cwshm))
						{
							minFreq = VObj.UI_TuningFreq - UI_CwShDeltaFreq - (VObj.UI_FilterBW / 2);
							maxFreq = VObj.UI_TuningFreq - UI_CwShDeltaFreq + (VObj.UI_FilterBW / 2);
							StrtMode = 0;
							evrivexWaterfall1.FilterRectTypeRx[i] = 0;
						}
						// USB sits above the tuning frequency and LSB mirrors it below, both
						// skipping UI_SSBFilterStart. Tuned to 7,100,000 with start 300 and BW
						// 2700, USB gives 7,100,300..7,103,000 and LSB gives 7,097,000..7,099,700.
						if ((VObj.UI_DemodType == (int)DemodMode.usb))
						{
							minFreq = VObj.UI_TuningFreq + VObj.UI_SSBFilterStart;
							maxFreq = VObj.UI_TuningFreq + VObj.UI_SSBFilterStart + VObj.UI_FilterBW;
							StrtMode = 0;
							evrivexWaterfall1.FilterRectTypeRx[i] = 2;
						}
						if ((VObj.UI_DemodType == (int)DemodMode.lsb))
						{
							minFreq = VObj.UI_TuningFreq - VObj.UI_FilterBW - VObj.UI_SSBFilterStart;
							maxFreq = VObj.UI_TuningFreq - VObj.UI_SSBFilterStart;
							StrtMode = 0;
							evrivexWaterfall1.FilterRectTypeRx[i] = 0;
						}
						// This runs after the symmetric block, so wide FM is recentred on the
						// hardware PLL frequency, which also becomes the marker position.
						if ((VObj.UI_DemodType == (int)DemodMode.wbfm))
						{
							//just for nice display
							minFreq = VObj.HW_PLL_FREQ - VObj.UI_FilterBW/2;
							maxFreq = VObj.HW_PLL_FREQ + VObj.UI_FilterBW/2;
							TuningFreq = VObj.HW_PLL_FREQ;
							StrtMode = 0;
							evrivexWaterfall1.FilterRectTypeRx[i] = 1;
						}
						// ECSS edges use the PLL frequency and HW_ECSSType here: case 0 draws
						// below it and case 1 above it. Case 2 draws both sides with a gap of
						// UI_SSBFilterStart around the centre. Their widths come from the separate
						// low/high filters unless UI_ECSSLockFilter is non-zero, in which case
						// both use UI_FilterBW.
						if ((VObj.UI_DemodType == (int)DemodMode.ecss))
						{
							switch (VObj.HW_ECSSType)
							{
								//USB
								case 0:
									minFreq = VObj.HW_PLL_FREQ - VObj.UI_FilterBW;
									maxFreq = VObj.HW_PLL_FREQ - VObj.UI_SSBFilterStart;
									StrtMode = 0;
									evrivexWaterfall1.FilterRectTypeRx[i] = 0;
									break;

								//LSB
								case 1:
									minFreq = VObj.HW_PLL_FREQ + VObj.UI_SSBFilterStart;
									maxFreq = VObj.HW_PLL_FREQ + VObj.UI_FilterBW;
									StrtMode = 0;
									evrivexWaterfall1.FilterRectTypeRx[i] = 2;
									break;

								case 2:
									if (VObj.UI_ECSSLockFilter == 0)
									{
										minFreq = VObj.HW_PLL_FREQ - VObj.UI_ECSSLowFilter;
										maxFreq = VObj.HW_PLL_FREQ - VObj.UI_SSBFilterStart;
										minF2 = VObj.HW_PLL_FREQ + VObj.UI_SSBFilterStart;
										maxF2 = VObj.HW_PLL_FREQ + VObj.UI_ECSSHighFilter;
									}
									else
									{
										minFreq = VObj.HW_PLL_FREQ - VObj.UI_FilterBW;
										maxFreq = VObj.HW_PLL_FREQ - VObj.UI_SSBFilterStart;
										minF2 = VObj.HW_PLL_FREQ + VObj.UI_SSBFilterStart;
										maxF2 = VObj.HW_PLL_FREQ + VObj.UI_FilterBW;
									}
									StrtMode = 1;
									evrivexWaterfall1.FilterRectTypeRx[i] = 1;
									break;
							}
							TuningFreq = VObj.HW_PLL_FREQ;
						}
						// Any mode outside the listed set falls back to two bands around the
						// tuning frequency, with a UI_SSBFilterStart gap at the centre, drawn as a
						// pair (StrtMode 1).
						if ((VObj.UI_DemodType != (int)DemodMode.usb) &&
							(VObj.UI_DemodType != (int)DemodMode.lsb) &&
							(VObj.UI_DemodType != (int)DemodMode.cwshp) &&
							(VObj.UI_DemodType != (int)DemodMode.cwshm) &&
							(VObj.UI_DemodType != (int)DemodMode.am) &&
							(VObj.UI_DemodType != (int)DemodMode.sam) &&
							(VObj.UI_DemodType != (int)DemodMode.dsb) &&
							(VObj.UI_DemodType != (int)DemodMode.ecss) &&
							(VObj.UI_DemodType != (int)DemodMode.cw) &&
							(VObj.UI_DemodType != (int)DemodMode.fm) &&
							(VObj.UI_DemodType != (int)DemodMode.wbfm) &&
							(VObj.UI_DemodType != (int)DemodMode.wbfm_p) &&
							(VObj.UI_DemodType != (int)DemodMode.wbfm) &&
							(VObj.UI_DemodType != (int)DemodMode.drm))
						{
							minFreq = VObj.UI_TuningFreq - (VObj.UI_FilterBW / 2);
							maxFreq = VObj.UI_TuningFreq - VObj.UI_SSBFilterStart;
							minF2 = VObj.UI_TuningFreq + VObj.UI_SSBFilterStart;
							maxF2 = VObj.UI_TuningFreq + (VObj.UI_FilterBW / 2);
							StrtMode = 1;
							evrivexWaterfall1.FilterRectTypeRx[i] = 1;
						}

						// Plot edges are converted to screen positions with CalcPoint, while the
						// waterfall gets raw frequencies. In pair mode the waterfall receives one
						// outer span, from minFreq to maxF2.
						plotter1.StartTuning1Rx[i] = CalcPoint(Convert.ToDouble(minFreq));
						plotter1.StopTuning1Rx[i] = CalcPoint(Convert.ToDouble(maxFreq));
						plotter1.StartTuning2Rx[i] = CalcPoint(Convert.ToDouble(minF2));
						plotter1.StopTuning2Rx[i] = CalcPoint(Convert.ToDouble(maxF2));
						plotter1.FilterRectTypeRx[i] = StrtMode;
						plotter1.TuningRx[i] = CalcPoint(TuningFreq);
						evrivexWaterfall1.TuningRx[i] = TuningFreq;

						// Every horizontal waterfall slot whose GraphicPos is 0 receives this
						// receiver's band. Because the loop covers each active receiver, the last
						// active one leaves its band in those slots.
						if (WAformOpen)
						{
							for (int k = 0; k < WaterfallHorizForm.GraphicPos.Length; k++)
							{
								if (WaterfallHorizForm.GraphicPos[k] == 0)
								{
									WaterfallHorizForm.SetFilterWA(minFreq, maxFreq, k);
								}
							}
						}
						if (StrtMode == 0)
						{
							evrivexWaterfall1.StartTuning1Rx[i] = Convert.ToDouble(minFreq);
							evrivexWaterfall1.StopTuning1Rx[i] = Convert.ToDouble(maxFreq);
						}
						if (StrtMode == 1)
						{
							evrivexWaterfall1.StartTuning1Rx[i] = Convert.ToDouble(minFreq);
							evrivexWaterfall1.StopTuning1Rx[i] = Convert.ToDouble(maxF2);
						}
					}			
				}

				// Mode 0 shows every receiver's filter on the waterfall. Mode 1 shows only the
				// active receiver's, and only while DragTuneEnabled is not negative. Other values
				// leave the flags as they were.
				if (DrawFilterWaterfallMode == 0)
				{
					for (int j = 0; j < evrivexWaterfall1.DisplayFilter.Length; j++) 
					{
						evrivexWaterfall1.DisplayFilter[j] = true;
					}
				}

				if (DrawFilterWaterfallMode == 1)
				{
					for (int j = 0; j < evrivexWaterfall1.DisplayFilter.Length; j++)
					{ 
						evrivexWaterfall1.DisplayFilter[j] = false;
					}
					if (DragTuneEnabled >= 0)
					{
						evrivexWaterfall1.DisplayFilter[ActiveRx.RxIdx] = true;
					}
				}
				
				// The active receiver's edges are stored in StartTuning1/StopTuning1, plus
				// StartTuning2/StopTuning2 for pairs, using the same formulas as above; the
				// tuning-span bar reads them at the next heavy refresh. Single-band modes leave
				// StartTuning2/StopTuning2 at their last values.
				if ((ActiveRx.UI_DemodType == (int)DemodMode.am) ||
					(ActiveRx.UI_DemodType == (int)DemodMode.sam) ||
					(ActiveRx.UI_DemodType == (int)DemodMode.fm) ||
					(ActiveRx.UI_DemodType == (int)DemodMode.cw) ||
					(ActiveRx.UI_DemodType == (int)DemodMode.wbfm) ||
					(ActiveRx.UI_DemodType == (int)DemodMode.wbfm_p) ||
					(ActiveRx.UI_DemodType == (int)DemodMode.wbfm) ||
					(ActiveRx.UI_DemodType == (int)DemodMode.dsb) ||					
					(ActiveRx.UI_DemodType == (int)DemodMode.drm))
				{
					StartTuning1 = ActiveRx.UI_TuningFreq - (ActiveRx.UI_FilterBW / 2);
					StopTuning1 = ActiveRx.UI_TuningFreq + (ActiveRx.UI_FilterBW / 2);
				}
				if ((ActiveRx.UI_DemodType == (int)DemodMode.cwshp))
				{
					StartTuning1 = ActiveRx.UI_TuningFreq + UI_CwShDeltaFreq - (ActiveRx.UI_FilterBW / 2);
					StopTuning1 = ActiveRx.UI_TuningFreq + UI_CwShDeltaFreq + (ActiveRx.UI_FilterBW / 2);
				}
				if ((ActiveRx.UI_DemodType == (int)DemodMode.cwshm))
				{
					StartTuning1 = ActiveRx.UI_TuningFreq - UI_CwShDeltaFreq - (ActiveRx.UI_FilterBW / 2);
					StopTuning1 = ActiveRx.UI_TuningFreq - UI_CwShDeltaFreq + (ActiveRx.UI_FilterBW / 2);
				}
				if ((ActiveRx.UI_DemodType == (int)DemodMode.usb))
				{
					StartTuning1 = ActiveRx.UI_TuningFreq + ActiveRx.UI_SSBFilterStart;
					StopTuning1 = ActiveRx.UI_TuningFreq + ActiveRx.UI_SSBFilterStart + ActiveRx.UI_FilterBW;
				}
				if ((ActiveRx.UI_DemodType == (int)DemodMode.lsb))
				{
					StartTuning1 = ActiveRx.UI_TuningFreq - ActiveRx.UI_FilterBW - ActiveRx.UI_SSBFilterStart;
					StopTuning1 = ActiveRx.UI_TuningFreq - ActiveRx.UI_SSBFilterStart;
				}
				// Unlike the per-receiver block above, this uses the active receiver's UI_ECSSType
				// and HW_ECSSLockFilter.
				if ((ActiveRx.UI_DemodType == (int)DemodMode.ecss))
				{
					switch (ActiveRx.UI_ECSSType)
					{
						//USB
						case 0:
							StartTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_FilterBW;
							StopTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_SSBFilterStart;
							break;
						//LSB
						case 1:
							StartTuning1 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_SSBFilterStart;
							StopTuning1 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_FilterBW;
							break;
						case 2:
							if (ActiveRx.HW_ECSSLockFilter == 0)
							{
								StartTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_ECSSLowFilter;
								StopTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_SSBFilterStart;
								StartTuning2 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_SSBFilterStart;
								StopTuning2 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_ECSSHighFilter;
							}
							else
							{
								StartTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_FilterBW;
								StopTuning1 = ActiveRx.HW_PLL_FREQ - ActiveRx.UI_SSBFilterStart;
								StartTuning2 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_SSBFilterStart;
								StopTuning2 = ActiveRx.HW_PLL_FREQ + ActiveRx.UI_FilterBW;
							}							
							break;
					}
				}
				if ((ActiveRx.UI_DemodType != (int)DemodMode.usb) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.lsb) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.cwshp)  &&
					(ActiveRx.UI_DemodType != (int)DemodMode.cwshm)  &&
					(ActiveRx.UI_DemodType != (int)DemodMode.am) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.sam) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.dsb) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.cw) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.fm) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.wbfm) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.wbfm_p) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.wbfm) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.ecss) &&
					(ActiveRx.UI_DemodType != (int)DemodMode.drm))
				{
					StartTuning1 = ActiveRx.UI_TuningFreq - (ActiveRx.UI_FilterBW / 2);
					StopTuning1 = ActiveRx.UI_TuningFreq - ActiveRx.UI_SSBFilterStart;
					StartTuning2 = ActiveRx.UI_TuningFreq + ActiveRx.UI_SSBFilterStart;
					StopTuning2 = ActiveRx.UI_TuningFreq + (ActiveRx.UI_FilterBW / 2);
				}

				// Edges are computed again for every receiver, whatever its button state, to feed
				// its open demodulator form. StFr2/SpFr2 stay 0 for single-band modes.
				for (int i = 0; i < HwFlux.VRXVector.Length; i++)
				{
					VRX VObj = HwFlux.VRXVector[i];
					long StFr1 = 0;
					long SpFr1 = 0;
					long StFr2 = 0;
					long SpFr2 = 0;					

					if ((VObj.UI_DemodType == (int)DemodMode.am) ||
						(VObj.UI_DemodType == (int)DemodMode.sam) ||
						(VObj.UI_DemodType == (int)DemodMode.fm) ||
						(VObj.UI_DemodType == (int)DemodMode.cw) ||
						(VObj.UI_DemodType == (int)DemodMode.wbfm) ||
						(VObj.UI_DemodType == (int)DemodMode.wbfm_p) ||
						(VObj.UI_DemodType == (int)DemodMode.wbfm) ||
						(VObj.UI_DemodType == (int)DemodMode.dsb) || 
						(VObj.UI_DemodType == (int)DemodMode.drm))
					{
						StFr1 = VObj.UI_TuningFreq - (VObj.UI_FilterBW / 2);
						SpFr1 = VObj.UI_TuningFreq + (VObj.UI_FilterBW / 2);
					}
					if ((VObj.UI_DemodType == (int)DemodMode.cwshp))
					{
						StFr1 = VObj.UI_TuningFreq + UI_CwShDeltaFreq - (VObj.UI_FilterBW / 2);
						SpFr1 = VObj.UI_TuningFreq + UI_CwShDeltaFreq + (VObj.UI_FilterBW / 2);
					}
					if ((VObj.UI_DemodType == (int)DemodMode.cwshm))
					{
						StFr1 = VObj.UI_TuningFreq - UI_CwShDeltaFreq - (VObj.UI_FilterBW / 2);
						SpFr1 = VObj.UI_TuningFreq - UI_CwShDeltaFreq + (VObj.UI_FilterBW / 2);
					}
					if ((VObj.UI_DemodType == (int)DemodMode.usb))
					{
						StFr1 = VObj.UI_TuningFreq + VObj.UI_SSBFilterStart;
						SpFr1 = VObj.UI_TuningFreq + VObj.UI_SSBFilterStart + VObj.UI_FilterBW;
					}
					if ((VObj.UI_DemodType == (int)DemodMode.lsb))
					{
						StFr1 = VObj.UI_TuningFreq - VObj.UI_FilterBW - VObj.UI_SSBFilterStart;
						SpFr1 = VObj.UI_TuningFreq - VObj.UI_SSBFilterStart;
					}
					if ((VObj.UI_DemodType == (int)DemodMode.wbfm))
					{
						StFr1 = VObj.HW_PLL_FREQ - VObj.UI_FilterBW / 2; ;
						SpFr1 = VObj.HW_PLL_FREQ + VObj.UI_FilterBW / 2; ;
					}
					if ((VObj.UI_DemodType == (int)DemodMode.ecss))
					{
						switch (VObj.UI_ECSSType)
						{
							//USB
							case 0:
								StFr1 = VObj.HW_PLL_FREQ - VObj.UI_FilterBW;
								SpFr1 = VObj.HW_PLL_FREQ - VObj.UI_SSBFilterStart;
								break;
							//LSB
							case 1:
								StFr1 = VObj.HW_PLL_FREQ + VObj.UI_SSBFilterStart;
								SpFr1 = VObj.HW_PLL_FREQ + VObj.UI_FilterBW;
								break;

							case 2:
								// In the both-sides ECSS case, the lock choice is read from
								// ActiveRx.HW_ECSSLockFilter, so every receiver here follows the
								// active receiver's setting.
								if (ActiveRx.HW_ECSSLockFilter == 0)
								{
									StFr1 = VObj.HW_PLL_FREQ - VObj.UI_ECSSLowFilter;
									SpFr1 = VObj.HW_PLL_FREQ - VObj.UI_SSBFilterStart;
									StFr2 = VObj.HW_PLL_FREQ + VObj.UI_SSBFilterStart;
									SpFr2 = VObj.HW_PLL_FREQ + VObj.UI_ECSSHighFilter;
								}
								else
								{
									StFr1 = VObj.HW_PLL_FREQ - VObj.UI_FilterBW;
									SpFr1 = VObj.HW_PLL_FREQ - VObj.UI_SSBFilterStart;
									StFr2 = VObj.HW_PLL_FREQ + VObj.UI_SSBFilterStart;
									SpFr2 = VObj.HW_PLL_FREQ + VObj.UI_FilterBW;
								}
								break;
						}
					}
					if ((VObj.UI_DemodType != (int)DemodMode.usb) &&
						(VObj.UI_DemodType != (int)DemodMode.lsb) &&					
						(VObj.UI_DemodType != (int)DemodMode.cwshp) &&
						(VObj.UI_DemodType != (int)DemodMode.cwshm)  &&
						(VObj.UI_DemodType != (int)DemodMode.am) &&
						(VObj.UI_DemodType != (int)DemodMode.sam) &&
						(VObj.UI_DemodType != (int)DemodMode.dsb) &&
						(VObj.UI_DemodType != (int)DemodMode.cw) &&
						(VObj.UI_DemodType != (int)DemodMode.fm) &&
						(VObj.UI_DemodType != (int)DemodMode.wbfm) &&
						(VObj.UI_DemodType != (int)DemodMode.wbfm_p) &&
						(VObj.UI_DemodType != (int)DemodMode.wbfm) &&
						(VObj.UI_DemodType != (int)DemodMode.ecss) &&
						(VObj.UI_DemodType != (int)DemodMode.drm))
					{
						StFr1 = VObj.UI_TuningFreq - (VObj.UI_FilterBW / 2);
						SpFr1 = VObj.UI_TuningFreq - VObj.UI_SSBFilterStart;
						StFr2 = VObj.UI_TuningFreq + VObj.UI_SSBFilterStart;
						SpFr2 = VObj.UI_TuningFreq + (VObj.UI_FilterBW / 2);
					}

					if (VObj.DemodFormOpen)
					{
						// The rectangle type comes from plotter1.FilterRectTypeRx, which the
						// earlier loop writes only for receivers whose button is not Off.
						// Horizontal waterfall slots with GraphicPos 1–4 map to receivers with
						// RxIdx 0–3 and get the first band.
						VObj.DemodForm.SetFilterBW(StFr1, StFr2, SpFr1, SpFr2, plotter1.FilterRectTypeRx[i], i);
						if (WAformOpen)
						{
							for (int j = 0; j < WaterfallHorizForm.GraphicPos.Length; j++)
							{
								if ((VObj.RxIdx == 0) && (WaterfallHorizForm.GraphicPos[j] == 1))
								{
									WaterfallHorizForm.SetFilterWA(StFr1, SpFr1, j);
								}
								if ((VObj.RxIdx == 1) && (WaterfallHorizForm.GraphicPos[j] == 2))
								{
									WaterfallHorizForm.SetFilterWA(StFr1, SpFr1, j);
								}
								if ((VObj.RxIdx == 2) && (WaterfallHorizForm.GraphicPos[j] == 3))
								{
									WaterfallHorizForm.SetFilterWA(StFr1, SpFr1, j);
								}
								if ((VObj.RxIdx == 3) && (WaterfallHorizForm.GraphicPos[j] == 4))
								{
									WaterfallHorizForm.SetFilterWA(StFr1, SpFr1, j);
								}
							}
						}
					}
				}

				// Markers and the spectrum redraw follow their checkboxes. The waterfall and range
				// control also need the RefreshWaterfall argument to be true.
				if (showMk1.Checked)
				{
					SetMk(1);
				}
				if (showMk2.Checked)
				{
					SetMk(2);
				}

				if (chkRefreshSpectrum.Checked)
				{
					plotter1.Refresh();
				}

				if (RefreshWaterfall)
				{
					if (chkRefreshWaterfall.Checked)
					{
						evrivexWaterfall1.Refresh();
						evrivexRangeControl1.Refresh();
					}
				}

				#region CAT Control

				// For each receiver with CAT active, a CAT LO that differs from CATFreqGUI_LO is
				// clamped to MinFreq..MaxFreq. Because the GUI copy is an int, it is also capped
				// at Int32.MaxValue, so a MaxFreq of 3,000,000,000 gives a ceiling of
				// 2,147,483,647. SetLoFreq then applies it and SetAllPlotStat updates the plots.
				for (int i = 0; i < HwFlux.VRXVector.Length; i++)
				{
					if (HwFlux.VRXVector[i].CAT_Active)
					{
						if (CATManager.CATFreqGUI_LO != (int)CATManager.CATFreq_LO)
						{
							CATManager.CATFreqGUI_LO = (int)CATManager.CATFreq_LO;
							if (CATManager.CATFreqGUI_LO < MinFreq)
							{
								CATManager.CATFreqGUI_LO = (int)MinFreq;
							}
							if (CATManager.CATFreqGUI_LO > MaxFreq)
							{
								if (MaxFreq <= Int32.MaxValue)
								{ 
									CATManager.CATFreqGUI_LO = (int)MaxFreq;
								}
								else
								{ 
									CATManager.CATFreqGUI_LO = Int32.MaxValue;
								}
							}
							SetLoFreq(HwFlux, CATManager.CATFreqGUI_LO, true, true, false);
							SetAllPlotStat();
						}

						VRX VObj = HwFlux.VRXVector[i];

						// The CAT tuning frequency is clamped to MinFreq..MaxFreq and applied. The
						// value SetTuneFreq returns is written to both fields, so they match and
						// later calls do nothing until CAT changes it again.
						if (VObj.CATFreqGUI_Tune != VObj.CATFreq_Tune)
						{
							long l1 = VObj.CATFreq_Tune;
							if (l1 < MinFreq)
							{
								l1 = MinFreq;
							}
							if (l1 > MaxFreq)
							{
								l1 = MaxFreq;
							}
							VObj.CATFreqGUI_Tune = (int)SetTuneFreq(VObj, l1, true, true, false);
							VObj.CATFreq_Tune = VObj.CATFreqGUI_Tune;
						}
					}
				}
				#endregion

				#region TMate2

				// The external display, rig-control and logging links are updated on every call
				// while connected or enabled.
				if (TMate2Connected && TMate2Active)
				{
					SetTmate2LCD();
				}

				#endregion

				#region OmniRig Control
				if (OmniRigControl)
				{
					SetOmniRigControl();
				}
				if (EnableN1MM)
				{
					SendN1MM();
				}
				#endregion

				#region Spectrum form

				// Open auxiliary graphs (audio, horizontal waterfall and each demodulator form)
				// are redrawn on every call.
				if (AudioFormOpen)
				{
					AudioForm.RefreshGraph();
				}

				if (WAformOpen)
				{
					WaterfallHorizForm.RefreshGraph();
				}

				for (int i = 0; i < HwFlux.VRXVector.Length; i++)
				{
					if (HwFlux.VRXVector[i].DemodFormOpen)
					{ 
						HwFlux.VRXVector[i].DemodForm.RefreshGraph();
					}
				}

				// While started with the pipe server running, a plot PNG is generated at most
				// every 200 ms, with PlotBitmapTime holding the time of the last one.
				if (Started)
				{
				    if (RunPipeServer)
					{
						TimeSpan PlotBitmapPeriod = DateTime.Now.Subtract(PlotBitmapTime);
						if (PlotBitmapPeriod.TotalMilliseconds > 200.0)
						{
							GeneratePlotPng();
							PlotBitmapTime = DateTime.Now;
						}
					}
				}

				// When marker logging is on, a marker log entry is added on every call.
				if (LogMkActiveFlag)
				{
					AddMkLog();
				}

				#endregion

			}
			catch (Exception ex)
			{
				// An exception from any step above ends this call. The message is kept in a local
				// and not shown, and the next call starts again from the top.
				string s = ex.Message;
			}
		}
	}
}
