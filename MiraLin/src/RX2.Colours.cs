/*
 * Holds the colour handling for the main, IF and audio spectrum displays. InitFormColors copies
 * the live plotter, waterfall and tuning bar colours into working IF and audio sets, and into
 * default sets for all three displays. RestoreDefColors writes those defaults to three XML files
 * in the user's Personal folder. LoadIFColors and LoadAudioColors read their file into the working
 * set, turn the background palette round, and push the result to any open demodulator, RDS or
 * audio window; after any failure they write the current set back and try once more. The Save
 * methods write the working sets, optionally passing copies of the background palette through
 * clsDefForMiraLin.InvertBgArrays. Small helpers for the colour dialog and the AM preset buttons
 * follow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Color = System.Drawing.Color;
namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {

        #region Color stuff

        /// <summary>
        /// Must run after plotter1, the waterfall control and freqScrollBar1 hold their startup
        /// colours, and before any Load method or RestoreDefColors, since those read or overwrite
        /// the sets built here.
        /// </summary>
        private void InitFormColors()
        {
            // The working IF set takes its grid and label colours from the main plotter and its
            // tune line from receiver 0's colour, but uses fixed Lime, Cyan and Fuchsia markers.
            IFColors = new AuxColorsStruct();
            // copy main plotter colors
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

            // Each array is sized from its source and filled with Array.Copy, so the set owns
            // separate arrays of doubles and Color values, and later changes to the controls'
            // palettes do not reach it.
            IFColors.ThrValColor = new double[evrivexWaterfall1.ThrValColor.Length];
            IFColors.ColorVector = new Color[evrivexWaterfall1.ColorVector.Length];
            // Only the IF sets carry a persistence colour; it starts as the plotter's filler
            // colour.
            IFColors.PersistanceColor = plotter1.FillerColor;

            Array.Copy(evrivexWaterfall1.ThrValColor, IFColors.ThrValColor, evrivexWaterfall1.ThrValColor.Length);
            Array.Copy(evrivexWaterfall1.ColorVector, IFColors.ColorVector, evrivexWaterfall1.ColorVector.Length);

            IFColors.ThrValColorBg = new double[plotter1.BgThrValColor.Length];
            IFColors.ColorVectorBg = new Color[plotter1.BgColorVector.Length];

            Array.Copy(plotter1.BgThrValColor, IFColors.ThrValColorBg, plotter1.BgThrValColor.Length);
            Array.Copy(plotter1.BgColorVector, IFColors.ColorVectorBg, plotter1.BgColorVector.Length);

            // The audio working set differs from the IF one in its fixed green tune line and in
            // markers copied from the plotter.
            AudioColors = new AuxColorsStruct();
            // copy main plotter colors
            AudioColors.SpectrumColor = plotter1.DrawColor;
            AudioColors.GridColor = plotter1.GridColor;
            AudioColors.GridLabelsColor = plotter1.GridLabelsColor;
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

            AudioColors.ThrValColorBg = new double[plotter1.BgThrValColor.Length];
            AudioColors.ColorVectorBg = new Color[plotter1.BgColorVector.Length];

            Array.Copy(plotter1.BgThrValColor, AudioColors.ThrValColorBg, plotter1.BgThrValColor.Length);
            Array.Copy(plotter1.BgColorVector, AudioColors.ColorVectorBg, plotter1.BgColorVector.Length);

            // main spectrum
            MainColorDef = new MainColorsStruct();
            // The main default set records every plotter colour that RestoreDefColors writes under
            // the Main keys.
            MainColorDef.DrawColor = plotter1.DrawColor;
            MainColorDef.DrawColorMH = plotter1.DrawColorMH;
            MainColorDef.DrawColorWMH = plotter1.DrawColorWMH;
            MainColorDef.DrawColorRef = plotter1.DrawColorRef;
            MainColorDef.GridColor = plotter1.GridColor;
            MainColorDef.GridLabelsColor = plotter1.GridLabelsColor;
            // Reads indexes 0 to 3, so TuneLineColorVector and FilterRectAlphaVector need at least
            // four entries; each index pairs one receiver's tune line with its filter rectangle
            // alpha.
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
            MainColorDef.Mk1Color = plotter1.Mk1Color;
            MainColorDef.Mk2Color = plotter1.Mk2Color;
            MainColorDef.ContactColor = plotter1.ContactColor;
            MainColorDef.InfoColor = plotter1.InfoColor;
            MainColorDef.FillerColor = plotter1.FillerColor;
            MainColorDef.NyqColor = plotter1.NyqColor;
            MainColorDef.CursorColor = plotter1.CursorColor;

            MainColorDef.ThrValColor = new double[evrivexWaterfall1.ThrValColor.Length];
            MainColorDef.ColorVector = new Color[evrivexWaterfall1.ColorVector.Length];
            // The tuning bar colour comes from freqScrollBar1, not from the plotter, and is saved
            // under TuningBarColor.
            MainColorDef.FreqBarColor = freqScrollBar1.GridColor;

            Array.Copy(evrivexWaterfall1.ThrValColor, MainColorDef.ThrValColor, evrivexWaterfall1.ThrValColor.Length);
            Array.Copy(evrivexWaterfall1.ColorVector, MainColorDef.ColorVector, evrivexWaterfall1.ColorVector.Length);

            MainColorDef.ThrValColorBg = new double[plotter1.BgThrValColor.Length];
            MainColorDef.ColorVectorBg = new Color[plotter1.BgColorVector.Length];

            Array.Copy(plotter1.BgThrValColor, MainColorDef.ThrValColorBg, plotter1.BgThrValColor.Length);
            Array.Copy(plotter1.BgColorVector, MainColorDef.ColorVectorBg, plotter1.BgColorVector.Length);


            // LoadIFColors and LoadAudioColors write only IFColors and AudioColors, so this set
            // and AudioColorsDef keep the startup values that RestoreDefColors writes out.
            IFColorsDef = new AuxColorsStruct();
            // copy main plotter colors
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
            IFColorsDef.PersistanceColor = plotter1.FillerColor;

            Array.Copy(evrivexWaterfall1.ThrValColor, IFColorsDef.ThrValColor, evrivexWaterfall1.ThrValColor.Length);
            Array.Copy(evrivexWaterfall1.ColorVector, IFColorsDef.ColorVector, evrivexWaterfall1.ColorVector.Length);

            IFColorsDef.ThrValColorBg = new double[plotter1.BgThrValColor.Length];
            IFColorsDef.ColorVectorBg = new Color[plotter1.BgColorVector.Length];

            Array.Copy(plotter1.BgThrValColor, IFColorsDef.ThrValColorBg, plotter1.BgThrValColor.Length);
            Array.Copy(plotter1.BgColorVector, IFColorsDef.ColorVectorBg, plotter1.BgColorVector.Length);

            AudioColorsDef = new AuxColorsStruct();
            // copy main plotter colors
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

            AudioColorsDef.ThrValColor = new double[evrivexWaterfall1.ThrValColor.Length];
            AudioColorsDef.ColorVector = new Color[evrivexWaterfall1.ColorVector.Length];

            Array.Copy(evrivexWaterfall1.ThrValColor, AudioColorsDef.ThrValColor, evrivexWaterfall1.ThrValColor.Length);
            Array.Copy(evrivexWaterfall1.ColorVector, AudioColorsDef.ColorVector, evrivexWaterfall1.ColorVector.Length);

            AudioColorsDef.ThrValColorBg = new double[plotter1.BgThrValColor.Length];
            AudioColorsDef.ColorVectorBg = new Color[plotter1.BgColorVector.Length];

            Array.Copy(plotter1.BgThrValColor, AudioColorsDef.ThrValColorBg, plotter1.BgThrValColor.Length);
            Array.Copy(plotter1.BgColorVector, AudioColorsDef.ColorVectorBg, plotter1.BgColorVector.Length);
        }


        /// <summary>
        /// Overwrites all three colour files with the startup defaults and returns 0; it does not
        /// reload the files or repaint any window itself.
        /// </summary>
        public int RestoreDefColors()
        {
            // main color settings
            var appDataFolder = String.Format("{0}\\EVRIVEX\\FDM-SW2\\MainColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // Each file is opened, has every key set, and is saved to the same path before the
            // next file is opened.
            var mConfig = new Xmlconfig(appDataFolder, true);

            mConfig.Settings["MainSpectrumColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.DrawColor);
            mConfig.Settings["MainMHColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.DrawColorMH);
            mConfig.Settings["MainSpectrumColorWMH"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.DrawColorWMH);
            mConfig.Settings["MainRefColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.DrawColorRef);
            mConfig.Settings["MainGridColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.GridColor);
            mConfig.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.GridLabelsColor);
            mConfig.Settings["MainTuneLineColor1"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.TuneLineColor1);
            // Alphas go through intValue and colours through GetARGBColorString, so each key keeps
            // the form that the Load methods read back.
            mConfig.Settings["MainFilterRectAlpha1"].intValue = MainColorDef.FilterRectAlpha1;
            mConfig.Settings["MainTuneLineColor2"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.TuneLineColor2);
            mConfig.Settings["MainFilterRectAlpha2"].intValue = MainColorDef.FilterRectAlpha2;
            mConfig.Settings["MainTuneLineColor3"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.TuneLineColor3);
            mConfig.Settings["MainFilterRectAlpha3"].intValue = MainColorDef.FilterRectAlpha3;
            mConfig.Settings["MainTuneLineColor4"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.TuneLineColor4);
            mConfig.Settings["MainFilterRectAlpha4"].intValue = MainColorDef.FilterRectAlpha4;

            mConfig.Settings["MainNotch1LineColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.Notch1LineColor);
            mConfig.Settings["MainNotch2LineColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.Notch2LineColor);
            mConfig.Settings["MainNotch1RectAlpha"].intValue = MainColorDef.Notch1RectAlpha;
            mConfig.Settings["MainNotch2RectAlpha"].intValue = MainColorDef.Notch2RectAlpha;

            mConfig.Settings["MainMk1Color"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.Mk1Color);
            mConfig.Settings["MainMk2Color"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.Mk2Color);
            mConfig.Settings["MainContactColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.ContactColor);
            mConfig.Settings["MainInfoColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.InfoColor);
            mConfig.Settings["MainFillerColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.FillerColor);
            mConfig.Settings["MainNyqColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.NyqColor);
            mConfig.Settings["CursorColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.CursorColor);
            mConfig.Settings["TuningBarColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.FreqBarColor);

            // Thresholds and colours are parallel arrays saved under separate keys; entry i of
            // PaletteThr goes with entry i of PaletteColor.
            mConfig.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(MainColorDef.ThrValColor);
            mConfig.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(MainColorDef.ColorVector);

            // The background arrays are written as held, without the mirroring that the Load
            // methods apply when reading them.
            mConfig.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(MainColorDef.ThrValColorBg);
            mConfig.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(MainColorDef.ColorVectorBg);

            mConfig.Save(appDataFolder);

            //IF config
            appDataFolder = String.Format("{0}\\EVRIVEX\\FDM-SW2\\IFColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            mConfig = new Xmlconfig(appDataFolder, true);

            mConfig.Settings["SpectrumColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.SpectrumColor);
            mConfig.Settings["GridColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.GridColor);
            mConfig.Settings["TuneLineColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.TuneLineColor);
            // The IF and audio files share key names except for the alpha key: IFTuneRectAlpha
            // here, AFTuneRectAlpha in the audio file.
            mConfig.Settings["IFTuneRectAlpha"].intValue = IFColorsDef.TuneRectAlpha;
            mConfig.Settings["Mk1Color"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.Mk1Color);
            mConfig.Settings["Mk2Color"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.Mk2Color);
            mConfig.Settings["DeltaMkColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.DeltaMkColor);
            mConfig.Settings["StatInfoColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.StatInfoColor);
            mConfig.Settings["PlotInfoColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.PlotInfoColor);
            mConfig.Settings["FillerColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.FillerColor);
            mConfig.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.GridLabelsColor);
            // Only the IF file gets PersistanceColor.
            mConfig.Settings["PersistanceColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.PersistanceColor);

            mConfig.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(IFColorsDef.ThrValColor);
            mConfig.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(IFColorsDef.ColorVector);

            mConfig.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(IFColorsDef.ThrValColorBg);
            mConfig.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(IFColorsDef.ColorVectorBg);

            mConfig.Save(appDataFolder);

            //audio config
            appDataFolder = String.Format("{0}\\EVRIVEX\\FDM-SW2\\AudioColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            mConfig = new Xmlconfig(appDataFolder, true);

            mConfig.Settings["SpectrumColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.SpectrumColor);
            mConfig.Settings["GridColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.GridColor);
            mConfig.Settings["TuneLineColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.TuneLineColor);
            mConfig.Settings["AFTuneRectAlpha"].intValue = AudioColorsDef.TuneRectAlpha;
            mConfig.Settings["Mk1Color"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.Mk1Color);
            mConfig.Settings["Mk2Color"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.Mk2Color);
            mConfig.Settings["DeltaMkColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.DeltaMkColor);
            mConfig.Settings["StatInfoColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.StatInfoColor);
            mConfig.Settings["PlotInfoColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.PlotInfoColor);
            mConfig.Settings["FillerColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.FillerColor);
            mConfig.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.GridLabelsColor);

            mConfig.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(AudioColorsDef.ThrValColor);
            mConfig.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(AudioColorsDef.ColorVector);

            mConfig.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(AudioColorsDef.ThrValColorBg);
            mConfig.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(AudioColorsDef.ColorVectorBg);

            mConfig.Save(appDataFolder);

            return 0;
        }

        /// <summary>
        /// Set while LoadIFColors retries, so a second failure inside the retry stops instead of
        /// recursing again.
        /// </summary>
        private bool ifColorsRetrying;

        private int LoadIFColors()
        {
            try
            {
                var appDataFolder = String.Format("{0}\\EVRIVEX\\FDM-SW2\\IFColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                // Anything thrown from here through the window updates below, including inside the
                // open windows' own calls, lands in the catch.
                var mConfig = new Xmlconfig(appDataFolder, false);

                // Fields are replaced one by one as they are read, so a failure part way leaves
                // the earlier fields with file values and the later ones with what they held
                // before.
                IFColors.SpectrumColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["SpectrumColor"].Value);
                IFColors.TuneRectAlpha = mConfig.Settings["IFTuneRectAlpha"].intValue;

                IFColors.GridColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["GridColor"].Value);
                IFColors.Mk1Color = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["Mk1Color"].Value);
                IFColors.Mk2Color = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["Mk2Color"].Value);
                IFColors.DeltaMkColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["DeltaMkColor"].Value);
                IFColors.StatInfoColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["StatInfoColor"].Value);
                IFColors.PlotInfoColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["PlotInfoColor"].Value);
                IFColors.FillerColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["FillerColor"].Value);
                IFColors.GridLabelsColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["GridLabelsColor"].Value);
                IFColors.PersistanceColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["PersistanceColor"].Value);

                // These vectors replace the arrays built by InitFormColors rather than filling
                // them, so their lengths follow the file.
                IFColors.ThrValColor = SettingsUtilities.DoubleVectorFromString(mConfig.Settings["PaletteThr"].Value);
                IFColors.ColorVector = SettingsUtilities.ColorVectorFromString(mConfig.Settings["PaletteColor"].Value);

                IFColors.ThrValColorBg = SettingsUtilities.DoubleVectorFromString(mConfig.Settings["PaletteThrBg"].Value);
                IFColors.ColorVectorBg = SettingsUtilities.ColorVectorFromString(mConfig.Settings["PaletteColorBg"].Value);

                // internally, this value is different from the dialog box setting
                // so I must convert correctly

                // just as a caveat, the min / max values for the IF palette are inverted
                for (int i = 0; i < IFColors.ThrValColorBg.Length; i++)
                {
                    // Each background threshold is mirrored about 100, then both arrays are
                    // reversed so the thresholds rise again and each colour stays with its
                    // threshold: stored 10, 40, 90 with colours A, B, C become 90, 60, 10, then
                    // 10, 60, 90 with C, B, A.
                    IFColors.ThrValColorBg[i] = 100.0 - IFColors.ThrValColorBg[i];
                }

                // invert arrays
                Array.Reverse(IFColors.ThrValColorBg);
                Array.Reverse(IFColors.ColorVectorBg);

                // Index i picks both the receiver and its tune line colour, so TuneLineColorVector
                // needs at least as many entries as VRXVector; receivers whose windows are closed
                // are skipped.
                for (int i = 0; i < HwFlux.VRXVector.Length; i++)
                {
                    if (HwFlux.VRXVector[i].DemodFormOpen)
                    {
                        // Open windows receive IFColors after the background arrays were turned
                        // round.
                        HwFlux.VRXVector[i].DemodForm.ApplyColorSettings(IFColors);
                        // The IF tune line colour comes from the plotter's vector for that
                        // receiver, not from the file.
                        HwFlux.VRXVector[i].DemodForm.ChangeTuneColor(plotter1.TuneLineColorVector[i]);
                    }

                    if (HwFlux.VRXVector[i].RDSFormOpen)
                    {
                        HwFlux.VRXVector[i].RDS.ChangeTextColor(plotter1.TuneLineColorVector[i], ApplyVrxColorToRdsText);
                    }
                }
            }
            catch (Exception)
            {
                // After a failure, the IFColors set is written back as held, with no background
                // inversion, and then read once more.
                SaveIFColors(InvertPaletteBackground.No);
                if (!ifColorsRetrying)
                {
                    // The flag is set before the nested call and cleared in finally. If the retry
                    // also fails, its catch saves again but does not recurse, and the flag is
                    // reset even if the retry throws.
                    ifColorsRetrying = true;
                    try
                    {
                        LoadIFColors();
                    }
                    finally
                    {
                        ifColorsRetrying = false;
                    }
                }
            }

            // Always 0, whether the file loaded, was rewritten, or failed twice.
            return 0;
        }

        /// <summary>
        /// Writes IFColors to the IF file under the same keys that LoadIFColors reads.
        /// </summary>
        private void SaveIFColors(InvertPaletteBackground invert)
        {
            // Write IF config
            var appDataFolder = String.Format("{0}\\EVRIVEX\\FDM-SW2\\IFColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            var mConfig = new Xmlconfig(appDataFolder, true);

            mConfig.Settings["SpectrumColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.SpectrumColor);
            mConfig.Settings["GridColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.GridColor);
            mConfig.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.GridLabelsColor);
            mConfig.Settings["IFTuneRectAlpha"].intValue = IFColors.TuneRectAlpha;
            mConfig.Settings["Mk1Color"].Value = SettingsUtilities.GetARGBColorString(IFColors.Mk1Color);
            mConfig.Settings["Mk2Color"].Value = SettingsUtilities.GetARGBColorString(IFColors.Mk2Color);
            mConfig.Settings["DeltaMkColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.DeltaMkColor);
            mConfig.Settings["StatInfoColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.StatInfoColor);
            mConfig.Settings["PlotInfoColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.PlotInfoColor);
            mConfig.Settings["FillerColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.FillerColor);
            mConfig.Settings["PersistanceColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.PersistanceColor);

            // The foreground palette is written as held in both modes; only the background pair
            // depends on invert.
            mConfig.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(IFColors.ThrValColor);
            mConfig.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(IFColors.ColorVector);

            // With Yes, the background arrays are copied first and only the copies go by ref
            // through InvertBgArrays, so IFColors keeps its arrays whatever that call does to
            // them.
            if (invert == InvertPaletteBackground.Yes)
            {
                var tThrValColorBg = new double[IFColors.ThrValColorBg.Length];
                var tColorVectorBg = new Color[IFColors.ColorVectorBg.Length];

                Array.Copy(IFColors.ThrValColorBg, tThrValColorBg, IFColors.ThrValColorBg.Length);
                Array.Copy(IFColors.ColorVectorBg, tColorVectorBg, IFColors.ColorVectorBg.Length);

                clsDefForMiraLin.InvertBgArrays(ref tThrValColorBg, ref tColorVectorBg);

                mConfig.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(tThrValColorBg);
                mConfig.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(tColorVectorBg);
            }
            else
            {
                // With No, the in-memory background arrays are written unchanged; the catch in
                // LoadIFColors uses this mode.
                mConfig.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(IFColors.ThrValColorBg);
                mConfig.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(IFColors.ColorVectorBg);
            }

            mConfig.Save(appDataFolder);
        }


        /// <summary>
        /// Guards the single retry in LoadAudioColors in the same way ifColorsRetrying does for the
        /// IF colours.
        /// </summary>
        private bool audioColorsRetrying;

        private int LoadAudioColors()
        {
            try
            {
                var appDataFolder = String.Format("{0}\\EVRIVEX\\FDM-SW2\\AudioColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                var mConfig = new Xmlconfig(appDataFolder, false);

                AudioColors.SpectrumColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["SpectrumColor"].Value);
                // Unlike the IF file, the audio file supplies its own tune line colour.
                AudioColors.TuneLineColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["TuneLineColor"].Value);
                AudioColors.TuneRectAlpha = mConfig.Settings["AFTuneRectAlpha"].intValue;

                AudioColors.GridColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["GridColor"].Value);
                AudioColors.GridLabelsColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["GridLabelsColor"].Value);
                AudioColors.Mk1Color = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["Mk1Color"].Value);
                AudioColors.Mk2Color = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["Mk2Color"].Value);
                AudioColors.DeltaMkColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["DeltaMkColor"].Value);
                AudioColors.StatInfoColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["StatInfoColor"].Value);
                AudioColors.PlotInfoColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["PlotInfoColor"].Value);
                AudioColors.FillerColor = SettingsUtilities.GetColorFromARGBString(mConfig.Settings["FillerColor"].Value);

                AudioColors.ThrValColor = SettingsUtilities.DoubleVectorFromString(mConfig.Settings["PaletteThr"].Value);
                AudioColors.ColorVector = SettingsUtilities.ColorVectorFromString(mConfig.Settings["PaletteColor"].Value);

                AudioColors.ThrValColorBg = SettingsUtilities.DoubleVectorFromString(mConfig.Settings["PaletteThrBg"].Value);
                AudioColors.ColorVectorBg = SettingsUtilities.ColorVectorFromString(mConfig.Settings["PaletteColorBg"].Value);

                // internally, this value is different from the dialog box setting
                // so I must convert correctly

                // just as a caveat, the min / max values for the audio palette are inverted
                for (int i = 0; i < AudioColors.ThrValColorBg.Length; i++)
                {
                    // Applies the same mirroring about 100 and the same reversal as the IF
                    // background palette.
                    AudioColors.ThrValColorBg[i] = 100.0 - AudioColors.ThrValColorBg[i];
                }

                // invert arrays
                Array.Reverse(AudioColors.ThrValColorBg);
                Array.Reverse(AudioColors.ColorVectorBg);

                // Only an open audio window is updated; ActiveRx.RxIdx is passed as an argument
                // and also picks the tune line colour, so it must be a valid index into
                // TuneLineColorVector.
                if (AudioFormOpen)
                {
                    AudioForm.ApplyColorSettings(AudioColors);
                    var rx = ActiveRx.RxIdx;
                    AudioForm.SetAfIdInfo(1, rx, "", "AUDIO", plotter1.TuneLineColorVector[rx]);
                }
            }
            catch (Exception)
            {
                // Recovers as LoadIFColors does: write the current AudioColors as held, then make
                // one guarded retry.
                SaveAudioColors(InvertPaletteBackground.No);
                if (!audioColorsRetrying)
                {
                    audioColorsRetrying = true;
                    try
                    {
                        LoadAudioColors();
                    }
                    finally
                    {
                        audioColorsRetrying = false;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Matches SaveIFColors for the audio file, adding TuneLineColor and using AFTuneRectAlpha
        /// as the alpha key.
        /// </summary>
        private void SaveAudioColors(InvertPaletteBackground invert)
        {
            // Write audio config
            var appDataFolder = String.Format("{0}\\EVRIVEX\\FDM-SW2\\AudioColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            var mConfig = new Xmlconfig(appDataFolder, true);

            mConfig.Settings["SpectrumColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.SpectrumColor);
            mConfig.Settings["TuneLineColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.TuneLineColor);
            mConfig.Settings["AFTuneRectAlpha"].intValue = AudioColors.TuneRectAlpha;

            mConfig.Settings["GridColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.GridColor);
            mConfig.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.GridLabelsColor);
            mConfig.Settings["Mk1Color"].Value = SettingsUtilities.GetARGBColorString(AudioColors.Mk1Color);
            mConfig.Settings["Mk2Color"].Value = SettingsUtilities.GetARGBColorString(AudioColors.Mk2Color);
            mConfig.Settings["DeltaMkColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.DeltaMkColor);
            mConfig.Settings["StatInfoColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.StatInfoColor);
            mConfig.Settings["PlotInfoColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.PlotInfoColor);
            mConfig.Settings["FillerColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.FillerColor);

            mConfig.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(AudioColors.ThrValColor);
            mConfig.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(AudioColors.ColorVector);

            // As in SaveIFColors, only copies pass through InvertBgArrays, so AudioColors stays
            // unchanged.
            if (invert == InvertPaletteBackground.Yes)
            {
                var tThrValColorBg = new double[AudioColors.ThrValColorBg.Length];
                var tColorVectorBg = new Color[AudioColors.ColorVectorBg.Length];

                Array.Copy(AudioColors.ThrValColorBg, tThrValColorBg, AudioColors.ThrValColorBg.Length);
                Array.Copy(AudioColors.ColorVectorBg, tColorVectorBg, AudioColors.ColorVectorBg.Length);

                clsDefForMiraLin.InvertBgArrays(ref tThrValColorBg, ref tColorVectorBg);

                mConfig.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(tThrValColorBg);
                mConfig.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(tColorVectorBg);
            }
            else
            {
                mConfig.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(AudioColors.ThrValColorBg);
                mConfig.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(AudioColors.ColorVectorBg);
            }

            mConfig.Save(appDataFolder);
        }

        #endregion

        #region Utility functions

        /// <summary>
        /// Passes the request on to MainControl and always returns 0.
        /// </summary>
        public int OpenColorSettings()
        {
            MainControl.OpenColorSettings();
            return 0;
        }

        #endregion

        #region  Radio AM presets
        private void InitRadioAmList()
        {
            // Replaces any previous list with an empty one.
            RadioAmBandList = new List<RadioAmBand>();
        }

        private void LoadPresetButton(Button btn, RadioAmBand band)
        {
            // A disabled band leaves its button disabled and labelled "--", so it cannot be
            // clicked and shows no leftover label.
            btn.Enabled = band.Enabled;

            if (band.Enabled)
            {
                btn.Text = band.Label;
            }
            else
            {
                btn.Text = "--";
            }
        }

        #endregion
    }
}
