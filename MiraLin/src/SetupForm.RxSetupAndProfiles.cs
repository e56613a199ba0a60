/*
 * Saves the setup dialog's receiver, display, server, conversion, CAT and auxiliary-audio controls
 * into XML files under the user's Personal folder, reads part of them back, and checks whether the
 * dialog differs from saved or passed-in values. Each writer opens an Xmlconfig with true, sets
 * keys from the controls and calls Save. Each reader first calls its writer if the file is
 * missing, then opens it with false and loads each key inside its own try block, so a missing or
 * out-of-range key leaves that control as it was. Receiver-indexed keys use an F suffix, and
 * per-channel keys use an FxRy suffix.
 */
using System;
using System.IO;

using System.Windows.Forms;
using System.Media;
using static MiraLin.Form1;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Linq;

namespace MiraLin
{
    public partial class SetupForm
    {
        /// <summary>
        /// Writes the software setup file for the current serial number. Per-receiver keys are
        /// filled from the same controls, so both receivers always get identical values. Nothing in
        /// the method catches exceptions, so a failed conversion leaves the method before Save is
        /// called.
        /// </summary>
        private void Write_FDMSW2SwSetup_SN()
        {
            // The path is Personal\EVRIVEX\FDM-SW2\FDMSW2SwSetup_<serial>.xml. ChkBfoConfigChanged
            // and CwSkimmerConfigChanged read FDMSW2SwSetup.xml, a name without the serial suffix.
            string config_fn = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup_{1}.xml",
                            Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                            OKSerialNumber);

            // This writer passes true to the Xmlconfig constructor, while every read path in this
            // file passes false.
            Xmlconfig cfgfile = new Xmlconfig(config_fn, true);
            //Waterfall max source type f0/f1
            for (int rx_num = 0; rx_num < 2; rx_num++)
            {
                // Each key is formatted with rx_num, so each line writes two keys per call, for
                // example SourceMemoryTypeF0 and SourceMemoryTypeF1, both from one control.
                cfgfile.Settings[string.Format("SourceMemoryTypeF{0}", rx_num)].intValue = comboSourceType.SelectedIndex;
                cfgfile.Settings[string.Format("DxClusterHostF{0}", rx_num)].Value = txtHost.Text;
                cfgfile.Settings[string.Format("DxClusterPortF{0}", rx_num)].intValue = (int)numPort.Value;
                cfgfile.Settings[string.Format("StationDisplayModeF{0}", rx_num)].intValue = comboStationInfoDisplayMode.SelectedIndex;
                cfgfile.Settings[string.Format("DefaultIdSampleRateF{0}", rx_num)].intValue = comboSampleRate.SelectedIndex;
                cfgfile.Settings[string.Format("freqScrollBar3DisplayedSpanF{0}", rx_num)].intValue = (int)numBar3Span.Value;
                cfgfile.Settings[string.Format("DelayMsF{0}", rx_num)].intValue = (int)numDelay.Value;
                // The three colour channels come straight from the track bars' integer Value, with
                // no conversion.
                cfgfile.Settings[string.Format("TMate2BackRF{0}", rx_num)].intValue = barColorR.Value;
                cfgfile.Settings[string.Format("TMate2BackGF{0}", rx_num)].intValue = barColorG.Value;
                cfgfile.Settings[string.Format("TMate2BackBF{0}", rx_num)].intValue = barColorB.Value;
                // Convert.ToInt32 rounds a fractional decimal to the nearest integer, with ties
                // going to even. The (int) casts used elsewhere truncate, so 2.5 becomes 2 either
                // way but 3.7 becomes 4 here and 3 under a cast.
                cfgfile.Settings[string.Format("PlotRefLevelF{0}", rx_num)].intValue = Convert.ToInt32(numRefLevel.Value);
                cfgfile.Settings[string.Format("PlotPointPerDivF{0}", rx_num)].intValue = Convert.ToInt32(numPointPerDiv.Value);
                cfgfile.Settings[string.Format("PlotDivNumberF{0}", rx_num)].intValue = Convert.ToInt32(numDivNumber.Value);
                int tempvalue = 0;
                // Maps the waterfall-scale combo index to a stored period: 0→0, 1→2, 2→5, 3→10,
                // 4→20, 5→40, 6→60. For example, index 3 stores 10.
                switch (comboWfallScale.SelectedIndex)
                {
                    case 0:
                        tempvalue = 0;
                        break;
                    case 1:
                        tempvalue = 2;
                        break;
                    case 2:
                        tempvalue = 5;
                        break;
                    case 3:
                        tempvalue = 10;
                        break;
                    case 4:
                        tempvalue = 20;
                        break;
                    case 5:
                        tempvalue = 40;
                        break;
                    case 6:
                        tempvalue = 60;
                        break;
                    // Any other index, including -1 when nothing is selected, stores the initial
                    // 0, the same value as index 0.
                    default:
                        break;
                }

                // The stored value is the mapped period from the switch above, not the combo
                // index, so code reading WfallUpdatePeriod must map it back.
                cfgfile.Settings[string.Format("WfallUpdatePeriodF{0}", rx_num)].intValue = tempvalue;
                cfgfile.Settings[string.Format("PlotAvgDepthF{0}", rx_num)].intValue = Convert.ToInt32(numPlotAvg.Value);
                cfgfile.Settings[string.Format("RecordingModeF{0}", rx_num)].intValue = comboRecMode.SelectedIndex;
                cfgfile.Settings[string.Format("MemLabelOrientationF{0}", rx_num)].intValue = comboAngle.SelectedIndex;
                cfgfile.Settings[string.Format("MemLabelEnabledF{0}", rx_num)].intValue = comboLblDisplWin.SelectedIndex;
                cfgfile.Settings[string.Format("GenerateTimeStampF{0}", rx_num)].intValue = chkAddStamps.Checked == true ? 1 : 0;

                // TCP server settings
                cfgfile.Settings["TcpServerEnabledF0"].intValue = chkEnableTcpServer.Checked == true ? 1 : 0;
                // The TCP server keys have a fixed F0 suffix and no F1 variant. Because they sit
                // inside the loop, they are written twice with the same values.
                cfgfile.Settings["TcpServerPortF0"].intValue = (int)numTcpServerPort.Value;
                // When Text is non-null, it is stored as typed, including an empty string. The
                // literal below is used only when Text is null.
                if (comboIPAddress.Text != null)
                {
                    cfgfile.Settings["TcpServerIpAddressF0"].Value = comboIPAddress.Text;
                }
                else
                {
                    cfgfile.Settings["TcpServerIpAddressF0"].Value = "Any IP Adress";
                }

                // Index 0 of the address combo marks the any-address choice, stored as 1. Every
                // other index, including -1, stores 0.
                if (comboIPAddress.SelectedIndex == 0)
                {
                    cfgfile.Settings["TcpServerAnyIpUsedF0"].intValue = 1;
                }
                else
                {
                    cfgfile.Settings["TcpServerAnyIpUsedF0"].intValue = 0;
                }

                // These four keys append the receiver number with no F prefix, giving, for
                // example, EnableWaterfallAVG0 and EnableWaterfallAVG1.
                cfgfile.Settings[string.Format("EnableWaterfallAVG{0}", rx_num)].intValue = checkBoxWaterfallAVG.Checked ? 1 : 0;
                cfgfile.Settings[string.Format("PlotDecayTime{0}", rx_num)].intValue = (int)numDecayTime.Value;
                cfgfile.Settings[string.Format("PlotPersistance{0}", rx_num)].intValue = chkPlotPersistance.Checked ? 1 : 0;
                cfgfile.Settings[string.Format("DisablePlotAVG{0}", rx_num)].intValue = checkDisableAVG.Checked ? 1 : 0;

                // As with the TCP keys, the HTTP server keys are fixed to F0 and are written once
                // per loop pass.
                cfgfile.Settings["HttpServerEnabledF0"].intValue = chkEnableHTTPServer.Checked == true ? 1 : 0;
                cfgfile.Settings["HttpServerPortF0"].intValue = (int)numHTTPServerPort.Value;

                // Two separate flags are stored from the radio buttons, rather than one index.
                cfgfile.Settings[string.Format("LockModeAll{0}", rx_num)].intValue = radioLockAll.Checked ? 1 : 0;
                cfgfile.Settings[string.Format("LockModeOscill{0}", rx_num)].intValue = radioLockOscill.Checked ? 1 : 0;

                // The three OmniRig check boxes are stored per receiver as 1 or 0.
                cfgfile.Settings[string.Format("OmniRigControl{0}", rx_num)].intValue = chkOmnirigState.Checked ? 1 : 0;
                cfgfile.Settings[string.Format("OmniRigSplit{0}", rx_num)].intValue = chkOmnirigSplit.Checked ? 1 : 0;
                cfgfile.Settings[string.Format("OmniRigAllRXs{0}", rx_num)].intValue = chkOmnirigAllRXs.Checked ? 1 : 0;
            }

