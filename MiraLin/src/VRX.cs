/*
 * Holds the whole per-receiver state as public fields, with no behaviour beyond a constructor that
 * records the two indices passed in. Most settings come in UI_ and HW_ pairs, and many HW_ members
 * start at values such as -1, -200, -1.0f or 0xff that differ from their UI_ defaults, so each of
 * those pairs begins unequal. Other code reads and writes these fields directly; the class itself
 * adds no locking and no validation.
 */
using System;
using System.IO.Ports;

namespace MiraLin
{
  public class VRX
  {
    /// <summary>
    /// Two bounded pairs: 0.001 to 0.01 as doubles and 1000 to 3000 as ints; the class itself never
    /// checks any field against them.
    /// </summary>
    public const double MAX_AN_MU = 0.01;
    public const double MIN_AN_MU = 0.001;
    public const int MAX_AN_MU_RANGE = 3000;
    public const int MIN_AN_MU_RANGE = 1000;

    public int FluxIdx, RxIdx;
    public Flux HwFlux;
    public int FreqStep = 1000;
    public Int64 UI_TuningFreq = 10700000;
    public int UI_DemodType = 4, HW_DemodType = -1, HW_SpectrumType = -1;
    public int UI_FilterBW = 2500, HW_FilterBW = -1;
    public int UI_SSBFilterStart = 100, HW_SSBFilterStart = -1;       
    public bool LockToCF, LockToAbs, ForceSettings;
    public int UI_DeltaFreq, HW_DeltaFreq;
    public bool UI_AgcEnabled = true;
    public int UI_AgcType = 1, HW_AgcType = -1;
    public float UI_InputGain = 1.0f, HW_InputGain = -1.0f;
    public bool HW_AgcEnabled;
    public int UI_SpectrumType;
    public MarkerIFInfoStruct IFMkInfo;
    /// <summary>
    /// These three arrays each hold 15 entries; the high-pass one starts with every entry zero,
    /// while the other two carry fixed starting values.
    /// </summary>
    public int[] BwDefaultVector = { 500, 500, 500, 2500, 2500, 5000, 3000, 10000, 192000, 5000, 5000, 5000, 384000, 50, 2500 };
    public int[] AudioLPFilterVector = { 250, 250, 250, 2500, 2500, 2500, 1500, 5000, 48000, 2500, 2500, 2500, 48000, 1100, 2500 };
    public int[] AudioHPFilterVector = new int[15];
    /// <summary>
    /// Starts at -1, a value no zero-based array position can equal.
    /// </summary>
    public int FreqRelatedSettingsIdx = -1;

    public Int64 HW_PLL_FREQ;

    public byte UI_AudioPan = 15;
    /// <summary>
    /// 0xff is the largest byte value and differs from the UI default of 15.
    /// </summary>
    public byte HW_AudioPan = 0xff;
    public bool UI_MuteStatus, HW_MuteStatus;

    public int UI_AudioOutVolume = 100, HW_AudioOutVolume;
    public int UI_AudioOutVolume2 = 100, HW_AudioOutVolume2;

    public float UI_SquelchValue = -140.0f, HW_SquelchValue = -150.0f;
    public bool UI_DenoiserActive, HW_DenoiserActive;
    public bool UI_AutoNotchActive, HW_AutoNotchActive;
    public bool UI_SquelchActive, HW_SquelchActive;
    public int UI_NRBarVal = 300, HW_NRBarVal;
    public int UI_ANBarVal = 100, HW_ANBarVal;
    public int UI_GainBarVal = 150, HW_GainBarVal = -200;
    public int UI_AgcThrBarVal = 150, HW_AgcThrBarVal = -200;

    public int UI_AudioFilterStart = 100, UI_AudioFilterStop = 12000, HW_AudioFilterStart = -1, HW_AudioFilterStop = -1;
    public bool AudioFilterManual;
    public bool AFManFilter;

    public bool UI_ForceMono;
    public bool HW_ForceMono = true;
    public bool UI_RdsActive = true, HW_RdsActive;
    public AuxForm DemodForm;
    public bool IFTuningEnabled, DemodFormOpen;
    public int DemodFormLocationX, DemodFormLocationY;
    public bool IFPlotAVGWaterfall, IFPlotPersistance, IFPlotAVG_disable;
    public bool DemodFormFill;
    public bool UI_Dres, HW_Dres = true;
    public int UI_DresVal, HW_DresVal = 100;
    
    public int UI_ECSSLockFilter;
    public int HW_ECSSLockFilter = -1;
    public int UI_ECSSLockBw = 500, HW_ECSSLockBw;
    public int UI_ECSSSpeed, HW_ECSSSpeed;

    public int UI_SAMLockFilter;
    public int HW_SAMLockFilter = -1;
    public int UI_SAMLockBw = 1000, HW_SAMLockBw;
    public int UI_SAMSpeed, HW_SAMSpeed;
          
    public bool UseSoundcard2 = false;
    public int AudioOutDeviceId2 = 0;
    public String AudioOutDeviceName2 = "- none -";
    public int SoundCard2Mode;

    public int UI_ECSSType = 2;
    public int HW_ECSSType = -1;
    public int UI_ECSSLowFilter = 2500, HW_ECSSLowFilter = 2500, UI_ECSSHighFilter = 2500, HW_ECSSHighFilter = 2500;
    public bool HW_CwReverse = true, UI_CwReverse;

    public bool ShowDemodForm = true;
    public int DemodFormW = 527;
    public int DemodFormH = 401;
    public int IFPlotAvg = 20;
    public int IFPlotDecayTime = 1;
    public int IFMemPlotAvgDepth = -1;
    public double DemodFormHzPerDiv = 50000;
    public double DemodFormPlotRefLevel = -60;
    public int DemodFormPlotDivNum = 10;
    public double DemodFormPointPerDiv = 10;
    public double DemodFormWfallMax = 60;
    public double DemodFormWfallMin = -140;
    public int DemodFormBarVal = 50;

    public double SmeterVal = -150;
    public bool AGCSat, OverSqlThr;

    public bool CAT_Active;
    public bool CAT_Enabled;
    public bool CAT_CommOk;
    public bool CAT_VRXModeSetFreqFlg;

    /// <summary>
    /// The constructor does not create this port, so it stays null until other code assigns it; the
    /// name and baud rate below are only defaults.
    /// </summary>
    public SerialPort CAT_Port;
    public String CAT_PortName = "COM1";
    public int CAT_Baudrate = 115200;

    public int CATFreq_Tune;
    public int CATFreqGUI_Tune;

    public RdsForm RDS;
    public bool RDSFormOpen;
    public int RdsLocationX, RdsLocationY;
    public bool ShowRdsPlot = true;
    /// <summary>
    /// Unlike DemodForm and RDS, which start null, the RDS info object is created along with every
    /// VRX.
    /// </summary>
    public RDSInfoStruct RdsInfoStr = new RDSInfoStruct();

    /// <summary>
    /// Only stores the two indices; every other field takes its starting value from its own
    /// initializer.
    /// </summary>
    public VRX(int fluxIdx, int rxIdx)
    {
      FluxIdx = fluxIdx;
      RxIdx = rxIdx;
    }

    public int TxInput;
    public bool TxAdv;
    public int TxCwInput;

    public bool IFShowAdvMeas;
    public bool AuxSwapState;

  }
}
