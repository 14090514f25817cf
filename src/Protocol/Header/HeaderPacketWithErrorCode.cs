#region using

using Telvelin.Core.Communication.Transport;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.Header
{
    /// <summary>
    /// The 12-byte header of a reply to a Request: the 10-byte header, then error class and code.
    /// </summary>
    public class HeaderPacketWithErrorCode : HeaderPacket
    {
        public byte ErrorClass { get; set; }        //Error class 1 byte
        public byte ErrorCode { get; set; }         //Error code 1 byte

        public override void Build(ByteBuffer buffer)
        {
            base.Build(buffer);
            ErrorClass = buffer.PopByte();
            ErrorCode = buffer.PopByte();
        }
    }
}
