#region using

using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ReadData
{
    /// <summary>
    /// One read item as sent on the wire. Its fields add up to 3+1+2+2+1+3 = 12 bytes.
    /// </summary>
    public class ReadItemRequest
    {
        public byte[] ItemHead { get; set; }               //Item head 3 bytes
        public byte TransportSize { get; set; }            //Transport size 1 byte 1st byte ind.
        public ushort Length { get; set; }                 //Length 2 bytes 2nd byte ind.
        public ushort DB { get; set; }                     //DB 2 bytes 4th byte ind.
        public byte Area { get; set; }                     //Area 1 byte 6th byte ind.
        public byte[] Address { get; set; }                //Address 3 bytes

        /// <summary>
        /// Must stay equal to the bytes ReadParamsRequest writes for each item.
        /// </summary>
        public byte PacketLength => 12;

        public ReadItemRequest()
        {
            ItemHead = new byte[3];
            Address = new byte[3];
        }
    }
}
