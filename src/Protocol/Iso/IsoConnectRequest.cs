#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.Iso
{
    /// <summary>
    /// COTP connection request (CR), sent without the data header. Set the TSAP part of Params
    /// before Build; Build sets the TPDU size to 1024 bytes.
    /// </summary>
    public class IsoConnectRequest : IBuildRequest
    {
        public byte HeaderLength { get; set; }      //Length indicator 1 byte, counts the bytes after it
        public PduType PduType { get; set; }        //Pdu type 1 byte
        public ushort DstRef { get; set; }          //Destination reference 2 bytes
        public ushort SrcRef { get; set; }          //Source reference 2 bytes
        public byte CoptClass { get; set; }         //Class 1 byte
        public CoptParams Params { get; set; }

        public IsoConnectRequest()
        {
            Params = new CoptParams();
        }

        public void Build()
        {
            Params.PduSizeCode = 0xC0;
            Params.PduSizeLen = 0x01;
            Params.PduSizeVal = 0x0A;
            // Type, both references and class are 6 bytes, then 3 for the TPDU size and the TSAP.
            HeaderLength = (byte)(6 + 3 + Params.TsapLenth);
            PduType = PduType.ConnRequest;
            DstRef = 0;
            SrcRef = 1;
            CoptClass = 0;
        }

        public ByteBuffer GetBuffer()
        {
            var buffer = ByteBuffer.Allocate(StaticConst.IsoPayloadSize);
            buffer.Push(HeaderLength);
            buffer.Push((byte)PduType);
            buffer.Push(DstRef, false);
            buffer.Push(SrcRef, false);
            buffer.Push(CoptClass);
            Params.GetByteBuffer(buffer);
            return buffer;
        }
    }
}
