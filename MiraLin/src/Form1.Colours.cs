/*
 * Picks frequency-dependent receiver settings from a configuration table and applies them, and
 * loads, saves and rebuilds the colour scheme of the main spectrum plot, waterfall, range control
 * and tuning bars. SetDefaultParameter first sets up an external I/O table chosen by
 * UsedExtIOTable. It then finds the table row for the frequency. Step, mode, attenuator, low-pass
 * and down-conversion are applied only when the row index changes, while the offset and the three
 * bias outputs are refreshed on every call. LoadColorsCh1Ch2 runs the colour loaders in sequence.
 * LoadMainFormColors reads MainColorSetup.xml from the user's Documents folder; on any failure it
 * rebuilds defaults, writes them with SaveMainFormColors and reloads once, with
 * loadingDefaultMainColors stopping any further retry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace MiraLin
{

    public partial class Form1 : System.Windows.Forms.Form, InterfaceSetupForm, IRemoteCmd
    {
        /// <summary>
        /// Applies the settings tied to freq. The external I/O setup always runs, whether or not
        /// the configuration table is in use. Without the table, or when no row matches, the offset
        /// and all three bias outputs fall back to 0.
        /// </summary>
        private void SetDefaultParameter(long freq)
        {
            // UsedExtIOTable is compared with ConfigTableType values cast to int. Any other value
            // leaves the external I/O untouched.
            switch (UsedExtIOTable)
            {
                case (int)ConfigTableType.IcomSFE:
                    SetSFEExtIO((int)freq);
                    break;
                case (int)ConfigTableType.KenwoodSPF08:
                    SetSPF08ExtIO((int)freq);
                    break;
                default:
                    break;
            }



            // With the table disabled, the else branch below gives the same defaults as a
            // frequency that matches no row.
            if (UseConfigTable)
            {
                int idx = SearchDefaultIdx(freq);
                // Row-wide settings are applied only when freq moves into a different row than the
                // one stored in ActiveRx.FreqRelatedSettingsIdx. Tuning within the same row
                // therefore does not reset step, mode or attenuation on every call. A negative idx
                // means no matching row, and nothing is applied.
                if (ActiveRx.FreqRelatedSettingsIdx != idx && idx >= 0)
                {
                    DataRow row = ConfigTable.Rows[idx];
                    // Column layout read below: 2 step, 3 whether to load the mode, 4 mode id, 7
                    // attenuator, 8 low-pass, 10 offset, 11 down-conversion default, 12 to 14 bias
                    // flags. Step, load-mode and mode are converted with no blank check, unlike
                    // columns 7, 8, 12, 13 and 14.
                    int step = Convert.ToInt32(row[2]);
                    bool loadedMode = Convert.ToBoolean(row[3]);
                    int mode = Convert.ToInt32(row[4]);
                    // A negative mode id in the table is clamped to 0 before it is looked up by
                    // name.
                    if (mode < 0)
                        mode = 0;
                    // set Att
                    if (Convert.ToString(row[7]) != "")
                    {
                        // A blank cell (Convert.ToString returns "" for an empty string or DBNull)
                        // leaves the current attenuator untouched. Only the attenuator control
                        // that is currently visible is set; in the combo, index 1 means on and
                        // index 0 means off.
                        bool att = Convert.ToBoolean(row[7]);
                        if (checkBoxATT.Visible)
                            checkBoxATT.Checked = att;
                        if (comboAttDUOrS3.Visible)
                            comboAttDUOrS3.SelectedIndex = att ? 1 : 0;
                    }
                    // set LP
                    if (Convert.ToString(row[8]) != "")
                    {
                        bool lp = Convert.ToBoolean(row[8]);
                        checkBoxLP30MHZ.Checked = lp;
                    }
                    // set Step
                    if (UseStepFromTable)
                    {
                        // The table step is used only when UseStepFromTable is set; otherwise the
                        // user's step is kept.
                        ActiveRx.FreqStep = step;
                        // change scrollbar step
                        freqScrollBar3.ScrollStep = ActiveRx.FreqStep;
                        this.lblStep.Text = "Step " + FormatFreqValue(ActiveRx.FreqStep);
                        // The notch frequency increment is set from the new step so that notch
                        // adjustment moves in the same units as tuning.
                        Setting_SetNotchFreqIncrement(FreqMeasUnit, UseStepSnap, ActiveRx.FreqStep);
                    }
                    // set mode
                    if (loadedMode)
                    {
                        // The mode is selected by writing its display name into the combo text, so
                        // the name must match one of the combo's entries.
                        comboMode.Text = Management.GetNameFromModeId(mode);
                    }
                    // set DwConv
                    if (!DwConvProp.DwConvMode)
                    {
                        // The table's down-conversion default is consulted only while
                        // DwConvProp.DwConvMode is false. Column 11 has no blank check, unlike the
                        // other boolean columns.
                        bool dcv = Convert.ToBoolean(row[11]);
                        if (DwConvProp.DwConvModeFreqDefault != dcv)
                        {
                            DwConvProp.DwConvModeFreqDefault = dcv;

                            // When the down-conversion default flips, the frequency limits are
                            // recomputed first. The LO and the tuning frequency are then
                            // re-applied at their current UI values so that both are re-evaluated
                            // under the new conversion setting and the new limits.
                            SetMaxMinFreq();

                            SetLoFreq(HwFlux, HwFlux.UI_LoFreq, true, true, false);
                            SetTuneFreq(ActiveRx, ActiveRx.UI_TuningFreq, true, true, false);
                        }
                    }
                }
                // The index is stored even when it is -1. After leaving all table ranges, a return
                // to a row counts as a change, and that row's settings are applied again.
                ActiveRx.FreqRelatedSettingsIdx = idx;
                // The offset and bias flags are reapplied on every call that finds a row, not only
                // on a row change. Blank bias cells keep their current value.
                if (idx >= 0)
                {
                    DataRow row = ConfigTable.Rows[idx];
                    FreqRelatedOffset = Convert.ToDouble(row[10]);
                    // set Ant
                    if (Convert.ToString(row[12]) != "")
                    {
                        bool ant = Convert.ToBoolean(row[12]);
                        // Each bias output is driven as 1 for true and 0 for false from its table
                        // column.
                        UI_Bias1_Hf = ant ? 1 : 0;
                    }
                    // set Ant2
                    if (Convert.ToString(row[13]) != "")
                    {
                        bool ant = Convert.ToBoolean(row[13]);
                        UI_Bias2_Vhf = ant ? 1 : 0;
                    }
                    // set Ant2
                    if (Convert.ToString(row[14]) != "")
                    {
                        bool ant = Convert.ToBoolean(row[14]);
                        UI_Bias2_Dcm = ant ? 1 : 0;
                    }
                }
                else
                {
                    // default values
                    FreqRelatedOffset = 0;
                    // Each bias is assigned only when it is not already 0, so the property setter
                    // runs only when the value actually changes.
                    if (UI_Bias1_Hf != 0)
                        UI_Bias1_Hf = 0;
                    if (UI_Bias2_Vhf != 0)
                        UI_Bias2_Vhf = 0;
                    if (UI_Bias2_Dcm != 0)
                        UI_Bias2_Dcm = 0;
                }
            }
            else
            {
                // default values
                FreqRelatedOffset = 0;
                // Same reset as the no-row case, used when the configuration table is disabled.
                if (UI_Bias1_Hf != 0)
                    UI_Bias1_Hf = 0;
                if (UI_Bias2_Vhf != 0)
                    UI_Bias2_Vhf = 0;
                if (UI_Bias2_Dcm != 0)
                    UI_Bias2_Dcm = 0;
            }
        }


        #region CH1 and CH2 Colours Form

        #region RX1 Color Setup

        /// <summary>
        /// Loads the main form colors, the frequency bar colors, the checked colors,
        /// the IF and audio colors and refreshes the VRX buttons.
        /// If RX2 is open, its colors are loaded too.
        /// </summary>
        /// <returns>
        /// Always 0
        /// </returns>
        public int LoadColorsCh1Ch2()
        {
            // The main colours load first, because the VRX buttons refreshed afterwards take their
            // colours from the plotter.
            LoadMainFormColors();
            ReInitFreqBarColor();
            LoadChkCheckedColors();
            LoadIFColors();
            LoadAudioColors();
            RefreshVrxButtons();
            // The second receiver window reloads its own colours only while it is open.
            if (Rx2Open)
                RX2Form.LoadColorsCh2();
            return 0;
        }

        /// <summary>
        /// Re-entry guard for LoadMainFormColors. It is true only while a freshly written default
        /// file is being reloaded, so that a second failure cannot recurse again.
        /// </summary>
        private bool loadingDefaultMainColors;

        /// <summary>
        /// The function loads the main form colors from the MainColorSetup.xml
        /// file. If the file is corrupt, not found, or there is an error while loading,
        /// an exception is thrown which is caught, and the default settings are applied to the main form.
        /// </summary>
        /// <returns>Always 0</returns>
        private int LoadMainFormColors()
        {
            try
            {
                // The settings file lives under the user's Documents folder
                // (SpecialFolder.Personal), in the EVRIVEX\FDM-SW2 subfolder.
                string xmlConfigPath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\MainColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                // open settings file
                Xmlconfig CurrentConfig = new Xmlconfig(xmlConfigPath, false);
                // Any missing key or unparsable value throws and jumps to the catch block. Colours
                // assigned before the failing key stay on plotter1, and the defaults built in the
                // catch start from those values.
                plotter1.DrawColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainSpectrumColor"].Value);
                plotter1.DrawColorMH = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainMHColor"].Value);
                plotter1.DrawColorWMH = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainSpectrumColorWMH"].Value);
                plotter1.DrawColorRef = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainRefColor"].Value);
                plotter1.GridColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainGridColor"].Value);
                plotter1.TuneLineColorVector[0] = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainTuneLineColor1"].Value);
                plotter1.FilterRectAlphaVector[0] = CurrentConfig.Settings["MainFilterRectAlpha1"].intValue;
                plotter1.TuneLineColorVector[1] = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainTuneLineColor2"].Value);
                plotter1.FilterRectAlphaVector[1] = CurrentConfig.Settings["MainFilterRectAlpha2"].intValue;
                plotter1.TuneLineColorVector[2] = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainTuneLineColor3"].Value);
                plotter1.FilterRectAlphaVector[2] = CurrentConfig.Settings["MainFilterRectAlpha3"].intValue;
                plotter1.TuneLineColorVector[3] = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainTuneLineColor4"].Value);
                plotter1.FilterRectAlphaVector[3] = CurrentConfig.Settings["MainFilterRectAlpha4"].intValue;
                plotter1.Notch1LineColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainNotch1LineColor"].Value);
                plotter1.Notch2LineColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainNotch2LineColor"].Value);
                plotter1.Notch1RectAlpha = CurrentConfig.Settings["MainNotch1RectAlpha"].intValue;
                plotter1.Notch2RectAlpha = CurrentConfig.Settings["MainNotch2RectAlpha"].intValue;
                plotter1.ContactColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainContactColor"].Value);
                plotter1.InfoColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainInfoColor"].Value);
                plotter1.FillerColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainFillerColor"].Value);
                plotter1.NyqColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainNyqColor"].Value);
                plotter1.CursorColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["CursorColor"].Value);

                // waterfall tuning line color update
                Array.Copy(plotter1.TuneLineColorVector, evrivexWaterfall1.TuneLineColorVector, evrivexWaterfall1.TuneLineColorVector.Length);
                // notches colors
                this.checkBoxNotch1.ForeColor = plotter1.Notch1LineColor;
                // Each notch checkbox's text colour follows its notch line colour, so the checkbox
                // matches the line drawn for that notch.
                this.checkBoxNotch2.ForeColor = plotter1.Notch2LineColor;
                //
                plotter1.BgThrValColor = SettingsUtilities.DoubleVectorFromString(CurrentConfig.Settings["PaletteThrBg"].Value);
                // The background threshold and colour palette are loaded as stored, then inverted
                // in place by InvertBgArrays. SaveMainFormColors with InvertPaletteBackground.Yes
                // inverts a copy before writing, which is the counterpart of this step.
                plotter1.BgColorVector = SettingsUtilities.ColorVectorFromString(CurrentConfig.Settings["PaletteColorBg"].Value);
                plotter1.InvertBgArrays();
                //
                plotter1.RedrawBG();
                // The web plotter is given the same spectrum, grid, tune-line, notch and info
                // colours, but only while audio streaming is active. Its cursor colour and
                // background palette are not set here.
                if (AudioStreamingActive)
                {
                    plotterWeb.DrawColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainSpectrumColor"].Value);
                    plotterWeb.DrawColorMH = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainMHColor"].Value);
                    plotterWeb.DrawColorWMH = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainSpectrumColorWMH"].Value);
                    plotterWeb.DrawColorRef = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainRefColor"].Value);
                    plotterWeb.GridColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainGridColor"].Value);
                    plotterWeb.TuneLineColorVector[0] = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainTuneLineColor1"].Value);
                    plotterWeb.FilterRectAlphaVector[0] = CurrentConfig.Settings["MainFilterRectAlpha1"].intValue;
                    plotterWeb.TuneLineColorVector[1] = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainTuneLineColor2"].Value);
                    plotterWeb.FilterRectAlphaVector[1] = CurrentConfig.Settings["MainFilterRectAlpha2"].intValue;
                    plotterWeb.TuneLineColorVector[2] = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainTuneLineColor3"].Value);
                    plotterWeb.FilterRectAlphaVector[2] = CurrentConfig.Settings["MainFilterRectAlpha3"].intValue;
                    plotterWeb.TuneLineColorVector[3] = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainTuneLineColor4"].Value);
                    plotterWeb.FilterRectAlphaVector[3] = CurrentConfig.Settings["MainFilterRectAlpha4"].intValue;
                    plotterWeb.Notch1LineColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainNotch1LineColor"].Value);
                    plotterWeb.Notch2LineColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainNotch2LineColor"].Value);
                    plotterWeb.Notch1RectAlpha = CurrentConfig.Settings["MainNotch1RectAlpha"].intValue;
                    plotterWeb.Notch2RectAlpha = CurrentConfig.Settings["MainNotch2RectAlpha"].intValue;
                    plotterWeb.ContactColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainContactColor"].Value);
                    plotterWeb.InfoColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainInfoColor"].Value);
                    plotterWeb.FillerColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainFillerColor"].Value);
                    plotterWeb.NyqColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["MainNyqColor"].Value);
                }
                // The waterfall and the range control read the same PaletteThr and PaletteColor
                // keys, so both show the same colour mapping.
                evrivexWaterfall1.ThrValColor = SettingsUtilities.DoubleVectorFromString(CurrentConfig.Settings["PaletteThr"].Value);
                evrivexWaterfall1.ColorVector = SettingsUtilities.ColorVectorFromString(CurrentConfig.Settings["PaletteColor"].Value);

                // range control
                this.evrivexRangeControl1.ThrValColor = SettingsUtilities.DoubleVectorFromString(CurrentConfig.Settings["PaletteThr"].Value);
                this.evrivexRangeControl1.ColorVector = SettingsUtilities.ColorVectorFromString(CurrentConfig.Settings["PaletteColor"].Value);

                // The grid label colour is applied on the success path only. The single
                // TuningBarColor key drives all three scroll bars and FreqBarGridColor.
                plotter1.GridLabelsColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["GridLabelsColor"].Value);
                freqScrollBar1.GridColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["TuningBarColor"].Value);
                freqScrollBar2.GridColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["TuningBarColor"].Value);
                freqScrollBar3.GridColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["TuningBarColor"].Value);
                FreqBarGridColor = SettingsUtilities.GetColorFromARGBString(CurrentConfig.Settings["TuningBarColor"].Value);
                // Each scroll bar is refreshed explicitly so that the new grid colour is repainted
                // at once.
                freqScrollBar1.Refresh();
                freqScrollBar2.Refresh();
                freqScrollBar3.Refresh();
            }
            catch (Exception)
            {

                // default values
                InitFormColors();
                RestoreDefColors();
                // Retry logic: on the first failure the flag is false. The current colours are
                // saved as a new file and the method calls itself once. If that reload fails too,
                // the nested catch sees the flag set and skips saving, so there is at most one
                // retry. The finally block clears the flag even when saving throws.
                if (!loadingDefaultMainColors)
                {
                    loadingDefaultMainColors = true;
                    try
                    {
                        // The palette is written without inversion here. The background arrays
                        // just rebuilt are saved as they are, and the reload then inverts them.
                        this.SaveMainFormColors(InvertPaletteBackground.No);
                        // Errors from the save or the reload are swallowed. The form keeps the
                        // defaults already applied by InitFormColors and RestoreDefColors.
                        LoadMainFormColors();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        loadingDefaultMainColors = false;
                    }
                }
            }

            // The grid redraw and the control recolouring below run on both the success and
            // failure paths. After a retried reload they run twice, once in the nested call and
            // once here.
            plotter1.RedrawGrid();
            plotter1.Refresh();

            //change colors in elements of the main form
            btnVR1.BackColor = plotter1.TuneLineColorVector[0];
            btnVR2.BackColor = plotter1.TuneLineColorVector[1];
            btnVR3.BackColor = plotter1.TuneLineColorVector[2];
            btnVR4.BackColor = plotter1.TuneLineColorVector[3];


            pictVRX1.BackColor = plotter1.TuneLineColorVector[0];
            pictVRX2.BackColor = plotter1.TuneLineColorVector[1];
            pictVRX3.BackColor = plotter1.TuneLineColorVector[2];
            pictVRX4.BackColor = plotter1.TuneLineColorVector[3];


            lblRX1.ForeColor = plotter1.TuneLineColorVector[0];
            lblRX2.ForeColor = plotter1.TuneLineColorVector[1];
            lblRX3.ForeColor = plotter1.TuneLineColorVector[2];
            lblRX4.ForeColor = plotter1.TuneLineColorVector[3];

            pictSql1.BackColor = plotter1.TuneLineColorVector[0];
            pictSql2.BackColor = plotter1.TuneLineColorVector[1];
            pictSql3.BackColor = plotter1.TuneLineColorVector[2];
            pictSql4.BackColor = plotter1.TuneLineColorVector[3];

            lblFreqRx1.ForeColor = plotter1.TuneLineColorVector[0];
            lblFreqRx2.ForeColor = plotter1.TuneLineColorVector[1];
            lblFreqRx3.ForeColor = plotter1.TuneLineColorVector[2];
            lblFreqRx4.ForeColor = plotter1.TuneLineColorVector[3];
            return 0;
        }

        /// <summary>
        /// This function saves the main form colors into the MainColorSetup.xml file.
        /// It gets an invertion parameter which is "yes" or "no" depending on the sender method.
        /// When it is "yes", the background palette is inverted before it is saved.
        /// </summary>
        /// <param name="invert">InvertPaletteBackground.Yes or InvertPaletteBackground.No</param>
        private void SaveMainFormColors(InvertPaletteBackground invert)
        {
            // The file is written to the same Documents path that LoadMainFormColors reads.
            string xmlConfigPath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\MainColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            Xmlconfig CurrentConfig = new Xmlconfig(xmlConfigPath, true);
            // Each key written here is paired with a key read by LoadMainFormColors. The colours
            // are stored as ARGB strings through GetARGBColorString, and the alpha values are
            // stored as integers.
            CurrentConfig.Settings["MainSpectrumColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.DrawColor);
            CurrentConfig.Settings["MainMHColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.DrawColorMH);
            CurrentConfig.Settings["MainSpectrumColorWMH"].Value = SettingsUtilities.GetARGBColorString(plotter1.DrawColorWMH);
            CurrentConfig.Settings["MainRefColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.DrawColorRef);
            CurrentConfig.Settings["MainGridColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.GridColor);
            CurrentConfig.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.GridLabelsColor);
            CurrentConfig.Settings["MainTuneLineColor1"].Value = SettingsUtilities.GetARGBColorString(plotter1.TuneLineColorVector[0]);
            CurrentConfig.Settings["MainFilterRectAlpha1"].intValue = plotter1.FilterRectAlphaVector[0];
            CurrentConfig.Settings["MainTuneLineColor2"].Value = SettingsUtilities.GetARGBColorString(plotter1.TuneLineColorVector[1]);
            CurrentConfig.Settings["MainFilterRectAlpha2"].intValue = plotter1.FilterRectAlphaVector[1];
            CurrentConfig.Settings["MainTuneLineColor3"].Value = SettingsUtilities.GetARGBColorString(plotter1.TuneLineColorVector[2]);
            CurrentConfig.Settings["MainFilterRectAlpha3"].intValue = plotter1.FilterRectAlphaVector[2];
            CurrentConfig.Settings["MainTuneLineColor4"].Value = SettingsUtilities.GetARGBColorString(plotter1.TuneLineColorVector[3]);
            CurrentConfig.Settings["MainFilterRectAlpha4"].intValue = plotter1.FilterRectAlphaVector[3];
            CurrentConfig.Settings["MainNotch1LineColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.Notch1LineColor);
            CurrentConfig.Settings["MainNotch2LineColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.Notch2LineColor);
            CurrentConfig.Settings["MainNotch1RectAlpha"].intValue = plotter1.Notch1RectAlpha;
            CurrentConfig.Settings["MainNotch2RectAlpha"].intValue = plotter1.Notch2RectAlpha;
            CurrentConfig.Settings["MainMk1Color"].Value = SettingsUtilities.GetARGBColorString(plotter1.Mk1Color);
            CurrentConfig.Settings["MainMk2Color"].Value = SettingsUtilities.GetARGBColorString(plotter1.Mk2Color);
            CurrentConfig.Settings["MainContactColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.ContactColor);
            CurrentConfig.Settings["MainInfoColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.InfoColor);
            CurrentConfig.Settings["MainFillerColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.FillerColor);
            CurrentConfig.Settings["MainNyqColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.NyqColor);
            CurrentConfig.Settings["CursorColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.CursorColor);
            // The tuning-bar colour is taken from freqScrollBar1 alone. The load applies it to all
            // three bars, so they end up identical after a reload.
            CurrentConfig.Settings["TuningBarColor"].Value = SettingsUtilities.GetARGBColorString(freqScrollBar1.GridColor);
            CurrentConfig.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(evrivexWaterfall1.ThrValColor);
            CurrentConfig.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(evrivexWaterfall1.ColorVector);



            // With inversion requested, the background arrays are copied first and the copies are
            // inverted. The live palette on plotter1 stays as displayed while the inverted form
            // goes to the file.
            if (invert == InvertPaletteBackground.Yes)
            {
                double[] aux1 = new double[plotter1.BgThrValColor.Length];
                Color[] aux2 = new Color[plotter1.BgColorVector.Length];
                Array.Copy(plotter1.BgThrValColor, aux1, plotter1.BgThrValColor.Length);
                Array.Copy(plotter1.BgColorVector, aux2, plotter1.BgColorVector.Length);
                clsDefForMiraLin.InvertBgArrays(ref aux1, ref aux2);
                CurrentConfig.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(aux1);
                CurrentConfig.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(aux2);
            }
            else
            {
                // Without inversion, the live background arrays are written as they are.
                CurrentConfig.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(plotter1.BgThrValColor);
                CurrentConfig.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(plotter1.BgColorVector);
            }


            // All settings are written to disk in one save at the end. A failure in any earlier
            // assignment leaves the file unchanged.
            CurrentConfig.Save(xmlConfigPath);
        }

        /// <summary>
        /// This function inits the form colors for mode IF/Audio and init the default colors.
        /// The function is called when the app cannot find MainColorSetup.xml
        /// in the user's documents folder or is not able to read it.
        /// </summary>
        private void InitFormColors()
        {
            //----IF colors
            IFColors = new AuxColorsStruct();
            // The IF working colours are snapshot from the current plotter1 state. Fixed marker
            // colours (Lime, Cyan, Fuchsia) and a tune-rectangle alpha of 128 are used instead of
            // plotter values.
            IFColors.SpectrumColor = plotter1.DrawColor;
            IFColors.GridColor = plotter1.GridColor;
            IFColors.GridLabelsColor = plotter1.GridLabelsColor;
            IFColors.TuneLineColor = plotter1.TuneLineColorVector[0];
            IFColors.TuneRectAlpha = 128;
            IFColors.Mk1Color = Color.Lime;
            IFColors.Mk2Color = Color.Cyan;
            IFColors.DeltaMkColor = Color.Fuchsia;
            IFColors.StatInfoColor = plotter1.ContactColor;
            IFColors.PlotInfoColor = plotter1.InfoColor;
            IFColors.FillerColor = plotter1.FillerColor;
            // The palette arrays are allocated fresh and filled by Array.Copy. Later edits to the
            // waterfall or background palette therefore do not change this snapshot, since the
            // elements are doubles and Color structs.
            IFColors.ThrValColor = new double[evrivexWaterfall1.ThrValColor.Length];
            IFColors.ColorVector = new Color[evrivexWaterfall1.ColorVector.Length];
            // The persistence colour is set to the filler colour. Only this IF structure is given
            // a persistence colour in this method.
            IFColors.PersistanceColor = plotter1.FillerColor;
            Array.Copy(evrivexWaterfall1.ThrValColor, IFColors.ThrValColor, evrivexWaterfall1.ThrValColor.Length);
            Array.Copy(evrivexWaterfall1.ColorVector, IFColors.ColorVector, evrivexWaterfall1.ColorVector.Length);
            //- light theme background
            IFColors.ThrValColorBg = new double[plotter1.BgThrValColor.Length];
            IFColors.ColorVectorBg = new Color[plotter1.BgColorVector.Length];
            Array.Copy(plotter1.BgThrValColor, IFColors.ThrValColorBg, plotter1.BgThrValColor.Length);
            Array.Copy(plotter1.BgColorVector, IFColors.ColorVectorBg, plotter1.BgColorVector.Length);

            //----Audio Colors
            AudioColors = new AuxColorsStruct();
            AudioColors.SpectrumColor = plotter1.DrawColor;
            AudioColors.GridColor = plotter1.GridColor;
            AudioColors.GridLabelsColor = plotter1.GridLabelsColor;
            // The audio set differs from the IF set: its tune line is fixed to green, and its
            // markers come from plotter1 instead of fixed colours.
            AudioColors.TuneLineColor = Color.Green;
            AudioColors.TuneRectAlpha = 128;
            AudioColors.Mk1Color = plotter1.Mk1Color;
            AudioColors.Mk2Color = plotter1.Mk2Color;
            AudioColors.DeltaMkColor = plotter1.DeltaMkColor;
            AudioColors.StatInfoColor = plotter1.ContactColor;
            AudioColors.PlotInfoColor = plotter1.InfoColor;
            AudioColors.FillerColor = plotter1.FillerColor;
            AudioColors.ThrValColor = new double[evrivexWaterfall1.ThrValColor.Length];
            AudioColors.ColorVector = new Color[evrivexWaterfall1.ColorVector.Length];
            Array.Copy(evrivexWaterfall1.ThrValColor, AudioColors.ThrValColor, evrivexWaterfall1.ThrValColor.Length);
            Array.Copy(evrivexWaterfall1.ColorVector, AudioColors.ColorVector, evrivexWaterfall1.ColorVector.Length);
            //- light theme background
            AudioColors.ThrValColorBg = new double[plotter1.BgThrValColor.Length];
            AudioColors.ColorVectorBg = new Color[plotter1.BgColorVector.Length];
            Array.Copy(plotter1.BgThrValColor, AudioColors.ThrValColorBg, plotter1.BgThrValColor.Length);
            Array.Copy(plotter1.BgColorVector, AudioColors.ColorVectorBg, plotter1.BgColorVector.Length);
            //----Main Form colors
            MainColorDef = new MainColorsStruct();
            MainColorDef.DrawColor = plotter1.DrawColor;
            MainColorDef.DrawColorMH = plotter1.DrawColorMH;
            MainColorDef.DrawColorWMH = plotter1.DrawColorWMH;
            MainColorDef.DrawColorRef = plotter1.DrawColorRef;
            MainColorDef.GridColor = plotter1.GridColor;
            MainColorDef.GridLabelsColor = plotter1.GridLabelsColor;
            MainColorDef.TuneLineColor1 = plotter1.TuneLineColorVector[0];
            MainColorDef.FilterRectAlpha1 = plotter1.FilterRectAlphaVector[0];
            MainColorDef.TuneLineColor2 = plotter1.TuneLineColorVector[1];
            MainColorDef.FilterRectAlpha2 = plotter1.FilterRectAlphaVector[1];
            MainColorDef.TuneLineColor3 = plotter1.TuneLineColorVector[2];
            MainColorDef.FilterRectAlpha3 = plotter1.FilterRectAlphaVector[2];
            MainColorDef.TuneLineColor4 = plotter1.TuneLineColorVector[3];
            MainColorDef.FilterRectAlpha4 = plotter1.FilterRectAlphaVector[3];
            MainColorDef.Notch1LineColor = plotter1.Notch1LineColor;
            MainColorDef.Notch2LineColor = plotter1.Notch2LineColor;
            MainColorDef.Notch1RectAlpha = plotter1.Notch1RectAlpha;
            MainColorDef.Notch2RectAlpha = plotter1.Notch2RectAlpha;
            MainColorDef.Mk2Color = plotter1.Mk2Color;
            MainColorDef.ContactColor = plotter1.ContactColor;
            MainColorDef.InfoColor = plotter1.InfoColor;
            MainColorDef.FillerColor = plotter1.FillerColor;
            MainColorDef.NyqColor = plotter1.NyqColor;
            MainColorDef.CursorColor = plotter1.CursorColor;
            // The waterfall palette is copied into its own new arrays, the same as for the IF and
            // audio sets above.
            MainColorDef.ThrValColor = new double[evrivexWaterfall1.ThrValColor.Length];
            MainColorDef.ColorVector = new Color[evrivexWaterfall1.ColorVector.Length];
            MainColorDef.FreqBarColor = freqScrollBar1.GridColor;
            Array.Copy(evrivexWaterfall1.ThrValColor, MainColorDef.ThrValColor, evrivexWaterfall1.ThrValColor.Length);
            Array.Copy(evrivexWaterfall1.ColorVector, MainColorDef.ColorVector, evrivexWaterfall1.ColorVector.Length);
            //- light theme background
            MainColorDef.ThrValColorBg = new double[plotter1.BgThrValColor.Length];
            MainColorDef.ColorVectorBg = new Color[plotter1.BgColorVector.Length];
            Array.Copy(plotter1.BgThrValColor, MainColorDef.ThrValColorBg, plotter1.BgThrValColor.Length);
            Array.Copy(plotter1.BgColorVector, MainColorDef.ColorVectorBg, plotter1.BgColorVector.Length);

            //-- default If Enviroment Colors
            IFColorsDef = new AuxColorsStruct();
            IFColorsDef.SpectrumColor = plotter1.DrawColor;
            IFColorsDef.GridColor = plotter1.GridColor;
            IFColorsDef.GridLabelsColor = plotter1.GridLabelsColor;
            IFColorsDef.TuneLineColor = plotter1.TuneLineColorVector[0];
            IFColorsDef.TuneRectAlpha = 128;
            IFColorsDef.Mk1Color = Color.Lime;
            IFColorsDef.Mk2Color = Color.Cyan;
            IFColorsDef.DeltaMkColor = Color.Fuchsia;
            IFColorsDef.StatInfoColor = plotter1.ContactColor;
            IFColorsDef.PlotInfoColor = plotter1.InfoColor;
            IFColorsDef.FillerColor = plotter1.FillerColor;
            IFColorsDef.ThrValColor = new double[evrivexWaterfall1.ThrValColor.Length];
            IFColorsDef.ColorVector = new Color[evrivexWaterfall1.ColorVector.Length];
            Array.Copy(evrivexWaterfall1.ThrValColor, IFColorsDef.ThrValColor, evrivexWaterfall1.ThrValColor.Length);
            Array.Copy(evrivexWaterfall1.ColorVector, IFColorsDef.ColorVector, evrivexWaterfall1.ColorVector.Length);
            //- light theme background
            IFColorsDef.ThrValColorBg = new double[plotter1.BgThrValColor.Length];
            IFColorsDef.ColorVectorBg = new Color[plotter1.BgColorVector.Length];
            Array.Copy(plotter1.BgThrValColor, IFColorsDef.ThrValColorBg, plotter1.BgThrValColor.Length);
            Array.Copy(plotter1.BgColorVector, IFColorsDef.ColorVectorBg, plotter1.BgColorVector.Length);

            //-- default Audio Enviroment Colors
            AudioColorsDef = new AuxColorsStruct();
            AudioColorsDef.SpectrumColor = plotter1.DrawColor;
            AudioColorsDef.GridColor = plotter1.GridColor;
            AudioColorsDef.GridLabelsColor = plotter1.GridLabelsColor;
            AudioColorsDef.TuneLineColor = Color.Green;
            AudioColorsDef.TuneRectAlpha = 128;
            AudioColorsDef.Mk1Color = plotter1.Mk1Color;
            AudioColorsDef.Mk2Color = plotter1.Mk2Color;
            AudioColorsDef.DeltaMkColor = plotter1.DeltaMkColor;
            AudioColorsDef.StatInfoColor = plotter1.ContactColor;
            AudioColorsDef.PlotInfoColor = plotter1.InfoColor;
            AudioColorsDef.FillerColor = plotter1.FillerColor;
            // The audio defaults get their own copies of the waterfall palette, so they stay
            // independent of the working audio set.
            AudioColorsDef.ThrValColor = new double[evrivexWaterfall1.ThrValColor.Length];
            AudioColorsDef.ColorVector = new Color[evrivexWaterfall1.ColorVector.Length];
            Array.Copy(evrivexWaterfall1.ThrValColor, AudioColorsDef.ThrValColor, evrivexWaterfall1.ThrValColor.Length);
            Array.Copy(evrivexWaterfall1.ColorVector, AudioColorsDef.ColorVector, evrivexWaterfall1.ColorVector.Length);
            //- light theme background
            AudioColorsDef.ThrValColorBg = new double[plotter1.BgThrValColor.Length];
            AudioColorsDef.ColorVectorBg = new Color[plotter1.BgColorVector.Length];
            Array.Copy(plotter1.BgThrValColor, AudioColorsDef.ThrValColorBg, plotter1.BgThrValColor.Length);
            Array.Copy(plotter1.BgColorVector, AudioColorsDef.ColorVectorBg, plotter1.BgColorVector.Length);
        }

        #endregion RX1 Color Setup
        #endregion CH1 and CH2 Colours Form
    }
}
