#region using

using System.IO;
using System.Net.Sockets;
using Telvelin.Core.Communication.Transport;
using Telvelin.Core.Util.Common;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Telvelin.PLC.Driver.Simenss.Protocol.Iso;

#endregion using

namespace Telvelin.PLC.Driver.Simenss
{
    /// <summary>
    /// Sends requests to a controller over ISO-on-TCP (RFC 1006): every packet starts with the
    /// 4-byte TPKT header, and S7 packets also carry the COTP data header 02 F0 80. Set Host,
    /// ConnectionType, Rack and Slot (and Port, if not 102), then Start.
    /// </summary>
    public class IsoSender : IIsoSender, IControlAble
    {
        private static readonly byte[] DataHeader = { 0x02, (byte)PduType.DataTransfer, (byte)PduType.EndTransfer };
        private TcpClient _client;
        private NetworkStream _stream;

        public string Host { get; set; }
        public int Port { get; set; } = StaticConst.IsoTcpPort;
        public ConnectionType ConnectionType { get; set; }
        public int Rack { get; set; }
        public int Slot { get; set; }

        /// <summary>
        /// Opens the TCP connection, then the ISO connection. Throws when the controller does not
        /// confirm it.
        /// </summary>
        public void Start()
        {
            _client = new TcpClient();
            _client.Connect(Host, Port);
            _stream = _client.GetStream();

            var request = new IsoConnectRequest();
            // Local TSAP 01 00, remote TSAP: connection type, then rack * 0x20 + slot.
            request.Params.Tsap = new byte[]
            {
                0xC1, 0x02, 0x01, 0x00,
                0xC2, 0x02, (byte)ConnectionType, (byte)(Rack * 0x20 + Slot)
            };
            request.Params.TsapLenth = request.Params.Tsap.Length;
            var response = IsoSend<IsoConnectRequest, IsoConnectResponse>(request);
            if (response.PduType != PduType.ConnConfirm)
            {
                Stop();
                throw new IOException("ISO connection not confirmed: PDU type 0x" + ((byte)response.PduType).ToString("X2"));
            }
        }

        public void Stop()
        {
            _stream?.Dispose();
            _client?.Close();
            _stream = null;
            _client = null;
        }

        public TResponse Send<TRequest, TResponse>(TRequest request)
            where TRequest : IBuildRequest, new()
            where TResponse : IBuildResponse, new()
        {
            return Exchange<TResponse>(request, DataHeader);
        }

        public TResponse IsoSend<TRequest, TResponse>(TRequest request)
            where TRequest : IBuildRequest, new()
            where TResponse : IBuildResponse, new()
        {
            return Exchange<TResponse>(request, new byte[0]);
        }

        /// <summary>
        /// Sends TPKT, the given COTP header and the request, then reads one whole TPKT packet and
        /// builds the response from what follows the same COTP header length.
        /// </summary>
        private TResponse Exchange<TResponse>(IBuildRequest request, byte[] cotpHeader)
            where TResponse : IBuildResponse, new()
        {
            request.Build();
            var payload = request.GetBuffer();
            var payloadLength = payload.WriteIndex - payload.ReadIndex;
            var packetLength = 4 + cotpHeader.Length + payloadLength;
            var packet = ByteBuffer.Allocate(packetLength);
            packet.Push(StaticConst.IsoTcpVersion);
            packet.Push(0);
            packet.Push((ushort)packetLength, false);
            packet.Push(cotpHeader, false);
            packet.Push(payload.PopBytes(payloadLength), false);
            _stream.Write(packet.PopBytes(packetLength), 0, packetLength);

            // TPKT: version, reserved, then the whole packet's length in 2 bytes.
            var tpkt = Receive(4);
            var reply = Receive(((tpkt[2] << 8) | tpkt[3]) - 4);
            var buffer = ByteBuffer.Allocate(StaticConst.IsoPayloadSize);
            buffer.Push(reply, cotpHeader.Length, reply.Length - cotpHeader.Length);
            var response = new TResponse();
            response.Build(buffer);
            return response;
        }

        private byte[] Receive(int count)
        {
            var bytes = new byte[count];
            _stream.ReadExactly(bytes, 0, count);
            return bytes;
        }
    }
}
