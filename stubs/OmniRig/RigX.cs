// Stand-in for the rig interface RigX of the OmniRig COM server (see OmniRigX.cs): a rig on line
// that keeps the receive frequency, mode and TX state it is given, whether by the program or by
// a test turning its knob.
namespace OmniRig
{
    public class RigX
    {
        /// <summary>
        /// RigStatusX as a number (OmniRig.RigStatusX is declared in MiraLin): 4 = ST_ONLINE.
        /// </summary>
        public int Status { get { return 4; } }
        public string StatusStr { get { return "On-line"; } }

        /// <summary>
        /// Receive frequency (VFO A), Hz.
        /// </summary>
        public int Freq { get; set; } = 7100000;
        public RigParamX Mode { get; set; } = RigParamX.PM_SSB_L;
        public RigParamX Tx { get; set; } = RigParamX.PM_RX;

        public void SetSimplexMode(int freq)
        {
            Freq = freq;
        }

        public void SetSplitMode(int rxFreq, int txFreq)
        {
            Freq = rxFreq;
        }
    }

    /// <summary>
    /// The rig parameter flags of OmniRig that the stand-in reports.
    /// </summary>
    public enum RigParamX
    {
        PM_RX = 0x00200000,
        PM_TX = 0x00400000,
        PM_CW_U = 0x00800000,
        PM_SSB_U = 0x02000000,
        PM_SSB_L = 0x04000000,
        PM_AM = 0x20000000,
        PM_FM = 0x40000000
    }
}
