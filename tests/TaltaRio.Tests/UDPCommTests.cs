/*
 * Checks UDPComm's send queue against a local UDP socket that plays the unit: one datagram goes
 * out at a time, the next only after a reply, and a command-priority entry overtakes earlier
 * queries. The Listener releases the queue on each reply, so the socket's replies drive the
 * sending.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CCI_Library;
using TaltaRio;
using Xunit;

namespace TaltaRio.Tests
{
    public class UDPCommTests
    {
        /// <summary>
        /// Releases the queue on each reply, as TaltaRioDevice does.
        /// </summary>
        private class Listener : ICommListener
        {
            public UDPComm Comm;
            public void ProcessResponse(Response response) { this.Comm.UnlockQueue(); this.Comm.Dequeue(); }
            public void SendHeartbeat() { }
            public void FailedResponse() { }
            public void CommunicationLost() { }
            public void Debug(string message) { }
        }

        private static string Receive(Socket unit, ref EndPoint from)
        {
            byte[] data = new byte[256];
            int count = unit.ReceiveFrom(data, ref from);
            return Encoding.ASCII.GetString(data, 0, count);
        }

        [Fact]
        public void SendsOneCommandAtATimeAndPriorityZeroFirst()
        {
            using Socket unit = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Binding to port 0 lets the system pick a free port, which is read back from
            // LocalEndPoint when the comm is built.
            unit.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            unit.ReceiveTimeout = 2000;
            Listener listener = new Listener();
            listener.Comm = new UDPComm(listener, "127.0.0.1", ((IPEndPoint)unit.LocalEndPoint).Port, PortUtil.GetNextLocalPort());
            listener.Comm.Start();

            listener.Comm.Enqueue(new Command("QUERY"), Constants.PRIORITY_QUERY);
            listener.Comm.Enqueue(new List<Command> { new Command("GAS") }, Constants.PRIORITY_QUERY);
            listener.Comm.Enqueue(new Command("PP 1 1"), Constants.PRIORITY_COMMAND);

            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
            Assert.Equal("QUERY\r", Receive(unit, ref from));
            unit.ReceiveTimeout = 300;
            // With the short timeout, this SocketException shows that nothing else was sent while
            // QUERY had no reply.
            Assert.Throws<SocketException>(() => { EndPoint none = new IPEndPoint(IPAddress.Any, 0); Receive(unit, ref none); });

            unit.ReceiveTimeout = 2000;
            // The reply goes to the endpoint that ReceiveFrom filled in, the comm's own local
            // port, and ends in a carriage return and a NUL.
            unit.SendTo(Encoding.ASCII.GetBytes("ACK QUERY\r\0"), from);
            // PP 1 1 was queued after GAS but at PRIORITY_COMMAND, so it is expected before GAS.
            Assert.Equal("PP 1 1\r", Receive(unit, ref from));
            unit.SendTo(Encoding.ASCII.GetBytes("ACK PP 1 1\r\0"), from);
            Assert.Equal("GAS\r", Receive(unit, ref from));
            listener.Comm.Stop();
        }
    }
}
