/*
 * Turns recorded-file header bytes and typed frequency text into receiver and GUI state, and
 * handles the related setup chores. ApplyPlayFileSettings and DecodeFileInfo both walk the same
 * header: a signed status byte, then fixed-offset fields read with BitConverter in host byte
 * order. The first method pushes sample rate, LO, carrier offset, demod mode and bandwidth into
 * the receivers; the second stores duration and start time and, for audio recordings, builds
 * marker strings. Both set FileRecordingMode and RecordedFileType. ParseParam feeds ModifTuneFreq
 * and ModifLoFreq, which snap, range-check and apply the LO. ApplySettings re-reads setup, clamps
 * every frequency to MinFreq..MaxFreq and can stop and restart the demodulation thread.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace MiraLin
{
    public partial class RX2 : System.Windows.Forms.Form, IRemoteCmd
    {
        #region FUNZIONI

        /* ***********************************
        // Funzioni di gestione file rec/play
        */
        void ApplyPlayFileSettings(bool ForceSettings)
        {
            // ptr is a running byte offset; each field read is followed by advancing it by the
            // field size, so the order of reads below defines the header layout. Status 0 means
            // the header is valid; -1 and -2 are the error cases handled at the bottom.
            int ptr = 0;
            sbyte FilePlayStatus1 = (sbyte)PlayFileData[ptr];
            if (FilePlayStatus1 == 0)
            {
                ptr += 1;
                // Offset 1: sample rate; it becomes SamplingFrequency for I/Q files.
                UInt32 SR_dec = BitConverter.ToUInt32(PlayFileData, ptr);
                ptr += 4;
                /*UInt32 BFO_dec =*/ BitConverter.ToUInt32(PlayFileData, ptr);
                ptr += 4;

                // data e ora
                int year = BitConverter.ToUInt16( PlayFileData, ptr);	ptr += 2;
                int month = BitConverter.ToUInt16(PlayFileData, ptr);	ptr += 2;
                /*int weekday =*/ BitConverter.ToUInt16(PlayFileData, ptr);	ptr += 2;
                int day = BitConverter.ToUInt16(PlayFileData, ptr);		ptr += 2;
                int hour = BitConverter.ToUInt16(PlayFileData, ptr);		ptr += 2;
                int minute = BitConverter.ToUInt16(PlayFileData, ptr);	ptr += 2;
                int second = BitConverter.ToUInt16(PlayFileData, ptr);	ptr += 2;
                /*int msec =*/ BitConverter.ToUInt16(PlayFileData, ptr);	ptr += 2;
                // Date/time occupies offsets 9..24 (eight UInt16 values); 16 more bytes are
                // skipped, so the LO field starts at offset 41.
                ptr += 16;
                UInt32 dLO_Frequency = BitConverter.ToUInt32(PlayFileData, ptr);	ptr += 4;
                UInt32 SR_Frequency = BitConverter.ToUInt32(PlayFileData, ptr);	ptr += 4;
                /*UInt32 LO_PPM_Offset =*/ BitConverter.ToUInt32(PlayFileData, ptr);	ptr += 4;
                UInt32 FilterBandwidth = BitConverter.ToUInt32(PlayFileData, ptr);	ptr += 4;
                

                // A zero displayed-spectrum bandwidth from the file is replaced by 100 so
                // DisplSpectrumBW never becomes 0.
                if (FilterBandwidth == 0) FilterBandwidth = 100;
                /*DemodFreq =*/ BitConverter.ToUInt32(PlayFileData, ptr);	ptr += 4;
                // Four 4-byte fields (offsets 61..76) and then 96 bytes are skipped, so
                // Last_FS_Offset is read at offset 173.
                ptr += 4; /*UInt32 SNR =*/
                ptr += 4; /*UInt32 NoiseFloorEst =*/
                ptr += 4; /*UInt32 TrueSignalLevEst =*/
                ptr += 4; /*UInt32 ADCOverloadCount =*/
                // skip 96 bytes
                ptr += 96; 
                /*Int32 Last_FS_Offset=*/  BitConverter.ToInt32( PlayFileData, ptr); ptr += 4;
                // Offset 177: carrier offset from the LO; the file's tune frequency is LO plus
                // this value, e.g. 7000000 + 1500 = 7001500.
                Int32 Last_Carr_Offset = BitConverter.ToInt32(PlayFileData, ptr);ptr += 4;
                UInt32 RxFilterBandwidth = BitConverter.ToUInt32(PlayFileData, ptr);	ptr += 4;
                UInt16 Demod_Mode = BitConverter.ToUInt16(PlayFileData, ptr);	ptr += 2;
                ptr += 1; /*byte RadioModel =*/
                ptr += 1; /*byte BwMaxError =*/
                /*UInt16 LO_SYNTH_Lock =*/ BitConverter.ToUInt16(PlayFileData, ptr); ptr += 2;
                /*UInt16 BLOCK_REF_Lock =*/ BitConverter.ToUInt16(PlayFileData, ptr); ptr += 2;

                // The remote spectrum parameter block has length N_REMOTE_SPECTRUM_PARAMS_MAX; the
                // recording mode and status bytes follow it.
                ptr += N_REMOTE_SPECTRUM_PARAMS_MAX;

                FileRecordingMode = PlayFileData[ptr]; ptr += 1;
                Byte FileRecordingStatus = PlayFileData[ptr]; ptr += 1;
                ptr += 1; /*byte FileCmplxOrAudioData =*/
                ptr += 1; /*byte DilvEnabled =*/
                // Bits above bit 0 of the status byte give the file type: status 0 or 1 gives 0
                // (I/Q), status 2 or 3 gives 1 (audio).
                RecordedFileType = FileRecordingStatus >> 1;
                /*UInt32 AGC_Mode =*/ BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
                /*UInt32 AGC_Threshold =*/ BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
                /*UInt32 AGC_ReleaseRate =*/ BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
                /*UInt32 MuteSMeterUnit =*/ BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
                /*UInt32 FFT_StreamingRate =*/ BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
                /*UInt32 FFT_WindowingType =*/ BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
                /*UInt32 PLLHwAltModeEnabled =*/ BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
                /*UInt32 AudioBufferMaxLevel_ms =*/ BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;
                /*UInt32 DilvThresholdLevel_dBm =*/ BitConverter.ToUInt32(PlayFileData, ptr); ptr += 4;

                if (RecordedFileType == 0)	// visualizza e setta SR solo se File e' dati I/Q
                {
                    ADC_SampligFrequency = (int)SR_Frequency;
                    // The plot scale and bars are rebuilt only when the file's sample rate or
                    // display bandwidth differs from the current ones, so replaying a file with
                    // the same settings skips this work.
                    if (SR_dec != SamplingFrequency || DisplSpectrumBW != (int)FilterBandwidth)
                    {
                        SamplingFrequency = (int)SR_dec;
                        // Mode 8 and ID_MODE_WB_FM_PLUS are handled as a pair: switching from one
                        // to the other forces the full settings block below. At or below 192000
                        // the frequency lock is forced on and its checkbox disabled; above that
                        // the user may change it.
                        if (Demod_Mode == 8)
                        {
                            if (ActiveRx.UI_DemodType == ID_MODE_WB_FM_PLUS) 
                                ForceSettings = true;
                           
                            if (SamplingFrequency <= 192000)
                            {
                                SetchkFreqLock(true);
                                chkFreqLock.Enabled = false;
                            }
                            else chkFreqLock.Enabled = true;
                        }
                        // Same rule for the WB FM plus mode, with a 384000 limit: a 384000 file
                        // locks the checkbox, a 768000 file leaves it enabled.
                        if (Demod_Mode == ID_MODE_WB_FM_PLUS) 
                        {
                            if (ActiveRx.UI_DemodType == 8)
                                ForceSettings = true;

                            if (SamplingFrequency <= 384000)
                            {
                                SetchkFreqLock(true);
                                chkFreqLock.Enabled = false;
                            }
                            else chkFreqLock.Enabled = true;
                        }
                        DisplSpectrumBW = (int)FilterBandwidth;
                        InitBar1(false);
                        InitBar2(false);
                        InitBar3();
                        InitPlotFreqScale(SamplingFrequency);
                        ResetZoom();
                    }
                    // A new LO from the file retunes the hardware LO; the receiver is retuned only
                    // when the carrier offset is non-zero, so a zero offset leaves the tune
                    // frequency as it was.
                    if (PlayFileLO != (int)dLO_Frequency)
                    {
                        PlayFileLO = (int)dLO_Frequency;
                        int iif = Last_Carr_Offset;
                        PlayFileTuneFreq = PlayFileLO + iif;
                        // setta LO e TUNE FREQ
                        SetLoFreq(HwFlux,PlayFileLO,true, true, false);
                        if (iif != 0) SetTuneFreq(ActiveRx, PlayFileTuneFreq, true, true, false);
                    }
                    // ForceSettings reapplies LO and tune even when the LO matched, then loads
                    // demod mode and filter bandwidth into the GUI controls.
                    if (ForceSettings)
                    {
                        // setta LO e TUNE FREQ in un colpo solo
                        PlayFileLO = (int)dLO_Frequency;
                        int iif = Last_Carr_Offset;
                        PlayFileTuneFreq = PlayFileLO + iif;
                        SetLoFreq(HwFlux,PlayFileLO,  true, true, false);
                        if( iif != 0) SetTuneFreq( ActiveRx, PlayFileLO + iif, true, true, false);
                        if (RxFilterBandwidth != 0 || Demod_Mode >= 0)
                        {
                            comboMode.Text = Management.GetNameFromModeId(Demod_Mode);
                            // numFilterBW holds Hz or kHz depending on FreqMeasUnit; in kHz a 6000
                            // value is shown as 6.0. VerifyNumGUI is passed the control's Minimum
                            // and Maximum.
                            if (FreqMeasUnit == FreqUnits.Hz)
                                numFilterBW.Value = VerifyNumGUI(RxFilterBandwidth, numFilterBW.Minimum, numFilterBW.Maximum);
                            else numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(RxFilterBandwidth * 0.001),
                                numFilterBW.Minimum, numFilterBW.Maximum);

                            if (Demod_Mode == ID_MODE_WB_FM_PLUS || Demod_Mode == 8)	// se WB FM Mode o AM
                            {
                                // ComboModeChangeIdx is called before SetNumBW so the file's
                                // display bandwidth is set after the new demod's default.
                                ComboModeChangeIdx();	// setta default BW per nuovo demod
                                SetNumBW(Convert.ToDecimal(FilterBandwidth));
                                
                                // Each virtual receiver's mode is swapped between 8 and
                                // ID_MODE_WB_FM_PLUS by the 192000 threshold: a receiver in WB FM
                                // plus becomes mode 8 with a 96000 file, and a mode-8 receiver
                                // becomes WB FM plus with a 384000 file.
                                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                                {
                                    VRX Rx = HwFlux.VRXVector[i];
                                    bool match = false;
                                    // update frequency setting on RADIO GUI if needed

                                    if (Rx.UI_DemodType == ID_MODE_WB_FM_PLUS &&
                                        SamplingFrequency <= 192000)
                                    {
                                        Rx.UI_DemodType = 8;
                                        Rx.BwDefaultVector[Rx.UI_DemodType] = DisplSpectrumBW;
                                        CalcBw(i,false);
                                    }
                                    if (Rx.UI_DemodType == 8 && SamplingFrequency > 192000)
                                    {
                                        Rx.UI_DemodType = ID_MODE_WB_FM_PLUS;
                                        Rx.BwDefaultVector[Rx.UI_DemodType] = 300000;
                                        // When moving to WB FM plus, a filter of 150000 or more is
                                        // raised to 300000; narrower filters are kept.
                                        if (Rx.UI_FilterBW >= 150000) Rx.UI_FilterBW = 300000;
                                        CalcBw(i,false);
                                    }
                                    // The tuning frequency is recalculated by CalcDeltaFreq for
                                    // the receiver's current mode and filter, then clamped into
                                    // MinFreq..MaxFreq before being stored.
                                    long NewRxFreqVal = CalcDeltaFreq(Rx.UI_TuningFreq, Rx.UI_DemodType, Rx.UI_ECSSType, Rx.UI_FilterBW, ref match);
                                    if (NewRxFreqVal > MaxFreq) NewRxFreqVal = MaxFreq;
                                    if (NewRxFreqVal < MinFreq) NewRxFreqVal = MinFreq;
                                    Rx.UI_TuningFreq = NewRxFreqVal;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Only statuses -1 and -2 show a message; any other non-zero status leaves all
                // settings untouched without notice.
                if (FilePlayStatus1 == -1)
                    MessageBox.Show("The file cannot be played!", "Warning", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (FilePlayStatus1 == -2)
                    MessageBox.Show("The file cannot be found!", "Warning", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads the same header layout as ApplyPlayFileSettings but only stores file information;
        /// returns true exactly when the status byte is 0.
        /// </summary>
        bool DecodeFileInfo(byte[] data)
        {
            int ptr = 0;
            sbyte FilePlayStatus = (sbyte)data[ptr];
            if (FilePlayStatus == 0)
            {
                ptr += 1;
                /*UInt32 SampleRate =*/ BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                // Offset 5 is read here as the file duration in milliseconds.
                UInt32 iDurationMs = BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                UInt16 iYear = BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                UInt16 iMonth = BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                /*UInt16 iWeekday =*/ BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                UInt16 iDay = BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                UInt16 iHour = BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                UInt16 iMinute = BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                UInt16 iSecond = BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                /*UInt16 iMilliseconds =*/ BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                ptr += 16;
                UInt32 iLoFreq = BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                ptr += 4;
                // Offset 49 is stored in FileExtFrequency; the next seven 4-byte fields and 96
                // bytes are skipped, reaching offset 173.
                FileExtFrequency = BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                ptr += 4;
                ptr += 4;
                ptr += 4;
                ptr += 4;
                ptr += 4;
                ptr += 4;
                ptr += 96;

                /*Int32 LastFsOffs =*/ BitConverter.ToInt32(PlayFileData, ptr); ptr += 4;
                // Carrier offset at 177, hardware bandwidth at 181 and demod mode at 185 match the
                // offsets used in ApplyPlayFileSettings.
                Int32 LastCaOffs = BitConverter.ToInt32(data, ptr); ptr += 4;
                
                UInt32 iHwBW = BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                UInt16 iDemodMode = BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                ptr += 1; /*byte RadioModel =*/
                ptr += 1; /*byte BwMaxError =*/
                /*UInt16 LO_SYNTH_Lock =*/ BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                /*UInt16 BLOCK_REF_Lock =*/ BitConverter.ToUInt16(data, ptr);
                ptr += 2;
                ptr += N_REMOTE_SPECTRUM_PARAMS_MAX;
                FileRecordingMode = data[ptr];
                ptr += 1;
                Byte FileRecordingStatus = data[ptr];
                ptr += 1;
                ptr += 1; /*byte FileCmplxOrAudioData =*/
                ptr += 1; /*byte DilvEnabled =*/
                // 0 for I/Q and 1 for audio, as in ApplyPlayFileSettings.
                RecordedFileType = FileRecordingStatus >> 1;
                /*UInt32 AGC_Mode =*/ BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                /*UInt32 AGC_Threshold =*/ BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                /*UInt32 AGC_ReleaseRate =*/ BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                /*UInt32 MuteSMeterUnit =*/ BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                /*UInt32 FFT_StreamingRate =*/ BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                /*UInt32 FFT_WindowingType =*/ BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                /*UInt32 PLLHwAltModeEnabled =*/ BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                /*UInt32 AudioBufferMaxLevel_ms =*/ BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                /*UInt32 DilvThresholdLevel_dBm =*/ BitConverter.ToUInt32(data, ptr);
                ptr += 4;
                
                FileDuration_ms = iDurationMs;
                // Milliseconds are not included in the start time. A field outside the DateTime
                // ranges, such as month 0, makes this constructor throw
                // ArgumentOutOfRangeException.
                FileStartTime = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);

                TimeSpan span = new TimeSpan(0, 0, 0, 0, (int)FileDuration_ms);
                /*string FileDurationStr =*/ 
                string.Format("{0}:{1}:{2}", span.Hours.ToString("0"), 
                                         span.Minutes.ToString("00"),
                                         span.Seconds.ToString("00"));
                // Marker strings are built only for audio files. Values are divided by
                // FreqConvConst and formatted with FreqFormatStr plus the unit label, e.g. LO
                // 7000000 with offset 1500 gives 7001500 before the division.
                if (RecordedFileType == 1)	// visualizza marker aggiuntivi se File e' audio
                {
                    StrRecAudioFname = PlayFileName;
                    double dd = (double)(LastCaOffs + (Int64)iLoFreq)/(double)FreqConvConst;
                    StrRecAudioFtune = string.Format("Tune {0}{1}",dd.ToString(FreqFormatStr),lblFtune.Text2);
                    // The demod mode number is used directly as an index into comboMode's item
                    // list, so it must be below the item count.
                    StrRecAudioMode = comboMode.Items[(int)iDemodMode].ToString();
                    dd = (double)iHwBW/(double)FreqConvConst;
                    StrRecAudioBw = string.Format("{0}{1}", dd.ToString(FreqFormatStr), lblFtune.Text2);
                    dd = (double)(iLoFreq)/(double)FreqConvConst;
                    StrRecAudioLo = string.Format("{0}{1}", dd.ToString(FreqFormatStr), lblFtune.Text2);
                }
            }
            else
            {
                // On failure the play file name is cleared and TimerRoutine(true) runs before any
                // warning is shown.
                PlayFileName = "";
                TimerRoutine(true);
                if (FilePlayStatus == -1)
                {
                    MessageBox.Show("The file cannot be played!", "Warning", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (FilePlayStatus == -2)
                {
                    MessageBox.Show("The file cannot be found!", "Warning", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return (FilePlayStatus == 0);
        }
        /// <summary>
        /// Returns free bytes on the drive named by the first three characters of
        /// DefaultRecDirectory (e.g. "C:\"), or -1 when no drive matches or the drive is not ready.
        /// The path must be at least three characters long for Substring.
        /// </summary>
        private long GetLocalDiskFreeSpace()
        {
            String driveName = DefaultRecDirectory.Substring(0, 3);
            Int64 cmpSpace = 0;
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo d in allDrives)
            {
                if (d.Name == driveName)
                {
                    if (d.IsReady)
                    {
                        cmpSpace = d.TotalFreeSpace - (Int64)Math.Pow(2, 30);
                        if (cmpSpace < 0) cmpSpace = 0;
                        // The full TotalFreeSpace is returned, not cmpSpace.
                        return d.TotalFreeSpace;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns true when the configured count × size budget fits, when free space is unknown
        /// (-1), or when the user accepts a reduced plan; MaxRecFileCount and MaxRecFileSize are
        /// reset to the defaults on every call.
        /// </summary>
        private bool CheckDiskSpaceForRec()
        {
            bool LocDiskSpaceOk = true;
            long LocDiskFreeSpace = GetLocalDiskFreeSpace();	// torna in byte
            // Budget in bytes, with file size in MiB: 100 MiB × 10 files = 1048576000 bytes.
            long CurrSettingsMem = (long)DefaultMaxRecFileSize * (long)DefaultMaxRecFileCount * (long)Math.Pow(2, 20);
            MaxRecFileCount = DefaultMaxRecFileCount; MaxRecFileSize = DefaultMaxRecFileSize;
            if (LocDiskFreeSpace >= 0 && CurrSettingsMem >= (LocDiskFreeSpace - 1))
            {
                // The plan is reduced to whole files that fit: 500 MiB free with 100 MiB files
                // gives 5 files.
                MaxRecFileCount = (uint)(LocDiskFreeSpace / ((long)MaxRecFileSize * (Int64)Math.Pow(2, 20)));
                if (MaxRecFileCount == 0)
                {
                    // When not even one file fits, a single file sized to the free space in MiB is
                    // offered, e.g. 60 MiB free gives 1 file of 60 MiB.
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
		/// <summary>
		/// Splits the text at the last digit, '.' or ',' into a number and a unit suffix; "k"/"K"
		/// multiplies by 1e3 and "M"/"m" by 1e6. Without a suffix, the value is taken in the
		/// current FreqMeasUnit, so "7050" in kHz mode becomes 7050000.
		/// </summary>
		bool ParseParam( string str, out long int_val )
		{
			bool ret = false;
			Double double_val = 0;
			// With no digit or separator, index is -1, val_str is empty and TryParse fails, so the
			// method returns false with int_val 0.
			int index = str.LastIndexOfAny( new char[] {'0','1','2','3','4','5','6','7','8','9','.',','} );
			string val_str = str.Substring( 0, index + 1 );
			string suffix = str.Substring( index + 1 );
			suffix = suffix.TrimStart();
			int_val = 0;
			try
			{
				// Double.TryParse uses the current culture, so whether '.' or ',' is the decimal
				// separator depends on it. "7.05 M" becomes 7.05 with suffix "M", giving 7050000.
				ret = Double.TryParse( val_str, out double_val );
				bool multi = false;
				
                if (ret)
				{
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
					if (!multi)
						if (FreqMeasUnit == FreqUnits.kHz) double_val *= 1e3;
					// Convert.ToInt64 rounds to the nearest integer and throws OverflowException
					// for out-of-range values; the catch turns that into false, with int_val left
					// at 0.
					int_val = Convert.ToInt64( double_val );
				}
				
			}
			catch 
			{
				ret = false;
			}
			return ret;
		}
		/// <summary>
		/// Parses the text and sets the hardware LO through SetLoFreq. Returns the parse result, so
		/// a parsed but out-of-range value returns true without changing the LO, though
		/// SetDefaultParameter has already run.
		/// </summary>
		bool ModifTuneFreq( FreqUnits freq_unit, string str_freq, int TuneMode)
		{
			long val;
			bool ret = ParseParam( str_freq, out val );
			if (ret)
			{
				if (TuneMode == 0)
				{
                    // In tune mode 0 the lock checkbox state is saved, the lock is forced on
                    // unless in demo mode or while rec/play status is non-zero, and the saved
                    // state is restored after the LO change.
                    bool chkFreqLck_status = chkFreqLock.Checked;
					val = SnapFreq(val);
					SetDefaultParameter(val);
                    if (val >= MinFreq && val <= MaxFreq)
                    {
                        // CheckModeInCF is cleared only for the duration of SetLoFreq.
                        CheckModeInCF = false;
                        if (!DemoMode && DllRecPlayStatus == 0)
                            SetchkFreqLock(true);
                        SetLoFreq(HwFlux, val,true, true, false);
                        CheckModeInCF = true;
                        SetAllPlotStat();
                        FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
                    }
                    SetchkFreqLock(chkFreqLck_status);
				}
				else
				{
					val = SnapFreq(val);
					SetDefaultParameter(val);
					if (val >= MinFreq && val <= MaxFreq)
					{
						SetLoFreq(HwFlux, val,true, true, false);
						SetAllPlotStat();
						FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
					}
				}
			}
			return ret;
		}


		/// <summary>
		/// In tune mode 0 the active receiver follows the new LO only when it is locked to the
		/// centre frequency, and plots and history are refreshed only in that case. Other tune
		/// modes set only the LO and always refresh.
		/// </summary>
		bool ModifLoFreq( FreqUnits freq_unit, string str_freq, int TuneMode)
		{
			long val;
			bool ret = ParseParam( str_freq, out val );
			if ( ret )
			{
				if (TuneMode == 0)
				{
					val = SnapFreq(val);
					SetDefaultParameter(val);
					if (val >= MinFreq && val <= MaxFreq)
					{
						SetLoFreq(HwFlux, val,true, true, false);
						if (ActiveRx.LockToCF)
						{
							SetTuneFreq(ActiveRx, val,true, true, false);
							SetAllPlotStat();
							FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
						}
					}
				}
				else
				{
					val = SnapFreq(val);
					SetDefaultParameter(val);
					if (val >= MinFreq && val <= MaxFreq)
					{
						SetLoFreq(HwFlux, val,true, true, false);
						SetAllPlotStat();
						FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
					}
				}
				
			}
			return ret;
		}
        public void SetLblTuningRange(int BandIdx)
        {
            String tRangeString="";
            // Indexes 0..2 show their allowed tune range text; any larger index clears the label.
            if (BandIdx < 3) tRangeString = 
                string.Format("Allowed Tune Range:\n{0}",
                AllowedTuneRangeStr[BandIdx]);
            lblAllowedTuneRange.Text = tRangeString;
        }
        /// <summary>
        /// Numeric counterpart of the tune-mode-0 branch of the text overload, without parsing.
        /// Always returns true, even when the value is out of range and nothing is applied.
        /// </summary>
        public bool ModifLoFreq( long FreqVal)
        {
            long val = FreqVal;
            val = SnapFreq(val);
            SetDefaultParameter(val);
            if (val >= MinFreq && val <= MaxFreq)
            {
                SetLoFreq(HwFlux, val, true, true, false);
                if (ActiveRx.LockToCF)
                {
                    SetTuneFreq(ActiveRx, val, true, true, false);
                    SetAllPlotStat();
                    FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
                }
            }
            return true;
        }
        /// <summary>
        /// Only one input box exists at a time, tracked by InputBoxOpen. A new box reopens at the
        /// saved position, tune mode and reduced size; InputBoxCloseRoutine is passed in so the box
        /// can save them back when it closes.
        /// </summary>
        void OpenInputBox(FreqUnits freq_unit, string param_value, Func<FreqUnits, string, int, bool> EnterFunction)
        {
			if (!InputBoxOpen)
			{
                InputBox = new InputBoxForm(InputBoxLocationX,InputBoxLocationY ,
					freq_unit, param_value, 
					EnterFunction,
					ActiveRx.UI_TuningFreq,SetActiveRxTuneFreq,GetFreq,
					InputBoxCloseRoutine, lblFtune.ForeColor,"[Ch2] Advanced Tuning", ManageKeyShortcut,
                    InputBoxTuneMode,InputBoxReducedMode);
                InputBoxOpen = true;
                InputBox.Show();
                InputBox.TopMost = StayOnTopWinOther;
            }
            else
            {
                // A minimized box is restored before activation so it becomes visible again.
                if(InputBox.WindowState == FormWindowState.Minimized) 
                    InputBox.WindowState = FormWindowState.Normal;
                InputBox.Activate();    // porta la finestra in primo piano
            }
		}

        /// <summary>
        /// Must run while InputBox is still reachable: it copies position, tune mode and
        /// reduced-size state into the fields used by the next OpenInputBox, then clears
        /// InputBoxOpen so a new box can be created.
        /// </summary>
        int InputBoxCloseRoutine()
        {
            InputBoxLocationX = InputBox.Location.X;
            InputBoxLocationY = InputBox.Location.Y;
            InputBoxTuneMode = InputBox.TuneFreqMode;
            InputBoxOpen = false;
            InputBoxReducedMode = InputBox.sizeReduced;
            return 0;
        }

        public void SaveConfigTable()
        {
            // Writes to the same path that ApplySettings reloads with UserConfig_Load.
            UserConfig_Write(clsDefForMiraLin.TFRST_PATH);
        }
		/// <summary>
		/// The demod thread is stopped only if it is running and a restart was requested, and
		/// restarted later only under the same two conditions. DemodType is saved before LoadRXGui
		/// so the mode combo can be set back to it at the end. Always returns 0.
		/// </summary>
		public int ApplySettings(Boolean RestartDemodThread )
		{
			Boolean DemodThreadState = RunDemodulationThread;
			int DemodType = ActiveRx.UI_DemodType;
			if (RunDemodulationThread)
			{
				if (RestartDemodThread)
					StopDemodThread();
			}
            Read_FDMSW2SwSetup();
            Read_FDMSW2SwSetup_SN(HwFlux.FluxIdx,false);
				for (int i = 0; i < HwFlux.VRXVector.Length; i++)
				{
					// Each virtual receiver's setup is re-read before the active receiver's GUI is
					// reloaded.
					Read_FDMSW2RxSetup_SN(HwFlux.VRXVector[i]);
				}
			LoadRXGui(ActiveRx, false, false);
			
			Management.GetSpectBwPercent(DemoMode, FullBwDisplayMode, out SpectrBwPercent);
            InitPlotFreqScale(SamplingFrequency);
            InitBar1(false);
			InitBar2(false);
			InitBar3();
            LoadRxVolPanel();

			// Every receiver and the ExtIO settings are flagged for forced reapply.
			ForceExtIOSettings = true;
            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                HwFlux.VRXVector[i].ForceSettings = true;
            // Lowering the stored hardware LO by one means it no longer equals the value it held,
            // including the UI LO if the two matched.
            HwFlux.HW_LoFreq -= 1;
            // The LO and active tune frequency are clamped to the new MinFreq..MaxFreq limits
            // before the per-receiver pass.
            if (HwFlux.UI_LoFreq > MaxFreq)
                SetLoFreq(HwFlux, MaxFreq, true,true, false);
            if (HwFlux.UI_LoFreq < MinFreq)
                SetLoFreq(HwFlux, MinFreq, true, true, false);
            if (ActiveRx.UI_TuningFreq > MaxFreq)
                SetTuneFreq(ActiveRx, MaxFreq, true, true, false);
            if (ActiveRx.UI_TuningFreq < MinFreq)
                SetTuneFreq(ActiveRx, MinFreq, true, true, false);
			// aggiorna le tre variabili LO-Freq, Tuning-Freq e Demod-Freq
			// impostate di recente per verificare che siano dentro ai nuovi
			// limiti di tuning range
			for (int i = 0; i < HwFlux.VRXVector.Length; i++)
			{
				VRX Rx = HwFlux.VRXVector[i];
				bool match = false;
				// verifica frequenze limiti
				long NewRxFreqVal = CalcDeltaFreq(Rx.UI_TuningFreq, Rx.UI_DemodType, Rx.UI_ECSSType, Rx.UI_FilterBW, ref match);
				if (NewRxFreqVal > MaxFreq) NewRxFreqVal = MaxFreq;
				if (NewRxFreqVal < MinFreq) NewRxFreqVal = MinFreq;
				Rx.UI_TuningFreq = NewRxFreqVal;
			}
            // Only the station list matching memoryType is reloaded, from the memory file list or
            // from the EiBi or SWSkeds CSV file filtered to stations on air.
            if (memoryType == MemoryTypes.MemFile)
            {
                LoadMemFileList();
                InitStationList(MemFileListTable);
                SetAllPlotStat();
            }

            if (memoryType == MemoryTypes.EiBi)
            {
                CsvDatabaseFileTable = MainControl.ReadEibiFile(CsvEibiFilePath);
                StationListTable = MainControl.GetOnAirStations(CsvDatabaseFileTable);
                InitMemoryDataGridView(StationListTable);
                SetAllPlotStat();
            }

            if (memoryType == MemoryTypes.SWSkeds)
            {
                CsvDatabaseFileTable = MainControl.ReadSwskedsFile(CsvSkedsFilePath);
                StationListTable = MainControl.GetOnAirStations(CsvDatabaseFileTable);
                InitMemoryDataGridView(StationListTable);
                SetAllPlotStat();
            }


			UserConfig_Load(clsDefForMiraLin.TFRST_PATH);

            LoadPresetTable();
			LoadDxClusterBands();

            // Setting the index to -1 before SetDefaultParameter clears the active receiver's
            // frequency-related settings index.
            ActiveRx.FreqRelatedSettingsIdx = -1;
			SetDefaultParameter(ActiveRx.UI_TuningFreq);
			if (DemodThreadState)
			{
                if (RestartDemodThread == true)
                    StartDemodThread(false);
		    }

            for (int i = 0; i < HwFlux.VRXVector.Length; i++)
            {
                VRX Rx = HwFlux.VRXVector[i];
                // Demod windows that are open are re-centred after the settings change.
                if (Rx.DemodFormOpen == true)
                    SetDemodFormCenter(Rx);
            }

            ResetZoomPreset(ZoomPresetIdx);
			comboMode.Text = Management.GetNameFromModeId(DemodType);
            if (DxClusterUseUtcTime)
                colDate.HeaderText = "UTC";
            else colDate.HeaderText = "Local Time";
            // Column visibility, time mode and contact limit are pushed to the log window only
            // while it is open.
            if (LogFormOpen)
            {
                LogForm.ChangeTimeMode(DxClusterUseUtcTime);
                LogForm.SetTimeoutColumnVisible(ShowLogTimeout);
                LogForm.SetTimeColumnVisible(ShowLogTime);
                LogForm.SetMaxContactsValue(MaxContactLength);
            }

			return 0;
		}


		void btnSetup_Click(object sender, EventArgs e)
		{
			CompactView();
		}

		void btnFormSetup_Click(object sender, EventArgs e)
		{
			// The setup form does not open while tuning is locked.
			if (!TuningLocked)
			{
				MainControl.OpenSetupForm(false);
			}
		}

		void btnStart_Click(object sender, EventArgs e)
		{
			StartDemodThread(false);
		}
		
		/// <summary>
		/// Toggles the setup panel. The main panel width is the form width minus twice the
		/// plotter's left margin and either the right border or the setup panel width; e.g. 1200 −
		/// 2×10 − 8 = 1172 with the panel hidden. The minimum form size is 800×600 with the panel
		/// hidden and 1024×600 with it shown.
		/// </summary>
		void CompactView()
		{
            if (ShowSetup)
            {
                ShowSetup = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnCompact2, "ArrRight");
                this.MinimumSize = new System.Drawing.Size(800, 600);
                panelMain.Width = this.Width - 2 * plotter1.Location.X - pictBorderRight.Width;

            }
            else
            {
                ShowSetup = true;
                ControlBackgroundImg.SetGuiItemBackImage(btnCompact2, "ArrLeft");
                panelMain.Width = this.Width - 2 * plotter1.Location.X - panelSetup.Width;
                this.MinimumSize = new System.Drawing.Size(1024, 600);
            }
            // The top panel is kept the same width as the main panel before the resize pass.
            paneltop.Width = panelMain.Width;
            ResizeRoutine();
		}
        #endregion FUNZIONI
    }
}
