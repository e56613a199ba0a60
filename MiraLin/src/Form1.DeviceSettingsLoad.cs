/*
 * Restores the main form's window layout, spectrum and waterfall display, filters, markers,
 * servers, converters and panadapter settings for one flux index from an XML file named after the
 * device serial number. The file is written first if it is absent, and then each key is read
 * inside its own try/catch, so a missing or malformed entry leaves the target field at its current
 * value. Most keys end in an F{IdxFlux} or {IdxFlux} suffix, while hardware-wide keys such as
 * S3Att, the converter keys and the panadapter keys have no suffix. Values are pushed into
 * plotter1, the scroll bars and the waterfall as they are read, and SetLoFreq,
 * SetTimeStampInterval and CheckMarker run at the end. Any exception not caught inline stops the
 * rest of the load and is shown in a message box.
 */
using System ;
using System.Windows.Forms ;
using System.Drawing ;
using System.IO ;
using System.Diagnostics ;
using System.Drawing.Drawing2D ;


namespace MiraLin
{
   public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
   {
   #region  FDM-SW2 SN Setup

		/// <summary>
		/// Read FDM-SW2SwSetup_SN(.).xml from my document\EVRIVEX\FDM-SW2
		/// </summary>
		private void Read_FDMSW2SwSetup_SN(int IdxFlux, bool OpenVrx, bool forceFreqDuo, PanAdapterProperties panloaded, bool forcePan)
		{
			// A single outer try wraps the whole load. The many inner try/catch blocks turn a
			// missing key into "keep the previous value", so only errors outside those blocks
			// reach the outer handler.
			try
			{
				// The path is the user's Personal folder plus a fixed subfolder, with
				// OKSerialNumber embedded in the file name. Each serial number therefore gets its
				// own settings file, and the flux index only selects keys inside it.
				var filename = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup_{1}.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal), OKSerialNumber);

				// A missing file is not treated as an error. Write_FDMSW2SwSetup_SN is run with
				// the same flux index before Xmlconfig opens the path.
				if (!File.Exists(filename))
				{
					Write_FDMSW2SwSetup_SN(IdxFlux);
				}

				// Every lookup below goes through this one Xmlconfig instance, by key string, and
				// uses intValue, longValue, floatValue or Value depending on the field type.
				var xs_FDMSW2SwSetup_SN = new Xmlconfig(filename, false);
				Log("Settings", "Read_FDMSW2SwSetup_SN " + Path.GetFileName(filename));

				// Both coordinates start at 0, so a position key that fails to read puts the form
				// at the origin rather than at some stale location.
				int lFormPosX = 0, lFormPosY = 0;
				try { lFormPosX = xs_FDMSW2SwSetup_SN.Settings[string.Format("LocationXF{0}", IdxFlux)].intValue; }
				catch { }
				try { lFormPosY = xs_FDMSW2SwSetup_SN.Settings[string.Format("LocationYF{0}", IdxFlux)].intValue; }
				catch { }
				// A stored coordinate of exactly -32000 is replaced by 0 before Location is
				// applied. The same substitution is used below for the audio form, the DRM window
				// and the input box.
				if (lFormPosX == -32000) lFormPosX = 0;
				if (lFormPosY == -32000) lFormPosY = 0;
				Location = new Point(lFormPosX, lFormPosY);
				// Width and Height are assigned straight to the form, so a failed read keeps the
				// size the form already has.
				try { Width = xs_FDMSW2SwSetup_SN.Settings[string.Format("FormWidthF{0}", IdxFlux)].intValue; }
				catch { }
				try { Height = xs_FDMSW2SwSetup_SN.Settings[string.Format("FormHeightF{0}", IdxFlux)].intValue; }
				catch { }
				// A stored 1 calls CompactView. Any other value, or a missing key, leaves the view
				// as it is.
				try { if (xs_FDMSW2SwSetup_SN.Settings[string.Format("FormMaximazedF{0}", IdxFlux)].intValue == 1) { CompactView(); } }
				catch { }
				// The integer is cast to MemoryTypes without a range check, so an out-of-range
				// number still becomes an enum value here.
				try { memoryType = (MemoryTypes)xs_FDMSW2SwSetup_SN.Settings[string.Format("SourceMemoryTypeF{0}", IdxFlux)].intValue; }
				catch { }

				try { DxClusterHost = xs_FDMSW2SwSetup_SN.Settings[string.Format("DxClusterHostF{0}", IdxFlux)].Value; }
				catch { }

				try { DxClusterPort = xs_FDMSW2SwSetup_SN.Settings[string.Format("DxClusterPortF{0}", IdxFlux)].intValue; }
				catch { }


				// The label display mode also drives plotter1. In FreqRange mode the cursor string
				// is turned off and the station contact list is shown. In any other mode the list
				// is hidden, but CursorStringEnabled is left untouched.
				try { labelDisplayMode = (LabelsDisplayModes)xs_FDMSW2SwSetup_SN.Settings[string.Format("StationDisplayModeF{0}", IdxFlux)].intValue; }
				catch { }
				if (labelDisplayMode == LabelsDisplayModes.FreqRange) { plotter1.CursorStringEnabled = false; }
				plotter1.DisplayStationContactList = labelDisplayMode == LabelsDisplayModes.FreqRange;



				try { IdSampleRate = xs_FDMSW2SwSetup_SN.Settings[string.Format("DefaultIdSampleRateF{0}", IdxFlux)].intValue; }
				catch { }


				// Delay_ms is clamped to the range from FREQ_SETTINGS_LIST_LENGTH up to 1000
				// before it reaches numDelay. For example, a stored 5000 becomes 1000. The clamp
				// also runs when the read fails, so an out-of-range prior value is corrected as
				// well.
				try { Delay_ms = xs_FDMSW2SwSetup_SN.Settings[string.Format("DelayMsF{0}", IdxFlux)].intValue; }
				catch { }
				if (Delay_ms > 1000) Delay_ms = 1000;
				if (Delay_ms < FREQ_SETTINGS_LIST_LENGTH) Delay_ms = FREQ_SETTINGS_LIST_LENGTH;
				numDelay.Value = Delay_ms;

				try { chkSnap.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("UseStepSnapF{0}", IdxFlux)].intValue == 1; }
				catch { }