            // Enabled Down Conversion for S3
            cfgfile.Settings["S3DownConvEn"].intValue = chkEnS3DownConv.Checked ? 1 : 0;
            // The keys from here to the end of the method are single values, not per-receiver
            // ones.
            try
            {
                // The rounding value is parsed from the combo's text. For example, "500000" stores
                // 500000, while "abc" (FormatException) or "-5" (OverflowException) falls to the
                // catch and stores 1000000.
                cfgfile.Settings["S3DownConvRnd"].intValue = (int)Convert.ToUInt32(cmbBxRndS3DownConv.Text);
            }
            catch
            {
                cfgfile.Settings["S3DownConvRnd"].intValue = 1000000;
            }

            try
            {
                // If the conversion throws, the catch stores an offset of 0.
                cfgfile.Settings["S3DownConvOffset"].floatValue = (float)numOffsetS3DownConv.Value;
            }
            catch
            {
                cfgfile.Settings["S3DownConvOffset"].floatValue = 0;
            }

            // The DRM URL and ini-file values come from the fields drmSourceSetting_CustomUrl and
            // drmSourceSetting_IniFile, not from controls. Only the choice index is read from
            // comboDRM.
            cfgfile.Settings["DrmSourceCustomUrl"].Value = drmSourceSetting_CustomUrl;
            cfgfile.Settings["DrmSourceIniFile"].Value = drmSourceSetting_IniFile;
            cfgfile.Settings["DrmSourceChoice"].intValue = comboDRM.SelectedIndex;


            // The down-conversion keys are written only when the main form is not in offline mode.
            // In offline mode, this writer does not touch them.
            if (!form1.OfflineMode)
            {
                //Down Conversion
                cfgfile.Settings["DwConvMode"].intValue = chkEnDwConv.Checked ? 1 : 0;
                cfgfile.Settings["DwConvSwap"].intValue = chkDwConvSwapIQ.Checked ? 1 : 0;
                // The (long) cast truncates any fractional part of the shift, so 1000.9 is stored
                // as 1000.
                cfgfile.Settings["DwConvFreqShift"].longValue = (long)numDwConvShift.Value;
                cfgfile.Settings["DwConvOffset"].floatValue = Convert.ToSingle(numDwConvOffset.Value);
            }
            // Transverter
            cfgfile.Settings["TransvMode"].intValue = chkEnTransv.Checked ? 1 : 0;
            cfgfile.Settings["TransvFreqShift"].longValue = Convert.ToInt64(numTransvShift.Value);
            cfgfile.Settings["TransvOffset"].floatValue = Convert.ToSingle(numTransvOffset.Value);
            cfgfile.Settings["TransvSwap"].intValue = chkTransvSwapIQ.Checked ? 1 : 0;

