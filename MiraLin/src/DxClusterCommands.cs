namespace MiraLin
{
    /// <summary>
    /// Login callsign and up to four commands sent to the DX cluster after connecting.
    /// </summary>
    public class DxClusterCommands
    {
        public string Callsign;
        public string Cmd1;
        public string Cmd2;
        public string Cmd3;
        public string Cmd4;

        public DxClusterCommands(string callsign, string cmd1, string cmd2, string cmd3, string cmd4)
        {
            Callsign = callsign;
            Cmd1 = cmd1;
            Cmd2 = cmd2;
            Cmd3 = cmd3;
            Cmd4 = cmd4;
        }
    }
}
