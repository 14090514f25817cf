/*
 * Builds and writes the data part of a block-info request: a four-byte header, a prefix byte, the
 * block type, the block number as five ASCII digits and a closing byte.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class DataBlockInfoDataRequest
    {
        public byte Ret { get; set; }
        public byte Size { get; set; }
        public ushort DataLen { get; set; }
        public byte BlkPrfx { get; set; }
        public byte BlkType { get; set; }
        public byte[] AsciiBlk { get; set; }
        public byte A { get; set; }
        /// <summary>
        /// Four header bytes plus the eight-byte payload that DataLen announces, which gives 12
        /// with five digits.
        /// </summary>
        public ushort PacketLength => (ushort)(7 + AsciiBlk.Length);

        public void Build(BlockType blockType, ushort db)
        {
            Ret = (byte)ResultCode.OKFF;
            Size = (byte)TsType.TsResOctet;
            DataLen = 0x08;

            BlkPrfx = 0x30;
            BlkType = (byte)blockType;

            // Each step takes one decimal digit and adds 48 to make its ASCII character, so DB
            // 1234 becomes the bytes of "01234"; the ushort maximum, 65535, still fits in five
            // digits.
            AsciiBlk = new byte[5];
            AsciiBlk[0] = (byte)((db / 10000) + 48);
            db = (ushort)(db % 10000);
            AsciiBlk[1] = (byte)((db / 1000) + 48);
            db = (ushort)(db % 1000);
            AsciiBlk[2] = (byte)((db / 100) + 48);
            db = (ushort)(db % 100);
            AsciiBlk[3] = (byte)((db / 10) + 48);
            db = (ushort)(db % 10);
            AsciiBlk[4] = (byte)((db / 1) + 48);
            A = 0x41;
        }

        public void GetByteBuffer(ByteBuffer buffer)
        {
            buffer.Push(Ret);
            buffer.Push(Size);
            buffer.Push(DataLen, false);
            buffer.Push(BlkPrfx);
            buffer.Push(BlkType);
            buffer.Push(AsciiBlk, false);
            buffer.Push(A);
        }
    }
}