            // Index 0 stores a sign of +1. Any other index, including -1, stores -1.
            if (comboTransvSign.SelectedIndex == 0)
            {
                cfgfile.Settings["TransvModeSign"].intValue = 1;
            }
            else
            {
                cfgfile.Settings["TransvModeSign"].intValue = -1;
            }

            //CAT command
            cfgfile.Settings["CatMode"].intValue = comboCatMode.SelectedIndex;

            cfgfile.Settings["ComboPanAdapt"].intValue = comboBoxIF.SelectedIndex;
            // One IF value is stored per demodulation mode, each truncated to an integer by the
            // cast.
            cfgfile.Settings["PanAdapterAM"].intValue = (int)numPanAdapterIFAM.Value;
            cfgfile.Settings["PanAdapterCW"].intValue = (int)numPanAdapterIFCW.Value;
            cfgfile.Settings["PanAdapterLSB"].intValue = (int)numPanAdapterIFLSB.Value;
            cfgfile.Settings["PanAdapterUSB"].intValue = (int)numPanAdapterIFUSB.Value;
            cfgfile.Settings["PanAdapterFM"].intValue = (int)numPanAdapterIFFM.Value;
            cfgfile.Settings["PanAdapterIF"].intValue = (int)numPanAdapterIFAM.Value;
            cfgfile.Settings["PanAdapterWFM"].intValue = (int)numPanAdapterIFWFM.Value;
            cfgfile.Settings["PanAdapterReverseIF"].intValue = chkPanAdapterRevIF.Checked ? 1 : 0;
            cfgfile.Settings["PanAdapterOffset"].floatValue = Convert.ToSingle(numPanadapterOffset.Value);
            //RS232 stuff
            cfgfile.Settings["RS232Enabled"].intValue = chkEnable232.Checked ? 1 : 0;
            cfgfile.Settings["RS232PortName"].Value = comboSerial.Text;
            // Convert.ToInt32 throws on an empty or non-numeric baud text. That exception leaves
            // the method before Save, so none of the values set above reach the file.
            cfgfile.Settings["RS232BaudRate"].intValue = Convert.ToInt32(comboBaudRate2.Text); ;
            // Save is the last step, so the file changes only if every assignment above succeeds.
            cfgfile.Save(config_fn);
        }

