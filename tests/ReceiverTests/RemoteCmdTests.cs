using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // Form1 and RX2, the program's IRemoteCmd windows, do not build yet: a small receiver state
    // answers through the real TCP server and its command decoder.
    public class RemoteCmdTests
    {
        private class Rx : IRemoteCmd
        {
            public long Lo = 7050000;
            public long[] Tune = { 7074000, 0, 0, 0 };
            public int[] Mode = { 3, 0, 0, 0 }, Step = { 5, 0, 0, 0 };
            public int RemoteCmdGetLoFreq(out long v) { v = Lo; return 1; }
            public int RemoteCmdSetLoFreq(long v) { Lo = v; return 1; }
            public int RemoteCmdGetTuning(int rx, out long v) { v = Tune[rx]; return 1; }
            public int RemoteCmdSetTuning(int rx, long v) { Tune[rx] = v; return 1; }
            public int RemoteCmdGetDemodMode(int rx, out int v) { v = Mode[rx]; return 1; }
            public int RemoteCmdSetDemodMode(int rx, int v) { Mode[rx] = v; return 1; }
            public int RemoteCmdGetFreqStep(int rx, out int v) { v = Step[rx]; return 1; }
            public int RemoteCmdSetFreqStep(int rx, int v) { Step[rx] += v; return 1; }
            public int RemoteCmdGetSMeter(int rx, out int v) { v = rx == 0 ? 11 : -1; return rx == 0 ? 1 : 0; }
            public int RemoteCmdBandFreq(int p2, int p3, string r, out string t, int a, int b, int c, int d) { t = "-1"; return -1; }
            public int RemoteCmdMemories(int p2, int p3, string r, out string t, int a, int b, int c, int d, int e, int f) { t = "-1"; return -1; }
            public int RemoteCmdGetGeneralState(int rx, out string v) { v = "-1"; return -1; }
            public int RemoteCmdGetRecState(int rx, out int v) { v = -1; return -1; }
            public int RemoteCmdSetRecState(int rx, int v, string f) { return -1; }
            public int RemoteCmdGetTxState(int rx, out int v) { v = -1; return -1; }
            public int RemoteCmdSetTxState(int rx, int v) { return -1; }
            public int RemoteCmdGetRxState(int rx, out int v) { v = -1; return -1; }
            public int RemoteCmdToggleRxState(int rx, int v) { return -1; }
            public int RemoteCmdGetLockedRx(int rx, out int v) { v = -1; return -1; }
            public int RemoteCmdSetLockedRx(int rx, int v) { return -1; }
            public int RemoteCmdGetSnapRx(out int v) { v = -1; return -1; }
            public int RemoteCmdSetSnapRx(int v) { return -1; }
            public int RemoteCmdGetPeak(int rx, out float v) { v = -150f; return -1; }
            public double[] RemoteCmdGetSpectrum(ref int size) { size = -1; return new double[0]; }
            public int[] RemoteCmdGetSpectrumParameters(ref int size) { size = -1; return new int[0]; }
            public short[] RemoteCmdGetSpectrumQuantized(ref int size) { size = -1; return new short[0]; }
        }

        [Fact]
        public void LoopbackClientReadsAndSetsVrx1()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            var rx = new Rx();
            var server = new AsyncSocketListener(rx, false, "");
            server.SetListenerParams("127.0.0.1", port, false);
            server.SetEnable(true);
            server.StartThread();
            try
            {
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    NetworkStream s = client.GetStream();
                    var reader = new StreamReader(s, Encoding.ASCII);
                    string Ask(string cmd)
                    {
                        byte[] b = Encoding.ASCII.GetBytes(cmd + "\r\n");
                        s.Write(b, 0, b.Length);
                        return reader.ReadLine();
                    }

                    Assert.Equal("1 7050000", Ask("0 LO"));
                    Assert.Equal("1", Ask("0 lo 14000000"));
                    Assert.Equal("1 7074000", Ask("0 TUNE 0"));
                    Assert.Equal("1", Ask("0 TUNE 0 14074000"));
                    Assert.Equal("1", Ask("0 MODE 0 4"));
                    Assert.Equal("1", Ask("0 STEP 0 -1"));
                    Assert.Equal("1 14000000", Ask("0 LO"));
                    Assert.Equal("1 14074000", Ask("0 TUNE 0"));
                    Assert.Equal("1 4", Ask("0 MODE 0"));
                    Assert.Equal("1 4", Ask("0 STEP 0"));
                    Assert.Equal(14074000, rx.Tune[0]);
                    Assert.Equal("1 11", Ask("0 SMETER 0"));
                    Assert.Equal("ERR unknown command 0 VOLUME 0", Ask("0 VOLUME 0"));
                    Assert.Equal("ERR no window 1", Ask("1 LO"));
                    Assert.Equal("ERR bad argument 0 TUNE 0 7M", Ask("0 TUNE 0 7M"));
                }
            }
            finally
            {
                server.StopThread();
                server.SetEnable(false);
            }
        }
    }
}
