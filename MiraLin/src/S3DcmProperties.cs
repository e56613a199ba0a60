namespace MiraLin
{
    /// <summary>
    /// State of the FDM-S3 down-converter module (DCM): Config_ from the settings, In_ sent to
    /// the module, Out_ returned by it, Work_ its working state, Info_ its identity.
    /// </summary>
    public class S3DcmProperties
    {
        public bool Config_Enabled;
        public string Config_SerialNumber = "";
        public double Config_LevelOffset;

        /// <summary>
        /// Step (Hz) the module rounds its local oscillator to.
        /// </summary>
        public uint In_Rounding = 1000000;

        public uint Out_LocalOsc;
        public bool Out_SwapIQ;

        public bool Work_ConnectionOpen;
        public bool Work_UseDCM;
        public bool Work_UpdateSwap;
        public byte Work_PBA, Work_PBA_old;
        public byte Work_ErrorByte;

        public string Info_SN = "";
        public string Info_HW = "";
        public string Info_FW = "";
    }
}
