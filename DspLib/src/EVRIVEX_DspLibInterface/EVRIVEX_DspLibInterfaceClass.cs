using System;
using DspLib;

namespace EVRIVEX_DspLibInterface
{
    /// <summary>
    /// The library's static entry: every command from the host goes to one shared DemodClass,
    /// created once at start-up with the device identity the launcher hands to the main window.
    /// </summary>
    public static class EVRIVEX_DspLibInterfaceClass
    {
        private static readonly object Lock = new object();

        public static DemodClass Demodulator { get; private set; }

        /// <summary>
        /// Creates the shared DemodClass (GlobalInit runs in its constructor) and returns it; the
        /// caller reads its IppCompatibilityError. A second call disposes the previous one first.
        /// </summary>
        public static DemodClass CreateDemodulator(ushort VID, ushort PID, string SerialNumber, bool Offline, bool ServiceMode)
        {
            lock (Lock)
            {
                Demodulator?.Dispose();
                Demodulator = new DemodClass(VID, PID, SerialNumber, Offline, ServiceMode, Environment.Is64BitOperatingSystem);
                return Demodulator;
            }
        }

        /// <summary>
        /// Runs one command on the shared DemodClass. data is the request and, on return, the
        /// reply; returnedLength is the reply's length. Before CreateDemodulator no library is
        /// running, and the call throws InvalidOperationException.
        /// </summary>
        public static int DecodeCmdLib(int CmdCode, ref byte[] data, ref int returnedLength)
        {
            lock (Lock)
            {
                if (Demodulator == null)
                    throw new InvalidOperationException("The DSP library has not been started.");
                int result = Demodulator.DecodeCmdLib(CmdCode, ref data);
                returnedLength = data?.Length ?? 0;
                return result;
            }
        }
    }
}
