/*
 * Parses a blocks-of-type reply: the header, then the parameter part, then a BotItemListAll of
 * block numbers and languages. All three are read from one buffer in that order, each continuing
 * where the last stopped.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Header;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class DataBlockOfTypeResponse : IBuildResponse
    {
        public HeaderPacket Header { get; set; }
        public ParamsResponse Params { get; set; }
        public BotItemListAll Data { get; set; }

        public DataBlockOfTypeResponse()
        {
            Header = new HeaderPacket();
            Params = new ParamsResponse();
            Data = new BotItemListAll();
        }

        public void Build(ByteBuffer buffer)
        {
            Header.Build(buffer);
            Params.Build(buffer);
            Data.Build(buffer);
        }
    }
}
