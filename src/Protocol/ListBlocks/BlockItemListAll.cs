/*
 * Decodes the data part of a block-list reply: the result code, the size and the byte length, then
 * one BlockItem for every four bytes of that length.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class BlockItemListAll
    {
        public ResultCode Ret { get; set; }
        public byte Size { get; set; }
        public ushort Length { get; set; }
        public BlockItem[] Items;

        public void Build(ByteBuffer buffer)
        {
            Ret = (ResultCode)buffer.PopByte();
            Size = buffer.PopByte();
            Length = buffer.PopUshort(false);
            // A Length of 28 yields 7 items; with 30 the two leftover bytes stay unread, and 0
            // gives an empty array.
            Items = new BlockItem[Length / 4];
            for (var i = 0; i < Length / 4; i++)
            {
                var item = new BlockItem();
                item.Build(buffer);
                Items[i] = item;
            }
        }
    }
}
