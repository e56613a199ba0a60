using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace MiraLin
{
    public partial class AuxForm : Form
    {
        /// <summary>
        /// Fits a command prefix plus a message into the width of lblFileName using the label's own
        /// font. When the two measured widths together exceed the label, "..." is appended to the
        /// command and leading characters are removed from the message one at a time until it fits,
        /// so the end of the message stays visible. Example: label 100 px, command 40 px, message
        /// 80 px gives command+"..." at about 50 px, and the message loses characters from the
        /// front until it measures 50 px or less.
        /// </summary>
        void SetlblFname(string str_cmd, string str_msg)
        {
            // Any exception, including Substring being called on an already empty message when
            // even the command alone is too wide, is caught, and the label then keeps its previous
            // text.
            try
            {
                Graphics graphicsObj = lblFileName.CreateGraphics();
                SizeF string_cmd_size = graphicsObj.MeasureString(str_cmd, lblFileName.Font);
                SizeF string_msg_size = graphicsObj.MeasureString(str_msg, lblFileName.Font);
                if ((string_cmd_size.Width+string_msg_size.Width)> lblFileName.Width)
                {    
                    // The command grows once the ellipsis is added, so it is measured again before
                    // the loop compares widths.
                    str_cmd = String.Format("{0}...", str_cmd);
                    string_cmd_size = graphicsObj.MeasureString(str_cmd, lblFileName.Font);
                    while ((string_cmd_size.Width + string_msg_size.Width) > lblFileName.Width)
                    {
                        // Only the first character is removed on each pass, so the number of
                        // remeasurements grows with the number of characters cut.
                        str_msg = str_msg.Substring(1, str_msg.Length - 1);
                        string_msg_size = graphicsObj.MeasureString(str_msg, lblFileName.Font);
                    }
                }
                // The play command shows only the fitted text. Every other command gets an
                // optional channel prefix and a receiver suffix, and the width check above did not
                // measure either of them.
                if (str_cmd == STR_CMD_AUDIO_PLAY)  lblFileName.Text = str_cmd+str_msg;
                else
                {
                    string headerText = ""; 
                    // Channel and receiver numbers are shown one-based: mChannelId 2 and
                    // receiverId 0 give "[Ch3]  " plus text plus " - Rx1". Channel 0 gets no
                    // prefix at all.
                    if (mChannelId != 0) 
                        headerText += "[Ch" + (mChannelId + 1).ToString() + "]  "; 
                    headerText += str_cmd+str_msg+" - Rx"+(receiverId+1).ToString();                    
                    lblFileName.Text = headerText;
                }
            }
            catch (Exception ex)
            {
            }
        }       
        
        /// <summary>
        /// Relabels the header and the filter info labels for a new mode and stores that mode in
        /// MainMode. Only the values 0 to 3 change any control, and any other value just updates
        /// MainMode. Mode 3 writes lblFileName directly instead of going through SetlblFname and
        /// hides the zoom, tune and volume controls, and none of the other branches here makes
        /// those controls visible again.
        /// </summary>
        public void SetFileInfo(string StrFileName, string StrFtune, string StrMode, string StrBw, string StrLo, int mode)
        {                      
            MainMode = mode;

            if (mode == 0)
            {
                PlayFileName = LBL_GR5;
                SetlblFname("",LBL_GR5);
                lblFtune.Text = "";               
                lblMode.Text = "";
                lblBW.Text = "";
                lblFlo.Text = "";
                // The receiver filter rectangle on plotter1 is set to shown only in mode 0, and it
                // is hidden in modes 1 to 3.
                plotter1.DisplayFilterRectRx[0] = true;
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstIdle");
                lblFilter.Visible = true;
                // The EQ-on label follows mEqualRxOn only in mode 0, and the other modes always
                // hide it.
                if (mEqualRxOn) lblEqOn.Visible = true; else lblEqOn.Visible = false;
                lblFilBW.Visible = false;
            }

            if (mode == 1)
            {
                PlayFileName = StrFileName;
                // Passing STR_CMD_AUDIO_PLAY as the command makes SetlblFname show only the fitted
                // file name, with no channel prefix or receiver suffix.
                SetlblFname(STR_CMD_AUDIO_PLAY, StrFileName);
                lblFtune.Text = StrFtune;               
                lblMode.Text = StrMode;
                // The BW and LO values are shown exactly as the caller supplies them, after a
                // fixed prefix, with no formatting or unit conversion here.
                lblBW.Text = "BW " + StrBw;
                lblFlo.Text = "LO " + StrLo;
                plotter1.DisplayFilterRectRx[0] = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstDis");
                this.lblFilter.Visible = false;
                this.lblEqOn.Visible = false;
                lblFilBW.Visible = false;
            }

            if (mode == 2)
            {
                PlayFileName = "IF";
                SetlblFname("","IF");
                lblFtune.Text = "";
                lblMode.Text = "";
                lblBW.Text = "";
                lblFlo.Text = "";
                plotter1.DisplayFilterRectRx[0] = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstDis");
                this.lblFilter.Visible = false;
                this.lblEqOn.Visible = false;
                lblFilBW.Visible = true; 
            }

            if (mode == 3)
            {
                PlayFileName = "WATERFALL";
                lblFileName.Text = "MULTI SPECTRUM";
                lblFtune.Text = "";
                lblMode.Text = "";
                lblBW.Text = "";
                lblFlo.Text = "";
                plotter1.DisplayFilterRectRx[0] = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstDis");
                this.lblFilter.Visible = false;
                this.lblEqOn.Visible = false;
                btnZoomM.Visible = false;
                btnZoomP.Visible = false;
                btnResetZoom.Visible = false;
                this.lblFtune.Visible = false;
                chkRx1Mute.Visible = false;
                lblRx1Vol1.Visible = false;
                barRx1Vol1.Visible = false;
                lblRx1Vol1Val.Visible = false;
                lblFilBW.Visible = false; 
            }
        }

        /// <summary>
        /// Most of the arrays below hold six slots, one for each plot position that RefreshGraph
        /// and the timer tick index from 0 to 5 in mode 3.
        /// </summary>
        int[] sampleFreq_array = new int[6];
        long[] centerFreq_array = new long[6];
        long[] demodFreq_array = new long[6];
        /// <summary>
        /// 8192 spectrum points are computed for each frame, while PlotSpectrumPointN holds 512
        /// points actually plotted.
        /// </summary>
        int SpectrumPointN = 8192;
        public int PlotSpectrumPointN = 512;

        int[] SpectrumPointN_array = new int[] { 8192, 8192, 8192, 8192, 8192, 8192 };
        public int[] PlotSpectrumPointN_array = new int[] { 512, 512, 512, 512, 512, 512 };
        int PlotAvgDepth = 10;
        bool EvrivexWaterfallVisible = true;
        /// <summary>
        /// -1 means no averaging depth has been saved yet. CloseRoutine copies this value back into
        /// PlotAvgDepth only when it is 0 or greater.
        /// </summary>
        int MemPlotAvgDepth = -1;
        int PlotDecayTime = 1;
        string PlayFileName = "";

        /// <summary>
        /// 8191 is the last zero-based index of an 8192-point spectrum, so the default range covers
        /// every point from the start index 0 through 8191.
        /// </summary>
        int StopSpectrumIdx = 8191;
        int[] StopSpectrumIdx_array = new int[] { 8191, 8191, 8191, 8191, 8191, 8191 };
        int[] StartSpectrumIdx_array = new int[6];
        
        bool EnableResizeRoutine = true;

        /// <summary>
        /// Sixteen grid-step presets in ascending 1-2-5 order, running from 10 up to 1,000,000.
        /// </summary>
        double[] ZoomFreqGridStepPresetVect = new double[] { 10.0, 20.0, 50.0, 100.0, 200.0, 500.0, 1.0 * 1000, 2.0 * 1000, 5.0 * 1000, 10.0 * 1000, 20.0 * 1000, 50.0 * 1000, 100.0 * 1000, 200.0 * 1000, 500.0 * 1000, 1000.0 * 1000 };
        double DefaultFreqGridStep = 3;

        double[] DefaultFreqGridStep_array = new double[] { 3, 3, 3, 3, 3, 3 };        
        
        int WaterfallHigh = 50;
        bool mPlotterVisible = true;
        int mStartPointX = 14;
        int mStartPointY = 69;
        public bool MemLableEnabled = true;

        //Plot Settings
        public int[] DemodType_array = new int[] { 0, 0, 0, 0, 0, 0 };
        public int[] DemodSubType_array = new int[] { 0, 0, 0, 0, 0, 0 };
        public int[] ECSSFilterType_array = new int[] { 0, 0, 0, 0, 0, 0 };
        int[] CwFreqShift_array = new int[] { 0, 0, 0, 0, 0, 0 };
        

        public int DivisionNumber = 1;
        /// <summary>
        /// The length of GraphicPos, which is 6, is the loop bound the timer tick uses when
        /// scanning activatePlot_array.
        /// </summary>
        public int[] GraphicPos = new int[] {0, 1, 2, 3, 4, 5 };
        /// <summary>
        /// Records whether each position draws a waterfall or a plot. RefreshGraph uses it to
        /// choose which control to refresh, and position 1 starts as a plot while the rest start as
        /// waterfalls.
        /// </summary>
        TipoGr[] ModePlotGr = new TipoGr[] { TipoGr.WATERFALL, TipoGr.PLOTGR, TipoGr.WATERFALL, TipoGr.WATERFALL, TipoGr.WATERFALL, TipoGr.WATERFALL };
       

        /// <summary>
        /// activePlot_array decides whether a position is drawn or hidden in RefreshGraph.
        /// activatePlot_array holds pending requests: a value of 1 is consumed by the next timer
        /// tick, which marks the position active, sets it up and then resets the request to 0.
        /// </summary>
        bool[] activePlot_array = new bool[] { false, false, false, false, false, false };
        int[] activatePlot_array = new int[] { 0, 0, 0, 0, 0, 0 };


        bool[] ResizePlot = new bool[] {false, false, false, false, false, false };

        /// <summary>
        /// Ten labels, which matches the ten slider names listed in mRxEqualSliderName.
        /// </summary>
        Label[] eqLabels = new Label[10];

        bool enableEqSetting = true;


        bool EnableSetData = true;

        /// <summary>
        /// These are the audio filter limits. In modes 0 and 1 the constructor overwrites
        /// AudioFilterStop with the caller's low-pass value.
        /// </summary>
        int AudioFilterMax = 16000;
        int AudioFilterBW = 16000;
        int AudioFilterFmDefault = 2500;
        int AudioFilterStop = 16000;

        int BwFilterStopSet = 24000;
        int BwFilterStop = 24000;

        bool EcssForceSymmBw = true;
        int EcssBwFilterLow = 2500;
        int EcssBwFilterHi = 2500;

        double NoiseSpectrumValue = 10;

        NoiseFloorIIRClass NoiseFloorIIR = new NoiseFloorIIRClass();
        IIRClass SigNoiseIRR1 = new IIRClass();
        IIRClass SigNoiseIRR2 = new IIRClass();

        /// <summary>
        /// When this is false, CloseRoutine skips the mainControlAuxFormSetVisibleVar notification
        /// and still performs all the other closing steps.
        /// </summary>
        public bool ExeAuxFormSetVisibleVar = true;

        /// <summary>
        /// Maps the label orientation to the angle used for station labels on plotter1: 0 for
        /// horizontal, -40 for oblique and -90 for vertical. Any other value leaves the current
        /// angle unchanged.
        /// </summary>
        private void SetLabelOrientation(LabelsOrientation label_orientation)
        {
            switch (label_orientation)
            {
                case LabelsOrientation.Horizontal:
                    plotter1.StationDisplayAngle = 0.0f;
                    break;
                case LabelsOrientation.Oblique:
                    plotter1.StationDisplayAngle = -40.0f;
                    break;
                case LabelsOrientation.Vertical:
                    plotter1.StationDisplayAngle = -90.0f;
                    break;
            }    
        }

        /// <summary>
        /// Nine zoom presets, each one half of the previous, running from 16384 down to 64.
        /// </summary>
        int[] ZoomPresetVector = new int[] { 16384, 8192, 4096, 2048, 1024, 512, 256, 128, 64};

        public int DrawFilterWaterfallMode = 1;
        public bool EnableUpdateMainControl = true;
        bool EcssMainControlChkEnabled = true;
        bool mShowEqualizerFrmState = true;
        string[] mRxEqualSliderName = new string[] { "sld31Hz", "sld62Hz", "sld125Hz", "sld250Hz", "sld500Hz", "sld1kHz", "sld2kHz", "sld4Kz", "sld8kHz", "sld16kHz" };

        /// <summary>
        /// Builds the window for the mode given by mode. The receiver and channel IDs and the
        /// interface are stored first because the mode branches read them: mode 0 queries
        /// mainControlGetAFManFilter, modes 2 and 3 read volume through auxFormIntClass, and the
        /// titles use receiverId and mChannelId. Mode-specific controls are set before the shared
        /// frequency fields, plot initialisation and graphics settings, and the refresh timer is
        /// enabled last.
        /// </summary>
        public AuxForm(int SampleFreq, int mode, int PlotDivNum, double PlotRefLevel, double PointPerDiv, int PlotAvg, bool PlotWaterfall, bool Fill, double WfallMax, double WfallMin, int WaterfallFilterDisplayMode, double HzPerDiv, int BarVal, int FilterMode, long CenterFrequency, long DemodFreq, FreqUnits freq_unit, MarkerIFInfoStruct MkInfo, int AudioFilterHP, int AudioFilterLP, bool locked, LabelsOrientation label_orientation, LabelsDisplayModes label_display_mode, bool memLableEnabled, AuxColorsStruct AuxColors, bool LockPosition, int demod, int demodSubType, int FilterLockType, int EcssLow, int EcssHigh, bool IfTuningEnabled, System.Drawing.Color ReceiverColor, int ReceiverId, int ChannelId, MainFormInterfaceClass MainInterface, bool ShowAdvMk, bool SwapState, bool demoMode, bool setEqOnFormLoad, bool IFPlotPersistance, bool IFPlotAVG_disable, int IFPlotDecayTime)
        {
            mSwapState = SwapState;
            this.mChannelId = ChannelId;
            auxFormIntClass = MainInterface;
            InitializeComponent();
            this.KeyPreview = true; //<-must be true to allow the form to process control keys

            // Both plotter1 and the first waterfall send mouse-wheel events to the same
            // PlotterWaterfallMouseWheel handler.
            plotter1.MouseWheel += new MouseEventHandler(PlotterWaterfallMouseWheel);
            this.evrivexWaterfall1.MouseWheel += new MouseEventHandler(PlotterWaterfallMouseWheel);
            this.sampleFreq = SampleFreq;
            this.MainMode = mode;
            ApplyColorSettings(AuxColors);
            this.receiverId = ReceiverId;
            this.DemoMode = demoMode;
            this.SetEqOnFormLoad = setEqOnFormLoad;

            this.DrawFilterWaterfallMode = WaterfallFilterDisplayMode;

            this.PlotPersistance = IFPlotPersistance;
            this.PlotAVG_disable = IFPlotAVG_disable;
            this.PlotDecayTime = IFPlotDecayTime;

            // The autoscale and default-scale menu items start hidden and disabled, and only the
            // mode 3 branch turns them back on.
            this.autoscaleToolStripMenuItem.Enabled = false; this.autoscaleToolStripMenuItem.Visible = false;
            this.defaultSacale0140ToolStripMenuItem.Enabled = false; this.defaultSacale0140ToolStripMenuItem.Visible = false;

            if (MainMode == 0)
            {
                this.Text = "";
                if (mChannelId != 0) this.Text += "[Ch" + (mChannelId+1).ToString() + "]  ";
                this.Text += "AF - Rx" + (receiverId+1).ToString();
                evrivexWaterfall1.DisplayTuningLineRx[0] = true;
                evrivexWaterfall1.DrawTuningMk = false;
                this.comboMode.Visible = false;
                btnMk1.Visible=false; btnMk2.Visible=false; btnDeltaMk.Visible=false; btnTune.Visible=false;
                // The audio filter edges come from the caller's high-pass and low-pass values. The
                // same two values become the waterfall's tuning lines, and FilterRectTypeRx 1
                // selects the AUDIO rectangle type listed below.
                AudioFilterStart = AudioFilterHP;
                AudioFilterStop = AudioFilterLP;
                this.lblFilter.Visible = true;
                if (mEqualRxOn) this.lblEqOn.Visible = true; else this.lblEqOn.Visible = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstIdle");
                evrivexWaterfall1.StartTuning1Rx[0] = AudioFilterHP;
                evrivexWaterfall1.StopTuning1Rx[0] = AudioFilterLP;
                evrivexWaterfall1.FilterRectTypeRx[0] = 1;
                lblFilter.Text = "AUDIO  " + FormatFreqValue(AudioFilterHP, 0,FreqUnits.Hz) + " / " + FormatFreqValue(AudioFilterLP, 0,FreqUnits.Hz);
                btnRstFilter.Visible = true;
                this.plotter1.BorderTop = 6;
                this.plotter1.ShowHScale = false;
                btnZoomM.Visible = false;
                btnZoomP.Visible = false;
                btnResetZoom.Visible = false;
                btnFilterMan.Visible = true;
                auxFormIntClass = MainInterface;
                this.graphicModeToolStripMenuItem.Enabled = false; this.graphicModeToolStripMenuItem.Visible = false;
                // If the main control reports that the AF filter is in manual mode, the
                // manual-filter button handler is called with 0, just as if the button had been
                // clicked.
                if (auxFormIntClass.mainControlGetAFManFilter())
                {
                    BtnFilterMan(0);    //<-Mix mod, "fake click" on 0
                }
                

                panRx1Vol.Visible = false;

                lblFileName.ForeColor = ReceiverColor;

                this.showAdvancedMeasurementToolStripMenuItem.Enabled = false; showAdvancedMeasurementToolStripMenuItem.Visible = false;
                this.bothSpectrumWaterfallToolStripMenuItem.Enabled = true; this.bothSpectrumWaterfallToolStripMenuItem.Visible = true;
                lblFilBW.Visible = false;

                this.lblFilter.ForeColor = ReceiverColor;
                ChangeTuneColor(ReceiverColor);
            }

            if (MainMode == 1)
            {
                this.Text = LBL_GR5;
                evrivexWaterfall1.DisplayTuningLineRx[0] = true;
                evrivexWaterfall1.DrawTuningMk = false;
                this.comboMode.Visible = false;
                btnMk1.Visible = false; btnMk2.Visible = false; btnDeltaMk.Visible = false; btnTune.Visible = false;
                AudioFilterStart = AudioFilterHP;
                AudioFilterStop = AudioFilterLP;
                this.lblFilter.Visible = false;
                this.lblEqOn.Visible = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstDis");
                evrivexWaterfall1.StartTuning1Rx[0] = AudioFilterHP;
                evrivexWaterfall1.StopTuning1Rx[0] = AudioFilterLP;
                evrivexWaterfall1.FilterRectTypeRx[0] = 1;//<-0=EQUAL 1=AUDIO 2=RX 3=IF 4=ECSS L 5=ECSS U 6=ECSS D
                lblFilter.Text = "AUDIO  " + FormatFreqValue(AudioFilterHP, 0,FreqUnits.Hz) + " / " + FormatFreqValue(AudioFilterLP, 0,FreqUnits.Hz);
                btnRstFilter.Visible = false;
                this.plotter1.BorderTop = 6;
                this.plotter1.ShowHScale = false;
                btnZoomM.Visible = false;
                btnZoomP.Visible = false;
                btnResetZoom.Visible = false;
                btnFilterMan.Visible = false;
                panRx1Vol.Visible = false;
                this.graphicModeToolStripMenuItem.Enabled = false; this.graphicModeToolStripMenuItem.Visible = false;

                this.showAdvancedMeasurementToolStripMenuItem.Enabled = false; showAdvancedMeasurementToolStripMenuItem.Visible = false;

                lblFileName.ForeColor = Color.White;

                // Only mode 1 moves the zoom-reset button, and it places it at the fixed point
                // (474, 33).
                this.btnResZoom.Location = new Point(474, 33);
                lblFilBW.Visible = false;                
            }

            if (MainMode == 2)
            {
                this.Text = "";
                if (mChannelId != 0) this.Text += "[Ch" + (mChannelId + 1).ToString() + "]  ";
                this.Text += "IF - Rx" + (receiverId+1).ToString();
                evrivexWaterfall1.DisplayTuningLineRx[0] = true;
                DemodType = demod;
                DemodSubType = demodSubType;
                ECSSFilterType = FilterLockType;
                // The ECSS checkboxes mirror the subtype values 0=L, 1=H and 2=D and the filter
                // lock values 0=narrow and 1=wide, and any other value leaves every box in its
                // group unchecked. EcssMainControlChkEnabled is false only while these assignments
                // run.
                if (demod == 14)//<-ECSS
                {
                    this.EcssMainControlChkEnabled = false;
                    chkEcssL.Checked = (demodSubType == 0);
                    chkEcssH.Checked = (demodSubType == 1);
                    chkEcssD.Checked = (demodSubType == 2);
                    chkEcssNarrow.Checked = (FilterLockType == 0);
                    chkEcssWide.Checked = (FilterLockType == 1);
                    this.EcssMainControlChkEnabled = true;
                }
                EcssBwFilterLow = EcssLow;
                EcssBwFilterHi = EcssHigh;
                btnMk1.Visible=true; btnMk2.Visible=true; btnDeltaMk.Visible=true; btnTune.Visible=true;
                this.lblFilter.Visible = false;
                this.lblEqOn.Visible = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstDis");
                btnRstFilter.Visible = false;
                this.plotter1.BorderTop = 16;
                this.plotter1.ShowHScale = true;
                btnZoomM.Visible = true;
                btnZoomP.Visible = true;
                btnResetZoom.Visible = false;
                btnFilterMan.Visible = false;
                // If IF tuning was already on when the window opened, BtnTuning is called here to
                // put it into the same state.
                if (IfTuningEnabled) BtnTuning();

                lblFileName.ForeColor = ReceiverColor;
                ChangeTuneColor(ReceiverColor);

                panRx1Vol.Visible = true;
                // The volume panel is filled with the main control's current IF volume settings
                // for this receiver.
                RxIfVolInfo MainVol = auxFormIntClass.mainControlGetVolFromIF(ReceiverId);
                SetVolInfo(MainVol);

                this.showAdvancedMeasurementToolStripMenuItem.Checked = ShowAdvMk;

                this.graphicModeToolStripMenuItem.Enabled = false; this.graphicModeToolStripMenuItem.Visible = false;

                this.bothSpectrumWaterfallToolStripMenuItem.Enabled = true; this.bothSpectrumWaterfallToolStripMenuItem.Visible = true;
                this.lblFilBW.Visible = true;
                lblFilBW.ForeColor = ReceiverColor;
                lblFilBW.Text = "BW";
                lblFilBW.Location = new System.Drawing.Point(138, 37);
            }

            // Mode 3 switches all six waterfalls to horizontal scrolling, names them LBL_GR0 to
            // LBL_GR5, and hides their tuning lines.
            if (MainMode == 3)
            {
                this.Text = "WATERFALL SPECTRUM";

                evrivexWaterfall1.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.HORRIZ;
                evrivexWaterfall1.DisplayTuningLineRx[0] = false;
                evrivexWaterfall1.NameVisible = true;
                evrivexWaterfall1.NameWaterfall = LBL_GR0;

                evrivexWaterfall2.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.HORRIZ;
                evrivexWaterfall2.DisplayTuningLineRx[0] = false;
                evrivexWaterfall2.NameVisible = true;
                evrivexWaterfall2.NameWaterfall = LBL_GR1;

                evrivexWaterfall3.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.HORRIZ;
                evrivexWaterfall3.DisplayTuningLineRx[0] = false;
                evrivexWaterfall3.NameVisible = true;
                evrivexWaterfall3.NameWaterfall = LBL_GR2;

                evrivexWaterfall4.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.HORRIZ;
                evrivexWaterfall4.DisplayTuningLineRx[0] = false;
                evrivexWaterfall4.NameVisible = true;
                evrivexWaterfall4.NameWaterfall = LBL_GR3;

                evrivexWaterfall5.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.HORRIZ;
                evrivexWaterfall5.DisplayTuningLineRx[0] = false;
                evrivexWaterfall5.NameVisible = true;
                evrivexWaterfall5.NameWaterfall = LBL_GR4;

                evrivexWaterfall6.WaterfallVersus = EVRIVEXWaterfall.enWaterfallVersus.HORRIZ;
                evrivexWaterfall6.DisplayTuningLineRx[0] = false;
                evrivexWaterfall6.NameVisible = true;
                evrivexWaterfall6.NameWaterfall = LBL_GR5;



                DemodType = demod;
                DemodSubType = demodSubType;
                ECSSFilterType = FilterLockType;
                if (demod == 14)//<-ECSS
                {
                    this.EcssMainControlChkEnabled = false;
                    chkEcssL.Checked = (demodSubType == 0);
                    chkEcssH.Checked = (demodSubType == 1);
                    chkEcssD.Checked = (demodSubType == 2);
                    chkEcssNarrow.Checked = (FilterLockType == 0);
                    chkEcssWide.Checked = (FilterLockType == 1);
                    this.EcssMainControlChkEnabled = true;
                }
                EcssBwFilterLow = EcssLow;
                EcssBwFilterHi = EcssHigh;
                btnMk1.Visible = false; btnMk2.Visible = false; btnDeltaMk.Visible = false; btnTune.Visible = false;
                this.lblFilter.Visible = false;
                this.lblEqOn.Visible = false;
                ControlBackgroundImg.SetGuiItemBackImage(btnRstFilter, "btnFilterRstDis");
                btnRstFilter.Visible = false;
                btnZoomM.Visible = true;
                btnZoomP.Visible = true;
                btnResetZoom.Visible = true;
                btnFilterMan.Visible = false;
                this.chkRx1Vol1R.Visible = false;
                this.chkRx1Vol1L.Visible = false;
                if (IfTuningEnabled) BtnTuning();

                lblFileName.ForeColor = ReceiverColor;
                ChangeTuneColor(ReceiverColor);

                panRx1Vol.Visible = true;
                RxIfVolInfo MainVol = auxFormIntClass.mainControlGetVolFromIF(ReceiverId);
                SetVolInfo(MainVol);
                this.showAdvancedMeasurementToolStripMenuItem.Checked = ShowAdvMk;

                this.colorSettingsToolStripMenuItem.Enabled = false; this.colorSettingsToolStripMenuItem.Visible = false;
                this.displaySettingsToolStripMenuItem.Enabled = false; this.displaySettingsToolStripMenuItem.Visible = false;
                this.graphicModeToolStripMenuItem.Enabled = true; this.graphicModeToolStripMenuItem.Visible = true;
                this.autoscaleToolStripMenuItem.Enabled = true; this.autoscaleToolStripMenuItem.Visible = true;
                this.defaultSacale0140ToolStripMenuItem.Enabled = true; this.defaultSacale0140ToolStripMenuItem.Visible = true;
                this.showAdvancedMeasurementToolStripMenuItem.Enabled = false; showAdvancedMeasurementToolStripMenuItem.Visible = false;
                this.bothSpectrumWaterfallToolStripMenuItem.Enabled = false; this.bothSpectrumWaterfallToolStripMenuItem.Visible = false;

                // The spectrum selector lists the same six names in the same order as waterfalls 1
                // to 6, so an index in this list matches a plot position.
                comboSpectrum.Items.Clear();
                comboSpectrum.Items.AddRange(new object[] { LBL_GR0, LBL_GR1, LBL_GR2, LBL_GR3, LBL_GR4, LBL_GR5 });

                comboMode.Visible = false;
                lblFilBW.Visible = false;
            }

            // These fields are set for every mode, after the mode branches and before InitPlot,
            // InitWFall and ApplyGraphicsSettings run.
            MemLableEnabled = memLableEnabled;
            centerFreq = CenterFrequency;
            demodFreq = DemodFreq;
            freqUnit = freq_unit;
            plotter1.IFCenter = centerFreq;

            InitPlot();
            InitWFall();

            // LockForm is passed to this call before LockPosition is stored into it further down,
            // so this call receives the value the field held before that assignment.
            ApplyGraphicsSettings(PlotDivNum, PlotRefLevel, PointPerDiv, PlotAvg, PlotWaterfall, Fill, WfallMax, WfallMin, DrawFilterWaterfallMode, HzPerDiv, BarVal, freq_unit, label_orientation, label_display_mode, MemLableEnabled, LockForm, PlotPersistance, PlotAVG_disable, PlotDecayTime);

            // In mode 2 the markers are restored from MkInfo. A stored status of 1 is restored as
            // 2, and other statuses are kept as they are. Plot indexes are recomputed from the
            // saved marker frequencies after the plot has been initialised, and the filter-mode
            // combo is made visible only in this mode.
            if (mode == 2)
            {
                if (MkInfo.Mk1IFStatus == 1)
                {
                    MkInfo.Mk1IFStatus = 2;
                }
                if (MkInfo.Mk2IFStatus == 1)
                {
                    MkInfo.Mk2IFStatus = 2;
                }
                Mk1Status = MkInfo.Mk1IFStatus;
                Mk2Status = MkInfo.Mk2IFStatus;
                DeltaMkActive = MkInfo.DeltaMkIFStatus;
                Mk1Freq = MkInfo.Mk1IFFreq;
                Mk2Freq = MkInfo.Mk2IFFreq;
                Mk1Index = GetPlotIdxFromFreq(MkInfo.Mk1IFFreq);
                Mk2Index = GetPlotIdxFromFreq(MkInfo.Mk2IFFreq);
                SetMkButtonsPict();
                this.comboMode.SelectedIndex = FilterMode;
                this.comboMode.Visible = true;
            }
            
            // When locked is true the whole form is disabled, and in WinForms that also blocks
            // input to every child control.
            SetLockedMode(locked);
            MemLableEnabled = memLableEnabled;
            this.LockForm = LockPosition;

            // This reads the trackbar's Y position after InitializeComponent has laid out the
            // controls.
            mStartPointY = trackBar1.Location.Y;

            this.Refresh();

            // The timer starts only once every field it reads has been set, so its first tick sees
            // the complete state.
            timeRefreshImpostazioni.Enabled = true;
        }

        /// <summary>
        /// On every tick the window position, size, trackbar value, first waterfall range,
        /// advanced-measurement check and swap state are sent to the main control. In mode 2 the
        /// marker state is also sent.
        /// </summary>
        private void timeRefreshImpostazioni_Tick(object sender, EventArgs e)
        {
                auxFormIntClass.mainControlAuxFormSaveIFPar(receiverId, Location.X, Location.Y, this.Width, this.Height, trackBar1.Value, MainMode, evrivexWaterfall1.MaxValue, evrivexWaterfall1.MinValue, showAdvancedMeasurementToolStripMenuItem.Checked, mSwapState);
                if (MainMode == 2)
                {
                    MarkerIFInfoStruct MkInfo;
                    MkInfo.Mk1IFStatus = Mk1Status;
                    MkInfo.Mk2IFStatus = Mk2Status;
                    MkInfo.Mk1IFFreq = Mk1Freq;
                    MkInfo.Mk2IFFreq = Mk2Freq;
                    MkInfo.DeltaMkIFStatus = DeltaMkActive;
                    auxFormIntClass.mainControlSetIFMkInfo(receiverId, MkInfo);
                }
                if (MainMode == 3)
                {
                    // Each pending request is handled the same way: the position is marked active,
                    // its plot range is set, the layout is resized, and the request is cleared.
                    // Resizing happens once for each activated position.
                    for (int a = 0; a < GraphicPos.Length; a++)
                    {
                        if (activatePlot_array[a] == 1)
                        {
                            activePlot_array[a] = true;
                            SetStartStopPlot(a);
                            ResizeRoutine();
                            activatePlot_array[a] = 0;
                        }
                    }
                }
        }
        
        /// <summary>
        /// The timer is stopped before CloseRoutine so that no tick can report state while the
        /// window is being closed.
        /// </summary>
        private void AuxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timeRefreshImpostazioni.Enabled = false;

            CloseRoutine();
        }

        /// <summary>
        /// Redraws according to MainMode. In mode 2 a marker with status 0 is disabled along with
        /// the delta marker, marker text is refreshed when at least one marker is on, and the
        /// filter rectangle is hidden when comboMode index 2 is selected.
        /// </summary>
        public void RefreshGraph()
        {
            if (MainMode == 2)
            {
                if (Mk1Status == 0)
                {
                    plotter1.Mk1Enabled = false;
                    plotter1.DeltaMkActive = false;
                }

                if (Mk2Status == 0)
                {
                    plotter1.Mk2Enabled = false;
                    plotter1.DeltaMkActive = false;
                }
                if ((Mk1Status != 0) || (Mk2Status != 0)) SetMkStr();

                plotter1.DisplayFilterRectRx[0] = !(comboMode.SelectedIndex == 2);
                plotter1.Refresh();
            }

            else if ((MainMode == 0) || (MainMode == 1))
            {
                // The audio filter frequencies are converted into plot positions with CalcPoint1,
                // and AudioFilterEnabled controls the rectangle, the waterfall tuning line, the
                // filter label and the reset button all together.
                plotter1.StartTuning1Rx[0] = CalcPoint1(AudioFilterStart);
                plotter1.StopTuning1Rx[0] = CalcPoint1(AudioFilterStop);
                plotter1.DisplayFilterRectRx[0] = AudioFilterEnabled;
                this.evrivexWaterfall1.DisplayTuningLineRx[0] = AudioFilterEnabled;
                this.lblFilter.Visible = AudioFilterEnabled;
                if (MainMode == 1) this.lblEqOn.Visible = false;
                if (MainMode == 0) { if (mEqualRxOn) this.lblEqOn.Visible = true; else this.lblEqOn.Visible = false; }
                if (AudioFilterEnabled) btnRstFilter.Enabled = true;
                else btnRstFilter.Enabled = false;
                plotter1.Refresh();
            }

            // For each of the six positions, an active position refreshes either its waterfall and
            // range control or its plotter, and an inactive position hides all three of its
            // controls. Position 0 also hides its range control when it is shown as a plot.
            if (MainMode == 3)
            {
                if (activePlot_array[0])
                {
                    if (ModePlotGr[0] == TipoGr.WATERFALL) { evrivexWaterfall1.Refresh(); evrivexRangeControl1.Refresh(); }
                    else
                    {
                        plotter1.Refresh();
                        evrivexRangeControl1.Visible = false;
                        evrivexRangeControl1.Refresh();
                    }
                    
                }
                else { plotter1.Visible = false; evrivexRangeControl1.Visible = false; evrivexWaterfall1.Visible = false; }

                if (activePlot_array[1])
                {
                    if (ModePlotGr[1] == TipoGr.WATERFALL) { evrivexWaterfall2.Refresh(); evrivexRangeControl2.Refresh(); }
                    else plotter2.Refresh();
                }
                else { plotter2.Visible = false; evrivexRangeControl2.Visible = false; evrivexWaterfall2.Visible = false; }

                if (activePlot_array[2])
                {
                    if (ModePlotGr[2] == TipoGr.WATERFALL) { evrivexWaterfall3.Refresh(); evrivexRangeControl3.Refresh(); }
                    else plotter3.Refresh();
                }
                else { plotter3.Visible = false; evrivexRangeControl3.Visible = false; evrivexWaterfall3.Visible = false; }

                if (activePlot_array[3])
                {
                    if (ModePlotGr[3] == TipoGr.WATERFALL) { evrivexWaterfall4.Refresh(); evrivexRangeControl4.Refresh(); }
                    else plotter4.Refresh();
                }
                else { plotter4.Visible = false; evrivexRangeControl4.Visible = false; evrivexWaterfall4.Visible = false; }

                if (activePlot_array[4])
                {
                    if (ModePlotGr[4] == TipoGr.WATERFALL) { evrivexWaterfall5.Refresh(); evrivexRangeControl5.Refresh(); }
                    else plotter5.Refresh();
                }
                else { plotter5.Visible = false; evrivexRangeControl5.Visible = false; evrivexWaterfall5.Visible = false; }

                if (activePlot_array[5])
                {
                    if (ModePlotGr[5] == TipoGr.WATERFALL) { evrivexWaterfall6.Refresh(); evrivexRangeControl6.Refresh(); }
                    else plotter6.Refresh();
                }
                else { plotter6.Visible = false; evrivexRangeControl6.Visible = false; evrivexWaterfall6.Visible = false; }
                
                
            }
            else
            {
                // Every mode other than 3, including modes 0 to 2 after their own branch, also
                // refreshes the first waterfall and its range control.
                evrivexWaterfall1.Refresh();
                evrivexRangeControl1.Refresh();
            }            
        }

        /// <summary>
        /// Reports the window's final state and applies closing settings in a fixed order. First
        /// comes the optional visibility notice, then the geometry save, then manual audio filter
        /// mode is switched off on the main control and the stored audio filter edges are applied.
        /// After that it saves AF settings when EQRxVector exists in modes 0 and 1, saves the
        /// waterfall settings in mode 3, sends the markers in mode 2, and restores the averaging
        /// depth last.
        /// </summary>
        public void CloseRoutine()
        {
            if (ExeAuxFormSetVisibleVar) auxFormIntClass.mainControlAuxFormSetVisibleVar(MainMode, receiverId);

            auxFormIntClass.mainControlAuxFormClosingRoutine(receiverId, Location.X, Location.Y, this.Width, this.Height, trackBar1.Value, MainMode, evrivexWaterfall1.MaxValue, evrivexWaterfall1.MinValue, showAdvancedMeasurementToolStripMenuItem.Checked, mSwapState);
            auxFormIntClass.mainControlSetAudioFilterManual(false);
            SetAudioFilter(AudioFilterStart, AudioFilterStop,true, 0);
            if (EQRxVector != null)
            {
                if ((MainMode == 0) || (MainMode == 1))
                {
                    SaveIfAfSettings();
                }
            }

            if (MainMode == 3)
            {
                SaveHorrizontalWaterfallSettings();
            }

            if (MainMode == 2)
            {
                MarkerIFInfoStruct MkInfo;
                MkInfo.Mk1IFStatus = Mk1Status;
                MkInfo.Mk2IFStatus = Mk2Status;
                MkInfo.Mk1IFFreq = Mk1Freq;
                MkInfo.Mk2IFFreq = Mk2Freq;
                MkInfo.DeltaMkIFStatus = DeltaMkActive;
                auxFormIntClass.mainControlSetIFMkInfo(receiverId, MkInfo);
            }

            // The saved averaging depth is written back only when averaging is disabled and a
            // depth of 0 or more was stored in MemPlotAvgDepth.
            if (this.PlotAVG_disable) if (this.MemPlotAvgDepth >= 0) PlotAvgDepth = MemPlotAvgDepth;
        }

        /// <summary>
        /// LockedMode records the same value that was used to set Enabled.
        /// </summary>
        public void SetLockedMode(bool val)
        {
            if (val) this.Enabled = false; else this.Enabled = true;
            LockedMode = val;
        }

      

        /// <summary>
        /// Sets the vertical scale and fill of one plot according to its position: position 0 uses
        /// the _0 settings and positions 1 to 5 use the _rx settings. The bottom of the scale is
        /// the reference level minus the points per division times the number of divisions, so a
        /// reference of -10 with 10 per division and 10 divisions gives a range from -110 to -10. A
        /// position outside 0 to 5 leaves the plot unchanged.
        /// </summary>
        private void SetGraphicSettingPlot(int pos, EVRIVEX_FastPlotterControl plot, int PlotDivNum_0, double PlotRefLevel_0, double PointPerDiv_0, bool fill_0, int PlotDivNum_rx, double PlotRefLevel_rx, double PointPerDiv_rx, bool fill_rx, int PlotDivNum_aux, double PlotRefLevel_aux, double PointPerDiv_aux, bool fill_aux)
        {
            switch (pos)
            {
                case 0:
                    plot.DivY = PlotDivNum_0;
                    plot.YStop = PlotRefLevel_0;
                    plot.YStart = PlotRefLevel_0 - PointPerDiv_0 * PlotDivNum_0;
                    plot.FillUnderTrace = fill_0;
                    break;

                case 1:
                case 2:
                case 3:
                case 4:
                    plot.DivY = PlotDivNum_rx;
                    plot.YStop = PlotRefLevel_rx;
                    plot.YStart = PlotRefLevel_rx - PointPerDiv_rx * PlotDivNum_rx;
                    plot.FillUnderTrace = fill_rx;
                    break;

                case 5:
                    plot.DivY = PlotDivNum_rx;
                    plot.YStop = PlotRefLevel_rx;
                    plot.YStart = PlotRefLevel_rx - PointPerDiv_rx * PlotDivNum_rx;
                    plot.FillUnderTrace = fill_rx;
                    break;
            }           
        }


    }
}
