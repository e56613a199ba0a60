using System.Globalization;
using System.IO.Ports;

namespace MiraLin
{
    /// <summary>
    /// Serial link to an external receiver whose IF output is sampled: the receiver is tuned in
    /// 10 kHz steps and the rest of the tuning is done by moving the sampled IF (see
    /// Management.SetHwTuningFreq).
    /// </summary>
    public class AorRS232
    {
        private const int TUNING_STEP = 10000;

        public bool RS232Enabled;
        public SerialPort RS232Port;
        public string RS232PortName = "COM1";
        public int RS232BaudRate = 9600;

        /// <summary>
        /// Readies the opened port: anything the receiver sent before is dropped.
        /// </summary>
        public void RS232Init()
        {
            RS232Port.DiscardInBuffer();
            RS232Port.DiscardOutBuffer();
        }

        /// <summary>
        /// Tunes the receiver to a frequency in Hz (a multiple of the 10 kHz step that
        /// Management.SetHwTuningFreq rounds to) with its command "RF" + MHz + CR.
        /// </summary>
        public void RS232SetFreq(long freq)
        {
            if (RS232Enabled && RS232Port != null && RS232Port.IsOpen)
                RS232Port.Write("RF" + (freq / 1e6).ToString("0000.000000", CultureInfo.InvariantCulture) + "\r");
        }

        /// <summary>
        /// Added before the tuning frequency is rounded down to the receiver's step: half a step,
        /// so the frequency goes to the nearest step and the residual stays within +-5 kHz of the IF.
        /// </summary>
        public int RS232DemodRoundOffset(int demod)
        {
            return TUNING_STEP / 2;
        }

        /// <summary>
        /// Shift of the IF for a demodulation mode; the receiver's IF output does not move with the
        /// mode, so it is 0.
        /// </summary>
        public int RS232DemodOffset(int demod)
        {
            return 0;
        }
    }
}
