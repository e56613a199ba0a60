namespace MiraLin
{
    /// <summary>
    /// Level calibration offsets (dB) kept in the receiver's EEPROM, one per front-end path:
    /// UI_ is what the window edits, HW_ what was read from or written to the device.
    /// </summary>
    public class FdmOffsets
    {
        public float UI_GlbOffset, HW_GlbOffset;
        public float UI_AttOffset, HW_AttOffset;
        public float UI_LP30Offset, HW_LP30Offset;
        public float UI_PreOffset, HW_PreOffset;
        public float UI_SwOffset, HW_SwOffset;
        public float UI_Att2Offset, HW_Att2Offset;
        public float UI_FmFilOffset, HW_FmFilOffset;
        public float UI_AttVhfOffset, HW_AttVhfOffset;
        public float UI_Att2VhfOffset, HW_Att2VhfOffset;
        public float UI_Pre2VhfOffset, HW_Pre2VhfOffset;
        public float UI_DcmOffset, HW_DcmOffset;
    }
}