        /// <summary>
        /// Loads the per-channel IF plot, auxiliary-audio and CAT settings from the serial-specific
        /// receiver setup file into the dialog. Any exception outside the per-key try blocks is
        /// shown in a warning box instead of being thrown.
        /// </summary>
        private void Read_FDMSW2RxSetup_SN()
        {
            try
            {
                string audiodev = "";

                // This path must match the one in Write_FDMSW2RxSetup_SN, because that writer is
                // what creates the file when it is missing.
                string config_fn = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2RxSetup_{1}.xml",
                                Environment.GetFolderPath(Environment.SpecialFolder.Personal), OKSerialNumber);

                // On first run, the file is created from the controls' current values, so the
                // reads below load those same values back.
                if (File.Exists(config_fn) == false)
                    Write_FDMSW2RxSetup_SN();
                Xmlconfig cfgfile = new Xmlconfig(config_fn, false);

                // Only the F0R0 key of each IF plot setting is read. The writer stores the same
                // value under all eight FxRy keys.
                try
                { numIFRefLevel.Value = Convert.ToDecimal((float)cfgfile.Settings["DemodFormPlotRefLevelF0R0"].floatValue); }
                catch { }
                try
                { numIFPointPerDiv.Value = Convert.ToDecimal((float)cfgfile.Settings["DemodFormPointPerDivF0R0"].floatValue); }
                catch { }
                // The integer key is assigned directly to the decimal Value through an implicit
                // conversion.
                try
                { numIFDivNumber.Value = cfgfile.Settings["DemodFormPlotDivNumF0R0"].intValue; }
                catch { }
                try
                { numIFHzDiv.Value = Convert.ToDecimal((float)cfgfile.Settings["DemodFormHzPerDivF0R0"].floatValue); }
                catch { }
                try
                { numPlotAvgIF.Value = cfgfile.Settings["IFPlotAvgF0R0"].intValue; }
                catch { }
                // The flag counts as set only when the stored value is exactly 1. Any other number
                // clears the check box.
                try
                { chkIFFill.Checked = (cfgfile.Settings["DemodFormFillF0R0"].intValue == 1 ? true : false); }
                catch { }

                // Everything below, including the CAT settings and the IF waterfall options, is
                // loaded only when at least one audio device is listed. With none, those controls
                // keep their current state.
                if (AudioDevicesList.Length > 0)
                {
                    // The chkAuxOutAB controls map to key F{A}R{B}, for example chkAuxOut12 to
                    // UseSoundcard2F1R2.
                    try
                    { chkAuxOut00.Checked = cfgfile.Settings["UseSoundcard2F0R0"].intValue == 1 ? true : false; }
                    catch { }
                    try
                    { chkAuxOut01.Checked = cfgfile.Settings["UseSoundcard2F0R1"].intValue == 1 ? true : false; }
                    catch { }
                    try
                    { chkAuxOut02.Checked = cfgfile.Settings["UseSoundcard2F0R2"].intValue == 1 ? true : false; }
                    catch { }
                    try
                    { chkAuxOut03.Checked = cfgfile.Settings["UseSoundcard2F0R3"].intValue == 1 ? true : false; }
                    catch { }
                    try
                    { chkAuxOut10.Checked = cfgfile.Settings["UseSoundcard2F1R0"].intValue == 1 ? true : false; }
                    catch { }
                    try
                    { chkAuxOut11.Checked = cfgfile.Settings["UseSoundcard2F1R1"].intValue == 1 ? true : false; }
                    catch { }
                    try
                    { chkAuxOut12.Checked = cfgfile.Settings["UseSoundcard2F1R2"].intValue == 1 ? true : false; }
                    catch { }
                    try
                    { chkAuxOut13.Checked = cfgfile.Settings["UseSoundcard2F1R3"].intValue == 1 ? true : false; }
                    catch { }

                    // A stored device name is applied only if it exactly matches an entry in
                    // AudioDevicesList. Otherwise the combo keeps its current text.
                    try
                    { audiodev = cfgfile.Settings["AudioOutDeviceName2F0R0"].Value; }
                    catch { }

                    // The loop assigns on every match, so duplicate names in the list just set the
                    // same text again.
                    for (int i = 0; i < AudioDevicesList.Length; i++)
                    {
                        if (AudioDevicesList[i] == audiodev)
                        { comboAuxOut00.Text = audiodev; }
                    }

                    try
                    { audiodev = cfgfile.Settings["AudioOutDeviceName2F0R1"].Value; }
                    catch { }
                    for (int i = 0; i < AudioDevicesList.Length; i++)
                    {
                        if (AudioDevicesList[i] == audiodev)
                        { comboAuxOut01.Text = audiodev; }
                    }

                    try
                    { audiodev = cfgfile.Settings["AudioOutDeviceName2F0R2"].Value; }
                    catch { }
                    for (int i = 0; i < AudioDevicesList.Length; i++)
                    {
                        if (AudioDevicesList[i] == audiodev)
                        { comboAuxOut02.Text = audiodev; }
                    }

                    try
                    { audiodev = cfgfile.Settings["AudioOutDeviceName2F0R3"].Value; }
                    catch { }
                    for (int i = 0; i < AudioDevicesList.Length; i++)
                    {
                        if (AudioDevicesList[i] == audiodev)
                        { comboAuxOut03.Text = audiodev; }
                    }

                    try
                    { audiodev = cfgfile.Settings["AudioOutDeviceName2F1R0"].Value; }
                    catch { }
                    for (int i = 0; i < AudioDevicesList.Length; i++)
                    {
                        if (AudioDevicesList[i] == audiodev)
                        { comboAuxOut10.Text = audiodev; }
                    }

                    try
                    { audiodev = cfgfile.Settings["AudioOutDeviceName2F1R1"].Value; }
                    catch { }
                    for (int i = 0; i < AudioDevicesList.Length; i++)
                    {
                        if (AudioDevicesList[i] == audiodev)
                        { comboAuxOut11.Text = audiodev; }
                    }

                    try
                    { audiodev = cfgfile.Settings["AudioOutDeviceName2F1R2"].Value; }
                    catch { }
                    for (int i = 0; i < AudioDevicesList.Length; i++)
                    {
                        if (AudioDevicesList[i] == audiodev)
                        { comboAuxOut12.Text = audiodev; }
                    }

                    try
                    { audiodev = cfgfile.Settings["AudioOutDeviceName2F1R3"].Value; }
                    catch { }
                    for (int i = 0; i < AudioDevicesList.Length; i++)
                    {
                        if (AudioDevicesList[i] == audiodev)
                        { comboAuxOut13.Text = audiodev; }
                    }

                    // Assigning a SelectedIndex outside the combo's item range throws, and the
                    // empty catch leaves the mode combo unchanged.
                    try
                    { comboAuxMode00.SelectedIndex = cfgfile.Settings["SoundCard2ModeF0R0"].intValue; }
                    catch { }
                    try
                    { comboAuxMode01.SelectedIndex = cfgfile.Settings["SoundCard2ModeF0R1"].intValue; }
                    catch { }
                    try
                    { comboAuxMode02.SelectedIndex = cfgfile.Settings["SoundCard2ModeF0R2"].intValue; }
                    catch { }
                    try
                    { comboAuxMode03.SelectedIndex = cfgfile.Settings["SoundCard2ModeF0R3"].intValue; }
                    catch { }
                    try
                    { comboAuxMode10.SelectedIndex = cfgfile.Settings["SoundCard2ModeF1R0"].intValue; }
                    catch { }
                    try
                    { comboAuxMode11.SelectedIndex = cfgfile.Settings["SoundCard2ModeF1R1"].intValue; }
                    catch { }
                    try
                    { comboAuxMode12.SelectedIndex = cfgfile.Settings["SoundCard2ModeF1R2"].intValue; }
                    catch { }
                    try
                    { comboAuxMode13.SelectedIndex = cfgfile.Settings["SoundCard2ModeF1R3"].intValue; }
                    catch { }

                    // CAT values are loaded only while the CAT group box is enabled.
                    if (grpCAT.Enabled)
                    {
                        // The outer index is the F number and the inner the R number. Key F{a}R{b}
                        // belongs to the CatCh{a+1}Rx{b+1} controls, following the writer's
                        // mapping.
                        for (int rx_id = 0; rx_id < 2; rx_id++)
                        {
                            for (int ch_id = 0; ch_id < 4; ch_id++)
                            {
                                try
                                {
                                    // These reads fill the class's two-dimensional CAT arrays, not
                                    // the controls directly.
                                    CAT_ActiveV[rx_id, ch_id] = cfgfile.Settings[string.Format("CATActiveF{0}R{1}", rx_id, ch_id)].intValue == 1 ? true : false;
                                }
                                catch { }
                                try
                                {
                                    CAT_PortNameV[rx_id, ch_id] = cfgfile.Settings[string.Format("CATPortNameF{0}R{1}", rx_id, ch_id)].Value;
                                }
                                catch { }
                                try
                                {
                                    CAT_BaudrateV[rx_id, ch_id] = cfgfile.Settings[string.Format("CATBaudrateF{0}R{1}", rx_id, ch_id)].intValue;
                                }
                                catch { }

                                // CheckCatEnabled runs for every channel, even if the reads above
                                // failed, using whatever the array already held. Note that it is
                                // called with the inner index first.
                                CheckCatEnabled(ch_id, rx_id, CAT_PortNameV[rx_id, ch_id]);
                            }
                        }
                    }

                    // The IF waterfall options are loaded only from the F0R0 keys, the same way
                    // the plot settings are.
                    try
                    { checkBoxWaterfallAVGIF.Checked = (cfgfile.Settings["EnableWaterfallAVGIF0R0"].intValue == 1 ? true : false); }
                    catch { }
                    try
                    { munDecayTimeIF.Value = cfgfile.Settings["PlotDecayTimeF0R0"].intValue; }
                    catch { }
                    try
                    { checkEnablePersistanceIF.Checked = (cfgfile.Settings["PlotPersistanceF0R0"].intValue == 1 ? true : false); }
                    catch { }
                    try
                    { checkDisableAVGIF.Checked = (cfgfile.Settings["DisablePlotAVGF0R0"].intValue == 1 ? true : false); }
                    catch { }
                }

            }

