/*
 * Groups four integer fields as a plain value type without behavior.
 */
namespace MiraLin {
    /// <summary>
    /// Assignment copies all four fields, since this is a struct.
    /// </summary>
    public struct AudioFilterSetStruct
    {
        public int Start;
        public int Stop;
        public int StartSet;
        public int StopSet;
    }

}
