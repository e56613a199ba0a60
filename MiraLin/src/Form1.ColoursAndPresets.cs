/*
 * Stores and restores the colour settings of the main, IF and audio displays and the radio amateur
 * band presets, each in its own XML file in a folder under the user's Personal folder. Colour
 * loads read a file into IFColors or AudioColors and turn the background palette round so its
 * thresholds count from the other end. They then push the result to any open demod, RDS or audio
 * form, and on an error they rewrite the file from memory and retry once, guarded by two flags.
 * Saves write the same keys back and can pass the background palette through
 * clsDefForMiraLin.InvertBgArrays on a copy. The preset side reads a band table and a receiver
 * settings table row by row into RadioAmBandList, which then fills the sixteen preset buttons and
 * the band list handed to plotter1; a failed read replaces both files with defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;


namespace MiraLin
{
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {
        /// <summary>
        /// Set only while LoadIFColors is running its single nested retry; a failure inside that
        /// nested call sees true and does not start another. The finally block clears it, so the
        /// next ordinary load may retry once again.
        /// </summary>
        private bool ifColorsRetrying;
        /// <summary>
        /// Same guard for LoadAudioColors: true only during its one nested retry, and reset by a
        /// finally block whether that retry returns normally or throws.
        /// </summary>
        private bool audioColorsRetrying;

        /// <summary>
        /// Restore main spectrum colors to default
        /// </summary>
        /// <returns>
        /// 0
        /// </returns>
        public int RestoreDefColors()
        {
            // Writes the built-in defaults from MainColorDef, IFColorsDef and AudioColorsDef over
            // the three colour files, one after another. It does not change the live IFColors or
            // AudioColors values or reload anything, so open displays keep their current colours
            // until a load runs.
            string path = String.Format("{0}\\EVRIVEX\\FDM-SW2\\MainColorSetup.xml",
                System.Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // A new Xmlconfig is created for each file, the keys are overwritten in memory, and
            // Save(path) writes the file.
            Xmlconfig Xm = new Xmlconfig(path, true);

            // update XML values
            Xm.Settings["MainSpectrumColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.DrawColor);
            Xm.Settings["MainMHColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.DrawColorMH);
            Xm.Settings["MainSpectrumColorWMH"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.DrawColorWMH);
            Xm.Settings["MainRefColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.DrawColorRef);
            Xm.Settings["MainGridColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.GridColor);
            Xm.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.GridLabelsColor);
            // Tune-line colour and filter-rectangle alpha come in four numbered pairs, 1 to 4;
            // alphas are stored through intValue, while colours are stored as strings from
            // GetARGBColorString.
            Xm.Settings["MainTuneLineColor1"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.TuneLineColor1);
            Xm.Settings["MainFilterRectAlpha1"].intValue = MainColorDef.FilterRectAlpha1;
            Xm.Settings["MainTuneLineColor2"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.TuneLineColor2);
            Xm.Settings["MainFilterRectAlpha2"].intValue = MainColorDef.FilterRectAlpha2;
            Xm.Settings["MainTuneLineColor3"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.TuneLineColor3);
            Xm.Settings["MainFilterRectAlpha3"].intValue = MainColorDef.FilterRectAlpha3;
            Xm.Settings["MainTuneLineColor4"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.TuneLineColor4);
            Xm.Settings["MainFilterRectAlpha4"].intValue = MainColorDef.FilterRectAlpha4;
            // Each of the two notches has its own line colour and its own rectangle alpha, written
            // as separate keys.
            Xm.Settings["MainNotch1LineColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.Notch1LineColor);
            Xm.Settings["MainNotch2LineColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.Notch2LineColor);
            Xm.Settings["MainNotch1RectAlpha"].intValue = MainColorDef.Notch1RectAlpha;
            Xm.Settings["MainNotch2RectAlpha"].intValue = MainColorDef.Notch2RectAlpha;
            Xm.Settings["MainMk1Color"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.Mk1Color);
            Xm.Settings["MainMk2Color"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.Mk2Color);
            Xm.Settings["MainContactColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.ContactColor);
            Xm.Settings["MainInfoColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.InfoColor);
            Xm.Settings["MainFillerColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.FillerColor);
            Xm.Settings["MainNyqColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.NyqColor);
            Xm.Settings["CursorColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.CursorColor);
            Xm.Settings["TuningBarColor"].Value = SettingsUtilities.GetARGBColorString(MainColorDef.FreqBarColor);
            // Each palette is a pair of parallel arrays, thresholds and colours, one pair for the
            // foreground and one for the background. They are written straight from the default
            // arrays, without the reordering that LoadIFColors and LoadAudioColors apply after
            // reading.
            Xm.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(MainColorDef.ThrValColor);
            Xm.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(MainColorDef.ColorVector);
            Xm.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(MainColorDef.ThrValColorBg);
            Xm.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(MainColorDef.ColorVectorBg);

            Xm.Save(path);

            // save IF colors defaults
            path = String.Format("{0}\\EVRIVEX\\FDM-SW2\\IFColorSetup.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // The IF defaults include a TuneLineColor entry, which SaveIFColors does not write and
            // LoadIFColors does not read; each demod form gets its tune colour from
            // plotter1.TuneLineColorVector instead.
            Xm = new Xmlconfig(path, true);

            // update XML values
            Xm.Settings["SpectrumColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.SpectrumColor);
            Xm.Settings["GridColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.GridColor);
            Xm.Settings["TuneLineColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.TuneLineColor);
            // IF uses the key IFTuneRectAlpha and audio uses AFTuneRectAlpha for the same kind of
            // value; these are the names the two loaders read back.
            Xm.Settings["IFTuneRectAlpha"].intValue = IFColorsDef.TuneRectAlpha;
            Xm.Settings["Mk1Color"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.Mk1Color);
            Xm.Settings["Mk2Color"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.Mk2Color);
            Xm.Settings["DeltaMkColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.DeltaMkColor);
            Xm.Settings["StatInfoColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.StatInfoColor);
            Xm.Settings["PlotInfoColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.PlotInfoColor);
            Xm.Settings["FillerColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.FillerColor);
            Xm.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.GridLabelsColor);
            // PersistanceColor belongs only to the IF set; the audio defaults have no such key.
            Xm.Settings["PersistanceColor"].Value = SettingsUtilities.GetARGBColorString(IFColorsDef.PersistanceColor);
            Xm.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(IFColorsDef.ThrValColor);
            Xm.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(IFColorsDef.ColorVector);
            Xm.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(IFColorsDef.ThrValColorBg);
            Xm.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(IFColorsDef.ColorVectorBg);

            Xm.Save(path);

            // save audio colors defaults
            path = String.Format("{0}\\EVRIVEX\\FDM-SW2\\AudioColorSetup.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            Xm = new Xmlconfig(path, true);

            // update XML values
            Xm.Settings["SpectrumColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.SpectrumColor);
            Xm.Settings["GridColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.GridColor);
            Xm.Settings["TuneLineColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.TuneLineColor);
            Xm.Settings["AFTuneRectAlpha"].intValue = AudioColorsDef.TuneRectAlpha;
            Xm.Settings["Mk1Color"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.Mk1Color);
            Xm.Settings["Mk2Color"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.Mk2Color);
            Xm.Settings["DeltaMkColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.DeltaMkColor);
            Xm.Settings["StatInfoColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.StatInfoColor);
            Xm.Settings["PlotInfoColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.PlotInfoColor);
            Xm.Settings["FillerColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.FillerColor);
            Xm.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(AudioColorsDef.GridLabelsColor);
            Xm.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(AudioColorsDef.ThrValColor);
            Xm.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(AudioColorsDef.ColorVector);
            Xm.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(AudioColorsDef.ThrValColorBg);
            Xm.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(AudioColorsDef.ColorVectorBg);

            // The three files are written independently, so if one write throws, the files before
            // it have already been replaced and the ones after it keep their old content.
            Xm.Save(path);

            // The result is always 0; any exception from opening or saving a file is not caught
            // here and propagates to the caller.
            return 0;
        }

        /// <summary>
        /// Load IF colors parameters from file and configure UI
        /// </summary>
        /// <returns>
        /// 0
        /// </returns>
        private int LoadIFColors()
        {
            // Everything from building the path to applying colours to open forms sits in one try.
            // A bad colour string, a failed key lookup or an exception from a form's
            // ApplyColorSettings therefore all take the same recovery path below.
            try
            {
                string path = String.Format("{0}\\EVRIVEX\\FDM-SW2\\IFColorSetup.xml",
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                // Opened with false here, whereas every save path in this class passes true; this
                // method only reads from the file.
                Xmlconfig Xm = new Xmlconfig(path, false);

                // Fields are assigned one by one into IFColors, so if a later key fails, the
                // earlier fields already hold the new values when the catch block saves them.
                IFColors.SpectrumColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["SpectrumColor"].Value);
                IFColors.TuneRectAlpha = Xm.Settings["IFTuneRectAlpha"].intValue;
                IFColors.GridColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["GridColor"].Value);
                IFColors.Mk1Color = SettingsUtilities.GetColorFromARGBString(Xm.Settings["Mk1Color"].Value);
                IFColors.Mk2Color = SettingsUtilities.GetColorFromARGBString(Xm.Settings["Mk2Color"].Value);
                IFColors.DeltaMkColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["DeltaMkColor"].Value);
                IFColors.StatInfoColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["StatInfoColor"].Value);
                IFColors.PlotInfoColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["PlotInfoColor"].Value);
                IFColors.FillerColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["FillerColor"].Value);
                IFColors.GridLabelsColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["GridLabelsColor"].Value);
                IFColors.PersistanceColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["PersistanceColor"].Value);
                // Each threshold array is read next to the colour array it pairs with, so entry i
                // of ThrValColor belongs to entry i of ColorVector, and the same holds for the
                // background pair.
                IFColors.ThrValColor = SettingsUtilities.DoubleVectorFromString(Xm.Settings["PaletteThr"].Value);
                IFColors.ColorVector = SettingsUtilities.ColorVectorFromString(Xm.Settings["PaletteColor"].Value);
                IFColors.ThrValColorBg = SettingsUtilities.DoubleVectorFromString(Xm.Settings["PaletteThrBg"].Value);
                IFColors.ColorVectorBg = SettingsUtilities.ColorVectorFromString(Xm.Settings["PaletteColorBg"].Value);

                // Attention to value order invert!
                for (int i = 0; i < IFColors.ThrValColorBg.Length; i++)
                    IFColors.ThrValColorBg[i] = 100.0f - IFColors.ThrValColorBg[i];

                // Only the background palette is turned round: each threshold t becomes 100 - t,
                // and then both arrays are reversed. For thresholds 0, 40, 100 with colours A, B,
                // C, the loop gives 100, 60, 0 and the reversals give 0, 60, 100 with C, B, A, so
                // the thresholds ascend again but are measured from the other end.
                Array.Reverse(IFColors.ThrValColorBg);
                // The colour array is reversed along with the thresholds so each colour stays on
                // the threshold it had in the file; reversing only one of them would move every
                // colour to a different threshold.
                Array.Reverse(IFColors.ColorVectorBg);

                // Colours reach only the forms that are open right now; a closed demod or RDS form
                // is not touched. plotter1.TuneLineColorVector is indexed with the same k, so it
                // needs at least as many entries as HwFlux.VRXVector.
                for (int k = 0; k < HwFlux.VRXVector.Length; k++)
                {
                    // Apply IF color settings and VRX tune color
                    if (HwFlux.VRXVector[k].DemodFormOpen)
                    {
                        // The form receives IFColors after the background reordering above, so it
                        // sees the ascending, inverted thresholds rather than the file order.
                        HwFlux.VRXVector[k].DemodForm.ApplyColorSettings(IFColors);
                        // The tune colour is set per receiver: VRX k uses entry k of
                        // plotter1.TuneLineColorVector, not a value from the IF file.
                        HwFlux.VRXVector[k].DemodForm.ChangeTuneColor(plotter1.TuneLineColorVector[k]);
                    }
                    // Update RDS text color
                    if (HwFlux.VRXVector[k].RDSFormOpen)
                    {
                        // RDS text takes the same per-receiver colour, and ApplyVrxColorToRdsText
                        // is passed along as the second argument.
                        HwFlux.VRXVector[k].RDS.ChangeTextColor(plotter1.TuneLineColorVector[k], ApplyVrxColorToRdsText);
                    }
                }
            }
            catch (Exception ex)
            {
                // Whatever IFColors holds now, including any fields the failed load had already
                // replaced, is written over the file with no background inversion. The retry below
                // then reads a file built from those values.
                SaveIFColors(InvertPaletteBackground.No);
                // This retry is recursive. If the rewritten file still throws, for example because
                // a key read above is never written by SaveIFColors, or because applying the
                // colours to a VRX form fails, the load is not retried again.
                if (!ifColorsRetrying)
                {
                    ifColorsRetrying = true;
                    try { LoadIFColors(); }
                    finally { ifColorsRetrying = false; }
                }
            }
            // The result is 0 in every case, including after a failed load and its retry, so
            // callers cannot tell from it whether the file was read.
            return 0;
        }

        /// <summary>
        /// Writes the current IFColors to IFColorSetup.xml. The foreground palette is written as
        /// held; the invert argument only affects the background threshold and colour pair.
        /// </summary>
        private void SaveIFColors(InvertPaletteBackground invert)
        {
            string path = String.Format("{0}\\EVRIVEX\\FDM-SW2\\IFColorSetup.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // Opened with true, as in RestoreDefColors, before the keys are overwritten and saved.
            Xmlconfig Xm = new Xmlconfig(path, true);

            // update XML values
            Xm.Settings["SpectrumColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.SpectrumColor);
            Xm.Settings["GridColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.GridColor);
            Xm.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.GridLabelsColor);
            Xm.Settings["IFTuneRectAlpha"].intValue = IFColors.TuneRectAlpha;
            Xm.Settings["Mk1Color"].Value = SettingsUtilities.GetARGBColorString(IFColors.Mk1Color);
            Xm.Settings["Mk2Color"].Value = SettingsUtilities.GetARGBColorString(IFColors.Mk2Color);
            Xm.Settings["DeltaMkColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.DeltaMkColor);
            Xm.Settings["StatInfoColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.StatInfoColor);
            Xm.Settings["PlotInfoColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.PlotInfoColor);
            Xm.Settings["FillerColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.FillerColor);
            Xm.Settings["PersistanceColor"].Value = SettingsUtilities.GetARGBColorString(IFColors.PersistanceColor);
            Xm.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(IFColors.ThrValColor);
            Xm.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(IFColors.ColorVector);

            // With Yes, the background arrays are copied first and the copies are passed by ref to
            // clsDefForMiraLin.InvertBgArrays, so IFColors keeps its own arrays in their current
            // order and only the written values are transformed. With No, the arrays are written
            // exactly as held in memory, which after LoadIFColors is the reordered form produced
            // there.
            if (invert == InvertPaletteBackground.Yes)
            {
                double[] ThrValColorBg = new Double[IFColors.ThrValColorBg.Length];
                Color[] ColorVectorBg = new Color[IFColors.ColorVectorBg.Length];
                // Each copy is sized from its own source array, so the threshold and colour arrays
                // are copied in full even if their lengths differ.
                Array.Copy(IFColors.ThrValColorBg, ThrValColorBg, IFColors.ThrValColorBg.Length);
                Array.Copy(IFColors.ColorVectorBg, ColorVectorBg, IFColors.ColorVectorBg.Length);
                clsDefForMiraLin.InvertBgArrays(ref ThrValColorBg, ref ColorVectorBg);
                // The double thresholds go through IntVectorToString, the same writer used for the
                // foreground thresholds a few keys above.
                Xm.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(ThrValColorBg);
                Xm.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(ColorVectorBg);
            }
            else
            {
                Xm.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(IFColors.ThrValColorBg);
                Xm.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(IFColors.ColorVectorBg);
            }


            // Save runs only after every key has been set, so an exception while building the
            // values happens before anything is written by this call.
            Xm.Save(path);
        }

        /// <summary>
        /// Load Audio-Scope & Audio-Spectrum colors parameters from file and configure UI
        /// </summary>
        /// <returns>
        /// 0
        /// </returns>
        private int LoadAudioColors()
        {
            // Same structure as LoadIFColors: a single try covers reading, parsing, reordering and
            // applying the colours to the audio form.
            try
            {
                string path = String.Format("{0}\\EVRIVEX\\FDM-SW2\\AudioColorSetup.xml",
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                Xmlconfig Xm = new Xmlconfig(path, false);

                // Unlike the IF loader, this one reads TuneLineColor from the file and reads no
                // PersistanceColor key.
                AudioColors.SpectrumColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["SpectrumColor"].Value);
                AudioColors.TuneLineColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["TuneLineColor"].Value);
                AudioColors.TuneRectAlpha = Xm.Settings["AFTuneRectAlpha"].intValue;
                AudioColors.GridColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["GridColor"].Value);
                AudioColors.GridLabelsColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["GridLabelsColor"].Value);
                AudioColors.Mk1Color = SettingsUtilities.GetColorFromARGBString(Xm.Settings["Mk1Color"].Value);
                AudioColors.Mk2Color = SettingsUtilities.GetColorFromARGBString(Xm.Settings["Mk2Color"].Value);
                AudioColors.DeltaMkColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["DeltaMkColor"].Value);
                AudioColors.StatInfoColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["StatInfoColor"].Value);
                AudioColors.PlotInfoColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["PlotInfoColor"].Value);
                AudioColors.FillerColor = SettingsUtilities.GetColorFromARGBString(Xm.Settings["FillerColor"].Value);
                AudioColors.ThrValColor = SettingsUtilities.DoubleVectorFromString(Xm.Settings["PaletteThr"].Value);
                AudioColors.ColorVector = SettingsUtilities.ColorVectorFromString(Xm.Settings["PaletteColor"].Value);
                AudioColors.ThrValColorBg = SettingsUtilities.DoubleVectorFromString(Xm.Settings["PaletteThrBg"].Value);
                AudioColors.ColorVectorBg = SettingsUtilities.ColorVectorFromString(Xm.Settings["PaletteColorBg"].Value);

                // Attention to value order invert!
                for (int i = 0; i < AudioColors.ThrValColorBg.Length; i++)
                    AudioColors.ThrValColorBg[i] = 100.0f - AudioColors.ThrValColorBg[i];

                // Same background flip as for IF: thresholds become 100 - t, then the threshold
                // and colour arrays are reversed together. Thresholds 10, 50 become 90, 50 and
                // then 50, 90, and their two colours swap places with them.
                Array.Reverse(AudioColors.ThrValColorBg);
                Array.Reverse(AudioColors.ColorVectorBg);

                // Apply Audio colors settings
                if (AudioFormOpen)
                {
                    // Only the one audio form is updated, and only while AudioFormOpen is true;
                    // otherwise the loaded colours wait in AudioColors.
                    AudioForm.ApplyColorSettings(AudioColors);
                    // The active receiver's index picks which entry of
                    // plotter1.TuneLineColorVector colours the audio info. It is passed along with
                    // a fixed 0 as the first argument and the text AUDIO.
                    int RxIdx = ActiveRx.RxIdx;
                    AudioForm.SetAfIdInfo(0, RxIdx, "", "AUDIO", plotter1.TuneLineColorVector[RxIdx]);
                }
            }
            catch (Exception ex)
            {
                // This is the same recovery as for the IF colours: the current audio colours are
                // written and the load is retried recursively, at most once.
                SaveAudioColors(InvertPaletteBackground.No);
                if (!audioColorsRetrying)
                {
                    audioColorsRetrying = true;
                    try { LoadAudioColors(); }
                    finally { audioColorsRetrying = false; }
                }
            }
            // The result is always 0, whether the file loaded, was rewritten or failed again on
            // the retry.
            return 0;
        }

        /// <summary>
        /// Mirror of SaveIFColors for AudioColorSetup.xml. It writes TuneLineColor and has no
        /// PersistanceColor key; the invert argument again affects only the background pair.
        /// </summary>
        private void SaveAudioColors(InvertPaletteBackground invert)
        {
            string path = String.Format("{0}\\EVRIVEX\\FDM-SW2\\AudioColorSetup.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            Xmlconfig Xm = new Xmlconfig(path, true);

            // update XML values
            Xm.Settings["SpectrumColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.SpectrumColor);
            Xm.Settings["TuneLineColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.TuneLineColor);
            Xm.Settings["AFTuneRectAlpha"].intValue = AudioColors.TuneRectAlpha;
            Xm.Settings["GridColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.GridColor);
            Xm.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.GridLabelsColor);
            Xm.Settings["Mk1Color"].Value = SettingsUtilities.GetARGBColorString(AudioColors.Mk1Color);
            Xm.Settings["Mk2Color"].Value = SettingsUtilities.GetARGBColorString(AudioColors.Mk2Color);
            Xm.Settings["DeltaMkColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.DeltaMkColor);
            Xm.Settings["StatInfoColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.StatInfoColor);
            Xm.Settings["PlotInfoColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.PlotInfoColor);
            Xm.Settings["FillerColor"].Value = SettingsUtilities.GetARGBColorString(AudioColors.FillerColor);
            Xm.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(AudioColors.ThrValColor);
            Xm.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(AudioColors.ColorVector);

            // Yes passes copies through InvertBgArrays and leaves AudioColors unchanged; No writes
            // the in-memory background arrays in their current order.
            if (invert == InvertPaletteBackground.Yes)
            {
                double[] ThrValColorBg = new Double[AudioColors.ThrValColorBg.Length];
                Color[] ColorVectorBg = new Color[AudioColors.ColorVectorBg.Length];
                Array.Copy(AudioColors.ThrValColorBg, ThrValColorBg, AudioColors.ThrValColorBg.Length);
                Array.Copy(AudioColors.ColorVectorBg, ColorVectorBg, AudioColors.ColorVectorBg.Length);
                clsDefForMiraLin.InvertBgArrays(ref ThrValColorBg, ref ColorVectorBg);
                Xm.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(ThrValColorBg);
                Xm.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(ColorVectorBg);
            }
            else
            {
                Xm.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(AudioColors.ThrValColorBg);
                Xm.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(AudioColors.ColorVectorBg);
            }

            // This is the single write for this file; nothing is saved if an exception occurs
            // before this point.
            Xm.Save(path);
        }

        /// <summary>
        /// Opens the colour dialog modally and gives it two callbacks, LoadColorsCh1Ch2 and
        /// RestoreDefColors. The latter is the method above that rewrites all three colour files
        /// with defaults. ShowDialog blocks until the dialog closes, and the result is always 0.
        /// </summary>
        public int OpenColorSettings()
        {
            ColorSettingsForm CForm = new ColorSettingsForm(
                LoadColorsCh1Ch2,       // For save main spectrum settings
                RestoreDefColors        // To restore defaults
                );
            CForm.ShowDialog();
            return 0;
        }

        /// <summary>
        /// Initialize radio amateur band list
        /// </summary>
        private void InitRadioAmList()
        {
            // A new empty list replaces any previous one, so entries from an earlier load are
            // dropped before the table is read again.
            RadioAmBandList = new List<RadioAmBand>();
        }

        /// <summary>
        /// Update preset button values
        /// </summary>
        /// <param name="btn">
        /// Button object pointer
        /// </param>
        /// <param name="band">
        /// Radio amateur band
        /// </param>
        private void LoadPresetButton(Button btn, RadioAmBand band)
        {
            // A disabled band leaves its button unclickable and labelled "--", while an enabled
            // band shows its Label. Enabled is taken from the band on every call, so calling this
            // again after a table change can re-enable a button.
            btn.Enabled = band.Enabled;
            if (band.Enabled)
                btn.Text = band.Label;
            else btn.Text = "--";
        }

        /// <summary>
        /// Save current active band
        /// </summary>
        private void SaveCurrentBandStatus()
        {
            // Nothing is stored unless SaveRadioAmRxSettings is true.
            if (SaveRadioAmRxSettings)
            {
                // Find band id if contained in preset table
                int CurrBandId = TuningInRadioAmBand(HwFlux.UI_LoFreq);

                // A negative result from TuningInRadioAmBand means the LO frequency lies in none
                // of the listed bands, and then nothing is stored; otherwise the result is used as
                // the index into RadioAmBandList.
                if (CurrBandId >= 0)
                {
                    RadioAmBand RadioAmBand = RadioAmBandList[CurrBandId];
                    // The current LO frequency is written to the LoFreq of the band entry that
                    // contains it.
                    RadioAmBand.LoFreq = HwFlux.UI_LoFreq;
                    // Save VRX1
                    int Dummy = TuningInRadioAmBand(HwFlux.VRXVector[ActiveRx.RxIdx].UI_TuningFreq);
                    // This only tests that the active VRX's tuning frequency lies in some listed
                    // band; the returned index is not compared with CurrBandId.
                    if (Dummy >= 0)
                    {
                        // Only slot 0 of each receiver vector is written, and it is filled from
                        // the active receiver ActiveRx.RxIdx rather than from receiver 0. The mode
                        // is stored by name through Management.GetNameFromModeId, and the
                        // bandwidth as the filter value.
                        RadioAmBand.RxStatus[0] = VRXStatusVector[ActiveRx.RxIdx];
                        RadioAmBand.RxFreqVector[0] = HwFlux.VRXVector[ActiveRx.RxIdx].UI_TuningFreq;
                        RadioAmBand.RxModeVector[0] = Management.GetNameFromModeId(HwFlux.VRXVector[ActiveRx.RxIdx].UI_DemodType);
                        RadioAmBand.RxBwVector[0] = HwFlux.VRXVector[ActiveRx.RxIdx].UI_FilterBW;
                    }
                }
            }
        }

        /// <summary>
        /// Preset button click detect
        /// </summary>
        /// <param name="PresetIdx">
        /// Preset band index
        /// </param>
        private void PresetButtonCk(int PresetIdx)
        {
            // Select preset button
            SelectPresetButton(PresetIdx);
            // Save current band
            SaveCurrentBandStatus();
            // Change band-frequency
            SetFreqPresetCb(PresetIdx);
        }

        /// <summary>
        /// Check/Correct color setting 
        /// </summary>
        private void CheckColorInBandTable()
        {
            // The six columns are declared before ReadXml so the file's fields are read into these
            // named columns.
            DataTable BandTable = new DataTable("RadioAmBandTable");
            BandTable = new DataTable("RadioAmBandTable");
            BandTable.Columns.Add("Enabled");
            BandTable.Columns.Add("StartFreq");
            BandTable.Columns.Add("StopFreq");
            BandTable.Columns.Add("Label");
            BandTable.Columns.Add("Note");
            BandTable.Columns.Add("RGB");

            // The check runs only when the band file exists; a missing file is handled later by
            // the default path in LoadPresetTable.
            string path = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2Bands.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            if (File.Exists(path))
            {
                try
                {
                    // Each row's RGB text must split on ';' into at least three integers. A field
                    // with fewer parts throws IndexOutOfRangeException and an empty or non-numeric
                    // part throws FormatException, and either one ends in the catch block.
                    BandTable.ReadXml(path);
                    for (int i = 0; i < BandTable.Rows.Count; i++)
                    {
                        DataRow Row = BandTable.Rows[i];
                        string[] RGBString = Convert.ToString(Row["RGB"]).Split(';');
                        int R = Convert.ToInt32(RGBString[0]);
                        int G = Convert.ToInt32(RGBString[1]);
                        int B = Convert.ToInt32(RGBString[2]);
                    }
                }
                catch (Exception ex)
                {
                    // On any failure, every row gets OrangeRed written as 255;69;0 in the same
                    // R;G;B form, not only the row that failed, and the whole table is written
                    // back over the file.
                    Color correctcolor = Color.OrangeRed;
                    string correctcolorstring = correctcolor.R.ToString() + ";" + correctcolor.G.ToString() + ";" + correctcolor.B.ToString();
                    for (int i = 0; i < BandTable.Rows.Count; i++)
                    {
                        DataRow Row = BandTable.Rows[i];
                        Row["RGB"] = correctcolorstring;
                    }
                    // This write sits inside the catch block with no handler of its own, so if it
                    // fails the exception leaves the method.
                    BandTable.WriteXml(path);

                }
            }
        }

        /// <summary>
        /// Load preset table file
        /// </summary>
        private void LoadPresetTable()
        {
            // Create base table
            DataTable BandTable = new DataTable("RadioAmBandTable");
            BandTable.Columns.Add("Enabled");
            BandTable.Columns.Add("StartFreq");
            BandTable.Columns.Add("StopFreq");
            BandTable.Columns.Add("Label");
            BandTable.Columns.Add("Note");
            BandTable.Columns.Add("RGB");

            // The settings table holds one row per band and is matched to the band table by row
            // position, not by any key.
            DataTable SettingsTable = new DataTable("RadioAmSettingsTable");
            SettingsTable.Columns.Add("LoFreq");
            SettingsTable.Columns.Add("RxStatusVector");
            SettingsTable.Columns.Add("RxModeVector");
            SettingsTable.Columns.Add("RxFreqVector");
            SettingsTable.Columns.Add("RxBwVector");

            // Get preset table file (RxId=0 --> VRX1)
            string BandTablePath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2Bands.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // Only the RX1 settings file is read here, although SaveDefaultPresetTable also writes
            // an RX2 file.
            string SettingsTablePath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2BandsRX1.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // Load file
            try
            {
                // The list is emptied first so a reload does not append to old entries; rows added
                // before a later failure are still in the list when the catch runs.
                InitRadioAmList();
                BandTable.ReadXml(BandTablePath);
                SettingsTable.ReadXml(SettingsTablePath);
                // Load band list
                for (int i = 0; i < BandTable.Rows.Count; i++)
                {
                    DataRow BandTableRow = BandTable.Rows[i];
                    // The loop runs over the band table's rows, so a settings file with fewer rows
                    // throws IndexOutOfRangeException here, and the catch rebuilds both files with
                    // defaults.
                    DataRow SettingsRow = SettingsTable.Rows[i];

                    // Only the integer 1 counts as enabled; 0 or any other integer gives false,
                    // and a non-numeric value throws.
                    bool Enabled = (Convert.ToInt32(BandTableRow["Enabled"]) == 1);
                    long StartFreq = Convert.ToInt64(BandTableRow["StartFreq"]);
                    long StopFreq = Convert.ToInt64(BandTableRow["StopFreq"]);
                    string Label = Convert.ToString(BandTableRow["Label"]);
                    // Force central frequency is inside limits
                    long LoFreq = Convert.ToInt64(SettingsRow["LoFreq"]);
                    // A stored LO frequency outside the band is replaced by the band centre, using
                    // integer division: StartFreq 7000000, StopFreq 7200000 and LoFreq 6900000
                    // give (7000000 + 7200000) / 2 = 7100000. A value equal to either limit counts
                    // as inside.
                    if (LoFreq < StartFreq || LoFreq > StopFreq)
                        LoFreq = (StartFreq + StopFreq) / 2;
                    // Get color
                    string[] RGB = Convert.ToString(BandTableRow["RGB"]).Split(';');
                    // Get settings
                    string[] StatusV = Convert.ToString(SettingsRow["RxStatusVector"]).Split(';');
                    string[] ModeV = Convert.ToString(SettingsRow["RxModeVector"]).Split(';');
                    string[] FreqV = Convert.ToString(SettingsRow["RxFreqVector"]).Split(';');
                    string[] FilterV = Convert.ToString(SettingsRow["RxBwVector"]).Split(';');
                    // Create vectors
                    VRXButtonStatus[] RxStatusVector = new VRXButtonStatus[FreqV.Length];
                    long[] RxFreqVector = new long[FreqV.Length];
                    int[] RxBwVector = new int[FreqV.Length];
                    // Color.FromArgb with three arguments gives an opaque colour and throws
                    // ArgumentException for any component outside 0 to 255, which also ends in the
                    // default path.
                    Color LimitLinesColor = Color.FromArgb(Convert.ToInt32(RGB[0]), Convert.ToInt32(RGB[1]), Convert.ToInt32(RGB[2]));
                    for (int k = 0; k < RxFreqVector.Length; k++)
                    {
                        // Frequencies are parsed with Convert.ToInt32 before being stored as long,
                        // so a value above 2147483647 throws OverflowException and leads to the
                        // defaults. Any integer casts to VRXButtonStatus, including ones that
                        // match no named value.
                        RxFreqVector[k] = Convert.ToInt32(FreqV[k]);
                        RxBwVector[k] = Convert.ToInt32(FilterV[k]);
                        RxStatusVector[k] = (VRXButtonStatus)Convert.ToInt32(StatusV[k]);
                    }
                    // Get note
                    string Note = Convert.ToString(BandTableRow["Note"]);
                    // Add to list
                    RadioAmBandList.Add(
                        new RadioAmBand(Enabled, StartFreq, StopFreq, Label, LoFreq, RxStatusVector, ModeV, RxFreqVector, RxBwVector, Note, LimitLinesColor));
                }
                // ConfigurePresetButtons reads indexes 0 to 15, so a table with fewer than 16 rows
                // throws here, and the catch replaces both files with defaults.
                ConfigurePresetButtons();
                LoadRadioAmBandOnPlot(); // Load bands on plot
            }
            catch
            {
                // After the files are rewritten, the buttons and plot bands are built from
                // RadioAmBandList as it stands once SaveDefaultPresetTable returns. An exception
                // in this block is not caught and leaves the method.
                SaveDefaultPresetTable();
                ConfigurePresetButtons();
                LoadRadioAmBandOnPlot(); // Load bands on plot
            }
        }

        /// <summary>
        /// Save band config to file
        /// </summary>
        private void SaveDefaultPresetTable()
        {
            // Get preset table file
            string BandTablePath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2Bands.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            string SettingsTablePath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2BandsRX1.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // The default data is created first and then turned into the two DataTables that are
            // written below.
            CreateDefaultPresetTable();
            DataTable BandTable = GenerateRadioAmBandDataTable();
            DataTable SettingsTable = GenerateRadioAmSettingsDataTable();
            // The band file is written before the settings file, so if the settings write fails,
            // the band file has already been replaced.
            BandTable.WriteXml(BandTablePath);
            SettingsTable.WriteXml(SettingsTablePath);
            // VRX2
            SettingsTablePath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2BandsRX2.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // The same settings table written for VRX1 is written again for VRX2, so both
            // receivers start from identical file content.
            SettingsTable.WriteXml(SettingsTablePath);
        }

        /// <summary>
        /// Save preset table
        /// </summary>
        private void SavePresetTable()
        {
            // Get preset table file
            string BandTablePath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2Bands.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            string SettingsTablePath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2BandsRX1.xml",
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            // Only the VRX1 settings file is written here; FDMSW2BandsRX2.xml keeps whatever it
            // last held.
            DataTable BandTable = GenerateRadioAmBandDataTable();
            DataTable SettingsTable = GenerateRadioAmSettingsDataTable(); // VRX1
            BandTable.WriteXml(BandTablePath);
            SettingsTable.WriteXml(SettingsTablePath);
        }

        /// <summary>
        /// Load radio amateur band list on plot
        /// </summary>
        private void LoadRadioAmBandOnPlot()
        {
            int Count = 0;

            for (int i = 0; i < RadioAmBandList.Count; i++)
            {
                if (RadioAmBandList[i].Enabled) Count++;
            }
            // plotter1 gets a new list rather than having its old one cleared. Every band is added
            // whether it is enabled or not, each with its start, stop and limit-line colour.
            plotter1.RadioAmBandList = new List<RadioAmBandPlot>();
            foreach (RadioAmBand Band in RadioAmBandList)
            {
                plotter1.RadioAmBandList.Add(new RadioAmBandPlot(Band.StartFreq, Band.StopFreq, Band.LimitLinesColor));
            }
        }

        /// <summary>
        /// Configure preset button
        /// </summary>
        private void ConfigurePresetButtons()
        {
            // Button n shows RadioAmBandList[n - 1]. The list must hold at least 16 entries or
            // ArgumentOutOfRangeException is thrown, and entries after the 16th get no button.
            LoadPresetButton(btnPreset1, RadioAmBandList[0]);
            LoadPresetButton(btnPreset2, RadioAmBandList[1]);
            LoadPresetButton(btnPreset3, RadioAmBandList[2]);
            LoadPresetButton(btnPreset4, RadioAmBandList[3]);
            LoadPresetButton(btnPreset5, RadioAmBandList[4]);
            LoadPresetButton(btnPreset6, RadioAmBandList[5]);
            LoadPresetButton(btnPreset7, RadioAmBandList[6]);
            LoadPresetButton(btnPreset8, RadioAmBandList[7]);
            LoadPresetButton(btnPreset9, RadioAmBandList[8]);
            LoadPresetButton(btnPreset10, RadioAmBandList[9]);
            LoadPresetButton(btnPreset11, RadioAmBandList[10]);
            LoadPresetButton(btnPreset12, RadioAmBandList[11]);
            LoadPresetButton(btnPreset13, RadioAmBandList[12]);
            LoadPresetButton(btnPreset14, RadioAmBandList[13]);
            LoadPresetButton(btnPreset15, RadioAmBandList[14]);
            LoadPresetButton(btnPreset16, RadioAmBandList[15]);
        }

        /// <summary>
        /// Change band preset buttons (band frequency setting)
        /// </summary>
        /// <param name="BandId">
        /// Band index
        /// </param>
        private void SelectPresetButton(int BandId)
        {
            // Each button is told whether it is the selected one by comparing BandId with its
            // fixed index, 0 to 15, and each call also receives BandId itself. A BandId outside
            // that range marks none of them as selected.
            ChangePresetButtonBorderColor(btnPreset1, BandId == 0, BandId);
            ChangePresetButtonBorderColor(btnPreset2, BandId == 1, BandId);
            ChangePresetButtonBorderColor(btnPreset3, BandId == 2, BandId);
            ChangePresetButtonBorderColor(btnPreset4, BandId == 3, BandId);
            ChangePresetButtonBorderColor(btnPreset5, BandId == 4, BandId);
            ChangePresetButtonBorderColor(btnPreset6, BandId == 5, BandId);
            ChangePresetButtonBorderColor(btnPreset7, BandId == 6, BandId);
            ChangePresetButtonBorderColor(btnPreset8, BandId == 7, BandId);
            ChangePresetButtonBorderColor(btnPreset9, BandId == 8, BandId);
            ChangePresetButtonBorderColor(btnPreset10, BandId == 9, BandId);
            ChangePresetButtonBorderColor(btnPreset11, BandId == 10, BandId);
            ChangePresetButtonBorderColor(btnPreset12, BandId == 11, BandId);
            ChangePresetButtonBorderColor(btnPreset13, BandId == 12, BandId);
            ChangePresetButtonBorderColor(btnPreset14, BandId == 13, BandId);
            ChangePresetButtonBorderColor(btnPreset15, BandId == 14, BandId);
            ChangePresetButtonBorderColor(btnPreset16, BandId == 15, BandId);
        }
    }
}