            catch (Exception ex)
            {
                // The warning shows the exception message and stack trace, then the method returns
                // normally.
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes the serial-specific receiver setup file. When no audio devices are listed, the
        /// file is saved without setting any key.
        /// </summary>
        private void Write_FDMSW2RxSetup_SN()
        {
            string config_fn = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2RxSetup_{1}.xml",
                            Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                            OKSerialNumber);

            // This writer also passes true to the Xmlconfig constructor.
            Xmlconfig cfgfile = new Xmlconfig(config_fn, true);

            // Every key this method writes is set inside this block, so without audio devices Save
            // only stores what Xmlconfig already held.
            if (AudioDevicesList.Length > 0)
            {
                // chkAuxOutAB maps to UseSoundcard2F{A}R{B}, the same mapping the reader uses.
                cfgfile.Settings["UseSoundcard2F0R0"].intValue = chkAuxOut00.Checked ? 1 : 0;
                cfgfile.Settings["UseSoundcard2F0R1"].intValue = chkAuxOut01.Checked ? 1 : 0;
                cfgfile.Settings["UseSoundcard2F0R2"].intValue = chkAuxOut02.Checked ? 1 : 0;
                cfgfile.Settings["UseSoundcard2F0R3"].intValue = chkAuxOut03.Checked ? 1 : 0;
                cfgfile.Settings["UseSoundcard2F1R0"].intValue = chkAuxOut10.Checked ? 1 : 0;
                cfgfile.Settings["UseSoundcard2F1R1"].intValue = chkAuxOut11.Checked ? 1 : 0;
                cfgfile.Settings["UseSoundcard2F1R2"].intValue = chkAuxOut12.Checked ? 1 : 0;
                cfgfile.Settings["UseSoundcard2F1R3"].intValue = chkAuxOut13.Checked ? 1 : 0;

                // The device name is stored as the combo's text, and the reader matches it against
                // AudioDevicesList.
                cfgfile.Settings["AudioOutDeviceName2F0R0"].Value = comboAuxOut00.Text;
                cfgfile.Settings["AudioOutDeviceName2F0R1"].Value = comboAuxOut01.Text;
                cfgfile.Settings["AudioOutDeviceName2F0R2"].Value = comboAuxOut02.Text;
                cfgfile.Settings["AudioOutDeviceName2F0R3"].Value = comboAuxOut03.Text;
                cfgfile.Settings["AudioOutDeviceName2F1R0"].Value = comboAuxOut10.Text;
                cfgfile.Settings["AudioOutDeviceName2F1R1"].Value = comboAuxOut11.Text;
                cfgfile.Settings["AudioOutDeviceName2F1R2"].Value = comboAuxOut12.Text;
                cfgfile.Settings["AudioOutDeviceName2F1R3"].Value = comboAuxOut13.Text;

                // An empty combo stores device id 0. Otherwise SelectedIndex is stored, which is
                // -1 when items exist but none is selected.
                if (comboAuxOut00.Items.Count == 0)
                {
                    cfgfile.Settings["AudioOutDeviceId2F0R0"].intValue = 0;
                }
                else
                {
                    cfgfile.Settings["AudioOutDeviceId2F0R0"].intValue = comboAuxOut00.SelectedIndex;
                }

                if (comboAuxOut01.Items.Count == 0)
                {
                    cfgfile.Settings["AudioOutDeviceId2F0R1"].intValue = 0;
                }
                else
                {
                    cfgfile.Settings["AudioOutDeviceId2F0R1"].intValue = comboAuxOut01.SelectedIndex;
                }

                if (comboAuxOut02.Items.Count == 0)
                {
                    cfgfile.Settings["AudioOutDeviceId2F0R2"].intValue = 0;
                }
                else
                {
                    cfgfile.Settings["AudioOutDeviceId2F0R2"].intValue = comboAuxOut02.SelectedIndex;
                }

                if (comboAuxOut03.Items.Count == 0)
                {
                    cfgfile.Settings["AudioOutDeviceId2F0R3"].intValue = 0;
                }
                else
                {
                    cfgfile.Settings["AudioOutDeviceId2F0R3"].intValue = comboAuxOut03.SelectedIndex;
                }

                if (comboAuxOut10.Items.Count == 0)
                {
                    cfgfile.Settings["AudioOutDeviceId2F1R0"].intValue = 0;
                }
                else
                {
                    cfgfile.Settings["AudioOutDeviceId2F1R0"].intValue = comboAuxOut10.SelectedIndex;
                }

                if (comboAuxOut11.Items.Count == 0)
                {
                    cfgfile.Settings["AudioOutDeviceId2F1R1"].intValue = 0;
                }
                else
                {
                    cfgfile.Settings["AudioOutDeviceId2F1R1"].intValue = comboAuxOut11.SelectedIndex;
                }

                if (comboAuxOut12.Items.Count == 0)
                {
                    cfgfile.Settings["AudioOutDeviceId2F1R2"].intValue = 0;
                }
                else
                {
                    cfgfile.Settings["AudioOutDeviceId2F1R2"].intValue = comboAuxOut12.SelectedIndex;
                }

                if (comboAuxOut13.Items.Count == 0)
                {
                    cfgfile.Settings["AudioOutDeviceId2F1R3"].intValue = 0;
                }
                else
                {
                    cfgfile.Settings["AudioOutDeviceId2F1R3"].intValue = comboAuxOut13.SelectedIndex;
                }

                // The mode index is stored as is, so -1 is saved when no mode is selected.
                cfgfile.Settings["SoundCard2ModeF0R0"].intValue = comboAuxMode00.SelectedIndex;
                cfgfile.Settings["SoundCard2ModeF0R1"].intValue = comboAuxMode01.SelectedIndex;
                cfgfile.Settings["SoundCard2ModeF0R2"].intValue = comboAuxMode02.SelectedIndex;
                cfgfile.Settings["SoundCard2ModeF0R3"].intValue = comboAuxMode03.SelectedIndex;
                cfgfile.Settings["SoundCard2ModeF1R0"].intValue = comboAuxMode10.SelectedIndex;
                cfgfile.Settings["SoundCard2ModeF1R1"].intValue = comboAuxMode11.SelectedIndex;
                cfgfile.Settings["SoundCard2ModeF1R2"].intValue = comboAuxMode12.SelectedIndex;
                cfgfile.Settings["SoundCard2ModeF1R3"].intValue = comboAuxMode13.SelectedIndex;

                // The single set of IF plot controls is copied to all eight FxRy key groups, 2 × 4
                // = 80 keys, which is why the reader only needs F0R0.
                for (int rx_id = 0; rx_id < 2; rx_id++)//RX configuration are same for each channel
                {
                    for (int ch_id = 0; ch_id < 4; ch_id++)
                    {
                        // Convert.ToSingle turns the decimal control values into floats, so
                        // fractional settings keep their fraction.
                        cfgfile.Settings[string.Format("DemodFormPlotRefLevelF{0}R{1}", rx_id, ch_id)].floatValue = Convert.ToSingle(numIFRefLevel.Value);
                        cfgfile.Settings[string.Format("DemodFormPointPerDivF{0}R{1}", rx_id, ch_id)].floatValue = Convert.ToSingle(numIFPointPerDiv.Value);
                        cfgfile.Settings[string.Format("DemodFormPlotDivNumF{0}R{1}", rx_id, ch_id)].intValue = Convert.ToInt32(numIFDivNumber.Value);
                        cfgfile.Settings[string.Format("DemodFormHzPerDivF{0}R{1}", rx_id, ch_id)].floatValue = Convert.ToSingle(numIFHzDiv.Value);
                        cfgfile.Settings[string.Format("DemodFormFillF{0}R{1}", rx_id, ch_id)].intValue = chkIFFill.Checked ? 1 : 0;
                        cfgfile.Settings[string.Format("IFPlotAvgF{0}R{1}", rx_id, ch_id)].intValue = (int)numPlotAvgIF.Value;
                        cfgfile.Settings[string.Format("EnableWaterfallAVGIF{0}R{1}", rx_id, ch_id)].intValue = checkBoxWaterfallAVGIF.Checked ? 1 : 0;
                        cfgfile.Settings[string.Format("PlotDecayTimeF{0}R{1}", rx_id, ch_id)].intValue = (int)munDecayTimeIF.Value;
                        cfgfile.Settings[string.Format("PlotPersistanceF{0}R{1}", rx_id, ch_id)].intValue = checkEnablePersistanceIF.Checked ? 1 : 0;
                        cfgfile.Settings[string.Format("DisablePlotAVGF{0}R{1}", rx_id, ch_id)].intValue = checkDisableAVGIF.Checked ? 1 : 0;
                    }
                }

                // CAT keys are written only while the CAT group box is enabled. When it is
                // disabled, they are left out of this save.
                if (grpCAT.Enabled)
                {
                    // Each CatCh{a}Rx{b} check box writes CATActiveF{a-1}R{b-1} as 1 or 0.
                    if (chkCatCh1Rx1.Checked)
                    {
                        cfgfile.Settings["CATActiveF0R0"].intValue = 1;
                    }
                    else
                    {
                        cfgfile.Settings["CATActiveF0R0"].intValue = 0;
                    }
                    cfgfile.Settings["CATPortNameF0R0"].Value = comboCatPortCh1Rx1.Text;
                    // Convert.ToInt32 throws on a baud text that is not an integer. The exception
                    // propagates before Save, so nothing from this method is written.
                    cfgfile.Settings["CATBaudrateF0R0"].intValue = Convert.ToInt32(comboBaudRateCh1Rx1.Text);

                    if (chkCatCh1Rx2.Checked)
                    {
                        cfgfile.Settings["CATActiveF0R1"].intValue = 1;
                    }
                    else
                    {
                        cfgfile.Settings["CATActiveF0R1"].intValue = 0;
                    }
                    cfgfile.Settings["CATPortNameF0R1"].Value = comboCatPortCh1Rx2.Text;
                    cfgfile.Settings["CATBaudrateF0R1"].intValue = Convert.ToInt32(comboBaudRateCh1Rx2.Text);

                    if (chkCatCh1Rx3.Checked)
                    {
                        cfgfile.Settings["CATActiveF0R2"].intValue = 1;
                    }
                    else
                    {
                        cfgfile.Settings["CATActiveF0R2"].intValue = 0;
                    }
                    cfgfile.Settings["CATPortNameF0R2"].Value = comboCatPortCh1Rx3.Text;
                    cfgfile.Settings["CATBaudrateF0R2"].intValue = Convert.ToInt32(comboBaudRateCh1Rx3.Text);

                    if (chkCatCh1Rx4.Checked)
                    {
                        cfgfile.Settings["CATActiveF0R3"].intValue = 1;
                    }
                    else
                    {
                        cfgfile.Settings["CATActiveF0R3"].intValue = 0;
                    }
                    cfgfile.Settings["CATPortNameF0R3"].Value = comboCatPortCh1Rx4.Text;
                    cfgfile.Settings["CATBaudrateF0R3"].intValue = Convert.ToInt32(comboBaudRateCh1Rx4.Text);

                    if (chkCatCh2Rx1.Checked)
                    {
                        cfgfile.Settings["CATActiveF1R0"].intValue = 1;
                    }
                    else
                    {
                        cfgfile.Settings["CATActiveF1R0"].intValue = 0;
                    }
                    cfgfile.Settings["CATPortNameF1R0"].Value = comboCatPortCh2Rx1.Text;
                    cfgfile.Settings["CATBaudrateF1R0"].intValue = Convert.ToInt32(comboBaudRateCh2Rx1.Text);

                    if (chkCatCh2Rx2.Checked)
                    {
                        cfgfile.Settings["CATActiveF1R1"].intValue = 1;
                    }
                    else
                    {
                        cfgfile.Settings["CATActiveF1R1"].intValue = 0;
                    }
                    cfgfile.Settings["CATPortNameF1R1"].Value = comboCatPortCh2Rx2.Text;
                    cfgfile.Settings["CATBaudrateF1R1"].intValue = Convert.ToInt32(comboBaudRateCh2Rx2.Text);

                    if (chkCatCh2Rx3.Checked)
                    {
                        cfgfile.Settings["CATActiveF1R2"].intValue = 1;
                    }
                    else
                    {
                        cfgfile.Settings["CATActiveF1R2"].intValue = 0;
                    }
                    cfgfile.Settings["CATPortNameF1R2"].Value = comboCatPortCh2Rx3.Text;
                    cfgfile.Settings["CATBaudrateF1R2"].intValue = Convert.ToInt32(comboBaudRateCh2Rx3.Text);

                    if (chkCatCh2Rx4.Checked)
                    {
                        cfgfile.Settings["CATActiveF1R3"].intValue = 1;
                    }
                    else
                    {
                        cfgfile.Settings["CATActiveF1R3"].intValue = 0;
                    }
                    cfgfile.Settings["CATPortNameF1R3"].Value = comboCatPortCh2Rx4.Text;
                    cfgfile.Settings["CATBaudrateF1R3"].intValue = Convert.ToInt32(comboBaudRateCh2Rx4.Text);
                }
            }

            // Save runs only after every assignment above has succeeded.
            cfgfile.Save(config_fn);
        }

