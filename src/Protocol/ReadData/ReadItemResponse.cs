/*
 * Decodes one item of a read reply: the return code, the transport size, the data length and the
 * data bytes, then skips a pad byte after odd-length data.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ReadData
{
    public class ReadItemResponse
    {
        public byte ReturnCode { get; set; }                //Return code 1 byte
        public byte TransportSize { get; set; }             //Transport size 1 byte 2nd byte ind.
        public ushort DataLength { get; set; }              //Data length 2 bytes 3rd byte ind.
        public byte[] Data { get; set; }

        public void Build(ByteBuffer buffer)
        {
            ReturnCode = buffer.PopByte();
            TransportSize = buffer.PopByte();
            DataLength = buffer.PopUshort(false);
            // For transport sizes other than octet, real and bit, the length is a bit count, so
            // shifting right by 3 turns 16 into 2 bytes.
            if (TransportSize != (byte)TsType.TsResOctet && TransportSize != (byte)TsType.TsResReal &&
                TransportSize != (byte)TsType.TsResBit)
                DataLength >>= 3;

            Data = buffer.PopBytes(DataLength);
            //在返回结果中如果数据长度为奇数则length 多一个字节需要移位
            if (Data.Length % 2 != 0)
                buffer.PopByte();
        }
    }
}
