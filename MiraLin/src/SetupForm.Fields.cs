using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace MiraLin
{
    public partial class SetupForm
    {
        private const string FREQ_FORMAT_HZ = "###,###,##0";
        /// <summary>
        /// Format of the frequencies a new SFE row gets (Hz, as in the rest of the tables).
        /// </summary>
        private string FreqFormat = FREQ_FORMAT_HZ;

        // The main window and the callbacks it passes in.
        private Form1 form1;
        private InterfaceSetupForm IMainForm;
        private Func<int, String> aboutMsgRoutine;
        private Func<bool, bool, bool, bool, bool, PanAdapterProperties, int, int> applyRoutine;
        private Func<int, int, int> closeForm;
        private Func<int> colorSettingsRoutine;

        private String AppInstalledName;
        private int locationX;
        private int locationY;
        private String SerialNumber;
        /// <summary>
        /// The serial number the per-receiver settings files are named after.
        /// </summary>
        private String OKSerialNumber;
        private long tuningFrequency;

        // Bandwidth and step presets: values (Hz) and enable flags (1/0), index by index.
        private int[] bwPresetVect;
        private int[] bwEnPresVect;
        private int[] stepPresetVect;
        private int[] stepEnPresVect;

        private List<DxCluterHost> clusterList;
        private string[] AudioDevicesList;
        private bool dacEnabled;
        /// <summary>
        /// Colour of a memory file row that has none yet.
        /// </summary>
        private Color MemColor;
        private int sampleRate;
        private int LanguageCode;
        private string DuoManagerPort;
        private int DuoManagerBaudrate;

        // Set by CheckRestart from the saved files and the dialog, handed to applyRoutine.
        private bool RestartDemodThread;
        private bool ChangeFsample;
        private bool RestartTcpServer;
        private bool RestartHttpServer;
        private bool ShowServerWarning;

        // Panadapter IF presets: comboBoxIF index 1 is the generic one, 2 the FT991.
        private PanAdapterProperties genericPan = new PanAdapterProperties();
        private PanAdapterProperties FT991Pan = new PanAdapterProperties();
        private PanAdapterProperties loadPanProp;
        private string pathPanGenericIF;
        private string pathPanFT991;
        private int recExtIOThreadSpeedIdx;

        /// <summary>
        /// The frequency configuration table, with the columns Form1 reads by position.
        /// </summary>
        private DataTable ConfigTable = new DataTable("Configuration Table");
        private bool configTableLoaded;

        // Preselector tables: the same files Form1 switches the preselectors from.
        private string SPF08TableFilePath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMDSW2Presel.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        private string S3TableFilePath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMDSW2PreselS3.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        private string SFETableFilePath = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMDSW2SFE.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        private bool spf08TableLoaded;
        private bool sfeTableLoaded;

        // CAT settings per channel (first index) and receiver (second index), as saved.
        private bool[,] CAT_ActiveV = new bool[2, 4];
        private string[,] CAT_PortNameV = new string[2, 4];
        private int[,] CAT_BaudrateV = new int[2, 4];

        // Guards against the grids' own writes re-entering their change handling.
        private bool EnablePresetTableProcessCell;
        private bool EnableSFEGridValChanged = true;
        private bool EnableCtrl;

        // TMate2 user values, kept when the acceleration preset is read.
        private decimal numTmate2StepVel1_tmp;
        private decimal numTmate2StepVel2_tmp;
        private decimal numTmate2StepVel3_tmp;
        private decimal numTmate2Thr1_tmp;
        private decimal numTmate2Thr2_tmp;

        private string drmSourceSetting_CustomUrl = "";
        private string drmSourceSetting_IniFile = "";
    }
}
