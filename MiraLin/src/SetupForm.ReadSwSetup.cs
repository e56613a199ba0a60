/*
 * Loads the FDM-SW2 software setup from an XML file under the user's Personal folder and copies
 * each stored value into a control or member of SetupForm. Read_FDMSW2SwSetup builds the path and
 * calls Write_FDMSW2SwSetup when no file is there. It then opens the file through Xmlconfig and
 * reads the keys one after another from conf.Settings. Nearly every key sits in its own try block,
 * so a missing or unusable value leaves that control as it was and reading goes on. Some groups
 * are gated on form1.OfflineMode, form1.Prop_DeviceName or another control's state, and anything
 * thrown outside the per-key blocks ends the read with a warning dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace MiraLin
{
    public partial class SetupForm : Form
    {
        /// <summary>
        /// Fills the setup controls from the stored configuration. Integer flags follow one
        /// convention throughout: exactly 1 checks a box, and any other number such as 0, 2 or -1
        /// clears it. Reads run in source order, so where two reads touch the same control, the
        /// later successful one decides its final state.
        /// </summary>
        private void Read_FDMSW2SwSetup()
        {
            try
            {
                // Environment.SpecialFolder.Personal resolves to the user's documents folder on
                // Windows. The subfolders and file name are joined with literal backslashes rather
                // than Path.Combine, so the result is a Windows-style path.
                string path = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                // Only the file's existence is tested here. An existing file goes straight to
                // Xmlconfig even if it is empty or malformed, and any exception from that
                // constructor lands in the outer catch.
                if (!File.Exists(path))
                {
                    // Write_FDMSW2SwSetup runs before the reader is constructed, so the path is
                    // opened only after that call has returned.
                    Write_FDMSW2SwSetup();
                }

                // Every read below goes through conf. If this constructor throws, no setting is
                // applied and control passes directly to the warning dialog at the end.
                Xmlconfig conf = new Xmlconfig(path, false);

                try
                {
                    // Each key is looked up by its exact name. A lookup or conversion error is
                    // swallowed by the empty catch, leaving chkShowHwConfig in its designer or
                    // earlier state.
                    if (conf.Settings["ShowInitForm"].intValue == 1)
                        chkShowHwConfig.Checked = true;
                    else chkShowHwConfig.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["UseConfigTable"].intValue == 1)
                        chkUseDefaultTable.Checked = true;
                    else chkUseDefaultTable.Checked = false;
                }
                catch { }

                // At most one of these three comparisons can be true, so chkLockFrequency follows
                // the key for the current device; for example "FDM-DUOr" reads LockFreqDUOr. For
                // any other device name the checkbox is not touched. The comparisons are exact and
                // case-sensitive.
                if (form1.Prop_DeviceName == "FDM-DUO") try
                    {
                        if (conf.Settings["LockFreqDUOt"].intValue == 1)
                            chkLockFrequency.Checked = true;
                        else chkLockFrequency.Checked = false;
                    }
                    catch { }

                if (form1.Prop_DeviceName == "FDM-DUOr") try
                    {
                        if (conf.Settings["LockFreqDUOr"].intValue == 1)
                            chkLockFrequency.Checked = true;
                        else chkLockFrequency.Checked = false;
                    }
                    catch { }

                if (form1.Prop_DeviceName == "FDM-S1") try
                    {
                        if (conf.Settings["LockFreqS1"].intValue == 1)
                            chkLockFrequency.Checked = true;
                        else chkLockFrequency.Checked = false;
                    }
                    catch { }

                // In offline mode the DAC checkbox keeps its current state. Online, a false
                // dacEnabled forces it unchecked whatever UseDac holds.
                if (!form1.OfflineMode)
                {
                    if (dacEnabled)
                    {
                        try
                        {
                            if (conf.Settings["UseDac"].intValue == 1)
                                chkUseDac.Checked = true;
                            else chkUseDac.Checked = false;
                        }
                        catch { }
                    }
                    else
                    {
                        chkUseDac.Checked = false;
                    }
                }

                try
                {
                    // NumericUpDown.Value throws ArgumentOutOfRangeException when the number lies
                    // outside the control's Minimum..Maximum. The catch then keeps the previous
                    // value rather than clamping it.
                    numSoundCardBufferSize.Value = conf.Settings["SoundCardBufferSize"].intValue;
                }
                catch { }

                try
                {
                    // ComboBox.SelectedIndex accepts values from -1, which clears the selection,
                    // up to Items.Count - 1. A stored index outside that range throws and is
                    // ignored.
                    comboWindow.SelectedIndex = conf.Settings["UIWindow"].intValue;
                }
                catch { }

                try
                {
                    // Directory paths are copied into the text boxes verbatim; nothing here checks
                    // that they exist.
                    txtDefaultRecDir.Text = conf.Settings["DefaultRecDirectory"].Value;
                }
                catch { }

                try
                {
                    txtDefaultMemDir.Text = conf.Settings["DefaultMemDirectory"].Value;
                }
                catch { }

                try
                {
                    numMaxLength.Value = conf.Settings["MaxContactLength"].intValue;
                }
                catch { }

                try
                {
                    // Unlike most entries, this one falls back to the first preset when the index
                    // cannot be read or applied.
                    comboExpireTime.SelectedIndex = conf.Settings["TimeoutContactPreset"].intValue;
                }
                catch (Exception)
                {
                    comboExpireTime.SelectedIndex = 0;
                }

                try
                {
                    // Uses the same fallback as the previous block: any failure selects index 0.
                    comboBoxCwSkimmerRxSync.SelectedIndex = conf.Settings["CwSkimmerRxSync"].intValue;
                }
                catch (Exception)
                {
                    comboBoxCwSkimmerRxSync.SelectedIndex = 0;
                }

                try
                {
                    if (conf.Settings["ShowLogUTC"].intValue == 1)
                        chkShowLogUTC.Checked = true;
                    else chkShowLogUTC.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["ShowLogTimeout"].intValue == 1)
                        chkShowLogTimeout.Checked = true;
                    else chkShowLogTimeout.Checked = false;
                }
                catch { }

                try
                {
                    txtEibiFilePath.Text = conf.Settings["EibiFilePath"].Value;
                }
                catch { }

                try
                {
                    comboFreqUnits.SelectedIndex = conf.Settings["FreqMeasUnits"].intValue;
                }
                catch { }

                try
                {
                    // The file name pattern is copied as text and is not interpreted here.
                    txtDefaultFilename.Text = conf.Settings["DefaultRecFnameWcard"].Value;
                }
                catch { }

                try
                {
                    numMaxRecFileCount.Value = conf.Settings["MaxRecFileCount"].intValue;
                }
                catch { }

                try
                {
                    numMaxFilezize.Value = conf.Settings["MaxRecFileSize"].intValue;
                }
                catch { }

                try
                {
                    // The value goes into the LanguageCode member rather than a control, and no
                    // range is checked at this point.
                    LanguageCode = conf.Settings["LanguageCode"].intValue;
                }
                catch { }

                try
                {
                    comboCatMode.SelectedIndex = conf.Settings["CatMode"].intValue;
                }
                catch { }

                try
                {
                    if (conf.Settings["ShowNyqFreq"].intValue == 1)
                        chkDisplAliasFreq.Checked = true;
                    else chkDisplAliasFreq.Checked = false;
                }
                catch { }

                try
                {
                    // The stored index is clamped from above only. For example, a saved 7 with
                    // five items becomes 4. A negative value passes through unchanged: -1 clears
                    // the selection, and anything lower throws and is ignored. With an empty list
                    // the clamp yields -1.
                    int num = conf.Settings["ComboPanAdapt"].intValue;

                    if (num >= comboBoxIF.Items.Count)
                    {
                        num = comboBoxIF.Items.Count - 1;
                    }

                    comboBoxIF.SelectedIndex = num;
                }
                catch { }

                try
                {
                    numPanAdapterIFAM.Value = conf.Settings["PanAdapterAM"].intValue;
                }
                catch { }

                try
                {
                    numPanAdapterIFCW.Value = conf.Settings["PanAdapterCW"].intValue;
                }
                catch { }

                try
                {
                    numPanAdapterIFLSB.Value = conf.Settings["PanAdapterLSB"].intValue;
                }
                catch { }

                try
                {
                    numPanAdapterIFUSB.Value = conf.Settings["PanAdapterUSB"].intValue;
                }
                catch { }

                try
                {
                    numPanAdapterIFFM.Value = conf.Settings["PanAdapterFM"].intValue;
                }
                catch { }

                try
                {
                    numPanAdapterIFWFM.Value = conf.Settings["PanAdapterWFM"].intValue;
                }
                catch { }

                try
                {
                    if (conf.Settings["PanAdapterReverseIF"].intValue == 1)
                        chkPanAdapterRevIF.Checked = true;
                    else chkPanAdapterRevIF.Checked = false;
                }
                catch { }

                try
                {
                    // The explicit float-to-decimal cast throws OverflowException for NaN,
                    // infinity or magnitudes beyond decimal. The catch treats that like any other
                    // bad value.
                    numPanadapterOffset.Value = (decimal)conf.Settings["PanAdapterOffset"].floatValue;
                }
                catch { }

                // This call runs before the serial block, which tests chkEnable232.Enabled. If it
                // throws, the exception is ignored and the test sees whatever Enabled state the
                // checkbox already had.
                try { Check232Enabled(); }
                catch { }

                // The three RS232 keys are read only when the checkbox is enabled and the form is
                // not offline. Otherwise the serial controls keep their current values.
                if (chkEnable232.Enabled && !form1.OfflineMode)
                {

                    try
                    {
                        if (conf.Settings["RS232Enabled"].intValue == 1)
                            chkEnable232.Checked = true;
                        else chkEnable232.Checked = false;
                    }
                    catch { }

                    try
                    {
                        string txtTemp = conf.Settings["RS232PortName"].Value;

                        // Items.Contains uses equality on the listed items, so the saved port name
                        // must match an entry exactly, for example "COM3". Otherwise the last item
                        // is selected; with an empty list that index is -1 and the selection is
                        // cleared.
                        if (comboSerial.Items.Contains(txtTemp))
                            comboSerial.SelectedItem = txtTemp;
                        else
                            comboSerial.SelectedIndex = comboSerial.Items.Count - 1;

                    }
                    catch { }

                    try
                    {
                        int intTemp = conf.Settings["RS232BaudRate"].intValue;

                        // Baud rate entries are compared as strings, so the int is converted
                        // first: 115200 becomes "115200". An unknown rate selects the first entry.
                        // With an empty list, index 0 throws and the catch leaves the combo
                        // unchanged.
                        if (comboBaudRate2.Items.Contains(intTemp.ToString()))
                            comboBaudRate2.SelectedItem = intTemp.ToString();
                        else
                            comboBaudRate2.SelectedIndex = 0;
                    }
                    catch
                    {
 
                    }
                }

                // Down-converter settings are loaded only when the form is not offline. In offline
                // mode the else branch clears and disables the checkbox, so it cannot be turned on
                // from this form.
                if (!form1.OfflineMode)
                {
                    try
                    {
                        if (conf.Settings["DwConvMode"].intValue == 1)
                            chkEnDwConv.Checked = true;
                        else chkEnDwConv.Checked = false;
                    }
                    catch { }

                    try
                    {
                        if (conf.Settings["DwConvSwap"].intValue == 1)
                            chkDwConvSwapIQ.Checked = true;
                        else chkDwConvSwapIQ.Checked = false;
                    }
                    catch { }

                    try
                    {
                        // A long always fits in a decimal, so only the NumericUpDown range check
                        // can reject this value.
                        numDwConvShift.Value = (decimal)conf.Settings["DwConvFreqShift"].longValue;
                    }
                    catch { }

                    try
                    {
                        // Convert.ToDecimal on a float throws OverflowException for NaN, infinity
                        // or out-of-range values. The catch keeps the old offset.
                        numDwConvOffset.Value = Convert.ToDecimal(conf.Settings["DwConvOffset"].floatValue);
                    }
                    catch { }
                }
                else
                {
                    chkEnDwConv.Checked = false;
                    chkEnDwConv.Enabled = false;
                }

                try
                {
                    if (conf.Settings["TMateActive"].intValue == 1)
                        chkTMate.Checked = true;
                    else chkTMate.Checked = false;
                }
                catch { }

                try
                {
                    comboTMateConfig.SelectedIndex = conf.Settings["TMateConfiguration"].intValue;
                }
                catch { }

                try
                {
                    if (conf.Settings["TMate2Active"].intValue == 1)
                        chkTMate2.Checked = true;
                    else chkTMate2.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["TMate2UseRxColor"].intValue == 1)
                        chkTmate2UseRxColor.Checked = true;
                    else chkTmate2UseRxColor.Checked = false;
                }
                catch { }

                try
                {
                    // Convert.ToByte throws OverflowException for anything outside 0..255, so a
                    // stored 300 leaves the bar unchanged. A value inside 0..255 can still be
                    // rejected by the TrackBar's own Minimum..Maximum.
                    barContrast.Value = (int)Convert.ToByte(conf.Settings["TMate2Contrast"].intValue);
                }
                catch { }

                try
                {
                    // Casting an int to decimal is lossless, so each value in this group is
                    // limited only by its NumericUpDown range.
                    numTmate2RefrTime.Value = (decimal)conf.Settings["Tmate2RefreshTime"].intValue;
                }
                catch { }

                try
                {
                    numTmate2StepVel1.Value = (decimal)conf.Settings["Tmate2IncrStep1"].intValue;
                }
                catch { }

                try
                {
                    numTmate2StepVel2.Value = (decimal)conf.Settings["Tmate2IncrStep2"].intValue;
                }
                catch { }

                try
                {
                    numTmate2StepVel3.Value = (decimal)conf.Settings["Tmate2IncrStep3"].intValue;
                }
                catch { }

                try
                {
                    numTmate2Thr1.Value = (decimal)conf.Settings["Tmate2Thr1"].intValue;
                }
                catch { }

                try
                {
                    numTmate2Thr2.Value = (decimal)conf.Settings["Tmate2Thr2"].intValue;
                }
                catch { }

                try
                {
                    numTmateEvalTime.Value = (decimal)conf.Settings["Tmate2ThrEvalTime"].intValue;
                }
                catch { }

                try
                {
                    if (conf.Settings["UIADCCorr"].intValue == 1)
                        chkAdcCorr.Checked = true;
                    else chkAdcCorr.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["ForceApplyPlayFileSettings"].intValue == 1)
                        chkForceSettings.Checked = true;
                    else chkForceSettings.Checked = false;
                }
                catch { }

                try
                {
                    comboArrowConfig.SelectedIndex = conf.Settings["ArrowKeysMode"].intValue;
                }
                catch { }

                try
                {
                    comboSmeterRise.SelectedIndex = conf.Settings["SmeterRisePreset"].intValue;
                }
                catch { }

                try
                {
                    comboSmeterFall.SelectedIndex = conf.Settings["SmeterFallPreset"].intValue;
                }
                catch { }

                try
                {
                    if (conf.Settings["AutoStart"].intValue == 1)
                        chkAutoStart.Checked = true;
                    else chkAutoStart.Checked = false;
                }
                catch { }

                try
                {
                    // The stored size is one-based while the combo index is zero-based, so a saved
                    // 3 selects index 2. A saved 0 gives -1, which clears the selection instead of
                    // throwing.
                    comboVertRes.SelectedIndex = conf.Settings["PlotDataSize"].intValue - 1;
                }
                catch { }

                try
                {
                    comboConfIdx.SelectedIndex = conf.Settings["ServerConfigId"].intValue;
                }
                catch { }

                try
                {
                    if (conf.Settings["EnableSpectrum"].intValue == 1)
                        chkEnableSpectrum.Checked = true;
                    else chkEnableSpectrum.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["LockForms"].intValue == 1)
                        chkLockPos.Checked = true;
                    else chkLockPos.Checked = false;
                }
                catch { }

                try
                {
                    txtServerRootDir.Text = conf.Settings["PlotWebPath"].Value;
                }
                catch (Exception) { }

                try
                {
                    // The division is integer division and happens before the cast, so any
                    // remainder below 1000 is dropped: 12500 becomes 12, and 999 becomes 0.
                    numBar1Span.Value = (decimal)(conf.Settings["freqScrollBar1DisplayedSpan"].intValue / 1000);
                }
                catch { }

                try
                {
                    numBar1Step.Value = (decimal)(conf.Settings["freqScrollBar1ScrollStep"].intValue / 1000);
                }
                catch { }

                try
                {
                    // The second bar's span and step are applied unscaled, unlike the first bar's
                    // values above.
                    numBar2Span.Value = (decimal)(conf.Settings["freqScrollBar2DisplayedSpan"].intValue);
                }
                catch { }

                try
                {
                    numBar2Step.Value = (decimal)conf.Settings["freqScrollBar2ScrollStep"].intValue;
                }
                catch { }

                try
                {
                    comboWindow.SelectedIndex = conf.Settings["UIWindow"].intValue;
                }
                catch { }

                try
                {
                    numCwBfoFreq.Value = Convert.ToDecimal(conf.Settings["CwBfoFreq"].intValue);
                }
                catch { }

                try
                {
                    numCwHsDeltaFreq.Value = Convert.ToDecimal(conf.Settings["CwShDeltaFreq"].intValue);
                }
                catch { }

                try
                {
                    numRttyBfoFreq.Value = conf.Settings["RttyBfo"].intValue;
                }
                catch (Exception) { }

                try
                {
                    numFmAudioLP.Value = (decimal)conf.Settings["DefaultFMAudioLP"].intValue;
                }
                catch { }

                try
                {
                    comboDeEmph.SelectedIndex = conf.Settings["DeEmphType"].intValue;
                }
                catch { }

                try
                {
                    // Convert.ToDecimal on an int never throws, so only the NumericUpDown range
                    // can reject these AGC values.
                    numAgcFastAttack.Value = Convert.ToDecimal(conf.Settings["AgcFastAttack"].intValue);
                }
                catch { }

                try
                {
                    numAgcFastDecay.Value = Convert.ToDecimal(conf.Settings["AgcFastDecay"].intValue);
                }
                catch { }

                try
                {
                    numAgcMedAttack.Value = Convert.ToDecimal(conf.Settings["AgcMedAttack"].intValue);
                }
                catch { }

                try
                {
                    numAgcMedDecay.Value = Convert.ToDecimal(conf.Settings["AgcMedDecay"].intValue);
                }
                catch { }

                try
                {
                    numAgcSlowAttack.Value = Convert.ToDecimal(conf.Settings["AgcSlowAttack"].intValue);
                }
                catch { }

                try
                {
                    numAgcSlowDecay.Value = Convert.ToDecimal(conf.Settings["AgcSlowDecay"].intValue);
                }
                catch { }

                try
                {
                    numFilterStart.Value = conf.Settings["SSBFilterStart"].intValue;
                }
                catch { }

                try
                {
                    if (conf.Settings["UseStepFromTable"].intValue == 1)
                        chkUseDefStep.Checked = true;
                    else chkUseDefStep.Checked = false;
                }
                catch { }

                try
                {
                    numSpurFstart.Value = (decimal)conf.Settings["SpurScanStartFreq"].intValue;
                }
                catch { }

                try
                {
                    numSpurFstop.Value = (decimal)conf.Settings["SpurScanStopFreq"].intValue;
                }
                catch { }

                try
                {
                    // This float threshold is converted like the offsets above, so NaN or infinity
                    // throws and is ignored.
                    numSpurThr.Value = (decimal)conf.Settings["SpurScanThr"].floatValue;
                }
                catch { }

                try
                {
                    numSpurScanStep.Value = (decimal)conf.Settings["SpurScanStep"].intValue;
                }
                catch { }

                try
                {
                    numScanSpectrumNumber.Value = (decimal)conf.Settings["ScanSpectrumNumber"].intValue;
                }
                catch { }

                try
                {
                    if (conf.Settings["StopSpurDetected"].intValue == 1)
                        chkStopSpur.Checked = true;
                    else chkStopSpur.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["FillUnderTrace"].intValue == 1)
                        chkFill.Checked = true;
                    else chkFill.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["AudioStreamingActive"].intValue == 1)
                        chkAudioStreamingEnabled.Checked = true;
                    else chkAudioStreamingEnabled.Checked = false;
                }
                catch { }

                // Sound card options are applied only when at least one audio device is listed. An
                // empty list clears and disables chkUseSoundCard.
                if (AudioDevicesList.Length > 0)
                {
                    try
                    {
                        if (conf.Settings["UseSoundcard"].intValue == 1)
                            chkUseSoundCard.Checked = true;
                        else chkUseSoundCard.Checked = false;
                    }
                    catch { }

                    string txtTemp = "";
                    try
                    {
                        txtTemp = conf.Settings["AudioOutDeviceName"].Value;
                    }
                    catch { }

                    // The first output device is selected before the search, so a selection exists
                    // even when the saved name is not in AudioDevicesList. This assignment is
                    // outside any inner try. If comboOutputDevice has no items it throws, the
                    // outer catch shows the warning, and no setting after this point is read.
                    comboOutputDevice.SelectedIndex = 0;

                    // Each entry of AudioDevicesList is compared with the saved name by exact
                    // string equality. On a match the combo's Text is set to that name, and the
                    // loop keeps scanning after the first match.
                    for (int i = 0; i < AudioDevicesList.Length; i++)
                    {
                        if (AudioDevicesList[i] == txtTemp)
                        {
                            comboOutputDevice.Text = txtTemp;
                        }
                    }


                    // In offline mode UseSoundcard is read a second time and the checkbox is
                    // explicitly enabled, so it stays usable in that mode.
                    if (form1.OfflineMode)
                    {
                        try
                        {
                            if (conf.Settings["UseSoundcard"].intValue == 1)
                                chkUseSoundCard.Checked = true;
                            else chkUseSoundCard.Checked = false;
                        }
                        catch { }

                        chkUseSoundCard.Enabled = true;
                    }
                }
                else
                {
                    chkUseSoundCard.Checked = false;
                    chkUseSoundCard.Enabled = false;
                }


                try
                {
                    // The saved value is the prescaler factor itself, not an index. Factors 1, 2
                    // and 5 map to indices 0, 1 and 2, so a saved 5 selects index 2. Any other
                    // factor selects index 0, and a read failure leaves the combo unchanged.
                    switch (conf.Settings["AudioVolumePrescaler"].intValue)
                    {
                        case 1:
                            comboVolPre.SelectedIndex = 0;
                            break;
                        case 2:
                            comboVolPre.SelectedIndex = 1;
                            break;
                        case 5:
                            comboVolPre.SelectedIndex = 2;
                            break;
                        default:
                            comboVolPre.SelectedIndex = 0;
                            break;
                    }
                }
                catch { }

                try
                {
                    // These audio plot scale values are floats converted with Convert.ToDecimal.
                    // NaN or infinity throws and is ignored, like an out-of-range number.
                    numAudioRefLevel.Value = Convert.ToDecimal(conf.Settings["AudioFormPlotRefLevel"].floatValue);
                }
                catch { }

                try
                {
                    numAudioPointPerDiv.Value = Convert.ToDecimal(conf.Settings["AudioFormPointPerDiv"].floatValue);
                }
                catch { }

                try
                {
                    numAudioDivNumber.Value = (decimal)conf.Settings["AudioFormPlotDivNum"].intValue;
                }
                catch { }

                try
                {
                    numAudioHzDiv.Value = Convert.ToDecimal(conf.Settings["AudioFormHzPerDiv"].floatValue);
                }
                catch { }

                try
                {
                    if (conf.Settings["AudioFormFill"].intValue == 1)
                        chkAudioFill.Checked = true;
                    else chkAudioFill.Checked = false;
                }
                catch { }

                try
                {
                    txtSkedsFilePath.Text = conf.Settings["SkedsFilePath"].Value;
                }
                catch { }

                try
                {
                    numRemControlPollingTime.Value = conf.Settings["RemoteControlPollingTime"].intValue;
                }
                catch { }

                try
                {
                    if (conf.Settings["FreqCursorActive"].intValue == 1)
                        chkFreqCursor.Checked = true;
                    else chkFreqCursor.Checked = false;
                }
                catch { }

                try
                {
                    comboDrawFilterWaterfallMode.SelectedIndex = conf.Settings["DrawFilterWaterfallMode"].intValue;
                }
                catch { }

                try
                {
                    // The value is kept in the DuoManagerBaudrate member rather than a control,
                    // and no range check is applied here.
                    DuoManagerBaudrate = conf.Settings["DuoManagerBaudrate"].intValue;
                }
                catch { }


                try
                {
                    numSoundCardRecBufferSize.Value = conf.Settings["SoundCardRecBufferSize"].intValue;
                }
                catch { }

                try
                {
                    comboTmate2TuneEnc.SelectedIndex = conf.Settings["TMate2MainEncKeyFunc"].intValue;                    
                }
                catch { }

                try
                {
                    if (conf.Settings["UnMuteSelectedRxFlag"].intValue == 1)
                        chkMuteRxNotSel.Checked = true;
                    else chkMuteRxNotSel.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["CwSkimmerInterfaceEnabled"].intValue == 1)
                        chkCwSkimmer.Checked = true;
                    else chkCwSkimmer.Checked = false;
                }
                catch { }

                try
                {
                    // The receiver index is applied directly as a combo index, so the usual
                    // SelectedIndex range rule applies.
                    comboCwSkimmerRx.SelectedIndex = conf.Settings["RxIdSyncCwSkimmer"].intValue;
                }
                catch { }

                try
                {
                    if (conf.Settings["MuteOnTx"].intValue == 1)
                        chkMuteOnTx.Checked = true;
                    else chkMuteOnTx.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["FreezeSpectrumOnMute"].intValue == 1)
                        chkFreezeSpectrumOnMute.Checked = true;
                    else chkFreezeSpectrumOnMute.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["FullBwDisplayMode"].intValue == 1)
                        chkFullBw.Checked = true;
                    else chkFullBw.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["DxClusterUseUtcTime"].intValue == 1)
                    {
                        // Here the flag chooses between two texts rather than a checkbox state: 1
                        // gives "UTC" and any other value gives "Local".
                        comboClusterUtcLocal.Text = "UTC";
                    }
                    else
                    {
                        comboClusterUtcLocal.Text = "Local";
                    }
                }
                catch { }

                try
                {
                    // The port is stored as a string and parsed with Convert.ToInt32: "8080" gives
                    // 8080. A non-numeric string throws FormatException and is ignored, while a
                    // null string gives 0, which the NumericUpDown then checks against its range.
                    numServerPort.Value = Convert.ToInt32(conf.Settings["WebControlPortStr"].Value);
                }
                catch { }

                try
                {
                    // The value is stored as the raw string in DuoManagerPort, without parsing.
                    DuoManagerPort = conf.Settings["DuoManagerPort"].Value;
                }
                catch { }

                try
                {
                    if (conf.Settings["ForceRecIfLowDiskSpace"].intValue == 1)
                        chkDisableLowDiskCheck.Checked = true;
                    else chkDisableLowDiskCheck.Checked = false;
                }
                catch { }

                // The preselector table index is read for every device except FDM-S3. For FDM-S3,
                // comboExtIO keeps its current selection.
                if (form1.Prop_DeviceName != "FDM-S3")
                {
                    try
                    {
                        comboExtIO.SelectedIndex = conf.Settings["UsePreselTable"].intValue;
                    }
                    catch { }
                }

                try
                {
                    if (conf.Settings["SaveRadioAmRxSettings"].intValue == 1)
                        chkPresetSaveLastFreq.Checked = true;
                    else chkPresetSaveLastFreq.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["ShowRadioAmBandOnSpectrum"].intValue == 1)
                        chkPresetShowFreq.Checked = true;
                    else chkPresetShowFreq.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["TransvMode"].intValue == 1)
                        chkEnTransv.Checked = true;
                    else chkEnTransv.Checked = false;
                }
                catch { }

                try
                {
                    numTransvShift.Value = (decimal)conf.Settings["TransvFreqShift"].longValue;
                }
                catch { }

                try
                {
                    numTransvOffset.Value = Convert.ToDecimal(conf.Settings["TransvOffset"].floatValue);
                }
                catch { }

                try
                {
                    if (conf.Settings["TransvSwap"].intValue == 1)
                        chkTransvSwapIQ.Checked = true;
                    else chkTransvSwapIQ.Checked = false;
                }
                catch { }

                try
                {
                    // Only the sign of the stored value matters. Any positive number selects the
                    // "+" entry, while zero or a negative number selects "-"; for example 1 gives
                    // index 0 and 0 gives index 1.
                    int transvSign = conf.Settings["TransvModeSign"].intValue;

                    if (transvSign > 0)
                    {
                        comboTransvSign.SelectedIndex = 0; // +
                    }
                    else
                    {
                        comboTransvSign.SelectedIndex = 1; // -
                    }

                }
                catch { }

                try
                {
                    // string.Format with no arguments returns its format text unchanged, so the
                    // key looked up is simply PlotPointSmoothing.
                    numSmoothing.Value = Convert.ToDecimal(conf.Settings[string.Format("PlotPointSmoothing")].intValue);
                }
                catch { }

                try
                {
                    if (conf.Settings["SendToN1MM"].intValue == 1)
                        checkN1MM.Checked = true;
                    else checkN1MM.Checked = false;
                }
                catch { }

                try
                {
                    // The address text is copied as stored; its format is not checked here.
                    textBoxIPN1MM.Text = conf.Settings["N1MMipaddress"].Value;
                }
                catch { }

                // The horizontal waterfall flag is applied only while this checkbox reports itself
                // Visible. Otherwise its Checked state is not touched.
                if (chk_enHorizontalWaterfall.Visible)
                {
                    try
                    {
                        if (conf.Settings["EnHorizontalWaterfall"].intValue == 1)
                            chk_enHorizontalWaterfall.Checked = true;
                        else chk_enHorizontalWaterfall.Checked = false;
                    }
                    catch { }
                }

                try
                {
                    // As with the first prescaler, the stored number is a factor. Factors 1, 5,
                    // 10, 20, 50, 100 and 200 map to indices 0 through 6, so 20 selects index 3.
                    // Unknown factors and read failures both select index 2, the entry for a
                    // factor of 10.
                    switch (conf.Settings["AudioVolumePrescaler2"].intValue)
                    {
                        case 1:
                            comboVolPre2.SelectedIndex = 0;
                            break;
                        case 5:
                            comboVolPre2.SelectedIndex = 1;
                            break;
                        case 10:
                            comboVolPre2.SelectedIndex = 2;
                            break;
                        case 20:
                            comboVolPre2.SelectedIndex = 3;
                            break;
                        case 50:
                            comboVolPre2.SelectedIndex = 4;
                            break;
                        case 100:
                            comboVolPre2.SelectedIndex = 5;
                            break;
                        case 200:
                            comboVolPre2.SelectedIndex = 6;
                            break;
                        default:
                            comboVolPre2.SelectedIndex = 2;
                            break;
                    }
                }
                catch (Exception)
                {
                    // This fallback runs outside any inner try, so if it throws, the outer catch
                    // handles it and the remaining settings are not read.
                    comboVolPre2.SelectedIndex = 2;
                }

                try
                {
                    if (conf.Settings["ADCDither"].intValue == 1)
                        chkAdcDither.Checked = true;
                    else chkAdcDither.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["ADCFs"].intValue == 1)
                        chkAdcFs.Checked = true;
                    else chkAdcFs.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["ChangeDirectionMouseWheel"].intValue == 1)
                        chkDirTuningWheel.Checked = true;
                    else chkDirTuningWheel.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["InvertClickStep"].intValue == 1)
                        chkClickStepChange.Checked = true;
                    else chkClickStepChange.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["StayOnTopPanel"].intValue == 1)
                        chk_stayTopPanel.Checked = true;
                    else chk_stayTopPanel.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["StayOnTopPanelDUO"].intValue == 1)
                        chk_stayTopPanelDUO.Checked = true;
                    else chk_stayTopPanelDUO.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["StayOnTopWinMemLog"].intValue == 1)
                        chk_stayTopWinMemLog.Checked = true;
                    else chk_stayTopWinMemLog.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["StayOnTopWinRdsDrm"].intValue == 1)
                        chk_stayTopWinRdsDrm.Checked = true;
                    else chk_stayTopWinRdsDrm.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["StayOnTopWinOther"].intValue == 1)
                        chk_stayTopWinOther.Checked = true;
                    else chk_stayTopWinOther.Checked = false;
                }
                catch { }

                try
                {
                    if (conf.Settings["EnableNewAdvTXForm"].intValue == 1)
                        chkNewAdvPanel.Checked = true;
                    else chkNewAdvPanel.Checked = false;
                }
                catch { }

                try{
                      
                      // These compact blocks follow the same rule as the others: 1 checks the box,
                      // anything else clears it, and errors are ignored.
                      if(conf.Settings["VrxVolPanHighlighted"].intValue == 1) chkVrxVolPanHighlighted.Checked = true;
                      else chkVrxVolPanHighlighted.Checked = false;                    
                      
                }catch{}  

                try{
                      
                      if(conf.Settings["ApplyVrxColorToStepLabel"].intValue == 1) chkApplyVrxColorToStepLabel.Checked = true;
                      else chkApplyVrxColorToStepLabel.Checked = false;                    
                      
                }catch {}  

                try{
                      if(conf.Settings["ApplyVrxColorToReceiverParams"].intValue == 1) chkApplyVrxColorToReceiverParams.Checked = true;
                      else chkApplyVrxColorToReceiverParams.Checked = false;                    
                      
                }catch{}  

                try
                {
                    if(conf.Settings["ApplyVrxColorToRdsText"].intValue == 1) chkApplyVrxColorToRdsText.Checked = true;
                    else chkApplyVrxColorToRdsText.Checked = false;                    
                }
                catch { }

                try
                {
                    if(conf.Settings["InvertCatTxStatus"].intValue == 1) chkInvertCatTxStatus.Checked = true;
                    else chkInvertCatTxStatus.Checked = false;                    
                }
                catch { }

                // For FDM-S3 the thread speed index comes from its own key and goes into the
                // combo. For every other device the recExtIOThreadSpeedIdx member is reset to 0
                // and cmbRecExtIOThreadSpeed is not touched.
                if (form1.Prop_DeviceName == "FDM-S3")
                {
                    try
                    {
                        cmbRecExtIOThreadSpeed.SelectedIndex = conf.Settings["RecExtIOThreadSpeedIdxForS3"].intValue;
                    }
                    catch { }
                }
                else
                {
                    recExtIOThreadSpeedIdx = 0;
                }


            }
            catch (Exception e)
            {
                // This catch receives anything thrown outside the per-key try blocks, for example
                // from Write_FDMSW2SwSetup, the Xmlconfig constructor or an unguarded control
                // assignment. It shows the message and stack trace in a warning box and then
                // returns. Settings after the failing step are not applied, and the read is not
                // retried.
                MessageBox.Show(e.Message + "\n\n" + e.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
