// Stand-in for CW Skimmer, the outside CW decoder the main window starts from
// CwSkimmerExecutablePath and then reads through the cluster window (host not editable). Started
// with no arguments, it serves its decoded spots (skimmer.txt beside it) on its telnet port 7300,
// loopback only, as a skimmer does.
using System;
using System.IO;

namespace CwSkimmer
{
    static class Program
    {
        static void Main()
        {
            DxCluster.SpotServer.Run(7300, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "skimmer.txt"), "SKIMMER");
        }
    }
}
