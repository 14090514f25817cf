#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.Header
{
    /// <summary>
    /// Userdata request parameters: 00 01 12, the length that follows (04 first, 08 follow-up), the
    /// method (11 first, 12 follow-up), the function group, the sub-function and the sequence.
    /// </summary>
    public class ParamsRequest
    {
        public byte[] Head { get; set; }            //Head 3 bytes 00 01 12
        public byte Plen { get; set; }              //Length of the rest 1 byte
        public byte Uk { get; set; }                //Method 1 byte
        public GrType Tg { get; set; }              //Function group 1 byte
        public PduFuncType SubFun { get; set; }     //Sub-function 1 byte
        public byte Seq { get; set; }               //Sequence 1 byte
        public ushort PacketLength => 8;

        public void Build(bool first, byte seq, GrType grType, PduFuncType subFun)
        {
            Head = new byte[] { 0x00, 0x01, 0x12 };
            Plen = first ? (byte)0x04 : (byte)0x08;
            Uk = first ? (byte)0x11 : (byte)0x12;
            Tg = grType;
            SubFun = subFun;
            Seq = seq;
        }

        public void GetByteBuffer(ByteBuffer buffer)
        {
            buffer.Push(Head, false);
            buffer.Push(Plen);
            buffer.Push(Uk);
            buffer.Push((byte)Tg);
            buffer.Push((byte)SubFun);
            buffer.Push(Seq);
        }
    }
}
