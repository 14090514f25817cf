#region using

using Telvelin.Core.Communication.Transport;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ReadData
{
    /// <summary>
    /// Holds only the function byte and the item count. ReadResponse uses ItemCount to know how
    /// many item records follow.
    /// </summary>
    public class ReadParamsResponse
    {
        public byte FunRead { get; set; }                       //Function 1 byte 1st byte ind.
        public byte ItemCount { get; set; }                     //Item count 1 byte 2nd byte ind.

        public void Build(ByteBuffer buffer)
        {
            FunRead = buffer.PopByte();
            ItemCount = buffer.PopByte();
        }
    }
}
