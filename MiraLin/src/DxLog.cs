using System;

namespace MiraLin
{
    /// <summary>
    /// One DX-cluster spot: frequency (Hz), the spotted station, when it was received (UTC) and
    /// how long it stays listed.
    /// </summary>
    public class DxLog
    {
        public long Freq;
        public string Receiver;
        public DateTime LogUtcTime;
        public TimeSpan Timeout;
    }
}
