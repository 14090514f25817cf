/*
 * Contracts for protocol messages: requests write themselves into a ByteBuffer, and responses read
 * themselves from one.
 */
using Telvelin.Core.Communication.Transport;

namespace Telvelin.PLC.Driver.Simenss
{
    public interface IBuildRequest
    {
        void Build();
        ByteBuffer GetBuffer();
    }
    public interface IBuildResponse
    {
        void Build(ByteBuffer buffer);
    }
}
