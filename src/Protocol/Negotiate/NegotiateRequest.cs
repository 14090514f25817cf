/*
 * Builds the PDU negotiation request: a request header with no data part, followed by eight
 * parameter bytes that carry the requested PDU length.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Telvelin.PLC.Driver.Simenss.Protocol.Header;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.Negotiate
{
    public class NegotiateRequest : IBuildRequest
    {
        public HeaderPacket Header { get; set; }                //S7 Header 10 bytes  = 10 
        public NegotiateRequestParams Params { get; set; } //parameters for negotiation 8 bytes   10 + 8 = 18
        public ushort PduRequestLength { get; set; }

        /// <summary>
        /// Header and Params are created here, so set PduRequestLength first and call Build before
        /// GetBuffer; Params.PacketLength is the fixed 8 used in the header.
        /// </summary>
        public void Build()
        {
            Header = new HeaderPacket();
            Params = new NegotiateRequestParams();
            Header.Build(PduType.Request, Params.PacketLength, 0);
            Params.Build(PduRequestLength);
        }

        public ByteBuffer GetBuffer()
        {
            var buffer = ByteBuffer.Allocate(StaticConst.IsoPayloadSize);
            Header.GetByteBuffer(buffer);
            Params.GetByteBuffer(buffer);
            return buffer;
        }
    }
}
