// Stand-in for the FDM-S3 down-converter module's library (EVRIVEX_S3DCM_SetFreq, _SetPreBypAtt,
// _SetBias), which no package registry serves. Written from the main window's calls only. SetFreq
// mixes the requested frequency down with a synthesizer on the rounding step, low side (no I/Q
// swap), and returns the IF the receiver is to tune; the other two accept what they are sent.
namespace S3DCM
{
    public static class S3DcmModule
    {
        /// <summary>IF at the start of each synthesizer step: the output is this plus the
        /// requested frequency's remainder on the step.</summary>
        private const uint IF_BASE = 10000000;

        /// <summary>0 on success, 1 when the rounding is 0 or the frequency lies below one step
        /// plus the IF.</summary>
        public static byte SetFreq(byte channel, uint freq, uint rounding, ref uint outFreq, ref byte swapIQ)
        {
            if (rounding == 0) return 1;
            uint synth = freq / rounding * rounding;
            if (synth < IF_BASE + rounding) return 1;
            synth -= IF_BASE;
            outFreq = freq - synth;
            swapIQ = 0;
            return 0;
        }

        public static byte SetPreBypAtt(byte pba)
        {
            return 0;
        }

        public static byte SetBias(byte enable)
        {
            return 0;
        }
    }
}
