using System;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    public class clsDefForMiraLin
    {
        /// <summary>
        /// Firmware version expected on the receiver; kept as a string, so any comparison against
        /// it is textual, not numeric.
        /// </summary>
        public const string mFdmDuoFirmware = "4.30";
        public static string mApplicationName = "Contoso FDM-SW2";
        public static string mTcpServerIpAddress = "127.0.0.1";
        public static string mSettingsDir = "\\EVRIVEX\\FDM-SW2";

        /// <summary>
        /// Upper frequency limit for TCP server clients; the value needs long because it exceeds
        /// int range.
        /// </summary>
        public const long MAX_FREQ_FOR_TCP_SERVER = 100000000000;

        public const long MAX_FREQ_FOR_TCP_SERVER__FOR_GS = 1000000000;

        public static int mTcpServerPort = 1893;
        public static int mHttpServerPort = 8181;

        public static int vrxMaxNumber = 4;

        /// <summary>
        /// The frequency-range configuration table (the user's config table file).
        /// </summary>
        public static string TFRST_PATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + mSettingsDir + "\\FDMDS1Config.xml";

        // Function to compare two Version strings
        // return -1 if parsing err
        // return -1 if refVersStr > cmpVersStr
        // return 0 if refVersStr == cmpVersStr
        // return 1 if refVersStr < cmpVersStr
        public static int CompareVersionString(String refVersStr, String cmpVersStr)
        {
            int res = -1;
            try
            {
                Version refVersion = new Version(refVersStr);
                Version cmpVersion = Version.Parse(cmpVersStr);

                res = cmpVersion.CompareTo(refVersion);
            }
            catch (Exception ex)
            {
                res = -1;
                MessageBox.Show("Version parsing error.\n\n" + ex.Message + "\n\n" + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return res;
        }

        /// <summary>
        /// Turns a background palette between the stored order (percent from the bottom) and the
        /// drawing order (percent from the top): each threshold becomes 100 - x and both arrays
        /// are reversed, so each threshold keeps its colour. Applying it twice gives the input.
        /// </summary>
        public static void InvertBgArrays(ref double[] thrValColor, ref Color[] colorVector)
        {
            for (int i = 0; i < thrValColor.Length; i++)
                thrValColor[i] = 100.0 - thrValColor[i];
            Array.Reverse(thrValColor);
            Array.Reverse(colorVector);
        }

    }
}
