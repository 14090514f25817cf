/*
 * Contract for components that can be started and stopped.
 */
namespace Telvelin.Core.Util.Common
{
    public interface IControlAble
    {
        void Start();
        void Stop();
    }
}