				// For any DeviceName other than the string tested here, the LO frequency and the
				// scroll bars are always restored. For that device they are restored only when
				// forceFreqDuo is set.
				if (DeviceName != "FDM-DUO")
				{
					try { HwFlux.UI_LoFreq = xs_FDMSW2SwSetup_SN.Settings[string.Format("numLoFreqF{0}", IdxFlux)].longValue; }
					catch { }

					// The inner window of freqScrollBar2 is centred on the LO frequency and spans
					// DisplSpectrumBW. For example, LO 7100000 with a bandwidth of 192000 gives
					// 7004000 to 7196000.
					freqScrollBar2.InnerStart = HwFlux.UI_LoFreq - DisplSpectrumBW / 2;
					freqScrollBar2.InnerStop = HwFlux.UI_LoFreq + DisplSpectrumBW / 2;
					freqScrollBar1.RealValue = HwFlux.UI_LoFreq;
					freqScrollBar2.RealValue = HwFlux.UI_LoFreq;
					freqScrollBar3.RealValue = HwFlux.UI_LoFreq;
					freqScrollBar1.DisplValue = HwFlux.UI_LoFreq;
					freqScrollBar2.DisplValue = HwFlux.UI_LoFreq;

					// ScrollStep is loaded before freqScrollBar3.DisplValue is set and before the
					// three Refresh calls, so the bar repaints with the stored step.
					try { freqScrollBar3.ScrollStep = xs_FDMSW2SwSetup_SN.Settings[string.Format("freqScrollBar3ScrollStepF{0}", IdxFlux)].intValue; }
					catch { }

					freqScrollBar3.DisplValue = HwFlux.UI_LoFreq;

					freqScrollBar1.Refresh();
					freqScrollBar2.Refresh();
					freqScrollBar3.Refresh();
				}
				else
					if (forceFreqDuo)
					{
						try { HwFlux.UI_LoFreq = xs_FDMSW2SwSetup_SN.Settings[string.Format("numLoFreqF{0}", IdxFlux)].longValue; }
						catch { }

						freqScrollBar2.InnerStart = HwFlux.UI_LoFreq - DisplSpectrumBW / 2;
						freqScrollBar2.InnerStop = HwFlux.UI_LoFreq + DisplSpectrumBW / 2;
						freqScrollBar1.RealValue = HwFlux.UI_LoFreq;
						freqScrollBar2.RealValue = HwFlux.UI_LoFreq;
						freqScrollBar3.RealValue = HwFlux.UI_LoFreq;
						freqScrollBar1.DisplValue = HwFlux.UI_LoFreq;
						freqScrollBar2.DisplValue = HwFlux.UI_LoFreq;

						try { freqScrollBar3.ScrollStep = xs_FDMSW2SwSetup_SN.Settings[string.Format("freqScrollBar3ScrollStepF{0}", IdxFlux)].intValue; }
						catch { }

						freqScrollBar3.DisplValue = HwFlux.UI_LoFreq;

						freqScrollBar1.Refresh();
						freqScrollBar2.Refresh();
						freqScrollBar3.Refresh();
					}

