/*
 * Declares a sender that turns a buildable request into a parsed response over ISO-on-TCP, plus
 * constants shared by that transport.
 */
using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

namespace Telvelin.PLC.Driver.Simenss
{
    public interface IIsoSender
    {
        /// <summary>
        /// The new() constraints let an implementation create the response object itself and fill
        /// it through IBuildResponse.Build.
        /// </summary>
        TResponse Send<TRequest, TResponse>(TRequest request)
            where TRequest : IBuildRequest, new()
            where TResponse : IBuildResponse, new();

        TResponse IsoSend<TRequest, TResponse>(TRequest request)
            where TRequest : IBuildRequest, new()
            where TResponse : IBuildResponse, new();
    }
    public static class StaticConst
    {
        public const byte IsoTcpVersion = 0x03;
        /// <summary>
        /// 102 is the port registered for ISO transport over TCP.
        /// </summary>
        public const int IsoTcpPort = 102;
        public const int IsoInvalidHandle = 0;
        public const int MaxTsapLength = 16;
        public const int MaxIsoFragments = 64;
        public const int IsoPayloadSize = 4096;
        public const int NoError = 0;
    }
}
