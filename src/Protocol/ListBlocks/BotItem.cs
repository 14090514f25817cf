/*
 * Decodes one four-byte entry of a blocks-of-type list: a two-byte block number, one unnamed byte
 * and a block language byte, in that order.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class BotItem
    {
        public ushort BlockNum { get; set; }
        public byte Unknown { get; set; }
        public BlockLangType BlockLang { get; set; }


        public void Build(ByteBuffer buffer)
        {
            BlockNum = buffer.PopUshort(false);
            Unknown = buffer.PopByte();
            BlockLang = (BlockLangType)buffer.PopByte();
        }
    }
}
