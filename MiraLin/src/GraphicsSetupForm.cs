/*
 * Shows a settings dialog that copies plot, waterfall and S-meter settings from XML settings files
 * into its controls, and writes them back when the user confirms. The constructor fills the
 * controls through four loaders: one reads the file named by the caller, and the other three read
 * the shared FDMSW1MainSetup file under the user application data folder. OK and Apply both run
 * the same check-then-save sequence. Apply then calls back into the owner with RestartServerFlg,
 * while OK only closes the dialog. Closing discards unsaved edits, but anything already saved by
 * Apply stays on disk.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class GraphicsSetupForm : Form
    {
        /// <summary>
        /// File name, relative to Application.UserAppDataPath, that holds the main spectrum and
        /// waterfall settings; it is set once in the constructor and used by both LoadGraphSetup
        /// and SaveGraphSetup.
        /// </summary>
        private string SetupFname = "";

        public GraphicsSetupForm(string setupFname, Func<bool,int> ApplyRoutine, Func<int> OpenColoSettingsRoutine)
        {
            InitializeComponent();
            SetupFname = setupFname;
            this.applyRoutine = ApplyRoutine;
            this.openColoSettingsRoutine = OpenColoSettingsRoutine;
            // The loaders must run after InitializeComponent, because they assign to the
            // designer-created controls; each assignment goes through the control's range checks.
            LoadGraphSetup();
            LoadAudioGraphSetup();
            LoadIFGraphSetup();
            LoadMainSettingsFromFile();
            // These three controls stay hidden, but they are still loaded and saved, so their
            // stored values are written back as read unless the file changes in between.
            chkEnableSpectrum.Visible = false;
            lblVertRes.Visible = false;
            comboVertRes.Visible = false;
        }

        private void LoadMainSettingsFromFile()
        {
            // The stored values must fit the controls: a DelayMs outside 10..20000, or a combo
            // preset index beyond its item count, makes the Value or SelectedIndex setter throw
            // ArgumentOutOfRangeException.
            Xmlconfig cf = new Xmlconfig(Application.UserAppDataPath + "\\FDMSW1MainSetup", false);
            if (cf.Settings["FillUnderTrace"].intValue == 1)
                chkFill.Checked = true;
            else
                chkFill.Checked = false;
            numDelay.Value = cf.Settings["DelayMs"].intValue;
            comboFreqUnits.SelectedIndex = cf.Settings["FreqMeasUnits"].intValue;
            comboSmeterRise.SelectedIndex = cf.Settings["SmeterRisePreset"].intValue;
            comboSmeterFall.SelectedIndex = cf.Settings["SmeterFallPreset"].intValue;
            // PlotDataSize is stored one-based and the combo is zero-based, so stored 1 selects
            // "8bit" (index 0) and stored 2 selects "16bit" (index 1).
            comboVertRes.SelectedIndex = cf.Settings["PlotDataSize"].intValue - 1;
            if (cf.Settings["EnableSpectrum"].intValue == 1)
                chkEnableSpectrum.Checked = true;
            else
                chkEnableSpectrum.Checked = false;
            if (cf.Settings["LockForms"].intValue == 1)
                chkLockPos.Checked = true;
            else
                chkLockPos.Checked = false;
            chkAddStamps.Checked = (cf.Settings["GenerateTimeStamp"].intValue == 1);
        }

        private void SaveMainSettings()
        {
            Xmlconfig cf = new Xmlconfig(Application.UserAppDataPath + "\\FDMSW1MainSetup", true);
            if (chkFill.Checked)
                cf.Settings["FillUnderTrace"].intValue = 1;
            else
                cf.Settings["FillUnderTrace"].intValue = 0;
            cf.Settings["DelayMs"].intValue = (int)numDelay.Value;
            cf.Settings["FreqMeasUnits"].intValue = comboFreqUnits.SelectedIndex;
            cf.Settings["SmeterRisePreset"].intValue = comboSmeterRise.SelectedIndex;
            cf.Settings["SmeterFallPreset"].intValue = comboSmeterFall.SelectedIndex;
            // This reverses the one-based mapping used on load: index 1 ("16bit") is saved as 2.
            cf.Settings["PlotDataSize"].intValue = comboVertRes.SelectedIndex + 1;
            cf.Settings["EnableSpectrum"].intValue = chkEnableSpectrum.Checked ? 1 : 0;
            cf.Settings["LockForms"].intValue = chkLockPos.Checked ? 1 : 0;
            cf.Settings["GenerateTimeStamp"].intValue = chkAddStamps.Checked ? 1 : 0;
            cf.Save(Application.UserAppDataPath + "\\FDMSW1MainSetup");
        }

        private void LoadGraphSetup()
        {
            Xmlconfig cf = new Xmlconfig(Application.UserAppDataPath + "\\" + SetupFname, false);
            // NumericUpDown rejects values outside its Minimum..Maximum range, for example a
            // reference level above 20 or a division count below 2, so the file must hold in-range
            // numbers.
            numRefLevel.Value = Convert.ToDecimal(cf.Settings["PlotRefLevel"].intValue);
            numPointPerDiv.Value = Convert.ToDecimal(cf.Settings["PlotPointPerDiv"].intValue);
            numDivNumber.Value = Convert.ToDecimal(cf.Settings["PlotDivNumber"].intValue);
            numHzDiv.Value = cf.Settings["FreqGridStep"].intValue;
            // If this turns the box on, it raises CheckedChanged, which hides the reference level
            // controls. If the stored value leaves the box unchecked, no event fires and they stay
            // visible as designed.
            chkUsePlotDefault.Checked = (cf.Settings["UseDefaultPlotScale"].intValue == 1);
            numAudWfallMax.Value = Convert.ToDecimal(cf.Settings["WfallMax"].intValue);
            numWfallMin.Value = Convert.ToDecimal(cf.Settings["WfallMin"].intValue);
            numPlotAvg.Value = Convert.ToDecimal(cf.Settings["PlotAvgDepth"].intValue);
            int speed = cf.Settings["WfallUpdatePeriod"].intValue;
            // Maps the stored period in seconds to a combo position; for example 5 selects index 2
            // ("5s"). A value with no matching case leaves the selection unset at -1.
            switch (speed)
            {
                case 5:
                    comboWfallScale.SelectedIndex = 2;
                    break;
                case 10:
                    comboWfallScale.SelectedIndex = 3;
                    break;
                case 0:
                    comboWfallScale.SelectedIndex = 0;
                    break;
                case 2:
                    comboWfallScale.SelectedIndex = 1;
                    break;
                case 20:
                    comboWfallScale.SelectedIndex = 4;
                    break;
                case 40:
                    comboWfallScale.SelectedIndex = 5;
                    break;
            }

        }

        private void LoadAudioGraphSetup()
        {
            Xmlconfig cf = new Xmlconfig(Application.UserAppDataPath + "\\FDMSW1MainSetup", false);
            // The audio plot values are stored as floats, except the division count and fill flag.
            // They are converted to decimal for the controls, so a stored -55.5 would show rounded
            // to the control's whole-number display.
            numAudioRefLevel.Value = Convert.ToDecimal(cf.Settings["AudioFormPlotRefLevel"].floatValue);
            numAudioPointPerDiv.Value = Convert.ToDecimal(cf.Settings["AudioFormPointPerDiv"].floatValue);
            numAudioDivNumber.Value = cf.Settings["AudioFormPlotDivNum"].intValue;
            numAudioHzDiv.Value = Convert.ToDecimal(cf.Settings["AudioFormHzPerDiv"].floatValue);
            numAudioWfallMax.Value = Convert.ToDecimal(cf.Settings["AudioFormWfallMax"].floatValue);
            numAudioWfallMin.Value = Convert.ToDecimal(cf.Settings["AudioFormWfallMin"].floatValue);
            chkAudioFill.Checked = (cf.Settings["AudioFormFill"].intValue == 1);
        }
        private void LoadIFGraphSetup()
        {
            Xmlconfig cf = new Xmlconfig(Application.UserAppDataPath + "\\FDMSW1MainSetup", false);
            numIFRefLevel.Value = Convert.ToDecimal(cf.Settings["DemodFormPlotRefLevel"].floatValue);
            numIFPointPerDiv.Value = Convert.ToDecimal(cf.Settings["DemodFormPointPerDiv"].floatValue);
            numIFDivNumber.Value = cf.Settings["DemodFormPlotDivNum"].intValue;
            numIFHzDiv.Value = Convert.ToDecimal(cf.Settings["DemodFormHzPerDiv"].floatValue);
            numIFWfallMax.Value = Convert.ToDecimal(cf.Settings["DemodFormWfallMax"].floatValue);
            numIFWfallMin.Value = Convert.ToDecimal(cf.Settings["DemodFormWfallMin"].floatValue);
            chkIFFill.Checked = (cf.Settings["DemodFormFill"].intValue == 1);
        }

        private void SaveGraphSetup()
        {
            Xmlconfig cf = new Xmlconfig(Application.UserAppDataPath + "\\" + SetupFname, true);
            cf.Settings["PlotRefLevel"].intValue = Convert.ToInt32(numRefLevel.Value);
            cf.Settings["PlotPointPerDiv"].intValue = Convert.ToInt32(numPointPerDiv.Value);
            cf.Settings["PlotDivNumber"].intValue = Convert.ToInt32(numDivNumber.Value);
            cf.Settings["FreqGridStep"].intValue = (int)numHzDiv.Value;
            if (chkUsePlotDefault.Checked)
                cf.Settings["UseDefaultPlotScale"].intValue = 1;
            else
                cf.Settings["UseDefaultPlotScale"].intValue = 0;
            cf.Settings["WfallMax"].intValue = Convert.ToInt32(numAudWfallMax.Value);
            cf.Settings["WfallMin"].intValue = Convert.ToInt32(numWfallMin.Value);
            cf.Settings["PlotAvgDepth"].intValue = Convert.ToInt32(numPlotAvg.Value);
            int speed = 0;
            // This is the inverse of the load switch. Index 3 saves 10, and an unset index of -1
            // falls through every case, so it saves the initial 0, the same as "Fast".
            switch (comboWfallScale.SelectedIndex)
            {
                case 0:
                    speed = 0;
                    break;
                case 1:
                    speed = 2;
                    break;
                case 2:
                    speed = 5;
                    break;
                case 3:
                    speed = 10;
                    break;
                case 4:
                    speed = 20;
                    break;
                case 5:
                    speed = 40;
                    break;
            }
            cf.Settings["WfallUpdatePeriod"].intValue = speed;
            cf.Save(Application.UserAppDataPath + "\\" + SetupFname);
        }

        /// <summary>
        /// Set by CheckRestart on each OK or Apply; it is true only when the vertical resolution
        /// choice differs from the PlotDataSize already on disk.
        /// </summary>
        public bool RestartServerFlg;
        /// <summary>
        /// Owner callback run by Apply with the restart flag; its int result is ignored.
        /// </summary>
        private Func<bool,int> applyRoutine;
        private Func<int> openColoSettingsRoutine;        

        /// <summary>
        /// This must run before SaveMainSettings. Once the file holds the new PlotDataSize, the
        /// comparison would see the value just written and always clear the flag.
        /// </summary>
        private void CheckRestart()
        {
            Xmlconfig cf = new Xmlconfig(Application.UserAppDataPath + "\\FDMSW1MainSetup", false);
            // This uses the same one-based to zero-based shift as the loader, so stored 2 compares
            // against index 1.
            int oldVal = cf.Settings["PlotDataSize"].intValue - 1;
            RestartServerFlg = false;
            if (comboVertRes.SelectedIndex != oldVal)
                RestartServerFlg = true;

        }

        private void SaveAudioGraphSetup()
        {
            // Each save method opens FDMSW1MainSetup on its own and writes it back. The audio, IF
            // and main saves therefore touch the same file one after another, in the order the
            // button handlers call them.
            Xmlconfig cf = new Xmlconfig(Application.UserAppDataPath + "\\FDMSW1MainSetup", true);
            cf.Settings["AudioFormPlotRefLevel"].floatValue = Convert.ToSingle(numAudioRefLevel.Value);
            cf.Settings["AudioFormPointPerDiv"].floatValue = Convert.ToSingle(numAudioPointPerDiv.Value);
            cf.Settings["AudioFormPlotDivNum"].intValue = Convert.ToInt32(numAudioDivNumber.Value);
            cf.Settings["AudioFormHzPerDiv"].floatValue = Convert.ToSingle(numAudioHzDiv.Value);
            cf.Settings["AudioFormWfallMax"].floatValue = Convert.ToSingle(numAudioWfallMax.Value);
            cf.Settings["AudioFormWfallMin"].floatValue = Convert.ToSingle(numAudioWfallMin.Value);
            cf.Settings["AudioFormFill"].intValue = chkAudioFill.Checked ? 1:0;
            cf.Save(Application.UserAppDataPath + "\\FDMSW1MainSetup");
        }
        private void SaveIFGraphSetup()
        {
            Xmlconfig cf = new Xmlconfig(Application.UserAppDataPath + "\\FDMSW1MainSetup", true);
            cf.Settings["DemodFormPlotRefLevel"].floatValue = Convert.ToSingle(numIFRefLevel.Value);
            cf.Settings["DemodFormPointPerDiv"].floatValue = Convert.ToSingle(numIFPointPerDiv.Value);
            cf.Settings["DemodFormPlotDivNum"].intValue = Convert.ToInt32(numIFDivNumber.Value);
            cf.Settings["DemodFormHzPerDiv"].floatValue = Convert.ToSingle(numIFHzDiv.Value);
            cf.Settings["DemodFormWfallMax"].floatValue = Convert.ToSingle(numIFWfallMax.Value);
            cf.Settings["DemodFormWfallMin"].floatValue = Convert.ToSingle(numIFWfallMin.Value);
            cf.Settings["DemodFormFill"].intValue = chkIFFill.Checked ? 1:0;
            cf.Save(Application.UserAppDataPath + "\\FDMSW1MainSetup");
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            // CheckRestart comes first so it sees the old PlotDataSize, and then all four groups
            // are written.
            CheckRestart();
            SaveGraphSetup();
            SaveAudioGraphSetup();
            SaveIFGraphSetup();
            SaveMainSettings();
            // Assigning DialogResult closes a modally shown form. The owner is not called back
            // here, so it has to read RestartServerFlg itself.
            DialogResult = DialogResult.OK;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            CheckRestart();
            SaveGraphSetup();
            SaveAudioGraphSetup();
            SaveIFGraphSetup();
            SaveMainSettings();
            // Unlike OK, Apply keeps the dialog open and hands the owner the flag computed in
            // CheckRestart above.
            applyRoutine.Invoke(RestartServerFlg);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Nothing is saved here; only edits not yet written by Apply are lost.
            DialogResult = DialogResult.Cancel;
        }

        private void chkUsePlotDefault_CheckedChanged(object sender, EventArgs e)
        {
            // With auto reference level on, the manual reference level is hidden, but its value is
            // still saved and reloaded.
            lblRefLevel.Visible = !chkUsePlotDefault.Checked;
            numRefLevel.Visible = !chkUsePlotDefault.Checked;
        }

        private void btnColorSetting_Click(object sender, EventArgs e)
        {
            // Color editing is left entirely to the owner's callback; its int result is ignored.
            openColoSettingsRoutine.Invoke();
        }

    }
}
