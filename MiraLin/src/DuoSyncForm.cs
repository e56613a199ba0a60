/*
 * Controls transceiver sync through delegates from the main window and through the shared
 * FDMDuoSyncClass object, on which this window only sets flags, replaces the macro list and reads
 * state. Macro files are parsed into a new command list that is handed to that object. Run and
 * Read offsets only raise flags; the CAT loop acts on them and reports back through UpdateUI and
 * DisplayOffsets. The options window is built in InitializeComponent, and it is hidden rather than
 * closed. Its last position goes to the close routine together with this window's position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// The DUO sync window: RX sync (receiver 1 follows the transceiver) and TX sync (transmit
    /// mode = receive mode) through the main window's routines, and the CAT macros of the macro
    /// folder. Each *.txt file there is one macro: its CAT commands, separated by ';' or line
    /// ends. Run flags the macro in the shared FDMDuoSyncClass, whose CAT loop in the main window
    /// sends it and then calls UpdateUI. The options window (its own position) holds the macro
    /// folder and the clock offsets: Read offsets asks the loop for them (DisplayOffsets shows
    /// them), Auto calibration starts the main window's frequency alignment.
    /// </summary>
    public partial class DuoSyncForm : Form
    {
        /// <summary>
        /// Shared with the main window's CAT loop; this form writes only CommandList and the flags
        /// on it.
        /// </summary>
        FDMDuoSyncClass Duo;
        Func<int> StartFreqAlignRoutine;
        Func<bool, int> SetRxSyncRoutine;
        Func<bool, int> SetTxSyncRoutine;
        /// <summary>
        /// Called on close with this window's X and Y, then the options window's X and Y.
        /// </summary>
        Func<int, int, int, int, int> CloseRoutine;
        /// <summary>
        /// Last known position of the options window; applied on each show and refreshed when it
        /// hides or this window closes.
        /// </summary>
        Point OptLocation;
        Form OptForm;

        public DuoSyncSettings Settings = new DuoSyncSettings();

        /// <summary>
        /// stopSampler and getMemoryTable are taken as the main window passes them; no job of
        /// this window uses them yet: the memory transfer they point to has no known CAT commands.
        /// </summary>
        public DuoSyncForm(bool rxSync, bool txSync, FDMDuoSyncClass duo, Func<int> startFreqAlign,
                           Func<bool, int> setRxSync, Func<bool, int> setTxSync, Func<int, int, int, int, int> closeRoutine,
                           Func<int> stopSampler, Func<DataTable> getMemoryTable, string macroFolderPath,
                           int optLocationX, int optLocationY)
        {
            InitializeComponent();
            Duo = duo;
            StartFreqAlignRoutine = startFreqAlign;
            CloseRoutine = closeRoutine;
            OptLocation = new Point(optLocationX, optLocationY);
            chkRxSync.Checked = rxSync;
            chkTxSync.Checked = txSync;
            // The routines are set after the boxes, so opening the window does not call them.
            SetRxSyncRoutine = setRxSync;
            SetTxSyncRoutine = setTxSync;
            // A null folder becomes an empty path, which Directory.Exists rejects, so LoadMacros
            // then yields an empty list.
            Settings.MacroFolderPath = macroFolderPath ?? "";
            txtMacroFolder.Text = Settings.MacroFolderPath;
            LoadMacros();
            UpdateUI();
        }

        private void LoadMacros()
        {
            List<FDMDuoCatMacro> macros = new List<FDMDuoCatMacro>();
            listMacros.Items.Clear();
            if (Directory.Exists(Settings.MacroFolderPath))
            {
                string[] files = Directory.GetFiles(Settings.MacroFolderPath, "*.txt");
                // Sorting fixes the order, so each list box index matches the same index in
                // CommandList, which Run relies on.
                Array.Sort(files);
                foreach (string file in files)
                {
                    FDMDuoCatMacro macro = new FDMDuoCatMacro();
                    // Each piece gets exactly one trailing ';': the text "AB1;\r\nCD2" yields
                    // "AB1;" and "CD2;".
                    foreach (string cmd in File.ReadAllText(file).Split(new char[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // RemoveEmptyEntries keeps pieces made only of spaces; this check drops
                        // them.
                        if (cmd.Trim().Length > 0)
                            macro.CmdList.Add(cmd.Trim() + ";");
                    }
                    // A file with no commands still adds an empty macro, which keeps list and
                    // macro indexes aligned.
                    macros.Add(macro);
                    listMacros.Items.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
            // A new list replaces the old one, so the CAT loop never sees it change while it
            // walks it.
            Duo.CommandList = macros;
        }

        /// <summary>
        /// Shows the transceiver state last read back over CAT.
        /// </summary>
        public void UpdateUI()
        {
            lblStatus.Text = string.Format("RX: {0}   TX: {1}   Power: {2}   Band: {3}",
                ModeName(Duo.HW_DuoRxMode), ModeName(Duo.HW_DuoTxMode), Duo.HW_FDMDuoTXPower, Duo.HW_FDMDuoTXBand);
        }

        private static string ModeName(int modeId)
        {
            // Ids outside the name table, such as -1, show as "--" instead of indexing past the
            // table.
            return (modeId >= 0 && modeId < Management.ModeNameVector.Length) ? Management.GetNameFromModeId(modeId) : "--";
        }

        /// <param name="cjOffset">clock adjustment read from the transceiver (CJ)</param>
        /// <param name="eepromOffset">frequency error, Hz</param>
        public void DisplayOffsets(int cjOffset, int eepromOffset)
        {
            lblClockAdj.Text = "Clock adj.: " + cjOffset;
            lblFreqError.Text = "Freq. error: " + eepromOffset + " Hz";
        }

        private void chkRxSync_CheckedChanged(object sender, EventArgs e)
        {
            if (SetRxSyncRoutine != null)
                SetRxSyncRoutine(chkRxSync.Checked);
        }

        private void chkTxSync_CheckedChanged(object sender, EventArgs e)
        {
            if (SetTxSyncRoutine != null)
                SetTxSyncRoutine(chkTxSync.Checked);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            int idx = listMacros.SelectedIndex;
            // Covers no selection (-1) and an index beyond the current list.
            if (idx >= 0 && idx < Duo.CommandList.Count)
                Duo.CommandList[idx].FlagExecute = true;
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            // A second click brings the open options window forward instead of showing it again.
            if (OptForm.Visible)
            {
                OptForm.Activate();
                return;
            }
            OptForm.Show(this);
            OptForm.Location = OptLocation;
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Settings.MacroFolderPath;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Settings.MacroFolderPath = dlg.SelectedPath;
                txtMacroFolder.Text = dlg.SelectedPath;
                // Reloading builds new macro objects, so Run flags set on the old list are not
                // carried over.
                LoadMacros();
            }
        }

        private void btnReadOffsets_Click(object sender, EventArgs e)
        {
            // The labels change only when the loop answers through DisplayOffsets.
            Duo.ReadOffsetsFlg = true;
        }

        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            StartFreqAlignRoutine();
        }

        private void OptForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The options window is hidden, not closed, so it keeps its place for the next open.
            OptLocation = OptForm.Location;
            // Other close reasons, such as the owner or application closing, let it close
            // normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                OptForm.Hide();
            }
        }

        private void DuoSyncForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A hidden options window already stored its position when it was hidden, so only a
            // visible one is read here.
            if (OptForm.Visible)
                OptLocation = OptForm.Location;
            CloseRoutine(Location.X, Location.Y, OptLocation.X, OptLocation.Y);
        }

        private void InitializeComponent()
        {
            this.chkRxSync = new System.Windows.Forms.CheckBox();
            this.chkTxSync = new System.Windows.Forms.CheckBox();
            this.listMacros = new System.Windows.Forms.ListBox();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnOptions = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.OptForm = new System.Windows.Forms.Form();
            this.txtMacroFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.btnReadOffsets = new System.Windows.Forms.Button();
            this.btnCalibrate = new System.Windows.Forms.Button();
            this.lblClockAdj = new System.Windows.Forms.Label();
            this.lblFreqError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkRxSync, chkTxSync
            // 
            this.chkRxSync.Location = new System.Drawing.Point(8, 6);
            this.chkRxSync.Name = "chkRxSync";
            this.chkRxSync.Size = new System.Drawing.Size(100, 20);
            this.chkRxSync.Text = "RX sync";
            this.chkRxSync.CheckedChanged += new System.EventHandler(this.chkRxSync_CheckedChanged);
            this.chkTxSync.Location = new System.Drawing.Point(110, 6);
            this.chkTxSync.Name = "chkTxSync";
            this.chkTxSync.Size = new System.Drawing.Size(160, 20);
            this.chkTxSync.Text = "TX mode = RX mode";
            this.chkTxSync.CheckedChanged += new System.EventHandler(this.chkTxSync_CheckedChanged);
            // 
            // listMacros, btnRun, btnOptions
            // 
            this.listMacros.Location = new System.Drawing.Point(8, 30);
            this.listMacros.Name = "listMacros";
            this.listMacros.Size = new System.Drawing.Size(180, 108);
            this.listMacros.TabIndex = 0;
            this.listMacros.DoubleClick += new System.EventHandler(this.btnRun_Click);
            this.btnRun.Location = new System.Drawing.Point(194, 30);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(70, 24);
            this.btnRun.TabIndex = 1;
            this.btnRun.Text = "Run";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            this.btnOptions.Location = new System.Drawing.Point(194, 60);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(70, 24);
            this.btnOptions.TabIndex = 2;
            this.btnOptions.Text = "Options...";
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            this.lblStatus.Location = new System.Drawing.Point(8, 142);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(256, 18);
            // 
            // OptForm controls
            // 
            this.txtMacroFolder.Location = new System.Drawing.Point(8, 8);
            this.txtMacroFolder.Name = "txtMacroFolder";
            this.txtMacroFolder.ReadOnly = true;
            this.txtMacroFolder.Size = new System.Drawing.Size(200, 20);
            this.btnFolder.Location = new System.Drawing.Point(212, 6);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(60, 24);
            this.btnFolder.Text = "Macros...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            this.btnReadOffsets.Location = new System.Drawing.Point(8, 38);
            this.btnReadOffsets.Name = "btnReadOffsets";
            this.btnReadOffsets.Size = new System.Drawing.Size(130, 24);
            this.btnReadOffsets.Text = "Read offsets";
            this.btnReadOffsets.Click += new System.EventHandler(this.btnReadOffsets_Click);
            this.btnCalibrate.Location = new System.Drawing.Point(142, 38);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(130, 24);
            this.btnCalibrate.Text = "Auto calibration";
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            this.lblClockAdj.Location = new System.Drawing.Point(8, 68);
            this.lblClockAdj.Name = "lblClockAdj";
            this.lblClockAdj.Size = new System.Drawing.Size(130, 18);
            this.lblClockAdj.Text = "Clock adj.: --";
            this.lblFreqError.Location = new System.Drawing.Point(142, 68);
            this.lblFreqError.Name = "lblFreqError";
            this.lblFreqError.Size = new System.Drawing.Size(130, 18);
            this.lblFreqError.Text = "Freq. error: --";
            // 
            // OptForm
            // 
            this.OptForm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.OptForm.ClientSize = new System.Drawing.Size(280, 92);
            this.OptForm.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtMacroFolder, this.btnFolder, this.btnReadOffsets,
                this.btnCalibrate, this.lblClockAdj, this.lblFreqError });
            this.OptForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.OptForm.Name = "OptForm";
            this.OptForm.ShowInTaskbar = false;
            this.OptForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.OptForm.Text = "DUO Sync Options";
            this.OptForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptForm_FormClosing);
            // 
            // DuoSyncForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(272, 164);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkRxSync, this.chkTxSync, this.listMacros, this.btnRun,
                this.btnOptions, this.lblStatus });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DuoSyncForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DUO Sync";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DuoSyncForm_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chkRxSync;
        private System.Windows.Forms.CheckBox chkTxSync;
        private System.Windows.Forms.ListBox listMacros;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txtMacroFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Button btnReadOffsets;
        private System.Windows.Forms.Button btnCalibrate;
        private System.Windows.Forms.Label lblClockAdj;
        private System.Windows.Forms.Label lblFreqError;
    }
}
