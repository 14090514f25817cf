/*
 * Holds the connection-request parameter block, a PDU-size triple followed by a TSAP, and moves it
 * between its fields and a ByteBuffer in the same field order both ways.
 */
using Telvelin.Core.Communication.Transport;

namespace Telvelin.PLC.Driver.Simenss.Protocol.Iso
{
    public class CoptParams
    {
        public byte PduSizeCode { get; set; }   // 1 Byte + 1 Byte Len + 1 Byte Value for Pdu Size
        public byte PduSizeLen { get; set; }
        public byte PduSizeVal { get; set; }
        public byte[] Tsap { get; set; }        // inferior a 245 bytes
        public int TsapLenth { get; set; }

        public CoptParams()
        {
            Tsap = new byte[245];
        }

        public void GetByteBuffer(ByteBuffer buffer)
        {
            buffer.Push(PduSizeCode);
            buffer.Push(PduSizeLen);
            buffer.Push(PduSizeVal);
            buffer.Push(Tsap, 0, TsapLenth);
        }

        public void InitByBuffer(ByteBuffer buffer)
        {
            PduSizeCode = buffer.PopByte();
            PduSizeLen = buffer.PopByte();
            PduSizeVal = buffer.PopByte();
            // Everything still unread in the buffer becomes the TSAP, so the buffer must end
            // exactly where the parameter block ends.
            TsapLenth = buffer.WriteIndex - buffer.ReadIndex;
            Tsap = buffer.PopBytes(TsapLenth);   
        }
    }
}
