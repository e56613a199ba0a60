namespace MiraLin
{
    /// <summary>
    /// Frequency limits (Hz) of the FDM-S3: from VHFBandlowLimit up the LO goes through the
    /// down-converter module when one is fitted; below it the S3 samples directly (its preselector
    /// tables end at 54 MHz).
    /// </summary>
    public enum FreqBands_S3 : long
    {
        VHFBandlowLimit = 54000000
    }
}
