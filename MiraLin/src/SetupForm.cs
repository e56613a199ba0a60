/*
 * A settings dialog that is built from values and callbacks passed in by the main form, then
 * filled from settings files, and that writes changes back when the user applies them. The
 * constructor shows or hides controls depending on offline mode, client mode, sound card, CAT,
 * OmniRig and the device name. It also builds the device information text from an int-keyed text
 * callback. SetupForm_Load defines two pan adapter presets and scales fonts for non-96 DPI
 * screens; it then reads the settings files in a fixed order, with some reads needing the unit to
 * be identified first. btnApply_Click compares each group of settings, saves only the changed
 * groups and passes restart flags to the main form through applyRoutine. FormClosing reports the
 * final window position through the closeForm callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Xml.XPath;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using OmniRig;
using LaMarvin.Windows.Forms;

namespace MiraLin
{
	public partial class SetupForm : Form
	{
        #region Form Management
        // Class contructor
        public SetupForm( Form1 form1, /* Parent form */ /* Tab selection */bool SelTabGraphics, List<HwConfiguration> HwConfigList, 
                          string[] AudioDevList, bool DacEnabled, bool SoundCardOK, bool CATEnabled, bool TMateEnabled, String serialNum, 
                          String OKserialNum, Func<int, String> AboutMsgRoutine, long TuningFrequency, int[] BwPresetVect, int[] BwEnPresVect, 
                          int[] StepPresetVect, int[] StepEnPresVect, List<DxCluterHost> ClusterList, 
                          Func<bool, bool, bool, bool, bool, PanAdapterProperties, int, int> ApplyRoutine, bool TMate2Enabled, Func<int> ColorSettingsRoutine, Color DefaultMemColor, 
                          bool ClientMode, bool PDCV1Connected, InterfaceSetupForm interfaceMainForm, String appInstalledName, int locX, int locY, Func<int,int,int> CloseForm, bool modoY9)
		{
            AppInstalledName = "";
            String strAux;
            ColorPickerColumn selectedMemColor;

            // form1 must be stored first, because nearly every later branch reads its OfflineMode,
            // ServiceFlag and Prop_DeviceName values.
            this.form1 = form1;
            AppInstalledName = appInstalledName;
            
			// Every control used below, such as groupBoxTCP or gridMemFileList, is created here,
			// so no control may be touched above this call.
			InitializeComponent();

            // These coordinates are not used during construction; SetupForm_Load applies them to
            // Location as its last step.
            locationX = locX;
			locationY = locY;
            
            // Called from SetupForm_FormClosing with the form's final X and Y, however the dialog
            // is closed.
            closeForm = CloseForm;
            
			// The suffix is appended to whatever caption the designer gave each server group, so a
			// caption "X" shows as "X v0.11".
			strAux = " v0.11";
            groupBoxTCP.Text = groupBoxTCP.Text + strAux;
			groupBoxHTTP.Text = groupBoxHTTP.Text + strAux;

            IMainForm = interfaceMainForm;

			// Load available Hadrware configuration lists
			FillHwConfigListCombo(HwConfigList);
			// Add color selection column to the mem file grid
			selectedMemColor = new ColorPickerColumn();
			// The column is added at run time after InitializeComponent;
			// SuspendLayout/ResumeLayout batch the layout pass that adding a column would trigger.
			selectedMemColor.Name = "Color";
			selectedMemColor.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			selectedMemColor.SortMode = DataGridViewColumnSortMode.Automatic;
			gridMemFileList.SuspendLayout();
			gridMemFileList.Columns.Add(selectedMemColor);   // The color selection column        
			gridMemFileList.ResumeLayout();

			// The callback maps a selector number to a text; the constructor only concatenates the
			// returned strings, so it must be stored before the info box is built.
			aboutMsgRoutine = AboutMsgRoutine;
			// Fills sampleRate by reference; the first argument is passed as 0.
			Management.GetSamplingFrequency(0, ref sampleRate);

            // The info text is built by appending. In offline mode only a marker is added;
            // otherwise hardware, firmware and serial lines follow, plus the text for selector 2.
            txtBox_Info.Text = "EVRIVEX  FDM-SW2 Version " + aboutMsgRoutine(0) + "\r\n\r\n";

            if (this.form1.OfflineMode)
            {
                txtBox_Info.Text = txtBox_Info.Text + "OFFLINE MODE";

            }
            else
            {
                // The two device names in this branch get a firmware line with several parts
                // (selectors 5 to 8). Only the first name also adds selector 9. Every other device
                // gets a single firmware value from selector 4.
                if ((this.form1.Prop_DeviceName == "FDM-DUO") || (this.form1.Prop_DeviceName == "FDM-DUOr"))
                {
                    txtBox_Info.Text = txtBox_Info.Text + aboutMsgRoutine(1);
                    txtBox_Info.Text += "   Hardware " + aboutMsgRoutine(13);
                    txtBox_Info.Text += "   Firmware ";

                    txtBox_Info.Text += "UI " + aboutMsgRoutine(5);
                    txtBox_Info.Text += " / FPGA " + aboutMsgRoutine(6);
                    txtBox_Info.Text += " / USB " + aboutMsgRoutine(7);
                    txtBox_Info.Text += " / RX " + aboutMsgRoutine(8);
                    if (this.form1.Prop_DeviceName == "FDM-DUO")
                        txtBox_Info.Text += " / TX " + aboutMsgRoutine(9);
                    txtBox_Info.Text += "   Serial Number " + aboutMsgRoutine(14) + "\r\n";
                }
                else
                {
                    txtBox_Info.Text = txtBox_Info.Text + aboutMsgRoutine(1);
                    txtBox_Info.Text += "  Hardware " + aboutMsgRoutine(13);
                    txtBox_Info.Text += "  Firmware " + aboutMsgRoutine(4);
                    txtBox_Info.Text += "  Serial Number " + aboutMsgRoutine(14) + "\r\n";
                }

                // Extra module lines appear only when all three selectors of a block return
                // non-empty text. The second block is nested, so it can only appear when the first
                // one does. Both branches end the section with a blank line.
                if (this.form1.Prop_DeviceName == "FDM-S3")
                {
                    if ((aboutMsgRoutine(10) != "") && (aboutMsgRoutine(11) != "") && (aboutMsgRoutine(12) != ""))
                    {
                        txtBox_Info.Text += "RCMM  Hardware " + aboutMsgRoutine(10);
                        txtBox_Info.Text += "  Firmware " + aboutMsgRoutine(11);
                        txtBox_Info.Text += "  Serial Number " + aboutMsgRoutine(12) + "\r\n";

                        if ((aboutMsgRoutine(20) != "") && (aboutMsgRoutine(21) != "") && (aboutMsgRoutine(22) != ""))
                        {
                            txtBox_Info.Text += "DCM  Hardware " + aboutMsgRoutine(21);
                            txtBox_Info.Text += "  Firmware " + aboutMsgRoutine(22);
                            txtBox_Info.Text += "  Serial Number " + aboutMsgRoutine(20);
                            txtBox_Info.Text += aboutMsgRoutine(23) + "\r\n";
                        }
                    }
                    txtBox_Info.Text += "\r\n";
                }
                else
                    txtBox_Info.Text += "\r\n";

                // The text's bare "\n" breaks are turned into "\r\n", which a multiline TextBox
                // needs to break lines. Tabs are dropped and trailing CR/LF characters trimmed, so
                // no empty line follows the text.
                String tmpMsg = aboutMsgRoutine(2);
                tmpMsg = tmpMsg.Replace("\n", "\r\n");
                tmpMsg = tmpMsg.Replace("\t", "");

                tmpMsg = tmpMsg.TrimEnd(new Char[] { '\r', '\n' });

                txtBox_Info.Text += "DLL Used:  " + tmpMsg;

                // Removes NUL characters from the whole accumulated text, including any that came
                // from earlier selector texts, not only from the selector 2 text.
                txtBox_Info.Text = txtBox_Info.Text.Replace("\0", "");
            }
			InitGrid();

			AudioDevicesList = AudioDevList;
			SetOutDevice();

			// If DAC is not installed or not avaiable, disable DAC usage
			dacEnabled = DacEnabled;
            // Offline mode hides the DAC option whatever DacEnabled says; online, it is visible
            // exactly when DacEnabled is true.
            if (this.form1.OfflineMode)
                chkUseDac.Visible = false;
            else
                chkUseDac.Visible = DacEnabled;

			// If Sound Card is not installed or not avaiable, disable
			chkUseSoundCard.Enabled = SoundCardOK;
			// All eight auxiliary output checkboxes follow the same SoundCardOK flag as the sound
			// card checkbox.
			chkAuxOut00.Enabled = SoundCardOK;
			chkAuxOut01.Enabled = SoundCardOK;
			chkAuxOut02.Enabled = SoundCardOK;
			chkAuxOut03.Enabled = SoundCardOK;
			chkAuxOut10.Enabled = SoundCardOK;
			chkAuxOut11.Enabled = SoundCardOK;
			chkAuxOut12.Enabled = SoundCardOK;
			chkAuxOut13.Enabled = SoundCardOK;
            
			///////// CAT
			grpCAT.Enabled = CATEnabled && !this.form1.OfflineMode;
			// This reads back the Enabled value that was just set. In WinForms that getter also
			// returns false when a parent container is disabled, so the port lists are filled only
			// when CAT is enabled, the app is online and the group's parents are enabled.
			if (grpCAT.Enabled)
            {
				// Get list of serial ports to fill comboCatPort
				string[] p = SerialPort.GetPortNames();

				// The eight CAT port combos are cleared and refilled with the same port names, in
				// the order GetPortNames returns them. A combo is preselected only if at least one
				// port exists; with no ports each stays at SelectedIndex -1.
				comboCatPortCh1Rx1.Items.Clear();
                comboCatPortCh1Rx2.Items.Clear();
                comboCatPortCh1Rx3.Items.Clear();
                comboCatPortCh1Rx4.Items.Clear();
				comboCatPortCh2Rx1.Items.Clear();
                comboCatPortCh2Rx2.Items.Clear();
                comboCatPortCh2Rx3.Items.Clear();
                comboCatPortCh2Rx4.Items.Clear();

                foreach (string s in p)
                {
                    comboCatPortCh1Rx1.Items.Add(s);
                    comboCatPortCh1Rx2.Items.Add(s);
                    comboCatPortCh1Rx3.Items.Add(s);
                    comboCatPortCh1Rx4.Items.Add(s);
                    comboCatPortCh2Rx1.Items.Add(s);
                    comboCatPortCh2Rx2.Items.Add(s);
                    comboCatPortCh2Rx3.Items.Add(s);
                    comboCatPortCh2Rx4.Items.Add(s);
                }

                if (comboCatPortCh1Rx1.Items.Count > 0)
                    comboCatPortCh1Rx1.SelectedIndex = 0;
                if (comboCatPortCh1Rx2.Items.Count > 0)
                    comboCatPortCh1Rx2.SelectedIndex = 0;
                if (comboCatPortCh1Rx3.Items.Count > 0)
                    comboCatPortCh1Rx3.SelectedIndex = 0;
                if (comboCatPortCh1Rx4.Items.Count > 0)
                    comboCatPortCh1Rx4.SelectedIndex = 0;
                if (comboCatPortCh2Rx1.Items.Count > 0)
                    comboCatPortCh2Rx1.SelectedIndex = 0;
                if (comboCatPortCh2Rx2.Items.Count > 0)
                    comboCatPortCh2Rx2.SelectedIndex = 0;
                if (comboCatPortCh2Rx3.Items.Count > 0)
                    comboCatPortCh2Rx3.SelectedIndex = 0;
                if (comboCatPortCh2Rx4.Items.Count > 0)
                    comboCatPortCh2Rx4.SelectedIndex = 0;
			}
			// CAT Baud rate - Fix to 115200, use comboCatPort to select port
			comboBaudRateCh1Rx1.SelectedIndex = 0; // 115200 bps
            comboBaudRateCh1Rx2.SelectedIndex = 0; // 115200 bps
            comboBaudRateCh1Rx3.SelectedIndex = 0; // 115200 bps
            comboBaudRateCh1Rx4.SelectedIndex = 0; // 115200 bps
            comboBaudRateCh2Rx1.SelectedIndex = 0; // 115200 bps
            comboBaudRateCh2Rx2.SelectedIndex = 0; // 115200 bps
            comboBaudRateCh2Rx3.SelectedIndex = 0; // 115200 bps
            comboBaudRateCh2Rx4.SelectedIndex = 0; // 115200 bps

			////////// Duo/Tune/Mate
			grpTMate.Enabled = TMateEnabled;
            grpTMate2.Enabled = TMate2Enabled;

			// Get info from main app
			// Serial Number
			SerialNumber = serialNum;
			OKSerialNumber = OKserialNum;
			// Get current freq		
			tuningFrequency = TuningFrequency;

			// Load saved mem files
			LoadMemFileList();

			// Load BW preset table
            bwPresetVect = BwPresetVect;
			bwEnPresVect = BwEnPresVect;
            LoadBwGrid();
            
			// Load Step Presets table
            stepPresetVect = StepPresetVect;
			stepEnPresVect = StepEnPresVect;
			// Stored here and called at the end of btnApply_Click with three restart flags, the
			// sample-rate flag, a constant true, the pan properties and the thread speed index.
			applyRoutine = ApplyRoutine;
            LoadStepGrid();
            // The spur scan group is shown only when the app is online and ServiceFlag is set;
            // otherwise it keeps its designer visibility.
            if (!this.form1.OfflineMode && this.form1.ServiceFlag)
                grpSpurScan.Visible = true;

			// Load clusters data
			clusterList = ClusterList;
			FillComboCluster();

            // In offline mode the serial, pan adapter and downconverter groups are disabled.
            grpSerial.Enabled = !this.form1.OfflineMode;
            grpPanAdapter.Enabled = !this.form1.OfflineMode;
            grpDwConv.Enabled = !this.form1.OfflineMode;

            // Offline mode removes the ExtIO tab. The online device branches that also remove it
            // run only when online, so Remove is never reached twice on one path.
            if (this.form1.OfflineMode)   // OFFLINE MODE
            {
                colLP30MHz.HeaderText = "LP";
                chkAdcFs.Visible = false;
                chkAdcDither.Visible = false;
                panFreqSampling.Enabled = true;
                tabControl1.TabPages.Remove(tabExtIO);
            }
            else
            {
                ////// FDM-S1 specifics
                if (this.form1.Prop_DeviceName == "FDM-S1")
                {
                    chkLockFrequency.Visible = true;
                    chkLockFrequency.Text = "Receiver Mode (Max 30MHz)";
                    colLP30MHz.HeaderText = "LP";
                    panFreqSampling.Enabled = true;

                    colPresetCh2LO.Visible = false;
                    colPresetCh2Tune.Visible = false;
                    colPresetCh2Mode.Visible = false;
                    colPresetCh2Bw.Visible = false;

                    chkAdcFs.Visible = false;
                    chkAdcDither.Visible = false;
                }
                //////// FDM-S2 specifics
                if (this.form1.Prop_DeviceName == "FDM-S2")
                {
                    colLP30MHz.HeaderText = "Presel";
                    colLP30MHz.Visible = false;
                    panFreqSampling.Enabled = true;

                    chkAdcFs.Visible = false;
                    chkAdcDither.Visible = false;
                }

                ////// FDM-DUO specifics
                if (this.form1.Prop_DeviceName == "FDM-DUO")
                {
                    chkLockFrequency.Visible = true;
                    chkLockFrequency.Text = "Lock FDM-DUO Max. Freq.";
                    colLP30MHz.HeaderText = "LP";
                    panFreqSampling.Enabled = true;
                    tabControl1.TabPages.Remove(tabExtIO);

                    chkAdcFs.Visible = false;
                    chkAdcDither.Visible = false;
                    chkFreezeSpectrumOnMute.Text = "Freeze Spectrum on TX (or CAT Keyed Status)";
                    toolTip1.SetToolTip(chkFreezeSpectrumOnMute, "Freezes spectrum when transmitting.");

                    chkMuteOnTx.Text = "Mute on TX (or CAT Keyed Status)";
                    toolTip1.SetToolTip(chkMuteOnTx, "Mutes the audio when transmitting.");
                    chkNewAdvPanel.Visible = true;
                }

                ////// FDM-DUOr specifics
                
                if (this.form1.Prop_DeviceName == "FDM-DUOr")
                {
                    chkLockFrequency.Visible = true;
                    chkLockFrequency.Text = "Lock FDM-DUO Max. Freq.";
                    colLP30MHz.HeaderText = "LP";
                    panFreqSampling.Enabled = true;
                    colAtt.Visible = false;
                    tabControl1.TabPages.Remove(tabExtIO);

                    chkAdcFs.Visible = false;
                    chkAdcDither.Visible = false;

                    string muteOnTxText;

                    muteOnTxText = "";
                    muteOnTxText += "Mutes the audio when the Mute Feature of the FDM-DUOr is activated. This option is always enabled for the FDM-DUOr.\n";
                    muteOnTxText += "The Mute Feature of FDM-DUOr is activated with the MUTE IN input (on the rear panel) or with the MU cat command.\n";
                    toolTip1.SetToolTip(chkMuteOnTx, muteOnTxText);
                }
                ////// FDM-S2-25 specifics
                
                if (this.form1.Prop_DeviceName == "FDM-S2-25")
                {
                    colLP30MHz.HeaderText = "Presel";
                    colLP30MHz.Visible = false;
                    panFreqSampling.Enabled = true;

                    chkAdcFs.Visible = false;
                    chkAdcDither.Visible = false;
                }

                ////// FDM-S3 specifics

                
                if (this.form1.Prop_DeviceName == "FDM-S3")
                {
                    colLP30MHz.HeaderText = "Presel";
                    colLP30MHz.Visible = false;
                    panFreqSampling.Enabled = true;
                    chkAdcFs.Visible = true;
                    chkAdcDither.Visible = true;

                    // Check enabling of downconverter control section using version HW RCM & DCM
                    int isDwConvEnable = clsDefForMiraLin.CompareVersionString("4.0", this.form1.Prop_DeviceHwVersion);

                    // The downconverter group is shown only when the comparison of "4.0" with the
                    // hardware version returns zero or more. Its rounding controls also need
                    // ServiceFlag.
                    if (isDwConvEnable >= 0)
                    {
                        grpS3DownConv.Visible = true;
                        if (this.form1.ServiceFlag)
                        {
                            // Rounding Setting
                            lblRoundingS3DownConv.Visible = true;
                            cmbBxRndS3DownConv.Visible = true;
                        }
                    }
                }
            }

            this.colorSettingsRoutine = ColorSettingsRoutine;

            // Set unconditionally; like the CAT baud combos, this needs at least one item in the
            // combo.
            comboBaudRate2.SelectedIndex = 0; // 115200 bps

            // In client mode the audio output, volume and general settings groups are all
            // disabled.
            grpAudioOut.Enabled = !ClientMode;
            grpVolumeSettings.Enabled = !ClientMode;

            grpGeneralSettings.Enabled = !ClientMode;
            // The spectrum enable checkbox and the vertical resolution label and combo are hidden
            // on every path.
            chkEnableSpectrum.Visible = false;
            lblVertRes.Visible = false;
            comboVertRes.Visible = false;
            this.MemColor = DefaultMemColor;

            // Check whether OmniRig is available
            try
            {
                OmniRigX myOmniRig;
                myOmniRig = new OmniRigX();
            }
            catch (Exception ex)
            {
                chkOmnirigState.Enabled = false;
                chkOmnirigState.Checked = false;
                lblOmnirigWarning.Visible = true;
                chkOmnirigSplit.Enabled = false;
                chkOmnirigSplit.Checked = false;
                chkOmnirigAllRXs.Enabled = false;
                chkOmnirigAllRXs.Checked = false;
            }

            // Enable/disable UpConverter Shift if PDC is connected
            numDwConvShift.Enabled = !PDCV1Connected;
            lblDwConvFreq.Enabled = !PDCV1Connected;
            chkDwConvSwapIQ.Enabled = !PDCV1Connected;
            lblPDCV1.Visible = PDCV1Connected;        

			// Lets the caller open the dialog directly on the graphics tab.
			if (SelTabGraphics)
				tabControl1.SelectedTab = tabGraphics;

			// Called after the tab selection, so it runs whichever tab is shown.
			InitComboIpAdress();

            // For this device the ExtIO combo is fixed at index 2 and hidden. The label is moved
            // left by its distance to the combo, so it lands on the combo's X: label X 200 and
            // combo X 120 give Left = 200 - 80 = 120.
            if (this.form1.Prop_DeviceName == "FDM-S3") // S3
            {
                comboExtIO.SelectedIndex = 2;
                comboExtIO.Visible = false;
                lblExtHwPath.Left = lblExtHwPath.Left - (lblExtHwPath.Location.X - comboExtIO.Location.X);
            }
            else
                comboExtIO.SelectedIndex = 0;
		}

		// At form load
        private void SetupForm_Load(object sender, EventArgs e)
		{
			// All loading steps share one try. An exception in any read skips the rest, including
			// ShowServerWarning and the saved Location, and shows the message with its stack
			// trace.
			try
			{
                /////// Generic PAN IF Groups pre-programmed presets
                pathPanGenericIF = string.Format("{0}\\EVRIVEX\\FDM-SW2\\GenericIF.xml", 
                                                 Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                genericPan.PanAdapterName = "PAN";
                genericPan.PanAdapterOffset = 0;
                genericPan.numberOfStep = 0;
                genericPan.PanAdapterIF = 10700000;
                genericPan.PanAdapterIF_AM = 10700000;
                genericPan.PanAdapterIF_FM = 10700000;
                genericPan.PanAdapterIF_WFM = 10700000;
                genericPan.PanAdapterIF_CW = 10700000;
                genericPan.PanAdapterIF_USB = 10700000;
                genericPan.PanAdapterIF_LSB = 10700000;
                genericPan.PanAdapterReverseIF = false;
                genericPan.PanAdapterOffsetStep = null;
                genericPan.startFreqRange = null;
                genericPan.stopFreqRange = null;
                genericPan.enableNotch = null;
                genericPan.enablePan = null;
                genericPan.enableReverseIF = null;
                genericPan.BwNotch = 100;


                ////// FT991 PAN IF Defalut Values and Groups
                pathPanFT991 = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FT991.xml",
                                                 Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                FT991Pan.PanAdapterName = "FT991 PAN";
                // numberOfStep sizes all seven per-step arrays, so indexes 0 to 2 must each be
                // filled below. Changing the count means filling every array for each new index.
                FT991Pan.numberOfStep = 3;  
                FT991Pan.PanAdapterIF = 69450000;
                FT991Pan.PanAdapterIF_AM = 69450000;
                FT991Pan.PanAdapterIF_FM = 69450000;
                FT991Pan.PanAdapterIF_WFM = 69450000;
                FT991Pan.PanAdapterIF_CW = 69450000;
                FT991Pan.PanAdapterIF_USB = 69450000;
                FT991Pan.PanAdapterIF_LSB = 69450000;
                FT991Pan.PanAdapterReverseIF = true;
                FT991Pan.PanAdapterOffsetStep = new float[FT991Pan.numberOfStep];
                FT991Pan.startFreqRange = new int[FT991Pan.numberOfStep];
                FT991Pan.stopFreqRange = new int[FT991Pan.numberOfStep];
                FT991Pan.enableNotch = new bool[FT991Pan.numberOfStep];
                FT991Pan.enablePan = new bool[FT991Pan.numberOfStep];
                FT991Pan.enableReverseIF = new bool[FT991Pan.numberOfStep];
                FT991Pan.freqNotch = new int[FT991Pan.numberOfStep];
                FT991Pan.BwNotch = 500;

                // Set to default the range and pan parameters
                FT991Pan.startFreqRange[0] = 0;
                FT991Pan.stopFreqRange[0] = 55999999;
                FT991Pan.PanAdapterOffsetStep[0] = 4;
                FT991Pan.enablePan[0] = false;
                FT991Pan.enableReverseIF[0] = false;
                FT991Pan.enableNotch[0] = false;
                FT991Pan.freqNotch[0] = 0;
                FT991Pan.startFreqRange[1] = 118000000;
                FT991Pan.stopFreqRange[1] = 163999999;
                FT991Pan.PanAdapterOffsetStep[1] = -4;
                FT991Pan.enablePan[1] = true;
                FT991Pan.enableReverseIF[1] = true;
                FT991Pan.enableNotch[1] = true;
                FT991Pan.freqNotch[1] = 450061;
                FT991Pan.startFreqRange[2] = 420000000;
                FT991Pan.stopFreqRange[2] = 469999999;
                FT991Pan.PanAdapterOffsetStep[2] = 0;
                FT991Pan.enablePan[2] = true;
                FT991Pan.enableReverseIF[2] = true;
                FT991Pan.enableNotch[2] = true;
                FT991Pan.freqNotch[2] = 450061;

                // Obtain DPI of graphics context
                Graphics graphSetupForm = this.CreateGraphics();
                float dpiX = graphSetupForm.DpiX;
                graphSetupForm.Dispose();

                // If DPI is 150%~(150.0/100.0)*96~=144 or 125%~(125.0/100.0)*96~=120, diplay properly
                if (dpiX != 96)
                {
                    // Calculate ratio for adaptation of fonts
                    FontResizerClass.ResizeFonts(this, 96);

                    // Each listed grid is resized by its own call in addition to the form-wide
                    // ResizeFonts call.
                    FontResizerClass.ResizeDataGridViewFonts(this, this.gridConfig, 96);
                    FontResizerClass.ResizeDataGridViewFonts(this, this.grdStepPreset, 96);
                    FontResizerClass.ResizeDataGridViewFonts(this, this.grdPreset, 96);
                    FontResizerClass.ResizeDataGridViewFonts(this, this.grdBwPreset, 96);
                    FontResizerClass.ResizeDataGridViewFonts(this, this.gridMemFileList, 96);
                    FontResizerClass.ResizeDataGridViewFonts(this, this.gridStatList, 96);
                    FontResizerClass.ResizeDataGridViewFonts(this, this.grdSpf08, 96);

                    // The tab control font is scaled by 96/dpiX: a 9 pt font at 120 DPI becomes 9
                    // * 96 / 120 = 7.2 pt, and at 144 DPI it becomes 6 pt.
                    Font currentFont = this.tabControl1.Font;
                    this.tabControl1.Font = new Font(currentFont.FontFamily,
                            (currentFont.SizeInPoints * 96 / dpiX),
                            currentFont.Style);
                }

                // The DataError handler is attached in Load, so it covers grid edits but not
                // anything the constructor's InitGrid did.
                gridConfig.DataError += new DataGridViewDataErrorEventHandler(gridConfig_DataError);

				// Read settings from FDM ecosystem data
				Read_ProfilesSettings();

				////////// Read from the xml co-habitation file
				// Software general parameters for Triple Software Operation
				// Must read after unit is identified
				Read_FDMSW2SwSetup();
        
				// TMate2 control settings must be read after SN and FW are obtained
				numTmate2StepVel1_tmp = numTmate2StepVel1.Value;
				numTmate2StepVel2_tmp = numTmate2StepVel2.Value;
				numTmate2StepVel3_tmp = numTmate2StepVel3.Value;
				numTmate2Thr1_tmp = numTmate2Thr1.Value;
				numTmate2Thr2_tmp = numTmate2Thr2.Value;
				comboTmate2AccPresets.SelectedIndex = 3; // User by default

                // Obtain SN and other configuration that is stored on a file, i.e. BW preset
                Read_FDMSW2SwSetup_SN();

				// Create and Load Preset XML file on Save Directory used
				LoadPresetTable();

				// Three device names load both preselector tables from their own files. The fourth
				// loads only the SPF08 table, from the S3 path. Other device names load neither
				// table.
				if ((form1.Prop_DeviceName == "FDM-S1")   ||
                    (form1.Prop_DeviceName == "FDM-S2")   ||
                    (form1.Prop_DeviceName == "FDM-S2-25"))
				{
                    LoadSPF08Table(SPF08TableFilePath);
                    LoadSFETable(SFETableFilePath);
                }
                // The ExtIO thread speed controls are shown only for this device. Every other
                // device gets index 0 and hidden controls, so recExtIOThreadSpeedIdx still has a
                // defined selection.
                if (form1.Prop_DeviceName == "FDM-S3")
                {
                    LoadSPF08Table(S3TableFilePath);
                    lblRecExtIOThreadSpeed.Visible = true;
                    cmbRecExtIOThreadSpeed.Visible = true;
                }
                else
                {
                    cmbRecExtIOThreadSpeed.SelectedIndex = 0;
                    lblRecExtIOThreadSpeed.Visible = false;
                    cmbRecExtIOThreadSpeed.Visible = false;
                }
				// Must read after unit is identified
                Read_FDMSW2RxSetup_SN();

				// Load Config Table from a configuration file
				LoadConfigTable(clsDefForMiraLin.TFRST_PATH, this.ConfigTable);

				// After all config file is loaded, allow server warning popup
				ShowServerWarning = true;
                // The saved position is applied only when every read above has succeeded.
                this.Location = new System.Drawing.Point(locationX, locationY);
            }
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

		// At form clicking CANCEL
        private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Setting DialogResult on a form shown with ShowDialog closes it, which raises
				// SetupForm_FormClosing.
				this.DialogResult = DialogResult.Cancel;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		// The event that happens before closing the form.
        private void SetupForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
                // Reports the final position on every close path. The returned value is ignored,
                // and an exception does not cancel the close because e.Cancel is never set.
                closeForm(this.Location.X, this.Location.Y);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#endregion

		// At form clicking APPLY
        private void btnOk_Click(object sender, EventArgs e)
		{
		}

		// When clicking APPLY button
        private void btnApply_Click(object sender, EventArgs e)
		{
			try
			{
                // Every Check call runs before any write, so all the flags reflect the form as it
                // was when Apply was clicked.
                Boolean ASettingsChanged = false;
                Boolean SwSettingsChanged = false;
                Boolean PresetChanged = false;
                Boolean SPF08TableChanged = false;
                Boolean SFETableChanged = false;
                Boolean ConfigChanged = false;

                if (CheckAudioSettings())
                    ASettingsChanged = true;

                // CheckSwSettings always returns true, so this flag depends on CheckBwGrid and
                // CheckStepGrid. Because && short-circuits, CheckStepGrid is called only when
                // CheckBwGrid returns true.
                if (CheckSwSettings() && CheckBwGrid() && CheckStepGrid())
                    SwSettingsChanged = true;

                if (CheckPresetTable())
                    PresetChanged = true;

                if (CheckSPF08Table())
                    SPF08TableChanged = true;

                if (CheckSFETable())
                    SFETableChanged = true;

                if (CheckTable())
                    ConfigChanged = true;

                CheckRestart();

                // It must be sent even if no changes in the form
                Write_ProfilesSettings();

                // An audio settings change rewrites both serial-number-specific setup files.
                if (ASettingsChanged)
                {
                    Write_FDMSW2SwSetup_SN();
                    Write_FDMSW2RxSetup_SN();
                }

                if (SwSettingsChanged)
                {
                    Write_FDMSW2SwSetup();
                    SortBwPresetGrid();
                    SortStepPresetGrid();
                }
                
                if (PresetChanged)
                    SavePresetTable();

                // The SPF08 table is saved back to the same path it was loaded from for each
                // device: the S3 path for that device and the SPF08 path for the others.
                if (SPF08TableChanged)
				{
                    if (form1.Prop_DeviceName == "FDM-S3")
                    {
                        SavePreselTable(GenerateSPF08Table(), S3TableFilePath);
                    }
                    else
                    {
                        SavePreselTable(GenerateSPF08Table(), SPF08TableFilePath);
                    }
				}

                if (SFETableChanged) SavePreselTable(GenerateSFETable(), SFETableFilePath);


                // The config table is saved to a file under the Documents folder; the last
                // argument is passed as true.
                if (ConfigChanged)
                {
                    // Config File TRST3
                    string memFileStr = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMDS1Config.xml",
                                                      Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    SaveConfigTable(memFileStr, ref this.ConfigTable, true);
                    
                }

                // Runs on every Apply, whether or not anything changed.
                SaveMemFileList();

                // The main form receives the restart flags and the sample-rate flag together with
                // the current pan properties and thread speed index.
                applyRoutine(RestartDemodThread, ChangeFsample, RestartTcpServer, RestartHttpServer, 
                    true, this.loadPanProp, recExtIOThreadSpeedIdx);
                // Only ChangeFsample is cleared after the call, so a later Apply passes false
                // unless it is set again; the restart flags keep their values.
                ChangeFsample = false;

                CalcFileTimeDuration();
            }
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

        // Check whether the EIBI and Skeds files exist
        // if not, the fucntion shall provide feedback that it has set the selecteditem to " " that will eliminate
        // the crash when file it is not found
        private Boolean CheckSwSettings()
        {
            if (!CheckEibiFile())
            {
                // The path becomes a single space instead of being left unchanged. The warning is
                // shown only when the source type combo has this file's source selected (index 2
                // for the first file, 3 for the second); otherwise the path is cleared without a
                // message.
                this.txtEibiFilePath.Text = " ";  // Set the EIBI file to " " if not found
                if (this.comboSourceType.SelectedIndex == 2)
                    MessageBox.Show("EIBI file not found.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (!CheckSkedsFile())
            {
                this.txtSkedsFilePath.Text = " ";  // Set the SWSkeds file to " " if not found
                if (this.comboSourceType.SelectedIndex == 3)
                    MessageBox.Show("SWSkeds file not found.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return true;
        }
    }
}
