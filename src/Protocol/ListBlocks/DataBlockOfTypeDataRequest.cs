/*
 * Builds and writes the data part of a blocks-of-type request in one of two shapes, chosen by the
 * first flag and kept in First so that what is written matches what was built.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class DataBlockOfTypeDataRequest
    {
        public byte Ret { get; set; }
        public byte Size { get; set; }
        public ushort Length { get; set; }
        public byte Zero { get; set; }
        public BlockType BlockType { get; set; }
        public bool First { get; private set; }

        /// <summary>
        /// Six bytes for a first request, which carries the prefix and the block type; four for a
        /// follow-up, which carries only the header bytes.
        /// </summary>
        public ushort PacketLength => First ? (ushort)6 : (ushort)4;

        public void Build(bool first, BlockType blockType)
        {
            First = first;

            if (first)
            {
                Ret = (byte)ResultCode.OKFF;
                Size = (byte)TsType.TsResOctet;
                Length = 2;
                Zero = 0x30;
                BlockType = blockType;
            }
            else
            {
                Ret = 0xa;
                Size = 0x0;
                Length = 0;
                Zero = 0x0;
                BlockType = 0;
            }
        }

        public void GetByteBuffer(ByteBuffer buffer)
        {
            buffer.Push(Ret);
            buffer.Push(Size);
            buffer.Push(Length, false);
            // Follow-up requests stop after Ret, Size and Length, writing 0x0A 00 00 00, so the
            // extra two bytes are sent only when First is true.
            if (!First) return;
            buffer.Push(Zero);
            buffer.Push((byte)BlockType);
        }
    }
}
