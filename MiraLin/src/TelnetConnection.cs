using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MiraLin
{
    /// <summary>
    /// Telnet link to a DX-cluster server: text lines both ways. Option negotiation from the
    /// server is answered at once: suppress-go-ahead is accepted, every other option refused.
    /// </summary>
    public class TelnetConnection
    {
        private TcpClient tcpSocket;
        private const int ReadWaitMs = 100;

        public TelnetConnection(string hostname, int port)
        {
            tcpSocket = new TcpClient(hostname, port);
        }

        public bool IsConnected
        {
            get { return tcpSocket != null && tcpSocket.Connected; }
        }

        public void WriteLine(string cmd)
        {
            Write(cmd + "\r\n");
        }

        /// <summary>
        /// A 255 byte in the text is doubled, as it would otherwise start a telnet command.
        /// </summary>
        public void Write(string cmd)
        {
            if (!IsConnected)
                return;
            // Latin-1 keeps each char a byte, so the doubled 255 reaches the wire.
            byte[] buf = Encoding.GetEncoding(28591).GetBytes(cmd.Replace("\xFF", "\xFF\xFF"));
            tcpSocket.GetStream().Write(buf, 0, buf.Length);
        }

        /// <summary>
        /// Text received so far (empty when nothing came within ReadWaitMs), without the telnet
        /// commands. When the server has closed the link it is closed here too, so IsConnected
        /// turns false.
        /// </summary>
        public string Read()
        {
            if (!IsConnected)
                return "";
            if (tcpSocket.Client.Poll(0, SelectMode.SelectRead) && tcpSocket.Available == 0)
            {
                Close();
                return "";
            }
            StringBuilder sb = new StringBuilder();
            do
            {
                ParseTelnet(sb);
                Thread.Sleep(ReadWaitMs);
            } while (tcpSocket.Available > 0);
            return sb.ToString();
        }

        public void Close()
        {
            if (tcpSocket != null)
            {
                tcpSocket.Close();
                tcpSocket = null;
            }
        }

        private void ParseTelnet(StringBuilder sb)
        {
            NetworkStream stream = tcpSocket.GetStream();
            while (tcpSocket.Available > 0)
            {
                int input = stream.ReadByte();
                if (input == -1)
                    return;
                if (input != (int)Verbs.IAC)
                {
                    sb.Append((char)input);
                    continue;
                }
                int verb = stream.ReadByte();
                if (verb == -1)
                    return;
                if (verb == (int)Verbs.IAC)
                {
                    // A doubled 255 is a literal data byte.
                    sb.Append((char)verb);
                }
                else if (verb == (int)Verbs.DO || verb == (int)Verbs.DONT || verb == (int)Verbs.WILL || verb == (int)Verbs.WONT)
                {
                    int option = stream.ReadByte();
                    if (option == -1)
                        return;
                    stream.WriteByte((byte)Verbs.IAC);
                    if (option == (int)Options.SGA)
                        stream.WriteByte(verb == (int)Verbs.DO ? (byte)Verbs.WILL : (byte)Verbs.DO);
                    else
                        stream.WriteByte(verb == (int)Verbs.DO ? (byte)Verbs.WONT : (byte)Verbs.DONT);
                    stream.WriteByte((byte)option);
                }
            }
        }
    }
}
