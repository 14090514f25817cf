/*
 * Assembles a complete block-info user-data request from a header, a parameter part and a data
 * part built for BlockType and DB, then writes them to a buffer in wire order.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Telvelin.PLC.Driver.Simenss.Protocol.Header;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class DataBlockInfoRequest : IBuildRequest
    {
        public HeaderPacket Header { get; set; }
        public ParamsRequest Params { get; set; }
        public DataBlockInfoDataRequest Data { get; set; }
        public BlockType BlockType { get; set; }
        public ushort DB { get; set; }

        public DataBlockInfoRequest()
        {
            Header = new HeaderPacket();
            Params = new ParamsRequest();
            Data = new DataBlockInfoDataRequest();
        }

        /// <summary>
        /// The data and parameter parts are built first because the header needs both of their
        /// lengths; set BlockType and DB before calling this.
        /// </summary>
        public void Build()
        {
            Data.Build(BlockType, DB);
            Params.Build(true, 0x00, GrType.GrBlocksInfo, PduFuncType.SFunBlkInfo);
            Header.Build(PduType.Userdata, Params.PacketLength, Data.PacketLength);
        }

        public ByteBuffer GetBuffer()
        {
            // GetBuffer relies on Build having run, because the data part holds no digits until
            // then.
            var buffer = ByteBuffer.Allocate(StaticConst.IsoPayloadSize);
            Header.GetByteBuffer(buffer);
            Params.GetByteBuffer(buffer);
            Data.GetByteBuffer(buffer);
            return buffer;
        }
    }
}
