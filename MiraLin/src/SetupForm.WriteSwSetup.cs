/*
 * Saves the setup dialog's state to an XML settings file in the user's Personal folder, and
 * restores the per-serial-number settings from a second file. The writer opens the shared file and
 * copies each control into a named setting: check boxes become 1 or 0, combo boxes their selected
 * index, and a few numeric fields are scaled first. It then saves to the same path. The reader
 * builds its file name from OKSerialNumber and calls Write_FDMSW2SwSetup_SN first when that file
 * is absent. It then loads each entry inside its own try/catch, so a missing or rejected entry
 * leaves its control as it was and the rest still load. form1's device name and offline flag
 * decide which entries are written or read.
 */
using System;
using System.Linq;
using System.IO;
using System.Timers;
using System.Net.Sockets;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;

namespace MiraLin
{
    public partial class SetupForm : Form
    {
        /// <summary>
        /// Copies the dialog's controls into the shared setup file, one setting at a time, and
        /// calls Save once at the end. The method has no try/catch, so any exception thrown before
        /// the last line ends it without saving.
        /// </summary>
        private void Write_FDMSW2SwSetup()
        {
            string dd;
            // The path is joined with backslashes, so it has the Windows form
            // Documents\EVRIVEX\FDM-SW2\FDMSW2SwSetup.xml under whatever folder the Personal
            // special folder resolves to.
            dd = string.Format("{0}\\{1}", System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX\\FDM-SW2\\FDMSW2SwSetup.xml");
            Xmlconfig XmlSetup = new Xmlconfig(dd, true);

            // Check boxes are stored throughout as intValue 1 when checked and 0 when not.
            XmlSetup.Settings["ShowInitForm"].intValue = chkShowHwConfig.Checked ? 1 : 0;
            XmlSetup.Settings["UseConfigTable"].intValue = chkUseDefaultTable.Checked ? 1 : 0;
            
            // The frequency lock has a separate key for each device. Only the key matching
            // form1.Prop_DeviceName is written, and the other two keep their stored values. Any
            // other device name writes none of them.
            if (form1.Prop_DeviceName == "FDM-DUO") { XmlSetup.Settings["LockFreqDUOt"].intValue = chkLockFrequency.Checked ? 1 : 0; }
            if (form1.Prop_DeviceName == "FDM-DUOr") { XmlSetup.Settings["LockFreqDUOr"].intValue = chkLockFrequency.Checked ? 1 : 0; }
            if (form1.Prop_DeviceName == "FDM-S1") { XmlSetup.Settings["LockFreqS1"].intValue = chkLockFrequency.Checked ? 1 : 0; }

            // In offline mode UseDac is not written, so the value stored by an earlier online
            // session survives.
            if (!form1.OfflineMode)
            {
                if (chkUseDac.Checked)
                {
                    XmlSetup.Settings["UseDac"].intValue = 1;
                }
                else
                {
                    XmlSetup.Settings["UseDac"].intValue = 0;
                }
            }

            // Combo box choices are saved as their SelectedIndex, which is -1 when nothing is
            // selected.
            XmlSetup.Settings["UIWindow"].intValue = comboWindow.SelectedIndex;
            XmlSetup.Settings["DefaultRecDirectory"].Value = txtDefaultRecDir.Text;
            XmlSetup.Settings["DefaultMemDirectory"].Value = txtDefaultMemDir.Text;
            XmlSetup.Settings["MaxContactLength"].intValue = (int)numMaxLength.Value;
            XmlSetup.Settings["TimeoutContactPreset"].intValue = comboExpireTime.SelectedIndex;
            XmlSetup.Settings["CwSkimmerRxSync"].intValue = comboBoxCwSkimmerRxSync.SelectedIndex;
            XmlSetup.Settings["ShowLogUTC"].intValue = chkShowLogUTC.Checked ? 1 : 0;
            XmlSetup.Settings["ShowLogTimeout"].intValue = chkShowLogTimeout.Checked ? 1 : 0;
            XmlSetup.Settings["EibiFilePath"].Value = txtEibiFilePath.Text;
            XmlSetup.Settings["SkedsFilePath"].Value = txtSkedsFilePath.Text;
            XmlSetup.Settings["FreqMeasUnits"].intValue = comboFreqUnits.SelectedIndex;
            XmlSetup.Settings["DefaultRecFnameWcard"].Value = txtDefaultFilename.Text;
            XmlSetup.Settings["MaxRecFileSize"].intValue = (int)numMaxFilezize.Value;
            XmlSetup.Settings["MaxRecFileCount"].intValue = (int)numMaxRecFileCount.Value;
            XmlSetup.Settings["LanguageCode"].intValue = LanguageCode;
            XmlSetup.Settings["ShowNyqFreq"].intValue = chkDisplAliasFreq.Checked ? 1 : 0;
            XmlSetup.Settings["TMateActive"].intValue = chkTMate.Checked ? 1 : 0;
            XmlSetup.Settings["TMateConfiguration"].intValue = comboTMateConfig.SelectedIndex;
            XmlSetup.Settings["TMate2Active"].intValue = chkTMate2.Checked ? 1 : 0;
            XmlSetup.Settings["TMate2UseRxColor"].intValue = chkTmate2UseRxColor.Checked ? 1 : 0;
            XmlSetup.Settings["TMate2Contrast"].intValue = (byte)barContrast.Value;
            XmlSetup.Settings["Tmate2RefreshTime"].intValue = (int)numTmate2RefrTime.Value;
            XmlSetup.Settings["Tmate2IncrStep1"].intValue = (int)numTmate2StepVel1.Value;
            XmlSetup.Settings["Tmate2IncrStep2"].intValue = (int)numTmate2StepVel2.Value;
            XmlSetup.Settings["Tmate2IncrStep3"].intValue = (int)numTmate2StepVel3.Value;
            XmlSetup.Settings["Tmate2Thr1"].intValue = (int)numTmate2Thr1.Value;
            XmlSetup.Settings["Tmate2Thr2"].intValue = (int)numTmate2Thr2.Value;
            XmlSetup.Settings["Tmate2ThrEvalTime"].intValue = (int)numTmateEvalTime.Value;
            XmlSetup.Settings["UIADCCorr"].intValue = chkAdcCorr.Checked ? 1 : 0;
            XmlSetup.Settings["ForceApplyPlayFileSettings"].intValue = chkForceSettings.Checked ? 1 : 0;
            XmlSetup.Settings["ArrowKeysMode"].intValue = comboArrowConfig.SelectedIndex;
            XmlSetup.Settings["SmeterRisePreset"].intValue = comboSmeterRise.SelectedIndex;
            XmlSetup.Settings["SmeterFallPreset"].intValue = comboSmeterFall.SelectedIndex;
            XmlSetup.Settings["AutoStart"].intValue = chkAutoStart.Checked ? 1 : 0;
            // PlotDataSize is stored one higher than the combo index: index 0 is saved as 1 and
            // index 2 as 3.
            XmlSetup.Settings["PlotDataSize"].intValue = comboVertRes.SelectedIndex + 1;
            // The configuration list comes from the device; offline it is empty and the stored id stays.
            if (comboConfIdx.SelectedIndex >= 0)
                XmlSetup.Settings["ServerConfigId"].intValue = comboConfIdx.SelectedIndex;
            XmlSetup.Settings["EnableSpectrum"].intValue = chkEnableSpectrum.Checked ? 1 : 0;
            XmlSetup.Settings["LockForms"].intValue = chkLockPos.Checked ? 1 : 0;
            // An empty root directory box is stored as a single space, not as an empty value. Any
            // other text is stored as entered.
            if (txtServerRootDir.Text == "")
            {
                XmlSetup.Settings["PlotWebPath"].Value = " ";
            }
            else
            {
                XmlSetup.Settings["PlotWebPath"].Value = txtServerRootDir.Text;
            }
            // Bar 1 span and step are multiplied by 1000 before saving, while bar 2 values are
            // saved unscaled. For example, a bar 1 span of 50 is stored as 50000. Convert.ToInt32
            // rounds a fractional decimal to the nearest integer.
            XmlSetup.Settings["freqScrollBar1DisplayedSpan"].intValue = Convert.ToInt32(numBar1Span.Value) * 1000;
            XmlSetup.Settings["freqScrollBar2DisplayedSpan"].intValue = Convert.ToInt32(numBar2Span.Value);
            XmlSetup.Settings["freqScrollBar1ScrollStep"].intValue = Convert.ToInt32(numBar1Step.Value) * 1000;
            XmlSetup.Settings["freqScrollBar2ScrollStep"].intValue = Convert.ToInt32(numBar2Step.Value);
            XmlSetup.Settings["SoundCardBufferSize"].intValue = Convert.ToInt32(numSoundCardBufferSize.Value);
            XmlSetup.Settings["UIWindow"].intValue = comboWindow.SelectedIndex;
            XmlSetup.Settings["CwBfoFreq"].intValue = Convert.ToInt32(numCwBfoFreq.Value);
            XmlSetup.Settings["CwShDeltaFreq"].intValue = Convert.ToInt32(numCwHsDeltaFreq.Value);
            XmlSetup.Settings["RttyBfo"].intValue = Convert.ToInt32(numRttyBfoFreq.Value);
            XmlSetup.Settings["DeEmphType"].intValue = comboDeEmph.SelectedIndex;
            XmlSetup.Settings["DefaultFMAudioLP"].intValue = (int)numFmAudioLP.Value;
            XmlSetup.Settings["AgcFastAttack"].intValue = Convert.ToInt32(numAgcFastAttack.Value);
            XmlSetup.Settings["AgcFastDecay"].intValue = Convert.ToInt32(numAgcFastDecay.Value);
            XmlSetup.Settings["AgcMedAttack"].intValue = Convert.ToInt32(numAgcMedAttack.Value);
            XmlSetup.Settings["AgcMedDecay"].intValue = Convert.ToInt32(numAgcMedDecay.Value);
            XmlSetup.Settings["AgcSlowAttack"].intValue = Convert.ToInt32(numAgcSlowAttack.Value);
            XmlSetup.Settings["AgcSlowDecay"].intValue = Convert.ToInt32(numAgcSlowDecay.Value);
            XmlSetup.Settings["SSBFilterStart"].intValue = Convert.ToInt32(numFilterStart.Value);
            // The bandwidth and step preset tables, together with their enable flags, are turned
            // into strings by the helper methods and stored as string values.
            XmlSetup.Settings["BwDefaultPresetVector"].Value = BwPresetVectorToString();
            XmlSetup.Settings["BwPresetEnVect"].Value = BwEnPresetVectorToString();
            XmlSetup.Settings["FreqStepDefaultPreset"].Value = StepPresetVectorToString();
            XmlSetup.Settings["StepPresetEnVect"].Value = StepEnPresetVectorToString();
            XmlSetup.Settings["UseStepFromTable"].intValue = chkUseDefStep.Checked ? 1 : 0;
            XmlSetup.Settings["SpurScanStartFreq"].intValue = Convert.ToInt32(numSpurFstart.Value);
            XmlSetup.Settings["SpurScanStopFreq"].intValue = Convert.ToInt32(numSpurFstop.Value);
            // The spur threshold is stored as a float, so fractional values set in the control are
            // kept.
            XmlSetup.Settings["SpurScanThr"].floatValue = Convert.ToSingle(numSpurThr.Value);
            XmlSetup.Settings["SpurScanStep"].intValue = Convert.ToInt32(numSpurScanStep.Value);
            XmlSetup.Settings["ScanSpectrumNumber"].intValue = Convert.ToInt32(numScanSpectrumNumber.Value);
            XmlSetup.Settings["StopSpurDetected"].intValue = chkStopSpur.Checked ? 1 : 0;
            XmlSetup.Settings["FillUnderTrace"].intValue = chkFill.Checked ? 1 : 0;
            XmlSetup.Settings["AudioStreamingActive"].intValue = chkAudioStreamingEnabled.Checked ? 1 : 0;
            // The sound card settings are written only when at least one audio device is listed.
            // Otherwise the stored device name, id and UseSoundcard flag stay as they were.
            if (AudioDevicesList.Length > 0)
            {
                if (chkUseSoundCard.Checked)
                {
                    XmlSetup.Settings["UseSoundcard"].intValue = 1;
                }
                else
                {
                    XmlSetup.Settings["UseSoundcard"].intValue = 0;
                }
                XmlSetup.Settings["AudioOutDeviceName"].Value = comboOutputDevice.Text;
                // With an empty output list the id is stored as 0. With items present it is the
                // selected index, which can be -1 if none is selected.
                if (comboOutputDevice.Items.Count == 0)
                {
                    XmlSetup.Settings["AudioOutDeviceId"].intValue = 0;
                }
                else
                {
                    XmlSetup.Settings["AudioOutDeviceId"].intValue = comboOutputDevice.SelectedIndex;
                }
            }
            // The prescaler is read from the combo's text, not its index. Non-integer text makes
            // Convert.ToInt32 throw, and because nothing here catches it, the file is not saved.
            XmlSetup.Settings["AudioVolumePrescaler"].intValue = Convert.ToInt32(comboVolPre.Text);
            XmlSetup.Settings["AudioFormPlotRefLevel"].floatValue = Convert.ToSingle(numAudioRefLevel.Value);
            XmlSetup.Settings["AudioFormPointPerDiv"].floatValue = Convert.ToSingle(numAudioPointPerDiv.Value);
            XmlSetup.Settings["AudioFormPlotDivNum"].intValue = Convert.ToInt32(numAudioDivNumber.Value);
            XmlSetup.Settings["AudioFormHzPerDiv"].floatValue = Convert.ToSingle(numAudioHzDiv.Value);
            XmlSetup.Settings["AudioFormFill"].intValue = chkAudioFill.Checked ? 1 : 0;
            XmlSetup.Settings["RemoteControlPollingTime"].intValue = (int)numRemControlPollingTime.Value;
            XmlSetup.Settings["FreqCursorActive"].intValue = chkFreqCursor.Checked ? 1 : 0;
            XmlSetup.Settings["DrawFilterWaterfallMode"].intValue = comboDrawFilterWaterfallMode.SelectedIndex;
            XmlSetup.Settings["DuoManagerBaudrate"].intValue = DuoManagerBaudrate;
            XmlSetup.Settings["SoundCardRecBufferSize"].intValue = Convert.ToInt32(numSoundCardRecBufferSize.Value);
            XmlSetup.Settings["TMate2MainEncKeyFunc"].intValue = comboTmate2TuneEnc.SelectedIndex;
            XmlSetup.Settings["UnMuteSelectedRxFlag"].intValue = chkMuteRxNotSel.Checked ? 1 : 0;
            // This flag is always written as 0, whatever the dialog shows.
            XmlSetup.Settings["CwSkimmerInterfaceEnabled"].intValue = (0);
            // If anything in this assignment throws, 0 is stored for the skimmer receiver instead.
            try
            {
                XmlSetup.Settings["RxIdSyncCwSkimmer"].intValue = comboCwSkimmerRx.SelectedIndex;
            }
            catch (Exception)
            {
                XmlSetup.Settings["RxIdSyncCwSkimmer"].intValue = 0;
            }
            // For FDM-DUOr, MuteOnTx is forced to 1 and the check box is ignored. Every other
            // device stores the check box state.
            if (form1.Prop_DeviceName == "FDM-DUOr")
            {
                XmlSetup.Settings["MuteOnTx"].intValue = 1;
            }
            else
            {
                XmlSetup.Settings["MuteOnTx"].intValue = (chkMuteOnTx.Checked ? (1) : (0));
            }
            XmlSetup.Settings["FreezeSpectrumOnMute"].intValue = chkFreezeSpectrumOnMute.Checked ? (1) : (0);

            // Called with the same arrow mode index just stored under ArrowKeysMode. It cannot
            // reach XmlSetup, which is local, so the writes below are not affected by it.
            LoadArrowKeyConfig(comboArrowConfig.SelectedIndex);

            XmlSetup.Settings["FullBwDisplayMode"].intValue = chkFullBw.Checked ? 1 : 0;
            // The choice is tested by its displayed text. Exactly "UTC" stores 1, and any other
            // text stores 0.
            if (comboClusterUtcLocal.Text == "UTC")
            {
                XmlSetup.Settings["DxClusterUseUtcTime"].intValue = 1;
            }
            else
            {
                XmlSetup.Settings["DxClusterUseUtcTime"].intValue = 0;
            }
            // The port is stored as a string with no decimals or grouping. The "####0" format
            // rounds the decimal, so 8080 becomes "8080".
            XmlSetup.Settings["WebControlPortStr"].Value = numServerPort.Value.ToString("####0");
            XmlSetup.Settings["DuoManagerPort"].Value = DuoManagerPort;
            XmlSetup.Settings["ForceRecIfLowDiskSpace"].intValue = chkDisableLowDiskCheck.Checked ? 1 : 0;
            // The preselector table index is written for every device except FDM-S3. The ExtIO
            // thread speed index further down is written only for FDM-S3.
            if (form1.Prop_DeviceName != "FDM-S3")
            {
                XmlSetup.Settings["UsePreselTable"].intValue = comboExtIO.SelectedIndex;
            }
            XmlSetup.Settings["SaveRadioAmRxSettings"].intValue = chkPresetSaveLastFreq.Checked ? 1 : 0;
            XmlSetup.Settings["ShowRadioAmBandOnSpectrum"].intValue = chkPresetShowFreq.Checked ? 1 : 0;
            XmlSetup.Settings["PlotPointSmoothing"].intValue = Convert.ToInt32(numSmoothing.Value);

            XmlSetup.Settings["SendToN1MM"].intValue = checkN1MM.Checked ? 1 : 0;
            XmlSetup.Settings["N1MMipaddress"].Value = textBoxIPN1MM.Text;
            XmlSetup.Settings["EnHorizontalWaterfall"].intValue = chk_enHorizontalWaterfall.Checked ? 1 : 0;

            // The second prescaler text is parsed with en-US rules, so '.' is the decimal
            // separator whatever the current culture is. Unparsable text falls back to 1.0.
            NumberStyles styles = NumberStyles.Number;
            CultureInfo cultureInf = CultureInfo.CreateSpecificCulture("en-US");
            Double d;
            bool b = Double.TryParse(comboVolPre2.Text, styles, cultureInf, out d);
            if (!b)
            {
                d = 1.0;
            }

            // The value is stored in tenths as an integer. "1.5" becomes 15, unparsable text
            // becomes 10, and "0.25" becomes 2.5, which Convert.ToInt32 rounds to the even 2.
            d *= 10;
            XmlSetup.Settings["AudioVolumePrescaler2"].intValue = Convert.ToInt32(d);
            XmlSetup.Settings["ADCDither"].intValue = chkAdcDither.Checked ? 1 : 0;
            XmlSetup.Settings["ADCFs"].intValue = chkAdcFs.Checked ? 1 : 0;
            XmlSetup.Settings["ChangeDirectionMouseWheel"].intValue = chkDirTuningWheel.Checked ? 1 : 0;
            XmlSetup.Settings["InvertClickStep"].intValue = chkClickStepChange.Checked ? 1 : 0;
            XmlSetup.Settings["StayOnTopPanel"].intValue = chk_stayTopPanel.Checked ? 1 : 0;
            XmlSetup.Settings["StayOnTopPanelDUO"].intValue = chk_stayTopPanelDUO.Checked ? 1 : 0;
            XmlSetup.Settings["StayOnTopWinMemLog"].intValue = chk_stayTopWinMemLog.Checked ? 1 : 0;
            XmlSetup.Settings["StayOnTopWinRdsDrm"].intValue = chk_stayTopWinRdsDrm.Checked ? 1 : 0;
            XmlSetup.Settings["StayOnTopWinOther"].intValue = chk_stayTopWinOther.Checked ? 1 : 0;
            XmlSetup.Settings["EnableNewAdvTXForm"].intValue = chkNewAdvPanel.Checked ? 1 : 0;
            XmlSetup.Settings["VrxVolPanHighlighted"].intValue = chkVrxVolPanHighlighted.Checked ? 1 : 0;
            XmlSetup.Settings["ApplyVrxColorToStepLabel"].intValue = chkApplyVrxColorToStepLabel.Checked ? 1 : 0;
            XmlSetup.Settings["ApplyVrxColorToReceiverParams"].intValue = chkApplyVrxColorToReceiverParams.Checked ? 1 : 0;
            XmlSetup.Settings["ApplyVrxColorToRdsText"].intValue = chkApplyVrxColorToRdsText.Checked ? 1 : 0;
            XmlSetup.Settings["InvertCatTxStatus"].intValue = chkInvertCatTxStatus.Checked ? 1 : 0;

            if (form1.Prop_DeviceName == "FDM-S3")
            {
                XmlSetup.Settings["RecExtIOThreadSpeedIdxForS3"].intValue = recExtIOThreadSpeedIdx;
            }
            

            // Writes every setting assigned above back to the path it was opened from.
            XmlSetup.Save(dd);
        }

        /// <summary>
        /// Fills the dialog from the per-serial-number file. Each entry has its own try with an
        /// empty catch, so a missing key, a bad value or a value the control rejects skips only
        /// that control. Entries that fall back to a default do so in their catch or in a check
        /// after the read.
        /// </summary>
        private void Read_FDMSW2SwSetup_SN()
        {
            try
            {
                // receiverId is fixed at 0. Keys built with it read, for example,
                // "SourceMemoryTypeF0", while keys without the F, such as "EnableWaterfallAVG",
                // become "EnableWaterfallAVG0".
                int receiverId = 0;
                string dd;
                // The file name is the serial number appended to the base name, giving
                // FDMSW2SwSetup_<serial>.xml in the same folder as the shared file.
                dd = string.Format("{0}\\{1}{2}.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX\\FDM-SW2\\FDMSW2SwSetup_", OKSerialNumber);
                // When the file does not exist, Write_FDMSW2SwSetup_SN is called before the file
                // is opened for reading.
                if (!File.Exists(dd))
                {
                    Write_FDMSW2SwSetup_SN();
                }
                Xmlconfig XmlSetup = new Xmlconfig(dd, false);

                try
                {
                    comboSourceType.SelectedIndex = XmlSetup.Settings["SourceMemoryTypeF" + receiverId].intValue;
                }
                catch
                {
                }

                try
                {
                    txtHost.Text = XmlSetup.Settings["DxClusterHostF" + receiverId].Value;
                }
                catch
                {
                }

                try
                {
                    // A NumericUpDown throws ArgumentOutOfRangeException when given a value
                    // outside its Minimum and Maximum. The empty catch then keeps the control's
                    // current value.
                    numPort.Value = (Decimal)XmlSetup.Settings["DxClusterPortF" + receiverId].intValue;
                }
                catch
                {
                }

                try
                {
                    comboStationInfoDisplayMode.SelectedIndex = XmlSetup.Settings["StationDisplayModeF" + receiverId].intValue;
                }
                catch
                {
                }

                // The sample rate index starts at 0 when the key is missing and is capped at the
                // last item. A stored 7 with five items selects index 4.
                int sampleRateId = 0;
                try
                {
                    sampleRateId = XmlSetup.Settings["DefaultIdSampleRateF" + receiverId].intValue;
                }
                catch
                {
                }

                if (sampleRateId >= comboSampleRate.Items.Count)
                {
                    sampleRateId = comboSampleRate.Items.Count - 1;
                }

                comboSampleRate.SelectedIndex = sampleRateId;
                // Runs after the sample rate combo has been set, and passes the sampleRate field
                // by reference for receiver 0.
                Management.GetSamplingFrequency(receiverId, ref sampleRate);
                try
                {
                    numBar3Span.Value = (Decimal)XmlSetup.Settings["freqScrollBar3DisplayedSpanF" + receiverId].intValue;
                }
                catch
                {
                }

                // The delay is clamped to the range 20 to 1000 ms. A missing key gives 0, which
                // becomes 20, and a stored 1500 becomes 1000.
                int delay = 0;
                try
                {
                    delay = XmlSetup.Settings["DelayMsF" + receiverId].intValue;
                }
                catch
                {
                }
                if (delay > 1000)
                {
                    delay = 1000;
                }

                if (delay < 20)
                {
                    delay = 20;
                }

                numDelay.Value = (Decimal)delay;
                try
                {
                    // The (Byte) cast keeps only the low 8 bits, so 300 becomes 44. The result
                    // always lies in 0 to 255 before it reaches the track bar.
                    barColorR.Value = (Int32)(Byte)XmlSetup.Settings["TMate2BackRF" + receiverId].intValue;
                }
                catch
                {
                }

                try
                {
                    barColorG.Value = (Int32)(Byte)XmlSetup.Settings["TMate2BackGF" + receiverId].intValue;
                }
                catch
                {
                }

                try
                {
                    barColorB.Value = (Int32)(Byte)XmlSetup.Settings["TMate2BackBF" + receiverId].intValue;
                }
                catch
                {
                }

                try
                {
                    numRefLevel.Value = Convert.ToDecimal(XmlSetup.Settings["PlotRefLevelF" + receiverId].intValue);
                }
                catch
                {
                }

                try
                {
                    numPointPerDiv.Value = Convert.ToDecimal(XmlSetup.Settings["PlotPointPerDivF" + receiverId].intValue);
                }
                catch
                {
                }
                try
                {
                    numDivNumber.Value = Convert.ToDecimal(XmlSetup.Settings["PlotDivNumberF" + receiverId].intValue);
                }
                catch
                {
                }
                // The stored waterfall period is mapped to a combo index: 0 to 0, 2 to 1, 5 to 2,
                // 10 to 3, 20 to 4, 40 to 5 and 60 to 6. Any other value leaves the selection
                // unchanged, and a missing key reads as 0 and selects index 0.
                int wfUdr = 0;
                try
                {
                    wfUdr = XmlSetup.Settings["WfallUpdatePeriodF" + receiverId].intValue;
                }
                catch
                {
                }

                switch (wfUdr)
                {
                    case 0:
                        comboWfallScale.SelectedIndex = 0;
                        break;
                    case 2:
                        comboWfallScale.SelectedIndex = 1;
                        break;
                    case 5:
                        comboWfallScale.SelectedIndex = 2;
                        break;
                    case 10:
                        comboWfallScale.SelectedIndex = 3;
                        break;
                    case 20:
                        comboWfallScale.SelectedIndex = 4;
                        break;
                    case 40:
                        comboWfallScale.SelectedIndex = 5;
                        break;
                    case 60:
                        comboWfallScale.SelectedIndex = 6;
                        break;
                }

                try
                {
                    numPlotAvg.Value = (Decimal)XmlSetup.Settings["PlotAvgDepthF" + receiverId].intValue;
                }
                catch
                {
                }

                try
                {
                    comboRecMode.SelectedIndex = XmlSetup.Settings["RecordingModeF" + receiverId].intValue;
                }
                catch
                {
                }
                try
                {
                    comboAngle.SelectedIndex = XmlSetup.Settings["MemLabelOrientationF" + receiverId].intValue;
                }
                catch
                {
                }

                try
                {
                    comboLblDisplWin.SelectedIndex = XmlSetup.Settings["MemLabelEnabledF" + receiverId].intValue;
                }
                catch
                {
                    // When the label setting cannot be read or applied, index 2 is selected.
                    comboLblDisplWin.SelectedIndex = 2;
                }

                try
                {
                    chkAddStamps.Checked = (XmlSetup.Settings["GenerateTimeStampF" + receiverId].intValue == 1);
                }
                catch
                {
                }

                try
                {
                    // The TCP and HTTP server keys use a literal F0 suffix instead of receiverId.
                    // They name the same keys while receiverId is 0.
                    chkEnableTcpServer.Checked = (XmlSetup.Settings["TcpServerEnabledF0"].intValue == 1);
                }
                catch
                {
                }

                try
                {

                    numTcpServerPort.Value = XmlSetup.Settings["TcpServerPortF0"].intValue;
                }
                catch
                {
                }

                try
                {
                    // Both the any-address flag and the address are read before the call. If
                    // either lookup throws, SetServerIpAddress is not called at all.
                    SetServerIpAddress(XmlSetup.Settings["TcpServerAnyIpUsedF0"].intValue == 1, XmlSetup.Settings["TcpServerIpAddressF0"].Value);
                }
                catch
                {
                }

                try
                {
                    checkBoxWaterfallAVG.Checked = XmlSetup.Settings["EnableWaterfallAVG" + receiverId].intValue == 1;
                }
                catch
                {
                }
                try
                {
                    numDecayTime.Value = XmlSetup.Settings["PlotDecayTime" + receiverId].intValue;
                }
                catch
                {
                }
                try
                {
                    chkPlotPersistance.Checked = XmlSetup.Settings["PlotPersistance" + receiverId].intValue == 1;
                }
                catch
                {
                }

                try
                {
                    checkDisableAVG.Checked = XmlSetup.Settings["DisablePlotAVG" + receiverId].intValue == 1;
                }
                catch
                {
                }

                try
                {
                    chkEnableHTTPServer.Checked = XmlSetup.Settings["HttpServerEnabledF0"].intValue == 1;
                }
                catch
                {
                }

                try
                {
                    numHTTPServerPort.Value = XmlSetup.Settings["HttpServerPortF0"].intValue;
                }
                catch
                {
                }

                try
                {
                    radioLockAll.Checked = XmlSetup.Settings["LockModeAll" + receiverId].intValue == 1;
                }
                catch
                {
                }

                try
                {
                    radioLockOscill.Checked = XmlSetup.Settings["LockModeOscill" + receiverId].intValue == 1;
                }
                catch
                {
                }
                // If neither lock radio button ends up checked, lock-all is selected, so one mode
                // is always chosen.
                if (!radioLockAll.Checked && !radioLockOscill.Checked)
                {
                    radioLockAll.Checked = true;
                }

                try
                {
                    chkOmnirigState.Checked = XmlSetup.Settings["OmniRigControl" + receiverId].intValue == 1;
                }
                catch
                {
                }

                try
                {
                    chkOmnirigSplit.Checked = XmlSetup.Settings["OmniRigSplit" + receiverId].intValue == 1;
                }
                catch
                {
                }

                try
                {
                    chkOmnirigAllRXs.Checked = XmlSetup.Settings["OmniRigAllRXs" + receiverId].intValue == 1;
                }
                catch
                {
                }

                try
                {
                    chkEnS3DownConv.Checked = XmlSetup.Settings["S3DownConvEn"].intValue == 1;
                }
                catch
                {
                }

                try
                {
                    txtBoxSnS3DownConv.Text = XmlSetup.Settings["S3DownConvSN"].Value;
                }
                catch
                {
                }

                try
                {
                    // The rounding setting is stored as an integer and shown through the combo's
                    // text as its decimal string.
                    cmbBxRndS3DownConv.Text = XmlSetup.Settings["S3DownConvRnd"].intValue.ToString();
                }
                catch
                {
                }

                try
                {
                    // Casting the float to decimal throws for NaN, infinity or magnitudes beyond
                    // decimal's range. The catch then leaves the offset unchanged.
                    numOffsetS3DownConv.Value = (decimal)(float)XmlSetup.Settings["S3DownConvOffset"].floatValue;
                }
                catch
                {
                }

                try
                {
                    drmSourceSetting_CustomUrl = XmlSetup.Settings["DrmSourceCustomUrl"].Value;
                }
                catch
                {
                }

                try
                {
                    drmSourceSetting_IniFile = XmlSetup.Settings["DrmSourceIniFile"].Value;
                }
                catch
                {
                }

                // The DRM source choice falls back to index 0 when it cannot be read. It is also
                // reset to 0 when it is above 2.
                try
                {
                    comboDRM.SelectedIndex = XmlSetup.Settings["DrmSourceChoice"].intValue;
                }
                catch
                {
                    comboDRM.SelectedIndex = 0;
                }

                if (comboDRM.SelectedIndex > 2)
                {
                    comboDRM.SelectedIndex = 0;
                }

                // The down-converter entries are read only online. Offline, its check box is
                // cleared and disabled, so it cannot be turned on until the dialog enables it
                // again.
                if (!form1.OfflineMode)
                {
                    try
                    {
                        chkEnDwConv.Checked = XmlSetup.Settings["DwConvMode"].intValue == 1;
                    }
                    catch
                    {
                    }

                    try
                    {
                        chkDwConvSwapIQ.Checked = XmlSetup.Settings["DwConvSwap"].intValue == 1;
                    }
                    catch
                    {
                    }

                    try
                    {
                        numDwConvShift.Value = (decimal)XmlSetup.Settings["DwConvFreqShift"].longValue;
                    }
                    catch
                    {
                    }

                    try
                    {
                        numDwConvOffset.Value = Convert.ToDecimal(XmlSetup.Settings["DwConvOffset"].floatValue);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    chkEnDwConv.Checked = false;
                    chkEnDwConv.Enabled = false;
                }

                try
                {
                    chkEnTransv.Checked = XmlSetup.Settings["TransvMode"].intValue == 1;
                }
                catch
                {
                }

                try
                {
                    numTransvShift.Value = (decimal)XmlSetup.Settings["TransvFreqShift"].longValue;
                }
                catch
                {
                }

                try
                {
                    numTransvOffset.Value = Convert.ToDecimal(XmlSetup.Settings["TransvOffset"].floatValue);
                }
                catch
                {
                }
                try
                {
                    chkTransvSwapIQ.Checked = XmlSetup.Settings["TransvSwap"].intValue == 1;
                }
                catch
                {
                }


                try
                {
                    // A positive sign selects index 0, and zero or a negative sign selects index
                    // 1.
                    int tsign = XmlSetup.Settings["TransvModeSign"].intValue;
                    if (tsign > 0)
                    {
                        comboTransvSign.SelectedIndex = 0;
                    }
                    else
                    {
                        comboTransvSign.SelectedIndex = 1;
                    }
                }
                catch
                {
                }
                try
                {
                    comboCatMode.SelectedIndex = XmlSetup.Settings["CatMode"].intValue;
                }
                catch
                {
                }

                try
                {
                    // Clamped to the last item in the same way as the sample rate. For example, a
                    // stored 9 with three items selects index 2.
                    int ifid = XmlSetup.Settings["ComboPanAdapt"].intValue;
                    if (ifid >= comboBoxIF.Items.Count)
                    {
                        ifid = comboBoxIF.Items.Count - 1;
                    }
                    comboBoxIF.SelectedIndex = ifid;
                }
                catch
                {
                }

                try
                {
                    numPanAdapterIFAM.Value = (decimal)XmlSetup.Settings["PanAdapterAM"].intValue;
                }
                catch
                {
                }
                try
                {
                    numPanAdapterIFCW.Value = (decimal)XmlSetup.Settings["PanAdapterCW"].intValue;
                }
                catch
                {
                }

                try
                {
                    numPanAdapterIFLSB.Value = (decimal)XmlSetup.Settings["PanAdapterLSB"].intValue;
                }
                catch
                {
                }
                try
                {
                    numPanAdapterIFUSB.Value = (decimal)XmlSetup.Settings["PanAdapterUSB"].intValue;
                }
                catch
                {
                }
                try
                {
                    numPanAdapterIFFM.Value = (decimal)XmlSetup.Settings["PanAdapterFM"].intValue;
                }
                catch
                {
                }
                try
                {
                    numPanAdapterIFWFM.Value = (decimal)XmlSetup.Settings["PanAdapterWFM"].intValue;
                }
                catch
                {
                }
                try
                {
                    chkPanAdapterRevIF.Checked = XmlSetup.Settings["PanAdapterReverseIF"].intValue == 1;
                }
                catch
                {
                }
                try
                {
                    numPanadapterOffset.Value = (decimal)(float)XmlSetup.Settings["PanAdapterOffset"].floatValue;
                }
                catch
                {
                }

                try
                {
                    // Runs before the RS232 block, so chkEnable232.Enabled already reflects what
                    // Check232Enabled did. Exceptions from it are ignored.
                    Check232Enabled();
                }
                catch
                {
                }

                // The serial port settings are restored only when the RS232 box is enabled and the
                // device is online.
                if (chkEnable232.Enabled && !form1.OfflineMode)
                {
                    try
                    {
                        chkEnable232.Checked = XmlSetup.Settings["RS232Enabled"].intValue == 1;
                    }
                    catch
                    {
                    }

                    try
                    {
                        string ser232Str = XmlSetup.Settings["RS232PortName"].Value;
                        // A stored port name not in the list selects the last entry. With an empty
                        // list that index is -1, which clears the selection.
                        if (comboSerial.Items.Contains(ser232Str))
                        {
                            comboSerial.SelectedItem = ser232Str;
                        }
                        else
                        {
                            comboSerial.SelectedIndex = comboSerial.Items.Count - 1;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        int baudRateValue = XmlSetup.Settings["RS232BaudRate"].intValue;
                        // The baud rate is matched through its decimal string, so only items equal
                        // to that string match, such as "9600". A rate not in the list selects the
                        // first item.
                        if (comboBaudRate2.Items.Contains(baudRateValue.ToString()))
                        {
                            comboBaudRate2.SelectedItem = baudRateValue.ToString();
                        }
                        else
                        {
                            comboBaudRate2.SelectedIndex = 0;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Anything not caught by the inner blocks, such as an exception from the sample
                // rate or delay steps, ends the load here. The message and stack trace are shown
                // in a warning box.
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
