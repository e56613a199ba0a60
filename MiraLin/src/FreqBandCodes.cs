/*
 * Lists band codes, with None at -1, and pairs LO and tuning frequencies.
 */
namespace MiraLin
{
    public enum FreqBandCodes
    {
        Bypass = 0,
        Hf = 1,
        Fm = 2,
        Vhf = 3,
        None = -1
    }

    // FreqSettings
    public struct FreqSettings
    {
        public long LoFreq;
        public long TuneFreq;
    }
}
