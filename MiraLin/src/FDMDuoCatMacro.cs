using System.Collections.Generic;

namespace MiraLin
{
    /// <summary>
    /// A list of CAT commands sent to the FDM-DUO one after the other when FlagExecute is set.
    /// </summary>
    public class FDMDuoCatMacro
    {
        public bool FlagExecute;
        public List<string> CmdList = new List<string>();
    }
}
