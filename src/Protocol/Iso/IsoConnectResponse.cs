#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.Iso
{
    /// <summary>
    /// COTP reply to a connection request: PduType ConnConfirm (CC) when the controller accepts.
    /// </summary>
    public class IsoConnectResponse : IBuildResponse
    {
        public byte HeaderLength { get; set; }      //Length indicator 1 byte
        public PduType PduType { get; set; }        //Pdu type 1 byte
        public ushort DstRef { get; set; }          //Destination reference 2 bytes
        public ushort SrcRef { get; set; }          //Source reference 2 bytes
        public byte CoptClass { get; set; }         //Class 1 byte
        public CoptParams Params { get; set; }

        public IsoConnectResponse()
        {
            Params = new CoptParams();
        }

        /// <summary>
        /// The buffer must end where the packet ends: CoptParams takes all that is left as TSAP.
        /// Only a confirm carries those parameters; a refusal's are not read.
        /// </summary>
        public void Build(ByteBuffer buffer)
        {
            HeaderLength = buffer.PopByte();
            PduType = (PduType)buffer.PopByte();
            DstRef = buffer.PopUshort(false);
            SrcRef = buffer.PopUshort(false);
            CoptClass = buffer.PopByte();
            if (PduType == PduType.ConnConfirm)
                Params.InitByBuffer(buffer);
        }
    }
}
