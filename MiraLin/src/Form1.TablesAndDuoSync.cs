/*
 * Sets up and persists the radio's configuration tables, keeps a companion sync window in step
 * with the main form, and computes the S-meter reading. Hard-coded band presets are built into
 * RadioAmBandList and flattened into string DataTables. DX cluster bands, two preselector tables
 * and an SFE table are loaded from and saved to XML files under the user's Documents folder. When
 * a file is missing or unreadable, defaults are written back. The preselector and SFE tables are
 * later scanned by frequency to set UI_ExtIO. Both preselector loaders fill the same SPF08Table
 * field, so whichever ran last decides what SetSPF08ExtIO sees. Memory lists come either from the
 * station grid or from selected spreadsheet files, sorted by frequency. Callbacks from other
 * threads are re-invoked on the UI thread before they touch controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using System.Runtime.InteropServices;

namespace MiraLin
{
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {
        /// <summary>
        /// Change the border color of the preset buttom if selected
        /// </summary>
        /// <param name="btn">button instance</param>
        /// <param name="Selected">true if selected</param>
        /// <param name="BandId">Index of the band</param>
        private void ChangePresetButtonBorderColor(Button btn, bool Selected, int BandId)
        {
            // BandId indexes RadioAmBandList directly, so CreateDefaultPresetTable must have run
            // and the index must be in range. A selected button takes that band's limit-line
            // color, and an unselected one goes back to silver.
            if (Selected)
            {
                btn.FlatAppearance.BorderColor = RadioAmBandList[BandId].LimitLinesColor;
            }
            else
            {
                btn.FlatAppearance.BorderColor = Color.Silver;
            }
        }

        /// <summary>
        /// Called just after initializeComponent function. This set up table based on code value.
        /// </summary>
        private void CreateDefaultPresetTable()
        {
            // Every default band gets this same frame color, so all limit lines start out alike
            // until the user edits them.
            Color COLOR_FRAME = Color.OrangeRed;
            // Replaces the whole list with sixteen entries, with frequencies given in Hz. The
            // first constructor argument is true for the first fourteen entries and false for the
            // last two. The list is not sorted by frequency (the 87.5–108 MHz entry comes after
            // 144 MHz), and an entry's position is the BandId used elsewhere.
            RadioAmBandList = new List<RadioAmBand>()
        {
            new RadioAmBand(true, 1830000,1850000, "160m",1840000,"LSB",2500,"160m",COLOR_FRAME),            // Amateur Tx-capable band
            new RadioAmBand(true, 3500000,3800000, "80m",3650000,"LSB",2500,"80m",COLOR_FRAME),               // Amateur Tx-capable band
            new RadioAmBand(true, 5730000,6300000, "49m",6015000,"AM",5000,"49m",	COLOR_FRAME),          // Shortwave broadcasting
            new RadioAmBand(true, 7000000,7200000, "40m",7100000,"LSB",5000,"40m",COLOR_FRAME),               // Amateur Tx-capable band
            new RadioAmBand(true, 10100000,10150000, "30m",10125000,"USB",2500,"30m",COLOR_FRAME),            // Amateur Tx-capable band
            new RadioAmBand(true, 11600000,12100000, "25m",11850000,"AM",5000,"25m",COLOR_FRAME),             // Shortwave broadcasting
            new RadioAmBand(true, 14000000,14350000, "20m",14175000,"USB",2500,"20m",COLOR_FRAME),            // Amateur Tx-capable band
            new RadioAmBand(true, 15100000,15800000, "19m",15450000,"AM",5000,"19m",COLOR_FRAME),             // Shortwave broadcasting
            new RadioAmBand(true, 18068000,18168000, "17m",18118000,"USB",2500,"17m",COLOR_FRAME),            // Amateur Tx-capable band
            new RadioAmBand(true, 21000000,21450000, "15m",21225000,"USB",2500,"15m",COLOR_FRAME),            // Amateur Tx-capable band
            new RadioAmBand(true, 24890000,24940000, "12m",24915000,"USB",2500,"12m",COLOR_FRAME),            // Amateur Tx-capable band
            new RadioAmBand(true, 25600000,26100000, "11m",25850000,"AM",5000,"11m",COLOR_FRAME),             // Shortwave broadcasting
            new RadioAmBand(true, 28000000,29700000, "10m",28850000,"USB",2500,"10m",COLOR_FRAME),            // Amateur Tx-capable band
            new RadioAmBand(true, 50000000,51000000, "6m",50500000,"USB",2500,"6m",COLOR_FRAME),         // Amateur Tx-capable band
            new RadioAmBand(false, 144000000,146000000, "2m",145000000,"FM",3000,"2m",COLOR_FRAME),           // Amateur Tx-capable band
            new RadioAmBand(false, 87500000,108000000, "WFM",97700000,"WB FM",150000,"FM broadcasting",COLOR_FRAME)  // Frequency Modulation broadcasting
        };
        }

        /// <summary>
        /// Generate DataTable containing the ban list of the radio.
        /// </summary>
        /// <returns>DataTable containing the ban list of the radio.</returns>
        private DataTable GenerateRadioAmBandDataTable()
        {
            // Columns are added by name only, so they default to string type. Rows are added
            // positionally, so the order of these columns must match the order of the values at
            // Rows.Add below.
            DataTable table = new DataTable("RadioAmBandTable");
            table.Columns.Add("Enabled");
            table.Columns.Add("StartFreq");
            table.Columns.Add("StopFreq");
            table.Columns.Add("Label");
            table.Columns.Add("Note");
            table.Columns.Add("RGB");
            int enabled;
            string RGB;
            foreach (RadioAmBand band in RadioAmBandList)
            {
                // Enabled is stored as 1 or 0 rather than as a boolean text.
                if (band.Enabled)
                {
                    enabled = 1;
                }
                else {
                    enabled = 0;
                }
                // The color is flattened to decimal "R;G;B" with alpha dropped. For example,
                // Color.OrangeRed becomes "255;69;0".
                RGB = band.LimitLinesColor.R.ToString() + ";" + band.LimitLinesColor.G.ToString() + ";" + band.LimitLinesColor.B.ToString();
                table.Rows.Add(enabled,band.StartFreq,band.StopFreq,band.Label,band.Note, RGB);
            }
            return table;
        }

        /// <summary>
        /// Generate DataTable containing the band settings of the radio.
        /// </summary>
        /// <returns>DataTable containing band settings of the radio.</returns>
        private DataTable GenerateRadioAmSettingsDataTable()
        {
            // One row is written per band, in RadioAmBandList order, so row i here and row i of
            // the band table describe the same band.
            DataTable table = new DataTable("RadioAmSettingsTable");
            table.Columns.Add("LoFreq");
            table.Columns.Add("RxStatusVector");
            table.Columns.Add("RxModeVector");
            table.Columns.Add("RxFreqVector");
            table.Columns.Add("RxBwVector");
            string RxStatusVector;
            string RxModeVector;
            string RxFreqVector;
            string RxBwVector;

            foreach (RadioAmBand band in RadioAmBandList)
            {
                // Each vector is read at indices 0 to 3, so every band must carry at least four
                // entries per vector. Status values are written as their integer form, for example
                // "1;0;0;0".
                RxStatusVector = ((int)band.RxStatus[0]).ToString() + ";" + ((int)band.RxStatus[1]).ToString() + ";" + ((int)band.RxStatus[2]).ToString() + ";" + ((int)band.RxStatus[3]).ToString();
                RxModeVector = band.RxModeVector[0] + ";" + band.RxModeVector[1] + ";" + band.RxModeVector[2] + ";" + band.RxModeVector[3];
                RxFreqVector = band.RxFreqVector[0].ToString() + ";" + band.RxFreqVector[1].ToString() + ";" + band.RxFreqVector[2].ToString() + ";" + band.RxFreqVector[3].ToString();
                RxBwVector = band.RxBwVector[0].ToString() + ";" + band.RxBwVector[1].ToString() + ";" + band.RxBwVector[2].ToString() + ";" + band.RxBwVector[3].ToString();
                table.Rows.Add(band.LoFreq, RxStatusVector, RxModeVector, RxFreqVector, RxBwVector);
            }
            return table;
        }

        /// <summary>
        /// On success the method returns the requested index itself, and OP_FAILED otherwise.
        /// rxValue stays empty when the device query fails, and is "-1" for an unknown index.
        /// </summary>
        public int RemoteCmdGetGeneralState(int rxIdx, out string rxValue)
        {
            int rc = (int)IRemoteCmd.RetVal.OP_FAILED;
            rxValue = "";
            switch (rxIdx)
            {
                case (int)IRemoteCmd.InfoIdx.DEVICE_VID:
                    // "X4" gives four upper-case hex digits padded with zeros. For example, a VID
                    // of 1240 becomes "04D8".
                    rxValue = DeviceVID.ToString("X4");
                    rc = (int)IRemoteCmd.InfoIdx.DEVICE_VID;
                    break;
                case (int)IRemoteCmd.InfoIdx.SERIAL_NUMBER:
                    rxValue = SerialNumber;
                    rc = (int)IRemoteCmd.InfoIdx.SERIAL_NUMBER;
                    break;
                case (int)IRemoteCmd.InfoIdx.DEVICE_NAME:

                    byte[] devIdBuf = new byte[0];

                    // If the device-id query does not return OK, rc stays OP_FAILED and rxValue
                    // stays empty.
                    if (Management.CmdGetDevId(out devIdBuf) == (int)CommandReturn.OK)
                    {
                        ASCIIEncoding ascii = new ASCIIEncoding();
                        Int32 index = 0, end, count;

                        // The name is the bytes before the first zero byte. For example, {0x41,
                        // 0x42, 0x00, …} gives "AB".
                        end = Array.IndexOf(devIdBuf, (byte)0, index);
                        count = end - index;
                        DeviceName = ascii.GetString(devIdBuf, index, count);

                        // For this one name, the reported string depends on the type query, so
                        // DeviceName keeps the raw name while rxValue may differ. If neither type
                        // matches, rxValue stays empty but rc still reports success.
                        if (DeviceName == "FDM-DUO")
                        {
                            int duoType = Management.CmdGetDuoType();

                            if (duoType == (int)DuoType.DuoPlusType)
                                rxValue = "FDM-DUO";

                            if (duoType == (int)DuoType.DuoClassicType)
                                rxValue = "FDM-DUOr";
                        }
                        else
                        {
                            rxValue = DeviceName;
                        }

                        rc = (int)IRemoteCmd.InfoIdx.DEVICE_NAME;
                    }
                    break;
                default:
                    rxValue = "-1";
                    rc = (int)IRemoteCmd.RetVal.OP_FAILED;
                    break;
            }

            return rc;
        }

        /// <summary>
        /// Load the DX Cluster band configuration from the 'FDMSW2DxBands.xml' located in the Documents\EVRIVEX\FDM-SW2 folder.
        /// If the file is missing or unreadable a new one is created containing the default band settings.
        /// </summary>
        private void LoadDxClusterBands()
        {
            // The path is the Personal (Documents) folder plus fixed subfolders.
            // SaveDxClusterBands builds the same string, so the two must be changed together.
            string DxBandFile = String.Format(@"{0}\EVRIVEX\FDM-SW2\FDMSW2DxBands.xml", (Environment.GetFolderPath(Environment.SpecialFolder.Personal)));

            if (!File.Exists(DxBandFile))
            {
                // A missing file is replaced by the defaults, which are then written out so later
                // starts read a real file. EnableAllBands is read from the current
                // DXClusterBandConfig, so that object must already exist before this method is
                // called.
                DXClusterBandConfig = new DxCluterContactBandConfig(CreateDefaultBandList(), DXClusterBandConfig.EnableAllBands);
                SaveDxClusterBands();
                return;
            }

            try
            {
                // The table name and the four column names match those SaveDxClusterBands writes,
                // so that ReadXml fills these same columns.
                DataTable DxBandTable = new DataTable("DxClusterBands");                
                DxBandTable.Columns.Add("StartFreq");
                DxBandTable.Columns.Add("StopFreq");
                DxBandTable.Columns.Add("BandName");
                DxBandTable.Columns.Add("Enabled");

                DxBandTable.ReadXml(DxBandFile);

                List<DxCluterContactBand> BandList = new List<DxCluterContactBand>();

                foreach (DataRow row in DxBandTable.Rows)
                {
                    // Each row is converted field by field. "True" and "False", as written by
                    // SaveDxClusterBands, parse with Convert.ToBoolean. Any non-numeric frequency
                    // or unparsable flag throws and lands in the catch below.
                    DxCluterContactBand band = new DxCluterContactBand(Convert.ToUInt32(row["StartFreq"]), Convert.ToUInt32(row["StopFreq"]),
                                                                       Convert.ToString(row["BandName"]), Convert.ToBoolean(row["Enabled"]));
                    BandList.Add(band);
                }

                DXClusterBandConfig = new DxCluterContactBandConfig(BandList, DXClusterBandConfig.EnableAllBands);

            }
            catch
            {
                // Any read or parse failure discards the whole file and overwrites it with the
                // defaults, so hand edits in a damaged file are lost.
                DXClusterBandConfig = new DxCluterContactBandConfig(CreateDefaultBandList(), DXClusterBandConfig.EnableAllBands);
                SaveDxClusterBands();
            }

        }

        /// <summary>
        /// Generate the list of the bands from hard coded values
        /// </summary>
        /// <returns>List of the bands</returns>
        private static List<DxCluterContactBand> CreateDefaultBandList()
        {
            // Twelve defaults in Hz, all displayed. Some ranges differ from the preset table; for
            // example, 160m starts at 1810000 here and at 1830000 there.
            List<DxCluterContactBand> BandList = new List<DxCluterContactBand>()
            {
                new DxCluterContactBand(   1810000,    1850000, "160m",  true ),
                new DxCluterContactBand(   3500000,    3800000, "80m" ,  true ),
                new DxCluterContactBand(   5351500,    5366500, "60m" ,  true ),
                new DxCluterContactBand(   7000000,    7200000, "40m" ,  true ),
                new DxCluterContactBand(  10100000,   10150000, "30m" ,  true ),
                new DxCluterContactBand(  14000000,   14350000, "20m" ,  true ),
                new DxCluterContactBand(  18068000,   18168000, "17m" ,  true ),
                new DxCluterContactBand(  21000000,   21450000, "15m" ,  true ),
                new DxCluterContactBand(  24890000,   24990000, "12m" ,  true ),
                new DxCluterContactBand(  28000000,   29700000, "10m" ,  true ),
                new DxCluterContactBand(  50000000,   52000000, "6m"  ,  true ),
                new DxCluterContactBand( 144000000,  146000000, "2m"  ,  true ),
            };

            return BandList;
        }

        /// <summary>
        /// Save the DX Cluster band configuration as Documents\EVRIVEX\FDM-SW2\FDMSW2DxBands.xml
        /// </summary>
        private void SaveDxClusterBands()
        {
            // Every field is written as text. The boolean flag is written as "True" or "False",
            // which LoadDxClusterBands reads back.
            String DxBandFile = String.Format(@"{0}\EVRIVEX\FDM-SW2\FDMSW2DxBands.xml", (Environment.GetFolderPath(Environment.SpecialFolder.Personal)));

            DataTable DxBandTable = new DataTable("DxClusterBands");
            DxBandTable.Columns.Add("StartFreq");
            DxBandTable.Columns.Add("StopFreq");
            DxBandTable.Columns.Add("BandName");
            DxBandTable.Columns.Add("Enabled");

            foreach (DxCluterContactBand band in DXClusterBandConfig.BandList)
            {
                DxBandTable.Rows.Add(band.StartFrequency.ToString(), band.StopFrequency.ToString(), band.BandName.ToString(), band.DisplayedOnContactList.ToString());
            }

            try
            {
                // A write failure, such as a missing folder, is reported in a message box and not
                // rethrown, so callers carry on with the in-memory config.
                DxBandTable.WriteXml(DxBandFile);
            }
            catch (Exception e)
            {
                MessageBox.Show(String.Format("SaveDxClusterBands:{0}", e.Message));
            }
        }

        /// <summary>
        /// Rows are scanned in table order, and the first enabled row whose range holds freq sets
        /// bit Id−1 of the result. If no row matches, UI_ExtIO becomes 0. If the table was never
        /// loaded, UI_ExtIO is left unchanged.
        /// </summary>
        private void SetSPF08ExtIO(int freq)
        {
            if (SPF08Table != null)
            {
                byte cExtIO = 0x00;
                bool Enabled;
                int Id, StartFreq, StopFreq;
                foreach (DataRow row in SPF08Table.Rows)
                {
                    Enabled = Convert.ToBoolean(row["Enabled"]);
                    if (Enabled)
                    {
                        Id = Convert.ToInt32(row["Id"]);
                        StartFreq = Convert.ToInt32(row["StartFreq"]);
                        StopFreq = Convert.ToInt32(row["StopFreq"]);
                        // Both bounds are inclusive. With the default table, where only Id 8 is
                        // enabled over 0–54000000, any frequency up to 54 MHz yields 0x80.
                        if (freq >= StartFreq && freq <= StopFreq)
                        {
                            // Id must be 1 to 8 for the bit to fit in a byte. For example, Id 3
                            // gives 0x01 << 2 = 0x04. The break means at most one bit is ever set.
                            cExtIO |= (byte)(0x01 << (Id - 1));             
                            break;
                        }
                    }
                }
                UI_ExtIO = cExtIO;
            }
        }

        /// <summary>
        /// Rows have no Enabled column here. The first row whose inclusive range contains freq
        /// supplies its stored ExtIO byte, and when nothing matches, UI_ExtIO keeps its previous
        /// value instead of being cleared.
        /// </summary>
        private void SetSFEExtIO(int freq)
        {
            if (SFETable != null)
            {
                byte cExtIO = 0x00;
                int StartFreq, StopFreq;
                foreach (DataRow row in SFETable.Rows)
                {
                    StartFreq = Convert.ToInt32(row["StartFreq"]);
                    StopFreq = Convert.ToInt32(row["StopFreq"]);
                    if (freq >= StartFreq && freq <= StopFreq)
                    {
                        // Convert.ToByte throws on values above 255 or on non-numeric text, and
                        // nothing in this method catches it.
                        cExtIO = Convert.ToByte(row["ExtIO"]);      
                        UI_ExtIO = cExtIO;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Any ReadXml failure, whether a missing file or bad XML, falls back to eight default rows
        /// and writes them straight back to disk.
        /// </summary>
        private void LoadSPF08Table() 
        {
            string PresFile = String.Format(@"{0}\EVRIVEX\FDM-SW2\FDMDSW2Presel.xml", (Environment.GetFolderPath(Environment.SpecialFolder.Personal)));

            // The table is rebuilt on every load, so unsaved in-memory edits are dropped. Columns
            // are untyped, which is why SetSPF08ExtIO converts each cell.
            SPF08Table = new DataTable("PreselTable");
            SPF08Table.Columns.Add("Id");
            SPF08Table.Columns.Add("Enabled");
            SPF08Table.Columns.Add("StartFreq");
            SPF08Table.Columns.Add("StopFreq");

            try
            {
                SPF08Table.ReadXml(PresFile);
            }
            catch (Exception)
            {
                // The defaults are Ids 1 to 8, each spanning 0–54000000 Hz, with only Id 8
                // enabled.
                SPF08Table.Rows.Add(1, false, 0, 54000000);
                SPF08Table.Rows.Add(2, false, 0, 54000000);
                SPF08Table.Rows.Add(3, false, 0, 54000000);
                SPF08Table.Rows.Add(4, false, 0, 54000000);
                SPF08Table.Rows.Add(5, false, 0, 54000000);
                SPF08Table.Rows.Add(6, false, 0, 54000000);
                SPF08Table.Rows.Add(7, false, 0, 54000000);
                SPF08Table.Rows.Add(8, true,  0, 54000000);
                SaveSPF08Table();
            }
        }

        private void SaveSPF08Table()
        {
            string PresFile = String.Format(@"{0}\EVRIVEX\FDM-SW2\FDMDSW2Presel.xml", (Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
            // Unlike SaveDxClusterBands, a write failure here propagates to the caller.
            SPF08Table.WriteXml(PresFile);
        }

        /// <summary>
        /// This mirrors LoadSPF08Table with a separate file but fills the same SPF08Table field.
        /// After it runs, SetSPF08ExtIO and SaveSPF08Table also work on this data.
        /// </summary>
        private void LoadTableS3()
        {
            string PresS3File = String.Format(@"{0}\EVRIVEX\FDM-SW2\FDMDSW2PreselS3.xml", (Environment.GetFolderPath(Environment.SpecialFolder.Personal)));

            SPF08Table = new DataTable("PreselTable");
            SPF08Table.Columns.Add("Id");
            SPF08Table.Columns.Add("Enabled");
            SPF08Table.Columns.Add("StartFreq");
            SPF08Table.Columns.Add("StopFreq");

            // Check for missing file and make default just in case
            try
            {
                SPF08Table.ReadXml(PresS3File);
            }
            catch (Exception)
            {
                SPF08Table.Rows.Add(1, false,  0, 54000000);
                SPF08Table.Rows.Add(2, false,  0, 54000000);
                SPF08Table.Rows.Add(3, false,  0, 54000000);
                SPF08Table.Rows.Add(4, false,  0, 54000000);
                SPF08Table.Rows.Add(5, false,  0, 54000000);
                SPF08Table.Rows.Add(6, false,  0, 54000000);
                SPF08Table.Rows.Add(7, false,  0, 54000000);
                SPF08Table.Rows.Add(8, true,   0, 54000000);
                SaveTableS3();
            }
        }

        private void SaveTableS3()
        {
            string PresS3File = String.Format(@"{0}\EVRIVEX\FDM-SW2\FDMDSW2PreselS3.xml", (Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
            // Writes whatever SPF08Table currently holds, which may have come from either
            // preselector file.
            SPF08Table.WriteXml(PresS3File);
        }


        /// <summary>
        /// The SFE table has no defaults. On a read failure the freshly built table, with columns
        /// and no rows, is saved, and SetSFEExtIO then never matches.
        /// </summary>
        private void LoadSFETable()
        {
            string SFEfile = String.Format(@"{0}\EVRIVEX\FDM-SW2\FDMDSW2SFE.xml", (Environment.GetFolderPath(Environment.SpecialFolder.Personal)));

            SFETable = new DataTable("SfeTable");
            SFETable.Columns.Add("StartFreq");
            SFETable.Columns.Add("StopFreq");
            SFETable.Columns.Add("ExtIO");

            try
            {
                SFETable.ReadXml(SFEfile);
            }
            catch (Exception)
            {
                SaveSFETable();
            }
        }

        private void SaveSFETable()
        {
            string SFEfile = String.Format(@"{0}\EVRIVEX\FDM-SW2\FDMDSW2SFE.xml", (Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
            // As with the preselector saves, write errors are not caught here.
            SFETable.WriteXml(SFEfile);
        }

        /// <summary>
        /// Acts as a toggle. When closed, it builds the sync form, passing current settings and the
        /// callbacks it will use. When open, it closes the form. FDMDuoSyncOpen is only cleared in
        /// FDMDuoSyncClosingRoutine, which the form receives as a callback.
        /// </summary>
        private void OpenFDMDuoSync()
        {
            if (!FDMDuoSyncOpen)
            {
                FDMDuoSync = new DuoSyncForm(
                    FDMDuoSyncRxMode,
                    SameTxAndRxMode,
                    FDMDUO,
                    StartFdmDuoFreqAlign,
                    SetRxDuoSync,
                    SetTxDuoSync,
                    FDMDuoSyncClosingRoutine,
                    StopSampler,
                    GetMemoryTable,
                    MacroFolderPath,
                    FDMduoSyncOptLocationX,
                    FDMduoSyncOptLocationY
                );
                FDMDuoSync.TopMost = StayOnTopPanelDUO;
                // The saved main-window position is applied after Show. FDMDuoSyncClosingRoutine
                // records these coordinates when the form closes.
                FDMDuoSync.Show();
                FDMDuoSync.Location = new Point(FDMduoSyncLocationX, FDMduoSyncLocationY);
                FDMDuoSyncOpen = true;
                ShowFDMDuoSyncForm = true;
                ControlBackgroundImg.SetGuiItemBackImage(btnDuo, "BtnDuoOn");
            }
            else
            {
                FDMDuoSync.Close();
                ShowFDMDuoSyncForm = false;
            }
        }

        /// <summary>
        /// Called from other threads. When marshaling is needed it re-invokes itself, so the second
        /// pass takes the else branch on the UI thread. Invoke blocks until that finishes.
        /// Exceptions are swallowed, for example when the form is disposed between the check and
        /// the call.
        /// </summary>
        private void FDMDuoSyncUpdateUICb()
        {
            if (FDMDuoSyncOpen)
            {
                try
                {
                    if (FDMDuoSync.InvokeRequired)
                    {
                        FDMDuoSyncUpdateUiDel d = new FDMDuoSyncUpdateUiDel(FDMDuoSyncUpdateUICb);
                        this.Invoke(d);
                    }
                    else
                    {
                        FDMDuoSync.UpdateUI();
                    }
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Follows the same self re-invoke pattern, with the two offsets boxed in an array in the
        /// delegate's parameter order.
        /// </summary>
        private void FDMDuoSyncDisplayOffsetsCb(int CjOffset, int EEpromOffset)
        {
            if (FDMDuoSyncOpen)
            {
                try
                {
                    if (FDMDuoSync.InvokeRequired)
                    {
                        FDMDuoSyncDisplayOffsetsDel d = new FDMDuoSyncDisplayOffsetsDel(FDMDuoSyncDisplayOffsetsCb);
                        // Invokes the delegate on the main thread, passing it the parameters.
                        this.Invoke(d, new object[] { CjOffset, EEpromOffset });
                    }
                    else
                    {
                        FDMDuoSync.DisplayOffsets(CjOffset, EEpromOffset);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Enabling always makes receiver 0 lock to the center frequency rather than to an absolute
        /// frequency. If receiver 0 is the active one, the checkboxes mirror this. Otherwise
        /// receiver 0 is retuned to the LO frequency. Disabling only stores the flag. The method
        /// always returns OK.
        /// </summary>
        private int SetRxDuoSync(bool Val)
        {
            FDMDuoSyncRxMode = Val;
            if (Val)
            {
                HwFlux.VRXVector[0].LockToCF = true;
                HwFlux.VRXVector[0].LockToAbs = false;
                if (ActiveRx.RxIdx == 0)
                {
                    ActiveRx.LockToCF = true;
                    ActiveRx.LockToAbs = false;

                    chkFreqLock.Checked = ActiveRx.LockToCF;
                    chkLockAbs.Checked = ActiveRx.LockToAbs;
                }
                else {                   
                    // If we didn't reset UI_DeltaFreq before we'd have a drop of RF signal 
                    // on RX1 path due to a sudden LO jump because of a non zero DeltaFreq.
                    
                    HwFlux.VRXVector[0].UI_DeltaFreq = 0;                    
                    // Receiver 0 is retuned to the bare LO frequency, rounded for its step,
                    // demodulation, ECSS type and filter width.
                    long ActivePureFreq = HwFlux.UI_LoFreq;
                    SetTuneFreq(HwFlux.VRXVector[0],
                        RoundFreq(
                            ActivePureFreq,
                            HwFlux.VRXVector[0].FreqStep,
                            HwFlux.VRXVector[0].UI_DemodType,
                            HwFlux.VRXVector[0].UI_ECSSType,
                            HwFlux.VRXVector[0].UI_FilterBW,
                            false
                        ),
                        true, false /* Don't update CF */, false
                    );
                }

                RefreshVrxButtons();
            }

            // FDMDuoSyncRxMode was just set to Val, so this block runs exactly when enabling. The
            // UI mode is copied from the active receiver and ForceSettings makes the receiver
            // settings be reprogrammed.
            if (FDMDuoSyncRxMode)
            {
                FDMDUO.HW_DuoRxMode = -1; // Out-of-range to define it's not configured by DUO
                FDMDUO.UI_DuoRxMode = ActiveRx.UI_DemodType;
                ActiveRx.ForceSettings = true;
            }

            return (int)CommandReturn.OK;
        }

        private int SetTxDuoSync(bool Val)
        {
            // Enabling forces the receiver settings to be reprogrammed. When the active receiver
            // is the one chosen for TX, its TX panel combo (indexed by RxIdx) is set to the main
            // mode text. The method always returns OK.
            SameTxAndRxMode = Val;
            if (Val)
            {
                ActiveRx.ForceSettings = true; // Force to reprogram RX settings
                if (ActiveRx.RxIdx == HwFlux.UI_VrxSelectForTx)
                {
                    TXDuoPanelList[ActiveRx.RxIdx].ComboTxMode.Text = comboMode.Text;
                }
            }
            return (int)CommandReturn.OK;
        }

        private int FDMDuoSyncClosingRoutine(int locx, int locy, int locOptX, int locOptY)
        {
            // Runs as the form's closing callback. It clears the open flag so the next
            // OpenFDMDuoSync builds a new form. It also copies the macro folder back and stores
            // both window positions for that next open. It reads FDMDuoSync.Settings, so the form
            // object must still be reachable here.
            FDMDuoSyncOpen = false;
            MacroFolderPath = FDMDuoSync.Settings.MacroFolderPath;
            ControlBackgroundImg.SetGuiItemBackImage(btnDuo, "BtnDuoOff");
            FDMduoSyncLocationX = locx;
            FDMduoSyncLocationY = locy;
            FDMduoSyncOptLocationX = locOptX;
            FDMduoSyncOptLocationY = locOptY;
            ShowFDMDuoSyncForm = false;
            return (int)CommandReturn.OK;
        }
        private System.Data.DataTable GetMemoryTable()
        {
            DataTable table;

            // Any memoryType other than MemFile falls through to the station grid.
            if (memoryType == MemoryTypes.MemFile)
            {
                table = GetFileMemoryTable();
            }
            else
            {   // MemType.STATION_GRID
                table = GetStationGridTable();
            }
            return table;
        }
        /// <summary>
        /// Load Memory file list from Grid View
        /// </summary>
        private DataTable GetStationGridTable()
        {
            // Uses the same table and column names as GetFileMemoryTable, so consumers can treat
            // both sources alike. Path and mode are always empty here.
            DataTable SwStationMemoryTable = new DataTable("SwStationMemoryTable");
            SwStationMemoryTable.Columns.Add("colFreq");
            SwStationMemoryTable.Columns.Add("colName");
            SwStationMemoryTable.Columns.Add("colFilePath");
            SwStationMemoryTable.Columns.Add("colMode");

            double freq;
            string name;
            string mode;
            string filePath;
            // Load Xml Table
            foreach (DataGridViewRow drv in gridStatList.Rows)
            {
                // Grid values are in kHz unless the unit is Hz. For example, 7100.5 kHz becomes
                // 7100500, while an Hz grid value is taken as is.
                freq = 0;
                if (FreqMeasUnit == FreqUnits.Hz)
                {
                    freq = Convert.ToDouble(drv.Cells[colFreq.Index].Value);
                }
                else
                {
                    freq = Convert.ToDouble(drv.Cells[colFreq.Index].Value) * 1000;
                }

                name = Convert.ToString(drv.Cells[colName.Index].Value);
                mode = "";
                filePath = "";
                SwStationMemoryTable.Rows.Add(freq, name, filePath, mode);
            }
            return SwStationMemoryTable;
        }

        private System.Data.DataTable GetFileMemoryTable()
        {
            // Create return table
            DataTable SwMemTable = new DataTable("SwStationMemoryTable");
            SwMemTable.Columns.Add("colFreq");
            SwMemTable.Columns.Add("colName");
            SwMemTable.Columns.Add("colFilePath");
            SwMemTable.Columns.Add("colMode");

            int LcFreq = 0;
            string LcName = "";
            string LcMode = "";
            // The user's culture is saved and en-US is forced while files are parsed, so "7100.5"
            // reads with a dot decimal in any locale. The saved culture is put back after the
            // loop.
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");
            string LcFileName;
            foreach (DataRow drv in MemFileListTable.Rows)
            {
                LcFileName = "";
                bool selFile = false;
                // Column 0 holds the file to open, column 1 whether it is selected, and "FilePath"
                // the path copied into each row. Unselected files are skipped entirely.
                LcFileName = Convert.ToString(drv[0]);
                selFile = Convert.ToBoolean(drv[1]);
                string filePath = Convert.ToString(drv["FilePath"]);

                if (selFile)
                {
                    DataTable LcTable = new DataTable("Memory Table");
                    LcTable.Columns.Add("Frequency");
                    LcTable.Columns.Add("Name");
                    LcTable.Columns.Add("DispColorR");
                    LcTable.Columns.Add("DispColorG");
                    LcTable.Columns.Add("DispColorB");

                    try
                    {
                        // Reading format pre V3.41 and new one
                        LcTable = new DataTable("Memory Table");
                        LcTable.Columns.Add("Id");
                        LcTable.Columns.Add("Frequency");
                        LcTable.Columns.Add("Name");
                        LcTable.Columns.Add("Mode");
                        LcTable.Columns.Add("Status");

                        DataSet LcSet = new DataSet();
                        // Only the first table of the imported workbook is used.
                        LcSet = ExcelXmlManagementcs.ImportExcelXML(LcFileName, true, true);
                        LcTable = LcSet.Tables[0];

                        // The format is chosen from the columns. With Id or Status present, only
                        // rows whose Status is exactly "Used" are kept. Otherwise tables with two
                        // or three columns are read positionally, and any other column count adds
                        // nothing, with no message.
                        if (LcTable.Columns.Contains("Id") || LcTable.Columns.Contains("Status")) // V3.41 or new format
                        {
                            // Add V3.41 or new format rows
                            foreach (DataRow row in LcTable.Rows)
                            {
                                string status = Convert.ToString(row["Status"]);
                                if (status == "Used")
                                {
                                    // Frequency is in kHz and becomes whole Hz. For example,
                                    // 14074.0 becomes 14074000. Values beyond the Int32 range
                                    // throw an OverflowException, which the SystemException
                                    // handler catches.
                                    LcFreq = Convert.ToInt32(Convert.ToDouble(row["Frequency"]) * 1000);
                                    LcName = Convert.ToString(row["Name"]);
                                    LcName = LcName.TrimEnd();
                                    LcMode = Convert.ToString(row["Mode"]);
                                    SwMemTable.Rows.Add(LcFreq, LcName, LcMode, filePath);
                                }
                            }
                        }
                        // Add Pre V3.41 with two columns rows
                        else if (LcTable.Columns.Count == 2)
                        {

                            foreach (DataRow row in LcTable.Rows)
                            {
                                LcFreq = Convert.ToInt32(Convert.ToDouble(row[0]) * 1000);
                                LcName = Convert.ToString(row[1]);
                                // Two-column files carry no mode, so an empty mode is stored.
                                SwMemTable.Rows.Add(LcFreq, LcName, "", filePath);
                            }
                        }
                        // Add Pre V3.41 with three columns rows 
                        else if (LcTable.Columns.Count == 3)
                        {
                            foreach (DataRow row in LcTable.Rows)
                            {
                                LcFreq = Convert.ToInt32(Convert.ToDouble(row[0]) * 1000);
                                LcName = Convert.ToString(row[1]);
                                LcMode = Convert.ToString(row[2]);
                                SwMemTable.Rows.Add(LcFreq, LcName, LcMode, filePath);
                            }
                        }
                    }
                    catch (SystemException e)
                    {
                        // An error in one file shows a message and moves on to the next selected
                        // file. Culture is restored for the message, then set back to en-US for
                        // the remaining files.
                        Thread.CurrentThread.CurrentCulture = ci;
                        // A failing file ends only that file's import. Rows already added from
                        // earlier files stay in the table.
                        MessageBox.Show("Exception in file memory file open\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");
                    }
                }
            }
            Thread.CurrentThread.CurrentCulture = ci;

            // Sorting also rewrites the frequency text with FREQ_FORMAT_HZ, so callers get
            // formatted, ordered rows.
            SortMemTable(ref SwMemTable);

            return SwMemTable;
        }

        /// <summary>
        /// Sort memory table for frequency
        /// </summary>
        /// <param name="dt">Memory table</param>
        private void SortMemTable(ref DataTable dt)
        {
            // Copies the four columns positionally into parallel arrays, bubble-sorts them by
            // frequency, then rewrites the table. An empty or one-row table makes one pass with no
            // comparisons.
            int total = dt.Rows.Count;
            double[] LcFreq = new double[total];
            string[] LcMode = new string[total];
            string[] LcName = new string[total];
            string[] LcFilePath = new string[total];

            double tempDouble;
            int i;
            bool ChangeMade;
            string tempMode = "";
            string tempName = "";
            string tempFilePath = "";
            // Pass input table to vector
            for (int j = 0; j < total; j++)
            {
                DataRow row = dt.Rows[j];
                LcFreq[j] = Convert.ToDouble(row[0]);
                LcName[j] = Convert.ToString(row[1]);
                LcMode[j] = Convert.ToString(row[2]);
                LcFilePath[j] = Convert.ToString(row[3]);
            }

            // Sort
            ChangeMade = false;
            // ChangeMade starts each pass as true, meaning no swap yet, and any swap sets it false
            // to force another pass. For example, 3,1,2 becomes 1,2,3 in pass one, and pass two
            // makes no swap and ends the loop. Only strictly greater values swap, so equal
            // frequencies keep their order.
            while (ChangeMade == false)
            {
                ChangeMade = true;
                for (i = 0; i < (total - 1); i++)
                {
                    if (LcFreq[i] > LcFreq[i + 1])
                    {
                        tempDouble = LcFreq[i];
                        tempMode = LcMode[i];
                        tempName = LcName[i];
                        tempFilePath = LcFilePath[i];

                        LcFreq[i] = LcFreq[i + 1];
                        LcMode[i] = LcMode[i + 1];
                        LcName[i] = LcName[i + 1];
                        LcFilePath[i] = LcFilePath[i + 1];

                        LcFreq[i + 1] = tempDouble;
                        LcMode[i + 1] = tempMode;
                        LcName[i + 1] = tempName;
                        LcFilePath[i + 1] = tempFilePath;

                        ChangeMade = false;
                    }
                }
            }

            // All rows are replaced with new ones, so DataRow references taken before the sort no
            // longer belong to the table.
            dt.Rows.Clear();

            string strHz = FREQ_FORMAT_HZ;
            for (int j = 0; j < total; j++)
            {
                tempDouble = LcFreq[j];
                dt.Rows.Add(tempDouble.ToString(strHz), LcName[j], LcMode[j], LcFilePath[j]);
            }
        }

        private void CheckTMateConnected()
        {
            // The device is probed only until it is first found. A successful open (return 1) is
            // closed at once, so the flag records presence without holding the device. Once true,
            // the flag is never rechecked here.
            if (!TMateConnected)
            {
                TMateConnected = TMateOpen() == 1;
                if (TMateConnected)
                {
                    TMateClose();
                }
            }
        }

        private void CheckTMate2Connected()
        {
            if (!TMate2Connected)
            {
                // For this device, an open return of 0 counts as connected.
                TMate2Connected = TMate2Open() == 0;
                if (TMate2Connected)
                {
                    TMate2Close();
                }
            }
        }

        #region --- Control Updates ---

        /// <summary>
        /// Each callback in this region re-invokes itself on the control's UI thread when called
        /// from elsewhere. Any exception from Invoke, such as a handle not yet created or a form
        /// closing, is dropped.
        /// </summary>
        private void CbChkFreqLockChanged(bool isLockToCf)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.chkFreqLock.InvokeRequired)
            {                
                ChkFreqLockChangedCallback d = new ChkFreqLockChangedCallback(CbChkFreqLockChanged);
                try
                {
                    this.chkFreqLock.Invoke(d, new object[] { isLockToCf });
                }
                catch(Exception)
                {
                }
            }
            else
            {
                // The absolute lock is cleared first, so center lock and absolute lock are never
                // shown checked together.
                if (this.chkLockAbs.Checked)
                {
                    this.chkLockAbs.Checked = false;
                }
                this.chkFreqLock.Checked = isLockToCf;        
            }
        }

        private void CbChkFreqLockAbsChanged(bool isLockAbs)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.chkLockAbs.InvokeRequired)
            {
                ChkFreqLockAbsChangedCallback d = new ChkFreqLockAbsChangedCallback(CbChkFreqLockAbsChanged);
                try
                {
                    this.chkLockAbs.Invoke(d, new object[] { isLockAbs });
                }
                catch (Exception)
                {
                }
            }
            else
            {                
                // On the UI thread this only sets the checkbox. Unlike CbChkFreqLockChanged, it
                // does not clear the other lock.
                this.chkLockAbs.Checked = isLockAbs;
            }
        }

        private void CbBtnVRXChanged(Button Ctrl, int rxIdx, bool on)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (Ctrl.InvokeRequired)
            {
                BtnVRXChangedCallback d = new BtnVRXChangedCallback(CbBtnVRXChanged);
                try
                {
                    Ctrl.Invoke(d, new object[] { rxIdx });
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Buttons 1 to 4 map to zero-based indices 0 to 3 in BtnVRCk across the four callbacks.
        /// </summary>
        private void CbBtnVRX1Changed()
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.btnVR1.InvokeRequired)
            {
                BtnVRX1ChangedCallback d = new BtnVRX1ChangedCallback(CbBtnVRX1Changed);
                try
                {
                    this.btnVR1.Invoke(d, new object[] { });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Receiver 1 in the UI is index 0.
                BtnVRCk(0);
            }
        }

        private void CbBtnVRX2Changed()
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.btnVR2.InvokeRequired)
            {
                BtnVRX2ChangedCallback d = new BtnVRX2ChangedCallback(CbBtnVRX2Changed);
                try
                {
                    this.btnVR2.Invoke(d, new object[] { });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Receiver 2 in the UI is index 1.
                BtnVRCk(1);
            }
        }

        private void CbBtnVRX3Changed()
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.btnVR3.InvokeRequired)
            {
                BtnVRX3ChangedCallback d = new BtnVRX3ChangedCallback(CbBtnVRX3Changed);
                try
                {
                    this.btnVR3.Invoke(d, new object[] { });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Receiver 3 in the UI is index 2.
                BtnVRCk(2);
            }
        }

        private void CbBtnVRX4Changed()
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.btnVR4.InvokeRequired)
            {
                BtnVRX4ChangedCallback d = new BtnVRX4ChangedCallback(CbBtnVRX4Changed);
                try
                {
                    this.btnVR4.Invoke(d, new object[] { });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Receiver 4 in the UI is index 3.
                BtnVRCk(3);
            }
        }

        private void CbChkSnapChanged(bool isSnap)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.chkSnap.InvokeRequired)
            {
                ChkSnapChangedCallback d = new ChkSnapChangedCallback(CbChkSnapChanged);
                try
                {
                    this.chkSnap.Invoke(d, new object[] { isSnap });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Sets the snap checkbox directly and leaves the other controls unchanged.
                this.chkSnap.Checked = isSnap;
            }
        }
        #endregion // --- Control Updates ---

        /// <summary>
        /// Converts a dB reading to linear amplitude and smooths it with separate rise and fall
        /// time constants (SmeterT1 and SmeterT2, in ms). It converts the result back to dB, keeps
        /// it in a ring buffer and takes the peak over that buffer. It then sets the display text
        /// and value, or a blank state.
        /// </summary>
        private void CalculateSMeter(double rxSMeterVal, bool isRxCAT_Active)
        {
            double LcdBuVoutRx = 0;
            double LcdBuVoutRxPkHold = -151;
            double smVrxDisplValue_temp_pk = -151;

            // Moving avg 10 - 20ms - maximum length = 1000
            double FrameStepDuration_s = ((double)(Delay_ms) / 1000.0);
            // The frame rate comes from the frame delay. For example, Delay_ms = 20 gives 0.02 s
            // per frame and 50 frames per second.
            double smVrxAvgActualFrameRate = (1.0 / FrameStepDuration_s);
            // coefficient = exp(−1 / (T × rate)). With T1 = 100 ms at 50 frames per second, this
            // is exp(−0.2) ≈ 0.819, so each frame closes about 18% of the gap. A longer time
            // constant moves the coefficient toward 1 and slows the meter.
            double SmoothingCoeff_T1 = Math.Exp(-1 / ((SmeterT1 / 1000f) * smVrxAvgActualFrameRate));
            double SmoothingCoeff_T2 = Math.Exp(-1.0 / ((SmeterT2 / 1000f) * smVrxAvgActualFrameRate));
            // dB to amplitude: −60 gives 10^−3 = 0.001, and −40 gives 0.01.
            double ActualVoltage = Math.Pow(10, (rxSMeterVal / 20.0));
            double smVrxOut_temp = smVrxOut;

            // A falling level uses the T2 coefficient and a rising one uses T1. For example, with
            // a previous level of 0.01, a new level of 0.001 and a coefficient of 0.819, the
            // result is 0.819 × 0.009 + 0.001 ≈ 0.0084.
            if (ActualVoltage < smVrxOut_temp)
            {
                smVrxOut_temp = SmoothingCoeff_T2 * (smVrxOut_temp - ActualVoltage) + ActualVoltage;
            }
            else {
                smVrxOut_temp = SmoothingCoeff_T1 * (smVrxOut_temp - ActualVoltage) + ActualVoltage;
            }
            // smVrxOut carries the filter state between calls, so each call continues from the
            // previous frame's level.
            smVrxOut = smVrxOut_temp;
            LcdBuVoutRx = 20.0 * Math.Log10(smVrxOut_temp);
            smVrxAvgVector[smVrxAvgVectorIdx] = LcdBuVoutRx;

            // The write index wraps to 0 at the buffer length, so the buffer always holds the most
            // recent Length frames.
            smVrxAvgVectorIdx++;
            if (smVrxAvgVectorIdx >= smVrxAvgVector.Length)
            {
                smVrxAvgVectorIdx = 0;
            }

            // Peak HOLD calc
            LcdBuVoutRxPkHold = smVrxAvgVector[0];

            // Scans the whole ring buffer, so the peak is the highest smoothed dB level among
            // those recent frames.
            for (int i = 0; i < smVrxAvgVector.Length; i++)
            {
                if (LcdBuVoutRxPkHold < smVrxAvgVector[i])
                {
                    LcdBuVoutRxPkHold = (float)smVrxAvgVector[i];
                }
            }

            bool displaySmeter = true;
            // Muting always blanks the meter. With CAT active and the sync device object present,
            // the meter is hidden while its PTT is on.
            if (Mute)
            {
                displaySmeter = false;
            }
            else if (isRxCAT_Active)
            {
                if (FDMDUO != null)
                {
                    displaySmeter = !FDMDUO.HW_PTT;
                }
                else
                {
                    displaySmeter = true;
                }
            }

            if (displaySmeter)
            {               
                // FindSmeterValue returns the display text and also overwrites LcdBuVoutRx through
                // ref, so the shown value is the one it produces, not the raw smoothed dB.
                smVrxDisplString = FindSmeterValue(LcdBuVoutRx, ref LcdBuVoutRx);
                FindSmeterValue(LcdBuVoutRxPkHold, ref smVrxDisplValue_temp_pk);
                smVrxDisplValue = (float)LcdBuVoutRx;
            }
            else
            {
                // The blank state shows "--" and a value of −150.
                smVrxDisplString = "--";
                smVrxDisplValue = -150;
            }
        }

    }
}
