#region using

using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.Header
{
    /// <summary>
    /// Userdata reply parameters, 12 bytes. LastDataUnit is 0 on the last part; while it is not,
    /// a follow-up request with Seq gets the next part. ErrorCode 0 is success.
    /// </summary>
    public class ParamsResponse
    {
        public byte[] Head { get; set; }            //Head 3 bytes 00 01 12
        public byte Plen { get; set; }              //Length of the rest 1 byte
        public byte Uk { get; set; }                //Method 1 byte
        public byte Tg { get; set; }                //Reply type and function group 1 byte
        public PduFuncType SubFun { get; set; }     //Sub-function 1 byte
        public byte Seq { get; set; }               //Sequence 1 byte
        public byte DataUnitRef { get; set; }       //Data unit reference 1 byte
        public byte LastDataUnit { get; set; }      //Last data unit 1 byte
        public ResultCode ErrorCode { get; set; }   //Error code 2 bytes

        public void Build(ByteBuffer buffer)
        {
            Head = buffer.PopBytes(3);
            Plen = buffer.PopByte();
            Uk = buffer.PopByte();
            Tg = buffer.PopByte();
            SubFun = (PduFuncType)buffer.PopByte();
            Seq = buffer.PopByte();
            DataUnitRef = buffer.PopByte();
            LastDataUnit = buffer.PopByte();
            ErrorCode = (ResultCode)buffer.PopUshort(false);
        }
    }
}
