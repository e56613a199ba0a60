using System.Net.Sockets;
using System.Text;

namespace MiraLin
{
    /// <summary>
    /// State of one client connection of the TCP server across its asynchronous calls: the
    /// socket, its name, the receive buffer and the text received so far.
    /// </summary>
    public class SocketStateObject
    {
        public Socket _workSocket;
        public string _name = "";
        public byte[] _buffer;
        public StringBuilder _sb = new StringBuilder();

        public SocketStateObject(int bufferSize)
        {
            _buffer = new byte[bufferSize];
        }

        public SocketStateObject(Socket workSocket, string name, byte[] buffer, StringBuilder sb)
        {
            _workSocket = workSocket;
            _name = name;
            _buffer = buffer;
            _sb = sb;
        }
    }
}
