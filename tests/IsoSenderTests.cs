#region using

using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Tests
{
    public class IsoSenderTests
    {
        [Fact]
        public async Task StartThrowsWhenTheConnectionIsNotConfirmed()
        {
            // A peer that answers the connection request with a disconnect request (PDU type 0x80).
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var peer = Task.Run(() =>
            {
                using var client = listener.AcceptTcpClient();
                var stream = client.GetStream();
                stream.ReadExactly(new byte[22], 0, 22);
                var refusal = new byte[] { 0x03, 0x00, 0x00, 0x0B, 0x06, 0x80, 0x00, 0x01, 0x00, 0x01, 0x00 };
                stream.Write(refusal, 0, refusal.Length);
            });
            var sender = new IsoSender { Host = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port };

            Assert.Throws<IOException>(() => sender.Start());
            await peer;
            listener.Stop();
        }
    }
}
