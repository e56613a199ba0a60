using System;
using System.Globalization;

namespace MiraLin
{
    /// <summary>
    /// Reads the spot lines of a DX cluster (or of a skimmer's telnet port).
    /// </summary>
    public static class DxSpotParser
    {
        /// <summary>
        /// "DX de SPOTTER:  14025.0  DX1CALL  comment  1234Z": frequency in kHz, then the spotted
        /// station. The spot is stamped with the time it arrived and kept for timeout. Any other
        /// line gives null.
        /// </summary>
        public static DxLog Parse(string line, TimeSpan timeout)
        {
            if (!line.StartsWith("DX de ", StringComparison.OrdinalIgnoreCase))
                return null;
            int colon = line.IndexOf(':');
            if (colon < 0)
                return null;
            string[] parts = line.Substring(colon + 1).Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            double kHz;
            if (parts.Length < 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out kHz))
                return null;
            DxLog log = new DxLog();
            log.Freq = (long)Math.Round(kHz * 1000);
            log.Receiver = parts[1];
            log.LogUtcTime = DateTime.UtcNow;
            log.Timeout = timeout;
            return log;
        }
    }
}
