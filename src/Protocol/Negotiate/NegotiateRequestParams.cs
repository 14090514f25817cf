/*
 * Holds the eight-byte negotiation parameter block and writes it field by field; the 1 + 1 + 2 + 2
 * + 2 bytes written match PacketLength.
 */
#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.Negotiate
{
    public class NegotiateRequestParams
    {
        public byte FunNegotiate { get; set; }   //Function (1 byte)  = 10 
        public byte Unknown { get; set; }    //Unknown (1 byte)   = 11 
        public ushort ParallelJobs1 { get; set; } //Parallel jobs 1 (2 btyes)   = 13 
        public ushort ParallelJobs2 { get; set; } //Parallel jobs 2 (2 btyes)   = 15 
        public ushort PduLength { get; set; }   //Pdu length (2 bytes)       = 17
        public ushort PacketLength = 8;

        public void GetByteBuffer(ByteBuffer buffer)
        {
            buffer.Push(FunNegotiate);
            buffer.Push(Unknown);
            buffer.Push(ParallelJobs1, false);
            buffer.Push(ParallelJobs2, false);
            buffer.Push(PduLength, false);
        }

        /// <summary>
        /// Only the PDU length comes from the caller; the function code is the negotiate code, the
        /// next byte is zero and both parallel-job counts are fixed at 1.
        /// </summary>
        public void Build(ushort pduRequest)
        {
            FunNegotiate = (byte)PduFuncType.PduNegotiate;
            Unknown = 0;
            ParallelJobs1 = 1;
            ParallelJobs2 = 1;
            PduLength = pduRequest;
        }
    }
}
