namespace MiraLin
{
    /// <summary>
    /// A named frequency range (Hz).
    /// </summary>
    public class UserDefinedBand
    {
        public long StartFrequency;
        public long StopFrequency;
        public string BandName;
    }
}
