/*
 * Holds one memory entry: ID, frequency, a used flag, and mode and label strings.
 */
using System;

namespace MiraLin
{
    /******************************** FDMDUO Memory management ********************************/
    public struct FDMDUOMemory
    {
        public int ID;
        public int Freq;
        public bool Used;
        public string ModeId;
        public string Label;
    }
}
