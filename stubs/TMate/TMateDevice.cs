// Stand-in for the TMate USB knob's device library (entry points OpenConnection, ReadValue, SetLed,
// CloseConnection), which no package registry serves. Written from the main window's calls only.
// The knob is a device a test plugs in and turns: Plugged, Turn and Keys.
namespace TMate
{
    public static class TMateDevice
    {
        private static readonly object sync = new object();
        private static int encoderCounts;
        private static bool isOpen;

        /// <summary>Whether a knob is on the bus; OpenConnection fails without one.</summary>
        public static bool Plugged;
        /// <summary>The four key lines as the device reports them: a pressed key reads 0 (idle 0x0F).</summary>
        public static int Keys = 0x0F;

        /// <summary>Adds encoder counts (negative turns left); ReadValue hands them over once.</summary>
        public static void Turn(int counts)
        {
            lock (sync) encoderCounts += counts;
        }

        /// <summary>1 when the knob is present and now open, 0 otherwise.</summary>
        public static int OpenConnection()
        {
            if (!Plugged) return 0;
            isOpen = true;
            return 1;
        }

        /// <summary>The counts turned since the last read and the key lines; -1 when not open.</summary>
        public static int ReadValue(ref int encoder, ref int keys)
        {
            if (!isOpen) return -1;
            lock (sync)
            {
                encoder = encoderCounts;
                encoderCounts = 0;
            }
            keys = Keys;
            return 0;
        }

        public static int SetLed(int status)
        {
            return isOpen ? 0 : -1;
        }

        public static int CloseConnection()
        {
            isOpen = false;
            return 0;
        }
    }
}
