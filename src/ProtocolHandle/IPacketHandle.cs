/*
 * Contract for a handler that exchanges packets through an IIsoSender and then reports a
 * ResultCode.
 */
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

namespace Telvelin.PLC.Driver.Simenss.ProtocolHandle
{
    public interface IPacketHandle
    {
        ResultCode ResultCode { get; }
        void Handle(IIsoSender sender);
    }
}
