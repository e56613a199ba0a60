namespace MiraLin
{
    class clsDefForMiraLin
    {
        /// <summary>
        /// Firmware version expected on the receiver; kept as a string, so any comparison against
        /// it is textual, not numeric.
        /// </summary>
        public const string mFdmDuoFirmware = "4.30";
        public static string mApplicationName = "Contoso FDM-SW2";
        public static string mTcpServerIpAddress = "127.0.0.1";
        public static string mSettingsDir = "\\Contoso\\FDM-SW2";

        /// <summary>
        /// Upper frequency limit for TCP server clients; the value needs long because it exceeds
        /// int range.
        /// </summary>
        public const long MAX_FREQ_FOR_TCP_SERVER = 100000000000;

        public const long MAX_FREQ_FOR_TCP_SERVER__FOR_GS = 1000000000;

        public static int mTcpServerPort = 1893;
        public static int mHttpServerPort = 8181;

        public static int vrxMaxNumber = 4;

    }
}
