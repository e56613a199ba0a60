namespace MiraLin
{
    public struct FdmS4FormStatus
    {
        public double phaseImbCorretionDeg;    // imb. phase deg correction (-45..+45)
        public double phaseImbCorretionRad;    // imb. phase rad correction (-PI/4..+PI/4)
        public double magImbCorretionDB;       // imb. magnitude dB correction (-5.0dB .. 5.0dB)
        /// <summary>
        /// Linear gain matching the dB range: 10^(-5/20) is about 0.5623 and 10^(5/20) is about
        /// 1.7783.
        /// </summary>
        public double magImbCorretionLin;      // imb. magnitude dB correction (0.5632 .. 1.7783)
        /// <summary>
        /// Stored as int rather than bool, with nonzero meaning enabled.
        /// </summary>
        public int    isImbCorrectionEnabled;  // enable/disable imb. phase+mag correction and post FIR correction
        public int    channelOperationCode;    // istruct.CHANNEL_STEREO by default, others: istruct.CHANNEL_Q_ONLY, istruct.CHANNEL_I_ONLY
    }
}
