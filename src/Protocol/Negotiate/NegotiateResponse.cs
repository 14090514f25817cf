/*
 * Parses the negotiation reply: a header variant that carries an error code, then the eight
 * negotiation parameter bytes. Both are read from one buffer in that order, the parameters
 * starting where the header ends.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Header;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.Negotiate
{
    public class NegotiateResponse : IBuildResponse
    {
        public HeaderPacketWithErrorCode Header { get; set; }               //S7 Header 12 bytes  = 12 
        public NegotiateResponseParams Params { get; set; }  //parameters for negotiation 8 bytes   12 + 8 = 20

        public NegotiateResponse()
        {
            Header = new HeaderPacketWithErrorCode();
            Params = new NegotiateResponseParams();
        }

        public void Build(ByteBuffer buffer)
        {
            Header.Build(buffer);
            Params.Build(buffer);
        }
    }
}
