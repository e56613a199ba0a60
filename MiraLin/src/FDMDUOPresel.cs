namespace MiraLin
{
    /******************************** FDMDUO Preselectors management ********************************/
    /// <summary>
    ///  FDMDUO EVRIVEX preselectors structure.
    /// </summary>
    public struct FDMDUOPresel
    {
        public int ID;
        public bool Used;
        /// <summary>
        /// Start and stop are kept as int, so each edge must fit in the int range.
        /// </summary>
        public int StartFreq;
        public int StopFreq;
    }
}
