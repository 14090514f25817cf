/*
 * Extends IDisposable with a disposed flag, which XML serialization ignores, and an event raised
 * on disposal.
 */
using System;
using System.Xml.Serialization;

namespace Telvelin.Core.Util.Common
{
    public interface IDisposableEx:IDisposable
    {
        [XmlIgnore]
        bool Disposed { get; }
        event EventHandler OnDisposed;
    }
}
