namespace MiraLin
{
    /// <summary>
    /// Profile of a transceiver whose IF output the receiver samples (panadapter mode): the IF per
    /// demodulation mode, and per frequency range an offset, IF reversal and a notch.
    /// </summary>
    public class PanAdapterProperties
    {
        public bool PanAdapterMode;
        public string PanAdapterName;
        public bool PanAdapterReverseIF;
        public float PanAdapterOffset;

        /// <summary>
        /// The IF used for modes without one of their own (the settings keep it equal to the AM IF).
        /// </summary>
        public int PanAdapterIF;
        public int PanAdapterIF_AM;
        public int PanAdapterIF_CW;
        public int PanAdapterIF_LSB;
        public int PanAdapterIF_USB;
        public int PanAdapterIF_FM;
        public int PanAdapterIF_WFM;

        public int BwNotch;

        /// <summary>
        /// Count of frequency ranges; every per-range array below has this length.
        /// </summary>
        public int numberOfStep;
        public float[] PanAdapterOffsetStep;
        public int[] startFreqRange;
        public int[] stopFreqRange;
        public bool[] enablePan;
        public bool[] enableReverseIF;
        public bool[] enableNotch;
        public int[] freqNotch;

        /// <summary>
        /// The IF of the transceiver for a demodulation mode id (Management.ModeNameVector index).
        /// </summary>
        public int GetPanadapterIF(int demod)
        {
            switch ((DemodMode)demod)
            {
                case DemodMode.cw:
                case DemodMode.cwshp:
                case DemodMode.cwshm:
                case DemodMode.cwn:
                    return PanAdapterIF_CW;
                case DemodMode.lsb:
                    return PanAdapterIF_LSB;
                case DemodMode.usb:
                    return PanAdapterIF_USB;
                case DemodMode.fm:
                    return PanAdapterIF_FM;
                case DemodMode.wbfm:
                case DemodMode.wbfm_p:
                    return PanAdapterIF_WFM;
                case DemodMode.am:
                case DemodMode.sam:
                case DemodMode.dsb:
                case DemodMode.drm:
                case DemodMode.ecss:
                    return PanAdapterIF_AM;
                default:
                    return PanAdapterIF;
            }
        }
    }
}
