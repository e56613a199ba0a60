/*
 * Builds and opens the auxiliary windows of the top panel: the DRM schedule, the horizontal
 * waterfall, the OmniRig status panel, the FDM-S4 I/Q correction panel and the recording
 * scheduler. Each opener builds its window, wires its close handler to save the window's position
 * (and for the waterfall to clear its open flag), shows it, and only then restores the saved
 * location, because setting Location before Show would be overridden. Open flags such as
 * DrmSchedFormOpen, WAformOpen and OmnirigControlOpen are shared with the rest of the form.
 * FeedWaterfallHoriz is the only method called repeatedly; it assumes OpenWaterfallHoriz has
 * created the window and reset WAformCenter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class Form1
    {
        #region Windows of the top panel

        /// <summary>
        /// DRM schedule: the table the settings' source gives (URL or INI file); a click on a row
        /// tunes the active receiver in DRM. A source that cannot be read is named in the status bar.
        /// </summary>
        private void OpenDRMStationsForm()
        {
            DataTable dt;
            // If loading throws, the message goes to the status bar and no window is created, so
            // DrmSchedFormOpen stays false.
            try { dt = DRMStationsForm.LoadSchedule(drmSource_Choice, drmSource_CustomUrl, drmSource_IniFile); }
            catch (Exception ex) { SetlblMsg("DRM schedule not loaded: ", ex.Message); return; }
            // DrmSchedFormClosed is passed as the close callback and SetFreqFromClickCb as the
            // row-click callback.
            DrmSchedForm = new DRMStationsForm(FreqMeasUnit, dt, DrmSchedFormClosed, SetFreqFromClickCb);
            DrmSchedFormOpen = true;
            DrmSchedForm.Show();
            // A saved position of (0,0) counts as none saved, so the window keeps its default
            // placement.
            if (DrmLocationX != 0 || DrmLocationY != 0)
                DrmSchedForm.Location = new Point(DrmLocationX, DrmLocationY);
        }

        /// <summary>
        /// Close callback of the DRM window: keeps its last position for the next open and clears
        /// the open flag; the returned 0 carries no information.
        /// </summary>
        private int DrmSchedFormClosed()
        {
            DrmLocationX = DrmSchedForm.Location.X;
            DrmLocationY = DrmSchedForm.Location.Y;
            DrmSchedFormOpen = false;
            return 0;
        }

        /// <summary>
        /// The horizontal waterfall: an AuxForm in mode 3, fed by the data loop while WAformOpen.
        /// </summary>
        private void OpenWaterfallHoriz()
        {
            WaterfallHorizForm = new AuxForm(SampligFrequency, 3,
                                        AudioFormPlotDivNum,
                                        AudioFormPlotRefLevel,
                                        AudioFormPointPerDiv,
                                        AudioFormPlotAvg,
                                        true,
                                        false, AudioFormWfallMax, AudioFormWfallMin,
                                        DrawFilterWaterfallMode,
                                        AudioFormHzPerDiv, AudioFormBarVal, ActiveRx.UI_SpectrumType, HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq, FreqMeasUnit, ActiveRx.IFMkInfo,
                                        ActiveRx.UI_AudioFilterStart, ActiveRx.UI_AudioFilterStop, TuningLocked, labelOrientation, labelDisplayMode, false, IFColors, false, ActiveRx.UI_DemodType, 0, 0, ActiveRx.UI_ECSSLowFilter, ActiveRx.UI_ECSSHighFilter, false, plotter1.TuneLineColorVector[ActiveRx.RxIdx], ActiveRx.RxIdx, ActiveRx.FluxIdx, GetAuxFormInterface(), false, false, OfflineMode, false, false, false, 1);
            // Only the open flag is cleared on close, which stops the data loop from feeding the
            // window.
            WaterfallHorizForm.FormClosed += (s, e) => WAformOpen = false;
            WaterfallHorizForm.TopMost = StayOnTopPanel;
            WaterfallHorizForm.Show();
            // Saved geometry is applied only when both stored sizes are positive; otherwise the
            // default size and position stay.
            if (WAformW > 0 && WAformH > 0)
            {
                WaterfallHorizForm.Location = new Point(WAformLocationX, WAformLocationY);
                WaterfallHorizForm.Width = WAformW;
                WaterfallHorizForm.Height = WAformH;
            }
            WaterfallHorizForm.SetFileInfo("", "", "", "", "", 3);
            // Fresh zeroed centres make the first feed treat every pane with a nonzero centre as
            // changed, so each pane receives its centre and span. WAformFs is not reset here.
            WAformCenter = new long[6];
            WAformOpen = true;
        }

        /// <summary>
        /// Data loop: each pane of the horizontal waterfall gets the spectrum its GraphicPos names
        /// (0 the main spectrum around the LO, 1-4 the IF of VRX 1-4 while it runs, 5 the audio of
        /// the active receiver). A pane's centre and span go to the window, on its thread, when
        /// they change; a pane that gets no data stays hidden.
        /// </summary>
        private void FeedWaterfallHoriz()
        {
            AuxForm wa = WaterfallHorizForm;
            // One point count, taken from the window, is used for every pane's request.
            ushort points = (ushort)wa.PlotSpectrumPointN;
            for (int k = 0; k < wa.GraphicPos.Length; k++)
            {
                int src = wa.GraphicPos[k], pane = k;
                // Only sources 1-4 use a virtual receiver; every other source reads the active
                // receiver, whose values source 0 and 5 then partly overwrite.
                VRX rx = (src >= 1 && src <= 4) ? HwFlux.VRXVector[src - 1] : ActiveRx;
                long center = rx.UI_TuningFreq;
                // Default IF span: 192000 Hz for the two wide FM modes, 48000 Hz otherwise; e.g. a
                // VRX 2 pane in wbfm asks for -96000..96000 Hz.
                int fs = (rx.UI_DemodType == (int)DemodMode.wbfm || rx.UI_DemodType == (int)DemodMode.wbfm_p) ? 192000 : 48000;
                byte[] array;
                int ret;
                if (src == 0)
                {
                    center = HwFlux.UI_LoFreq;
                    fs = SampligFrequency;
                    // The main spectrum covers the whole sampled band, -fs/2..fs/2 around the LO.
                    ret = Management.CmdGetRemoteSpectrum(HwFlux.FluxIdx, -fs / 2, fs / 2, points, out array);
                }
                else if (src == 5)
                {
                    // Audio pane: a fixed 16 kHz span centred on 8000 Hz, i.e. 0..16000 Hz of
                    // audio.
                    center = 8000;
                    fs = 16000;
                    ret = Management.CmdGetRemoteSpecturmAudio(rx.FluxIdx, rx.RxIdx, points, out array);
                }
                else if (VRXStatusVector[src - 1] == VRXButtonStatus.Off)
                {
                    // A switched-off VRX is skipped before any request, so its pane neither gets
                    // data nor has its centre cached.
                    continue;
                }
                else
                {
                    ret = Management.CmdGetRemoteSpectrumIF(rx.FluxIdx, rx.RxIdx, -fs / 2, fs / 2, points, out array);
                }
                // The window is updated only when centre or span differ from the cached pair,
                // which avoids a cross-thread call on every pass.
                if (center != WAformCenter[k] || fs != WAformFs[k])
                {
                    WAformCenter[k] = center;
                    WAformFs[k] = fs;
                    long demod = (src == 5) ? center : rx.UI_TuningFreq;
                    int demodType = rx.UI_DemodType;
                    // The update runs on the UI thread through BeginInvoke; pane is a
                    // per-iteration copy of k because the lambda runs later, after the shared loop
                    // variable has moved on. The last span argument is fs/8, e.g. 48000 gives
                    // 6000.
                    BeginInvoke((Action)(() => wa.SetCenterDemodFreq(center, demod, demodType, 0, 0, 0, fs, fs / 8.0, pane)));
                }
                // A nonzero return leaves the pane without new data this pass.
                if (ret == 0)
                {
                    // Unlike the centre update, the data is handed to the window directly from
                    // this thread.
                    wa.SetData(DecodeRemoteSpectrum(array), k);
                }
            }
        }

        /// <summary>
        /// OmniRig panel: the state of the rigs that the OmniRig server reports, refreshed every
        /// second while the panel is open.
        /// </summary>
        private void OpenOmnirigControlInterface()
        {
            // Called before the panel is built, so OmniRigServer is set up, when possible, before
            // the first tick reads it.
            SetOmniRigControl();
            Form f = new Form();
            f.Text = "OmniRig";
            f.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            f.ClientSize = new Size(260, 60);
            f.BackColor = Color.Black;
            Label lbl = new Label();
            lbl.Dock = DockStyle.Fill;
            lbl.ForeColor = Color.Silver;
            // The fill label is added first, so WinForms docks it last and it takes the space the
            // bottom-docked check boxes leave.
            f.Controls.Add(lbl);
            // The rigs kept in step (OmniRigEnableRig1/2).
            CheckBox[] rigs = { new CheckBox { Text = "Rig 1", Checked = OmniRigEnableRig1 }, new CheckBox { Text = "Rig 2", Checked = OmniRigEnableRig2 } };
            // The check boxes write straight to the enable flags; nothing is sent to the rigs from
            // here.
            rigs[0].CheckedChanged += (s, e) => { OmniRigEnableRig1 = rigs[0].Checked; };
            rigs[1].CheckedChanged += (s, e) => { OmniRigEnableRig2 = rigs[1].Checked; };
            foreach (CheckBox c in rigs)
            {
                c.Dock = DockStyle.Bottom;
                c.ForeColor = Color.Silver;
                f.Controls.Add(c);
            }
            // The client area grows by 50 pixels to make room for the two check boxes.
            f.ClientSize = new Size(260, 110);
            // A Windows Forms timer, so Tick runs on the UI thread and may set the label directly.
            Timer t = new Timer();
            t.Interval = 1000;
            t.Tick += (s, e) =>
            {
                // Checked on every tick, so the panel shows the message until a server is
                // available and then switches to the rig state.
                if (OmniRigServer == null)
                {
                    lbl.Text = "OmniRig not available";
                    return;
                }
                lbl.Text = string.Format("Rig 1: {0}  {1} Hz\nRig 2: {2}  {3} Hz",
                    OmniRigServer.Rig1.StatusStr, OmniRigServer.Rig1.Freq,
                    OmniRigServer.Rig2.StatusStr, OmniRigServer.Rig2.Freq);
            };
            // Polling starts only once the window is shown, and the close handler disposes the
            // timer so it stops with the window.
            f.Shown += (s, e) => { t.Start(); };
            f.FormClosed += (s, e) =>
            {
                t.Dispose();
                OmnirigControlInterfaceLocation = f.Location;
                OmnirigControlOpen = false;
            };
            OmnirigControlInterface = f;
            OmnirigControlOpen = true;
            f.Show();
            // A stored X of -32000 leaves the default position.
            if (OmnirigControlInterfaceLocation.X != -32000)
                f.Location = OmnirigControlInterfaceLocation;
        }

        /// <summary>
        /// FDM-S4 panel: I/Q imbalance correction (phase -45..45 deg, magnitude -5..5 dB) and the
        /// channel operation, sent to the device through Management.
        /// </summary>
        private void OpenFdmS4Form()
        {
            Form f = new Form();
            f.Text = "FDM-S4";
            f.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            f.ClientSize = new Size(240, 110);
            NumericUpDown numPhase = new NumericUpDown { Minimum = -45, Maximum = 45, DecimalPlaces = 2, Increment = 0.1M, Location = new Point(120, 8), Width = 100 };
            NumericUpDown numMag = new NumericUpDown { Minimum = -5, Maximum = 5, DecimalPlaces = 2, Increment = 0.05M, Location = new Point(120, 36), Width = 100 };
            CheckBox chkEnable = new CheckBox { Text = "Correction enabled", Location = new Point(8, 66), Width = 200 };
            f.Controls.Add(new Label { Text = "Phase (deg)", Location = new Point(8, 10) });
            f.Controls.Add(new Label { Text = "Magnitude (dB)", Location = new Point(8, 38) });
            f.Controls.Add(numPhase);
            f.Controls.Add(numMag);
            f.Controls.Add(chkEnable);
            // The stored values must lie within the control ranges, as NumericUpDown rejects
            // values outside Minimum..Maximum. They are loaded before the handlers are attached,
            // so loading sends no command.
            numPhase.Value = (decimal)FdmS4Status.phaseImbCorretionDeg;
            numMag.Value = (decimal)FdmS4Status.magImbCorretionDB;
            chkEnable.Checked = FdmS4Status.isImbCorrectionEnabled != 0;
            EventHandler apply = (s, e) =>
            {
                FdmS4Status.phaseImbCorretionDeg = (double)numPhase.Value;
                // Degrees to radians: 1.00 deg gives about 0.01745 rad.
                FdmS4Status.phaseImbCorretionRad = FdmS4Status.phaseImbCorretionDeg * Math.PI / 180.0;
                FdmS4Status.magImbCorretionDB = (double)numMag.Value;
                // dB to linear amplitude ratio, 10^(dB/20): 0.50 dB gives about 1.0593, -5 dB
                // about 0.5623.
                FdmS4Status.magImbCorretionLin = Math.Pow(10.0, FdmS4Status.magImbCorretionDB / 20.0);
                FdmS4Status.isImbCorrectionEnabled = chkEnable.Checked ? 1 : 0;
                // Any change to either control or the check box resends both the correction values
                // and the channel operation with the enable state.
                Management.CmdSetHwImbalanceCorrectionOnFDMS4(FdmS4Status.magImbCorretionLin, FdmS4Status.phaseImbCorretionRad);
                Management.CmdSetHwChannelOpOnFDMS4(FdmS4Status.channelOperationCode, FdmS4Status.isImbCorrectionEnabled);
            };
            numPhase.ValueChanged += apply;
            numMag.ValueChanged += apply;
            chkEnable.CheckedChanged += apply;
            f.FormClosed += (s, e) =>
            {
                ADVFdmS4LocationLocationX = f.Location.X;
                ADVFdmS4LocationLocationY = f.Location.Y;
            };
            f.Show();
            // Unlike the other panels, the stored position is always applied, even (0,0).
            f.Location = new Point(ADVFdmS4LocationLocationX, ADVFdmS4LocationLocationY);
        }

        /// <summary>
        /// Recording scheduler: start and stop (UTC) of one recording of the active receiver's
        /// frequency; the schedule waits in CurrentRec for its start.
        /// </summary>
        private void OpenRecordingScheduler()
        {
            Form f = new Form();
            f.Text = "Recording Scheduler";
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.ClientSize = new Size(300, 150);
            DateTime now = DateTime.UtcNow;
            // Defaults propose a recording that starts in one minute and lasts ten.
            DateTimePicker dtStart = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Location = new Point(110, 8), Width = 180, Value = now.AddMinutes(1) };
            DateTimePicker dtStop = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Location = new Point(110, 36), Width = 180, Value = now.AddMinutes(11) };
            CheckBox chkDaily = new CheckBox { Text = "Repeat daily", Location = new Point(8, 64), Width = 150 };
            TextBox txtPrefix = new TextBox { Text = "SchedRec", Location = new Point(110, 90), Width = 180 };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(134, 118) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 118) };
            f.Controls.Add(new Label { Text = "Start (UTC)", Location = new Point(8, 10) });
            f.Controls.Add(new Label { Text = "Stop (UTC)", Location = new Point(8, 38) });
            f.Controls.Add(new Label { Text = "File prefix", Location = new Point(8, 92) });
            f.Controls.AddRange(new Control[] { dtStart, dtStop, chkDaily, txtPrefix, btnOk, btnCancel });
            f.AcceptButton = btnOk;
            f.CancelButton = btnCancel;
            // The schedule is built only when OK is pressed and stop is later than start;
            // otherwise the dialog closes with nothing scheduled and no message.
            if (f.ShowDialog(this) == DialogResult.OK && dtStop.Value > dtStart.Value)
            {
                RecSchedule r = new RecSchedule();
                // SpecifyKind only relabels the picked wall-clock time as UTC without shifting it,
                // matching the UTC labels of the pickers.
                r.UtcStart = DateTime.SpecifyKind(dtStart.Value, DateTimeKind.Utc);
                r.UtcStop = DateTime.SpecifyKind(dtStop.Value, DateTimeKind.Utc);
                // The daily start and stop take the same instants as the single recording.
                r.DailyUtcStart = r.UtcStart;
                r.DailyUtcStop = r.UtcStop;
                r.DemodIdx = ActiveRx.UI_DemodType;
                // The LO and tuning frequencies are stored as uint, so they must lie in
                // 0..4294967295 Hz.
                r.Fol = (uint)HwFlux.UI_LoFreq;
                r.Ftune = (uint)ActiveRx.UI_TuningFreq;
                r.FileNamePrefix = txtPrefix.Text;
                r.Repeat = chkDaily.Checked ? RecScheduleModes.RepeatDaily : RecScheduleModes.SingleRec;
                CurrentRec = new RecSchedule(r);
                // Setting WAIT_START after CurrentRec is assigned leaves the status logic waiting
                // for the start time of the new schedule.
                CheckRecProcStatus = CheckRecStatus.WAIT_START;
                SetlblMsg("Recording scheduled: ", r.UtcStart.ToString("yyyy-MM-dd HH:mm:ss") + " UTC");
            }
            // A form shown with ShowDialog is not disposed on close, so it is released here once
            // its values have been read.
            f.Dispose();
        }

        #endregion
    }
}
