#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.Header
{
    /// <summary>
    /// The 10-byte S7 header of requests and userdata replies.
    /// </summary>
    public class HeaderPacket
    {
        public byte P { get; set; }                 //Protocol id 1 byte, always 0x32
        public PduType PduType { get; set; }        //Pdu type 1 byte
        public ushort AbRef { get; set; }           //Reserved 2 bytes
        public ushort Sequence { get; set; }        //Pdu reference 2 bytes, echoed by the controller
        public ushort ParLen { get; set; }          //Parameter length 2 bytes
        public ushort DataLen { get; set; }         //Data length 2 bytes

        public void Build(PduType pduType, ushort paramLength, ushort dataLength)
        {
            P = 0x32;
            PduType = pduType;
            AbRef = 0;
            Sequence = 0;
            ParLen = paramLength;
            DataLen = dataLength;
        }

        public void GetByteBuffer(ByteBuffer buffer)
        {
            buffer.Push(P);
            buffer.Push((byte)PduType);
            buffer.Push(AbRef, false);
            buffer.Push(Sequence, false);
            buffer.Push(ParLen, false);
            buffer.Push(DataLen, false);
        }

        public virtual void Build(ByteBuffer buffer)
        {
            P = buffer.PopByte();
            PduType = (PduType)buffer.PopByte();
            AbRef = buffer.PopUshort(false);
            Sequence = buffer.PopUshort(false);
            ParLen = buffer.PopUshort(false);
            DataLen = buffer.PopUshort(false);
        }
    }
}
