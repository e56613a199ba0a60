using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;

namespace MiraLin
{
    /// <summary>
    /// CAT link on each VRX's serial port, in the text protocol of Kenwood transceivers: commands
    /// end with ';', a command with parameters sets, one without asks.
    /// FA (frequency), FB (TX frequency), MD (mode, read only), IF (status), ID (model); anything
    /// else is answered "?;". In CatMode.StandardLO the frequency is the LO, otherwise the VRX
    /// tuning. Requests are only stored (CATFreq_LO, VRX.CATFreq_Tune, CATFreqTx): the window's
    /// loop applies them when they differ from the GUI copies.
    /// </summary>
    public class CATController
    {
        public CatMode CAT_Mode = CatMode.StandardLO;
        public int CATFreq_LO;
        public int CATFreqGUI_LO;
        public long CATFreqTx;

        // Text received on each port and not yet ended by ';'.
        private Dictionary<VRX, string> Pending = new Dictionary<VRX, string>();

        /// <summary>
        /// Opens the VRX's port when its CAT is active; CAT_CommOk tells whether it is open.
        /// </summary>
        public void InitCatVRX(VRX RX)
        {
            RX.CAT_CommOk = false;
            if (!RX.CAT_Active)
                return;
            try
            {
                RX.CAT_Port = new SerialPort(RX.CAT_PortName, RX.CAT_Baudrate, Parity.None, 8, StopBits.One);
                RX.CAT_Port.Open();
                RX.CAT_Port.DiscardInBuffer();
                lock (Pending)
                    Pending[RX] = "";
                RX.CAT_CommOk = true;
            }
            catch (Exception)
            {
                // The caller sees CAT_CommOk false and reports the port.
                RX.CAT_Port = null;
            }
        }

        public void UnInitCatVRX(VRX RX)
        {
            if (RX.CAT_Port != null && RX.CAT_Port.IsOpen)
                RX.CAT_Port.Close();
            RX.CAT_Port = null;
            RX.CAT_CommOk = false;
            lock (Pending)
                Pending.Remove(RX);
        }

        /// <summary>
        /// Serves the commands received on the VRX's port since the last call.
        /// </summary>
        public void Manage_CAT(VRX RX)
        {
            SerialPort port = RX.CAT_Port;
            if (port == null || !port.IsOpen)
                return;
            string text;
            lock (Pending)
            {
                Pending.TryGetValue(RX, out text);
                // Mono's ReadExisting waits for a byte when none has come: read only what is there.
                if (port.BytesToRead > 0)
                    text += port.ReadExisting();
                int end;
                while ((end = text.IndexOf(';')) >= 0)
                {
                    string answer = Decode(RX, text.Substring(0, end).Trim());
                    text = text.Substring(end + 1);
                    if (answer != null)
                        port.Write(answer);
                }
                Pending[RX] = text;
            }
        }

        /// <summary>
        /// Carries out one command (without its ';') and gives the answer to send, or null.
        /// </summary>
        private string Decode(VRX RX, string cmd)
        {
            if (cmd.Length < 2)
                return null;
            string name = cmd.Substring(0, 2).ToUpperInvariant();
            string param = cmd.Substring(2);
            long freq = (CAT_Mode == CatMode.StandardLO) ? CATFreq_LO : RX.UI_TuningFreq;
            long value = 0;
            if (param.Length > 0 && !long.TryParse(param, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                return "?;";
            string answer = null;
            if (name == "FA" && param.Length == 0)
                answer = "FA" + freq.ToString("00000000000") + ";";
            else if (name == "FA" && CAT_Mode == CatMode.StandardLO)
                CATFreq_LO = (int)Math.Min(value, int.MaxValue);
            else if (name == "FA")
                RX.CATFreq_Tune = (int)Math.Min(value, int.MaxValue);
            else if (name == "FB" && param.Length == 0)
                answer = "FB" + CATFreqTx.ToString("00000000000") + ";";
            else if (name == "FB")
                CATFreqTx = value;
            else if (name == "MD" && param.Length == 0)
                answer = "MD" + KenwoodMode(RX.UI_DemodType) + ";";
            else if (name == "IF" && param.Length == 0)
                // Frequency, step, RIT offset, RIT/XIT off, memory, RX, mode, VFO A, no scan, no
                // split, no tone, simplex.
                answer = "IF" + freq.ToString("00000000000") + "     +0000000000" + KenwoodMode(RX.UI_DemodType) + "0000000;";
            else if (name == "ID" && param.Length == 0)
                answer = "ID019;";
            else
                return "?;";
            return answer;
        }

        /// <summary>
        /// Kenwood mode digit of a demodulation mode (index of Management.ModeNameVector):
        /// 1 LSB, 2 USB, 3 CW, 4 FM, 5 AM, 6 FSK.
        /// </summary>
        private static int KenwoodMode(int demod)
        {
            switch (demod)
            {
                case 4: return 1;
                case 3: return 2;
                case 0: case 1: case 2: case 13: return 3;
                case 6: case 8: case 12: return 4;
                case 11: return 6;
                default: return 5;
            }
        }
    }
}
