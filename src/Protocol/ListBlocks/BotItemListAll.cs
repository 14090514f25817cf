/*
 * Decodes the data part of a blocks-of-type reply: the result code, the size and the byte length,
 * then Length / 4 BotItem entries read back to back.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class BotItemListAll
    {
        public ResultCode Ret { get; set; }
        public byte Size { get; set; }
        public ushort Length { get; set; }
        public BotItem[] Items { get; set; }

        public void Build(ByteBuffer buffer)
        {
            Ret = (ResultCode)buffer.PopByte();
            Size = buffer.PopByte();
            Length = buffer.PopUshort(false);
            // Integer division drops any partial entry, so a Length of 18 yields four items and
            // leaves two bytes unread.
            Items = new BotItem[Length / 4];
            for (var i = 0; i < Length / 4; i++)
            {
                var item = new BotItem();
                item.Build(buffer);
                Items[i] = item;
            }
        }
    }
}
