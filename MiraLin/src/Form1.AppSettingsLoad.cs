/*
 * Loads the program's saved settings from an XML file in the user's Documents folder into form
 * fields, child controls and helper objects, and calls Write_FDMSW2SwSetup first when that file is
 * absent. Nearly every key is read inside its own try/catch, so a missing or unconvertible entry
 * leaves its target at whatever value it already held. Steps outside those small guards are
 * covered only by the method-wide handler, so an exception there skips every later read and shows
 * a warning box. Some values are gated by DeviceName, ServiceFlag or PDC1Present. A few steps
 * depend on earlier reads, for example LoadFreqUnits after FreqMeasUnit, and the final per-VRX
 * loop after the SSB filter start and the RDS colour flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Diagnostics;
using System.Xml.Serialization;
using FS = System.IO.FileStream;
using MM = System.Runtime.InteropServices.Marshal;
using PT = System.IntPtr;
using System.Collections;
using System.ComponentModel;
using System.Net.Mail;
using System.Net.Sockets;

namespace MiraLin
{
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {
        /// <summary>
        /// When forcePan is true, the pan-adapter table is copied from panloaded and the per-step
        /// keys in the file are not read. When it is false, panloaded is never touched.
        /// </summary>
        private void Read_FDMSW2SwSetup(bool ReadPreselBypass, PanAdapterProperties panloaded, bool forcePan)
        {
            // Method-wide guard: any exception not swallowed by an inner catch ends the load at
            // that point and goes to the warning box at the bottom. Settings read before the
            // failure stay applied.
            try
            {
                // SpecialFolder.Personal resolves to the user's Documents folder on Windows. The
                // same base folder is used again below for the DX cluster list.
                string FDMSW2SwSetupPath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                // When the file is absent, Write_FDMSW2SwSetup runs before the Xmlconfig below is
                // opened on the same path.
                if (!File.Exists(FDMSW2SwSetupPath))
                    Write_FDMSW2SwSetup();

                // Every later read goes through a.Settings[key] followed by intValue, longValue,
                // floatValue or Value, so each one depends on this object.
                Xmlconfig a = new Xmlconfig(FDMSW2SwSetupPath, false);
                Log("Settings", "Read_FDMSW2SwSetup " + Path.GetFileName(FDMSW2SwSetupPath));

                // In service mode the frequency lock is always cleared. Otherwise each device name
                // reads its own key, and a device name matching none of the three keeps its
                // current LockFrequency.
                if (ServiceFlag) LockFrequency = false;
                else
                {
                    // A stored 1 locks the frequency and any other number unlocks it. A missing or
                    // bad key leaves the flag as it was.
                    if (DeviceName == "FDM-DUO") { try { LockFrequency = a.Settings["LockFreqDUOt"].intValue == 1; } catch { } }
                    if (DeviceName == "FDM-DUOr") { try { LockFrequency = a.Settings["LockFreqDUOr"].intValue == 1; } catch { } }
                    if (DeviceName == "FDM-S1") { try { LockFrequency = a.Settings["LockFreqS1"].intValue == 1; } catch { } }
                }
                //locked freq and span:
                SetMaxMinFreq();//usato anche quando si cambia il setup frequenze


                // Reused as scratch space for the memories path and then for the recordings path.
                string tmpMemPath = "";

                //Memorie:
                try { tmpMemPath = a.Settings["DefaultMemDirectory"].Value; }
                catch { }
                // Resolution order: a stored folder that exists wins. If the current default
                // folder is missing, it is created and seeded with NDB_NEst_Italy.xml. If the
                // default exists but the stored one does not, the user picks a folder. Example:
                // stored "D:\Mem" absent and the default present leads to the dialog.
                try
                {
                    // Directory.Exists returns false for an empty or invalid path, so a missing
                    // key falls through to the other branches without throwing.
                    if (Directory.Exists(tmpMemPath))
                        DefaultMemDirectory = tmpMemPath;
                    else if (!Directory.Exists(DefaultMemDirectory))
                    {
                        // The seed file is copied from the process's current working directory. If
                        // it is not there, File.Copy throws and the catch below replaces the
                        // folder that was just created.
                        Directory.CreateDirectory(DefaultMemDirectory);
                        File.Copy(Directory.GetCurrentDirectory() + "\\NDB_NEst_Italy.xml", DefaultMemDirectory + "\\NDB_NEst_Italy.xml");
                    }
                    else
                    {
                        // A cancelled dialog keeps DefaultMemDirectory unchanged. Only OK replaces
                        // it with the chosen folder.
                        FolderBrowserDialog fb = new FolderBrowserDialog();
                        fb.ShowNewFolderButton = true;
                        fb.SelectedPath = DefaultMemDirectory;
                        fb.Description = "\nChoose the MEMORIES folder.";
                        DialogResult dr = fb.ShowDialog();
                        if (dr == DialogResult.OK)
                            DefaultMemDirectory = fb.SelectedPath;
                    }
                }
                catch
                {
                    // Any exception from the creation, copy or dialog falls back to the value read
                    // from the file, even when that folder does not exist.
                    DefaultMemDirectory = tmpMemPath;
                }



                // Cleared so a missing recordings key cannot inherit the memories path from the
                // block above.
                tmpMemPath = "";
                //Recordings:
                try { tmpMemPath = a.Settings["DefaultRecDirectory"].Value; }
                catch { }
                // Same three-way resolution as the memories folder, except that a newly created
                // recordings folder receives no seed file.
                try
                {
                    if (Directory.Exists(tmpMemPath))
                        DefaultRecDirectory = tmpMemPath;
                    else if (!Directory.Exists(DefaultRecDirectory))
                    {
                        Directory.CreateDirectory(DefaultRecDirectory);
                    }
                    else
                    {
                        FolderBrowserDialog fb = new FolderBrowserDialog();
                        fb.ShowNewFolderButton = true;
                        // The trailing backslash is added only to the dialog's starting path. The
                        // value stored on OK is whatever the dialog returns.
                        fb.SelectedPath = DefaultRecDirectory + "\\";
                        fb.Description = "\nChoose the RECORDINGS folder.";
                        DialogResult dr = fb.ShowDialog();
                        if (dr == DialogResult.OK)
                            DefaultRecDirectory = fb.SelectedPath;
                    }
                }
                catch
                {
                    // As with memories, any failure in this block leaves the value read from the
                    // file.
                    DefaultRecDirectory = tmpMemPath;
                }
                //Dx Clusterlist:
                try
                {
                    // The list is copied from the working directory only when the Documents copy
                    // is missing, so an existing user-edited list is never overwritten. Copy
                    // failures are ignored.
                    string DxClusterlistPath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\DxClusterList.txt", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    if (!File.Exists(DxClusterlistPath))
                        File.Copy(Directory.GetCurrentDirectory() + "\\DxClusterList.txt", DxClusterlistPath);
                }
                catch { }


                //added 3.57.0:
                try { MaxContactLength = a.Settings["MaxContactLength"].intValue; }catch { }

                //TimeoutContact:
                int contactTime = 0;
                // A missing key leaves contactTime at 0, which selects the same preset as case 0.
                try { contactTime = a.Settings["TimeoutContactPreset"].intValue; }
                catch { }
                // Preset index to timeout: 0 and 1 use the named constants, 2 to 5 store 600,
                // 1200, 3600 and 7200 in ContactTimeoutSec, and 6 turns expiry off. Any other
                // index behaves like 0.
                switch (contactTime)
                {
                    case 0: ContactTimeoutSec = SEG_RX; ExpireWithTimeout = true; break;
                    case 1: ContactTimeoutSec = SEG_MAIN_5A; ExpireWithTimeout = true; break;
                    case 2: ContactTimeoutSec = 600; ExpireWithTimeout = true; break;
                    case 3: ContactTimeoutSec = 1200; ExpireWithTimeout = true; break;
                    case 4: ContactTimeoutSec = 3600; ExpireWithTimeout = true; break;
                    case 5: ContactTimeoutSec = 7200; ExpireWithTimeout = true; break;
                    // With expiry off, ContactTimeoutSec keeps its earlier value rather than being
                    // reset.
                    case 6: ExpireWithTimeout = false; break;
                    default: ContactTimeoutSec = SEG_RX; ExpireWithTimeout = true; break;
                }

                // Unlike most reads, a failure here resets the field to 0 instead of keeping the
                // prior value.
                try { CwSkimmerRxSync = a.Settings["CwSkimmerRxSync"].intValue; }catch { CwSkimmerRxSync = 0; }
                //clear and fill under the trace:
                try { plotter1.FillUnderTrace = a.Settings["FillUnderTrace"].intValue == 1; }
                catch { }
                //EiBi skeds file path:
                try { CsvEibiFilePath = a.Settings["EibiFilePath"].Value; }
                catch { }
                //Frequency units:
                int tempFreqUnit = 0;
                try { tempFreqUnit = a.Settings["FreqMeasUnits"].intValue; }
                catch { }
                // 0 selects Hz and any other stored value kHz, as the writers store them. A missing key selects Hz.
                FreqMeasUnit = tempFreqUnit == 0 ? FreqUnits.Hz : FreqUnits.kHz;

                try { DefaultRecFname = a.Settings["DefaultRecFnameWcard"].Value; }
                catch { }
                // For this flag a stored 0 maps to true and any other number to false, the reverse
                // of the "== 1" pattern used for most flags here.
                try { UseLocalTimeRecTimer = a.Settings["UseLocalTimeRecTimer"].intValue == 0; }
                catch { }
                // The int is cast to uint under C#'s default unchecked conversion, so a stored -1
                // would become 4294967295. The same cast applies to the file count below.
                try { DefaultMaxRecFileSize = (uint)a.Settings["MaxRecFileSize"].intValue; }
                catch { }
                try { DefaultMaxRecFileCount = (uint)a.Settings["MaxRecFileCount"].intValue; }
                catch { }

                try { LanguageCode = a.Settings["LanguageCode"].intValue; }
                catch { }
                // The integer is cast straight to CatMode with no range check, so any stored
                // number is accepted as a mode value.
                try { CATManager.CAT_Mode = (CatMode)a.Settings["CatMode"].intValue; }
                catch { }

                try { plotter1.ShowNyqFreq = a.Settings["ShowNyqFreq"].intValue == 1; }
                catch { }

                // This index also decides PanAdapterMode a few lines below: any value above 0
                // switches pan-adapter mode on, and 0 or less switches it off.
                try { IndexComboPanAdapter = a.Settings["ComboPanAdapt"].intValue; }
                catch { }
                try { PanAdapterProp.PanAdapterIF_AM = a.Settings["PanAdapterAM"].intValue; }
                catch { }
                try { PanAdapterProp.PanAdapterIF_CW = a.Settings["PanAdapterCW"].intValue; }
                catch { }
                try { PanAdapterProp.PanAdapterIF_LSB = a.Settings["PanAdapterLSB"].intValue; }
                catch { }
                try { PanAdapterProp.PanAdapterIF_USB = a.Settings["PanAdapterUSB"].intValue; }
                catch { }
                try { PanAdapterProp.PanAdapterIF_FM = a.Settings["PanAdapterFM"].intValue; }
                catch { }
                try { PanAdapterProp.PanAdapterIF_WFM = a.Settings["PanAdapterWFM"].intValue; }
                catch { }
                try { PanAdapterProp.PanAdapterIF = a.Settings["PanAdapterIF"].intValue; }
                catch { }
                try { PanAdapterProp.PanAdapterReverseIF = a.Settings["PanAdapterReverseIF"].intValue == 1; }
                catch { }
                // "PanAdapterOffset" without a suffix is a single global offset. The per-step keys
                // below add an index, as in "PanAdapterOffset0".
                try { PanAdapterProp.PanAdapterOffset = a.Settings["PanAdapterOffset"].floatValue; }
                catch { }
                //AOR RISCE RS232 interface: riportato qui per permettere la lettura quando c'è la doppia radio
                try { AorInterface.RS232Enabled = a.Settings["RS232Enabled"].intValue == 1; } catch { }
                // These RS232 values go to AorInterface, not to a Form1 field.
                try { AorInterface.RS232PortName = a.Settings["RS232PortName"].Value; } catch { }
                try { AorInterface.RS232BaudRate = a.Settings["RS232BaudRate"].intValue; } catch { }

                //se c'è un certo valore di quelli di sopra allora si attiva il pan!
                if (IndexComboPanAdapter > 0)
                    PanAdapterProp.PanAdapterMode = true;
                else
                    PanAdapterProp.PanAdapterMode = false;

                // The seven per-step arrays are freshly allocated and filled element by element,
                // so PanAdapterProp never holds panloaded's own array instances. Every panloaded
                // array must have at least numberOfStep entries, or the index error ends the load.
                if (forcePan)
                {
                    PanAdapterProp.PanAdapterName = panloaded.PanAdapterName;
                    PanAdapterProp.numberOfStep = panloaded.numberOfStep;
                    PanAdapterProp.BwNotch = panloaded.BwNotch;
                    // A negative numberOfStep makes these allocations throw OverflowException,
                    // which only the method-wide handler catches.
                    PanAdapterProp.PanAdapterOffsetStep   = new float[PanAdapterProp.numberOfStep];
                    PanAdapterProp.startFreqRange         = new int[PanAdapterProp.numberOfStep];
                    PanAdapterProp.stopFreqRange          = new int[PanAdapterProp.numberOfStep];
                    PanAdapterProp.enablePan              = new bool[PanAdapterProp.numberOfStep];
                    PanAdapterProp.enableReverseIF        = new bool[PanAdapterProp.numberOfStep];
                    PanAdapterProp.enableNotch            = new bool[PanAdapterProp.numberOfStep];
                    PanAdapterProp.freqNotch              = new int[PanAdapterProp.numberOfStep];
                    for (int index = 0; index < PanAdapterProp.numberOfStep; index++)
                    {
                        PanAdapterProp.PanAdapterOffsetStep[index] = panloaded.PanAdapterOffsetStep[index];
                        PanAdapterProp.startFreqRange[index] = panloaded.startFreqRange[index];
                        PanAdapterProp.stopFreqRange[index] = panloaded.stopFreqRange[index];
                        PanAdapterProp.enablePan[index] = panloaded.enablePan[index];
                        PanAdapterProp.enableReverseIF[index] = panloaded.enableReverseIF[index];
                        PanAdapterProp.enableNotch[index] = panloaded.enableNotch[index];
                        PanAdapterProp.freqNotch[index] = panloaded.freqNotch[index];
                    }
                }
                else
                {
                    // If the step-count key is missing, the previous numberOfStep is kept, and the
                    // arrays are still reallocated at that size.
                    try { PanAdapterProp.PanAdapterName = a.Settings["PanAdapterName"].Value; }
                    catch { }
                    try { PanAdapterProp.numberOfStep = a.Settings["PanAdapternumberOfStep"].intValue; }
                    catch { }
                    try { PanAdapterProp.BwNotch = a.Settings["PanAdapterBwNotch"].intValue; }
                    catch { }
                    // Reallocating discards any earlier per-step values, so each entry comes from
                    // the file or from its fallback in the loop below.
                    PanAdapterProp.PanAdapterOffsetStep   = new float[PanAdapterProp.numberOfStep];
                    PanAdapterProp.startFreqRange         = new int[PanAdapterProp.numberOfStep];
                    PanAdapterProp.stopFreqRange          = new int[PanAdapterProp.numberOfStep];
                    PanAdapterProp.enablePan              = new bool[PanAdapterProp.numberOfStep];
                    PanAdapterProp.enableReverseIF        = new bool[PanAdapterProp.numberOfStep];
                    PanAdapterProp.enableNotch            = new bool[PanAdapterProp.numberOfStep];
                    PanAdapterProp.freqNotch              = new int[PanAdapterProp.numberOfStep];
                    // Keys carry the step index as a suffix. For numberOfStep = 3, the loop reads
                    // PanAdapterStart0 to PanAdapterStart2, and likewise for the other six keys.
                    // Each missing entry falls back to 0 or false instead of keeping an old value.
                    for (int index = 0; index < PanAdapterProp.numberOfStep; index++)
                    {
                        try { PanAdapterProp.PanAdapterOffsetStep[index] = a.Settings["PanAdapterOffset" + index.ToString()].floatValue; }
                        catch { PanAdapterProp.PanAdapterOffsetStep[index] = 0; }
                        try { PanAdapterProp.startFreqRange[index] = a.Settings["PanAdapterStart" + index.ToString()].intValue; }
                        catch { PanAdapterProp.startFreqRange[index] = 0; }
                        try { PanAdapterProp.stopFreqRange[index] = a.Settings["PanAdapterStop" + index.ToString()].intValue; }
                        catch { PanAdapterProp.stopFreqRange[index] = 0; }
                        try { PanAdapterProp.enablePan[index] = a.Settings["PanAdapterEnable" + index.ToString()].intValue == 1; }
                        catch { PanAdapterProp.enablePan[index] = false; }
                        try { PanAdapterProp.enableReverseIF[index] = a.Settings["PanAdapterReverse" + index.ToString()].intValue == 1; }
                        catch { PanAdapterProp.enableReverseIF[index] = false; }
                        try { PanAdapterProp.enableNotch[index] = a.Settings["PanAdapterNotchEn" + index.ToString()].intValue == 1; }
                        catch { PanAdapterProp.enableNotch[index] = false; }
                        try { PanAdapterProp.freqNotch[index] = a.Settings["PanAdapterNotch" + index.ToString()].intValue; }
                        catch { PanAdapterProp.freqNotch[index] = 0; }
                    }
                }

                try { DwConvProp.DwConvMode = a.Settings["DwConvMode"].intValue == 1; }
                catch { }


                // With PDC1Present the shift and swap are not read, so they keep their current
                // values. Mode and offset are read in both cases.
                if (!PDC1Present)
                {
                    try { DwConvProp.DwConvFreqShift = a.Settings["DwConvFreqShift"].longValue; }
                    catch { }
                    try { DwConvProp.DwConvSwap = a.Settings["DwConvSwap"].intValue == 1; }
                    catch { }
                }

                try { DwConvProp.DwConvOffset = a.Settings["DwConvOffset"].floatValue; }
                catch { }


                //*** new ***//
                try { CheckTMateConnected(); }
                catch { }
                try { TMateActive = a.Settings["TMateActive"].intValue == 1; }
                catch { }
                try { TMateConfiguration = a.Settings["TMateConfiguration"].intValue; }
                catch { }

                //*** new TMate2 ***//
                try { CheckTMate2Connected(); }
                catch { }
                try { TMate2Active = a.Settings["TMate2Active"].intValue == 1; }
                catch { }
                try { TMate2UseRxColor = a.Settings["TMate2UseRxColor"].intValue == 1; }
                catch { }
                
                try { UI_ADC_Corr = a.Settings["UIADCCorr"].intValue == 1; }
                catch { }

                // Only the FDM-S3 reads dither and sample-rate flags from the file. Every other
                // device has both forced off whatever is stored.
                if (DeviceName != "FDM-S3")
                {
                    UI_ADC_Dither = false;
                    UI_ADC_Fs = false;
                }
                else
                {
                    try { UI_ADC_Dither = a.Settings["ADCDither"].intValue == 1; }
                    catch { }
                    try { UI_ADC_Fs = a.Settings["ADCFs"].intValue == 1; }
                    catch { }
                }

                try { ShowLogTime = a.Settings["ShowLogUTC"].intValue == 1; }
                catch { }
                try { ShowLogTimeout = a.Settings["ShowLogTimeout"].intValue == 1; }
                catch { }

                try { ForceApplyPlayFileSettings = a.Settings["ForceApplyPlayFileSettings"].intValue == 1; }
                catch { }

                try { ArrowKeysMode = a.Settings["ArrowKeysMode"].intValue; }
                catch { }

                // These indices select entries in the rise and fall preset arrays in the block
                // below.
                try { SmeterRisePresetIdx = a.Settings["SmeterRisePreset"].intValue; }
                catch { }
                try { SmeterFallPresetIdx = a.Settings["SmeterFallPreset"].intValue; }
                catch { }

                // Indices are clamped only at the top: a stored 9 against five presets becomes 4.
                // A negative index throws inside this try, which skips the remaining assignments,
                // so SmeterT2 stays unchanged if the rise index is bad.
                try
                {
                    if (SmeterRisePresetIdx >= SmeterRisePreset.Length) SmeterRisePresetIdx = SmeterRisePreset.Length-1;
                    if (SmeterFallPresetIdx >= SmeterFallPreset.Length) SmeterFallPresetIdx = SmeterFallPreset.Length - 1;
                    SmeterT1 = SmeterRisePreset[SmeterRisePresetIdx];
                    SmeterT2 = SmeterFallPreset[SmeterFallPresetIdx];
                }
                catch { }


                // The byte cast keeps only the low 8 bits under the default unchecked conversion,
                // so a stored 300 becomes 44. PlotDataSize and ServerConfigId behave the same way.
                try { TMate2Contrast = (byte)a.Settings["TMate2Contrast"].intValue; }
                catch { }
                try { Tmate2RefreshTime = a.Settings["Tmate2RefreshTime"].intValue; }
                catch { }
                try { Tmate2IncrStep1 = a.Settings["Tmate2IncrStep1"].intValue; }
                catch { }
                try { Tmate2IncrStep2 = a.Settings["Tmate2IncrStep2"].intValue; }
                catch { }
                try { Tmate2IncrStep3 = a.Settings["Tmate2IncrStep3"].intValue; }
                catch { }
                try { Tmate2Thr1 = a.Settings["Tmate2Thr1"].intValue; }
                catch { }
                try { Tmate2Thr2 = a.Settings["Tmate2Thr2"].intValue; }
                catch { }
                try { Tmate2ThrEvalTime = a.Settings["Tmate2ThrEvalTime"].intValue; }
                catch { }


                try { AutoStart = a.Settings["AutoStart"].intValue == 1; }
                catch { }
                try { PlotDataSize = (byte)a.Settings["PlotDataSize"].intValue; }
                catch { }
                try { ServerConfigId = (byte)a.Settings["ServerConfigId"].intValue; }
                catch { }
                try { EnableSpectrum = a.Settings["EnableSpectrum"].intValue == 1; }
                catch { }
                try { LockForms = a.Settings["LockForms"].intValue == 1; }
                catch { }
                try { PlotWebPath = a.Settings["PlotWebPath"].Value; }
                catch { }

                //pitch:
                try { freqScrollBar1.RealSpan = a.Settings["freqScrollBar1DisplayedSpan"].intValue; }
                catch { }
                try { freqScrollBar1.DisplSpan = a.Settings["freqScrollBar1DisplayedSpan"].intValue; }
                catch { }
                try { freqScrollBar1.ScrollStep = a.Settings["freqScrollBar1ScrollStep"].intValue; }
                catch { }
                try { freqScrollBar2.RealSpan = a.Settings["freqScrollBar2DisplayedSpan"].intValue; }
                catch { }
                try { freqScrollBar2.DisplSpan = a.Settings["freqScrollBar2DisplayedSpan"].intValue; }
                catch { }
                try { freqScrollBar2.ScrollStep = a.Settings["freqScrollBar2ScrollStep"].intValue; }
                catch { }
                try { SoundCardBufferSize = a.Settings["SoundCardBufferSize"].intValue; }
                catch { }
                try { UI_Window = a.Settings["UIWindow"].intValue; }
                catch { }
                // The stored value goes into the NumericUpDown first, and UI_CwBfoFreq is read
                // back from the control afterwards. Setting Value outside Minimum or Maximum
                // throws, which keeps the control's previous value, and the read-back then copies
                // that value.
                try { numCwBfoFreq.Value = Convert.ToDecimal(a.Settings["CwBfoFreq"].intValue); }
                catch { }
                try { numCwHsDeltaFreq.Value = Convert.ToDecimal(a.Settings["CwShDeltaFreq"].intValue); }
                catch { }
                try { UI_CwBfoFreq = Convert.ToInt32(numCwBfoFreq.Value); }
                catch { }
                try { UI_CwShDeltaFreq = Convert.ToInt32(numCwHsDeltaFreq.Value); ; }
                catch { }

                // The RTTY BFO value is stored directly in the field, with no control in between.
                try { UI_RttyBfo = a.Settings["RttyBfo"].intValue; }
                catch { }

                try { DefaultFMAudioLP = a.Settings["DefaultFMAudioLP"].intValue; }
                catch { }

                try { UI_DeEmphType = a.Settings["DeEmphType"].intValue; }
                catch { }
                // Same pattern as the CW values: the six AGC controls are loaded first, then
                // AgcParam copies from the controls. Each AgcParam field therefore holds a value
                // the control accepted.
                try { numAgcFastAttack.Value = Convert.ToDecimal(a.Settings["AgcFastAttack"].intValue); }
                catch { }
                try { numAgcFastDecay.Value = Convert.ToDecimal(a.Settings["AgcFastDecay"].intValue); }
                catch { }
                try { numAgcMedAttack.Value = Convert.ToDecimal(a.Settings["AgcMedAttack"].intValue); }
                catch { }
                try { numAgcMedDecay.Value = Convert.ToDecimal(a.Settings["AgcMedDecay"].intValue); }
                catch { }
                try { numAgcSlowAttack.Value = Convert.ToDecimal(a.Settings["AgcSlowAttack"].intValue); }
                catch { }
                try { numAgcSlowDecay.Value = Convert.ToDecimal(a.Settings["AgcSlowDecay"].intValue); }
                catch { }
                try { AgcParam.UI_AgcFastAttack = Convert.ToInt32(numAgcFastAttack.Value); }
                catch { }
                try { AgcParam.UI_AgcFastDecay = Convert.ToInt32(numAgcFastDecay.Value); }
                catch { }
                try { AgcParam.UI_AgcMedAttack = Convert.ToInt32(numAgcMedAttack.Value); }
                catch { }
                try { AgcParam.UI_AgcMedDecay = Convert.ToInt32(numAgcMedDecay.Value); }
                catch { }
                try { AgcParam.UI_AgcSlowAttack = Convert.ToInt32(numAgcSlowAttack.Value); }
                catch { }
                try { AgcParam.UI_AgcSlowDecay = Convert.ToInt32(numAgcSlowDecay.Value); }
                catch { }

                try { DefaultSSBFilterStart = a.Settings["SSBFilterStart"].intValue; }
                catch { }
                // The two bandwidth vectors are parsed from their stored strings before
                // CalcBwPresetVector runs, so it sees both. A failed parse keeps the old vector.
                try { BwDefaultPresetVector = SettingsUtilities.PresetVectorFromString(a.Settings["BwDefaultPresetVector"].Value, true); }
                catch { }
                try { BwPresetEnVect = SettingsUtilities.PresetVectorFromString(a.Settings["BwPresetEnVect"].Value, false); }
                catch { }
                try { CalcBwPresetVector(); }
                catch { }


                // Same order for frequency steps: both vectors are loaded before
                // CreateUserStepList is called.
                try { CompleteStepList_Value = SettingsUtilities.PresetVectorFromString(a.Settings["FreqStepDefaultPreset"].Value, true); }
                catch { }
                try { CompleteStepList_Enable = SettingsUtilities.PresetVectorFromString(a.Settings["StepPresetEnVect"].Value, false); }
                catch { }
                try { CreateUserStepList(); }
                catch { }
                try { UseStepFromTable = a.Settings["UseStepFromTable"].intValue == 1; }
                catch { }
                try { UseConfigTable = a.Settings["UseConfigTable"].intValue == 1; }
                catch { }

                //Spur scan:
                try { SpurScanStartFreq = a.Settings["SpurScanStartFreq"].intValue; }
                catch { }
                try { SpurScanStopFreq = a.Settings["SpurScanStopFreq"].intValue; }
                catch { }
                try { SpurScanStep = a.Settings["SpurScanStep"].intValue; }
                catch { }
                try { SpurScanThr = a.Settings["SpurScanThr"].floatValue; }
                catch { }
                try { ScanSpectrumNumber = a.Settings["ScanSpectrumNumber"].intValue; }
                catch { }
                try { StopSpurDetected = a.Settings["StopSpurDetected"].intValue == 1; }
                catch { }

                try { AudioStreamingActive = a.Settings["AudioStreamingActive"].intValue == 1; }
                catch { }

                // A stored 1 enables the soundcard only when SoundCardOK is already true.
                // Otherwise the result is false.
                try { UseSoundcard = (a.Settings["UseSoundcard"].intValue == 1) ? SoundCardOK : false; }
                catch { }
                try { AudioOutDeviceId = a.Settings["AudioOutDeviceId"].intValue; }
                catch { }
                try { AudioOutDeviceName = a.Settings["AudioOutDeviceName"].Value; }
                catch { }
                try { AudioVolumePrescaler = a.Settings["AudioVolumePrescaler"].intValue; }
                catch { }
                try { AudioFormHzPerDiv = a.Settings["AudioFormHzPerDiv"].floatValue; }
                catch { }
                try { AudioFormPlotRefLevel = a.Settings["AudioFormPlotRefLevel"].floatValue; }
                catch { }
                try { AudioFormPlotDivNum = a.Settings["AudioFormPlotDivNum"].intValue; }
                catch { }
                try { AudioFormPointPerDiv = a.Settings["AudioFormPointPerDiv"].floatValue; }
                catch { }
                try { AudioFormFill = a.Settings["AudioFormFill"].intValue == 1; }
                catch { }
                try { AudioFormWfallMax = a.Settings["AudioFormWfallMax"].floatValue; }
                catch { }
                try { AudioFormWfallMin = a.Settings["AudioFormWfallMin"].floatValue; }
                catch { }

                try { CsvSkedsFilePath = a.Settings["SkedsFilePath"].Value; }
                catch { }

                try { RemoteControlPollingTime = a.Settings["RemoteControlPollingTime"].intValue; }
                catch { }

                try { FreqCursorActive = a.Settings["FreqCursorActive"].intValue == 1; }
                catch { }
                try { DrawFilterWaterfallMode = a.Settings["DrawFilterWaterfallMode"].intValue; }
                catch { }
                //localizzo nello schermo corrente il form Omnirig
                int OmnirigInterfaceLocationX = OmnirigControlInterfaceLocation.X;
                int OmnirigInterfaceLocationY = OmnirigControlInterfaceLocation.Y;//DEFAULT value outside visible space
                // The starting coordinates are the current location, so a missing key keeps that
                // axis. The point changes only when both axes exceed -32000: (100, -32000) leaves
                // the location unchanged.
                try { OmnirigInterfaceLocationX = a.Settings["OmnirigControlInterfaceLocationX"].intValue; }catch { }
                try { OmnirigInterfaceLocationY = a.Settings["OmnirigControlInterfaceLocationY"].intValue; }catch { }
                if (OmnirigInterfaceLocationX > -32000 && OmnirigInterfaceLocationY > -32000)//check that it's in the visible space
                    OmnirigControlInterfaceLocation = new Point(OmnirigInterfaceLocationX, OmnirigInterfaceLocationY);

                try { SoundCardRecBufferSize = a.Settings["SoundCardRecBufferSize"].intValue;}catch { }

                try { TMate2MainEncKeyFunc = a.Settings["TMate2MainEncKeyFunc"].intValue; } catch { }
                // A stored 0 selects Overlap and any other number selects Stack.
                try { DuoPanelPosition = a.Settings["DuoPanelPosition"].intValue == 0 ? FdmDuoPanelPosition.Overlap : FdmDuoPanelPosition.Stack; } catch { }
                try { UnMuteSelectedRxFlag = a.Settings["UnMuteSelectedRxFlag"].intValue == 1; } catch { }
                try { SameTxAndRxMode = a.Settings["SameTxAndRxMode"].intValue == 1; } catch { }
                try { CwSkimmerInterfaceEnabled = a.Settings["CwSkimmerInterfaceEnabled"].intValue == 1; } catch { }
                try { RxIdSyncCwSkimmer = a.Settings["RxIdSyncCwSkimmer"].intValue; } catch { } //it is formatted as : interlaced 1-0 ; frameId 1-16
                try { ShowTelnetInterface = a.Settings["ShowTelnetInterface"].intValue == 1; } catch { }
                try { TelnetInterfaceX = a.Settings["TelnetInterfaceX"].intValue; } catch { }
                try { TelnetInterfaceY = a.Settings["TelnetInterfaceY"].intValue; } catch { }
                try { TelnetInterfaceW = a.Settings["TelnetInterfaceW"].intValue; } catch { }
                try { TelnetInterfaceH = a.Settings["TelnetInterfaceH"].intValue; } catch { }
                try { CwSkimmerExecutablePath = a.Settings["CwSkimmerExecutablePath"].Value; } catch { }
                try { CwSkimmerExecutableDelay = a.Settings["CwSkimmerExecutableDelay"].intValue; } catch { }
                try {LogMkEnabledFlag = a.Settings["LogMkFlag"].intValue == 1; } catch { }
                // This line is outside any inner try, so a failure here ends the load.
                mkLoggerToolStripMenuItem.Visible = LogMkEnabledFlag; //once it is Read I can make it (in)visible the logger menu
                try { MuteOnTx = a.Settings["MuteOnTx"].intValue == 1; } catch { }
                try { FreezeSpectrumOnMute = a.Settings["FreezeSpectrumOnMute"].intValue == 1; } catch { }
                try { FullBwDisplayMode = a.Settings["FullBwDisplayMode"].intValue == 1; } catch { }
                try { DxClusterUseUtcTime = a.Settings["DxClusterUseUtcTime"].intValue == 1; } catch { }
                try { WebControlPortStr = a.Settings["WebControlPortStr"].Value; } catch { }

                bool TmpDXClusterBandConfig = false;
                try { TmpDXClusterBandConfig = a.Settings["DXClusterBandConfig"].intValue == 1; } catch { }
                // A missing or bad key passes false to the new DxCluterContactBandConfig. Any
                // earlier instance in DXClusterBandConfig is replaced on every load.
                DXClusterBandConfig = new DxCluterContactBandConfig(TmpDXClusterBandConfig); //the form has not already been created so I cannot touch it directly

                try { ForceRecIfLowDiskSpace = a.Settings["ForceRecIfLowDiskSpace"].intValue == 1; } catch { }
                try { DisableAllRecordings = a.Settings["DisableAllRecordings"].intValue == 1; } catch { }

                // Non-S3 devices read the table index from the file. The FDM-S3 is always set to
                // 2.
                if (DeviceName != "FDM-S3")
                {
                    try { UsedExtIOTable = a.Settings["UsePreselTable"].intValue; }
                    catch { }
                }
                else UsedExtIOTable = 2;

                try { SaveRadioAmRxSettings = a.Settings["SaveRadioAmRxSettings"].intValue == 1; } catch { }
                try { ShowRadioAmBandOnSpectrum = a.Settings["ShowRadioAmBandOnSpectrum"].intValue == 1; } catch { }
                // The plotter mirrors the flag even when the key was missing, using the flag's
                // previous value.
                plotter1.ShowRadioAmFreq = ShowRadioAmBandOnSpectrum;

                //DUO manager rotator interface:
                try { DuoManagerBaudrate = a.Settings["DuoManagerBaudrate"].intValue; } catch { }
                try { DuoManagerPort = a.Settings["DuoManagerPort"].Value; } catch { }

                
                try { FDMDuoSyncRxMode = a.Settings["FDMDuoSyncRxMode"].intValue == 1; } catch { }

                try { DeltaLevHzEnabled = a.Settings["DeltaLevHzEnabled"].intValue == 1; } catch { }

                try { MacroFolderPath = a.Settings["MacroFolderPath"].Value; } catch { }

                try { LogbookUseUtc = a.Settings["LogbookUseUtc"].intValue == 1;} catch { }


                // These five transverter values are read before the FDM-DUO check below, which
                // relies on TransvMode and TransvSwap.
                try { TransvProp.TransvMode = (a.Settings["TransvMode"].intValue == 1); }
                catch { }
                try { TransvProp.TransvFreqShift = a.Settings["TransvFreqShift"].longValue; }
                catch { }
                try { TransvProp.TransvOffset = a.Settings["TransvOffset"].floatValue; }
                catch { }
                try { TransvProp.TransvSwap = (a.Settings["TransvSwap"].intValue == 1); }
                catch { }
                try { TransvProp.TransvModeSign = a.Settings["TransvModeSign"].intValue; }
                catch { }

                // On the FDM-DUO, TX IQ swap follows TransvSwap only while transverter mode is on
                // and is cleared otherwise. Other devices leave FDMDUO untouched.
                if (DeviceName == "FDM-DUO")
                {
                    if (TransvProp.TransvMode)
                        FDMDUO.TxSwapIQ = TransvProp.TransvSwap;
                    else FDMDUO.TxSwapIQ = false;
                }

                
                // Runs after FreqMeasUnit was settled from FreqMeasUnits, and outside any inner
                // try.
                LoadFreqUnits(FreqMeasUnit);

                // Enum.Parse takes the stored member name, and also a numeric string. A name that
                // matches no member throws, and the cursor type stays as it was.
                try { plotter1.CursorType = (EVRIVEX_FastPlotterControl.enCursorType)Enum.Parse(typeof(EVRIVEX_FastPlotterControl.enCursorType), a.Settings["Plotter1CursorType"].Value); } catch { }
                try { evrivexWaterfall1.CursorType = (EVRIVEXWaterfall.enCursorType)Enum.Parse(typeof(EVRIVEXWaterfall.enCursorType), a.Settings["WaterfallCursorType"].Value); } catch { }

                try { FFT_SMOOTHindex = a.Settings["PlotPointSmoothing"].intValue; } catch { }
                try { EnableN1MM = a.Settings["SendToN1MM"].intValue == 1; } catch { }
                try { N1MM_IP = a.Settings["N1MMipaddress"].Value; } catch { }
                try { EnableHorizontalWaterfall = a.Settings["EnHorizontalWaterfall"].intValue == 1; } catch { }
                // The multi-plot button is shown only when the horizontal waterfall is enabled.
                btnMultiPlot.Visible = EnableHorizontalWaterfall;

                //Waterfall analysis window:
                try { WAformLocationX = a.Settings["WAFormLocationX"].intValue; } catch { }
                try { WAformLocationY = a.Settings["WAFormLocationY"].intValue; } catch { }
                try { WAformW = a.Settings["WAFormW"].intValue; } catch { }
                try { WAformH = a.Settings["WAFormH"].intValue; } catch { }

                //AudioVolumePrescaler2:
                int uiAudVolPre2 = 0;
                try { uiAudVolPre2 = a.Settings["AudioVolumePrescaler2"].intValue; } catch { }//corresponding to 0.0
                // The stored integer is in tenths: 15 gives 1.5f and -5 gives -0.5f. A missing key
                // leaves 0, which gives 0.0f.
                AudioVolumePrescaler2 = (float)(uiAudVolPre2 / 10d);

                try { InvertiScrollMouse = a.Settings["ChangeDirectionMouseWheel"].intValue == 1; } catch { }
                // All three frequency scroll bars get the same wheel direction, whether or not the
                // key was read.
                freqScrollBar1.WheelDirection = InvertiScrollMouse;
                freqScrollBar2.WheelDirection = InvertiScrollMouse;
                freqScrollBar3.WheelDirection = InvertiScrollMouse;

                try { InvertClickForStepChange = a.Settings["InvertClickStep"].intValue == 1; } catch { }
                try { EnableAdvTxFormNew = a.Settings["EnableNewAdvTXForm"].intValue == 1; } catch { }

                //enabling "stay-on-top" window:
                try { StayOnTopPanel = a.Settings["StayOnTopPanel"].intValue == 1; } catch { }
                try { StayOnTopPanelDUO = a.Settings["StayOnTopPanelDUO"].intValue == 1; } catch { }
                try { StayOnTopWinMemLog = a.Settings["StayOnTopWinMemLog"].intValue == 1; } catch { }
                try { StayOnTopWinRdsDrm = a.Settings["StayOnTopWinRdsDrm"].intValue == 1; } catch { }
                try { StayOnTopWinOther = a.Settings["StayOnTopWinOther"].intValue == 1; } catch { }
                try { HighlightSelectedVRXVolumePanel = a.Settings["VrxVolPanHighlighted"].intValue == 1; } catch { }

                try { ApplyVrxColorToStepLabel = a.Settings["ApplyVrxColorToStepLabel"].intValue == 1; } catch { }
                try { ApplyVrxColorToReceiverParams = a.Settings["ApplyVrxColorToReceiverParams"].intValue == 1; } catch { }
                try { ApplyVrxColorToRdsText = a.Settings["ApplyVrxColorToRdsText"].intValue == 1; } catch { }

                //light Tx status in CAT mode:
                try { InvertCatTxStatus = a.Settings["InvertCatTxStatus"].intValue == 1; } catch { }

                // Only the FDM-S3 reads this speed index from the file. Every other device is
                // forced to 0.
                if (DeviceName == "FDM-S3") { try { UI_RecExtIOThreadSpeedIdx = a.Settings["RecExtIOThreadSpeedIdxForS3"].intValue; } catch { } }
                else UI_RecExtIOThreadSpeedIdx = 0;

                // Runs last, after DefaultSSBFilterStart and ApplyVrxColorToRdsText are loaded.
                // Each VRX gets the default SSB filter start, and open RDS forms are recoloured
                // with the tune-line colour at the same index, so TuneLineColorVector needs at
                // least as many entries as VRXVector.
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    HwFlux.VRXVector[i].UI_SSBFilterStart = DefaultSSBFilterStart;
                    if (HwFlux.VRXVector[i].RDSFormOpen)
                        HwFlux.VRXVector[i].RDS.ChangeTextColor(plotter1.TuneLineColorVector[i], ApplyVrxColorToRdsText);
                }
            }
            catch (Exception Ex)
            {
                // Shows the message and stack trace as a warning. Settings read before the failure
                // stay applied, and the rest keep their previous values.
                MessageBox.Show(Ex.Message + "\n\n" + Ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
