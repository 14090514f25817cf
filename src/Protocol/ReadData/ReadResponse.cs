/*
 * Parses a read reply: an error-code header, the function byte and the item count, then that many
 * ReadItemResponse entries read back to back from one buffer.
 */
#region using

using System.Collections.Generic;
using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Header;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ReadData
{
    public class ReadResponse : IBuildResponse
    {
        public HeaderPacketWithErrorCode Header { get; set; }
        public ReadParamsResponse Params { get; set; }
        public List<ReadItemResponse> DataItems { get; set; }

        public ReadResponse()
        {
            Header = new HeaderPacketWithErrorCode();
            Params = new ReadParamsResponse();
            DataItems = new List<ReadItemResponse>();
        }

        public void Build(ByteBuffer buffer)
        {
            Header.Build(buffer);
            Params.Build(buffer);
            // Items are appended to the list made in the constructor, so calling Build twice on
            // one instance keeps the earlier items as well.
            for (var i = 0; i < Params.ItemCount; i++)
            {
                var dataItem = new ReadItemResponse();
                dataItem.Build(buffer);
                DataItems.Add(dataItem);
            }
        }
    }
}
