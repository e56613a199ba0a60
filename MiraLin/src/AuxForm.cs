/*
 * Holds the state and the controls of a Windows Forms window that shows six spectrum, waterfall
 * and audio graphs along with receive and equalizer settings. Constants give the graph labels, a
 * marker search window, four mode codes and the equalizer gain range. The fields fall into groups:
 * per-graph plot buffers, zoom indexes, two markers, tuning drag, filter drag and a ten-band
 * equalizer. Each of the six graph slots has its own buffer, index and flag, so one graph's state
 * never depends on another's. Dispose is the only method: it releases the components container and
 * then the base Form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Resources;
using Microsoft.Win32;
using System.IO.Ports;

namespace MiraLin
{
    public partial class AuxForm : Form
    {
        /// <summary>
        /// Six graph labels, one for each of the six sets of plotters, waterfalls and range
        /// controls declared below. The labels count from LBL_GR0, while the controls count from 1
        /// (plotter1, evrivexWaterfall1, evrivexRangeControl1), so LBL_GRn sits beside control
        /// n+1.
        /// </summary>
        private const string LBL_GR0 = "MAIN SPECTRUM";
        private const string LBL_GR1 = "IFRX1";
        private const string LBL_GR2 = "IFRX2";
        private const string LBL_GR3 = "IFRX3";
        private const string LBL_GR4 = "IFRX4";
        private const string LBL_GR5 = "AUDIO";

        // search max level points window (+- PointsWin around marker index)
        private const int MK_SEARCH_POINTS = 10;

        #region Interfaccia
        /// <summary>
        /// No initializer is given, so this is null until something assigns it, and any use must
        /// come after that assignment.
        /// </summary>
        private MainFormInterfaceClass auxFormIntClass;

        // Label eq
        private const int EQ_LABELS_NUMBER = 10;
        private int receiverId;
        #endregion

        private int sampleFreq;

        /// <summary>
        /// Four distinct integer codes, 0 to 3. They are plain ints rather than an enum, so an int
        /// field compared against them can still hold any other value.
        /// </summary>
        private const int AUDIO = 0;
        private const int AUDIO_PLAY = 1;
        private const int IF = 2;
        private const int WA = 3;
        private bool DemoMode = false;
        private bool SetEqOnFormLoad = false;
        /// <summary>
        /// Both this and centerFreq are 64-bit, so values above int.MaxValue (2,147,483,647) fit
        /// without overflow.
        /// </summary>
        private long demodFreq;
        private long centerFreq;
        /// <summary>
        /// The trailing space is part of the constant, so text built by appending to it needs no
        /// extra separator.
        /// </summary>
        private const string STR_CMD_AUDIO_PLAY = "File: ";

        #region Graphics
        /// <summary>
        /// First of six matching trios, one per graph slot: a flag starting false, an index
        /// starting at 0, and a two-dimensional buffer that stays null until allocated.
        /// </summary>
        private bool PlotArrayFull = false;
        private int PlotAvgIndex = 0;
        private double[,] PlotArray;

        /// <summary>
        /// Suffixes 1 to 5 count on from the unsuffixed trio, so PlotArray5 and its flag and index
        /// belong to the sixth slot, which sits beside plotter6.
        /// </summary>
        private bool PlotArrayFull1 = false;
        private int PlotAvgIndex1 = 0;
        private double[,] PlotArray1;

        private bool PlotArrayFull2 = false;
        private int PlotAvgIndex2 = 0;
        private double[,] PlotArray2;

        private bool PlotArrayFull3 = false;
        private int PlotAvgIndex3 = 0;
        private double[,] PlotArray3;

        private bool PlotArrayFull4 = false;
        private int PlotAvgIndex4 = 0;
        private double[,] PlotArray4;

        private bool PlotArrayFull5 = false;
        private int PlotAvgIndex5 = 0;
        private double[,] PlotArray5;

        private bool PlotWaterfallAVG = false;

        /// <summary>
        /// Stays null until allocated, unlike the fixed-size declarations around it.
        /// </summary>
        private double[] YdataPersistance;
        private bool PlotPersistance = false;
        /// <summary>
        /// This is the only plot option here that starts true; the persistence and
        /// waterfall-average flags start false.
        /// </summary>
        private bool PlotAVG_disable = true;
        #endregion

        private int MainMode;
        private FreqUnits freqUnit;

        #region Impostazioni Zoom
        /// <summary>
        /// The start and stop indexes both default to 0, so they describe an empty range until they
        /// are set.
        /// </summary>
        private int StartZoomIdx;
        private int StopZoomIdx;
        private bool LockedMode = false;
        private int StartSpectrumIdx;
        public bool ZoomEnabled = false;
        /// <summary>
        /// Fixed at 6, the same count as the graph slots and labels above.
        /// </summary>
        private const int MAXDIVISION = 6;
        #endregion

        private bool mSwapState = false;

        /// <summary>
        /// Each of the two markers keeps a frequency, a status code and an index, all starting at
        /// zero. Delta mode starts off.
        /// </summary>
        private long Mk1Freq = 0;
        private long Mk2Freq = 0;
        private int Mk1Status = 0;
        private int Mk1Index = 0;
        private int Mk2Status = 0;
        private int Mk2Index = 0;
        private bool DeltaMkActive = false;

        public bool TuningEnabled = false;
        private bool TuningDragEnabled = false;
        private bool TuningDragActive = false;
        /// <summary>
        /// Int64 is the same type as long in C#, so this origin and TuningDragStartFreq have
        /// identical range despite the different spellings.
        /// </summary>
        private Int64 TuningDragStartX;
        private long TuningDragStartFreq;

        public LabelsDisplayModes labelDisplayMode = LabelsDisplayModes.None;

        private bool LockForm = false;
        /// <summary>
        /// Public and preset to 2, while the subtype starts at 0.
        /// </summary>
        public int DemodType = 2;
        public int DemodSubType = 0;
        #region ECSS Filter
        /// <summary>
        /// No initializer, so it starts at 0 like any int field.
        /// </summary>
        public int ECSSFilterType;
        #endregion

        private int CwFreqShift;

        private bool mShowHorizzontalFrmState = false;

        private int CurrentMenuPosition;
        #region Variabili a supporto del callback dei filtri interattivi
        private const int cGrip = 16;				// Grip size
        private const int cCaption = 0;				// Caption bar height;
        private Point LastCursorPosition;
        private bool IsMouseDown;
        /// <summary>
        /// The gain range is symmetric, −12 to +12 (a span of 24), and the default of 0 sits in its
        /// middle.
        /// </summary>
        private const float EQ_RX_VALUE_MIN = -12.0f;
        private const float EQ_RX_VALUE_MAX = 12.0f;
        private const float EQ_RX_VALUE_DEFAULT = 0.0f;

        private bool AudioFilterEnabled = false;
        private int AudioFilterStart = 0;
        /// <summary>
        /// BwFilterStartSet and BwFilterStart both begin at 0.
        /// </summary>
        private int BwFilterStartSet = 0;
        /// <summary>
        /// position of filter band in IQ coordinates
        /// without Tx Delay SideRx splitted signal on plotter is moved  left or right by X pixels
        /// 
        /// </summary>
        private int BwFilterStart = 0;

        #endregion
        /// <summary>
        /// Null until a list is assigned, so adding contacts before then would throw.
        /// </summary>
        private List<StationContact> contactList;
        private int ZoomPresetIdx=0;

        /// <summary>
        /// Both drag fields are ints starting at 0, not bools, so they can hold more than two
        /// states.
        /// </summary>
        private int EnableFilterDrag=0;
        private int ActiveFilterDrag = 0;

        private bool ExtWindowOpen = false;
        #region Equalizzatore
        /// <summary>
        /// Equalizer state: a channel id, an on flag and a show flag (which, having no initializer,
        /// starts false). The gain vector is float to match the float range constants and stays
        /// null until allocated.
        /// </summary>
        private int mChannelId;
        private bool mEqualRxOn = false;
        private bool mShowEqualizerFrmEnabled;
        private float[] EQRxVector;
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // disposing is true only on an explicit Dispose call. On the finalizer path it is
            // false, and managed objects must not be touched then. The null test covers a
            // container that was never assigned.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs on both paths, so the Form's own resources are released even when components is
            // null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts null, which is why Dispose tests it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EVRIVEXWaterfall evrivexWaterfall1;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblFtune;
        /// <summary>
        /// Despite its name this is a ColorSlider, not a standard TrackBar.
        /// </summary>
        private MB.Controls.ColorSlider trackBar1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem graphicsSettingsToolStripMenuItem;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panAltoSinistra;
        private System.Windows.Forms.Panel panBassoSinistra;
        private System.Windows.Forms.Panel panAltoDestra;
        /// <summary>
        /// First plotter. It pairs with evrivexWaterfall1 and evrivexRangeControl1 as slot one of
        /// six.
        /// </summary>
        private EVRIVEX_FastPlotterControl plotter1;
        private System.Windows.Forms.PictureBox pictBordoAlto;
        private System.Windows.Forms.PictureBox pictBordoBasso;
        private System.Windows.Forms.PictureBox pictSeparatoreAlto;
        private System.Windows.Forms.PictureBox pictR;
        private System.Windows.Forms.PictureBox pictBorderRight;
        private System.Windows.Forms.PictureBox pictBorderLeft;
        private System.Windows.Forms.Button btnResZoom;
        private System.Windows.Forms.ComboBox comboMode;
        private System.Windows.Forms.Button btnPanLeft;
        private System.Windows.Forms.Button btnPanRight;
        private System.Windows.Forms.Button btnMin;
        private System.Windows.Forms.Button btnMk1;
        private System.Windows.Forms.Button btnMk2;
        private System.Windows.Forms.Button btnDeltaMk;
        private System.Windows.Forms.Button btnTune;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblHiPass;
        private System.Windows.Forms.Label lblLoPass;
        private System.Windows.Forms.Label lblFlo;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblBW;
        private System.Windows.Forms.Button btnRstFilter;
        private System.Windows.Forms.Button btnZoomM;
        private System.Windows.Forms.Button btnZoomP;
        private System.Windows.Forms.Button btnResetZoom;
        private System.Windows.Forms.ToolStripMenuItem displaySettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorSettingsToolStripMenuItem;
        private System.Windows.Forms.Button btnFilterMan;
        private System.Windows.Forms.Panel panRx1Vol;
        private System.Windows.Forms.CheckBox chkRx1Vol1R;
        private System.Windows.Forms.CheckBox chkRx1Vol1L;
        private System.Windows.Forms.Label lblRx1Vol1;
        /// <summary>
        /// The receiver volume slider is also a ColorSlider, like the equalizer bands.
        /// </summary>
        private MB.Controls.ColorSlider barRx1Vol1;
        private System.Windows.Forms.Label lblRx1Vol1Val;
        private System.Windows.Forms.CheckBox chkRx1Mute;
        private EvrivexRangeControl evrivexRangeControl1;
        private System.Windows.Forms.ToolStripMenuItem showAdvancedMeasurementToolStripMenuItem;
        private System.Windows.Forms.RadioButton chkEcssH;
        private System.Windows.Forms.RadioButton chkEcssD;
        private System.Windows.Forms.RadioButton chkEcssL;
        private System.Windows.Forms.RadioButton chkEcssWide;
        private System.Windows.Forms.RadioButton chkEcssNarrow;
        private System.Windows.Forms.Panel panECSS;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkSymm;
        private System.Windows.Forms.ToolStripMenuItem bothSpectrumWaterfallToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictBordoBassoEqual;
        private System.Windows.Forms.ToolStripMenuItem showEqualizerToolStripMenuItem;
        private System.Windows.Forms.Timer timeRefreshImpostazioni;
        private System.Windows.Forms.GroupBox boxHorizzontalFrmState;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboDivision;
        private System.Windows.Forms.ComboBox comboNgraph;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboSpectrum;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// The remaining five waterfalls, range controls and plotters follow. The number in each
        /// name matches its graph slot, so evrivexWaterfall3 goes with plotter3.
        /// </summary>
        private EVRIVEXWaterfall evrivexWaterfall2;
        private EVRIVEXWaterfall evrivexWaterfall3;
        private EVRIVEXWaterfall evrivexWaterfall4;
        private EVRIVEXWaterfall evrivexWaterfall5;
        private EVRIVEXWaterfall evrivexWaterfall6;
        private EvrivexRangeControl evrivexRangeControl2;
        private EvrivexRangeControl evrivexRangeControl3;
        private EvrivexRangeControl evrivexRangeControl4;
        private EvrivexRangeControl evrivexRangeControl5;
        private EvrivexRangeControl evrivexRangeControl6;
        private EVRIVEX_FastPlotterControl plotter2;
        private EVRIVEX_FastPlotterControl plotter3;
        private EVRIVEX_FastPlotterControl plotter4;
        private EVRIVEX_FastPlotterControl plotter5;
        private EVRIVEX_FastPlotterControl plotter6;
        private System.Windows.Forms.ToolStripMenuItem graphicModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem waterfallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plotMaxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plotAVGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plotCPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoscaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultSacale0140ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertSpectrumWaterfallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centerSpectrumWaterfallToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpEqualizerForm;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkEqualRx;
        private System.Windows.Forms.Panel panEqCtrl;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// There are ten band sliders, one per band, matching EQ_LABELS_NUMBER. They are declared
        /// out of frequency order (16 kHz first, 31 Hz fourth), so code that maps them to
        /// EQRxVector positions cannot rely on declaration order.
        /// </summary>
        private MB.Controls.ColorSlider sld16kHz;
        private MB.Controls.ColorSlider sld8kHz;
        private MB.Controls.ColorSlider sld4Kz;
        private MB.Controls.ColorSlider sld31Hz;
        private MB.Controls.ColorSlider sld500Hz;
        private MB.Controls.ColorSlider sld2kHz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private MB.Controls.ColorSlider sld250Hz;
        private System.Windows.Forms.Label label4;
        private MB.Controls.ColorSlider sld1kHz;
        private System.Windows.Forms.Label label5;
        private MB.Controls.ColorSlider sld62Hz;
        private MB.Controls.ColorSlider sld125Hz;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Ten band value labels, one for each slider, also declared out of frequency order.
        /// </summary>
        private System.Windows.Forms.Label lbl16kHz;
        private System.Windows.Forms.Label lbl8kHz;
        private System.Windows.Forms.Label lbl500Hz;
        private System.Windows.Forms.Label lbl4kHz;
        private System.Windows.Forms.Label lbl125Hz;
        private System.Windows.Forms.Label lbl250Hz;
        private System.Windows.Forms.Label lbl31Hz;
        private System.Windows.Forms.Label lbl1kHz;
        private System.Windows.Forms.Label lbl62Hz;
        private System.Windows.Forms.Label lbl2kHz;
        /// <summary>
        /// This button sits alongside the sliders whose range is −12 to +12 with a default of 0.
        /// </summary>
        private System.Windows.Forms.Button btnEqFlat;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Label lblEqOn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.Label lblFilBW;
        /// <summary>
        /// This single ToolTip component can serve every control on the form.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion
    }
}
