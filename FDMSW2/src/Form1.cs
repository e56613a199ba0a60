/*
 * Finds the attached receivers, lists them and starts MiraLin.Form1 for the one chosen, either for
 * a device or in offline mode. Devices are found through two native USB libraries, a basic one and
 * an FX3 one. PerformLoadOperation runs when the form loads and again on F5, on a right-click and
 * when the service box changes. Each run reads user settings, sets FX3 library debugging, then
 * refills DeviceList and listBox1 together, so row i of the list describes DeviceList[i]; every
 * refresh path clears the list first to keep that pairing. LaunchSampler reads the pair by
 * SelectedIndex, hides this form, runs the receiver window until it is disposed, then closes the
 * launcher.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Reflection;
using System.IO;
using System.Text;
using MiraLin;
using BasicIFDLib;


namespace FDMSW2
{
	public partial class Form1 : Form
	{
		public String AppInstalledName = clsDefForMiraLin.mApplicationName;
		/// <summary>
		/// Starts true, so the chooser stays on screen unless the settings file sets ShowInitForm
		/// to 0; a single listed device then launches at once.
		/// </summary>
		Boolean ShowForm = true;

		/// <summary>
		/// Overwritten from the settings file when its node exists; the value passed to
		/// SetBasicLibUsbDebug_fx3.
		/// </summary>
		public Int32 BasicUsbLibFx3DebugCode = DEBUG_CODE_NONE;
		public Int32 BasicUsbLibFx3DebugPriorityLevel = DEBUG_PLEVEL_ERRORS_WARNINGS_ALLINFOS;
		public String BasicUsbLibFx3Version = "";

		/// <summary>
		/// Default debug code, meaning debugging off; also written to the settings file when its
		/// node is missing.
		/// </summary>
		const Int32 DEBUG_CODE_NONE = 0;
		/// <summary>
		/// Default priority level; written to the settings file as 4 when that node is missing.
		/// </summary>
		const Int32 DEBUG_PLEVEL_ERRORS_WARNINGS_ALLINFOS = 4;
		/// <summary>
		/// A device is listed only when its vendor ID equals this and its product ID is in
		/// Dev_USB_PID_List.
		/// </summary>
		const Int32 USB_VID_S1 = 0x1721;
		private Int32[] Dev_USB_PID_List = { 0x0610, 0x0611, 0x061A, 0x0604, 0x061C, 0x0621, 0x0628 };
		const String infoMsgStr = "Wrong Serial Number !\n\nIf the problem persists, open a support ticket at support.vendor.example.";

		/// <summary>
		/// One listed receiver. DeviceId is its index within its own library's enumeration, so a
		/// basic device and an FX3 device can both have index 0.
		/// </summary>
		private struct SamplerDevice
		{
			public Int32 DeviceId;
			public String DeviceModel;
			public UInt16 DeviceVID;
			public UInt16 DevicePID;
			public String DeviceSN;
			public String DeviceOKSN;
			public Int32 FwMaj;
			public Int32 FwMin;
		};

		private List<SamplerDevice> DeviceList;
		private Boolean service;

		public Form1()
		{
			InitializeComponent();
			this.Text += " Version " + VersStuff_GetSoftwareVersion();
		}

		/// <summary>
		/// Rebuilds the device list from scratch and sets the GO and config buttons from the
		/// result. Any exception ends the run with a warning box, leaving the list as filled so
		/// far.
		/// </summary>
		private void PerformLoadOperation()
		{
			try
			{
				LoadSwSettingsFromFile();

				int fl;
				string model = "";
				BasicIFDInterface basicIFD = new BasicIFDInterface();
				byte[] testData = new byte[16];

				// The call fills testData with the library version as a zero-terminated ASCII
				// string.
				int RetVal = basicIFD.InitializeBasicLibUsb_fx3(testData);

				int dataArrLength = 0;
				// Counts bytes up to the first zero; a buffer with no zero in its 16 bytes throws
				// here and the outer catch ends the load.
				for (; testData[dataArrLength] != 0; dataArrLength++)
				{
				}

				byte[] newArray = new byte[dataArrLength];
				Array.Copy(testData, 0, newArray, 0, dataArrLength);


				BasicUsbLibFx3Version = String.Empty;
				BasicUsbLibFx3Version +=System.Text.Encoding.ASCII.GetString(newArray);

				// Debug setup runs only for library version 2.0.0 or later; for example "2.1.3"
				// compares as 1. A parse failure returns -1 and skips it.
				int tstCmpVer = CompareVersionString("2.0.0", BasicUsbLibFx3Version);
				if (tstCmpVer >= 0)
				{
					RetVal = basicIFD.SetBasicLibUsbDebug_fx3(	BasicUsbLibFx3DebugCode,
																BasicUsbLibFx3DebugPriorityLevel,
																BasicUsbLibFx3DebugCode != DEBUG_CODE_NONE);

					String DebugMsg = "";
					// Turns the return code into text; the box is shown only when that lookup
					// succeeds, as an error for a nonzero code.
					int GetDebugRetVal = basicIFD.GetBasicLibUsbDebug_fx3(RetVal, ref DebugMsg);

					if (GetDebugRetVal == 0)
					{
						{
							if (RetVal != 0)
							{
								MessageBox.Show(DebugMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								MessageBox.Show(DebugMsg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
					}
				}

				// A new list each run; listBox1 must already be empty, or rows and DeviceList
				// entries would no longer line up.
				DeviceList = new List<SamplerDevice>();

				var rm = new System.Resources.ResourceManager("FDMSW2.Resource1", System.Reflection.Assembly.GetExecutingAssembly());

				Bitmap btnGOImg = (Bitmap)rm.GetObject("btnGO");
				Bitmap btnGODisabledImg = (Bitmap)rm.GetObject("btnGODisabled");
				Bitmap btnSelConfigImg = (Bitmap)rm.GetObject("btnSelConfig");
				Bitmap btnSelConfigDisabledImg = (Bitmap)rm.GetObject("btnSelConfigDisabled");

				int iDevicesCount = FindDeviceCount();

				if (iDevicesCount > 0)
				{
					UInt16 vid = 0, pid = 0;

					btnGO.Enabled = true;
					btnGO.BackgroundImage = btnGOImg;

					btnSelConfig.Enabled = true;
					btnSelConfig.BackgroundImage = btnSelConfigImg;

					// Each device index is tested against every known product ID; at most one
					// matches, so one device adds at most one row.
					for (int i = 0; i < iDevicesCount; i++)
					{
						FindDeviceInfo(i, ref vid, ref pid);

						for (int j = 0; j < Dev_USB_PID_List.Length; j++)
						{
							if (vid == USB_VID_S1 && pid == Dev_USB_PID_List[j])
							{
								String dev_sn = "";
								Int32 dev_fw_maj = 0, dev_fw_min = 0;
								Boolean rd = false;

								// In service mode the device is still read, but the result is
								// replaced by serial "SERVICE", firmware 0.0 and success.
								if (checkBoxService.Checked == true)
								{
									rd = basicIFD.ReadSerialNumber(i, ref dev_sn, ref dev_fw_maj, ref dev_fw_min);
									dev_fw_maj = 0;
									dev_fw_min = 0;
									rd = true;
									dev_sn = "SERVICE";
								}
								else
								{
									rd = basicIFD.ReadSerialNumber(i, ref dev_sn, ref dev_fw_maj, ref dev_fw_min);
								}
								if (rd == true && SupportedSerialNumber(dev_sn))
								{
									SamplerDevice s;

									s.DeviceId = i;

									// For product IDs with no case in ModelCode, model keeps its
									// previous value, which is the last model set or "".
									ModelCode(ref model, Dev_USB_PID_List[j]);
									s.DeviceModel = model;

									s.DeviceSN = dev_sn;
									s.DeviceOKSN = dev_sn;
									s.DevicePID = pid;
									s.DeviceVID = vid;
									s.FwMaj = (int)dev_fw_maj;
									s.FwMin = (int)dev_fw_min;

									DeviceList.Add(s);

									// Trimmed only for the displayed text; DeviceList keeps the
									// untrimmed serial.
									dev_sn = dev_sn.Trim();

									// Insert shifts rather than overwrites, so short fields land
									// in columns 0, 15 and 35. Example: "FDM-S2", then nine spaces
									// to "SN:1234" at 15, then spaces to "FW:3.1" at 35; Trim
									// removes the trailing spaces. The Consolas font keeps columns
									// aligned.
									String ListItemStr = new string(' ', 60);
									ListItemStr = ListItemStr.Insert(0, String.Format("{0}", s.DeviceModel));
									ListItemStr = ListItemStr.Insert(15, String.Format("SN:{0}", dev_sn));
									ListItemStr = ListItemStr.Insert(35, String.Format("FW:{0}.{1}", dev_fw_maj.ToString(), dev_fw_min.ToString()));
									ListItemStr = ListItemStr.Trim(' ');
									listBox1.Items.Add(ListItemStr);

									// Selects the newest row, so after a load the last device
									// found is the default choice.
									listBox1.SelectedIndex = listBox1.Items.Count - 1;
								}
							}
						}
					}
				}

				int fx3DevCount = 0;

				fx3DevCount = FindDeviceCount_fx3();

				if (fx3DevCount > 0)
				{
					UInt16 vid = 0, pid = 0;

					btnGO.Enabled = true;
					btnGO.BackgroundImage = btnGOImg;

					btnSelConfig.Enabled = true;
					btnSelConfig.BackgroundImage = btnSelConfigImg;

					for (int i = 0; i < fx3DevCount; i++)
					{
						// Tries up to 30 times, 100 ms apart (about 3 s), stopping at the first
						// return of 0. After 30 failures the loop goes on with vid and pid as they
						// stand.
						for (int t = 0; t < 30; t++)
						{
							fl = FindDeviceInfo_fx3(i, ref vid, ref pid);
							if (fl == 0) break;
							System.Threading.Thread.Sleep(100);
						}

						for (int j = 0; j < Dev_USB_PID_List.Length; j++)
						{
							if (vid == USB_VID_S1 && pid == Dev_USB_PID_List[j])
							{
								String dev_sn = "";
								Int32 dev_fw_maj = 0, dev_fw_min = 0;
								Boolean rd = false;

								if (checkBoxService.Checked == true)
								{
									rd = basicIFD.ReadSerialNumber_fx3(i, ref dev_sn, ref dev_fw_maj, ref dev_fw_min);
									dev_fw_maj = 0;
									dev_fw_min = 0;
									rd = true;
									dev_sn = "SERVICE";
								}
								else
								{
									rd = basicIFD.ReadSerialNumber_fx3(i, ref dev_sn, ref dev_fw_maj, ref dev_fw_min);
								}
								if (rd == true && SupportedSerialNumber(dev_sn))
								{
									SamplerDevice s;

									s.DeviceId = i;

									ModelCode(ref model, Dev_USB_PID_List[j]);
									s.DeviceModel = model;

									s.DeviceSN = dev_sn;
									s.DeviceOKSN = dev_sn;
									s.DevicePID = pid;
									s.DeviceVID = vid;
									s.FwMaj = (int)dev_fw_maj;
									s.FwMin = (int)dev_fw_min;

									DeviceList.Add(s);

									String ListItemStr = new string(' ', 60);
									ListItemStr = ListItemStr.Insert(0, String.Format("{0}", s.DeviceModel));
									ListItemStr = ListItemStr.Insert(15, String.Format("SN:{0}", dev_sn));
									ListItemStr = ListItemStr.Insert(35, String.Format("FW:{0}.{1}", dev_fw_maj.ToString(), dev_fw_min.ToString()));
									ListItemStr = ListItemStr.Trim(' ');
									listBox1.Items.Add(ListItemStr);

									listBox1.SelectedIndex = listBox1.Items.Count - 1;
								}
							}
						}
					}
				}

				// Reached even when no row passed the filters; zero rows disables GO and config.
				// The automatic launch needs exactly one row with ShowForm false.
				if (iDevicesCount > 0 || fx3DevCount > 0)
				{
					if (listBox1.Items.Count > 1) ShowForm = true;

					if (listBox1.Items.Count == 0)
					{
						ShowForm = true;
						btnGO.Enabled = false;
						btnGO.BackgroundImage = btnGODisabledImg;
						btnSelConfig.Enabled = false;
						btnSelConfig.BackgroundImage = btnSelConfigDisabledImg;
					}

					if (ShowForm == false)
					{
						LaunchSampler(0);
					}
				}
				else
				{
					btnGO.Enabled = false;
					btnGO.BackgroundImage = btnGODisabledImg;
					ShowForm = true;
					btnSelConfig.Enabled = false;
					btnSelConfig.BackgroundImage = btnSelConfigDisabledImg;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void checkBoxService_CheckedChanged(object sender, EventArgs e)
		{
			listBox1.Items.Clear();
			PerformLoadOperation();
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// Setting Checked to false here raises CheckedChanged only if it was true, so the load
			// below normally runs once.
			checkBoxService.Checked = false;
			checkBoxService.Enabled = false;
			checkBoxService.Visible = false;
			PerformLoadOperation();
		}

		private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				// Checks only that the click hit a row; the launch itself uses SelectedIndex,
				// which the click has already set.
				Int32 index = this.listBox1.IndexFromPoint(e.Location);
				if (index != System.Windows.Forms.ListBox.NoMatches)
				{
					LaunchSampler(0);
				}
			}
			catch (Exception)
			{
				return;
			}
		}

		private void listBox1_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					Int32 selIdx = this.listBox1.SelectedIndex;
					if (selIdx != System.Windows.Forms.ListBox.NoMatches)
					{
						LaunchSampler(0);
					}
				}
				else if (e.KeyCode == Keys.F5)
				{
					listBox1.Items.Clear();
					PerformLoadOperation();
				}
			}
			catch (Exception)
			{
				return;
			}
		}

		private void btnGO_Click(object sender, EventArgs e)
		{
			LaunchSampler (0);
		}

		private void btnOffline_Click(object sender, EventArgs e)
		{
			LaunchSampler (1);
		}

		private void btnClient_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Feature not available.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void btnSelConfig_Click(object sender, EventArgs e)
		{
			SelectConfiguration();
		}

		private void listBox1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				listBox1.Items.Clear();
				PerformLoadOperation();
			}
		}

		private String VersStuff_GetSoftwareVersion()
		{
			String sVersion = "-";
			try
			{
				UInt32 u = (UInt32)Application.ProductVersion.LastIndexOf('.');
				sVersion = Application.ProductVersion.Substring(0, (Int32)u);
				u = (UInt32)sVersion.LastIndexOf('.');
				String[] subVersions = sVersion.Split('.');
				if (subVersions.Length == 3)
				{
					if (subVersions[2] == "0")
					{
						sVersion = sVersion.Substring(0, (Int32)u);
					}
				}
			}
			catch (Exception)
			{
				sVersion = "-";
			}
			return sVersion;
		}

		/// <summary>
		/// Sets model only for the five product IDs with a case; the other listed IDs leave the
		/// argument unchanged.
		/// </summary>
		private void ModelCode(ref string model, Int32 pid)
		{	//based on pid
			switch (pid)
			{
				case 0x0610:
					model = "FDM-S1";
					break;
				case 0x0611:
					model = "FDM-S2";
					break;
				case 0x061A:
					model = "FDM-DUO";
					break;
				case 0x061C:
					model = "FDM-S2-25";
					break;
				case 0x0628:
					model = "FDM-S3";
					break;
			}
		}

		private void LoadSwSettingsFromFile()
		{
			try
			{
				// The settings folder is the user's Personal folder followed by mSettingsDir,
				// created if absent. A missing settings file leaves every field at its default.
				string SwSettingsDirPath = string.Format("{0}" + clsDefForMiraLin.mSettingsDir,
															Environment.GetFolderPath(Environment.SpecialFolder.Personal));
				if (!Directory.Exists(SwSettingsDirPath))
					Directory.CreateDirectory(SwSettingsDirPath);

				string SwSettingsFile = SwSettingsDirPath + "\\FDMSW2SwSetup.xml";
				if (!File.Exists(SwSettingsFile))
					return;

				Xmlconfig soundeo_settings = new Xmlconfig(SwSettingsFile, false);

				try
				{
					ShowForm = (soundeo_settings.Settings["ShowInitForm"].intValue == 1);
				}
				catch
				{ }

				try
				{
					BasicUsbLibFx3DebugCode = soundeo_settings.Settings["BasicUsbLibFx3DebugCode"].intValue;
				}
				catch (Exception ex)
				{
					// Only a missing node is repaired, by writing the default and saving; the
					// field keeps its initial value.
					if (ex.Message == "Node not found")
					{
						soundeo_settings.Settings["BasicUsbLibFx3DebugCode"].intValue = 0;
						soundeo_settings.Save(SwSettingsFile);
					}
				}

				try
				{
					BasicUsbLibFx3DebugPriorityLevel = soundeo_settings.Settings["BasicUsbLibFx3DebugPriorityLevel"].intValue;
				}
				catch (Exception ex)
				{
					if (ex.Message == "Node not found")
					{
						soundeo_settings.Settings["BasicUsbLibFx3DebugPriorityLevel"].intValue = 4;
						soundeo_settings.Save(SwSettingsFile);
					}
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// For product IDs 0x0611 and 0x061C, a library major version of 2 or more needs firmware
		/// major 3 or more. All other IDs are accepted.
		/// </summary>
		private Boolean DllFwCompatibility(UInt16 DevicePID, Int32 DllMaj, Int32 DllMin, Int32 FwMaj, Int32 FwMin)
		{
			Boolean ret = true;
			if (DevicePID == 0x0611 || DevicePID == 0x061C)
			{
				if (DllMaj >= 2 && FwMaj < 3)
					ret = false;
			}
			return ret;
		}

        public static bool FilePathHasInvalidChars(String path)
        {
            // Null or empty paths count as valid.
            return (!String.IsNullOrEmpty(path) && path.IndexOfAny(Path.GetInvalidPathChars()) >= 0);
        }

		private void LaunchSampler(int mode)
		{
			// Mode 0 needs a selected row that indexes DeviceList; GO is disabled when the list is
			// empty.
			if (mode == 0)
			{
				if (FilePathHasInvalidChars(DeviceList[listBox1.SelectedIndex].DeviceSN))
				{
					MessageBox.Show("Invalid device serial number, can not run FDM-SW2.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				this.Hide();
				var sampler = new MiraLin.Form1();
				sampler.ClientMode = false;
				sampler.OfflineMode = false;

				if (DeviceList.Count > 0)
				{
					if (checkBoxService.Checked)
						sampler.ServiceFlag = true;
					else
						sampler.ServiceFlag = false;

					sampler.DevicePID = DeviceList[listBox1.SelectedIndex].DevicePID;
					sampler.DeviceVID = DeviceList[listBox1.SelectedIndex].DeviceVID;
					sampler.SerialNumber = DeviceList[listBox1.SelectedIndex].DeviceSN;
					sampler.OKSerialNumber = DeviceList[listBox1.SelectedIndex].DeviceOKSN;
				}
				else
				{
					sampler.SerialNumber = "";
					sampler.OKSerialNumber = "";
				}
				// ShowSampler blocks until the receiver window closes, and only then does the
				// launcher close.
				ShowSampler(sampler);
				this.Close();
			}

			// Mode 1 opens the receiver offline with no device data, and needs no selected row.
			if (mode == 1)
			{
				this.Hide();
				var sampler = new MiraLin.Form1();
				sampler.OfflineMode = true;
				sampler.ClientMode = false;
				sampler.SerialNumber = "";
				sampler.OKSerialNumber = "";
				ShowSampler(sampler);
				this.Close();
			}
		}

		/// <summary>
		/// Shows the receiver window and waits until it has closed. It is not shown modally: under
		/// Mono no other window closes (neither by Close nor by its own close box) while a modal
		/// window is the active one.
		/// </summary>
		private void ShowSampler(MiraLin.Form1 sampler)
		{
			sampler.Show();
			// Pumps messages every 10 ms so both forms stay responsive. The loop ends once the
			// receiver form is disposed, which closing a form shown with Show does.
			while (!sampler.IsDisposed)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		private void SelectConfiguration()
		{
			// Used when no device is listed; otherwise the selected row's model is passed as the
			// single argument.
			String model = "FDM-S1";
			if (listBox1.Items.Count > 0)
			{
				model = DeviceList[listBox1.SelectedIndex].DeviceModel;
			}

			try
			{
				System.Diagnostics.ProcessStartInfo SelConfigDllStartInfo = new System.Diagnostics.ProcessStartInfo("CopyConfigDll.exe", model);
				// Starts the tool without waiting. Failures to start it, such as a missing
				// executable, are ignored.
				Process.Start(SelConfigDllStartInfo);
			}
			catch (SystemException)
			{
				// Do nothing
				return;
			}
		}

		private Boolean SupportedSerialNumber(String dev_sn)
		{
			Boolean ok = false;
			try
			{
				// Null passes this test but fails IsNullOrEmpty. Each rejected serial shows the
				// warning once, so several bad devices show several boxes.
				if (dev_sn != "")
				{
					ok = (!String.IsNullOrEmpty(dev_sn)) && (dev_sn.IndexOfAny(Path.GetInvalidFileNameChars()) < 0);
				}

				if (ok == false)
					MessageBox.Show(infoMsgStr, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (SystemException e)
			{
				String SwSettingsDirPath = e.Message;
			}
			return ok;
		}

		// Function to compare two Version strings
		// return -1 if parsing err
		// return -1 if refVersStr > cmpVersStr
		// return 0 if refVersStr == cmpVersStr
		// return 1 if refVersStr < cmpVersStr
		public static int CompareVersionString(String refVersStr, String cmpVersStr)
		{
			int res = -1;
			try
			{
				Version refVersion = new Version(refVersStr);
				Version cmpVersion = Version.Parse(cmpVersStr);

				// CompareTo gives 1 when cmpVersion is newer. Version("2.0") counts as older than
				// "2.0.0" because its missing build part is -1.
				res = cmpVersion.CompareTo(refVersion);
			}
			catch (Exception ex)
			{
				res = -1;
				MessageBox.Show("Version parsing error.\n\n" + ex.Message + "\n\n" + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return res;
		}
	}
}
