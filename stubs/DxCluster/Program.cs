// Stand-in for a DX-cluster server, the telnet service the cluster window logs in to. Run as
// "DxCluster.exe [port] [spot file]" (defaults 7373 and spots.txt beside the program); port 0
// takes a free one. It prints the port it listens on, loopback only.
using System;
using System.IO;

namespace DxCluster
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7373;
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spots.txt");
            SpotServer.Run(port, file, "STANDIN");
        }
    }
}