        /// <summary>
        /// Loads the two profile startup and exit flags from a shared profile file. Errors are
        /// shown in a warning box.
        /// </summary>
        private void Read_ProfilesSettings()//Read
        {
            try
            {
                // Unlike the receiver and setup files, this path has no serial-number suffix, so
                // every unit shares it.
                string config_fn = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMDProfileConfig.xml",
                                Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                // If the file is missing, the current check-box states are written first and then
                // read back.
                if (File.Exists(config_fn) == false)
                    Write_ProfilesSettings();
                Xmlconfig cfgfile = new Xmlconfig(config_fn, false);

                // Each flag is set only when the stored value is exactly 1. A missing key leaves
                // its check box unchanged.
                try
                { checkLoadProfileStarttup.Checked = (cfgfile.Settings["LoadProfileStartup"].intValue == 1 ? true : false); }
                catch { }
                try
                { checkSaveProfileExit.Checked = (cfgfile.Settings["SaveProfileExit"].intValue == 1 ? true : false); }
                catch { }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Stores the two profile check boxes as 1 or 0 in the shared profile file, using the same
        /// path as Read_ProfilesSettings.
        /// </summary>
        private void Write_ProfilesSettings()
        {
            string config_fn = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMDProfileConfig.xml",
                            Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            Xmlconfig cfgfile = new Xmlconfig(config_fn, true);

            cfgfile.Settings["LoadProfileStartup"].intValue = checkLoadProfileStarttup.Checked ? 1 : 0;
            cfgfile.Settings["SaveProfileExit"].intValue = checkSaveProfileExit.Checked ? 1 : 0;
            // Save is called with the same path that was used to open the file.
            cfgfile.Save(config_fn);
        }

        /// <summary>
        /// Sets the first station-list column header from a unit id.
        /// </summary>
        private void LoadFreqUnits(Int32 id)
        {
            // Id 0 means hertz and id 1 means kilohertz. Any other id leaves the header text
            // unchanged.
            if (id == 0)
            {
                gridStatList.Columns[0].HeaderText = "Freq. (Hz)";
            }
            if (id == 1)
            {
                gridStatList.Columns[0].HeaderText = "Freq. (kHz)";
            }
        }

        /// <summary>
        /// Are the requested Audio Aux settings changed?
        /// </summary>
        private Boolean CheckAudioAuxSettingsChanged(Boolean[] EnableVector, String[] DevVector, Int32[] ModeVector)
        {
            // The three arrays are indexed in channel order: 0–3 match the F0R0 to F0R3 controls
            // and 4–7 the F1R0 to F1R3 controls. Each needs at least eight entries.
            Boolean retval = false;
            try
            {
                // With no audio devices the method returns false, because the auxiliary controls
                // are not in use.
                if (AudioDevicesList.Length > 0)
                {
                    // Any enable flag that differs from its check box sets the result to true. For
                    // example, EnableVector[5] false with chkAuxOut11 checked counts as a change.
                    if ((EnableVector[0] != chkAuxOut00.Checked) || (EnableVector[1] != chkAuxOut01.Checked) ||
                        (EnableVector[2] != chkAuxOut02.Checked) || (EnableVector[3] != chkAuxOut03.Checked) ||
                        (EnableVector[4] != chkAuxOut10.Checked) || (EnableVector[5] != chkAuxOut11.Checked) ||
                        (EnableVector[6] != chkAuxOut12.Checked) || (EnableVector[7] != chkAuxOut13.Checked))
                    {
                        retval = true;
                    }

                    // Device names are compared with the exact combo text, so a difference in case
                    // alone still counts as a change.
                    if ((DevVector[0] != comboAuxOut00.Text) || (DevVector[1] != comboAuxOut01.Text) ||
                        (DevVector[2] != comboAuxOut02.Text) || (DevVector[3] != comboAuxOut03.Text) ||
                        (DevVector[4] != comboAuxOut10.Text) || (DevVector[5] != comboAuxOut11.Text) ||
                        (DevVector[6] != comboAuxOut12.Text) || (DevVector[7] != comboAuxOut13.Text))
                    {
                        retval = true;
                    }

                    // A mode counts as changed when the stored index differs from SelectedIndex,
                    // including -1 when nothing is selected.
                    if ((ModeVector[0] != comboAuxMode00.SelectedIndex) || (ModeVector[1] != comboAuxMode01.SelectedIndex) ||
                        (ModeVector[2] != comboAuxMode02.SelectedIndex) || (ModeVector[3] != comboAuxMode03.SelectedIndex) ||
                        (ModeVector[4] != comboAuxMode10.SelectedIndex) || (ModeVector[5] != comboAuxMode11.SelectedIndex) ||
                        (ModeVector[6] != comboAuxMode12.SelectedIndex) || (ModeVector[7] != comboAuxMode13.SelectedIndex))
                    {
                        retval = true;
                    }
                }
            }
            catch { }

            // If a short or null array throws, the empty catch returns whatever retval already
            // held. A change found in an earlier check stays true.
            return retval;
        }

        /// <summary>
        /// Are the requested BFOs in SetupForm different from the ones in FDMSW2SwSetup.xml
        /// </summary>
        private Boolean ChkBfoConfigChanged()
        {
            // Returns true when any of the three BFO values in the dialog differs from the stored
            // one.
            Boolean retval = false;
			
            // This reads FDMSW2SwSetup.xml, a name without the serial suffix that
            // Write_FDMSW2SwSetup_SN uses.
            string config_fn1 = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup.xml",
                                Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            // The constructor runs outside any try block, so an exception it throws reaches the
            // caller.
            Xmlconfig cfgfile1 = new Xmlconfig(config_fn1, false);
            Int32 CwBfoFreq = 0;
            Int32 CwShDeltaFreq = 0;
            Int32 RttyBfo = 0;

            // A missing or unreadable key leaves its local at 0. The comparison then counts a
            // non-zero control value as a change.
            try
            {
                CwBfoFreq = cfgfile1.Settings["CwBfoFreq"].intValue;
            }
            catch { }
            try
            {
                CwShDeltaFreq = cfgfile1.Settings["CwShDeltaFreq"].intValue;
            }
            catch { }
            try
            {
                RttyBfo = cfgfile1.Settings["RttyBfo"].intValue;
            }
            catch { }

            try
            {
                // Each NumericUpDown value is rounded to an integer before comparing. For example,
                // stored CwBfoFreq 700 against a control at 700 is unchanged, while 650 returns
                // true.
                retval = ((CwBfoFreq != Convert.ToInt32(numCwBfoFreq.Value)) || (CwShDeltaFreq != Convert.ToInt32(numCwHsDeltaFreq.Value)) || (RttyBfo != Convert.ToInt32(numRttyBfoFreq.Value)));
            }
            catch { }

            // If the conversions throw, retval stays false.
            return retval;
        }

        /// <summary>
        /// Returns true when the CW Skimmer enable flag or the selected receiver in the dialog
        /// differs from the values stored in FDMSW2SwSetup.xml.
        /// </summary>
        private Boolean CwSkimmerConfigChanged()
        {
            Boolean retval = false;

            string config_fn1 = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup.xml",
                                Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            // As in ChkBfoConfigChanged, the file is opened with false and without a try block
            // around the constructor.
            Xmlconfig cfgfile1 = new Xmlconfig(config_fn1, false);
            Boolean cwSkimmerIsEnabled = false;
            Int32 cwSkimmerPort = 0;

            try
            {
                // The feature counts as enabled only when the stored value is exactly 1. A missing
                // key reads as disabled.
                cwSkimmerIsEnabled = (cfgfile1.Settings["CwSkimmerInterfaceEnabled"].intValue == 1);
            }
            catch { }
            try
            {
                // A missing key leaves the port at 0, which then equals combo index 0.
                cwSkimmerPort = cfgfile1.Settings["RxIdSyncCwSkimmer"].intValue;
            }
            catch { }

            // This comparison has no try block. For example, a stored 1 with the combo at index 0
            // returns true, as does a mismatch in the enable flag.
            retval = (cwSkimmerIsEnabled != this.chkCwSkimmer.Checked || cwSkimmerPort != this.comboCwSkimmerRx.SelectedIndex);

            return retval;
        }
    }
}
