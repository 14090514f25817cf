/*
 * Reads the eight-byte negotiation parameter block of a reply in the same field order the request
 * writes it, so PduLength holds the length value carried in the reply and not the one that was
 * requested.
 */
#region using

using Telvelin.Core.Communication.Transport;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.Negotiate
{
    public class NegotiateResponseParams
    {
        public byte FunNegotiate { get; set; }    //Function (1 byte)  = 10 
        public byte Unknown { get; set; }     //Unknown (1 byte)   = 11 
        public ushort ParallelJobs1 { get; set; } //Parallel jobs 1 (2 btyes)   = 13 
        public ushort ParallelJobs2 { get; set; } //Parallel jobs 2 (2 btyes)   = 15 
        public ushort PduLength { get; set; }    //Pdu length (2 bytes)       = 17

        public void Build(ByteBuffer buffer)
        {
            FunNegotiate = buffer.PopByte();
            Unknown = buffer.PopByte();
            ParallelJobs1 = buffer.PopUshort(false);
            ParallelJobs2 = buffer.PopUshort(false);
            PduLength = buffer.PopUshort(false);
        }
    }
}
