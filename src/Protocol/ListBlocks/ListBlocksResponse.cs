/*
 * Parses a list-all-blocks reply by reading the header, the parameter part and a BlockItemListAll
 * of per-type counts from one buffer in wire order, each step continuing where the previous one
 * stopped.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Header;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class ListBlocksResponse : IBuildResponse
    {
        public HeaderPacket Header { get; set; }
        public ParamsResponse Params { get; set; }
        public BlockItemListAll Data { get; set; }

        public ListBlocksResponse()
        {
            Header = new HeaderPacket();
            Params = new ParamsResponse();
            Data = new BlockItemListAll();
        }

        public void Build(ByteBuffer buffer)
        {
            Header.Build(buffer);
            Params.Build(buffer);
            Data.Build(buffer);
        }
    }
}
