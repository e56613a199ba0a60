using System;
using System.Globalization;
using System.IO.Ports;

namespace MiraLin
{
    /// <summary>
    /// CAT link on each VRX's serial port. A program on the other side sets and reads frequencies
    /// with the commands "FA&lt;11 digits&gt;;" (set), "FA;" (read) and "FB&lt;11 digits&gt;;" (TX
    /// frequency). In CatMode.StandardLO the frequency is the LO, otherwise the VRX tuning. The
    /// window applies CATFreq_LO and VRX.CATFreq_Tune when they differ from the GUI copies.
    /// </summary>
    public class CATController
    {
        public CatMode CAT_Mode = CatMode.StandardLO;
        public int CATFreq_LO;
        public int CATFreqGUI_LO;
        public long CATFreqTx;

        public void InitCatVRX(VRX RX)
        {
            RX.CAT_CommOk = false;
            if (!RX.CAT_Active)
                return;
            try
            {
                RX.CAT_Port = new SerialPort(RX.CAT_PortName, RX.CAT_Baudrate);
                RX.CAT_Port.ReadTimeout = 100;
                RX.CAT_Port.Open();
                RX.CAT_CommOk = true;
            }
            catch (Exception)
            {
                RX.CAT_Port = null;
            }
        }

        public void UnInitCatVRX(VRX RX)
        {
            if (RX.CAT_Port != null && RX.CAT_Port.IsOpen)
                RX.CAT_Port.Close();
            RX.CAT_Port = null;
            RX.CAT_CommOk = false;
        }

        /// <summary>
        /// Serves the commands waiting on the VRX's port.
        /// </summary>
        public void Manage_CAT(VRX RX)
        {
            if (RX.CAT_Port == null || !RX.CAT_Port.IsOpen)
                return;
            try
            {
                while (RX.CAT_Port.BytesToRead > 0)
                {
                    string cmd = RX.CAT_Port.ReadTo(";").Trim();
                    long freq;
                    if (cmd == "FA")
                    {
                        long value = (CAT_Mode == CatMode.StandardLO) ? CATFreq_LO : RX.UI_TuningFreq;
                        RX.CAT_Port.Write("FA" + value.ToString("00000000000") + ";");
                    }
                    else if (cmd.StartsWith("FA") && long.TryParse(cmd.Substring(2), NumberStyles.None, CultureInfo.InvariantCulture, out freq))
                    {
                        if (CAT_Mode == CatMode.StandardLO)
                            CATFreq_LO = (int)freq;
                        else
                            RX.CATFreq_Tune = (int)freq;
                    }
                    else if (cmd.StartsWith("FB") && long.TryParse(cmd.Substring(2), NumberStyles.None, CultureInfo.InvariantCulture, out freq))
                    {
                        CATFreqTx = freq;
                    }
                }
            }
            catch (TimeoutException)
            {
                // A command without its ';' yet stays in the port for the next pass.
            }
        }
    }
}
