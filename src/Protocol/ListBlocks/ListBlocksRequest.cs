/*
 * Builds a fixed list-all-blocks user-data request: a header, a parameter part for the list-all
 * function and a constant four-byte data part, written in that order.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Telvelin.PLC.Driver.Simenss.Protocol.Header;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class ListBlocksRequest : IBuildRequest
    {
        public HeaderPacket Header { get; set; }
        public ParamsRequest Params { get; set; }
        public byte[] Data { get; set; }

        public ListBlocksRequest()
        {
            Header = new HeaderPacket();
            Params = new ParamsRequest();
        }

        public void Build()
        {
            Header.Build(PduType.Userdata, Params.PacketLength, 4);
            Params.Build(true,0, GrType.GrBlocksInfo, PduFuncType.SFunListAll);
            // These four bytes match the follow-up data shape in DataBlockOfTypeDataRequest, and
            // their count is the 4 passed to the header as the data length.
            Data = new byte[] { 0x0A, 0x00, 0x00, 0x00 };
        }

        public ByteBuffer GetBuffer()
        {
            var buffer = ByteBuffer.Allocate(StaticConst.IsoPayloadSize);
            Header.GetByteBuffer(buffer);
            Params.GetByteBuffer(buffer);
            buffer.Push(Data, false);
            return buffer;
        }
    }
}
