namespace MiraLin
{
    /// <summary>
    /// Sub-mode of the ECSS demodulator (DemodMode.ecss), as VRX.UI_ECSSType holds it and the
    /// AuxForm receives it as DemodSubType: 0 is the chkEcssL side, 1 the chkEcssH side, 2 both
    /// sides (chkEcssD), the only one with separate low and high filter edges.
    /// </summary>
    public enum SAMSubMode
    {
        AM_AVX = 0,
        AM_LSB = 1,
        AM_ECSS = 2
    }

    /// <summary>
    /// ECSS filter lock (VRX.UI_ECSSLockFilter, the AuxForm's ECSSFilterType): 0 (Narrow) keeps the
    /// low and high filter edges independent, 1 (Wide) locks them to the main filter.
    /// </summary>
    public enum ECSSType
    {
        ECSS_ASYMMFILT = 0
    }
}
