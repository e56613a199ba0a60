/*
 * Edits one of three XML colour files at a time. The combo picks the file, and LoadColorList turns
 * its elements into swatch rows whose Tag points back into the loaded document. A double click
 * changes an element's text only in memory. Nothing reaches the disk until Apply or OK saves that
 * document and asks the main window to reapply the colours. ColorFile is the state shared by
 * loading, editing and saving, and every reload replaces it, so changing the file choice drops
 * unsaved edits.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MiraLin
{
    /// <summary>
    /// The colour dialog: the single colours ("A,R,G,B" values) of the main, IF and audio colour
    /// files, each with a swatch. A double click picks a new colour; Apply writes the file and
    /// calls the main window's load routine, which applies the files to the plots. Defaults calls
    /// the main window's restore routine, which rewrites the three files from the default colours.
    /// </summary>
    public partial class ColorSettingsForm : Form
    {
        /// <summary>
        /// Indexed by comboFile.SelectedIndex, so this order must match the three combo entries
        /// added in the constructor.
        /// </summary>
        static readonly string[] FileNames = { "MainColorSetup.xml", "IFColorSetup.xml", "AudioColorSetup.xml" };

        Func<int> ApplyColorsRoutine;
        Func<int> RestoreDefaultsRoutine;
        /// <summary>
        /// The document of the file now shown; the list rows hold its nodes, so replacing it
        /// without reloading the list would leave edits going into a discarded document.
        /// </summary>
        XmlDocument ColorFile;

        public ColorSettingsForm(Func<int> applyColors, Func<int> restoreDefaults)
        {
            InitializeComponent();
            ApplyColorsRoutine = applyColors;
            RestoreDefaultsRoutine = restoreDefaults;
            comboFile.Items.AddRange(new object[] { "Main spectrum", "IF window", "Audio window" });
            // Setting the index raises SelectedIndexChanged, wired in InitializeComponent above,
            // which does the first LoadColorList.
            comboFile.SelectedIndex = 0;
        }

        private string FilePath()
        {
            // Builds the path from the user's Personal (Documents) folder and the chosen name; for
            // example, index 1 ends the path with IFColorSetup.xml.
            return String.Format("{0}\\EVRIVEX\\FDM-SW2\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                                 FileNames[comboFile.SelectedIndex]);
        }

        private void LoadColorList()
        {
            listColors.Items.Clear();
            // An empty document replaces the old one even when the file is missing, so Apply then
            // finds DocumentElement null and saves nothing.
            ColorFile = new XmlDocument();
            if (!File.Exists(FilePath()))
                return;
            ColorFile.Load(FilePath());
            foreach (XmlNode node in ColorFile.DocumentElement.ChildNodes)
            {
                // Only elements whose text splits into exactly four comma parts become rows:
                // "255,0,128,0" passes, while comments, text nodes or a three-part value are
                // skipped.
                if (node.NodeType == XmlNodeType.Element && node.InnerText.Split(',').Length == 4)
                {
                    ListViewItem item = new ListViewItem(new string[] { "", XmlConvert.DecodeName(node.Name) });
                    // Turned off so the row's BackColor fills only the swatch cell and leaves the
                    // name column plain.
                    item.UseItemStyleForSubItems = false;
                    // Alpha is forced to 255 for display only, so a translucent stored colour
                    // still shows its full hue.
                    item.BackColor = Color.FromArgb(255, SettingsUtilities.GetColorFromARGBString(node.InnerText));
                    // Edits write straight into ColorFile through this node.
                    item.Tag = node;
                    listColors.Items.Add(item);
                }
            }
        }

        private void comboFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadColorList();
        }

        private void listColors_DoubleClick(object sender, EventArgs e)
        {
            if (listColors.SelectedItems.Count == 0)
                return;
            ListViewItem item = listColors.SelectedItems[0];
            ColorDialog dlg = new ColorDialog();
            dlg.Color = item.BackColor;
            dlg.FullOpen = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The alpha of the stored colour is kept; the dialog has none.
                XmlNode node = (XmlNode)item.Tag;
                int alpha = SettingsUtilities.GetColorFromARGBString(node.InnerText).A;
                // For example, a stored alpha of 128 and a picked red store Color.FromArgb(128,
                // red).
                node.InnerText = SettingsUtilities.GetARGBColorString(Color.FromArgb(alpha, dlg.Color));
                item.BackColor = Color.FromArgb(255, dlg.Color);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // With no file loaded nothing is written, but the apply routine still runs.
            if (ColorFile.DocumentElement != null)
                ColorFile.Save(FilePath());
            ApplyColorsRoutine();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            btnApply_Click(sender, e);
            Close();
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            // The order matters: the files are rewritten first, then applied, and only then
            // reread, so the list shows the new defaults. Unsaved list edits are discarded.
            RestoreDefaultsRoutine();
            ApplyColorsRoutine();
            LoadColorList();
        }

        private void InitializeComponent()
        {
            this.comboFile = new System.Windows.Forms.ComboBox();
            this.listColors = new System.Windows.Forms.ListView();
            this.colSwatch = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.btnDefaults = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboFile
            // 
            this.comboFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFile.Location = new System.Drawing.Point(8, 8);
            this.comboFile.Name = "comboFile";
            this.comboFile.Size = new System.Drawing.Size(300, 21);
            this.comboFile.TabIndex = 0;
            this.comboFile.SelectedIndexChanged += new System.EventHandler(this.comboFile_SelectedIndexChanged);
            // 
            // listColors
            // 
            this.listColors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colSwatch, this.colName });
            this.listColors.FullRowSelect = true;
            this.listColors.HideSelection = false;
            this.listColors.Location = new System.Drawing.Point(8, 36);
            this.listColors.MultiSelect = false;
            this.listColors.Name = "listColors";
            this.listColors.Size = new System.Drawing.Size(300, 320);
            this.listColors.TabIndex = 1;
            this.listColors.View = System.Windows.Forms.View.Details;
            this.listColors.DoubleClick += new System.EventHandler(this.listColors_DoubleClick);
            this.colSwatch.Text = "Colour";
            this.colSwatch.Width = 60;
            this.colName.Text = "Item (double click to change)";
            this.colName.Width = 220;
            // 
            // buttons
            // 
            this.btnDefaults.Location = new System.Drawing.Point(8, 364);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(70, 24);
            this.btnDefaults.TabIndex = 2;
            this.btnDefaults.Text = "Defaults";
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            this.btnApply.Location = new System.Drawing.Point(86, 364);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(70, 24);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.btnOK.Location = new System.Drawing.Point(162, 364);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(238, 364);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // ColorSettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(316, 396);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.comboFile, this.listColors, this.btnDefaults, this.btnApply, this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Colour Settings";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox comboFile;
        private System.Windows.Forms.ListView listColors;
        private System.Windows.Forms.ColumnHeader colSwatch;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.Button btnDefaults;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
