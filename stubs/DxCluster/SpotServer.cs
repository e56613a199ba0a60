// Stand-in for the telnet service of a spot source (DX cluster, skimmer): asks for a callsign,
// greets it, sends every line of the spot file, then answers each command with its prompt until
// the client sends "bye" or leaves.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DxCluster
{
    public static class SpotServer
    {
        public static void Run(int port, string spotFile, string node)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine(((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, spotFile, node)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client, string spotFile, string node)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                try
                {
                    writer.Write("login: ");
                    string call = reader.ReadLine();
                    if (string.IsNullOrWhiteSpace(call))
                        return;
                    string prompt = call.Trim().ToUpperInvariant() + " de " + node + " >";
                    writer.WriteLine("Hello " + call.Trim() + ", this is " + node);
                    foreach (string spot in File.ReadAllLines(spotFile))
                        writer.WriteLine(spot);
                    writer.WriteLine(prompt);
                    string cmd;
                    while ((cmd = reader.ReadLine()) != null && cmd.Trim().ToLowerInvariant() != "bye")
                        writer.WriteLine(prompt);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
