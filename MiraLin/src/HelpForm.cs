/*
 * Shows a fixed help text in a language picked from a drop-down list. The constructor builds the
 * controls, fills the list and sets its selection. Setting the selection raises the change
 * handler, which stores the index in LanguageCode and shows the matching text, so the first text
 * appears without any user action.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// The help window of the help button: the keyboard shortcuts and mouse actions of the main
    /// windows in the chosen language. LanguageCode (0 English, 1 Italian) is the choice, which the
    /// main window keeps in its settings.
    /// </summary>
    public partial class HelpForm : Form
    {
        /// <summary>
        /// Each index pairs with the list item at the same position (0 "English", 1 "Italiano"). A
        /// new language needs both an entry here and a list item. The columns line up only in the
        /// monospaced font set for the text box.
        /// </summary>
        static readonly string[] HelpText =
        {
            "Keyboard (main, AF and IF windows)\r\n" +
            "  Ctrl+R  start recording            Ctrl+S  stop\r\n" +
            "  Ctrl+P  play / pause               Ctrl+L  loop play\r\n" +
            "  Ctrl+B / Ctrl+F  playback back / forward\r\n" +
            "  Ctrl+Shift+B / Ctrl+Shift+F  file beginning / end\r\n" +
            "  Ctrl+1..4  select VRX 1..4         Ctrl+N  mute the selected VRX\r\n" +
            "  Ctrl+M  audio mute                 Ctrl+Up / Ctrl+Down  volume\r\n" +
            "  Ctrl+Z / Ctrl+Y  previous / next frequency setting\r\n" +
            "  Ctrl+Alt+R  default window positions\r\n\r\n" +
            "Mouse\r\n" +
            "  Wheel on the spectrum: tune.  Double click on the frequency: frequency entry.\r\n" +
            "  Memory button: left click opens the station list or DX log, right click adds\r\n" +
            "  the frequency to a memory file.\r\n" +
            "  Right click on the help button shows the tips of the main controls.",

            "Tastiera (finestra principale, AF e IF)\r\n" +
            "  Ctrl+R  avvia registrazione        Ctrl+S  stop\r\n" +
            "  Ctrl+P  play / pausa               Ctrl+L  riproduzione in loop\r\n" +
            "  Ctrl+B / Ctrl+F  riproduzione indietro / avanti\r\n" +
            "  Ctrl+Shift+B / Ctrl+Shift+F  inizio / fine file\r\n" +
            "  Ctrl+1..4  seleziona VRX 1..4      Ctrl+N  muto del VRX selezionato\r\n" +
            "  Ctrl+M  muto audio                 Ctrl+Su / Ctrl+Giu  volume\r\n" +
            "  Ctrl+Z / Ctrl+Y  impostazione di frequenza precedente / successiva\r\n" +
            "  Ctrl+Alt+R  posizioni predefinite delle finestre\r\n\r\n" +
            "Mouse\r\n" +
            "  Rotella sullo spettro: sintonia.  Doppio clic sulla frequenza: inserimento frequenza.\r\n" +
            "  Tasto memorie: clic sinistro apre la lista stazioni o il log DX, clic destro\r\n" +
            "  aggiunge la frequenza a un file di memorie.\r\n" +
            "  Clic destro sul tasto di aiuto mostra i suggerimenti dei comandi principali."
        };

        public int LanguageCode;

        public HelpForm(int languageCode, string appName)
        {
            InitializeComponent();
            // This must follow InitializeComponent, which sets the title to plain "Help".
            Text = appName + " - Help";
            comboLanguage.Items.AddRange(new object[] { "English", "Italiano" });
            // Out-of-range codes fall back to English: -1 or 5 gives index 0, while 1 gives
            // Italian. Changing the index from its initial -1 raises SelectedIndexChanged, which
            // fills the text box.
            comboLanguage.SelectedIndex = (languageCode >= 0 && languageCode < HelpText.Length) ? languageCode : 0;
        }

        private void comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LanguageCode is set only here, so it always matches the shown text.
            LanguageCode = comboLanguage.SelectedIndex;
            txtHelp.Text = HelpText[LanguageCode];
        }

        /// <summary>
        /// The text box is anchored on all four sides, so it resizes with the window. WordWrap is
        /// off so the shortcut columns are never broken; scroll bars show what does not fit.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // comboLanguage
            // 
            this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLanguage.Location = new System.Drawing.Point(8, 8);
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(120, 21);
            this.comboLanguage.TabIndex = 0;
            this.comboLanguage.SelectedIndexChanged += new System.EventHandler(this.comboLanguage_SelectedIndexChanged);
            // 
            // txtHelp
            // 
            this.txtHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHelp.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtHelp.Location = new System.Drawing.Point(8, 36);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtHelp.Size = new System.Drawing.Size(624, 300);
            this.txtHelp.TabIndex = 1;
            this.txtHelp.WordWrap = false;
            // 
            // HelpForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 344);
            this.Controls.Add(this.comboLanguage);
            this.Controls.Add(this.txtHelp);
            this.Name = "HelpForm";
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox comboLanguage;
        private System.Windows.Forms.TextBox txtHelp;
    }
}