				try { checkBoxNotch1.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("checkBoxNotch1F{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { checkBoxNotch2.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("checkBoxNotch2F{0}", IdxFlux)].intValue == 1; }
				catch { }

				// The notch frequencies are stored as long values. They are converted to decimal
				// so they can be scaled and assigned to the NumericUpDown controls, and negative
				// stored values are forced to 0.
				decimal NotchFreq1 = 0;
				try { NotchFreq1 = Convert.ToDecimal(xs_FDMSW2SwSetup_SN.Settings[string.Format("numNotch1FreqF{0}", IdxFlux)].longValue); }
				catch { }
				if (NotchFreq1 < 0) NotchFreq1 = 0;

				decimal NotchFreq2 = 0;
				try { NotchFreq2 = Convert.ToDecimal(xs_FDMSW2SwSetup_SN.Settings[string.Format("numNotch2FreqF{0}", IdxFlux)].longValue); }
				catch { }
				if (NotchFreq2 < 0) NotchFreq2 = 0;

				decimal NotchBw1 = 0;
				decimal NotchBw2 = 0;
				// The notch bandwidths are read as int values. They start at 0, so a missing key
				// later becomes the control minimum through the clamp below.
				try { NotchBw1 = Convert.ToDecimal(xs_FDMSW2SwSetup_SN.Settings[string.Format("numNotch1BwF{0}", IdxFlux)].intValue); }
				catch { }
				try { NotchBw2 = Convert.ToDecimal(xs_FDMSW2SwSetup_SN.Settings[string.Format("numNotch2BwF{0}", IdxFlux)].intValue); }
				catch { }


				// The stored values are in base units. When the display unit is kHz they are
				// multiplied by 0.001, so a stored 1500 is shown as 1.5.
				if (FreqMeasUnit == FreqUnits.kHz)
				{
					NotchFreq1 = NotchFreq1 * 0.001M;
					NotchFreq2 = NotchFreq2 * 0.001M;
					NotchBw1 = NotchBw1 * 0.001M;
					NotchBw2 = NotchBw2 * 0.001M;
				}


				// The bandwidths are clamped explicitly and then passed through VerifyNumGUI with
				// the same limits. The frequencies rely on VerifyNumGUI alone. Assigning an
				// out-of-range Value to a NumericUpDown throws, so these limits must stay in
				// place.
				if (NotchBw1 < numNotch1Bw.Minimum) NotchBw1 = numNotch1Bw.Minimum;
				if (NotchBw1 > numNotch1Bw.Maximum) NotchBw1 = numNotch1Bw.Maximum;
				if (NotchBw2 < numNotch2Bw.Minimum) NotchBw2 = numNotch2Bw.Minimum;
				if (NotchBw2 > numNotch2Bw.Maximum) NotchBw2 = numNotch2Bw.Maximum;
				numNotch1Bw.Value = VerifyNumGUI(NotchBw1, numNotch1Bw.Minimum, numNotch1Bw.Maximum);
				numNotch2Bw.Value = VerifyNumGUI(NotchBw2, numNotch2Bw.Minimum, numNotch2Bw.Maximum);
				numNotch1Freq.Value = VerifyNumGUI(NotchFreq1, numNotch1Freq.Minimum, numNotch1Freq.Maximum);
				numNotch2Freq.Value = VerifyNumGUI(NotchFreq2, numNotch2Freq.Minimum, numNotch2Freq.Maximum);


				// The noise blanker checkbox and its slider are restored independently.
				// barNB.Value accepts only values within the trackbar range, and a value outside
				// that range throws into the empty catch.
				try { chkNB.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("NBF{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { barNB.Value = xs_FDMSW2SwSetup_SN.Settings[string.Format("NBValueF{0}", IdxFlux)].intValue; }
				catch { }

				try { chkTuneLock.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("TuningLockedF{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { viewFilterToolStripMenuItem.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("viewFilterToolStripMenuItemF{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { viewNotch1ToolStripMenuItem.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("viewNotch1ToolStripMenuItemF{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { viewNotch2ToolStripMenuItem.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("viewNotch2ToolStripMenuItemF{0}", IdxFlux)].intValue == 1; }
				catch { }


				// A single menu item controls the filter rectangles of all four receiver slots,
				// indices 0 to 3. Notch curve visibility follows the two notch menu items.
				plotter1.DisplayFilterRectRx[0] = viewFilterToolStripMenuItem.Checked;
				plotter1.DisplayFilterRectRx[1] = viewFilterToolStripMenuItem.Checked;
				plotter1.DisplayFilterRectRx[2] = viewFilterToolStripMenuItem.Checked;
				plotter1.DisplayFilterRectRx[3] = viewFilterToolStripMenuItem.Checked;
				plotter1.Notch1CurveEnabled = viewNotch1ToolStripMenuItem.Checked;
				plotter1.Notch2CurveEnabled = viewNotch2ToolStripMenuItem.Checked;

				// The max-hold state drives the menu check, enables the reset item and sets
				// plotter1.ShowMH. ResetMaxHoldFlag is raised regardless of whether max hold is
				// on.
				try { MaxHoldActive = xs_FDMSW2SwSetup_SN.Settings[string.Format("MaxHoldActiveF{0}", IdxFlux)].intValue == 1; }
				catch { }
				maxHoldToolStripMenuItem.Checked = MaxHoldActive;
				maxHoldResetToolStripMenuItem.Enabled = MaxHoldActive;
				ResetMaxHoldFlag = true;
				plotter1.ShowMH = maxHoldToolStripMenuItem.Checked;

				try { UI_AudioOff = xs_FDMSW2SwSetup_SN.Settings[string.Format("AudioOffF{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { trackBar1.Value = xs_FDMSW2SwSetup_SN.Settings[string.Format("TrackWaterfallF{0}", IdxFlux)].intValue; }
				catch { }

				// Each background colour component is cast to byte. An int outside 0 to 255 wraps
				// in the default unchecked context instead of throwing, so 300 becomes 44.
				try { TMate2BackR = (byte)xs_FDMSW2SwSetup_SN.Settings[string.Format("TMate2BackRF{0}", IdxFlux)].intValue; }
				catch { }

				try { TMate2BackG = (byte)xs_FDMSW2SwSetup_SN.Settings[string.Format("TMate2BackGF{0}", IdxFlux)].intValue; }
				catch { }

				try { TMate2BackB = (byte)xs_FDMSW2SwSetup_SN.Settings[string.Format("TMate2BackBF{0}", IdxFlux)].intValue; }
				catch { }


				// LabelStep takes the grid step. TickStep is half of it, using integer division
				// after the cast, so a step of 25 gives ticks of 12.
				try { DefaultFreqGridStep = xs_FDMSW2SwSetup_SN.Settings[string.Format("FreqGridStepF{0}", IdxFlux)].intValue; }
				catch { }
				freqScrollBar3.LabelStep = (int)DefaultFreqGridStep;
				freqScrollBar3.TickStep = (int)DefaultFreqGridStep / 2;
				freqScrollBar3.Refresh();

				// The stored values are integers. PlotPointPerDiv and PlotDivNumber are converted
				// to double because they feed the Y-axis arithmetic further down.
				try { PlotPointPerDiv = Convert.ToDouble(xs_FDMSW2SwSetup_SN.Settings[string.Format("PlotPointPerDivF{0}", IdxFlux)].intValue); }
				catch { }
				try { PlotDivNumber = Convert.ToDouble(xs_FDMSW2SwSetup_SN.Settings[string.Format("PlotDivNumberF{0}", IdxFlux)].intValue); }
				catch { }
				try { PlotAvgDepth = xs_FDMSW2SwSetup_SN.Settings[string.Format("PlotAvgDepthF{0}", IdxFlux)].intValue; }
				catch { }
				// The averaging caption is shown only when the depth is above 1. For example, a
				// depth of 4 gives "AVG = 4", and a depth of 0 or 1 gives an empty string.
				if (PlotAvgDepth > 1)
					try { plotter1.PlotAvgDepthStr = string.Format("AVG = {0}", PlotAvgDepth.ToString()); }
					catch { }
				else
					plotter1.PlotAvgDepthStr = "";


				try { PlotRefLevel = Convert.ToDouble(xs_FDMSW2SwSetup_SN.Settings[string.Format("PlotRefLevelF{0}", IdxFlux)].intValue); }
				catch { }

				// The attenuator index is read as uint, so a negative stored int wraps to a large
				// number and is then clamped to 3. If the read fails, the combo falls back to
				// index 0.
				uint mAttSw = 0;
				try { mAttSw = (uint)xs_FDMSW2SwSetup_SN.Settings["S3Att"].intValue; if (mAttSw > 3) { mAttSw = 3; } comboAttDUOrS3.SelectedIndex = (int)mAttSw; }
				catch { comboAttDUOrS3.SelectedIndex = 0; }

				try { S3PreampStateWhenEnable = (xs_FDMSW2SwSetup_SN.Settings["S3Preamp"].intValue == 1); }
				catch { }
				// Unlike most keys, Att20DBF0 and LP30MHZF0 always use the suffix F0, whatever
				// IdxFlux is.
				try { UI_Att20DB = xs_FDMSW2SwSetup_SN.Settings["Att20DBF0"].intValue == 1; }
				catch { }
				checkBoxATT.Checked = UI_Att20DB;

				// The Y axis runs downward from the reference level by points-per-division times
				// division count. For example, a reference of -20 with 10 per division and 10
				// divisions gives -120 to -20.
				plotter1.YStop = PlotRefLevel;
				plotter1.YStart = PlotRefLevel - (PlotPointPerDiv * PlotDivNumber);
				plotter1.DivY = Convert.ToInt32(PlotDivNumber);
				plotter1.RedrawGrid();

				try { evrivexWaterfall1.MaxValue = Convert.ToDouble(xs_FDMSW2SwSetup_SN.Settings[string.Format("WfallMaxF{0}", IdxFlux)].intValue); }
				catch { }
				try { evrivexWaterfall1.MinValue = Convert.ToDouble(xs_FDMSW2SwSetup_SN.Settings[string.Format("WfallMinF{0}", IdxFlux)].intValue); }
				catch { }

				// The range control takes the waterfall limits and computes pixel positions from
				// them, and those positions are copied back to the waterfall. CalcHiAndLowPixel
				// must therefore run between the two assignments.
				evrivexRangeControl1.HiVal = (int)evrivexWaterfall1.MaxValue;
				evrivexRangeControl1.LowVal = (int)evrivexWaterfall1.MinValue;
				evrivexRangeControl1.CalcHiAndLowPixel();
				evrivexWaterfall1.HiValPixel = evrivexRangeControl1.HiValPixel;
				evrivexWaterfall1.LowValPixel = evrivexRangeControl1.LowValPixel;
				evrivexWaterfall1.Refresh();

				// The stored integer is taken as a number of seconds for the TimeSpan.
				try { WfallUpdatePeriod = new TimeSpan(0, 0, xs_FDMSW2SwSetup_SN.Settings[string.Format("WfallUpdatePeriodF{0}", IdxFlux)].intValue); }
				catch { }

				try { RecordingMode = xs_FDMSW2SwSetup_SN.Settings[string.Format("RecordingModeF{0}", IdxFlux)].intValue; }
				catch { }

				try { AudioFormLocationX = xs_FDMSW2SwSetup_SN.Settings[string.Format("AudioFormLocationXF{0}", IdxFlux)].intValue; }
				catch { }

				try { AudioFormLocationY = xs_FDMSW2SwSetup_SN.Settings[string.Format("AudioFormLocationYF{0}", IdxFlux)].intValue; }
				catch { }
				if (AudioFormLocationX == -32000) AudioFormLocationX = 0;
				if (AudioFormLocationY == -32000) AudioFormLocationY = 0;

				try { AudioFormW = xs_FDMSW2SwSetup_SN.Settings[string.Format("AudioFormWF{0}", IdxFlux)].intValue; }
				catch { }

				try { AudioFormH = xs_FDMSW2SwSetup_SN.Settings[string.Format("AudioFormHF{0}", IdxFlux)].intValue; }
				catch { }

				try { AudioFormBarVal = xs_FDMSW2SwSetup_SN.Settings[string.Format("AudioFormBarValF{0}", IdxFlux)].intValue; }
				catch { }

				try { ShowAudioForm = (xs_FDMSW2SwSetup_SN.Settings[string.Format("ShowAudioFormF{0}", IdxFlux)].intValue == 1); }
				catch { }
				try { AudioFormSwap = (xs_FDMSW2SwSetup_SN.Settings[string.Format("AudioFormSwapF{0}", IdxFlux)].intValue == 1); }
				catch { }

				try { colFreq.Width = xs_FDMSW2SwSetup_SN.Settings[string.Format("colFreqWF{0}", IdxFlux)].intValue; }
				catch { }

				try { colName.Width = xs_FDMSW2SwSetup_SN.Settings[string.Format("colNameWF{0}", IdxFlux)].intValue; }
				catch { }

				try { colDate.Width = xs_FDMSW2SwSetup_SN.Settings[string.Format("colDateWF{0}", IdxFlux)].intValue; }
				catch { }

				try { colTimeout.Width = xs_FDMSW2SwSetup_SN.Settings[string.Format("colTimeoutWF{0}", IdxFlux)].intValue; }
				catch { }

				try { colDemod.Width = xs_FDMSW2SwSetup_SN.Settings[string.Format("colDemodWF{0}", IdxFlux)].intValue; }
				catch { }

				// Saving to a memory file is enabled only when the loaded memory source is
				// MemFile.
				saveToMemFileToolStripMenuItem.Enabled = memoryType == MemoryTypes.MemFile;

				try { labelOrientation = (LabelsOrientation)xs_FDMSW2SwSetup_SN.Settings[string.Format("MemLabelOrientationF{0}", IdxFlux)].intValue; }
				catch { }
				try { labelDisplay = (LabelsDisplay)xs_FDMSW2SwSetup_SN.Settings[string.Format("MemLabelEnabledF{0}", IdxFlux)].intValue; }
				catch { }

				// Only the three known orientations set an angle: 0, -40 or -90 degrees. Any other
				// value leaves StationDisplayAngle unchanged.
				switch (labelOrientation)
				{
					case LabelsOrientation.Horizontal: plotter1.StationDisplayAngle = 0; break;
					case LabelsOrientation.Oblique: plotter1.StationDisplayAngle = -40f; break;
					case LabelsOrientation.Vertical: plotter1.StationDisplayAngle = -90; break;
				}

				// The audio form is updated only if it is already open. AudioFormPlotAvg,
				// PlotPersistance, PlotAVG_disable and PlotDecayTime are read further down, so
				// this call passes the values those fields held before this load.
				if (AudioFormOpen)
				{
					AudioForm.ApplyGraphicsSettings(AudioFormPlotDivNum, AudioFormPlotRefLevel, AudioFormPointPerDiv, AudioFormPlotAvg, AudioWaterfallAVG, AudioFormFill, AudioFormWfallMax, AudioFormWfallMin, DrawFilterWaterfallMode, AudioFormHzPerDiv, AudioFormBarVal, FreqMeasUnit, labelOrientation, labelDisplayMode, false, LockForms, PlotPersistance, PlotAVG_disable, PlotDecayTime);
				}


				// AFManFilter is applied to whichever receiver ActiveRx refers to at this moment.
				try { ActiveRx.AFManFilter = xs_FDMSW2SwSetup_SN.Settings[string.Format("AFManFilterF{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { GenerateTimeStamp = xs_FDMSW2SwSetup_SN.Settings[string.Format("GenerateTimeStampF{0}", IdxFlux)].intValue == 1; }
				catch { }


				try { DrmLocationX = xs_FDMSW2SwSetup_SN.Settings[string.Format("DrmLocationXF{0}", IdxFlux)].intValue; }
				catch { }

				try { DrmLocationY = xs_FDMSW2SwSetup_SN.Settings[string.Format("DrmLocationYF{0}", IdxFlux)].intValue; }
				catch { }

				if (DrmLocationX == -32000) DrmLocationX = 0;
				if (DrmLocationY == -32000) DrmLocationY = 0;


				try { InputBoxLocationX = xs_FDMSW2SwSetup_SN.Settings[string.Format("InputBoxLocationXF{0}", IdxFlux)].intValue; }
				catch { }

				try { InputBoxLocationY = xs_FDMSW2SwSetup_SN.Settings[string.Format("InputBoxLocationYF{0}", IdxFlux)].intValue; }
				catch { }

				if (InputBoxLocationX == -32000) InputBoxLocationX = 0;
				if (InputBoxLocationY == -32000) InputBoxLocationY = 0;


				// SetLblPresel runs after the low-pass flag is restored, so the label it sets
				// reflects the loaded state.
				try { UI_LP30MHZ = xs_FDMSW2SwSetup_SN.Settings["LP30MHZF0"].intValue == 1; }
				catch { }
				checkBoxLP30MHZ.Checked = UI_LP30MHZ;
				SetLblPresel();


				if (OpenVrx)  //when both rx are open and not started, load saved fields
				{
					// VrxOpenFlag is restored only when OpenVrx is true. Otherwise the field keeps
					// its current value.
					try { VrxOpenFlag = xs_FDMSW2SwSetup_SN.Settings[string.Format("VrxOpenFlagF{0}", IdxFlux)].intValue; }
					catch { }
				}


				try { InputBoxTuneMode = xs_FDMSW2SwSetup_SN.Settings[string.Format("InputBoxTuneModeF{0}", IdxFlux)].intValue; }
				catch { }

				try { InputBoxReducedMode = xs_FDMSW2SwSetup_SN.Settings[string.Format("InputBoxReducedModeF{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { AudioFormPlotAvg = xs_FDMSW2SwSetup_SN.Settings[string.Format("AudioFormPlotAvgF{0}", IdxFlux)].intValue; }
				catch { }

				// The DX cluster callsign and commands are collected into locals first. They are
				// stored in one DxClusterCommands object further down, after the marker and TCP
				// server settings.
				string mCall = ""; string mCmd1 = ""; string mCmd2 = ""; string mCmd3 = ""; string mCmd4 = ""; //keep this init to "" whatever is state of try catchs

				try { mCall = xs_FDMSW2SwSetup_SN.Settings[string.Format("DxClusterCallsignF{0}", IdxFlux)].Value; }
				catch { }

				try { mCmd1 = xs_FDMSW2SwSetup_SN.Settings[string.Format("DxClusterCmd1F{0}", IdxFlux)].Value; }
				catch { }

				try { mCmd2 = xs_FDMSW2SwSetup_SN.Settings[string.Format("DxClusterCmd2F{0}", IdxFlux)].Value; }
				catch { }

				try { mCmd3 = xs_FDMSW2SwSetup_SN.Settings[string.Format("DxClusterCmd3F{0}", IdxFlux)].Value; }
				catch { }

				try { mCmd4 = xs_FDMSW2SwSetup_SN.Settings[string.Format("DxClusterCmd4F{0}", IdxFlux)].Value; }
				catch { }



				try { showMarkerAdvanceMeasTool.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("MkAdvMeasF{0}", IdxFlux)].intValue == 1; }
				catch { }

				// Each marker keeps its enabled flag, its index and its frequency. The enabled
				// flag and index are copied to plotter1. For marker 2 that copy happens after the
				// TCP server keys are read.
				try { showMk1.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("Mk1EnabledF{0}", IdxFlux)].intValue == 1; }
				catch { }
				try { HwFlux.Mk1Index = xs_FDMSW2SwSetup_SN.Settings[string.Format("Mk1IndexF{0}", IdxFlux)].intValue; }
				catch { }
				try { HwFlux.Mk1Freq = xs_FDMSW2SwSetup_SN.Settings[string.Format("Mk1FreqF{0}", IdxFlux)].longValue; }
				catch { }
				plotter1.Mk1Enabled = showMk1.Checked;
				plotter1.Mk1Index = HwFlux.Mk1Index;

				try { showMk2.Checked = xs_FDMSW2SwSetup_SN.Settings[string.Format("Mk2EnabledF{0}", IdxFlux)].intValue == 1; }
				catch { }
				try { HwFlux.Mk2Index = xs_FDMSW2SwSetup_SN.Settings[string.Format("Mk2IndexF{0}", IdxFlux)].intValue; }
				catch { }
				try { HwFlux.Mk2Freq = xs_FDMSW2SwSetup_SN.Settings[string.Format("Mk2FreqF{0}", IdxFlux)].longValue; }
				catch { }


				// Only the TCP server settings are loaded here; nothing in this method starts or
				// stops the server.
				try { TcpServerEnabled = xs_FDMSW2SwSetup_SN.Settings[string.Format("TcpServerEnabledF{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { TcpServerAnyIpUsed = xs_FDMSW2SwSetup_SN.Settings[string.Format("TcpServerAnyIpUsedF{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { TcpServerIpAddress = xs_FDMSW2SwSetup_SN.Settings[string.Format("TcpServerIpAddressF{0}", IdxFlux)].Value; }
				catch { }

				try { TcpServerPort = xs_FDMSW2SwSetup_SN.Settings[string.Format("TcpServerPortF{0}", IdxFlux)].intValue; }
				catch { }

				plotter1.Mk2Enabled = showMk2.Checked;
				plotter1.Mk2Index = HwFlux.Mk2Index;




				// Any of the five strings that failed to read stays empty, so DxCommandsDefault is
				// always created.
				DxCommandsDefault = new DxClusterCommands(mCall, mCmd1, mCmd2, mCmd3, mCmd4);


				// A fresh averaging buffer of PlotAvgDepth rows by SPECTRUM_POINT columns is
				// allocated and filled with -140, and PlotAvgIndex restarts at 0. A depth of 0
				// gives an empty buffer. A negative depth throws and ends up in the outer catch.
				PlotArray = new double[PlotAvgDepth, SPECTRUM_POINT];
				PlotAvgIndex = 0;
				for (int j = 0; j < PlotAvgDepth; j++)
				{
					for (int k = 0; k < SPECTRUM_POINT; k++)
					{
						PlotArray[j, k] = -140;
					}
				}



				// Most keys in this group use the plain {IdxFlux} suffix without the F prefix.
				// Keep the same key strings on the writing side.
				try { PlotAVGWaterfall = xs_FDMSW2SwSetup_SN.Settings[string.Format("EnableWaterfallAVG{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { PlotDecayTime = xs_FDMSW2SwSetup_SN.Settings[string.Format("PlotDecayTime{0}", IdxFlux)].intValue; }
				catch { }

				// plotter1.PersistanceOn takes the loaded persistence flag. The buffers that go
				// with it are set up further down, once the remaining settings have been read.
				try { PlotPersistance = xs_FDMSW2SwSetup_SN.Settings[string.Format("PlotPersistance{0}", IdxFlux)].intValue == 1; }
				catch { }
				plotter1.PersistanceOn = PlotPersistance;

				try { PlotAVG_disable = xs_FDMSW2SwSetup_SN.Settings[string.Format("DisablePlotAVG{0}", IdxFlux)].intValue == 1; }
				catch { }




				try { ADVtxLocationLocationX = xs_FDMSW2SwSetup_SN.Settings[string.Format("ADVtxLocationX{0}", IdxFlux)].intValue; }
				catch { }

				try { ADVtxLocationLocationY = xs_FDMSW2SwSetup_SN.Settings[string.Format("ADVtxLocationY{0}", IdxFlux)].intValue; }
				catch { }

				try { ADVFdmS4LocationLocationX = xs_FDMSW2SwSetup_SN.Settings[string.Format("ADVFdmS4LocationX{0}", IdxFlux)].intValue; }
				catch { }

				try { ADVFdmS4LocationLocationY = xs_FDMSW2SwSetup_SN.Settings[string.Format("ADVFdmS4LocationY{0}", IdxFlux)].intValue; }
				catch { }


				try { FDMduoSyncLocationX = xs_FDMSW2SwSetup_SN.Settings[string.Format("DUOSyncLocationX{0}", IdxFlux)].intValue; }
				catch { }
				try { FDMduoSyncLocationY = xs_FDMSW2SwSetup_SN.Settings[string.Format("DUOSyncLocationY{0}", IdxFlux)].intValue; }
				catch { }

				try { FDMduoSyncOptLocationX = xs_FDMSW2SwSetup_SN.Settings[string.Format("DUOSyncOptLocationX{0}", IdxFlux)].intValue; }
				catch { }
				try { FDMduoSyncOptLocationY = xs_FDMSW2SwSetup_SN.Settings[string.Format("DUOSyncOptLocationY{0}", IdxFlux)].intValue; }
				catch { }

				try { SetupFormLocationX = xs_FDMSW2SwSetup_SN.Settings[string.Format("SetupFormLocationX{0}", IdxFlux)].intValue; }
				catch { }
				try { SetupFormLocationY = xs_FDMSW2SwSetup_SN.Settings[string.Format("SetupFormLocationY{0}", IdxFlux)].intValue; }
				catch { }

				try { HttpServerEnabled = xs_FDMSW2SwSetup_SN.Settings[string.Format("HttpServerEnabledF{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { HttpServerPort = xs_FDMSW2SwSetup_SN.Settings[string.Format("HttpServerPortF{0}", IdxFlux)].intValue; }
				catch { }


				try { LockAllMode = xs_FDMSW2SwSetup_SN.Settings[string.Format("LockModeAll{0}", IdxFlux)].intValue == 1; }
				catch { }
				try { LockOnlyOscill = xs_FDMSW2SwSetup_SN.Settings[string.Format("LockModeOscill{0}", IdxFlux)].intValue == 1; }
				catch { }
				// At least one lock mode must be set. If both stored flags are false, LockAllMode
				// is forced on.
				if ((!LockAllMode) && (!LockOnlyOscill)) LockAllMode = true;



				try { OmniRigControl = xs_FDMSW2SwSetup_SN.Settings[string.Format("OmniRigControl{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { OmniRigSplit = xs_FDMSW2SwSetup_SN.Settings[string.Format("OmniRigSplit{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { OmniRigAllRXs = xs_FDMSW2SwSetup_SN.Settings[string.Format("OmniRigAllRXs{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { OmniRigEnableRig1 = xs_FDMSW2SwSetup_SN.Settings[string.Format("OmniRigEnableRig1{0}", IdxFlux)].intValue == 1; }
				catch { }

				try { OmniRigEnableRig2 = xs_FDMSW2SwSetup_SN.Settings[string.Format("OmniRigEnableRig2{0}", IdxFlux)].intValue == 1; }
				catch { }

				// The swap state is stored as text and parsed with bool.Parse, which accepts
				// "True" or "False" in any letter case. Any other text keeps the current state.
				// The waterfall direction is then updated whether or not parsing succeeded.
				try { mMainSwapWaterfSpectState = bool.Parse(xs_FDMSW2SwSetup_SN.Settings[string.Format("MainSwapWaterfSpectState{0}", IdxFlux)].Value); }
				catch { }

				UpdateWaterfallDirection(mMainSwapWaterfSpectState);



				try { ShowFDMDuoSyncForm = xs_FDMSW2SwSetup_SN.Settings[string.Format("ShowDUOSyncFormF{0}", IdxFlux)].intValue == 1; }
				catch { }


				// The checkbox is set inside the same try, so it changes only when the enable flag
				// was read successfully.
				try { S3DcmProp.Config_Enabled = xs_FDMSW2SwSetup_SN.Settings["S3DownConvEn"].intValue == 1; chckBoxDCM.Checked = S3DcmProp.Config_Enabled; }
				catch { }

				try { S3DcmProp.In_Rounding = (uint)xs_FDMSW2SwSetup_SN.Settings["S3DownConvRnd"].intValue; }
				catch { }
				// A rounding of 0, whether stored or left over from a failed read, is replaced by
				// 1000000.
				if (S3DcmProp.In_Rounding == 0) S3DcmProp.In_Rounding = 1000000;

				try { S3DcmProp.Config_LevelOffset = xs_FDMSW2SwSetup_SN.Settings["S3DownConvOffset"].floatValue; }
				catch { }

				try
				{
					// The stored index is clamped to 5. The PBA value and the S3 attenuator are
					// then derived from the combo index, and Work_PBA_old is set equal to
					// Work_PBA. Any failure in this block selects index 2 instead.
					uint mPBAonS3 = (uint)xs_FDMSW2SwSetup_SN.Settings["S3DownConvPBA"].intValue;
					if (mPBAonS3 > 5) mPBAonS3 = 5;
					comboS3DCM.SelectedIndex = (int)mPBAonS3;
					S3DcmProp.Work_PBA = S3DCM_GetPbaValFromComboIdx(comboS3DCM.SelectedIndex);
					S3DcmProp.Work_PBA_old = S3DcmProp.Work_PBA;
					UI_AttS3 = S3DCM_GetAttValFromComboIdx(comboS3DCM.SelectedIndex);	//Apply attenuator on S3
				}
				catch { comboS3DCM.SelectedIndex = 2; }


				try { drmSource_CustomUrl = xs_FDMSW2SwSetup_SN.Settings["DrmSourceCustomUrl"].Value; }
				catch { }

				try { drmSource_IniFile = xs_FDMSW2SwSetup_SN.Settings["DrmSourceIniFile"].Value; }
				catch { }
				try { drmSource_Choice = xs_FDMSW2SwSetup_SN.Settings["DrmSourceChoice"].intValue; }
				catch { }
				// Only a choice above 2 resets to 0. Other values pass through unchanged.
				if (drmSource_Choice > 2) drmSource_Choice = 0;



				// With OmniRigControl off, the button is hidden and an open control interface is
				// closed. With it on, SetOmniRigControl runs.
				btnOmnirig.Visible = OmniRigControl;
				if (!OmniRigControl)
				{
					if (OmnirigControlOpen) OmnirigControlInterface.Close();
				}
				else
				{
					SetOmniRigControl();
				}

				// Persistence mode allocates max-hold buffers the same length as the live trace
				// and copies the X axis into them. It also turns max hold off and rewrites the
				// settings file, so the file reflects that change while this read is still in
				// progress.
				if (PlotPersistance)
				{
					plotter1.YdataMH = new double[plotter1.Ydata1.Length];
					plotter1.XdataMH = new double[plotter1.Xdata1.Length];
					Array.Copy(plotter1.Xdata1, plotter1.XdataMH, plotter1.XdataMH.Length);
					MaxHoldActive = false;
					maxHoldToolStripMenuItem.Checked = MaxHoldActive;
					maxHoldToolStripMenuItem.CheckState = CheckState.Unchecked;

					Write_FDMSW2SwSetup_SN(HwFlux.FluxIdx);   //save the maxhold = false in setup.xml file

					// The persistence trace is reset to -150 across its full length.
					for (int j = 0; j < YdataPersistance.Length; j++)
					{
						YdataPersistance[j] = -150;
					}


					// With averaging disabled under persistence, the loaded depth is kept in
					// MemPlotAvgDepth and PlotAvgDepth drops to 1. Otherwise MemPlotAvgDepth is
					// -1. PlotArray was sized with the loaded depth.
					if (PlotAVG_disable)
					{
						MemPlotAvgDepth = PlotAvgDepth;
						PlotAvgDepth = 1;
					}
					else
					{
						MemPlotAvgDepth = -1;
					}



				}
				else if (!MaxHoldActive)
				{
					plotter1.YdataMH = null;
					plotter1.XdataMH = null;
				}





				try { DwConvProp.DwConvMode = xs_FDMSW2SwSetup_SN.Settings["DwConvMode"].intValue == 1; }
				catch { }

                // The down-converter frequency shift and IQ swap are loaded only when PDC1Present
                // is false. The mode and the level offset are loaded in either case.
                if (!PDC1Present)
                {
                    try { DwConvProp.DwConvFreqShift = xs_FDMSW2SwSetup_SN.Settings["DwConvFreqShift"].longValue; }
                    catch { }

                    try { DwConvProp.DwConvSwap = xs_FDMSW2SwSetup_SN.Settings["DwConvSwap"].intValue == 1; }
                    catch { }
                }

				try { DwConvProp.DwConvOffset = xs_FDMSW2SwSetup_SN.Settings["DwConvOffset"].floatValue; }
				catch { }


				try { TransvProp.TransvMode = xs_FDMSW2SwSetup_SN.Settings["TransvMode"].intValue == 1; }
				catch { }

				try { TransvProp.TransvFreqShift = xs_FDMSW2SwSetup_SN.Settings["TransvFreqShift"].longValue; }
				catch { }

				try { TransvProp.TransvOffset = xs_FDMSW2SwSetup_SN.Settings["TransvOffset"].floatValue; }
				catch { }

				try { TransvProp.TransvSwap = xs_FDMSW2SwSetup_SN.Settings["TransvSwap"].intValue == 1; }
				catch { }

				try { TransvProp.TransvModeSign = xs_FDMSW2SwSetup_SN.Settings["TransvModeSign"].intValue; }
				catch { }


				// Only for the device name tested here does TX IQ swapping follow the transverter
				// swap setting, and only while transverter mode is on. Otherwise the swap is
				// cleared.
				if (DeviceName == "FDM-DUO")
				{
					if (TransvProp.TransvMode)
						FDMDUO.TxSwapIQ = TransvProp.TransvSwap;
					else
						FDMDUO.TxSwapIQ = false;
				}


				//-------------------------------

				try { CATManager.CAT_Mode = (CatMode)xs_FDMSW2SwSetup_SN.Settings["CatMode"].intValue; }
				catch { }

				// The panadapter combo index decides the mode further down: any index above 0
				// turns panadapter mode on.
				try { IndexComboPanAdapter = xs_FDMSW2SwSetup_SN.Settings["ComboPanAdapt"].intValue; }
				catch { }

				try { PanAdapterProp.PanAdapterIF_AM = xs_FDMSW2SwSetup_SN.Settings["PanAdapterAM"].intValue; }
				catch { }

				try { PanAdapterProp.PanAdapterIF_CW = xs_FDMSW2SwSetup_SN.Settings["PanAdapterCW"].intValue; }
				catch { }

				try { PanAdapterProp.PanAdapterIF_LSB = xs_FDMSW2SwSetup_SN.Settings["PanAdapterLSB"].intValue; }
				catch { }

				try { PanAdapterProp.PanAdapterIF_USB = xs_FDMSW2SwSetup_SN.Settings["PanAdapterUSB"].intValue; }
				catch { }

				try { PanAdapterProp.PanAdapterIF_FM = xs_FDMSW2SwSetup_SN.Settings["PanAdapterFM"].intValue; }
				catch { }

				try { PanAdapterProp.PanAdapterIF_WFM = xs_FDMSW2SwSetup_SN.Settings["PanAdapterWFM"].intValue; }
				catch { }
				try { PanAdapterProp.PanAdapterIF = xs_FDMSW2SwSetup_SN.Settings["PanAdapterIF"].intValue; }
				catch { }

				try { PanAdapterProp.PanAdapterReverseIF = xs_FDMSW2SwSetup_SN.Settings["PanAdapterReverseIF"].intValue == 1; }
				catch { }

				try { PanAdapterProp.PanAdapterOffset = xs_FDMSW2SwSetup_SN.Settings["PanAdapterOffset"].floatValue; }
				catch { }


				// Serial settings are copied into AorInterface. The port is not opened here.
				try { AorInterface.RS232Enabled  = xs_FDMSW2SwSetup_SN.Settings["RS232Enabled"].intValue == 1; }
				catch { }

				try { AorInterface.RS232PortName = xs_FDMSW2SwSetup_SN.Settings["RS232PortName"].Value; }
				catch { }

				try { AorInterface.RS232BaudRate = xs_FDMSW2SwSetup_SN.Settings["RS232BaudRate"].intValue; }
				catch { }




				if (IndexComboPanAdapter > 0)
					PanAdapterProp.PanAdapterMode = true;
				else
					PanAdapterProp.PanAdapterMode = false;

				// With forcePan, the step tables are copied from panloaded instead of being read
				// from the file. All seven arrays are sized from numberOfStep, so panloaded arrays
				// shorter than that throw into the outer catch.
				if (forcePan)
				{
					PanAdapterProp.PanAdapterName = panloaded.PanAdapterName;
					PanAdapterProp.numberOfStep = panloaded.numberOfStep;
					PanAdapterProp.BwNotch = panloaded.BwNotch;

					PanAdapterProp.PanAdapterOffsetStep = new float[PanAdapterProp.numberOfStep];
					PanAdapterProp.startFreqRange = new int[PanAdapterProp.numberOfStep];
					PanAdapterProp.stopFreqRange = new int[PanAdapterProp.numberOfStep];
					PanAdapterProp.enablePan = new bool[PanAdapterProp.numberOfStep];
					PanAdapterProp.enableReverseIF = new bool[PanAdapterProp.numberOfStep];
					PanAdapterProp.enableNotch = new bool[PanAdapterProp.numberOfStep];
					PanAdapterProp.freqNotch = new int[PanAdapterProp.numberOfStep];



					for (int j = 0; j < PanAdapterProp.numberOfStep; j++)
					{
						PanAdapterProp.PanAdapterOffsetStep[j] = panloaded.PanAdapterOffsetStep[j];
						PanAdapterProp.startFreqRange[j] = panloaded.startFreqRange[j];
						PanAdapterProp.stopFreqRange[j] = panloaded.stopFreqRange[j];
						PanAdapterProp.enablePan[j] = panloaded.enablePan[j];
						PanAdapterProp.enableReverseIF[j] = panloaded.enableReverseIF[j];
						PanAdapterProp.enableNotch[j] = panloaded.enableNotch[j];
						PanAdapterProp.freqNotch[j] = panloaded.freqNotch[j];

					}


				}
				else
				{
					try { PanAdapterProp.PanAdapterName = xs_FDMSW2SwSetup_SN.Settings["PanAdapterName"].Value; }
					catch { }

					try { PanAdapterProp.numberOfStep = xs_FDMSW2SwSetup_SN.Settings["PanAdapternumberOfStep"].intValue; }
					catch { }

					try { PanAdapterProp.BwNotch = xs_FDMSW2SwSetup_SN.Settings["PanAdapterBwNotch"].intValue; }
					catch { }

					// The arrays are rebuilt from the stored step count before the per-step keys
					// are read. A missing count keeps the previous count. A negative count throws
					// when the arrays are allocated.
					PanAdapterProp.PanAdapterOffsetStep = new float[PanAdapterProp.numberOfStep];
					PanAdapterProp.startFreqRange = new int[PanAdapterProp.numberOfStep];
					PanAdapterProp.stopFreqRange = new int[PanAdapterProp.numberOfStep];
					PanAdapterProp.enablePan = new bool[PanAdapterProp.numberOfStep];
					PanAdapterProp.enableReverseIF = new bool[PanAdapterProp.numberOfStep];
					PanAdapterProp.enableNotch = new bool[PanAdapterProp.numberOfStep];
					PanAdapterProp.freqNotch = new int[PanAdapterProp.numberOfStep];

					// Per-step keys end in the plain step index, for example PanAdapterStart0. A
					// missing entry defaults to 0 or false for that step only.
					for (int j = 0; j < PanAdapterProp.numberOfStep; j++)
					{
						try { PanAdapterProp.PanAdapterOffsetStep[j] = xs_FDMSW2SwSetup_SN.Settings["PanAdapterOffset" + j.ToString()].floatValue; }
						catch { PanAdapterProp.PanAdapterOffsetStep[j] = 0; }

						try { PanAdapterProp.startFreqRange[j] = xs_FDMSW2SwSetup_SN.Settings["PanAdapterStart" + j.ToString()].intValue; }
						catch { PanAdapterProp.startFreqRange[j] = 0; }

						try { PanAdapterProp.stopFreqRange[j] = xs_FDMSW2SwSetup_SN.Settings["PanAdapterStop" + j.ToString()].intValue; }
						catch { PanAdapterProp.stopFreqRange[j] = 0; }

						try { PanAdapterProp.enablePan[j] = xs_FDMSW2SwSetup_SN.Settings["PanAdapterEnable" + j.ToString()].intValue == 1; }
						catch { PanAdapterProp.enablePan[j] = false; }

						try { PanAdapterProp.enableReverseIF[j] = xs_FDMSW2SwSetup_SN.Settings["PanAdapterReverse" + j.ToString()].intValue == 1; }
						catch { PanAdapterProp.enableReverseIF[j] = false; }

						try { PanAdapterProp.enableNotch[j] = xs_FDMSW2SwSetup_SN.Settings["PanAdapterNotchEn" + j.ToString()].intValue == 1; }
						catch { PanAdapterProp.enableNotch[j] = false; }

						try { PanAdapterProp.freqNotch[j] = xs_FDMSW2SwSetup_SN.Settings["PanAdapterNotch" + j.ToString()].intValue; }
						catch { PanAdapterProp.freqNotch[j] = 0; }
					}
				}

				// The LO frequency is applied to the hardware under the same device-name and
				// forceFreqDuo condition used when it was read.
				if (DeviceName != "FDM-DUO")
					SetLoFreq(HwFlux, HwFlux.UI_LoFreq, true);
				else
					if (forceFreqDuo)
					SetLoFreq(HwFlux, HwFlux.UI_LoFreq, true);

				SetTimeStampInterval();

				CheckMarker();

				// While audio streaming is active, the web plotter mirrors the display flags,
				// marker 1 and the captions just set on plotter1.
				if (AudioStreamingActive)
				{
					plotterWeb.DisplayStationContactList = plotter1.DisplayStationContactList;
					plotterWeb.FillUnderTrace = plotter1.FillUnderTrace;
					plotterWeb.StationDisplayAngle = plotter1.StationDisplayAngle;
					plotterWeb.DisplayFilterRectRx[0] = plotter1.DisplayFilterRectRx[0];
					plotterWeb.DisplayFilterRectRx[1] = plotter1.DisplayFilterRectRx[1];
					plotterWeb.DisplayFilterRectRx[2] = plotter1.DisplayFilterRectRx[2];
					plotterWeb.DisplayFilterRectRx[3] = plotter1.DisplayFilterRectRx[3];
					plotterWeb.Notch1CurveEnabled = plotter1.Notch1CurveEnabled;
					plotterWeb.Notch2CurveEnabled = plotter1.Notch2CurveEnabled;
					plotterWeb.Mk1Enabled = plotter1.Mk1Enabled;
					plotterWeb.Mk1Index = plotter1.Mk1Index;

					plotterWeb.PlotAvgDepthStr = plotter1.PlotAvgDepthStr;
					plotterWeb.ShowNyqFreq = plotter1.ShowNyqFreq;
				}

			}
			catch (Exception ex)
			{
				// The message shows the exception text and stack trace. Every setting applied
				// before the failure stays in effect.
				MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion

	}
}
