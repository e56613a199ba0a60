/*
 * Loads the program-wide software setup at startup from an XML file under the user's Documents
 * folder, then the per-module and per-receiver setups. LoadConfigurationFiles calls
 * Read_FDMSW2SwSetup first, then the module setup for HwFlux.FluxIdx, then one read for each entry
 * of HwFlux.VRXVector. Read_FDMSW2SwSetup opens the file through Xmlconfig and copies each stored
 * key into form fields, controls and helper objects. Each read sits in its own try/catch, so a bad
 * or absent key leaves that field as it was and the next key is still read. Some values are
 * combined after loading, such as the S-meter presets, the bandwidth and step lists and the
 * per-receiver SSB filter start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Drawing.Imaging;
using static MiraLin.Form1;

namespace MiraLin
{
    /// <summary>
    /// Gestione dell'interfaccia utente
    /// </summary>
    public partial class RX2 : Form, IRemoteCmd
    { 
        /// <summary>
        /// Lettura files di configurazione setup
        /// </summary>
        private void LoadConfigurationFiles()
        {
            // The order is global setup, then the flux module setup, then each receiver.
            // Read_FDMSW2SwSetup catches every exception itself, so a failure inside it does not
            // stop the later reads. An exception thrown by a later call ends this sequence at that
            // point.
            try
            {                
                //--------------------------------------
                //-       FDMDUO SOFTWARE SETUP        -
                //--------------------------------------
                //Loading configuraion data for all FDM-DUO              
                Read_FDMSW2SwSetup();

                //First Flux Module Setting Creation/Loading
                Read_FDMSW2SwSetup_SN(HwFlux.FluxIdx, true);

                //All VRX Settings
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    // One read per receiver object, in vector order. An empty vector reads no
                    // receiver setups.
                    Read_FDMSW2RxSetup_SN(HwFlux.VRXVector[i]);
                }
            }
            catch(Exception ex)
            {
                // The message and stack trace are shown in a modal box, and startup then goes on
                // with whatever settings were loaded before the failure.
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }            
        }

        /// <summary>
        /// Reads the shared software setup file and applies it to the form state. Reads that are
        /// not guarded on their own fall through to the outer catch, and every read after them is
        /// then skipped.
        /// </summary>
        private void Read_FDMSW2SwSetup()
        {
            try
            {
                // The path is built from the Personal special folder (the user's Documents folder)
                // plus a fixed EVRIVEX\FDM-SW2 subpath.
                string CfgFileName = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup.xml", Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
                if (!File.Exists(CfgFileName))
                {
                    // Runs only when the file is absent, and before the file is opened below, so
                    // anything it writes there is what cfg then reads.
                    Write_FDMSW2SwSetup();
                }
                // Everything below reads from this one cfg instance. The second argument is passed
                // as false here.
                Xmlconfig cfg = new Xmlconfig(CfgFileName, false);

                //Read lock status
                if (ServiceFlag == true)
                {
                    // Service mode always clears the frequency lock, whatever the file says.
                    LockFrequency = false;
                }
                else
                {
                    // Each device name has its own lock key, and only a stored 1 locks. For a
                    // device name other than these three, LockFrequency keeps its previous value.
                    if (DeviceName == "FDM-DUO")
                    {
                        try { LockFrequency = (cfg.Settings["LockFreqDUOt"].intValue == 1); }
                        catch { }
                    }
                    if (DeviceName == "FDM-DUOr")
                    {
                        try { LockFrequency = (cfg.Settings["LockFreqDUOr"].intValue == 1); }
                        catch { }
                    }
                    if (DeviceName == "FDM-S1")
                    {
                        try { LockFrequency = (cfg.Settings["LockFreqS1"].intValue == 1); }
                        catch { }
                    }
                }

                //Default directories from cfg
                string CFN1, CFN2;

                // If a path key cannot be read, the path falls back to an empty string.
                // Directory.Exists returns false for an empty string, so that case takes the
                // default-directory branch below.
                try { CFN1 = cfg.Settings["DefaultRecDirectory"].Value; }
                catch { CFN1 = ""; }
                try { CFN2 = cfg.Settings["DefaultMemDirectory"].Value; }
                catch { CFN2 = ""; }

                //Default directory from cfg
                try
                {
                    // If the configured recording folder exists, it is used directly. Otherwise
                    // the default is created when missing. When the default already exists, a
                    // folder browser opens on it instead, so the user is only asked when the saved
                    // path is gone but the default is present.
                    if (!Directory.Exists(CFN1))
                    {
                        //Indirizzo non esiste usare andirizzo di default
                        if (!Directory.Exists(DefaultRecDirectory))
                        {
                            //Anche indirizzo di default non esiste, creo default
                            Directory.CreateDirectory(DefaultRecDirectory);
                        }
                        else
                        {
                            //Lascio quell in uso, forzo dlg cartella
                            FolderBrowserDialog fb = new FolderBrowserDialog();

                            // Choosing OK replaces the default folder with the choice. Cancel
                            // keeps the existing default.
                            fb.ShowNewFolderButton = true;
                            fb.SelectedPath = DefaultRecDirectory;
                            DialogResult rc = fb.ShowDialog();
                            if (rc == DialogResult.OK)
                            {
                                DefaultRecDirectory = fb.SelectedPath;
                            }
                        }
                    }
                    else
                    {
                        // The stored folder exists, so it overrides the built-in default.
                        DefaultRecDirectory = CFN1;
                    }
                }
                catch { }

                //Default memory from cfg

                try
                {
                    // This follows the same rules as the recording folder. A newly created memory
                    // folder also receives a copy of NDB_NEst_Italy.xml.
                    if (!Directory.Exists(CFN2))
                    {
                        //Indirizzo non esiste usare andirizzo di default
                        if (!Directory.Exists(DefaultMemDirectory))
                        {
                            //Anche indirizzo di default non esiste, creo default
                            Directory.CreateDirectory(DefaultMemDirectory);

                            //Copio quello xml di default nell'area dati
                            File.Copy(Directory.GetCurrentDirectory() + "\\NDB_NEst_Italy.xml", DefaultMemDirectory + "\\NDB_NEst_Italy.xml");

                        }
                        else
                        {
                            //Lascio quell in uso, forzo dlg cartella
                            FolderBrowserDialog fb = new FolderBrowserDialog();

                            // The browser opens at the current default memory folder, and Cancel
                            // keeps it.
                            fb.ShowNewFolderButton = true;
                            fb.SelectedPath = DefaultMemDirectory;
                            DialogResult rc = fb.ShowDialog();
                            if (rc == DialogResult.OK)
                            {
                                DefaultMemDirectory = fb.SelectedPath;
                            }
                        }
                    }
                    else
                    {
                        // The stored memory folder exists, so it becomes the active one.
                        DefaultMemDirectory = CFN2;
                    }
                }
                catch { }

                //Copia file DxClusterList.txt
                try
                {
                    // The DX cluster list lives in the same user folder as the setup XML.
                    string Fse1 = String.Format("{0}\\EVRIVEX\\FDM-SW2\\DxClusterList.txt", Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
                    // The file is copied from the current working directory only when the user
                    // copy is missing. An existing user copy is never overwritten, and a failed
                    // copy is ignored.
                    if (!File.Exists(Fse1))
                    {
                        File.Copy(Directory.GetCurrentDirectory() + "\\DxClusterList.txt", Fse1);
                    }
                }
                catch { }
                
                //Get data
                try { MaxContactLength = cfg.Settings["MaxContactLength"].intValue; }
                catch { }

                // j starts at 0, so an unreadable preset behaves like preset 0.
                int j = 0;
                try { j = cfg.Settings["TimeoutContactPreset"].intValue; }
                catch { }
                // The stored preset maps to a contact timeout: 0 gives 60 s, 1 gives 120 s, 2
                // gives 600 s, 3 gives 1200 s, 4 gives 3600 s and 5 gives 7200 s. For example, a
                // stored 4 gives one hour. Preset 6 turns expiry off.
                switch (j)
                {
                    // Any value outside 0..6, negatives included, behaves like preset 0.
                    default:
                        ContactTimeoutSec = 60;
                        ExpireWithTimeout = true;
                        break;

                    case 0:
                        ContactTimeoutSec = 60;
                        ExpireWithTimeout = true;
                        break;

                    case 1:
                        ContactTimeoutSec = 120;
                        ExpireWithTimeout = true;
                        break;

                    case 2:
                        ContactTimeoutSec = 600;
                        ExpireWithTimeout = true;
                        break;

                    case 3:
                        ContactTimeoutSec = 1200;
                        ExpireWithTimeout = true;
                        break;

                    case 4:
                        ContactTimeoutSec = 3600;
                        ExpireWithTimeout = true;
                        break;

                    case 5:
                        ContactTimeoutSec = 7200;
                        ExpireWithTimeout = true;
                        break;

                    case 6:
                        // ContactTimeoutSec is left untouched here, so it keeps its earlier value
                        // while expiry is off.
                        ExpireWithTimeout = false;
                        break;
                }

                
                //Load CwSkimmer Rx sync
                try { CwSkimmerRxSync = cfg.Settings["CwSkimmerRxSync"].intValue; }
                catch
                {
                    // Unlike most keys here, a failed read resets this value to 0 instead of
                    // keeping the old one.
                    CwSkimmerRxSync = 0;
                }

                // The stored integer is cast straight to CatMode. A C# enum cast does not check
                // that the number names a defined member.
                try { CATManager.CAT_Mode = (CatMode)cfg.Settings["CatMode"].intValue; }
                catch { }

                try { plotter1.FillUnderTrace = (cfg.Settings["FillUnderTrace"].intValue == 1); }
                catch { }

                // This keeps the path text as stored. It is not checked for existence here.
                try { CsvEibiFilePath = cfg.Settings["EibiFilePath"].Value; }
                catch { }

                int FreqMeasUnits = 0;
                try { FreqMeasUnits = cfg.Settings["FreqMeasUnits"].intValue; }
                catch { }
                // Only 0 selects Hz. Any other stored value, negatives included, selects kHz.
                FreqMeasUnit = FreqMeasUnits == 0 ? FreqUnits.Hz : FreqUnits.kHz;


                //--- Recording
                try { DefaultRecFname = cfg.Settings["DefaultRecFnameWcard"].Value; }
                catch { }
                // This test is reversed compared with most flags: a stored 0 makes
                // UseLocalTimeRecTimer true, and any other value makes it false.
                try { UseLocalTimeRecTimer = (cfg.Settings["UseLocalTimeRecTimer"].intValue == 0); }
                catch { }
                // The stored integer is cast to uint for the maximum recording file size.
                try { DefaultMaxRecFileSize = (uint)cfg.Settings["MaxRecFileSize"].intValue; }
                catch { }
                // The maximum recording file count is cast to uint in the same way.
                try { DefaultMaxRecFileCount = (uint)cfg.Settings["MaxRecFileCount"].intValue; }
                catch { }
                // The language code is stored as a plain integer.
                try { LanguageCode = cfg.Settings["LanguageCode"].intValue; }
                catch { }

                try { plotter1.ShowNyqFreq = (cfg.Settings["ShowNyqFreq"].intValue == 1); }
                catch { }

                //DwConverter
                try { DwProp.DwConvMode = (cfg.Settings["DwConvMode"].intValue == 1); }
                catch { }

                // The frequency shift and swap are read only when PDC1Present is false. Otherwise
                // both keep their earlier values. The offset below is read in either case.
                if (PDC1Present == false)
                {
                    //Globali ad FDM-DUO
                    try { DwProp.DwConvFreqShift = cfg.Settings["DwConvFreqShift"].longValue; }
                    catch { }

                    try { DwProp.DwConvSwap = (cfg.Settings["DwConvSwap"].intValue == 1); }
                    catch { }
                }

                // The down-converter offset is stored as a float.
                try { DwProp.DwConvOffset = cfg.Settings["DwConvOffset"].floatValue; }
                catch { }

                //ADC Correction
                try { UI_ADC_Corr = (cfg.Settings["UIADCCorr"].intValue == 1); }
                catch { }

                // A stored 1 turns on the log time column.
                try { ShowLogTime = (cfg.Settings["ShowLogUTC"].intValue == 1); }
                catch { }

                try { ShowLogTimeout = (cfg.Settings["ShowLogTimeout"].intValue == 1); }
                catch { }

                try { ForceApplyPlayFileSettings = (cfg.Settings["ForceApplyPlayFileSettings"].intValue == 1); }
                catch { }

                // The arrow key mode is taken as a plain integer, with no range check here.
                try { ArrowKeysMode = cfg.Settings["ArrowKeysMode"].intValue; }
                catch { }

                //Smeter rise/fall preset
                try { SmeterRisePresetIdx = (cfg.Settings["SmeterRisePreset"].intValue); }
                catch { }

                try { SmeterFallPresetIdx = (cfg.Settings["SmeterFallPreset"].intValue); }
                catch { }

                //Convert to values for UI
                try 
                {
                    // The stored indices are clamped only at the top. For example, with 4 rise
                    // presets, a stored 9 becomes index 3. A negative index is not clamped, so the
                    // lookup below throws, the catch runs, and any S-meter time not yet assigned
                    // keeps its old value.
                    if (SmeterRisePresetIdx >= SmeterRisePreset.Length)
                    {
                        SmeterRisePresetIdx = SmeterRisePreset.Length - 1;
                    }
                    if (SmeterFallPresetIdx >= SmeterFallPreset.Length)
                    {
                        SmeterFallPresetIdx = SmeterFallPreset.Length - 1;
                    }

                    // The indices are turned into the actual rise and fall values, and SmeterT1 is
                    // assigned before SmeterT2.
                    SmeterT1 = SmeterRisePreset[SmeterRisePresetIdx];
                    SmeterT2 = SmeterFallPreset[SmeterFallPresetIdx];
                }
                catch { }

                //Autorun
                try { AutoStart = (cfg.Settings["AutoStart"].intValue == 1); }
                catch { }

                //Load plot chunk size
                try { PlotDataSize = (byte)(cfg.Settings["PlotDataSize"].intValue); }
                catch { }

                //Load server config
                try { ServerConfigId = (byte)(cfg.Settings["ServerConfigId"].intValue); }
                catch { }

                //Load config for spectrum calcs
                try { EnableSpectrum = (cfg.Settings["EnableSpectrum"].intValue == 1); }
                catch { }

                //Check cartella file plot web
                try { PlotWebPath = (cfg.Settings["PlotWebPath"].Value); }
                catch { }

                //---------------------------
                // freqScrollBar1
                //---------------------------
                //Real span
                try { freqScrollBar1.RealSpan = (cfg.Settings["freqScrollBar1DisplayedSpan"].intValue); }
                catch { }

                //Visualized span
                try { freqScrollBar1.DisplSpan = (cfg.Settings["freqScrollBar1DisplayedSpan"].intValue); }
                catch { }

                //Scroll step
                try { freqScrollBar1.ScrollStep = (cfg.Settings["freqScrollBar1ScrollStep"].intValue); }
                catch { }

                //---------------------------
                // freqScrollBar2
                //---------------------------
                //Real span
                try { freqScrollBar2.RealSpan = (cfg.Settings["freqScrollBar2DisplayedSpan"].intValue); }
                catch { }

                //Visualized span
                try { freqScrollBar2.DisplSpan = (cfg.Settings["freqScrollBar2DisplayedSpan"].intValue); }
                catch { }

                //Scroll step
                try { freqScrollBar2.ScrollStep = (cfg.Settings["freqScrollBar2ScrollStep"].intValue); }
                catch { }

                //---------------------------
                // Soundcard setting
                //---------------------------
                try { UseSoundcard = cfg.Settings["UseSoundcard"].intValue == 1 && SoundCardOK; }
                catch { }
                // The soundcard is used only when the stored flag is 1 and SoundCardOK is already
                // true. The output device id, name, prescaler, buffer size and UI window follow as
                // plain reads.
                try { AudioOutDeviceId = (cfg.Settings["AudioOutDeviceId"].intValue); }
                catch { }
                try { AudioOutDeviceName = cfg.Settings["AudioOutDeviceName"].Value; }
                catch { }
                try { AudioVolumePrescaler = (cfg.Settings["AudioVolumePrescaler"].intValue); }
                catch { }
                try { SoundCardBufferSize = (cfg.Settings["SoundCardBufferSize"].intValue); }
                catch { }
                try { UI_Window = (cfg.Settings["UIWindow"].intValue); }
                catch { }


                //Parametri visibili in GUI
                try { numCwBfoFreq.Value = Convert.ToDecimal(cfg.Settings["CwBfoFreq"].intValue); }
                catch { }
                // Stored values are written to the NumericUpDown controls first. A value outside a
                // control's Minimum..Maximum makes the Value setter throw, so the control keeps
                // its previous value.
                try { numCwHsDeltaFreq.Value = Convert.ToDecimal(cfg.Settings["CwShDeltaFreq"].intValue); }
                catch { }
                // The UI_ fields are read back from the controls, not from the file, so they
                // always match what the controls show after any rejected value.
                try { UI_CwBfoFreq = Convert.ToInt32(numCwBfoFreq.Value); }
                catch { }
                try { UI_CwShDeltaFreq = Convert.ToInt32(numCwHsDeltaFreq.Value); }
                catch { }
                // The RTTY BFO, de-emphasis type and FM audio low-pass are taken as plain
                // integers.
                try { UI_RttyBfo = (cfg.Settings["RttyBfo"].intValue); }
                catch { }
                try { UI_DeEmphType = (cfg.Settings["DeEmphType"].intValue); }
                catch { }
                try { DefaultFMAudioLP = (cfg.Settings["DefaultFMAudioLP"].intValue); }
                catch { }
                // The six AGC attack and decay controls are loaded the same way: into the control
                // first, then copied into AgcParam below.
                try { numAgcFastAttack.Value = Convert.ToDecimal(cfg.Settings["AgcFastAttack"].intValue); }
                catch { }
                try { numAgcFastDecay.Value = Convert.ToDecimal(cfg.Settings["AgcFastDecay"].intValue); }
                catch { }
                try { numAgcMedAttack.Value = Convert.ToDecimal(cfg.Settings["AgcMedAttack"].intValue); }
                catch { }
                try { numAgcMedDecay.Value = Convert.ToDecimal(cfg.Settings["AgcMedDecay"].intValue); }
                catch { }
                try { numAgcSlowAttack.Value = Convert.ToDecimal(cfg.Settings["AgcSlowAttack"].intValue); }
                catch { }
                try { numAgcSlowDecay.Value = Convert.ToDecimal(cfg.Settings["AgcSlowDecay"].intValue); }
                catch { }

                // Copying from the controls keeps AgcParam equal to the displayed AGC settings,
                // including when a stored value was out of range.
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

                // This value is pushed into every receiver in the final loop.
                try { DefaultSSBFilterStart = (cfg.Settings["SSBFilterStart"].intValue); }
                catch { }
                //--------------------

                try { BwDefaultPresetVector = PresetVectorFromString(cfg.Settings["BwDefaultPresetVector"].Value, true); }
                catch { }
                // Both bandwidth vectors are parsed before CalcBwPresetVector runs, so the
                // calculation uses what was just loaded. If a parse fails, the old vector is used
                // instead.
                try { BwPresetEnVect = PresetVectorFromString(cfg.Settings["BwPresetEnVect"].Value, false); }
                catch { }
                //Load normal bandwidths
                try { CalcBwPresetVector(); }
                catch { }

                //--------------------
                //Step frequenza
                try { CompleteStepList_Value = PresetVectorFromString(cfg.Settings["FreqStepDefaultPreset"].Value, true); }
                catch { }
                // The step values and step enables are loaded before CreateUserStepList, which
                // builds from these two lists.
                try { CompleteStepList_Enable = PresetVectorFromString(cfg.Settings["StepPresetEnVect"].Value, false); }
                catch { }
                // Failures in building the user step list are ignored, and loading continues.
                try { CreateUserStepList(); }
                catch { }
                //--------------------
                try { UseStepFromTable = (cfg.Settings["UseStepFromTable"].intValue == 1); }
                catch { }
                // A stored 1 turns on use of the config table.
                try { UseConfigTable = (cfg.Settings["UseConfigTable"].intValue == 1); }
                catch { }

                //Force streaming off at start
                AudioStreamingActive = false;


                //Audio form
                try { AudioFormHzPerDiv = cfg.Settings["AudioFormHzPerDiv"].floatValue; }
                catch { }
                // The audio form plot settings come in mixed types: the reference level, Hz per
                // division, points per division and waterfall limits are floats, while the
                // division count is an int.
                try { AudioFormPlotRefLevel = cfg.Settings["AudioFormPlotRefLevel"].floatValue; }
                catch { }
                try { AudioFormPlotDivNum = cfg.Settings["AudioFormPlotDivNum"].intValue; }
                catch { }
                try { AudioFormPointPerDiv = cfg.Settings["AudioFormPointPerDiv"].floatValue; }
                catch { }
                try { AudioFormFill = (cfg.Settings["AudioFormFill"].intValue == 1); }
                catch { }
                try { AudioFormWfallMax = cfg.Settings["AudioFormWfallMax"].floatValue; }
                catch { }
                try { AudioFormWfallMin = cfg.Settings["AudioFormWfallMin"].floatValue; }
                catch { }

                // This applies the frequency unit chosen earlier from FreqMeasUnits. It sits
                // outside any inner try, so an exception here skips everything after it.
                LoadFreqUnits(FreqMeasUnit);


               
                //Skeds file path
                try { CsvSkedsFilePath = (cfg.Settings["SkedsFilePath"].Value); }
                catch { }

                // The remote control polling time is taken as a plain integer.
                try { RemoteControlPollingTime = cfg.Settings["RemoteControlPollingTime"].intValue; }
                catch { }

                //Frequency cursor
                try { FreqCursorActive = (cfg.Settings["FreqCursorActive"].intValue == 1); }
                catch { }

                //Duo Stack/Overlap settings
                try 
                {
                    // A stored 0 gives Overlap, and any other value gives Stack. If the key cannot
                    // be read, the position stays unchanged.
                    if (cfg.Settings["DuoPanelPosition"].intValue == 0)
                    {
                        DuoPanelPosition = FdmDuoPanelPosition.Overlap;
                    }
                    else
                    {
                        DuoPanelPosition = FdmDuoPanelPosition.Stack;
                    }
                }
                catch { }

                //Waterfall representation mode
                try { DrawFilterWaterfallMode = (cfg.Settings["DrawFilterWaterfallMode"].intValue); }
                catch { }

                //Settings for dual tx mode
                try { SameTxAndRxMode = cfg.Settings["SameTxAndRxMode"].intValue == 1; }
                catch { }

                // A stored 1 turns on unmuting of the selected receiver.
                try { UnMuteSelectedRxFlag = cfg.Settings["UnMuteSelectedRxFlag"].intValue == 1; }
                catch { }

                try { MuteOnTx = cfg.Settings["MuteOnTx"].intValue == 1; }
                catch { }

                try { FreezeSpectrumOnMute = cfg.Settings["FreezeSpectrumOnMute"].intValue == 1; }
                catch { }

                //Option for spectrum mode
                try { FullBwDisplayMode = (cfg.Settings["FullBwDisplayMode"].intValue == 1); }
                catch { }

                try { DxClusterUseUtcTime = (cfg.Settings["DxClusterUseUtcTime"].intValue == 1); }
                catch { }

                //DxCluster based on band
                bool DxClusterMode = false;
                // The band config object is always rebuilt. If the key cannot be read, it gets
                // mode false.
                try { DxClusterMode = (cfg.Settings["DXClusterBandConfig"].intValue == 1); }
                catch { }
                DXClusterBandConfig = new DxCluterContactBandConfig(DxClusterMode);

                //Save Radio Am Band data
                try { SaveRadioAmRxSettings = (cfg.Settings["SaveRadioAmRxSettings"].intValue == 1); }
                catch { }

                //Show radio amat bands on spectrum
                try { ShowRadioAmBandOnSpectrum = (cfg.Settings["ShowRadioAmBandOnSpectrum"].intValue == 1); }
                catch { }

                //FDM-Duo RX sync mode at startup
                try { FDMDuoSyncRxMode = (cfg.Settings["FDMDuoSyncRxMode"].intValue == 1); }
                catch { }
                // A stored 1 turns on the delta level in Hz.
                try { DeltaLevHzEnabled = (cfg.Settings["DeltaLevHzEnabled"].intValue == 1); }
                catch { }


                //Transverter settings
                try { TransvProp.TransvMode = (cfg.Settings["TransvMode"].intValue == 1); }
                catch { }
                // The transverter shift is read as a long and its offset as a float. The mode sign
                // is a plain integer.
                try { TransvProp.TransvFreqShift = cfg.Settings["TransvFreqShift"].longValue; }
                catch { }
                try { TransvProp.TransvOffset = cfg.Settings["TransvOffset"].floatValue; }
                catch { }
                try { TransvProp.TransvSwap = (cfg.Settings["TransvSwap"].intValue == 1); }
                catch { }
                try { TransvProp.TransvModeSign = (cfg.Settings["TransvModeSign"].intValue); }
                catch { }


                // This must follow the read of ShowRadioAmBandOnSpectrum so the plotter gets the
                // loaded value.
                plotter1.ShowRadioAmFreq = ShowRadioAmBandOnSpectrum;

                try
                {
                    // The cursor type is stored as text and parsed into the plotter's enum. Text
                    // that matches no member throws, and the cursor stays as it was.
                    plotter1.CursorType = (EVRIVEX_FastPlotterControl.enCursorType)Enum.Parse(typeof(EVRIVEX_FastPlotterControl.enCursorType), cfg.Settings["Plotter1CursorType"].Value);
                    
                }
                catch { }
                try
                {
                    // The waterfall cursor is parsed from its own key and enum in the same way.
                    evrivexWaterfall1.CursorType = (EVRIVEXWaterfall.enCursorType)Enum.Parse(typeof(EVRIVEXWaterfall.enCursorType), cfg.Settings["WaterfallCursorType"].Value);
                }
                catch { }

                // App2I stays 0 if the key cannot be read, which gives a prescaler of 0.
                int App2I = 0;
                try { App2I = cfg.Settings["AudioVolumePrescaler2"].intValue; }
                catch { }
                //Tengo un intero e si passa a floadt
                AudioVolumePrescaler2 = (float)((float)App2I / 10D);


                try { InvertiScrollMouse = (cfg.Settings["ChangeDirectionMouseWheel"].intValue == 1); }
                catch { }
                try { InvertClickForStepChange = (cfg.Settings["InvertClickStep"].intValue == 1); }
                catch { }
                try { StayOnTopPanel = (cfg.Settings["StayOnTopPanel"].intValue == 1); }
                catch { }
                try { StayOnTopWinMemLog = (cfg.Settings["StayOnTopWinMemLog"].intValue == 1); }
                catch { }
                try { StayOnTopWinRdsDrm = (cfg.Settings["StayOnTopWinRdsDrm"].intValue == 1); }
                catch { }
                try { StayOnTopWinOther = (cfg.Settings["StayOnTopWinOther"].intValue == 1); }
                catch { }

                // The three scroll bars take the wheel direction after InvertiScrollMouse has been
                // read from ChangeDirectionMouseWheel.
                freqScrollBar1.WheelDirection = InvertiScrollMouse;
                freqScrollBar2.WheelDirection = InvertiScrollMouse;
                freqScrollBar3.WheelDirection = InvertiScrollMouse;

                // A stored 1 highlights the selected receiver's volume panel.
                try { HighlightSelectedVRXVolumePanel = (cfg.Settings["VrxVolPanHighlighted"].intValue == 1); }
                catch { }
                try { ApplyVrxColorToStepLabel = (cfg.Settings["ApplyVrxColorToStepLabel"].intValue == 1); }
                catch { }

                //VRX Color Applied to receiver params
                try { ApplyVrxColorToReceiverParams = (cfg.Settings["ApplyVrxColorToReceiverParams"].intValue == 1); }
                catch { }

                //VRX Color Applied to RDS Text
                try { ApplyVrxColorToRdsText = (cfg.Settings["ApplyVrxColorToRdsText"].intValue == 1); }
                catch { }

                //CAT Tx Invert Status
                try { InvertCatTxStatus = (cfg.Settings["InvertCatTxStatus"].intValue == 1); }
                catch { }
                
                //Load for all visualization
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {                   
                    // Every receiver gets the same SSB filter start. Only receivers whose RDS form
                    // is open get their RDS text color, taken from the plotter tune-line color at
                    // the same index.
                    HwFlux.VRXVector[i].UI_SSBFilterStart = DefaultSSBFilterStart;
                    if(HwFlux.VRXVector[i].RDSFormOpen)
                        HwFlux.VRXVector[i].RDS.ChangeTextColor(plotter1.TuneLineColorVector[i], ApplyVrxColorToRdsText);
                }                
            }
            catch (Exception ex)
            {
                // A failure that no inner catch handles, such as opening cfg or the final loop, is
                // reported here. The remaining settings stay as they were.
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
           
    }
}
