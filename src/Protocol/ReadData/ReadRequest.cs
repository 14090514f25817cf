/*
 * Builds a read request from ListItems: the parameter part carries one address specification per
 * item, and the header announces the parameter length with no data part.
 */
#region using

using System.Collections.Generic;
using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Telvelin.PLC.Driver.Simenss.Protocol.Header;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ReadData
{
    public class ReadRequest : IBuildRequest
    {
        public HeaderPacket Header { get; set; }               //S7 Header 10 bytes  = 10 
        public ReadParamsRequest Params { get; set; }
        public List<DataItem> ListItems { get; set; }

        public ReadRequest()
        {
            Header = new HeaderPacket();
            Params = new ReadParamsRequest();
        }

        /// <summary>
        /// ListItems must be set before Build; the parameters are built first so that the header
        /// receives their final length.
        /// </summary>
        public void Build()
        {
            Params.Build(ListItems);
            Header.Build(PduType.Request, Params.PacketLength, 0);
        }

        public ByteBuffer GetBuffer()
        {
            var buffer = ByteBuffer.Allocate(StaticConst.IsoPayloadSize);
            Header.GetByteBuffer(buffer);
            Params.GetByteBuffer(buffer);
            return buffer;
        }
    }
}
