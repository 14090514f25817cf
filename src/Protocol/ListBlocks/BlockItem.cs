/*
 * Decodes one four-byte entry of a block list: a leading byte, a block type byte and a two-byte
 * count, read in that order.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class BlockItem
    {
        public byte Zero { get; set; }
        public BlockType Type { get; set; }
        public ushort Count { get; set; }

        public void Build(ByteBuffer buffer)
        {
            Zero = buffer.PopByte();
            Type = (BlockType)buffer.PopByte();
            Count = buffer.PopUshort(false);
        }
    }
}
