/*
 * Assembles a blocks-of-type user-data request; a caller sets First, Seq and BlockType, calls
 * Build, then calls GetBuffer. A first request sends the block type, while a follow-up sends the
 * sequence number and four pad bytes after the parameters, with a shorter data part.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.Core.Util.Extension;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Telvelin.PLC.Driver.Simenss.Protocol.Header;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class DataBlockOfTypeRequest : IBuildRequest
    {
        public HeaderPacket Header { get; set; }
        public ParamsRequest Params { get; set; }
        public DataBlockOfTypeDataRequest Data { get; set; }
        public byte[] PadData { get; set; }
        public bool First = true;
        public BlockType BlockType { get; set; }
        public byte Seq = 0;

        public DataBlockOfTypeRequest()
        {
            Header = new HeaderPacket();
            Params = new ParamsRequest();
            Data = new DataBlockOfTypeDataRequest();
        }

        public void Build()
        {
            Params.Build(First, Seq, GrType.GrBlocksInfo, PduFuncType.SFunListBoT);
            // PadData is reset on every Build, so a first request built after a follow-up writes
            // no pad bytes.
            PadData = null;
            ushort padDataLength = 0;
            if (!First)
            {
                PadData = new byte[4];
                Params.Seq = Seq;
                padDataLength = 4;
            }

            Data.Build(First, BlockType);
            // The four pad bytes count toward the parameter length in the header, since they are
            // written right after Params.
            Header.Build(PduType.Userdata, (ushort)(Params.PacketLength + padDataLength), Data.PacketLength);
        }

        public ByteBuffer GetBuffer()
        {
            var buffer = ByteBuffer.Allocate(StaticConst.IsoPayloadSize);
            Header.GetByteBuffer(buffer);
            Params.GetByteBuffer(buffer);
            if (!PadData.IsNullOrEmpty())
                buffer.Push(PadData, false);
            Data.GetByteBuffer(buffer);
            return buffer;
        }
    }
}
