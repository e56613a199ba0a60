/*
 * Appends one frequency entry to a chosen memory workbook. The constructor shows the frequency,
 * fills the mode list from Management.ModeNameVector and offers the paths from MemFileList.xml in
 * the Documents folder. OK checks that a path was given, then AddToFile reads the file's first
 * table through ExcelXmlManagementcs, copies its rows into an all-string table, adds the row and
 * writes the whole table back to that path. Any exception from reading or writing is shown in a
 * message box and leaves the dialog open.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// Adds the current frequency, with a name and a mode, to a memory file (the Excel-XML
    /// workbooks the station list reads). The files of the memory file list are offered; another
    /// file can be chosen, and a new one is created with the Id, Frequency (kHz), Name, Mode,
    /// Status columns. OK writes the row and closes with DialogResult.OK.
    /// </summary>
    public partial class AddToMemForm : Form
    {
        /// <summary>
        /// Digits are grouped with the current culture's separator: 7100000 shows as 7,100,000 in
        /// an English culture, and 0 as 0.
        /// </summary>
        private const string FREQ_FORMAT_HZ = "###,###,##0";

        Int64 Frequency;

        /// <param name="freq">frequency in Hz</param>
        /// <param name="freqMode">0 shows it in Hz, 1 in kHz</param>
        public AddToMemForm(Int64 freq, int freqMode, string modeText)
        {
            InitializeComponent();
            Frequency = freq;
            // Any freqMode other than 0 shows kHz: 7100500 Hz × 0.001 = 7100.5, shown as 7,100.5
            // kHz in the current culture, unlike the invariant text written to the file.
            if (freqMode == 0)
                lblFreqValue.Text = freq.ToString(FREQ_FORMAT_HZ) + " Hz";
            else
                lblFreqValue.Text = (freq * 0.001).ToString("###,##0.###") + " kHz";
            comboMode.Items.AddRange(Management.ModeNameVector);
            // Text is set directly, so a mode missing from the list still shows, and the default
            // DropDown style lets the user type any mode.
            comboMode.Text = modeText;
            LoadMemFiles();
        }

        private void LoadMemFiles()
        {
            string listFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EVRIVEX", "FDM-SW2", "MemFileList.xml");
            // Without the list file the combo stays empty, and a path must be typed or browsed.
            if (!File.Exists(listFile))
                return;
            DataTable list = new DataTable("Memory File List");
            list.Columns.Add("FilePath");
            list.Columns.Add("Enabled");
            list.Columns.Add("DispColorR");
            list.Columns.Add("DispColorG");
            list.Columns.Add("DispColorB");
            list.ReadXml(listFile);
            // Every listed path is offered; the Enabled and colour columns are read but not used
            // here.
            foreach (DataRow row in list.Rows)
                comboFile.Items.Add(Convert.ToString(row["FilePath"]));
            if (comboFile.Items.Count > 0)
                comboFile.SelectedIndex = 0;
        }

        /// <summary>
        /// Appends the row to the memory file, keeping the layout the file already has: by column
        /// name in the Id/Status layout, by position (frequency, name, mode) in the older 2 or 3
        /// column files. All cells are written as text.
        /// </summary>
        private void AddToFile(string fileName)
        {
            // Invariant culture keeps the decimal point a dot: 7100500 Hz gives 7100.5 and 7100000
            // gives 7100, since # drops trailing zeros.
            string freqKHz = (Frequency * 0.001).ToString("0.###", CultureInfo.InvariantCulture);
            DataTable table = new DataTable("Memory Table");
            DataTable old = null;
            if (File.Exists(fileName))
                old = ExcelXmlManagementcs.ImportExcelXML(fileName, true, false).Tables[0];
            // A missing or column-less file gets the five-column layout.
            if (old == null || old.Columns.Count == 0)
            {
                foreach (string col in new string[] { "Id", "Frequency", "Name", "Mode", "Status" })
                    table.Columns.Add(col, typeof(string));
            }
            else
            {
                foreach (DataColumn col in old.Columns)
                    table.Columns.Add(col.ColumnName, typeof(string));
                foreach (DataRow row in old.Rows)
                    table.Rows.Add(row.ItemArray);
            }

            DataRow newRow = table.NewRow();
            // An Id or Status column selects writing by name; otherwise columns are filled by
            // position.
            if (table.Columns.Contains("Id") || table.Columns.Contains("Status"))
            {
                int id = 0;
                if (table.Columns.Contains("Id"))
                {
                    // The new row is not yet in Rows, so only existing Ids count, and non-numeric
                    // ones are skipped: Ids 1, 5 and x give 6, and no numeric Id gives 1.
                    foreach (DataRow row in table.Rows)
                    {
                        int rowId;
                        if (int.TryParse(Convert.ToString(row["Id"]), out rowId) && rowId > id)
                            id = rowId;
                    }
                    newRow["Id"] = (id + 1).ToString();
                }
                if (table.Columns.Contains("Frequency")) newRow["Frequency"] = freqKHz;
                if (table.Columns.Contains("Name")) newRow["Name"] = txtName.Text;
                if (table.Columns.Contains("Mode")) newRow["Mode"] = comboMode.Text;
                if (table.Columns.Contains("Status")) newRow["Status"] = "Used";
            }
            else
            {
                // Position 0 always gets the frequency; any columns past the third are left empty.
                newRow[0] = freqKHz;
                if (table.Columns.Count > 1) newRow[1] = txtName.Text;
                if (table.Columns.Count > 2) newRow[2] = comboMode.Text;
            }
            table.Rows.Add(newRow);
            ExcelXmlManagementcs.ConvertToXml(new DataTable[] { table }, fileName);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Memory file (*.xml)|*.xml";
            // No overwrite warning, since picking an existing file means appending to it.
            dlg.OverwritePrompt = false;
            if (dlg.ShowDialog() == DialogResult.OK)
                comboFile.Text = dlg.FileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimmed, so blank or space-only text is rejected, and the same trimmed path is the
            // one written.
            if (comboFile.Text.Trim().Length == 0)
            {
                MessageBox.Show("Choose a memory file.", "Add to memory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                AddToFile(comboFile.Text.Trim());
            }
            catch (Exception ex)
            {
                // The dialog stays open after an error, so the path can be changed and OK tried
                // again.
                MessageBox.Show("Memory file error.\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// AcceptButton makes Enter run btnOK_Click, and btnCancel's DialogResult together with
        /// CancelButton closes the dialog as Cancel without a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFreq = new System.Windows.Forms.Label();
            this.lblFreqValue = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.comboMode = new System.Windows.Forms.ComboBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.comboFile = new System.Windows.Forms.ComboBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels and fields
            // 
            this.lblFreq.Location = new System.Drawing.Point(8, 12);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new System.Drawing.Size(70, 18);
            this.lblFreq.Text = "Frequency";
            this.lblFreqValue.Location = new System.Drawing.Point(80, 12);
            this.lblFreqValue.Name = "lblFreqValue";
            this.lblFreqValue.Size = new System.Drawing.Size(200, 18);
            this.lblName.Location = new System.Drawing.Point(8, 40);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(70, 18);
            this.lblName.Text = "Name";
            this.txtName.Location = new System.Drawing.Point(80, 38);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(260, 20);
            this.txtName.TabIndex = 0;
            this.lblMode.Location = new System.Drawing.Point(8, 68);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(70, 18);
            this.lblMode.Text = "Mode";
            this.comboMode.Location = new System.Drawing.Point(80, 66);
            this.comboMode.Name = "comboMode";
            this.comboMode.Size = new System.Drawing.Size(100, 21);
            this.comboMode.TabIndex = 1;
            this.lblFile.Location = new System.Drawing.Point(8, 96);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(70, 18);
            this.lblFile.Text = "File";
            this.comboFile.Location = new System.Drawing.Point(80, 94);
            this.comboFile.Name = "comboFile";
            this.comboFile.Size = new System.Drawing.Size(226, 21);
            this.comboFile.TabIndex = 2;
            this.btnBrowse.Location = new System.Drawing.Point(310, 93);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK, btnCancel
            // 
            this.btnOK.Location = new System.Drawing.Point(184, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // AddToMemForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 164);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFreq, this.lblFreqValue, this.lblName, this.txtName,
                this.lblMode, this.comboMode, this.lblFile, this.comboFile, this.btnBrowse, this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddToMemForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add to memory file";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFreq;
        private System.Windows.Forms.Label lblFreqValue;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox comboMode;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.ComboBox comboFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
