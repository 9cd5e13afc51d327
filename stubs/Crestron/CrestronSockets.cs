// Stand-in for the control processor's SDK socket classes (Crestron.SimplSharp.CrestronSockets),
// which no registry serves: a real UDP socket from .NET on the loopback adapter.
using System;
using System.Net;
using System.Net.Sockets;

namespace Crestron.SimplSharp.CrestronSockets
{
    public delegate void UDPServerReceiveDataEventHandler(UDPServer server, int numberOfBytesReceived);

    /// <summary>
    /// A UDP socket on a local port that sends to one remote address and port and receives from
    /// anyone.
    /// </summary>
    public class UDPServer
    {
        private readonly IPEndPoint remote;
        private readonly int localPort;
        private Socket socket;

        public byte[] IncomingDataBuffer { get; private set; }

        public UDPServer(string remoteAddress, int localPort, int bufferSize, int remotePort)
        {
            this.remote = new IPEndPoint(IPAddress.Parse(remoteAddress), remotePort);
            this.localPort = localPort;
            this.IncomingDataBuffer = new byte[bufferSize];
        }

        /// <summary>
        /// Opens the socket on the local port.
        /// </summary>
        public void EnableUDPServer()
        {
            if (this.socket != null)
                return;
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            s.Bind(new IPEndPoint(IPAddress.Loopback, this.localPort));
            this.socket = s;
        }

        /// <summary>
        /// Closes the socket; a pending receive ends without calling back.
        /// </summary>
        public void DisableUDPServer()
        {
            Socket s = this.socket;
            this.socket = null;
            if (s != null)
                s.Dispose();
        }

        public void SendData(byte[] data, int length)
        {
            Socket s = this.socket;
            if (s != null)
                s.SendTo(data, 0, length, SocketFlags.None, this.remote);
        }

        /// <summary>
        /// Receives one datagram into IncomingDataBuffer, then calls callback with its length.
        /// Does nothing while the server is disabled.
        /// </summary>
        public async void ReceiveDataAsync(UDPServerReceiveDataEventHandler callback)
        {
            Socket s = this.socket;
            if (s == null)
                return;
            int count;
            try
            {
                SocketReceiveFromResult result = await s.ReceiveFromAsync(new ArraySegment<byte>(this.IncomingDataBuffer), SocketFlags.None, new IPEndPoint(IPAddress.Any, 0));
                count = result.ReceivedBytes;
            }
            catch (Exception)
            {
                return;
            }
            if (this.socket == s)
                callback(this, count);
        }
    }
}
