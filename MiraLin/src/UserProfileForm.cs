/*
 * Manages eight profile slots, each a directory under the user's documents EVRIVEX\FDM-SW2 folder
 * that holds copies of the application's setting files. The constructor runs LoadProfileConfig,
 * which fills the parallel arrays pathProfile and nameProfile (index 0–7, "free" marking an empty
 * slot), the active slot and the window position from an XML config, then paints the buttons. Slot
 * buttons only set selectedProfile. Load makes that slot active and hands it to applyRoutine. Save
 * names the slot, creates its directory and copies files into it, and Delete clears it. Load,
 * Save, Delete and closing the form write the config through SaveProfileConfig, and all but Load
 * report the result through UpdateProfileData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace MiraLin
{
    public partial class UserProfileForm : Form
    {
        /// <summary>
        /// Slot count for both arrays; SelectPresetButton indexes nameProfile[0] to nameProfile[7]
        /// and eight buttons directly, so a different value needs matching buttons.
        /// </summary>
        private const int PROFILES_COUNT = 8;

        /// <summary>
        /// Directory of each slot; null or "" means the slot is empty, and SaveProfileConfig turns
        /// "" into null.
        /// </summary>
        private string[] pathProfile;
        /// <summary>
        /// Display name of each slot: the last segment of its directory, or "free" when the slot is
        /// empty.
        /// </summary>
        private string[] nameProfile;
        /// <summary>
        /// Slot the user last clicked; -1 means none, and the Load, Save and Delete handlers refuse
        /// to act while it is negative.
        /// </summary>
        private int selectedProfile = -1;
        /// <summary>
        /// Slot whose settings are in use, persisted under SelectedProfile; -1 means none.
        /// </summary>
        private int activeProfile = -1;
        private string ConfigFilePath;
        public string SerialNumber;
        public string OKSerialNumber;

        /// <summary>
        /// Invoked from ChangeProfileBtn with the restart flag, the sample-rate-changed flag, the
        /// slot index and the slot directory.
        /// </summary>
        private Func<bool, bool, int, string, int> applyRoutine;

        /// <summary>
        /// Receives the active slot, its directory ("" when there is none), and a flag that is true
        /// only when the form is closing.
        /// </summary>
        private Func<int, string, bool, int> UpdateProfileData;
        /// <summary>
        /// Invoked in btnNewProfile_Click just before SaveNewProfile copies the setting files.
        /// </summary>
        private Func<int> applySaveSetting;
        /// <summary>
        /// Current sample-rate id, compared in LoadInfoOldProfile with the value stored in the
        /// profile.
        /// </summary>
        private Func<int> getSampleRate;

        /// <summary>
        /// Result of LoadInfoOldProfile, passed on to applyRoutine.
        /// </summary>
        bool ChangeFsample;
        /// <summary>
        /// Selects which DefaultIdSampleRateF{n} key LoadInfoOldProfile reads; for example, 2 reads
        /// DefaultIdSampleRateF2.
        /// </summary>
        int FluxIdxR;

        /// <summary>
        /// Set to true again before every applyRoutine call in ChangeProfileBtn.
        /// </summary>
        bool RestartDemodThread = true;

        /// <summary>
        /// Window position read from the config and applied in the Load event; SaveProfileConfig
        /// stores the form's current Location.
        /// </summary>
        private int locX, locY;

        /// <summary>
        /// Callbacks are stored before LoadProfileConfig runs, and LoadProfileConfig must come
        /// before SelectPresetButton because it allocates nameProfile.
        /// </summary>
        public UserProfileForm(string serialNum, string OKserialNum, Func<bool, bool, int, string, int> ApplyRoutine, int FluxIdx,
            Func<int, string, bool, int> updateProfileData, int openVrx, Func<int> ApplySaveSetting, Func<int> GetSampleRate)
        {
            InitializeComponent();

            // Holds the active slot, the eight slot paths and the window position.
            ConfigFilePath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMDProfileConfig.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            SerialNumber = serialNum;
            OKSerialNumber = OKserialNum;

            applyRoutine = ApplyRoutine;

            UpdateProfileData = updateProfileData;
            applySaveSetting = ApplySaveSetting;
            getSampleRate = GetSampleRate;

            FluxIdxR = FluxIdx;

            // Also sets selectedProfile equal to activeProfile, so the active slot starts
            // highlighted.
            LoadProfileConfig();

            SelectPresetButton(selectedProfile);

            // For example, active index 2 named "Contest" shows "User Profile Active n.3:
            // Contest".
            if (activeProfile == -1) labelUserProfile.Text = "User Profile Active: --- not stored ---";
            else labelUserProfile.Text = "User Profile Active n." + (activeProfile + 1).ToString() + ": " + nameProfile[activeProfile];
        }

        private void UserProfileForm_Load(object sender, EventArgs e)
        {
            // Fields keep their default 0 when the config has no position keys, so the form then
            // opens at 0,0.
            Location = new Point(locX, locY);
        }

        private void UserProfileForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the slots and the current window position, then reports the active profile
            // with the closing flag set to true.
            SaveProfileConfig();
            UpdateProfileData(activeProfile, activeProfile < 0 ? "" : pathProfile[activeProfile], true);
        }

        /// <summary>
        /// Slot buttons only move the highlight; nothing is applied until Load is pressed.
        /// </summary>
        private void btnProfile1_Click(object sender, EventArgs e)
        {
            selectedProfile = 0;
            SelectPresetButton(0);
        }

        private void btnProfile2_Click(object sender, EventArgs e)
        {
            selectedProfile = 1;
            SelectPresetButton(1);
        }

        private void btnProfile3_Click(object sender, EventArgs e)
        {
            selectedProfile = 2;
            SelectPresetButton(2);
        }

        private void btnProfile4_Click(object sender, EventArgs e)
        {
            selectedProfile = 3;
            SelectPresetButton(3);
        }

        private void btnProfile5_Click(object sender, EventArgs e)
        {
            selectedProfile = 4;
            SelectPresetButton(4);
        }

        private void btnProfile6_Click(object sender, EventArgs e)
        {
            selectedProfile = 5;
            SelectPresetButton(5);
        }

        private void btnProfile7_Click(object sender, EventArgs e)
        {
            selectedProfile = 6;
            SelectPresetButton(6);
        }

        private void btnProfile8_Click(object sender, EventArgs e)
        {
            selectedProfile = 7;
            SelectPresetButton(7);
        }

        /// <summary>
        /// Needs a selected, non-empty slot. It activates that slot, applies it via
        /// ChangeProfileBtn, repaints and persists, but does not call UpdateProfileData.
        /// </summary>
        private void buttonLoadProfile_Click(object sender, EventArgs e)
        {
            if (selectedProfile >= 0)
            {
                if (pathProfile[selectedProfile] != null && pathProfile[selectedProfile] != "")
                {
                    activeProfile = selectedProfile;
                    ChangeProfileBtn();
                    SelectPresetButton(activeProfile);
                    labelUserProfile.Text = "User Profile Active n." + (activeProfile + 1).ToString() + ": " + nameProfile[activeProfile];
                    SaveProfileConfig();
                }
                else MessageBox.Show("No Profile stored", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else MessageBox.Show("Please select a profile", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens the naming group prefilled: an empty slot gets "Profile{n}" (slot index 4 gives
        /// "Profile5", which fits the 8-character limit), and a stored slot keeps its current name.
        /// </summary>
        private void buttonSaveNewProfile_Click(object sender, EventArgs e)
        {
            if (selectedProfile >= 0)
            {
                string actualName = nameProfile[selectedProfile];
                if (actualName == "free") txtNameProfile.Text = "Profile" + (selectedProfile + 1).ToString();
                else txtNameProfile.Text = actualName;
                groupProfileName.Visible = true;
            }
            else MessageBox.Show("Please select a profile", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Confirms the name typed in the naming group and stores the current settings into the
        /// selected slot.
        /// </summary>
        private void btnNewProfile_Click(object sender, EventArgs e)
        {
            string nameNewProfile = txtNameProfile.Text;
            // Longer names are cut to 8 characters: "ContestNight" becomes "ContestN".
            if (nameNewProfile.Length > 8) nameNewProfile = nameNewProfile.Substring(0, 8);
            // The name becomes a directory name, so names that are blank, made only of spaces and
            // dots (such as "..."), or that contain invalid file-name characters are rejected.
            if (nameNewProfile.Trim().Trim('.') == "" || nameNewProfile.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show("Invalid profile name", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A freshly saved slot becomes the active one.
            activeProfile = selectedProfile;
            nameProfile[selectedProfile] = nameNewProfile;
            // The path depends only on the name, so two slots given the same name share one
            // directory; Delete checks for this before removing files.
            pathProfile[selectedProfile] = string.Format("{0}\\EVRIVEX\\FDM-SW2", Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + "\\" + nameProfile[selectedProfile];
            if (!Directory.Exists(pathProfile[selectedProfile])) Directory.CreateDirectory(pathProfile[selectedProfile]);

            applySaveSetting();

            // Existing files in the directory are overwritten.
            SaveNewProfile(pathProfile[selectedProfile]);

            SaveProfileConfig();
            SelectPresetButton(selectedProfile);
            labelUserProfile.Text = "User Profile Active n." + (activeProfile + 1).ToString() + ": " + nameProfile[activeProfile];
            groupProfileName.Visible = false;

            // Flag false: the form stays open.
            UpdateProfileData(activeProfile, activeProfile < 0 ? "" : pathProfile[activeProfile], false);
        }

        private void btnCancelSaveProfile_Click(object sender, EventArgs e)
        {
            groupProfileName.Visible = false;
        }

        private void buttonExitProfile_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the selected slot after confirmation, but only if another stored slot remains.
        /// </summary>
        private void buttonDeleteProfile_Click(object sender, EventArgs e)
        {
            if (selectedProfile >= 0)
            {
                if (pathProfile[selectedProfile] != null && pathProfile[selectedProfile] != "")
                {
                    DialogResult dialogResult = MessageBox.Show("Do you really want to delete profile '" + nameProfile[selectedProfile] + "' ?", "Warning",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // FindIndexTot counts non-free slots and must exceed 1, so the last stored
                        // profile cannot be deleted.
                        int IndexTot = FindIndexTot();
                        if (IndexTot > 1)
                        {

                            // The directory is removed recursively only when no other slot points
                            // at the same path (compared case-insensitively); a match count of 1
                            // means only this slot uses it.
                            if (Directory.Exists(pathProfile[selectedProfile]) && Array.FindAll(pathProfile, p => string.Equals(p, pathProfile[selectedProfile], StringComparison.OrdinalIgnoreCase)).Length == 1) System.IO.Directory.Delete(pathProfile[selectedProfile], true);
                            pathProfile[selectedProfile] = null;
                            nameProfile[selectedProfile] = "free";

                            // Deleting the active slot leaves no profile active.
                            if (activeProfile == selectedProfile) { activeProfile = -1; }

                            SelectPresetButton(activeProfile);

                            if (activeProfile == -1) labelUserProfile.Text = "User Profile Active: --- not stored ---";
                            else labelUserProfile.Text = "User Profile Active n." + (activeProfile + 1).ToString() + ": " + nameProfile[activeProfile];

                            // Selection follows the active slot, or becomes -1 when it was
                            // cleared.
                            selectedProfile = activeProfile;

                            SaveProfileConfig();
                            UpdateProfileData(activeProfile, activeProfile < 0 ? "" : pathProfile[activeProfile], false);
                        }
                        else MessageBox.Show("At least one profile must be present", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else MessageBox.Show("No Profile stored", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else MessageBox.Show("Please select a profile", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns the index of the first non-free slot, or 0 when every slot is free.
        /// </summary>
        private int FindIndexStored()
        {
            int ProfileTheSelect = 0;
            for (int i = 0; i < nameProfile.Length; i++)
            {
                if (nameProfile[i] != "free")
                {
                    ProfileTheSelect = i;
                    break;
                }
            }
            return ProfileTheSelect;
        }

        /// <summary>
        /// Reads the config into the fields; any exception that escapes the per-key guards is shown
        /// in a message box.
        /// </summary>
        private void LoadProfileConfig()
        {
            try
            {
                // On first run this writes a default file: pathProfile is still null there, so
                // SaveProfileConfig allocates it and writes every slot as null with the initial
                // activeProfile of -1.
                if (!File.Exists(ConfigFilePath)) SaveProfileConfig();

                Xmlconfig XmlFromFileR = new Xmlconfig(ConfigFilePath, false);

                // Each key is read inside its own try, so an entry that fails to read leaves that
                // field's previous value instead of aborting the whole load.
                try { activeProfile = XmlFromFileR.Settings["SelectedProfile"].intValue; }
                catch { }
                try { selectedProfile = activeProfile; }
                catch { }

                // Fresh arrays replace any array that SaveProfileConfig allocated on first run.
                try { pathProfile = new string[PROFILES_COUNT]; }
                catch { }
                try { nameProfile = new string[PROFILES_COUNT]; }
                catch { }
                for (int i = 0; i < (PROFILES_COUNT); i++)
                {
                    try { pathProfile[i] = XmlFromFileR.Settings[String.Format("PathProfile{0}", i)].Value; }
                    catch { }
                    // The name comes from the last directory segment: "...\FDM-SW2\Contest" gives
                    // "Contest".
                    if (pathProfile[i] != null && pathProfile[i] != "") nameProfile[i] = new DirectoryInfo(pathProfile[i]).Name;
                    else nameProfile[i] = "free";
                }

                try { locX = XmlFromFileR.Settings["LocationProfileFormX"].intValue; }
                catch { }
                try { locY = XmlFromFileR.Settings["LocationProfileFormY"].intValue; }
                catch { }

                // On Windows a minimized form reports -32000 as its position, so a form closed
                // while minimized would otherwise reopen off screen.
                if (locX == -32000) locX = 0;
                if (locY == -32000) locY = 0;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\n\n" + exc.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes the active slot, all eight paths and the current window position to the config
        /// file.
        /// </summary>
        private void SaveProfileConfig()
        {
            Xmlconfig XmlToFileW = new Xmlconfig(ConfigFilePath, true);

            // Covers calls made before LoadProfileConfig has allocated the array.
            if (pathProfile == null) pathProfile = new string[PROFILES_COUNT];

            XmlToFileW.Settings["SelectedProfile"].intValue = this.activeProfile;
            for (int i = 0; i < (PROFILES_COUNT); i++)
            {
                // Normalises "" to null in memory as well as in the file.
                if (pathProfile[i] == "") pathProfile[i] = null;
                XmlToFileW.Settings[String.Format("PathProfile{0}", i)].Value = this.pathProfile[i];
            }
            XmlToFileW.Settings["LocationProfileFormX"].intValue = Location.X;
            XmlToFileW.Settings["LocationProfileFormY"].intValue = Location.Y;
            XmlToFileW.Save(ConfigFilePath);
        }

        /// <summary>
        /// Copies the known setting files from the FDM-SW2 folder into dest, overwriting existing
        /// ones. Each copy has its own try, so a missing source file is skipped silently and the
        /// rest still copy.
        /// </summary>
        private void SaveNewProfile(string dest)
        {
            string source = "";
            string destPath = "";

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMSW2SwSetup.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                // Files named after the serial are renamed with an _SN suffix: with OKSerialNumber
                // "123", FDMSW2SwSetup_123.xml becomes FDMSW2SwSetup_SN.xml.
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup_{1}.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal), OKSerialNumber);
                destPath = string.Format("{0}\\FDMSW2SwSetup_SN.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            //FDMSW2RXSetup
            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2RxSetup_{1}.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal), OKSerialNumber);

                destPath = string.Format("{0}\\FDMSW2RxSetup_SN.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\MainColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\MainColorSetup.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2TxSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMSW2TxSetup.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2TxPlaySetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMSW2TxPlaySetup.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2Bands.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMSW2Bands.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2BandsRX1.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMSW2BandsRX1.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMDSW2Presel.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMDSW2Presel.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMDSW2SFE.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMDSW2SFE.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMDS1Config.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMDS1Config.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\AudioColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\AudioColorSetup.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\IFColorSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\IFColorSetup.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2AfSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMSW2AfSetup.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2Af2chSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMSW2Af2chSetup.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

            try
            {
                source = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2BandsRX2.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                destPath = string.Format("{0}\\FDMSW2BandsRX2.xml", dest);
                System.IO.File.Copy(source, destPath, true);
            }
            catch { }

        }

        /// <summary>
        /// Repaints all eight buttons: each gets its slot name as text and a border that depends on
        /// whether it matches profile; -1 highlights none.
        /// </summary>
        private void SelectPresetButton(int profile)
        {
            ChangePresetButtonBorderColor(btnProfile1, (profile == 0), nameProfile[0]);
            ChangePresetButtonBorderColor(btnProfile2, (profile == 1), nameProfile[1]);
            ChangePresetButtonBorderColor(btnProfile3, (profile == 2), nameProfile[2]);
            ChangePresetButtonBorderColor(btnProfile4, (profile == 3), nameProfile[3]);
            ChangePresetButtonBorderColor(btnProfile5, (profile == 4), nameProfile[4]);
            ChangePresetButtonBorderColor(btnProfile6, (profile == 5), nameProfile[5]);
            ChangePresetButtonBorderColor(btnProfile7, (profile == 6), nameProfile[6]);
            ChangePresetButtonBorderColor(btnProfile8, (profile == 7), nameProfile[7]);
        }

        /// <summary>
        /// Free slots get a dim gray border whether selected or not; a stored slot is red when
        /// selected and silver otherwise.
        /// </summary>
        private void ChangePresetButtonBorderColor(Button btn, bool Selected, String dirName)
        {
            btn.Text = dirName;
            if (Selected)
            {
                if (dirName == "free") btn.FlatAppearance.BorderColor = Color.DimGray;
                else btn.FlatAppearance.BorderColor = Color.Red;
            }
            else
            {
                if (dirName == "free") btn.FlatAppearance.BorderColor = Color.DimGray;
                else btn.FlatAppearance.BorderColor = Color.Silver;
            }
        }

        /// <summary>
        /// Reports whether the sample-rate id saved in the active profile's FDMSW2SwSetup_SN.xml
        /// differs from the current one; a failure reading the file or key returns false.
        /// activeProfile must be non-negative here.
        /// </summary>
        private bool LoadInfoOldProfile()
        {
            bool OldValue = false;
            string FileToLoad;

            int sampleRate;
            int oldSR;

            sampleRate = getSampleRate();

            FileToLoad = pathProfile[activeProfile] + "\\FDMSW2SwSetup_SN.xml";
            try
            {
                Xmlconfig XmlFromFileR = new Xmlconfig(FileToLoad, false);
                // The key is chosen by FluxIdxR, e.g. DefaultIdSampleRateF2.
                oldSR = XmlFromFileR.Settings[String.Format("DefaultIdSampleRateF{0}", FluxIdxR)].intValue;

                if (oldSR != sampleRate) OldValue = true;

            }
            catch { }

            return OldValue;
        }

        /// <summary>
        /// Applies the active slot. It blocks the UI thread for 100 ms, works out the sample-rate
        /// flag, then passes the slot and its directory to applyRoutine.
        /// </summary>
        private void ChangeProfileBtn()
        {
            System.Threading.Thread.Sleep(100);

            RestartDemodThread = true;

            ChangeFsample = LoadInfoOldProfile();

            applyRoutine(RestartDemodThread, ChangeFsample, activeProfile, pathProfile[activeProfile]);
        }

        /// <summary>
        /// Counts the slots whose name is not "free"; Delete uses this to keep at least one
        /// profile.
        /// </summary>
        private int FindIndexTot()
        {
            int totProfile = 0;

            for (int i = 0; i < nameProfile.Length; i++)
            {
                if (nameProfile[i] != "free") totProfile++;
            }

            return totProfile;
        }
    }
}
