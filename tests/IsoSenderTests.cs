#region using

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Xunit;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Tests
{
    public class IsoSenderTests
    {
        [Fact]
        public async Task StartSendsTheTsapAndThrowsWhenTheConnectionIsNotConfirmed()
        {
            // A peer that answers the connection request with a disconnect request (PDU type 0x80).
            var request = new byte[22];
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var peer = Task.Run(() =>
            {
                using var client = listener.AcceptTcpClient();
                var stream = client.GetStream();
                stream.ReadExactly(request, 0, request.Length);
                var refusal = new byte[] { 0x03, 0x00, 0x00, 0x0B, 0x06, 0x80, 0x00, 0x01, 0x00, 0x01, 0x00 };
                stream.Write(refusal, 0, refusal.Length);
            });
            var sender = new IsoSender
            {
                Host = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port,
                ConnectionType = ConnectionType.OP, Rack = 1, Slot = 3
            };

            Assert.Throws<IOException>(() => sender.Start());
            await peer;
            // Remote TSAP: connection type OP, then rack 1 * 0x20 + slot 3.
            Assert.Equal("03000016" + "11E00000000100" + "C0010A" + "C1020100" + "C2020223", Convert.ToHexString(request));
            listener.Stop();
        }
    }
}
