/*
 * Edits four playback presets, each made of an enable flag, a tool-tip text and a wave-file path,
 * kept in an XML file under the user's Personal folder. Both constructors build the controls first
 * and then load the file into them. If the file does not yet exist, it is first written from the
 * still-blank controls. Ticking a preset's check box enables that row's controls, and its file
 * button fills the path from an open-file dialog. OK saves only after every enabled preset's file
 * is found on disk, and the Load handler adapts fonts to the screen DPI and positions the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class PlayPresetForm : Form
    {
        /// <summary>
        /// Screen position that the Load handler moves the form to; a parameterless construction
        /// leaves it at (0,0).
        /// </summary>
        private Point locationForm;

        public PlayPresetForm()
        {
            InitializeComponent();
            LoadPlayPresetSettings();
        }

        /// <summary>
        /// Stores the requested position before building and filling the controls.
        /// </summary>
        public PlayPresetForm(Point location)
        {
            locationForm = location;
            InitializeComponent();
            LoadPlayPresetSettings();
        }

        /// <summary>
        /// Reads keys MSG0 to MSG3 in order, so key MSGn fills row n+1. Setting a check box to true
        /// here raises its CheckedChanged handler, which is what enables that row's controls, while
        /// an unchecked row stays disabled.
        /// </summary>
        private void LoadPlayPresetSettings()
        {
            // This path must match the one built in SavePlayPresetSettings, since both methods use
            // the same file.
            string fileName = string.Format ("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2TxPlaySetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            if (!System.IO.File.Exists(fileName))
            {
                // Creates an empty file
                SavePlayPresetSettings();
            }

            try
            {
                List<PlayMessageClass> settingsList = new List<PlayMessageClass>();
                Xmlconfig setupFile = new Xmlconfig(fileName, false);

                for (int lpCnt = 0; lpCnt < 4; lpCnt++)
                {
                    bool inUse = false;
                    string toolTip = "";
                    string filePath = "";

                    // Each key is read in its own try, so a missing or malformed entry only leaves
                    // that field at its default (disabled, empty text) instead of losing the whole
                    // preset.
                    try
                    {
                        // Only a stored value of exactly 1 counts as enabled; for example, 2 reads
                        // as disabled.
                        inUse = (setupFile.Settings[string.Format("MSG{0}MsgEnabled", lpCnt)].intValue == 1);
                    }
                    catch { }
                    try
                    {
                        toolTip = setupFile.Settings[string.Format("MSG{0}MsgToolTip", lpCnt)].Value;
                    }
                    catch { }
                    try
                    {
                        filePath = setupFile.Settings[string.Format("MSG{0}MsgFilePath", lpCnt)].Value;
                    }
                    catch { }

                    settingsList.Add(new PlayMessageClass(inUse, toolTip, filePath));
                }

                chkEnable1.Checked = settingsList[0].InUse;
                txtToolTip1.Text = settingsList[0].ToolTipText;
                txtPath1.Text = settingsList[0].FilePath;

                chkEnable2.Checked = settingsList[1].InUse;
                txtToolTip2.Text = settingsList[1].ToolTipText;
                txtPath2.Text = settingsList[1].FilePath;

                chkEnable3.Checked = settingsList[2].InUse;
                txtToolTip3.Text = settingsList[2].ToolTipText;
                txtPath3.Text = settingsList[2].FilePath;

                chkEnable4.Checked = settingsList[3].InUse;
                txtToolTip4.Text = settingsList[3].ToolTipText;
                txtPath4.Text = settingsList[3].FilePath;
            }
            catch (Exception ex)
            {
                // Any failure while opening the file or filling the controls is shown as a
                // warning, and the form still opens with whatever was set before the failure.
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes all twelve keys from the current control state, so the MSGn numbering must stay
        /// in step with the reading loop. When this runs during construction, it stores four
        /// disabled presets with empty text.
        /// </summary>
        private void SavePlayPresetSettings()
        {
            string fileName = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2TxPlaySetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            Xmlconfig setupFile = new Xmlconfig(fileName, true);
            setupFile.Settings["MSG0MsgEnabled"].intValue = chkEnable1.Checked ? 1 : 0;
            setupFile.Settings["MSG0MsgToolTip"].Value = txtToolTip1.Text;
            setupFile.Settings["MSG0MsgFilePath"].Value = txtPath1.Text;

            setupFile.Settings["MSG1MsgEnabled"].intValue = chkEnable2.Checked ? 1 : 0;
            setupFile.Settings["MSG1MsgToolTip"].Value = txtToolTip2.Text;
            setupFile.Settings["MSG1MsgFilePath"].Value = txtPath2.Text;

            setupFile.Settings["MSG2MsgEnabled"].intValue = chkEnable3.Checked ? 1 : 0;
            setupFile.Settings["MSG2MsgToolTip"].Value = txtToolTip3.Text;
            setupFile.Settings["MSG2MsgFilePath"].Value = txtPath3.Text;

            setupFile.Settings["MSG3MsgEnabled"].intValue = chkEnable4.Checked ? 1 : 0;
            setupFile.Settings["MSG3MsgToolTip"].Value = txtToolTip4.Text;
            setupFile.Settings["MSG3MsgFilePath"].Value = txtPath4.Text;

            setupFile.Save(fileName);
        }

        /// <summary>
        /// Called from the matching check box handler; the check box itself stays enabled so the
        /// row can be switched back on.
        /// </summary>
        private void SetEnablePreset1(bool val)
        {
            txtToolTip1.Enabled = val;
            txtPath1.Enabled = val;
            btnFile1.Enabled = val;
        }

        private void SetEnablePreset2(bool val)
        {
            txtToolTip2.Enabled = val;
            txtPath2.Enabled = val;
            btnFile2.Enabled = val;
        }

        private void SetEnablePreset3(bool val)
        {
            txtToolTip3.Enabled = val;
            txtPath3.Enabled = val;
            btnFile3.Enabled = val;
        }

        private void SetEnablePreset4(bool val)
        {
            txtToolTip4.Enabled = val;
            txtPath4.Enabled = val;
            btnFile4.Enabled = val;
        }

        /// <summary>
        /// Cancelling the dialog overwrites any earlier path with a single space, which
        /// CheckSettings then rejects if this preset is enabled.
        /// </summary>
        private void SelectPresetFile1()
        {
            string selFileName = "";
            if (SelectFile(ref selFileName))
            {
                txtPath1.Text = selFileName;
            }
            else
            {
                txtPath1.Text = " ";
            }
        }

        private void SelectPresetFile2()
        {
            string selFileName = "";
            if (SelectFile(ref selFileName))
            {
                txtPath2.Text = selFileName;
            }
            else
            {
                txtPath2.Text = " ";
            }
        }

        private void SelectPresetFile3()
        {
            string selFileName = "";
            if (SelectFile(ref selFileName))
            {
                txtPath3.Text = selFileName;
            }
            else
            {
                txtPath3.Text = " ";
            }
        }

        private void SelectPresetFile4()
        {
            string selFileName = "";
            if (SelectFile(ref selFileName))
            {
                txtPath4.Text = selFileName;
            }
            else
            {
                txtPath4.Text = " ";
            }
        }

        /// <summary>
        /// Returns true with the chosen file name only when the user confirms with OK; otherwise it
        /// leaves "---", which the callers ignore.
        /// </summary>
        private bool SelectFile(ref string SelectedFilePath)
        {
            bool fileSelected = false;
            SelectedFilePath = "---";

            OpenFileDialog FileSelDlg = new OpenFileDialog();
            FileSelDlg.Filter = "wav files (*.wav)|*.wav|All files (*.*)|*.*";
            FileSelDlg.FilterIndex = 1;
            FileSelDlg.RestoreDirectory = true;
            FileSelDlg.Title = "Select wave file";

            DialogResult DlgResult= FileSelDlg.ShowDialog();
            if (DlgResult == DialogResult.OK)
            {
                SelectedFilePath = FileSelDlg.FileName;
                fileSelected = true;
            }

            return fileSelected;
        }

        /// <summary>
        /// Runs every check instead of stopping at the first failure, so the user sees one message
        /// per missing file; disabled presets are not checked at all.
        /// </summary>
        private bool CheckSettings()
        {
            bool inOrder = true;

            // Empty tool-tip text becomes a single space, and this changes the controls even when
            // validation then fails.
            if (txtToolTip1.Text == "") txtToolTip1.Text = " ";
            if (txtToolTip2.Text == "") txtToolTip2.Text = " ";
            if (txtToolTip3.Text == "") txtToolTip3.Text = " ";
            if (txtToolTip4.Text == "") txtToolTip4.Text = " ";

            if (chkEnable1.Checked && (!System.IO.File.Exists(txtPath1.Text)))
            {
                MessageBox.Show("Preset1 file does not exists!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                inOrder = false;
            }

            if (chkEnable2.Checked && (!System.IO.File.Exists(txtPath2.Text)))
            {
                MessageBox.Show("Preset2 file does not exists!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                inOrder = false;
            }

            if (chkEnable3.Checked && (!System.IO.File.Exists(txtPath3.Text)))
            {
                MessageBox.Show("Preset3 file does not exists!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                inOrder = false;
            }

            if (chkEnable4.Checked && (!System.IO.File.Exists(txtPath4.Text)))
            {
                MessageBox.Show("Preset4 file does not exists!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                inOrder = false;
            }

            return inOrder;
        }

        /// <summary>
        /// When validation fails, nothing is saved and DialogResult stays unset, so the dialog
        /// remains open for correction; setting it closes a modal form.
        /// </summary>
        private void OkBtn()
        {
            if (CheckSettings())
            {
                SavePlayPresetSettings();
                DialogResult = DialogResult.OK;
            }
        }

        private void CancelBtn()
        {
            DialogResult = DialogResult.Cancel;
        }

        private void chkEnable1_CheckedChanged(object sender, EventArgs e)
        {
            SetEnablePreset1(chkEnable1.Checked);
        }

        private void chkEnable2_CheckedChanged(object sender, EventArgs e)
        {
            SetEnablePreset2(chkEnable2.Checked);
        }

        private void chkEnable3_CheckedChanged(object sender, EventArgs e)
        {
            SetEnablePreset3(chkEnable3.Checked);
        }

        private void chkEnable4_CheckedChanged(object sender, EventArgs e)
        {
            SetEnablePreset4(chkEnable4.Checked);
        }

        private void btnFile1_Click(object sender, EventArgs e)
        {
            SelectPresetFile1();
        }

        private void btnFile2_Click(object sender, EventArgs e)
        {
            SelectPresetFile2();
        }

        private void btnFile3_Click(object sender, EventArgs e)
        {
            SelectPresetFile3();
        }

        private void btnFile4_Click(object sender, EventArgs e)
        {
            SelectPresetFile4();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OkBtn();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelBtn();
        }

        private void PlayPresetForm_Load(object sender, EventArgs e)
        {
            // Measures the horizontal DPI of the form's display, and any value other than the 96
            // DPI design baseline triggers a font resize of the whole form.
            Graphics g = this.CreateGraphics();
            float DpiSize = g.DpiX;
            g.Dispose();
            if (DpiSize != 96)
            {
                FontResizerClass.ResizeFonts(this, 96);
            }

            // Runs after the font resize and applies the position stored by the constructor.
            Location = new Point(locationForm.X, locationForm.Y);
        }
    }
}
