/*
 * Parses a block-info reply by reading the header, the parameter part and the data part from one
 * buffer in that order. Each step continues where the previous one stopped, so the three parts
 * must stay in this sequence.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Header;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class DataBlockInfoResponse : IBuildResponse
    {
        public HeaderPacket Header { get; set; }
        public ParamsResponse Params { get; set; }
        public DataBlockInfoDataResponse Data { get; set; }

        public DataBlockInfoResponse()
        {
            Header = new HeaderPacket();
            Params = new ParamsResponse();
            Data = new DataBlockInfoDataResponse();
        }

        public void Build(ByteBuffer buffer)
        {
            Header.Build(buffer);
            Params.Build(buffer);
            Data.Build(buffer);
        }
    }
}
